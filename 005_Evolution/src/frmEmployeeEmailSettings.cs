/*
 * Edits one UserEmailSettings row through dataBinding in a dialog. One constructor opens an
 * existing row by ID, and the other adds a new row with defaults and takes its generated ID.
 * InitializeComponent builds each control through the New* helpers, which bind one control
 * property to one data field. ValidateRecord checks the account name and then saves through the
 * base class.
 */
using System;
using System.Windows.Forms;
using Caltanex;
using Evolution.Windows;

namespace Evolution
{
	/// <summary>
	/// An e-mail account of an employee (UserEmailSettings): the address it sends as, its outgoing (SMTP) and incoming
	/// (POP3) servers and logins, and its signature. clsEmail sends and receives through these rows.
	/// </summary>
	public class frmEmployeeEmailSettings : frmDefaultDialog
	{
		private TextBoxEx txtName;
		private TextBoxEx txtEmailAddress;
		private CheckBoxXP chkActive;
		private CheckBoxXP chkDefault;
		private GroupBoxXP gbSMTP;
		private TextBoxEx txtSMTPServer;
		private NumberEditor txtSMTPPort;
		private CheckBoxXP chkSecureSMTP;
		private CheckBoxXP chkRequiresSMTPLogin;
		private TextBoxEx txtSMTPLogin;
		private TextBoxEx txtSMTPPassword;
		private GroupBoxXP gbPOP3;
		private TextBoxEx txtPOP3Server;
		private NumberEditor txtPOP3Port;
		private CheckBoxXP chkSecurePOP;
		private TextBoxEx txtPOP3Login;
		private TextBoxEx txtPOP3Password;
		private CheckBoxXP chkLeaveOnServer;
		private CheckBoxXP chkRemoveAfter;
		private NumberEditor txtRemoveAfterDays;
		private NumberEditor txtTimeout;
		private TextBoxEx txtSpamPrefix;
		private TextBoxEx txtSignature;
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Opens an existing account. The ID goes to both the form and dataBinding, so the form and
		/// its binding point at the same row.
		/// </summary>
		public frmEmployeeEmailSettings(Guid ID) : base(InitialStates.Edit, false, false)
		{
			this.InitializeComponent();
			base.ID = ID;
			this.dataBinding.ID = ID;
		}

		/// <summary>
		/// A new account of the employee UserID, on the usual SMTP and POP3 ports.
		/// </summary>
		public frmEmployeeEmailSettings(Guid UserID, bool IsNew) : base(InitialStates.New, false, false)
		{
			this.InitializeComponent();
			this.dataBinding.AddNew(new FieldValuePair[]
			{
				new FieldValuePair("UserID", UserID),
				new FieldValuePair("Active", true),
				new FieldValuePair("SMTPPort", 25),
				new FieldValuePair("POP3Port", 110),
				new FieldValuePair("Timeout", 60)
			});
			// The ID is read from dataBinding only after AddNew has created the row, so this line
			// must stay after AddNew.
			base.ID = (Guid)this.dataBinding.ID;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
				this.components.Dispose();
			base.Dispose(disposing);
		}

