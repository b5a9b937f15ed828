using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;
using System.Runtime.InteropServices;

using C1.Win.C1FlexGrid;
using C1.Win.C1FlexGrid.Util;
using C1.Win.C1FlexGrid.Util.BaseControls;
using DevComponents.DotNetBar;

using Caltanex;

namespace Evolution
{
  public partial class frmMain : System.Windows.Forms.Form
  {
    #region Component Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponentPart5()
    {
      System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmMain));
      this.daCustomDataList.SelectCommand = this.sqlSelectCommand9;
      this.daCustomDataList.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
                                new System.Data.Common.DataTableMapping("Table", "CustomData", new System.Data.Common.DataColumnMapping[] {
                                new System.Data.Common.DataColumnMapping("ID", "ID"),
                                new System.Data.Common.DataColumnMapping("Name", "Name"),
                                new System.Data.Common.DataColumnMapping("DataType", "DataType"),
                                new System.Data.Common.DataColumnMapping("Description", "Description")})});
      this.sqlSelectCommand9.CommandText = "SELECT CustomData.ID, CustomData.Name, CustomData.DataType, CustomData.Description, Categories.Name AS CategoryName FROM CustomData INNER JOIN Categories ON CustomData.CategoryID = Categories.ID WHERE (CustomData.CustomDataType <= 6) ORDER BY CustomData.Name";
      this.sqlSelectCommand9.Connection = this.con;
      // 
      // tReminders
      // 
      this.tReminders.Interval = 60000;
      this.tReminders.Tick += new System.EventHandler(this.tReminders_Tick);
      // 
      // dsReminders
      // 
      this.dsReminders.DataSetName = "dsReminders";
      this.dsReminders.Locale = new System.Globalization.CultureInfo("en-CA");
      this.dsReminders.Tables.AddRange(new System.Data.DataTable[] {
                         this.dtReminders});
      // 
      // dtReminders
      // 
      this.dtReminders.Columns.AddRange(new System.Data.DataColumn[] {
                         this.dcID,
                         this.dcTable,
                         this.dcDueDate});
      this.dtReminders.TableName = "Reminders";
      // 
      // dcID
      // 
      this.dcID.Caption = "ID";
      this.dcID.ColumnName = "ID";
      this.dcID.DataType = typeof(System.Guid);
      // 
      // dcTable
      // 
      this.dcTable.Caption = "Table";
      this.dcTable.ColumnName = "Table";
      // 
      // dcDueDate
      // 
      this.dcDueDate.ColumnName = "DueDate";
      this.dcDueDate.DataType = typeof(System.DateTime);
      // 
      // tAutoLogout
      // 
      this.tAutoLogout.Interval = 300000;
      this.tAutoLogout.Tick += new System.EventHandler(this.tAutoLogout_Tick);
      // 
      // Toolbar
      // 
      this.Toolbar.AlwaysDisplayKeyAccelerators = true;
      this.Toolbar.AlwaysShowFullMenus = true;
      this.Toolbar.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.Ins);
      this.Toolbar.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.Del);
      this.Toolbar.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.F1);
      this.Toolbar.BottomDockSite = this.barBottomDockSite;
      this.Toolbar.DefinitionName = "frmMain.Toolbar.xml";
      this.Toolbar.IgnoreF10Key = true;
      this.Toolbar.LeftDockSite = this.barLeftDockSite;
      this.Toolbar.ParentForm = this;
      this.Toolbar.PopupAnimation = DevComponents.DotNetBar.ePopupAnimation.SystemDefault;
      this.Toolbar.RightDockSite = this.barRightDockSite;
      this.Toolbar.ShowCustomizeContextMenu = false;
      this.Toolbar.ShowFullMenusOnHover = false;
      this.Toolbar.ShowResetButton = true;
      this.Toolbar.ShowShortcutKeysInToolTips = true;
      this.Toolbar.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
      this.Toolbar.TopDockSite = this.barTopDockSite;
      this.Toolbar.BeforeDockTabDisplay += new System.EventHandler(this.Toolbar_BeforeDockTabDisplay);
      this.Toolbar.ContainerLoadControl += new System.EventHandler(this.Toolbar_ContainerLoadControl);
      this.Toolbar.ItemClick += new System.EventHandler(this.Toolbar_ItemClick);
      this.Toolbar.DockTabChange += new DevComponents.DotNetBar.DotNetBarManager.DockTabChangeEventHandler(this.Toolbar_DockTabChange);
      this.Toolbar.AutoHideChanged += new System.EventHandler(this.Toolbar_AutoHideChanged);
      this.Toolbar.EnterCustomize += new System.EventHandler(this.Toolbar_EnterCustomize);
      // 
      // barBottomDockSite
      // 
      this.barBottomDockSite.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
      this.barBottomDockSite.BackgroundImageAlpha = ((System.Byte)(255));
      this.barBottomDockSite.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.barBottomDockSite.Location = new System.Drawing.Point(0, 981);
      this.barBottomDockSite.Name = "barBottomDockSite";
      this.barBottomDockSite.Size = new System.Drawing.Size(1016, 21);
      this.barBottomDockSite.TabIndex = 70;
      this.barBottomDockSite.TabStop = false;
      // 
      // barLeftDockSite
      // 
      this.barLeftDockSite.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
      this.barLeftDockSite.BackgroundImageAlpha = ((System.Byte)(255));
      this.barLeftDockSite.Dock = System.Windows.Forms.DockStyle.Left;
      this.barLeftDockSite.Location = new System.Drawing.Point(0, 68);
      this.barLeftDockSite.Name = "barLeftDockSite";
      this.barLeftDockSite.Size = new System.Drawing.Size(0, 913);
      this.barLeftDockSite.TabIndex = 67;
      this.barLeftDockSite.TabStop = false;
      // 
      // barRightDockSite
      // 
      this.barRightDockSite.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
      this.barRightDockSite.BackgroundImageAlpha = ((System.Byte)(255));
      this.barRightDockSite.Dock = System.Windows.Forms.DockStyle.Right;
      this.barRightDockSite.Location = new System.Drawing.Point(1016, 68);
      this.barRightDockSite.Name = "barRightDockSite";
      this.barRightDockSite.Size = new System.Drawing.Size(0, 913);
      this.barRightDockSite.TabIndex = 68;
      this.barRightDockSite.TabStop = false;
      // 
      // barTopDockSite
      // 
      this.barTopDockSite.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
      this.barTopDockSite.BackgroundImageAlpha = ((System.Byte)(255));
      this.barTopDockSite.Dock = System.Windows.Forms.DockStyle.Top;
      this.barTopDockSite.Location = new System.Drawing.Point(0, 0);
      this.barTopDockSite.Name = "barTopDockSite";
      this.barTopDockSite.Size = new System.Drawing.Size(1016, 68);
      this.barTopDockSite.TabIndex = 69;
      this.barTopDockSite.TabStop = false;
      // 
      // daCustomDataListEnums
      // 
      this.daCustomDataListEnums.SelectCommand = this.sqlSelectCommand18;
      this.daCustomDataListEnums.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
                                     new System.Data.Common.DataTableMapping("Table", "CustomDataValues", new System.Data.Common.DataColumnMapping[] {
                                     new System.Data.Common.DataColumnMapping("ID", "ID"),
                                     new System.Data.Common.DataColumnMapping("CustomDataID", "CustomDataID"),
                                     new System.Data.Common.DataColumnMapping("Value", "Value")})});
      this.sqlSelectCommand18.CommandText = "SELECT ID, CustomDataID, Value FROM CustomDataValues ORDER BY Value";
      this.sqlSelectCommand18.Connection = this.con;
      // 
      // daCommunications
      // 
      this.daCommunications.SelectCommand = this.sqlSelectCommand1;
      this.daCommunications.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
                                new System.Data.Common.DataTableMapping("Table", "Communications", new System.Data.Common.DataColumnMapping[] {
                                new System.Data.Common.DataColumnMapping("ID", "ID"),
                                new System.Data.Common.DataColumnMapping("Name", "Name")})});
      this.sqlSelectCommand1.CommandText = "SELECT ID, Name FROM Communications ORDER BY Name";
      this.sqlSelectCommand1.Connection = this.con;
      // 
      // daAttributeList
      // 
      this.daAttributeList.SelectCommand = this.sqlSelectCommand2;
      this.daAttributeList.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
                                 new System.Data.Common.DataTableMapping("Table", "CustomData", new System.Data.Common.DataColumnMapping[] {
                                 new System.Data.Common.DataColumnMapping("ID", "ID"),
                                 new System.Data.Common.DataColumnMapping("Name", "Name"),
                                 new System.Data.Common.DataColumnMapping("DataType", "DataType"),
                                 new System.Data.Common.DataColumnMapping("Description", "Description")})});
      this.sqlSelectCommand2.CommandText = "SELECT CustomData.ID, CustomData.Name, CustomData.DataType, CustomData.Description, Categories.Name AS CategoryName FROM CustomData INNER JOIN Categories ON CustomData.CategoryID = Categories.ID WHERE (CustomData.CustomDataType = 7) ORDER BY CustomData.Name";
      this.sqlSelectCommand2.Connection = this.con;
      // 
      // dsAttributeSearch
      // 
      this.dsAttributeSearch.DataSetName = "dsAttributeSearch";
      this.dsAttributeSearch.EnforceConstraints = false;
      this.dsAttributeSearch.Locale = new System.Globalization.CultureInfo("en-CA");
      this.dsAttributeSearch.Tables.AddRange(new System.Data.DataTable[] {
                            this.AttributeSearch});
      // 
      // pnlExpenses
      // 
      this.pnlExpenses.Controls.Add(this.btnExpenseReportPrint);
      this.pnlExpenses.Controls.Add(this.btnExpenseReportEdit);
      this.pnlExpenses.Controls.Add(this.fgExpenseReports);
      this.pnlExpenses.Location = new System.Drawing.Point(313, 645);
      this.pnlExpenses.Name = "pnlExpenses";
      this.pnlExpenses.Size = new System.Drawing.Size(250, 187);
      this.pnlExpenses.TabIndex = 74;
      this.pnlExpenses.Text = "panel1";
      this.pnlExpenses.ThemeAware = true;
      this.pnlExpenses.Visible = false;
      // 
      // btnExpenseReportPrint
      // 
      this.btnExpenseReportPrint.Anchor = (System.Windows.Forms.AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left);
      this.btnExpenseReportPrint.AutoSize = Caltanex.AutoSizeTypes.Content;
      this.btnExpenseReportPrint.Location = new System.Drawing.Point(41, 150);
      this.btnExpenseReportPrint.Name = "btnExpenseReportPrint";
      this.btnExpenseReportPrint.Size = new System.Drawing.Size(36, 36);
      this.btnExpenseReportPrint.TabIndex = 245;
      this.btnExpenseReportPrint.Tag = "Print32";
      this.btnExpenseReportPrint.Click += new System.EventHandler(this.btnExpenseReportPrint_Click);
      // 
      // btnExpenseReportEdit
      // 
      this.btnExpenseReportEdit.Anchor = (System.Windows.Forms.AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left);
      this.btnExpenseReportEdit.AutoSize = Caltanex.AutoSizeTypes.Content;
      this.btnExpenseReportEdit.Enabled = false;
      this.btnExpenseReportEdit.ImageIndex = 1;
      this.btnExpenseReportEdit.Location = new System.Drawing.Point(3, 150);
      this.btnExpenseReportEdit.Name = "btnExpenseReportEdit";
      this.btnExpenseReportEdit.Size = new System.Drawing.Size(36, 36);
      this.btnExpenseReportEdit.TabIndex = 244;
      this.btnExpenseReportEdit.Tag = "Edit32";
      this.btnExpenseReportEdit.Click += new System.EventHandler(this.btnExpenseReportEdit_Click);
      // 
      // fgExpenseReports
      // 
      this.fgExpenseReports.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
      this.fgExpenseReports.AllowEditing = false;
      this.fgExpenseReports.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Nodes;
      this.fgExpenseReports.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.MultiColumn;
      this.fgExpenseReports.Anchor = (System.Windows.Forms.AnchorStyles)(AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
      this.fgExpenseReports.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Light3D;
      this.fgExpenseReports.ColumnInfo = "3,0,0,0,0,90,Columns:0{Name:\"ID\";Caption:\"ID\";Visible:False;TextAlign:RightCenter;}\t1{Width:96;Name:\"From\";Caption:\"From\";DataType:System.String;TextAlign:LeftCenter;TextAlignFixed:CenterCenter;}\t2{Name:\"Description\";Caption:\"Description\";DataType:System.String;TextAlign:LeftCenter;}\t";
      this.fgExpenseReports.ExtendLastCol = true;
      this.fgExpenseReports.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
      this.fgExpenseReports.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveDown;
      this.fgExpenseReports.Location = new System.Drawing.Point(1, 1);
      this.fgExpenseReports.Name = "fgExpenseReports";
      this.fgExpenseReports.Rows.Count = 2;
      this.fgExpenseReports.Rows.DefaultSize = 18;
      this.fgExpenseReports.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
      this.fgExpenseReports.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
      this.fgExpenseReports.Size = new System.Drawing.Size(248, 148);
      this.fgExpenseReports.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Normal{Font:Tahoma, 8.25pt;WordWrap:True;}\tAlternate{BackColor:Gainsboro;}\tFixed{BackColor:Control;ForeColor:ControlText;Border:Flat,1,ControlDark,Both;}\tHighlight{BackColor:Highlight;ForeColor:HighlightText;}\tSearch{BackColor:Highlight;ForeColor:HighlightText;}\tFrozen{BackColor:Beige;}\tEmptyArea{BackColor:AppWorkspace;Border:Flat,1,ControlDarkDark,Both;}\tGrandTotal{BackColor:Black;ForeColor:White;}\tSubtotal0{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal1{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal2{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal3{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal4{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal5{BackColor:ControlDarkDark;ForeColor:White;}\t");
      this.fgExpenseReports.TabIndex = 242;
      this.fgExpenseReports.Tree.Column = 1;
      this.fgExpenseReports.Tree.Indent = 9;
      this.fgExpenseReports.Tree.Style = C1.Win.C1FlexGrid.TreeStyleFlags.CompleteLeaf;
      this.fgExpenseReports.Resize += new System.EventHandler(this.fg_Resize);
      this.fgExpenseReports.DoubleClick += new System.EventHandler(this.fgExpenseReports_DoubleClick);
      this.fgExpenseReports.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.fgExpenseReports_AfterSelChange);
      // 
      // pnlReminders
      // 
      this.pnlReminders.Controls.Add(this.label4);
      this.pnlReminders.Controls.Add(this.ttReminderSnooze);
      this.pnlReminders.Controls.Add(this.btnReminderEdit);
      this.pnlReminders.Controls.Add(this.btnReminderSnooze);
      this.pnlReminders.Controls.Add(this.btnReminderDismiss);
      this.pnlReminders.Controls.Add(this.fgReminders);
      this.pnlReminders.Controls.Add(this.pictureBox1);
      this.pnlReminders.Location = new System.Drawing.Point(19, 376);
      this.pnlReminders.Name = "pnlReminders";
      this.pnlReminders.Size = new System.Drawing.Size(450, 223);
      this.pnlReminders.TabIndex = 76;
      this.pnlReminders.ThemeAware = true;
      this.pnlReminders.Visible = false;
      // 
      // label4
      // 
      this.label4.BackColor = System.Drawing.Color.Transparent;
      this.label4.Location = new System.Drawing.Point(62, 12);
      this.label4.Name = "label4";
      this.label4.Size = new System.Drawing.Size(379, 32);
      this.label4.TabIndex = 293;
      this.label4.Text = "Please note that the following reminders have come due and there are tasks or app" +
          "ointments that need your attention.";
      // 
      // ttReminderSnooze
      // 
      this.ttReminderSnooze.Anchor = (System.Windows.Forms.AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left);
      this.ttReminderSnooze.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.ttReminderSnooze.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.ttReminderSnooze.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.ttReminderSnooze.Items.AddRange(new Caltanex.ComboItem[] {
                           ((Caltanex.ComboItem)(resources.GetObject("resource47"))),
                           ((Caltanex.ComboItem)(resources.GetObject("resource48"))),
                           ((Caltanex.ComboItem)(resources.GetObject("resource49"))),
                           ((Caltanex.ComboItem)(resources.GetObject("resource50"))),
                           ((Caltanex.ComboItem)(resources.GetObject("resource51"))),
                           ((Caltanex.ComboItem)(resources.GetObject("resource52"))),
                           ((Caltanex.ComboItem)(resources.GetObject("resource53"))),
                           ((Caltanex.ComboItem)(resources.GetObject("resource54"))),
                           ((Caltanex.ComboItem)(resources.GetObject("resource55"))),
                           ((Caltanex.ComboItem)(resources.GetObject("resource56")))});
      this.ttReminderSnooze.Location = new System.Drawing.Point(4, 193);
      this.ttReminderSnooze.Name = "ttReminderSnooze";
      this.ttReminderSnooze.NullValue = "-1";
      this.ttReminderSnooze.SelectedItem = null;
      this.ttReminderSnooze.Size = new System.Drawing.Size(104, 24);
      this.ttReminderSnooze.TabIndex = 291;
      // 
      // btnReminderEdit
      // 
      this.btnReminderEdit.Anchor = (System.Windows.Forms.AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right);
      this.btnReminderEdit.Enabled = false;
      this.btnReminderEdit.Location = new System.Drawing.Point(369, 186);
      this.btnReminderEdit.Name = "btnReminderEdit";
      this.btnReminderEdit.Size = new System.Drawing.Size(36, 36);
      this.btnReminderEdit.TabIndex = 290;
      this.btnReminderEdit.Tag = "Edit32";
      this.btnReminderEdit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.tooltip.SetToolTipText(this.btnReminderEdit, "Open the selected item.");
      this.tooltip.SetToolTipTitle(this.btnReminderEdit, "View/Edit Item");
      this.btnReminderEdit.Click += new System.EventHandler(this.btnReminderEdit_Click);
      // 
      // btnReminderSnooze
      // 
      this.btnReminderSnooze.Anchor = (System.Windows.Forms.AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left);
      this.btnReminderSnooze.Enabled = false;
      this.btnReminderSnooze.Image = ((System.Drawing.Image)(resources.GetObject("btnReminderSnooze.Image")));
      this.btnReminderSnooze.Location = new System.Drawing.Point(112, 186);
      this.btnReminderSnooze.Name = "btnReminderSnooze";
      this.btnReminderSnooze.Size = new System.Drawing.Size(36, 36);
      this.btnReminderSnooze.TabIndex = 289;
      this.btnReminderSnooze.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.tooltip.SetToolTipText(this.btnReminderSnooze, "Snooze the selected reminder for the specified amount of time.");
      this.tooltip.SetToolTipTitle(this.btnReminderSnooze, "Snooze Reminder");
      this.btnReminderSnooze.Click += new System.EventHandler(this.btnReminderSnooze_Click);
      // 
      // btnReminderDismiss
      // 
      this.btnReminderDismiss.Anchor = (System.Windows.Forms.AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right);
      this.btnReminderDismiss.Enabled = false;
      this.btnReminderDismiss.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.btnReminderDismiss.Location = new System.Drawing.Point(409, 186);
      this.btnReminderDismiss.Name = "btnReminderDismiss";
      this.btnReminderDismiss.Size = new System.Drawing.Size(36, 36);
      this.btnReminderDismiss.TabIndex = 288;
      this.btnReminderDismiss.Tag = "Delete32";
      this.btnReminderDismiss.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.tooltip.SetToolTipText(this.btnReminderDismiss, "Dismiss the selected reminder.");
      this.tooltip.SetToolTipTitle(this.btnReminderDismiss, "Dismiss Reminder");
      this.btnReminderDismiss.Click += new System.EventHandler(this.btnReminderDismiss_Click);
      // 
      // fgReminders
      // 
      this.fgReminders.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
      this.fgReminders.AllowEditing = false;
      this.fgReminders.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
      this.fgReminders.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.MultiColumn;
      this.fgReminders.Anchor = (System.Windows.Forms.AnchorStyles)(AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
      this.fgReminders.BackColor = System.Drawing.Color.Gainsboro;
      this.fgReminders.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Light3D;
      this.fgReminders.ColumnInfo = "4,0,0,0,0,90,Columns:0{Width:109;Name:\"Date\";Caption:\"Due Date\";DataType:System.DateTime;Format:\"MMM/d/yy h:mm tt\";TextAlign:LeftCenter;TextAlignFixed:CenterCenter;}\t1{Width:57;Name:\"Subject\";Caption:\"Subject\";DataType:System.String;TextAlign:LeftCenter;TextAlignFixed:CenterCenter;}\t2{Name:\"Table\";Caption:\"Table\";Visible:False;DataType:System.String;TextAlign:LeftCenter;}\t3{Name:\"ItemID\";Caption:\"ItemID\";Visible:False;}\t";
      this.fgReminders.ExtendLastCol = true;
      this.fgReminders.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
      this.fgReminders.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveDown;
      this.fgReminders.Location = new System.Drawing.Point(1, 59);
      this.fgReminders.Name = "fgReminders";
      this.fgReminders.Rows.Count = 1;
      this.fgReminders.Rows.DefaultSize = 18;
      this.fgReminders.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
      this.fgReminders.ScrollTips = true;
      this.fgReminders.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
      this.fgReminders.ShowSort = false;
      this.fgReminders.Size = new System.Drawing.Size(448, 123);
      this.fgReminders.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Normal{Font:Tahoma, 8.25pt;BackColor:Gainsboro;Border:Flat,1,Black,Both;}\tAlternate{BackColor:White;}\tFixed{BackColor:Control;ForeColor:ControlText;Border:Flat,1,ControlDark,Both;}\tHighlight{BackColor:Highlight;ForeColor:HighlightText;}\tSearch{BackColor:Highlight;ForeColor:HighlightText;}\tFrozen{BackColor:Beige;}\tEmptyArea{BackColor:AppWorkspace;Border:Flat,1,ControlDarkDark,Both;}\tGrandTotal{BackColor:Black;ForeColor:White;}\tSubtotal0{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal1{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal2{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal3{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal4{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal5{BackColor:ControlDarkDark;ForeColor:White;}\t");
      this.fgReminders.TabIndex = 283;
      this.fgReminders.Tree.Column = 0;
      this.fgReminders.Tree.LineColor = System.Drawing.Color.Gray;
      this.fgReminders.Tree.Style = C1.Win.C1FlexGrid.TreeStyleFlags.Symbols | C1.Win.C1FlexGrid.TreeStyleFlags.Leaf | C1.Win.C1FlexGrid.TreeStyleFlags.Lines;
      this.fgReminders.Resize += new System.EventHandler(this.fg_Resize);
      this.fgReminders.Click += new System.EventHandler(this.fgReminders_Click);
      this.fgReminders.DoubleClick += new System.EventHandler(this.fgReminders_DoubleClick);
      this.fgReminders.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.fgReminders_AfterSelChange);
      // 
      // pictureBox1
      // 
      this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
      this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
      this.pictureBox1.Location = new System.Drawing.Point(1, 2);
      this.pictureBox1.Name = "pictureBox1";
      this.pictureBox1.Size = new System.Drawing.Size(48, 48);
      this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
      this.pictureBox1.TabIndex = 292;
      this.pictureBox1.TabStop = false;
      // 
      // pnlOutstandingOrders
      // 
      this.pnlOutstandingOrders.Controls.Add(this.btnOrderPrint);
      this.pnlOutstandingOrders.Controls.Add(this.btnOrderEdit);
      this.pnlOutstandingOrders.Controls.Add(this.fgOrders);
      this.pnlOutstandingOrders.Controls.Add(this.btnOrderFulfill);
      this.pnlOutstandingOrders.Location = new System.Drawing.Point(353, 426);
      this.pnlOutstandingOrders.Name = "pnlOutstandingOrders";
      this.pnlOutstandingOrders.Size = new System.Drawing.Size(250, 187);
      this.pnlOutstandingOrders.TabIndex = 78;
      this.pnlOutstandingOrders.Text = "panel1";
      this.pnlOutstandingOrders.ThemeAware = true;
      this.pnlOutstandingOrders.Visible = false;
      // 
      // btnOrderPrint
      // 
      this.btnOrderPrint.Anchor = (System.Windows.Forms.AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left);
      this.btnOrderPrint.AutoSize = Caltanex.AutoSizeTypes.Content;
      this.btnOrderPrint.Location = new System.Drawing.Point(78, 150);
      this.btnOrderPrint.Name = "btnOrderPrint";
      this.btnOrderPrint.Size = new System.Drawing.Size(36, 36);
      this.btnOrderPrint.TabIndex = 245;
      this.btnOrderPrint.Tag = "Print32";
      this.btnOrderPrint.Click += new System.EventHandler(this.btnOrderPrint_Click);
      // 
      // btnOrderEdit
      // 
      this.btnOrderEdit.Anchor = (System.Windows.Forms.AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left);
      this.btnOrderEdit.AutoSize = Caltanex.AutoSizeTypes.Content;
      this.btnOrderEdit.Enabled = false;
      this.btnOrderEdit.ImageIndex = 1;
      this.btnOrderEdit.Location = new System.Drawing.Point(2, 150);
      this.btnOrderEdit.Name = "btnOrderEdit";
      this.btnOrderEdit.Size = new System.Drawing.Size(36, 36);
      this.btnOrderEdit.TabIndex = 244;
      this.btnOrderEdit.Tag = "Edit32";
      this.tooltip.SetToolTipText(this.btnOrderEdit, "Allows you to open the order to see the details directly.");
      this.tooltip.SetToolTipTitle(this.btnOrderEdit, "Edit Current Order");
      this.btnOrderEdit.Click += new System.EventHandler(this.btnOrderEdit_Click);
      // 
      // fgOrders
      // 
      this.fgOrders.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
      this.fgOrders.AllowEditing = false;
      this.fgOrders.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Nodes;
      this.fgOrders.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.MultiColumn;
      this.fgOrders.Anchor = (System.Windows.Forms.AnchorStyles)(AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
      this.fgOrders.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Light3D;
      this.fgOrders.ColumnInfo = "4,0,0,0,0,90,Columns:0{Name:\"ID\";Caption:\"ID\";Visible:False;TextAlign:RightCenter;}\t1{Width:96;Name:\"From\";Caption:\"From\";DataType:System.String;TextAlign:LeftCenter;TextAlignFixed:CenterCenter;}\t2{Name:\"Total\";Caption:\"Total\";DataType:System.Decimal;Format:\"c\";TextAlign:RightCenter;TextAlignFixed:RightCenter;}\t3{Name:\"Assigned\";Caption:\"Assigned\";Visible:False;DataType:System.Boolean;ImageAlign:CenterCenter;}\t";
      this.fgOrders.ExtendLastCol = true;
      this.fgOrders.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
      this.fgOrders.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveDown;
      this.fgOrders.Location = new System.Drawing.Point(0, 0);
      this.fgOrders.Name = "fgOrders";
      this.fgOrders.Rows.Count = 2;
      this.fgOrders.Rows.DefaultSize = 18;
      this.fgOrders.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
      this.fgOrders.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
      this.fgOrders.Size = new System.Drawing.Size(248, 148);
      this.fgOrders.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Normal{Font:Tahoma, 8.25pt;WordWrap:True;}\tAlternate{BackColor:Gainsboro;}\tFixed{BackColor:Control;ForeColor:ControlText;Border:Flat,1,ControlDark,Both;}\tHighlight{Format:\"c\";BackColor:Highlight;ForeColor:HighlightText;}\tSearch{BackColor:Highlight;ForeColor:HighlightText;}\tFrozen{BackColor:Beige;}\tEmptyArea{BackColor:AppWorkspace;Border:Flat,1,ControlDarkDark,Both;}\tGrandTotal{BackColor:Black;ForeColor:White;}\tSubtotal0{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal1{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal2{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal3{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal4{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal5{BackColor:ControlDarkDark;ForeColor:White;}\t");
      this.fgOrders.TabIndex = 242;
      this.fgOrders.Tree.Column = 1;
      this.fgOrders.Tree.Indent = 9;
      this.fgOrders.Tree.Style = C1.Win.C1FlexGrid.TreeStyleFlags.CompleteLeaf;
      this.fgOrders.Resize += new System.EventHandler(this.fg_Resize);
      this.fgOrders.DoubleClick += new System.EventHandler(this.fgOrders_DoubleClick);
      this.fgOrders.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.fgOrders_AfterSelChange);
      // 
      // btnOrderFulfill
      // 
      this.btnOrderFulfill.Anchor = (System.Windows.Forms.AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left);
      this.btnOrderFulfill.AutoSize = Caltanex.AutoSizeTypes.Content;
      this.btnOrderFulfill.Enabled = false;
      this.btnOrderFulfill.ImageIndex = 1;
      this.btnOrderFulfill.Location = new System.Drawing.Point(40, 150);
      this.btnOrderFulfill.Name = "btnOrderFulfill";
      this.btnOrderFulfill.Size = new System.Drawing.Size(36, 36);
      this.btnOrderFulfill.TabIndex = 244;
      this.btnOrderFulfill.Tag = "Edit32";
      this.tooltip.SetToolTipText(this.btnOrderFulfill, "Allows you to complete an already assigned order");
      this.tooltip.SetToolTipTitle(this.btnOrderFulfill, "Fulfill Current Order");
      this.btnOrderFulfill.Click += new System.EventHandler(this.btnOrderFulfill_Click);
      // 
      // niAlerts
      // 
      this.niAlerts.ContextMenu = null;
      this.niAlerts.Icon = null;
      this.niAlerts.Text = "";
      this.niAlerts.Visible = true;
      this.niAlerts.BalloonClick += new System.EventHandler(this.niAlerts_BalloonClick);
      // 
      // pnlOpenWorkOrders
      // 
      this.pnlOpenWorkOrders.Controls.Add(this.btnWorkOrdersPrint);
      this.pnlOpenWorkOrders.Controls.Add(this.btnWorkOrderEdit);
      this.pnlOpenWorkOrders.Controls.Add(this.fgWorkOrders);
      this.pnlOpenWorkOrders.Location = new System.Drawing.Point(26, 672);
      this.pnlOpenWorkOrders.Name = "pnlOpenWorkOrders";
      this.pnlOpenWorkOrders.Size = new System.Drawing.Size(250, 162);
      this.pnlOpenWorkOrders.TabIndex = 80;
      this.pnlOpenWorkOrders.ThemeAware = true;
      this.pnlOpenWorkOrders.Visible = false;
      // 
      // btnWorkOrdersPrint
      // 
      this.btnWorkOrdersPrint.Anchor = (System.Windows.Forms.AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left);
      this.btnWorkOrdersPrint.AutoSize = Caltanex.AutoSizeTypes.Content;
      this.btnWorkOrdersPrint.Location = new System.Drawing.Point(41, 124);
      this.btnWorkOrdersPrint.Name = "btnWorkOrdersPrint";
      this.btnWorkOrdersPrint.Size = new System.Drawing.Size(36, 36);
      this.btnWorkOrdersPrint.TabIndex = 240;
      this.btnWorkOrdersPrint.Tag = "Print32";
      this.btnWorkOrdersPrint.Click += new System.EventHandler(this.btnWorkOrdersPrint_Click);
      // 
      // btnWorkOrderEdit
      // 
      this.btnWorkOrderEdit.Anchor = (System.Windows.Forms.AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left);
      this.btnWorkOrderEdit.AutoSize = Caltanex.AutoSizeTypes.Content;
      this.btnWorkOrderEdit.Location = new System.Drawing.Point(2, 124);
      this.btnWorkOrderEdit.Name = "btnWorkOrderEdit";
      this.btnWorkOrderEdit.Size = new System.Drawing.Size(36, 36);
      this.btnWorkOrderEdit.TabIndex = 239;
      this.btnWorkOrderEdit.Tag = "Edit32";
      this.btnWorkOrderEdit.Click += new System.EventHandler(this.btnWorkOrderEdit_Click);
      // 
      // fgWorkOrders
      // 
      this.fgWorkOrders.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
      this.fgWorkOrders.AllowEditing = false;
      this.fgWorkOrders.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Nodes;
      this.fgWorkOrders.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.MultiColumn;
      this.fgWorkOrders.Anchor = (System.Windows.Forms.AnchorStyles)(AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
      this.fgWorkOrders.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Light3D;
      this.fgWorkOrders.ColumnInfo = "3,0,0,0,0,90,Columns:0{Name:\"ID\";Visible:False;TextAlign:RightCenter;}\t1{Width:76;Name:\"DueDate\";Caption:\"Due Date\";DataType:System.String;Format:\"MMM/dd/yyyy\";TextAlign:LeftCenter;TextAlignFixed:CenterCenter;}\t2{Name:\"Subject\";Caption:\"Subject\";DataType:System.String;TextAlign:LeftCenter;}\t";
      this.fgWorkOrders.ExtendLastCol = true;
      this.fgWorkOrders.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
      this.fgWorkOrders.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveDown;
      this.fgWorkOrders.Location = new System.Drawing.Point(0, 0);
      this.fgWorkOrders.Name = "fgWorkOrders";
      this.fgWorkOrders.Rows.Count = 2;
      this.fgWorkOrders.Rows.DefaultSize = 18;
      this.fgWorkOrders.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
      this.fgWorkOrders.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
      this.fgWorkOrders.Size = new System.Drawing.Size(248, 120);
      this.fgWorkOrders.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Normal{Font:Tahoma, 8.25pt;WordWrap:True;}\tAlternate{BackColor:Gainsboro;}\tFixed{BackColor:Control;ForeColor:ControlText;Border:Flat,1,ControlDark,Both;}\tHighlight{Format:\"MMM/dd/yyyy\";BackColor:Highlight;ForeColor:HighlightText;}\tSearch{BackColor:Highlight;ForeColor:HighlightText;}\tFrozen{BackColor:Beige;}\tEmptyArea{BackColor:AppWorkspace;Border:Flat,1,ControlDarkDark,Both;}\tGrandTotal{BackColor:Black;ForeColor:White;}\tSubtotal0{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal1{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal2{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal3{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal4{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal5{BackColor:ControlDarkDark;ForeColor:White;}\t");
      this.fgWorkOrders.TabIndex = 236;
      this.fgWorkOrders.Tree.Column = 1;
      this.fgWorkOrders.Tree.Indent = 9;
      this.fgWorkOrders.Tree.Style = C1.Win.C1FlexGrid.TreeStyleFlags.CompleteLeaf;
      this.fgWorkOrders.Resize += new System.EventHandler(this.fg_Resize);
      this.fgWorkOrders.DoubleClick += new System.EventHandler(this.fgWorkOrders_DoubleClick);
      this.fgWorkOrders.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.fgWorkOrders_AfterSelChange);
      // 
      // niIncidents
      // 
      this.niIncidents.ContextMenu = null;
      this.niIncidents.Icon = null;
      this.niIncidents.Text = "";
      this.niIncidents.Visible = true;
      this.niIncidents.BalloonClick += new System.EventHandler(this.niIncidents_BalloonClick);
      // 
      // niOrders
      // 
      this.niOrders.ContextMenu = null;
      this.niOrders.Icon = null;
      this.niOrders.Text = "New Order";
      this.niOrders.Visible = true;
      // 
      // pnlHelp
      // 
      this.pnlHelp.Controls.Add(this.hHelp);
      this.pnlHelp.Location = new System.Drawing.Point(533, 83);
      this.pnlHelp.Name = "pnlHelp";
      this.pnlHelp.Size = new System.Drawing.Size(240, 478);
      this.pnlHelp.TabIndex = 82;
      this.pnlHelp.Text = "panel1";
      this.pnlHelp.ThemeAware = true;
      this.pnlHelp.Visible = false;
      // 
      // hHelp
      // 
      this.hHelp.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.hHelp.Dock = System.Windows.Forms.DockStyle.Fill;
      this.hHelp.Location = new System.Drawing.Point(0, 0);
      this.hHelp.Name = "hHelp";
      this.hHelp.OpenLinksInNewWindow = true;
      this.hHelp.Size = new System.Drawing.Size(240, 478);
      this.hHelp.TabIndex = 0;
      this.hHelp.BeforeNavigate += new Caltanex.BeforeNavigateEventHandler(this.hHelp_BeforeNavigate);
      // 
      // frmMain
      // 
      this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
      this.ClientSize = new System.Drawing.Size(1016, 1002);
      this.Controls.Add(this.pnlHelp);
      this.Controls.Add(this.pnlContactHistory);
      this.Controls.Add(this.pnlReminders);
      this.Controls.Add(this.pnlOutstandingOrders);
      this.Controls.Add(this.pnlExpenses);
      this.Controls.Add(this.pnlOpenWorkOrders);
      this.Controls.Add(this.pnlAdvancedSearch);
      this.Controls.Add(this.pnlProjects);
      this.Controls.Add(this.pnlEmail);
      this.Controls.Add(this.pnlAppointments);
      this.Controls.Add(this.pnlTasks);
      this.Controls.Add(this.barLeftDockSite);
      this.Controls.Add(this.barRightDockSite);
      this.Controls.Add(this.barTopDockSite);
      this.Controls.Add(this.barBottomDockSite);
      this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.IsMdiContainer = true;
      this.KeyPreview = true;
      this.Name = "frmMain";
      this.Text = "Evolution";
      this.Closing += new System.ComponentModel.CancelEventHandler(this.frmMain_Closing);
      this.Load += new System.EventHandler(this.frmMain_Load);
      this.Closed += new System.EventHandler(this.frmMain_Closed);
      this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmMain_KeyDown);
      this.pnlTasks.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.fgTasks)).EndInit();
      this.pnlProjects.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.fgProjects)).EndInit();
      this.pnlAppointments.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.fgAppointments)).EndInit();
      this.pnlContactHistory.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.fgIncidents)).EndInit();
      this.pnlEmail.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.fgEmail)).EndInit();
      this.pnlAdvancedSearch.ResumeLayout(false);
      this.tabContacts.ResumeLayout(false);
      this.pnlContact.ResumeLayout(false);
      this.pnlDetails.ResumeLayout(false);
      this.pnlLead.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.fgProductsOwned)).EndInit();
      this.pnlData.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.dsAdvancedSearch)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.CustomDataSearch)).EndInit();
      this.pnlPersonnel.ResumeLayout(false);
      this.pnlAttributes.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.AttributeSearch)).EndInit();
      this.pnlContactAppointments.ResumeLayout(false);
      this.pnlContactTasks.ResumeLayout(false);
      this.pnlContactCommunications.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.dsDataSearch)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dsReminders)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dtReminders)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dsAttributeSearch)).EndInit();
      this.pnlExpenses.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.fgExpenseReports)).EndInit();
      this.pnlReminders.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.fgReminders)).EndInit();
      this.pnlOutstandingOrders.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.fgOrders)).EndInit();
      this.pnlOpenWorkOrders.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.fgWorkOrders)).EndInit();
      this.pnlHelp.ResumeLayout(false);
      this.ResumeLayout(false);

    }
    #endregion
  }
}
