/*
 * Rebuilds an XtraReport from another report format inside a design-time host. Setting
 * TargetReport caches the report's IDesignerHost, and most helpers use that host to create, add,
 * name or destroy components, so TargetReport must be set before they run. A subclass implements
 * Convert, typically clearing bands and tray components, then building OleDb or Sql commands and
 * adapters that map "Table" to a named table, and finally binding controls to the report's
 * DataSource. Several helpers swallow exceptions, so failures there pass silently.
 */
#region using directives

using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Data.Common;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using DevExpress.XtraReports.Design;

#endregion

namespace DevExpress.XtraReports.Import
{
	public abstract class ConverterBase
	{
		/// <summary>
		/// Composite format where {0} is the provider and {1} is the data source;
		/// CreateOleDBConnection fills it.
		/// </summary>
		private const string connectionString = "Provider={0};Data Source={1}";
		protected const string importFrom = "Import from ";
		protected IDesignerHost designerHost;
		protected DevExpress.XtraReports.UI.XtraReport fTargetReport;

		public ConverterBase()
		{
		}

		protected DevExpress.XtraReports.UI.XtraReport TargetReport {
			get {
				return fTargetReport;
			}
			// The report must be sited in a designer, because a non-null report's Site is
			// dereferenced to fetch the host.
			set {
				fTargetReport = value;
				if(fTargetReport != null)
					designerHost = (IDesignerHost)(fTargetReport).Site.GetService(typeof(IDesignerHost));
				else designerHost = null;
			}
		}

		public abstract void Convert(String sourceFileName, DevExpress.XtraReports.UI.XtraReport report);

		protected void AddToContainer(params IComponent[] components) {
			foreach(IComponent component in components) {
				designerHost.Container.Add(component);
			}
		}

		/// <summary>
		/// Invokes the second designer verb of the adapter's designer; any failure, including a
		/// missing ComponentDesigner, is ignored.
		/// </summary>
		protected void GenerateDataSet(IDesignerHost designerHost, DataAdapter dataAdapter) {
			ComponentDesigner packetDesigner = designerHost.GetDesigner(dataAdapter) as ComponentDesigner;
			try {
				packetDesigner.Verbs[1].Invoke();
			}
			catch {
			}
		}

		/// <summary>
		/// The provider is always Jet, so serverName "a.mdb" gives
		/// "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=a.mdb". Adding the connection to the
		/// container makes it a designer component.
		/// </summary>
		public System.Data.OleDb.OleDbConnection CreateOleDBConnection(IDesignerHost designerHost, string serverName) {
			string serverType = "";
				serverType = "Microsoft.Jet.OLEDB.4.0";
			System.Data.OleDb.OleDbConnection result = new System.Data.OleDb.OleDbConnection(
				String.Format(connectionString, serverType, serverName)
				);
			designerHost.Container.Add(result);
			return result;
		}

		/// <summary>
		/// fieldNames needs at least one element: {"A","B"} with table "T" gives "SELECT A, B FROM
		/// T". No connection is assigned to the command here.
		/// </summary>
		protected System.Data.OleDb.OleDbCommand CreateSelectCommand(IDesignerHost designerHost, string tableName, string[] fieldNames) {
			System.Data.OleDb.OleDbCommand result = new System.Data.OleDb.OleDbCommand();
			StringBuilder sb = new StringBuilder();
			int count = fieldNames.Length;
			sb.Append(fieldNames[0]);
			for(int i = 1; i < count; i++) {
				sb.Append(", " + fieldNames[i]);
			}
			result.CommandText = String.Format("SELECT {0} FROM {1}", sb.ToString(), tableName);
			designerHost.Container.Add(result);
			return result;
		}

		protected System.Data.OleDb.OleDbDataAdapter CreateOleDBDataAdapter(System.Data.OleDb.OleDbCommand selectCommand, string tableName) {
			System.Data.OleDb.OleDbDataAdapter result = new System.Data.OleDb.OleDbDataAdapter(selectCommand);
			CreateTableMapping(result, tableName);
			return result;
		}

		protected System.Data.SqlClient.SqlDataAdapter CreateSqlDataAdapter(System.Data.SqlClient.SqlCommand selectCommand, string tableName) {
			System.Data.SqlClient.SqlDataAdapter result = new System.Data.SqlClient.SqlDataAdapter(selectCommand);
			CreateTableMapping(result, tableName);
			return result;
		}

		/// <summary>
		/// The source table name "Table" is mapped to tableName, so filled data lands in a table of
		/// that name.
		/// </summary>
		private void CreateTableMapping(System.Data.Common.DataAdapter dataAdapter, string tableName) {
			System.Data.Common.DataTableMapping mapping = new DataTableMapping("Table", tableName);
			dataAdapter.TableMappings.Add(mapping);
		}

		protected void BindDataToControl(DevExpress.XtraReports.UI.XRControl control, string property, string dataMember) {
			BindDataToControl(control, property, dataMember, string.Empty);
		}
		/// <summary>
		/// A null or empty dataMember leaves the control unbound, and binding errors are swallowed.
		/// </summary>
		protected virtual void BindDataToControl(DevExpress.XtraReports.UI.XRControl control, string property, string dataMember, string formatString) {
			try {
				if(dataMember == null || dataMember == string.Empty)
					return;
				control.DataBindings.Add(property, fTargetReport.DataSource, dataMember, formatString);
			}
			catch {
			}
		}

