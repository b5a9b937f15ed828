/*
 * Edits the dated availability schedules of one user stream: a working range and a lunch range for
 * each weekday, plus pay, billing, salary, commission, billing increment and mileage values. The
 * constructor fills the Results table that fgList shows, loads every time combo box with one
 * shared list of time slots, and then calls GetData, which passes to the base form's FillData. The
 * editor controls are bound through dataBinding to columns of the UserAvailability table, whose
 * SQL is held by daStreamAvailability. Both Save and New go through ValidateRecord, which checks
 * the dates and each day's ranges, then calls UpdateRecord and records the outcome in Changed.
 */
#region Using directives

using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;

using static Caltanex.DateTimeEx;

using CaltanexText = Caltanex.Text;
using CaltanexConvert = Caltanex.ConvertEx;
using Evolution.Windows;

#endregion Using directives

namespace Evolution
{
	public class frmEmployeeAvailability  : frmDefaultForm
	{
		/// <summary>
		/// Set once by the constructor. It is joined into the ad hoc SQL strings and becomes the
		/// UserStreamID of each new schedule row.
		/// </summary>
		private System.Guid	UserStreamID		= System.Guid.Empty;
		private Caltanex.HiButton btnSave;
		private System.Windows.Forms.Label lbldtStart;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label lbl;
		private System.Windows.Forms.Label label3;
		private Caltanex.ComboBoxEx ttMondayTo;
		private Caltanex.ComboBoxEx ttMondayFrom;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label7;
		private Caltanex.ComboBoxEx ttMondayLunchTo;
		private Caltanex.ComboBoxEx ttMondayLunchFrom;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label13;
		private Caltanex.ComboBoxEx ttTuesdayLunchTo;
		private Caltanex.ComboBoxEx ttTuesdayLunchFrom;
		private System.Windows.Forms.Label label16;
		private Caltanex.ComboBoxEx ttTuesdayTo;
		private Caltanex.ComboBoxEx ttTuesdayFrom;
		private Caltanex.ComboBoxEx ttWednesdayLunchTo;
		private Caltanex.ComboBoxEx ttWednesdayLunchFrom;
		private System.Windows.Forms.Label label21;
		private Caltanex.ComboBoxEx ttWednesdayTo;
		private Caltanex.ComboBoxEx ttWednesdayFrom;
		private Caltanex.ComboBoxEx ttThursdayLunchTo;
		private Caltanex.ComboBoxEx ttThursdayLunchFrom;
		private System.Windows.Forms.Label label26;
		private Caltanex.ComboBoxEx ttThursdayTo;
		private Caltanex.ComboBoxEx ttThursdayFrom;
		private Caltanex.ComboBoxEx ttFridayLunchTo;
		private Caltanex.ComboBoxEx ttFridayLunchFrom;
		private System.Windows.Forms.Label label31;
		private Caltanex.ComboBoxEx ttFridayTo;
		private Caltanex.ComboBoxEx ttFridayFrom;
		private Caltanex.ComboBoxEx ttSaturdayLunchTo;
		private Caltanex.ComboBoxEx ttSaturdayLunchFrom;
		private System.Windows.Forms.Label label36;
		private Caltanex.ComboBoxEx ttSaturdayTo;
		private Caltanex.ComboBoxEx ttSaturdayFrom;
		private Caltanex.ComboBoxEx ttSundayLunchTo;
		private Caltanex.ComboBoxEx ttSundayLunchFrom;
		private System.Windows.Forms.Label label41;
		private Caltanex.ComboBoxEx ttSundayTo;
		private Caltanex.ComboBoxEx ttSundayFrom;
		private System.Data.SqlClient.SqlDataAdapter daStreamAvailability;
		private Caltanex.DateCombo dtStart;
		private Caltanex.DateCombo dtEnd;
		private System.Data.SqlClient.SqlDataAdapter daResults;
		private frmEmployeeAvailabilityds frmEmployeeAvailabilityds;
		private System.ComponentModel.Container components = null;
		private System.Data.SqlClient.SqlCommand sqlSelectCommand1;
		private System.Data.SqlClient.SqlCommand sqlInsertCommand1;
		private System.Data.SqlClient.SqlCommand sqlUpdateCommand1;
		private System.Data.SqlClient.SqlCommand sqlDeleteCommand1;
		private System.Data.SqlClient.SqlCommand sqlSelectCommand2;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label6;
		private Caltanex.NumberEditor numberEditor1;
		private Caltanex.NumberEditor numberEditor2;
		private Caltanex.NumberEditor numberEditor3;
		private Caltanex.NumberEditor numberEditor4;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.NumericUpDown upBillIncrement;
		private Caltanex.NumberEditor numberEditor5;
		private System.Windows.Forms.Label label14;
		private Caltanex.HiButton btnCancel;

        /// <summary>
        /// InitializeComponent must run first, because the daResults command parameter and the
        /// bound controls only exist after it.
        /// </summary>
        public frmEmployeeAvailability(System.Guid UserStreamID) : base()
		{
			InitializeComponent();
			this.UserStreamID = UserStreamID;
			daResults.SelectCommand.Parameters["@UserStreamID"].Value = UserStreamID;
			daResults.Fill(frmEmployeeAvailabilityds.Results);

			Caltanex.ItemsCollection Minutes = new Caltanex.ItemsCollection();
			// Builds one entry every User.UserMinutes minutes from 0 through 1439, so that value
			// must be positive. With 15, the list has 96 entries: 0, 15, …, 1425.
			for(int i = 0; i < 1440; i += User.UserMinutes)
				{
					// The stored value comes from IntTimes.Local.ToUTCTime as 24-hour "HH:mm"
					// text, and the shown text comes from IntTimes.ToTime in 12-hour form.
					// ValidateDay reads the stored value back through UTCTimes.ToLocalInt.
					Minutes.Add(IntTimes.Local.ToUTCTime(i).ToString("HH:mm"), IntTimes.ToTime(i).ToString("h:mm tt"));
				}

			// Only direct children of the form are visited. All 28 day combo boxes are added
			// straight to the form, so each one gets the Minutes collection.
			foreach(Control c in Controls)
				{
					if( c is Caltanex.ComboBoxEx )
						{
							((Caltanex.ComboBoxEx) c).Items = Minutes;
						}
				}

			GetData();		
			// The title is the user's first and last name, parsed from Users.FullName found by
			// joining through UserStreams, followed by the stream's Name.
			string FullName = Caltanex.SQL.Utils.StringValue("SELECT Users.FullName FROM UserStreams INNER JOIN Users ON UserStreams.UserID = Users.ID WHERE UserStreams.ID = '" + UserStreamID + "'", con);
			Text = CaltanexText.Parse.Name(FullName, Caltanex.NameParts.First) + " " 
				+ CaltanexText.Parse.Name(FullName, Caltanex.NameParts.Last) + " - "
				+ CaltanexConvert.ToString(SQLUtils.Value("UserStreams", "Name", UserStreamID))
				+ " Availability";
		}

