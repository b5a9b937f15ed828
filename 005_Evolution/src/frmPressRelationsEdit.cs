/*
 * Edits one press release record in a dialog built on the default dialog base. Most controls are
 * bound to columns of the PressReleases table through dataBinding. Four checked lists (related
 * releases, web access types, related products and user types) hold many-to-many links: they are
 * filled from lookup queries, set from link tables for the loaded record, and written back after
 * the main row saves. The parameterless constructor starts a new row, while the Guid constructor
 * loads an existing row and its links. ValidateRecord checks the required fields and saves
 * everything, and the localize button reuses it before opening the translation window.
 */
using System;

namespace Evolution
{
	public class frmPressRelationsEdit : Evolution.Windows.frmDefaultDialog
	{
		#region Designer Items
		private Caltanex.XPTabControl tabs;
		private Caltanex.Panel pnlGeneral;
		private Caltanex.HiButton btnSecondaryCategoryNew;
		private Caltanex.HiButton btnCategoryNew;
		private Caltanex.DateCombo dtArticleDate;
		private Caltanex.TextBoxEx txtSubject;
		private System.Windows.Forms.Label label1;
		private Caltanex.ComboBoxEx cboPrimaryCategory;
		private Caltanex.ComboBoxEx cboSecondaryCategory;
		private Caltanex.HiButton btnOpenPhoto;
		private Caltanex.HiButton btnPhotoDelete;
		private Caltanex.HiButton btnPhotoNew;
		private System.Windows.Forms.PictureBox picPhoto;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.CheckedListBox clbDocumentRelatedArticles;
		private Caltanex.HiButton btnDocumentRAClearAll;
		private System.Windows.Forms.Label label11;
		private Caltanex.HiButton btnDocumentRASelectAll;
		private Caltanex.HiButton btnRPSelectAll;
		private Caltanex.HiButton btnRPClearAll;
		private System.Windows.Forms.CheckedListBox clbRelatedProducts;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.CheckedListBox clbDocumentWebAccess;
		private Caltanex.HiButton btnDocumentWAClearAll;
		private System.Windows.Forms.Label lblWebAccess;
		private Caltanex.HiButton btnDocumentWASelectAll;
		private Caltanex.CheckBoxXP chkAddToWelcomeRotation;
		private System.Windows.Forms.Label label3;
		private Caltanex.CheckBoxXP chkAddToPressReleaseRotation;
		private Caltanex.CheckBoxXP chkAddToMemberServicesRotation;
		private Caltanex.CheckBoxXP chkAddToEvolutionUserTodayPage;
		private Caltanex.CheckBoxXP chkUnregisteredWebVisitors;
		private Caltanex.HiButton btnBrowseUploadFile;
		private Caltanex.HiButton btnUploadImage;
		private Caltanex.TextBoxEx txtFileUpload;
		private System.Windows.Forms.Label label5;
    private Caltanex.Panel pnlTeaser;
    private Caltanex.Panel pnlFullRelease;
		private System.Windows.Forms.Label label6;
		private Caltanex.HiButton btnLocalize;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.OpenFileDialog ofdUpload;
		private System.Windows.Forms.CheckedListBox clbLocalSecurity;
		private Caltanex.HiButton btnLocalSecurityClearAll;
		private System.Windows.Forms.Label label8;
		private Caltanex.HiButton btnLocalSecuritySelectAll;
		private Evolution.User_Controls.HTMLSourceEditor htmlShortRelease;
		private Evolution.User_Controls.HTMLSourceEditor htmlRelease;
		private Caltanex.ComboBoxEx cboTemplate;
		private Caltanex.HiButton btnLoadTemplate;
		#endregion

		/// <summary>
		/// Raised while lists are filled or set from code. ChangeEvent and
		/// clbLocalSecurity_ItemCheck read it to ignore the ItemCheck events this raises, so
		/// loading a record does not mark it as modified.
		/// </summary>
		private bool Filling = false;
		private System.ComponentModel.IContainer components = null;

		#region Constructors/Destructors
		/// <summary>
		/// New record: the lists are filled first, then a row is added with WrittenByID set to the
		/// current user and Date set to today. The form's ID is copied from the ID the binding gave
		/// that new row, and the localize window later relies on it.
		/// </summary>
		public frmPressRelationsEdit() : base()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			FillLists();

			// Add New
			dataBinding.AddNew(
				new Caltanex.FieldValuePair("WrittenByID",User.UserID),
				new Caltanex.FieldValuePair("Date",DateTime.Today)
			);

			// Set up ID identifier
			ID = (Guid)dataBinding.ID;
		}

		/// <summary>
		/// Existing record: assigning dataBinding.ID loads the row, and everything below reads from
		/// it. FillLists runs first so each checked list already has its items before its checked
		/// state is set from the link table keyed by PressReleaseID.
		/// </summary>
		public frmPressRelationsEdit(Guid ID) : base(InitialStates.Edit)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			FillLists();

			// Load record
			dataBinding.ID = ID;
			this.ID = ID;

			// Prevent Events from firing off
			Filling = true;

			// Check Photo
			object obj = dataBinding.GetField("Photo");
			// A release without a header graphic has a null or DBNull Photo, and only a real byte
			// array is turned into an image.
			if(obj != null && obj != DBNull.Value)
			{
				picPhoto.Image = Common.ReturnImageFromByte((byte[])obj);
			}

			// Related Articles
			Common.SetCheckedListBox(ref clbDocumentRelatedArticles,"PressReleaseRelated","RelatedReleaseID","PressReleaseID",dataBinding.ID);
			
			// Web Access Types
			Common.SetCheckedListBox(ref clbDocumentWebAccess,"PressReleaseWebAccess","WebAccessTypeID","PressReleaseID",dataBinding.ID);
			// While unregistered visitors may view the release, the web access list and its
			// buttons are disabled. This is the same state
			// chkUnregisteredWebVisitors_CheckedChanged keeps when the box is clicked.
			clbDocumentWebAccess.Enabled = !chkUnregisteredWebVisitors.Checked;
			lblWebAccess.Enabled = !chkUnregisteredWebVisitors.Checked;
			btnDocumentWAClearAll.Enabled = !chkUnregisteredWebVisitors.Checked;
			btnDocumentWASelectAll.Enabled = !chkUnregisteredWebVisitors.Checked;

			// Related Product Tags
			Common.SetCheckedListBox(ref clbRelatedProducts,"PressReleaseRelatedProducts","ProductID","PressReleaseID",dataBinding.ID);

			// Local Security
			Common.SetCheckedListBox(ref clbLocalSecurity,"PressReleaseUserTypes","UserTypeID","PressReleaseID",dataBinding.ID);

