/*
 * Converts property values held as plain objects to string, Int32, Guid, double, byte or DateTime
 * for the property grid, while accepting incoming values unchanged. Null, DBNull and any failed
 * conversion fall back to the base TypeConverter.
 */
using System;
using System.ComponentModel;
using System.Globalization;

namespace Caltanex
{
	public class ValueConverter:TypeConverter
	{
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            if (sourceType == typeof(string)) { return true; }
            return base.CanConvertFrom(context, sourceType);
        }

        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            if (destinationType == typeof(string)) { return true; }
            if (destinationType == typeof(Int32)) { return true; }
            if (destinationType == typeof(Guid)) { return true; }
            if (destinationType == typeof(double)) { return true; }
            if (destinationType == typeof(byte)) { return true; }
            if (destinationType == typeof(System.DateTime)) { return true; }
            return base.CanConvertTo(context, destinationType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            // No parsing happens on input: whatever the grid supplies, typically the typed string,
            // is stored as is.
            return value;
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            // Null and DBNull skip every branch and go to the base converter. It gives an empty
            // string for a string destination and throws NotSupportedException for the others.
            if (value != null && value != DBNull.Value)
            {
                if (destinationType == typeof(string))
                {
                    return value.ToString();
                }
                else if (destinationType == typeof(Int32))
                {
                    try
                    {
                        // Convert.ToInt32 accepts numeric strings and rounds fractions to even, so
                        // "12" gives 12 and 12.5 gives 12. A failure drops through to the base
                        // call.
                        return Convert.ToInt32(value);
                    }
                    catch
                    { }
                }
                else if (destinationType == typeof(Guid))
                {
                    try
                    {
                        // This is an unboxing cast, so only a value that already is a Guid
                        // succeeds. A Guid written as text fails and falls to the base converter.
                        return (System.Guid)value;
                    }
                    catch
                    { }
                }
                else if (destinationType == typeof(Double))
                {
                    try
                    {
                        return Convert.ToDouble(value);
                    }
                    catch
                    { }
                }
                else if (destinationType == typeof(Byte))
                {
                    try
                    {
                        // Values outside 0 to 255, such as 300, overflow and end in the base
                        // converter instead.
                        return Convert.ToByte(value);
                    }
                    catch
                    { }
                }
                else if (destinationType == typeof(DateTime))
                {
                    try
                    {
                        return Convert.ToDateTime(value);
                    }
                    catch
                    { }
                }
            }

            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