		protected override bool ValidateRecord()
		{
			// Trim makes a name of only spaces fail like an empty one.
			if (this.txtName.Text.Trim() == string.Empty)
			{
				this.errorProvider.SetError(this.txtName, "You must enter a valid name for the account.");
				return false;
			}
			this.errorProvider.SetError(this.txtName, "");
			// Saving happens here, so a passing check also writes the row, and the save result
			// becomes the validation result.
			return base.UpdateRecord();
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.txtName = this.NewTextBox("Name", "Account Name", 100, 8, 50);
			this.txtEmailAddress = this.NewTextBox("EmailAddress", "Email Address", 100, 36, 255);
			this.chkActive = this.NewCheckBox("Active", "Active", 420, 8);
			this.chkDefault = this.NewCheckBox("isDefault", "Default Account", 420, 36);
			this.gbSMTP = new Caltanex.GroupBoxXP();
			this.txtSMTPServer = this.NewTextBox("smtpServer", "Server", 80, 20, 255);
			this.txtSMTPPort = this.NewNumber("SMTPPort", "Port", 80, 48);
			this.chkSecureSMTP = this.NewCheckBox("SecureSMTP", "Secure (SSL)", 160, 48);
			this.chkRequiresSMTPLogin = this.NewCheckBox("RequiresSMTPLogin", "Requires Login", 80, 76);
			this.txtSMTPLogin = this.NewTextBox("smtpLogin", "Login", 80, 104, 100);
			this.txtSMTPPassword = this.NewTextBox("smtpPassword", "Password", 80, 132, 100);
			this.txtSMTPPassword.PasswordChar = '*';
			this.gbPOP3 = new Caltanex.GroupBoxXP();
			this.txtPOP3Server = this.NewTextBox("pop3Server", "Server", 80, 20, 255);
			this.txtPOP3Port = this.NewNumber("POP3Port", "Port", 80, 48);
			this.chkSecurePOP = this.NewCheckBox("SecurePOP", "Secure (SSL)", 160, 48);
			this.txtPOP3Login = this.NewTextBox("pop3Login", "Login", 80, 76, 100);
			this.txtPOP3Password = this.NewTextBox("pop3Password", "Password", 80, 104, 100);
			this.txtPOP3Password.PasswordChar = '*';
			this.chkLeaveOnServer = this.NewCheckBox("LeaveOnServer", "Leave On Server", 80, 132);
			this.chkRemoveAfter = this.NewCheckBox("RemoveAfter", "Remove After Days", 80, 160);
			this.txtRemoveAfterDays = this.NewNumber("RemoveAfterDays", "", 210, 160);
			this.txtTimeout = this.NewNumber("Timeout", "Timeout (s)", 100, 264);
			this.txtSpamPrefix = this.NewTextBox("SpamPrefix", "Spam Prefix", 300, 264, 50);
			this.txtSignature = this.NewTextBox("Signature", "Signature", 100, 292, 0);
			this.SuspendLayout();
			// 
			// dataBinding
			// 
			this.dataBinding.Table = "UserEmailSettings";
			this.dataBinding.TimeStampField = "Modified";
			// 
			// gbSMTP
			// 
			this.gbSMTP.Controls.AddRange(new Control[] { this.txtSMTPServer, this.txtSMTPPort, this.chkSecureSMTP, this.chkRequiresSMTPLogin, this.txtSMTPLogin, this.txtSMTPPassword });
			this.gbSMTP.Location = new System.Drawing.Point(4, 64);
			this.gbSMTP.Name = "gbSMTP";
			this.gbSMTP.Size = new System.Drawing.Size(326, 192);
			this.gbSMTP.Text = "Outgoing Mail (SMTP)";
			// 
			// gbPOP3
			// 
			this.gbPOP3.Controls.AddRange(new Control[] { this.txtPOP3Server, this.txtPOP3Port, this.chkSecurePOP, this.txtPOP3Login, this.txtPOP3Password, this.chkLeaveOnServer, this.chkRemoveAfter, this.txtRemoveAfterDays });
			this.gbPOP3.Location = new System.Drawing.Point(334, 64);
			this.gbPOP3.Name = "gbPOP3";
			this.gbPOP3.Size = new System.Drawing.Size(326, 192);
			this.gbPOP3.Text = "Incoming Mail (POP3)";
			// 
			// txtSignature
			// 
			this.txtSignature.Multiline = true;
			this.txtSignature.Size = new System.Drawing.Size(556, 90);
			// 
			// frmEmployeeEmailSettings
			// 
			this.ClientSize = new System.Drawing.Size(664, 436);
			this.Controls.AddRange(new Control[] { this.txtName, this.txtEmailAddress, this.chkActive, this.chkDefault, this.gbSMTP, this.gbPOP3, this.txtTimeout, this.txtSpamPrefix, this.txtSignature });
			this.lblSeparator.Location = new System.Drawing.Point(-2, 390);
			this.lblSeparator.Size = new System.Drawing.Size(670, 1);
			this.Name = "frmEmployeeEmailSettings";
			this.Text = "Email Account";
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// A text box bound to DataField, with its caption to its left; a MaxLength of 0 takes any length.
		/// </summary>
		private TextBoxEx NewTextBox(string DataField, string Caption, int X, int Y, int MaxLength)
		{
			TextBoxEx txt = new TextBoxEx();
			txt.BorderStyle = BorderStyle.FixedSingle;
			txt.Caption = Caption;
			txt.Location = new System.Drawing.Point(X, Y);
			// A MaxLength of 0 becomes 32767 rather than the zero limit passed in.
			txt.MaxLength = MaxLength == 0 ? 32767 : MaxLength;
			txt.Name = "txt" + DataField;
			// Longer fields get a wider box. For example, 50 gives 120 pixels, while 100, 255 or 0
			// gives 230.
			txt.Size = new System.Drawing.Size(MaxLength > 50 || MaxLength == 0 ? 230 : 120, 22);
			this.dataBinding.SetControlProperty(txt, "Text");
			this.dataBinding.SetDataField(txt, DataField);
			return txt;
		}

		private NumberEditor NewNumber(string DataField, string Caption, int X, int Y)
		{
			NumberEditor txt = new NumberEditor();
			txt.BorderStyle = BorderStyle.FixedSingle;
			txt.Caption = Caption;
			txt.Location = new System.Drawing.Point(X, Y);
			txt.Name = "txt" + DataField;
			txt.Size = new System.Drawing.Size(70, 22);
			// Number boxes bind their Value rather than their Text.
			this.dataBinding.SetControlProperty(txt, "Value");
			this.dataBinding.SetDataField(txt, DataField);
			return txt;
		}

		private CheckBoxXP NewCheckBox(string DataField, string Text, int X, int Y)
		{
			CheckBoxXP chk = new CheckBoxXP();
			chk.Location = new System.Drawing.Point(X, Y);
			chk.Name = "chk" + DataField;
			chk.Size = new System.Drawing.Size(140, 22);
			chk.Text = Text;
			this.dataBinding.SetControlProperty(chk, "Checked");
			this.dataBinding.SetDataField(chk, DataField);
			// Each check box calls ChangeEvent on click. The text and number boxes made here get
			// no such handler.
			chk.Click += new EventHandler(this.ChangeEvent);
			return chk;
		}
	}
}
