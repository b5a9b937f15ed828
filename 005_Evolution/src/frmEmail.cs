/*
 * Shows the current user's mailbox: a tree of their EmailFolders rows beside a grid of the
 * messages in the picked folder, with toolbar commands that act on the selected messages. The
 * constructor first finds the five standard folders by Type, creating any that are missing. It
 * then hands them to a clsEmail whose events are wired before the tree is built. Picking a tree
 * node sets CurrentFolder and reloads the grid, and each command that changes mail reloads it too.
 * Sends and receives run on a worker through delegate BeginInvoke, and the clsEmail event handlers
 * post their UI work back through the form's BeginInvoke.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Caltanex;
using Evolution.Windows;

namespace Evolution
{
	/// <summary>
	/// The mailbox of the current user: the e-mail folders (the standard ones, made on first use, and the user's own),
	/// the messages of the folder picked, and the commands that write, answer, file, delete, send and receive them
	/// through clsEmail.
	/// </summary>
	public class frmEmail : System.Windows.Forms.Form
	{
		/// <summary>
		/// The standard folders by EmailFolders.Type: 1 Inbox, 2 Outbox, 3 Deleted Items, 4 Sent Items, 5 Drafts.
		/// </summary>
		private static readonly string[] FolderNames = { "Inbox", "Outbox", "Deleted Items", "Sent Items", "Drafts" };
		/// <summary>
		/// Indexed by folder Type, so only elements 1 to 5 are filled and element 0 stays
		/// Guid.Empty.
		/// </summary>
		private Guid[] Folders = new Guid[6];
		/// <summary>
		/// Stays Guid.Empty until a folder is picked; while it is empty, the tree refill selects
		/// the user's startup folder instead.
		/// </summary>
		private Guid CurrentFolder = Guid.Empty;
		private clsEmail cEmail;

		private DevComponents.DotNetBar.Bar Toolbar;
		private DevComponents.DotNetBar.ButtonItem mnuNew;
		private DevComponents.DotNetBar.ButtonItem mnuReply;
		private DevComponents.DotNetBar.ButtonItem mnuReplyToAll;
		private DevComponents.DotNetBar.ButtonItem mnuForward;
		private DevComponents.DotNetBar.ButtonItem mnuDelete;
		private DevComponents.DotNetBar.ButtonItem mnuMoveTo;
		private DevComponents.DotNetBar.ButtonItem mnuNewFolder;
		private DevComponents.DotNetBar.ButtonItem mnuSendReceive;
		private System.Windows.Forms.TreeView tFolders;
		private C1.Win.C1FlexGrid.C1FlexGrid fgEmail;
		private System.Windows.Forms.ProgressBar pbStatus;
		private System.Windows.Forms.Label lblStatus;
		private System.ComponentModel.Container components = null;

		public frmEmail()
		{
			InitializeComponent();

			// Type starts at 1 to match both the Folders index and EmailFolders.Type, while
			// FolderNames is read at Type - 1.
			for (byte Type = 1; Type <= 5; Type++)
				Folders[Type] = Folder(Type);

			// Mail goes out through the user's default account; the others are tried after it.
			DataTable dtDefault = Common.Table("SELECT ID FROM UserEmailSettings WHERE UserID = @p0 AND isDefault = 1", User.UserID);
			if (dtDefault.Rows.Count > 0)
				User.CurrentSTMPServer = (Guid)dtDefault.Rows[0]["ID"];

			// The arguments go in the order Inbox, Outbox, Sent Items, Deleted Items, Drafts,
			// which is not the order of the Type numbers.
			cEmail = new clsEmail(Folders[1], Folders[2], Folders[4], Folders[3], Folders[5]);
			cEmail.Progress += new UpdateEmailProgress(cEmail_Progress);
			cEmail.SendComplete += new EventSendComplete(cEmail_Complete);
			cEmail.ReceiveComplete += new EventReceiveComplete(cEmail_Complete);
			cEmail.SendReceiveComplete += new EventSendReceiveComplete(cEmail_Complete);
			cEmail.NewEmail += new NewEmailAdded(cEmail_NewEmail);

			// Runs after Folders is filled, because selecting a node reloads the grid and
			// DisplayEmail compares CurrentFolder against Folders.
			RefreshFolders();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
				if(components != null)
					components.Dispose();
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.Toolbar = new DevComponents.DotNetBar.Bar();
			this.mnuNew = new DevComponents.DotNetBar.ButtonItem();
			this.mnuReply = new DevComponents.DotNetBar.ButtonItem();
			this.mnuReplyToAll = new DevComponents.DotNetBar.ButtonItem();
			this.mnuForward = new DevComponents.DotNetBar.ButtonItem();
			this.mnuDelete = new DevComponents.DotNetBar.ButtonItem();
			this.mnuMoveTo = new DevComponents.DotNetBar.ButtonItem();
			this.mnuNewFolder = new DevComponents.DotNetBar.ButtonItem();
			this.mnuSendReceive = new DevComponents.DotNetBar.ButtonItem();
			this.tFolders = new System.Windows.Forms.TreeView();
			this.fgEmail = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.pbStatus = new System.Windows.Forms.ProgressBar();
			this.lblStatus = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.fgEmail)).BeginInit();
			this.SuspendLayout();
			// 
			// Toolbar
			// 
			this.Toolbar.Dock = System.Windows.Forms.DockStyle.Top;
			this.Toolbar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
				this.mnuNew, this.mnuReply, this.mnuReplyToAll, this.mnuForward, this.mnuDelete, this.mnuMoveTo, this.mnuNewFolder, this.mnuSendReceive});
			this.Toolbar.Name = "Toolbar";
			this.Toolbar.Size = new System.Drawing.Size(760, 26);
			this.Toolbar.Stretch = true;
			this.Toolbar.TabStop = false;
			this.mnuNew.Name = "mnuNew";
			this.mnuNew.Text = "New";
			this.mnuNew.Click += new System.EventHandler(this.Toolbar_ItemClick);
			this.mnuReply.Name = "mnuReply";
			this.mnuReply.Text = "Reply";
			this.mnuReply.Click += new System.EventHandler(this.Toolbar_ItemClick);
			this.mnuReplyToAll.Name = "mnuReplyToAll";
			this.mnuReplyToAll.Text = "Reply to All";
			this.mnuReplyToAll.Click += new System.EventHandler(this.Toolbar_ItemClick);
			this.mnuForward.Name = "mnuForward";
			this.mnuForward.Text = "Forward";
			this.mnuForward.Click += new System.EventHandler(this.Toolbar_ItemClick);
			this.mnuDelete.BeginGroup = true;
			this.mnuDelete.Name = "mnuDelete";
			this.mnuDelete.Text = "Delete";
			this.mnuDelete.Click += new System.EventHandler(this.Toolbar_ItemClick);
			this.mnuMoveTo.Name = "mnuMoveTo";
			this.mnuMoveTo.Text = "Move To...";
			this.mnuMoveTo.Click += new System.EventHandler(this.Toolbar_ItemClick);
			this.mnuNewFolder.Name = "mnuNewFolder";
			this.mnuNewFolder.Text = "New Folder...";
			this.mnuNewFolder.Click += new System.EventHandler(this.Toolbar_ItemClick);
			this.mnuSendReceive.BeginGroup = true;
			this.mnuSendReceive.Name = "mnuSendReceive";
			this.mnuSendReceive.Text = "Send and Receive";
			this.mnuSendReceive.Click += new System.EventHandler(this.Toolbar_ItemClick);
			// 
			// tFolders
			// 
			this.tFolders.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left)));
			this.tFolders.HideSelection = false;
			this.tFolders.Location = new System.Drawing.Point(3, 30);
			this.tFolders.Name = "tFolders";
			this.tFolders.Size = new System.Drawing.Size(180, 430);
			this.tFolders.TabIndex = 0;
			this.tFolders.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tFolders_AfterSelect);
			// 
			// fgEmail
			// 
			this.fgEmail.AllowEditing = false;
			this.fgEmail.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.fgEmail.ColumnInfo = "4,0,0,0,0,85,Columns:0{Name:\"ID\";Visible:False;DataType:System.Guid;}\t1{Width:180;Name:\"Name\";Caption:\"From\";DataType:System.String;}\t" +
				"2{Width:300;Name:\"Subject\";Caption:\"Subject\";DataType:System.String;}\t3{Width:110;Name:\"Date\";Caption:\"Date\";DataType:System.DateTime;Format:\"MMM/d/yy h:mm tt\";}\t";
			this.fgEmail.ExtendLastCol = true;
			this.fgEmail.Location = new System.Drawing.Point(186, 30);
			this.fgEmail.Name = "fgEmail";
			this.fgEmail.Rows.Count = 1;
			this.fgEmail.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
			this.fgEmail.Size = new System.Drawing.Size(571, 430);
			this.fgEmail.TabIndex = 1;
			this.fgEmail.DoubleClick += new System.EventHandler(this.fgEmail_DoubleClick);
			// 
			// pbStatus
			// 
			this.pbStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.pbStatus.Location = new System.Drawing.Point(607, 464);
			this.pbStatus.Name = "pbStatus";
			this.pbStatus.Size = new System.Drawing.Size(150, 16);
			this.pbStatus.TabIndex = 3;
			// 
			// lblStatus
			// 
			this.lblStatus.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.lblStatus.Location = new System.Drawing.Point(3, 464);
			this.lblStatus.Name = "lblStatus";
			this.lblStatus.Size = new System.Drawing.Size(600, 16);
			this.lblStatus.TabIndex = 2;
			// 
			// frmEmail
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(760, 483);
			this.Controls.Add(this.lblStatus);
			this.Controls.Add(this.pbStatus);
			this.Controls.Add(this.fgEmail);
			this.Controls.Add(this.tFolders);
			this.Controls.Add(this.Toolbar);
			this.Font = new System.Drawing.Font("Tahoma", 8F);
			this.Name = "frmEmail";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Email";
			this.Load += new System.EventHandler(this.frmEmail_Load);
			this.Closed += new System.EventHandler(this.frmEmail_Closed);
			((System.ComponentModel.ISupportInitialize)(this.fgEmail)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// The current user's standard folder of that type, made when the user has none yet.
		/// </summary>
		internal static Guid Folder(byte Type)
		{
			DataTable dt = Common.Table("SELECT ID FROM EmailFolders WHERE UserID = @p0 AND Type = @p1", User.UserID, Type);
			if (dt.Rows.Count > 0)
				return (Guid)dt.Rows[0]["ID"];
			// A missing folder gets a new ID and its standard name. Only the Inbox (Type 1) is
			// marked as the startup folder, and the user is recorded as the modifier.
			Guid ID = Guid.NewGuid();
			Common.Execute("INSERT INTO EmailFolders (ID, UserID, Name, isStartUpFolder, Type, ModifiedByID) VALUES (@p0, @p1, @p2, @p3, @p4, @p1)", ID, User.UserID, FolderNames[Type - 1], Type == 1, Type);
			return ID;
		}

		private void RefreshFolders()
		{
			tFolders.Nodes.Clear();
			// All of the user's folders are read once, sorted by name, and the helper filters that
			// one table at each level, so siblings appear alphabetically.
			RefreshFolderHelper(Common.Table("SELECT ID, ParentID, Name, isStartUpFolder FROM EmailFolders WHERE UserID = @p0 ORDER BY Name", User.UserID), null);
			// When neither CurrentFolder nor a startup folder matched any node, the first
			// top-level folder is selected.
			if (tFolders.SelectedNode == null && tFolders.Nodes.Count > 0)
				tFolders.SelectedNode = tFolders.Nodes[0];
		}

		private void RefreshFolderHelper(DataTable dt, TreeNode Parent)
		{
			// Top-level folders have a null ParentID. Below that level, children are matched
			// against the parent node's Tag, which holds the parent ID as text.
			foreach (DataRow dr in dt.Select(Parent == null ? "ParentID IS NULL" : "ParentID = '" + Parent.Tag + "'"))
			{
				TreeNode tn = Common.AddNode(ref tFolders, dr["Name"].ToString(), dr["ID"].ToString(), Parent);
				// Keeps the folder already on screen selected across a refresh; the startup flag
				// decides only while CurrentFolder is still empty.
				if ((Guid)dr["ID"] == CurrentFolder || CurrentFolder == Guid.Empty && ConvertEx.ToBool(dr["isStartUpFolder"]))
					tFolders.SelectedNode = tn;
				// Depth-first, so each folder's subfolders are added before its next sibling.
				RefreshFolderHelper(dt, tn);
			}
		}

		/// <summary>
		/// Lists the messages of the folder picked, newest first; the folders that hold outgoing mail show whom each
		/// went to.
		/// </summary>
		private void DisplayEmail()
		{
			// Outbox (2), Sent Items (4) and Drafts (5) hold mail this user wrote, so the first
			// column shows the recipient instead of the sender.
			bool Outgoing = CurrentFolder == Folders[2] || CurrentFolder == Folders[4] || CurrentFolder == Folders[5];
			fgEmail.Cols["Name"].Caption = Outgoing ? "To" : "From";
			// For received mail the sender's name is shown, falling back to the address when the
			// name is null.
			fgEmail.DataSource = Common.Table("SELECT ID, " + (Outgoing ? "ToAddress" : "ISNULL(FromName, FromAddress)") + " AS Name, Subject, [Date] FROM Email WHERE FolderID = @p0 ORDER BY [Date] DESC", CurrentFolder);
		}

		/// <summary>
		/// Sends what the Outbox holds (frmEmailNew calls it once it has put a message there).
		/// </summary>
		public void SendEmail()
		{
			Run(new AsyncSendEmail(cEmail.SendEmail));
		}

		/// <summary>
		/// Runs a send or a receive apart from the window; what it throws is reported as its errors are.
		/// </summary>
		private void Run(AsyncSendEmail Job)
		{
			lblStatus.Text = string.Empty;
			// The delegate itself travels as the async state, so Job_Done can call EndInvoke on
			// the same instance.
			Job.BeginInvoke(new AsyncCallback(Job_Done), Job);
		}

		private void Job_Done(IAsyncResult ar)
		{
			// EndInvoke rethrows whatever the job threw on the worker. The message is routed
			// through cEmail_Complete so it reaches the status label and the main window.
			try
			{
				((AsyncSendEmail)ar.AsyncState).EndInvoke(ar);
			}
			catch (Exception ex)
			{
				cEmail_Complete(this, new SendReceiveEventStatus(false, false, false, ex.Message));
			}
		}

		private void cEmail_Progress(object sender, EmailProgressEventArgs e)
		{
			// Can arrive on the thread running the send or receive, so the controls are touched
			// only through the form's BeginInvoke.
			BeginInvoke(new MethodInvoker(delegate
			{
				// ProgressBar.Value throws outside 0 to 100, so the percentage is clamped first:
				// 120 shows as 100, and -5 shows as 0.
				pbStatus.Value = Math.Max(0, Math.Min(100, e.PercentComplete));
				lblStatus.Text = e.ProgressType;
			}));
		}

		private void cEmail_Complete(object sender, SendReceiveEventStatus e)
		{
			BeginInvoke(new MethodInvoker(delegate
			{
				pbStatus.Value = 0;
				// NUL characters in the error text are turned into spaces before it is displayed.
				lblStatus.Text = e.Successfull ? "Done." : e.ErrorMessage.Replace("\0", " ");
				// On success an empty string is passed to the main window in place of the error
				// text.
				if (MdiParent is frmMain)
					((frmMain)MdiParent).UpdateEmailErrors(e.Successfull ? string.Empty : e.ErrorMessage);
				DisplayEmail();
			}));
		}

		private void cEmail_NewEmail(object sender, NewEmailEventArgs e)
		{
			// The grid reloads only when a new message lands in the folder on screen.
			if (e.FolderID == CurrentFolder)
				BeginInvoke(new MethodInvoker(DisplayEmail));
		}

		/// <summary>
		/// The IDs of the messages selected in the list.
		/// </summary>
		private Array SelectedEmails()
		{
			ArrayList IDs = new ArrayList();
			foreach (C1.Win.C1FlexGrid.Row r in fgEmail.Rows.Selected)
				IDs.Add(fgEmail[r.Index, "ID"]);
			// With nothing selected, the current row is used instead. Row 0 is the header, so the
			// current row must be above it.
			if (IDs.Count == 0 && fgEmail.Row > 0)
				IDs.Add(fgEmail[fgEmail.Row, "ID"]);
			// The array holds boxed Guids, which the callers cast back.
			return IDs.ToArray();
		}

		private void Toolbar_ItemClick(object sender, System.EventArgs e)
		{
			Form frm = null;
			Array IDs = SelectedEmails();

			switch (((DevComponents.DotNetBar.BaseItem)sender).Name)
			{
				case "mnuNew":
					frm = new frmEmailNew(this);
					break;
				case "mnuReply":
					// Reply, reply to all and forward act only on the first selected message.
					if (IDs.Length > 0)
						frm = new frmEmailNew((Guid)IDs.GetValue(0), frmEmailNew.StateTypes.Reply, this);
					break;
				case "mnuReplyToAll":
					if (IDs.Length > 0)
						frm = new frmEmailNew((Guid)IDs.GetValue(0), frmEmailNew.StateTypes.ReplyToAll, this);
					break;
				case "mnuForward":
					if (IDs.Length > 0)
						frm = new frmEmailNew((Guid)IDs.GetValue(0), frmEmailNew.StateTypes.Forward, this);
					break;
				// A permanent delete removes the message's attachments first, in the same batch,
				// and then the message row.
				case "mnuDelete":
					// Deleted mail goes to Deleted Items; what is deleted there is gone.
					foreach (Guid ID in IDs)
						if (CurrentFolder == Folders[3])
							Common.Execute("DELETE FROM EmailAttachments WHERE EmailID = @p0; DELETE FROM Email WHERE ID = @p0", ID);
						else
							Common.Execute("UPDATE Email SET FolderID = @p0, ModifiedByID = @p1 WHERE ID = @p2", Folders[3], User.UserID, ID);
					DisplayEmail();
					break;
				case "mnuMoveTo":
					if (IDs.Length > 0)
					{
						frm = new frmWizardEmailMoveTo(IDs);
						// The list reloads when the wizard closes, however it was closed.
						frm.Closed += delegate { DisplayEmail(); };
					}
					break;
				case "mnuNewFolder":
					// A folder of the user's own (Type 0) becomes the parent of the new one; with
					// a standard folder picked, the new folder goes to the top level.
					if (new frmEmailNewFolder(ConvertEx.ToByte(SQLUtils.Value("EmailFolders", "Type", CurrentFolder)) == 0 ? CurrentFolder.ToString() : null).ShowDialog(this) == DialogResult.OK)
						RefreshFolders();
					break;
				case "mnuSendReceive":
					Run(new AsyncSendEmail(cEmail.SendReceive));
					break;
			}

			if (frm != null)
			{
				// Forms opened here become MDI siblings of this window and are shown without
				// blocking it.
				frm.MdiParent = this.MdiParent;
				frm.Show();
			}
		}

		private void tFolders_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			// The node Tag holds the folder ID as text, set when the tree was filled.
			CurrentFolder = new Guid(e.Node.Tag.ToString());
			DisplayEmail();
		}

		/// <summary>
		/// A draft opens to be finished; any other message opens to be read.
		/// </summary>
		private void fgEmail_DoubleClick(object sender, System.EventArgs e)
		{
			// Row is below 1 on the header row or when no row is current.
			if (fgEmail.Row < 1)
				return;
			Guid ID = (Guid)fgEmail[fgEmail.Row, "ID"];
			Form frm;
			if (CurrentFolder == Folders[5])
				frm = new frmEmailNew(ID, frmEmailNew.StateTypes.Edit, this);
			else
			{
				// Opening a message to read clears its New flag first; drafts are opened for
				// editing and left as they are.
				Common.Execute("UPDATE Email SET New = 0 WHERE ID = @p0", ID);
				frm = new frmEmailView(ID, this);
			}
			frm.MdiParent = this.MdiParent;
			frm.Show();
		}

		private void frmEmail_Load(object sender, System.EventArgs e)
		{
			// Restores the position saved by frmEmail_Closed.
			WindowLayout.SetWindowLocation(this);
			WindowLayout.SetIcons(this);
		}

		private void frmEmail_Closed(object sender, System.EventArgs e)
		{
			WindowLayout.SaveWindowLocation(this);
		}
	}
}
