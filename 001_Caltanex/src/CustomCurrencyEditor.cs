/*
 * Type converter for currency properties. Text is parsed into a decimal, and decimal, double or
 * numeric text values are shown in the current culture's currency format.
 */
using System;
using System.ComponentModel;
using System.Globalization;

namespace Caltanex
{
    internal class CustomCurrencyEditor : DecimalConverter
    {

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if (value is string)
            {
                // NumberStyles.Any lets the user type currency symbols, group separators and
                // signs, so under en-US "$1,234.50" becomes 1234.50m. Parsing uses the current
                // culture, not the culture argument.
                return Decimal.Parse(value.ToString(), System.Globalization.NumberStyles.Any);
            }
            return base.ConvertFrom(context, culture, value);
        }
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {


            if (value is decimal)
            {
                if (destinationType == typeof(string))
                {
                    return ((decimal)value).ToString("c");
                }
            }
            else if (value is double)
            {
                if (destinationType == typeof(string))
                {
                    double dAmt = (double)value;
                    return dAmt.ToString("c");
                }
            }
            else if (value is string)
            {
                // Text is reformatted whatever the destination type, so "1234.5" becomes
                // "$1,234.50" under en-US.
                return Double.Parse(value.ToString(), System.Globalization.NumberStyles.Any).ToString("c");
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
