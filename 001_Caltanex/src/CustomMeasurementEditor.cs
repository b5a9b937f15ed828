/*
 * Validates measurement text typed into the property grid without converting it. The owning
 * PropertyTable says whether the edited property is metric, and the text must end in one of that
 * system's unit suffixes or an exception is raised. Accepted text is returned exactly as typed,
 * blank text becomes an empty string, and null or DBNull pass through. ConvertFrom and ConvertTo
 * apply the same checks, so a stored value is checked again when it is displayed.
 */
using System;
using System.ComponentModel;
using System.Globalization;

namespace Caltanex
{
    internal class CustomMeasurementEditor : StringConverter
    {


        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if (value == null || value == DBNull.Value)
            {
                // Null and DBNull are returned as they are, before the context is used.
                return value;
            }
            string EnteredMeasurement = value.ToString();
            // context.Instance must be a PropertyTable. Its Properties list is searched by the
            // descriptor's name to find the matching entry and its isMetric flag.
            PropertyTable Properties = (PropertyTable)context.Instance;

            if (EnteredMeasurement.Trim().Length > 0)
            {
                if (Properties.Properties[Properties.Properties.IndexOf(context.PropertyDescriptor.Name)].isMetric)
                {
                    // Matching is case-insensitive through ToUpper but not trimmed, so "5 m " with
                    // a trailing space fails. Any text ending in M passes, which already covers
                    // the MM, CM, DM and KM endings. The non-short-circuit & simply evaluates
                    // every test.
                    if (!EnteredMeasurement.ToUpper().EndsWith("MM") == true
                    & !EnteredMeasurement.ToUpper().EndsWith("M") == true
                    & !EnteredMeasurement.ToUpper().EndsWith("CM") == true
                    & !EnteredMeasurement.ToUpper().EndsWith("DM") == true
                    & !EnteredMeasurement.ToUpper().EndsWith("KM") == true
                    & !EnteredMeasurement.ToUpper().EndsWith("H") == true)
                    {
                        // Metric failures raise FormatException, whereas the US branch raises
                        // ArgumentException.
                        throw new FormatException("You must enter a valid measurement in Metric units before continuing.");
                    }
                    else
                    {
                        return EnteredMeasurement;
                    }
                }
                else
                {
                    // Abbreviations outside the list are refused: "6 ft" throws, while "6'" and "6
                    // feet" pass. ACRES needs its own entry because it does not end in ACRE.
                    if (!EnteredMeasurement.ToUpper().EndsWith("'") == true
                   & !EnteredMeasurement.ToUpper().EndsWith("\"") == true
                   & !EnteredMeasurement.ToUpper().EndsWith("IN") == true
                   & !EnteredMeasurement.ToUpper().EndsWith("FEET") == true
                   & !EnteredMeasurement.ToUpper().EndsWith("FOOT") == true
                   & !EnteredMeasurement.ToUpper().EndsWith("YARD") == true
                   & !EnteredMeasurement.ToUpper().EndsWith("ACRE") == true
                   & !EnteredMeasurement.ToUpper().EndsWith("ACRES") == true)
                    {
                        throw new ArgumentException("You must enter a valid measurement in US Stanard units before continuing.");
                    }
                    else
                    {
                        return EnteredMeasurement;
                    }

                }
            }
            else
            {
                // Whitespace-only input is normalised to an empty string.
                return String.Empty;
            }
        }
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {


            // ConvertTo repeats ConvertFrom step by step, so an invalid stored value throws when
            // the grid tries to display it.
            if (value == null || value == DBNull.Value)
            {
                return value;
            }
            string EnteredMeasurement = value.ToString();
            PropertyTable Properties = (PropertyTable)context.Instance;

            if (EnteredMeasurement.Trim().Length > 0)
            {
                if (Properties.Properties[Properties.Properties.IndexOf(context.PropertyDescriptor.Name)].isMetric)
                {
                    if (!EnteredMeasurement.ToUpper().EndsWith("MM") == true
                    & !EnteredMeasurement.ToUpper().EndsWith("M") == true
                    & !EnteredMeasurement.ToUpper().EndsWith("CM") == true
                    & !EnteredMeasurement.ToUpper().EndsWith("DM") == true
                    & !EnteredMeasurement.ToUpper().EndsWith("KM") == true
                    & !EnteredMeasurement.ToUpper().EndsWith("H") == true)
                    {
                        throw new FormatException("You must enter a valid measurement in Metric units before continuing.");
                    }
                    else
                    {
                        return EnteredMeasurement;
                    }
                }
                else
                {
                    if (!EnteredMeasurement.ToUpper().EndsWith("'") == true
                   & !EnteredMeasurement.ToUpper().EndsWith("\"") == true
                   & !EnteredMeasurement.ToUpper().EndsWith("IN") == true
                   & !EnteredMeasurement.ToUpper().EndsWith("FEET") == true
                   & !EnteredMeasurement.ToUpper().EndsWith("FOOT") == true
                   & !EnteredMeasurement.ToUpper().EndsWith("YARD") == true
                   & !EnteredMeasurement.ToUpper().EndsWith("ACRE") == true
                   & !EnteredMeasurement.ToUpper().EndsWith("ACRES") == true)
                    {
                        throw new ArgumentException("You must enter a valid measurement in US Stanard units before continuing.");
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
