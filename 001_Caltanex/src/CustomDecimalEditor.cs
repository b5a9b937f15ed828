/*
 * Converter for optional decimal properties. A blank entry stays an empty string rather than a
 * number. Non-blank text is parsed leniently into a decimal, and Int32 values or numeric text are
 * shown in plain decimal form.
 */
using System;
using System.ComponentModel;
using System.Globalization;

namespace Caltanex
{
    internal class CustomDecimalEditor : DecimalConverter
    {

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if (value is string)
            {
                if (value != null && value != DBNull.Value && value.ToString() != String.Empty)
                {
                    // With NumberStyles.Any, "1,250.00" parses to 1250.00m. Malformed text throws
                    // a FormatException back to the caller.
                    return Decimal.Parse(value.ToString(), System.Globalization.NumberStyles.Any);
                }
                else
                {
                    // An empty entry yields String.Empty instead of a decimal, so the property can
                    // be cleared.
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
                        decimal dValue = Convert.ToDecimal(value);
                        return dValue.ToString();
                    }
                }
            }
            else if (value is string)
            {
                if (value == null || value == DBNull.Value || value.ToString() == String.Empty)
                {
                    return String.Empty;
                }
                // Decimal keeps the typed scale, so "1,250.00" comes back as "1250.00" without
                // group separators. This branch ignores destinationType.
                return Decimal.Parse(value.ToString(), System.Globalization.NumberStyles.Any).ToString();
            }

            return base.ConvertTo(context, culture, value, destinationType);
        }

        public override bool IsValid(ITypeDescriptorContext context, object value)
        {
            // Null and DBNull count as valid, so an unset value is not rejected before conversion.
            if (value == null || value == DBNull.Value)
            {
                return true;
            }
            return base.IsValid(context, value);
        }
    }
}
