/*
 * A modal dialog that adds one entry to a distribution list. The entry can be an existing contact,
 * an employee, or a typed name and email address. The three radio buttons choose the mode, and
 * their CheckedChanged handlers switch which input is enabled. On Save, btnOK_Click validates only
 * the inputs of the chosen mode and inserts one DistributionListDetails row for the list ID given
 * to the constructor. It then sets DialogResult to OK to close the dialog.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using Caltanex.SQL;
using Evolution.Windows;

namespace Evolution
{
	public class frmAddDistributionListItem : System.Windows.Forms.Form
	{
		private System.Windows.Forms.RadioButton optContact;
		private System.Windows.Forms.RadioButton optUser;
		private System.Windows.Forms.RadioButton optFreeForm;
		private Caltanex.HiButton btnCancel;
		private Caltanex.HiButton btnOK;
		private System.Data.SqlClient.SqlConnection con;
		private System.Windows.Forms.ErrorProvider errorProvider;
		
		private Guid ID = Guid.Empty;
		private Caltanex.ComboBoxEx cboUser;
		private Caltanex.SearchCombo cboContact;
		private Caltanex.TextBoxEx txtName;
		private Caltanex.TextBoxEx txtEmail;
		
		private System.ComponentModel.Container components = null;

		public frmAddDistributionListItem( Guid ID )
		{
			InitializeComponent();

			// Both pickers only offer records whose Email is neither NULL nor empty.
			cboContact.DropDownControl = new frmSearchMemberPersons( "NOT MemberPersons.Email IS NULL AND MemberPersons.Email <> ''" );
			
			Common.FillDropDownList(  ref cboUser,
									  "Users",
									  "ID",
									  "FullName",
									  "NOT Email IS NULL AND Email <> ''" );

			this.ID = ID;

			// Replaces the connection string assigned in InitializeComponent with the program-wide
			// one, so the insert goes to the configured database.
			con.ConnectionString = Program.ConnectionString;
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

		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmAddDistributionListItem));
			this.optContact = new System.Windows.Forms.RadioButton();
			this.optUser = new System.Windows.Forms.RadioButton();
			this.optFreeForm = new System.Windows.Forms.RadioButton();
			this.btnCancel = new Caltanex.HiButton();
			this.btnOK = new Caltanex.HiButton();
			this.con = new System.Data.SqlClient.SqlConnection();
			this.errorProvider = new System.Windows.Forms.ErrorProvider();
			this.cboUser = new Caltanex.ComboBoxEx();
			this.cboContact = new Caltanex.SearchCombo();
			this.txtName = new Caltanex.TextBoxEx();
			this.txtEmail = new Caltanex.TextBoxEx();
			this.SuspendLayout();
			// 
			// optContact
			// 
			this.optContact.Checked = true;
			this.optContact.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.optContact.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.optContact.Location = new System.Drawing.Point(3, 5);
			this.optContact.Name = "optContact";
			this.optContact.Size = new System.Drawing.Size(326, 23);
			this.optContact.TabIndex = 0;
			this.optContact.TabStop = true;
			this.optContact.Text = "Please select a contact to add to the distribution list:";
			this.optContact.CheckedChanged += new System.EventHandler(this.optContact_CheckedChanged);
			// 
			// optUser
			// 
			this.optUser.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.optUser.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.optUser.Location = new System.Drawing.Point(3, 64);
			this.optUser.Name = "optUser";
			this.optUser.Size = new System.Drawing.Size(326, 23);
			this.optUser.TabIndex = 2;
			this.optUser.Text = "Or Select an Employee from the list:";
			this.optUser.CheckedChanged += new System.EventHandler(this.optUser_CheckedChanged);
			// 
			// optFreeForm
			// 
			this.optFreeForm.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.optFreeForm.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.optFreeForm.Location = new System.Drawing.Point(3, 125);
			this.optFreeForm.Name = "optFreeForm";
			this.optFreeForm.Size = new System.Drawing.Size(326, 23);
			this.optFreeForm.TabIndex = 4;
			this.optFreeForm.Text = "Or Type in a name and email address";
			this.optFreeForm.CheckedChanged += new System.EventHandler(this.optFreeForm_CheckedChanged);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.btnCancel.Location = new System.Drawing.Point(248, 231);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 38);
			this.btnCancel.TabIndex = 9;
			this.btnCancel.Tag = "Cancel32";
			this.btnCancel.Text = "Cancel";
			this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// btnOK
			// 
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOK.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.btnOK.Location = new System.Drawing.Point(168, 231);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 38);
			this.btnOK.TabIndex = 8;
			this.btnOK.Tag = "Save32";
			this.btnOK.Text = "Save";
			this.btnOK.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// con
			// 
			this.con.ConnectionString = "workstation id=WORKSTATION01;packet size=4096;integrated security=SSPI;data source=d" +
				"bserver.example;persist security info=False;initial catalog=Evolution";
			// 
			// errorProvider
			// 
			this.errorProvider.ContainerControl = this;
			this.errorProvider.DataMember = "";
			this.errorProvider.Icon = ((System.Drawing.Icon)(resources.GetObject("errorProvider.Icon")));
			// 
			// cboUser
			// 
			this.cboUser.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.cboUser.Caption = "Employee";
			this.cboUser.CaptionFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Italic);
			this.cboUser.Enabled = false;
			this.cboUser.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cboUser.Location = new System.Drawing.Point(94, 92);
			this.cboUser.Name = "cboUser";
			this.cboUser.NullValue = ((object)(resources.GetObject("cboUser.NullValue")));
			this.cboUser.SelectedItem = null;
			this.cboUser.Size = new System.Drawing.Size(201, 24);
			this.cboUser.TabIndex = 3;
			this.cboUser.ValueDataType = Caltanex.ValueDataTypes.Guid;
			// 
			// cboContact
			// 
			this.cboContact.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.cboContact.Caption = "Contact";
			this.cboContact.CaptionFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Italic);
			this.cboContact.DropDownControl = null;
			this.cboContact.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cboContact.Location = new System.Drawing.Point(94, 35);
			this.cboContact.Name = "cboContact";
			this.cboContact.Size = new System.Drawing.Size(201, 24);
			this.cboContact.TabIndex = 1;
			// 
			// txtName
			// 
			this.txtName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtName.Caption = "Name";
			this.txtName.CaptionFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Italic);
			this.txtName.Enabled = false;
			this.txtName.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtName.Location = new System.Drawing.Point(96, 157);
			this.txtName.Name = "txtName";
			this.txtName.Size = new System.Drawing.Size(200, 24);
			this.txtName.TabIndex = 5;
			this.txtName.Text = "";
			// 
			// txtEmail
			// 
			this.txtEmail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtEmail.Caption = "Email Address";
			this.txtEmail.CaptionFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Italic);
			this.txtEmail.Enabled = false;
			this.txtEmail.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtEmail.Location = new System.Drawing.Point(96, 186);
			this.txtEmail.Name = "txtEmail";
			this.txtEmail.Size = new System.Drawing.Size(200, 24);
			this.txtEmail.TabIndex = 6;
			this.txtEmail.Text = "";
			// 
			// frmAddDistributionListItem
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(325, 273);
			this.ControlBox = false;
			this.Controls.Add(this.txtEmail);
			this.Controls.Add(this.txtName);
			this.Controls.Add(this.cboContact);
			this.Controls.Add(this.cboUser);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.optFreeForm);
			this.Controls.Add(this.optUser);
			this.Controls.Add(this.optContact);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "frmAddDistributionListItem";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Add Team Contact";
			this.Load += new System.EventHandler(this.frmAddDistributionListItem_Load);
			this.ResumeLayout(false);

		}

		/// <summary>
		/// Each of these handlers runs when its button is checked and again when it is unchecked.
		/// With its button checked, it enables that mode's input and disables the other two.
		/// </summary>
		private void optContact_CheckedChanged( object sender, System.EventArgs e )
		{
			cboContact.Enabled = optContact.Checked;
			cboUser.Enabled = !optContact.Checked;
			txtName.Enabled = !optContact.Checked;
			txtEmail.Enabled = !optContact.Checked;
		}

		private void optUser_CheckedChanged( object sender, System.EventArgs e )
		{
			cboUser.Enabled = optUser.Checked;
			txtName.Enabled = !optUser.Checked;
			txtEmail.Enabled = !optUser.Checked;
			cboContact.Enabled = !optUser.Checked;
		}

		private void optFreeForm_CheckedChanged( object sender, System.EventArgs e )
		{
			txtName.Enabled = optFreeForm.Checked;
			txtEmail.Enabled = optFreeForm.Checked;
			cboUser.Enabled = !optFreeForm.Checked;
			cboContact.Enabled = !optFreeForm.Checked;
		}

		private void btnOK_Click( object sender, System.EventArgs e )
		{
			bool IsError = false;

			// Each check either sets an error or clears the one left by an earlier attempt. All
			// four checks run before anything returns, so every bad field is flagged at once.
			if( optContact.Checked && cboContact.IsNull )
			{
				errorProvider.SetError( cboContact, "You must enter a valid contact." );
				IsError = true;
			}
			else
				errorProvider.SetError( cboContact, "" );

			if( optUser.Checked && cboUser.IsNull )
			{
				errorProvider.SetError( cboUser, "You must enter a valid user" );
				IsError = true;
			}
			else
				errorProvider.SetError( cboUser, "" );

			if( optFreeForm.Checked && txtName.Text.Trim() == "" )
			{
				errorProvider.SetError( txtName, "You must enter a valid name." );
				IsError = true;
			}
			else
				errorProvider.SetError( txtName, "" );

			// The email check only rejects blank text or text without an @, so "a@" passes.
			if( optFreeForm.Checked
				&& (txtEmail.Text.Trim() == "" || txtEmail.Text.IndexOf("@") == -1) )
			{
				errorProvider.SetError( txtEmail, "You must enter a valid Email Address." );
				IsError = true;
			}
			else
				errorProvider.SetError( txtEmail, "" );

			if(IsError)
			{
				// The Save button carries no DialogResult (it is set once the item is stored), so
				// returning here keeps the dialog open while errors are shown.
				return;
			}

			SqlCommand cmd;

			// Contacts are stored as Type 1 and employees as Type 2 by ID; typed entries take the
			// column's default Type 0 and store the name and address instead of an ItemID.
			if( optContact.Checked )
			{
				cmd = new SqlCommand( 
					"INSERT INTO DistributionListDetails (ModifiedByID, DistributionListID, Type, ItemID) VALUES (@ModifiedByID, @DistributionListID, 1, @ItemID)",
					con );
				// The picker's Value goes to the database as its string form, not as a Guid.
				cmd.Parameters.AddWithValue( "@ItemID", cboContact.Value.ToString() );
			}
			else if( optUser.Checked )
			{
				cmd = new SqlCommand( 
					"INSERT INTO DistributionListDetails (ModifiedByID, DistributionListID, Type, ItemID) VALUES (@ModifiedByID, @DistributionListID, 2, @ItemID)",
					con );
				cmd.Parameters.AddWithValue( "@ItemID", cboUser.Value.ToString() );
			}
			else
			{
				cmd = new SqlCommand( 
					"INSERT INTO DistributionListDetails (ModifiedByID, DistributionListID, Name, EmailAddress) VALUES (@ModifiedByID, @DistributionListID, @Name, @EmailAddress)",
					con );
				cmd.Parameters.AddWithValue( "@Name", txtName.Text );
				cmd.Parameters.AddWithValue( "@EmailAddress", txtEmail.Text );
			}

			// Parameters common to all three statements are added after the branch has built the
			// command.
			cmd.Parameters.AddWithValue( "@ModifiedByID", User.UserID );
			cmd.Parameters.AddWithValue( "@DistributionListID", ID );

			// The method closes the connection only if it opened it, so an already open connection
			// stays open. If ExecuteNonQuery throws, the finally block still runs, but
			// DialogResult is never set.
			bool wasOpen = con.State == ConnectionState.Open;
			if( !wasOpen )
				con.Open();
			try
			{
				cmd.ExecuteNonQuery();
			}
			finally
			{
				if( !wasOpen )
					con.Close();
			}
			// Assigning DialogResult closes the modal dialog and reports OK to the caller.
			DialogResult = DialogResult.OK;
		}

		private void frmAddDistributionListItem_Load(object sender, System.EventArgs e)
		{
			WindowLayout.SetIcons( this );
		}
	}
}
