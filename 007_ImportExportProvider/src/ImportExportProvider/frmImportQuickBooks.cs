/*
 * Runs a wizard that imports a tab-separated QuickBooks list file into the database. It first
 * scans the file for the section header rows "!ACCNT", "!INVITEM", "!CUST" and "!VEND" and ticks a
 * box for each section it finds. It then reads the file again and hands each ticked section to its
 * importer. Each importer reads its own data rows and returns the first line that is not one of
 * them, so the dispatch loop checks that line next. The host must call SetWizard before
 * LoadWizard, NextClick, BackClick or any event that touches pWizard.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Data;
using System.Data.SqlClient;
using System.Resources;

using Caltanex;
using Caltanex.Text;
using Caltanex.SQL;
using Evolution;
using Evolution.Windows;
using Validation = Caltanex.Validation;

namespace ImportExportProvider
{
	public class frmImportQuickBooks : frmDefaultWizard, IImportProvider
	{
		/// <summary>
		/// The single import choice the host wizard shows for this provider, returned by
		/// ImportOptions.
		/// </summary>
		RadioButton[] rButtons = new RadioButton[1];

		/// <summary>
		/// The pages in wizard order, returned by WizardPages; filled in the constructor after
		/// InitializeComponent has created the panels.
		/// </summary>
		Caltanex.Panel[] wPanels = new Caltanex.Panel[5];
		private Caltanex.Panel pnlQBSelectFile;
		private Caltanex.Panel pnlQBSelectItems;
		private Caltanex.Panel pnlQBProgress;
		private Caltanex.Panel pnlQBComplete;
		private Caltanex.Panel pnlQBErrors;
		private System.Windows.Forms.Label label1;
		private Caltanex.HiButton btnQBImportListFind;
		public Caltanex.TextBoxEx txtQBImportListFile;
		private System.Windows.Forms.Label label2;
		private Caltanex.CheckBoxXP chkQBImportCofA;
		private Caltanex.CheckBoxXP chkQBImportCustomers;
		private Caltanex.CheckBoxXP chkQBVendorList;
		private Caltanex.CheckBoxXP chkQBImportItems;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.ProgressBar pbQBImport;
		private System.Windows.Forms.Label lblQBImportProgress;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Label lblCoA;
		private System.Windows.Forms.Label lblItems;
		private System.Windows.Forms.Label lblQBErrors;
		/// <summary>
		/// FixPhoneNo puts this in front of 8-character numbers. It stays empty if the lookup in
		/// the constructor throws.
		/// </summary>
		string AreaCode = string.Empty; //Used in importing the phone numbers

		/// <summary>
		/// Set only by SetWizard; it is null until then, and every page and button change goes
		/// through it.
		/// </summary>
		Caltanex.Wizard pWizard = null;

		private System.ComponentModel.Container components = null;

		public frmImportQuickBooks()
		{
			InitializeComponent();

			rButtons[0] = new RadioButton();
			rButtons[0].Text = "Lists from Quickbooks";
			rButtons[0].Font = new Font("Tahoma",8);
			rButtons[0].Width = 400;
			rButtons[0].Height = 22;
			// The host may find the chosen option by this name.
			rButtons[0].Name = "rImportQuickBookLists";

			wPanels[0] = pnlQBSelectFile;
			wPanels[1] = pnlQBSelectItems;
			wPanels[2] = pnlQBProgress;
			wPanels[3] = pnlQBComplete;
			wPanels[4] = pnlQBErrors;
			try
			{
				// Takes the text between the parentheses of the current division's Phone1; the
				// empty catch below leaves AreaCode empty if this fails.
				AreaCode = StringEx.Between(SQLUtils.StringValue("CompanyDivisions","Phone1",User.CompanyDivisionID),"(",")");
			}
			catch
			{

			}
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
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			ResourceManager resources = new ResourceManager(typeof(frmImportQuickBooks));
			this.pnlQBSelectFile = new Caltanex.Panel();
			this.btnQBImportListFind = new Caltanex.HiButton();
			this.txtQBImportListFile = new Caltanex.TextBoxEx();
			this.label1 = new System.Windows.Forms.Label();
			this.pnlQBSelectItems = new Caltanex.Panel();
			this.lblCoA = new System.Windows.Forms.Label();
			this.chkQBImportCofA = new Caltanex.CheckBoxXP();
			this.label2 = new System.Windows.Forms.Label();
			this.chkQBImportCustomers = new Caltanex.CheckBoxXP();
			this.chkQBVendorList = new Caltanex.CheckBoxXP();
			this.chkQBImportItems = new Caltanex.CheckBoxXP();
			this.lblItems = new System.Windows.Forms.Label();
			this.pnlQBProgress = new Caltanex.Panel();
			this.lblQBImportProgress = new System.Windows.Forms.Label();
			this.pbQBImport = new System.Windows.Forms.ProgressBar();
			this.label5 = new System.Windows.Forms.Label();
			this.pnlQBComplete = new Caltanex.Panel();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.label6 = new System.Windows.Forms.Label();
			this.pnlQBErrors = new Caltanex.Panel();
			this.lblQBErrors = new System.Windows.Forms.Label();
			this.wizard.SuspendLayout();
			this.pnlQBSelectFile.SuspendLayout();
			this.pnlQBSelectItems.SuspendLayout();
			this.pnlQBProgress.SuspendLayout();
			this.pnlQBComplete.SuspendLayout();
			this.SuspendLayout();

			//Add Wizard Pages
			this.wizard.Controls.Add(this.pnlQBSelectFile);
			this.wizard.Controls.Add(this.pnlQBSelectItems);
			this.wizard.Controls.Add(this.pnlQBProgress);
			this.wizard.Controls.Add(this.pnlQBComplete);
			this.wizard.Controls.Add(this.pnlQBErrors);

			// wizard
			this.wizard.Name = "wizard";
			this.wizard.Pages.AddRange(new Caltanex.Panel[] {this.pnlQBSelectFile,this.pnlQBSelectItems,this.pnlQBProgress,this.pnlQBComplete,this.pnlQBErrors});
			this.wizard.Size = new System.Drawing.Size(499, 348);
			// 
			// pnlQBSelectFile
			// 
			this.pnlQBSelectFile.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.pnlQBSelectFile.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlQBSelectFile.Controls.Add(this.btnQBImportListFind);
			this.pnlQBSelectFile.Controls.Add(this.txtQBImportListFile);
			this.pnlQBSelectFile.Controls.Add(this.label1);
			this.pnlQBSelectFile.Location = new System.Drawing.Point(0, 0);
			this.pnlQBSelectFile.Name = "pnlQBSelectFile";
			this.pnlQBSelectFile.Size = new System.Drawing.Size(499, 306);
			this.pnlQBSelectFile.TabIndex = 4;
			this.pnlQBSelectFile.Text = "panel1";
			this.pnlQBSelectFile.ThemeAware = true;
			// 
			// btnQBImportListFind
			// 
			this.btnQBImportListFind.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.btnQBImportListFind.Image = ((System.Drawing.Image)(resources.GetObject("btnQBImportListFind.Image")));
			this.btnQBImportListFind.Location = new System.Drawing.Point(472, 148);
			this.btnQBImportListFind.Name = "btnQBImportListFind";
			this.btnQBImportListFind.Size = new System.Drawing.Size(24, 24);
			this.btnQBImportListFind.TabIndex = 4;
			this.btnQBImportListFind.Click += new System.EventHandler(this.btnQBImportListFind_Click);
			// 
			// txtQBImportListFile
			// 
			this.txtQBImportListFile.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| (System.Windows.Forms.AnchorStyles.Right);
			this.txtQBImportListFile.BackColor = System.Drawing.Color.Gray;
			this.txtQBImportListFile.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtQBImportListFile.Caption = "Quickbooks List File Location";
			this.txtQBImportListFile.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.txtQBImportListFile.Font = new System.Drawing.Font("Tahoma", 10F);
			this.txtQBImportListFile.ForeColor = System.Drawing.Color.White;
			this.txtQBImportListFile.Location = new System.Drawing.Point(148, 148);
			this.txtQBImportListFile.Name = "txtQBImportListFile";
			this.txtQBImportListFile.Size = new System.Drawing.Size(323, 24);
			this.txtQBImportListFile.TabIndex = 3;
			this.txtQBImportListFile.Text = "";
			this.txtQBImportListFile.TextChanged += new System.EventHandler(this.txtQBImportListFile_TextChanged);
			// 
			// label1
			// 
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Font = new System.Drawing.Font("Tahoma", 10F);
			this.label1.Location = new System.Drawing.Point(3, 5);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(488, 33);
			this.label1.TabIndex = 1;
			this.label1.Text = "Welcome to the Quickbooks List Import Wizard. Please select the list file below a" +
				"nd click next to continue.";
			// 
			// pnlQBSelectItems
			// 
			this.pnlQBSelectItems.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.pnlQBSelectItems.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlQBSelectItems.Controls.Add(this.lblCoA);
			this.pnlQBSelectItems.Controls.Add(this.chkQBImportCofA);
			this.pnlQBSelectItems.Controls.Add(this.label2);
			this.pnlQBSelectItems.Controls.Add(this.chkQBImportCustomers);
			this.pnlQBSelectItems.Controls.Add(this.chkQBVendorList);
			this.pnlQBSelectItems.Controls.Add(this.chkQBImportItems);
			this.pnlQBSelectItems.Controls.Add(this.lblItems);
			this.pnlQBSelectItems.Location = new System.Drawing.Point(0, 0);
			this.pnlQBSelectItems.Name = "pnlQBSelectItems";
			this.pnlQBSelectItems.Size = new System.Drawing.Size(499, 306);
			this.pnlQBSelectItems.TabIndex = 5;
			this.pnlQBSelectItems.Text = "panel1";
			this.pnlQBSelectItems.ThemeAware = true;
			// 
			// lblCoA
			// 
			this.lblCoA.BackColor = System.Drawing.Color.Transparent;
			this.lblCoA.Location = new System.Drawing.Point(89, 92);
			this.lblCoA.Name = "lblCoA";
			this.lblCoA.Size = new System.Drawing.Size(401, 28);
			this.lblCoA.TabIndex = 4;
			this.lblCoA.Text = @"Your current chart of acconts will be removed and replaced with this one. Any and all transactions that you have currently entered will also be removed.";
			// 
			// chkQBImportCofA
			// 
			this.chkQBImportCofA.BackColor = System.Drawing.Color.Transparent;
			this.chkQBImportCofA.Enabled = false;
			this.chkQBImportCofA.Font = new System.Drawing.Font("Tahoma", 10F);
			this.chkQBImportCofA.Location = new System.Drawing.Point(72, 76);
			this.chkQBImportCofA.Name = "chkQBImportCofA";
			this.chkQBImportCofA.Size = new System.Drawing.Size(217, 18);
			this.chkQBImportCofA.TabIndex = 3;
			this.chkQBImportCofA.Text = "Chart of Accounts";
			this.chkQBImportCofA.Click += new System.EventHandler(this.CheckBoxes_Click);
			// 
			// label2
			// 
			this.label2.BackColor = System.Drawing.Color.Transparent;
			this.label2.Font = new System.Drawing.Font("Tahoma", 10F);
			this.label2.Location = new System.Drawing.Point(4, 6);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(490, 54);
			this.label2.TabIndex = 2;
			this.label2.Text = @"The following compatible items were found in the file.  Please select the items that you wish to import making note of any information provided with each item as it may affect your system.";
			// 
			// chkQBImportCustomers
			// 
			this.chkQBImportCustomers.BackColor = System.Drawing.Color.Transparent;
			this.chkQBImportCustomers.Enabled = false;
			this.chkQBImportCustomers.Font = new System.Drawing.Font("Tahoma", 10F);
			this.chkQBImportCustomers.Location = new System.Drawing.Point(72, 126);
			this.chkQBImportCustomers.Name = "chkQBImportCustomers";
			this.chkQBImportCustomers.Size = new System.Drawing.Size(134, 18);
			this.chkQBImportCustomers.TabIndex = 3;
			this.chkQBImportCustomers.Text = "Customer List";
			this.chkQBImportCustomers.Click += new System.EventHandler(this.CheckBoxes_Click);
			// 
			// chkQBVendorList
			// 
			this.chkQBVendorList.BackColor = System.Drawing.Color.Transparent;
			this.chkQBVendorList.Enabled = false;
			this.chkQBVendorList.Font = new System.Drawing.Font("Tahoma", 10F);
			this.chkQBVendorList.Location = new System.Drawing.Point(72, 154);
			this.chkQBVendorList.Name = "chkQBVendorList";
			this.chkQBVendorList.Size = new System.Drawing.Size(134, 18);
			this.chkQBVendorList.TabIndex = 3;
			this.chkQBVendorList.Text = "Vendor List";
			this.chkQBVendorList.Click += new System.EventHandler(this.CheckBoxes_Click);
			// 
			// chkQBImportItems
			// 
			this.chkQBImportItems.BackColor = System.Drawing.Color.Transparent;
			this.chkQBImportItems.Enabled = false;
			this.chkQBImportItems.Font = new System.Drawing.Font("Tahoma", 10F);
			this.chkQBImportItems.Location = new System.Drawing.Point(72, 180);
			this.chkQBImportItems.Name = "chkQBImportItems";
			this.chkQBImportItems.Size = new System.Drawing.Size(134, 18);
			this.chkQBImportItems.TabIndex = 3;
			this.chkQBImportItems.Text = "Items List";
			this.chkQBImportItems.Click += new System.EventHandler(this.CheckBoxes_Click);
			// 
			// lblItems
			// 
			this.lblItems.BackColor = System.Drawing.Color.Transparent;
			this.lblItems.Location = new System.Drawing.Point(89, 196);
			this.lblItems.Name = "lblItems";
			this.lblItems.Size = new System.Drawing.Size(404, 65);
			this.lblItems.TabIndex = 4;
			this.lblItems.Text = "The items list is analogous to Products in Evolution. By importing this list, cat" +
				"egories will also be setup based on the information in this file.  Accounts will" +
				" be imported, and all Sales Taxes will be automatically assigned. For any produc" +
				"t htat you do not wish to assign taxes, please go into the accounting tab of tha" +
				"t product and adjust the taxes accordingly.";
			// 
			// pnlQBProgress
			// 
			this.pnlQBProgress.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.pnlQBProgress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlQBProgress.Controls.Add(this.lblQBImportProgress);
			this.pnlQBProgress.Controls.Add(this.pbQBImport);
			this.pnlQBProgress.Controls.Add(this.label5);
			this.pnlQBProgress.Location = new System.Drawing.Point(0, 0);
			this.pnlQBProgress.Name = "pnlQBProgress";
			this.pnlQBProgress.Size = new System.Drawing.Size(499, 306);
			this.pnlQBProgress.TabIndex = 6;
			this.pnlQBProgress.Text = "panel1";
			this.pnlQBProgress.ThemeAware = true;
			// 
			// lblQBImportProgress
			// 
			this.lblQBImportProgress.AutoSize = true;
			this.lblQBImportProgress.BackColor = System.Drawing.Color.Transparent;
			this.lblQBImportProgress.Location = new System.Drawing.Point(7, 129);
			this.lblQBImportProgress.Name = "lblQBImportProgress";
			this.lblQBImportProgress.Size = new System.Drawing.Size(56, 16);
			this.lblQBImportProgress.TabIndex = 5;
			this.lblQBImportProgress.Text = "Progress...";
			// 
			// pbQBImport
			// 
			this.pbQBImport.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.pbQBImport.Location = new System.Drawing.Point(7, 146);
			this.pbQBImport.Name = "pbQBImport";
			this.pbQBImport.Size = new System.Drawing.Size(486, 23);
			this.pbQBImport.TabIndex = 4;
			// 
			// label5
			// 
			this.label5.BackColor = System.Drawing.Color.Transparent;
			this.label5.Font = new System.Drawing.Font("Tahoma", 10F);
			this.label5.Location = new System.Drawing.Point(3, 2);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(490, 20);
			this.label5.TabIndex = 3;
			this.label5.Text = "Evolution is importing the selected data. Please wait...";
			// 
			// pnlQBComplete
			// 
			this.pnlQBComplete.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.pnlQBComplete.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlQBComplete.Controls.Add(this.pictureBox1);
			this.pnlQBComplete.Controls.Add(this.label6);
			this.pnlQBComplete.Location = new System.Drawing.Point(0, 0);
			this.pnlQBComplete.Name = "pnlQBComplete";
			this.pnlQBComplete.Size = new System.Drawing.Size(499, 306);
			this.pnlQBComplete.TabIndex = 7;
			this.pnlQBComplete.Text = "panel1";
			this.pnlQBComplete.ThemeAware = true;
			// 
			// pictureBox1
			// 
			this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(5, 92);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(128, 128);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBox1.TabIndex = 5;
			this.pictureBox1.TabStop = false;
			// 
			// label6
			// 
			this.label6.BackColor = System.Drawing.Color.Transparent;
			this.label6.Font = new System.Drawing.Font("Tahoma", 10F);
			this.label6.Location = new System.Drawing.Point(132, 96);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(363, 87);
			this.label6.TabIndex = 4;
			this.label6.Text = "Congratuations!  Evolution has successfully imported the data that you selected. " +
				" Please check each area of Evolution to ensure that the data imported correctly" +
				" and make any adjustments that you may need.";
			// 
			// pnlQBErrors
			// 
			this.pnlQBErrors.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.pnlQBErrors.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlQBErrors.Controls.Add(this.lblQBErrors);
			this.pnlQBErrors.Location = new System.Drawing.Point(0, 0);
			this.pnlQBErrors.Name = "pnlQBErrors";
			this.pnlQBErrors.Size = new System.Drawing.Size(499, 306);
			this.pnlQBErrors.TabIndex = 8;
			this.pnlQBErrors.Text = "panel1";
			this.pnlQBErrors.ThemeAware = true;
			// 
			// lblQBErrors
			// 
			this.lblQBErrors.BackColor = System.Drawing.Color.Transparent;
			this.lblQBErrors.Font = new System.Drawing.Font("Tahoma", 10F);
			this.lblQBErrors.Location = new System.Drawing.Point(3, 2);
			this.lblQBErrors.Name = "lblQBErrors";
			this.lblQBErrors.Size = new System.Drawing.Size(490, 300);
			this.lblQBErrors.TabIndex = 0;

			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(499, 348);
			this.Name = "frmImportQuickBooks";
			this.Text = "frmImportQuickBooks";
			this.wizard.ResumeLayout(false);
			this.pnlQBSelectFile.ResumeLayout(false);
			this.pnlQBSelectItems.ResumeLayout(false);
			this.pnlQBProgress.ResumeLayout(false);
			this.pnlQBComplete.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Disables and unticks-in-effect every section, then scans every line. A section's box is
		/// enabled and ticked only if its header row appears. A missing or unreadable file throws
		/// out of this method and out of NextClick before the page changes.
		/// </summary>
		private void SearchFile()
		{
			chkQBImportCofA.Enabled = false;
			chkQBImportCustomers.Enabled = false;
			chkQBImportItems.Enabled = false;
			chkQBVendorList.Enabled = false;
			lblCoA.Enabled = false;
			lblItems.Enabled = false;

			using (StreamReader sr = File.OpenText(txtQBImportListFile.Text))
			{
				string s = string.Empty;
				while ((s = sr.ReadLine()) != null)
				{
					// Only header rows start with "!", so data rows such as "ACCNT..." never match
					// here.
					if (s.StartsWith("!ACCNT"))
					{
						chkQBImportCofA.Enabled = true;
						chkQBImportCofA.Checked = true;
						lblCoA.Enabled = true;
					} else if (s.StartsWith("!INVITEM"))
					{
						chkQBImportItems.Enabled = true;
						chkQBImportItems.Checked = true;
						lblItems.Enabled = true;
					} else if (s.StartsWith("!CUST"))
					{
						chkQBImportCustomers.Enabled = true;
						chkQBImportCustomers.Checked = true;
					} else if (s.StartsWith("!VEND"))
					{
						chkQBVendorList.Enabled = true;
						chkQBVendorList.Checked = true;
					}
				}
			}
		}

		#region Import Data Methods
		/// <summary>
		/// A header row is acted on only if its box is ticked. Lines that match no ticked header
		/// are skipped with a fresh read. Importer return values are not read again, so a header
		/// that directly follows a section is still seen.
		/// </summary>
		private void ImportData()
		{
			using (StreamReader sr = File.OpenText(txtQBImportListFile.Text))
			{
				lblQBImportProgress.Text = "Importing";
				string s = sr.ReadLine();
				while (s != null)
				{
					if (s.StartsWith("!ACCNT") && chkQBImportCofA.Checked)
					{
						lblQBImportProgress.Text = "Importing Chart of Accounts...";
						// Lets the label repaint, because the import runs on the UI thread.
						Application.DoEvents();
						s = ImportCoA(sr);					
					} else if (s.StartsWith("!INVITEM") && chkQBImportItems.Checked)
					{
						lblQBImportProgress.Text = "Importing Products...";
						Application.DoEvents();
						s = ImportProducts(sr);
					} else if (s.StartsWith("!CUST") && chkQBImportCustomers.Checked)
					{
						lblQBImportProgress.Text = "Importing Customers...";
						Application.DoEvents();
						s = ImportContact(sr,4);
					} else if (s.StartsWith("!VEND") && chkQBVendorList.Checked)
					{
						lblQBImportProgress.Text = "Importing Vendors...";
						Application.DoEvents();
						s = ImportContact(sr,1);
					} else
					{
						s = sr.ReadLine();
					}
				}
			}
			// Reached only when no importer threw; after this only Finish is available.
			pWizard.SelectedPage = pnlQBComplete;
			pWizard.FinishEnabled = true;
			pWizard.CancelEnabled = false;
			pWizard.BackEnabled = false;
			pWizard.NextEnabled = false;
		}

		/// <summary>
		/// Deletes every account of the current division before inserting, so the file's chart
		/// replaces the old one. Columns used: 1 holds the name path, 4 the type, 5 the opening
		/// balance, 6 the description and 7 the account number. Returns the first line that does
		/// not start with "ACCNT", or null at the end of the file.
		/// </summary>
		private string ImportCoA(StreamReader sr)
		{
			// Maps each inserted account's full colon path to its new ID, for parent lookups.
			Hashtable insertedacounts = new Hashtable();
			string s = string.Empty;

			Caltanex.SQL.Utils.ExecuteCmd("DELETE FROM CompanyDivisionAccounts WHERE CompanyDivisionID = '"+User.CompanyDivisionID + "'", con);

			s = sr.ReadLine();
			while ((s != null) && (s.StartsWith("ACCNT")))
			{
				string[] account = s.Split("\t".ToCharArray());
				Guid accountid = Guid.NewGuid();
				
				Hashtable o = new Hashtable();
				o.Add("ID",accountid);
				o.Add("ModifiedByID",User.UserID);
				o.Add("CompanyDivisionID",User.CompanyDivisionID);

				// The parent is looked up by its full path, and only among accounts inserted
				// earlier in this run. For example, "Assets:Bank:Checking" is stored as "Checking"
				// under the account "Assets:Bank". A parent that appears later in the file leaves
				// the account without a parent.
				if (account[1].IndexOf(":")>-1) 
				{
					string[] accountnames = account[1].Split(":".ToCharArray());
					string parentpath = account[1].Substring(0,account[1].LastIndexOf(":"));
					
					if (insertedacounts.Contains(parentpath))
					{
						o.Add("ParentAccountID",insertedacounts[parentpath]);
					}
					o.Add("Name",accountnames[accountnames.Length-1]);
				} 
				else 
				{
					o.Add("Name",account[1]);
				}
				o.Add("AccountNo",account[7]);
				o.Add("OpeningBalance",ConvertEx.ToDecimal(account[5]));
				o.Add("Description",account[6]);

				// BANK, AR and OCASSET share 0, OCLIAB and AP share 1, and EXP and COGS share 4.
				// Any type string not listed gets 5.
				switch (account[4])
				{
					case "BANK":
					case "AR":
					case "OCASSET":
						o.Add("Type",0);
						break;
					case "OCLIAB":
					case "AP":
						o.Add("Type",1);
						break;
					case "EQUITY":
						o.Add("Type",2);
						break;
					case "INC":
						o.Add("Type",3);
						break;
					case "EXP":
					case "COGS":
						o.Add("Type",4);
						break;
					default:
						o.Add("Type",5);
						break;
				}
				Caltanex.SQL.Utils.InsertRecord("CompanyDivisionAccounts",o,new Hashtable(),con);
				// Keys are the full path, so two accounts with the same last segment under
				// different parents each stay the parent of their own subaccounts.
				insertedacounts[account[1]] = accountid;
				
				s = sr.ReadLine();
			}
			return s;
		}

		/// <summary>
		/// Columns used: 1 holds the name path, 2 the model, 5 the description, 7 to 9 the account
		/// paths, 12 the list price and 14 the cost. For "Tools:Hand:Hammer" the product is named
		/// "Hammer" and gets the category "Tools", found or created with type 12. Returns the first
		/// line that does not start with "INVITEM".
		/// </summary>
		private string ImportProducts(StreamReader sr)
		{
			string s = sr.ReadLine();

			while ((s!=null) && s.StartsWith("INVITEM"))
			{
				string[] product = s.Split("\t".ToCharArray());
				Hashtable o = new Hashtable();
				
				Guid productid = Guid.NewGuid();

				o.Add("ID",productid);
				o.Add("ModifiedByID",User.UserID);
				o.Add("CompanyID",User.CompanyID);

				if (product[1].IndexOf(":")>-1)
				{
					o["Name"] = product[1].Substring(product[1].LastIndexOf(":")+1);
					object id = Caltanex.SQL.Utils.Value("SELECT ID FROM Categories WHERE CategoryType = 12 AND Name = '" + Caltanex.SQL.Utils.SQLSafeString(product[1].Substring(0,product[1].IndexOf(":")) ) + "'", con);
					if (Validation.Null(id))
					{
						id = Guid.NewGuid();
						Caltanex.SQL.Utils.ExecuteCmd("INSERT INTO Categories (ID, ModifiedByID, CategoryType, Name) VALUES ('" + id.ToString() + "', '" + User.UserID.ToString() + "', 12, '" + Caltanex.SQL.Utils.SQLSafeString(product[1].Substring(0,product[1].IndexOf(":"))) +  "')", con);
					}
					o.Add("CategoryID",id);

					// The first and last colon differ only when the path has two or more colons.
					// "Tools:Hammer" skips this step, while "Tools:Hand:Hammer" looks up or
					// creates the part Between returns as a child category of the first.
					if (product[1].IndexOf(":") != product[1].LastIndexOf(":"))
					{
						object SecondID = Caltanex.SQL.Utils.Value("SELECT ID FROM Categories WHERE CategoryType = 12 AND ParentCategoryID = '" + id.ToString() + "' AND Name = '" + Caltanex.SQL.Utils.SQLSafeString(StringEx.Between(product[1],":",":")) + "'", con);
						if (Validation.Null(SecondID))
						{
							SecondID = Guid.NewGuid();
							Caltanex.SQL.Utils.ExecuteCmd("INSERT INTO Categories (ID, ParentCategoryID, ModifiedByID, CategoryType, Name) VALUES ('" + SecondID.ToString() + "', '" + id.ToString() + "', '" + User.UserID.ToString() + "', 12, '" + Caltanex.SQL.Utils.SQLSafeString(StringEx.Between(product[1],":",":")) +  "')", con);
						}
						o.Add("SecondaryCategoryID",SecondID);
					}
				}
				else
				{
					o["Name"] = product[1];
				}
				o["Description"] = product[5];
				o["ListPrice"] = ConvertEx.ToDecimal(product[12]);
				o["Cost"] = ConvertEx.ToDecimal(product[14]);
				o["Model"] = product[2];

				// The product, accounting and tax rows go through this transaction until Commit.
				// Category inserts above run directly on con, outside it.
				using (SQLTransactionEx myTran = new SQLTransactionEx(con))
				{
					Caltanex.SQL.Utils.InsertRecord(myTran,"Products",o,new Hashtable());

					//Insert Accounting Record
					if (!Validation.Empty(product[7]) || !Validation.Empty(product[8]) || !Validation.Empty(product[9]))
					{
						object incomeid = ReturnAccountID(product[7]);
						object cogsid = ReturnAccountID(product[8]);
						object assetid = ReturnAccountID(product[9]);

						Hashtable a = new Hashtable();
						Guid prodaccounts = Guid.NewGuid();
						a.Add("ID",prodaccounts);
						a.Add("ModifiedByID",User.UserID);
						a.Add("ProductID",productid);
						a.Add("CompanyDivisionID",User.CompanyDivisionID);
						if (!Validation.Null(incomeid))
							a.Add("IncomeAccountID",incomeid);
						if (!Validation.Null(cogsid))
							a.Add("InventoryAccountID",cogsid);
						if (!Validation.Null(assetid))
							a.Add("COGSAccountID",assetid);

						Caltanex.SQL.Utils.InsertRecord(myTran,"ProductAccounting",a,new Hashtable());

						//Add taxes for this item
						using (DataTable taxtable = SQLUtils.DataTable("SELECT ID FROM CompanyDivisionTaxes WHERE CompanyDivisionID = '" + User.CompanyDivisionID + "'"))
						{
							foreach (DataRow row in taxtable.Rows)
							{
								myTran.AddCommand("INSERT INTO ProductAccountTaxes (ModifiedByID, ProductAccountingID, CompanyDivisionTaxID) VALUES ('" + User.UserID + "', '" + prodaccounts + "', '" + row["ID"] +"')");
							}
						}
						
					}
					myTran.Commit();
				}
				s = sr.ReadLine();
			}
			return s;
		}

		/// <summary>
		/// For a path with colons, it matches an account named as the last segment whose parent is
		/// named as the second-to-last. For "Income:Sales:Retail" it matches "Retail" under
		/// "Sales", and higher levels are not checked. A single name matches only a top-level
		/// account. Callers test the result with Validation.Null.
		/// </summary>
		private object ReturnAccountID(string QBAccountInfo)
		{
			//Check if the Account has Level 2 chart of accounts, so we can get the account correctly, otherwise return level one chart of account account.
			string[] account = QBAccountInfo.Split(":".ToCharArray());
			if (account.Length>1)
			{
				return SQLUtils.Value("SELECT ID FROM CompanyDivisionAccounts ChildAccount WHERE CompanyDivisionID = '" + User.CompanyDivisionID + "' AND Name = '" + Caltanex.SQL.Utils.SQLSafeString(account[account.Length-1]) + "' AND (EXISTS (SELECT ID FROM CompanyDivisionAccounts WHERE Name = '" + Caltanex.SQL.Utils.SQLSafeString(account[account.Length-2]) + "' AND ID = ChildAccount.ParentAccountID))") ;
			} else
			{
				return SQLUtils.Value("SELECT ID FROM CompanyDivisionAccounts WHERE CompanyDivisionID = '" + User.CompanyDivisionID + "' AND ParentAccountID IS NULL AND Name = '" + Caltanex.SQL.Utils.SQLSafeString(QBAccountInfo) + "'");
			}
		}

		/// <summary>
		/// ImportData passes 4 for CUST rows and 1 for VEND rows. The loop stops at the first row
		/// whose prefix does not fit that type. The default contact status for the type is read
		/// once per section.
		/// </summary>
		private string ImportContact(StreamReader sr,int MemberType)
		{
			string s = string.Empty;

			object ContactStatus = Caltanex.SQL.Utils.Value("SELECT ID FROM ContactStatuses WHERE Membertype = " + MemberType + " AND isDefault = 1", con);

			s = sr.ReadLine();
			while (s!=null && (s.StartsWith("CUST") && MemberType == 4 ||(s.StartsWith("VEND") && MemberType == 1) ))
			{
				string[] contact = s.Split("\t".ToCharArray());
				Hashtable o = new Hashtable();
				Guid memberID = Guid.NewGuid();
				o.Add("ID",memberID);
				o.Add("ModifiedByID",User.UserID);
				o.Add("EnteredBy",User.UserID);
				o.Add("MemberType",MemberType);
				o.Add("OwnerID",User.UserID);
				o.Add("CompanyDivisionID",User.CompanyDivisionID);
				if (!Validation.Null(ContactStatus))
					o.Add("ContactStatus",ContactStatus);

				// A name containing a double quote is imported as an individual with the quotes
				// removed; such rows get no Alias.
				if (contact[1].IndexOf("\"")>-1)
				{
					o.Add("Individual",true);
					o.Add("Name",contact[1].Replace("\"",""));
				} else
				{
					o.Add("Name",contact[1]);
					o.Add("Alias",contact[4]);
				}
				o.Add("IdentifierNo",contact[2]);
				o.Add("Address",contact[6].Replace("\"","") + "\r\n" + contact[7].Replace("\"","") + "\r\n" + contact[8].Replace(" ",""));
				o.Add("ShippingAddress",contact[11].Replace("\"","") + "\r\n" + contact[12].Replace("\"","") + "\r\n"+ contact[13].Replace(" ",""));
				o.Add("Phone1",FixPhoneNo(contact[14]));
				o.Add("Phone2",FixPhoneNo(contact[15]));
				o.Add("Fax1",FixPhoneNo(contact[16]));

				// Column 17 counts as an email address only when it contains "@"; otherwise it is
				// stored as the site URL.
				if (contact[17].IndexOf("@")>-1)
				{
					o.Add("Email",contact[17]);
				} else
				{
					o.Add("SiteURL",contact[17]);
				}

				Caltanex.SQL.Utils.InsertRecord("Members", o, con);
				
				//Save Notes
				if (!Validation.Empty(contact[28]))
					Caltanex.SQL.Utils.ExecuteCmd("INSERT INTO MemberNotes (MemberID, ModifiedByID, Message, UserID) VALUES ('" + memberID.ToString() + "', '" + User.UserID.ToString() + "', '" + Caltanex.SQL.Utils.SQLSafeString(contact[28]) + "', '" + User.UserID.ToString() + "')", con);

				// An individual also gets a MemberPersons row made from the same table of values.
				// Keys that apply only to members are removed. The ID is replaced so the person
				// does not reuse the member's ID, and MemberID links the two.
				if (ConvertEx.ToBool(o["Individual"]))
				{
					//Create a Contact Person for this company
					o["ID"] = Guid.NewGuid();
					o["MemberID"] = memberID;
					o.Remove("ShippingAddress");
					o.Remove("IdentifierNo");
					o.Remove("MemberType");
					o.Remove("OwnerID");
					o.Remove("CompanyDivisionID");
					o.Remove("EnteredBy");
					o.Remove("Individual");
					o.Add("PersonType",1);
					if (o.Contains("ContactStatus")) o.Remove("ContactStatus");
					
					Caltanex.SQL.Utils.InsertRecord("MemberPersons",o,con);

				} else if (!Validation.Empty(contact[33]) || !Validation.Empty(contact[31]))
				{
					//We have a contact person, so add them as a member
					o["ID"] = Guid.NewGuid();
					o["MemberID"] = memberID;
					o.Remove("ShippingAddress");
					o.Remove("IdentifierNo");
					o.Remove("MemberType");
					o.Remove("OwnerID");
					o.Remove("CompanyDivisionID");
					o.Remove("Alias");
					o.Remove("EnteredBy");
					o.Remove("Individual");
					o.Add("PersonType",1);
					if (o.Contains("ContactStatus")) o.Remove("ContactStatus");

					o["Name"] = contact[33] + ", " + contact[31] + ", , " + contact[29];
					Caltanex.SQL.Utils.InsertRecord("MemberPersons",o,con);
				}

				s = sr.ReadLine();
			}
			return s;
		}

		/// <summary>
		/// An 8-character number such as "555-1234" gets the stored AreaCode in front. A
		/// 12-character number with a dash is split at its first dash: "416-555-1234" becomes "+
		/// (416) 555-1234". Any other number is returned unchanged.
		/// </summary>
		private string FixPhoneNo(string PhoneNo)
		{
			if (PhoneNo.Length == 8)
				return "+ (" + AreaCode + ") " + PhoneNo;
			else if (PhoneNo.Length == 12 && PhoneNo.IndexOf("-") > -1)
				return "+ (" + PhoneNo.Substring(0,PhoneNo.IndexOf("-")) + ") " + PhoneNo.Substring(PhoneNo.IndexOf("-")+1);

			return PhoneNo;
		}
		#endregion
		#region Wizard Methods
		/// <summary>
		/// LoadWizard
		/// Shows the file selection page when the import is chosen.
		/// </summary>
		public void LoadWizard(RadioButton SelectedImport)
		{
			// Next is enabled only if a file path was already entered, for example when the user
			// comes back to this page.
			pWizard.SelectedPage = pWizard.Pages["pnlQBSelectFile"];
			pWizard.BackEnabled = false;
			pWizard.NextEnabled = !Validation.Empty(txtQBImportListFile.Text);
			pWizard.FinishEnabled = false;
			pWizard.CancelEnabled = true;
		}

		/// <summary>
		/// Back works only from the item selection page; Back on any other page does nothing.
		/// </summary>
		public void BackClick()
		{
			switch (pWizard.SelectedPage.Name)
			{
				case "pnlQBSelectItems":
					pWizard.SelectedPage = pnlQBSelectFile;
					pWizard.BackEnabled = false;
					pWizard.NextEnabled = true;
					pWizard.FinishEnabled = false;
					pWizard.CancelEnabled = true;
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// From the file page it scans the file and shows the sections. From the selection page it
		/// locks all buttons and runs the import. Next stays off unless at least one section box is
		/// ticked.
		/// </summary>
		public void NextClick()
		{
			switch (pWizard.SelectedPage.Name)
			{
				case "pnlQBSelectFile":
					SearchFile();
					pWizard.SelectedPage = pnlQBSelectItems;
					pWizard.BackEnabled = true;
					pWizard.NextEnabled = chkQBVendorList.Checked || chkQBImportItems.Checked || chkQBImportCustomers.Checked || chkQBImportCofA.Checked;
					pWizard.FinishEnabled = false;
					pWizard.CancelEnabled = true;
					break;
				case "pnlQBSelectItems":
					pWizard.SelectedPage = pnlQBProgress;
					pWizard.BackEnabled = false;
					pWizard.NextEnabled = false;
					pWizard.FinishEnabled = false;
					pWizard.CancelEnabled = false;
					// Paints the progress page before ImportData blocks the UI thread.
					Application.DoEvents();
					try
					{
						ImportData();
					}
					catch (Exception err)
					{
						// The errors page shows why the import stopped, and Cancel closes the wizard.
						lblQBErrors.Text = "Evolution could not finish the import because of this error:\r\n" + err.Message + "\r\nThe data imported before the error has been kept.";
						pWizard.SelectedPage = pnlQBErrors;
						pWizard.CancelEnabled = true;
					}
					break;
			}
		}

		/// <summary>
		/// WizardPages
		/// Tells the wizard form which pages are ours.
		/// </summary>
		/// <returns>Array of Panels</returns>
		public Caltanex.Panel[] WizardPages()
		{
			return wPanels;
		}

		public void SetWizard(ref Wizard Wizard)
		{
			pWizard = Wizard;
		}

		/// <summary>
		/// ImportOptions
		/// Tells the wizard form what buttons we are to make available.
		/// </summary>
		/// <returns>Array of radiobuttons</returns>
		public RadioButton[] ImportOptions()
		{
			return rButtons;
		}

		#endregion

		#region Events

		private void btnQBImportListFind_Click(object sender, System.EventArgs e)
		{
			// CheckFileExists makes the dialog accept only an existing file; the default filter
			// shows .IIF files.
			OpenFileDialog dlgFind = new OpenFileDialog();
			dlgFind.Title = "Find Quickbooks List File";
			dlgFind.Filter = "Quickbooks List File (*.IIF)|*.IIF|All Files (*.*)|*.*";
			dlgFind.CheckFileExists = true;
			dlgFind.Multiselect = false;

			if (dlgFind.ShowDialog(this) == DialogResult.OK)
			{
				txtQBImportListFile.Text = dlgFind.FileName;
			}
		}
		private void txtQBImportListFile_TextChanged(object sender, System.EventArgs e)
		{
			// Keeps Next in step with whether a path has been typed or picked.
			pWizard.NextEnabled = !Validation.Empty(txtQBImportListFile.Text);
		}
		private void CheckBoxes_Click(object sender, System.EventArgs e)
		{
			// Uses the same rule as NextClick, so unticking every box turns Next off.
			pWizard.NextEnabled = chkQBVendorList.Checked || chkQBImportItems.Checked || chkQBImportCustomers.Checked || chkQBImportCofA.Checked;
		}
		#endregion

	}
}
