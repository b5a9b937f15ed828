/*
 * Moves or copies member records to another member type, and can change their category, status and
 * representatives at the same time. The caller passes a grid whose "ID" column holds member Guids,
 * plus the source type. The constructor opens a SqlConnection that the history, event and copy
 * helpers share until the form closes. Save either updates members in place (move) or duplicates
 * them with their persons, related tables and email (copy). It can act on the current grid row, on
 * every MassConvert = 1 member of the source type, or on every grid row. Each affected member gets
 * a HistoryMemberType row, and HandleEvents creates follow-up items when the chosen status or
 * category differs from the member's original.
 */
using System;
using System.Data;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using System.Data.SqlClient;

using Caltanex.SQL;
using Caltanex;
using Caltanex.Text;
using Evolution.Windows;

namespace Evolution
{
	#region Local Variables...
	public class frmWizardMoveCopyMember : System.Windows.Forms.Form
	{
        /// <summary>
        /// Caller's grid; its "ID" column holds member Guids, and its current Row picks the record
        /// for the single-record options.
        /// </summary>
        private C1.Win.C1FlexGrid.C1FlexGrid fg;
        /// <summary>
        /// When checked, members are updated in place; when optCopy is checked, new members are
        /// created instead.
        /// </summary>
        private System.Windows.Forms.RadioButton optMove;
        private System.Windows.Forms.RadioButton optCopy;

        private Caltanex.HiButton btnSave;
        private Caltanex.HiButton btnCancel;
        private System.Data.DataSet dsCopy;
        /// <summary>
        /// Opened in the constructor with Program.ConnectionString, used by the history, event and
        /// copy commands, and closed in the Closed handler.
        /// </summary>
        private System.Data.SqlClient.SqlConnection con;
        /// <summary>
        /// Source member type from the caller, used in the mass-convert filters and to detect the
        /// type 8 notes conversion; the target type comes from cboMemberType.
        /// </summary>
        private byte Membertype = 0;
        private Label label3;
        /// <summary>
        /// A null value in the category, status or rep combos leaves that column untouched on move
        /// and out of the overrides on copy; status must be set before saving.
        /// </summary>
        private ComboBoxEx cboCategory;
        private ComboBoxEx cboStatus;
        private ComboBoxEx cboConversion;
        private ComboBoxEx cboMemberType;
        private ComboBoxEx cboBDCRep;
        private ComboBoxEx cboSalesRep;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        #endregion
									
		#region Windows Designer Generated Code...
        public frmWizardMoveCopyMember(C1FlexGrid fg, byte MemberType)
		{
			InitializeComponent();

            // Replaces the connection string set in InitializeComponent, which creates con, so
            // this must come after that call; the connection stays open for the form's lifetime.
            con.ConnectionString = Program.ConnectionString;
            con.Open();

            this.fg = fg;
            Membertype = MemberType;

            // The rep lists are filled once from Users; the category and status lists depend on
            // the target type and are refilled in optMemberType_ValueChanged.
            Common.FillDropDownList(ref cboBDCRep, "Users", "ID", "FullName");
            Common.FillDropDownList(ref cboSalesRep, "Users", "ID", "FullName");
            // Defaults: conversion 1 acts only on the grid's current row, and target type 1 is
            // preselected.
            cboConversion.Value = 1;
            cboMemberType.Value = 1;
        }

