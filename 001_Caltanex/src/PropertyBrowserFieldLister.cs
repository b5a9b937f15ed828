/*
 * Supplies the property grid with a drop-down of column names for the field-name properties of a
 * PropertyBrowser. The edited property's name is mapped to a group number, and the group picks one
 * of the browser's three tables. That table's column names become the fixed list of choices. A
 * property name outside the map, or a group whose table is null, gives an empty list.
 */
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Data;
using System.Collections.Generic;
using System.Windows.Forms.Design;
using System.ComponentModel.Design.Serialization;


namespace Caltanex
{
    // Lists the column names of the table that belongs to the edited field property
    internal class PropertyBrowserFieldLister : System.ComponentModel.StringConverter
    {

        public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            // Each group of numbers shares a table: 0 to 2 use ValuesTable, 3 and 4 use
            // PropertyEnumsTable, and 5 to 9 use PropertyListTable. The capacity of 20 only
            // presizes the dictionary.
            Dictionary<string, int> ListTableSelection = new Dictionary<string, int>(20)
                                                                 { { "ValueIDField", (int)0 },
                                                                    { "ValueField", (int)1 },
                                                                    { "ValueReferenceField", (int)2 },
                                                                    { "PropertyEnumLinkField", (int)3 },
                                                                    { "PropertyEnumDisplayField", (int)4 },
                                                                    { "PropertyDataTypeField", (int)5} ,
                                                                    { "PropertyDescriptionField", (int)6 }, 
                                                                    { "PropertyDisplayField", (int)7 },
                                                                    { "PropertyIDField", (int)8 },
                                                                    { "PropertyCategoryNameField",(int)9 }

                                                                 };
            // context.Instance must be the PropertyBrowser being edited. The tables are read from
            // it on every call, so the list reflects their current columns.
            PropertyBrowser Properties = (PropertyBrowser)context.Instance;
            System.Data.DataTable dt = null;

            string propertyName = context.PropertyDescriptor.Name;
            int selection;
            // TryGetValue leaves selection at 0 on a miss, so it is set to -1 explicitly;
            // otherwise an unknown name would land in the ValuesTable case instead of the default
            // branch.
            if (propertyName == null || !ListTableSelection.TryGetValue(propertyName, out selection))
            {
                selection = -1;
            }

            switch (selection)
            {
                case 0:
                case 1:
                case 2:
                    dt = Properties.ValuesTable;
                    break;
                case 3:
                case 4:
                    dt = Properties.PropertyEnumsTable;
                    break;
                case 5:
                case 6:
                case 7:
                case 8:
                case 9:
                    dt = Properties.PropertyListTable;
                    break;
                default:
                    break;
            }

            if (dt != null)
            {
                System.Collections.ArrayList FieldsList = new System.Collections.ArrayList();
                foreach (System.Data.DataColumn dc in dt.Columns)  //Return column to client
                {
                    // Names are listed in the table's own column order, so a table with two
                    // columns offers exactly those two names.
                    FieldsList.Add(dc.ColumnName);
                }

                return new TypeConverter.StandardValuesCollection(FieldsList);
            }
            // An empty collection is returned rather than null, so the drop-down simply shows
            // nothing.
            System.Collections.ArrayList NoFields = new System.Collections.ArrayList();
            return new TypeConverter.StandardValuesCollection(NoFields);

        }
        /// <summary>
        /// Exclusive means the user can only pick a listed column, not type a free name.
        /// </summary>
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            // Flag indicating this is a fixed list, no edits
            return true;
        }
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            // Flag indicating we provide a standard list
            return true;
        }

    }
}
