/*
 * A dialog that adds a document to a parent record in one of three ways: creating a new file of a
 * chosen type (optionally from a template), importing a file from disk, or linking to a document
 * picked through a search combo. The constructor loads categories, templates and web access types
 * from the database, and hides the link option unless the location is Document. Each mode radio
 * button enables only its own group box. ValidateRecord checks the chosen mode's fields, gets the
 * new ID from DocumentManagement, then stores one web access row per checked type.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Caltanex;
using Evolution;
using Evolution.Windows;


namespace Evolution
{
    /// <summary>
    /// Dialog that derives from the shared default dialog and reports success through its inherited
    /// ID and ValidateRecord override.
    /// </summary>
    public class frmAddDocument : Evolution.Windows.frmDefaultDialog
    {
        // Declare Variables
        private Guid ParentID = Guid.Empty;
        /// <summary>
        /// Passed to the create and import calls, and decides in the constructor whether the link
        /// option is shown.
        /// </summary>
        private DocumentLocations DocumentLocation;
        private System.Windows.Forms.RadioButton optDocNew;
        private Caltanex.GroupBoxXP gbNew;
        private System.Windows.Forms.RadioButton optDocExisting;
        private Caltanex.GroupBoxXP gbExisting;
        private Caltanex.HiButton btnOpenFile;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.Label lblExtention;
        private System.Windows.Forms.Label label1;
        private Caltanex.ComboBoxEx cboCategory;
        private Caltanex.TextBoxEx txtDescription;
        private Caltanex.TextBoxEx txtExistingDocument;
        private Caltanex.TextBoxEx txtDocumentName;
        private Caltanex.ComboBoxEx cboTemplates;
        private System.Windows.Forms.RadioButton optWord;
        private System.Windows.Forms.RadioButton optExcel;
        private System.Windows.Forms.RadioButton optPowerpoint;
        private System.Windows.Forms.RadioButton optProject;
        private System.Windows.Forms.RadioButton optVisio;
        private System.Windows.Forms.RadioButton optAccess;
        private System.Windows.Forms.RadioButton optText;
        
        private System.Windows.Forms.CheckedListBox clbWebAccessTypes;
        private System.Windows.Forms.Label label3;
        private Caltanex.HiButton btnCategoryNew;
        private System.Windows.Forms.RadioButton optDocLink;
        private Caltanex.GroupBoxXP gbLink;

        private Caltanex.SearchCombo cboDocuments;
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// ID starts as Guid.Empty, so ValidateRecord's final check fails unless one of the
        /// DocumentManagement calls sets it.
        /// </summary>
        public frmAddDocument(Guid ParentID, DocumentLocations Location, bool AllowChangeWebAccess) : base(InitialStates.AllCollapsed, false, false)
        {
            InitializeComponent();

            this.ID = Guid.Empty;
            this.ParentID = ParentID;
            this.DocumentLocation = Location;

            // Fill Combos
            Common.FillDropDownList(ref this.cboCategory, "Categories", "ID", "Name", "CategoryType = 14");
            // Templates are Documents rows with DocumentType = 1. opt_CheckedChanged reloads the
            // same list whenever the type changes.
            Common.FillDropDownList(ref cboTemplates, "Documents", "ID", "FileName", "DocumentType = 1");

            // Fill Web Access Types
            Common.FillCheckedListBox(ref this.clbWebAccessTypes, "SELECT ID, Name FROM WebAccessTypes ORDER BY Name", "ID", "Name", CheckState.Unchecked);
            // Every item is filled unchecked, so a disabled list gives the save loop nothing to
            // insert unless items are checked elsewhere.
            this.clbWebAccessTypes.Enabled = AllowChangeWebAccess;
            this.cboDocuments.DropDownControl = new frmSearchDocuments();

            // Outside the Document location the link mode is removed and the form shrinks by the
            // group's height, 60 pixels as designed. The bottom-anchored category, description and
            // web access controls move up with the bottom edge.
            if (Location != DocumentLocations.Document)
            {
                this.optDocLink.Visible = false;
                this.gbLink.Visible = false;
                this.Height -= this.gbLink.Height;
            }
        }

        // Clean Up Any Resources Being Used
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Validates and saves in one pass. Errors are shown through errorProvider, and false is
        /// returned before anything is written if a required field is missing.
        /// </summary>
        protected override bool ValidateRecord()
        {
            int i;
            bool blnStop = false;
            byte FileType = 0;
            string FileExtension = string.Empty;
            Guid CategoryID;
            
            // The three mode branches are exclusive. If none is checked, no document is created,
            // ID stays empty, and the method returns false after the web access loop.
            if (this.optDocNew.Checked)
            {
                if (this.txtDocumentName.Text == "")
                {
                    errorProvider.SetError(this.txtDocumentName, "You must enter a valid Name for the document.");
                    blnStop = true;
                }
                else
                {
                    errorProvider.SetError(this.txtDocumentName, "");
                }
                if (this.cboCategory.SelectedItem == null)
                {
                    errorProvider.SetError(this.cboCategory, "You must enter a valid category.");
                    blnStop = true;
                }
                else
                {
                    errorProvider.SetError(this.cboCategory, "");
                }
                // Finds the checked type button in gbNew and splits its Tag, which has the form
                // "type, extension". For example, optExcel's "2, .xls" gives FileType 2 and
                // extension ".xls", so the name "Budget" becomes "Budget.xls".
                foreach (Control c in this.gbNew.Controls)
                {
                    if (c is RadioButton && ((RadioButton)c).Checked)
                    {
                        string[] arr = c.Tag.ToString().Split(",".ToCharArray());
                        FileType = Caltanex.ConvertEx.ToByte(arr[0]);
                        FileExtension = arr[1].Trim();
                        break;
                    }
                }
                // An empty extension here means no type button inside gbNew was checked.
                if (FileExtension == string.Empty)
                {
                    errorProvider.SetError(this.optDocNew, "You must enter a valid type of document.");
                    blnStop = true;
                }
                else
                {
                    errorProvider.SetError(this.optDocNew, "");
                }

                // All checks run before this return, so every invalid field shows its error at the
                // same time instead of one per save attempt.
                if (blnStop == true) 
                {
                    return false;
                }
                CategoryID = (Guid)this.cboCategory.Value;

                // A chosen template selects the overload that takes the template's ID. Otherwise
                // the document is created without one.
                if (!this.cboTemplates.IsNull)
                {
                    this.ID  = DocumentManagement.CreateDocument(this.txtDocumentName.Text + FileExtension, (Guid)this.cboTemplates.Value, this.DocumentLocation, FileType, this.ParentID, this.txtDescription.Text,CategoryID);
                }
                else
                {
                    this.ID  = DocumentManagement.CreateDocument(this.txtDocumentName.Text + FileExtension, this.DocumentLocation, FileType, this.ParentID, this.txtDescription.Text, CategoryID);
                }
            }
            else if (this.optDocExisting.Checked)
            {
                if (this.txtExistingDocument.Text == "")
                {
                    errorProvider.SetError(this.txtExistingDocument, "You must enter a valid path and file name for the document to import.");
                    blnStop = true;
                }
                else
                {
                    errorProvider.SetError(this.txtExistingDocument, "");
                }
                if (this.cboCategory.SelectedItem == null)
                {
                    errorProvider.SetError(this.cboCategory, "You must enter a valid category.");
                    blnStop = true;
                }
                else
                {
                    errorProvider.SetError(this.cboCategory, "");
                }

                if (blnStop == true) 
                {
                    return false;
                }
                CategoryID = (Guid)this.cboCategory.Value;

                // Import failures are caught and shown to the user. The method then returns false,
                // so the web access rows are not written.
                try
                {
                    this.ID = DocumentManagement.ImportDocument(this.txtExistingDocument.Text, this.ParentID, this.DocumentLocation, this.txtDescription.Text, CategoryID);
                }
                catch(Exception ex)
                {
                    MessageBox.Show(this, "There was an error importing the document. Most likely this means that the document file was in use. Please ensure that no other applications are using the document and try again.\n\rTechnical Error: " + ex.Message);
                    return false;
                }
            }
            else if (this.optDocLink.Checked)
            {
                // Link mode needs a document chosen through the search combo, whose dropdown is
                // the frmSearchDocuments form set in the constructor.
                if (this.cboDocuments.IsNull)
                {
                    errorProvider.SetError(this.cboDocuments, "You must select the existing document that you would like to link to.");
                    blnStop = true;
                }
                else
                {
                    errorProvider.SetError(this.cboDocuments, "");
                }
                if (this.cboCategory.SelectedItem == null)
                {
                    errorProvider.SetError(this.cboCategory, "You must enter a valid category.");
                    blnStop = true;
                }
                else
                {
                    errorProvider.SetError(this.cboCategory, "");
                }

                if (blnStop == true) 
                {
                    return false;
                }
                CategoryID = (Guid)this.cboCategory.Value;

                try
                {
                    // The linked document gets its own new ID, returned by CreateLinkedDocument
                    // from the selected document's ID.
                    this.ID = DocumentManagement.CreateLinkedDocument((Guid)this.cboDocuments.Value, this.ParentID, this.txtDescription.Text, CategoryID);
                }
                catch(Exception ex)
                {
                    MessageBox.Show(this, "There was an error importing the document. Please ensure that no other applications are using the document and try again.\n\rTechnical Error: " + ex.Message);
                    return false;
                }
            }

            // Add web access settings
            for (i = 0; i < this.clbWebAccessTypes.Items.Count; i++)
            {
                if (this.clbWebAccessTypes.GetItemCheckState(i) == CheckState.Checked)
                {
                    SQLUtils.ExecuteCmd("INSERT INTO DocumentWebAccess (ID, DocumentID, WebAccessTypeID, ModifiedByID) VALUES ('" + Guid.NewGuid().ToString() + "', '" + this.ID + "', '" + ((ComboItem)this.clbWebAccessTypes.Items[i]).Key.ToString().Replace("'", "''") + "', '" + User.UserID + "')");
                }
            }

            // Success is reported only when a create, import or link call produced a non-empty ID.
            return (this.ID != Guid.Empty);
        }
        #region Windows Form Designer generated code
        /// <summary>
        /// Designer layout. Each type button's Tag holds "type, extension", parsed by
        /// ValidateRecord and opt_CheckedChanged. optDocNew and optWord start checked, while
        /// gbExisting and gbLink start disabled.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmAddDocument));
            this.optDocNew = new System.Windows.Forms.RadioButton();
            this.gbNew = new Caltanex.GroupBoxXP();
            this.optText = new System.Windows.Forms.RadioButton();
            this.optAccess = new System.Windows.Forms.RadioButton();
            this.optVisio = new System.Windows.Forms.RadioButton();
            this.optProject = new System.Windows.Forms.RadioButton();
            this.optPowerpoint = new System.Windows.Forms.RadioButton();
            this.optExcel = new System.Windows.Forms.RadioButton();
            this.optWord = new System.Windows.Forms.RadioButton();
            this.cboTemplates = new Caltanex.ComboBoxEx();
            this.txtDocumentName = new Caltanex.TextBoxEx();
            this.lblExtention = new System.Windows.Forms.Label();
            this.optDocExisting = new System.Windows.Forms.RadioButton();
            this.gbExisting = new Caltanex.GroupBoxXP();
            this.txtExistingDocument = new Caltanex.TextBoxEx();
            this.btnOpenFile = new Caltanex.HiButton();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.label1 = new System.Windows.Forms.Label();
            this.cboCategory = new Caltanex.ComboBoxEx();
            this.txtDescription = new Caltanex.TextBoxEx();
            this.clbWebAccessTypes = new System.Windows.Forms.CheckedListBox();
            this.label3 = new System.Windows.Forms.Label();
            this.btnCategoryNew = new Caltanex.HiButton();
            this.gbLink = new Caltanex.GroupBoxXP();
            this.optDocLink = new System.Windows.Forms.RadioButton();
            this.cboDocuments = new Caltanex.SearchCombo();
            this.gbNew.SuspendLayout();
            this.gbExisting.SuspendLayout();
            this.gbLink.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnHistory
            // 
            this.btnHistory.Location = new System.Drawing.Point(2, 508);
            this.btnHistory.Name = "btnHistory";
            this.btnHistory.TabIndex = 16;
            this.balloonTooltip.SetToolTipText(this.btnHistory, "Brings up a window listing all of the historical changes that have been made to" +
        " this item since it was created.");
            this.balloonTooltip.SetToolTipTitle(this.btnHistory, "History");
            this.btnHistory.Visible = false;
            // 
            // lblSeparator
            // 
            this.lblSeparator.Location = new System.Drawing.Point(-3, 503);
            this.lblSeparator.Name = "lblSeparator";
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(255, 507);
            this.btnSave.Name = "btnSave";
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new System.Drawing.Point(255, 508);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.TabIndex = 21;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(331, 508);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.TabIndex = 20;
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(331, 508);
            this.btnClose.Name = "btnClose";
            this.btnClose.TabIndex = 19;
            // 
            // chkPrint
            // 
            this.chkPrint.Location = new System.Drawing.Point(191, 516);
            this.chkPrint.Name = "chkPrint";
            this.chkPrint.TabIndex = 17;
            // 
            // optDocNew
            // 
            this.optDocNew.Checked = true;
            this.optDocNew.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.optDocNew.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.optDocNew.Location = new System.Drawing.Point(13, 0);
            this.optDocNew.Name = "optDocNew";
            this.optDocNew.Size = new System.Drawing.Size(120, 24);
            this.optDocNew.TabIndex = 0;
            this.optDocNew.TabStop = true;
            this.optDocNew.Text = "New Document";
            this.optDocNew.CheckedChanged += new System.EventHandler(this.optDocNew_CheckedChanged);
            // 
            // gbNew
            // 
            this.gbNew.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
            this.gbNew.Controls.Add(this.optText);
            this.gbNew.Controls.Add(this.optAccess);
            this.gbNew.Controls.Add(this.optVisio);
            this.gbNew.Controls.Add(this.optProject);
            this.gbNew.Controls.Add(this.optPowerpoint);
            this.gbNew.Controls.Add(this.optExcel);
            this.gbNew.Controls.Add(this.optWord);
            this.gbNew.Controls.Add(this.cboTemplates);
            this.gbNew.Controls.Add(this.txtDocumentName);
            this.gbNew.Controls.Add(this.lblExtention);
            this.gbNew.Location = new System.Drawing.Point(6, 0);
            this.gbNew.Name = "gbNew";
            this.gbNew.Size = new System.Drawing.Size(398, 170);
            this.gbNew.TabIndex = 0;
            this.gbNew.TabStop = false;
            // 
            // optText
            // 
            this.optText.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.optText.Location = new System.Drawing.Point(229, 60);
            this.optText.Name = "optText";
            this.optText.Size = new System.Drawing.Size(98, 24);
            this.optText.TabIndex = 7;
            this.optText.Tag = ((object)(9+", .txt"));
            this.optText.Text = "TextDocument";
            this.optText.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // optAccess
            // 
            this.optAccess.Image = ((System.Drawing.Image)(resources.GetObject("optAccess.Image")));
            this.optAccess.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.optAccess.Location = new System.Drawing.Point(184, 40);
            this.optAccess.Name = "optAccess";
            this.optAccess.Size = new System.Drawing.Size(126, 24);
            this.optAccess.TabIndex = 4;
            this.optAccess.Tag = ((object)(7+", .mdb"));
            this.optAccess.Text = "Access Database";
            this.optAccess.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // optVisio
            // 
            this.optVisio.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.optVisio.Location = new System.Drawing.Point(15, 60);
            this.optVisio.Name = "optVisio";
            this.optVisio.Size = new System.Drawing.Size(77, 24);
            this.optVisio.TabIndex = 5;
            this.optVisio.Tag = ((object)(5+", .vsd"));
            this.optVisio.Text = "Visio Chart";
            this.optVisio.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // optProject
            // 
            this.optProject.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.optProject.Location = new System.Drawing.Point(105, 60);
            this.optProject.Name = "optProject";
            this.optProject.Size = new System.Drawing.Size(114, 24);
            this.optProject.TabIndex = 6;
            this.optProject.Tag = ((object)(4+", .prj"));
            this.optProject.Text = "Project Worksheet";
            this.optProject.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // optPowerpoint
            // 
            this.optPowerpoint.Image = ((System.Drawing.Image)(resources.GetObject("optPowerpoint.Image")));
            this.optPowerpoint.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.optPowerpoint.Location = new System.Drawing.Point(15, 40);
            this.optPowerpoint.Name = "optPowerpoint";
            this.optPowerpoint.Size = new System.Drawing.Size(163, 24);
            this.optPowerpoint.TabIndex = 3;
            this.optPowerpoint.Tag = ((object)(3+", .ppt"));
            this.optPowerpoint.Text = "Powerpoint Presentation";
            this.optPowerpoint.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // optExcel
            // 
            this.optExcel.Image = ((System.Drawing.Image)(resources.GetObject("optExcel.Image")));
            this.optExcel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.optExcel.Location = new System.Drawing.Point(146, 20);
            this.optExcel.Name = "optExcel";
            this.optExcel.Size = new System.Drawing.Size(139, 24);
            this.optExcel.TabIndex = 2;
            this.optExcel.Tag = ((object)(2+", .xls"));
            this.optExcel.Text = "Excel Spreadsheet";
            this.optExcel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // optWord
            // 
            this.optWord.Checked = true;
            this.optWord.Image = ((System.Drawing.Image)(resources.GetObject("optWord.Image")));
            this.optWord.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.optWord.Location = new System.Drawing.Point(15, 20);
            this.optWord.Name = "optWord";
            this.optWord.Size = new System.Drawing.Size(122, 24);
            this.optWord.TabIndex = 1;
            this.optWord.TabStop = true;
            this.optWord.Tag = ((object)(1+", .Doc"));
            this.optWord.Text = "Word Document";
            this.optWord.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.optWord.CheckedChanged += new System.EventHandler(this.opt_CheckedChanged);
            // 
            // cboTemplates
            // 
            this.cboTemplates.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cboTemplates.Caption = "Based on Template";
            this.cboTemplates.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.cboTemplates.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.errorProvider.SetIconAlignment(this.cboTemplates, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.cboTemplates.Location = new System.Drawing.Point(108, 136);
            this.cboTemplates.Name = "cboTemplates";
            this.cboTemplates.NullValue = ((object)(resources.GetObject("cboTemplates.NullValue")));
            this.cboTemplates.SelectedItem = null;
            this.cboTemplates.Size = new System.Drawing.Size(199, 24);
            this.cboTemplates.TabIndex = 9;
            this.cboTemplates.ValueDataType = Caltanex.ValueDataTypes.Int;
            this.cboTemplates.CloseUp += new System.EventHandler(this.ChangeEvent);
            // 
            // txtDocumentName
            // 
            this.txtDocumentName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDocumentName.Caption = "Name of Document";
            this.txtDocumentName.CaptionFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Underline);
            this.txtDocumentName.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.errorProvider.SetIconAlignment(this.txtDocumentName, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.txtDocumentName.Location = new System.Drawing.Point(108, 89);
            this.txtDocumentName.Name = "txtDocumentName";
            this.txtDocumentName.Size = new System.Drawing.Size(280, 24);
            this.txtDocumentName.TabIndex = 8;
            this.txtDocumentName.Text = "";
            // 
            // lblExtention
            // 
            this.lblExtention.AutoSize = true;
            this.lblExtention.Location = new System.Drawing.Point(52, 114);
            this.lblExtention.Name = "lblExtention";
            this.lblExtention.Size = new System.Drawing.Size(304, 17);
            this.lblExtention.TabIndex = 3;
            this.lblExtention.Text = "Note: The file extention will automatically be added for you.";
            this.lblExtention.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // optDocExisting
            // 
            this.optDocExisting.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.optDocExisting.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.optDocExisting.Location = new System.Drawing.Point(13, 172);
            this.optDocExisting.Name = "optDocExisting";
            this.optDocExisting.Size = new System.Drawing.Size(140, 19);
            this.optDocExisting.TabIndex = 10;
            this.optDocExisting.Text = "Import Document";
            this.optDocExisting.CheckedChanged += new System.EventHandler(this.optDocExisting_CheckedChanged);
            // 
            // gbExisting
            // 
            this.gbExisting.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
            this.gbExisting.BackColor = System.Drawing.SystemColors.Control;
            this.gbExisting.Controls.Add(this.txtExistingDocument);
            this.gbExisting.Controls.Add(this.btnOpenFile);
            this.gbExisting.Enabled = false;
            this.gbExisting.Location = new System.Drawing.Point(6, 176);
            this.gbExisting.Name = "gbExisting";
            this.gbExisting.Size = new System.Drawing.Size(398, 60);
            this.gbExisting.TabIndex = 1;
            this.gbExisting.TabStop = false;
            // 
            // txtExistingDocument
            // 
            this.txtExistingDocument.BackColor = System.Drawing.Color.Gray;
            this.txtExistingDocument.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtExistingDocument.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.txtExistingDocument.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.txtExistingDocument.ForeColor = System.Drawing.Color.White;
            this.errorProvider.SetIconAlignment(this.txtExistingDocument, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.txtExistingDocument.Location = new System.Drawing.Point(28, 22);
            this.txtExistingDocument.Name = "txtExistingDocument";
            this.txtExistingDocument.ReadOnly = true;
            this.txtExistingDocument.Size = new System.Drawing.Size(328, 24);
            this.txtExistingDocument.TabIndex = 64;
            this.txtExistingDocument.Text = "";
            // 
            // btnOpenFile
            // 
            this.btnOpenFile.AutoSize = Caltanex.AutoSizeTypes.AutoSize;
            this.btnOpenFile.Location = new System.Drawing.Point(362, 20);
            this.btnOpenFile.Name = "btnOpenFile";
            this.btnOpenFile.Size = new System.Drawing.Size(28, 28);
            this.btnOpenFile.TabIndex = 11;
            this.btnOpenFile.Tag = "Open24";
            this.btnOpenFile.Click += new System.EventHandler(this.btnOpenFile_Click);
            // 
            // openFileDialog
            // 
            this.openFileDialog.DefaultExt = "*";
            this.openFileDialog.Filter = "All Documents (*.*)|*.*|Word Documents (*.doc)|*.doc";
            this.openFileDialog.RestoreDirectory = true;
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label1.Location = new System.Drawing.Point(5, 330);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(147, 18);
            this.label1.TabIndex = 61;
            this.label1.Text = "Document Information";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboCategory
            // 
            this.cboCategory.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.cboCategory.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cboCategory.Caption = "Category";
            this.cboCategory.CaptionFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Underline);
            this.cboCategory.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.errorProvider.SetIconAlignment(this.cboCategory, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.cboCategory.Location = new System.Drawing.Point(74, 350);
            this.cboCategory.Name = "cboCategory";
            this.cboCategory.NullValue = ((object)(resources.GetObject("cboCategory.NullValue")));
            this.cboCategory.SelectedItem = null;
            this.cboCategory.Size = new System.Drawing.Size(226, 24);
            this.cboCategory.TabIndex = 12;
            this.cboCategory.ValueDataType = Caltanex.ValueDataTypes.Int;
            this.cboCategory.CloseUp += new System.EventHandler(this.ChangeEvent);
            // 
            // txtDescription
            // 
            this.txtDescription.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.txtDescription.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDescription.Caption = "Description";
            this.txtDescription.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.txtDescription.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.errorProvider.SetIconAlignment(this.txtDescription, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.txtDescription.Location = new System.Drawing.Point(74, 378);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(328, 24);
            this.txtDescription.TabIndex = 14;
            this.txtDescription.Text = "";
            // 
            // clbWebAccessTypes
            // 
            this.clbWebAccessTypes.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.clbWebAccessTypes.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.clbWebAccessTypes.CheckOnClick = true;
            this.clbWebAccessTypes.IntegralHeight = false;
            this.clbWebAccessTypes.Location = new System.Drawing.Point(73, 430);
            this.clbWebAccessTypes.Name = "clbWebAccessTypes";
            this.clbWebAccessTypes.Size = new System.Drawing.Size(254, 68);
            this.clbWebAccessTypes.TabIndex = 15;
            this.clbWebAccessTypes.Tag = "true";
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label3.Location = new System.Drawing.Point(5, 414);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(200, 18);
            this.label3.TabIndex = 290;
            this.label3.Text = "Document Web Access Settings";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnCategoryNew
            // 
            this.btnCategoryNew.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnCategoryNew.Location = new System.Drawing.Point(302, 350);
            this.btnCategoryNew.Name = "btnCategoryNew";
            this.btnCategoryNew.Size = new System.Drawing.Size(24, 24);
            this.btnCategoryNew.TabIndex = 13;
            this.btnCategoryNew.Tag = "Plus16";
            this.btnCategoryNew.Click += new System.EventHandler(this.btnCategoryNew_Click);
            // 
            // gbLink
            // 
            this.gbLink.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
            this.gbLink.BackColor = System.Drawing.SystemColors.Control;
            this.gbLink.Controls.Add(this.cboDocuments);
            this.gbLink.Enabled = false;
            this.gbLink.Location = new System.Drawing.Point(6, 241);
            this.gbLink.Name = "gbLink";
            this.gbLink.Size = new System.Drawing.Size(398, 60);
            this.gbLink.TabIndex = 291;
            this.gbLink.TabStop = false;
            // 
            // optDocLink
            // 
            this.optDocLink.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.optDocLink.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.optDocLink.Location = new System.Drawing.Point(13, 235);
            this.optDocLink.Name = "optDocLink";
            this.optDocLink.Size = new System.Drawing.Size(140, 19);
            this.optDocLink.TabIndex = 292;
            this.optDocLink.Text = "Existing Document";
            this.optDocLink.CheckedChanged += new System.EventHandler(this.optDocLink_CheckedChanged);
            // 
            // cboDocuments
            // 
            this.cboDocuments.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cboDocuments.Caption = "FileName";
            this.cboDocuments.CaptionFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Underline);
            this.cboDocuments.DropDownControl = null;
            this.cboDocuments.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.cboDocuments.Location = new System.Drawing.Point(75, 18);
            this.cboDocuments.Name = "cboDocuments";
            this.cboDocuments.Size = new System.Drawing.Size(249, 24);
            this.cboDocuments.TabIndex = 346;
            // 
            // frmAddDocument
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
            this.ClientSize = new System.Drawing.Size(408, 549);
            this.ControlBox = false;
            this.Controls.Add(this.optDocLink);
            this.Controls.Add(this.gbLink);
            this.Controls.Add(this.btnCategoryNew);
            this.Controls.Add(this.clbWebAccessTypes);
            this.Controls.Add(this.txtDescription);
            this.Controls.Add(this.cboCategory);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.optDocExisting);
            this.Controls.Add(this.gbExisting);
            this.Controls.Add(this.optDocNew);
            this.Controls.Add(this.gbNew);
            this.Controls.Add(this.label3);
            this.Name = "frmAddDocument";
            this.Text = "Add New Document";
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.gbNew, 0);
            this.Controls.SetChildIndex(this.optDocNew, 0);
            this.Controls.SetChildIndex(this.gbExisting, 0);
            this.Controls.SetChildIndex(this.optDocExisting, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.cboCategory, 0);
            this.Controls.SetChildIndex(this.txtDescription, 0);
            this.Controls.SetChildIndex(this.btnSave, 0);
            this.Controls.SetChildIndex(this.btnPrint, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.btnClose, 0);
            this.Controls.SetChildIndex(this.chkPrint, 0);
            this.Controls.SetChildIndex(this.lblSeparator, 0);
            this.Controls.SetChildIndex(this.btnHistory, 0);
            this.Controls.SetChildIndex(this.clbWebAccessTypes, 0);
            this.Controls.SetChildIndex(this.btnCategoryNew, 0);
            this.Controls.SetChildIndex(this.gbLink, 0);
            this.Controls.SetChildIndex(this.optDocLink, 0);
            this.gbNew.ResumeLayout(false);
            this.gbExisting.ResumeLayout(false);
            this.gbLink.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Puts the chosen path into the read-only path box, then calls Change. Nothing is updated
        /// when FileName is empty.
        /// </summary>
        private void btnOpenFile_Click(object sender, System.EventArgs e)
        {
            this.openFileDialog.ShowDialog(this);
            if (this.openFileDialog.FileName != "")
            {
                this.txtExistingDocument.Text = this.openFileDialog.FileName.ToString();
                this.Change();
            }
        }

        /// <summary>
        /// Runs on both check and uncheck, so gbNew's enabled state always follows its radio
        /// button.
        /// </summary>
        private void optDocNew_CheckedChanged(object sender, System.EventArgs e)
        {
            this.gbNew.Enabled = this.optDocNew.Checked;
        }

        /// <summary>
        /// Same pattern as optDocNew_CheckedChanged, for the import group.
        /// </summary>
        private void optDocExisting_CheckedChanged(object sender, System.EventArgs e)
        {
            this.gbExisting.Enabled = this.optDocExisting.Checked;
        }

        /// <summary>
        /// Same pattern, for the link group.
        /// </summary>
        private void optDocLink_CheckedChanged(object sender, System.EventArgs e)
        {
            this.gbLink.Enabled = this.optDocLink.Checked;
        }
        /// <summary>
        /// Acts only for the button that became checked, because the one being unchecked also
        /// raises CheckedChanged.
        /// </summary>
        private void opt_CheckedChanged(object sender, System.EventArgs e)
        {
            RadioButton r;
            if (((RadioButton)sender).Checked)
            {
                Common.FillDropDownList(ref cboTemplates, "Documents", "ID", "FileName", "DocumentType = 1");
                // The template combo is disabled when no templates exist, which leaves
                // cboTemplates null, so ValidateRecord uses the overload without a template.
                this.cboTemplates.Enabled = (this.cboTemplates.Items.Count > 0);

                r = ((RadioButton)sender);

                // Type 9 is the text document Tag "9, .txt". For it the note asks the user to
                // supply the extension; every other type shows the automatic extension note.
                if (Caltanex.ConvertEx.ToByte(r.Tag.ToString().Split(",".ToCharArray())[0].Trim()) == 9)
                {
                    this.lblExtention.Text = "Please ensure that you enter a valid extension on the file name you give this file.";
                }
                else
                {
                    this.lblExtention.Text = "Note: The file extention will automatically be added for you.";
                }
            }
        }

        /// <summary>
        /// Opens the options dialog at the document categories page, then reloads the category list
        /// after it closes so categories added there can be picked.
        /// </summary>
        private void btnCategoryNew_Click(object sender, System.EventArgs e)
        {
            frmOptions f = new frmOptions("Documents\\Categories");
            f.ShowDialog(this);
            // Returns focus to this form after the modal options dialog closes.
            this.Select(true, true);
            Common.FillDropDownList(ref this.cboCategory, "Categories", "ID", "Name", "CategoryType = 14");

        }
    }
}
