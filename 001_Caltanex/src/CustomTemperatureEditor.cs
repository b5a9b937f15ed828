/*
 * Checks that temperature text ends in a unit of the edited property's measurement system, looked
 * up by name in the PropertyTable the grid is editing. The text itself is never converted: valid
 * entries come back unchanged, blank ones become an empty string, and null or DBNull pass through.
 * ConvertFrom and ConvertTo run identical checks, and every failure raises ArgumentException.
 */
using System;
using System.ComponentModel;
using System.Globalization;

namespace Caltanex
{
    internal class CustomTemperatureEditor : StringConverter
    {

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if (value == null || value == DBNull.Value)
            {
                return value;
            }
            string EnteredMeasurement = value.ToString();
            // The context instance must be a PropertyTable, and the lookup searches its Properties
            // list by the descriptor's name.
            PropertyTable Properties = (PropertyTable)context.Instance;

            if (EnteredMeasurement.Trim().Length > 0)
            {
                if (Properties.Properties[Properties.Properties.IndexOf(context.PropertyDescriptor.Name)].isMetric)
                {

                    // Suffix tests are case-insensitive through ToUpper, so "20c" and "293 Kelvin"
                    // pass. Trailing spaces are not trimmed, so "20 C " fails.
                    if (!EnteredMeasurement.ToUpper().EndsWith("C") == true
                    & !EnteredMeasurement.ToUpper().EndsWith("CELSIUS") == true
                    & !EnteredMeasurement.ToUpper().EndsWith("KELVIN") == true
                    & !EnteredMeasurement.ToUpper().EndsWith("K") == true)
                    {
                        // The message names the metric system, so the user is told which units are
                        // expected.
                        throw new ArgumentException("You must enter a valid temperature in Metric units before continuing.");
                    }
                    else
                    {
                        return EnteredMeasurement;
                    }
                }
                else
                {
                    // US entries need an F or FAHRENHEIT ending, so "68 f" passes and "68 degrees"
                    // throws.
                    if (!EnteredMeasurement.ToUpper().EndsWith("F") == true
                   & !EnteredMeasurement.ToUpper().EndsWith("FAHRENHEIT") == true)
                    {
                        throw new ArgumentException("You must enter a valid temperature in US Stanard units before continuing.");
                    }
                    else
                    {
                        return EnteredMeasurement;
                    }

                }
            }
            else
            {
                // Blank or whitespace-only text is returned as String.Empty.
                return String.Empty;
            }
        }
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {


            if (value == null || value == DBNull.Value)
            {
                return value;
            }
            string EnteredMeasurement = value.ToString();
            // Display uses the same lookup and suffix checks, so a stored value without a valid
            // ending throws here as well.
            PropertyTable Properties = (PropertyTable)context.Instance;

            if (EnteredMeasurement.Trim().Length > 0)
            {
                if (Properties.Properties[Properties.Properties.IndexOf(context.PropertyDescriptor.Name)].isMetric)
                {
                    if (!EnteredMeasurement.ToUpper().EndsWith("C") == true
                  & !EnteredMeasurement.ToUpper().EndsWith("CELSIUS") == true
                  & !EnteredMeasurement.ToUpper().EndsWith("KELVIN") == true
                  & !EnteredMeasurement.ToUpper().EndsWith("K") == true)
                    {
                        throw new ArgumentException("You must enter a valid temperature in Metric units before continuing.");
                    }
                    else
                    {
                        return EnteredMeasurement;
                    }
                }
                else
                {
                    if (!EnteredMeasurement.ToUpper().EndsWith("F") == true
                   & !EnteredMeasurement.ToUpper().EndsWith("FAHRENHEIT") == true)
                    {
                        throw new ArgumentException("You must enter a valid temperature in US Stanard units before continuing.");
                    }
                    else
                    {
                        return EnteredMeasurement;
                    }

                }
            }
            else
            {
                return String.Empty;
            }
        }
    }
}
