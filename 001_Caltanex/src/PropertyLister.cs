/*
 * Fills a closed drop-down with the names of the public properties of the control or controls
 * selected in a property grid, read by reflection from each control's runtime type. With several
 * objects selected, the grid passes an object[] and the names are merged without duplicates. A
 * single selection lists its own properties directly.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Collections;
using System.Windows.Forms;
using System.Xml.XPath;
using System.Xml.Serialization;
using System.Data.SqlTypes;
using System.Data.SqlClient;

namespace Caltanex
{
	class PropertyLister : StringConverter
	{		
        public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            ArrayList al = new ArrayList();

            if (context.Instance.GetType() == typeof(object[]))
            {
                object[] ctAr = (object[])context.Instance;

                // Every selected object is cast to Control by the loop, so a selection that
                // includes a non-control throws InvalidCastException.
                foreach (Control ct in ctAr)
                {
                    Type tc = ct.GetType();
                    PropertyInfo[] pi = tc.GetProperties();

                    foreach (PropertyInfo pt in pi)
                    {
                        if (!al.Contains(pt.Name))
                            al.Add(pt.Name);
                    }
                }
            }
            else
            {
                Control ct = (Control)context.Instance;
                Type tc = ct.GetType();
                PropertyInfo[] pi = tc.GetProperties();

                foreach (PropertyInfo pt in pi)
                {
                    al.Add(pt.Name);
                }
            }

            return new StandardValuesCollection(al);
        }

        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context) { return true; }
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context) { return true; }
	}
}
