using Microsoft.Win32;
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Caltanex;

namespace Evolution.Windows
{
	public class frmBaseForm : Form
	{
		/// <summary>
		/// How a dialog opens: on a new record, or on one that exists. The other names are the ones the screens
		/// write; a name that the screens use for both kinds opens as Edit, so that closing it deletes nothing.
		/// </summary>
		public enum	InitialStates
		{
			New,
			Edit,
			Add = New, AddMode = New, AddNew = New, AddnewRecord = New, CanInsert = New, Childless = New, Insert = New,
			Inserting = New, NewItem = New, NewRecord = New,
			AddEdit = Edit, AllCollapsed = Edit, CanEdit = Edit, Childfull = Edit, Closed = Edit, DatabaseRecord = Edit,
			Details = Edit, EditItem = Edit, EditMode = Edit, Editing = Edit, Existing = Edit, LayoutHidden = Edit,
			Locked = Edit, Maximized = Edit, Modify = Edit, NoPost = Edit, Normal = Edit, Off = Edit, Open = Edit,
			OpenInDesignMode = Edit, Read = Edit, ReadWrite = Edit, Saved = Edit, Update = Edit, UpdateMode = Edit,
			View = Edit
		}

		protected Guid							ID					=	Guid.Empty;
		protected bool							Changed					=	false;
		protected bool							Searching				=	false;
		protected bool							isValidating		=	false;
		protected bool							isNew				=	false;
		protected static ArrayList alInstances = new ArrayList();
		protected bool							isFilling			=	false;
		protected bool							NoChangeOnKey		=	false;

		protected SqlConnection					con;
		protected Caltanex.BalloonTooltip			balloonTooltip;
		protected Caltanex.DataBinding			dataBinding;
		protected System.Windows.Forms.ErrorProvider errorProvider;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// This method is used to create a singleton instance of a form type
		/// based on the guid value of the form.  If the instance already exists
		/// the method will return the current instance of the form.
		/// </summary>
		/// <param name="FormType">This is the form type to be instanced.</param>
		/// <param name="ID">This is the instance ID for the form.</param>
		/// <returns>An instance of the form.</returns>
		public static frmBaseForm CreateInstance(Type FormType, Guid ID)
		{
			object	obj;
			//	Look for an existing instance of this form
			foreach (object objInstance in alInstances)
			{
				try
				{
					// A match needs the exact same type (not a subclass), a form that is not being
					// disposed, and the same ID. Any entry that throws while being checked is
					// dropped from the list.
					if (objInstance.GetType() == FormType && objInstance != null && !((frmBaseForm)objInstance).Disposing && ((frmBaseForm)objInstance).ID == ID)
					{
						//	Make sure the window is at the front
						if (((frmBaseForm)objInstance).Visible)
							((frmBaseForm)objInstance).BringToFront();
						//	We found what we're looking for, so get out.
						return (frmBaseForm)objInstance;
					}
					
				}
				catch
				{
					try
					{
						//	Remove the reference in the list
						alInstances.Remove(objInstance);
					}
					catch
					{
					}
				}
			}

			//	If we've gotten here create an instance and add it to the list.
			obj = FormType.Assembly.CreateInstance(FormType.FullName, true, System.Reflection.BindingFlags.CreateInstance, null, new object[] { ID }, null, null);
			alInstances.Add(obj);
			return (frmBaseForm)obj;

		}

		/// <summary>
		/// This method is used to create a singleton instance of a form type.  Note that this method uses
		/// an empty tag value for the window.
		/// </summary>
		/// <param name="FormType">This is the form type to be instanced.</param>
		public static frmBaseForm CreateInstance(Type FormType)
		{
			return CreateInstance(FormType, string.Empty);
		}

