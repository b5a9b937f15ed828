/*
 * Exception whose message is looked up by resource key and formatted with the given parameters.
 */
namespace RalbeZo.Net.Mail
{
	using System;


	[Serializable]
	public class MailException : Exception
	{
		//	Constructors

		internal MailException( string resource, params string[] parameters )
			: base( ResourceStrings.Get( resource, parameters ) )
		{
		}
	}
}
