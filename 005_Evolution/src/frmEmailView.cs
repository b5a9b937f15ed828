/*
 * Shows one email in a read-only window, loaded either from a message file on disk or from a row
 * of the Email table. Each constructor fills the address lists, subject, notices and attachment
 * list and keeps the body in sMessage. The Load handler then points inline image references at
 * temp files, passes the body to the HTML editor and lays out the header through ResizePreview.
 * Menu clicks run through Toolbar_ItemClick, which reads the parsed message when msg is set and
 * queries the database otherwise. A right-click on an address list sets CurrentAddress for the
 * address actions, and temp files are removed on close or when an attachment's process exits.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Data.SqlClient;
using System.Diagnostics;
using DevComponents.DotNetBar;
using System.Text.RegularExpressions;
using System.Collections;
using Caltanex;
using Caltanex.Text;
using RalbeZo.Net.Mail;

namespace Evolution
{
	/// <summary>
	/// Displays a received email message.
	/// </summary>
	public class frmEmailView : System.Windows.Forms.Form
	{
		/// <summary>
		/// Key of the Email row being shown. The file constructor sets it to Guid.Empty, and
		/// frmEmailView_Load tests for that value to choose between message attachments and
		/// database rows as the image source.
		/// </summary>
		private System.Guid ID;

		/// <summary>
		/// Opened by each constructor unless the connection string is empty, and closed in
		/// frmEmailView_Closed. The menu handlers query through SQLUtils and do not use this
		/// connection.
		/// </summary>
		private System.Data.SqlClient.SqlConnection con;
		//create the saveFileDialog object


		private System.Windows.Forms.SaveFileDialog sfDialog;
		/// <summary>
		/// Parsed message when the form was opened from a file; it stays null on the database path.
		/// Toolbar_ItemClick tests it to decide where replies and attachments come from.
		/// </summary>
		private RalbeZo.Net.Mail.MailMessage msg = null;
		/// <summary>
		/// Address item under the last right-click in an address list, or null when that click
		/// missed every item. The address menu actions do nothing while it is null.
		/// </summary>
		private ComboItem CurrentAddress = null;
		/// <summary>
		/// True when the body has no HTML. frmEmailView_Load then escapes the text and turns its
		/// line breaks into &lt;br&gt; tags.
		/// </summary>
		private bool isPlainText = false;

		private System.Windows.Forms.FolderBrowserDialog fbd;
		//Store a email's HTML code in a string variables
		private string sMessage = string.Empty;
		/// <summary>
		/// Processes started to open attachments. p_Exited removes each one when it ends, and
		/// frmEmailView_Closing asks for confirmation while any remain.
		/// </summary>
		private ArrayList alProcesses = new ArrayList();
		private Caltanex.HTMLEditor html;
		private DevComponents.DotNetBar.DotNetBarManager Toolbar;
		private DevComponents.DotNetBar.DockSite barLeftDockSite;
		private DevComponents.DotNetBar.DockSite barRightDockSite;
		private DevComponents.DotNetBar.DockSite barTopDockSite;
		private DevComponents.DotNetBar.DockSite barBottomDockSite;
		private Caltanex.LabelEx txtSubject;
		private Caltanex.TextBoxList lbFrom;
		private Caltanex.TextBoxList lbCc;
		private Caltanex.TextBoxList lbTo;
		private Caltanex.TextBoxList lstAttachments;
		/// <summary>
		/// Maps "CID:" plus an upper-case content ID to the temp file holding that inline image. It
		/// is filled in frmEmailView_Load, and frmEmailView_Closed deletes every file it lists.
		/// </summary>
		private Hashtable htImageFiles = new Hashtable();
		private System.Windows.Forms.Label lblNotices;
		private Caltanex.TextBoxList lbBCc;
		private System.Windows.Forms.Label lblFrom;
		private System.Windows.Forms.Label lblTo;
		private System.Windows.Forms.Label lblCC;
		private System.Windows.Forms.Label lblSubject;
		private System.Windows.Forms.Label lblAttachments;
		private System.Windows.Forms.Label lblBCC;
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Set only after the body has been handed to the editor, so html_ReadyStateChanged ignores
		/// events that fire before that.
		/// </summary>
		private bool MessageLoaded = false;
		/// <summary>
		/// True when inline images were found and no tag refers to an image outside the message.
		/// The value is copied to html.ShowImages.
		/// </summary>
		private bool ShouldShowImages = false;
		/// <summary>
		/// Passed on to the reply and forward forms this window opens.
		/// </summary>
		private System.Windows.Forms.Form theParent = null;

		#region Constuctor/Dispose
		//constructor
		public frmEmailView(string FileName, System.Windows.Forms.Form theParent)
		{
			//required for the windows form designer support
			InitializeComponent();
			// Without a connection string the constructor stops here, so the connection stays
			// closed and no message is loaded.
			if(Program.ConnectionString == string.Empty)
			{ return; }
			//Create the SQL connection object and point it to the correct connection string


			con.ConnectionString = Program.ConnectionString;
			//Finally, open the connection of the SQL object


			con.Open();

			//position the window


			Evolution.Windows.WindowLayout.SetWindowLocation(this);
			//initialize the common variables


			ID = Guid.Empty;
			this.theParent = theParent;

			try
			{
				// If the file cannot be parsed, msg stays null and the form opens empty after the
				// warning.
				msg = MailMessage.FromFile(FileName);
			}
			catch
			{
				MessageBox.Show(this, "The message that you tried to open was not in the proper format.");
				return;
			}

			// Cleared first because each later step appends its notice lines with a "\r\n"
			// separator.
			lblNotices.Text = string.Empty;
			sMessage = msg.BodyHtml;
			// The received time is added in the "MMM/d/yy h:mm tt" format: abbreviated month, day,
			// two-digit year and 12-hour time.
			txtSubject.Text = msg.Subject + " (" + msg.ReceivedDate.ToString("MMM/d/yy h:mm tt") + ")";
			// A body whose HTML part is empty or only whitespace counts as plain text, and the
			// text part is shown instead.
			isPlainText = sMessage.Trim() == string.Empty;
			if(isPlainText)
			{
				sMessage = msg.BodyText;
			}

			lbFrom.Items.Clear();
			lbFrom.SelectedItemIndex = -1;
			// Every list entry is keyed by the bare address, which the address actions read. The
			// display form is "Name(Address)" with no space, or just the address when the name is
			// blank.
			if(msg.From.Name.Trim() != string.Empty)
			{
				lbFrom.Items.Add(msg.From.Address, msg.From.Name + "(" + msg.From.Address + ")");
			}
			else
			{
				lbFrom.Items.Add(msg.From.Address, msg.From.Address);
			}

			lbTo.Items.Clear();
			lbTo.SelectedItemIndex = -1;
			// Unlike From, recipient names are compared without trimming, so a whitespace-only
			// name still gives the "Name(Address)" form.
			foreach(MailAddress ma in msg.To)
			{
				if(ma.Name != string.Empty)
				{
					lbTo.Items.Add(ma.Address, ma.Name + "(" + ma.Address + ")");
				}
				else
				{
					lbTo.Items.Add(ma.Address, ma.Address);
				}
			}


			lbCc.Items.Clear();
			lbCc.SelectedItemIndex = -1;
			foreach(MailAddress ma in msg.Cc)
			{
				if(ma.Name != string.Empty)
				{
					lbCc.Items.Add(ma.Address, ma.Name+"(" + ma.Address + ")");
				}
				else
				{
					lbCc.Items.Add(ma.Address, ma.Address);
				}
			}
		
			lbBCc.Items.Clear();
			lbBCc.SelectedItemIndex = -1;
			foreach(MailAddress ma in msg.Bcc)
			{
				if(ma.Name != string.Empty)
				{
					lbBCc.Items.Add(ma.Address, ma.Name+"(" + ma.Address + ")");
				}
				else
				{
					lbBCc.Items.Add(ma.Address, ma.Address);
				}
			}
			
			lstAttachments.Items.Clear();
			
			// Each listed attachment is keyed by its index in msg.Attachments, and the attachment
			// menu actions convert that key back to an index. Names rejected by
			// Validation.Attachment are left out of the list.
			if(msg.Attachments.Count > 0)
			{
				for(int i = 0; i < msg.Attachments.Count; i++)
				{
					RalbeZo.Net.Mail.Attachment a = msg.Attachments[i];
					if(Validation.Attachment(a.FileName))
					{
						lstAttachments.Items.Add(i, a.FileName);
					}
				}

				// A shorter list means at least one attachment was filtered out, so a notice line
				// is appended.
				if(lstAttachments.Items.Count != msg.Attachments.Count)
				{
					lblNotices.Text = StringEx.Append(lblNotices.Text, "Some attachments were removed to protect you. For more information check the help file under Email.", "\r\n");
				}
			}

			html.OpenLinksInNewWindow = true;
		}

		//constructor
		public frmEmailView(System.Guid ID, System.Windows.Forms.Form theParent)
		{
			//required for the windows form designer support
			InitializeComponent();
			if(Program.ConnectionString == string.Empty)
			{ return; }

			//position the window


			Evolution.Windows.WindowLayout.SetWindowLocation(this);
			//initialize the common variables


			this.ID = ID;
			this.theParent = theParent;

			//Create the SQL connection object and point it to the correct connection string


			con.ConnectionString = Program.ConnectionString;
			//Finally, open the connection of the SQL object


			con.Open();

			// Rows[0] throws if no Email row has this ID.
			DataRow dr = Caltanex.SQL.Utils.DataTable("SELECT * FROM Email WHERE ID = '" + ID + "'", con).Rows[0];

			lblNotices.Text = string.Empty;
			sMessage = ConvertEx.ToString(dr["Message"]);
			txtSubject.Text = ConvertEx.ToString(dr["Subject"]) + " (" + ConvertEx.ToDate(dr["Date"]).ToString("MMM/d/yy h:mm tt") + ")";
			// A text message written here keeps the editor's HTML in Message and its text in PlainText;
			// a received one has only its plain text, in Message.
			isPlainText = ConvertEx.ToInt(dr["MessageType"]) == 1 && Validation.Null(dr["PlainText"]);

			// Any stored reply time is converted with ToLocalTime and appended as a notice line.
			if(dr["RepliedOn"] != null && dr["RepliedOn"] != DBNull.Value)
			{
				DateTime rdr = ConvertEx.ToDate(dr["RepliedOn"]);
				DateTime convertedrdr = rdr.ToLocalTime();

				lblNotices.Text = StringEx.Append(lblNotices.Text, "You Replied on " + convertedrdr.Date.ToString("MMM/d/yyyy h:mm tt") + ".", "\r\n");
			}

			lbFrom.Items.Clear();
			lbFrom.SelectedItemIndex = -1;
			if(dr["FromName"].ToString().Trim() != string.Empty)
			{
				lbFrom.Items.Add(dr["FromAddress"].ToString(), dr["FromName"].ToString() + "(" + dr["FromAddress"].ToString() + ")");
			}
			else
			{
				lbFrom.Items.Add(dr["FromAddress"].ToString(), dr["FromAddress"].ToString());
			}

			// Recipients are stored as one semicolon-separated string. An entry such as
			// "Name(addr)" becomes an item built from the text inside the parentheses and the text
			// before them, while a bare entry is used for both values.
			string[] sTo = dr["ToAddress"].ToString().Split(";".ToCharArray());
			
			lbTo.Items.Clear();
			lbTo.SelectedItemIndex = -1;
			foreach(string sEach in sTo)
			{
				// Blank pieces, for example after a trailing semicolon, are skipped.
				if(sEach.Trim() != string.Empty)
				{
					if(sEach.IndexOf("(") > -1 && sEach.IndexOf(")") > -1)
					{
						lbTo.Items.Add(new ComboItem(StringEx.Between(sEach, "(", ")").Trim(), StringEx.Between(sEach, null, "(").Trim()));
					}
					else
					{
						lbTo.Items.Add(new ComboItem(sEach, sEach));
					}
				}
			}
			
			// Cc entries are parsed the same way as To.
			string[] sCc = dr["CC"].ToString().Split(";".ToCharArray());
			
			lbCc.Items.Clear();
			lbCc.SelectedItemIndex = -1;
			foreach(string sEach in sCc)
     		{
				if(sEach.Trim() != string.Empty)
				{
					if(sEach.IndexOf("(") > -1 && sEach.IndexOf(")") > -1)
					{
						lbCc.Items.Add(new ComboItem(StringEx.Between(sEach, "(", ")").Trim(), StringEx.Between(sEach, null, "(").Trim()));
					}
					else
					{
						lbCc.Items.Add(new ComboItem(sEach, sEach));
					}
				}
			}

			// BCC entries are parsed the same way as To.
			string[] sBCc = dr["BCC"].ToString().Split(";".ToCharArray());
			
			lbBCc.Items.Clear();
			lbBCc.SelectedItemIndex = -1;
			foreach(string sEach in sBCc)
			{
				if(sEach.Trim() != string.Empty)
				{
					if(sEach.IndexOf("(") > -1 && sEach.IndexOf(")") > -1)
					{
						lbBCc.Items.Add(new ComboItem(StringEx.Between(sEach, "(", ")").Trim(), StringEx.Between(sEach, null, "(").Trim()));
					}
					else
					{
						lbBCc.Items.Add(new ComboItem(sEach, sEach));
					}
				}
			}
			
			lstAttachments.Items.Clear();
			// Only attachments with HTMLAttachment = 0 are listed here, keyed by their
			// EmailAttachments row ID, which the open and save actions query by. Inline images,
			// stored with HTMLAttachment = 1, are loaded in frmEmailView_Load.
			if(ConvertEx.ToBool(dr["Attachments"]))
			{
				using(DataTable dt = Caltanex.SQL.Utils.DataTable("SELECT ID, FileName FROM EmailAttachments WHERE EmailID = '" + ID + "' AND HTMLAttachment = 0", con))
				{
				foreach(DataRow att in dt.Rows)
					{
						lstAttachments.Items.Add(att["ID"], att["FileName"].ToString());
					}
				}

				// The Attachments flag is set but no listable row came back, so a notice is shown.
				if(lstAttachments.Items.Count == 0)
				{
					lblNotices.Text = StringEx.Append(lblNotices.Text, "Some attachments were removed to protect you. For more information check the help file under Email.", "\r\n");
				}
			}
			
			html.OpenLinksInNewWindow = true;
			// The row's table is disposed only after every value has been read from dr.
			dr.Table.Dispose();
			
		}

		/// <summary>
		/// Stacks the header rows in a fixed order: From, To, CC, BCC, Subject, Attachments and
		/// Notices, with the editor taking the rest of the form. A hidden row passes its Top to the
		/// next row, so no gap is left. Each list is at most two lines tall; for example, with a
		/// LineHeight of 19, a To list of three lines gets a height of 38 and scrolls. Call it
		/// again whenever the notice text or the list contents change.
		/// </summary>
		private void ResizePreview()
		{
			// Layout is suspended so the controls are moved as a single update.
			SuspendLayout();

			txtSubject.Visible = true;
			// Each part is shown only when it has content, and the visibility set here decides the
			// stacking below.
			lblNotices.Visible = lblNotices.Text != string.Empty;
			lbCc.Visible = lbCc.Items.Count > 0;
			lbBCc.Visible = lbBCc.Items.Count > 0;
			lbTo.Visible = lbTo.Items.Count > 0;
			lstAttachments.Visible = lstAttachments.Items.Count > 0;
			lbFrom.Visible = lbFrom.Items.Count > 0;

			if(!lbFrom.Visible)
			{
				lbTo.Top = lbFrom.Top;
			}
			else
			{
				lbTo.Top = lbFrom.Bottom + 2;
			}
			
			if(lbTo.Lines > 1)
			{
				lbTo.Height = lbTo.LineHeight * 2;
			}
			else
			{
				lbTo.Height = lbTo.LineHeight;
			}
			
			lblTo.Top = lbTo.Top;
			lblTo.Visible = lbTo.Visible;
				
			if(!lbTo.Visible)
			{
				lbCc.Top = lbTo.Top;
			}
			else
			{
				lbCc.Top = lbTo.Bottom + 2;
			}

			if(lbCc.Lines > 1)
			{
				lbCc.Height = lbCc.LineHeight * 2;
			}
			else
			{
				lbCc.Height = lbCc.LineHeight;
			}

			lblCC.Top = lbCc.Top;
			lblCC.Visible = lbCc.Visible;

			if(!lbCc.Visible)
			{
				lbBCc.Top = lbCc.Top;
			}
			else
			{
				lbBCc.Top = lbCc.Bottom + 2;
			}
			lblBCC.Top = lbBCc.Top;
			lblBCC.Visible = lbBCc.Visible;

			if(!lbBCc.Visible)
			{
				txtSubject.Top = lbBCc.Top;
			}
			else
			{
				txtSubject.Top = lbBCc.Bottom + 2;
			}
			lblSubject.Top = txtSubject.Top;

			// The subject is always visible, so the attachment row always starts just below it.
			lstAttachments.Top = txtSubject.Bottom + 2;
			if(lstAttachments.Lines > 1)
			{
				lstAttachments.Height = lstAttachments.LineHeight * 2;
			}
			else
			{
				lstAttachments.Height = lstAttachments.LineHeight;
			}
			lblAttachments.Top = lstAttachments.Top;
			lblAttachments.Visible = lstAttachments.Visible;

			if(!lstAttachments.Visible)
			{
				lblNotices.Top = lstAttachments.Top;
			}
			else
			{
				lblNotices.Top = lstAttachments.Bottom + 2;
			}
			if(lblNotices.Visible)
			{
				// The notice height is measured with wrapping at the label width minus 2, so
				// multi-line notices fit.
				using(Graphics g = lblNotices.CreateGraphics())
				{
					lblNotices.Height = (int)g.MeasureString(lblNotices.Text, lblNotices.Font, lblNotices.Width - 2).Height + 2;
				}
				html.Top = lblNotices.Bottom + 2;
			}
			else
			{
				html.Top = lblNotices.Top;
			}
			// The editor fills the remaining client height less a 2-pixel margin. For example, a
			// client height of 544 with html.Top at 202 gives a height of 340.
			html.Height = ClientRectangle.Height - html.Top - 2;
			html.Visible = true;
			html.BorderStyle = BorderStyle.FixedSingle;

			ResumeLayout();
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
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmEmailView));
			this.lblFrom = new System.Windows.Forms.Label();
			this.lblTo = new System.Windows.Forms.Label();
			this.lblCC = new System.Windows.Forms.Label();
			this.lblSubject = new System.Windows.Forms.Label();
			this.lblAttachments = new System.Windows.Forms.Label();
			this.con = new System.Data.SqlClient.SqlConnection();
			this.html = new Caltanex.HTMLEditor();
			this.txtSubject = new Caltanex.LabelEx();
			this.sfDialog = new System.Windows.Forms.SaveFileDialog();
			this.fbd = new System.Windows.Forms.FolderBrowserDialog();
			this.Toolbar = new DevComponents.DotNetBar.DotNetBarManager(this.components);
			this.barBottomDockSite = new DevComponents.DotNetBar.DockSite();
			this.barLeftDockSite = new DevComponents.DotNetBar.DockSite();
			this.barRightDockSite = new DevComponents.DotNetBar.DockSite();
			this.barTopDockSite = new DevComponents.DotNetBar.DockSite();
			this.lbFrom = new Caltanex.TextBoxList();
			this.lbCc = new Caltanex.TextBoxList();
			this.lbTo = new Caltanex.TextBoxList();
			this.lstAttachments = new Caltanex.TextBoxList();
			this.lbBCc = new Caltanex.TextBoxList();
			this.lblBCC = new System.Windows.Forms.Label();
			this.lblNotices = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// lblFrom
			// 
			this.lblFrom.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblFrom.Location = new System.Drawing.Point(14, 34);
			this.lblFrom.Name = "lblFrom";
			this.lblFrom.Size = new System.Drawing.Size(63, 23);
			this.lblFrom.TabIndex = 8;
			this.lblFrom.Text = "From";
			this.lblFrom.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblTo
			// 
			this.lblTo.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblTo.Location = new System.Drawing.Point(14, 58);
			this.lblTo.Name = "lblTo";
			this.lblTo.Size = new System.Drawing.Size(63, 19);
			this.lblTo.TabIndex = 9;
			this.lblTo.Text = "To";
			this.lblTo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblCC
			// 
			this.lblCC.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblCC.Location = new System.Drawing.Point(14, 80);
			this.lblCC.Name = "lblCC";
			this.lblCC.Size = new System.Drawing.Size(63, 19);
			this.lblCC.TabIndex = 10;
			this.lblCC.Text = "CC";
			this.lblCC.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblSubject
			// 
			this.lblSubject.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblSubject.Location = new System.Drawing.Point(14, 124);
			this.lblSubject.Name = "lblSubject";
			this.lblSubject.Size = new System.Drawing.Size(63, 19);
			this.lblSubject.TabIndex = 11;
			this.lblSubject.Text = "Subject";
			this.lblSubject.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblAttachments
			// 
			this.lblAttachments.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblAttachments.Location = new System.Drawing.Point(9, 146);
			this.lblAttachments.Name = "lblAttachments";
			this.lblAttachments.Size = new System.Drawing.Size(68, 19);
			this.lblAttachments.TabIndex = 12;
			this.lblAttachments.Text = "Attachments";
			this.lblAttachments.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// con
			// 
			this.con.ConnectionString = "workstation id=WORKSTATION;packet size=4096;integrated security=SSPI;data source=d" +
				"bserver.example;persist security info=False;initial catalog=EvolutionData";
			// 
			// html
			// 
			this.html.ActLikeTextBox = true;
			this.html.AllowActiveContent = false;
			this.html.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
				| System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.html.Location = new System.Drawing.Point(4, 202);
			this.html.Name = "html";
			this.html.OpenLinksInNewWindow = true;
			this.html.ShowImages = false;
			this.html.Size = new System.Drawing.Size(729, 340);
			this.html.TabIndex = 31;
			this.html.ReadyStateChanged += new Caltanex.ReadyStateChangedHandler(this.html_ReadyStateChanged);
			this.html.BeforeNavigate += new Caltanex.BeforeNavigateEventHandler(this.html_BeforeNavigate);
			// 
			// txtSubject
			// 
			this.txtSubject.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.txtSubject.BackColor = System.Drawing.SystemColors.Control;
			this.txtSubject.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtSubject.Location = new System.Drawing.Point(81, 124);
			this.txtSubject.Name = "txtSubject";
			this.txtSubject.Size = new System.Drawing.Size(651, 19);
			this.txtSubject.TabIndex = 39;
			this.txtSubject.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.txtSubject.TextTrimming = System.Drawing.StringTrimming.EllipsisCharacter;
			this.txtSubject.WordWrap = false;
			// 
			// sfDialog
			// 
			this.sfDialog.Filter = "All Files (*.*)|*.*";
			this.sfDialog.RestoreDirectory = true;
			this.sfDialog.Title = "Save As...";
			// 
			// Toolbar
			// 
			this.Toolbar.AllowUserBarCustomize = false;
			this.Toolbar.BottomDockSite = this.barBottomDockSite;
			this.Toolbar.DefinitionName = "frmEmailView.Toolbar.xml";
			this.Toolbar.LeftDockSite = this.barLeftDockSite;
			this.Toolbar.ParentForm = this;
			this.Toolbar.RightDockSite = this.barRightDockSite;
			this.Toolbar.ShowCustomizeContextMenu = false;
			this.Toolbar.ShowFullMenusOnHover = false;
			this.Toolbar.ShowShortcutKeysInToolTips = true;
			this.Toolbar.TopDockSite = this.barTopDockSite;
			this.Toolbar.ItemClick += new System.EventHandler(this.Toolbar_ItemClick);
			// 
			// barBottomDockSite
			// 
			this.barBottomDockSite.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
			this.barBottomDockSite.BackgroundImageAlpha = ((byte)(255));
			this.barBottomDockSite.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.barBottomDockSite.Location = new System.Drawing.Point(0, 544);
			this.barBottomDockSite.Name = "barBottomDockSite";
			this.barBottomDockSite.Size = new System.Drawing.Size(736, 0);
			this.barBottomDockSite.TabIndex = 35;
			this.barBottomDockSite.TabStop = false;
			// 
			// barLeftDockSite
			// 
			this.barLeftDockSite.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
			this.barLeftDockSite.BackgroundImageAlpha = ((byte)(255));
			this.barLeftDockSite.Dock = System.Windows.Forms.DockStyle.Left;
			this.barLeftDockSite.Location = new System.Drawing.Point(0, 34);
			this.barLeftDockSite.Name = "barLeftDockSite";
			this.barLeftDockSite.Size = new System.Drawing.Size(0, 510);
			this.barLeftDockSite.TabIndex = 32;
			this.barLeftDockSite.TabStop = false;
			// 
			// barRightDockSite
			// 
			this.barRightDockSite.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
			this.barRightDockSite.BackgroundImageAlpha = ((byte)(255));
			this.barRightDockSite.Dock = System.Windows.Forms.DockStyle.Right;
			this.barRightDockSite.Location = new System.Drawing.Point(736, 34);
			this.barRightDockSite.Name = "barRightDockSite";
			this.barRightDockSite.Size = new System.Drawing.Size(0, 510);
			this.barRightDockSite.TabIndex = 33;
			this.barRightDockSite.TabStop = false;
			// 
			// barTopDockSite
			// 
			this.barTopDockSite.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
			this.barTopDockSite.BackgroundImageAlpha = ((byte)(255));
			this.barTopDockSite.Dock = System.Windows.Forms.DockStyle.Top;
			this.barTopDockSite.Location = new System.Drawing.Point(0, 0);
			this.barTopDockSite.Name = "barTopDockSite";
			this.barTopDockSite.Size = new System.Drawing.Size(736, 34);
			this.barTopDockSite.TabIndex = 34;
			this.barTopDockSite.TabStop = false;
			// 
			// lbFrom
			// 
			this.lbFrom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.lbFrom.AutoScroll = true;
			this.lbFrom.BackColor = System.Drawing.SystemColors.Control;
			this.lbFrom.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lbFrom.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lbFrom.Location = new System.Drawing.Point(81, 36);
			this.lbFrom.Name = "lbFrom";
			this.lbFrom.SelectedItem = null;
			this.lbFrom.SelectedItemIndex = -1;
			this.lbFrom.Separator = ";";
			this.lbFrom.Size = new System.Drawing.Size(651, 19);
			this.lbFrom.TabIndex = 71;
			this.lbFrom.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Address_MouseUp);
			// 
			// lbCc
			// 
			this.lbCc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.lbCc.AutoScroll = true;
			this.lbCc.BackColor = System.Drawing.SystemColors.Control;
			this.lbCc.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lbCc.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lbCc.Location = new System.Drawing.Point(81, 80);
			this.lbCc.Name = "lbCc";
			this.lbCc.SelectedItem = null;
			this.lbCc.SelectedItemIndex = -1;
			this.lbCc.Separator = ";";
			this.lbCc.Size = new System.Drawing.Size(651, 19);
			this.lbCc.TabIndex = 74;
			this.lbCc.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Address_MouseUp);
			// 
			// lbTo
			// 
			this.lbTo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.lbTo.AutoScroll = true;
			this.lbTo.BackColor = System.Drawing.SystemColors.Control;
			this.lbTo.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lbTo.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lbTo.Location = new System.Drawing.Point(81, 58);
			this.lbTo.Name = "lbTo";
			this.lbTo.SelectedItem = null;
			this.lbTo.SelectedItemIndex = -1;
			this.lbTo.Separator = ";";
			this.lbTo.Size = new System.Drawing.Size(651, 19);
			this.lbTo.TabIndex = 72;
			this.lbTo.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Address_MouseUp);
			// 
			// lstAttachments
			// 
			this.lstAttachments.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.lstAttachments.AutoScroll = true;
			this.lstAttachments.BackColor = System.Drawing.SystemColors.Control;
			this.lstAttachments.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lstAttachments.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lstAttachments.Location = new System.Drawing.Point(81, 146);
			this.lstAttachments.Name = "lstAttachments";
			this.lstAttachments.SelectedItem = null;
			this.lstAttachments.SelectedItemIndex = -1;
			this.lstAttachments.Separator = ";";
			this.lstAttachments.Size = new System.Drawing.Size(651, 19);
			this.lstAttachments.TabIndex = 73;
			this.lstAttachments.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lstAttachments_MouseUp);
			// 
			// lbBCc
			// 
			this.lbBCc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.lbBCc.AutoScroll = true;
			this.lbBCc.BackColor = System.Drawing.SystemColors.Control;
			this.lbBCc.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lbBCc.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lbBCc.Location = new System.Drawing.Point(81, 102);
			this.lbBCc.Name = "lbBCc";
			this.lbBCc.SelectedItem = null;
			this.lbBCc.SelectedItemIndex = -1;
			this.lbBCc.Separator = ";";
			this.lbBCc.Size = new System.Drawing.Size(651, 19);
			this.lbBCc.TabIndex = 74;
			this.lbBCc.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Address_MouseUp);
			// 
			// lblBCC
			// 
			this.lblBCC.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblBCC.Location = new System.Drawing.Point(14, 102);
			this.lblBCC.Name = "lblBCC";
			this.lblBCC.Size = new System.Drawing.Size(63, 19);
			this.lblBCC.TabIndex = 10;
			this.lblBCC.Text = "BCC";
			this.lblBCC.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblNotices
			// 
			this.lblNotices.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.lblNotices.BackColor = System.Drawing.Color.SlateGray;
			this.lblNotices.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblNotices.ForeColor = System.Drawing.Color.White;
			this.lblNotices.Location = new System.Drawing.Point(4, 172);
			this.lblNotices.Name = "lblNotices";
			this.lblNotices.Size = new System.Drawing.Size(729, 21);
			this.lblNotices.TabIndex = 75;
			this.lblNotices.Text = "Notices";
			this.lblNotices.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblNotices.Click += new System.EventHandler(this.lblNotices_Click);
			// 
			// frmEmailView
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.ClientSize = new System.Drawing.Size(736, 544);
			this.Controls.Add(this.barLeftDockSite);
			this.Controls.Add(this.barRightDockSite);
			this.Controls.Add(this.lblNotices);
			this.Controls.Add(this.lbCc);
			this.Controls.Add(this.lbTo);
			this.Controls.Add(this.lstAttachments);
			this.Controls.Add(this.lbFrom);
			this.Controls.Add(this.html);
			this.Controls.Add(this.lbBCc);
			this.Controls.Add(this.txtSubject);
			this.Controls.Add(this.lblAttachments);
			this.Controls.Add(this.lblSubject);
			this.Controls.Add(this.lblCC);
			this.Controls.Add(this.lblTo);
			this.Controls.Add(this.lblFrom);
			this.Controls.Add(this.barTopDockSite);
			this.Controls.Add(this.barBottomDockSite);
			this.Controls.Add(this.lblBCC);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmEmailView";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "View Email";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.frmEmailView_Closing);
			this.Load += new System.EventHandler(this.frmEmailView_Load);
			this.Closed += new System.EventHandler(this.frmEmailView_Closed);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Doubles each single quote so an address containing an apostrophe stays inside the quoted
		/// T-SQL literal. Every address-based query in this form goes through it.
		/// </summary>
		private static string EscapeSql(string value)
		{
			return value.Replace("'", "''");
		}

		/// <summary>
		/// Runs once after a constructor has filled sMessage. It collects the IMG and BODY tags,
		/// writes each inline image to a temp file and records it in htImageFiles, then rewrites
		/// cid: references to file paths. After that it hands the body to the editor and lays out
		/// the header.
		/// </summary>
		private void frmEmailView_Load(object sender, System.EventArgs e)
		{
			htImageFiles.Clear();
			// Matches an opening IMG or BODY tag up to the first '>' outside a quoted attribute
			// value, case-insensitively.
			MatchCollection mc = Regex.Matches(sMessage , @"<[\s!]*(IMG|BODY)(?:[^""']+?|.+?(?:""|').*?(?:""|')?.*?)*?>", RegexOptions.IgnoreCase);
			if(mc.Count > 0)
			{
				// Guid.Empty means the message came from a file, so inline images are taken from
				// its attachments.
				if(ID == Guid.Empty)
				{
					foreach(RalbeZo.Net.Mail.Attachment att in msg.Attachments)
					{
						if(!Validation.Empty(att.ContentID))
						{
							ShouldShowImages = true;
							// GetTempFileName creates an empty file, which is deleted before Save
							// writes the image. A failure is ignored, and the image is simply
							// missing.
							string path = Path.GetTempFileName();
							htImageFiles.Add("CID:" + att.ContentID.ToUpper(), path);
							try
							{
								File.Delete(path);
							}
							catch{}
							try
							{
								att.Save(path);
							}
							catch{}
						}
					}
				}
				else
				{
					// Inline images stored with HTMLAttachment = 1. A row without a ContentID is
					// keyed by its FileName, and a key already present is skipped, so its bytes
					// are written only once.
					using(DataTable dt = Caltanex.SQL.Utils.DataTable("SELECT ID, FileName, Attachment, ContentID FROM EmailAttachments WHERE EmailID = '" + ID + "' AND HTMLAttachment = 1", con))
					{
						if(dt.Rows.Count > 0)
						{
							ShouldShowImages = true;
							foreach(DataRow att in dt.Rows)
							{
								string file = Path.GetTempFileName();
								bool bDoWork = false;
								if(Validation.Empty(att["ContentID"]))
								{
									if(!htImageFiles.Contains("CID:" + ConvertEx.ToString(att["FileName"]).ToUpper()))
									{
										htImageFiles.Add("CID:" + ConvertEx.ToString(att["FileName"]).ToUpper(), file);
										bDoWork = true;
									}
								}
								else
								{
									if(!htImageFiles.Contains("CID:" + ConvertEx.ToString(att["ContentID"]).ToUpper()))
									{
										htImageFiles.Add("CID:" + ConvertEx.ToString(att["ContentID"]).ToUpper(), file);
										bDoWork = true;
									}
								}
								if(bDoWork)
								{
									try
									{
										File.Delete(file);
									}
									catch{}
									try
									{
										// A value that is not a byte array makes this cast throw,
										// and the empty catch leaves that image unwritten.
										byte[] imgbuffer = (byte[])att["Attachment"];
										using(FileStream fs = new FileStream(file, FileMode.Create))
										{
											fs.Write(imgbuffer, 0, imgbuffer.Length);
											fs.Flush();
										}
									}
									catch{}
								}
							}
						}
					}
				}
				Match m;
				// Matches are spliced from last to first, so replacing one tag does not move the
				// indexes of the earlier matches.
				for(int i = mc.Count - 1; i >= 0; i--)
				{
					m = mc[i];
					string img = Caltanex.Text.HTML.TagAttribute(m.Value, "SRC").ToUpper();
					if(!Validation.Empty(img))
					{
						if(img.StartsWith("CID:"))
						{
							string tag = m.Value;
							Caltanex.Text.HTML.SetTagAttribute(ref tag, "SRC", @"SRC=""FILE://" + htImageFiles[img]);
							sMessage = sMessage.Substring(0, m.Index) + tag + sMessage.Substring(m.Index + m.Length);
						}
						else if(img.Trim() != string.Empty)
						{
							// Any non-cid image source, for example a web address, turns image
							// display off. The loop only ever clears the flag, so one such tag
							// wins over any number of inline images.
							ShouldShowImages = false;
						}
					}
					else
					{
						// A tag with no SRC, such as BODY, is checked for a BACKGROUND image in
						// the same way.
						img = Caltanex.Text.HTML.TagAttribute(m.Value, "BACKGROUND").ToUpper();
						if(img.StartsWith("CID:"))
						{
							string tag = m.Value;
							Caltanex.Text.HTML.SetTagAttribute(ref tag, "BACKGROUND", @"BACKGROUND=""FILE://" + htImageFiles[img]);
							sMessage = sMessage.Substring(0, m.Index) + tag + sMessage.Substring(m.Index + m.Length);
						}
						else if(img.Trim() != string.Empty)
						{
							ShouldShowImages = false;
						}
					}
				}
			}
			// Set before the HTML is assigned, so ready-state events raised by this load are
			// handled.
			MessageLoaded = true;
			// The text is escaped with '&' first, so the entities added afterwards are not escaped
			// again. For example, "a<b\r\nc" becomes "a&lt;b<br>c".
			html.HTML = isPlainText ? sMessage.Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("\r\n", "\n").Replace("\n", "<br>") : sMessage;
			html.ShowImages = ShouldShowImages;
			ResizePreview();
		}

		/// <summary>
		/// Saves the window position, closes the connection and deletes every inline-image temp
		/// file. Deletion errors are ignored.
		/// </summary>
		private void frmEmailView_Closed(object sender, System.EventArgs e)
		{
			Evolution.Windows.WindowLayout.SaveWindowLocation(this);
			
			if(con.State == ConnectionState.Open)
			{
				con.Close();
			}
			IDictionaryEnumerator ide = htImageFiles.GetEnumerator();
			while(ide.MoveNext())
			{
				try
				{
					File.Delete(ConvertEx.ToString(ide.Value));
				}
				catch{}
			}
		}

		/// <summary>
		/// Handles every toolbar and context-menu item by its Name. Message actions use msg when
		/// the form was opened from a file and use ID otherwise. Attachment actions read
		/// lstAttachments.SelectedItem, and address actions read CurrentAddress.
		/// </summary>
		private void Toolbar_ItemClick(object sender, System.EventArgs e)
		{			
			//create datarow object for opening attachments
            
			DataRow dr = null;
			FileStream fs = null;
			System.Windows.Forms.Form frm = null;
			
			//create the new email form object


			frmEmailNew fEM = null;
			
			//if the sender is not a menu button, then return


			if(!(sender is DevComponents.DotNetBar.BaseItem))
			{
				return;
			}
			DevComponents.DotNetBar.BaseItem item = (DevComponents.DotNetBar.BaseItem)sender;

			//perform the neccessary operation depending upon



			//which button is clicked of the available toolbar/menu buttons


			switch(item.Name)
			{
				case "mnuReply":
				{
					if(msg != null)
					{
						fEM = new frmEmailNew(msg, frmEmailNew.StateTypes.Reply, theParent);
					}
					else
					{
					fEM = new frmEmailNew(ID, frmEmailNew.StateTypes.Reply, theParent);
					}
					fEM.MdiParent = this.MdiParent;
					fEM.Show();
				}
					break;
				case "mnuReplyToAll":
				{
					if(msg != null)
					{
						fEM = new frmEmailNew(msg, frmEmailNew.StateTypes.ReplyToAll, theParent);
					}
					else
					{
						fEM = new frmEmailNew(ID, frmEmailNew.StateTypes.ReplyToAll, theParent);
					}
					fEM.MdiParent = this.MdiParent;
					fEM.Show();
				}
					break;
				case "mnuForward":
				{
					if(msg != null)
					{
						fEM = new frmEmailNew(msg, frmEmailNew.StateTypes.Forward, theParent);
					}
					else
					{
						fEM = new frmEmailNew(ID, frmEmailNew.StateTypes.Forward, theParent);
					}
					fEM.MdiParent = this.MdiParent;
					fEM.Show();
				}
					break;
				case "mnuPrint":
					// For a message opened from a file, ID is Guid.Empty here.
					clsEvolution.PrintEmail(ID, MdiParent, html.Body);
					break;
				case "mnuSaveAs":
					// The suggested file name is the subject label text, which includes the
					// appended date.
					html.SaveAs(txtSubject.Text + ".html", true);
					break;

				case "mnuCopy":
					html.Copy();
					break;
				case "mnuPaste":
					html.Paste();
					break;
				// Copies the selected attachment to the temp folder under a name from
				// Validation.ReturnValidFileName, deleting any older copy first. A .eml file opens
				// in a new view, and any other file is started with its associated program.
				case "mnuAttachmentOpen":
				{
					string path = string.Empty;
					if(msg != null)
					{
						// For file messages the list key is the attachment's index in
						// msg.Attachments.
						RalbeZo.Net.Mail.Attachment a = msg.Attachments[Convert.ToInt32(lstAttachments.SelectedItem.Key)];
						path = Path.GetTempPath() + "\\" + Validation.ReturnValidFileName(a.FileName);
						try
						{
							File.Delete(path);
						}
						catch{}
						try
						{
							a.Save(path);
						}
						catch
						{
							MessageBox.Show(this, "The attachment could not be opened. The file was already in use and as a result could not be opened.\r\nPlease close the file and try again or choose Save As and save the file to your hard drive.");
							return;
						}
					}
					else
					{
						// For stored messages the list key is the EmailAttachments row ID.
						dr = SQLUtils.DataTable("Select Attachment, FileName FROM EmailAttachments WHERE ID = '" + lstAttachments.SelectedItem.Key.ToString() + "'").Rows[0];
						path = Path.GetTempPath() + "\\" + Validation.ReturnValidFileName(dr["FileName"].ToString());
						
						// A file without an extension is refused here, since starting it by file
						// association needs an extension.
						if(Path.GetExtension(path).Trim() == string.Empty)
						{
							MessageBox.Show(this, "You may not open this file because windows does not know what type of file it is.  Please use the save as command and add an extension.");
							return;
						}
						try
						{
							File.Delete(path);
						}
						catch{}
						try
						{
							using(fs = new FileStream(path, FileMode.Create, FileAccess.Write))
							{
								fs.Write((byte[])dr["Attachment"], 0, ((byte[])dr["Attachment"]).Length);
								fs.Flush();
							}
						}
						catch
						{
							MessageBox.Show(this, "The attachment could not be opened. The file was already in use and as a result could not be opened.\r\nPlease close the file and try again or choose Save As and save the file to your hard drive.");
						}
						dr.Table.Dispose();
					}
					if(path == string.Empty)
					{
						return;
					}
					try
					{
						Process p; 
						// The new view parses the .eml file in its constructor, so the temp copy
						// is deleted right after the view opens.
						if(path.ToLower().EndsWith(".eml"))
						{
							frmEmailView fEV = new frmEmailView(path, ParentForm);
							fEV.MdiParent = this.MdiParent;
							fEV.Show();
							try
							{
								File.Delete(path);
							}
							catch{}
						}
						else
						{
							// The process is kept in alProcesses, and EnableRaisingEvents is
							// required for Exited to fire. When the program ends, p_Exited deletes
							// the temp file.
							int iIndex = alProcesses.Add(new Process());
							p = (Process)alProcesses[iIndex];
							p.EnableRaisingEvents = true;
							p.Exited += new EventHandler(p_Exited);
							p.StartInfo.FileName = path;
							p.Start();	
						}
					}
					catch
					{
						MessageBox.Show(this, "The attachment could not be opened. Either the file was already in use and as a result could not be opened or The File does not have an extension that is recognized by your computer.\r\nPlease close the file and try again or choose Save As and save the file to your hard drive.");
					}
				}
					break;
				// The suggested name is the attachment's name. Write errors are not caught here.
				case "mnuAttachmentSaveAs":
					if(msg != null)
					{
						RalbeZo.Net.Mail.Attachment a = msg.Attachments[Convert.ToInt32(lstAttachments.SelectedItem.Key)];
						sfDialog.FileName = a.FileName;
						sfDialog.Title = "Save Attachment";
						if(sfDialog.ShowDialog() == DialogResult.OK)
						{
							a.Save(sfDialog.FileName);
						}
					}
					else
					{
						dr = SQLUtils.DataTable("Select Attachment, FileName FROM EmailAttachments WHERE ID = '" + lstAttachments.SelectedItem.Key.ToString() + "'").Rows[0];
						sfDialog.FileName = Validation.ReturnValidFileName(dr["FileName"].ToString());
						sfDialog.Title = "Save Attachment";
						if(sfDialog.ShowDialog() == DialogResult.OK)
						{
							using (fs = new FileStream(sfDialog.FileName, FileMode.Create, FileAccess.Write))
							{
								fs.Write((byte[])dr["Attachment"], 0, ((byte[])dr["Attachment"]).Length);
								fs.Flush();
							}
						}
						dr.Table.Dispose();
					}
					break;
				// If the address belongs to a user, the appointment form gets that user's ID;
				// otherwise it gets the MemberPersons ID. The (Guid) cast throws if no row
				// matches, and Address_MouseUp hides this item for unknown addresses.
				case "mnuAddressActionsAppointment":
					if(CurrentAddress != null)
					{
						if(ConvertEx.ToInt(SQLUtils.Value("SELECT COUNT(*) FROM Users WHERE Email = '" + EscapeSql(CurrentAddress.Key.ToString()) + "'")) > 0)
						{
							frm = new frmAddAppointment("9:00 PM", (Guid)SQLUtils.Value("SELECT ID FROM Users WHERE Email = '" + EscapeSql(CurrentAddress.Key.ToString()) + "'"), false, DateTime.Today, Guid.Empty);
						}
						else
						{
							frm = new frmAddAppointment("9:00 PM", Guid.Empty, false, DateTime.Today, (Guid)SQLUtils.Value("SELECT ID FROM MemberPersons WHERE Email = '" + EscapeSql(CurrentAddress.Key.ToString()) + "'"));
						}
						frm.MdiParent = this.MdiParent;
						frm.Show();
					}
					break;
				// The user or member choice for tasks follows the same rule as for appointments.
				case "mnuAddressActionsTask":
					if(CurrentAddress != null)
					{
						if(ConvertEx.ToInt(SQLUtils.Value("SELECT COUNT(*) FROM Users WHERE Email = '" + EscapeSql(CurrentAddress.Key.ToString()) + "'")) > 0)
						{
							frm = new frmAddTask(frmAddTask.PersonTypes.User, (Guid)SQLUtils.Value("SELECT ID FROM Users WHERE Email = '" + EscapeSql(CurrentAddress.Key.ToString()) + "'"));
						}
						else
						{
							frm = new frmAddTask(frmAddTask.PersonTypes.Member, (Guid)SQLUtils.Value("SELECT ID FROM MemberPersons WHERE Email = '" + EscapeSql(CurrentAddress.Key.ToString()) + "'"));
						}
						frm.MdiParent = this.MdiParent;
						frm.Show();
					}
					break;
				// Opens the first list that knows the address, checking Users, then Members, then
				// MemberPersons. Each form gets a WHERE fragment that compares the escaped
				// address.
				case "mnuAddressActionsLookup":
					if(CurrentAddress != null)
					{
						if(ConvertEx.ToInt(SQLUtils.Value("SELECT COUNT(*) FROM Users WHERE Email = '" + EscapeSql(CurrentAddress.Key.ToString()) + "'")) > 0)
						{
							frm = new frmEmployees("Users.Email = '" + EscapeSql(CurrentAddress.Key.ToString()) + "'");
						}
						else if(ConvertEx.ToInt(SQLUtils.Value("SELECT COUNT(*) FROM Members WHERE Email = '" + EscapeSql(CurrentAddress.Key.ToString()) + "'")) > 0)
						{
							frm = new frmMembers("Members.Email = '" + EscapeSql(CurrentAddress.Key.ToString()) + "'", frmMembers.SearchType.Members);
						}
						else
						{
							frm = new frmSearchResults("MemberPersons.Email = '" + EscapeSql(CurrentAddress.Key.ToString()) + "'", frmMembers.SearchType.Personnel);
						}
						frm.MdiParent = this.MdiParent;
						frm.Show();
					}
					break;


				case "mnuAddressActionsCopy":
					if(CurrentAddress != null)
					{
						Clipboard.SetDataObject(CurrentAddress.Key.ToString());
					}
					break;
				case "mnuAddressActionsNewEmail":
					if(CurrentAddress != null)
					{
						frm = new frmEmailNew(CurrentAddress.Key.ToString());
						frm.MdiParent = this.MdiParent;
						frm.Show();
					}
					break;
			}

			return;
		}
		/// <summary>
		/// Runs when an opened attachment's program ends. It deletes the temp copy and drops the
		/// process from alProcesses, so frmEmailView_Closing stops warning about it.
		/// </summary>
		private void p_Exited(object sender, System.EventArgs e)
		{
			Process p = (Process)sender;
			try
			{
				File.Delete(p.StartInfo.FileName);
			}
			catch{}
			alProcesses.Remove(p);
			p.Dispose();
		}

		/// <summary>
		/// A right-click selects the item under the pointer before the menu opens, because the
		/// attachment actions read SelectedItem.
		/// </summary>
		private void lstAttachments_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			int hit = lstAttachments.HitTest(e.X, e.Y);
			if(e.Button == MouseButtons.Right && hit > -1)
			{
				lstAttachments.SelectedItemIndex = hit;
				((DevComponents.DotNetBar.PopupItem)((DevComponents.DotNetBar.ButtonItem)Toolbar.ContextMenus["cmAttachment"])).PopupMenu(Control.MousePosition);
			}
		}

		/// <summary>
		/// Closing is cancelled only when attachments are still open and the user answers No.
		/// </summary>
		private void frmEmailView_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if(alProcesses.Count > 0)
			{
				if(MessageBox.Show(this, "There are currently some attachments open. If you choose to close this window, those attachments will be left on your computer. Are you sure you wish to close the email window?", "Close Confirmation", MessageBoxButtons.YesNo) == DialogResult.No)
				{
					e.Cancel = true;
				}
			}
		}

		/// <summary>
		/// Shared by all four address lists. It stores the right-clicked item in CurrentAddress and
		/// sets which address actions are visible. A MemberPersons match shows appointment, task
		/// and lookup. A Users match shows appointment and task, and shows lookup unless the user
		/// is not an admin and the EmployeeViewThemselves setting is 1. A Members match shows only
		/// lookup, and an unknown address shows none of the three. Copy and New Email are not
		/// changed here.
		/// </summary>
		private void Address_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(sender == null || e.Button != MouseButtons.Right)
			{
				return;
			}
			TextBoxList tbl = sender as TextBoxList;
			
			int hit = tbl.HitTest(e.X, e.Y);
			if(hit > -1)
			{
				tbl.SelectedItemIndex = hit;
				CurrentAddress = tbl.SelectedItem;
				if(ConvertEx.ToInt(SQLUtils.Value("SELECT COUNT(*) FROM MemberPersons WHERE Email = '" + EscapeSql(tbl.SelectedItem.Key.ToString()) + "'")) > 0)
				{
					Toolbar.ContextMenus["cmAddressActions"].SubItems["mnuAddressActionsAppointment"].Visible = true;
					Toolbar.ContextMenus["cmAddressActions"].SubItems["mnuAddressActionsTask"].Visible = true;
					Toolbar.ContextMenus["cmAddressActions"].SubItems["mnuAddressActionsLookup"].Visible = true;
				}
				else if(ConvertEx.ToInt(SQLUtils.Value("SELECT COUNT(*) FROM Users WHERE Email = '" + EscapeSql(tbl.SelectedItem.Key.ToString()) + "'")) > 0)
				{
					Toolbar.ContextMenus["cmAddressActions"].SubItems["mnuAddressActionsAppointment"].Visible = true;
					Toolbar.ContextMenus["cmAddressActions"].SubItems["mnuAddressActionsTask"].Visible = true;
					if(!User.Admin && Common.ReturnSecuritySetting("EmployeeViewThemselves") == 1)
					{
						Toolbar.ContextMenus["cmAddressActions"].SubItems["mnuAddressActionsLookup"].Visible = false;
					}
					else
					{
						Toolbar.ContextMenus["cmAddressActions"].SubItems["mnuAddressActionsLookup"].Visible = true;
					}
				}
				else if(ConvertEx.ToInt(SQLUtils.Value("SELECT COUNT(*) FROM Members WHERE Email = '" + EscapeSql(tbl.SelectedItem.Key.ToString()) + "'")) > 0)
				{
					Toolbar.ContextMenus["cmAddressActions"].SubItems["mnuAddressActionsLookup"].Visible = true;
					Toolbar.ContextMenus["cmAddressActions"].SubItems["mnuAddressActionsAppointment"].Visible = false;
					Toolbar.ContextMenus["cmAddressActions"].SubItems["mnuAddressActionsTask"].Visible = false;
				}
				else
				{
					Toolbar.ContextMenus["cmAddressActions"].SubItems["mnuAddressActionsLookup"].Visible = false;
					Toolbar.ContextMenus["cmAddressActions"].SubItems["mnuAddressActionsAppointment"].Visible = false;
					Toolbar.ContextMenus["cmAddressActions"].SubItems["mnuAddressActionsTask"].Visible = false;
				}
				((DevComponents.DotNetBar.PopupItem)((DevComponents.DotNetBar.ButtonItem)Toolbar.ContextMenus["cmAddressActions"])).PopupMenu(Control.MousePosition);
			}
			else
			{
				// A click that misses every item clears the address, so the address actions do
				// nothing.
				CurrentAddress = null;
			}
		}

		/// <summary>
		/// The editor may raise this event several times. The IndexOf check keeps the notice from
		/// being added more than once, and it is only added when remote images exist and are
		/// hidden.
		/// </summary>
		private void html_ReadyStateChanged(object sender, Caltanex.ReadyStateEventArgs e)
		{
			if(MessageLoaded && !ShouldShowImages)
			{
				if(lblNotices.Text.IndexOf("This Email contains images") == -1 && html.ImageCount > 0 && !html.ShowImages)
				{
					lblNotices.Text = StringEx.Append(lblNotices.Text, "This Email contains images that were removed to protect you from spam and viruses. Click here to display images. For more information check the help file under Email.", "\r\n");
					ResizePreview();
				}
			}
		}

		/// <summary>
		/// Clicking the notice removes the image sentence, turns image display on and lays out the
		/// header again. Other notice lines stay.
		/// </summary>
		private void lblNotices_Click(object sender, System.EventArgs e)
		{
			if(lblNotices.Text.IndexOf("This Email contains images that were removed to protect you from spam and viruses. Click here to display images. For more information check the help file under Email.") > -1)
			{
				lblNotices.Text = lblNotices.Text.Replace("This Email contains images that were removed to protect you from spam and viruses. Click here to display images. For more information check the help file under Email.", "");
				html.ShowImages = true;
				ResizePreview();
			}
		}

		/// <summary>
		/// Mailto links are cancelled and open a new email instead. Substring(7) drops the
		/// "mailto:" prefix, and anything after the address, such as a query part, is passed on
		/// unchanged.
		/// </summary>
		private void html_BeforeNavigate(object s, Caltanex.BeforeNavigateEventArgs e)
		{
			if(ConvertEx.ToString(e.Target).ToUpper().StartsWith("MAILTO:"))
			{
				e.Cancel = true;
				frmEmailNew f = new frmEmailNew(ConvertEx.ToString(e.Target).Substring(7).Trim());
				f.MdiParent = this.MdiParent;
				f.Show();
			}
		}
	}
}
