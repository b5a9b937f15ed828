/*
 * Validates mass values typed into a property grid for a PropertyTable. Non-blank text must end in
 * a unit suffix, taken from a metric list or a US customary list according to the isMetric flag of
 * the edited property's entry. Both conversion directions run the same check and return the text
 * unchanged, so the value stays a string that carries its unit. Null and DBNull pass through, and
 * blank text becomes an empty string.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml.XPath;
using System.Xml.Serialization;
using System.Data.SqlTypes;
using System.Globalization;
using System.Data.SqlClient;

namespace Caltanex
{
	class CustomMassEditor : StringConverter
	{		
        /// <summary>
        /// Runs when the grid commits user input; the ArgumentException rejects the entry and
        /// passes the offending text as its parameter name.
        /// </summary>
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if (value == null || value == System.DBNull.Value)
                return value;

            string str = value.ToString();
            // The grid's selected object must be a PropertyTable, or this cast throws.
            PropertyTable pt = (PropertyTable)context.Instance;            

            if (str.Trim().Length > 0)
            {
                if (pt.Properties[pt.Properties.IndexOf(context.PropertyDescriptor.Name)].isMetric)
                {
                    // Only the upper-cased suffix is checked and the number is not parsed: "12 kg"
                    // becomes "12 KG", which ends with "G" and passes, while "12 lb" fails every
                    // test and throws.
                    if (!str.ToUpper().EndsWith("G") && !str.ToUpper().EndsWith("KG") && !str.ToUpper().EndsWith("TONNE") && !str.ToUpper().EndsWith("TONNES") && !str.ToUpper().EndsWith("T") && !str.ToUpper().EndsWith("CARATS") && !str.ToUpper().EndsWith("CARAT"))
                        throw new System.ArgumentException("You must enter a valid mass in Metric units before continuing.", str);
                    else
                        return str;
                }
                else
                {
                    // For example "3 stones" passes on "STONES", while "3 kg" matches no suffix
                    // here and throws.
                    if (!str.ToUpper().EndsWith("LB") && !str.ToUpper().EndsWith("LBS") && !str.ToUpper().EndsWith("POUND") && !str.ToUpper().EndsWith("POUNDS") && !str.ToUpper().EndsWith("GRAINS") && !str.ToUpper().EndsWith("GRAIN") && !str.ToUpper().EndsWith("OUNCES") && !str.ToUpper().EndsWith("OUNCE") && !str.ToUpper().EndsWith("SLUG") && !str.ToUpper().EndsWith("SLUGS") && !str.ToUpper().EndsWith("TONS") && !str.ToUpper().EndsWith("TON") && !str.ToUpper().EndsWith("STONE") && !str.ToUpper().EndsWith("STONES"))
                        throw new System.ArgumentException("You must enter a valid mass in US Stanard units before continuing.", str);
                    else
                        return str;
                }
            }
            else
                return string.Empty;
        }

        /// <summary>
        /// Runs the same check when the grid displays the value, so a stored mass whose unit
        /// disagrees with the current isMetric flag throws here too; destinationType is not
        /// consulted.
        /// </summary>
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (value == null || value == System.DBNull.Value)
                return value;

            string str = value.ToString();
            PropertyTable pt = (PropertyTable)context.Instance;

            if (str.Trim().Length > 0)
            {
                if (pt.Properties[pt.Properties.IndexOf(context.PropertyDescriptor.Name)].isMetric)
                {
                    if (!str.ToUpper().EndsWith("G") && !str.ToUpper().EndsWith("KG") && !str.ToUpper().EndsWith("TONNE") && !str.ToUpper().EndsWith("TONNES") && !str.ToUpper().EndsWith("T") && !str.ToUpper().EndsWith("CARATS") && !str.ToUpper().EndsWith("CARAT"))
                        throw new System.ArgumentException("You must enter a valid mass in Metric units before continuing.", str);
                    else
                        return str;
                }
                else
                {
                    if (!str.ToUpper().EndsWith("LB") && !str.ToUpper().EndsWith("LBS") && !str.ToUpper().EndsWith("POUND") && !str.ToUpper().EndsWith("POUNDS") && !str.ToUpper().EndsWith("GRAINS") && !str.ToUpper().EndsWith("GRAIN") && !str.ToUpper().EndsWith("OUNCES") && !str.ToUpper().EndsWith("OUNCE") && !str.ToUpper().EndsWith("SLUG") && !str.ToUpper().EndsWith("SLUGS") && !str.ToUpper().EndsWith("TONS") && !str.ToUpper().EndsWith("TON") && !str.ToUpper().EndsWith("STONE") && !str.ToUpper().EndsWith("STONES"))
                        throw new System.ArgumentException("You must enter a valid mass in US Stanard units before continuing.", str);
                    else
                        return str;
                }
            }
            else
                return string.Empty;
        }
	}
}