        /// <summary>
        /// Releases designer components; the connection is closed separately in
        /// frmWizardMoveCopyMember_Closed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmWizardMoveCopyMember));
            this.optMove = new System.Windows.Forms.RadioButton();
            this.optCopy = new System.Windows.Forms.RadioButton();
            this.btnSave = new Caltanex.HiButton();
            this.btnCancel = new Caltanex.HiButton();
            this.dsCopy = new System.Data.DataSet();
            this.con = new System.Data.SqlClient.SqlConnection();
            this.label3 = new System.Windows.Forms.Label();
            this.cboCategory = new Caltanex.ComboBoxEx();
            this.cboStatus = new Caltanex.ComboBoxEx();
            this.cboConversion = new Caltanex.ComboBoxEx();
            this.cboMemberType = new Caltanex.ComboBoxEx();
            this.cboBDCRep = new Caltanex.ComboBoxEx();
            this.cboSalesRep = new Caltanex.ComboBoxEx();
            ((System.ComponentModel.ISupportInitialize)(this.dsCopy)).BeginInit();
            this.SuspendLayout();
            // 
            // optMove
            // 
            this.optMove.Checked = true;
            this.optMove.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.optMove.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.optMove.Location = new System.Drawing.Point(86, 4);
            this.optMove.Name = "optMove";
            this.optMove.Size = new System.Drawing.Size(58, 24);
            this.optMove.TabIndex = 0;
            this.optMove.TabStop = true;
            this.optMove.Text = "Move";
            // 
            // optCopy
            // 
            this.optCopy.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.optCopy.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.optCopy.Location = new System.Drawing.Point(154, 4);
            this.optCopy.Name = "optCopy";
            this.optCopy.Size = new System.Drawing.Size(58, 24);
            this.optCopy.TabIndex = 1;
            this.optCopy.Text = "Copy";
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(156, 256);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 38);
            this.btnSave.TabIndex = 8;
            this.btnSave.Tag = "Save32";
            this.btnSave.Text = "Save";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(234, 256);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 38);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Tag = "Cancel32";
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // dsCopy
            // 
            this.dsCopy.DataSetName = "dsCopy";
            this.dsCopy.Locale = new System.Globalization.CultureInfo("en-CA");
            // 
            // con
            // 
            this.con.ConnectionString = "workstation id=workstation.example;packet size=4096;integrated security=SSPI;data source=d" +
    "bserver.example;persist security info=False;initial catalog=Evolution";
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(5, 112);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(271, 19);
            this.label3.TabIndex = 291;
            this.label3.Text = "Specify Any Updates to the Information";
            // 
            // cboCategory
            // 
            this.cboCategory.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cboCategory.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cboCategory.Caption = "Category";
            this.cboCategory.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.cboCategory.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboCategory.Location = new System.Drawing.Point(62, 163);
            this.cboCategory.Name = "cboCategory";
            this.cboCategory.NullValue = ((object)(resources.GetObject("cboCategory.NullValue")));
            this.cboCategory.SelectedItem = null;
            this.cboCategory.Size = new System.Drawing.Size(207, 24);
            this.cboCategory.TabIndex = 5;
            this.cboCategory.ValueDataType = Caltanex.ValueDataTypes.Int32;
            // 
            // cboStatus
            // 
            this.cboStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cboStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cboStatus.Caption = "Status";
            this.cboStatus.CaptionFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Underline);
            this.cboStatus.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboStatus.Location = new System.Drawing.Point(62, 137);
            this.cboStatus.Name = "cboStatus";
            this.cboStatus.NullValue = ((object)(resources.GetObject("cboStatus.NullValue")));
            this.cboStatus.SelectedItem = null;
            this.cboStatus.Size = new System.Drawing.Size(143, 24);
            this.cboStatus.TabIndex = 4;
            this.cboStatus.ValueDataType = Caltanex.ValueDataTypes.Int32;
            // 
            // cboConversion
            // 
            this.cboConversion.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cboConversion.Caption = "Convert";
            this.cboConversion.CaptionFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Underline);
            this.cboConversion.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboConversion.Items.AddRange(new Caltanex.ComboItem[] {
            ((Caltanex.ComboItem)(resources.GetObject("resource"))),
            ((Caltanex.ComboItem)(resources.GetObject("resource1"))),
            ((Caltanex.ComboItem)(resources.GetObject("resource2")))});
            this.cboConversion.Location = new System.Drawing.Point(64, 36);
            this.cboConversion.Name = "cboConversion";
            this.cboConversion.SelectedIndex = 0;
            this.cboConversion.SelectedItem = ((Caltanex.ComboItem)(resources.GetObject("cboConversion.SelectedItem")));
            this.cboConversion.Size = new System.Drawing.Size(190, 24);
            this.cboConversion.TabIndex = 2;
            this.cboConversion.ValueDataType = Caltanex.ValueDataTypes.String;
            // 
            // cboMemberType
            // 
            this.cboMemberType.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cboMemberType.Caption = "To";
            this.cboMemberType.CaptionFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Underline);
            this.cboMemberType.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboMemberType.Items.AddRange(new Caltanex.ComboItem[] {
            ((Caltanex.ComboItem)(resources.GetObject("resource3"))),
            ((Caltanex.ComboItem)(resources.GetObject("resource4"))),
            ((Caltanex.ComboItem)(resources.GetObject("resource5"))),
            ((Caltanex.ComboItem)(resources.GetObject("resource6"))),
            ((Caltanex.ComboItem)(resources.GetObject("resource7"))),
            ((Caltanex.ComboItem)(resources.GetObject("resource8"))),
            ((Caltanex.ComboItem)(resources.GetObject("resource9"))),
            ((Caltanex.ComboItem)(resources.GetObject("resource10")))});
            this.cboMemberType.Location = new System.Drawing.Point(64, 67);
            this.cboMemberType.Name = "cboMemberType";
            this.cboMemberType.SelectedIndex = 0;
            this.cboMemberType.SelectedItem = ((Caltanex.ComboItem)(resources.GetObject("cboMemberType.SelectedItem")));
            this.cboMemberType.Size = new System.Drawing.Size(150, 24);
            this.cboMemberType.TabIndex = 3;
            this.cboMemberType.ValueDataType = Caltanex.ValueDataTypes.String;
            this.cboMemberType.ValueChanged += new System.EventHandler(this.optMemberType_ValueChanged);
            // 
            // cboBDCRep
            // 
            this.cboBDCRep.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cboBDCRep.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cboBDCRep.Caption = "BDC Rep";
            this.cboBDCRep.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.cboBDCRep.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboBDCRep.Location = new System.Drawing.Point(62, 189);
            this.cboBDCRep.Name = "cboBDCRep";
            this.cboBDCRep.NullValue = ((object)(resources.GetObject("cboBDCRep.NullValue")));
            this.cboBDCRep.SelectedItem = null;
            this.cboBDCRep.Size = new System.Drawing.Size(207, 24);
            this.cboBDCRep.TabIndex = 6;
            this.cboBDCRep.ValueDataType = Caltanex.ValueDataTypes.Int32;
            // 
            // cboSalesRep
            // 
            this.cboSalesRep.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cboSalesRep.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cboSalesRep.Caption = "Sales Rep";
            this.cboSalesRep.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.cboSalesRep.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboSalesRep.Location = new System.Drawing.Point(62, 215);
            this.cboSalesRep.Name = "cboSalesRep";
            this.cboSalesRep.NullValue = ((object)(resources.GetObject("cboSalesRep.NullValue")));
            this.cboSalesRep.SelectedItem = null;
            this.cboSalesRep.Size = new System.Drawing.Size(207, 24);
            this.cboSalesRep.TabIndex = 7;
            this.cboSalesRep.ValueDataType = Caltanex.ValueDataTypes.Int32;
            // 
            // frmWizardMoveCopyMember
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(313, 297);
            this.Controls.Add(this.cboSalesRep);
            this.Controls.Add(this.cboBDCRep);
            this.Controls.Add(this.cboMemberType);
            this.Controls.Add(this.cboConversion);
            this.Controls.Add(this.cboCategory);
            this.Controls.Add(this.cboStatus);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.optCopy);
            this.Controls.Add(this.optMove);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "frmWizardMoveCopyMember";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Move/Copy Member";
            this.Load += new System.EventHandler(this.frmWizardMoveCopyMember_Load);
            this.Closed += new System.EventHandler(this.frmWizardMoveCopyMember_Closed);
            ((System.ComponentModel.ISupportInitialize)(this.dsCopy)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion

        private void frmWizardMoveCopyMember_Load(object sender, System.EventArgs e)
        {
            WindowLayout.SetIcons(this);
            WindowLayout.SetWindowLocation(this);

            // Called directly so the category and status lists match the starting target type,
            // even if no change event fired when the value was set.
            optMemberType_ValueChanged(cboMemberType, EventArgs.Empty);
        }

        /// <summary>
        /// Reloads the category and status lists for the chosen target type. Target 7 filters both
        /// lists by 6 and locks both reps to the current user. Target 9 uses category type 30 and
        /// status type 9. Any other value uses its own number for both filters, so target 3 lists
        /// CategoryType = 3 and MemberType = 3.
        /// </summary>
        private void optMemberType_ValueChanged(object sender, EventArgs e)
        {
            switch (Caltanex.ConvertEx.ToByte(cboMemberType.Value))
            {
                case 7:
                    Common.FillDropDownList(ref cboCategory, "Categories", "ID", "Name", "CategoryType = 6");
                    Common.FillDropDownList(ref cboStatus, "ContactStatuses", "ID", "Name", "MemberType = 6");
                    // With both reps set to the current user and disabled, a move or copy to type
                    // 7 writes the current user as BDC and sales rep.
                    cboBDCRep.Value = User.UserID;
                    cboSalesRep.Value = User.UserID;
                    cboBDCRep.Enabled = false;
                    cboSalesRep.Enabled = false;
                    break;

                case 9:
                    Common.FillDropDownList(ref cboCategory, "Categories", "ID", "Name", "CategoryType = 30");
                    Common.FillDropDownList(ref cboStatus, "ContactStatuses", "ID", "Name", "MemberType = 9");
                    // Re-enabling does not clear the values assigned while type 7 was selected;
                    // the reps keep the current user until changed.
                    cboBDCRep.Enabled = true;
                    cboSalesRep.Enabled = true;
                    break;

                default:
                    // The combo value is concatenated straight into the filter text, so it has to
                    // be a plain number.
                    Common.FillDropDownList(ref cboCategory, "Categories", "ID", "Name", "CategoryType = " + cboMemberType.Value);
                    Common.FillDropDownList(ref cboStatus, "ContactStatuses", "ID", "Name", "MemberType = " + cboMemberType.Value);
                    cboBDCRep.Enabled = true;
                    cboSalesRep.Enabled = true;
                    break;
            }
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();		
        }

        /// <summary>
        /// Applies the chosen action and closes with DialogResult.OK. optMove chooses between
        /// updating members in place and copying them. cboConversion picks which members: 1 is the
        /// current grid row, 2 is every MassConvert = 1 member of the source type, and 3 is each
        /// grid row past index 0.
        /// </summary>
        private void btnSave_Click(object sender, System.EventArgs e)
        {
            // Original category and status, read before each update so HandleEvents can tell
            // whether they changed.
            Object OCatID = Guid.Empty;
            Object OStatID = Guid.Empty;
            // Used first for the event pass and then to hold the member IDs captured before the
            // bulk update.
            DataTable dtEventCheck = null;

            // Status is required. btnSave carries no DialogResult, so returning keeps the dialog open.
            if (cboStatus.IsNull)
            {
                MessageBox.Show(this, "You must enter a valid Status before continuing.");
                return;
            }

            // Each fragment starts with a comma so it can be appended right after the MemberType
            // assignment in the SET list; whereClause holds extra SET columns, not a filter.
            // Example: category 4 and status 2 with no reps give ", CategoryID = '4',
            // ContactStatus = '2'".
            string CatSQL = "", StatSQL = "", BDCSQL = "", RepSQL = "", whereClause = "";

            // The wait cursor is reset only at the end of this method, after all commands have
            // run.
            Cursor = Cursors.WaitCursor;
            if (optMove.Checked)
            {
                //Build Sql For Individual Fields
                if (!cboCategory.IsNull)
                    CatSQL = ", CategoryID = '" + cboCategory.Value + "'";

                if (!cboStatus.IsNull)
                    StatSQL = ", ContactStatus = '" + cboStatus.Value + "'";

                if (!cboBDCRep.IsNull)
                    BDCSQL = ", BDCRepID = '" + cboBDCRep.Value + "'";

                if (!cboSalesRep.IsNull)
                    RepSQL = ", OwnerID = '" + cboSalesRep.Value + "'";

                whereClause = CatSQL + StatSQL + BDCSQL + RepSQL;

                switch (Caltanex.ConvertEx.ToByte(cboConversion.Value))
                {
                    case 1:     // Convert This Record Only...

                        // The originals must be read before the UPDATE below overwrites them.
                        OCatID = SQLUtils.Value("Members", "CategoryID", fg[fg.Row, "ID"]);
						OStatID = SQLUtils.Value("Members", "ContactStatus", fg[fg.Row, "ID"]);

                        // Updates only the grid's current row, blanking LastCRC and stamping
                        // Modified in UTC. When leaving type 8, the member's Notes, reduced to
                        // plain text, become a MemberNotes entry if anything remains. A history
                        // row is then added, and events are generated from the originals read
                        // above.
                        SQLUtils.ExecuteCmd("UPDATE Members SET Modified = GETUTCDATE(), LastCRC = '', ModifiedByID = '" + User.UserID +
                                             "', MemberType = " + Caltanex.ConvertEx.ToByte(cboMemberType.Value) + " " + whereClause + " WHERE ID = '" + fg[fg.Row, "ID"] + "'");

                        //Convert Notes
                        if (Membertype == 8 &&
                            Caltanex.ConvertEx.ToByte(cboMemberType.Value) != 8 &&
                            Caltanex.ConvertEx.ToString(SQLUtils.Value("Members", "Notes", fg[fg.Row, "ID"])) != "" &&
                                Caltanex.Text.HTML.PlainText(Caltanex.ConvertEx.ToString(SQLUtils.Value("Members", "Notes", fg[fg.Row, "ID"]))) != "")
                            SQLUtils.ExecuteCmd("INSERT INTO MemberNotes (ModifiedByID, MemberID, UserID, [Date], Message) Values ('" +
                                                User.UserID + "', '" + fg[fg.Row, "ID"] + "', '" +
                                                SQLUtils.Value("Members", "ModifiedByID", fg[fg.Row, "ID"]) + "', '" +
                                                DateTime.UtcNow.ToString("yyyy-MM-dd'T'HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) + "', '" +
                                                Caltanex.SQL.Utils.SQLSafeString(Caltanex.Text.HTML.PlainText(SQLUtils.Value("Members", "Notes", fg[fg.Row, "ID"]).ToString())) + "')");

                        //Insert Into MemberTypeHistory for Type Updates...                        
                        Caltanex.SQL.Utils.ExecuteCmd("INSERT INTO HistoryMemberType (ModifiedByID, MemberID, MemberType) VALUES ('" +
                            User.UserID + "', '" + fg[fg.Row, "ID"] + "', " + cboMemberType.Value + ")", con);

                        //Generate Events
                        HandleEvents((Guid)fg[fg.Row, "ID"], OCatID, OStatID);

                        break;

                    // Bulk move of every MassConvert = 1 member of the source type.
                    case 2:     // Convert All Records...

                        // Notes are carried over only when leaving type 8.
                        if (Membertype == 8 &&
                            Caltanex.ConvertEx.ToByte(cboMemberType.Value) != 8)
                        {
                            // This runs only when leaving type 8, so the literal 8 matches
                            // Membertype. Notes are copied before the bulk UPDATE, while the rows
                            // still carry the old type and their own ModifiedByID.
                            using (DataTable dt = Caltanex.SQL.Utils.DataTable("SELECT ID, ModifiedByID, Notes FROM Members WHERE MemberType = 8 AND MassConvert = 1", con))
                            {
                                foreach (DataRow dr in dt.Rows)
                                {
                                    // Notes that are empty, or that become empty once HTML is
                                    // stripped, are skipped.
                                    if (Caltanex.ConvertEx.ToString(dr["Notes"]) != "" && Caltanex.Text.HTML.PlainText(Caltanex.ConvertEx.ToString(dr["Notes"])) != "")
                                        SQLUtils.ExecuteCmd("INSERT INTO MemberNotes (ModifiedByID, MemberID, UserID, [Date], Message) Values ('" +
                                                            User.UserID + "', '" + dr["ID"].ToString() + "', '" +
                                                            dr["ModifiedByID"].ToString() + "', '" +
                                                            DateTime.UtcNow.ToString("yyyy-MM-dd'T'HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) + "', '" +
                                                            Caltanex.SQL.Utils.SQLSafeString(Caltanex.Text.HTML.PlainText(dr["Notes"].ToString())) + "')");
                                }
                            }
                        }

                        if (!cboStatus.IsNull || !cboCategory.IsNull)
                        {
                            // Events are generated per member before the bulk UPDATE, because
                            // afterwards neither the original category and status nor the
                            // MemberType filter would still match these rows.
                            using (dtEventCheck = SQLUtils.DataTable("SELECT ID FROM Members WHERE MemberType = " + Membertype + " AND MassConvert = 1"))
                            {
                                foreach (DataRow dr in dtEventCheck.Rows)
                                {
                                    OCatID = SQLUtils.Value("Members", "CategoryID", dr["ID"]);
						            OStatID = SQLUtils.Value("Members", "ContactStatus", dr["ID"]);

                                    //Generate Events
                                    HandleEvents((Guid)dr["ID"], OCatID, OStatID);
                                }
                            }
                        }

                        //Convert All Records
                        dtEventCheck = SQLUtils.DataTable("SELECT ID FROM Members WHERE MemberType = " + Membertype + " AND MassConvert = 1");
                        // The ID list on the line above is taken before this UPDATE changes
                        // MemberType. Run afterwards, the same query would find none of the moved
                        // rows unless the source and target types are equal.
                        SQLUtils.ExecuteCmd("UPDATE Members SET Modified = GETUTCDATE(), LastCRC = '', ModifiedByID = '" + User.UserID +
                                            "', MemberType = " + Caltanex.ConvertEx.ToByte(cboMemberType.Value) + " " + whereClause + " WHERE MassConvert = 1 AND MemberType = " + Membertype);

                        // Writes one history row per member captured before the update, then
                        // disposes the list.
                        using (dtEventCheck)
                            foreach (DataRow dr in dtEventCheck.Rows)
                                Caltanex.SQL.Utils.ExecuteCmd("INSERT INTO HistoryMemberType (ModifiedByID, MemberID, MemberType) VALUES ('" +
                                                            User.UserID + "', '" + dr["ID"] + "', " + cboMemberType.Value + ")", con);
						
                        break;

                    case 3:     // Convert Selected Records...

                        // Walks every grid row after index 0, whatever is highlighted, and repeats
                        // the single-record steps for each: read originals, update, convert notes,
                        // add history, generate events.
                        foreach (Row r in fg.Rows)
                        {
                            if (r.Index > 0)
                            {
                                OCatID = SQLUtils.Value("Members", "CategoryID", fg[r.Index, "ID"]);
						        OStatID = SQLUtils.Value("Members", "ContactStatus", fg[r.Index, "ID"]);

                                SQLUtils.ExecuteCmd("UPDATE Members SET Modified = GETUTCDATE(), LastCRC = '', ModifiedByID = '" + User.UserID +
                                                     "', MemberType = " + Caltanex.ConvertEx.ToByte(cboMemberType.Value) + " " + whereClause + " WHERE ID = '" + fg[r.Index, "ID"] + "'");

                                //Convert Notes
                                if (Membertype == 8 &&
                                    Caltanex.ConvertEx.ToByte(cboMemberType.Value) != 8 &&
                                    Caltanex.ConvertEx.ToString(SQLUtils.Value("Members", "Notes", fg[r.Index, "ID"])) != "" &&
                                        Caltanex.Text.HTML.PlainText(Caltanex.ConvertEx.ToString(SQLUtils.Value("Members", "Notes", fg[r.Index, "ID"]))) != "")
                                    SQLUtils.ExecuteCmd("INSERT INTO MemberNotes (ModifiedByID, MemberID, UserID, [Date], Message) Values ('" +
                                                        User.UserID + "', '" + fg[r.Index, "ID"] + "', '" +
                                                        SQLUtils.Value("Members", "ModifiedByID", fg[r.Index, "ID"]) + "', '" +
                                                        DateTime.UtcNow.ToString("yyyy-MM-dd'T'HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) + "', '" +
                                                        Caltanex.SQL.Utils.SQLSafeString(Caltanex.Text.HTML.PlainText(SQLUtils.Value("Members", "Notes", fg[r.Index, "ID"]).ToString())) + "')");

                                //Insert Into MemberTypeHistory for Type Updates... 
                                Caltanex.SQL.Utils.ExecuteCmd("INSERT INTO HistoryMemberType (ModifiedByID, MemberID, MemberType) VALUES ('" +
                                    User.UserID + "', '" + fg[r.Index, "ID"] + "', " + cboMemberType.Value + ")", con);

                                //Generate Events
                                HandleEvents((Guid)fg[r.Index, "ID"], OCatID, OStatID);
                            }
                        }
                        break;
                }

                // The main window's sources are refreshed only when the owner is an MDI child; the
                // cast requires that parent to be a frmMain.
                if (Owner != null)
                    if (Owner.MdiParent != null)
                        ((frmMain)Owner.MdiParent).RefreshSources();
            }
            else
            {
                // Copy leaves the originals in place and creates new members through CopyTables,
                // using the same three conversion choices.
                switch (Caltanex.ConvertEx.ToByte(cboConversion.Value))
                {
                    case 1:     // Convert This Record Only...

                        CopyTables((Guid)fg[fg.Row, "ID"]);

                        break;

                    case 2:     // Convert All Records...

                        // Reads the same MassConvert = 1 source-type members as the move case, one
                        // CopyTables call per ID; the reader is closed after the loop.
                        SqlDataReader dr = SQLUtils.DataReader("SELECT ID FROM Members WHERE MassConvert = 1 AND MemberType = " + Membertype);

                        while (dr.Read())
                            CopyTables((Guid)dr["ID"]);

                        dr.Close();

                        break;

                    case 3:     // Convert Selected Records...

                        foreach (Row r in fg.Rows)
                        {
                            if (r.Index > 0)
                                CopyTables((Guid)fg[r.Index, "ID"]);
                        }
                        break;
                }
            }

            // Reached only when every command succeeds; the OK result tells the caller the
            // conversion ran.
            Cursor = Cursors.Default;
            DialogResult = DialogResult.OK;
            Close();	
        }

        /// <summary>
        /// Creates follow-up items for member ID when the chosen status or category differs from
        /// the original. Values are compared as strings, so an original status of 3 with a
        /// selection of 3 does nothing. An original of null or 5 fires the Events rows whose ItemID
        /// is 3. Status events run before category events, and both can fire for one member.
        /// </summary>
        private void HandleEvents(Guid ID, object OriginalCategoryID, object OriginalStatusID)
        {
            DataTable dt = null;

            if (!cboStatus.IsNull)
            {
                if (Validation.Null(OriginalStatusID) || Caltanex.ConvertEx.ToString(cboStatus.Value) != Caltanex.ConvertEx.ToString(OriginalStatusID))
                {
                    // Events rows are matched on ItemID against the selected status ID; the
                    // category block below does the same with the category ID.
                    using (dt = Caltanex.SQL.Utils.DataTable("SELECT * FROM Events WHERE ItemID = '" + cboStatus.Value + "'", con))
                        CreateEventItems(ID, dt);
                }
            }

            if (!cboCategory.IsNull)
            {
                if (Validation.Null(OriginalCategoryID) || Caltanex.ConvertEx.ToString(cboCategory.Value) != Caltanex.ConvertEx.ToString(OriginalCategoryID))
                {
                    using (dt = Caltanex.SQL.Utils.DataTable("SELECT * FROM Events WHERE ItemID = '" + cboCategory.Value + "'", con))
                        CreateEventItems(ID, dt);
                }
            }
        }

        /// <summary>
        /// Turns each Events row into an item for member ID according to its Type. 0 inserts a
        /// task, 1 opens an appointment form, 2 opens an email form and 3 inserts an incident;
        /// other types do nothing. Forms open non-modally under this dialog's MdiParent.
        /// </summary>
        private void CreateEventItems(Guid ID, DataTable dt)
        {
            Guid NewID;
            bool DisplayTask, DisplayAppointment, DisplayEmail, DisplayIncident;
            object OwnerID;

            foreach (DataRow dr in dt.Rows)
            {
                // A fresh ID per event row, used for the inserted task or incident and passed to
                // the form that edits it.
                NewID = Guid.NewGuid();
                DisplayTask = DisplayAppointment = DisplayEmail = DisplayIncident = true;
                // The member's Individual flag and owner are read on each pass, after the move or
                // copy has already been written.
                var IsIndividual = SQLUtils.BoolValue("Members", "Individual", ID);

                OwnerID = SQLUtils.Value("Members", "OwnerID", ID);

                switch (Caltanex.ConvertEx.ToInt(dr["Type"]))
                {
                    case 0:
                        Caltanex.SQL.Utils.ExecuteCmd("INSERT INTO TASKS (ID, ModifiedByID, CategoryID, Subject, Priority, Notes, Script) VALUES ('" +
                                                        NewID + "', '" + User.UserID + "', " + Caltanex.SQL.Utils.SQLSafeString(dr["CategoryID"], true) + ", " +
                                                        Caltanex.SQL.Utils.SQLSafeString(dr["Subject"], true) + ", " +
                                                        Caltanex.ConvertEx.ToInt(dr["Priority"]) + ", " +
                                                        Caltanex.SQL.Utils.SQLSafeString(dr["Notes"], true) + ", '" +
                                                        Caltanex.SQL.Utils.SQLSafeString(dr["Script"]) + "')", con);

                        // Date columns in Events are integers handed to Common.ReturnEventDate;
                        // only the date part is written, as yyyy-MM-dd.
                        if (!Validation.Null(dr["EstCompleteDate"]))
                            Caltanex.SQL.Utils.ExecuteCmd("UPDATE Tasks SET EstCompleteDate = '" + Common.ReturnEventDate(Caltanex.ConvertEx.ToInt(dr["EstCompleteDate"])).ToString("yyyy-MM-dd") + "' WHERE ID = '" + NewID + "'", con);

						// A task with no StartDate starts today.
						if (!Validation.Null(dr["StartDate"]))
							Caltanex.SQL.Utils.ExecuteCmd("UPDATE Tasks SET StartDate = '" + Common.ReturnEventDate(Caltanex.ConvertEx.ToInt(dr["StartDate"])).ToString("yyyy-MM-dd") + "' WHERE ID = '" + NewID + "'", con);
						else
							Caltanex.SQL.Utils.ExecuteCmd("UPDATE Tasks SET StartDate = '" + System.DateTime.Today.ToString("yyyy-MM-dd") + "' WHERE ID = '" + NewID + "'" , con);
                        
						if (!Validation.Null(dr["DueDate"]))
							Caltanex.SQL.Utils.ExecuteCmd("UPDATE Tasks SET DueDate = '" + Common.ReturnEventDate(Caltanex.ConvertEx.ToInt(dr["DueDate"])).ToString("yyyy-MM-dd") + "' WHERE ID = '" + NewID + "'" , con);

						//Link Contact Manager to Task...
						if (Caltanex.ConvertEx.ToBool(dr["AddContactManager"]) && !Validation.Null(OwnerID))
						{
							 // The member's owner is linked with Type 1, and only when the event
							 // asks for the contact manager and the owner is non-null.
							 Caltanex.SQL.Utils.ExecuteCmd("INSERT INTO TaskUsers (ModifiedByID, TaskID, UserID, Type) VALUES ('" + // Contact Owner
														User.UserID + "', '" + NewID + "', '" + OwnerID + "', 1)", con);

							// Linking the owner clears the display flag, so the task form is
							// skipped unless a condition below brings it back.
							DisplayTask = false;
						}
                        
						//Link Contact/Individual
						if (IsIndividual)
						{
							// An individual member's MemberPersons row is linked with Type 0.
							Caltanex.SQL.Utils.ExecuteCmd("INSERT INTO TaskMembers (ModifiedByID, TaskID, MemberID, Type) VALUES ('" +
								User.UserID + "', '" + NewID + "', '" + Caltanex.SQL.Utils.Value("SELECT ID FROM MemberPersons WHERE MemberID = '" + ID + "'", con) + "', 0)", con);
						}

						//Link Attendees
						if (!Common.AddEventAttendees((Guid)dr["ID"], NewID, Common.EventTypes.Task))
							DisplayTask = false;

						//Add Reminder
						Common.AddEventReminder("Tasks", NewID, Caltanex.ConvertEx.ToInt(dr["ReminderDate"]), Caltanex.ConvertEx.ToInt(dr["ReminderTime"]));

						// The form shows when no owner link was made and attendees were added, or
						// when the event asks to Prompt, or the subject is blank, or no category
						// is set. Example: owner linked, Prompt false, subject "Call", category
						// set gives no form.
						if (DisplayTask || Caltanex.ConvertEx.ToBool(dr["Prompt"]) || Caltanex.ConvertEx.ToString(dr["Subject"]).Trim() == string.Empty || Validation.Null(dr["CategoryID"]))
							DisplayTask = true;
						else
							DisplayTask = false;

						if (DisplayTask)
						{
							// Opens the saved task for editing.
							frmAddTask frm = new frmAddTask(NewID);
							frm.MdiParent = MdiParent;

							frm.Show();
						}
                        break;

                    case 1:
                        ArrayList Required = new ArrayList();
                        ArrayList Optional = new ArrayList();

                        // Required attendees are the member's person when the member is an
                        // individual, and the owner when the event adds the contact manager; no
                        // optional attendees are passed.
                        if (IsIndividual)
                        {
                            Required.Add(Caltanex.SQL.Utils.Value("SELECT ID FROM MemberPersons WHERE MemberID = '" + ID + "'", con));
                        }

                        if (Caltanex.ConvertEx.ToBool(dr["AddContactManager"]) && !Validation.Null(OwnerID))
                        {
                            Required.Add(OwnerID);
                        }

                        // Nothing is inserted for appointments; the form receives the event ID,
                        // not NewID. ToArray(typeof(Guid)) needs every collected value to be a
                        // Guid.
                        frmAddAppointment frmA = new frmAddAppointment((Guid)dr["ID"], (Guid[])Required.ToArray(typeof(Guid)), (Guid[])Optional.ToArray(typeof(Guid)));
                        frmA.MdiParent = MdiParent;

                        frmA.Show();
                        break;

                    case 2:

                        // To is the member's Email; cc stays empty unless the owner's user email
                        // is added.
                        string To = SQLUtils.StringValue("Members", "Email", ID);
                        string cc = string.Empty;

                        //CC Contact Manager...
                        if (Caltanex.ConvertEx.ToBool(dr["AddContactManager"]) && !Validation.Null(OwnerID))
                            cc += Caltanex.SQL.Utils.StringValue("Select Email FROM Users WHERE ID = '" + OwnerID + "'", con);

                        // The email is not sent here; the form opens prefilled with the event's
                        // subject and notes.
                        frmEmailNew frmE = new frmEmailNew(Caltanex.ConvertEx.ToString(dr["Subject"]), Caltanex.ConvertEx.ToString(dr["Notes"]), To, cc);
                        frmE.MdiParent = MdiParent;
                        frmE.Show();
                        break;

                    case 3:
                        // ContactName is filled only for individuals; for other members it stays
                        // empty, which also forces the incident form to open below.
                        string Name = string.Empty;

                        if (IsIndividual)
                            Name = SQLUtils.StringValue("Members", "Name", ID);

                        // Description takes the event's Subject, and Complete is written as 0 or 1
                        // through ToZeroOne. Duration, Direction and Priority are set afterwards
                        // only when the event has them.
                        Caltanex.SQL.Utils.ExecuteCmd("INSERT INTO MemberContacts (ID, ModifiedByID, MemberID, UserID, CategoryID, Description, Notes, ContactName, Complete, IncidentStatus) VALUES ('" +
                                                        NewID + "', '" + User.UserID + "', '" + ID + "', '" + User.UserID + "', " + Caltanex.SQL.Utils.SQLSafeString(dr["CategoryID"], true) + ", '" +
                                                        Caltanex.SQL.Utils.SQLSafeString(dr["Subject"]) + "', '" + Caltanex.SQL.Utils.SQLSafeString(dr["Notes"], false) + "', '" + Caltanex.SQL.Utils.SQLSafeString(Name) + "', " +
                                                        Caltanex.ConvertEx.ToZeroOne(dr["Complete"]) + ", " + Caltanex.SQL.Utils.SQLSafeString(dr["StatusID"], true) + ")", con);

                        //Populate Duration
                        if (!Validation.Null(dr["Duration"]))
                            Caltanex.SQL.Utils.ExecuteCmd("UPDATE MemberContacts SET Duration = " + dr["Duration"] + " WHERE ID = '" + NewID + "'", con);

                        //Populate Direction
                        if (!Validation.Null(dr["Direction"]))
                            Caltanex.SQL.Utils.ExecuteCmd("UPDATE MemberContacts SET Direction = " + dr["Direction"] + " WHERE ID = '" + NewID + "'", con);

                        //Populate Priority
                        if (!Validation.Null(dr["Priority"]))
                            Caltanex.SQL.Utils.ExecuteCmd("UPDATE MemberContacts SET Priority = " + dr["Priority"] + " WHERE ID = '" + NewID + "'", con);

                        //Add Reminder
                        Common.AddEventReminder("MemberContacts", NewID, Caltanex.ConvertEx.ToInt(dr["ReminderDate"]), Caltanex.ConvertEx.ToInt(dr["ReminderTime"]));

                        //Display Incident
                        if (Name == string.Empty || Validation.Null(dr["CategoryID"]) || Validation.Null(dr["StatusID"]))
                            DisplayIncident = true;
                        else
                            DisplayIncident = false;

                        // Shown whenever the contact name, category or status is missing, so the
                        // user can complete it.
                        if (DisplayIncident)
                        {
                            frmAddIncident frmI = new frmAddIncident(NewID);
                            frmI.MdiParent = MdiParent;

                            frmI.Show();
                        }
                        break;
                }
            }
        }


        /// <summary>
        /// Duplicates member OldID under a new Guid with the target type and any chosen rep,
        /// category and status, then copies its persons, related tables, notes and email. It then
        /// writes a history row and runs HandleEvents against the old member's category and status.
        /// SQLUtils.CopyRecord is given the table, the column overrides in the hashtable and a
        /// filter selecting the source rows.
        /// </summary>
        private void CopyTables(Guid OldID)
        {
            Hashtable htFields;
            Guid NewID = Guid.NewGuid();

            htFields = new Hashtable();
            htFields.Clear();

            // ID and MemberType are always overridden; unselected reps, category and status are
            // left out of the overrides.
            htFields.Add("ID", NewID);
            htFields.Add("MemberType", Caltanex.ConvertEx.ToByte(cboMemberType.Value));

            if (!cboBDCRep.IsNull)
                htFields.Add("BDCRepID", cboBDCRep.Value);

            if (!cboSalesRep.IsNull)
                htFields.Add("OwnerID", cboSalesRep.Value);

            if (!cboCategory.IsNull)
                htFields.Add("CategoryID", cboCategory.Value);

            if (!cboStatus.IsNull)
                htFields.Add("ContactStatus", cboStatus.Value);

            //Create A Copy Of The Member...
            SQLUtils.CopyRecord("Members", htFields, "ID = '" + OldID + "'", con);

            //Create A Copy Of The Member Personnel...
            using (DataTable dtPersonnel = Caltanex.SQL.Utils.DataTable("SELECT ID, OwnerID FROM MemberPersons WHERE MemberID = '" + OldID + "'", con))
                UpdatePersonnel(null, dtPersonnel, Guid.Empty, NewID, OldID);

            // Cleared between tables because Hashtable.Add throws on a key already present, and so
            // the member-level ID and type do not reach the child tables.
            htFields.Clear();
            htFields.Add("MemberID", NewID);

            //Create A Copy Of the Other Member Information...
            SQLUtils.CopyRecord("MemberAssignedStaff", htFields, "MemberID = '" + OldID + "'", con);
            // Each related table is copied by MemberID, with only MemberID replaced by the new
            // member's ID.
            SQLUtils.CopyRecord("MemberCompetitors", htFields, "MemberID = '" + OldID + "'", con);
            SQLUtils.CopyRecord("MemberCustomData", htFields, "MemberID = '" + OldID + "'", con);
            SQLUtils.CopyRecord("MemberSalesForecasts", htFields, "MemberID = '" + OldID + "'", con);
            SQLUtils.CopyRecord("MemberSalesFigures", htFields, "MemberID = '" + OldID + "'", con);
            SQLUtils.CopyRecord("MemberNotes", htFields, "MemberID = '" + OldID + "'", con);

            // Same type 8 notes rule as the move path, but the note goes to the new member, and
            // its values are read from the unchanged old member.
            if (Membertype == 8 &&
                Caltanex.ConvertEx.ToByte(cboMemberType.Value) != 8 &&
                Caltanex.ConvertEx.ToString(SQLUtils.Value("Members", "Notes", OldID)) != "" &&
                Caltanex.Text.HTML.PlainText(Caltanex.ConvertEx.ToString(SQLUtils.Value("Members", "Notes", OldID))) != "")
                //Add new note for retail sales member
                SQLUtils.ExecuteCmd("INSERT INTO MemberNotes (ModifiedByID, MemberID, UserID, [Date], Message) Values ('" +
                                    User.UserID + "', '" + NewID + "', '" +
                                    SQLUtils.Value("Members", "ModifiedByID", OldID) + "', '" +
                                    DateTime.UtcNow.ToString("yyyy-MM-dd'T'HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) + "', '" +
                                    Caltanex.SQL.Utils.SQLSafeString(Caltanex.Text.HTML.PlainText(SQLUtils.Value("Members", "Notes", OldID).ToString())) + "')");

            //Update Email
            htFields.Clear();
            // Email rows whose FolderID is the old member ID are copied under the new ID with a
            // fresh UTC Modified time.
            htFields.Add("FolderID", NewID);
            htFields.Add("Modified", DateTime.UtcNow);
            SQLUtils.CopyRecord("Email", htFields, "FolderID = '" + OldID + "'", con);

            //Insert Into MemberTypeHistory for Type Updates...            
            Caltanex.SQL.Utils.ExecuteCmd("INSERT INTO HistoryMemberType (ModifiedByID, MemberID, MemberType) VALUES ('" +
                User.UserID + "', '" + NewID + "', " + cboMemberType.Value + ")", con);

            //Generate Events
            HandleEvents(NewID, SQLUtils.Value("Members", "CategoryID", OldID), SQLUtils.Value("Members", "ContactStatus", OldID));
        }

        /// <summary>
        /// Copies the MemberPersons hierarchy depth-first. Rows whose OwnerID matches ParentID, or
        /// is null when ParentID is null, are copied under NewMemberID, each with OwnerID set to
        /// the new copy of its parent, and the recursion then handles that row's children. Example:
        /// A is top-level and B has OwnerID A. A' is created with OwnerID null, and the call for A
        /// copies B as B' with OwnerID A'.
        /// </summary>
        private void UpdatePersonnel(string ParentID, DataTable dt, Guid NewParentID, Guid NewMemberID, Guid OldMemberID)
        {
            Guid NewPersonnelID;
            DataRow[] drs;
            // One hashtable is reused for every row; Clear keeps Hashtable.Add from throwing on
            // repeated keys.
            var htTemp = new Hashtable();

            if (ParentID == null)
                drs = dt.Select("OwnerID IS NULL");
            else
                drs = dt.Select("OwnerID = '" + ParentID + "'");

            foreach (DataRow dr in drs)
            {
                NewPersonnelID = Guid.NewGuid();

                htTemp.Clear();
                htTemp.Add("ID", NewPersonnelID);
                htTemp.Add("MemberID", NewMemberID);

                // Guid.Empty marks the top level, where OwnerID is written as DBNull.
                if (NewParentID.Equals(Guid.Empty))
                    htTemp.Add("OwnerID", DBNull.Value);
                else
                    htTemp.Add("OwnerID", NewParentID);

                SQLUtils.CopyRecord("MemberPersons", htTemp, "ID = '" + dr["ID"].ToString() + "'", con);

                // Passes the old ID to find children in dt, and the new ID to become their
                // OwnerID.
                UpdatePersonnel(dr["ID"].ToString(), dt, NewPersonnelID, NewMemberID, OldMemberID);
            }
        }

        /// <summary>
        /// Closes the connection opened in the constructor.
        /// </summary>
        private void frmWizardMoveCopyMember_Closed(object sender, System.EventArgs e)
        {
            if (con.State == ConnectionState.Open)
                con.Close();
        }
    }

}
