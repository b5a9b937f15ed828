/*
 * Lays out the RFQ, work order, product and PO tab panels, and binds member-filtered data
 * adapters.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Data.SqlClient;


using Caltanex;

namespace Evolution {
	/// <summary>
	/// This is the Form where contacts are managed
	/// </summary>
	public partial class frmMembers : Evolution.Windows.frmDefaultForm
	{
		/// <summary>
		/// Only assigns properties and handlers, so every control and command must already be
		/// constructed.
		/// </summary>
		private void InitializeComponentPart9()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmMembers));
			// 
			// cboTerritory
			// 
			this.cboTerritory.CloseUp += new System.EventHandler(this.ChangeEvent);
			// 
			// dbPersonal
			// 
			this.dbPersonal.Connection = this.con;
			this.dbPersonal.ID = null;
			this.dbPersonal.Refresh = true;
			this.dbPersonal.Table = "MemberPersons";
			this.dbPersonal.TimeStampField = "Modified";
			// 
			// pnlRFQs
			// 
			this.pnlRFQs.Controls.Add(this.btnNewQuote);
			this.pnlRFQs.Controls.Add(this.fgRFQ);
			this.pnlRFQs.Controls.Add(this.btnRFQNew);
			this.pnlRFQs.Controls.Add(this.btnRFQEdit);
			this.pnlRFQs.Controls.Add(this.btnRFQDelete);
			this.pnlRFQs.Location = new System.Drawing.Point(2, 34);
			this.pnlRFQs.Name = "pnlRFQs";
			this.pnlRFQs.Size = new System.Drawing.Size(594, 360);
			this.pnlRFQs.TabIndex = 22;
			this.pnlRFQs.Text = "RFQs";
			this.pnlRFQs.ThemeAware = true;
			// 
			// btnNewQuote
			// 
			this.btnNewQuote.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
			this.btnNewQuote.Enabled = false;
			this.btnNewQuote.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.errorProvider.SetIconAlignment(this.btnNewQuote, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
			this.btnNewQuote.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnNewQuote.Location = new System.Drawing.Point(0, 325);
			this.btnNewQuote.Name = "btnNewQuote";
			this.btnNewQuote.Size = new System.Drawing.Size(77, 36);
			this.btnNewQuote.TabIndex = 386;
			this.btnNewQuote.Tag = "New32";
			this.btnNewQuote.Text = "New Quote";
			this.balloonTooltip.SetToolTipText(this.btnNewQuote, "Creates an Order from the currently selected Quote");
			this.balloonTooltip.SetToolTipTitle(this.btnNewQuote, "Create Order");
			this.btnNewQuote.Click += new System.EventHandler(this.btnNewQuote_Click);
			// 
			// fgRFQ
			// 
			this.fgRFQ.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
			this.fgRFQ.AllowEditing = false;
			this.fgRFQ.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
			this.fgRFQ.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.MultiColumn;
			this.fgRFQ.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.fgRFQ.ColumnInfo = "18,1,0,0,0,90,Columns:0{Width:19;}\t1{Width:23;Name:\"ID\";Caption:\"ID\";Visible:Fa" +
				"lse;DataType:System.Guid;}\t2{Width:64;Name:\"MemberID\";Caption:\"MemberID\";Visi" +
				"ble:False;DataType:System.Guid;}\t3{Width:53;Name:\"Modified\";Caption:\"Modified" +
				"\";Visible:False;DataType:System.DateTime;Format:\"d\";TextAlign:LeftCenter;}\t4{" +
				"Width:54;Name:\"Date\";Caption:\"Date\";DataType:System.DateTime;Format:\"MMM/d/yy" +
				"\";TextAlign:LeftCenter;}\t5{Width:74;Name:\"EnteredByID\";Caption:\"EnteredByID\"" +
				";Visible:False;DataType:System.Guid;}\t6{Width:68;Name:\"SalesRepID\";Caption:\"S" +
				"alesRepID\";Visible:False;DataType:System.Guid;}\t7{Width:107;Name:\"Organization" +
				"\";Caption:\"3rd Party\";DataType:System.String;TextAlign:LeftCenter;}\t8{Width:12" +
				"0;Name:\"ContactPerson\";Caption:\"Contact Person\";Visible:False;DataType:System." +
				"String;TextAlign:LeftCenter;}\t9{Width:77;Name:\"Title\";Caption:\"Title\";Visible:" +
				"False;DataType:System.String;TextAlign:LeftCenter;}\t10{Width:51;Name:\"Address\"" +
				";Caption:\"Address\";Visible:False;DataType:System.String;TextAlign:LeftCenter;}\t" +
				"11{Width:42;Name:\"Phone\";Caption:\"Phone\";Visible:False;DataType:System.String;" +
				"TextAlign:LeftCenter;}\t12{Width:66;Name:\"DueDate\";Caption:\"Due Date\";DataType:" +
				"System.DateTime;Format:\"MMM/d/yy\";TextAlign:LeftCenter;}\t13{Width:82;Name:\"Hol" +
				"dPriceDays\";Caption:\"HoldPriceDays\";Visible:False;DataType:System.Int16;}\t14{W" +
				"idth:155;Name:\"DeliveryRequirements\";Caption:\"Delivery Requirements\";AllowEdit" +
				"ing:False;DataType:System.String;TextAlign:LeftCenter;}\t15{Width:118;Name:\"Prev" +
				"iousPerchaseInfo\";Caption:\"PreviousPerchaseInfo\";Visible:False;DataType:System." +
				"String;TextAlign:LeftCenter;}\t16{Width:56;Name:\"SalesRep\";Caption:\"Sales Rep\";" +
				"DataType:System.String;TextAlign:LeftCenter;}\t17{Width:77;Name:\"RequestTotal\";C" +
				"aption:\"Request Total\";DataType:System.Decimal;Format:\"c\";}\t";
			this.fgRFQ.DataSource = this.dsMembers.MemberRFQs;
			this.fgRFQ.ExtendLastCol = true;
			this.fgRFQ.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
			this.fgRFQ.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
			this.fgRFQ.Location = new System.Drawing.Point(0, 0);
			this.fgRFQ.Name = "fgRFQ";
			this.fgRFQ.Rows.Count = 1;
			this.fgRFQ.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.fgRFQ.ScrollTips = true;
			this.fgRFQ.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
			this.fgRFQ.ShowCursor = true;
			this.fgRFQ.ShowErrors = true;
			this.fgRFQ.Size = new System.Drawing.Size(595, 323);
			this.fgRFQ.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Normal{Font:Tahoma, 8.25pt;}\tFixed{BackColor:Control;ForeColor:ControlText;Border" +
				":Flat,1,ControlDark,Both;}\tHighlight{BackColor:Highlight;ForeColor:HighlightTex" +
				"t;}\tSearch{BackColor:Highlight;ForeColor:HighlightText;}\tFrozen{BackColor:Beige" +
				";}\tEmptyArea{BackColor:AppWorkspace;Border:Flat,1,ControlDarkDark,Both;}\tGrandTo" +
				"tal{BackColor:Black;ForeColor:White;}\tSubtotal0{BackColor:ControlDarkDark;ForeCo" +
				"lor:White;}\tSubtotal1{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal2{Back" +
				"Color:ControlDarkDark;ForeColor:White;}\tSubtotal3{BackColor:ControlDarkDark;Fore" +
				"Color:White;}\tSubtotal4{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal5{Ba" +
				"ckColor:ControlDarkDark;ForeColor:White;}\t");
			this.fgRFQ.TabIndex = 385;
			this.fgRFQ.DoubleClick += new System.EventHandler(this.fgRFQ_DoubleClick);
			this.fgRFQ.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.fgRFQ_AfterSelChange);
			// 
			// btnRFQNew
			// 
			this.btnRFQNew.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
			this.btnRFQNew.AutoSize = Caltanex.AutoSizeTypes.Height;
			this.btnRFQNew.Location = new System.Drawing.Point(476, 325);
			this.btnRFQNew.Name = "btnRFQNew";
			this.btnRFQNew.Size = new System.Drawing.Size(36, 36);
			this.btnRFQNew.TabIndex = 382;
			this.btnRFQNew.Tag = "New32";
			this.balloonTooltip.SetToolTipText(this.btnRFQNew, "Creates a new Request for Quotation for this contact");
			this.balloonTooltip.SetToolTipTitle(this.btnRFQNew, "New Request for Quotation");
			this.btnRFQNew.Click += new System.EventHandler(this.btnRFQNew_Click);
			// 
			// btnRFQEdit
			// 
			this.btnRFQEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
			this.btnRFQEdit.AutoSize = Caltanex.AutoSizeTypes.Height;
			this.btnRFQEdit.Enabled = false;
			this.btnRFQEdit.Location = new System.Drawing.Point(516, 325);
			this.btnRFQEdit.Name = "btnRFQEdit";
			this.btnRFQEdit.Size = new System.Drawing.Size(36, 36);
			this.btnRFQEdit.TabIndex = 384;
			this.btnRFQEdit.Tag = "Edit32";
			this.balloonTooltip.SetToolTipText(this.btnRFQEdit, "Edits the selected item");
			this.balloonTooltip.SetToolTipTitle(this.btnRFQEdit, "Edit");
			this.btnRFQEdit.Click += new System.EventHandler(this.btnRFQEdit_Click);
			// 
			// btnRFQDelete
			// 
			this.btnRFQDelete.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
			this.btnRFQDelete.AutoSize = Caltanex.AutoSizeTypes.Height;
			this.btnRFQDelete.Enabled = false;
			this.btnRFQDelete.Location = new System.Drawing.Point(556, 325);
			this.btnRFQDelete.Name = "btnRFQDelete";
			this.btnRFQDelete.Size = new System.Drawing.Size(36, 36);
			this.btnRFQDelete.TabIndex = 383;
			this.btnRFQDelete.Tag = "Delete32";
			this.balloonTooltip.SetToolTipText(this.btnRFQDelete, "Deletes the selected item(s)");
			this.balloonTooltip.SetToolTipTitle(this.btnRFQDelete, "Delete");
			this.btnRFQDelete.Click += new System.EventHandler(this.btnRFQDelete_Click);
			// 
			// daRFQs
			// 
			this.daRFQs.SelectCommand = this.sqlSelectCommand8;
			this.daRFQs.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
                                                                                              new System.Data.Common.DataTableMapping("Table", "MemberRFQs", new System.Data.Common.DataColumnMapping[] {
                                                                                                                                                                                             new System.Data.Common.DataColumnMapping("ID", "ID"),
                                                                                                                                                                                             new System.Data.Common.DataColumnMapping("Date", "Date"),
                                                                                                                                                                                             new System.Data.Common.DataColumnMapping("Organization", "Organization"),
                                                                                                                                                                                             new System.Data.Common.DataColumnMapping("DueDate", "DueDate"),
                                                                                                                                                                                             new System.Data.Common.DataColumnMapping("DeliveryRequirements", "DeliveryRequirements"),
                                                                                                                                                                                             new System.Data.Common.DataColumnMapping("RequestTotal", "RequestTotal"),
                                                                                                                                                                                             new System.Data.Common.DataColumnMapping("SalesRep", "SalesRep")})});
			this.sqlSelectCommand8.CommandText = "SELECT MemberRFQs.ID, MemberRFQs.Date, MemberRFQs.Organization, MemberRFQs.DueDat" +
				"e, CASE DeliveryRequirements WHEN 0 THEN \'One Shipment\' WHEN 1 THEN \'Multiple Sh" +
				"ipments Over Time\' WHEN 2 THEN \'Multiple Locations\' WHEN 3 THEN \'Multiple Locati" +
				"ons Over Time\' END AS DeliveryRequirements, MemberRFQs.RequestTotal, Users.FullNa" +
				"me AS SalesRep FROM MemberRFQs INNER JOIN Users ON MemberRFQs.SalesRepID = Users.I" +
				"D WHERE (MemberRFQs.MemberID = @MemberID) ORDER BY MemberRFQs.Date DESC";
			this.sqlSelectCommand8.Connection = this.con;
			this.sqlSelectCommand8.Parameters.Add(new System.Data.SqlClient.SqlParameter("@MemberID", System.Data.SqlDbType.UniqueIdentifier, 16, "MemberID"));
			// 
			// daTaxExemptions
			// 
			this.daTaxExemptions.SelectCommand = this.sqlSelectCommand9;
			this.daTaxExemptions.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
                                                                                                      new System.Data.Common.DataTableMapping("Table", "MemberTaxExemptions", new System.Data.Common.DataColumnMapping[] {
                                                                                                                                                                                                              new System.Data.Common.DataColumnMapping("ID", "ID"),
                                                                                                                                                                                                              new System.Data.Common.DataColumnMapping("Description", "Description"),
                                                                                                                                                                                                              new System.Data.Common.DataColumnMapping("ExemptionNumber", "ExemptionNumber"),
                                                                                                                                                                                                              new System.Data.Common.DataColumnMapping("Name", "Name")})});
			this.sqlSelectCommand9.CommandText = "SELECT MemberTaxExemptions.ID, MemberTaxExemptions.Description, CompanyDivisionTa" +
				"xes.Name, MemberTaxExemptions.ExemptionNumber FROM MemberTaxExemptions INNER JOIN" +
				" CompanyDivisionTaxes ON MemberTaxExemptions.CompanyDivisionTaxID = CompanyDivisi" +
				"onTaxes.ID WHERE (MemberTaxExemptions.MemberID = @MemberID) ORDER BY CompanyDivisi" +
				"onTaxes.Name";
			this.sqlSelectCommand9.Connection = this.con;
			this.sqlSelectCommand9.Parameters.Add(new System.Data.SqlClient.SqlParameter("@MemberID", System.Data.SqlDbType.UniqueIdentifier, 16, "MemberID"));
			// 
			// pnlWorkOrders
			// 
			this.pnlWorkOrders.Controls.Add(this.btnWorkOrderToInvoice);
			this.pnlWorkOrders.Controls.Add(this.fgWorkOrders);
			this.pnlWorkOrders.Controls.Add(this.btnWorkOrderNew);
			this.pnlWorkOrders.Controls.Add(this.btnWorkOrderEdit);
			this.pnlWorkOrders.Controls.Add(this.btnWorkOrderDelete);
			this.pnlWorkOrders.Location = new System.Drawing.Point(2, 34);
			this.pnlWorkOrders.Name = "pnlWorkOrders";
			this.pnlWorkOrders.Size = new System.Drawing.Size(594, 360);
			this.pnlWorkOrders.TabIndex = 23;
			this.pnlWorkOrders.Text = "Work Orders";
			this.pnlWorkOrders.ThemeAware = true;
			// 
			// btnWorkOrderToInvoice
			// 
			this.btnWorkOrderToInvoice.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
			this.btnWorkOrderToInvoice.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.errorProvider.SetIconAlignment(this.btnWorkOrderToInvoice, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
			this.btnWorkOrderToInvoice.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnWorkOrderToInvoice.Location = new System.Drawing.Point(3, 325);
			this.btnWorkOrderToInvoice.Name = "btnWorkOrderToInvoice";
			this.btnWorkOrderToInvoice.Size = new System.Drawing.Size(90, 36);
			this.btnWorkOrderToInvoice.TabIndex = 390;
			this.btnWorkOrderToInvoice.Tag = "New32";
			this.btnWorkOrderToInvoice.Text = "New Invoice";
			this.balloonTooltip.SetToolTipText(this.btnWorkOrderToInvoice, "Creates an Invoice with the items that are on the currently selected order.");
			this.balloonTooltip.SetToolTipTitle(this.btnWorkOrderToInvoice, "Create Invoice");
			this.btnWorkOrderToInvoice.Click += new System.EventHandler(this.btnWorkOrderToInvoice_Click);
			// 
			// fgWorkOrders
			// 
			this.fgWorkOrders.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
			this.fgWorkOrders.AllowEditing = false;
			this.fgWorkOrders.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
			this.fgWorkOrders.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.MultiColumn;
			this.fgWorkOrders.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
			this.fgWorkOrders.ColumnInfo = "6,1,0,0,0,90,Columns:0{Width:19;}\t1{Width:23;Name:\"ID\";Caption:\"ID\";Visible:Fal" +
				"se;DataType:System.Guid;}\t2{Width:58;Name:\"Complete\";Caption:\"Complete\";DataTy" +
				"pe:System.Boolean;ImageAlign:CenterCenter;}\t3{Width:71;Name:\"DueDate\";Caption:" +
				"\"Due Date\";DataType:System.DateTime;Format:\"d\";TextAlign:LeftCenter;}\t4{Width:" +
				"67;Name:\"Priority\";Caption:\"Priority\";AllowEditing:False;DataType:System.Strin" +
				"g;TextAlign:LeftCenter;}\t5{Width:67;Name:\"Description\";Caption:\"Description\";Al" +
				"lowEditing:False;DataType:System.String;TextAlign:LeftCenter;}\t";
			this.fgWorkOrders.DataSource = this.dsMembers.MemberWorkOrders;
			this.fgWorkOrders.ExtendLastCol = true;
			this.fgWorkOrders.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
			this.fgWorkOrders.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
			this.fgWorkOrders.Location = new System.Drawing.Point(0, 0);
			this.fgWorkOrders.Name = "fgWorkOrders";
			this.fgWorkOrders.Rows.Count = 1;
			this.fgWorkOrders.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.fgWorkOrders.ScrollTips = true;
			this.fgWorkOrders.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
			this.fgWorkOrders.ShowCursor = true;
			this.fgWorkOrders.ShowErrors = true;
			this.fgWorkOrders.Size = new System.Drawing.Size(595, 323);
			this.fgWorkOrders.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Normal{Font:Tahoma, 8.25pt;}\tFixed{BackColor:Control;ForeColor:ControlText;Border" +
				":Flat,1,ControlDark,Both;}\tHighlight{BackColor:Highlight;ForeColor:HighlightTex" +
				"t;}\tSearch{BackColor:Highlight;ForeColor:HighlightText;}\tFrozen{BackColor:Beige" +
				";}\tEmptyArea{BackColor:AppWorkspace;Border:Flat,1,ControlDarkDark,Both;}\tGrandTo" +
				"tal{BackColor:Black;ForeColor:White;}\tSubtotal0{BackColor:ControlDarkDark;ForeCo" +
				"lor:White;}\tSubtotal1{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal2{Back" +
				"Color:ControlDarkDark;ForeColor:White;}\tSubtotal3{BackColor:ControlDarkDark;Fore" +
				"Color:White;}\tSubtotal4{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal5{Ba" +
				"ckColor:ControlDarkDark;ForeColor:White;}\t");
			this.fgWorkOrders.TabIndex = 389;
			this.fgWorkOrders.DoubleClick += new System.EventHandler(this.fgWorkOrders_DoubleClick);
			this.fgWorkOrders.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.fgWorkOrders_AfterSelChange);
			// 
			// btnWorkOrderNew
			// 
			this.btnWorkOrderNew.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
			this.btnWorkOrderNew.AutoSize = Caltanex.AutoSizeTypes.Height;
			this.btnWorkOrderNew.Location = new System.Drawing.Point(476, 325);
			this.btnWorkOrderNew.Name = "btnWorkOrderNew";
			this.btnWorkOrderNew.Size = new System.Drawing.Size(36, 36);
			this.btnWorkOrderNew.TabIndex = 386;
			this.btnWorkOrderNew.Tag = "New32";
			this.balloonTooltip.SetToolTipText(this.btnWorkOrderNew, "Creates a new Work Order for this contact");
			this.balloonTooltip.SetToolTipTitle(this.btnWorkOrderNew, "New Work Order");
			this.btnWorkOrderNew.Click += new System.EventHandler(this.btnWorkOrderNew_Click);
			// 
			// btnWorkOrderEdit
			// 
			this.btnWorkOrderEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
			this.btnWorkOrderEdit.AutoSize = Caltanex.AutoSizeTypes.Height;
			this.btnWorkOrderEdit.Enabled = false;
			this.btnWorkOrderEdit.Location = new System.Drawing.Point(516, 325);
			this.btnWorkOrderEdit.Name = "btnWorkOrderEdit";
			this.btnWorkOrderEdit.Size = new System.Drawing.Size(36, 36);
			this.btnWorkOrderEdit.TabIndex = 388;
			this.btnWorkOrderEdit.Tag = "Edit32";
			this.balloonTooltip.SetToolTipText(this.btnWorkOrderEdit, "Edits the selected item");
			this.balloonTooltip.SetToolTipTitle(this.btnWorkOrderEdit, "Edit");
			this.btnWorkOrderEdit.Click += new System.EventHandler(this.btnWorkOrderEdit_Click);
			// 
			// btnWorkOrderDelete
			// 
			this.btnWorkOrderDelete.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
			this.btnWorkOrderDelete.AutoSize = Caltanex.AutoSizeTypes.Height;
			this.btnWorkOrderDelete.Enabled = false;
			this.btnWorkOrderDelete.Location = new System.Drawing.Point(556, 325);
			this.btnWorkOrderDelete.Name = "btnWorkOrderDelete";
			this.btnWorkOrderDelete.Size = new System.Drawing.Size(36, 36);
			this.btnWorkOrderDelete.TabIndex = 387;
			this.btnWorkOrderDelete.Tag = "Delete32";
			this.balloonTooltip.SetToolTipText(this.btnWorkOrderDelete, "Deletes the selected item(s)");
			this.balloonTooltip.SetToolTipTitle(this.btnWorkOrderDelete, "Delete");
			this.btnWorkOrderDelete.Click += new System.EventHandler(this.btnWorkOrderDelete_Click);
			// 
			// daWorkOrders
			// 
			this.daWorkOrders.SelectCommand = this.sqlSelectCommand10;
			this.daWorkOrders.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
                                                                                               new System.Data.Common.DataTableMapping("Table", "MemberWorkOrders", new System.Data.Common.DataColumnMapping[] {
                                                                                                                                                                                                      new System.Data.Common.DataColumnMapping("ID", "ID"),
                                                                                                                                                                                                      new System.Data.Common.DataColumnMapping("DueDate", "DueDate"),
                                                                                                                                                                                                      new System.Data.Common.DataColumnMapping("Description", "Description"),
                                                                                                                                                                                                      new System.Data.Common.DataColumnMapping("Priority", "Priority"),
                                                                                                                                                                                                      new System.Data.Common.DataColumnMapping("Complete", "Complete")})});
			this.sqlSelectCommand10.CommandText = "SELECT ID, DueDate, Description, CASE Priority WHEN 0 THEN \'Low\' WHEN 1 THEN \'Me" +
				"dium\' WHEN 2 THEN \'High\' WHEN 3 THEN \'Urgent\' END AS Priority, Complete FROM Me" +
				"mberWorkOrders WHERE (MemberID = @MemberID) ORDER BY DueDate";
			this.sqlSelectCommand10.Connection = this.con;
			this.sqlSelectCommand10.Parameters.Add(new System.Data.SqlClient.SqlParameter("@MemberID", System.Data.SqlDbType.UniqueIdentifier, 16, "MemberID"));
			// 
			// daMemberNotes
			// 
			this.daMemberNotes.SelectCommand = this.sqlSelectCommand6;
			this.daMemberNotes.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
                                                                                                 new System.Data.Common.DataTableMapping("Table", "MemberNotes", new System.Data.Common.DataColumnMapping[] {
                                                                                                                                                                                                new System.Data.Common.DataColumnMapping("ID", "ID"),
                                                                                                                                                                                                new System.Data.Common.DataColumnMapping("Modified", "Modified"),
                                                                                                                                                                                                new System.Data.Common.DataColumnMapping("ModifiedByID", "ModifiedByID"),
                                                                                                                                                                                                new System.Data.Common.DataColumnMapping("MemberID", "MemberID"),
                                                                                                                                                                                                new System.Data.Common.DataColumnMapping("UserID", "UserID"),
                                                                                                                                                                                                new System.Data.Common.DataColumnMapping("Date", "Date"),
                                                                                                                                                                                                new System.Data.Common.DataColumnMapping("Message", "Message")})});
			this.sqlSelectCommand6.CommandText = "SELECT ID, Modified, ModifiedByID, MemberID, UserID, Date, Message FROM MemberNo" +
				"tes WHERE (MemberID = @MemberID) ORDER BY Date DESC, Modified DESC";
			this.sqlSelectCommand6.Connection = this.con;
			this.sqlSelectCommand6.Parameters.Add(new System.Data.SqlClient.SqlParameter("@MemberID", System.Data.SqlDbType.UniqueIdentifier, 16, "MemberID"));
			// 
			// ilIcons
			// 
			this.ilIcons.ImageSize = new System.Drawing.Size(16, 16);
			this.ilIcons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilIcons.ImageStream")));
			this.ilIcons.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// daTaxNumbers
			// 
			this.daTaxNumbers.DeleteCommand = this.sqlDeleteCommand2;
			this.daTaxNumbers.InsertCommand = this.sqlInsertCommand2;
			this.daTaxNumbers.SelectCommand = this.sqlSelectCommand5;
			this.daTaxNumbers.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
                                                                                                new System.Data.Common.DataTableMapping("Table", "MemberTaxNumbers", new System.Data.Common.DataColumnMapping[] {
                                                                                                                                                                                                      new System.Data.Common.DataColumnMapping("ID", "ID"),
                                                                                                                                                                                                      new System.Data.Common.DataColumnMapping("Modified", "Modified"),
                                                                                                                                                                                                      new System.Data.Common.DataColumnMapping("ModifiedByID", "ModifiedByID"),
                                                                                                                                                                                                      new System.Data.Common.DataColumnMapping("MemberID", "MemberID"),
                                                                                                                                                                                                      new System.Data.Common.DataColumnMapping("CompanyDivisionTaxID", "CompanyDivisionTaxID"),
                                                                                                                                                                                                      new System.Data.Common.DataColumnMapping("TaxNo", "TaxNo"),
                                                                                                                                                                                                      new System.Data.Common.DataColumnMapping("ValidUntil", "ValidUntil")})});
			this.daTaxNumbers.UpdateCommand = this.sqlUpdateCommand2;
			// 
			// sqlDeleteCommand2
			// 
			this.sqlDeleteCommand2.CommandText = "DELETE FROM MemberTaxNumbers WHERE (ID = @Original_ID)";
			this.sqlDeleteCommand2.Connection = this.con;
			this.sqlDeleteCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_ID", System.Data.SqlDbType.UniqueIdentifier, 16, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ID", System.Data.DataRowVersion.Original, null));
			// 
			// sqlInsertCommand2
			// 
			this.sqlInsertCommand2.CommandText = @"INSERT INTO MemberTaxNumbers (ID, ModifiedByID, MemberID, CompanyDivisionTaxID, TaxNo, ValidUntil) VALUES (@ID, @ModifiedByID, @MemberID, @CompanyDivisionTaxID, @TaxNo, @ValidUntil)";
			this.sqlInsertCommand2.Connection = this.con;
			this.sqlInsertCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.UniqueIdentifier, 16, "ID"));
			this.sqlInsertCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ModifiedByID", System.Data.SqlDbType.UniqueIdentifier, 16, "ModifiedByID"));
			this.sqlInsertCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@MemberID", System.Data.SqlDbType.UniqueIdentifier, 16, "MemberID"));
			this.sqlInsertCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CompanyDivisionTaxID", System.Data.SqlDbType.UniqueIdentifier, 16, "CompanyDivisionTaxID"));
			this.sqlInsertCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@TaxNo", System.Data.SqlDbType.NVarChar, 100, "TaxNo"));
			this.sqlInsertCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ValidUntil", System.Data.SqlDbType.DateTime, 8, "ValidUntil"));
			// 
			// sqlSelectCommand5
			// 
			this.sqlSelectCommand5.CommandText = "SELECT ID, Modified, ModifiedByID, MemberID, CompanyDivisionTaxID, TaxNo, ValidU" +
				"ntil FROM MemberTaxNumbers WHERE (MemberID = @MemberID)";
			this.sqlSelectCommand5.Connection = this.con;
			this.sqlSelectCommand5.Parameters.Add(new System.Data.SqlClient.SqlParameter("@MemberID", System.Data.SqlDbType.UniqueIdentifier, 16, "MemberID"));
			// 
			// sqlUpdateCommand2
			// 
			this.sqlUpdateCommand2.CommandText = "UPDATE MemberTaxNumbers SET ID = @ID, Modified = GETUTCDATE(), ModifiedByID = @Mo" +
				"difiedByID, MemberID = @MemberID, CompanyDivisionTaxID = @CompanyDivisionTaxID, T" +
				"axNo = @TaxNo, ValidUntil = @ValidUntil WHERE (ID = @Original_ID) AND (Modified " +
				"= @Original_Modified)";
			this.sqlUpdateCommand2.Connection = this.con;
			this.sqlUpdateCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.UniqueIdentifier, 16, "ID"));
			this.sqlUpdateCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ModifiedByID", System.Data.SqlDbType.UniqueIdentifier, 16, "ModifiedByID"));
			this.sqlUpdateCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@MemberID", System.Data.SqlDbType.UniqueIdentifier, 16, "MemberID"));
			this.sqlUpdateCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CompanyDivisionTaxID", System.Data.SqlDbType.Variant, 16, "CompanyDivisionTaxID"));
			this.sqlUpdateCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@TaxNo", System.Data.SqlDbType.NVarChar, 100, "TaxNo"));
			this.sqlUpdateCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ValidUntil", System.Data.SqlDbType.Variant, 8, "ValidUntil"));
			this.sqlUpdateCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_ID", System.Data.SqlDbType.UniqueIdentifier, 16, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ID", System.Data.DataRowVersion.Original, null));
			this.sqlUpdateCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_Modified", System.Data.SqlDbType.DateTime, 8, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Modified", System.Data.DataRowVersion.Original, null));
			// 
			// btnStatusNew
			// 
			this.btnStatusNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnStatusNew.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnStatusNew.Location = new System.Drawing.Point(722, 58);
			this.btnStatusNew.Name = "btnStatusNew";
			this.btnStatusNew.Size = new System.Drawing.Size(24, 24);
			this.btnStatusNew.TabIndex = 19;
			this.btnStatusNew.Tag = "Plus16";
			this.balloonTooltip.SetToolTipText(this.btnStatusNew, "Brings up the options window so that you may create new statuses as necessary.");
			this.balloonTooltip.SetToolTipTitle(this.btnStatusNew, "New Status");
			this.btnStatusNew.Click += new System.EventHandler(this.btnStatusNew_Click);
			// 
			// mnuShippingAddresses
			// 
			this.mnuShippingAddresses.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                                  this.mnuShippingAddressAdd,
                                                                                                  this.menuItem2});
			// 
			// mnuShippingAddressAdd
			// 
			this.mnuShippingAddressAdd.Index = 0;
			this.mnuShippingAddressAdd.Text = "Add New Address";
			this.mnuShippingAddressAdd.Click += new System.EventHandler(this.mnuShippingAddressAdd_Click);
			// 
			// menuItem2
			// 
			this.menuItem2.Index = 1;
			this.menuItem2.Text = "-";
			// 
			// pnlProductsOwned
			// 
			this.pnlProductsOwned.Controls.Add(this.btnProductsOwnedWorkOrder);
			this.pnlProductsOwned.Controls.Add(this.btnProductsOwnedIncident);
			this.pnlProductsOwned.Controls.Add(this.btnProductsOwnedEdit);
			this.pnlProductsOwned.Controls.Add(this.fgProductsOwned);
			this.pnlProductsOwned.Controls.Add(this.btnProductsOwnedNew);
			this.pnlProductsOwned.Controls.Add(this.btnProductsOwnedDelete);
			this.pnlProductsOwned.Location = new System.Drawing.Point(2, 34);
			this.pnlProductsOwned.Name = "pnlProductsOwned";
			this.pnlProductsOwned.Size = new System.Drawing.Size(594, 360);
			this.pnlProductsOwned.TabIndex = 9;
			this.pnlProductsOwned.Text = "Products Owned";
			this.pnlProductsOwned.ThemeAware = true;
			// 
			// btnProductsOwnedWorkOrder
			// 
			this.btnProductsOwnedWorkOrder.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
			this.btnProductsOwnedWorkOrder.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.errorProvider.SetIconAlignment(this.btnProductsOwnedWorkOrder, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
			this.btnProductsOwnedWorkOrder.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnProductsOwnedWorkOrder.Location = new System.Drawing.Point(113, 325);
			this.btnProductsOwnedWorkOrder.Name = "btnProductsOwnedWorkOrder";
			this.btnProductsOwnedWorkOrder.Size = new System.Drawing.Size(106, 36);
			this.btnProductsOwnedWorkOrder.TabIndex = 384;
			this.btnProductsOwnedWorkOrder.Tag = "New32";
			this.btnProductsOwnedWorkOrder.Text = "New Work Order";
			this.balloonTooltip.SetToolTipText(this.btnProductsOwnedWorkOrder, "Create a new work order for this product.");
			this.balloonTooltip.SetToolTipTitle(this.btnProductsOwnedWorkOrder, "New Work Order");
			this.btnProductsOwnedWorkOrder.Click += new System.EventHandler(this.btnProductsOwnedWorkOrder_Click);
			// 
			// btnProductsOwnedIncident
			// 
			this.btnProductsOwnedIncident.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
			this.btnProductsOwnedIncident.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.errorProvider.SetIconAlignment(this.btnProductsOwnedIncident, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
			this.btnProductsOwnedIncident.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnProductsOwnedIncident.Location = new System.Drawing.Point(3, 325);
			this.btnProductsOwnedIncident.Name = "btnProductsOwnedIncident";
			this.btnProductsOwnedIncident.Size = new System.Drawing.Size(106, 36);
			this.btnProductsOwnedIncident.TabIndex = 383;
			this.btnProductsOwnedIncident.Tag = "New32";
			this.btnProductsOwnedIncident.Text = "New Support Incident";
			this.balloonTooltip.SetToolTipText(this.btnProductsOwnedIncident, "Create a new support incident involving this product.");
			this.balloonTooltip.SetToolTipTitle(this.btnProductsOwnedIncident, "New Support Incident");
			this.btnProductsOwnedIncident.Click += new System.EventHandler(this.btnProductsOwnedIncident_Click);
			// 
			// btnProductsOwnedEdit
			// 
			this.btnProductsOwnedEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
			this.btnProductsOwnedEdit.AutoSize = Caltanex.AutoSizeTypes.Height;
			this.btnProductsOwnedEdit.Enabled = false;
			this.btnProductsOwnedEdit.ImageIndex = 3;
			this.btnProductsOwnedEdit.Location = new System.Drawing.Point(516, 325);
			this.btnProductsOwnedEdit.Name = "btnProductsOwnedEdit";
			this.btnProductsOwnedEdit.Size = new System.Drawing.Size(36, 36);
			this.btnProductsOwnedEdit.TabIndex = 382;
			this.btnProductsOwnedEdit.Tag = "Edit32";
			this.balloonTooltip.SetToolTipText(this.btnProductsOwnedEdit, "Edits the selected item");
			this.balloonTooltip.SetToolTipTitle(this.btnProductsOwnedEdit, "Edit");
			this.btnProductsOwnedEdit.Click += new System.EventHandler(this.btnProductsOwnedEdit_Click);
			// 
			// fgProductsOwned
			// 
			this.fgProductsOwned.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
			this.fgProductsOwned.AllowEditing = false;
			this.fgProductsOwned.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
			this.fgProductsOwned.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
			this.fgProductsOwned.AutoResize = false;
			this.fgProductsOwned.ColumnInfo = "5,1,0,0,0,90,Columns:0{Width:19;}\t1{Name:\"ID\";Caption:\"ID\";Visible:False;DataTy" +
				"pe:System.Guid;}\t2{Width:224;Name:\"Name\";Caption:\"Product\";DataType:System.Str" +
				"ing;TextAlign:LeftCenter;}\t3{Width:99;Name:\"PurchaseDate\";Caption:\"Purchase Dat" +
				"e\";DataType:System.DateTime;Format:\"MMM/dd/yyyy\";TextAlign:LeftCenter;}\t4{Name:" +
				"\"SerialNumber\";Caption:\"Serial Number\";DataType:System.String;TextAlign:LeftCe" +
				"nter;}\t";
			this.fgProductsOwned.DataSource = this.dsMembers.MemberProducts;
			this.fgProductsOwned.ExtendLastCol = true;
			this.fgProductsOwned.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
			this.fgProductsOwned.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
			this.fgProductsOwned.Location = new System.Drawing.Point(0, 0);
			this.fgProductsOwned.Name = "fgProductsOwned";
			this.fgProductsOwned.Rows.Count = 1;
			this.fgProductsOwned.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.fgProductsOwned.ScrollTips = true;
			this.fgProductsOwned.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
			this.fgProductsOwned.ShowCursor = true;
			this.fgProductsOwned.ShowErrors = true;
			this.fgProductsOwned.Size = new System.Drawing.Size(595, 323);
			this.fgProductsOwned.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Normal{Font:Tahoma, 8.25pt;}\tFixed{BackColor:Control;ForeColor:ControlText;Border" +
				":Flat,1,ControlDark,Both;}\tHighlight{BackColor:Highlight;ForeColor:HighlightTex" +
				"t;}\tSearch{BackColor:Highlight;ForeColor:HighlightText;}\tFrozen{BackColor:Beige" +
				";}\tEmptyArea{BackColor:AppWorkspace;Border:Flat,1,ControlDarkDark,Both;}\tGrandTo" +
				"tal{BackColor:Black;ForeColor:White;}\tSubtotal0{BackColor:ControlDarkDark;ForeCo" +
				"lor:White;}\tSubtotal1{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal2{Back" +
				"Color:ControlDarkDark;ForeColor:White;}\tSubtotal3{BackColor:ControlDarkDark;Fore" +
				"Color:White;}\tSubtotal4{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal5{Ba" +
				"ckColor:ControlDarkDark;ForeColor:White;}\t");
			this.fgProductsOwned.TabIndex = 381;
			this.fgProductsOwned.DoubleClick += new System.EventHandler(this.fgProductsOwned_DoubleClick);
			this.fgProductsOwned.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.fgProductsOwned_AfterSelChange);
			// 
			// btnProductsOwnedNew
			// 
			this.btnProductsOwnedNew.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
			this.btnProductsOwnedNew.AutoSize = Caltanex.AutoSizeTypes.Height;
			this.btnProductsOwnedNew.ImageIndex = 0;
			this.btnProductsOwnedNew.Location = new System.Drawing.Point(476, 325);
			this.btnProductsOwnedNew.Name = "btnProductsOwnedNew";
			this.btnProductsOwnedNew.Size = new System.Drawing.Size(36, 36);
			this.btnProductsOwnedNew.TabIndex = 379;
			this.btnProductsOwnedNew.Tag = "New32";
			this.balloonTooltip.SetToolTipText(this.btnProductsOwnedNew, "Creates a new Product Owned entry for this contact");
			this.balloonTooltip.SetToolTipTitle(this.btnProductsOwnedNew, "New Product Owned");
			this.btnProductsOwnedNew.Click += new System.EventHandler(this.btnProductsOwnedNew_Click);
			// 
			// btnProductsOwnedDelete
			// 
			this.btnProductsOwnedDelete.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
			this.btnProductsOwnedDelete.AutoSize = Caltanex.AutoSizeTypes.Height;
			this.btnProductsOwnedDelete.Enabled = false;
			this.btnProductsOwnedDelete.ImageIndex = 1;
			this.btnProductsOwnedDelete.Location = new System.Drawing.Point(556, 325);
			this.btnProductsOwnedDelete.Name = "btnProductsOwnedDelete";
			this.btnProductsOwnedDelete.Size = new System.Drawing.Size(36, 36);
			this.btnProductsOwnedDelete.TabIndex = 380;
			this.btnProductsOwnedDelete.Tag = "Delete32";
			this.balloonTooltip.SetToolTipText(this.btnProductsOwnedDelete, "Deletes the selected item(s)");
			this.balloonTooltip.SetToolTipTitle(this.btnProductsOwnedDelete, "Delete");
			this.btnProductsOwnedDelete.Click += new System.EventHandler(this.btnProductsOwnedDelete_Click);
			// 
			// daProductsOwned
			// 
			this.daProductsOwned.SelectCommand = this.sqlSelectCommand1;
			this.daProductsOwned.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
                                                                                                      new System.Data.Common.DataTableMapping("Table", "MemberProducts", new System.Data.Common.DataColumnMapping[] {
                                                                                                                                                                                                     new System.Data.Common.DataColumnMapping("ID", "ID"),
                                                                                                                                                                                                     new System.Data.Common.DataColumnMapping("Name", "Name"),
                                                                                                                                                                                                     new System.Data.Common.DataColumnMapping("PurchaseDate", "PurchaseDate"),
                                                                                                                                                                                                     new System.Data.Common.DataColumnMapping("SerialNumber", "SerialNumber")})});
			this.sqlSelectCommand1.CommandText = "SELECT MemberProducts.ID, Products.Name, MemberProducts.PurchaseDate, MemberProd" +
				"ucts.SerialNumber FROM MemberProducts INNER JOIN Products ON MemberProducts.Produ" +
				"ctID = Products.ID WHERE (MemberProducts.MemberID = @MemberID) AND (MemberProduct" +
				"s.LeadProduct = 0) ORDER BY Products.Name";
			this.sqlSelectCommand1.Connection = this.con;
			this.sqlSelectCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@MemberID", System.Data.SqlDbType.UniqueIdentifier, 16, "MemberID"));
			// 
			// daProductsInterested
			// 
			this.daProductsInterested.SelectCommand = this.sqlCommand1;
			this.daProductsInterested.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
                                                                                                            new System.Data.Common.DataTableMapping("Table", "MemberProducts", new System.Data.Common.DataColumnMapping[] {
                                                                                                                                                                                                               new System.Data.Common.DataColumnMapping("ID", "ID"),
                                                                                                                                                                                                               new System.Data.Common.DataColumnMapping("Name", "Name"),
                                                                                                                                                                                                               new System.Data.Common.DataColumnMapping("PurchaseDate", "PurchaseDate"),
                                                                                                                                                                                                               new System.Data.Common.DataColumnMapping("SerialNumber", "SerialNumber")})});
			this.sqlCommand1.CommandText = "SELECT MemberProducts.ID, Products.Name, MemberProducts.PurchaseDate FROM Member" +
				"Products INNER JOIN Products ON MemberProducts.ProductID = Products.ID WHERE (Me" +
				"mberProducts.MemberID = @MemberID) AND (MemberProducts.LeadProduct = 1) ORDER BY " +
				"Products.Name";
			this.sqlCommand1.Connection = this.con;
			this.sqlCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@MemberID", System.Data.SqlDbType.UniqueIdentifier, 16, "MemberID"));
			// 
			// cboBDCRep
			// 
			this.cboBDCRep.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.cboBDCRep.Caption = "BDC Rep";
			this.cboBDCRep.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.dataBinding.SetControlProperty(this.cboBDCRep, "Value");
			this.dataBinding.SetDataField(this.cboBDCRep, "BDCRepID");
			this.cboBDCRep.Font = new System.Drawing.Font("Tahoma", 10F);
			this.cboBDCRep.Location = new System.Drawing.Point(330, 32);
			this.cboBDCRep.Name = "cboBDCRep";
			this.cboBDCRep.NullValue = ((object)(resources.GetObject("cboBDCRep.NullValue")));
			this.cboBDCRep.SelectedItem = null;
			this.cboBDCRep.Size = new System.Drawing.Size(177, 24);
			this.cboBDCRep.TabIndex = 12;
			this.cboBDCRep.ValueDataType = Caltanex.ValueDataTypes.Guid;
			this.cboBDCRep.CloseUp += new System.EventHandler(this.ChangeEvent);
			// 
			// daCreditCards
			// 
			this.daCreditCards.DeleteCommand = this.sqlDeleteCommand1;
			this.daCreditCards.InsertCommand = this.sqlInsertCommand1;
			this.daCreditCards.SelectCommand = this.sqlSelectCommand7;
			this.daCreditCards.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
                                                                                                 new System.Data.Common.DataTableMapping("Table", "MemberCreditCards", new System.Data.Common.DataColumnMapping[] {
                                                                                                                                                                                                    new System.Data.Common.DataColumnMapping("ID", "ID"),
                                                                                                                                                                                                    new System.Data.Common.DataColumnMapping("Modified", "Modified"),
                                                                                                                                                                                                    new System.Data.Common.DataColumnMapping("ModifiedByID", "ModifiedByID"),
                                                                                                                                                                                                    new System.Data.Common.DataColumnMapping("MemberID", "MemberID"),
                                                                                                                                                                                                    new System.Data.Common.DataColumnMapping("CardTypeID", "CardTypeID"),
                                                                                                                                                                                                    new System.Data.Common.DataColumnMapping("CardNo", "CardNo"),
                                                                                                                                                                                                    new System.Data.Common.DataColumnMapping("Expiry", "Expiry"),
                                                                                                                                                                                                    new System.Data.Common.DataColumnMapping("CheckCode", "CheckCode"),
                                                                                                                                                                                                    new System.Data.Common.DataColumnMapping("NameOnCard", "NameOnCard")})});
			this.daCreditCards.UpdateCommand = this.sqlUpdateCommand1;
			// 
			// sqlDeleteCommand1
			// 
			this.sqlDeleteCommand1.CommandText = "DELETE FROM MemberCreditCards WHERE (ID = @Original_ID)";
			this.sqlDeleteCommand1.Connection = this.con;
			this.sqlDeleteCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_ID", System.Data.SqlDbType.UniqueIdentifier, 16, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ID", System.Data.DataRowVersion.Original, null));
			// 
			// sqlInsertCommand1
			// 
			this.sqlInsertCommand1.CommandText = @"INSERT INTO MemberCreditCards (ID, ModifiedByID, MemberID, CardTypeID, CardNo, Expiry, CheckCode, NameOnCard) VALUES (@ID, @ModifiedByID, @MemberID, @CardTypeID, @CardNo, @Expiry, @CheckCode, @NameOnCard)";
			this.sqlInsertCommand1.Connection = this.con;
			this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.UniqueIdentifier, 16, "ID"));
			this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ModifiedByID", System.Data.SqlDbType.UniqueIdentifier, 16, "ModifiedByID"));
			this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@MemberID", System.Data.SqlDbType.UniqueIdentifier, 16, "MemberID"));
			this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CardTypeID", System.Data.SqlDbType.UniqueIdentifier, 16, "CardTypeID"));
			this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CardNo", System.Data.SqlDbType.NVarChar, 30, "CardNo"));
			this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Expiry", System.Data.SqlDbType.NVarChar, 5, "Expiry"));
			this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CheckCode", System.Data.SqlDbType.NVarChar, 5, "CheckCode"));
			this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NameOnCard", System.Data.SqlDbType.NVarChar, 75, "NameOnCard"));
			// 
			// sqlSelectCommand7
			// 
			this.sqlSelectCommand7.CommandText = "SELECT MemberCreditCards.ID, MemberCreditCards.Modified, MemberCreditCards.Modif" +
				"iedByID, MemberCreditCards.MemberID, MemberCreditCards.CardTypeID, MemberCreditCa" +
				"rds.CardNo, MemberCreditCards.Expiry, MemberCreditCards.CheckCode, MemberCreditCa" +
				"rds.NameOnCard FROM MemberCreditCards INNER JOIN CreditCardTypes ON MemberCreditC" +
				"ards.CardTypeID = CreditCardTypes.ID WHERE (MemberCreditCards.MemberID = @MemberI" +
				"D) ORDER BY CreditCardTypes.Name";
			this.sqlSelectCommand7.Connection = this.con;
			this.sqlSelectCommand7.Parameters.Add(new System.Data.SqlClient.SqlParameter("@MemberID", System.Data.SqlDbType.UniqueIdentifier, 16, "MemberID"));
			// 
			// sqlUpdateCommand1
			// 
			this.sqlUpdateCommand1.CommandText = "UPDATE MemberCreditCards SET ID = @ID, Modified = GETUTCDATE(), ModifiedByID = @M" +
				"odifiedByID, MemberID = @MemberID, CardTypeID = @CardTypeID, CardNo = @CardNo, Ex" +
				"piry = @Expiry, CheckCode = @CheckCode, NameOnCard = @NameOnCard WHERE (ID = @Ori" +
				"ginal_ID) AND (Modified = @Original_Modified)";
			this.sqlUpdateCommand1.Connection = this.con;
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.UniqueIdentifier, 16, "ID"));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ModifiedByID", System.Data.SqlDbType.UniqueIdentifier, 16, "ModifiedByID"));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@MemberID", System.Data.SqlDbType.UniqueIdentifier, 16, "MemberID"));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CardTypeID", System.Data.SqlDbType.UniqueIdentifier, 16, "CardTypeID"));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CardNo", System.Data.SqlDbType.NVarChar, 30, "CardNo"));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Expiry", System.Data.SqlDbType.NVarChar, 5, "Expiry"));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CheckCode", System.Data.SqlDbType.NVarChar, 5, "CheckCode"));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NameOnCard", System.Data.SqlDbType.NVarChar, 75, "NameOnCard"));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_ID", System.Data.SqlDbType.UniqueIdentifier, 16, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ID", System.Data.DataRowVersion.Original, null));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_Modified", System.Data.SqlDbType.DateTime, 8, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Modified", System.Data.DataRowVersion.Original, null));
			// 
			// pnlPO
			// 
			this.pnlPO.Controls.Add(this.btnPONewShipment);
			this.pnlPO.Controls.Add(this.fgPO);
			this.pnlPO.Controls.Add(this.btnPONew);
			this.pnlPO.Controls.Add(this.btnPOEdit);
			this.pnlPO.Controls.Add(this.btnPODelete);
			this.pnlPO.Location = new System.Drawing.Point(2, 34);
			this.pnlPO.Name = "pnlPO";
			this.pnlPO.Size = new System.Drawing.Size(594, 360);
			this.pnlPO.TabIndex = 100;
			this.pnlPO.Text = "POs";
			this.pnlPO.ThemeAware = true;
			this.pnlPO.Visible = false;
			// 
			// btnPONewShipment
			// 
			this.btnPONewShipment.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnPONewShipment.Image = ((System.Drawing.Image)(resources.GetObject("btnPONewShipment.Image")));
			this.btnPONewShipment.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnPONewShipment.Location = new System.Drawing.Point(0, 325);
			this.btnPONewShipment.Name = "btnPONewShipment";
			this.btnPONewShipment.Size = new System.Drawing.Size(88, 36);
			this.btnPONewShipment.TabIndex = 386;
			this.btnPONewShipment.Tag = "";
			this.btnPONewShipment.Text = "Receive Shipment";
			this.balloonTooltip.SetToolTipText(this.btnPONewShipment, "Receive a shipment for the selected Purchase Order");
			this.balloonTooltip.SetToolTipTitle(this.btnPONewShipment, "Receive Shipment");
			this.btnPONewShipment.Click += new System.EventHandler(this.btnPONewShipment_Click);
		}
	}
}
