/*
 * Lists the event templates attached to one item and lets the user add, edit or delete them. The
 * constructor stores ItemID in ID, binds it to the @ItemID parameter of daEvents and fills the
 * Events table that fgEvents is bound to. Each add and each delete afterwards clears and refills
 * that table through the same adapter, so the parameter must be set before the first fill. Edit
 * reads the stored event type from the database and opens the matching template dialog, while the
 * add buttons open those dialogs with the item ID and a second argument of true.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;
using Evolution;
using System.Data;
using Caltanex.Text;

namespace Evolution
{
	public class frmEventManager : Evolution.Windows.frmDefaultDialog
	{
		private C1.Win.C1FlexGrid.C1FlexGrid fgEvents;
        private System.Windows.Forms.Label label1;
        private Caltanex.HiButton btnEdit;
        private Caltanex.HiButton btnDelete;
		private System.Data.SqlClient.SqlDataAdapter daEvents;
		private System.Data.SqlClient.SqlCommand sqlSelectCommand1;
        private Evolution.frmEventManagerds frmEventManagerds;
		private Caltanex.HiButton btnNewEmail;
		private Caltanex.HiButton btnNewCommunication;
		private Caltanex.HiButton btnNewTask;
		private Caltanex.HiButton btnNewAppointment;
		private System.Windows.Forms.PictureBox pictureBox1;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;


		public frmEventManager(Guid ItemID) : base(InitialStates.Maximized, false, true)
		{
			InitializeComponent();
			ID=ItemID;

			// The parameter is set only here; every later daEvents.Fill in this form reuses this
			// value.
			daEvents.SelectCommand.Parameters["@ItemID"].Value=ID;
			daEvents.Fill(frmEventManagerds.Events);
			// With no events for the item, Edit and Delete stay disabled, so btnEdit_Click is not
			// reached through the button while the grid is empty.
			btnEdit.Enabled=(frmEventManagerds.Events.Rows.Count > 0);
			btnDelete.Enabled=btnEdit.Enabled;
            btnHistory.Visible = false;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmEventManager));
			this.fgEvents = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.frmEventManagerds = new Evolution.frmEventManagerds();
			this.label1 = new System.Windows.Forms.Label();
			this.btnNewEmail = new Caltanex.HiButton();
			this.btnEdit = new Caltanex.HiButton();
			this.btnDelete = new Caltanex.HiButton();
			this.daEvents = new System.Data.SqlClient.SqlDataAdapter();
			this.sqlSelectCommand1 = new System.Data.SqlClient.SqlCommand();
			this.btnNewCommunication = new Caltanex.HiButton();
			this.btnNewTask = new Caltanex.HiButton();
			this.btnNewAppointment = new Caltanex.HiButton();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.fgEvents)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.frmEventManagerds)).BeginInit();
			this.SuspendLayout();
			// 
			// btnHistory
			// 
			this.btnHistory.Location = new System.Drawing.Point(3, 318);
			this.btnHistory.Name = "btnHistory";
			// 
			// lblSeparator
			// 
			this.lblSeparator.Location = new System.Drawing.Point(-2, 313);
			this.lblSeparator.Name = "lblSeparator";
			// 
			// btnSave
			// 
			this.btnSave.Location = new System.Drawing.Point(376, 319);
			this.btnSave.Name = "btnSave";
			// 
			// btnPrint
			// 
			this.btnPrint.Location = new System.Drawing.Point(376, 319);
			this.btnPrint.Name = "btnPrint";
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(452, 319);
			this.btnCancel.Name = "btnCancel";
			// 
			// btnClose
			// 
			this.btnClose.Location = new System.Drawing.Point(452, 319);
			this.btnClose.Name = "btnClose";
			// 
			// chkPrint
			// 
			this.chkPrint.Location = new System.Drawing.Point(322, 326);
			this.chkPrint.Name = "chkPrint";
			// 
			// fgEvents
			// 
			this.fgEvents.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
			this.fgEvents.AllowEditing = false;
			this.fgEvents.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
			this.fgEvents.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.fgEvents.ColumnInfo = "6,1,0,0,0,90,Columns:0{Width:19;Name:\"ID\";Visible:False;DataType:System.Guid;}\t1{Width:23;Name:\"ID\";Caption:\"ID\";Visible:False;DataType:System.Guid;}\t" +
				"2{Width:58;Name:\"StartDate\";Caption:\"StartDate\";Visible:False;DataType:System.Int32;TextAlign:RightCenter;}\t" +
				"3{Width:139;Name:\"Type\";Caption:\"Type\";AllowEditing:False;DataType:System.String;TextAlign:LeftCenter;}\t" +
				"4{Width:201;Name:\"CategoryName\";Caption:\"Category\";DataType:System.String;TextAlign:LeftCenter;}\t" +
				"5{Width:42;Name:\"Status\";Caption:\"Status\";AllowEditing:False;DataType:System.String;TextAlign:LeftCenter;}\t";
			this.fgEvents.DataSource = this.frmEventManagerds.Events;
			this.fgEvents.ExtendLastCol = true;
			this.fgEvents.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;		
			this.fgEvents.Location = new System.Drawing.Point(2, 57);
			this.fgEvents.Name = "fgEvents";
			this.fgEvents.Rows.Count = 1;
			this.fgEvents.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.fgEvents.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
			this.fgEvents.ShowSort = false;
			this.fgEvents.Size = new System.Drawing.Size(525, 224);
			this.fgEvents.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Normal{Font:Tahoma, 8.25pt;}\tFixed{BackColor:Control;ForeColor:ControlText;Border:Flat,1,ControlDark,Both;}\t" +
				"Highlight{BackColor:Highlight;ForeColor:HighlightText;}\tSearch{BackColor:Highlight;ForeColor:HighlightText;}\t" +
				"Frozen{BackColor:Beige;}\tEmptyArea{BackColor:AppWorkspace;Border:Flat,1,ControlDarkDark,Both;}\t" +
				"GrandTotal{BackColor:Black;ForeColor:White;}\tSubtotal0{BackColor:ControlDarkDark;ForeColor:White;}\t" +
				"Subtotal1{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal2{BackColor:ControlDarkDark;ForeColor:White;}\t" +
				"Subtotal3{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal4{BackColor:ControlDarkDark;ForeColor:White;}\t" +
				"Subtotal5{BackColor:ControlDarkDark;ForeColor:White;}\t");
			this.fgEvents.TabIndex = 106;
			this.fgEvents.DoubleClick += new System.EventHandler(this.fgEvents_DoubleClick);
			this.fgEvents.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.fgEvents_AfterSelChange);
			// 
			// frmEventManagerds
			// 
			this.frmEventManagerds.DataSetName = "frmEventManagerds";
			this.frmEventManagerds.Locale = new System.Globalization.CultureInfo("en-CA");
			// 
			// label1
			// 
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.label1.Location = new System.Drawing.Point(66, 12);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(453, 32);
			this.label1.TabIndex = 107;
			this.label1.Text = "The following actions are already defined for the item that you selected.  Use the" +
				" buttons immediately below this list to add/edit/remove the action.";
			// 
			// btnNewEmail
			// 
			this.btnNewEmail.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnNewEmail.Image = ((System.Drawing.Image)(resources.GetObject("btnNewEmail.Image")));
			this.btnNewEmail.Location = new System.Drawing.Point(432, 282);
			this.btnNewEmail.Name = "btnNewEmail";
			this.btnNewEmail.Size = new System.Drawing.Size(28, 28);
			this.btnNewEmail.TabIndex = 108;
			this.btnNewEmail.Tag = "";
			this.balloonTooltip.SetToolTipText(this.btnNewEmail, "Adds a template for an e-mail that will be created when this event occurs.");
			this.balloonTooltip.SetToolTipTitle(this.btnNewEmail, "Add E-mail");
			this.btnNewEmail.Click += new System.EventHandler(this.btnNewEmail_Click);
			// 
			// btnEdit
			// 
			this.btnEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnEdit.Enabled = false;
			this.btnEdit.Location = new System.Drawing.Point(466, 282);
			this.btnEdit.Name = "btnEdit";
			this.btnEdit.Size = new System.Drawing.Size(28, 28);
			this.btnEdit.TabIndex = 108;
			this.btnEdit.Tag = "Edit24";
			this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
			// 
			// btnDelete
			// 
			this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnDelete.Enabled = false;
			this.btnDelete.Location = new System.Drawing.Point(498, 282);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Size = new System.Drawing.Size(28, 28);
			this.btnDelete.TabIndex = 108;
			this.btnDelete.Tag = "Delete24";
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// daEvents
			// 
			this.daEvents.SelectCommand = this.sqlSelectCommand1;
			this.daEvents.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
																							   new System.Data.Common.DataTableMapping("Table", "Events", new System.Data.Common.DataColumnMapping[] {
																																																		 new System.Data.Common.DataColumnMapping("ID", "ID"),
																																																		 new System.Data.Common.DataColumnMapping("StartDate", "StartDate"),
																																																		 new System.Data.Common.DataColumnMapping("CategoryName", "CategoryName"),
																																																		 new System.Data.Common.DataColumnMapping("Type", "Type"),
																																																		 new System.Data.Common.DataColumnMapping("Status", "Status")})});
			this.sqlSelectCommand1.CommandText = "SELECT Events.ID, Events.StartDate, ISNULL(Categories.Name, \'N/A\') AS CategoryNam" +
				"e, CASE Events.Type WHEN 0 THEN \'Task\' WHEN 1 THEN \'Appointment\' WHEN 2 THEN \'E-m" +
				"ail\' WHEN 3 THEN \'Communication/Support\' END AS Type, ISNULL(ContactStatuses.Nam" +
				"e, ISNULL(IncidentStatuses.Name, \'N/A\')) AS Status FROM Events LEFT OUTER JOIN I" +
				"ncidentStatuses ON Events.StatusID = IncidentStatuses.ID LEFT OUTER JOIN Categor" +
				"ies ON Events.CategoryID = Categories.ID LEFT OUTER JOIN ContactStatuses ON Even" +
				"ts.StatusID = ContactStatuses.ID WHERE (Events.ItemID = @ItemID)";
			this.sqlSelectCommand1.Connection = con;
			this.sqlSelectCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ItemID", System.Data.SqlDbType.UniqueIdentifier, 16, "ItemID"));
			// 
			// btnNewCommunication
			// 
			this.btnNewCommunication.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnNewCommunication.Image = ((System.Drawing.Image)(resources.GetObject("btnNewCommunication.Image")));
			this.btnNewCommunication.Location = new System.Drawing.Point(400, 282);
			this.btnNewCommunication.Name = "btnNewCommunication";
			this.btnNewCommunication.Size = new System.Drawing.Size(28, 28);
			this.btnNewCommunication.TabIndex = 108;
			this.btnNewCommunication.Tag = "";
			this.balloonTooltip.SetToolTipText(this.btnNewCommunication, "Adds a template for a communication or support incident that will be created whe" +
				"n this event occurs.");
			this.balloonTooltip.SetToolTipTitle(this.btnNewCommunication, "Add Communication/Support Incident");
			this.btnNewCommunication.Click += new System.EventHandler(this.btnNewCommunication_Click);
			// 
			// btnNewTask
			// 
			this.btnNewTask.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnNewTask.Image = ((System.Drawing.Image)(resources.GetObject("btnNewTask.Image")));
			this.btnNewTask.Location = new System.Drawing.Point(369, 282);
			this.btnNewTask.Name = "btnNewTask";
			this.btnNewTask.Size = new System.Drawing.Size(28, 28);
			this.btnNewTask.TabIndex = 108;
			this.btnNewTask.Tag = "";
			this.balloonTooltip.SetToolTipText(this.btnNewTask, "Adds a template for a task that will be created when this event occurs.");
			this.balloonTooltip.SetToolTipTitle(this.btnNewTask, "Add Task");
			this.btnNewTask.Click += new System.EventHandler(this.btnNewTask_Click);
			// 
			// btnNewAppointment
			// 
			this.btnNewAppointment.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnNewAppointment.Image = ((System.Drawing.Image)(resources.GetObject("btnNewAppointment.Image")));
			this.btnNewAppointment.Location = new System.Drawing.Point(337, 282);
			this.btnNewAppointment.Name = "btnNewAppointment";
			this.btnNewAppointment.Size = new System.Drawing.Size(28, 28);
			this.btnNewAppointment.TabIndex = 108;
			this.btnNewAppointment.Tag = "";
			this.balloonTooltip.SetToolTipText(this.btnNewAppointment, "Adds a template for an appointment that will be created when this event occurs.");
			this.balloonTooltip.SetToolTipTitle(this.btnNewAppointment, "Add Appointment");
			this.btnNewAppointment.Click += new System.EventHandler(this.btnNewAppointment_Click);
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(4, 2);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(48, 48);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBox1.TabIndex = 109;
			this.pictureBox1.TabStop = false;
			// 
			// frmEventManager
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.ClientSize = new System.Drawing.Size(528, 360);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.btnNewEmail);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.fgEvents);
			this.Controls.Add(this.btnEdit);
			this.Controls.Add(this.btnDelete);
			this.Controls.Add(this.btnNewCommunication);
			this.Controls.Add(this.btnNewTask);
			this.Controls.Add(this.btnNewAppointment);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmEventManager";
			this.Text = "Event Manager";
			this.Controls.SetChildIndex(this.btnNewAppointment, 0);
			this.Controls.SetChildIndex(this.btnNewTask, 0);
			this.Controls.SetChildIndex(this.btnNewCommunication, 0);
			this.Controls.SetChildIndex(this.btnDelete, 0);
			this.Controls.SetChildIndex(this.btnEdit, 0);
			this.Controls.SetChildIndex(this.fgEvents, 0);
			this.Controls.SetChildIndex(this.label1, 0);
			this.Controls.SetChildIndex(this.btnNewEmail, 0);
			this.Controls.SetChildIndex(this.pictureBox1, 0);
			this.Controls.SetChildIndex(this.chkPrint, 0);
			this.Controls.SetChildIndex(this.lblSeparator, 0);
			this.Controls.SetChildIndex(this.btnSave, 0);
			this.Controls.SetChildIndex(this.btnPrint, 0);
			this.Controls.SetChildIndex(this.btnCancel, 0);
			this.Controls.SetChildIndex(this.btnClose, 0);
			this.Controls.SetChildIndex(this.btnHistory, 0);
			((System.ComponentModel.ISupportInitialize)(this.fgEvents)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.frmEventManagerds)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private void btnEdit_Click(object sender, System.EventArgs e)
		{
			// DataIndex maps the grid row to its row in the Events table; only the first selected
			// row is edited.
			Guid ID=(Guid)frmEventManagerds.Events[fgEvents.Rows.Selected[0].DataIndex]["ID"];

			Form frmNewEvent=null;
			// The type is read by ID from the Events table rather than from the grid's Type
			// column, which holds the text label built by the SQL CASE; an unmatched value returns
			// without opening any dialog.
			switch(SQLUtils.IntValue("Events", "Type", ID))
			{
			    default:
					return;
			    case (int)Common.EventTypes.Task:
				    frmNewEvent=new frmAddTaskTemplate(ID);
					frmNewEvent.ShowDialog(this);

                    // After the modal dialog closes, a form that is not an MDI child takes the
                    // selection back.
                    if (MdiParent == null)
                    {
                        this.Select();
                    }


					break;
			    case (int)Common.EventTypes.Appointment:
				    frmNewEvent=new frmAddAppointmentTemplate(ID);
					frmNewEvent.ShowDialog(this);

                    if (MdiParent == null)
                    {
                        this.Select();
                    }

					break;
			    case (int)Common.EventTypes.Email:
				    frmNewEvent=new frmAddEmailEventTemplate(ID);
					frmNewEvent.ShowDialog(this);

                    if (MdiParent == null)
                    {
                        this.Select();
                    }

					break;
			    case (int)Common.EventTypes.ContactActivity:
				    frmNewEvent=new frmAddIncidentTemplate(ID);
					frmNewEvent.ShowDialog(this);

                    if (MdiParent == null)
                    {
                        this.Select();
                    }

					break;
			}
        }

		private void btnDelete_Click(object sender, System.EventArgs e)
		{

			// The confirmation box appears only when User.ConfirmDeletions is true; otherwise
			// deletion proceeds at once.
			if((User.ConfirmDeletions && MessageBox.Show(this, "Are you sure you wish to delete these action(s)?","Delete Confirmation", MessageBoxButtons.YesNo)==DialogResult.Yes) || !User.ConfirmDeletions)
			{
				string strWhere="";

				foreach (C1.Win.C1FlexGrid.Row r in fgEvents.Rows.Selected)
				{
					// Each selected row adds one ID = '<guid>' term, joined with " OR ", so two
					// rows give a filter of the form ID = 'a' OR ID = 'b'.
					StringEx.Append(ref strWhere, "ID = '"+(Guid)frmEventManagerds.Events[r.DataIndex]["ID"]+"'", " OR ", false);
				}

				// With no selected rows the filter stays empty and no DELETE runs, though the
				// table is still reloaded below.
				if(strWhere!="")
					SQLUtils.ExecuteCmd("DELETE FROM Events WHERE "+strWhere);

				// Clearing first means the grid shows only the rows the query now returns, instead
				// of Fill adding them to the old ones.
				frmEventManagerds.Events.Clear();
				daEvents.Fill(frmEventManagerds.Events);
			}
		}

		private void fgEvents_AfterSelChange(object sender, C1.Win.C1FlexGrid.RangeEventArgs e)
		{
			btnEdit.Enabled=fgEvents.Rows.Selected.Count > 0;
			btnDelete.Enabled=fgEvents.Rows.Selected.Count > 0;
		}

		private void fgEvents_DoubleClick(object sender, System.EventArgs e)
		{
			// Double-clicking does nothing when Edit is disabled, such as when no row is selected.
			if(btnEdit.Enabled)btnEdit.RaiseClick();
		}

		private void btnNewEmail_Click(object sender, System.EventArgs e)
		{
			// Here ID is the item's ID, with true as a second argument, whereas btnEdit_Click
			// passes only an event's ID.
			frmAddEmailEventTemplate frm=new frmAddEmailEventTemplate(ID, true);
			frm.ShowDialog(this);

            if (MdiParent == null)
            {
                this.Select();
            }

			// Reloading lets a template saved in the dialog appear in the grid.
			frmEventManagerds.Events.Clear();
			daEvents.Fill(frmEventManagerds.Events);
		}

		private void btnNewCommunication_Click(object sender, System.EventArgs e)
		{
			frmAddIncidentTemplate frm=new frmAddIncidentTemplate(ID, true);
			frm.ShowDialog(this);
			
            if (MdiParent == null)
            {
                this.Select();
            }

			frmEventManagerds.Events.Clear();
			daEvents.Fill(frmEventManagerds.Events);
		}

		private void btnNewTask_Click(object sender, System.EventArgs e)
		{
			frmAddTaskTemplate frm=new frmAddTaskTemplate(ID, true);
			frm.ShowDialog(this);

            if (MdiParent == null)
            {
                this.Select();
            }

			frmEventManagerds.Events.Clear();
			daEvents.Fill(frmEventManagerds.Events);
		}

		private void btnNewAppointment_Click(object sender, System.EventArgs e)
		{
			frmAddAppointmentTemplate frm=new frmAddAppointmentTemplate(ID, true);
			frm.ShowDialog(this);

            if (MdiParent == null)
            {
                this.Select();
            }

			frmEventManagerds.Events.Clear();
			daEvents.Fill(frmEventManagerds.Events);
		}
	}
}
