/*
 * A product lookup pop-up: the user types the start of a product name or model, and the chosen
 * product's ID is returned through the drop-down search interface. Pressing Enter or the search
 * button rebuilds the adapter's select query and fills the Members table behind the list. The
 * query takes one of six shapes, chosen by whether a company division is set, whether that
 * division has a default region, and whether a filter clause exists. Clicking a result, or
 * pressing a key on a selected one, stores its ID and raises ValueChanged. TranslateValue repeats
 * the division and region branching to turn a stored ID back into display text.
 */
namespace Evolution
{
	using System;
	using System.Data;

	public class frmSearchProducts : System.Windows.Forms.Form, Caltanex.IDropDownSearch
	{
		private System.Data.SqlClient.SqlDataAdapter daMemberList;
		private System.Data.SqlClient.SqlConnection con;
		private System.Windows.Forms.ListBox lstResults;
		/// <summary>
		/// Current selection behind the interface Value property; it stays null until a result is
		/// committed from the list.
		/// </summary>
		private object pValue;
		private Caltanex.HiButton btnSearch;
		private System.Data.SqlClient.SqlCommand sqlSelectCommand1;
		private System.Data.SqlClient.SqlCommand sqlInsertCommand1;
		private System.Data.SqlClient.SqlCommand sqlUpdateCommand1;
		private System.Data.SqlClient.SqlCommand sqlDeleteCommand1;
		private Caltanex.TextBoxEx txtSearch;
		private System.Data.DataSet dsMemberList;
		private System.Data.DataTable Members;
		private System.Data.DataColumn IDColumn;
		private System.Data.DataColumn NameColumn;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// With IncludeSupplies false, searches add the clause Product = 1; otherwise Filter stays
		/// empty and no extra clause is added.
		/// </summary>
		public frmSearchProducts(bool IncludeSupplies)
		{
			InitializeComponent();
			if(!IncludeSupplies) {
				Filter = "Product = 1";
			}
			// Must run after InitializeComponent, because that call creates con and gives it the
			// designer's connection string, which this line replaces.
			con.ConnectionString = Evolution.Program.ConnectionString;
			this.lstResults.Click += new System.EventHandler(this.lstResults_Click);
			this.lstResults.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.lstResults_KeyPress);
		}
		/// <summary>
		/// Setting a division switches both searching and TranslateValue onto the division-aware
		/// queries instead of the current user's company.
		/// </summary>
		public frmSearchProducts(Guid CompanyDivisionID, bool IncludeSupplies)
		{
			InitializeComponent();
			if(!IncludeSupplies) {
				Filter = "Product = 1";
			}
			con.ConnectionString = Evolution.Program.ConnectionString;
			this.lstResults.Click += new System.EventHandler(this.lstResults_Click);
			this.lstResults.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.lstResults_KeyPress);
			this.CompanyDivisionID = CompanyDivisionID;
		}
		/// <summary>
		/// Filter is pasted verbatim into the SQL as AND (Filter), so it must be a valid condition
		/// over the columns of the queried tables.
		/// </summary>
		public frmSearchProducts(string Filter)
		{
			InitializeComponent();
			con.ConnectionString = Evolution.Program.ConnectionString;
			this.lstResults.Click += new System.EventHandler(this.lstResults_Click);
			this.lstResults.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.lstResults_KeyPress);
			this.Filter = Filter;
		}
		public frmSearchProducts(Guid CompanyDivisionID, string Filter)
		{
			InitializeComponent();
			con.ConnectionString = Evolution.Program.ConnectionString;
			this.lstResults.Click += new System.EventHandler(this.lstResults_Click);
			this.lstResults.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.lstResults_KeyPress);
			this.Filter = Filter;
			this.CompanyDivisionID = CompanyDivisionID;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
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
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmSearchProducts));
			this.btnSearch = new Caltanex.HiButton();
			this.daMemberList = new System.Data.SqlClient.SqlDataAdapter();
			this.sqlDeleteCommand1 = new System.Data.SqlClient.SqlCommand();
			this.con = new System.Data.SqlClient.SqlConnection();
			this.sqlInsertCommand1 = new System.Data.SqlClient.SqlCommand();
			this.sqlSelectCommand1 = new System.Data.SqlClient.SqlCommand();
			this.sqlUpdateCommand1 = new System.Data.SqlClient.SqlCommand();
			this.lstResults = new System.Windows.Forms.ListBox();
			this.Members = new System.Data.DataTable();
			this.IDColumn = new System.Data.DataColumn();
			this.NameColumn = new System.Data.DataColumn();
			this.txtSearch = new Caltanex.TextBoxEx();
			this.dsMemberList = new System.Data.DataSet();
			((System.ComponentModel.ISupportInitialize)(this.Members)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dsMemberList)).BeginInit();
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
			// daMemberList
			// 
			this.daMemberList.DeleteCommand = this.sqlDeleteCommand1;
			this.daMemberList.InsertCommand = this.sqlInsertCommand1;
			this.daMemberList.SelectCommand = this.sqlSelectCommand1;
			this.daMemberList.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
																								   new System.Data.Common.DataTableMapping("Table", "Members", new System.Data.Common.DataColumnMapping[] {
																																																			  new System.Data.Common.DataColumnMapping("ID", "ID"),
																																																			  new System.Data.Common.DataColumnMapping("Name", "Name")})});
			this.daMemberList.UpdateCommand = this.sqlUpdateCommand1;
			// 
			// sqlDeleteCommand1
			// 
			this.sqlDeleteCommand1.CommandText = "DELETE FROM Members WHERE (ID = @Original_ID) AND (Name = @Original_Name)";
			this.sqlDeleteCommand1.Connection = this.con;
			this.sqlDeleteCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_ID", System.Data.SqlDbType.UniqueIdentifier, 16, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ID", System.Data.DataRowVersion.Original, null));
			this.sqlDeleteCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_Name", System.Data.SqlDbType.VarChar, 150, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "Name", System.Data.DataRowVersion.Original, null));
			// 
			// con
			// 
			this.con.ConnectionString = "workstation id=WORKSTATION;packet size=4096;integrated security=SSPI;data source=d" +
				"bserver.example;persist security info=False;initial catalog=Evolution";
			// 
			// sqlInsertCommand1
			// 
			this.sqlInsertCommand1.CommandText = "INSERT INTO Members(ID, Name) VALUES (@ID, @Name); SELECT ID, Name FROM Members W" +
				"HERE (ID = @ID) ORDER BY Name";
			this.sqlInsertCommand1.Connection = this.con;
			this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.UniqueIdentifier, 16, "ID"));
			this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Name", System.Data.SqlDbType.VarChar, 150, "Name"));
			// 
			// sqlSelectCommand1
			// 
			this.sqlSelectCommand1.CommandText = "SELECT ID, Name FROM Members ORDER BY Name";
			this.sqlSelectCommand1.Connection = this.con;
			// 
			// sqlUpdateCommand1
			// 
			this.sqlUpdateCommand1.CommandText = "UPDATE Members SET ID = @ID, Name = @Name WHERE (ID = @Original_ID) AND (Name = @" +
				"Original_Name); SELECT ID, Name FROM Members WHERE (ID = @ID) ORDER BY Name";
			this.sqlUpdateCommand1.Connection = this.con;
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.UniqueIdentifier, 16, "ID"));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Name", System.Data.SqlDbType.VarChar, 150, "Name"));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_ID", System.Data.SqlDbType.UniqueIdentifier, 16, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ID", System.Data.DataRowVersion.Original, null));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_Name", System.Data.SqlDbType.VarChar, 150, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "Name", System.Data.DataRowVersion.Original, null));
			// 
			// lstResults
			// 
			this.lstResults.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.lstResults.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lstResults.DataSource = this.Members;
			this.lstResults.DisplayMember = "Name";
			this.lstResults.IntegralHeight = false;
			this.lstResults.Location = new System.Drawing.Point(2, 37);
			this.lstResults.Name = "lstResults";
			this.lstResults.Size = new System.Drawing.Size(267, 121);
			this.lstResults.TabIndex = 2;
			this.lstResults.ValueMember = "ID";
			// 
			// Members
			// 
			this.Members.Columns.AddRange(new System.Data.DataColumn[] {
																		   this.IDColumn,
																		   this.NameColumn});
			this.Members.Constraints.AddRange(new System.Data.Constraint[] {
																			   new System.Data.UniqueConstraint("Constraint1", new string[] {
                                                                                                                    "ID"}, true)});
			this.Members.PrimaryKey = new System.Data.DataColumn[] {
																	   this.IDColumn};
			this.Members.TableName = "Members";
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
			// dsMemberList
			// 
			this.dsMemberList.DataSetName = "NewDataSet";
			this.dsMemberList.Locale = new System.Globalization.CultureInfo("en-CA");
			this.dsMemberList.Tables.AddRange(new System.Data.DataTable[] {
																			  this.Members});
			// 
			// frmSearchProducts
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(273, 160);
			this.ControlBox = false;
			this.Controls.Add(this.txtSearch);
			this.Controls.Add(this.lstResults);
			this.Controls.Add(this.btnSearch);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Name = "frmSearchProducts";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			((System.ComponentModel.ISupportInitialize)(this.Members)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dsMemberList)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Turns a stored ID into "Model - Name" text, e.g. Model X100 and Name Drill give "X100 -
		/// Drill". A null value gives an empty string. A division with a default region prefers
		/// that division's own model and name. A division without one joins through the company. No
		/// division reads Products directly.
		/// </summary>
		string Caltanex.IDropDownSearch.TranslateValue(object value)
		{
			if(Caltanex.Validation.Null(value)) {
				return string.Empty;
			}
			object RegionID;
			try {
				Guid ProductID = new Guid(value.ToString());
				if(CompanyDivisionID != Guid.Empty) {
					// The division's default-language region picks which ProductDivisionInfo row
					// may override the product's own name; a null result drops to the company join
					// below.
					RegionID = SQLUtils.Value("SELECT RegionID FROM CompanyDivisionLanguages WHERE (CompanyDivisionID = '" + CompanyDivisionID + "') AND (isDefault = 1)");
					if(!Caltanex.Validation.Null(RegionID)) {
						return Caltanex.SQL.Utils.StringValue("SELECT Name = (CASE WHEN ProductDivisionInfo.Name IS NULL THEN Products.Model + ' - ' + Products.Name ELSE ProductDivisionInfo.Model + ' - ' + ProductDivisionInfo.Name END) COLLATE Latin1_General_CI_AS FROM Products LEFT OUTER JOIN ProductDivisionInfo ON Products.ID = ProductDivisionInfo.ProductID " +
							"AND (ProductDivisionInfo.CompanyDivisionID = '" + CompanyDivisionID + "') AND ProductDivisionInfo.RegionID = " + RegionID.ToString() + " " +
							"WHERE (Products.ID = '" + ProductID + "')", con);
					}
					else {
						return Caltanex.SQL.Utils.StringValue("SELECT Products.Model + ' - ' + Products.Name AS Name FROM CompanyDivisions " +
							"INNER JOIN Companies ON CompanyDivisions.CompanyID = Companies.ID INNER JOIN " +
							"Products ON Companies.ID = Products.CompanyID " +
							"WHERE (Products.ID = '" + ProductID + "') " +
							"AND (CompanyDivisions.ID = '" + CompanyDivisionID + "')", con);
					}
				}
				else {
					return Caltanex.SQL.Utils.StringValue("SELECT Products.Model + ' - ' + Products.Name AS Name FROM Products " +
						"WHERE ID = '" + ProductID + "'", con);
				}
			}
			catch {
				// Any failure, such as text that is not a Guid or a failing query, yields an empty
				// string instead of an exception.
				return string.Empty;
			}
		}
		/// <summary>
		/// Seeds the search box with the key that opened the pop-up and puts the caret after it at
		/// position 1, so further typing appends.
		/// </summary>
		void Caltanex.IDropDownSearch.SendKey(char Key)
		{
			this.txtSearch.Text = Key.ToString();
			this.txtSearch.SelectionStart = 1;
			this.txtSearch.Focus();
		}
		/// <summary>
		/// SelectedValue is the row's ID because ValueMember is "ID". ValueChanged fires on every
		/// commit, even when the setter's early return leaves pValue as it was.
		/// </summary>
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
				// This compares object references, so two boxed Guids with the same value are not
				// seen as equal here.
				if(pValue == value) {
					return;
				}
				pValue = value;
			}
		}
		/// <summary>
		/// Passes focus straight to the search box so typing works as soon as the pop-up is shown.
		/// </summary>
		protected override void OnGotFocus(EventArgs e) {
			base.OnGotFocus (e);
			this.txtSearch.Focus();
		}
		private void btnSearch_Click(object sender, System.EventArgs e) {
			// Cleared first because Fill merges rows by the ID primary key; without this, results
			// from the previous search would stay in the list.
			Members.Clear();
			object RegionID;
			if(CompanyDivisionID != Guid.Empty) {
				RegionID = SQLUtils.Value("SELECT RegionID FROM CompanyDivisionLanguages WHERE (CompanyDivisionID = '" + CompanyDivisionID + "') AND (isDefault = 1)");
				if(!Caltanex.Validation.Null(RegionID)) {
					if(Filter != null && Filter != string.Empty) {
						// When the left join finds no division row, the CASE falls back to the
						// product's own model and name. TOP 10 caps the list at ten entries.
						daMemberList.SelectCommand.CommandText = "SELECT DISTINCT TOP 10 Products.ID, Name = (CASE WHEN ProductDivisionInfo.Name IS NULL THEN Products.Model + ' - ' + Products.Name ELSE ProductDivisionInfo.Model + ' - ' + ProductDivisionInfo.Name END) COLLATE Latin1_General_CI_AS FROM Products LEFT OUTER JOIN ProductDivisionInfo ON Products.ID = ProductDivisionInfo.ProductID " +
							"AND (ProductDivisionInfo.CompanyDivisionID = '" + CompanyDivisionID + "') AND ProductDivisionInfo.RegionID = " + RegionID.ToString() + " " +
							"WHERE (ProductDivisionInfo.Name LIKE @Search + '%' OR ProductDivisionInfo.Model LIKE @Search + '%' OR Products.Name LIKE @Search + '%' OR Products.Model LIKE @Search + '%') " +
							"AND (" + Filter + ") AND (Products.Deleted = 0) ORDER By Name";
					}
					else {
						daMemberList.SelectCommand.CommandText = "SELECT DISTINCT TOP 10 Products.ID, Name = (CASE WHEN ProductDivisionInfo.Name IS NULL THEN Products.Model + ' - ' + Products.Name ELSE ProductDivisionInfo.Model + ' - ' + ProductDivisionInfo.Name END) COLLATE Latin1_General_CI_AS FROM Products LEFT OUTER JOIN ProductDivisionInfo ON Products.ID = ProductDivisionInfo.ProductID " +
							"AND (ProductDivisionInfo.CompanyDivisionID = '" + CompanyDivisionID + "') AND ProductDivisionInfo.RegionID = " + RegionID.ToString() + " " +
							"WHERE (ProductDivisionInfo.Name LIKE @Search + '%' OR ProductDivisionInfo.Model LIKE @Search + '%' OR Products.Name LIKE @Search + '%' OR Products.Model LIKE @Search + '%') " +
							"AND (Products.Deleted = 0) ORDER By Name";
					}
				}
				else {
					if(Filter != null && Filter != string.Empty) {
						// Without a default region, products are reached through the division's
						// company, and only product-level names and models are searched.
						daMemberList.SelectCommand.CommandText = "SELECT TOP 10 Products.ID, Products.Model + ' - ' + Products.Name AS Name FROM CompanyDivisions " +
							"INNER JOIN Companies ON CompanyDivisions.CompanyID = Companies.ID INNER JOIN " +
							"Products ON Companies.ID = Products.CompanyID WHERE (Products.Name LIKE @Search + '%' OR Products.Model LIKE @Search + '%') " +
							"AND (" + Filter + ") " +
							"AND (CompanyDivisions.ID = '" + CompanyDivisionID + "') AND (Products.Deleted = 0) ORDER BY Name";
					}
					else {
						daMemberList.SelectCommand.CommandText = "SELECT TOP 10 Products.ID, Products.Model + ' - ' + Products.Name AS Name FROM CompanyDivisions " +
							"INNER JOIN Companies ON CompanyDivisions.CompanyID = Companies.ID INNER JOIN " +
							"Products ON Companies.ID = Products.CompanyID WHERE (Products.Name LIKE @Search + '%' OR Products.Model LIKE @Search + '%') " +
							"AND (CompanyDivisions.ID = '" + CompanyDivisionID + "') AND (Products.Deleted = 0) ORDER By Name";
					}
				}
			}
			else {
				if(Filter != null && Filter != string.Empty) {
					// With no division, results are limited to products of the logged-in user's
					// company.
					daMemberList.SelectCommand.CommandText = "SELECT TOP 10 ID, Products.Model + ' - ' + Products.Name AS Name FROM Products WHERE (Products.Name LIKE @Search + '%' OR Products.Model LIKE @Search + '%') " +
						"AND (" + Filter + ") " +
						"AND (Products.CompanyID = '" + User.CompanyID + "') AND (Products.Deleted = 0) ORDER BY Name";
				}
				else {
					daMemberList.SelectCommand.CommandText = "SELECT TOP 10 ID, Products.Model + ' - ' + Products.Name AS Name FROM Products WHERE (Products.Name LIKE @Search + '%' OR Products.Model LIKE @Search + '%') " +
						"AND (Products.CompanyID = '" + User.CompanyID + "') AND (Products.Deleted = 0) ORDER BY Name";
				}
			}
			// The same command object is reused on every search, so old parameters are removed
			// before @Search is added again.
			daMemberList.SelectCommand.Parameters.Clear();
			// The text is matched as a prefix through LIKE @Search + '%', so "dri" finds "Drill".
			// Empty text matches every non-deleted product, up to ten.
			daMemberList.SelectCommand.Parameters.AddWithValue("@Search", this.txtSearch.Text);
			// The table mapping routes the adapter's default "Table" result into Members, whose ID
			// and Name columns back the list's value and display.
			daMemberList.Fill(Members);
		}

		/// <summary>
		/// Any key press on the list commits the highlighted entry, the same as a click; nothing
		/// happens when no item is selected.
		/// </summary>
		private void lstResults_KeyPress(object sender,System.Windows.Forms.KeyPressEventArgs e) {
			if(this.lstResults.SelectedItem != null) {
				lstResults_Click(sender,e);
			}
		}
		private void txtSearch_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e) {
			// Handled keeps the carriage return from reaching the text box. The search then runs
			// and focus moves to the list so the user can pick with the keyboard.
			if(e.KeyChar == '\r') {
				e.Handled = true;
				btnSearch_Click(sender,EventArgs.Empty);
				this.lstResults.Focus();
			}
		}
		/// <summary>
		/// Raised after each commit from the list; listeners read the new ID from the interface
		/// Value property.
		/// </summary>
		public event EventHandler ValueChanged;

		/// <summary>
		/// Empty or null means no extra clause; both are checked in every branch of
		/// btnSearch_Click.
		/// </summary>
		private string Filter = string.Empty;
		/// <summary>
		/// Guid.Empty means no division: searches scope to User.CompanyID, and TranslateValue looks
		/// up the product by ID alone.
		/// </summary>
		private Guid CompanyDivisionID = Guid.Empty;
	}
}
