namespace Evolution {
    public partial class frmMembers : Evolution.Windows.frmDefaultForm {
        private void InitializeComponentPart7() {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmMembers));
            this.btnProjectsNew.Location = new System.Drawing.Point(476, 325);
            this.btnProjectsNew.Name = "btnProjectsNew";
            this.btnProjectsNew.Size = new System.Drawing.Size(36, 36);
            this.btnProjectsNew.TabIndex = 217;
            this.btnProjectsNew.Tag = "New32";
            this.balloonTooltip.SetToolTipText(this.btnProjectsNew, "Creates a new Project");
            this.balloonTooltip.SetToolTipTitle(this.btnProjectsNew, "New Project");
            this.btnProjectsNew.Click += new System.EventHandler(this.btnProjectsNew_Click);
            this.btnProjectsDelete.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.btnProjectsDelete.AutoSize = Caltanex.AutoSizeTypes.Height;
            this.btnProjectsDelete.Enabled = false;
            this.btnProjectsDelete.ImageIndex = 1;
            this.btnProjectsDelete.Location = new System.Drawing.Point(556, 325);
            this.btnProjectsDelete.Name = "btnProjectsDelete";
            this.btnProjectsDelete.Size = new System.Drawing.Size(36, 36);
            this.btnProjectsDelete.TabIndex = 218;
            this.btnProjectsDelete.Tag = "Delete32";
            this.balloonTooltip.SetToolTipText(this.btnProjectsDelete, "Deletes the selected item(s)");
            this.balloonTooltip.SetToolTipTitle(this.btnProjectsDelete, "Delete");
            this.btnProjectsDelete.Click += new System.EventHandler(this.btnProjectsDelete_Click);
            this.pnlTasks.Controls.Add(this.fgTasks);
            this.pnlTasks.Controls.Add(this.btnTasksEdit);
            this.pnlTasks.Controls.Add(this.btnTasksNew);
            this.pnlTasks.Controls.Add(this.btnTasksDelete);
            this.pnlTasks.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlTasks.Location = new System.Drawing.Point(2, 34);
            this.pnlTasks.Name = "pnlTasks";
            this.pnlTasks.Size = new System.Drawing.Size(594, 360);
            this.pnlTasks.TabIndex = 11;
            this.pnlTasks.Text = "Tasks";
            this.pnlTasks.ThemeAware = true;
            this.fgTasks.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.fgTasks.AllowEditing = false;
            this.fgTasks.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
            this.fgTasks.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.MultiColumn;
            this.fgTasks.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fgTasks.ColumnInfo = "5,1,0,0,0,90,Columns:0{Width:19;}\t1{Width:23;Name:\"ID\";Caption:\"ID\";Visible:Fals" +
                "e;DataType:System.Guid;}\t2{Width:65;Name:\"Status\";Caption:\"Status\";AllowEditin" +
                "g:False;DataType:System.String;TextAlign:LeftCenter;}\t3{Width:71;Name:\"DueDate\"" +
                ";Caption:\"Due Date\";DataType:System.DateTime;Format:\"MMM/d/yy\";TextAlign:Left" +
                "Center;}\t4{Width:48;Name:\"Subject\";Caption:\"Subject\";DataType:System.String;T" +
                "extAlign:LeftCenter;}\t";
            this.fgTasks.DataSource = this.dsMembers.Tasks;
            this.fgTasks.ExtendLastCol = true;
            this.fgTasks.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.fgTasks.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
            this.fgTasks.Location = new System.Drawing.Point(0, 0);
            this.fgTasks.Name = "fgTasks";
            this.fgTasks.Rows.Count = 1;
            this.fgTasks.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.fgTasks.ScrollTips = true;
            this.fgTasks.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
            this.fgTasks.ShowCursor = true;
            this.fgTasks.ShowErrors = true;
            this.fgTasks.Size = new System.Drawing.Size(595, 323);
            this.fgTasks.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Normal{Font:Tahoma, 8.25pt;}\tFixed{BackColor:Control;ForeColor:ControlText;Bor" +
                "der:Flat,1,ControlDark,Both;}\tHighlight{BackColor:Highlight;ForeColor:Highlight" +
                "Text;}\tSearch{BackColor:Highlight;ForeColor:HighlightText;}\tFrozen{BackColor:Be" +
                "ige;}\tEmptyArea{BackColor:AppWorkspace;Border:Flat,1,ControlDarkDark,Both;}\tGra" +
                "ndTotal{BackColor:Black;ForeColor:White;}\tSubtotal0{BackColor:ControlDarkDark;Fo" +
                "reColor:White;}\tSubtotal1{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal2" +
                "{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal3{BackColor:ControlDarkDark" +
                ";ForeColor:White;}\tSubtotal4{BackColor:ControlDarkDark;ForeColor:White;}\tSubtot" +
                "al5{BackColor:ControlDarkDark;ForeColor:White;}\t");
            this.fgTasks.TabIndex = 379;
            this.fgTasks.DoubleClick += new System.EventHandler(this.fgTasks_DoubleClick);
            this.fgTasks.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.fgTasks_AfterSelChange);
            this.btnTasksEdit.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.btnTasksEdit.AutoSize = Caltanex.AutoSizeTypes.Height;
            this.btnTasksEdit.Enabled = false;
            this.btnTasksEdit.Location = new System.Drawing.Point(516, 325);
            this.btnTasksEdit.Name = "btnTasksEdit";
            this.btnTasksEdit.Size = new System.Drawing.Size(36, 36);
            this.btnTasksEdit.TabIndex = 223;
            this.btnTasksEdit.Tag = "Edit32";
            this.balloonTooltip.SetToolTipText(this.btnTasksEdit, "Edits the selected item");
            this.balloonTooltip.SetToolTipTitle(this.btnTasksEdit, "Edit");
            this.btnTasksEdit.Click += new System.EventHandler(this.btnTasksEdit_Click);
            this.btnTasksNew.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.btnTasksNew.AutoSize = Caltanex.AutoSizeTypes.Height;
            this.btnTasksNew.Location = new System.Drawing.Point(476, 325);
            this.btnTasksNew.Name = "btnTasksNew";
            this.btnTasksNew.Size = new System.Drawing.Size(36, 36);
            this.btnTasksNew.TabIndex = 221;
            this.btnTasksNew.Tag = "New32";
            this.balloonTooltip.SetToolTipText(this.btnTasksNew, "Creates a new Task with this contact");
            this.balloonTooltip.SetToolTipTitle(this.btnTasksNew, "New Task");
            this.btnTasksNew.Click += new System.EventHandler(this.btnTasksNew_Click);
            this.btnTasksDelete.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.btnTasksDelete.AutoSize = Caltanex.AutoSizeTypes.Height;
            this.btnTasksDelete.Enabled = false;
            this.btnTasksDelete.Location = new System.Drawing.Point(556, 325);
            this.btnTasksDelete.Name = "btnTasksDelete";
            this.btnTasksDelete.Size = new System.Drawing.Size(36, 36);
            this.btnTasksDelete.TabIndex = 222;
            this.btnTasksDelete.Tag = "Delete32";
            this.balloonTooltip.SetToolTipText(this.btnTasksDelete, "Deletes the selected item(s)");
            this.balloonTooltip.SetToolTipTitle(this.btnTasksDelete, "Delete");
            this.btnTasksDelete.Click += new System.EventHandler(this.btnTasksDelete_Click);
            this.pnlSupport.Controls.Add(this.cboSupportFilter);
            this.pnlSupport.Controls.Add(this.fgSupport);
            this.pnlSupport.Controls.Add(this.btnSupportEdit);
            this.pnlSupport.Controls.Add(this.btnSupportNew);
            this.pnlSupport.Controls.Add(this.btnSupportDelete);
            this.pnlSupport.Controls.Add(this.cboSupportStatus);
            this.pnlSupport.Controls.Add(this.btnSupportStatusNew);
            this.pnlSupport.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlSupport.Location = new System.Drawing.Point(2, 34);
            this.pnlSupport.Name = "pnlSupport";
            this.pnlSupport.Size = new System.Drawing.Size(594, 360);
            this.pnlSupport.TabIndex = 12;
            this.pnlSupport.Text = "Support";
            this.pnlSupport.ThemeAware = true;
            this.cboSupportFilter.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.cboSupportFilter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cboSupportFilter.Caption = "Filter";
            this.cboSupportFilter.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.cboSupportFilter.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboSupportFilter.Items.AddRange(new Caltanex.ComboItem[] {
                        ((Caltanex.ComboItem)(resources.GetObject("resource24"))),
                        ((Caltanex.ComboItem)(resources.GetObject("resource25"))),
                        ((Caltanex.ComboItem)(resources.GetObject("resource26"))),
                        ((Caltanex.ComboItem)(resources.GetObject("resource27"))),
                        ((Caltanex.ComboItem)(resources.GetObject("resource28"))),
                        ((Caltanex.ComboItem)(resources.GetObject("resource29")))});
            this.cboSupportFilter.Location = new System.Drawing.Point(40, 331);
            this.cboSupportFilter.Name = "cboSupportFilter";
            this.cboSupportFilter.NullValue = ((object)("0"));
            this.cboSupportFilter.SelectedItem = null;
            this.cboSupportFilter.Size = new System.Drawing.Size(109, 24);
            this.cboSupportFilter.TabIndex = 381;
            this.cboSupportFilter.Text = "Last 3 Months";
            this.cboSupportFilter.ValueDataType = Caltanex.ValueDataTypes.String;
            this.cboSupportFilter.SelectedIndexChanged += new System.EventHandler(this.cboSupportFilter_SelectedIndexChanged);
            this.cboSupportFilter.KeyUp += new System.Windows.Forms.KeyEventHandler(this.cboSupportFilter_KeyUp);
            this.fgSupport.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.fgSupport.AllowEditing = false;
            this.fgSupport.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Nodes;
            this.fgSupport.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
            this.fgSupport.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fgSupport.BackColor = System.Drawing.Color.Gainsboro;
            this.fgSupport.ColumnInfo = "5,0,0,0,0,90,Columns:0{Width:35;Name:\"Date\";Caption:\"Date\";DataType:System.String" +
                ";TextAlign:LeftCenter;}\t1{Width:46;Name:\"Priority\";Caption:\"Priority\";AllowEdi" +
                "ting:False;DataType:System.String;TextAlign:LeftCenter;}\t2{Width:43;Name:\"Statu" +
                "s\";Caption:\"Status\";DataType:System.String;TextAlign:LeftCenter;}\t3{Width:72;Na" +
                "me:\"AssignedTo\";Caption:\"Assigned To\";DataType:System.String;TextAlign:LeftCent" +
                "er;}\t4{Width:27;Name:\"Description\";Caption:\"Description\";DataType:System.String" +
                ";TextAlign:LeftCenter;}\t";
            this.fgSupport.ExtendLastCol = true;
            this.fgSupport.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.fgSupport.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
            this.fgSupport.Location = new System.Drawing.Point(0, 0);
            this.fgSupport.Name = "fgSupport";
            this.fgSupport.Rows.Count = 1;
            this.fgSupport.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.fgSupport.ScrollTips = true;
            this.fgSupport.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
            this.fgSupport.Size = new System.Drawing.Size(595, 323);
            this.fgSupport.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Normal{Font:Tahoma, 8.25pt;BackColor:Gainsboro;}\tAlternate{BackColor:White;}\tFix" +
                "ed{BackColor:Control;ForeColor:ControlText;Border:Flat,1,ControlDark,Both;}\tHig" +
                "hlight{BackColor:Highlight;ForeColor:HighlightText;}\tSearch{BackColor:Highlight;" +
                "ForeColor:HighlightText;}\tFrozen{BackColor:Beige;}\tEmptyArea{BackColor:AppWorksp" +
                "ace;Border:Flat,1,ControlDarkDark,Both;}\tGrandTotal{BackColor:Black;ForeColor:Wh" +
                "ite;}\tSubtotal0{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal1{BackColor:" +
                "ControlDarkDark;ForeColor:White;}\tSubtotal2{BackColor:ControlDarkDark;ForeColor:" +
                "White;}\tSubtotal3{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal4{BackCol" +
                "or:ControlDarkDark;ForeColor:White;}\tSubtotal5{BackColor:ControlDarkDark;ForeCol" +
                "or:White;}\t");
            this.fgSupport.TabIndex = 380;
            this.fgSupport.Tree.Column = 0;
            this.fgSupport.Tree.Style = C1.Win.C1FlexGrid.TreeStyleFlags.Lines | C1.Win.C1FlexGrid.TreeStyleFlags.Symbols | C1.Win.C1FlexGrid.TreeStyleFlags.Leaf;
            this.fgSupport.DoubleClick += new System.EventHandler(this.fgSupport_DoubleClick);
            this.fgSupport.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.fgSupport_AfterSelChange);
            this.btnSupportEdit.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.btnSupportEdit.AutoSize = Caltanex.AutoSizeTypes.Height;
            this.btnSupportEdit.Enabled = false;
            this.btnSupportEdit.Location = new System.Drawing.Point(516, 325);
            this.btnSupportEdit.Name = "btnSupportEdit";
            this.btnSupportEdit.Size = new System.Drawing.Size(36, 36);
            this.btnSupportEdit.TabIndex = 216;
            this.btnSupportEdit.Tag = "Edit32";
            this.balloonTooltip.SetToolTipText(this.btnSupportEdit, "Edits the selected item");
            this.balloonTooltip.SetToolTipTitle(this.btnSupportEdit, "Edit");
            this.btnSupportEdit.Click += new System.EventHandler(this.btnSupportEdit_Click);
            this.btnSupportNew.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.btnSupportNew.AutoSize = Caltanex.AutoSizeTypes.Height;
            this.btnSupportNew.Location = new System.Drawing.Point(476, 325);
            this.btnSupportNew.Name = "btnSupportNew";
            this.btnSupportNew.Size = new System.Drawing.Size(36, 36);
            this.btnSupportNew.TabIndex = 214;
            this.btnSupportNew.Tag = "New32";
            this.balloonTooltip.SetToolTipText(this.btnSupportNew, "Creates a new Incident for this contact");
            this.balloonTooltip.SetToolTipTitle(this.btnSupportNew, "New Incident");
            this.btnSupportNew.Click += new System.EventHandler(this.btnSupportNew_Click);
            this.btnSupportDelete.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.btnSupportDelete.AutoSize = Caltanex.AutoSizeTypes.Height;
            this.btnSupportDelete.Enabled = false;
            this.btnSupportDelete.Location = new System.Drawing.Point(556, 325);
            this.btnSupportDelete.Name = "btnSupportDelete";
            this.btnSupportDelete.Size = new System.Drawing.Size(36, 36);
            this.btnSupportDelete.TabIndex = 215;
            this.btnSupportDelete.Tag = "Delete32";
            this.balloonTooltip.SetToolTipText(this.btnSupportDelete, "Deletes the selected item(s)");
            this.balloonTooltip.SetToolTipTitle(this.btnSupportDelete, "Delete");
            this.btnSupportDelete.Click += new System.EventHandler(this.btnSupportDelete_Click);
            this.cboSupportStatus.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.cboSupportStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cboSupportStatus.Caption = "Support Status";
            this.cboSupportStatus.CaptionFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataBinding.SetControlProperty(this.cboSupportStatus, "Value");
            dataBinding.SetDataField(this.cboSupportStatus, "SupportStatusID");
            this.cboSupportStatus.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.errorProvider.SetIconAlignment(this.cboSupportStatus, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.cboSupportStatus.Location = new System.Drawing.Point(244, 331);
            this.cboSupportStatus.Name = "cboSupportStatus";
            this.cboSupportStatus.NullValue = ((object)(resources.GetObject("cboSupportStatus.NullValue")));
            this.cboSupportStatus.SelectedItem = null;
            this.cboSupportStatus.Size = new System.Drawing.Size(191, 24);
            this.cboSupportStatus.TabIndex = 18;
            this.cboSupportStatus.ValueDataType = Caltanex.ValueDataTypes.Integer;
            this.cboSupportStatus.CloseUp += new System.EventHandler(this.ChangeEvent);
            this.btnSupportStatusNew.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.btnSupportStatusNew.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSupportStatusNew.Location = new System.Drawing.Point(436, 331);
            this.btnSupportStatusNew.Name = "btnSupportStatusNew";
            this.btnSupportStatusNew.Size = new System.Drawing.Size(24, 24);
            this.btnSupportStatusNew.TabIndex = 19;
            this.btnSupportStatusNew.Tag = "Plus16";
            this.balloonTooltip.SetToolTipText(this.btnSupportStatusNew, "Brings up the options window so that you may create new statuses as necessary.");
            this.balloonTooltip.SetToolTipTitle(this.btnSupportStatusNew, "New Status");
            this.btnSupportStatusNew.Click += new System.EventHandler(this.btnSupportStatusNew_Click);
            this.pnlEmail.Controls.Add(this.btnEmailMove);
            this.pnlEmail.Controls.Add(this.btnEmailReply);
            this.pnlEmail.Controls.Add(this.btnEmailEdit);
            this.pnlEmail.Controls.Add(this.btnEmailDelete);
            this.pnlEmail.Controls.Add(this.fgEmail);
            this.pnlEmail.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlEmail.Location = new System.Drawing.Point(2, 34);
            this.pnlEmail.Name = "pnlEmail";
            this.pnlEmail.Size = new System.Drawing.Size(594, 360);
            this.pnlEmail.TabIndex = 13;
            this.pnlEmail.Text = "Email";
            this.pnlEmail.ThemeAware = true;
            this.btnEmailMove.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.btnEmailMove.AutoSize = Caltanex.AutoSizeTypes.Height;
            this.btnEmailMove.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEmailMove.Location = new System.Drawing.Point(3, 325);
            this.btnEmailMove.Name = "btnEmailMove";
            this.btnEmailMove.Size = new System.Drawing.Size(36, 36);
            this.btnEmailMove.TabIndex = 220;
            this.btnEmailMove.Tag = "MoveCopy32";
            this.balloonTooltip.SetToolTipText(this.btnEmailMove, "Allows you to move an email to another contact, email folder or project.");
            this.balloonTooltip.SetToolTipTitle(this.btnEmailMove, "Move Emails");
            this.btnEmailMove.Click += new System.EventHandler(this.btnEmailMove_Click);
            this.btnEmailReply.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.btnEmailReply.AutoSize = Caltanex.AutoSizeTypes.Width;
            this.btnEmailReply.Image = ((System.Drawing.Image)(resources.GetObject("btnEmailReply.Image")));
            this.btnEmailReply.Location = new System.Drawing.Point(476, 325);
            this.btnEmailReply.Name = "btnEmailReply";
            this.btnEmailReply.Size = new System.Drawing.Size(36, 36);
            this.btnEmailReply.TabIndex = 217;
            this.balloonTooltip.SetToolTipText(this.btnEmailReply, "Creates a new Email in reply to the selected item.");
            this.balloonTooltip.SetToolTipTitle(this.btnEmailReply, "Reply to Email");
            this.btnEmailReply.Click += new System.EventHandler(this.btnEmailReply_Click);
            this.btnEmailEdit.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.btnEmailEdit.AutoSize = Caltanex.AutoSizeTypes.Height;
            this.btnEmailEdit.Enabled = false;
            this.btnEmailEdit.Location = new System.Drawing.Point(516, 325);
            this.btnEmailEdit.Name = "btnEmailEdit";
            this.btnEmailEdit.Size = new System.Drawing.Size(36, 36);
            this.btnEmailEdit.TabIndex = 219;
            this.btnEmailEdit.Tag = "Edit32";
            this.balloonTooltip.SetToolTipText(this.btnEmailEdit, "Opens the selected email");
            this.balloonTooltip.SetToolTipTitle(this.btnEmailEdit, "View Email");
            this.btnEmailEdit.Click += new System.EventHandler(this.btnEmailEdit_Click);
            this.btnEmailDelete.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.btnEmailDelete.AutoSize = Caltanex.AutoSizeTypes.Height;
            this.btnEmailDelete.Enabled = false;
            this.btnEmailDelete.Location = new System.Drawing.Point(556, 325);
            this.btnEmailDelete.Name = "btnEmailDelete";
            this.btnEmailDelete.Size = new System.Drawing.Size(36, 36);
            this.btnEmailDelete.TabIndex = 218;
            this.btnEmailDelete.Tag = "Delete32";
            this.balloonTooltip.SetToolTipText(this.btnEmailDelete, "Deletes the selected item(s)");
            this.balloonTooltip.SetToolTipTitle(this.btnEmailDelete, "Delete");
            this.btnEmailDelete.Click += new System.EventHandler(this.btnEmailDelete_Click);
            this.fgEmail.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.fgEmail.AllowEditing = false;
            this.fgEmail.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Nodes;
            this.fgEmail.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
            this.fgEmail.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.MultiColumn;
            this.fgEmail.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fgEmail.BackColor = System.Drawing.Color.Gainsboro;
            this.fgEmail.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Light3D;
            this.fgEmail.ColumnInfo = "4,0,0,0,0,90,Columns:0{Width:136;Name:\"From\";Caption:\"From\";AllowMerging:True;Data" +
                "Type:System.String;TextAlign:LeftCenter;}\t1{Width:267;Name:\"Subject\";Caption:\"S" +
                "ubject\";AllowMerging:True;DataType:System.String;TextAlign:LeftCenter;}\t2{Width" +
                ":63;Name:\"Date\";Caption:\"Date\";AllowMerging:True;DataType:System.DateTime;Forma" +
                "t:\"MMM/d/yy\";TextAlign:LeftCenter;}\t3{Width:21;Name:\"Attachments\";Caption:\"Atta" +
                "chment\";AllowMerging:True;DataType:System.Boolean;TextAlign:CenterCenter;TextAli" +
                "gnFixed:CenterCenter;ImageAlign:CenterCenter;}\t";
            this.fgEmail.Cursor = System.Windows.Forms.Cursors.Hand;
            this.fgEmail.ExtendLastCol = true;
            this.fgEmail.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.fgEmail.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.None;
            this.fgEmail.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveDown;
            this.fgEmail.Location = new System.Drawing.Point(0, 0);
            this.fgEmail.Name = "fgEmail";
            this.fgEmail.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.fgEmail.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.fgEmail.Size = new System.Drawing.Size(593, 322);
            this.fgEmail.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Normal{Font:Tahoma, 8.25pt;BackColor:Gainsboro;Trimming:EllipsisCharacter;Bord" +
                "er:Flat,1,Black,Both;}\tAlternate{BackColor:White;}\tFixed{BackColor:Control;Fore" +
                "Color:ControlText;Border:Flat,1,ControlDark,Both;}\tHighlight{BackColor:Highligh" +
                "t;ForeColor:HighlightText;}\tSearch{BackColor:Highlight;ForeColor:HighlightText;}" +
                "\tFrozen{BackColor:Beige;}\tEmptyArea{BackColor:AppWorkspace;Border:Flat,1,ControlDa" +
                "rkDark,Both;}\tGrandTotal{BackColor:Black;ForeColor:White;}\tSubtotal0{BackColor:C" +
                "ontrolDarkDark;ForeColor:White;}\tSubtotal1{BackColor:ControlDarkDark;ForeColor:W" +
                "hite;}\tSubtotal2{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal3{BackColor" +
                ":ControlDarkDark;ForeColor:White;}\tSubtotal4{BackColor:ControlDarkDark;ForeColor" +
                ":White;}\tSubtotal5{BackColor:ControlDarkDark;ForeColor:White;}\t");
            this.fgEmail.TabIndex = 0;
            this.fgEmail.Tree.Column = 0;
            this.fgEmail.Tree.LineColor = System.Drawing.Color.Black;
            this.fgEmail.Tree.Style = C1.Win.C1FlexGrid.TreeStyleFlags.Lines | C1.Win.C1FlexGrid.TreeStyleFlags.Symbols | C1.Win.C1FlexGrid.TreeStyleFlags.Leaf;
            this.fgEmail.DoubleClick += new System.EventHandler(this.fgEmail_DoubleClick);
            this.fgEmail.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.fgEmail_AfterSelChange);
            this.pnlAppointments.Controls.Add(this.fgAppointments);
            this.pnlAppointments.Controls.Add(this.btnAppointmentFromPlanned);
            this.pnlAppointments.Controls.Add(this.btnPlannedFromAppointment);
            this.pnlAppointments.Controls.Add(this.btnPlannedNew);
            this.pnlAppointments.Controls.Add(this.btnAppointmentsEdit);
            this.pnlAppointments.Controls.Add(this.btnAppointmentsNew);
            this.pnlAppointments.Controls.Add(this.btnAppointmentsDelete);
            this.pnlAppointments.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlAppointments.Location = new System.Drawing.Point(2, 34);
            this.pnlAppointments.Name = "pnlAppointments";
            this.pnlAppointments.Size = new System.Drawing.Size(594, 360);
            this.pnlAppointments.TabIndex = 14;
            this.pnlAppointments.Text = "Appointments";
            this.pnlAppointments.ThemeAware = true;
            this.fgAppointments.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.fgAppointments.AllowEditing = false;
            this.fgAppointments.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Nodes;
            this.fgAppointments.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
            this.fgAppointments.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.MultiColumn;
            this.fgAppointments.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fgAppointments.BackColor = System.Drawing.Color.Gainsboro;
            this.fgAppointments.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Light3D;
            this.fgAppointments.ColumnInfo = "7,0,0,0,0,90,Columns:0{Width:112;Name:\"Category\";Caption:\"Category\";AllowMerging:" +
                "True;DataType:System.String;TextAlign:LeftCenter;}\t1{Name:\"Date\";Caption:\"Date\"" +
                ";AllowMerging:True;DataType:System.String;TextAlign:LeftCenter;}\t2{Name:\"StartT" +
                "ime\";Caption:\"Start\";AllowMerging:True;DataType:System.String;TextAlign:LeftCen" +
                "ter;}\t3{Name:\"EndTime\";Caption:\"End\";AllowMerging:True;DataType:System.String;" +
                "TextAlign:LeftCenter;}\t4{Width:69;Name:\"Confirmed\";Caption:\"Confirmed\";AllowMer" +
                "ging:True;DataType:System.Boolean;ImageAlign:CenterCenter;}\t5{Name:\"Subject\";Cap" +
                "tion:\"Subject\";AllowMerging:True;DataType:System.String;TextAlign:LeftCenter;}\t6" +
                "{Name:\"Booked\";Caption:\"Booked\";Visible:False;DataType:System.Boolean;ImageAlig" +
                "n:CenterCenter;}\t";
            this.fgAppointments.ExtendLastCol = true;
            this.fgAppointments.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.fgAppointments.Location = new System.Drawing.Point(0, 0);
            this.fgAppointments.Name = "fgAppointments";
            this.fgAppointments.Rows.Count = 1;
            this.fgAppointments.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.fgAppointments.ScrollTips = true;
            this.fgAppointments.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
            this.fgAppointments.Size = new System.Drawing.Size(593, 323);
            this.fgAppointments.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Normal{Font:Tahoma, 8.25pt;BackColor:Gainsboro;Border:Dotted,1,Black,Both;}" +
                "\tAlternate{BackColor:Window;}\tFixed{Font:Tahoma, 8pt;BackColor:Control;ForeColor:" +
                "ControlText;Border:Flat,1,ControlDark,Both;}\tHighlight{BackColor:Highlight;Fore" +
                "Color:HighlightText;}\tSearch{BackColor:Highlight;ForeColor:HighlightText;}\tFrozen" +
                "{BackColor:Beige;}\tEmptyArea{BackColor:AppWorkspace;Border:Flat,1,ControlDarkDark" +
                ",Both;}\tGrandTotal{BackColor:Black;ForeColor:White;}\tSubtotal0{BackColor:Control" +
                "DarkDark;ForeColor:White;}\tSubtotal1{BackColor:ControlDarkDark;ForeColor:White;}" +
                "\tSubtotal2{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal3{BackColor:Contro" +
                "lDarkDark;ForeColor:White;}\tSubtotal4{BackColor:ControlDarkDark;ForeColor:White;" +
                "}\tSubtotal5{BackColor:ControlDarkDark;ForeColor:White;}\t");
            this.fgAppointments.TabIndex = 216;
            this.fgAppointments.Tree.Column = 0;
            this.fgAppointments.Tree.Style = C1.Win.C1FlexGrid.TreeStyleFlags.Lines | C1.Win.C1FlexGrid.TreeStyleFlags.Symbols | C1.Win.C1FlexGrid.TreeStyleFlags.ButtonBar | C1.Win.C1FlexGrid.TreeStyleFlags.Leaf;
            this.fgAppointments.DoubleClick += new System.EventHandler(this.fgAppointments_DoubleClick);
            this.fgAppointments.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.fgAppointments_AfterSelChange);
            this.btnAppointmentFromPlanned.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.btnAppointmentFromPlanned.AutoSize = Caltanex.AutoSizeTypes.Height;
            this.btnAppointmentFromPlanned.Image = ((System.Drawing.Image)(resources.GetObject("btnAppointmentFromPlanned.Image")));
            this.btnAppointmentFromPlanned.Location = new System.Drawing.Point(40, 325);
            this.btnAppointmentFromPlanned.Name = "btnAppointmentFromPlanned";
            this.btnAppointmentFromPlanned.Size = new System.Drawing.Size(36, 36);
            this.btnAppointmentFromPlanned.TabIndex = 215;
            this.balloonTooltip.SetToolTipText(this.btnAppointmentFromPlanned, "Converts the selected Planned Appointment to a scheduled Appointment");
            this.balloonTooltip.SetToolTipTitle(this.btnAppointmentFromPlanned, "Convert to Appointment");
            this.btnAppointmentFromPlanned.Click += new System.EventHandler(this.btnAppointmentFromPlanned_Click);
            this.btnPlannedFromAppointment.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.btnPlannedFromAppointment.AutoSize = Caltanex.AutoSizeTypes.Height;
            this.btnPlannedFromAppointment.Image = ((System.Drawing.Image)(resources.GetObject("btnPlannedFromAppointment.Image")));
            this.btnPlannedFromAppointment.Location = new System.Drawing.Point(0, 325);
            this.btnPlannedFromAppointment.Name = "btnPlannedFromAppointment";
            this.btnPlannedFromAppointment.Size = new System.Drawing.Size(36, 36);
            this.btnPlannedFromAppointment.TabIndex = 214;
            this.balloonTooltip.SetToolTipText(this.btnPlannedFromAppointment, "Converts the selected Appointment to a Planned Appointment");
            this.balloonTooltip.SetToolTipTitle(this.btnPlannedFromAppointment, "Convert to Planned Appointment");
            this.btnPlannedFromAppointment.Click += new System.EventHandler(this.btnPlannedFromAppointment_Click);
            this.btnPlannedNew.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.btnPlannedNew.AutoSize = Caltanex.AutoSizeTypes.Width;
            this.btnPlannedNew.Image = ((System.Drawing.Image)(resources.GetObject("btnPlannedNew.Image")));
            this.btnPlannedNew.Location = new System.Drawing.Point(436, 325);
            this.btnPlannedNew.Name = "btnPlannedNew";
            this.btnPlannedNew.Size = new System.Drawing.Size(36, 36);
            this.btnPlannedNew.TabIndex = 213;
            this.balloonTooltip.SetToolTipText(this.btnPlannedNew, "Creates a new Planned Appointment with this contact");
            this.balloonTooltip.SetToolTipTitle(this.btnPlannedNew, "New Planned Appointment");
            this.btnPlannedNew.Click += new System.EventHandler(this.btnPlannedNew_Click);
            this.btnAppointmentsEdit.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.btnAppointmentsEdit.AutoSize = Caltanex.AutoSizeTypes.Height;
            this.btnAppointmentsEdit.Enabled = false;
            this.btnAppointmentsEdit.Location = new System.Drawing.Point(516, 325);
            this.btnAppointmentsEdit.Name = "btnAppointmentsEdit";
            this.btnAppointmentsEdit.Size = new System.Drawing.Size(36, 36);
            this.btnAppointmentsEdit.TabIndex = 211;
            this.btnAppointmentsEdit.Tag = "Edit32";
            this.balloonTooltip.SetToolTipText(this.btnAppointmentsEdit, "Edits the selected item");
            this.balloonTooltip.SetToolTipTitle(this.btnAppointmentsEdit, "Edit");
            this.btnAppointmentsEdit.Click += new System.EventHandler(this.btnAppointmentsEdit_Click);
            this.btnAppointmentsNew.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.btnAppointmentsNew.AutoSize = Caltanex.AutoSizeTypes.Width;
            this.btnAppointmentsNew.Image = ((System.Drawing.Image)(resources.GetObject("btnAppointmentsNew.Image")));
            this.btnAppointmentsNew.Location = new System.Drawing.Point(476, 325);
            this.btnAppointmentsNew.Name = "btnAppointmentsNew";
            this.btnAppointmentsNew.Size = new System.Drawing.Size(36, 36);
            this.btnAppointmentsNew.TabIndex = 209;
            this.balloonTooltip.SetToolTipText(this.btnAppointmentsNew, "Creates a new Appointment with this contact");
            this.balloonTooltip.SetToolTipTitle(this.btnAppointmentsNew, "New Appointment");
            this.btnAppointmentsNew.Click += new System.EventHandler(this.btnAppointmentsNew_Click);
            this.btnAppointmentsDelete.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.btnAppointmentsDelete.AutoSize = Caltanex.AutoSizeTypes.Height;
            this.btnAppointmentsDelete.Enabled = false;
            this.btnAppointmentsDelete.Location = new System.Drawing.Point(556, 325);
            this.btnAppointmentsDelete.Name = "btnAppointmentsDelete";
            this.btnAppointmentsDelete.Size = new System.Drawing.Size(36, 36);
            this.btnAppointmentsDelete.TabIndex = 210;
            this.btnAppointmentsDelete.Tag = "Delete32";
            this.balloonTooltip.SetToolTipText(this.btnAppointmentsDelete, "Deletes the selected item(s)");
            this.balloonTooltip.SetToolTipTitle(this.btnAppointmentsDelete, "Delete");
            this.btnAppointmentsDelete.Click += new System.EventHandler(this.btnAppointmentsDelete_Click);
            this.pnlQuotes.Controls.Add(this.btnToOrder);
            this.pnlQuotes.Controls.Add(this.fgQuotes);
            this.pnlQuotes.Controls.Add(this.btnQuoteNew);
            this.pnlQuotes.Controls.Add(this.btnQuoteEdit);
            this.pnlQuotes.Controls.Add(this.btnQuoteDelete);
            this.pnlQuotes.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlQuotes.Location = new System.Drawing.Point(2, 34);
            this.pnlQuotes.Name = "pnlQuotes";
            this.pnlQuotes.Size = new System.Drawing.Size(594, 360);
            this.pnlQuotes.TabIndex = 15;
            this.pnlQuotes.Text = "Quotes";
            this.pnlQuotes.ThemeAware = true;
            this.btnToOrder.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.btnToOrder.Enabled = false;
            this.btnToOrder.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.errorProvider.SetIconAlignment(this.btnToOrder, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.btnToOrder.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnToOrder.Location = new System.Drawing.Point(0, 325);
            this.btnToOrder.Name = "btnToOrder";
            this.btnToOrder.Size = new System.Drawing.Size(77, 36);
            this.btnToOrder.TabIndex = 381;
            this.btnToOrder.Tag = "New32";
            this.btnToOrder.Text = "New Order";
            this.balloonTooltip.SetToolTipText(this.btnToOrder, "Creates an Order from the currently selected Quote");
            this.balloonTooltip.SetToolTipTitle(this.btnToOrder, "Create Order");
            this.btnToOrder.Click += new System.EventHandler(this.btnToOrder_Click);
            this.fgQuotes.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.fgQuotes.AllowEditing = false;
            this.fgQuotes.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
            this.fgQuotes.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.MultiColumn;
            this.fgQuotes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fgQuotes.ColumnInfo = "5,1,0,0,0,90,Columns:0{Width:19;}\t1{Width:23;Name:\"ID\";Caption:\"ID\";Visible:Fals" +
                "e;DataType:System.Guid;}\t2{Width:66;Name:\"Date\";Caption:\"Date\";DataType:Syste" +
                "m.DateTime;Format:\"MMM/d/yy\";TextAlign:LeftCenter;}\t3{Width:79;Name:\"GrandTotal" +
                "\";Caption:\"Grand Total\";DataType:System.Decimal;Format:\"c\";TextAlign:RightCente" +
                "r;TextAlignFixed:RightCenter;}\t4{Width:35;Name:\"Note\";Caption:\"Note\";DataType:S" +
                "ystem.String;TextAlign:LeftCenter;}\t";
            this.fgQuotes.DataSource = this.dsMembers.MemberQuotes;
            this.fgQuotes.ExtendLastCol = true;
            this.fgQuotes.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.fgQuotes.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
            this.fgQuotes.Location = new System.Drawing.Point(0, 0);
            this.fgQuotes.Name = "fgQuotes";
            this.fgQuotes.Rows.Count = 1;
            this.fgQuotes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.fgQuotes.ScrollTips = true;
            this.fgQuotes.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
            this.fgQuotes.ShowCursor = true;
            this.fgQuotes.ShowErrors = true;
            this.fgQuotes.Size = new System.Drawing.Size(595, 323);
            this.fgQuotes.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Normal{Font:Tahoma, 8.25pt;}\tFixed{BackColor:Control;ForeColor:ControlText;Bor" +
                "der:Flat,1,ControlDark,Both;}\tHighlight{BackColor:Highlight;ForeColor:Highlight" +
                "Text;}\tSearch{BackColor:Highlight;ForeColor:HighlightText;}\tFrozen{BackColor:Be" +
                "ige;}\tEmptyArea{BackColor:AppWorkspace;Border:Flat,1,ControlDarkDark,Both;}\tGra" +
                "ndTotal{BackColor:Black;ForeColor:White;}\tSubtotal0{BackColor:ControlDarkDark;Fo" +
                "reColor:White;}\tSubtotal1{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal2" +
                "{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal3{BackColor:ControlDarkDark" +
                ";ForeColor:White;}\tSubtotal4{BackColor:ControlDarkDark;ForeColor:White;}\tSubtot" +
                "al5{BackColor:ControlDarkDark;ForeColor:White;}\t");
            this.fgQuotes.TabIndex = 380;
            this.fgQuotes.DoubleClick += new System.EventHandler(this.fgQuotes_DoubleClick);
            this.fgQuotes.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.fgQuotes_AfterSelChange);
            this.btnQuoteNew.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.btnQuoteNew.AutoSize = Caltanex.AutoSizeTypes.Height;
            this.btnQuoteNew.Location = new System.Drawing.Point(476, 325);
            this.btnQuoteNew.Name = "btnQuoteNew";
            this.btnQuoteNew.Size = new System.Drawing.Size(36, 36);
            this.btnQuoteNew.TabIndex = 218;
            this.btnQuoteNew.Tag = "New32";
            this.balloonTooltip.SetToolTipText(this.btnQuoteNew, "Creates a new Quote for this contact");
            this.balloonTooltip.SetToolTipTitle(this.btnQuoteNew, "New Quote");
            this.btnQuoteNew.Click += new System.EventHandler(this.btnQuoteNew_Click);
            this.btnQuoteEdit.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.btnQuoteEdit.AutoSize = Caltanex.AutoSizeTypes.Height;
            this.btnQuoteEdit.Enabled = false;
            this.btnQuoteEdit.Location = new System.Drawing.Point(516, 325);
            this.btnQuoteEdit.Name = "btnQuoteEdit";
            this.btnQuoteEdit.Size = new System.Drawing.Size(36, 36);
            this.btnQuoteEdit.TabIndex = 220;
            this.btnQuoteEdit.Tag = "Edit32";
            this.balloonTooltip.SetToolTipText(this.btnQuoteEdit, "Edits the selected item");
            this.balloonTooltip.SetToolTipTitle(this.btnQuoteEdit, "Edit");
            this.btnQuoteEdit.Click += new System.EventHandler(this.btnQuoteEdit_Click);
            this.btnQuoteDelete.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.btnQuoteDelete.AutoSize = Caltanex.AutoSizeTypes.Height;
            this.btnQuoteDelete.Enabled = false;
            this.btnQuoteDelete.Location = new System.Drawing.Point(556, 325);
            this.btnQuoteDelete.Name = "btnQuoteDelete";
            this.btnQuoteDelete.Size = new System.Drawing.Size(36, 36);
            this.btnQuoteDelete.TabIndex = 219;
            this.btnQuoteDelete.Tag = "Delete32";
            this.balloonTooltip.SetToolTipText(this.btnQuoteDelete, "Deletes the selected item(s)");
            this.balloonTooltip.SetToolTipTitle(this.btnQuoteDelete, "Delete");
            this.btnQuoteDelete.Click += new System.EventHandler(this.btnQuoteDelete_Click);
            this.pnlOrders.Controls.Add(this.btnOrderNewShipment);
            this.pnlOrders.Controls.Add(this.btnToInvoice);
            this.pnlOrders.Controls.Add(this.fgOrders);
            this.pnlOrders.Controls.Add(this.btnOrderNew);
            this.pnlOrders.Controls.Add(this.btnOrderEdit);
            this.pnlOrders.Controls.Add(this.btnOrderDelete);
            this.pnlOrders.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlOrders.Location = new System.Drawing.Point(2, 34);
            this.pnlOrders.Name = "pnlOrders";
            this.pnlOrders.Size = new System.Drawing.Size(594, 360);
            this.pnlOrders.TabIndex = 16;
            this.pnlOrders.Text = "Orders";
            this.pnlOrders.ThemeAware = true;
            this.btnOrderNewShipment.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.btnOrderNewShipment.Enabled = false;
            this.btnOrderNewShipment.Image = ((System.Drawing.Image)(resources.GetObject("btnOrderNewShipment.Image")));
            this.btnOrderNewShipment.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOrderNewShipment.Location = new System.Drawing.Point(3, 325);
            this.btnOrderNewShipment.Name = "btnOrderNewShipment";
            this.btnOrderNewShipment.Size = new System.Drawing.Size(88, 36);
            this.btnOrderNewShipment.TabIndex = 384;
            this.btnOrderNewShipment.Tag = "";
            this.btnOrderNewShipment.Text = "New Shipment";
            this.balloonTooltip.SetToolTipText(this.btnOrderNewShipment, "Creates a new Shipment with the items that are on the currently selected order.");
            this.balloonTooltip.SetToolTipTitle(this.btnOrderNewShipment, "Create Shipment");
            this.btnOrderNewShipment.Click += new System.EventHandler(this.btnOrderNewShipment_Click);
            this.btnToInvoice.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.btnToInvoice.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.errorProvider.SetIconAlignment(this.btnToInvoice, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.btnToInvoice.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnToInvoice.Location = new System.Drawing.Point(96, 325);
            this.btnToInvoice.Name = "btnToInvoice";
            this.btnToInvoice.Size = new System.Drawing.Size(90, 36);
            this.btnToInvoice.TabIndex = 382;
            this.btnToInvoice.Tag = "New32";
            this.btnToInvoice.Text = "New Invoice";
            this.balloonTooltip.SetToolTipText(this.btnToInvoice, "Creates an Invoice with the items that are on the currently selected order.");
            this.balloonTooltip.SetToolTipTitle(this.btnToInvoice, "Create Invoice");
            this.btnToInvoice.Click += new System.EventHandler(this.btnToInvoice_Click);
            this.fgOrders.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.fgOrders.AllowEditing = false;
            this.fgOrders.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
            this.fgOrders.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.MultiColumn;
            this.fgOrders.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
        }
    }
}
