/*
 * Displays DateTime values like the date-only display, plus a 12-hour time with minutes and the
 * AM/PM designator (h:mm tt), so a 13:05 time shows as 1:05 PM. Other conversions use the base
 * DateTimeConverter.
 */
using System;
using System.ComponentModel;
using System.Globalization;

namespace Caltanex
{
    internal class CustomDateTimeEditor : DateTimeConverter
    {
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (value is DateTime)
            {
                if (destinationType == typeof(string))
                {
                    return ((DateTime)value).ToString("MMM/d/yyyy h:mm tt");
                }
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
