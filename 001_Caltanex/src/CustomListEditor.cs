using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms.Design;
using System.ComponentModel.Design.Serialization;


namespace Caltanex
{
    // Lists the allowed values of a property in the property grid
    internal class CustomListEditor : System.ComponentModel.StringConverter
    {
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            // Flag indicating we provide a standard list
            return true;
        }

        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            // Flag indicating this is a fixed list, no edits
            return true;
        }

        // Returns the list of allowed values of the edited property.
        // This list will appear in the designer.
        public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            // Works only when the grid's selected object is a PropertyTable. The property name is
            // used to find its entry, and that entry's Enums become the fixed choice list.
            PropertyTable Properties = (PropertyTable)context.Instance;
            return new TypeConverter.StandardValuesCollection(Properties.Properties[Properties.Properties.IndexOf(context.PropertyDescriptor.Name)].Enums);
        }
    }
}