			// Cleared only after all four link lists are set, so the ItemCheck events raised while
			// checking their items are ignored.
			Filling = false;
		}

		/// <summary>
		/// Fills the template list, the top-level category list and the four checked lists, each
		/// sorted by its display column. The Internationalize button is shown only when the user's
		/// company division has at least one language row, so a count of 0 hides it.
		/// </summary>
		private	void FillLists()
		{
			Filling = true;

			// Templates
			Common.FillDropDownList(ref cboTemplate,"PressReleaseTemplates","ID","Name");

			// Fill Related Articles List
			Common.FillCheckedListBox(ref clbDocumentRelatedArticles,"SELECT ID, Subject FROM PressReleases ORDER BY Subject","ID","Subject");

			// The User General Categories
			Common.FillDropDownList(ref cboPrimaryCategory,"Categories","ID","Name","CategoryType = 20 AND ParentCategoryID IS NULL");

			// Web Access Types
			Common.FillCheckedListBox(ref clbDocumentWebAccess,"SELECT ID, Name FROM WebAccessTypes ORDER BY Name","ID","Name");

			// Fill Related Products List
			Common.FillCheckedListBox(ref clbRelatedProducts,"SELECT ID, Name FROM Products ORDER BY Name","ID","Name");

			// Local Security
			Common.FillCheckedListBox(ref clbLocalSecurity, "SELECT ID, Name FROM UserTypes ORDER BY Name", "ID", "Name");

			// Allow localization?
			btnLocalize.Visible = Caltanex.ConvertEx.ToInt(Caltanex.SQL.Utils.Value("SELECT COUNT(*) FROM CompanyDivisionLanguages WHERE CompanyDivisionID = '" + User.CompanyDivisionID + "'",con)) > 0;

			// Because this resets the flag, a caller that needs events held back after FillLists,
			// as the edit constructor does, must raise Filling again.
			Filling = false;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Event Handlers
		/// <summary>
		/// Checks the subject (blank after trimming fails), both categories and the date. It sets
		/// an error on each failing control and clears it on each passing one, so every problem
		/// shows at once. Only when all checks pass does it call UpdateRecord, and the link tables
		/// are saved only after the main row succeeds. Returns false on any failed check or failed
		/// update.
		/// </summary>
		protected override bool ValidateRecord()
		{
			bool Errors = false;

			if(txtSubject.Text.Trim() == string.Empty)
			{
				Errors = true;
				txtSubject.ShowError("You must enter a subject before continuing.");
			}
			else
			{
				txtSubject.ShowError(string.Empty);
			}

			if(cboPrimaryCategory.IsNull == true)
			{
				Errors = true;
				cboPrimaryCategory.ShowError("You must enter a subject before continuing.");
			}
			else
			{
				cboPrimaryCategory.ShowError(string.Empty);
			}

			if(cboSecondaryCategory.IsNull == true)
			{
				Errors = true;
				cboSecondaryCategory.ShowError("You must enter a subject before continuing.");
			}
			else
			{
				cboSecondaryCategory.ShowError(string.Empty);
			}

			if(dtArticleDate.IsNull == true)
			{
				Errors = true;
				dtArticleDate.ShowError("You must enter a subject before continuing.");
			}
			else
			{
				dtArticleDate.ShowError(string.Empty);
			}

			if(Errors == true)
			{
				return false;
			}
			

			// Save Record
			if(UpdateRecord() == true)
			{
				// Web Access Types
				Common.SaveCheckedListBox(ref clbDocumentWebAccess,"PressReleaseWebAccess","WebAccessTypeID","PressReleaseID",dataBinding.ID);
				// Related Articles
				Common.SaveCheckedListBox(ref clbDocumentRelatedArticles,"PressReleaseRelated","RelatedReleaseID","PressReleaseID",dataBinding.ID);
				// Related Products
				Common.SaveCheckedListBox(ref clbRelatedProducts,"PressReleaseRelatedProducts","ProductID","PressReleaseID",dataBinding.ID);
				// Local Security
				Common.SaveCheckedListBox(ref clbLocalSecurity, "PressReleaseUserTypes", "UserTypeID", "PressReleaseID", dataBinding.ID);

				return true;
			}
			return false;
		}
		#endregion

		#region Methods
    #region Designer
    /// <summary>
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {
      System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmPressRelationsEdit));
      this.tabs = new Caltanex.XPTabControl();
      this.pnlGeneral = new Caltanex.Panel();
      this.btnBrowseUploadFile = new Caltanex.HiButton();
      this.btnUploadImage = new Caltanex.HiButton();
      this.txtFileUpload = new Caltanex.TextBoxEx();
      this.label5 = new System.Windows.Forms.Label();
      this.clbDocumentWebAccess = new System.Windows.Forms.CheckedListBox();
      this.btnDocumentWAClearAll = new Caltanex.HiButton();
      this.lblWebAccess = new System.Windows.Forms.Label();
      this.btnDocumentWASelectAll = new Caltanex.HiButton();
      this.chkAddToWelcomeRotation = new Caltanex.CheckBoxXP();
      this.label3 = new System.Windows.Forms.Label();
      this.chkAddToPressReleaseRotation = new Caltanex.CheckBoxXP();
      this.chkAddToMemberServicesRotation = new Caltanex.CheckBoxXP();
      this.chkAddToEvolutionUserTodayPage = new Caltanex.CheckBoxXP();
      this.chkUnregisteredWebVisitors = new Caltanex.CheckBoxXP();
      this.clbDocumentRelatedArticles = new System.Windows.Forms.CheckedListBox();
      this.btnDocumentRAClearAll = new Caltanex.HiButton();
      this.label11 = new System.Windows.Forms.Label();
      this.btnDocumentRASelectAll = new Caltanex.HiButton();
      this.btnRPSelectAll = new Caltanex.HiButton();
      this.btnRPClearAll = new Caltanex.HiButton();
      this.clbRelatedProducts = new System.Windows.Forms.CheckedListBox();
      this.label7 = new System.Windows.Forms.Label();
      this.btnOpenPhoto = new Caltanex.HiButton();
      this.btnPhotoDelete = new Caltanex.HiButton();
      this.btnPhotoNew = new Caltanex.HiButton();
      this.picPhoto = new System.Windows.Forms.PictureBox();
      this.btnSecondaryCategoryNew = new Caltanex.HiButton();
      this.btnCategoryNew = new Caltanex.HiButton();
      this.dtArticleDate = new Caltanex.DateCombo();
      this.txtSubject = new Caltanex.TextBoxEx();
      this.label1 = new System.Windows.Forms.Label();
      this.cboPrimaryCategory = new Caltanex.ComboBoxEx();
      this.cboSecondaryCategory = new Caltanex.ComboBoxEx();
      this.label2 = new System.Windows.Forms.Label();
      this.clbLocalSecurity = new System.Windows.Forms.CheckedListBox();
      this.btnLocalSecurityClearAll = new Caltanex.HiButton();
      this.label8 = new System.Windows.Forms.Label();
      this.btnLocalSecuritySelectAll = new Caltanex.HiButton();
      this.pnlTeaser = new Caltanex.Panel();
      this.htmlShortRelease = new Evolution.User_Controls.HTMLSourceEditor();
      this.label4 = new System.Windows.Forms.Label();
      this.pnlFullRelease = new Caltanex.Panel();
      this.cboTemplate = new Caltanex.ComboBoxEx();
      this.btnLoadTemplate = new Caltanex.HiButton();
      this.htmlRelease = new Evolution.User_Controls.HTMLSourceEditor();
      this.label6 = new System.Windows.Forms.Label();
      this.btnLocalize = new Caltanex.HiButton();
      this.ofdUpload = new System.Windows.Forms.OpenFileDialog();
      this.tabs.SuspendLayout();
      this.pnlGeneral.SuspendLayout();
      this.pnlTeaser.SuspendLayout();
      this.pnlFullRelease.SuspendLayout();
      this.SuspendLayout();
      // 
      // btnHistory
      // 
      this.btnHistory.Location = new System.Drawing.Point(3, 498);
      this.btnHistory.Name = "btnHistory";
      this.balloonTooltip.SetToolTipText(this.btnHistory, "Brings up a window listing all of the historical changes that have been made to t" +
              "his item since it was created.");
      this.balloonTooltip.SetToolTipTitle(this.btnHistory, "History");
      this.btnHistory.Visible = false;
      // 
      // lblSeparator
      // 
      this.lblSeparator.Location = new System.Drawing.Point(-2, 493);
      this.lblSeparator.Name = "lblSeparator";
      this.lblSeparator.Size = new System.Drawing.Size(713, 1);
      // 
      // btnSave
      // 
      this.btnSave.Location = new System.Drawing.Point(539, 499);
      this.btnSave.Name = "btnSave";
      // 
      // btnPrint
      // 
      this.btnPrint.Location = new System.Drawing.Point(539, 499);
      this.btnPrint.Name = "btnPrint";
      // 
      // btnCancel
      // 
      this.btnCancel.Location = new System.Drawing.Point(615, 499);
      this.btnCancel.Name = "btnCancel";
      // 
      // btnClose
      // 
      this.btnClose.Location = new System.Drawing.Point(615, 499);
      this.btnClose.Name = "btnClose";
      // 
      // chkPrint
      // 
      this.chkPrint.Location = new System.Drawing.Point(485, 506);
      this.chkPrint.Name = "chkPrint";
      // 
      // dataBinding
      // 
      this.dataBinding.Table = "PressReleases";
      this.dataBinding.TimeStampField = "Modified";
      // 
      // tabs
      // 
      this.tabs.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.tabs.Controls.Add(this.pnlGeneral);
      this.tabs.Controls.Add(this.pnlTeaser);
      this.tabs.Controls.Add(this.pnlFullRelease);
      this.tabs.FixedTabSize = new System.Drawing.Size(48, 16);
      this.tabs.Location = new System.Drawing.Point(0, 0);
      this.tabs.Name = "tabs";
      this.tabs.SelectedTab = this.pnlGeneral;
      this.tabs.Size = new System.Drawing.Size(691, 495);
      this.tabs.TabIndex = 106;
      this.tabs.TabPages.AddRange(new Caltanex.Panel[] {
            this.pnlGeneral,
            this.pnlTeaser,
            this.pnlFullRelease});
      this.tabs.Text = "xpTabControl1";
      // 
      // pnlGeneral
      // 
      this.pnlGeneral.Controls.Add(this.btnBrowseUploadFile);
      this.pnlGeneral.Controls.Add(this.btnUploadImage);
      this.pnlGeneral.Controls.Add(this.txtFileUpload);
      this.pnlGeneral.Controls.Add(this.label5);
      this.pnlGeneral.Controls.Add(this.clbDocumentWebAccess);
      this.pnlGeneral.Controls.Add(this.btnDocumentWAClearAll);
      this.pnlGeneral.Controls.Add(this.lblWebAccess);
      this.pnlGeneral.Controls.Add(this.btnDocumentWASelectAll);
      this.pnlGeneral.Controls.Add(this.chkAddToWelcomeRotation);
      this.pnlGeneral.Controls.Add(this.label3);
      this.pnlGeneral.Controls.Add(this.chkAddToPressReleaseRotation);
      this.pnlGeneral.Controls.Add(this.chkAddToMemberServicesRotation);
      this.pnlGeneral.Controls.Add(this.chkAddToEvolutionUserTodayPage);
      this.pnlGeneral.Controls.Add(this.chkUnregisteredWebVisitors);
      this.pnlGeneral.Controls.Add(this.clbDocumentRelatedArticles);
      this.pnlGeneral.Controls.Add(this.btnDocumentRAClearAll);
      this.pnlGeneral.Controls.Add(this.label11);
      this.pnlGeneral.Controls.Add(this.btnDocumentRASelectAll);
      this.pnlGeneral.Controls.Add(this.btnRPSelectAll);
      this.pnlGeneral.Controls.Add(this.btnRPClearAll);
      this.pnlGeneral.Controls.Add(this.clbRelatedProducts);
      this.pnlGeneral.Controls.Add(this.label7);
      this.pnlGeneral.Controls.Add(this.btnOpenPhoto);
      this.pnlGeneral.Controls.Add(this.btnPhotoDelete);
      this.pnlGeneral.Controls.Add(this.btnPhotoNew);
      this.pnlGeneral.Controls.Add(this.picPhoto);
      this.pnlGeneral.Controls.Add(this.btnSecondaryCategoryNew);
      this.pnlGeneral.Controls.Add(this.btnCategoryNew);
      this.pnlGeneral.Controls.Add(this.dtArticleDate);
      this.pnlGeneral.Controls.Add(this.txtSubject);
      this.pnlGeneral.Controls.Add(this.label1);
      this.pnlGeneral.Controls.Add(this.cboPrimaryCategory);
      this.pnlGeneral.Controls.Add(this.cboSecondaryCategory);
      this.pnlGeneral.Controls.Add(this.label2);
      this.pnlGeneral.Controls.Add(this.clbLocalSecurity);
      this.pnlGeneral.Controls.Add(this.btnLocalSecurityClearAll);
      this.pnlGeneral.Controls.Add(this.label8);
      this.pnlGeneral.Controls.Add(this.btnLocalSecuritySelectAll);
      this.pnlGeneral.Location = new System.Drawing.Point(2, 18);
      this.pnlGeneral.Name = "pnlGeneral";
      this.pnlGeneral.Size = new System.Drawing.Size(687, 475);
      this.pnlGeneral.TabIndex = 0;
      this.pnlGeneral.Text = "General Settings";
      this.pnlGeneral.ThemeAware = true;
      // 
      // btnBrowseUploadFile
      // 
      this.btnBrowseUploadFile.Icon = ((System.Drawing.Icon)(resources.GetObject("btnBrowseUploadFile.Icon")));
      this.btnBrowseUploadFile.Location = new System.Drawing.Point(562, 440);
      this.btnBrowseUploadFile.Name = "btnBrowseUploadFile";
      this.btnBrowseUploadFile.Size = new System.Drawing.Size(24, 24);
      this.btnBrowseUploadFile.TabIndex = 411;
      // 
      // btnUploadImage
      // 
      this.btnUploadImage.DisabledIcon = ((System.Drawing.Icon)(resources.GetObject("btnUploadImage.DisabledIcon")));
      this.btnUploadImage.Enabled = false;
      this.btnUploadImage.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.btnUploadImage.Icon = ((System.Drawing.Icon)(resources.GetObject("btnUploadImage.Icon")));
      this.btnUploadImage.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.btnUploadImage.Location = new System.Drawing.Point(592, 433);
      this.btnUploadImage.Name = "btnUploadImage";
      this.btnUploadImage.Size = new System.Drawing.Size(90, 39);
      this.btnUploadImage.TabIndex = 412;
      this.btnUploadImage.Text = "Upload";
      this.btnUploadImage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // txtFileUpload
      // 
      this.txtFileUpload.BackColor = System.Drawing.Color.Gray;
      this.txtFileUpload.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.txtFileUpload.Caption = "Local Path";
      this.txtFileUpload.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
      this.txtFileUpload.Font = new System.Drawing.Font("Tahoma", 10F);
      this.txtFileUpload.ForeColor = System.Drawing.Color.White;
      this.txtFileUpload.Location = new System.Drawing.Point(94, 440);
      this.txtFileUpload.Name = "txtFileUpload";
      this.txtFileUpload.ReadOnly = true;
      this.txtFileUpload.Size = new System.Drawing.Size(466, 24);
      this.txtFileUpload.TabIndex = 410;
      this.txtFileUpload.Text = "";
      this.txtFileUpload.TextChanged += new System.EventHandler(this.txtFileUpload_TextChanged);
      // 
      // label5
      // 
      this.label5.AutoSize = true;
      this.label5.BackColor = System.Drawing.Color.Transparent;
      this.label5.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
      this.label5.Location = new System.Drawing.Point(0, 419);
      this.label5.Name = "label5";
      this.label5.Size = new System.Drawing.Size(98, 18);
      this.label5.TabIndex = 413;
      this.label5.Text = "Upload Images";
      // 
      // clbDocumentWebAccess
      // 
      this.clbDocumentWebAccess.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.clbDocumentWebAccess.CheckOnClick = true;
      this.clbDocumentWebAccess.IntegralHeight = false;
      this.clbDocumentWebAccess.Location = new System.Drawing.Point(299, 293);
      this.clbDocumentWebAccess.Name = "clbDocumentWebAccess";
      this.clbDocumentWebAccess.Size = new System.Drawing.Size(177, 95);
      this.clbDocumentWebAccess.TabIndex = 406;
      this.clbDocumentWebAccess.Tag = "true";
      this.clbDocumentWebAccess.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.ChangeEvent);
      // 
      // btnDocumentWAClearAll
      // 
      this.btnDocumentWAClearAll.Location = new System.Drawing.Point(297, 391);
      this.btnDocumentWAClearAll.Name = "btnDocumentWAClearAll";
      this.btnDocumentWAClearAll.Size = new System.Drawing.Size(82, 20);
      this.btnDocumentWAClearAll.TabIndex = 407;
      this.btnDocumentWAClearAll.Text = "Clear All";
      this.btnDocumentWAClearAll.Click += new System.EventHandler(this.btnDocumentWAClearAll_Click);
      // 
      // lblWebAccess
      // 
      this.lblWebAccess.AutoSize = true;
      this.lblWebAccess.BackColor = System.Drawing.Color.Transparent;
      this.lblWebAccess.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.lblWebAccess.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.lblWebAccess.Location = new System.Drawing.Point(297, 276);
      this.lblWebAccess.Name = "lblWebAccess";
      this.lblWebAccess.Size = new System.Drawing.Size(78, 18);
      this.lblWebAccess.TabIndex = 409;
      this.lblWebAccess.Text = "Web Access";
      this.lblWebAccess.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // btnDocumentWASelectAll
      // 
      this.btnDocumentWASelectAll.Location = new System.Drawing.Point(394, 391);
      this.btnDocumentWASelectAll.Name = "btnDocumentWASelectAll";
      this.btnDocumentWASelectAll.Size = new System.Drawing.Size(82, 20);
      this.btnDocumentWASelectAll.TabIndex = 408;
      this.btnDocumentWASelectAll.Text = "Select All";
      this.btnDocumentWASelectAll.Click += new System.EventHandler(this.btnDocumentWASelectAll_Click);
      // 
      // chkAddToWelcomeRotation
      // 
      this.chkAddToWelcomeRotation.BackColor = System.Drawing.Color.Transparent;
      this.dataBinding.SetControlProperty(this.chkAddToWelcomeRotation, "Checked");
      this.dataBinding.SetDataField(this.chkAddToWelcomeRotation, "AddToWelcomeRotation");
      this.chkAddToWelcomeRotation.Location = new System.Drawing.Point(26, 296);
      this.chkAddToWelcomeRotation.Name = "chkAddToWelcomeRotation";
      this.chkAddToWelcomeRotation.Size = new System.Drawing.Size(248, 21);
      this.chkAddToWelcomeRotation.TabIndex = 401;
      this.chkAddToWelcomeRotation.Text = "Add to Welcome Page Rotation";
      this.chkAddToWelcomeRotation.Click += new System.EventHandler(this.ChangeEvent);
      // 
      // label3
      // 
      this.label3.AutoSize = true;
      this.label3.BackColor = System.Drawing.Color.Transparent;
      this.label3.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
      this.label3.Location = new System.Drawing.Point(2, 276);
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size(55, 18);
      this.label3.TabIndex = 400;
      this.label3.Text = "Security";
      // 
      // chkAddToPressReleaseRotation
      // 
      this.chkAddToPressReleaseRotation.BackColor = System.Drawing.Color.Transparent;
      this.dataBinding.SetControlProperty(this.chkAddToPressReleaseRotation, "Checked");
      this.dataBinding.SetDataField(this.chkAddToPressReleaseRotation, "AddToPressRelationRotation");
      this.chkAddToPressReleaseRotation.Location = new System.Drawing.Point(26, 317);
      this.chkAddToPressReleaseRotation.Name = "chkAddToPressReleaseRotation";
      this.chkAddToPressReleaseRotation.Size = new System.Drawing.Size(248, 21);
      this.chkAddToPressReleaseRotation.TabIndex = 402;
      this.chkAddToPressReleaseRotation.Text = "Add to Press Relation Main Page Rotation";
      this.chkAddToPressReleaseRotation.Click += new System.EventHandler(this.ChangeEvent);
      // 
      // chkAddToMemberServicesRotation
      // 
      this.chkAddToMemberServicesRotation.BackColor = System.Drawing.Color.Transparent;
      this.dataBinding.SetControlProperty(this.chkAddToMemberServicesRotation, "Checked");
      this.dataBinding.SetDataField(this.chkAddToMemberServicesRotation, "AddToMemberServicesRotation");
      this.chkAddToMemberServicesRotation.Location = new System.Drawing.Point(26, 338);
      this.chkAddToMemberServicesRotation.Name = "chkAddToMemberServicesRotation";
      this.chkAddToMemberServicesRotation.Size = new System.Drawing.Size(248, 21);
      this.chkAddToMemberServicesRotation.TabIndex = 403;
      this.chkAddToMemberServicesRotation.Text = "Add to Member Services Main Page Rotation";
      this.chkAddToMemberServicesRotation.Click += new System.EventHandler(this.ChangeEvent);
      // 
      // chkAddToEvolutionUserTodayPage
      // 
      this.chkAddToEvolutionUserTodayPage.BackColor = System.Drawing.Color.Transparent;
      this.dataBinding.SetControlProperty(this.chkAddToEvolutionUserTodayPage, "Checked");
      this.dataBinding.SetDataField(this.chkAddToEvolutionUserTodayPage, "AddToEvolutionUserTodayPage");
      this.chkAddToEvolutionUserTodayPage.Location = new System.Drawing.Point(26, 359);
      this.chkAddToEvolutionUserTodayPage.Name = "chkAddToEvolutionUserTodayPage";
      this.chkAddToEvolutionUserTodayPage.Size = new System.Drawing.Size(248, 21);
      this.chkAddToEvolutionUserTodayPage.TabIndex = 404;
      this.chkAddToEvolutionUserTodayPage.Text = "Add to Evolution User\'s Today Page";
      this.chkAddToEvolutionUserTodayPage.Click += new System.EventHandler(this.ChangeEvent);
      // 
      // chkUnregisteredWebVisitors
      // 
      this.chkUnregisteredWebVisitors.BackColor = System.Drawing.Color.Transparent;
      this.dataBinding.SetControlProperty(this.chkUnregisteredWebVisitors, "Checked");
      this.dataBinding.SetDataField(this.chkUnregisteredWebVisitors, "AllowUnregisteredUsers");
      this.chkUnregisteredWebVisitors.Location = new System.Drawing.Point(26, 380);
      this.chkUnregisteredWebVisitors.Name = "chkUnregisteredWebVisitors";
      this.chkUnregisteredWebVisitors.Size = new System.Drawing.Size(248, 21);
      this.chkUnregisteredWebVisitors.TabIndex = 405;
      this.chkUnregisteredWebVisitors.Text = "Allow Viewable to Unregistered Web Visitors";
      this.chkUnregisteredWebVisitors.Click += new System.EventHandler(this.chkUnregisteredWebVisitors_CheckedChanged);
      // 
      // clbDocumentRelatedArticles
      // 
      this.clbDocumentRelatedArticles.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.clbDocumentRelatedArticles.CheckOnClick = true;
      this.clbDocumentRelatedArticles.IntegralHeight = false;
      this.clbDocumentRelatedArticles.Location = new System.Drawing.Point(176, 131);
      this.clbDocumentRelatedArticles.Name = "clbDocumentRelatedArticles";
      this.clbDocumentRelatedArticles.Size = new System.Drawing.Size(241, 110);
      this.clbDocumentRelatedArticles.TabIndex = 393;
      this.clbDocumentRelatedArticles.Tag = "true";
      this.clbDocumentRelatedArticles.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.ChangeEvent);
      // 
      // btnDocumentRAClearAll
      // 
      this.btnDocumentRAClearAll.Location = new System.Drawing.Point(174, 244);
      this.btnDocumentRAClearAll.Name = "btnDocumentRAClearAll";
      this.btnDocumentRAClearAll.Size = new System.Drawing.Size(82, 20);
      this.btnDocumentRAClearAll.TabIndex = 395;
      this.btnDocumentRAClearAll.Text = "Clear All";
      this.btnDocumentRAClearAll.Click += new System.EventHandler(this.btnDocumentRAClearAll_Click);
      // 
      // label11
      // 
      this.label11.AutoSize = true;
      this.label11.BackColor = System.Drawing.Color.Transparent;
      this.label11.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.label11.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.label11.Location = new System.Drawing.Point(174, 114);
      this.label11.Name = "label11";
      this.label11.Size = new System.Drawing.Size(102, 18);
      this.label11.TabIndex = 399;
      this.label11.Text = "Related Articles";
      this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // btnDocumentRASelectAll
      // 
      this.btnDocumentRASelectAll.Location = new System.Drawing.Point(335, 244);
      this.btnDocumentRASelectAll.Name = "btnDocumentRASelectAll";
      this.btnDocumentRASelectAll.Size = new System.Drawing.Size(82, 20);
      this.btnDocumentRASelectAll.TabIndex = 397;
      this.btnDocumentRASelectAll.Text = "Select All";
      this.btnDocumentRASelectAll.Click += new System.EventHandler(this.btnDocumentRASelectAll_Click);
      // 
      // btnRPSelectAll
      // 
      this.btnRPSelectAll.Location = new System.Drawing.Point(601, 244);
      this.btnRPSelectAll.Name = "btnRPSelectAll";
      this.btnRPSelectAll.Size = new System.Drawing.Size(82, 20);
      this.btnRPSelectAll.TabIndex = 396;
      this.btnRPSelectAll.Text = "Select All";
      this.btnRPSelectAll.Click += new System.EventHandler(this.btnRPSelectAll_Click);
      // 
      // btnRPClearAll
      // 
      this.btnRPClearAll.Location = new System.Drawing.Point(439, 244);
      this.btnRPClearAll.Name = "btnRPClearAll";
      this.btnRPClearAll.Size = new System.Drawing.Size(82, 20);
      this.btnRPClearAll.TabIndex = 394;
      this.btnRPClearAll.Text = "Clear All";
      this.btnRPClearAll.Click += new System.EventHandler(this.btnRPClearAll_Click);
      // 
      // clbRelatedProducts
      // 
      this.clbRelatedProducts.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.clbRelatedProducts.CheckOnClick = true;
      this.clbRelatedProducts.IntegralHeight = false;
      this.clbRelatedProducts.Location = new System.Drawing.Point(443, 131);
      this.clbRelatedProducts.Name = "clbRelatedProducts";
      this.clbRelatedProducts.Size = new System.Drawing.Size(241, 110);
      this.clbRelatedProducts.TabIndex = 392;
      this.clbRelatedProducts.Tag = "true";
      this.clbRelatedProducts.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.ChangeEvent);
      // 
      // label7
      // 
      this.label7.AutoSize = true;
      this.label7.BackColor = System.Drawing.Color.Transparent;
      this.label7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.label7.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.label7.Location = new System.Drawing.Point(439, 114);
      this.label7.Name = "label7";
      this.label7.Size = new System.Drawing.Size(111, 18);
      this.label7.TabIndex = 398;
      this.label7.Text = "Related Products";
      this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // btnOpenPhoto
      // 
      this.btnOpenPhoto.Location = new System.Drawing.Point(62, 244);
      this.btnOpenPhoto.Name = "btnOpenPhoto";
      this.btnOpenPhoto.Size = new System.Drawing.Size(28, 28);
      this.btnOpenPhoto.TabIndex = 388;
      this.btnOpenPhoto.Tag = "Open24";
      this.btnOpenPhoto.Click += new System.EventHandler(this.btnOpenPhoto_Click);
      // 
      // btnPhotoDelete
      // 
      this.btnPhotoDelete.Location = new System.Drawing.Point(126, 244);
      this.btnPhotoDelete.Name = "btnPhotoDelete";
      this.btnPhotoDelete.Size = new System.Drawing.Size(28, 28);
      this.btnPhotoDelete.TabIndex = 390;
      this.btnPhotoDelete.Tag = "Delete24";
      this.btnPhotoDelete.Click += new System.EventHandler(this.btnPhotoDelete_Click);
      // 
      // btnPhotoNew
      // 
      this.btnPhotoNew.BackColor = System.Drawing.SystemColors.Control;
      this.btnPhotoNew.Location = new System.Drawing.Point(93, 244);
      this.btnPhotoNew.Name = "btnPhotoNew";
      this.btnPhotoNew.Size = new System.Drawing.Size(28, 28);
      this.btnPhotoNew.TabIndex = 389;
      this.btnPhotoNew.Tag = "ScanCapture24";
      this.btnPhotoNew.Click += new System.EventHandler(this.btnPhotoNew_Click);
      // 
      // picPhoto
      // 
      this.picPhoto.BackColor = System.Drawing.Color.White;
      this.picPhoto.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.picPhoto.Location = new System.Drawing.Point(5, 131);
      this.picPhoto.Name = "picPhoto";
      this.picPhoto.Size = new System.Drawing.Size(149, 110);
      this.picPhoto.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
      this.picPhoto.TabIndex = 391;
      this.picPhoto.TabStop = false;
      // 
      // btnSecondaryCategoryNew
      // 
      this.btnSecondaryCategoryNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.btnSecondaryCategoryNew.Location = new System.Drawing.Point(314, 79);
      this.btnSecondaryCategoryNew.Name = "btnSecondaryCategoryNew";
      this.btnSecondaryCategoryNew.Size = new System.Drawing.Size(24, 24);
      this.btnSecondaryCategoryNew.TabIndex = 16;
      this.btnSecondaryCategoryNew.Tag = "Plus16";
      this.btnSecondaryCategoryNew.Click += new System.EventHandler(this.btnSecondaryCategoryNew_Click);
      // 
      // btnCategoryNew
      // 
      this.btnCategoryNew.Location = new System.Drawing.Point(314, 53);
      this.btnCategoryNew.Name = "btnCategoryNew";
      this.btnCategoryNew.Size = new System.Drawing.Size(24, 24);
      this.btnCategoryNew.TabIndex = 14;
      this.btnCategoryNew.Tag = "Plus16";
      this.btnCategoryNew.Click += new System.EventHandler(this.btnCategoryNew_Click);
      // 
      // dtArticleDate
      // 
      this.dtArticleDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.dtArticleDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.dtArticleDate.CalendarFont = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.dtArticleDate.Caption = "Publish Date";
      this.dtArticleDate.CaptionFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Underline);
      this.dataBinding.SetControlProperty(this.dtArticleDate, "Value");
      this.dataBinding.SetDataField(this.dtArticleDate, "Date");
      this.dtArticleDate.Date = new System.DateTime(((long)(0)));
      this.dtArticleDate.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.dtArticleDate.FormatString = "MMM/d/yyyy";
      this.dtArticleDate.Location = new System.Drawing.Point(563, 53);
      this.dtArticleDate.Name = "dtArticleDate";
      this.dtArticleDate.Size = new System.Drawing.Size(116, 24);
      this.dtArticleDate.TabIndex = 12;
      this.balloonTooltip.SetToolTipText(this.dtArticleDate, "The Date that the article will be published on the web.");
      this.balloonTooltip.SetToolTipTitle(this.dtArticleDate, "Publish Date");
      this.dtArticleDate.CloseUp += new System.EventHandler(this.ChangeEvent);
      // 
      // txtSubject
      // 
      this.txtSubject.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.txtSubject.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.txtSubject.Caption = "Subject";
      this.txtSubject.CaptionFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Underline);
      this.dataBinding.SetControlProperty(this.txtSubject, "Text");
      this.dataBinding.SetDataField(this.txtSubject, "Subject");
      this.txtSubject.Font = new System.Drawing.Font("Tahoma", 10F);
      this.txtSubject.Location = new System.Drawing.Point(108, 27);
      this.txtSubject.Name = "txtSubject";
      this.txtSubject.Size = new System.Drawing.Size(572, 24);
      this.txtSubject.TabIndex = 8;
      this.txtSubject.Text = "";
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.BackColor = System.Drawing.Color.Transparent;
      this.label1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
      this.label1.Location = new System.Drawing.Point(14, 7);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(206, 18);
      this.label1.TabIndex = 9;
      this.label1.Text = "Categorization and Organization";
      // 
      // cboPrimaryCategory
      // 
      this.cboPrimaryCategory.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.cboPrimaryCategory.Caption = "Primary Category";
      this.cboPrimaryCategory.CaptionFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Underline);
      this.dataBinding.SetControlProperty(this.cboPrimaryCategory, "Value");
      this.dataBinding.SetDataField(this.cboPrimaryCategory, "PrimaryCategoryID");
      this.cboPrimaryCategory.DisplayMember = "Name";
      this.cboPrimaryCategory.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.cboPrimaryCategory.Location = new System.Drawing.Point(108, 53);
      this.cboPrimaryCategory.Name = "cboPrimaryCategory";
      this.cboPrimaryCategory.NullValue = ((object)(resources.GetObject("cboPrimaryCategory.NullValue")));
      this.cboPrimaryCategory.SelectedItem = null;
      this.cboPrimaryCategory.Size = new System.Drawing.Size(204, 24);
      this.cboPrimaryCategory.TabIndex = 13;
      this.cboPrimaryCategory.ValueDataType = Caltanex.ValueDataTypes.Guid;
      this.cboPrimaryCategory.ValueMember = "ID";
      this.cboPrimaryCategory.ValueChanged += new System.EventHandler(this.cboPrimaryCategory_ValueChanged);
      this.cboPrimaryCategory.CloseUp += new System.EventHandler(this.ChangeEvent);
      // 
      // cboSecondaryCategory
      // 
      this.cboSecondaryCategory.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.cboSecondaryCategory.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.cboSecondaryCategory.Caption = "Secondary Category";
      this.cboSecondaryCategory.CaptionFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Underline);
      this.dataBinding.SetControlProperty(this.cboSecondaryCategory, "Value");
      this.dataBinding.SetDataField(this.cboSecondaryCategory, "SecondaryCategoryID");
      this.cboSecondaryCategory.DisplayMember = "Name";
      this.cboSecondaryCategory.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.cboSecondaryCategory.Location = new System.Drawing.Point(108, 79);
      this.cboSecondaryCategory.Name = "cboSecondaryCategory";
      this.cboSecondaryCategory.NullValue = ((object)(resources.GetObject("cboSecondaryCategory.NullValue")));
      this.cboSecondaryCategory.SelectedItem = null;
      this.cboSecondaryCategory.Size = new System.Drawing.Size(204, 24);
      this.cboSecondaryCategory.TabIndex = 15;
      this.cboSecondaryCategory.ValueDataType = Caltanex.ValueDataTypes.Guid;
      this.cboSecondaryCategory.ValueMember = "ID";
      this.cboSecondaryCategory.CloseUp += new System.EventHandler(this.ChangeEvent);
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.BackColor = System.Drawing.Color.Transparent;
      this.label2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
      this.label2.Location = new System.Drawing.Point(5, 114);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(101, 18);
      this.label2.TabIndex = 9;
      this.label2.Text = "Header Graphic";
      // 
      // clbLocalSecurity
      // 
      this.clbLocalSecurity.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.clbLocalSecurity.CheckOnClick = true;
      this.clbLocalSecurity.IntegralHeight = false;
      this.clbLocalSecurity.Location = new System.Drawing.Point(493, 293);
      this.clbLocalSecurity.Name = "clbLocalSecurity";
      this.clbLocalSecurity.Size = new System.Drawing.Size(177, 95);
      this.clbLocalSecurity.TabIndex = 406;
      this.clbLocalSecurity.Tag = "true";
      this.clbLocalSecurity.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.clbLocalSecurity_ItemCheck);
      // 
      // btnLocalSecurityClearAll
      // 
      this.btnLocalSecurityClearAll.Location = new System.Drawing.Point(490, 391);
      this.btnLocalSecurityClearAll.Name = "btnLocalSecurityClearAll";
      this.btnLocalSecurityClearAll.Size = new System.Drawing.Size(82, 20);
      this.btnLocalSecurityClearAll.TabIndex = 407;
      this.btnLocalSecurityClearAll.Text = "Clear All";
      this.btnLocalSecurityClearAll.Click += new System.EventHandler(this.btnLocalSecurityClearAll_Click);
      // 
      // label8
      // 
      this.label8.AutoSize = true;
      this.label8.BackColor = System.Drawing.Color.Transparent;
      this.label8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.label8.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.label8.Location = new System.Drawing.Point(490, 276);
      this.label8.Name = "label8";
      this.label8.Size = new System.Drawing.Size(91, 18);
      this.label8.TabIndex = 409;
      this.label8.Text = "Local Security";
      this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // btnLocalSecuritySelectAll
      // 
      this.btnLocalSecuritySelectAll.Location = new System.Drawing.Point(587, 391);
      this.btnLocalSecuritySelectAll.Name = "btnLocalSecuritySelectAll";
      this.btnLocalSecuritySelectAll.Size = new System.Drawing.Size(82, 20);
      this.btnLocalSecuritySelectAll.TabIndex = 408;
      this.btnLocalSecuritySelectAll.Text = "Select All";
      this.btnLocalSecuritySelectAll.Click += new System.EventHandler(this.btnLocalSecuritySelectAll_Click);
      // 
      // pnlTeaser
      // 
      this.pnlTeaser.Controls.Add(this.htmlShortRelease);
      this.pnlTeaser.Controls.Add(this.label4);
      this.pnlTeaser.Location = new System.Drawing.Point(2, 18);
      this.pnlTeaser.Name = "pnlTeaser";
      this.pnlTeaser.Size = new System.Drawing.Size(687, 475);
      this.pnlTeaser.TabIndex = 1;
      this.pnlTeaser.Text = "Teaser";
      this.pnlTeaser.ThemeAware = true;
      // 
      // htmlShortRelease
      // 
      this.htmlShortRelease.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.htmlShortRelease.Body = "";
      this.dataBinding.SetControlProperty(this.htmlShortRelease, "Body");
      this.dataBinding.SetDataField(this.htmlShortRelease, "ShortRelease");
      this.htmlShortRelease.HTML = @"<!DOCTYPE HTML PUBLIC ""-//W3C//DTD HTML 4.0 Transitional//EN"">