		/// <summary>
		/// This method is used to create a singleton instance of a form type
		/// based on the tag value of the form.  If the instance already exists
		/// the method will return the current instance of the form.
		/// </summary>
		/// <param name="FormType">This is the form type to be instanced.</param>
		/// <param name="TagValue">The tag value of the window.</param>
		/// <returns>An instance of the form.</returns>
		public static frmBaseForm CreateInstance(Type FormType, string TagValue)
		{
			object	obj;
			//	Look for an existing instance of this form
			foreach (object objInstance in alInstances)
			{
				try
				{
					// Tags are compared case-insensitively.
					if (objInstance.GetType() == FormType && !((frmBaseForm)objInstance).Disposing && ConvertEx.ToString(((frmBaseForm)objInstance).Tag).ToLower() == TagValue.ToLower())
					{
						//	Make sure the window is at the front
						if (((frmBaseForm)objInstance).Visible)
							((frmBaseForm)objInstance).BringToFront();
						//	We found what we're looking for, so get out.
						return (frmBaseForm)objInstance;
					}
					
				}
				catch
				{
					try
					{
						//	Remove the reference in the list
						alInstances.Remove(objInstance);
					}
					catch
					{
					}
				}
			}

			//	If we've gotten here create an instance and add it to the list.
			obj = null;
			// An empty tag uses the parameterless constructor. Otherwise the type needs a
			// constructor that takes the tag string.
			if (TagValue == string.Empty)
				obj = FormType.Assembly.CreateInstance(FormType.FullName, true, System.Reflection.BindingFlags.CreateInstance, null, new object[] {  }, null, null);
			else
				obj = FormType.Assembly.CreateInstance(FormType.FullName, true, System.Reflection.BindingFlags.CreateInstance, null, new object[] { TagValue }, null, null);
			alInstances.Add(obj);
			return (frmBaseForm)obj;
		}
		/// <summary>
		/// This is the base constructor.  We open the connection
		/// when a connection string has been set.
		/// </summary>
		public frmBaseForm():base()
		{
			InitializeComponent();
	
			// Reset to the default cursor in OnActivated once the window is showing.
			Cursor.Current = Cursors.WaitCursor;

			//	Set the connection string
			if (Program.ConnectionString != string.Empty)
			{
				this.con.ConnectionString = Program.ConnectionString;
				this.con.Open();
			}
			
		}


		protected virtual void SetSecurity()
		{
			SetSecurity(false);
		}

		protected virtual void SetSecurity(bool FirstRun)
		{
		}






		/// <summary>
		/// This method should be defined by the client to print the
		/// content of the form.
		/// </summary>
		protected virtual void Print()
		{
			MessageBox.Show(this, "Printing is not yet enabled on this window.");
		}

		/// <summary>
		/// Since the parent form assumes that we only have save capability
		/// in our Child Dialog we need to put in some logic to handle
		/// the Save button of the parent form.
		/// </summary>
		protected virtual bool ValidateRecord()
		{
			//	Confirm that we've made changes and we're not in search
			//	mode.
			if ( !Changed || Searching || !Visible || ID == Guid.Empty || isValidating || Validation.Null(dataBinding.ID))
				return false;

			//	Confirm that the user REALLY wants to change the record
			if (User.ConfirmUpdates && MessageBox.Show(this, "Are you sure you wish to commit your changes?", "Update Confirmation", MessageBoxButtons.YesNo) == DialogResult.No)
			{
				return false;
			}

			//	Set the "modified by" id
			//	Check for !Null is because it could be a fake record for infragistics and the host
			if (dataBinding.ID != null)
				dataBinding.SetField("ModifiedByID", User.UserID);

			return true;
		}
	
		/// <summary>
		/// Since the parent form assumes that we only have save capability
		/// in our Child Dialog we need to put in some logic to handle
		/// the Save button of the parent form.
		/// </summary>
		protected virtual bool ValidateRecord(Caltanex.Panel curTabPage)
		{
			//	If no tab page is defined, we use the original routine.
			if (curTabPage == null)
				return ValidateRecord();
			
			//	Confirm that we've made changes and we're not in search
			//	mode.
			if ( !Changed || Searching || !Visible || ID == Guid.Empty || isValidating || Validation.Null(dataBinding.ID))
				return false;

			//	Confirm that the user REALLY wants to change the record
			if (User.ConfirmUpdates && MessageBox.Show(this, "Are you sure you wish to commit your changes?", "Update Confirmation", MessageBoxButtons.YesNo) == DialogResult.No)
			{
				return false;
			}

			// Unlike the parameterless overload, this one does not set ModifiedByID.
			return true;
		}



