/*
 * A dialog for adding or editing one row of the UserEmailSettingRules table. The To, From, CC and
 * Body boxes, and their "Not" counterparts, are bound to that row through dataBinding. The Move To
 * tab offers four radio choices: no move, a mail folder, a person or company, or a project. Each
 * choice enables its own group box, which is filled from a folder tree or a search grid. When
 * editing, the constructor restores the saved destination into the matching control. On save,
 * ValidateRecord clears all three destination fields, writes the one for the checked option, and
 * then calls Update.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Caltanex;
using Caltanex.SQL;
using C1.Win.C1FlexGrid;
using C1.Win.C1FlexGrid.Util.BaseControls;
using System.Windows.Forms;

namespace Evolution
{
	/// <summary>
	/// Both constructors pass an InitialState to the base dialog, either AddEdit or AddNew. Saving
	/// goes through the ValidateRecord override below.
	/// </summary>
	public class frmAddEmailRule : Evolution.Windows.frmDefaultDialog
    {
        private System.Windows.Forms.Label label2;
        private XPTabControl tabs;
        private Caltanex.Panel pnlContains;
        private Caltanex.Panel pnlDoesNotContain;
        /// <summary>
        /// textBoxEx1 to textBoxEx8 are bound in InitializeComponent to To, From, CC, Body, NotTo,
        /// NotFrom, NotCC and NotBody, so they have no code of their own.
        /// </summary>
        private TextBoxEx textBoxEx1;
        private TextBoxEx textBoxEx2;
        private TextBoxEx textBoxEx3;
        private TextBoxEx textBoxEx4;
        private TextBoxEx textBoxEx5;
        private TextBoxEx textBoxEx6;
        private TextBoxEx textBoxEx7;
        private TextBoxEx textBoxEx8;
        private Caltanex.Panel pnlMoveTo;
        private RadioButton optProject;
        private GroupBoxXP gbProject;
        /// <summary>
        /// Grid columns are ID (hidden), theName, DueDate and type (hidden). Project rows get a
        /// Type of 3.
        /// </summary>
        private C1FlexGrid fgProjects;
        private TextBoxEx txtFindProject;
        private HiButton btnProjectSearch;
        private RadioButton optMemberPerson;
        private RadioButton optMailFolder;
        private GroupBoxXP gbPerson;
        /// <summary>
        /// Holds both person rows (Type 2) and company rows (Type 1) in one list. The hidden ID
        /// column carries the key that ValidateRecord saves.
        /// </summary>
        private C1FlexGrid fgList;
        private TextBoxEx txtFind;
        private HiButton btnSearch;
        private GroupBoxXP gbMailFolder;
        /// <summary>
        /// Each node's Tag holds its folder ID as a string. Both ValidateRecord and
        /// btnFolderNew_Click read it back from there.
        /// </summary>
        private TreeView tFolders;
        private HiButton btnFolderNew;
        private RadioButton optNoMove;
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Opens an existing rule. The three destination checks are an else-if chain, so
        /// MoveToFolderID wins over MoveToMemberID, which wins over MoveToProjectID. Only the first
        /// non-null field is restored, and if none is set the designer default "Do Not Move" stays
        /// checked.
        /// </summary>
        public frmAddEmailRule(Guid ID) :  base( InitialStates.AddEdit, false, false )
        {
            InitializeComponent();

            DataRow dr = null;
            string type = "";
            this.ID = ID;

            dataBinding.ID = ID;
            if (!Validation.Null(dataBinding["MoveToFolderID"]))
            {
                this.optMailFolder.Checked = true;
                this.gbMailFolder.Enabled = true;
                // The cast requires the stored value to be a Guid. Passing it lets the tree select
                // the saved folder while it is being built.
                RefreshFolders((Guid)dataBinding["MoveToFolderID"]);
            }
            else if (!Validation.Null(dataBinding["MoveToMemberID"]))
            {
                this.optMemberPerson.Checked = true;
                this.gbPerson.Enabled = true;
                // The tree is still filled here so the user can switch to Mail Folder without
                // reopening the dialog.
                RefreshFolders();

                // First, check to see if it's a person
                using (DataTable dt = Caltanex.SQL.Utils.DataTable("SELECT MemberPersons.ID, MemberPersons.Name, MemberPersons.Email, Members.MemberType, Members.Name AS Company FROM MemberPersons LEFT OUTER JOIN Members ON MemberPersons.MemberID = Members.ID WHERE (MemberPersons.ID = '" + dataBinding["MoveToMemberID"] + "') AND (Members.Individual = 0)", con))
                {
                    // The lookup first tries a person whose member has Individual = 0. Only when
                    // no such row comes back does the else branch look for a company with that ID.
                    if (dt.Rows.Count > 0)
                    {
                        dr = dt.Rows[0];
                        Row r = this.fgList.Rows.Add();
                        r["theName"] = dr["Name"];
                        r["Email"] = dr["Email"];
                        // Values 1 to 7 map to labels. Any other value matches no case, so type
                        // keeps its earlier content, which is empty at this point.
                        switch (ConvertEx.ToByte(dr["MemberType"]))
                        {
                            case (byte)1:
                                type = "Supplier";
                                break;
                            case (byte)2:
                                type = "Manufacturer";
                                break;
                            case (byte)3:
                                type = "Dealer";
                                break;
                            case (byte)4:
                                type = "Customer";
                                break;
                            case (byte)5:
                                type = "Lead";
                                break;
                            case (byte)6:
                                type = "Contact";
                                break;
                            case (byte)7:
                                type = "Personal Contact";
                                break;
                        }
                        // For example, MemberType 4 gives "Customer - " followed by the member's
                        // company name.
                        r["Company"] = type + " - " + dr["Company"].ToString();
                        r["ID"] = dr["ID"];
                        r["Type"] = (byte)2;
                        // Pre-selecting the restored row means ValidateRecord finds a selection if
                        // the user saves without searching again.
                        r.Selected = true;
                    }
                    else
                    {
                        // Check for a company
                        using (DataTable dt2 = SQLUtils.DataTable("SELECT ID, Name, Email, MemberType FROM Members WHERE (ID = '" + dataBinding["MoveToMemberID"] + "') AND ((MemberType <> 7) OR (MemberType = 7 AND OwnerID = '" + User.UserID + "'))"))
                        {
                            if (dt2.Rows.Count > 0)
                            {
                                dr = dt2.Rows[0];
                                Row r = this.fgList.Rows.Add();
                                r["theName"] = dr["Name"];
                                r["Email"] = dr["Email"];
                                switch (ConvertEx.ToByte(dr["MemberType"]))
                                {
                                    case (byte)1:
                                        type = "Supplier";
                                        break;
                                    case (byte)2:
                                        type = "Manufacturer";
                                        break;
                                    case (byte)3:
                                        type = "Dealer";
                                        break;
                                    case (byte)4:
                                        type = "Customer";
                                        break;
                                    case (byte)5:
                                        type = "Lead";
                                        break;
                                    case (byte)6:
                                        type = "Contact";
                                        break;
                                    case (byte)7:
                                        type = "Personal Contact";
                                        break;
                                }
                                // For a company row, the Company column repeats the member's own
                                // Name, because there is no separate company join.
                                r["Company"] = type + " - " + dr["Name"].ToString();
                                r["ID"] = dr["ID"];
                                r["Type"] = (byte)1;
                                r.Selected = true;
                            }
                        }
                    }
                }
            }
            else if (!Validation.Null(dataBinding["MoveToProjectID"]))
            {
                this.optProject.Checked = true;
                this.gbProject.Enabled = true;
                RefreshFolders();

                using (DataTable dt = Caltanex.SQL.Utils.DataTable("SELECT ID, Name, EndDate FROM Projects WHERE ID = '" + dataBinding["MoveToProjectID"] + "'", con))
                {
                    if (dt.Rows.Count > 0)
                    {
                        dr = dt.Rows[0];
                        Row r = this.fgProjects.Rows.Add();
                        r["theName"] = dr["Name"];
                        // EndDate is shown with abbreviated month, day without padding and a
                        // two-digit year, the same format the search fills in.
                        r["DueDate"] = ConvertEx.ToDate(dr["EndDate"]).ToString("MMM/d/yy");
                        r["ID"] = dr["ID"];
                        r["Type"] = (byte)3;
                        r.Selected = true;
                    }
                }
            }
        }
        
		/// <summary>
		/// Creates a blank rule for the given email account, stamped with the current user as
		/// ModifiedByID. The form's ID is read back from dataBinding after AddNew, so AddNew must
		/// run first.
		/// </summary>
		public frmAddEmailRule(Guid EmailAccountID, bool isNew) :  base( InitialStates.AddNew, false, false )
        {

            InitializeComponent();

            dataBinding.AddNew( new FieldValuePair( "UserEmailID", EmailAccountID ), new FieldValuePair( "ModifiedByID", User.UserID ) );
            this.ID = (Guid)dataBinding.ID;
            RefreshFolders();
        }
        
		/// <summary>
		/// Standard designer disposal of the component container, followed by the base dialog's own
		/// cleanup.
		/// </summary>
		protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if( components != null )
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Copies the chosen destination into its field before saving, and returns false to keep
        /// the dialog open when nothing is picked. When "Do Not Move" is checked, every destination
        /// field is left empty.
        /// </summary>
        protected override bool ValidateRecord()
        {
            // All three destinations are cleared before one is written. This way, a rule changed
            // from a project to a folder does not keep its old project ID.
            dataBinding["MoveToFolderID"] = DBNull.Value;
            dataBinding["MoveToMemberID"] = DBNull.Value;
            dataBinding["MoveToProjectID"] = DBNull.Value;
            if (optMailFolder.Checked)
            {
                if (tFolders.SelectedNode == null)
                {
                    // Switching to the Move To tab before the message shows the user where the
                    // missing choice is.
                    tabs.SelectedTab = pnlMoveTo;
                    MessageBox.Show(this, "You must select a folder before you can save this rule.");
                    return false;
                }
                else
                {
                    // This stores the node's Tag, the folder ID string set by RefreshFolderHelper.
                    dataBinding["MoveToFolderID"] = tFolders.SelectedNode.Tag;
                }
            }
            else if (optMemberPerson.Checked)
            {
                if (fgList.Rows.Selected.Count == 0)
                {
                    tabs.SelectedTab = pnlMoveTo;
                    MessageBox.Show(this, "You must select a Contact before you can save this rule.");
                    return false;
                }
                else
                {
                    dataBinding["MoveToMemberID"] = Common.FGID(ref fgList);
                }
            }
            else if (optProject.Checked)
            {
                if (fgProjects.Rows.Selected.Count == 0)
                {
                    tabs.SelectedTab = pnlMoveTo;
                    MessageBox.Show(this, "You must select a Project before you can save this rule.");
                    return false;
                }
                else
                {
                    dataBinding["MoveToProjectID"] = Common.FGID(ref fgProjects);
                }
            }

            // When every check passes, the result of Update becomes the validation result.
            return dataBinding.Update();
        }

        /// <summary>
        /// Rebuilds the tree with nothing selected. Guid.Empty is the "no selection" marker tested
        /// in RefreshFolderHelper.
        /// </summary>
        private void RefreshFolders()
        {
            RefreshFolders(Guid.Empty);
        }

        /// <summary>
        /// Clears the tree and loads all of the current user's folders in one query. It then builds
        /// the tree from that single table, starting at the root level.
        /// </summary>
        private void RefreshFolders(Guid CurrentlySelected)
        {
            this.tFolders.Nodes.Clear();

            using (DataTable dt = Caltanex.SQL.Utils.DataTable("SELECT ID, UserID, ParentID, Name, Description, isStartUpFolder, Type FROM EmailFolders WHERE (UserID = '" + User.UserID + "') ORDER BY Name", con))
            {
                RefreshFolderHelper(null, dt, CurrentlySelected);
            }
        }

        /// <summary>
        /// Adds every row whose ParentID matches the given parent, sorted by Name, then recurses
        /// into each new node. The recursion depth equals the folder nesting depth. A folder whose
        /// parent is not in the table is never reached and so never shown.
        /// </summary>
        private void RefreshFolderHelper(TreeNode Parent, DataTable dt, Guid CurrentlySelected)
        {
            //Get any/all children
            DataRow[] rows;
            TreeNode tn = null;
            if (Parent == null)
            {
                rows = dt.Select("ParentID IS NULL", "Name");
            }
            else
            {
                // Children are matched by comparing ParentID with the parent node's Tag string,
                // the ID that AddNode stored for it.
                rows = dt.Select("ParentID = '" + (string)Parent.Tag + "'", "Name");
            }

            foreach (DataRow dr in rows)
            {
                tn = Common.AddNode(ref this.tFolders, dr["Name"].ToString(), dr["ID"].ToString(), Parent);
                // Folder Types 0 to 5 each pick one icon for both normal and selected state. Any
                // other Type keeps the tree's default image.
                switch (ConvertEx.ToByte(dr["Type"]))
                {
                    case (byte)0:
                        tn.ImageIndex = 2;
                        tn.SelectedImageIndex = 2;
                        break;
                    case (byte)1:
                        tn.ImageIndex = 0;
                        tn.SelectedImageIndex = 0;
                        break;
                    case (byte)2:
                        tn.ImageIndex = 5;
                        tn.SelectedImageIndex = 5;
                        break;
                    case (byte)3:
                        tn.ImageIndex = 3;
                        tn.SelectedImageIndex = 3;
                        break;
                    case (byte)4:
                        tn.ImageIndex = 1;
                        tn.SelectedImageIndex = 1;
                        break;
                    case (byte)5:
                        tn.ImageIndex = 4;
                        tn.SelectedImageIndex = 4;
                        break;
                }

                // The Guid.Empty check skips selection entirely when no folder is being restored.
                // It also keeps the Guid cast from being evaluated in that case.
                if (CurrentlySelected != Guid.Empty && CurrentlySelected == (Guid)dr["ID"])
                {
                    this.tFolders.SelectedNode = tn;
                }

                // The recursion runs after the node is added so its children attach beneath it.
                // For example, with A containing B, B is created inside the call made for A.
                RefreshFolderHelper(tn, dt, CurrentlySelected);
            }
        }

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
        private void InitializeComponent()
        {
            this.label2 = new System.Windows.Forms.Label();
            this.tabs = new Caltanex.XPTabControl();
            this.pnlContains = new Caltanex.Panel();
            this.textBoxEx1 = new Caltanex.TextBoxEx();
            this.textBoxEx2 = new Caltanex.TextBoxEx();
            this.textBoxEx3 = new Caltanex.TextBoxEx();
            this.textBoxEx7 = new Caltanex.TextBoxEx();
            this.pnlDoesNotContain = new Caltanex.Panel();
            this.textBoxEx8 = new Caltanex.TextBoxEx();
            this.textBoxEx4 = new Caltanex.TextBoxEx();
            this.textBoxEx5 = new Caltanex.TextBoxEx();
            this.textBoxEx6 = new Caltanex.TextBoxEx();
            this.pnlMoveTo = new Caltanex.Panel();
            this.optProject = new System.Windows.Forms.RadioButton();
            this.gbProject = new Caltanex.GroupBoxXP();
            this.fgProjects = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.txtFindProject = new Caltanex.TextBoxEx();
            this.btnProjectSearch = new Caltanex.HiButton();
            this.optMemberPerson = new System.Windows.Forms.RadioButton();
            this.optMailFolder = new System.Windows.Forms.RadioButton();
            this.gbPerson = new Caltanex.GroupBoxXP();
            this.fgList = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.txtFind = new Caltanex.TextBoxEx();
            this.btnSearch = new Caltanex.HiButton();
            this.gbMailFolder = new Caltanex.GroupBoxXP();
            this.tFolders = new System.Windows.Forms.TreeView();
            this.btnFolderNew = new Caltanex.HiButton();
            this.optNoMove = new System.Windows.Forms.RadioButton();
            this.tabs.SuspendLayout();
            this.pnlContains.SuspendLayout();
            this.pnlDoesNotContain.SuspendLayout();
            this.pnlMoveTo.SuspendLayout();
            this.gbProject.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgProjects)).BeginInit();
            this.gbPerson.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgList)).BeginInit();
            this.gbMailFolder.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnHistory
            // 
            this.btnHistory.Location = new System.Drawing.Point(3, 482);
            this.btnHistory.Name = "btnHistory";
            this.btnHistory.Size = new System.Drawing.Size(80, 42);
            this.btnHistory.Visible = false;
            // 
            // lblSeparator
            // 
            this.lblSeparator.Location = new System.Drawing.Point(-2, 477);
            this.lblSeparator.Name = "lblSeparator";
            this.lblSeparator.Size = new System.Drawing.Size(451, 1);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(277, 483);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(74, 42);
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new System.Drawing.Point(277, 483);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(74, 42);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(353, 483);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(74, 42);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(353, 483);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(74, 42);
            // 
            // chkPrint
            // 
            this.chkPrint.Location = new System.Drawing.Point(223, 491);
            this.chkPrint.Name = "chkPrint";
            this.chkPrint.Size = new System.Drawing.Size(52, 26);
            // 
            // dataBinding
            // 
            this.dataBinding.Table = "UserEmailSettingRules";
            this.dataBinding.TimeStampField = "Modified";
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            this.label2.BackColor = System.Drawing.SystemColors.Info;
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label2.ForeColor = System.Drawing.SystemColors.InfoText;
            this.label2.Location = new System.Drawing.Point(5, 483);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(265, 42);
            this.label2.TabIndex = 147;
            this.label2.Text = "Tip: If you wish to have multiple matches you can use |AND| (with the |s) to separ" +
    "ate items and indicate multiple criteria.";
            // 
            // tabs
            // 
            this.tabs.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.tabs.Controls.Add(this.pnlContains);
            this.tabs.Controls.Add(this.pnlDoesNotContain);
            this.tabs.Controls.Add(this.pnlMoveTo);
            this.tabs.FixedTabSize = new System.Drawing.Size(48, 16);
            this.tabs.Location = new System.Drawing.Point(0, 0);
            this.tabs.Name = "tabs";
            this.tabs.SelectedTab = this.pnlContains;
            this.tabs.Size = new System.Drawing.Size(429, 480);
            this.tabs.TabIndex = 148;
            this.tabs.TabPages.AddRange(new Caltanex.Panel[] {
            this.pnlContains,
            this.pnlDoesNotContain,
            this.pnlMoveTo});
            // 
            // pnlContains
            // 
            this.pnlContains.Controls.Add(this.textBoxEx1);
            this.pnlContains.Controls.Add(this.textBoxEx2);
            this.pnlContains.Controls.Add(this.textBoxEx3);
            this.pnlContains.Controls.Add(this.textBoxEx7);
            this.pnlContains.Location = new System.Drawing.Point(2, 18);
            this.pnlContains.Name = "pnlContains";
            this.pnlContains.Size = new System.Drawing.Size(425, 460);
            this.pnlContains.TabIndex = 0;
            this.pnlContains.Text = "Contains";
            this.pnlContains.ThemeAware = true;
            // 
            // textBoxEx1
            // 
            this.textBoxEx1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxEx1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxEx1.Caption = "To";
            this.textBoxEx1.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.dataBinding.SetControlProperty(this.textBoxEx1, "Text");
            this.dataBinding.SetDataField(this.textBoxEx1, "To");
            this.textBoxEx1.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.textBoxEx1.Location = new System.Drawing.Point(32, 6);
            this.textBoxEx1.Name = "textBoxEx1";
            this.textBoxEx1.Size = new System.Drawing.Size(389, 24);
            this.textBoxEx1.TabIndex = 109;
            this.textBoxEx1.Text = "";
            // 
            // textBoxEx2
            // 
            this.textBoxEx2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxEx2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxEx2.Caption = "From";
            this.textBoxEx2.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.dataBinding.SetControlProperty(this.textBoxEx2, "Text");
            this.dataBinding.SetDataField(this.textBoxEx2, "From");
            this.textBoxEx2.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.textBoxEx2.Location = new System.Drawing.Point(32, 33);
            this.textBoxEx2.Name = "textBoxEx2";
            this.textBoxEx2.Size = new System.Drawing.Size(389, 24);
            this.textBoxEx2.TabIndex = 108;
            this.textBoxEx2.Text = "";
            // 
            // textBoxEx3
            // 
            this.textBoxEx3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxEx3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxEx3.Caption = "CC";
            this.textBoxEx3.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.dataBinding.SetControlProperty(this.textBoxEx3, "Text");
            this.dataBinding.SetDataField(this.textBoxEx3, "CC");
            this.textBoxEx3.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.textBoxEx3.Location = new System.Drawing.Point(32, 61);
            this.textBoxEx3.Name = "textBoxEx3";
            this.textBoxEx3.Size = new System.Drawing.Size(389, 24);
            this.textBoxEx3.TabIndex = 107;
            this.textBoxEx3.Text = "";
            // 
            // textBoxEx7
            // 
            this.textBoxEx7.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxEx7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxEx7.Caption = "Body";
            this.textBoxEx7.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.dataBinding.SetControlProperty(this.textBoxEx7, "Text");
            this.dataBinding.SetDataField(this.textBoxEx7, "Body");
            this.textBoxEx7.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.textBoxEx7.Location = new System.Drawing.Point(32, 90);
            this.textBoxEx7.Multiline = true;
            this.textBoxEx7.Name = "textBoxEx7";
            this.textBoxEx7.Size = new System.Drawing.Size(389, 136);
            this.textBoxEx7.TabIndex = 107;
            this.textBoxEx7.Text = "";
            // 
            // pnlDoesNotContain
            // 
            this.pnlDoesNotContain.Controls.Add(this.textBoxEx8);
            this.pnlDoesNotContain.Controls.Add(this.textBoxEx4);
            this.pnlDoesNotContain.Controls.Add(this.textBoxEx5);
            this.pnlDoesNotContain.Controls.Add(this.textBoxEx6);
            this.pnlDoesNotContain.Location = new System.Drawing.Point(2, 18);
            this.pnlDoesNotContain.Name = "pnlDoesNotContain";
            this.pnlDoesNotContain.Size = new System.Drawing.Size(425, 460);
            this.pnlDoesNotContain.TabIndex = 1;
            this.pnlDoesNotContain.Text = "Does Not Contain";
            this.pnlDoesNotContain.ThemeAware = true;
            // 
            // textBoxEx8
            // 
            this.textBoxEx8.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxEx8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxEx8.Caption = "Body";
            this.textBoxEx8.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.dataBinding.SetControlProperty(this.textBoxEx8, "Text");
            this.dataBinding.SetDataField(this.textBoxEx8, "NotBody");
            this.textBoxEx8.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.textBoxEx8.Location = new System.Drawing.Point(32, 88);
            this.textBoxEx8.Multiline = true;
            this.textBoxEx8.Name = "textBoxEx8";
            this.textBoxEx8.Size = new System.Drawing.Size(389, 137);
            this.textBoxEx8.TabIndex = 113;
            this.textBoxEx8.Text = "";
            // 
            // textBoxEx4
            // 
            this.textBoxEx4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxEx4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxEx4.Caption = "To";
            this.textBoxEx4.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.dataBinding.SetControlProperty(this.textBoxEx4, "Text");
            this.dataBinding.SetDataField(this.textBoxEx4, "NotTo");
            this.textBoxEx4.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.textBoxEx4.Location = new System.Drawing.Point(32, 6);
            this.textBoxEx4.Name = "textBoxEx4";
            this.textBoxEx4.Size = new System.Drawing.Size(389, 24);
            this.textBoxEx4.TabIndex = 112;
            this.textBoxEx4.Text = "";
            // 
            // textBoxEx5
            // 
            this.textBoxEx5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxEx5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxEx5.Caption = "From";
            this.textBoxEx5.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.dataBinding.SetControlProperty(this.textBoxEx5, "Text");
            this.dataBinding.SetDataField(this.textBoxEx5, "NotFrom");
            this.textBoxEx5.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.textBoxEx5.Location = new System.Drawing.Point(32, 32);
            this.textBoxEx5.Name = "textBoxEx5";
            this.textBoxEx5.Size = new System.Drawing.Size(389, 24);
            this.textBoxEx5.TabIndex = 111;
            this.textBoxEx5.Text = "";
            // 
            // textBoxEx6
            // 
            this.textBoxEx6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxEx6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxEx6.Caption = "CC";
            this.textBoxEx6.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.dataBinding.SetControlProperty(this.textBoxEx6, "Text");
            this.dataBinding.SetDataField(this.textBoxEx6, "NotCC");
            this.textBoxEx6.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.textBoxEx6.Location = new System.Drawing.Point(32, 60);
            this.textBoxEx6.Name = "textBoxEx6";
            this.textBoxEx6.Size = new System.Drawing.Size(389, 24);
            this.textBoxEx6.TabIndex = 110;
            this.textBoxEx6.Text = "";
            // 
            // pnlMoveTo
            // 
            this.pnlMoveTo.Controls.Add(this.optProject);
            this.pnlMoveTo.Controls.Add(this.gbProject);
            this.pnlMoveTo.Controls.Add(this.optMemberPerson);
            this.pnlMoveTo.Controls.Add(this.optMailFolder);
            this.pnlMoveTo.Controls.Add(this.gbPerson);
            this.pnlMoveTo.Controls.Add(this.gbMailFolder);
            this.pnlMoveTo.Controls.Add(this.optNoMove);
            this.pnlMoveTo.Location = new System.Drawing.Point(2, 18);
            this.pnlMoveTo.Name = "pnlMoveTo";
            this.pnlMoveTo.Size = new System.Drawing.Size(425, 460);
            this.pnlMoveTo.TabIndex = 2;
            this.pnlMoveTo.Text = "Move To";
            this.pnlMoveTo.ThemeAware = true;
            // 
            // optProject
            // 
            this.optProject.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.optProject.BackColor = System.Drawing.Color.Transparent;
            this.optProject.Location = new System.Drawing.Point(16, 308);
            this.optProject.Name = "optProject";
            this.optProject.Size = new System.Drawing.Size(65, 18);
            this.optProject.TabIndex = 77;
            this.optProject.Text = "Project";
            this.optProject.Click += new System.EventHandler(this.optProject_Click);
            // 
            // gbProject
            // 
            this.gbProject.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbProject.BackColor = System.Drawing.Color.Transparent;
            this.gbProject.Controls.Add(this.fgProjects);
            this.gbProject.Controls.Add(this.txtFindProject);
            this.gbProject.Controls.Add(this.btnProjectSearch);
            this.gbProject.Enabled = false;
            this.gbProject.Location = new System.Drawing.Point(5, 310);
            this.gbProject.Name = "gbProject";
            this.gbProject.Size = new System.Drawing.Size(415, 147);
            this.gbProject.TabIndex = 76;
            this.gbProject.TabStop = false;
            // 
            // fgProjects
            // 
            this.fgProjects.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.fgProjects.AllowEditing = false;
            this.fgProjects.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
            this.fgProjects.BackColor = System.Drawing.SystemColors.Window;
            this.fgProjects.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            this.fgProjects.ColumnInfo = "5,1,0,0,0,90,Columns:0{Width:17;}\t1{Width:23;Name:\"ID\";Caption:\"ID\";Visible:False;D" +
    "ataType:System.Guid;}\t2{Width:56;Name:\"theName\";Caption:\"Name\";DataType:System.Str" +
    "ing;TextAlign:LeftCenter;}\t3{Width:55;Name:\"DueDate\";Caption:\"DueDate\";DataType:System" +
    ".String;Format:\"MMM/d/yy\";TextAlign:LeftCenter;}\t4{Width:33;Name:\"type\";Caption:\"Type" +
    "\";Visible:False;DataType:System.Byte;}\t";
            this.fgProjects.ExtendLastCol = true;
            this.fgProjects.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.fgProjects.ForeColor = System.Drawing.SystemColors.WindowText;
            this.fgProjects.Location = new System.Drawing.Point(7, 53);
            this.fgProjects.Name = "fgProjects";
            this.fgProjects.Rows.Count = 1;
            this.fgProjects.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.fgProjects.Size = new System.Drawing.Size(404, 87);
            this.fgProjects.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Normal{Font:Tahoma, 8.25pt;}\tAlternate{BackColor:Gainsboro;}\tFixed{BackColor:" +
    "Control;ForeColor:ControlText;Border:Flat,1,ControlDark,Both;}\tHighlight{BackCol" +
    "or:Highlight;ForeColor:HighlightText;}\tSearch{BackColor:Highlight;ForeColor:High" +
    "lightText;}\tFrozen{BackColor:Beige;}\tEmptyArea{BackColor:AppWorkspace;Border:Fla" +
    "t,1,ControlDarkDark,Both;}\tGrandTotal{BackColor:Black;ForeColor:White;}\tSubtota" +
    "l0{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal1{BackColor:ControlDarkDa" +
    "rk;ForeColor:White;}\tSubtotal2{BackColor:ControlDarkDark;ForeColor:White;}\tSubt" +
    "otal3{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal4{BackColor:ControlDar" +
    "kDark;ForeColor:White;}\tSubtotal5{BackColor:ControlDarkDark;ForeColor:White;}\t");
            this.fgProjects.TabIndex = 35;
            // 
            // txtFindProject
            // 
            this.txtFindProject.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtFindProject.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.txtFindProject.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.txtFindProject.Location = new System.Drawing.Point(7, 23);
            this.txtFindProject.Name = "txtFindProject";
            this.txtFindProject.Size = new System.Drawing.Size(280, 24);
            this.txtFindProject.TabIndex = 34;
            this.txtFindProject.Text = "";
            // 
            // btnProjectSearch
            // 
            this.btnProjectSearch.Location = new System.Drawing.Point(292, 24);
            this.btnProjectSearch.Name = "btnProjectSearch";
            this.btnProjectSearch.Size = new System.Drawing.Size(23, 23);
            this.btnProjectSearch.TabIndex = 32;
            this.btnProjectSearch.Tag = "Search16";
            this.btnProjectSearch.Click += new System.EventHandler(this.btnProjectSearch_Click);
            // 
            // optMemberPerson
            // 
            this.optMemberPerson.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.optMemberPerson.BackColor = System.Drawing.Color.Transparent;
            this.optMemberPerson.Location = new System.Drawing.Point(16, 136);
            this.optMemberPerson.Name = "optMemberPerson";
            this.optMemberPerson.Size = new System.Drawing.Size(110, 18);
            this.optMemberPerson.TabIndex = 75;
            this.optMemberPerson.Text = "Person/Company";
            this.optMemberPerson.Click += new System.EventHandler(this.optMemberPerson_Click);
            // 
            // optMailFolder
            // 
            this.optMailFolder.BackColor = System.Drawing.Color.Transparent;
            this.optMailFolder.Location = new System.Drawing.Point(16, 22);
            this.optMailFolder.Name = "optMailFolder";
            this.optMailFolder.Size = new System.Drawing.Size(79, 18);
            this.optMailFolder.TabIndex = 74;
            this.optMailFolder.Text = "Mail Folder";
            this.optMailFolder.Click += new System.EventHandler(this.optMailFolder_Click);
            // 
            // gbPerson
            // 
            this.gbPerson.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbPerson.BackColor = System.Drawing.Color.Transparent;
            this.gbPerson.Controls.Add(this.fgList);
            this.gbPerson.Controls.Add(this.txtFind);
            this.gbPerson.Controls.Add(this.btnSearch);
            this.gbPerson.Enabled = false;
            this.gbPerson.Location = new System.Drawing.Point(5, 138);
            this.gbPerson.Name = "gbPerson";
            this.gbPerson.Size = new System.Drawing.Size(415, 167);
            this.gbPerson.TabIndex = 73;
            this.gbPerson.TabStop = false;
            // 
            // fgList
            // 
            this.fgList.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.fgList.AllowEditing = false;
            this.fgList.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
            this.fgList.BackColor = System.Drawing.SystemColors.Window;
            this.fgList.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            this.fgList.ColumnInfo = "6,1,0,0,0,90,Columns:0{Width:17;}\t1{Width:23;Name:\"ID\";Caption:\"ID\";Visible:False;D" +
    "ataType:System.Guid;}\t2{Width:116;Name:\"theName\";Caption:\"Name\";DataType:System.S" +
    "tring;TextAlign:LeftCenter;}\t3{Width:80;Name:\"Email\";Caption:\"Email\";DataType:Syst" +
    "em.String;TextAlign:LeftCenter;}\t4{Width:58;Name:\"Company\";Caption:\"Company\";DataT" +
    "ype:System.String;TextAlign:LeftCenter;}\t5{Width:73;Name:\"type\";Caption:\"Type\";Visi" +
    "ble:False;DataType:System.Byte;}\t";
            this.fgList.ExtendLastCol = true;
            this.fgList.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.fgList.ForeColor = System.Drawing.SystemColors.WindowText;
            this.fgList.Location = new System.Drawing.Point(8, 51);
            this.fgList.Name = "fgList";
            this.fgList.Rows.Count = 1;
            this.fgList.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.fgList.Size = new System.Drawing.Size(404, 105);
            this.fgList.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Normal{Font:Tahoma, 8.25pt;}\tAlternate{BackColor:Gainsboro;}\tFixed{BackColor:" +
    "Control;ForeColor:ControlText;Border:Flat,1,ControlDark,Both;}\tHighlight{BackCol" +
    "or:Highlight;ForeColor:HighlightText;}\tSearch{BackColor:Highlight;ForeColor:High" +
    "lightText;}\tFrozen{BackColor:Beige;}\tEmptyArea{BackColor:AppWorkspace;Border:Fla" +
    "t,1,ControlDarkDark,Both;}\tGrandTotal{BackColor:Black;ForeColor:White;}\tSubtota" +
    "l0{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal1{BackColor:ControlDarkDa" +
    "rk;ForeColor:White;}\tSubtotal2{BackColor:ControlDarkDark;ForeColor:White;}\tSubt" +
    "otal3{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal4{BackColor:ControlDar" +
    "kDark;ForeColor:White;}\tSubtotal5{BackColor:ControlDarkDark;ForeColor:White;}\t");
            this.fgList.TabIndex = 34;
            // 
            // txtFind
            // 
            this.txtFind.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtFind.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.txtFind.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.txtFind.Location = new System.Drawing.Point(7, 23);
            this.txtFind.Name = "txtFind";
            this.txtFind.Size = new System.Drawing.Size(280, 24);
            this.txtFind.TabIndex = 0;
            this.txtFind.Text = "";
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(292, 24);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(23, 23);
            this.btnSearch.TabIndex = 32;
            this.btnSearch.Tag = "Search16";
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // gbMailFolder
            // 
            this.gbMailFolder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbMailFolder.BackColor = System.Drawing.Color.Transparent;
            this.gbMailFolder.Controls.Add(this.tFolders);
            this.gbMailFolder.Controls.Add(this.btnFolderNew);
            this.gbMailFolder.Enabled = false;
            this.gbMailFolder.Location = new System.Drawing.Point(5, 24);
            this.gbMailFolder.Name = "gbMailFolder";
            this.gbMailFolder.Size = new System.Drawing.Size(415, 111);
            this.gbMailFolder.TabIndex = 72;
            this.gbMailFolder.TabStop = false;
            // 
            // tFolders
            // 
            this.tFolders.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tFolders.HideSelection = false;
            this.tFolders.ImageIndex = -1;
            this.tFolders.Location = new System.Drawing.Point(7, 17);
            this.tFolders.Name = "tFolders";
            this.tFolders.SelectedImageIndex = -1;
            this.tFolders.Size = new System.Drawing.Size(308, 87);
            this.tFolders.TabIndex = 6;
            // 
            // btnFolderNew
            // 
            this.btnFolderNew.Location = new System.Drawing.Point(320, 21);
            this.btnFolderNew.Name = "btnFolderNew";
            this.btnFolderNew.Size = new System.Drawing.Size(84, 23);
            this.btnFolderNew.TabIndex = 5;
            this.btnFolderNew.Text = "New Folder...";
            this.btnFolderNew.Click += new System.EventHandler(this.btnFolderNew_Click);
            // 
            // optNoMove
            // 
            this.optNoMove.BackColor = System.Drawing.Color.Transparent;
            this.optNoMove.Checked = true;
            this.optNoMove.Location = new System.Drawing.Point(16, 4);
            this.optNoMove.Name = "optNoMove";
            this.optNoMove.Size = new System.Drawing.Size(235, 18);
            this.optNoMove.TabIndex = 74;
            this.optNoMove.TabStop = true;
            this.optNoMove.Text = "Do Not Move Email (Leave in Inbox)";
            // 
            // frmAddEmailRule
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
            this.ClientSize = new System.Drawing.Size(429, 527);
            this.Controls.Add(this.tabs);
            this.Controls.Add(this.label2);
            this.Name = "frmAddEmailRule";
            this.Text = "Add/Edit Email Rule";
            this.Controls.SetChildIndex(this.chkPrint, 0);
            this.Controls.SetChildIndex(this.lblSeparator, 0);
            this.Controls.SetChildIndex(this.btnSave, 0);
            this.Controls.SetChildIndex(this.btnPrint, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.btnClose, 0);
            this.Controls.SetChildIndex(this.btnHistory, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.tabs, 0);
            this.tabs.ResumeLayout(false);
            this.pnlContains.ResumeLayout(false);
            this.pnlDoesNotContain.ResumeLayout(false);
            this.pnlMoveTo.ResumeLayout(false);
            this.gbProject.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fgProjects)).EndInit();
            this.gbPerson.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fgList)).EndInit();
            this.gbMailFolder.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Opens the new-folder dialog, rebuilding the tree only when that dialog returns OK.
        /// </summary>
        private void btnFolderNew_Click(object sender, System.EventArgs e)
        {
            frmEmailNewFolder frm = null;

            if (this.tFolders.SelectedNode != null)
            {
                // The selected folder's Type is looked up by its ID. Only a Type 0 folder is
                // passed as the parent. Any other type, or no selection, passes null.
                if (ConvertEx.ToByte(SQLUtils.Value("EmailFolders", "Type", (string)this.tFolders.SelectedNode.Tag)) == 0)
                {
                    frm = new frmEmailNewFolder((string)this.tFolders.SelectedNode.Tag);
                }
                else
                {
                    frm = new frmEmailNewFolder(null);
                }
            }
            else
            {
                frm = new frmEmailNewFolder(null);
            }
            
            if (frm.ShowDialog(this) == DialogResult.OK)
            {
                // The rebuild uses no selection, so the previously selected node is not
                // re-selected after a folder is added.
                RefreshFolders();
            }
        }

        /// <summary>
        /// Searches for people and companies by the text in txtFind and lists both in the same
        /// grid.
        /// </summary>
        private void btnSearch_Click(object sender, System.EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;

            string type = "";
            
            try
            {
                //Clear the current results
                this.fgList.Redraw = false;
                // Setting Rows.Count to 1 keeps only the header row, which drops earlier results.
                this.fgList.Rows.Count = 1;

                // Find Members
                SqlDataReader dr = null;
                // The people query matches names containing the text anywhere and returns at most
                // 10 rows. Only members with Individual = 0 are included.
                dr = SQLUtils.DataReader("SELECT TOP 10 MemberPersons.ID, MemberPersons.Name, MemberPersons.Email, Members.MemberType, Members.Name AS Company FROM MemberPersons LEFT OUTER JOIN Members ON MemberPersons.MemberID = Members.ID WHERE (MemberPersons.Name LIKE '%" + Caltanex.SQL.Utils.SQLSafeString(txtFind.Text) + "%') AND (Members.Individual = 0) ORDER BY MemberPersons.Name");
                while (dr.Read())
                {
                    Row r = this.fgList.Rows.Add();
                    r["theName"] = dr["Name"].ToString();
                    r["Email"] = dr["Email"].ToString();
                    switch (ConvertEx.ToByte(dr["MemberType"]))
                    {
                        case (byte)1:
                            type = "Supplier";
                            break;
                        case (byte)2:
                            type = "Manufacturer";
                            break;
                        case (byte)3:
                            type = "Dealer";
                            break;
                        case (byte)4:
                            type = "Customer";
                            break;
                        case (byte)5:
                            type = "Lead";
                            break;
                        case (byte)6:
                            type = "Contact";
                            break;
                        case (byte)7:
                            type = "Personal Contact";
                            break;
                    }
                    r["Company"] = type + " - " + dr["Company"].ToString();
                    r["ID"] = dr["ID"].ToString();
                    r["Type"] = (byte)2;
                }
                // The reader is closed before the second query reuses the variable.
                dr.Close();

                // Find Companies
                dr = SQLUtils.DataReader("SELECT TOP 10 ID, Name, Email, MemberType FROM Members WHERE (Name LIKE '" + Caltanex.SQL.Utils.SQLSafeString(txtFind.Text) + "%') AND ((MemberType <> 7) OR (MemberType = 7 AND OwnerID = '" + User.UserID + "')) ORDER BY Name");
                while (dr.Read())
                {
                    Row r = this.fgList.Rows.Add();
                    r["theName"] = dr["Name"].ToString();
                    r["Email"] = dr["Email"].ToString();
                    switch (ConvertEx.ToByte(dr["MemberType"]))
                    {
                        case (byte)1:
                            type = "Supplier";
                            break;
                        case (byte)2:
                            type = "Manufacturer";
                            break;
                        case (byte)3:
                            type = "Dealer";
                            break;
                        case (byte)4:
                            type = "Customer";
                            break;
                        case (byte)5:
                            type = "Lead";
                            break;
                        case (byte)6:
                            type = "Contact";
                            break;
                        case (byte)7:
                            type = "Personal Contact";
                            break;
                    }
                    r["Company"] = type + " - " + dr["Name"].ToString();
                    r["ID"] = dr["ID"];
                    r["Type"] = (byte)1;
                }
                dr.Close();
            }
            finally
            {
                // These steps run in finally, so the grid repaints and the cursor resets even if a
                // query throws. The first data row is selected only when at least one row came
                // back.
                this.fgList.AutoSizeCols();
                if (this.fgList.Rows.Count > 1)
                {
                    this.fgList.Row = 1;
                }
                this.fgList.Redraw = true;
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Lists up to 30 projects that the current user is linked to through ProjectUsers and
        /// whose name contains the search text, ordered by name.
        /// </summary>
        private void btnProjectSearch_Click(object sender, System.EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;

            try
            {
                //Clear the current results
                this.fgProjects.Redraw = false;
                this.fgProjects.Rows.Count = 1;

                SqlDataReader dr = null;

                dr = SQLUtils.DataReader("SELECT TOP 30 Projects.ID, Projects.Name, Projects.EndDate FROM Projects INNER JOIN ProjectUsers ON Projects.ID = ProjectUsers.ProjectID WHERE (ProjectUsers.UserID = '" + User.UserID + "') AND (Projects.Name LIKE '%" + Caltanex.SQL.Utils.SQLSafeString(txtFindProject.Text) + "%') ORDER BY Projects.Name");
                while (dr.Read())
                {
                    Row r = this.fgProjects.Rows.Add();
                    r["theName"] = dr["Name"].ToString();
                    r["DueDate"] = ConvertEx.ToDate(dr["EndDate"]).ToString("MMM/d/yy");
                    r["ID"] = dr["ID"];
                    r["Type"] = (byte)3;
                }
                dr.Close();
            }
            finally
            {
                // As in btnSearch_Click, finally restores redraw and the cursor. It selects the
                // first result only when the grid has a row beyond the header.
                this.fgProjects.AutoSizeCols();
                if (this.fgProjects.Rows.Count > 1)
                {
                    this.fgProjects.Row = 1;
                }
                this.fgProjects.Redraw = true;
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Only this option's group box is changed. ValidateRecord reads only the checked option,
        /// so a group box left enabled from an earlier choice does not affect what is saved.
        /// </summary>
        private void optMailFolder_Click(object sender, System.EventArgs e)
        {
            this.gbMailFolder.Enabled = this.optMailFolder.Checked;
        }

        /// <summary>
        /// Enables the person/company search group while its option is checked. The other groups
        /// are left as they are.
        /// </summary>
        private void optMemberPerson_Click(object sender, System.EventArgs e)
        {
            this.gbPerson.Enabled = this.optMemberPerson.Checked;
        }

        /// <summary>
        /// Enables the project search group while its option is checked. The other groups are left
        /// as they are.
        /// </summary>
        private void optProject_Click(object sender, System.EventArgs e)
        {
            this.gbProject.Enabled = this.optProject.Checked;
        }
	}
}