<HTML><HEAD>
<META http-equiv=Content-Type content=""text/html; charset=unicode"">
<META content=""MSHTML 6.00.2900.2149"" name=GENERATOR></HEAD>
<BODY></BODY></HTML>
";
      this.htmlShortRelease.Location = new System.Drawing.Point(2, 27);
      this.htmlShortRelease.Name = "htmlShortRelease";
      this.htmlShortRelease.Size = new System.Drawing.Size(683, 446);
      this.htmlShortRelease.TabIndex = 314;
      this.htmlShortRelease.UserChanged += new System.EventHandler(this.ChangeEvent);
      // 
      // label4
      // 
      this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.label4.BackColor = System.Drawing.Color.Transparent;
      this.label4.Location = new System.Drawing.Point(0, 0);
      this.label4.Name = "label4";
      this.label4.Size = new System.Drawing.Size(683, 28);
      this.label4.TabIndex = 313;
      this.label4.Text = "Note: All images are stored in the following directory:  <web site>/Press/Images." +
          " To add an image to a release preface the image with that path.";
      // 
      // pnlFullRelease
      // 
      this.pnlFullRelease.Controls.Add(this.cboTemplate);
      this.pnlFullRelease.Controls.Add(this.btnLoadTemplate);
      this.pnlFullRelease.Controls.Add(this.htmlRelease);
      this.pnlFullRelease.Controls.Add(this.label6);
      this.pnlFullRelease.Location = new System.Drawing.Point(2, 18);
      this.pnlFullRelease.Name = "pnlFullRelease";
      this.pnlFullRelease.Size = new System.Drawing.Size(687, 475);
      this.pnlFullRelease.TabIndex = 2;
      this.pnlFullRelease.Text = "Full Press Release";
      this.pnlFullRelease.ThemeAware = true;
      // 
      // cboTemplate
      // 
      this.cboTemplate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.cboTemplate.Caption = "Template";
      this.cboTemplate.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
      this.cboTemplate.DisplayMember = "Name";
      this.cboTemplate.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.cboTemplate.Location = new System.Drawing.Point(193, 3);
      this.cboTemplate.Name = "cboTemplate";
      this.cboTemplate.NullValue = ((object)(resources.GetObject("cboTemplate.NullValue")));
      this.cboTemplate.SelectedItem = null;
      this.cboTemplate.Size = new System.Drawing.Size(262, 24);
      this.cboTemplate.TabIndex = 316;
      this.cboTemplate.ValueDataType = Caltanex.ValueDataTypes.Guid;
      this.cboTemplate.ValueMember = "ID";
      // 
      // btnLoadTemplate
      // 
      this.btnLoadTemplate.Icon = ((System.Drawing.Icon)(resources.GetObject("btnLoadTemplate.Icon")));
      this.btnLoadTemplate.Location = new System.Drawing.Point(460, 3);
      this.btnLoadTemplate.Name = "btnLoadTemplate";
      this.btnLoadTemplate.Size = new System.Drawing.Size(24, 24);
      this.btnLoadTemplate.TabIndex = 317;
      this.btnLoadTemplate.Click += new System.EventHandler(this.btnLoadTemplate_Click);
      // 
      // htmlRelease
      // 
      this.htmlRelease.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.htmlRelease.Body = "";
      this.dataBinding.SetControlProperty(this.htmlRelease, "Body");
      this.dataBinding.SetDataField(this.htmlRelease, "Release");
      this.htmlRelease.HTML = @"<!DOCTYPE HTML PUBLIC ""-//W3C//DTD HTML 4.0 Transitional//EN"">
