/*
 * Lists the user tables of the database reached through the DataBinding's pCon connection as a
 * closed drop-down. It runs the sp_tables system procedure filtered to the table type 'Table' and
 * collects each TABLE_NAME. With no connection the list is empty, so nothing can be picked until
 * one is set.
 */
using System.ComponentModel;
using System.Collections.Specialized;
using System.Windows.Forms;
using System.Xml.XPath;
using System.Xml.Serialization;
using System.Data.SqlTypes;
using System.Data.SqlClient;

namespace Caltanex
{
	class TableLister : StringConverter
	{		
        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {            
            DataBinding dt = (DataBinding)context.Instance;

            if (dt.pCon != null)
            {
                // The table_type argument is a quoted list of type names, so the result holds
                // tables only and no views.
                SqlDataReader rs = Common.ReturnDataReader("sp_tables @table_type = \"'Table'\"", dt.pCon);
                StringCollection tables = new StringCollection();

                while (rs.Read())
                {
                    tables.Add(rs["TABLE_NAME"].ToString());   
                }

                // Closing the reader frees the connection for later commands, since a connection
                // cannot run another command while a reader is still open on it.
                rs.Close();

                return new StandardValuesCollection(tables);
            }
            else
            {
                StringCollection tables = new StringCollection();

                return new StandardValuesCollection(tables);                
            }
        }

        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context) { return true; }
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context) { return true; }
	}
}
