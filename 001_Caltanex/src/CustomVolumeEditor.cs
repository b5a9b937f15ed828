/*
 * Validates volume text typed for a PropertyTable property without converting it to a number. The
 * property's isMetric flag, found by the descriptor's name, chooses either the metric list or the
 * US unit list. Text that ends in a listed unit is returned as typed. Any other non-blank text
 * throws an ArgumentException, which the editing control sees as a rejected value. Null and DBNull
 * pass straight through, and blank text becomes an empty string.
 */
using System;
using System.ComponentModel;
using System.Globalization;

namespace Caltanex
{
    internal class CustomVolumeEditor : StringConverter
    {

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if (value == null || value == DBNull.Value)
            {
                return value;
            }
            string EnteredMeasurement = value.ToString();
            // context must be non-null and its Instance must be a PropertyTable, or this line
            // throws before any check is made.
            PropertyTable Properties = (PropertyTable)context.Instance;

            if (EnteredMeasurement.Trim().Length > 0)
            {
                // IndexOf looks up the entry by the edited property's name, and that entry's
                // isMetric flag picks the unit list.
                if (Properties.Properties[Properties.Properties.IndexOf(context.PropertyDescriptor.Name)].isMetric)
                {
                    // The checks compare upper-cased suffixes only, so any letter case passes and
                    // the number before the unit is not checked. For example, "2.5 litres" ends in
                    // LITRES and passes, and anything ending in L, such as "5 ML", also passes.
                    // Using & means that every suffix test runs.
                    if (!EnteredMeasurement.ToUpper().EndsWith("M3") == true
                    & !EnteredMeasurement.ToUpper().EndsWith("CUBIC METRES") == true
                    & !EnteredMeasurement.ToUpper().EndsWith("CM3") == true
                    & !EnteredMeasurement.ToUpper().EndsWith("MM3") == true
                    & !EnteredMeasurement.ToUpper().EndsWith("L") == true
                    & !EnteredMeasurement.ToUpper().EndsWith("LITRE") == true
                    & !EnteredMeasurement.ToUpper().EndsWith("LITRES") == true
                    & !EnteredMeasurement.ToUpper().EndsWith("MILLILITRES") == true
                    & !EnteredMeasurement.ToUpper().EndsWith("ML") == true
                    & !EnteredMeasurement.ToUpper().EndsWith("DECILITRES") == true
                    & !EnteredMeasurement.ToUpper().EndsWith("DECALITRE") == true)
                    {
                        throw new ArgumentException("You must enter a valid volume in Metric units before continuing.");
                    }
                    else
                    {
                        // The original text is returned, with any leading or trailing spaces kept.
                        return EnteredMeasurement;
                    }
                }
                else
                {
                    // US units accept singular and plural pint, quart and gallon, but only the
                    // plural forms for cubic feet, inches and yards.
                    if (!EnteredMeasurement.ToUpper().EndsWith("CUBIC FEET") == true
                   & !EnteredMeasurement.ToUpper().EndsWith("CUBIC INCHES") == true
                   & !EnteredMeasurement.ToUpper().EndsWith("CUBIC YARDS") == true
                   & !EnteredMeasurement.ToUpper().EndsWith("PINT") == true
                   & !EnteredMeasurement.ToUpper().EndsWith("PINTS") == true
                   & !EnteredMeasurement.ToUpper().EndsWith("QUARTS") == true
                   & !EnteredMeasurement.ToUpper().EndsWith("QUART") == true
                   & !EnteredMeasurement.ToUpper().EndsWith("GALLON") == true
                   & !EnteredMeasurement.ToUpper().EndsWith("GALLONS") == true)
                    {
                        throw new ArgumentException("You must enter a valid volume in US Stanard units before continuing.");
                    }
                    else
                    {
                        return EnteredMeasurement;
                    }

                }
            }
            else
            {
                // Text made only of whitespace also ends up here, stored as an empty string rather
                // than rejected.
                return String.Empty;
            }
        }
    }
}