<HTML><HEAD>
<META http-equiv=Content-Type content=""text/html; charset=unicode"">
<META content=""MSHTML 6.00.2900.2149"" name=GENERATOR></HEAD>
<BODY></BODY></HTML>
";
      this.htmlRelease.Location = new System.Drawing.Point(2, 58);
      this.htmlRelease.Name = "htmlRelease";
      this.htmlRelease.Size = new System.Drawing.Size(683, 414);
      this.htmlRelease.TabIndex = 315;
      this.htmlRelease.UserChanged += new System.EventHandler(this.ChangeEvent);
      // 
      // label6
      // 
      this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.label6.BackColor = System.Drawing.Color.Transparent;
      this.label6.Location = new System.Drawing.Point(0, 32);
      this.label6.Name = "label6";
      this.label6.Size = new System.Drawing.Size(683, 28);
      this.label6.TabIndex = 312;
      this.label6.Text = "Note: All images are stored in the following directory:  <web site>/Press/Images." +
          " To add an image to a release preface the image with that path.";
      // 
      // btnLocalize
      // 
      this.btnLocalize.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.btnLocalize.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.btnLocalize.Location = new System.Drawing.Point(3, 498);
      this.btnLocalize.Name = "btnLocalize";
      this.btnLocalize.Size = new System.Drawing.Size(124, 39);
      this.btnLocalize.TabIndex = 313;
      this.btnLocalize.Tag = "Internationalize32";
      this.btnLocalize.Text = "Internationalize";
      this.btnLocalize.Click += new System.EventHandler(this.btnLocalize_Click);
      // 
      // ofdUpload
      // 
      this.ofdUpload.DefaultExt = "*.jpg";
      this.ofdUpload.Filter = "All Image Files (*.jpg, *.gif, *.png)|*.jpg;*.gif;*.png|JPEGs (*.jpg)|*.jpg|GIFs (" +
          "*.gif)|*.gif|PNGs (*.png)|*.png|All Files (*.*)|*.*";
      this.ofdUpload.RestoreDirectory = true;
      // 
      // frmPressRelationsEdit
      // 
      this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
      this.ClientSize = new System.Drawing.Size(691, 540);
      this.Controls.Add(this.btnLocalize);
      this.Controls.Add(this.tabs);
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.Name = "frmPressRelationsEdit";
      this.Text = "Add/Edit Press Release";
      this.Controls.SetChildIndex(this.chkPrint, 0);
      this.Controls.SetChildIndex(this.lblSeparator, 0);
      this.Controls.SetChildIndex(this.btnSave, 0);
      this.Controls.SetChildIndex(this.btnPrint, 0);
      this.Controls.SetChildIndex(this.btnCancel, 0);
      this.Controls.SetChildIndex(this.btnClose, 0);
      this.Controls.SetChildIndex(this.btnHistory, 0);
      this.Controls.SetChildIndex(this.tabs, 0);
      this.Controls.SetChildIndex(this.btnLocalize, 0);
      this.tabs.ResumeLayout(false);
      this.pnlGeneral.ResumeLayout(false);
      this.pnlTeaser.ResumeLayout(false);
      this.pnlFullRelease.ResumeLayout(false);
      this.ResumeLayout(false);

    }
    #endregion

    /// <summary>
    /// Wired to the checkbox's Click. Keeps the web access controls enabled only while unregistered
    /// viewing is off, then reports a change.
    /// </summary>
    private void chkUnregisteredWebVisitors_CheckedChanged(object sender, System.EventArgs e)
		{
			clbDocumentWebAccess.Enabled = !chkUnregisteredWebVisitors.Checked;
			lblWebAccess.Enabled = !chkUnregisteredWebVisitors.Checked;
			btnDocumentWAClearAll.Enabled = !chkUnregisteredWebVisitors.Checked;
			btnDocumentWASelectAll.Enabled = !chkUnregisteredWebVisitors.Checked;

			// Change Event
			Change();
		}

		private void btnRPSelectAll_Click(object sender, System.EventArgs e)
		{
			Common.SelectCombo(ref clbRelatedProducts);
		}

		private void btnRPClearAll_Click(object sender, System.EventArgs e)
		{
			Common.ClearCombo(ref clbRelatedProducts);
		}

		private void btnDocumentRAClearAll_Click(object sender, System.EventArgs e)
		{
			Common.ClearCombo(ref clbDocumentRelatedArticles);

			// Change Event
			Change();
		}

		private void btnDocumentRASelectAll_Click(object sender, System.EventArgs e)
		{
			Common.SelectCombo(ref clbDocumentRelatedArticles);

			// Change Event
			Change();
		}

		private void btnDocumentWASelectAll_Click(object sender, System.EventArgs e)
		{
			Common.SelectCombo(ref clbDocumentWebAccess);

			// Change Event
			Change();
		}

		private void btnDocumentWAClearAll_Click(object sender, System.EventArgs e)
		{
			Common.ClearCombo(ref clbDocumentWebAccess);

			// Change Event
			Change();
		}

		/// <summary>
		/// Handler for ItemCheck on the related articles, web access and related products lists. It
		/// reports a change only when the form is not filling lists.
		/// </summary>
		private void ChangeEvent(object sender, System.Windows.Forms.ItemCheckEventArgs e)
		{
			if(Filling == false)
			{
				// Change Event
				Change();
			}
		}

		/// <summary>
		/// The Upload button is enabled only while the read-only path box holds non-blank text.
		/// </summary>
		private void txtFileUpload_TextChanged(object sender, System.EventArgs e)
		{
			btnUploadImage.Enabled = txtFileUpload.Text.Trim().Length > 0;
		}

		/// <summary>
		/// Lets the user pick a picture file and converts it within the ReleaseImageMaxWidth and
		/// ReleaseImageMaxHeight limits read from the user's Companies row. The bytes are stored in
		/// the Photo field, and the preview is rebuilt from those stored bytes rather than from the
		/// file. Cancelling the dialog changes nothing.
		/// </summary>
		private void btnOpenPhoto_Click(object sender, System.EventArgs e)
		{
			System.Windows.Forms.OpenFileDialog	Browse;
			Browse = new System.Windows.Forms.OpenFileDialog();
			Browse.Title="Please Find the Picture You wish to Use";
			Browse.Filter = "All Picture Files (*.jpg, *.bmp, *.gif)|*.jpg;*.bmp;*.gif";
			Browse.CheckFileExists = true;
			Browse.CheckPathExists = true;
			Browse.Multiselect = false;
			Browse.ValidateNames = true;
			if(Browse.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				// Convert File
				dataBinding.SetField("Photo",Common.ConvertImageToByte(Browse.FileName,false,Caltanex.ConvertEx.ToInt(SQLUtils.Value("Companies","ReleaseImageMaxWidth",User.CompanyID)),Caltanex.ConvertEx.ToInt(SQLUtils.Value("Companies","ReleaseImageMaxHeight",User.CompanyID))));
				picPhoto.Image = Common.ReturnImageFromByte((byte[])dataBinding.GetField("Photo"));
		
				// Change Event
				Change();
			}
		}

		/// <summary>
		/// Same flow for an acquired image. ReturnTempWIAFile returning null exits before anything
		/// changes, and the conversion is called with true here where the picked-file path passes
		/// false. A failure while building the preview is swallowed, so the Photo field stays set
		/// and the change is still reported.
		/// </summary>
		private void btnPhotoNew_Click(object sender, System.EventArgs e)
		{
			string FileName = clsEvolution.ReturnTempWIAFile();

			if(FileName == null)
			{
				return;
			}

			// Save to Dataset
			dataBinding.SetField("Photo",Common.ConvertImageToByte(FileName,true,Caltanex.ConvertEx.ToInt(SQLUtils.Value("Companies","ReleaseImageMaxWidth",User.CompanyID)),Caltanex.ConvertEx.ToInt(SQLUtils.Value("Companies","ReleaseImageMaxHeight",User.CompanyID))));
			try
			{
				// Load Image
				picPhoto.Image = Common.ReturnImageFromByte((byte[])dataBinding.GetField("Photo"));
			}
			catch
			{}

			// Change Event
			Change();
		}

		/// <summary>
		/// Writes DBNull to the Photo field, which the edit constructor treats as no photo on the
		/// next load.
		/// </summary>
		private void btnPhotoDelete_Click(object sender, System.EventArgs e)
		{
			// Remove Photo
			dataBinding["Photo"] = System.DBNull.Value;

			// Clear Form
			picPhoto.Image = null;

			// Change Event
			Change();
		}

		/// <summary>
		/// Opens the category options window modally, then reloads the top-level categories. The
		/// secondary list is refilled with children of the current primary only when a primary is
		/// still chosen.
		/// </summary>
		private void btnCategoryNew_Click(object sender, System.EventArgs e)
		{
			// View Categories
			frmOptions	NewControl = new frmOptions("Press Releases\\Categories");
			NewControl.ShowDialog();

			// Refill List
			Common.FillDropDownList(ref cboPrimaryCategory,"Categories","ID","Name","CategoryType = 20 AND ParentCategoryID IS NULL");

			// Refill Sub List
			if(cboPrimaryCategory.IsNull == false)
			{
				Common.FillDropDownList(ref cboSecondaryCategory,"Categories","ID","Name","CategoryType = 20 AND ParentCategoryID = '" + cboPrimaryCategory.Value.ToString() + "'");
			}
		}

		/// <summary>
		/// Secondary categories are those whose ParentCategoryID equals the chosen primary's ID.
		/// With no primary, the secondary value is reset to DBNull and its combo and new button are
		/// disabled, so no secondary stays attached to a cleared primary.
		/// </summary>
		private void cboPrimaryCategory_ValueChanged(object sender, System.EventArgs e)
		{
			if(cboPrimaryCategory.IsNull == false)
			{
				// Refill Sub List
				Common.FillDropDownList(ref cboSecondaryCategory,"Categories","ID","Name","CategoryType = 20 AND ParentCategoryID = '" + cboPrimaryCategory.Value.ToString() + "'");

				// Enable Menus
				cboSecondaryCategory.Enabled = true;
				btnSecondaryCategoryNew.Enabled = true;
			}
			else
			{
				// Disable Menus
				cboSecondaryCategory.Value = System.DBNull.Value;
				cboSecondaryCategory.Enabled = false;
				btnSecondaryCategoryNew.Enabled = false;
			}
		}

		/// <summary>
		/// Does nothing without a primary category. Otherwise it opens the options window at the
		/// path under the selected primary item's Value, then reloads that primary's secondary
		/// list.
		/// </summary>
		private void btnSecondaryCategoryNew_Click(object sender, System.EventArgs e)
		{
			// Check Selection
			if(cboPrimaryCategory.IsNull == true)
			{
				return;
			}

			frmOptions	NewControl = null;
				
			// View Sub Categories
			NewControl = new frmOptions("Press Releases\\Categories\\" + cboPrimaryCategory.SelectedItem.Value);
			NewControl.ShowDialog();
				
			// Load Lists
			Common.FillDropDownList(ref cboSecondaryCategory,"Categories","ID","Name","CategoryType = 20 AND ParentCategoryID = '" + cboPrimaryCategory.Value.ToString() + "'");
		}

		/// <summary>
		/// ValidateRecord saves first, so the translation window gets the ID of a stored row; for a
		/// new record this is the ID taken in the parameterless constructor. The window shares this
		/// form's MDI parent and opens modeless.
		/// </summary>
		private void btnLocalize_Click(object sender, System.EventArgs e)
		{
			// The record is validated and saved before it can be localized.
			if(ValidateRecord() == false)
			{
				return;
			}

			// Load Internationalization Window
			frmPressReleaseInternationalization NewForm = new frmPressReleaseInternationalization(ID);
			NewForm.MdiParent = MdiParent;
			NewForm.Show();
		}

		/// <summary>
		/// Replaces the full release HTML with the chosen template's Template column. With no
		/// template selected, nothing changes.
		/// </summary>
		private void btnLoadTemplate_Click(object sender, System.EventArgs e)
		{
			// Check Selection
			if(cboTemplate.IsNull == false)
			{
				htmlRelease.HTML = SQLUtils.StringValue("PressReleaseTemplates","Template",cboTemplate.Value);

				// Change Event
				Change();
			}
		}

		private void btnLocalSecurityClearAll_Click(object sender, System.EventArgs e)
		{
			Common.ClearCombo(ref clbLocalSecurity);

			// Change Event
			Change();
		}

		private void btnLocalSecuritySelectAll_Click(object sender, System.EventArgs e)
		{
			Common.SelectCombo(ref clbLocalSecurity);

			// Change Event
			Change();
		}

		/// <summary>
		/// Same filtering as ChangeEvent for the local security list, so setting its checks while
		/// loading is not reported as a change.
		/// </summary>
		private void clbLocalSecurity_ItemCheck(object sender, System.Windows.Forms.ItemCheckEventArgs e)
		{
			if(Filling == false)
			{
				// Change Event
				Change();
			}
		}
		#endregion
	}
}