		protected override void Dispose( bool disposing )
		{
			if (disposing)
			{
				// Removed from the registry so CreateInstance cannot hand out a disposed form.
				RemoveInstance(this);
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmBaseForm));
			this.con = new System.Data.SqlClient.SqlConnection();
			this.balloonTooltip = new Caltanex.BalloonTooltip();
			this.dataBinding = new Caltanex.DataBinding(this.components);
			this.errorProvider = new System.Windows.Forms.ErrorProvider();
			// 
			// con
			// 
			this.con.ConnectionString = "workstation id=workstation.example;packet size=4096;integrated security=SSPI;data source=" +
				"dbserver.example;persist security info=False;initial catalog=Evolution";
			// 
			// dataBinding
			// 
			this.dataBinding.Connection = this.con;
			this.dataBinding.ID = null;
			// 
			// errorProvider
			// 
			this.errorProvider.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.AlwaysBlink;
			this.errorProvider.ContainerControl = this;
			this.errorProvider.Icon = ((System.Drawing.Icon)(resources.GetObject("errorProvider.Icon")));
			// 
			// frmBaseForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(292, 273);
			this.Font = new System.Drawing.Font("Tahoma", 8F);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Name = "frmBaseForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Evolution Form";

		}
		#endregion


		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad (e);
			if (!this.DesignMode)
			{
				//	Set the windows icons
				WindowLayout.SetIcons(this);
				//	Set the default position
				WindowLayout.SetWindowLocation(this);
				// Skipped in the designer, where there is no user to check.
				SetSecurity(true);
			}
		}

		protected override void OnActivated(EventArgs e)
		{
			// Ignores activation while the form is closing or hidden.
			if (Disposing || !Visible)
				return;
			base.OnActivated (e);			
			Cursor.Current = Cursors.Default;
		}

		/// <summary>
		/// This method is used to remove the instance from the static array list.
		/// </summary>
		/// <param name="frm">The form to remove.</param>
		private static void RemoveInstance(frmBaseForm frm)
		{
			//	Remove it from the static array
			if (alInstances.Contains(frm))
				alInstances.Remove(frm);
		}

		protected override void OnClosed(EventArgs e)
		{
			WindowLayout.SaveWindowLocation(this);
			base.OnClosed (e);
			if (alInstances.Contains(this))
				alInstances.Remove(this);
			this.Dispose();
		}

		protected virtual void Change()
		{
			Changed = true;
		}

		protected void ChangeEvent(object sender, EventArgs e)
		{
			Change();
		}

		protected virtual bool UpdateRecord()
		{
			try
			{
				dataBinding.SetField("ModifiedByID", User.UserID);
				bool ret = dataBinding.Update();
				// isNew is cleared only after a successful commit. A failure shows a message,
				// returns false and leaves isNew as it was.
				if (ret)
				{
					//	Since all this is committed, we're not new
					//	anymore.
					isNew = false;
				}
				return ret;
			}
			catch
			{
				MessageBox.Show("We're sorry but we could not save your changes at this time. Please try again.");
				return false;
			}
		}

		protected virtual void UpdateTable(SqlDataAdapter da, DataTable dt, string Item, string RowFieldID)
		{
			bool Result = SQLUtils.UpdateTable(da, dt, Item, RowFieldID);
			// A failed table update marks the form dirty again, so Save stays available.
			if (!Result)
				Change();
		}



		/// <summary>
		/// Administrators always pass. A row that is added but not yet committed is allowed, and a
		/// modified row is refused without the per-item check. Only other cases reach the per-item
		/// permission.
		/// </summary>
		protected virtual bool ReturnSecurityPermission(string ItemName)
		{
			//	Just leave now if we're the administrator.
			if (User.Admin)
				return true;

			//	Confirm that this is a new record.
			if (!Validation.Null(dataBinding.ID) && dataBinding.RowState == DataRowState.Added)
				return true;
			else if (!Validation.Null(dataBinding.ID) && dataBinding.RowState == DataRowState.Modified)
				return false;

			return Common.ReturnSecurityPermission(ItemName);
		}


		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown (e);
			if (ActiveControl == null)
				return;
	
			// KeyPreview is on in frmDefaultDialog, so this runs before the focused control. Arrow
			// keys, handled keys and the fgList and txtFind controls only navigate or search and
			// must not mark the record dirty. NoChangeOnKey turns this off entirely.
			if (!NoChangeOnKey && ActiveControl.Name != "fgList" && ActiveControl.Name != "txtFind" && !e.Handled && e.KeyCode != Keys.Left && e.KeyCode != Keys.Right && e.KeyCode != Keys.Down &&  e.KeyCode != Keys.Up)
				Change();
		}

		#region Misc Utility Methods
		protected void ClearErrors(Control Parent)
		{
			// A copy of the list: the error provider may add its own windows beside a control.
			foreach (Control C in new ArrayList(Parent.Controls))
			{
				errorProvider.SetError(C, string.Empty);
				ClearErrors(C);
			}
		}

		protected void EnableDisable(Control frm, bool State)
		{
			frm.SuspendLayout();
			foreach (Control c in frm.Controls)
			{
				// Search, navigation and layout controls stay usable. chkActive is enabled only
				// for a record that has an ID and is otherwise forced off.
				if (
					(Caltanex.Text.StringEx.Equals(c.Name, "btnCancel")) == false && 
					(c is Label) == false && 
					(c is Caltanex.Panel) == false && 
					c.Name != "tabs" && 
					c.Name.IndexOf("pnl") == -1 && 
					c.Name != "lbTypes" && 
					c.Name != "txtFind" && 
					c.Name != "ugList" && 
					c.Name != "btnNew" && 
					c.Name != "btnRefresh" && 
					c.Name != "btnSearch" && 
					c.Name != "btnAdvancedSearch" && 
					c.Name != "tabs" && 
					((c.Name == "chkActive" && ID != Guid.Empty) || c.Name != "chkActive")
					)
					c.Enabled = State;
				else if (c.Name == "chkActive")
					c.Enabled = false;
				// The contents of txtFind are never recursed into.
				if (c.Name != "txtFind")
					EnableDisable(c, State);
			}
			frm.ResumeLayout();
		}


		#endregion

	}

	public class frmDefaultDialog : frmBaseForm
	{

		protected	frmDefaultDialog.InitialStates InitialState =	frmDefaultDialog.InitialStates.New;
		private		bool							ShowPrint	=	true;
		protected	bool							NoSaveAbility=	false;

		protected HiButton btnHistory;
		protected System.Windows.Forms.Label lblSeparator;
		protected Caltanex.HiButton btnSave;
		protected Caltanex.HiButton btnPrint;
		protected Caltanex.HiButton btnCancel;
		protected Caltanex.HiButton btnClose;
		protected Caltanex.CheckBoxXP chkPrint;

		private System.ComponentModel.IContainer components = null;

		public frmDefaultDialog(InitialStates State, bool ShowPrint = true, bool NoSaveAbility = false) : base()
		{
			this.InitializeComponent();
			this.ShowPrint =		ShowPrint;
			this.NoSaveAbility =	NoSaveAbility;
			this.InitialState =		State;
			// A new record has nothing saved to print yet, so Print is shown only when editing and
			// ShowPrint allows it.
			switch (State)
			{
				case InitialStates.New:
					this.btnPrint.Visible = false;
					break;
				case InitialStates.Edit:
					this.btnPrint.Visible = this.ShowPrint;
					break;
				default:
					break;
			}
		}

		protected frmDefaultDialog() : base()
		{
			this.InitializeComponent();
		}

		private frmDefaultDialog(Guid ID)
		{
			this.InitializeComponent();
		}
 

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
					components.Dispose();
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
			this.btnSave = new Caltanex.HiButton();
			this.btnPrint = new Caltanex.HiButton();
			this.btnCancel = new Caltanex.HiButton();
			this.btnClose = new Caltanex.HiButton();
			this.chkPrint = new Caltanex.CheckBoxXP();
			this.lblSeparator = new System.Windows.Forms.Label();
			this.btnHistory = new Caltanex.HiButton();
			this.SuspendLayout();

			// 
			// btnSave
			// 
			this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnSave.Location = new System.Drawing.Point(373, 344);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(74, 39);
			this.btnSave.TabIndex = 104;
			this.btnSave.Tag = "Save32";
			this.btnSave.Text = "Save";
			this.btnSave.Visible = false;
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// btnPrint
			// 
			this.btnPrint.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnPrint.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnPrint.Location = new System.Drawing.Point(373, 344);
			this.btnPrint.Name = "btnPrint";
			this.btnPrint.Size = new System.Drawing.Size(74, 39);
			this.btnPrint.TabIndex = 102;
			this.btnPrint.Tag = "Print32";
			this.btnPrint.Text = "Print";
			this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnCancel.Location = new System.Drawing.Point(451, 344);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(74, 39);
			this.btnCancel.TabIndex = 105;
			this.btnCancel.Tag = "Cancel32";
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Visible = false;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnClose
			// 
			this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnClose.Location = new System.Drawing.Point(451, 344);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(74, 39);
			this.btnClose.TabIndex = 103;
			this.btnClose.Tag = "Close32";
			this.btnClose.Text = "Close";
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// chkPrint
			// 
			this.chkPrint.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.chkPrint.Location = new System.Drawing.Point(315, 353);
			this.chkPrint.Name = "chkPrint";
			this.chkPrint.Size = new System.Drawing.Size(52, 24);
			this.chkPrint.TabIndex = 101;
			this.chkPrint.Text = "Print";
			this.chkPrint.Visible = false;
			// 
			// lblSeparator
			// 
			this.lblSeparator.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.lblSeparator.BackColor = System.Drawing.Color.Black;
			this.lblSeparator.Location = new System.Drawing.Point(-2, 339);
			this.lblSeparator.Name = "lblSeparator";
			this.lblSeparator.Size = new System.Drawing.Size(550, 1);
			this.lblSeparator.TabIndex = 5;
			this.lblSeparator.Text = "label1";
			// 
			// btnHistory
			// 
			this.btnHistory.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnHistory.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnHistory.Location = new System.Drawing.Point(3, 344);
			this.btnHistory.Name = "btnHistory";
			this.btnHistory.Size = new System.Drawing.Size(80, 39);
			this.btnHistory.TabIndex = 100;
			this.btnHistory.Tag = "History32";
			this.btnHistory.Text = "History";
			this.btnHistory.Click += new System.EventHandler(this.btnHistory_Click);
			// 
			// frmDefaultDialog
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.ClientSize = new System.Drawing.Size(528, 386);
			this.Controls.Add(this.btnHistory);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnPrint);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.lblSeparator);
			this.Controls.Add(this.chkPrint);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.HelpButton = true;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.Name = "frmDefaultDialog";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Text = "Default Dialog";
			this.ResumeLayout(false);

		}
		#endregion


		
		protected void LockDialog()
		{
			// Must be set before SetButtons, which reads it. It also makes any later Change call
			// leave the Save and Cancel buttons hidden.
			NoSaveAbility = true;
			this.SetButtons(false);
			this.LockControls(this);
		}

		protected void LockControls(Control Parent)
		{
			foreach (Control C in Parent.Controls)
			{
				// Container controls are not disabled, because that would also disable the dialog
				// buttons inside them. They are recursed into instead. The dialog buttons stay
				// usable so the user can still close, print and view history.
				if ((C is ContainerControl) == false && 
					(C is System.Windows.Forms.Panel) == false && 
					(C is ScrollableControl) == false && 
					(C is GroupBox) == false && 
					C != btnPrint && 
					C != btnClose && 
					C != btnSave && 
					C != btnCancel  && 
					C != btnHistory &&  
					(C is Label) == false)
				{
					// Text boxes become read-only rather than disabled so their text can still be
					// selected and read.
					if (C is TextBox)
					{
						((TextBox)C).ReadOnly = true;
						C.BackColor = System.Drawing.Color.Gray;
						C.ForeColor = System.Drawing.Color.White;
						if (C is ComboBoxBaseEx)
							((ComboBoxBaseEx)C).ShowButton = false;
					}
					else if (C is C1.Win.C1FlexGrid.C1FlexGrid)
						((C1.Win.C1FlexGrid.C1FlexGrid)C).AllowEditing = false;
					else
						C.Enabled = false;
				}
				LockControls(C);
			}
		}

		/// <summary>
		/// Brings the values a dialog works out from others in line with what was entered; each dialog that has such
		/// values does it in its own override.
		/// </summary>
		protected virtual void Reconcile()
		{
		}

		/// <summary>
		/// This method is used to enable/disable the save/cancel buttons.
		/// </summary>
		/// <param name="AllowSave"></param>
		protected void SetButtons(bool AllowSave)
		{
			this.SuspendLayout();
			// Save and Cancel sit on the same spots as Print and Close (see OnLoad), so exactly
			// one pair is visible. NoSaveAbility always forces the read-only pair. Mono leaves
			// hidden anchored controls where they were when the form is resized, so the pair
			// shown first moves by as much as the shown pair it replaces has moved since.
			if (AllowSave && !this.NoSaveAbility)
			{
				if (this.btnClose.Visible)
					MoveBy((System.Drawing.Size)this.btnClose.Location - (System.Drawing.Size)this.btnCancel.Location, this.btnCancel, this.btnSave, this.chkPrint);
				this.btnPrint.Visible = false;
				this.btnClose.Visible = false;
				this.btnSave.Visible = true;
				this.btnCancel.Visible = true;
				this.chkPrint.Visible = this.ShowPrint;
			}
			else
			{
				if (this.btnCancel.Visible)
					MoveBy((System.Drawing.Size)this.btnCancel.Location - (System.Drawing.Size)this.btnClose.Location, this.btnClose, this.btnPrint);
				this.chkPrint.Visible = false;
				this.btnSave.Visible = false;
				this.btnCancel.Visible = false;
				this.btnClose.Visible = true;
				this.btnPrint.Visible = this.ShowPrint;
			}
			this.ResumeLayout();
		}

		/// <summary>
		/// Moves the controls given by the same distance.
		/// </summary>
		static void MoveBy(System.Drawing.Size moved, params Control[] controls)
		{
			foreach (Control c in controls)
				c.Location += moved;
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad (e);
			// Cancel goes in the bottom-right corner with a 2 pixel margin, and Close shares its
			// spot. Print sits 2 pixels to its left and shares its spot with Save. The print check
			// box goes left of those, centred vertically. With the default 528x386 client area and
			// 74x39 buttons, Cancel is at (452,345), Print at (376,345), and chkPrint at
			// (322,352).
			this.btnCancel.Location = new System.Drawing.Point(this.ClientRectangle.Width - 2 - this.btnCancel.Width, this.ClientRectangle.Height - 2 - this.btnCancel.Height);
			this.btnClose.Location = this.btnCancel.Location;
			this.btnPrint.Location = new System.Drawing.Point(this.ClientRectangle.Width - 2 - this.btnCancel.Width - 2 - this.btnPrint.Width, this.btnCancel.Top);
			this.btnSave.Location = this.btnPrint.Location;
			this.chkPrint.Location = new System.Drawing.Point(this.ClientRectangle.Width - 2 - this.btnCancel.Width - 2 - this.btnPrint.Width - 2 - this.chkPrint.Width, this.btnCancel.Top + ((this.btnCancel.Height - this.chkPrint.Height) / 2));
		}

		protected override void OnClosing(CancelEventArgs e)
		{
			// Buttons that close the window set DialogResult to OK, Cancel or Abort first, so only
			// closing another way (such as the title bar) with unsaved changes asks for
			// confirmation; answering Yes records the close as Cancel.
			if (this.Changed && this.DialogResult != DialogResult.OK && this.DialogResult != DialogResult.Cancel && this.DialogResult != DialogResult.Abort)
			{
				if (MessageBox.Show(this, "You appear to be trying to close this window without saving your changes. Are you sure that you wish to discard them?", "Close Confirmation", MessageBoxButtons.YesNo) == DialogResult.No)
					e.Cancel = true;
				else
					this.DialogResult = DialogResult.Cancel;
			}
			base.OnClosing (e);
		}

		protected override void Change()
		{
			// Values filled in before the window is shown must not count as edits or switch the
			// buttons to Save and Cancel.
			if (!this.Visible)
				return;
			base.Change ();
			this.SetButtons(true);
		}

		private void btnSave_Click(object sender, System.EventArgs e)
		{

			// The buttons set DialogResult here rather than in the designer: Mono closes a modal
			// dialog as soon as a button's DialogResult is set, before its Click handler runs.
			if (this.ValidateRecord())
			{
				//	Handle the start printing part of things
				if (this.chkPrint.Checked)
					this.Print();
				// Set before Close so OnClosing does not ask about discarding changes.
				this.DialogResult = DialogResult.OK;
				this.Close();
			}
			else
				this.DialogResult = DialogResult.None;
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			// A new record already has rows stored under this ID. Cancelling deletes them in one
			// transaction so the abandoned record does not remain.
			if (this.InitialState == InitialStates.New)
			{
				using (Caltanex.SQL.SQLTransactionEx objTrans = new  Caltanex.SQL.SQLTransactionEx(this.con))
				{
					objTrans.AddCommand("DELETE FROM BudgetItems WHERE ID = '" + this.ID.ToString() + "'");
					objTrans.AddCommand("DELETE FROM Expenses WHERE ID = '" + this.ID.ToString() + "'");
					objTrans.AddCommand("DELETE FROM Documents WHERE ItemID = '" + this.ID.ToString() + "'");
					objTrans.Commit();
				}
				if (this.dataBinding.ID != null)
					this.dataBinding.Delete();
			}
			DialogResult = DialogResult.Cancel;
			Close();
		}

		private void btnClose_Click(object sender, System.EventArgs e)
		{
			// Same cleanup as Cancel for a record that was never kept.
			if (this.InitialState == InitialStates.New)
			{
				SQLUtils.ExecuteCmd("DELETE FROM BudgetItems WHERE ID = '" + this.ID.ToString() + "'");
				SQLUtils.ExecuteCmd("DELETE FROM Expenses WHERE ID = '" + this.ID.ToString() + "'");
				//	Check for null is because it could be a fake record for infragistics and the host
				if (this.dataBinding.ID != null)
					this.dataBinding.Delete();
			}
			// Abort keeps OnClosing from asking about discarding changes.
			this.DialogResult = DialogResult.Abort;
			this.Close();
		}

		private void btnPrint_Click(object sender, System.EventArgs e)
		{
			this.Print();			
		}

		private void btnHistory_Click(object sender, System.EventArgs e)
		{
			frmViewHistory frm = new  Evolution.Windows.frmViewHistory(this.ID);
			frm.ShowDialog(this);
			// Returns focus to this dialog after the modal history window closes.
			this.Select();
		}



	}
}
