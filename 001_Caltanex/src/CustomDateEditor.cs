/*
 * Shows DateTime values as an abbreviated month, a day without a leading zero and a four-digit
 * year. The "/" in the pattern is replaced by the culture's date separator, and every other
 * conversion goes to the base converter.
 */
using System;
using System.ComponentModel;
using System.Globalization;

namespace Caltanex
{
    internal class CustomDateEditor : DateTimeConverter
    {

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (value is DateTime)
            {
                if (destinationType == typeof(string))
                {
                    return ((DateTime)value).ToString("MMM/d/yyyy");
                }
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
