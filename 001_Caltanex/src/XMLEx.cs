/*
 * Reads one attribute's text from an XML node, or null on failure.
 */
using System;
using System.Xml;
using System.Xml.XPath;

namespace Caltanex
{
	public class XMLEx
	{
		private XMLEx()
		{
		}

		public static string AttributeValue(XmlNode xnItem, string Attribute)
		{
			try
			{
				return xnItem.Attributes[Attribute].InnerText;
			}
			catch
			{
				// A null node or missing attribute throws and lands here.
				return null;
			}
		}
	}
}
