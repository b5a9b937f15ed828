/*
 * Converts float property values to and from percentage text, such as in a property grid.
 * ConvertFrom parses typed text and divides by 100 when the percent symbol appears. ConvertTo
 * formats decimal, float, double or numeric strings with "p", which multiplies by 100 and adds the
 * symbol. For example, "25%" becomes 0.25, which is shown as 25 percent again.
 */
using System;
using System.ComponentModel;
using System.Globalization;

namespace Caltanex
{
    internal class CustomPercentEditor : SingleConverter
    {

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if (value is string)
            {
                if (value.ToString().IndexOf(culture.NumberFormat.PercentSymbol) > -1)
                {
                    return (float.Parse(value.ToString().Replace(System.Globalization.CultureInfo.CurrentCulture.NumberFormat.PercentSymbol, ""), System.Globalization.NumberStyles.Any) / 100f);
                }

                // Without a symbol the number is taken as the fraction itself, so "0.25" is 25
                // percent but "25" shows as 2,500 percent.
                return float.Parse(value.ToString(), System.Globalization.NumberStyles.Any);
            }
            return base.ConvertFrom(context, culture, value);
        }
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {


            if (value is decimal)
            {
                if (destinationType == typeof(string))
                {
                    return ((decimal)value).ToString("p");
                }
            }
            else if (value is float)
            {
                if (destinationType == typeof(string))
                {
                    float fAmt = (float)value;
                    return fAmt.ToString("p");
                }
            }
            else if (value is double)
            {
                if (destinationType == typeof(string))
                {
                    return ((double)value).ToString("p");
                }
            }
            else if (value is string)
            {
                // A string is parsed and formatted whatever destinationType is asked for, and it
                // throws if the text is not numeric.
                return float.Parse(value.ToString(), System.Globalization.NumberStyles.Any).ToString("p");
            }
            // Other values and destination types fall back to SingleConverter's handling.
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
