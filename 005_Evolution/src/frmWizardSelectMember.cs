/*
 * A modal dialog that searches by name prefix, lists the matches in a grid bound to the Results
 * table, and returns the chosen row through MemberID and isStaff once the dialog closes with OK.
 * The constructor opens the SQL connection, every search reuses it, and the Closed handler closes
 * it. Each search clears the table, optionally adds up to ten MemberPersons rows marked Type 1,
 * then adds up to ten Members rows marked Type 0.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;

namespace Evolution
{
	public class frmWizardSelectMember : System.Windows.Forms.Form
	{
		private Caltanex.HiButton btnCancel;
		private Caltanex.HiButton btnSave;
		private System.Data.DataSet dsSearch;
		private System.Data.DataTable Results;
		private System.Data.DataColumn theName;
		private System.Data.DataColumn Email;
		private System.Data.DataColumn IDValue;
		private System.Data.DataColumn Company;
		private System.Data.SqlClient.SqlConnection con;
		private System.Data.DataColumn theType;
		private System.Windows.Forms.ErrorProvider errorProvider;
		private Caltanex.HiButton btnSearch;
		private Caltanex.LabelEx lblInstructions;
        private C1.Win.C1FlexGrid.C1FlexGrid fgList;
        private Caltanex.TextBoxEx txtFind;

		/// <summary>
		/// When true, each search also queries MemberPersons before Members.
		/// </summary>
		private bool allowStaff = false;

		/// <summary>
		/// Set only by Save, to the selected row's ID as text; it stays null if the dialog is
		/// cancelled.
		/// </summary>
		public string MemberID = null;
		/// <summary>
		/// Only ever set to true, and only when the selected row came from the MemberPersons query.
		/// </summary>
		public bool isStaff = false;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public frmWizardSelectMember(string Instructions, bool AllowStaff)
		{
			InitializeComponent();
			// Replaces the designer's connection string before opening; if Open fails, the
			// exception leaves the constructor.
			con.ConnectionString = Program.ConnectionString;
			con.Open();
			lblInstructions.Text = Instructions;
			allowStaff = AllowStaff;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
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
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager( typeof( frmWizardSelectMember ) );
            this.dsSearch = new System.Data.DataSet();
            this.Results = new System.Data.DataTable();
            this.theName = new System.Data.DataColumn();
            this.Email = new System.Data.DataColumn();
            this.IDValue = new System.Data.DataColumn();
            this.Company = new System.Data.DataColumn();
            this.theType = new System.Data.DataColumn();
            this.btnCancel = new Caltanex.HiButton();
            this.btnSave = new Caltanex.HiButton();
            this.con = new System.Data.SqlClient.SqlConnection();
            this.errorProvider = new System.Windows.Forms.ErrorProvider();
            this.btnSearch = new Caltanex.HiButton();
            this.lblInstructions = new Caltanex.LabelEx();
            this.fgList = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.txtFind = new Caltanex.TextBoxEx();
            ( (System.ComponentModel.ISupportInitialize)( this.dsSearch ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.Results ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.fgList ) ).BeginInit();
            this.SuspendLayout();
            // 
            // dsSearch
            // 
            this.dsSearch.DataSetName = "dsSearch";
            this.dsSearch.Locale = new System.Globalization.CultureInfo( "en-CA" );
            this.dsSearch.Tables.AddRange( new System.Data.DataTable[] {
            this.Results} );
            // 
            // Results
            // 
            this.Results.Columns.AddRange( new System.Data.DataColumn[] {
            this.theName,
            this.Email,
            this.IDValue,
            this.Company,
            this.theType} );
            this.Results.Constraints.AddRange( new System.Data.Constraint[] {
            new System.Data.UniqueConstraint( "Constraint1", new string[] {
                        "ID"}, true)} );
            this.Results.PrimaryKey = new System.Data.DataColumn[] {
        this.IDValue};
            this.Results.TableName = "Results";
            // 
            // theName
            // 
            this.theName.ColumnName = "theName";
            this.theName.DefaultValue = "";
            // 
            // Email
            // 
            this.Email.ColumnName = "Email";
            this.Email.DefaultValue = "";
            // 
            // IDValue
            // 
            this.IDValue.AllowDBNull = false;
            this.IDValue.ColumnName = "ID";
            this.IDValue.DataType = typeof( System.Guid );
            // 
            // Company
            // 
            this.Company.ColumnName = "Company";
            this.Company.DefaultValue = "";
            // 
            // theType
            // 
            this.theType.ColumnName = "type";
            this.theType.DataType = typeof( byte );
            this.theType.DefaultValue = ( (byte)( 2 ) );
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point( 300, 335 );
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size( 75, 38 );
            this.btnCancel.TabIndex = 68;
            this.btnCancel.Tag = "Cancel32";
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Click += new System.EventHandler( this.btnCancel_Click );
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.btnSave.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point( 220, 335 );
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size( 75, 38 );
            this.btnSave.TabIndex = 67;
            this.btnSave.Tag = "Save32";
            this.btnSave.Text = "Save";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Click += new System.EventHandler( this.btnSave_Click );
            // 
            // con
            // 
            this.con.ConnectionString = "workstation id=WORKSTATION01;packet size=4096;integrated security=SSPI;data source=dbserver.example;persist security info=False;initial catalog=Evolution";
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            this.errorProvider.Icon = ( (System.Drawing.Icon)( resources.GetObject( "errorProvider.Icon" ) ) );
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point( 350, 48 );
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size( 23, 23 );
            this.btnSearch.TabIndex = 70;
            this.btnSearch.Tag = "Search16";
            this.btnSearch.Click += new System.EventHandler( this.btnSearch_Click );
            // 
            // lblInstructions
            // 
            this.lblInstructions.Location = new System.Drawing.Point( 4, 4 );
            this.lblInstructions.Name = "lblInstructions";
            this.lblInstructions.Size = new System.Drawing.Size( 370, 44 );
            this.lblInstructions.TabIndex = 72;
            this.lblInstructions.Text = "Please select the Contact.";
            this.lblInstructions.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // fgList
            // 
            this.fgList.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.fgList.AllowEditing = false;
            this.fgList.BackColor = System.Drawing.SystemColors.Window;
            this.fgList.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Raised;
            this.fgList.ColumnInfo = "6,1,0,0,0,90,Columns:0{Width:17;}\t1{Width:23;Name:\"ID\";Caption:\"ID\";Visible:Fal" +
                "se;DataType:System.Guid;}\t2{Width:56;Name:\"theName\";Caption:\"Name\";DataType:Sys" +
                "tem.String;TextAlign:LeftCenter;}\t3{Width:38;Name:\"Email\";Caption:\"Email\";DataT" +
                "ype:System.String;TextAlign:LeftCenter;}\t4{Width:58;Name:\"Company\";Caption:\"Co" +
                "mpany\";DataType:System.String;TextAlign:LeftCenter;}\t5{Width:33;Name:\"type\";Cap" +
                "tion:\"Type\";DataType:System.Byte;}\t";
            this.fgList.DataSource = this.Results;
            this.fgList.ExtendLastCol = true;
            this.fgList.Location = new System.Drawing.Point( 4, 75 );
            this.fgList.Name = "fgList";
            this.fgList.Rows.Count = 1;
            this.fgList.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.fgList.Size = new System.Drawing.Size( 370, 258 );
            this.fgList.Styles = new C1.Win.C1FlexGrid.CellStyleCollection( "Normal{Font:Tahoma, 8.25pt;BackColor:Window;}\tAlternate{BackColor:Gainsboro;}\tFixed{BackColor:Control;ForeColor:ControlText;Border:Flat,1,ControlDark,Both;}\t" +
                "Highlight{BackColor:Highlight;ForeColor:HighlightText;}\tSearch{BackColor:Highlight;ForeColor:HighlightText;}\tFrozen{BackColor:Beige;}\t" +
                "EmptyArea{BackColor:AppWorkspace;Border:Flat,1,ControlDarkDark,Both;}\tGrandTotal{BackColor:Black;ForeColor:White;}\t" +
                "Subtotal0{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal1{BackColor:ControlDarkDark;ForeColor:White;}\t" +
                "Subtotal2{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal3{BackColor:ControlDarkDark;ForeColor:White;}\t" +
                "Subtotal4{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal5{BackColor:ControlDarkDark;ForeColor:White;}\t" );
            this.fgList.TabIndex = 73;
            // 
            // txtFind
            // 
            this.txtFind.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtFind.Font = new System.Drawing.Font( "Tahoma", 10F );
            this.txtFind.Location = new System.Drawing.Point( 4, 47 );
            this.txtFind.Margins = new Caltanex.Margins( ( (short)( 0 ) ), ( (short)( 0 ) ) );
            this.txtFind.Name = "txtFind";
            this.txtFind.Size = new System.Drawing.Size( 343, 24 );
            this.txtFind.TabIndex = 0;
            this.txtFind.Text = "";
            this.txtFind.Value = "";
            this.txtFind.KeyPress += new System.Windows.Forms.KeyPressEventHandler( this.txtFind_KeyPress );
            // 
            // frmWizardSelectMember
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size( 5, 14 );
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size( 377, 376 );
            this.Controls.Add( this.txtFind );
            this.Controls.Add( this.fgList );
            this.Controls.Add( this.lblInstructions );
            this.Controls.Add( this.btnSearch );
            this.Controls.Add( this.btnCancel );
            this.Controls.Add( this.btnSave );
            this.Font = new System.Drawing.Font( "Tahoma", 8.25F );
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "frmWizardSelectMember";
            this.ShowInTaskbar = false;
            this.Text = "Move Email To...";
            this.Load += new System.EventHandler( this.frmWizardMember_Load );
            this.Closed += new System.EventHandler( this.frmWizardMember_Closed );
            ( (System.ComponentModel.ISupportInitialize)( this.dsSearch ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.Results ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.fgList ) ).EndInit();
            this.ResumeLayout( false );

		}
		#endregion

		private void frmWizardMember_Load(object sender, System.EventArgs e)
		{
			Windows.WindowLayout.SetIcons(this);
			Windows.WindowLayout.SetWindowLocation(this);
		}

		private void frmWizardMember_Closed(object sender, System.EventArgs e)
		{
			Windows.WindowLayout.SaveWindowLocation(this);
			// Close is called only while the connection is still open.
			if (con.State == ConnectionState.Open) {
				con.Close();
			}
	
		}

		private void btnSearch_Click(object sender, System.EventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;
			string theType = "";
			SqlDataReader myData = null;

			// Removes the previous rows; re-adding the same ID would otherwise break the table's
			// unique primary key on ID.
			dsSearch.Clear();

			if (allowStaff)
			{
				// Person names starting with the typed text, joined to their member for its type
				// and company name.
				SqlCommand staffCommand = new SqlCommand(@"SELECT TOP 10 MemberPersons.ID, MemberPersons.Name, MemberPersons.Email, 
														Members.MemberType, Members.Name AS Company FROM MemberPersons 
														LEFT OUTER JOIN Members ON MemberPersons.MemberID = Members.ID WHERE 
														(MemberPersons.Name LIKE @Find + '%')
														ORDER BY MemberPersons.Name", con);
				staffCommand.Parameters.AddWithValue("@Find", txtFind.Text);
				myData = staffCommand.ExecuteReader();

				while (myData.Read())
				{
					DataRow myRowData = dsSearch.Tables["Results"].NewRow();
					myRowData["theName"] = myData["Name"].ToString();
					myRowData["Email"] = myData["Email"].ToString();
					// Maps MemberType 1–7 to a label; any other value keeps the previous row's
					// label, or an empty one on the first row.
					if (Caltanex.ConvertEx.ToByte(myData["MemberType"]) == 2)
					{
						theType = "Manufacturer";
					}
					else if (Caltanex.ConvertEx.ToByte(myData["MemberType"]) == 3)
					{
						theType = "Dealer";
					}
					else if (Caltanex.ConvertEx.ToByte(myData["MemberType"]) == 4)
					{
						theType = "Customer";
					}
					else if (Caltanex.ConvertEx.ToByte(myData["MemberType"]) == 1)
					{
						theType = "Supplier";
					}
					else if (Caltanex.ConvertEx.ToByte(myData["MemberType"]) == 5)
					{
						theType = "Lead";
					}
					else if (Caltanex.ConvertEx.ToByte(myData["MemberType"]) == 6)
					{
						theType = "Contact";
					}
					else if (Caltanex.ConvertEx.ToByte(myData["MemberType"]) == 7)
					{
						theType = "Personal Contact";
					}
					// For example, MemberType 3 with company Acme gives "Dealer - Acme".
					myRowData["Company"] = theType + " - " + myData["Company"].ToString();
					myRowData["ID"] = myData["ID"].ToString();
					// Type 1 marks a person row; Save turns it into isStaff = true.
					myRowData["Type"] = 1;
					dsSearch.Tables["Results"].Rows.Add(myRowData);
				}

				myData.Close();
			}

			// Matches on Name or IdentifierNo prefix; MemberType 7 rows appear only when their
			// OwnerID equals the current user's ID.
			SqlCommand memberCommand = new SqlCommand(@"SELECT TOP 10 ID, Name, Email, 
														MemberType FROM Members WHERE 
														(Name LIKE @Find + '%' 
														OR IdentifierNo LIKE @Find + '%') AND
														((MemberType <> 7) OR 
														(MemberType = 7 AND OwnerID = @OwnerID)) ORDER BY Name", con);
			memberCommand.Parameters.AddWithValue("@Find", txtFind.Text);
			memberCommand.Parameters.AddWithValue("@OwnerID", Convert.ToString(User.UserID));
			myData = memberCommand.ExecuteReader();

			while (myData.Read())
			{
				DataRow myRowData = dsSearch.Tables["Results"].NewRow();
				myRowData["theName"] = myData["Name"].ToString();
				myRowData["Email"] = myData["Email"].ToString();
				if (Caltanex.ConvertEx.ToByte(myData["MemberType"]) == 2)
				{
					theType = "Manufacturer";
				}
				else if (Caltanex.ConvertEx.ToByte(myData["MemberType"]) == 3)
				{
					theType = "Dealer";
				}
				else if (Caltanex.ConvertEx.ToByte(myData["MemberType"]) == 4)
				{
					theType = "Customer";
				}
				else if (Caltanex.ConvertEx.ToByte(myData["MemberType"]) == 1)
				{
					theType = "Supplier";
				}
				else if (Caltanex.ConvertEx.ToByte(myData["MemberType"]) == 5)
				{
					theType = "Lead";
				}
				else if (Caltanex.ConvertEx.ToByte(myData["MemberType"]) == 6)
				{
					theType = "Contact";
				}
				else if (Caltanex.ConvertEx.ToByte(myData["MemberType"]) == 7)
				{
					theType = "Personal Contact";
				}
				// Member rows show the member's own name after the type label, as there is no
				// separate company.
				myRowData["Company"] = theType + " - " + myData["Name"].ToString();
				myRowData["ID"] = myData["ID"].ToString();
				// Type 0 marks a member row, leaving isStaff unchanged.
				myRowData["Type"] = 0;
				dsSearch.Tables["Results"].Rows.Add(myRowData);
			}

			myData.Close();
			this.Cursor = Cursors.Default;
		}

		private void txtFind_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Enter runs the same search as the button.
			if (e.KeyChar == 13)	// Is RETURN key pushed
			{
				// Gets rid of 'beep'
				e.Handled = true;
				// Search the people
				btnSearch_Click(sender, System.EventArgs.Empty);
			}
		}

		private void btnSave_Click(object sender, System.EventArgs e)
		{
			bool error = false;
			// fgList.Row is below 1 when no data row is selected, since row 0 is the fixed header.
			if (fgList.Row < 1)
			{
				errorProvider.SetError(fgList, "You must select a Person/Company before continuing.");
				error = true;
			}
			else
			{
				errorProvider.SetError(fgList, "");
			}
			if (error)
			{
				// btnSave carries DialogResult OK, so setting None is what keeps the dialog open
				// while the error is shown.
				this.DialogResult = DialogResult.None;
				return;
			}

			// The grid cell is compared as text, so only a Type of 1 counts as a person row.
			if (fgList[fgList.Row, "Type"].ToString() == "1")
			{
				isStaff = true;
			}
			// The ID column is hidden in the grid but still readable by name.
			MemberID = fgList[fgList.Row, "ID"].ToString();

			this.DialogResult = DialogResult.OK;
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
		}
	}
}
