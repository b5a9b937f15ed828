using System;
using System.ComponentModel;
using System.Data;

namespace Evolution.Helpers {

	/// <summary>
	/// Typed DataSet holding the Conflicts table that frmConflictResolver shows: one row per field
	/// changed both here and by another user, with the user's choice.
	/// </summary>
	[Serializable()]
	[DesignerCategory("code")]
	[ToolboxItem(true)]
	internal class dsConflicts : System.Data.DataSet {
		private System.Data.DataTable tableConflicts;

		public dsConflicts() {
			base.DataSetName = "dsConflicts";
			base.Locale = new System.Globalization.CultureInfo("en-US");
			this.tableConflicts = new System.Data.DataTable("Conflicts");
			this.tableConflicts.Columns.Add("FieldName", typeof(string));
			this.tableConflicts.Columns.Add("OriginalValue", typeof(object));
			this.tableConflicts.Columns.Add("YourChange", typeof(object));
			this.tableConflicts.Columns.Add("TheirChange", typeof(object));
			this.tableConflicts.Columns.Add("AcceptYours", typeof(bool)).DefaultValue = false;
			this.tableConflicts.Columns.Add("AcceptTheirs", typeof(bool)).DefaultValue = false;
			base.Tables.Add(this.tableConflicts);
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public System.Data.DataTable Conflicts {
			get {
				return this.tableConflicts;
			}
		}
	}
}