			/// <summary>
			/// All loading of the bound record is left to the base form's FillData.
			/// </summary>
			protected override void GetData() { base.FillData(); }

	
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}
		#region Windows Form Designer generated code
		/// <summary>
		/// fgList is bound to Results. dataBinding edits UserAvailability and uses Modified as the
		/// timestamp field. The update SQL also matches on the original Modified value, so a row
		/// changed since it was loaded updates nothing.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmEmployeeAvailability));
            this.btnSave = new Caltanex.HiButton();
            this.lbldtStart = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lbl = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.ttMondayTo = new Caltanex.ComboBoxEx();
            this.frmEmployeeAvailabilityds = new Evolution.frmEmployeeAvailabilityds();
            this.ttMondayFrom = new Caltanex.ComboBoxEx();
            this.ttMondayLunchTo = new Caltanex.ComboBoxEx();
            this.ttMondayLunchFrom = new Caltanex.ComboBoxEx();
            this.ttTuesdayLunchTo = new Caltanex.ComboBoxEx();
            this.ttTuesdayLunchFrom = new Caltanex.ComboBoxEx();
            this.ttTuesdayTo = new Caltanex.ComboBoxEx();
            this.ttTuesdayFrom = new Caltanex.ComboBoxEx();
            this.ttWednesdayLunchTo = new Caltanex.ComboBoxEx();
            this.ttWednesdayLunchFrom = new Caltanex.ComboBoxEx();
            this.ttWednesdayTo = new Caltanex.ComboBoxEx();
            this.ttWednesdayFrom = new Caltanex.ComboBoxEx();
            this.ttThursdayLunchTo = new Caltanex.ComboBoxEx();
            this.ttThursdayLunchFrom = new Caltanex.ComboBoxEx();
            this.ttThursdayTo = new Caltanex.ComboBoxEx();
            this.ttThursdayFrom = new Caltanex.ComboBoxEx();
            this.ttFridayLunchTo = new Caltanex.ComboBoxEx();
            this.ttFridayLunchFrom = new Caltanex.ComboBoxEx();
            this.ttFridayTo = new Caltanex.ComboBoxEx();
            this.ttFridayFrom = new Caltanex.ComboBoxEx();
            this.ttSaturdayLunchTo = new Caltanex.ComboBoxEx();
            this.ttSaturdayLunchFrom = new Caltanex.ComboBoxEx();
            this.ttSaturdayTo = new Caltanex.ComboBoxEx();
            this.ttSaturdayFrom = new Caltanex.ComboBoxEx();
            this.ttSundayLunchTo = new Caltanex.ComboBoxEx();
            this.ttSundayLunchFrom = new Caltanex.ComboBoxEx();
            this.ttSundayTo = new Caltanex.ComboBoxEx();
            this.ttSundayFrom = new Caltanex.ComboBoxEx();
            this.dtStart = new Caltanex.DateCombo();
            this.dtEnd = new Caltanex.DateCombo();
            this.label5 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.daStreamAvailability = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlDeleteCommand1 = new System.Data.SqlClient.SqlCommand();
            this.sqlInsertCommand1 = new System.Data.SqlClient.SqlCommand();
            this.sqlSelectCommand1 = new System.Data.SqlClient.SqlCommand();
            this.sqlUpdateCommand1 = new System.Data.SqlClient.SqlCommand();
            this.daResults = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlSelectCommand2 = new System.Data.SqlClient.SqlCommand();
            this.label2 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.numberEditor1 = new Caltanex.NumberEditor();
            this.numberEditor2 = new Caltanex.NumberEditor();
            this.numberEditor3 = new Caltanex.NumberEditor();
            this.numberEditor4 = new Caltanex.NumberEditor();
            this.label8 = new System.Windows.Forms.Label();
            this.upBillIncrement = new System.Windows.Forms.NumericUpDown();
            this.label9 = new System.Windows.Forms.Label();
            this.numberEditor5 = new Caltanex.NumberEditor();
            this.label14 = new System.Windows.Forms.Label();
            this.btnCancel = new Caltanex.HiButton();
            ((System.ComponentModel.ISupportInitialize)(this.fgList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.frmEmployeeAvailabilityds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.upBillIncrement)).BeginInit();
            this.SuspendLayout();
            // 
            // fgList
            // 
            this.fgList.ColumnInfo = "3,0,0,0,0,85,Columns:0{Name:\"ID\";Caption:\"ID\";Visible:False;DataType:System.Guid" +
                ";}\t1{Width:72;Name:\"FromDate\";Caption:\"From\";DataType:System.DateTime;Format:\"" +
                "MMM/d/yy\";TextAlign:LeftCenter;}\t2{Name:\"ToDate\";Caption:\"To\";DataType:System." +
                "DateTime;Format:\"MMM/d/yy\";TextAlign:LeftCenter;}\t";
            this.fgList.DataSource = this.frmEmployeeAvailabilityds.Results;
            this.fgList.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fgList.Name = "fgList";
            this.fgList.Rows.Count = 1;
            this.fgList.Size = new System.Drawing.Size(153, 402);
            this.fgList.TabIndex = 0;
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(42, 407);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.TabIndex = 2;
            this.balloonTooltip.SetToolTipText(this.btnDelete, "Deletes the selected item from the list above.");
            this.balloonTooltip.SetToolTipTitle(this.btnDelete, "Delete");
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnNew
            // 
            this.btnNew.Location = new System.Drawing.Point(3, 407);
            this.btnNew.Name = "btnNew";
            this.btnNew.TabIndex = 1;
            this.balloonTooltip.SetToolTipText(this.btnNew, "Creates a new item.");
            this.balloonTooltip.SetToolTipTitle(this.btnNew, "Add");
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new System.Drawing.Point(81, 407);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.TabIndex = 3;
            this.balloonTooltip.SetToolTipText(this.btnPrint, "Displays the print dialog that allows you to select the report that you would lik" +
                    "e to print based on the current list or item.");
            this.balloonTooltip.SetToolTipTitle(this.btnPrint, "Print");
            this.btnPrint.Visible = false;
            // 
            // tabs
            // 
            this.tabs.Location = new System.Drawing.Point(155, 460);
            this.tabs.Name = "tabs";
            this.tabs.Size = new System.Drawing.Size(414, 444);
            this.tabs.TabIndex = 50;
            // 
            // dataBinding
            // 
            this.dataBinding.Table = "UserAvailability";
            this.dataBinding.TimeStampField = "Modified";
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(592, 404);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(76, 38);
            this.btnSave.TabIndex = 40;
            this.btnSave.Tag = "Close32";
            this.btnSave.Text = "Save";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // lbldtStart
            // 
            this.lbldtStart.AutoSize = true;
            this.lbldtStart.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbldtStart.Location = new System.Drawing.Point(184, 10);
            this.lbldtStart.Name = "lbldtStart";
            this.lbldtStart.Size = new System.Drawing.Size(70, 17);
            this.lbldtStart.TabIndex = 21;
            this.lbldtStart.Text = "Starting Date";
            this.lbldtStart.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label1
            // 
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label1.Location = new System.Drawing.Point(162, 74);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(596, 1);
            this.label1.TabIndex = 22;
            // 
            // lbl
            // 
            this.lbl.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl.Location = new System.Drawing.Point(592, 3);
            this.lbl.Name = "lbl";
            this.lbl.Size = new System.Drawing.Size(157, 31);
            this.lbl.TabIndex = 25;
            this.lbl.Text = "TIP: Leave Ending Date blank for default schedule";
            // 
            // label3
            // 
            this.label3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label3.Location = new System.Drawing.Point(162, 308);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(596, 1);
            this.label3.TabIndex = 26;
            // 
            // ttMondayTo
            // 
            this.ttMondayTo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ttMondayTo.Caption = "To";
            this.ttMondayTo.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.ttMondayTo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.dataBinding.SetControlProperty(this.ttMondayTo, "Value");
            this.dataBinding.SetDataField(this.ttMondayTo, "MondayTo");
            this.ttMondayTo.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.errorProvider.SetIconAlignment(this.ttMondayTo, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.ttMondayTo.Location = new System.Drawing.Point(402, 111);
            this.ttMondayTo.Name = "ttMondayTo";
            this.ttMondayTo.NullValue = resources.GetObject("ttMondayTo.NullValue");
            this.ttMondayTo.SelectedItem = null;
            this.ttMondayTo.Size = new System.Drawing.Size(88, 24);
            this.ttMondayTo.TabIndex = 7;
            this.ttMondayTo.ValueDataType = Caltanex.ValueDataTypes.String;
            this.ttMondayTo.CloseUp += new System.EventHandler(this.ChangeEvent);
            // 
            // frmEmployeeAvailabilityds
            // 
            this.frmEmployeeAvailabilityds.DataSetName = "frmEmployeeAvailabilityds";
            this.frmEmployeeAvailabilityds.Locale = new System.Globalization.CultureInfo("en-CA");
            // 
            // ttMondayFrom
            // 
            this.ttMondayFrom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ttMondayFrom.Caption = "From";
            this.ttMondayFrom.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.ttMondayFrom.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.dataBinding.SetControlProperty(this.ttMondayFrom, "Value");
            this.dataBinding.SetDataField(this.ttMondayFrom, "MondayFrom");
            this.ttMondayFrom.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.errorProvider.SetIconAlignment(this.ttMondayFrom, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.ttMondayFrom.Location = new System.Drawing.Point(286, 111);
            this.ttMondayFrom.Name = "ttMondayFrom";
            this.ttMondayFrom.NullValue = resources.GetObject("ttMondayFrom.NullValue");
            this.ttMondayFrom.SelectedItem = null;
            this.ttMondayFrom.Size = new System.Drawing.Size(88, 24);
            this.ttMondayFrom.TabIndex = 6;
            this.ttMondayFrom.ValueDataType = Caltanex.ValueDataTypes.String;
            this.ttMondayFrom.CloseUp += new System.EventHandler(this.ChangeEvent);
            // 
            // ttMondayLunchTo
            // 
            this.ttMondayLunchTo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ttMondayLunchTo.Caption = "To";
            this.ttMondayLunchTo.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.ttMondayLunchTo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.dataBinding.SetControlProperty(this.ttMondayLunchTo, "Value");
            this.dataBinding.SetDataField(this.ttMondayLunchTo, "MondayLunchTo");
            this.ttMondayLunchTo.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.errorProvider.SetIconAlignment(this.ttMondayLunchTo, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.ttMondayLunchTo.Location = new System.Drawing.Point(658, 111);
            this.ttMondayLunchTo.Name = "ttMondayLunchTo";
            this.ttMondayLunchTo.NullValue = resources.GetObject("ttMondayLunchTo.NullValue");
            this.ttMondayLunchTo.SelectedItem = null;
            this.ttMondayLunchTo.Size = new System.Drawing.Size(88, 24);
            this.ttMondayLunchTo.TabIndex = 9;
            this.ttMondayLunchTo.ValueDataType = Caltanex.ValueDataTypes.String;
            this.ttMondayLunchTo.CloseUp += new System.EventHandler(this.ChangeEvent);
            // 
            // ttMondayLunchFrom
            // 
            this.ttMondayLunchFrom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ttMondayLunchFrom.Caption = "From";
            this.ttMondayLunchFrom.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.ttMondayLunchFrom.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.dataBinding.SetControlProperty(this.ttMondayLunchFrom, "Value");
            this.dataBinding.SetDataField(this.ttMondayLunchFrom, "MondayLunchFrom");
            this.ttMondayLunchFrom.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.errorProvider.SetIconAlignment(this.ttMondayLunchFrom, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.ttMondayLunchFrom.Location = new System.Drawing.Point(544, 111);
            this.ttMondayLunchFrom.Name = "ttMondayLunchFrom";
            this.ttMondayLunchFrom.NullValue = resources.GetObject("ttMondayLunchFrom.NullValue");
            this.ttMondayLunchFrom.SelectedItem = null;
            this.ttMondayLunchFrom.Size = new System.Drawing.Size(88, 24);
            this.ttMondayLunchFrom.TabIndex = 8;
            this.ttMondayLunchFrom.ValueDataType = Caltanex.ValueDataTypes.String;
            this.ttMondayLunchFrom.CloseUp += new System.EventHandler(this.ChangeEvent);
            // 
            // ttTuesdayLunchTo
            // 
            this.ttTuesdayLunchTo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ttTuesdayLunchTo.Caption = "To";
            this.ttTuesdayLunchTo.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.ttTuesdayLunchTo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.dataBinding.SetControlProperty(this.ttTuesdayLunchTo, "Value");
            this.dataBinding.SetDataField(this.ttTuesdayLunchTo, "TuesdayLunchTo");
            this.ttTuesdayLunchTo.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.errorProvider.SetIconAlignment(this.ttTuesdayLunchTo, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.ttTuesdayLunchTo.Location = new System.Drawing.Point(658, 138);
            this.ttTuesdayLunchTo.Name = "ttTuesdayLunchTo";
            this.ttTuesdayLunchTo.NullValue = resources.GetObject("ttTuesdayLunchTo.NullValue");
            this.ttTuesdayLunchTo.SelectedItem = null;
            this.ttTuesdayLunchTo.Size = new System.Drawing.Size(88, 24);
            this.ttTuesdayLunchTo.TabIndex = 13;
            this.ttTuesdayLunchTo.ValueDataType = Caltanex.ValueDataTypes.String;
            this.ttTuesdayLunchTo.CloseUp += new System.EventHandler(this.ChangeEvent);
            // 
            // ttTuesdayLunchFrom
            // 
            this.ttTuesdayLunchFrom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ttTuesdayLunchFrom.Caption = "From";
            this.ttTuesdayLunchFrom.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.ttTuesdayLunchFrom.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.dataBinding.SetControlProperty(this.ttTuesdayLunchFrom, "Value");
            this.dataBinding.SetDataField(this.ttTuesdayLunchFrom, "TuesdayLunchFrom");
            this.ttTuesdayLunchFrom.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.errorProvider.SetIconAlignment(this.ttTuesdayLunchFrom, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.ttTuesdayLunchFrom.Location = new System.Drawing.Point(544, 138);
            this.ttTuesdayLunchFrom.Name = "ttTuesdayLunchFrom";
            this.ttTuesdayLunchFrom.NullValue = resources.GetObject("ttTuesdayLunchFrom.NullValue");
            this.ttTuesdayLunchFrom.SelectedItem = null;
            this.ttTuesdayLunchFrom.Size = new System.Drawing.Size(88, 24);
            this.ttTuesdayLunchFrom.TabIndex = 12;
            this.ttTuesdayLunchFrom.ValueDataType = Caltanex.ValueDataTypes.String;
            this.ttTuesdayLunchFrom.CloseUp += new System.EventHandler(this.ChangeEvent);
            // 
            // ttTuesdayTo
            // 
            this.ttTuesdayTo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ttTuesdayTo.Caption = "To";
            this.ttTuesdayTo.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.ttTuesdayTo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.dataBinding.SetControlProperty(this.ttTuesdayTo, "Value");
            this.dataBinding.SetDataField(this.ttTuesdayTo, "TuesdayTo");
            this.ttTuesdayTo.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.errorProvider.SetIconAlignment(this.ttTuesdayTo, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.ttTuesdayTo.Location = new System.Drawing.Point(402, 138);
            this.ttTuesdayTo.Name = "ttTuesdayTo";
            this.ttTuesdayTo.NullValue = resources.GetObject("ttTuesdayTo.NullValue");
            this.ttTuesdayTo.SelectedItem = null;
            this.ttTuesdayTo.Size = new System.Drawing.Size(88, 24);
            this.ttTuesdayTo.TabIndex = 11;
            this.ttTuesdayTo.ValueDataType = Caltanex.ValueDataTypes.String;
            this.ttTuesdayTo.CloseUp += new System.EventHandler(this.ChangeEvent);
            // 
            // ttTuesdayFrom
            // 
            this.ttTuesdayFrom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ttTuesdayFrom.Caption = "From";
            this.ttTuesdayFrom.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.ttTuesdayFrom.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.dataBinding.SetControlProperty(this.ttTuesdayFrom, "Value");
            this.dataBinding.SetDataField(this.ttTuesdayFrom, "TuesdayFrom");
            this.ttTuesdayFrom.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.errorProvider.SetIconAlignment(this.ttTuesdayFrom, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.ttTuesdayFrom.Location = new System.Drawing.Point(286, 138);
            this.ttTuesdayFrom.Name = "ttTuesdayFrom";
            this.ttTuesdayFrom.NullValue = resources.GetObject("ttTuesdayFrom.NullValue");
            this.ttTuesdayFrom.SelectedItem = null;
            this.ttTuesdayFrom.Size = new System.Drawing.Size(88, 24);
            this.ttTuesdayFrom.TabIndex = 10;
            this.ttTuesdayFrom.ValueDataType = Caltanex.ValueDataTypes.String;
            this.ttTuesdayFrom.CloseUp += new System.EventHandler(this.ChangeEvent);
            // 
            // ttWednesdayLunchTo
            // 
            this.ttWednesdayLunchTo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ttWednesdayLunchTo.Caption = "To";
            this.ttWednesdayLunchTo.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.ttWednesdayLunchTo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.dataBinding.SetControlProperty(this.ttWednesdayLunchTo, "Value");
            this.dataBinding.SetDataField(this.ttWednesdayLunchTo, "WednesdayLunchTo");
            this.ttWednesdayLunchTo.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.errorProvider.SetIconAlignment(this.ttWednesdayLunchTo, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.ttWednesdayLunchTo.Location = new System.Drawing.Point(658, 165);
            this.ttWednesdayLunchTo.Name = "ttWednesdayLunchTo";
            this.ttWednesdayLunchTo.NullValue = resources.GetObject("ttWednesdayLunchTo.NullValue");
            this.ttWednesdayLunchTo.SelectedItem = null;
            this.ttWednesdayLunchTo.Size = new System.Drawing.Size(88, 24);
            this.ttWednesdayLunchTo.TabIndex = 17;
            this.ttWednesdayLunchTo.ValueDataType = Caltanex.ValueDataTypes.String;
            this.ttWednesdayLunchTo.CloseUp += new System.EventHandler(this.ChangeEvent);
            // 
            // ttWednesdayLunchFrom
            // 
            this.ttWednesdayLunchFrom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ttWednesdayLunchFrom.Caption = "From";
            this.ttWednesdayLunchFrom.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.ttWednesdayLunchFrom.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.dataBinding.SetControlProperty(this.ttWednesdayLunchFrom, "Value");
            this.dataBinding.SetDataField(this.ttWednesdayLunchFrom, "WednesdayLunchFrom");
            this.ttWednesdayLunchFrom.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.errorProvider.SetIconAlignment(this.ttWednesdayLunchFrom, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.ttWednesdayLunchFrom.Location = new System.Drawing.Point(544, 165);
            this.ttWednesdayLunchFrom.Name = "ttWednesdayLunchFrom";
            this.ttWednesdayLunchFrom.NullValue = resources.GetObject("ttWednesdayLunchFrom.NullValue");
            this.ttWednesdayLunchFrom.SelectedItem = null;
            this.ttWednesdayLunchFrom.Size = new System.Drawing.Size(88, 24);
            this.ttWednesdayLunchFrom.TabIndex = 16;
            this.ttWednesdayLunchFrom.ValueDataType = Caltanex.ValueDataTypes.String;
            this.ttWednesdayLunchFrom.CloseUp += new System.EventHandler(this.ChangeEvent);
            // 
            // ttWednesdayTo
            // 
            this.ttWednesdayTo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ttWednesdayTo.Caption = "To";
            this.ttWednesdayTo.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.ttWednesdayTo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.dataBinding.SetControlProperty(this.ttWednesdayTo, "Value");
            this.dataBinding.SetDataField(this.ttWednesdayTo, "WednesdayTo");
            this.ttWednesdayTo.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.errorProvider.SetIconAlignment(this.ttWednesdayTo, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.ttWednesdayTo.Location = new System.Drawing.Point(402, 165);
            this.ttWednesdayTo.Name = "ttWednesdayTo";
            this.ttWednesdayTo.NullValue = resources.GetObject("ttWednesdayTo.NullValue");
            this.ttWednesdayTo.SelectedItem = null;
            this.ttWednesdayTo.Size = new System.Drawing.Size(88, 24);
            this.ttWednesdayTo.TabIndex = 15;
            this.ttWednesdayTo.ValueDataType = Caltanex.ValueDataTypes.String;
            this.ttWednesdayTo.CloseUp += new System.EventHandler(this.ChangeEvent);
            // 
            // ttWednesdayFrom
            // 
            this.ttWednesdayFrom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ttWednesdayFrom.Caption = "From";
            this.ttWednesdayFrom.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.ttWednesdayFrom.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.dataBinding.SetControlProperty(this.ttWednesdayFrom, "Value");
            this.dataBinding.SetDataField(this.ttWednesdayFrom, "WednesdayFrom");
            this.ttWednesdayFrom.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.errorProvider.SetIconAlignment(this.ttWednesdayFrom, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.ttWednesdayFrom.Location = new System.Drawing.Point(286, 165);
            this.ttWednesdayFrom.Name = "ttWednesdayFrom";
            this.ttWednesdayFrom.NullValue = resources.GetObject("ttWednesdayFrom.NullValue");
            this.ttWednesdayFrom.SelectedItem = null;
            this.ttWednesdayFrom.Size = new System.Drawing.Size(88, 24);
            this.ttWednesdayFrom.TabIndex = 14;
            this.ttWednesdayFrom.ValueDataType = Caltanex.ValueDataTypes.String;
            this.ttWednesdayFrom.CloseUp += new System.EventHandler(this.ChangeEvent);
            // 
            // ttThursdayLunchTo
            // 
            this.ttThursdayLunchTo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ttThursdayLunchTo.Caption = "To";
            this.ttThursdayLunchTo.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.ttThursdayLunchTo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.dataBinding.SetControlProperty(this.ttThursdayLunchTo, "Value");
            this.dataBinding.SetDataField(this.ttThursdayLunchTo, "ThursdayLunchTo");
            this.ttThursdayLunchTo.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.errorProvider.SetIconAlignment(this.ttThursdayLunchTo, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.ttThursdayLunchTo.Location = new System.Drawing.Point(658, 192);
            this.ttThursdayLunchTo.Name = "ttThursdayLunchTo";
            this.ttThursdayLunchTo.NullValue = resources.GetObject("ttThursdayLunchTo.NullValue");
            this.ttThursdayLunchTo.SelectedItem = null;
            this.ttThursdayLunchTo.Size = new System.Drawing.Size(88, 24);
            this.ttThursdayLunchTo.TabIndex = 21;
            this.ttThursdayLunchTo.ValueDataType = Caltanex.ValueDataTypes.String;
            this.ttThursdayLunchTo.CloseUp += new System.EventHandler(this.ChangeEvent);
            // 
            // ttThursdayLunchFrom
            // 
            this.ttThursdayLunchFrom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ttThursdayLunchFrom.Caption = "From";
            this.ttThursdayLunchFrom.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.ttThursdayLunchFrom.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.dataBinding.SetControlProperty(this.ttThursdayLunchFrom, "Value");
            this.dataBinding.SetDataField(this.ttThursdayLunchFrom, "ThursdayLunchFrom");
            this.ttThursdayLunchFrom.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.errorProvider.SetIconAlignment(this.ttThursdayLunchFrom, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.ttThursdayLunchFrom.Location = new System.Drawing.Point(544, 192);
            this.ttThursdayLunchFrom.Name = "ttThursdayLunchFrom";
            this.ttThursdayLunchFrom.NullValue = resources.GetObject("ttThursdayLunchFrom.NullValue");
            this.ttThursdayLunchFrom.SelectedItem = null;
            this.ttThursdayLunchFrom.Size = new System.Drawing.Size(88, 24);
            this.ttThursdayLunchFrom.TabIndex = 20;
            this.ttThursdayLunchFrom.ValueDataType = Caltanex.ValueDataTypes.String;
            this.ttThursdayLunchFrom.CloseUp += new System.EventHandler(this.ChangeEvent);
            // 
            // ttThursdayTo
            // 
            this.ttThursdayTo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ttThursdayTo.Caption = "To";
            this.ttThursdayTo.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.ttThursdayTo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.dataBinding.SetControlProperty(this.ttThursdayTo, "Value");
            this.dataBinding.SetDataField(this.ttThursdayTo, "ThursdayTo");
            this.ttThursdayTo.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.errorProvider.SetIconAlignment(this.ttThursdayTo, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.ttThursdayTo.Location = new System.Drawing.Point(402, 192);
            this.ttThursdayTo.Name = "ttThursdayTo";
            this.ttThursdayTo.NullValue = resources.GetObject("ttThursdayTo.NullValue");
            this.ttThursdayTo.SelectedItem = null;
            this.ttThursdayTo.Size = new System.Drawing.Size(88, 24);
            this.ttThursdayTo.TabIndex = 19;
            this.ttThursdayTo.ValueDataType = Caltanex.ValueDataTypes.String;
            this.ttThursdayTo.CloseUp += new System.EventHandler(this.ChangeEvent);
            // 
            // ttThursdayFrom
            // 
            this.ttThursdayFrom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ttThursdayFrom.Caption = "From";
            this.ttThursdayFrom.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.ttThursdayFrom.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.dataBinding.SetControlProperty(this.ttThursdayFrom, "Value");
            this.dataBinding.SetDataField(this.ttThursdayFrom, "ThursdayFrom");
            this.ttThursdayFrom.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.errorProvider.SetIconAlignment(this.ttThursdayFrom, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.ttThursdayFrom.Location = new System.Drawing.Point(286, 192);
            this.ttThursdayFrom.Name = "ttThursdayFrom";
            this.ttThursdayFrom.NullValue = resources.GetObject("ttThursdayFrom.NullValue");
            this.ttThursdayFrom.SelectedItem = null;
            this.ttThursdayFrom.Size = new System.Drawing.Size(88, 24);
            this.ttThursdayFrom.TabIndex = 18;
            this.ttThursdayFrom.ValueDataType = Caltanex.ValueDataTypes.String;
            this.ttThursdayFrom.CloseUp += new System.EventHandler(this.ChangeEvent);
            // 
            // ttFridayLunchTo
            // 
            this.ttFridayLunchTo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ttFridayLunchTo.Caption = "To";
            this.ttFridayLunchTo.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.ttFridayLunchTo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.dataBinding.SetControlProperty(this.ttFridayLunchTo, "Value");
            this.dataBinding.SetDataField(this.ttFridayLunchTo, "FridayLunchTo");
            this.ttFridayLunchTo.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.errorProvider.SetIconAlignment(this.ttFridayLunchTo, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.ttFridayLunchTo.Location = new System.Drawing.Point(658, 219);
            this.ttFridayLunchTo.Name = "ttFridayLunchTo";
            this.ttFridayLunchTo.NullValue = resources.GetObject("ttFridayLunchTo.NullValue");
            this.ttFridayLunchTo.SelectedItem = null;
            this.ttFridayLunchTo.Size = new System.Drawing.Size(88, 24);
            this.ttFridayLunchTo.TabIndex = 25;
            this.ttFridayLunchTo.ValueDataType = Caltanex.ValueDataTypes.String;
            this.ttFridayLunchTo.CloseUp += new System.EventHandler(this.ChangeEvent);
            // 
            // ttFridayLunchFrom
            // 
            this.ttFridayLunchFrom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ttFridayLunchFrom.Caption = "From";
            this.ttFridayLunchFrom.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.ttFridayLunchFrom.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.dataBinding.SetControlProperty(this.ttFridayLunchFrom, "Value");
            this.dataBinding.SetDataField(this.ttFridayLunchFrom, "FridayLunchFrom");
            this.ttFridayLunchFrom.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.errorProvider.SetIconAlignment(this.ttFridayLunchFrom, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.ttFridayLunchFrom.Location = new System.Drawing.Point(544, 219);
            this.ttFridayLunchFrom.Name = "ttFridayLunchFrom";
            this.ttFridayLunchFrom.NullValue = resources.GetObject("ttFridayLunchFrom.NullValue");
            this.ttFridayLunchFrom.SelectedItem = null;
            this.ttFridayLunchFrom.Size = new System.Drawing.Size(88, 24);
            this.ttFridayLunchFrom.TabIndex = 24;
            this.ttFridayLunchFrom.ValueDataType = Caltanex.ValueDataTypes.String;
            this.ttFridayLunchFrom.CloseUp += new System.EventHandler(this.ChangeEvent);
            // 
            // ttFridayTo
            // 
            this.ttFridayTo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ttFridayTo.Caption = "To";
            this.ttFridayTo.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.ttFridayTo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.dataBinding.SetControlProperty(this.ttFridayTo, "Value");
            this.dataBinding.SetDataField(this.ttFridayTo, "FridayTo");
            this.ttFridayTo.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.errorProvider.SetIconAlignment(this.ttFridayTo, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.ttFridayTo.Location = new System.Drawing.Point(402, 219);
            this.ttFridayTo.Name = "ttFridayTo";
            this.ttFridayTo.NullValue = resources.GetObject("ttFridayTo.NullValue");
            this.ttFridayTo.SelectedItem = null;
            this.ttFridayTo.Size = new System.Drawing.Size(88, 24);
            this.ttFridayTo.TabIndex = 23;
            this.ttFridayTo.ValueDataType = Caltanex.ValueDataTypes.String;
            this.ttFridayTo.CloseUp += new System.EventHandler(this.ChangeEvent);
            // 
            // ttFridayFrom
            // 
            this.ttFridayFrom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ttFridayFrom.Caption = "From";
            this.ttFridayFrom.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.ttFridayFrom.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.dataBinding.SetControlProperty(this.ttFridayFrom, "Value");
            this.dataBinding.SetDataField(this.ttFridayFrom, "FridayFrom");
            this.ttFridayFrom.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.errorProvider.SetIconAlignment(this.ttFridayFrom, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.ttFridayFrom.Location = new System.Drawing.Point(286, 219);
            this.ttFridayFrom.Name = "ttFridayFrom";
            this.ttFridayFrom.NullValue = resources.GetObject("ttFridayFrom.NullValue");
            this.ttFridayFrom.SelectedItem = null;
            this.ttFridayFrom.Size = new System.Drawing.Size(88, 24);
            this.ttFridayFrom.TabIndex = 22;
            this.ttFridayFrom.ValueDataType = Caltanex.ValueDataTypes.String;
            this.ttFridayFrom.CloseUp += new System.EventHandler(this.ChangeEvent);
            // 
            // ttSaturdayLunchTo
            // 
            this.ttSaturdayLunchTo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ttSaturdayLunchTo.Caption = "To";
            this.ttSaturdayLunchTo.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.ttSaturdayLunchTo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.dataBinding.SetControlProperty(this.ttSaturdayLunchTo, "Value");
            this.dataBinding.SetDataField(this.ttSaturdayLunchTo, "SaturdayLunchTo");
            this.ttSaturdayLunchTo.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.errorProvider.SetIconAlignment(this.ttSaturdayLunchTo, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.ttSaturdayLunchTo.Location = new System.Drawing.Point(658, 246);
            this.ttSaturdayLunchTo.Name = "ttSaturdayLunchTo";
            this.ttSaturdayLunchTo.NullValue = resources.GetObject("ttSaturdayLunchTo.NullValue");
            this.ttSaturdayLunchTo.SelectedItem = null;
            this.ttSaturdayLunchTo.Size = new System.Drawing.Size(88, 24);
            this.ttSaturdayLunchTo.TabIndex = 29;
            this.ttSaturdayLunchTo.ValueDataType = Caltanex.ValueDataTypes.String;
            this.ttSaturdayLunchTo.CloseUp += new System.EventHandler(this.ChangeEvent);
            // 
            // ttSaturdayLunchFrom
            // 
            this.ttSaturdayLunchFrom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ttSaturdayLunchFrom.Caption = "From";
            this.ttSaturdayLunchFrom.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.ttSaturdayLunchFrom.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.dataBinding.SetControlProperty(this.ttSaturdayLunchFrom, "Value");
            this.dataBinding.SetDataField(this.ttSaturdayLunchFrom, "SaturdayLunchFrom");
            this.ttSaturdayLunchFrom.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.errorProvider.SetIconAlignment(this.ttSaturdayLunchFrom, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.ttSaturdayLunchFrom.Location = new System.Drawing.Point(544, 246);
            this.ttSaturdayLunchFrom.Name = "ttSaturdayLunchFrom";
            this.ttSaturdayLunchFrom.NullValue = resources.GetObject("ttSaturdayLunchFrom.NullValue");
            this.ttSaturdayLunchFrom.SelectedItem = null;
            this.ttSaturdayLunchFrom.Size = new System.Drawing.Size(88, 24);
            this.ttSaturdayLunchFrom.TabIndex = 28;
            this.ttSaturdayLunchFrom.ValueDataType = Caltanex.ValueDataTypes.String;
            this.ttSaturdayLunchFrom.CloseUp += new System.EventHandler(this.ChangeEvent);
            // 
            // ttSaturdayTo
            // 
            this.ttSaturdayTo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ttSaturdayTo.Caption = "To";
            this.ttSaturdayTo.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.ttSaturdayTo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.dataBinding.SetControlProperty(this.ttSaturdayTo, "Value");
            this.dataBinding.SetDataField(this.ttSaturdayTo, "SaturdayTo");
            this.ttSaturdayTo.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.errorProvider.SetIconAlignment(this.ttSaturdayTo, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.ttSaturdayTo.Location = new System.Drawing.Point(402, 246);
            this.ttSaturdayTo.Name = "ttSaturdayTo";
            this.ttSaturdayTo.NullValue = resources.GetObject("ttSaturdayTo.NullValue");
            this.ttSaturdayTo.SelectedItem = null;
            this.ttSaturdayTo.Size = new System.Drawing.Size(88, 24);
            this.ttSaturdayTo.TabIndex = 27;
            this.ttSaturdayTo.ValueDataType = Caltanex.ValueDataTypes.String;
            this.ttSaturdayTo.CloseUp += new System.EventHandler(this.ChangeEvent);
            // 
            // ttSaturdayFrom
            // 
            this.ttSaturdayFrom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ttSaturdayFrom.Caption = "From";
            this.ttSaturdayFrom.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.ttSaturdayFrom.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.dataBinding.SetControlProperty(this.ttSaturdayFrom, "Value");
            this.dataBinding.SetDataField(this.ttSaturdayFrom, "SaturdayFrom");
            this.ttSaturdayFrom.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.errorProvider.SetIconAlignment(this.ttSaturdayFrom, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.ttSaturdayFrom.Location = new System.Drawing.Point(286, 246);
            this.ttSaturdayFrom.Name = "ttSaturdayFrom";
            this.ttSaturdayFrom.NullValue = resources.GetObject("ttSaturdayFrom.NullValue");
            this.ttSaturdayFrom.SelectedItem = null;
            this.ttSaturdayFrom.Size = new System.Drawing.Size(88, 24);
            this.ttSaturdayFrom.TabIndex = 26;
            this.ttSaturdayFrom.ValueDataType = Caltanex.ValueDataTypes.String;
            this.ttSaturdayFrom.CloseUp += new System.EventHandler(this.ChangeEvent);
            // 
            // ttSundayLunchTo
            // 
            this.ttSundayLunchTo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ttSundayLunchTo.Caption = "To";
            this.ttSundayLunchTo.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.ttSundayLunchTo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.dataBinding.SetControlProperty(this.ttSundayLunchTo, "Value");
            this.dataBinding.SetDataField(this.ttSundayLunchTo, "SundayLunchTo");
            this.ttSundayLunchTo.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.errorProvider.SetIconAlignment(this.ttSundayLunchTo, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.ttSundayLunchTo.Location = new System.Drawing.Point(658, 273);
            this.ttSundayLunchTo.Name = "ttSundayLunchTo";
            this.ttSundayLunchTo.NullValue = resources.GetObject("ttSundayLunchTo.NullValue");
            this.ttSundayLunchTo.SelectedItem = null;
            this.ttSundayLunchTo.Size = new System.Drawing.Size(88, 24);
            this.ttSundayLunchTo.TabIndex = 33;
            this.ttSundayLunchTo.ValueDataType = Caltanex.ValueDataTypes.String;
            this.ttSundayLunchTo.CloseUp += new System.EventHandler(this.ChangeEvent);
            // 
            // ttSundayLunchFrom
            // 
            this.ttSundayLunchFrom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ttSundayLunchFrom.Caption = "From";
            this.ttSundayLunchFrom.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.ttSundayLunchFrom.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.dataBinding.SetControlProperty(this.ttSundayLunchFrom, "Value");
            this.dataBinding.SetDataField(this.ttSundayLunchFrom, "SundayLunchFrom");
            this.ttSundayLunchFrom.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.errorProvider.SetIconAlignment(this.ttSundayLunchFrom, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.ttSundayLunchFrom.Location = new System.Drawing.Point(544, 273);
            this.ttSundayLunchFrom.Name = "ttSundayLunchFrom";
            this.ttSundayLunchFrom.NullValue = resources.GetObject("ttSundayLunchFrom.NullValue");
            this.ttSundayLunchFrom.SelectedItem = null;
            this.ttSundayLunchFrom.Size = new System.Drawing.Size(88, 24);
            this.ttSundayLunchFrom.TabIndex = 32;
            this.ttSundayLunchFrom.ValueDataType = Caltanex.ValueDataTypes.String;
            this.ttSundayLunchFrom.CloseUp += new System.EventHandler(this.ChangeEvent);
            // 
            // ttSundayTo
            // 
            this.ttSundayTo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ttSundayTo.Caption = "To";
            this.ttSundayTo.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.ttSundayTo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.dataBinding.SetControlProperty(this.ttSundayTo, "Value");
            this.dataBinding.SetDataField(this.ttSundayTo, "SundayTo");
            this.ttSundayTo.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.errorProvider.SetIconAlignment(this.ttSundayTo, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.ttSundayTo.Location = new System.Drawing.Point(402, 273);
            this.ttSundayTo.Name = "ttSundayTo";
            this.ttSundayTo.NullValue = resources.GetObject("ttSundayTo.NullValue");
            this.ttSundayTo.SelectedItem = null;
            this.ttSundayTo.Size = new System.Drawing.Size(88, 24);
            this.ttSundayTo.TabIndex = 31;
            this.ttSundayTo.ValueDataType = Caltanex.ValueDataTypes.String;
            this.ttSundayTo.CloseUp += new System.EventHandler(this.ChangeEvent);
            // 
            // ttSundayFrom
            // 
            this.ttSundayFrom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ttSundayFrom.Caption = "From";
            this.ttSundayFrom.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.ttSundayFrom.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.dataBinding.SetControlProperty(this.ttSundayFrom, "Value");
            this.dataBinding.SetDataField(this.ttSundayFrom, "SundayFrom");
            this.ttSundayFrom.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.errorProvider.SetIconAlignment(this.ttSundayFrom, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.ttSundayFrom.Location = new System.Drawing.Point(286, 273);
            this.ttSundayFrom.Name = "ttSundayFrom";
            this.ttSundayFrom.NullValue = resources.GetObject("ttSundayFrom.NullValue");
            this.ttSundayFrom.SelectedItem = null;
            this.ttSundayFrom.Size = new System.Drawing.Size(88, 24);
            this.ttSundayFrom.TabIndex = 30;
            this.ttSundayFrom.ValueDataType = Caltanex.ValueDataTypes.String;
            this.ttSundayFrom.CloseUp += new System.EventHandler(this.ChangeEvent);
            // 
            // dtStart
            // 
            this.dtStart.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dtStart.CalendarFont = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtStart.Caption = "Starting Date";
            this.dtStart.CaptionFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Underline);
            this.dataBinding.SetControlProperty(this.dtStart, "Value");
            this.dataBinding.SetDataField(this.dtStart, "FromDate");
            this.dtStart.Date = new System.DateTime(((long)(0)));
            this.dtStart.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtStart.FormatString = "MMM/d/yyyy";
            this.errorProvider.SetIconAlignment(this.dtStart, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.dtStart.Location = new System.Drawing.Point(258, 6);
            this.dtStart.Name = "dtStart";
            this.dtStart.Size = new System.Drawing.Size(116, 24);
            this.dtStart.TabIndex = 4;
            this.dtStart.Validated += new System.EventHandler(this.dtStart_Validated);
            this.dtStart.CloseUp += new System.EventHandler(this.ChangeEvent);
            // 
            // dtEnd
            // 
            this.dtEnd.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dtEnd.CalendarFont = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtEnd.Caption = "Ending Date";
            this.dtEnd.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.dataBinding.SetControlProperty(this.dtEnd, "Value");
            this.dataBinding.SetDataField(this.dtEnd, "ToDate");
            this.dtEnd.Date = new System.DateTime(((long)(0)));
            this.dtEnd.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtEnd.FormatString = "MMM/d/yyyy";
            this.errorProvider.SetIconAlignment(this.dtEnd, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.dtEnd.Location = new System.Drawing.Point(449, 6);
            this.dtEnd.Name = "dtEnd";
            this.dtEnd.Size = new System.Drawing.Size(116, 24);
            this.dtEnd.TabIndex = 5;
            this.dtEnd.Validated += new System.EventHandler(this.dtEnd_Validated);
            this.dtEnd.CloseUp += new System.EventHandler(this.ChangeEvent);
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.Gray;
            this.label5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label5.Location = new System.Drawing.Point(160, 74);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(89, 235);
            this.label5.TabIndex = 93;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Gray;
            this.label7.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.ForeColor = System.Drawing.Color.White;
            this.label7.Location = new System.Drawing.Point(192, 113);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(52, 20);
            this.label7.TabIndex = 94;
            this.label7.Text = "Monday";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label10
            // 
            this.label10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label10.Location = new System.Drawing.Point(248, 100);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(596, 1);
            this.label10.TabIndex = 99;
            // 
            // label11
            // 
            this.label11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label11.Location = new System.Drawing.Point(502, 74);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(1, 235);
            this.label11.TabIndex = 100;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new System.Drawing.Point(330, 77);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(98, 20);
            this.label12.TabIndex = 101;
            this.label12.Text = "Available Hours";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.Location = new System.Drawing.Point(614, 77);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(41, 20);
            this.label13.TabIndex = 102;
            this.label13.Text = "Lunch";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.BackColor = System.Drawing.Color.Gray;
            this.label16.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label16.ForeColor = System.Drawing.Color.White;
            this.label16.Location = new System.Drawing.Point(188, 140);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(56, 20);
            this.label16.TabIndex = 107;
            this.label16.Text = "Tuesday";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.BackColor = System.Drawing.Color.Gray;
            this.label21.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label21.ForeColor = System.Drawing.Color.White;
            this.label21.Location = new System.Drawing.Point(168, 167);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(75, 20);
            this.label21.TabIndex = 116;
            this.label21.Text = "Wednesday";
            this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.BackColor = System.Drawing.Color.Gray;
            this.label26.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label26.ForeColor = System.Drawing.Color.White;
            this.label26.Location = new System.Drawing.Point(182, 194);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(61, 20);
            this.label26.TabIndex = 125;
            this.label26.Text = "Thursday";
            this.label26.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.BackColor = System.Drawing.Color.Gray;
            this.label31.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label31.ForeColor = System.Drawing.Color.White;
            this.label31.Location = new System.Drawing.Point(202, 221);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(42, 20);
            this.label31.TabIndex = 134;
            this.label31.Text = "Friday";
            this.label31.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.BackColor = System.Drawing.Color.Gray;
            this.label36.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label36.ForeColor = System.Drawing.Color.White;
            this.label36.Location = new System.Drawing.Point(184, 248);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(59, 20);
            this.label36.TabIndex = 143;
            this.label36.Text = "Saturday";
            this.label36.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.BackColor = System.Drawing.Color.Gray;
            this.label41.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label41.ForeColor = System.Drawing.Color.White;
            this.label41.Location = new System.Drawing.Point(194, 275);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(50, 20);
            this.label41.TabIndex = 152;
            this.label41.Text = "Sunday";
            this.label41.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // daStreamAvailability
            // 
            this.daStreamAvailability.DeleteCommand = this.sqlDeleteCommand1;
            this.daStreamAvailability.InsertCommand = this.sqlInsertCommand1;
            this.daStreamAvailability.SelectCommand = this.sqlSelectCommand1;
            this.daStreamAvailability.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "UserAvailability", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("ID", "ID"),
                        new System.Data.Common.DataColumnMapping("Modified", "Modified"),
                        new System.Data.Common.DataColumnMapping("UserStreamID", "UserStreamID"),
                        new System.Data.Common.DataColumnMapping("FromDate", "FromDate"),
                        new System.Data.Common.DataColumnMapping("ToDate", "ToDate"),
                        new System.Data.Common.DataColumnMapping("SundayFrom", "SundayFrom"),
                        new System.Data.Common.DataColumnMapping("SundayTo", "SundayTo"),
                        new System.Data.Common.DataColumnMapping("MondayFrom", "MondayFrom"),
                        new System.Data.Common.DataColumnMapping("MondayTo", "MondayTo"),
                        new System.Data.Common.DataColumnMapping("TuesdayFrom", "TuesdayFrom"),
                        new System.Data.Common.DataColumnMapping("TuesdayTo", "TuesdayTo"),
                        new System.Data.Common.DataColumnMapping("WednesdayFrom", "WednesdayFrom"),
                        new System.Data.Common.DataColumnMapping("WednesdayTo", "WednesdayTo"),
                        new System.Data.Common.DataColumnMapping("ThursdayFrom", "ThursdayFrom"),
                        new System.Data.Common.DataColumnMapping("ThursdayTo", "ThursdayTo"),
                        new System.Data.Common.DataColumnMapping("FridayFrom", "FridayFrom"),
                        new System.Data.Common.DataColumnMapping("FridayTo", "FridayTo"),
                        new System.Data.Common.DataColumnMapping("SaturdayFrom", "SaturdayFrom"),
                        new System.Data.Common.DataColumnMapping("SaturdayTo", "SaturdayTo"),
                        new System.Data.Common.DataColumnMapping("SundayLunchFrom", "SundayLunchFrom"),
                        new System.Data.Common.DataColumnMapping("SundayLunchTo", "SundayLunchTo"),
                        new System.Data.Common.DataColumnMapping("MondayLunchFrom", "MondayLunchFrom"),
                        new System.Data.Common.DataColumnMapping("MondayLunchTo", "MondayLunchTo"),
                        new System.Data.Common.DataColumnMapping("TuesdayLunchFrom", "TuesdayLunchFrom"),
                        new System.Data.Common.DataColumnMapping("TuesdayLunchTo", "TuesdayLunchTo"),
                        new System.Data.Common.DataColumnMapping("WednesdayLunchFrom", "WednesdayLunchFrom"),
                        new System.Data.Common.DataColumnMapping("WednesdayLunchTo", "WednesdayLunchTo"),
                        new System.Data.Common.DataColumnMapping("ThursdayLunchFrom", "ThursdayLunchFrom"),
                        new System.Data.Common.DataColumnMapping("ThursdayLunchTo", "ThursdayLunchTo"),
                        new System.Data.Common.DataColumnMapping("FridayLunchFrom", "FridayLunchFrom"),
                        new System.Data.Common.DataColumnMapping("FridayLunchTo", "FridayLunchTo"),
                        new System.Data.Common.DataColumnMapping("SaturdayLunchFrom", "SaturdayLunchFrom"),
                        new System.Data.Common.DataColumnMapping("SaturdayLunchTo", "SaturdayLunchTo"),
                        new System.Data.Common.DataColumnMapping("PayRate", "PayRate"),
                        new System.Data.Common.DataColumnMapping("BillRate", "BillRate"),
                        new System.Data.Common.DataColumnMapping("Salary", "Salary"),
                        new System.Data.Common.DataColumnMapping("Commission", "Commission")})});
            this.daStreamAvailability.UpdateCommand = this.sqlUpdateCommand1;
            // 
            // sqlDeleteCommand1
            // 
            this.sqlDeleteCommand1.CommandText = "DELETE FROM UserAvailability WHERE (ID = @Original_ID)";
            this.sqlDeleteCommand1.Connection = this.con;
            this.sqlDeleteCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_ID", System.Data.SqlDbType.UniqueIdentifier, 16, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ID", System.Data.DataRowVersion.Original, null));
            // 
            // sqlInsertCommand1
            // 
            this.sqlInsertCommand1.CommandText = @"INSERT INTO UserAvailability (ID, UserStreamID, FromDate, ToDate, SundayFrom, SundayTo, MondayFrom, MondayTo, TuesdayFrom, TuesdayTo, WednesdayFrom, WednesdayTo, ThursdayFrom, ThursdayTo, FridayFrom, FridayTo, SaturdayFrom, SaturdayTo, SundayLunchFrom, SundayLunchTo, MondayLunchFrom, MondayLunchTo, TuesdayLunchFrom, TuesdayLunchTo, WednesdayLunchFrom, WednesdayLunchTo, ThursdayLunchFrom, ThursdayLunchTo, FridayLunchFrom, FridayLunchTo, SaturdayLunchFrom, SaturdayLunchTo, PayRate, BillRate, Salary, Commission, ModifiedByID) VALUES (@ID, @UserStreamID, @FromDate, @ToDate, @SundayFrom, @SundayTo, @MondayFrom, @MondayTo, @TuesdayFrom, @TuesdayTo, @WednesdayFrom, @WednesdayTo, @ThursdayFrom, @ThursdayTo, @FridayFrom, @FridayTo, @SaturdayFrom, @SaturdayTo, @SundayLunchFrom, @SundayLunchTo, @MondayLunchFrom, @MondayLunchTo, @TuesdayLunchFrom, @TuesdayLunchTo, @WednesdayLunchFrom, @WednesdayLunchTo, @ThursdayLunchFrom, @ThursdayLunchTo, @FridayLunchFrom, @FridayLunchTo, @SaturdayLunchFrom, @SaturdayLunchTo, @PayRate, @BillRate, @Salary, @Commission, @ModifiedByID); SELECT ID, Modified, UserStreamID, FromDate, ToDate, SundayFrom, SundayTo, MondayFrom, MondayTo, TuesdayFrom, TuesdayTo, WednesdayFrom, WednesdayTo, ThursdayFrom, ThursdayTo, FridayFrom, FridayTo, SaturdayFrom, SaturdayTo, SundayLunchFrom, SundayLunchTo, MondayLunchFrom, MondayLunchTo, TuesdayLunchFrom, TuesdayLunchTo, WednesdayLunchFrom, WednesdayLunchTo, ThursdayLunchFrom, ThursdayLunchTo, FridayLunchFrom, FridayLunchTo, SaturdayLunchFrom, SaturdayLunchTo, PayRate, BillRate, Salary, Commission, ModifiedByID FROM UserAvailability WHERE (ID = @ID)";
            this.sqlInsertCommand1.Connection = this.con;
            this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.UniqueIdentifier, 16, "ID"));
            this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@UserStreamID", System.Data.SqlDbType.UniqueIdentifier, 16, "UserStreamID"));
            this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@FromDate", System.Data.SqlDbType.DateTime, 8, "FromDate"));
            this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ToDate", System.Data.SqlDbType.DateTime, 8, "ToDate"));
            this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@SundayFrom", System.Data.SqlDbType.VarChar, 8, "SundayFrom"));
            this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@SundayTo", System.Data.SqlDbType.VarChar, 8, "SundayTo"));
            this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@MondayFrom", System.Data.SqlDbType.VarChar, 8, "MondayFrom"));
            this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@MondayTo", System.Data.SqlDbType.VarChar, 8, "MondayTo"));
            this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@TuesdayFrom", System.Data.SqlDbType.VarChar, 8, "TuesdayFrom"));
            this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@TuesdayTo", System.Data.SqlDbType.VarChar, 8, "TuesdayTo"));
            this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@WednesdayFrom", System.Data.SqlDbType.VarChar, 8, "WednesdayFrom"));
            this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@WednesdayTo", System.Data.SqlDbType.VarChar, 8, "WednesdayTo"));
            this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ThursdayFrom", System.Data.SqlDbType.VarChar, 8, "ThursdayFrom"));
            this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ThursdayTo", System.Data.SqlDbType.VarChar, 8, "ThursdayTo"));
            this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@FridayFrom", System.Data.SqlDbType.VarChar, 8, "FridayFrom"));
            this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@FridayTo", System.Data.SqlDbType.VarChar, 8, "FridayTo"));
            this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@SaturdayFrom", System.Data.SqlDbType.VarChar, 8, "SaturdayFrom"));
            this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@SaturdayTo", System.Data.SqlDbType.VarChar, 8, "SaturdayTo"));
            this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@SundayLunchFrom", System.Data.SqlDbType.VarChar, 8, "SundayLunchFrom"));
            this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@SundayLunchTo", System.Data.SqlDbType.VarChar, 8, "SundayLunchTo"));
            this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@MondayLunchFrom", System.Data.SqlDbType.VarChar, 8, "MondayLunchFrom"));
            this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@MondayLunchTo", System.Data.SqlDbType.VarChar, 8, "MondayLunchTo"));
            this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@TuesdayLunchFrom", System.Data.SqlDbType.VarChar, 8, "TuesdayLunchFrom"));
            this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@TuesdayLunchTo", System.Data.SqlDbType.VarChar, 8, "TuesdayLunchTo"));
            this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@WednesdayLunchFrom", System.Data.SqlDbType.VarChar, 8, "WednesdayLunchFrom"));
            this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@WednesdayLunchTo", System.Data.SqlDbType.VarChar, 8, "WednesdayLunchTo"));
            this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ThursdayLunchFrom", System.Data.SqlDbType.VarChar, 8, "ThursdayLunchFrom"));
            this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ThursdayLunchTo", System.Data.SqlDbType.VarChar, 8, "ThursdayLunchTo"));
            this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@FridayLunchFrom", System.Data.SqlDbType.VarChar, 8, "FridayLunchFrom"));
            this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@FridayLunchTo", System.Data.SqlDbType.VarChar, 8, "FridayLunchTo"));
            this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@SaturdayLunchFrom", System.Data.SqlDbType.VarChar, 8, "SaturdayLunchFrom"));
            this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@SaturdayLunchTo", System.Data.SqlDbType.VarChar, 8, "SaturdayLunchTo"));
            this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@PayRate", System.Data.SqlDbType.Money, 8, "PayRate"));
            this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@BillRate", System.Data.SqlDbType.Money, 8, "BillRate"));
            this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Salary", System.Data.SqlDbType.Money, 8, "Salary"));
            this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Commission", System.Data.SqlDbType.TinyInt, 1, "Commission"));
            this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ModifiedByID", System.Data.SqlDbType.UniqueIdentifier, 16, "ModifiedByID"));
            // 
            // sqlSelectCommand1
            // 
            this.sqlSelectCommand1.CommandText = "SELECT ID, Modified, UserStreamID, FromDate, ToDate, SundayFrom, SundayTo, Monday" +
                "From, MondayTo, TuesdayFrom, TuesdayTo, WednesdayFrom, WednesdayTo, ThursdayFrom" +
                ", ThursdayTo, FridayFrom, FridayTo, SaturdayFrom, SaturdayTo, SundayLunchFrom, " +
                "SundayLunchTo, MondayLunchFrom, MondayLunchTo, TuesdayLunchFrom, TuesdayLunchTo," +
                " WednesdayLunchFrom, WednesdayLunchTo, ThursdayLunchFrom, ThursdayLunchTo, Fri" +
                "dayLunchFrom, FridayLunchTo, SaturdayLunchFrom, SaturdayLunchTo, PayRate, BillRa" +
                "te, Salary, Commission, ModifiedByID FROM UserAvailability WHERE (ID = @ID)";
            this.sqlSelectCommand1.Connection = this.con;
            this.sqlSelectCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.UniqueIdentifier, 16, "ID"));
            // 
            // sqlUpdateCommand1
            // 
            this.sqlUpdateCommand1.CommandText = @"UPDATE UserAvailability SET Modified = GETUTCDATE(), UserStreamID = @UserStreamID, FromDate = @FromDate, ToDate = @ToDate, SundayFrom = @SundayFrom, SundayTo = @SundayTo, MondayFrom = @MondayFrom, MondayTo = @MondayTo, TuesdayFrom = @TuesdayFrom, TuesdayTo = @TuesdayTo, WednesdayFrom = @WednesdayFrom, WednesdayTo = @WednesdayTo, ThursdayFrom = @ThursdayFrom, ThursdayTo = @ThursdayTo, FridayFrom = @FridayFrom, FridayTo = @FridayTo, SaturdayFrom = @SaturdayFrom, SaturdayTo = @SaturdayTo, SundayLunchFrom = @SundayLunchFrom, SundayLunchTo = @SundayLunchTo, MondayLunchFrom = @MondayLunchFrom, MondayLunchTo = @MondayLunchTo, TuesdayLunchFrom = @TuesdayLunchFrom, TuesdayLunchTo = @TuesdayLunchTo, WednesdayLunchFrom = @WednesdayLunchFrom, WednesdayLunchTo = @WednesdayLunchTo, ThursdayLunchFrom = @ThursdayLunchFrom, ThursdayLunchTo = @ThursdayLunchTo, FridayLunchFrom = @FridayLunchFrom, FridayLunchTo = @FridayLunchTo, SaturdayLunchFrom = @SaturdayLunchFrom, SaturdayLunchTo = @SaturdayLunchTo, PayRate = @PayRate, BillRate = @BillRate, Salary = @Salary, Commission = @Commission, ModifiedByID = @ModifiedByID WHERE (ID = @Original_ID AND Modified = @Original_Modified); SELECT ID, Modified, UserStreamID, FromDate, ToDate, SundayFrom, SundayTo, MondayFrom, MondayTo, TuesdayFrom, TuesdayTo, WednesdayFrom, WednesdayTo, ThursdayFrom, ThursdayTo, FridayFrom, FridayTo, SaturdayFrom, SaturdayTo, SundayLunchFrom, SundayLunchTo, MondayLunchFrom, MondayLunchTo, TuesdayLunchFrom, TuesdayLunchTo, WednesdayLunchFrom, WednesdayLunchTo, ThursdayLunchFrom, ThursdayLunchTo, FridayLunchFrom, FridayLunchTo, SaturdayLunchFrom, SaturdayLunchTo, PayRate, BillRate, Salary, Commission, ModifiedByID FROM UserAvailability WHERE (ID = @ID)";
            this.sqlUpdateCommand1.Connection = this.con;
            this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@UserStreamID", System.Data.SqlDbType.UniqueIdentifier, 16, "UserStreamID"));
            this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@FromDate", System.Data.SqlDbType.DateTime, 8, "FromDate"));
            this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ToDate", System.Data.SqlDbType.DateTime, 8, "ToDate"));
            this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@SundayFrom", System.Data.SqlDbType.VarChar, 8, "SundayFrom"));
            this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@SundayTo", System.Data.SqlDbType.VarChar, 8, "SundayTo"));
            this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@MondayFrom", System.Data.SqlDbType.VarChar, 8, "MondayFrom"));
            this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@MondayTo", System.Data.SqlDbType.VarChar, 8, "MondayTo"));
            this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@TuesdayFrom", System.Data.SqlDbType.VarChar, 8, "TuesdayFrom"));
            this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@TuesdayTo", System.Data.SqlDbType.VarChar, 8, "TuesdayTo"));
            this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@WednesdayFrom", System.Data.SqlDbType.VarChar, 8, "WednesdayFrom"));
            this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@WednesdayTo", System.Data.SqlDbType.VarChar, 8, "WednesdayTo"));
            this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ThursdayFrom", System.Data.SqlDbType.VarChar, 8, "ThursdayFrom"));
            this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ThursdayTo", System.Data.SqlDbType.VarChar, 8, "ThursdayTo"));
            this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@FridayFrom", System.Data.SqlDbType.VarChar, 8, "FridayFrom"));
            this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@FridayTo", System.Data.SqlDbType.VarChar, 8, "FridayTo"));
            this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@SaturdayFrom", System.Data.SqlDbType.VarChar, 8, "SaturdayFrom"));
            this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@SaturdayTo", System.Data.SqlDbType.VarChar, 8, "SaturdayTo"));
            this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@SundayLunchFrom", System.Data.SqlDbType.VarChar, 8, "SundayLunchFrom"));
            this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@SundayLunchTo", System.Data.SqlDbType.VarChar, 8, "SundayLunchTo"));
            this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@MondayLunchFrom", System.Data.SqlDbType.VarChar, 8, "MondayLunchFrom"));
            this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@MondayLunchTo", System.Data.SqlDbType.VarChar, 8, "MondayLunchTo"));
            this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@TuesdayLunchFrom", System.Data.SqlDbType.VarChar, 8, "TuesdayLunchFrom"));
            this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@TuesdayLunchTo", System.Data.SqlDbType.VarChar, 8, "TuesdayLunchTo"));
            this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@WednesdayLunchFrom", System.Data.SqlDbType.VarChar, 8, "WednesdayLunchFrom"));
            this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@WednesdayLunchTo", System.Data.SqlDbType.VarChar, 8, "WednesdayLunchTo"));
            this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ThursdayLunchFrom", System.Data.SqlDbType.VarChar, 8, "ThursdayLunchFrom"));
            this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ThursdayLunchTo", System.Data.SqlDbType.VarChar, 8, "ThursdayLunchTo"));
            this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@FridayLunchFrom", System.Data.SqlDbType.VarChar, 8, "FridayLunchFrom"));
            this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@FridayLunchTo", System.Data.SqlDbType.VarChar, 8, "FridayLunchTo"));
            this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@SaturdayLunchFrom", System.Data.SqlDbType.VarChar, 8, "SaturdayLunchFrom"));
            this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@SaturdayLunchTo", System.Data.SqlDbType.VarChar, 8, "SaturdayLunchTo"));
            this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@PayRate", System.Data.SqlDbType.Money, 8, "PayRate"));
            this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@BillRate", System.Data.SqlDbType.Money, 8, "BillRate"));
            this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Salary", System.Data.SqlDbType.Money, 8, "Salary"));
            this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Commission", System.Data.SqlDbType.TinyInt, 1, "Commission"));
            this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ModifiedByID", System.Data.SqlDbType.UniqueIdentifier, 16, "ModifiedByID"));
            this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_ID", System.Data.SqlDbType.UniqueIdentifier, 16, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ID", System.Data.DataRowVersion.Original, null));
            this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_Modified", System.Data.SqlDbType.DateTime, 8, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Modified", System.Data.DataRowVersion.Original, null));
            this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.UniqueIdentifier, 16, "ID"));
            // 
            // daResults
            // 
            this.daResults.SelectCommand = this.sqlSelectCommand2;
            this.daResults.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "UserAvailability", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("ID", "ID"),
                        new System.Data.Common.DataColumnMapping("FromDate", "FromDate"),
                        new System.Data.Common.DataColumnMapping("ToDate", "ToDate")})});
            // 
            // sqlSelectCommand2
            // 
            this.sqlSelectCommand2.CommandText = "SELECT ID, FromDate, ToDate FROM UserAvailability WHERE (UserStreamID = @UserStre" +
                "amID) ORDER BY FromDate DESC, ToDate DESC";
            this.sqlSelectCommand2.Connection = this.con;
            this.sqlSelectCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@UserStreamID", System.Data.SqlDbType.UniqueIdentifier, 16, "UserStreamID"));
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(160, 316);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(188, 20);
            this.label2.TabIndex = 153;
            this.label2.Text = "Payroll and Billing Scheme";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(159, 54);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(82, 20);
            this.label4.TabIndex = 153;
            this.label4.Text = "Availability";
            // 
            // label6
            // 
            this.label6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label6.Location = new System.Drawing.Point(158, 40);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(596, 1);
            this.label6.TabIndex = 154;
            // 
            // numberEditor1
            // 
            this.numberEditor1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numberEditor1.Caption = "Pay Rate / hour";
            this.numberEditor1.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.dataBinding.SetControlProperty(this.numberEditor1, "Value");
            this.dataBinding.SetDataField(this.numberEditor1, "PayRate");
            this.numberEditor1.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numberEditor1.FormatString = "c";
            this.numberEditor1.Location = new System.Drawing.Point(253, 336);
            this.numberEditor1.Maximum = new decimal(new int[] {
            -1,
            -1,
            -1,
            0});
            this.numberEditor1.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numberEditor1.Name = "numberEditor1";
            this.numberEditor1.Size = new System.Drawing.Size(106, 24);
            this.numberEditor1.TabIndex = 34;
            this.numberEditor1.CloseUp += new System.EventHandler(this.ChangeEvent);
            // 
            // numberEditor2
            // 
            this.numberEditor2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numberEditor2.Caption = "Billing Rate / Hour";
            this.numberEditor2.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.dataBinding.SetControlProperty(this.numberEditor2, "Value");
            this.dataBinding.SetDataField(this.numberEditor2, "BillRate");
            this.numberEditor2.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numberEditor2.FormatString = "c";
            this.numberEditor2.Location = new System.Drawing.Point(253, 364);
            this.numberEditor2.Maximum = new decimal(new int[] {
            -1,
            -1,
            -1,
            0});
            this.numberEditor2.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numberEditor2.Name = "numberEditor2";
            this.numberEditor2.Size = new System.Drawing.Size(106, 24);
            this.numberEditor2.TabIndex = 37;
            this.numberEditor2.CloseUp += new System.EventHandler(this.ChangeEvent);
            // 
            // numberEditor3
            // 
            this.numberEditor3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numberEditor3.Caption = "Salary";
            this.numberEditor3.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.dataBinding.SetControlProperty(this.numberEditor3, "Value");
            this.dataBinding.SetDataField(this.numberEditor3, "Salary");
            this.numberEditor3.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numberEditor3.FormatString = "c";
            this.numberEditor3.Location = new System.Drawing.Point(418, 336);
            this.numberEditor3.Maximum = new decimal(new int[] {
            -1,
            -1,
            -1,
            0});
            this.numberEditor3.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numberEditor3.Name = "numberEditor3";
            this.numberEditor3.Size = new System.Drawing.Size(107, 24);
            this.numberEditor3.TabIndex = 35;
            this.numberEditor3.CloseUp += new System.EventHandler(this.ChangeEvent);
            // 
            // numberEditor4
            // 
            this.numberEditor4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numberEditor4.Caption = "Commission (%)";
            this.numberEditor4.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.dataBinding.SetControlProperty(this.numberEditor4, "Value");
            this.dataBinding.SetDataField(this.numberEditor4, "Commission");
            this.numberEditor4.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numberEditor4.FormatString = "p";
            this.numberEditor4.Location = new System.Drawing.Point(637, 336);
            this.numberEditor4.Maximum = new decimal(new int[] {
            -1,
            -1,
            -1,
            0});
            this.numberEditor4.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numberEditor4.Name = "numberEditor4";
            this.numberEditor4.Size = new System.Drawing.Size(109, 24);
            this.numberEditor4.TabIndex = 36;
            this.numberEditor4.CloseUp += new System.EventHandler(this.ChangeEvent);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(382, 368);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(91, 16);
            this.label8.TabIndex = 156;
            this.label8.Text = "Bill to the Nearest";
            // 
            // upBillIncrement
            // 
            this.upBillIncrement.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dataBinding.SetControlProperty(this.upBillIncrement, "Value");
            this.dataBinding.SetDataField(this.upBillIncrement, "BillableIncrement");
            this.upBillIncrement.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.upBillIncrement.Location = new System.Drawing.Point(478, 364);
            this.upBillIncrement.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.upBillIncrement.Name = "upBillIncrement";
            this.upBillIncrement.Size = new System.Drawing.Size(46, 24);
            this.upBillIncrement.TabIndex = 38;
            this.balloonTooltip.SetToolTipText(this.upBillIncrement, "In the case of a meeting that ends in the middle of an hour, this setting allows " +
                    "you to determine what interval the meeting will be rounded to. For instance, if " +
                    "the meeting ended at 8:04 PM and this was set to 10 minutes, the meeting would " +
                    "be rounded to 8:10 PM.  If you do not want to round up, enter 0.");
            this.balloonTooltip.SetToolTipTitle(this.upBillIncrement, "Bill To Rounding");
            this.upBillIncrement.Validated += new System.EventHandler(this.ChangeEvent);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(528, 368);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(42, 16);
            this.label9.TabIndex = 156;
            this.label9.Text = "Minutes";
            // 
            // numberEditor5
            // 
            this.numberEditor5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numberEditor5.Caption = "Mileage Reembursement";
            this.numberEditor5.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.dataBinding.SetControlProperty(this.numberEditor5, "Value");
            this.dataBinding.SetDataField(this.numberEditor5, "MileageReembursement");
            this.numberEditor5.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numberEditor5.FormatString = "c";
            this.numberEditor5.Location = new System.Drawing.Point(349, 394);
            this.numberEditor5.Maximum = new decimal(new int[] {
            -1,
            -1,
            -1,
            0});
            this.numberEditor5.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numberEditor5.Name = "numberEditor5";
            this.numberEditor5.NullText = "0";
            this.numberEditor5.Size = new System.Drawing.Size(106, 24);
            this.numberEditor5.TabIndex = 39;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(458, 398);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(63, 16);
            this.label14.TabIndex = 156;
            this.label14.Text = "/ KM or Mile";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(674, 404);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(76, 38);
            this.btnCancel.TabIndex = 40;
            this.btnCancel.Tag = "Cancel32";
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmEmployeeAvailability
            // 
            this.AcceptButton = this.btnSave;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(752, 445);
            this.ControlBox = false;
            this.Controls.Add(this.upBillIncrement);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.numberEditor1);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.dtEnd);
            this.Controls.Add(this.dtStart);
            this.Controls.Add(this.ttSundayLunchTo);
            this.Controls.Add(this.ttSundayLunchFrom);
            this.Controls.Add(this.label41);
            this.Controls.Add(this.ttSundayTo);
            this.Controls.Add(this.ttSundayFrom);
            this.Controls.Add(this.ttSaturdayLunchTo);
            this.Controls.Add(this.ttSaturdayLunchFrom);
            this.Controls.Add(this.label36);
            this.Controls.Add(this.ttSaturdayTo);
            this.Controls.Add(this.ttSaturdayFrom);
            this.Controls.Add(this.ttFridayLunchTo);
            this.Controls.Add(this.ttFridayLunchFrom);
            this.Controls.Add(this.label31);
            this.Controls.Add(this.ttFridayTo);
            this.Controls.Add(this.ttFridayFrom);
            this.Controls.Add(this.ttThursdayLunchTo);
            this.Controls.Add(this.ttThursdayLunchFrom);
            this.Controls.Add(this.label26);
            this.Controls.Add(this.ttThursdayTo);
            this.Controls.Add(this.ttThursdayFrom);
            this.Controls.Add(this.ttWednesdayLunchTo);
            this.Controls.Add(this.ttWednesdayLunchFrom);
            this.Controls.Add(this.label21);
            this.Controls.Add(this.ttWednesdayTo);
            this.Controls.Add(this.ttWednesdayFrom);
            this.Controls.Add(this.ttTuesdayLunchTo);
            this.Controls.Add(this.ttTuesdayLunchFrom);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.ttTuesdayTo);
            this.Controls.Add(this.ttTuesdayFrom);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.ttMondayLunchTo);
            this.Controls.Add(this.ttMondayLunchFrom);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.ttMondayTo);
            this.Controls.Add(this.ttMondayFrom);
            this.Controls.Add(this.lbldtStart);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lbl);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.numberEditor2);
            this.Controls.Add(this.numberEditor3);
            this.Controls.Add(this.numberEditor4);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.numberEditor5);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.btnCancel);
            this.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MinimizeBox = false;
            this.Name = "frmEmployeeAvailability";
            this.Text = "Employee Stream Availability";
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.label14, 0);
            this.Controls.SetChildIndex(this.numberEditor5, 0);
            this.Controls.SetChildIndex(this.label9, 0);
            this.Controls.SetChildIndex(this.numberEditor4, 0);
            this.Controls.SetChildIndex(this.numberEditor3, 0);
            this.Controls.SetChildIndex(this.numberEditor2, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.tabs, 0);
            this.Controls.SetChildIndex(this.btnSave, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.lbl, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.lbldtStart, 0);
            this.Controls.SetChildIndex(this.ttMondayFrom, 0);
            this.Controls.SetChildIndex(this.ttMondayTo, 0);
            this.Controls.SetChildIndex(this.label5, 0);
            this.Controls.SetChildIndex(this.label7, 0);
            this.Controls.SetChildIndex(this.ttMondayLunchFrom, 0);
            this.Controls.SetChildIndex(this.ttMondayLunchTo, 0);
            this.Controls.SetChildIndex(this.label10, 0);
            this.Controls.SetChildIndex(this.label11, 0);
            this.Controls.SetChildIndex(this.label12, 0);
            this.Controls.SetChildIndex(this.label13, 0);
            this.Controls.SetChildIndex(this.ttTuesdayFrom, 0);
            this.Controls.SetChildIndex(this.ttTuesdayTo, 0);
            this.Controls.SetChildIndex(this.label16, 0);
            this.Controls.SetChildIndex(this.ttTuesdayLunchFrom, 0);
            this.Controls.SetChildIndex(this.ttTuesdayLunchTo, 0);
            this.Controls.SetChildIndex(this.ttWednesdayFrom, 0);
            this.Controls.SetChildIndex(this.ttWednesdayTo, 0);
            this.Controls.SetChildIndex(this.label21, 0);
            this.Controls.SetChildIndex(this.ttWednesdayLunchFrom, 0);
            this.Controls.SetChildIndex(this.ttWednesdayLunchTo, 0);
            this.Controls.SetChildIndex(this.ttThursdayFrom, 0);
            this.Controls.SetChildIndex(this.ttThursdayTo, 0);
            this.Controls.SetChildIndex(this.label26, 0);
            this.Controls.SetChildIndex(this.ttThursdayLunchFrom, 0);
            this.Controls.SetChildIndex(this.ttThursdayLunchTo, 0);
            this.Controls.SetChildIndex(this.ttFridayFrom, 0);
            this.Controls.SetChildIndex(this.ttFridayTo, 0);
            this.Controls.SetChildIndex(this.label31, 0);
            this.Controls.SetChildIndex(this.ttFridayLunchFrom, 0);
            this.Controls.SetChildIndex(this.ttFridayLunchTo, 0);
            this.Controls.SetChildIndex(this.ttSaturdayFrom, 0);
            this.Controls.SetChildIndex(this.ttSaturdayTo, 0);
            this.Controls.SetChildIndex(this.label36, 0);
            this.Controls.SetChildIndex(this.ttSaturdayLunchFrom, 0);
            this.Controls.SetChildIndex(this.ttSaturdayLunchTo, 0);
            this.Controls.SetChildIndex(this.ttSundayFrom, 0);
            this.Controls.SetChildIndex(this.ttSundayTo, 0);
            this.Controls.SetChildIndex(this.label41, 0);
            this.Controls.SetChildIndex(this.ttSundayLunchFrom, 0);
            this.Controls.SetChildIndex(this.ttSundayLunchTo, 0);
            this.Controls.SetChildIndex(this.dtStart, 0);
            this.Controls.SetChildIndex(this.dtEnd, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.fgList, 0);
            this.Controls.SetChildIndex(this.btnNew, 0);
            this.Controls.SetChildIndex(this.btnDelete, 0);
            this.Controls.SetChildIndex(this.btnPrint, 0);
            this.Controls.SetChildIndex(this.label6, 0);
            this.Controls.SetChildIndex(this.numberEditor1, 0);
            this.Controls.SetChildIndex(this.label8, 0);
            this.Controls.SetChildIndex(this.upBillIncrement, 0);
            ((System.ComponentModel.ISupportInitialize)(this.fgList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.frmEmployeeAvailabilityds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.upBillIncrement)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion Windows Form Designer generated code

        /// <summary>
        /// Returns true when there is nothing to save or the save succeeded. Returns false when a
        /// field error is shown or UpdateRecord fails.
        /// </summary>
        protected override bool ValidateRecord()
        {
            bool HasErrors = false;

            // A false result from the base check is treated as nothing to save. Changed is cleared
            // and true is returned, so callers carry on without any update.
            if (!base.ValidateRecord())
            {
                Changed = false;
                return true;
            }

            // Check ending and starting dates
            if (dtStart.IsNull)
            {
                errorProvider.SetError(dtStart, "You must enter a valid start date.");
                HasErrors = true;
            }
            else
                errorProvider.SetError(dtStart, "");

            // An empty end date is allowed. The two dates are compared only when both are set, and
            // only a start strictly after the end is rejected, so equal dates pass.
            if (!(dtEnd.IsNull) && !(dtStart.IsNull) && dtStart.Date > dtEnd.Date)
            {
                errorProvider.SetError(dtEnd, "The Ending date must be after the starting date.");
                HasErrors = true;
            }
            else
                errorProvider.SetError(dtEnd, "");

            // All seven days are checked even after an earlier failure, so every bad field shows
            // its own error icon at once.
            ValidateDay(ref HasErrors, ttMondayFrom, ttMondayTo, ttMondayLunchFrom, ttMondayLunchTo);
            ValidateDay(ref HasErrors, ttTuesdayFrom, ttTuesdayTo, ttTuesdayLunchFrom, ttTuesdayLunchTo);
            ValidateDay(ref HasErrors, ttWednesdayFrom, ttWednesdayTo, ttWednesdayLunchFrom, ttWednesdayLunchTo);
            ValidateDay(ref HasErrors, ttThursdayFrom, ttThursdayTo, ttThursdayLunchFrom, ttThursdayLunchTo);
            ValidateDay(ref HasErrors, ttFridayFrom, ttFridayTo, ttFridayLunchFrom, ttFridayLunchTo);
            ValidateDay(ref HasErrors, ttSaturdayFrom, ttSaturdayTo, ttSaturdayLunchFrom, ttSaturdayLunchTo);
            ValidateDay(ref HasErrors, ttSundayFrom, ttSundayTo, ttSundayLunchFrom, ttSundayLunchTo);

            if (HasErrors)
                return false;

            // Changed stays true when UpdateRecord returns false, which makes this method return
            // false.
            Changed = !UpdateRecord();

            return !Changed;
        }

        /// <summary>
        /// For each day, the working pair must be both blank, or both filled with From not after
        /// To. The lunch pair must be both blank, or both filled with the working pair filled too,
        /// and lie within the working range with its own From not after its To. Example: work 9:00
        /// AM to 5:00 PM with lunch noon to 1:00 PM passes, while lunch from 8:30 AM fails.
        /// </summary>
        private void ValidateDay(ref bool HasErrors, Caltanex.ComboBoxEx ttStart, Caltanex.ComboBoxEx ttEnd, Caltanex.ComboBoxEx ttLunchStart, Caltanex.ComboBoxEx ttLunchEnd)
        {
            // These stay 0 when the working pair is blank. That is why the lunch range is only
            // compared after the working pair is confirmed filled.
            int WorkStart = 0;
            int WorkEnd = 0;

            // Check working times

            errorProvider.SetError(ttStart, "");
            errorProvider.SetError(ttEnd, "");


            // && binds tighter than ||, so this reads as "both IsNull, or both Values empty". A
            // field counts as blank by either test.
            if ((ttStart.IsNull && ttEnd.IsNull) || (ttStart.Value.ToString() == "") && ttEnd.Value.ToString() == "") // If both blank, no problem
            {
                errorProvider.SetError(ttStart, "");
                errorProvider.SetError(ttEnd, "");
            }
            else if ((ttStart.IsNull || ttEnd.IsNull) || (ttStart.Value.ToString() == "") || ttEnd.Value.ToString() == "")
            {
                errorProvider.SetError(ttStart, "The times entered are not valid.  The To time must be greater than the from time and both entries must be filled out, or neither may be filled out.");
                errorProvider.SetError(ttEnd, "The times entered are not valid.  The To time must be greater than the from time and both entries must be filled out, or neither may be filled out.");
                HasErrors = true;
            }
            else
            {
                WorkStart = UTCTimes.ToLocalInt(ttStart.Value);
                WorkEnd = UTCTimes.ToLocalInt(ttEnd.Value);

                // Only a reversed order fails. A From equal to To passes.
                if (WorkStart > WorkEnd)
                {
                    errorProvider.SetError(ttStart, "The times entered are not valid.  The To time must be greater than the from time and both entries must be filled out, or neither may be filled out.");
                    errorProvider.SetError(ttEnd, "The times entered are not valid.  The To time must be greater than the from time and both entries must be filled out, or neither may be filled out.");
                    HasErrors = true;
                }
            }

            int LunchStart = 0;
            int LunchEnd = 0;

            errorProvider.SetError(ttLunchStart, "");
            errorProvider.SetError(ttLunchEnd, "");

            if ((ttLunchStart.IsNull && ttLunchEnd.IsNull) || (ttLunchStart.Value.ToString() == "") && ttLunchEnd.Value.ToString() == "") // If both blank, no problem
            {
                errorProvider.SetError(ttLunchStart, "");
                errorProvider.SetError(ttLunchEnd, "");
                // A blank lunch pair ends the day's checks here.
                return;
            }
            else if ((ttLunchStart.IsNull || ttLunchEnd.IsNull) || (ttLunchStart.Value.ToString() == "") || ttLunchEnd.Value.ToString() == "")
            {
                errorProvider.SetError(ttLunchStart, "The times entered are not valid.  The To time must be greater than the from time and both entries must be filled out, or neither may be filled out.");
                errorProvider.SetError(ttLunchEnd, "The times entered are not valid.  The To time must be greater than the from time and both entries must be filled out, or neither may be filled out.");
                HasErrors = true;
                return;
            }
            else
            {
                LunchStart = UTCTimes.ToLocalInt(ttLunchStart.Value);
                LunchEnd = UTCTimes.ToLocalInt(ttLunchEnd.Value);
            }

            // A filled lunch with a blank working pair is an error. Without this check, the range
            // test below would compare against the default zeros.
            if ((ttStart.IsNull || ttEnd.IsNull) || (ttStart.Value.ToString() == "") || ttEnd.Value.ToString() == "")
            {
                errorProvider.SetError(ttLunchStart, "The times entered are not valid.  The To time must be greater than the from time and both entries must be filled out, or neither may be filled out.");
                errorProvider.SetError(ttLunchEnd, "The times entered are not valid.  The To time must be greater than the from time and both entries must be filled out, or neither may be filled out.");
                HasErrors = true;
                return;
            }

            // Every bound is inclusive, so a lunch that starts exactly when work starts, or ends
            // exactly when work ends, passes.
            if (LunchStart < WorkStart || LunchStart > WorkEnd || LunchEnd < WorkStart || LunchEnd > WorkEnd || LunchStart > LunchEnd)
            {
                errorProvider.SetError(ttLunchStart, "The times entered are not valid.  The To time must be greater than the from time and both entries must be filled out, or neither may be filled out.");
                errorProvider.SetError(ttLunchEnd, "The times entered are not valid.  The To time must be greater than the from time and both entries must be filled out, or neither may be filled out.");
                HasErrors = true;
            }
        }
        /// <summary>
        /// btnSave has DialogResult OK from the designer, so a click would close the dialog.
        /// Setting None on failure keeps it open with the error icons showing.
        /// </summary>
        private void btnSave_Click(object sender, System.EventArgs e)
        {
            if (!ValidateRecord())
            {
                DialogResult = DialogResult.None;
                return;
            }

            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Saves the current record first. It then refuses while any schedule for this stream has
        /// no ToDate. Otherwise the new row starts the day after the latest ToDate, or today if the
        /// stream has no schedules.
        /// </summary>
        private void btnNew_Click(object sender, System.EventArgs e)
        {
            System.DateTime Date;

            if (!ValidateRecord())
                return;

            if (System.Convert.ToInt32(SQLUtils.Value("SELECT COUNT(*) FROM UserAvailability WHERE UserStreamID = '" + UserStreamID + "' AND ToDate IS NULL")) > 0)
            {
                MessageBox.Show(this, "Our records show that you have availability definitions for this employee that have not been given an ending date.\nYou must give all employee availabilities for this user a ending date before you may create a new availability schedule.");
                return;
            }

            // Because of the check above, no row for this stream has a null ToDate here, so the
            // top row in descending order holds the latest end date.
            using (System.Data.DataTable dt = Caltanex.SQL.Utils.DataTable("SELECT TOP 1 * FROM UserAvailability WHERE UserStreamID = '" + UserStreamID + "' ORDER BY ToDate DESC", con))
            {
                Date = System.DateTime.Today;

                if (dt.Rows.Count > 0)
                {
                    Date = CaltanexConvert.ToDate(dt.Rows[0]["ToDate"]);

                    // If the latest ToDate is day D, the new FromDate is D + 1, so the new
                    // schedule begins right after the last one.
                    Date = Date.AddDays(1);
                }

                // The new row starts with its stream, FromDate and a mileage value of 0. The start
                // date gets focus only when AddItem reports success.
                if (AddItem(new Caltanex.FieldValuePair[] { new Caltanex.FieldValuePair("UserStreamID", UserStreamID), new Caltanex.FieldValuePair("FromDate", Date), new Caltanex.FieldValuePair("MileageReembursement", 0) }, "FromDate"))
                    dtStart.Focus();
            }
        }

        private void btnDelete_Click(object sender, System.EventArgs e) { DeleteItem(); }

        /// <summary>
        /// Copies the edited date into the selected grid row so the list shows it before saving.
        /// Only rows above index 0 are written.
        /// </summary>
        private void dtStart_Validated(object sender, System.EventArgs e)
        {
            if (fgList.Row > 0)
                fgList[fgList.Row, "FromDate"] = dtStart.Value;
        }

        private void dtEnd_Validated(object sender, System.EventArgs e)
        {
            if (fgList.Row > 0)
                fgList[fgList.Row, "ToDate"] = dtEnd.Value;
        }

        /// <summary>
        /// Closes without validating or saving.
        /// </summary>
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
	}
}
