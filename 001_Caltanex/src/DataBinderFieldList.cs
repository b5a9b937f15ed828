/*
 * Offers the scFields collection of a DataBinding as a closed drop-down for a string property;
 * here the DataBinding is the grid's selected object itself rather than an extender provider.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml.XPath;
using System.Xml.Serialization;
using System.Data.SqlTypes;
using System.Data.SqlClient;

namespace Caltanex
{
	class DataBinderFieldList : StringConverter
	{	
        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context) 
        {
            DataBinding dt = (DataBinding)context.Instance;
            return new StandardValuesCollection(dt.scFields);
         }

        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context) { return true; }
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context) { return true; }    
	}
}
