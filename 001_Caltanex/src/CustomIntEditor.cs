/*
 * Converter for optional integer properties. Blank text maps to an empty string, other text is
 * parsed leniently into an Int32, and integers or numeric text are displayed without formatting.
 */
using System;
using System.ComponentModel;
using System.Globalization;

namespace Caltanex
{
    internal class CustomIntEditor : Int32Converter
    {


        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if (value is string)
            {
                if (value != null && value != DBNull.Value && value.ToString() != String.Empty)
                {
                    // NumberStyles.Any accepts separators and a decimal point, so "1,250" gives
                    // 1250 and "12.00" gives 12. A non-zero fraction such as "12.5" throws an
                    // OverflowException.
                    return Int32.Parse(value.ToString(), System.Globalization.NumberStyles.Any);
                }
                else
                {
                    // A blank entry returns String.Empty so the value can be cleared.
                    return String.Empty;
                }
            }
            return base.ConvertFrom(context, culture, value);
        }
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (value is Int32)
            {
                if (destinationType == typeof(string))
                {
                    if (value == null || value == DBNull.Value || value.ToString() == String.Empty)
                    {
                        return String.Empty;
                    }
                    else
                    {
                        int i = Convert.ToInt32(value);
                        return i.ToString();
                    }
                }
            }
            else if (value is string)
            {
                if (value == null || value == DBNull.Value || value.ToString() == String.Empty)
                {
                    return String.Empty;
                }
                // Round-trips text through Int32 to drop separators, so "1,250" becomes "1250",
                // whatever the destination type.
                return int.Parse(value.ToString(), System.Globalization.NumberStyles.Any).ToString();
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }

        public override bool IsValid(ITypeDescriptorContext context, object value)
        {
            // Null and DBNull are accepted as valid unset values.
            if (value == null || value == DBNull.Value)
            {
                return true;
            }
            return base.IsValid(context, value);
        }
    }
}
