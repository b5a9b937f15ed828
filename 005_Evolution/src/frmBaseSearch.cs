/*
 * A derived class supplies the query pieces and TranslateValue, and this form is the drop-down
 * search. Pressing Enter in the search box, or clicking the button, runs the query with the typed
 * text as @Search and fills Results, which the list shows. Clicking a row, or pressing a key on
 * the list while a row is selected, stores that row's ID as Value and raises ValueChanged. The
 * host works through IDropDownSearch: SendKey seeds the search box with the first key typed, and
 * TranslateValue turns a stored ID back into display text.
 */
namespace Evolution
{
	using System;
	using System.Data;

	/// <summary>
	/// The drop-down search of a SearchCombo: the first ten rows that the query of the form built on it finds for the
	/// text typed (@Search), within the filter given, shown by their Name and picked by their ID.
	/// </summary>
	public abstract class frmBaseSearch : System.Windows.Forms.Form, Caltanex.IDropDownSearch
	{
		private System.Data.SqlClient.SqlDataAdapter daResults;
		protected System.Data.SqlClient.SqlConnection con;
		private System.Windows.Forms.ListBox lstResults;
		/// <summary>
		/// The selected ID, set from the list or by the host through IDropDownSearch.Value; null
		/// until either sets it.
		/// </summary>
		private object pValue;
		private Caltanex.HiButton btnSearch;
		private System.Data.SqlClient.SqlCommand sqlSelectCommand1;
		private Caltanex.TextBoxEx txtSearch;
		private System.Data.DataSet dsResults;
		private System.Data.DataTable Results;
		private System.Data.DataColumn IDColumn;
		private System.Data.DataColumn NameColumn;
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// SearchSql is the query up to its conditions' end, OrderBy what follows ORDER BY; Filter is a condition on the
		/// query's columns, spliced into it as it stands.
		/// </summary>
		protected frmBaseSearch(string SearchSql, string OrderBy, string Filter)
		{
			InitializeComponent();
			// Set after InitializeComponent creates con, and before any search can run.
			con.ConnectionString = Evolution.Program.ConnectionString;
			this.lstResults.Click += new System.EventHandler(this.lstResults_Click);
			this.lstResults.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.lstResults_KeyPress);
			this.SearchSql = SearchSql;
			this.OrderBy = OrderBy;
			this.Filter = Filter;
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmBaseSearch));
			this.btnSearch = new Caltanex.HiButton();
			this.daResults = new System.Data.SqlClient.SqlDataAdapter();
			this.con = new System.Data.SqlClient.SqlConnection();
			this.sqlSelectCommand1 = new System.Data.SqlClient.SqlCommand();
			this.lstResults = new System.Windows.Forms.ListBox();
			this.Results = new System.Data.DataTable();
			this.IDColumn = new System.Data.DataColumn();
			this.NameColumn = new System.Data.DataColumn();
			this.txtSearch = new Caltanex.TextBoxEx();
			this.dsResults = new System.Data.DataSet();
			((System.ComponentModel.ISupportInitialize)(this.Results)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dsResults)).BeginInit();
			this.SuspendLayout();
			// 
			// btnSearch
			// 
			this.btnSearch.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.btnSearch.DisabledIcon = ((System.Drawing.Icon)(resources.GetObject("btnSearch.DisabledIcon")));
			this.btnSearch.Icon = ((System.Drawing.Icon)(resources.GetObject("btnSearch.Icon")));
			this.btnSearch.Location = new System.Drawing.Point(244, 7);
			this.btnSearch.Name = "btnSearch";
			this.btnSearch.Size = new System.Drawing.Size(23, 23);
			this.btnSearch.TabIndex = 1;
			this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
			// 
			// daResults
			// 
			this.daResults.SelectCommand = this.sqlSelectCommand1;
			this.daResults.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
																								   new System.Data.Common.DataTableMapping("Table", "Results", new System.Data.Common.DataColumnMapping[] {
																																																			  new System.Data.Common.DataColumnMapping("ID", "ID"),
																																																			  new System.Data.Common.DataColumnMapping("Name", "Name")})});
			// 
			// sqlSelectCommand1
			// 
			this.sqlSelectCommand1.Connection = this.con;
			// 
			// lstResults
			// 
			this.lstResults.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.lstResults.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lstResults.DataSource = this.Results;
			this.lstResults.DisplayMember = "Name";
			this.lstResults.IntegralHeight = false;
			this.lstResults.Location = new System.Drawing.Point(2, 37);
			this.lstResults.Name = "lstResults";
			this.lstResults.Size = new System.Drawing.Size(267, 121);
			this.lstResults.TabIndex = 2;
			this.lstResults.ValueMember = "ID";
			// 
			// Results
			// 
			this.Results.Columns.AddRange(new System.Data.DataColumn[] {
																		   this.IDColumn,
																		   this.NameColumn});
			this.Results.Constraints.AddRange(new System.Data.Constraint[] {
																			   new System.Data.UniqueConstraint("Constraint1", new string[] {
                                                                                                                    "ID"}, true)});
			this.Results.PrimaryKey = new System.Data.DataColumn[] {
																	   this.IDColumn};
			this.Results.TableName = "Results";
			// 
			// IDColumn
			// 
			this.IDColumn.AllowDBNull = false;
			this.IDColumn.ColumnName = "ID";
			this.IDColumn.DataType = typeof(System.Guid);
			// 
			// NameColumn
			// 
			this.NameColumn.ColumnName = "Name";
			this.NameColumn.DefaultValue = "";
			// 
			// txtSearch
			// 
			this.txtSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.txtSearch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtSearch.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtSearch.Location = new System.Drawing.Point(4, 8);
			this.txtSearch.Name = "txtSearch";
			this.txtSearch.Size = new System.Drawing.Size(235, 20);
			this.txtSearch.TabIndex = 0;
			this.txtSearch.Text = "";
			this.txtSearch.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSearch_KeyPress);
			// 
			// dsResults
			// 
			this.dsResults.DataSetName = "NewDataSet";
			this.dsResults.Locale = new System.Globalization.CultureInfo("en-CA");
			this.dsResults.Tables.AddRange(new System.Data.DataTable[] {
																			  this.Results});
			// 
			// frmBaseSearch
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(273, 160);
			this.ControlBox = false;
			this.Controls.Add(this.txtSearch);
			this.Controls.Add(this.lstResults);
			this.Controls.Add(this.btnSearch);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Name = "frmBaseSearch";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			((System.ComponentModel.ISupportInitialize)(this.Results)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dsResults)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// The text shown for the ID value, which isn't null.
		/// </summary>
		protected abstract string TranslateValue(object value);

		string Caltanex.IDropDownSearch.TranslateValue(object value)
		{
			// Values that Validation.Null rejects give empty text, so the derived TranslateValue
			// is only called on other values.
			if(Caltanex.Validation.Null(value)) {
				return string.Empty;
			}
			return TranslateValue(value);
		}
		void Caltanex.IDropDownSearch.SendKey(char Key)
		{
			this.txtSearch.Text = Key.ToString();
			// Puts the caret after the seeded character, so the user's next keys extend the search
			// text instead of going in front of it.
			this.txtSearch.SelectionStart = 1;
			this.txtSearch.Focus();
		}
		private void lstResults_Click(object sender,System.EventArgs e)
		{
			((Caltanex.IDropDownSearch)this).Value = lstResults.SelectedValue;
			if(ValueChanged != null) {
				ValueChanged(this,System.EventArgs.Empty);
			}
		}

		object Caltanex.IDropDownSearch.Value
		{
			get
			{
				return pValue;
			}
			set
			{
				pValue = value;
			}
		}
		protected override void OnGotFocus(EventArgs e) {
			base.OnGotFocus (e);
			this.txtSearch.Focus();
		}
		private void btnSearch_Click(object sender, System.EventArgs e) {
			// Results has ID as its primary key, so Fill would update matching rows and keep the
			// rest; clearing first stops the previous search's rows from staying in the list.
			Results.Clear();
			// Example: SearchSql "SELECT ID, Name FROM T WHERE Name LIKE @Search", Filter "Active
			// = 1" and OrderBy "Name" give "... LIKE @Search AND (Active = 1) ORDER BY Name". A
			// null or empty Filter adds nothing, so SearchSql must already end in a condition that
			// AND can follow.
			daResults.SelectCommand.CommandText = SearchSql +
				(Filter != null && Filter != string.Empty ? " AND (" + Filter + ")" : string.Empty) + " ORDER BY " + OrderBy;
			// The same command is reused for every search, so the previous @Search has to be
			// removed before it is added again.
			daResults.SelectCommand.Parameters.Clear();
			daResults.SelectCommand.Parameters.AddWithValue("@Search", this.txtSearch.Text);
			daResults.Fill(Results);
		}

		private void lstResults_KeyPress(object sender,System.Windows.Forms.KeyPressEventArgs e) {
			if(this.lstResults.SelectedItem != null) {
				lstResults_Click(sender,e);
			}
		}
		private void txtSearch_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e) {
			// Enter is marked handled so the text box does no more with it. The search then runs
			// and focus moves to the list, where the next keypress picks the selected row.
			if(e.KeyChar == '\r') {
				e.Handled = true;
				btnSearch_Click(sender,EventArgs.Empty);
				this.lstResults.Focus();
			}
		}
		public event EventHandler ValueChanged;

		private string SearchSql;
		private string OrderBy;
		private string Filter = string.Empty;
	}
}
