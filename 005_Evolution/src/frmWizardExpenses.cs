/*
 * Steps the user through creating an expense report on five wizard pages: welcome, info, mileage,
 * deductions and complete. Next and Back only move the page index, and wizard_SelectedIndexChanged
 * does the work for whichever page is now shown. Entering the info page fills the expense grid
 * from the database, and CheckEntries decides whether Next is allowed. Entering the complete page
 * writes the report, its odometer readings, the included expenses, the deductions and the mileage
 * cost through the shared connection, then shows the totals. Finish then only closes the form with
 * OK.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

// Third Party
using C1.Win.C1FlexGrid;
using Caltanex;
using Caltanex.SQL;

namespace Evolution
{
	/// <summary>
	/// Wizard for creating an expense report.
	/// </summary>
	public class frmWizardExpenses : System.Windows.Forms.Form
	{
		/// <summary>
		/// The order of Pages sets navigation order, so the switch in wizard_SelectedIndexChanged
		/// relies on it.
		/// </summary>
		private Wizard wizard;
		private Caltanex.Panel pnlWelcome;
		/// <summary>
		/// A single connection is shared by every query in the form.
		/// </summary>
		private System.Data.SqlClient.SqlConnection con;
		private Label label1;
		private Caltanex.Panel pnlInfo;
		private Label label2;
		private TextBoxEx txtDescription;
		private Label label3;
		private C1FlexGrid fgExpenses;
		private Caltanex.Panel pnlComplete;
		private Label label4;
		private Caltanex.Panel pnlMileage;
		private Caltanex.Panel pnlDeductions;
		private Label label5;
		private NumberEditor txtStartingOdometer;
		private NumberEditor txtEndingOdometer;
		private Label label6;
		private C1FlexGrid fgDeductions;
		private HiButton btnDeductionNew;
		private HiButton btnDeductionDelete;
		private Label label7;
		private Label label8;
		private Label label9;
		private Label label10;
		private Label lblExpensesTotal;
		private Label lblMileageTotal;
		private Label lblDeductionsTotal;
		private Label label12;
		private Label lblGrandTotal;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public frmWizardExpenses()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// This must come after InitializeComponent, which creates con and gives it the
			// designer string that this line overwrites.
			con.ConnectionString = Program.ConnectionString;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}
		#region Methods
		/// <summary>
		/// Loads the current user's expenses that no report detail row links to yet, each ticked
		/// for inclusion by default.
		/// </summary>
		private void FillList()
		{
			//// load up available expenses
			using(DataTable dt = Caltanex.SQL.Utils.DataTable("SELECT ID, Description, Cost FROM Expenses " + 
				"WHERE (NOT EXISTS (SELECT ID FROM UserExpenseReportDetails WHERE ExpenseID = Expenses.ID)) " +
				"AND Expenses.EnteredByID = '" + User.UserID + "' ORDER BY Description", con))
			{
				// populate the rows
				fgExpenses.Redraw = false;
				// Keeping one row leaves only the header, so existing expense rows are cleared
				// before reloading.
				fgExpenses.Rows.Count = 1;
				foreach(DataRow dr in dt.Rows)
				{
					// The tab-separated text fills Description, Cost and Include in column order,
					// and the trailing 1 ticks Include.
					fgExpenses.AddItem(dr["Description"].ToString() + "\t" + Convert.ToSingle(dr["Cost"]).ToString("c") + "\t1");
					// The expense ID is kept in UserData so the save step can link the row without
					// parsing the grid text.
					fgExpenses.Rows[fgExpenses.Rows.Count-1].UserData = dr["ID"];
				}
			}

			fgExpenses.Redraw = true;
		}

		/// <summary>
		/// The connection is left in the state it was found: it is opened only if closed, and the
		/// finally block closes only what this call opened, even when the command throws.
		/// </summary>
		private void ExecuteCommand(string sql, params SqlParameter[] parameters)
		{
			using(SqlCommand cmd = new SqlCommand(sql, con))
			{
				cmd.Parameters.AddRange(parameters);
				bool wasClosed = con.State == ConnectionState.Closed;
				if(wasClosed)
					con.Open();
				try
				{
					cmd.ExecuteNonQuery();
				}
				finally
				{
					if(wasClosed)
						con.Close();
				}
			}
		}

		/// <summary>
		/// Next is enabled only when the trimmed description is non-blank and at least one row is
		/// ticked, so an empty list keeps Next disabled.
		/// </summary>
		private void CheckEntries()
		{
			if(txtDescription.Text.Trim() == string.Empty)
			{
				wizard.NextEnabled = false;
				return;
			}

			// Row 0 is the header, so the scan starts at 1.
			for(int row = 1; row < fgExpenses.Rows.Count; row++)
				if(ConvertEx.ToBool(fgExpenses[row, "Include"]))
				{
					wizard.NextEnabled = true;
					return;
				}

			wizard.NextEnabled = false;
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
			this.wizard = new Caltanex.Wizard();
			this.pnlWelcome = new Caltanex.Panel();
			this.label1 = new System.Windows.Forms.Label();
			this.pnlInfo = new Caltanex.Panel();
			this.fgExpenses = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.label3 = new System.Windows.Forms.Label();
			this.txtDescription = new Caltanex.TextBoxEx();
			this.label2 = new System.Windows.Forms.Label();
			this.pnlMileage = new Caltanex.Panel();
			this.txtStartingOdometer = new Caltanex.NumberEditor();
			this.label5 = new System.Windows.Forms.Label();
			this.txtEndingOdometer = new Caltanex.NumberEditor();
			this.pnlDeductions = new Caltanex.Panel();
			this.btnDeductionNew = new Caltanex.HiButton();
			this.btnDeductionDelete = new Caltanex.HiButton();
			this.fgDeductions = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.label6 = new System.Windows.Forms.Label();
			this.pnlComplete = new Caltanex.Panel();
			this.label12 = new System.Windows.Forms.Label();
			this.lblExpensesTotal = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.lblMileageTotal = new System.Windows.Forms.Label();
			this.lblDeductionsTotal = new System.Windows.Forms.Label();
			this.lblGrandTotal = new System.Windows.Forms.Label();
			this.con = new System.Data.SqlClient.SqlConnection();
			this.wizard.SuspendLayout();
			this.pnlWelcome.SuspendLayout();
			this.pnlInfo.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.fgExpenses)).BeginInit();
			this.pnlMileage.SuspendLayout();
			this.pnlDeductions.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.fgDeductions)).BeginInit();
			this.pnlComplete.SuspendLayout();
			this.SuspendLayout();
			// 
			// wizard
			// 
			this.wizard.BackEnabled = false;
			this.wizard.BackIcon = null;
			this.wizard.CancelIcon = null;
			this.wizard.Controls.Add(this.pnlWelcome);
			this.wizard.Controls.Add(this.pnlInfo);
			this.wizard.Controls.Add(this.pnlMileage);
			this.wizard.Controls.Add(this.pnlDeductions);
			this.wizard.Controls.Add(this.pnlComplete);
			this.wizard.Dock = System.Windows.Forms.DockStyle.Fill;
			this.wizard.FinishEnabled = false;
			this.wizard.FinishIcon = null;
			this.wizard.Location = new System.Drawing.Point(0, 0);
			this.wizard.Name = "wizard";
			this.wizard.NextIcon = null;
			this.wizard.Pages.AddRange(new Caltanex.Panel[] {
															  this.pnlWelcome,
															  this.pnlInfo,
															  this.pnlMileage,
															  this.pnlDeductions,
															  this.pnlComplete});
			this.wizard.Size = new System.Drawing.Size(544, 319);
			this.wizard.TabIndex = 0;
			this.wizard.FinishClick += new Caltanex.ButtonClick(this.wizard_FinishClick);
			this.wizard.NextClick += new Caltanex.ButtonClick(this.wizard_NextClick);
			this.wizard.BackClick += new Caltanex.ButtonClick(this.wizard_BackClick);
			this.wizard.CancelClick += new Caltanex.ButtonClick(this.wizard_CancelClick);
			this.wizard.SelectedIndexChanged += new Caltanex.PageChange(this.wizard_SelectedIndexChanged);
			// 
			// pnlWelcome
			// 
			this.pnlWelcome.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.pnlWelcome.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlWelcome.Controls.Add(this.label1);
			this.pnlWelcome.Location = new System.Drawing.Point(0, 0);
			this.pnlWelcome.Name = "pnlWelcome";
			this.pnlWelcome.Size = new System.Drawing.Size(544, 277);
			this.pnlWelcome.TabIndex = 4;
			this.pnlWelcome.ThemeAware = true;
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Font = new System.Drawing.Font("Tahoma", 10F);
			this.label1.Location = new System.Drawing.Point(19, 93);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(513, 85);
			this.label1.TabIndex = 0;
			this.label1.Text = "Welcome to the Expense Report Creation Wizard. This wizard will facilitate creati" +
				"ng a expense report that you can submit to be authorized and receive payment.  P" +
				"lease follow the instructions on the screen carefully.  Click Next to continue";
			// 
			// pnlInfo
			// 
			this.pnlInfo.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.pnlInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlInfo.Controls.Add(this.fgExpenses);
			this.pnlInfo.Controls.Add(this.label3);
			this.pnlInfo.Controls.Add(this.txtDescription);
			this.pnlInfo.Controls.Add(this.label2);
			this.pnlInfo.Location = new System.Drawing.Point(0, 0);
			this.pnlInfo.Name = "pnlInfo";
			this.pnlInfo.Size = new System.Drawing.Size(544, 277);
			this.pnlInfo.TabIndex = 5;
			this.pnlInfo.Text = "Information";
			this.pnlInfo.ThemeAware = true;
			// 
			// fgExpenses
			// 
			this.fgExpenses.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
			this.fgExpenses.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
			this.fgExpenses.BackColor = System.Drawing.SystemColors.Window;
			this.fgExpenses.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Light3D;
			this.fgExpenses.ColumnInfo = "3,2,0,0,0,85,Columns:0{Width:377;Name:\"Description\";Caption:\"Description\";DataType" +
				":System.String;TextAlign:LeftCenter;}\t1{Width:86;Name:\"Cost\";Caption:\"Cost\";DataT" +
				"ype:System.Decimal;Format:\"c\";TextAlign:RightCenter;TextAlignFixed:RightCenter;" +
				"}\t2{Width:56;Name:\"Include\";Caption:\"Include\";DataType:System.Boolean;TextAlign" +
				":CenterCenter;TextAlignFixed:CenterCenter;ImageAlign:CenterCenter;}\t";
			this.fgExpenses.ExtendLastCol = true;
			this.fgExpenses.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
			this.fgExpenses.ForeColor = System.Drawing.SystemColors.WindowText;
			this.fgExpenses.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveDown;
			this.fgExpenses.Location = new System.Drawing.Point(5, 129);
			this.fgExpenses.Name = "fgExpenses";
			this.fgExpenses.Rows.Count = 1;
			this.fgExpenses.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.fgExpenses.ShowErrors = true;
			this.fgExpenses.Size = new System.Drawing.Size(535, 143);
			this.fgExpenses.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Normal{Font:Tahoma, 8pt;}\tFixed{BackColor:Control;ForeColor:ControlText;Borde" +
				"r:Flat,1,ControlDark,Both;}\tHighlight{BackColor:Highlight;ForeColor:HighlightTex" +
				"t;}\tSearch{BackColor:Highlight;ForeColor:HighlightText;}\tFrozen{BackColor:Beige" +
				";}\tEmptyArea{BackColor:AppWorkspace;Border:Flat,1,ControlDarkDark,Both;}\tGrandTot" +
				"al{BackColor:Black;ForeColor:White;}\tSubtotal0{BackColor:ControlDarkDark;ForeColo" +
				"r:White;}\tSubtotal1{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal2{BackCol" +
				"or:ControlDarkDark;ForeColor:White;}\tSubtotal3{BackColor:ControlDarkDark;ForeColo" +
				"r:White;}\tSubtotal4{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal5{BackCol" +
				"or:ControlDarkDark;ForeColor:White;}\t");
			this.fgExpenses.TabIndex = 4;
			this.fgExpenses.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.fgExpenses_AfterEdit);
			// 
			// label3
			// 
			this.label3.BackColor = System.Drawing.Color.Transparent;
			this.label3.Font = new System.Drawing.Font("Tahoma", 10F);
			this.label3.Location = new System.Drawing.Point(6, 57);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(533, 70);
			this.label3.TabIndex = 3;
			this.label3.Text = @"Below is a list of outstanding expenses by you.  Please uncheck any items that you do not wish to include on this expense report.  TIP: If you wish to add any additional expenses either go to the item that the expense was for, or go to the Outsanding Expenses tab in the Employees window under yourself to enter a generic expense.";
			// 
			// txtDescription
			// 
			this.txtDescription.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtDescription.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtDescription.Font = new System.Drawing.Font("Tahoma", 10F);
			this.txtDescription.Location = new System.Drawing.Point(8, 27);
			this.txtDescription.Name = "txtDescription";
			this.txtDescription.Size = new System.Drawing.Size(532, 24);
			this.txtDescription.TabIndex = 2;
			this.txtDescription.Text = "";
			this.txtDescription.TextChanged += new System.EventHandler(this.txtDescription_TextChanged);
			// 
			// label2
			// 
			this.label2.BackColor = System.Drawing.Color.Transparent;
			this.label2.Font = new System.Drawing.Font("Tahoma", 10F);
			this.label2.Location = new System.Drawing.Point(6, 3);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(533, 22);
			this.label2.TabIndex = 1;
			this.label2.Text = "Please enter a description for this Expense Report:";
			// 
			// pnlMileage
			// 
			this.pnlMileage.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.pnlMileage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlMileage.Controls.Add(this.txtStartingOdometer);
			this.pnlMileage.Controls.Add(this.label5);
			this.pnlMileage.Controls.Add(this.txtEndingOdometer);
			this.pnlMileage.Location = new System.Drawing.Point(0, 0);
			this.pnlMileage.Name = "pnlMileage";
			this.pnlMileage.Size = new System.Drawing.Size(544, 277);
			this.pnlMileage.TabIndex = 7;
			this.pnlMileage.Text = "Mileage";
			this.pnlMileage.ThemeAware = true;
			// 
			// txtStartingOdometer
			// 
			this.txtStartingOdometer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtStartingOdometer.Caption = "Starting Odometer Reading";
			this.txtStartingOdometer.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.txtStartingOdometer.Font = new System.Drawing.Font("Tahoma", 10F);
			this.txtStartingOdometer.Location = new System.Drawing.Point(234, 86);
			this.txtStartingOdometer.Maximum = new System.Decimal(new int[] {
																				5000000,
																				0,
																				0,
																				0});
			this.txtStartingOdometer.Minimum = new System.Decimal(new int[] {
																				0,
																				0,
																				0,
																				0});
			this.txtStartingOdometer.Name = "txtStartingOdometer";
			this.txtStartingOdometer.NullText = "0";
			this.txtStartingOdometer.Size = new System.Drawing.Size(107, 24);
			this.txtStartingOdometer.TabIndex = 0;
			// 
			// label5
			// 
			this.label5.BackColor = System.Drawing.Color.Transparent;
			this.label5.Font = new System.Drawing.Font("Tahoma", 10F);
			this.label5.Location = new System.Drawing.Point(5, 5);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(533, 55);
			this.label5.TabIndex = 4;
			this.label5.Text = "Please enter the starting and ending Odometer readings for your vehicle in the s" +
				"pace provided below and click next when you are done. If mileage was not used,  s" +
				"imply leave the fields empty.";
			// 
			// txtEndingOdometer
			// 
			this.txtEndingOdometer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtEndingOdometer.Caption = "Ending Odometer Reading";
			this.txtEndingOdometer.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.txtEndingOdometer.Font = new System.Drawing.Font("Tahoma", 10F);
			this.txtEndingOdometer.Location = new System.Drawing.Point(234, 117);
			this.txtEndingOdometer.Maximum = new System.Decimal(new int[] {
																			  5000000,
																			  0,
																			  0,
																			  0});
			this.txtEndingOdometer.Minimum = new System.Decimal(new int[] {
																			  0,
																			  0,
																			  0,
																			  0});
			this.txtEndingOdometer.Name = "txtEndingOdometer";
			this.txtEndingOdometer.NullText = "0";
			this.txtEndingOdometer.Size = new System.Drawing.Size(107, 24);
			this.txtEndingOdometer.TabIndex = 1;
			// 
			// pnlDeductions
			// 
			this.pnlDeductions.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.pnlDeductions.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlDeductions.Controls.Add(this.btnDeductionNew);
			this.pnlDeductions.Controls.Add(this.btnDeductionDelete);
			this.pnlDeductions.Controls.Add(this.fgDeductions);
			this.pnlDeductions.Controls.Add(this.label6);
			this.pnlDeductions.Location = new System.Drawing.Point(0, 0);
			this.pnlDeductions.Name = "pnlDeductions";
			this.pnlDeductions.Size = new System.Drawing.Size(544, 277);
			this.pnlDeductions.TabIndex = 8;
			this.pnlDeductions.Text = "Deductions";
			this.pnlDeductions.ThemeAware = true;
			// 
			// btnDeductionNew
			// 
			this.btnDeductionNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnDeductionNew.AutoSize = Caltanex.AutoSizeTypes.Both;
			this.btnDeductionNew.ImageIndex = 0;
			this.btnDeductionNew.Location = new System.Drawing.Point(462, 237);
			this.btnDeductionNew.Name = "btnDeductionNew";
			this.btnDeductionNew.Size = new System.Drawing.Size(36, 36);
			this.btnDeductionNew.TabIndex = 223;
			this.btnDeductionNew.Tag = "New32";
			this.btnDeductionNew.Click += new System.EventHandler(this.btnDeductionNew_Click);
			// 
			// btnDeductionDelete
			// 
			this.btnDeductionDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnDeductionDelete.AutoSize = Caltanex.AutoSizeTypes.Both;
			this.btnDeductionDelete.Enabled = false;
			this.btnDeductionDelete.ImageIndex = 1;
			this.btnDeductionDelete.Location = new System.Drawing.Point(502, 237);
			this.btnDeductionDelete.Name = "btnDeductionDelete";
			this.btnDeductionDelete.Size = new System.Drawing.Size(36, 36);
			this.btnDeductionDelete.TabIndex = 224;
			this.btnDeductionDelete.Tag = "Delete32";
			this.btnDeductionDelete.Click += new System.EventHandler(this.btnDeductionDelete_Click);
			// 
			// fgDeductions
			// 
			this.fgDeductions.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
			this.fgDeductions.BackColor = System.Drawing.SystemColors.Window;
			this.fgDeductions.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Light3D;
			this.fgDeductions.ColumnInfo = "3,0,0,0,0,85,Columns:0{Width:349;Name:\"Description\";Caption:\"Description\";DataType" +
				":System.String;TextAlign:LeftCenter;}\t1{Name:\"Date\";Caption:\"Date\";DataType:Sys" +
				"tem.DateTime;Format:\"MMM/d/yy\";TextAlign:LeftCenter;}\t2{Width:86;Name:\"Cost\";Cap" +
				"tion:\"Cost\";DataType:System.Decimal;Format:\"c\";TextAlign:RightCenter;TextAlignF" +
				"ixed:RightCenter;}\t";
			this.fgDeductions.ExtendLastCol = true;
			this.fgDeductions.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
			this.fgDeductions.ForeColor = System.Drawing.SystemColors.WindowText;
			this.fgDeductions.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
			this.fgDeductions.Location = new System.Drawing.Point(4, 40);
			this.fgDeductions.Name = "fgDeductions";
			this.fgDeductions.Rows.Count = 1;
			this.fgDeductions.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.fgDeductions.ShowErrors = true;
			this.fgDeductions.Size = new System.Drawing.Size(535, 195);
			this.fgDeductions.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Normal{Font:Tahoma, 8pt;}\tFixed{BackColor:Control;ForeColor:ControlText;Borde" +
				"r:Flat,1,ControlDark,Both;}\tHighlight{BackColor:Highlight;ForeColor:HighlightTex" +
				"t;}\tSearch{BackColor:Highlight;ForeColor:HighlightText;}\tFrozen{BackColor:Beige" +
				";}\tEmptyArea{BackColor:AppWorkspace;Border:Flat,1,ControlDarkDark,Both;}\tGrandTot" +
				"al{BackColor:Black;ForeColor:White;}\tSubtotal0{BackColor:ControlDarkDark;ForeColo" +
				"r:White;}\tSubtotal1{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal2{BackCol" +
				"or:ControlDarkDark;ForeColor:White;}\tSubtotal3{BackColor:ControlDarkDark;ForeColo" +
				"r:White;}\tSubtotal4{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal5{BackCol" +
				"or:ControlDarkDark;ForeColor:White;}\t");
			this.fgDeductions.TabIndex = 6;
			this.fgDeductions.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.fgDeductions_AfterSelChange);
			// 
			// label6
			// 
			this.label6.BackColor = System.Drawing.Color.Transparent;
			this.label6.Font = new System.Drawing.Font("Tahoma", 10F);
			this.label6.Location = new System.Drawing.Point(3, 3);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(533, 36);
			this.label6.TabIndex = 5;
			this.label6.Text = "Please enter any deductions against the expenses claimed that you may have includ" +
				"ing any cash advances etc. in the space provided below. When you are finished cl" +
				"ick next.";
			// 
			// pnlComplete
			// 
			this.pnlComplete.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.pnlComplete.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlComplete.Controls.Add(this.label12);
			this.pnlComplete.Controls.Add(this.lblExpensesTotal);
			this.pnlComplete.Controls.Add(this.label7);
			this.pnlComplete.Controls.Add(this.label4);
			this.pnlComplete.Controls.Add(this.label8);
			this.pnlComplete.Controls.Add(this.label9);
			this.pnlComplete.Controls.Add(this.label10);
			this.pnlComplete.Controls.Add(this.lblMileageTotal);
			this.pnlComplete.Controls.Add(this.lblDeductionsTotal);
			this.pnlComplete.Controls.Add(this.lblGrandTotal);
			this.pnlComplete.Location = new System.Drawing.Point(0, 0);
			this.pnlComplete.Name = "pnlComplete";
			this.pnlComplete.Size = new System.Drawing.Size(544, 277);
			this.pnlComplete.TabIndex = 6;
			this.pnlComplete.Text = "Complete";
			this.pnlComplete.ThemeAware = true;
			// 
			// label12
			// 
			this.label12.BackColor = System.Drawing.Color.Black;
			this.label12.Location = new System.Drawing.Point(349, 226);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(188, 1);
			this.label12.TabIndex = 7;
			this.label12.Text = "label12";
			// 
			// lblExpensesTotal
			// 
			this.lblExpensesTotal.BackColor = System.Drawing.Color.Transparent;
			this.lblExpensesTotal.Location = new System.Drawing.Point(441, 154);
			this.lblExpensesTotal.Name = "lblExpensesTotal";
			this.lblExpensesTotal.Size = new System.Drawing.Size(92, 16);
			this.lblExpensesTotal.TabIndex = 6;
			this.lblExpensesTotal.Text = "$0.00";
			this.lblExpensesTotal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.BackColor = System.Drawing.Color.Transparent;
			this.label7.Location = new System.Drawing.Point(382, 154);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(49, 16);
			this.label7.TabIndex = 5;
			this.label7.Text = "Expenses";
			// 
			// label4
			// 
			this.label4.BackColor = System.Drawing.Color.Transparent;
			this.label4.Font = new System.Drawing.Font("Tahoma", 10F);
			this.label4.Location = new System.Drawing.Point(4, 12);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(533, 72);
			this.label4.TabIndex = 4;
			this.label4.Text = "Congratulations you have completed the process of submitting an expense report.  " +
				"You will be notified when the expense report has been accepted or rejected and w" +
				"hy.  For your convenience, the break down of your Expense Report Totals is listed" +
				" below.  Click Finish to save your expense report.";
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.BackColor = System.Drawing.Color.Transparent;
			this.label8.Location = new System.Drawing.Point(390, 178);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(41, 16);
			this.label8.TabIndex = 5;
			this.label8.Text = "Mileage";
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.BackColor = System.Drawing.Color.Transparent;
			this.label9.Location = new System.Drawing.Point(348, 203);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(82, 16);
			this.label9.TabIndex = 5;
			this.label9.Text = "Less Deductions";
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.BackColor = System.Drawing.Color.Transparent;
			this.label10.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.label10.Location = new System.Drawing.Point(390, 234);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(40, 20);
			this.label10.TabIndex = 5;
			this.label10.Text = "Total";
			// 
			// lblMileageTotal
			// 
			this.lblMileageTotal.BackColor = System.Drawing.Color.Transparent;
			this.lblMileageTotal.Location = new System.Drawing.Point(441, 178);
			this.lblMileageTotal.Name = "lblMileageTotal";
			this.lblMileageTotal.Size = new System.Drawing.Size(92, 16);
			this.lblMileageTotal.TabIndex = 6;
			this.lblMileageTotal.Text = "$0.00";
			this.lblMileageTotal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblDeductionsTotal
			// 
			this.lblDeductionsTotal.BackColor = System.Drawing.Color.Transparent;
			this.lblDeductionsTotal.ForeColor = System.Drawing.Color.Red;
			this.lblDeductionsTotal.Location = new System.Drawing.Point(441, 203);
			this.lblDeductionsTotal.Name = "lblDeductionsTotal";
			this.lblDeductionsTotal.Size = new System.Drawing.Size(92, 16);
			this.lblDeductionsTotal.TabIndex = 6;
			this.lblDeductionsTotal.Text = "$0.00";
			this.lblDeductionsTotal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblGrandTotal
			// 
			this.lblGrandTotal.BackColor = System.Drawing.Color.Transparent;
			this.lblGrandTotal.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblGrandTotal.Location = new System.Drawing.Point(441, 236);
			this.lblGrandTotal.Name = "lblGrandTotal";
			this.lblGrandTotal.Size = new System.Drawing.Size(92, 16);
			this.lblGrandTotal.TabIndex = 6;
			this.lblGrandTotal.Text = "$0.00";
			this.lblGrandTotal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// con
			// 
			this.con.ConnectionString = "workstation id=WORKSTATION01;packet size=4096;integrated security=SSPI;data source=" +
				"sqlhost.example;persist security info=False;initial catalog=Evolution";
			// 
			// frmWizardExpenses
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(544, 319);
			this.ControlBox = false;
			this.Controls.Add(this.wizard);
			this.Font = new System.Drawing.Font("Tahoma", 8F);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "frmWizardExpenses";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Expense Report Wizard";
			this.Load += new System.EventHandler(this.frmWizardExpenses_Load);
			this.Closed += new System.EventHandler(this.frmWizardExpenses_Closed);
			this.wizard.ResumeLayout(false);
			this.pnlWelcome.ResumeLayout(false);
			this.pnlInfo.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.fgExpenses)).EndInit();
			this.pnlMileage.ResumeLayout(false);
			this.pnlDeductions.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.fgDeductions)).EndInit();
			this.pnlComplete.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region Event Procedures
		/// <summary>
		/// Window icons and the saved position are applied when the form loads, and Closed saves
		/// the position again.
		/// </summary>
		private void frmWizardExpenses_Load(object sender, System.EventArgs e)
		{
			Windows.WindowLayout.SetIcons(this);
			Windows.WindowLayout.SetWindowLocation(this);
		}

		private void frmWizardExpenses_Closed(object sender, System.EventArgs e)
		{
			Windows.WindowLayout.SaveWindowLocation(this);
		}

		/// <summary>
		/// Button states for the new page are set in wizard_SelectedIndexChanged, not here.
		/// </summary>
		private void wizard_NextClick(object sender, System.EventArgs e)
		{
			wizard.SelectedPageIndex++;
		}

		private void wizard_BackClick(object sender, System.EventArgs e)
		{
			wizard.SelectedPageIndex--;
		}

		private void wizard_CancelClick(object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}

		/// <summary>
		/// Nothing is saved here, because the records were written when the complete page opened.
		/// </summary>
		private void wizard_FinishClick(object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.OK;
			Close();
		}

		private void wizard_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Cases match the panel Name strings exactly.
			switch(wizard.SelectedPage.Name)
			{
				case "pnlWelcome":
					// welcome page
					wizard.BackEnabled = false;
					wizard.NextEnabled = true;
					wizard.FinishEnabled = false;
					wizard.CancelEnabled = true;
					break;
				// NextEnabled is left to CheckEntries in this case.
				case "pnlInfo":
					// info page
					wizard.BackEnabled = true;
					wizard.FinishEnabled = false;
					wizard.CancelEnabled = true;
					// The list is loaded only while it is empty, so Include ticks the user cleared
					// are kept when coming back to this page.
					if(fgExpenses.Rows.Count == 1)
						FillList();
					// Include is checked here because the user may have cleared some ticks.
					CheckEntries();
					break;
				case "pnlMileage":
					// Mileage page
					wizard.BackEnabled = true;
					wizard.NextEnabled = true;
					wizard.FinishEnabled = false;
					wizard.CancelEnabled = true;
					break;
				case "pnlDeducitons":
					// Deductions page
					wizard.BackEnabled = true;
					wizard.NextEnabled = true;
					wizard.FinishEnabled = false;
					wizard.CancelEnabled = true;
					break;
				// Back and Cancel are disabled because this branch inserts the report, so the user
				// can only finish after it is saved.
				case "pnlComplete":
					// complete page
					wizard.BackEnabled = false;
					wizard.NextEnabled = false;
					wizard.FinishEnabled = true;
					wizard.CancelEnabled = false;

					double expenseTotal = 0.00, deductionTotal = 0.00, grandTotal = 0.00;
					// The new GUID keys the report, and every detail and deduction row below
					// refers to it.
					Guid ID = Guid.NewGuid();
					// create expense report
					ExecuteCommand("INSERT INTO UserExpenseReports (ID, UserID, Description, ModifiedByID) VALUES (@ID, @UserID, @Description, @ModifiedByID)",
						new SqlParameter("@ID", ID),
						new SqlParameter("@UserID", (object)User.UserID),
						new SqlParameter("@Description", txtDescription.Text),
						new SqlParameter("@ModifiedByID", (object)User.UserID));

					// setup odometer readings
					if(!Validation.Null(txtStartingOdometer.Value))
						Caltanex.SQL.Utils.ExecuteCmd("UPDATE UserExpenseReports SET StartOdometer = " + 
							txtStartingOdometer.Value + " WHERE ID = '" + ID + "'", con);
					// setup odometer readings
					if(!Validation.Null(txtEndingOdometer.Value))
						Caltanex.SQL.Utils.ExecuteCmd("UPDATE UserExpenseReports SET EndOdometer = " + 
							txtEndingOdometer.Value + " WHERE ID = '" + ID + "'", con);

					// add each expense
					for(int row = 1; row < fgExpenses.Rows.Count; row++)
						if(ConvertEx.ToBool(fgExpenses[row, "Include"]))
						{
							// Linking an expense here makes FillList's NOT EXISTS filter hide it
							// from later reports.
							SQLUtils.ExecuteCmd("INSERT INTO UserExpenseReportDetails (UserExpenseReportID, ExpenseID, ModifiedByID) VALUES ('" +
								ID + "', '" + fgExpenses.Rows[row].UserData.ToString() + "', '" + User.UserID + "')");
							// The total uses the cost stored in Expenses rather than the formatted
							// text in the grid.
							expenseTotal += Convert.ToDouble(Caltanex.SQL.Utils.DecimalValue("SELECT Cost FROM Expenses WHERE ID = '" + 
								fgExpenses.Rows[row].UserData + "'", con));
						}

					grandTotal = expenseTotal;

					//// add deductions
					for(int row = 1; row < fgDeductions.Rows.Count; row++)
						if(ConvertEx.ToString(fgDeductions[row, "Description"]) != string.Empty && 
							!Validation.Null(fgDeductions[row, "Date"]) && !Validation.Null(fgDeductions[row, "Cost"]))
						{
							// A deduction row is saved only with a description, a date and a cost,
							// and its date is reduced to the date part.
							ExecuteCommand("INSERT INTO UserExpenseReportDeductions (ModifiedByID, UserExpenseReportID, Description, [Date], Amount) VALUES (@ModifiedByID, @UserExpenseReportID, @Description, @Date, @Amount)",
								new SqlParameter("@ModifiedByID", (object)User.UserID),
								new SqlParameter("@UserExpenseReportID", ID),
								new SqlParameter("@Description", ConvertEx.ToString(fgDeductions[row, "Description"])),
								new SqlParameter("@Date", Convert.ToDateTime(fgDeductions[row, "Date"]).Date),
								new SqlParameter("@Amount", Convert.ToDecimal(fgDeductions[row, "Cost"])));
							deductionTotal += ConvertEx.ToDouble(fgDeductions[row, "Cost"]);
						}

					// Worked example: expenses 120.00 minus deductions 20.00 gives 100.00, and
					// mileage is added below.
					grandTotal -= deductionTotal;

					lblExpensesTotal.Text = expenseTotal.ToString("c");
					lblDeductionsTotal.Text = deductionTotal.ToString("c");

					//// calculate mileage
					double mileageRate = Convert.ToDouble(Caltanex.SQL.Utils.DecimalValue(
						"SELECT UserAvailability.MileageReembursement FROM UserAvailability INNER JOIN UserStreams ON UserAvailability.UserStreamID = UserStreams.ID " +
						"WHERE UserStreams.UserID = '" + User.UserID + "' AND NOT MileageReembursement IS NULL AND (FromDate <= (convert(varchar,getdate(),111)) AND " +
						"(ToDate >= (convert(varchar,getdate(),111)) OR ToDate IS NULL))", con));

					// Miles driven is ending minus starting reading, for example 1150 - 1000 =
					// 150.
					double mileageTotal = ConvertEx.ToDouble(txtEndingOdometer.Value) - ConvertEx.ToDouble(txtStartingOdometer.Value);
					// The rate comes from the UserAvailability row for the user's stream whose
					// FromDate is on or before today and whose ToDate is on or after today or
					// null. At 0.40 per mile, 150 miles gives 60.00.
					double mileageCost = mileageTotal * mileageRate;
					Caltanex.SQL.Utils.ExecuteCmd("UPDATE UserExpenseReports SET MileageTotal = " + mileageCost + " WHERE ID = '" + ID + "'", con);
					lblMileageTotal.Text = mileageCost.ToString("c");

					grandTotal += mileageCost;
					// Continuing the example, 100.00 + 60.00 shows a grand total of 160.00.
					lblGrandTotal.Text = grandTotal.ToString("c");
					break;
			}
		}

		private void fgExpenses_AfterEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
		{
			CheckEntries();
		}

		private void txtDescription_TextChanged(object sender, System.EventArgs e)
		{
			CheckEntries();
		}

		private void btnDeductionNew_Click(object sender, System.EventArgs e)
		{
			// A new deduction starts with an empty description, today's date and 0.00, and is
			// selected so the user can type into it straight away.
			fgDeductions.AddItem("\t" + DateTime.Today.ToString("MMM/d/yyyy") + "\t0.00");
			fgDeductions.Select(fgDeductions.Rows.Count - 1, 0);
			fgDeductions.Focus();
		}

		private void btnDeductionDelete_Click(object sender, System.EventArgs e)
		{
			// Confirmation is asked only when User.ConfirmDeletions is set, and otherwise the
			// selected rows are deleted at once.
			if((User.ConfirmDeletions && 
				MessageBox.Show(this, "Are you sure you wish to delete these Deduction(s)?", "Delete Confirmation", 
				MessageBoxButtons.YesNo) == DialogResult.Yes) || 
				!User.ConfirmDeletions)
				Common.DeleteRows(ref fgDeductions);
		}

		private void fgDeductions_AfterSelChange(object sender, C1.Win.C1FlexGrid.RangeEventArgs e)
		{
			// Delete is enabled only while at least one deduction row is selected.
			btnDeductionDelete.Enabled = fgDeductions.Rows.Selected.Count > 0;
		}
		#endregion
	}
}
