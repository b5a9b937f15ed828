using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Design;

namespace Caltanex
{
    /// <summary>
    /// Converter letting the user pick the active page of an XPTabControl from its child Panels,
    /// shown by name.
    /// </summary>
    class SelectedTabLister : TypeConverter
    {
        public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            XPTabControl tc = (XPTabControl)context.Instance;
            ArrayList al = new ArrayList();

            // Only Panel children count as tab pages; any other child controls are skipped.
            foreach (Control c in tc.Controls)
            {
                if (c is Panel)
                    al.Add(c);
            }

            return new StandardValuesCollection(al);
        }

        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context) 
        { 
            return true; 
        }

        public override bool GetStandardValuesSupported(ITypeDescriptorContext context) 
        { 
            return true; 
        }

        // This method displays the value of the component in the property sheet.
        public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, System.Type destinationType)
        {
            // Panel to Panel is an identity conversion; a non-Panel value becomes null.
            if (destinationType == typeof(Panel))
            {
                if (value is Panel)
                    return (Panel)value;
                else
                    return null;
            }
            else if (destinationType == typeof(System.String))
            {
                // Null or DBNull displays as nothing instead of failing in ToString.
                if (value == DBNull.Value || value == null)
                    return null;
                else
                {
                    // A page is shown by its Name, which ConvertFrom uses to find it again.
                    if (value is Panel)
                        return ((Panel)value).Name;
                    else
                        return value.ToString();
                }
            }
            else
                return base.ConvertTo(context, culture, value, destinationType);
        }

        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            if (destinationType == typeof(Panel) || destinationType == typeof(System.String))	
                return true;
            else
            {
                // Any destination type other than Panel or string writes that type's name to the
                // debug output before falling back to the base converter.
                System.Diagnostics.Debug.WriteLine(destinationType.ToString());
                return base.CanConvertTo(context, destinationType);
            }
        }

        // We can convert from a string and from a Panel 
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            if (sourceType == typeof(System.String) || sourceType == typeof(Panel))
                return true;
            else
                return base.CanConvertFrom(context, sourceType);
        }
        // This method gets the user's input and converts it to the underling Panel object
        // that is the property's actual value
        public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
        {
            // A typed name is matched exactly and case-sensitively against the Name of each Panel
            // child; the first match wins.
            if (value is String)
            {
                // We need to do our custom conversion                    
                XPTabControl tc = (XPTabControl)context.Instance;

                foreach (Control c in tc.Controls)
                {
                    if (c is Panel && c.Name == value.ToString())
                        return (Panel)c;
                }
            }
            else if (value is Panel)
                return (Panel)value;

            // If no page has that name, the base converter handles the value, which can throw for
            // text that names no page.
            return base.ConvertFrom(context, culture, value);   
        }
    }
}