		static private bool IsWhiteSpace(char ch) {
			return Char.IsWhiteSpace(ch) || ch == '\n' || ch == '\r';
		}

		/// <summary>
		/// Returns the first token after the first " FROM " in the upper-cased text. It stops at
		/// whitespace or a comma, so "select a from orders, x" gives "ORDERS". The text is empty if
		/// there is no match or nothing follows.
		/// </summary>
		static protected string ParseTableName(string sql) {
			const string fromString = " FROM ";
			sql = sql.ToUpper();
			// With CR and LF turned into spaces, "a\nFROM t" still matches " FROM ".
			sql = sql.Replace('\r', ' '); // these replacements needed further IndexOf function
			sql = sql.Replace('\n', ' ');

			int i = sql.IndexOf(fromString);
			if(i < 0)
				return string.Empty;

			int len = sql.Length;
			i = i + fromString.Length;
			// Moves i past any whitespace after FROM.
			for(int j = i; j < len; j++) {
				if(!IsWhiteSpace(sql[j]))
					break;
				++i;
			}
			if(i >= len)
				return string.Empty;

			int count = 0;
			for(int j = i; j < len; j++) {
				if(IsWhiteSpace(sql[j]) || sql[j] == ',')
					break;
				++count;
			}
			return sql.Substring(i, count);
		}

		/// <summary>
		/// i advances only past kept detail bands, whose controls are removed. Other bands are
		/// destroyed at index i, and the loop then re-reads that same index.
		/// </summary>
		protected void ClearBands() {
			int i = 0;
			while(fTargetReport.Bands.Count > i) {
				DevExpress.XtraReports.UI.Band band = fTargetReport.Bands[i];
				if(band is DevExpress.XtraReports.UI.DetailBand) {
					DeleteBandControls(band);
					i++;
				}
				else
					designerHost.DestroyComponent(band);
			}
		}

		/// <summary>
		/// Does nothing without a ComponentTray service. Tray components are collected first
		/// because destroying them during enumeration would change the collection being iterated.
		/// </summary>
		protected void ClearComponentTray() {
			ComponentTray componentTray = designerHost.GetService(typeof(ComponentTray)) as ComponentTray;
			if(componentTray == null)
				return;

			DesignerTransaction transaction = designerHost.CreateTransaction("Delete components");
			try {
				ArrayList trayComponents = new ArrayList();
				foreach(IComponent component in designerHost.Container.Components) {
					if(ReportDesigner.IsTrayComponent(component))
						trayComponents.Add(component);
				}
				foreach(IComponent component in trayComponents) {
					designerHost.DestroyComponent(component);
				}
				// Clears the report's data references and commits everything as one undoable step;
				// on an exception the transaction is cancelled.
				fTargetReport.DataSource = null;
				fTargetReport.DataAdapter = null;
				transaction.Commit();
			}
			catch {
				transaction.Cancel();
			}
		}

		private void DeleteBandControls(DevExpress.XtraReports.UI.Band band) {
			// Always destroys index 0 until the band is empty.
			while(band.Controls.Count > 0) {
				designerHost.DestroyComponent(band.Controls[0]);
			}
		}

		protected DevExpress.XtraReports.UI.Band GetBandByType(Type bandType) {
			DevExpress.XtraReports.UI.Band result = fTargetReport.Bands.GetBandByType(bandType);
			// Group header and footer bands are created every time, even when one exists. Other
			// types reuse the existing band with its controls cleared, or are created if absent.
			if(result == null || bandType == typeof(DevExpress.XtraReports.UI.GroupFooterBand) || bandType == typeof(DevExpress.XtraReports.UI.GroupHeaderBand)) {
				result = (DevExpress.XtraReports.UI.Band)designerHost.CreateComponent(bandType);
				fTargetReport.Bands.Add(result);
			}
			else
				DeleteBandControls(result);

			// The band is renamed whether it is new or reused.
			string proposedName = BandDesigner.CreateBandName(designerHost, result);
			SetControlName(result, proposedName);
			return result;
		}

		/// <summary>
		/// Sets the site name when the control is sited, otherwise the control's Name; errors are
		/// ignored.
		/// </summary>
		static protected void SetControlName(DevExpress.XtraReports.UI.XRControl ctrl, string name) {
			try {
				if(ctrl.Site != null)
					ctrl.Site.Name = name;
				else
					ctrl.Name = name;
			}
			catch {
			}
		}

		/// <summary>
		/// Sets all six parent-style flags to the same value.
		/// </summary>
		protected void SetParentStyleUsing(DevExpress.XtraReports.UI.XRControl tgt, bool val) {
			tgt.ParentStyleUsing.UseBackColor = val;
			tgt.ParentStyleUsing.UseBorderColor = val;
			tgt.ParentStyleUsing.UseBorders = val;
			tgt.ParentStyleUsing.UseBorderWidth = val;
			tgt.ParentStyleUsing.UseFont = val;
			tgt.ParentStyleUsing.UseForeColor = val;
		}

		/// <summary>
		/// Empties the layout and zeroes all four margins before page settings are applied.
		/// </summary>
		protected void BeforeConvertPageSettings() {
			ClearBands();
			fTargetReport.Margins.Left = 0;
			fTargetReport.Margins.Right = 0;
			fTargetReport.Margins.Top = 0;
			fTargetReport.Margins.Bottom = 0;
		}
	}
}
