/*
 * Edits one scanned-document record in the Documents table, whose pages are rows in DocumentPages
 * linked by DocumentID, with a 1-based PageNo and the image held in the Page column. One
 * constructor opens an existing record at page 1; the other creates and saves a new record
 * straight away. The viewer `pb` shows one page at a time, and its CurrentPage and TotalPages are
 * kept equal to the PageNo numbering. Adding, deleting and navigating pages write to or read from
 * DocumentPages at once, page by page. Printing reads each page's image again from the database
 * and scales it to fit the margins.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using Caltanex;
using System.Drawing.Printing;
using System.Resources;
using Evolution.Windows;

namespace Evolution {
    public class frmAddScannedDocument : frmDefaultDialog {
        private TextBoxEx txtDescription;
        private Label label1;
        private Label label2;
        private ComboBoxEx cboCategory;
        private HiButton btnDelete;
        private HiButton btnNew;
        /// <summary>
        /// Image viewer for the page numbered CurrentPage; TotalPages is the number of
        /// DocumentPages rows for this record.
        /// </summary>
        private Viewer pb;
        private PrintDocument pDocument;
        private PrintDialog pDialog;
        /// <summary>
        /// Next page number Document_PrintPage will print; Print sets it to the chosen first page
        /// before each print job.
        /// </summary>
        private int iPrintCurrentPage = 1;

        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Edit mode: this.ID must be set because every DocumentPages query in this class filters
        /// on it.
        /// </summary>
        public frmAddScannedDocument(Guid ID) : base(InitialStates.DatabaseRecord, true, false) {
            InitializeComponent();
            FillLists();
            this.dataBinding.ID = ID;
            this.ID = ID;
            this.pb.Image = Common.ReturnImage("DocumentPages", "Page", SQLUtils.Value("SELECT ID FROM DocumentPages WHERE DocumentID = '" + ID + "' AND PageNo = 1").ToString());
            // TotalPages is taken from a row count, which assumes PageNo runs 1..N with no gaps;
            // btnDelete_Click keeps that true by renumbering.
            this.pb.TotalPages = ConvertEx.ToInt(SQLUtils.Value("SELECT COUNT(*) FROM DocumentPages WHERE DocumentID = '" + ID + "'"));
            this.pb.CurrentPage = 1;
            this.Text = "Edit Scanned Document";
        }

        public frmAddScannedDocument(Guid ParentID, bool isNew): base(InitialStates.NewRecord, true, false) {
            InitializeComponent();

            FillLists();
            // Starts a new Documents row, filled with defaults for a scan made today by the
            // current user.
            this.dataBinding.AddNew(new FieldValuePair("CreationDate", DateTime.Today), new FieldValuePair("DocumentType", (int) Documents.DocumentTypes.Scan), new FieldValuePair("FileName", "Scanned Document"), new FieldValuePair("ModifiedByID", User.UserID));
            // An empty ParentID leaves ItemID unset.
            if (!ParentID.Equals(Guid.Empty)) {
                this.dataBinding.SetField("ItemID", ParentID);
            }
            // Update saves the new row before any page rows that refer to it by DocumentID can be
            // inserted by btnNew_Click.
            this.ID = (Guid) this.dataBinding.ID;
            this.dataBinding.Update();
            this.Text = "New Scanned Document";
        }

        private void FillLists() {
            // Fills the category list from Categories rows whose CategoryType matches the filter;
            // its value is bound to CategoryID.
            Common.FillDropDownList(ref this.cboCategory, "Categories", "ID", "Name", "CategoryType = 14");
        }
        
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) { components.Dispose(); }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Offers every page by default. Margins are in hundredths of an inch, so 50 gives half an
        /// inch on each side.
        /// </summary>
        protected override void Print() {
            this.pDialog.PrinterSettings.FromPage = 1;
            this.pDialog.PrinterSettings.ToPage = this.pb.TotalPages;
            this.pDialog.PrinterSettings.MaximumPage = this.pb.TotalPages;
            this.pDialog.PrinterSettings.MinimumPage = 1;

            this.pDialog.Document.DefaultPageSettings.Margins = new System.Drawing.Printing.Margins(50, 50, 50, 50);
            if (this.pDialog.ShowDialog(this) == DialogResult.OK) {
                // pDialog.Document is pDocument, so the range the user picked is read from
                // pDocument's settings; picking pages 2–4 starts printing at 2.
                this.iPrintCurrentPage = this.pDocument.PrinterSettings.FromPage;
                this.pDocument.Print();
            }
        }

        /// <summary>
        /// Runs all three checks before deciding, so every error icon is set or cleared in one
        /// pass; the record is saved only if no check fails, and the result is UpdateRecord's.
        /// </summary>
        protected override bool ValidateRecord() {
            bool error = false;

            if (this.txtDescription.Text.Trim() == string.Empty) {
                this.errorProvider.SetError(this.txtDescription, "You must enter a valid description.");
                error = true;
            } else {
                this.errorProvider.SetError(this.txtDescription, "");
            }

            if (this.cboCategory.IsNull) {
                this.errorProvider.SetError(this.cboCategory, "You must enter a valid category.");
                error = true;
            } else {
                this.errorProvider.SetError(this.cboCategory, "");
            }

            // The page count has no field to attach an error icon to, so it is reported in a
            // message box.
            if (this.pb.TotalPages < 1) {
                MessageBox.Show(this, "You must enter at least one image before saving.");
                error = true;
            }

            if (error) {
                return false;
            } else {
                if (this.UpdateRecord()) {
                    return true;
                } else {
                    return false;
                }
            }
        }

        #region Designer

        private void InitializeComponent() {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmAddScannedDocument));
            this.txtDescription = new Caltanex.TextBoxEx();
            this.label1 = new System.Windows.Forms.Label();
            this.cboCategory = new Caltanex.ComboBoxEx();
            this.label2 = new System.Windows.Forms.Label();
            this.btnDelete = new Caltanex.HiButton();
            this.btnNew = new Caltanex.HiButton();
            this.pb = new Caltanex.Viewer();
            this.pDocument = new System.Drawing.Printing.PrintDocument();
            this.pDialog = new System.Windows.Forms.PrintDialog();
            this.SuspendLayout();
            // 
            // btnHistory
            // 
            this.btnHistory.Location = new System.Drawing.Point(3, 418);
            this.btnHistory.Name = "btnHistory";
            this.btnHistory.TabIndex = 8;
            this.balloonTooltip.SetToolTipText(this.btnHistory, "Brings up a window listing all of the historical changes that have been made to" +
        " this item since it was created.");
            this.balloonTooltip.SetToolTipTitle(this.btnHistory, "History");
            // 
            // lblSeparator
            // 
            this.lblSeparator.Location = new System.Drawing.Point(-8, 411);
            this.lblSeparator.Name = "lblSeparator";
            this.lblSeparator.Size = new System.Drawing.Size(692, 1);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(515, 418);
            this.btnSave.Name = "btnSave";
            this.btnSave.TabIndex = 12;
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new System.Drawing.Point(515, 418);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.TabIndex = 10;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(593, 418);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.TabIndex = 13;
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(593, 418);
            this.btnClose.Name = "btnClose";
            this.btnClose.TabIndex = 11;
            // 
            // chkPrint
            // 
            this.chkPrint.Location = new System.Drawing.Point(457, 427);
            this.chkPrint.Name = "chkPrint";
            this.chkPrint.TabIndex = 9;
            // 
            // dataBinding
            // 
            this.dataBinding.Refresh = true;
            this.dataBinding.Table = "Documents";
            this.dataBinding.TimeStampField = "Modified";
            // 
            // txtDescription
            // 
            this.txtDescription.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.txtDescription.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDescription.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.dataBinding.SetControlProperty(this.txtDescription, "Text");
            this.dataBinding.SetDataField(this.txtDescription, "Description");
            this.txtDescription.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.errorProvider.SetIconAlignment(this.txtDescription, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.txtDescription.Location = new System.Drawing.Point(78, 2);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(589, 24);
            this.txtDescription.TabIndex = 0;
            this.txtDescription.Text = "";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.label1.Location = new System.Drawing.Point(14, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(60, 17);
            this.label1.TabIndex = 11;
            this.label1.Text = "Description";
            // 
            // cboCategory
            // 
            this.cboCategory.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cboCategory.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.dataBinding.SetControlProperty(this.cboCategory, "Value");
            this.dataBinding.SetDataField(this.cboCategory, "CategoryID");
            this.cboCategory.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.errorProvider.SetIconAlignment(this.cboCategory, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.cboCategory.Location = new System.Drawing.Point(78, 28);
            this.cboCategory.Name = "cboCategory";
            this.cboCategory.NullValue = ((object) (resources.GetObject("cboCategory.NullValue")));
            this.cboCategory.SelectedItem = null;
            this.cboCategory.Size = new System.Drawing.Size(212, 24);
            this.cboCategory.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.label2.Location = new System.Drawing.Point(25, 32);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(49, 17);
            this.label2.TabIndex = 13;
            this.label2.Text = "Category";
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDelete.AutoSize = Caltanex.AutoSizeTypes.Icon24;
            this.btnDelete.Location = new System.Drawing.Point(639, 380);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(28, 28);
            this.btnDelete.TabIndex = 7;
            this.btnDelete.Tag = "Delete24";
            this.balloonTooltip.SetToolTipText(this.btnDelete, "Deletes the current page in the scanned document.");
            this.balloonTooltip.SetToolTipTitle(this.btnDelete, "Delete Page");
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnNew
            // 
            this.btnNew.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNew.AutoSize = Caltanex.AutoSizeTypes.Icon24;
            this.btnNew.Location = new System.Drawing.Point(607, 380);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(28, 28);
            this.btnNew.TabIndex = 6;
            this.btnNew.Tag = "New24";
            this.balloonTooltip.SetToolTipText(this.btnNew, "Creates a new page in the scanned document");
            this.balloonTooltip.SetToolTipTitle(this.btnNew, "New Page");
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // pb
            // 
            this.pb.Anchor = ((System.Windows.Forms.AnchorStyles) ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pb.CurrentPage = -1;
            this.pb.Image = null;
            this.pb.ImageSizeMode = Caltanex.SizeMode.AutoFit;
            this.pb.Location = new System.Drawing.Point(1, 56);
            this.pb.Name = "pb";
            this.pb.Size = new System.Drawing.Size(667, 322);
            this.pb.TabIndex = 14;
            this.pb.NextClicked += new System.EventHandler(this.pb_NextClicked);
            this.pb.FirstClicked += new System.EventHandler(this.pb_FirstClicked);
            this.pb.PreviousClicked += new System.EventHandler(this.pb_PreviousClicked);
            this.pb.LastClicked += new System.EventHandler(this.pb_LastClicked);
            // 
            // pDocument
            // 
            this.pDocument.OriginAtMargins = true;
            this.pDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.Document_PrintPage);
            // 
            // pDialog
            // 
            this.pDialog.AllowSomePages = true;
            this.pDialog.Document = this.pDocument;
            // 
            // frmAddScannedDocument
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
            this.ClientSize = new System.Drawing.Size(670, 460);
            this.Controls.Add(this.pb);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnNew);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cboCategory);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtDescription);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon) (resources.GetObject("$this.Icon")));
            this.Name = "frmAddScannedDocument";
            this.Text = "Add/Edit Scanned Document";
            this.Controls.SetChildIndex(this.txtDescription, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.cboCategory, 0);
            this.Controls.SetChildIndex(this.btnSave, 0);
            this.Controls.SetChildIndex(this.btnPrint, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.btnClose, 0);
            this.Controls.SetChildIndex(this.chkPrint, 0);
            this.Controls.SetChildIndex(this.lblSeparator, 0);
            this.Controls.SetChildIndex(this.btnHistory, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.btnNew, 0);
            this.Controls.SetChildIndex(this.btnDelete, 0);
            this.Controls.SetChildIndex(this.pb, 0);
            this.ResumeLayout(false);
        }
        #endregion

        #region Misc. Events
        #region New/Delete
        /// <summary>
        /// Scans a page into a temporary file and adds it after the last page. With three pages,
        /// the new row gets PageNo 4 and becomes the current page.
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e) {
            string sFile = clsEvolution.ReturnTempWIAFile();
            Guid guNewPageID;
            Image image;

            // No file means nothing was scanned, so no page number or row is changed.
            if (sFile == null) {
                return;
            }

            Cursor.Current = Cursors.WaitCursor;

            this.pb.TotalPages += 1;
            this.pb.CurrentPage = this.pb.TotalPages;
            guNewPageID = Guid.NewGuid();

            // The row is inserted first so LoadFileToDatabase has a row with guNewPageID to write
            // the image into.
            SQLUtils.ExecuteCmd("INSERT INTO DocumentPages (ID, DocumentID, PageNo, ModifiedByID) VALUES ('" + guNewPageID + "', '" + this.ID + "', " + this.pb.CurrentPage.ToString() + ", '" + User.UserID + "')");
            Common.LoadFileToDatabase(sFile, "DocumentPages", "Page", guNewPageID, false);
            // Image.FromFile keeps the file locked until the image is disposed, so a Bitmap copy
            // is shown and the original is disposed before the file is deleted.
            image = Image.FromFile(sFile);
            this.pb.Image = new Bitmap(image);
            image.Dispose();
            System.IO.File.Delete(sFile);

            this.Change();
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Deletes the current page and moves later pages down by one so the numbering stays
        /// gapless.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e) {
            if (this.pb.TotalPages < 1) {
                return;
            }
            // The confirmation is asked only when the user's ConfirmDeletions setting is on;
            // otherwise the page is deleted at once.
            if ((User.ConfirmDeletions && MessageBox.Show(this, "Are you sure you wish to delete this page?", "Delete Confirmation", MessageBoxButtons.YesNo) == DialogResult.Yes) || !User.ConfirmDeletions) {
                int i;

                SQLUtils.ExecuteCmd("DELETE FROM DocumentPages WHERE DocumentID = '" + this.ID + "' AND PageNo = " + this.pb.CurrentPage.ToString());
                // Renumbers in ascending order so each target number is already free. Deleting
                // page 2 of 5 moves 3→2, 4→3 and 5→4.
                for (i = this.pb.CurrentPage + 1; i <= this.pb.TotalPages; i++) {
                    SQLUtils.ExecuteCmd("UPDATE DocumentPages SET Modified = GETUTCDATE(), ModifiedByID = '" + User.UserID + "', PageNo = " + Convert.ToInt32(i-1).ToString() + " WHERE DocumentID = '" + this.ID + "' AND PageNo = " + i.ToString());
                }

                this.pb.TotalPages -= 1;
                if (this.pb.TotalPages > 0) {
                    // The current page stays the same unless it was the last page; deleting page 5
                    // of 5 shows page 4.
                    if (this.pb.CurrentPage > this.pb.TotalPages) {
                        this.pb.CurrentPage = this.pb.TotalPages;
                    }
                    if (this.pb.CurrentPage > 0) {
                        this.pb.Image = Common.ReturnImage("DocumentPages", "Page", SQLUtils.Value("SELECT ID FROM DocumentPages WHERE DocumentID = '" + this.ID + "' AND PageNo = " + this.pb.CurrentPage.ToString()).ToString());
                    } else {
                        this.pb.Image = null;
                    }
                } else {
                    // No pages remain, so the viewer is cleared.
                    this.pb.Image = null;
                }
            }
        }
        #endregion
        #region Pictures

        /// <summary>
        /// The navigation handlers look up the row for a page number and load its image. No range
        /// check is made here; the page number comes straight from the viewer's CurrentPage.
        /// </summary>
        private void pb_FirstClicked(object sender, EventArgs e) {
            this.pb.Image = Common.ReturnImage("DocumentPages", "Page", SQLUtils.Value("SELECT ID FROM DocumentPages WHERE DocumentID = '" + this.ID + "' AND PageNo = 1").ToString());
            this.pb.CurrentPage = 1;
        }

        private void pb_LastClicked(object sender, EventArgs e) {
            this.pb.Image = Common.ReturnImage("DocumentPages", "Page", SQLUtils.Value("SELECT ID FROM DocumentPages WHERE DocumentID = '" + this.ID + "' AND PageNo = " + this.pb.TotalPages.ToString()).ToString());
            this.pb.CurrentPage = this.pb.TotalPages;
        }

        /// <summary>
        /// CurrentPage is changed first so that the lookup uses the new page number.
        /// </summary>
        private void pb_NextClicked(object sender, EventArgs e) {
            this.pb.CurrentPage = this.pb.CurrentPage + 1;
            this.pb.Image = Common.ReturnImage("DocumentPages", "Page", SQLUtils.Value("SELECT ID FROM DocumentPages WHERE DocumentID = '" + this.ID + "' AND PageNo = " + this.pb.CurrentPage.ToString()).ToString());
        }

        private void pb_PreviousClicked(object sender, EventArgs e) {
            this.pb.CurrentPage = this.pb.CurrentPage - 1;
            this.pb.Image = Common.ReturnImage("DocumentPages", "Page", SQLUtils.Value("SELECT ID FROM DocumentPages WHERE DocumentID = '" + this.ID + "' AND PageNo = " + this.pb.CurrentPage.ToString()).ToString());
        }

        #endregion

        #region Printing
        /// <summary>
        /// Prints the page numbered iPrintCurrentPage and asks for another page until ToPage is
        /// reached.
        /// </summary>
        private void Document_PrintPage(object sender, PrintPageEventArgs e) {
            Image imMeasure = Common.ReturnImage("DocumentPages", "Page", SQLUtils.StringValue("SELECT ID FROM DocumentPages WHERE DocumentID = '" + this.ID + "' AND PageNo = " + this.iPrintCurrentPage));
            float newWidth, newHeight;
            float screenWidth;
            float screenHeight;
            Graphics memoryGraphics;
            Graphics controlGraphics;
            float mWidth;
            float mHeight;
            float measureAspect;
            float pbAspect;

            try {
                newWidth = 0;
                newHeight = 0;

                //Determining the image size at the current screen DPI.
                memoryGraphics = Graphics.FromImage(imMeasure);
                try {
                    controlGraphics = this.CreateGraphics();
                    try {
                        // Converts the pixel size to screen units: a 2550-pixel width at 300 dpi
                        // on a 96-dpi screen gives 2550 × 96 / 300 = 816.
                        screenWidth = (imMeasure.Width * ((float)(controlGraphics.DpiX))) / ((float)(memoryGraphics.DpiX));
                        screenHeight = (imMeasure.Height * ((float)(controlGraphics.DpiY))) / ((float)(memoryGraphics.DpiY));
                    } finally {
                        if (controlGraphics != null) ((IDisposable)(controlGraphics)).Dispose();
                    }
                } finally {
                    if (memoryGraphics != null) ((IDisposable)(memoryGraphics)).Dispose();
                }

                // The image is scaled only if it is too wide or too tall for the margins.
                // Otherwise it is drawn at its own size at the origin, which is the margin corner
                // because OriginAtMargins is set.
                if ((((float)e.MarginBounds.Width) < screenWidth) || (((float)e.MarginBounds.Height) < screenHeight)) {
                    mWidth = ((float)e.MarginBounds.Width);
                    mHeight = ((float)e.MarginBounds.Height);
                    measureAspect = mWidth/mHeight;
                    pbAspect = screenWidth/screenHeight;

                    if ((e.MarginBounds.Width >= screenWidth) && (e.MarginBounds.Height >= screenHeight)) { //Stretch to both sides
                        newWidth = screenWidth;
                        newHeight = screenHeight;
                    } else if ((e.MarginBounds.Width > screenWidth) && (e.MarginBounds.Height < screenHeight)) { //Shrink Vertically
                        newHeight = (((float)e.MarginBounds.Height));
                        newWidth = (((int)((float)(e.MarginBounds.Height * pbAspect))));
                    } else if ((e.MarginBounds.Width < screenWidth) && (e.MarginBounds.Height > screenHeight)) { //Shrink Horizontally
                        newWidth = (((float)e.MarginBounds.Width));
                        newHeight = (((int)((float)(e.MarginBounds.Width / pbAspect))));
                    } else if ((e.MarginBounds.Width < screenWidth) && (e.MarginBounds.Height < screenHeight)) { //Shrink Both Sides
                        if (((float)e.MarginBounds.Width) >= ((float)e.MarginBounds.Height)) {
                            if ((screenWidth >= screenHeight) && (pbAspect >= measureAspect)) {
                                newWidth = ((float)e.MarginBounds.Width);
                                newHeight = (((int)((float)(e.MarginBounds.Width / pbAspect))));
                            } else {
                                newHeight = ((float)e.MarginBounds.Height);
                                newWidth = (((int)((float)(e.MarginBounds.Height * pbAspect))));
                            }
                        } else {
                            if ((screenWidth < screenHeight) && (pbAspect < measureAspect)) {
                                newHeight = ((float)e.MarginBounds.Height);
                                newWidth = (((int)((float)(e.MarginBounds.Height * pbAspect))));
                            } else {
                                newWidth = ((float)e.MarginBounds.Width);
                                newHeight = (((int)((float)(e.MarginBounds.Width / pbAspect))));
                            }
                        }
                    }

                    e.Graphics.DrawImage(imMeasure, 0, 0, newWidth, newHeight);
                } else {
                    e.Graphics.DrawImageUnscaled(imMeasure, 0, 0);
                }
            } finally {
                if (imMeasure != null) ((IDisposable)(imMeasure)).Dispose();
            }

            // After ToPage has printed, HasMorePages stays false and the job ends; Print resets
            // the counter for the next job.
            if (this.iPrintCurrentPage < this.pDocument.PrinterSettings.ToPage) {
                e.HasMorePages = true;
                this.iPrintCurrentPage++;
            }
        }
        #endregion
        #endregion
    }
}
