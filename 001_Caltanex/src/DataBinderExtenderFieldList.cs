/*
 * Supplies a closed drop-down of field names for a property that an extender adds to other
 * components. The DataBinding provider is reached through the ExtenderProvidedPropertyAttribute on
 * the edited property, and its scFields collection becomes the list, so only listed names can be
 * picked.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml.XPath;
using System.Xml.Serialization;
using System.Data.SqlTypes;
using System.Data.SqlClient;

namespace Caltanex
{
	class DataBinderExtenderFieldList : StringConverter
	{	
        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context) 
        {
            DataBinding dt = (DataBinding)((ExtenderProvidedPropertyAttribute)context.PropertyDescriptor.Attributes[typeof(ExtenderProvidedPropertyAttribute)]).Provider;
            return new StandardValuesCollection(dt.scFields);
         }

        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context) { return true; }
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context) { return true; }    
	}
}
