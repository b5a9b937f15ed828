/*
 * Supplies the pages and step logic for an import wizard hosted elsewhere. The host passes in its
 * wizard through SetWizard, takes the option buttons and panels from ImportOptions and
 * WizardPages, and calls LoadWizard for the chosen option. It then forwards each Next and Back
 * press to NextClick and BackClick, which switch on the current page's Name. Three imports are
 * offered: an e-mail backup archive unzipped to XML and inserted into SQL Server row by row, and
 * contacts or products read from a Jet (.mdb) table through a column-mapping grid. The two Access
 * paths share cboTables, fgAccessMap and the type field, and SetWizard has to run before any other
 * call because every step and the text-change handler write to pWizard.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using C1.C1Zip;
using C1.Win.C1FlexGrid;
using Evolution;
using Caltanex.SQL;
using Caltanex.Text;

namespace ImportExportProvider
{
	/// <summary>
	/// Page switching here always goes through pWizard, looking panels up by Name, and never
	/// through the designer's own wImport, which only parents the panels in InitializeComponent.
	/// </summary>
	public class frmImport : System.Windows.Forms.Form, Evolution.Windows.IImportProvider
	{
		/// <summary>
		/// Designer container, released in Dispose when it is set.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// The option buttons handed out by ImportOptions. Each button's Name (rImportEmail,
		/// rImportAccessContacts, rImportAccessProducts) is the key LoadWizard switches on, so
		/// renaming a button breaks its branch.
		/// </summary>
		private System.Windows.Forms.RadioButton[] rButtons;
		/// <summary>
		/// Panels handed to the host by WizardPages. Every step looks pages up by these Name
		/// values, so the host's wizard has to hold pages with the same names.
		/// </summary>
		private Caltanex.Panel[] wPanels;
		/// <summary>
		/// Read once when the form is built. Used as ModifiedByID for imported folders, and as
		/// their owner when the folder's user is not in the database.
		/// </summary>
		private Guid pUserID = Evolution.User.UserID;
		/// <summary>
		/// The host's wizard; null until SetWizard runs. Every page and button change in this class
		/// is made on it.
		/// </summary>
		private Caltanex.Wizard pWizard = null;
		private Caltanex.Panel pnlSelectLocation;
		private Caltanex.HiButton btnFindLocation;
		/// <summary>
		/// Path of the e-mail backup. Its TextChanged event feeds txt_TextChanged, which enables
		/// Next only while the box holds text.
		/// </summary>
		public Caltanex.TextBoxEx txtExportFile;
		private System.Windows.Forms.Label label1;
		private Caltanex.Panel pnlFinished;
		private System.Windows.Forms.Label label2;
		private Caltanex.Panel pnlProgress;
		/// <summary>
		/// Status text shown on pnlProgress. Each import step sets it and calls
		/// Application.DoEvents so it repaints while the work runs on the UI thread.
		/// </summary>
		public System.Windows.Forms.Label lblStatus;
		/// <summary>
		/// Receives percentages computed as a 1-based counter over the item count, so the last item
		/// always reads 100.
		/// </summary>
		public System.Windows.Forms.ProgressBar pbStatus;
		private Caltanex.Panel pnlError;
		private System.Windows.Forms.Label label3;
		private Caltanex.CheckBoxXP chkAsLocalUser;
		private Caltanex.Panel pnlSelectAccessLocation;
		private Caltanex.HiButton btnFindAccess;
		private System.Windows.Forms.Label label4;
		public Caltanex.TextBoxEx txtAccessFile;
		private Caltanex.Panel pnlMapAccessFields;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		/// <summary>
		/// Mapping grid. Row 0 is the fixed header, followed by one row per source column, with the
		/// column's name in the Original cell and the chosen target label in the Evolution cell.
		/// Import loops therefore start at row 1 and treat a blank Evolution cell as unmapped.
		/// </summary>
		public C1.Win.C1FlexGrid.C1FlexGrid fgAccessMap;
		/// <summary>
		/// Holds the table or view name chosen in the source database. Both Access paths fill and
		/// read this same box.
		/// </summary>
		public Caltanex.ComboBoxEx cboTables;
		/// <summary>
		/// Designer-level wizard that parents every panel; the running steps use pWizard instead.
		/// </summary>
		private Caltanex.Wizard wImport;
		private System.Windows.Forms.Label label7;
		private Caltanex.ComboBoxEx cboContactType;
		private System.Windows.Forms.Label label8;
		private Caltanex.ComboBoxEx cboAccessProduct;
		private Caltanex.Panel pnlAccessProductSettings;
		private Caltanex.ComboBoxEx cboProductCategory;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label11;
		private Caltanex.ComboBoxEx cboProductSubCategory;
		public Caltanex.TextBoxEx txtProductAccessFile;
		private Caltanex.HiButton btnFindProductAccess;
		/// <summary>
		/// Records which Access import LoadWizard chose. BackClick, NextClick and
		/// cboTables_ValueChanged switch on it to pick the file box, the previous page and the
		/// import routine.
		/// </summary>
		private ImportType type;
		private Caltanex.Panel pnlAccessCommunicationSettings;
		private Caltanex.ComboBoxEx comboBoxEx1;
		private Caltanex.HiButton hiButton1;
		public Caltanex.TextBoxEx textBoxEx1;
		private System.Windows.Forms.Label label12;
		private Caltanex.Panel pnlCategories;
		private Caltanex.ComboBoxEx cboTerritory;
		private Caltanex.ComboBoxEx cboSalesRep;
		private Caltanex.ComboBoxEx cboBDCRep;
		private Caltanex.ComboBoxEx cboCategory;
		private Caltanex.ComboBoxEx cboStatus;
		private System.Windows.Forms.Label label9;
		private Caltanex.ComboBoxEx cboSource;
		private Caltanex.ComboBoxEx cboEnquiryMethod;
		private Caltanex.ComboBoxEx cboOfficeType;
		private Caltanex.ComboBoxEx cboIndustry;

		/// <summary>
		/// Builds the three option buttons by hand, records the panels for WizardPages and fills
		/// the lookup boxes on pnlCategories, so constructing the form already reads those lookup
		/// tables from the database. Status, category and product lists are filled later, once the
		/// choices they depend on are known.
		/// </summary>
		public frmImport()
		{
			// Must run first, because the panel fields gathered into wPanels below are only
			// created here.
			InitializeComponent();

			RadioButton rEmail = new RadioButton();
			rEmail.Text = "Import E-Mail From Evolution E-mail Backup (*.eeb)";
			rEmail.Font = new Font("Tahoma", 8f);
			rEmail.Width = 300;
			rEmail.Height = 22;
			rEmail.Name = "rImportEmail";

			RadioButton rAccessContacts = new RadioButton();
			rAccessContacts.Text = "Import Contacts From an Access Database";
			rAccessContacts.Font = new Font("Tahoma", 8f);
			rAccessContacts.Width = 300;
			rAccessContacts.Height = 22;
			rAccessContacts.Name = "rImportAccessContacts";

			RadioButton rAccessProducts = new RadioButton();
			rAccessProducts.Text = "Import Products From an Access Database";
			rAccessProducts.Font = new Font("Tahoma", 8f);
			rAccessProducts.Width = 300;
			rAccessProducts.Height = 22;
			rAccessProducts.Name = "rImportAccessProducts";

			// The order here is the order in which ImportOptions returns the buttons.
			rButtons = new RadioButton[] { rEmail, 
											 rAccessContacts, 
											 rAccessProducts }; 

			// pnlAccessCommunicationSettings is left out, so the host receives eight panels, while
			// the designer's wizard holds nine.
			wPanels = new Caltanex.Panel[] { pnlSelectLocation,
											 pnlProgress,
											 pnlError,
											 pnlFinished,
											 pnlSelectAccessLocation,
											 pnlCategories,
											 pnlMapAccessFields,
											 pnlAccessProductSettings};

			// Each call fills a box from a table's ID and display column. These lists do not
			// depend on any wizard choice, unlike cboStatus, cboCategory and the product lists.
			Evolution.Common.FillDropDownList(ref cboEnquiryMethod, "EnquiryMethods", "ID", "Name");
			Evolution.Common.FillDropDownList(ref cboSource, "Sources", "ID", "Name");
			Evolution.Common.FillDropDownList(ref cboBDCRep, "Users", "ID", "FullName");
			Evolution.Common.FillDropDownList(ref cboSalesRep, "Users", "ID", "FullName");
			Evolution.Common.FillDropDownList(ref cboTerritory, "Territories", "ID", "Name");
			Evolution.Common.FillDropDownList(ref cboOfficeType, "AddressType", "ID", "Type");
			Evolution.Common.FillDropDownList(ref cboIndustry, "Industries", "ID", "Name");
		}

		/// <summary>
		/// Standard form disposal: releases the designer container when present, then the form's
		/// own resources.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		public void LoadWizard(RadioButton SelectedExport)
		{
			// This method is loaded each time a user selects an item to import, and then
			// presses next.

			switch (SelectedExport.Name)
			{
				// The e-mail path leaves type unchanged because only the Access steps read it.
				// Next stays disabled until the path box gets text.
				case "rImportEmail": // E-Mail.
					pWizard.SelectedPage = pWizard.Pages["pnlSelectLocation"];
					pWizard.BackEnabled = true;
					pWizard.NextEnabled = false;
					pWizard.FinishEnabled = false;
					pWizard.CancelEnabled = true;
					
					break;
				// Contacts path. The product list is filled here, scoped to the user's company,
				// because its choice is read after the member save to book opening balances.
				case "rImportAccessContacts":  // Contacts in Access.
					Evolution.Common.FillDropDownList(ref cboAccessProduct, "Products", "ID", "Name", "CompanyID = '"+Evolution.User.CompanyID+"'");
					pWizard.SelectedPage = pWizard.Pages["pnlSelectAccessLocation"];
					pWizard.BackEnabled = true;
					pWizard.NextEnabled = false;
					pWizard.FinishEnabled = false;
					pWizard.CancelEnabled = true;
					this.type = ImportType.Contacts;
					break;

				// The products path skips the contact file and category pages and goes straight to
				// its file and category settings.
				case "rImportAccessProducts": // Products in Access.
					// Uses the same CategoryType filter as the sub-category query in
					// cboProductCategory_ValueChanged, so both lists come from one category
					// family.
					Evolution.Common.FillDropDownList(ref cboProductCategory, "Categories", "ID", "Name", "CategoryType = 12");
					pWizard.SelectedPage = pWizard.Pages["pnlAccessProductSettings"];
					pWizard.BackEnabled = true;
					pWizard.NextEnabled = false;
					pWizard.FinishEnabled = false;
					pWizard.CancelEnabled = true;
					this.type = ImportType.Products;
					break;
			}
		}

		/// <summary>
		/// Only the mapping page needs custom handling; from any other page this does nothing. Next
		/// is re-enabled because the earlier page's file box already holds a path.
		/// </summary>
		public void BackClick()
		{
			switch(pWizard.SelectedPage.Name)
			{
				case "pnlMapAccessFields":
					pWizard.BackEnabled = true;
					pWizard.NextEnabled = true;
					pWizard.FinishEnabled = false;
					pWizard.CancelEnabled = true;
					// Contacts return to the file page, which skips pnlCategories; products return
					// to their settings page.
					switch (this.type)
					{
						case ImportType.Contacts:
							pWizard.SelectedPage = pWizard.Pages["pnlSelectAccessLocation"];
							break;
						case ImportType.Products:
							pWizard.SelectedPage = pWizard.Pages["pnlAccessProductSettings"];
							break;
					}
					break;
			}

		}

		/// <summary>
		/// Returns the same array on every call, so the host gets the same button objects each
		/// time.
		/// </summary>
		public RadioButton[] ImportOptions()
		{
			return rButtons;
		}

		/// <summary>
		/// Advances the wizard one step based on the current page's Name. Each branch either
		/// validates and returns early, leaving the page as it is, or sets the buttons and moves
		/// on. For contacts the pages run pnlSelectAccessLocation, pnlCategories, then
		/// pnlMapAccessFields. For products they run pnlAccessProductSettings, then
		/// pnlMapAccessFields. The e-mail page and the mapping page start the actual import.
		/// </summary>
		public void NextClick()
		{
			// Shared by the two branches that list source tables; each branch closes and disposes
			// it in its own finally.
			OleDbConnection oConn = null;

			switch(pWizard.SelectedPage.Name)
			{
				// All buttons are disabled before the blocking import, so the wizard cannot be
				// moved while LoadEmail runs.
				case "pnlSelectLocation":
					// Email.
					pWizard.BackEnabled = false;
					pWizard.NextEnabled = false;
					pWizard.FinishEnabled = false;
					pWizard.CancelEnabled = false;
					pWizard.SelectedPage = pWizard.Pages["pnlProgress"];
					
					// Lets the progress page paint before LoadEmail blocks the UI thread.
					Application.DoEvents();

					try
					{
						LoadEmail(txtExportFile.Text);

						pWizard.SelectedPage = pWizard.Pages["pnlFinished"];
						pWizard.FinishEnabled = true;
					}
					catch (Exception caught)
					{
						// On any failure the error page is shown and only Cancel is re-enabled;
						// the exception text goes to the console.
						Console.Write(caught.Message + "\n" + caught.StackTrace);
						pWizard.SelectedPage = pWizard.Pages["pnlError"];
						pWizard.CancelEnabled = true;
					}
					break;
				// Contact type is required: it decides the status and category lists on the next
				// page and is written as MemberType on every imported row.
				case "pnlSelectAccessLocation":
					// Select access database.
					if (cboContactType.IsNull)
					{
						MessageBox.Show(this, "You must select the type of contact that you wish to import.");
						return;
					}
					pWizard.BackEnabled = true;
					pWizard.NextEnabled = true;
					pWizard.FinishEnabled = false;
					pWizard.CancelEnabled = true;
					pWizard.SelectedPage = pWizard.Pages["pnlCategories"];
					break;

				// Status is required. After that, the source file is opened only to list its
				// tables and views, then closed again before the mapping page is shown.
				case "pnlCategories":
					if (cboStatus.IsNull)
					{
						MessageBox.Show(this, "You must select the status for the contacts that you wish to import.");
						return;
					}
					pWizard.BackEnabled = true;
					pWizard.NextEnabled = true;
					pWizard.FinishEnabled = false;
					pWizard.CancelEnabled = true;
					// Open the database.
					try
					{
						// Jet 4.0 OLE DB provider, so the source must be an .mdb file; the path is
						// taken directly from the text box.
						oConn = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + txtAccessFile.Text + ";");
						oConn.Open();
					
						// Fill the tables drop down.
						using (DataTable dt = oConn.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, new object[] {null, null, null, "TABLE"}))
						{
							// The fourth restriction value, TABLE, limits the schema rows to user
							// tables. Select with an empty filter and Table_Name as the sort
							// returns them in alphabetical order.
							DataRow[] tables = dt.Select("", "Table_Name");
							// Cleared only before the tables, so views are appended after them in
							// one list, and passing this step again does not duplicate entries.
							cboTables.Items.Clear();
							foreach (DataRow drTable in tables)
								cboTables.Items.Add(drTable["Table_Name"]);
						}

						// The views schema takes three restrictions; leaving all of them null
						// returns every view.
						using (DataTable dt = oConn.GetOleDbSchemaTable(OleDbSchemaGuid.Views, new object[] {null, null, null}))
						{
							DataRow[] views = dt.Select("", "Table_Name");
							foreach (DataRow drView in views)
								cboTables.Items.Add(drView["Table_Name"]);
						}
					}
					catch (Exception caught)
					{
						// Any open or schema failure keeps the user on this page; the finally
						// block still closes the connection.
						MessageBox.Show(this, "The file that you selected is either in use or is not a valid Access Database File. Please check to ensure that this is an Access Database and not in use by another application before continuing.");
						return;
					}
					finally
					{
						if (oConn != null)
						{
							oConn.Close();
							oConn.Dispose();
						}
					}

					// Fill the Evolution column list in the grid.
					((RowCol)(this.fgAccessMap.Cols["Evolution"])).ComboList = "|Company Name|Account #|First Name|Last Name|Middle Initial|Salutation|Name Suffix|" + 
						"Full Address|Street #1|Street #2|City|State/Province|ZIP/Postal|Country|Web Address|Email|Opening Balance|SIC Code|Secondary SIC Code|" + 
						"Third SIC Code|Local Number of Employees|Total Number of Employees|NAICS Code|Secondary NAICS Code|Third NAICS Code|Geo Code|County Geo Code|" + 
						"Number of Locations|Corresponds As|Owners|Year Founded|Alias|Phone1|Phone2|Fax1|Fax2|TollFree|Cell|Pager|" + 
						"Phone1Ext|Phone2Ext|PagerExt|Secondary Full Address|Secondary Street #1|Secondary Street #2|Secondary City|Secondary State/Province|" + 
						"Secondary ZIP/Postal|Secondary Country|Secondary Phone 1|Secondary Phone 2|Secondary Fax 1|Secondary Fax 2|Secondary Pager|Secondary Cell|" + 
						"Secondary Phone 1 Ext|Secondary Phone 2 Ext|Secondary Pager Ext|Notes|Estimated Anual Revenue|HR Title|HR Name|HR Email|HR Phone|" +  
						"HR Phone Ext|Marketing Title|Marketing Name|Marketing Email|Marketing Phone|Marketing Phone Ext|Sales Title|Sales Name|" + 
						"Sales Email|Sales Phone|Sales Phone Ext|President Title|President Name|President Email|President Phone|President Phone Ext|Purchasing Agent Title|Purchasing Agent Name|" + 
						"Purchasing Agent Email|Purchasing Agent Phone|Purchasing Agent Phone Ext|Manager Title|Manager Name|Manager Email|Manager Phone|Manager Phone Ext|Vice President Title|Vice President Name|" + 
						"Vice President Email|Vice President Phone|Vice President Phone Ext|Ticker Symbol|Description of Business|County|FIPS County Code|Sq. Footage|" + 
						"Metro Data|Sales Range";
					// The drop-down list assigned just above starts with '|', which gives an empty
					// first choice that the import treats as unmapped. Labels keyed in
					// ContactFieldIndex or PersonFieldIndex get special handling. Any label in
					// neither table, such as Owners or Alias, reaches the default branch and is
					// used as a Members column name.
					pWizard.SelectedPage = pWizard.Pages["pnlMapAccessFields"];
					break;
				// Runs the chosen import synchronously on the UI thread behind the progress page;
				// all buttons stay off until it returns.
				case "pnlMapAccessFields":
					// Run the import.
					pWizard.BackEnabled = false;
					pWizard.NextEnabled = false;
					pWizard.FinishEnabled = false;
					pWizard.CancelEnabled = false;
					pWizard.SelectedPage = pWizard.Pages["pnlProgress"];
					
					Application.DoEvents();

					// Stays false if type matches neither case, which leads to the error page.
					bool Result = false;
					
					switch (this.type)
					{
						case ImportType.Contacts:
							Result = ImportAccessContacts();
							break;
						case ImportType.Products:
							Result = ImportAccessProducts();
							break;
					}
					
					if (Result)
					{
						pWizard.SelectedPage = pWizard.Pages["pnlFinished"];
						pWizard.FinishEnabled = true;
					}
					else
					{	
						// Both outcomes enable Finish. The import routines have already switched
						// to pnlError themselves before returning false.
						pWizard.SelectedPage = pWizard.Pages["pnlError"];
						pWizard.FinishEnabled = true;
					}
					break;
				// Products branch. Nothing on this page is required. The file is opened only to
				// fill cboTables, as on the contacts path, but the path comes from
				// txtProductAccessFile.
				case "pnlAccessProductSettings":
					// Select settings page.
					pWizard.BackEnabled = true;
					pWizard.NextEnabled = true;
					pWizard.FinishEnabled = false;
					pWizard.CancelEnabled = true;
					// Open the database.
					try
					{
						oConn = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + txtProductAccessFile.Text + ";");
						oConn.Open();
					
						// Fill the tables drop down.
						using (DataTable dt = oConn.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, new object[] {null, null, null, "TABLE"}))
						{
							DataRow[] tables = dt.Select("", "Table_Name");
							cboTables.Items.Clear();
							foreach (DataRow drTable in tables)
								cboTables.Items.Add(drTable["Table_Name"]);
						}

						using (DataTable dt = oConn.GetOleDbSchemaTable(OleDbSchemaGuid.Views, new object[] {null, null, null}))
						{
							DataRow[] views = dt.Select("", "Table_Name");
							foreach (DataRow drView in views)
								cboTables.Items.Add(drView["Table_Name"]);
						}
					}
					catch (Exception caught)
					{
						MessageBox.Show(this, "The file that you selected is either in use or is not a valid Access Database File. Please check to ensure that this is an Access Database and not in use by another application before continuing.");
						return;
					}
					finally
					{
						if (oConn != null)
						{
							oConn.Close();
							oConn.Dispose();
						}
					}

					// Fill the Evolution column list in the grid.
					((RowCol)(this.fgAccessMap.Cols["Evolution"])).ComboList = "|Product Name|Model Number|Cost|List Price|Available Date|Discontinued Date|Stock Weight|Stock Volume|" +
						"Short Description|Description";
					// The product labels follow the same rules. Labels keyed in ProductFieldIndex
					// are converted. Description has no key and is written to a Products column of
					// that exact name.
					pWizard.SelectedPage = pWizard.Pages["pnlMapAccessFields"];
					break;
			}
		}

		public Caltanex.Panel[] WizardPages()
		{
			return wPanels;
		}

		/// <summary>
		/// Must be called before LoadWizard, NextClick, BackClick or any text change in the file
		/// boxes, because all of them dereference pWizard.
		/// </summary>
		public void SetWizard(ref Caltanex.Wizard Wizard)
		{
			pWizard = Wizard;
		}

		#region Import Products From Access.

		/// <summary>
		/// Copies every row of the chosen source table into Products, one new product per source
		/// row, using the mapping grid; fields that are not mapped keep their defaults. Returns
		/// false and shows pnlError when the source cannot be read or the save fails.
		/// </summary>
		private bool ImportAccessProducts()
		{
			// ProductFieldIndex lives on LookupTables and is built once on first use, then reused
			// by later imports. It turns a grid label into the case number used by the switch
			// below.
			if (LookupTables.ProductFieldIndex == null)
			{
				LookupTables.ProductFieldIndex = new Hashtable(20, 0.5f);
				LookupTables.ProductFieldIndex.Add("Product Name", 0);
				LookupTables.ProductFieldIndex.Add("Model Number", 1);
				LookupTables.ProductFieldIndex.Add("List Price", 2);
				LookupTables.ProductFieldIndex.Add("Cost", 3);
				LookupTables.ProductFieldIndex.Add("Available Date", 4);
				LookupTables.ProductFieldIndex.Add("Discontinued Date", 5);
				LookupTables.ProductFieldIndex.Add("Stock Weight", 6);
				LookupTables.ProductFieldIndex.Add("Stock Volume", 7);
				LookupTables.ProductFieldIndex.Add("Short Description", 8);
			}


			// A 1-based row counter for the progress bar: with 4 rows the bar reads 25, 50, 75 and
			// 100.
			double ProgressHelper = 1;
			OleDbConnection oConn = null;

			using (DataTable dtOriginal = new DataTable())
			{
				#region Open selected database.
				lblStatus.Text = "Opening the Database...";
				Application.DoEvents();

				try
				{
					oConn = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + txtProductAccessFile.Text + ";");
					oConn.Open();

					// The table name is bracket-quoted with any ] doubled, so a name like a]b
					// becomes [a]]b].
					using (OleDbDataAdapter oAdapt = new OleDbDataAdapter("SELECT * FROM [" + Convert.ToString(cboTables.Value).Replace("]", "]]") + "]", oConn))
						oAdapt.Fill(dtOriginal);
				}
				catch (Exception caught)
				{
					// On a read failure the error is logged to the console, the error page is
					// shown and nothing is written to SQL Server.
					Console.Write(caught.Message + "\n" + caught.StackTrace);
					pWizard.SelectedPage = pWizard.Pages["pnlError"];
					return false;
				}
				finally
				{
					if (oConn != null)
					{
						oConn.Close();
						oConn.Dispose();
					}
				}
				#endregion
				#region Import in Products.
				using (DataTable dt = new DataTable())
				{

					// TOP 1 only gives the adapter its target table and columns. The fetched row
					// stays unchanged, so Update inserts just the rows added below.
					using (SqlDataAdapter sd = new SqlDataAdapter("SELECT TOP 1 * FROM Products", Program.ConnectionString))
					{
						// A command builder attached to the adapter lets sd.Update generate the
						// INSERT from this SELECT.
						SqlCommandBuilder cmd = new SqlCommandBuilder(sd);
						sd.Fill(dt);

						// Add products.
						foreach (DataRow drOldMember in dtOriginal.Rows)
						{
							lblStatus.Text = "Importing Products...";
							pbStatus.Value = Convert.ToInt32(ProgressHelper / Convert.ToDouble(dtOriginal.Rows.Count) * 100);
							Application.DoEvents();

							// Set when any grid row has a target label. That does not depend on
							// the source data, so either every source row is added or none is.
							bool IsNew = false;
							DataRow drNew = dt.NewRow();
							drNew["ID"] = Guid.NewGuid();

							drNew["CompanyID"] = Evolution.User.CompanyID;
							drNew["ModifiedByID"] = Evolution.User.UserID;
							// Category and sub category are applied only when chosen; otherwise
							// those columns keep their defaults.
							if (!cboProductCategory.IsNull)
							{
								drNew["CategoryID"] = cboProductCategory.Value;
							}
							if (!cboProductSubCategory.IsNull)
							{
								drNew["SecondaryCategoryID"] = cboProductSubCategory.Value;
							}

							for (int i = 1; i < fgAccessMap.Rows.Count; i++)
							{
								string strOriginal = Caltanex.ConvertEx.ToString(fgAccessMap.Rows[i]["Original"]);
								string strEvolution = Caltanex.ConvertEx.ToString(fgAccessMap.Rows[i]["Evolution"]);

								// Blank Evolution cells, including the empty first list choice,
								// are skipped.
								if (strEvolution.Trim() != String.Empty)
								{
									IsNew = true;
									// An unknown label gives null, which maps to -1 and falls to
									// the default branch.
									object productIndex = LookupTables.ProductFieldIndex[strEvolution];
									switch (productIndex == null ? -1 : (int)productIndex) // Specail case them.
									{
										case 0:
											drNew["Name"] = drOldMember[strOriginal];
											break;
										case 1:
											drNew["Model"] = drOldMember[strOriginal];
											break;
										case 2:
											// Prices go through ConvertEx.ToDecimal and dates
											// through ConvertEx.ToDate; the other cases copy the
											// source value as it is.
											drNew["ListPrice"] = Caltanex.ConvertEx.ToDecimal(drOldMember[strOriginal]);
											break;
										case 3:
											drNew["Cost"] = Caltanex.ConvertEx.ToDecimal(drOldMember[strOriginal]);
											break;
										case 4:
											drNew["AvailableDate"] = Caltanex.ConvertEx.ToDate(drOldMember[strOriginal]);
											break;
										case 5:
											drNew["DiscontinuationDate"] = Caltanex.ConvertEx.ToDate(drOldMember[strOriginal]);
											break;
										case 6:
											drNew["StockWeight"] = drOldMember[strOriginal];
											break;
										case 7:
											drNew["StockVolume"] = drOldMember[strOriginal];
											break;
										case 8:
											drNew["ShortDescription"] = drOldMember[strOriginal];
											break;
										default:
											// Default branch: the label itself is used as the
											// Products column name, for example Description.
											drNew[strEvolution] = drOldMember[strOriginal];
											break;
									}
								}
							}

							if (IsNew)
							{
								dt.Rows.Add(drNew);
							}
							ProgressHelper++;

						}
						try
						{
							lblStatus.Text = "Saving new products to the Database... (This can take a while)";
							Application.DoEvents();
							// All products are inserted in one Update after the loop. If it
							// throws, the error page is shown and false is returned.
							sd.Update(dt);
						}
						catch (Exception caught)
						{
							pWizard.SelectedPage = pWizard.Pages["pnlError"];
							return false;
						}
					}
				}
				#endregion
			}

			return true;
		}
		#endregion
		#region Import Contacts From Access.

		/// <summary>
		/// Copies each row of the chosen source table into Members, using the fixed values from
		/// pnlCategories plus the mapped columns. Once the rows are saved, it adds opening-balance
		/// invoices, notes and person records that refer to the new member IDs. Returns false with
		/// pnlError shown only when reading the source or saving the members fails.
		/// </summary>
		private bool ImportAccessContacts()
		{
			#region Hash Tables.
			// Person Hashtables.
			if (LookupTables.PersonFieldIndex == null)
			{
				// PersonFieldIndex and ContactFieldIndex are static lookups built on first use;
				// the capacity and 0.5 load factor only size the tables. Labels found only in
				// PersonFieldIndex fall to the default branch of the member switch and are handled
				// again in the role pass after it.
				LookupTables.PersonFieldIndex = new Hashtable(70, 0.5f);
				LookupTables.PersonFieldIndex.Add("President Title", 0);
				LookupTables.PersonFieldIndex.Add("President Name", 1);
				LookupTables.PersonFieldIndex.Add("President Email", 2);
				LookupTables.PersonFieldIndex.Add("President Phone", 3);
				LookupTables.PersonFieldIndex.Add("President Phone Ext", 4);
				LookupTables.PersonFieldIndex.Add("Sales Title", 5);
				LookupTables.PersonFieldIndex.Add("Sales Name", 6);
				LookupTables.PersonFieldIndex.Add("Sales Email", 7);
				LookupTables.PersonFieldIndex.Add("Sales Phone", 8);
				LookupTables.PersonFieldIndex.Add("Sales Phone Ext", 9);
				LookupTables.PersonFieldIndex.Add("HR Title", 10);
				LookupTables.PersonFieldIndex.Add("HR Name", 11);
				LookupTables.PersonFieldIndex.Add("HR Email", 12);
				LookupTables.PersonFieldIndex.Add("HR Phone", 13);
				LookupTables.PersonFieldIndex.Add("HR Phone Ext", 14);
				LookupTables.PersonFieldIndex.Add("Manager Name", 15);
				LookupTables.PersonFieldIndex.Add("Manager Title", 16);
				LookupTables.PersonFieldIndex.Add("Manager Email", 17);
				LookupTables.PersonFieldIndex.Add("Manager Phone", 18);
				LookupTables.PersonFieldIndex.Add("Manager Phone Ext", 19);
				LookupTables.PersonFieldIndex.Add("Purchasing Agent Title", 20);
				LookupTables.PersonFieldIndex.Add("Purchasing Agent Name", 21);
				LookupTables.PersonFieldIndex.Add("Purchasing Agent Email", 22);
				LookupTables.PersonFieldIndex.Add("Purchasing Agent Phone", 23);
				LookupTables.PersonFieldIndex.Add("Purchasing Agent Phone Ext", 24);
				LookupTables.PersonFieldIndex.Add("Marketing Title", 25);
				LookupTables.PersonFieldIndex.Add("Marketing Name", 26);
				LookupTables.PersonFieldIndex.Add("Marketing Email", 27);
				LookupTables.PersonFieldIndex.Add("Marketing Phone", 28);
				LookupTables.PersonFieldIndex.Add("Marketing Phone Ext", 29);
				LookupTables.PersonFieldIndex.Add("Vice President Title", 30);
				LookupTables.PersonFieldIndex.Add("Vice President Name", 31);
				LookupTables.PersonFieldIndex.Add("Vice President Email", 32);
				LookupTables.PersonFieldIndex.Add("Vice President Phone", 33);
				LookupTables.PersonFieldIndex.Add("Vice President Phone Ext", 34);
			}

			// Contact Hashtables.
			if (LookupTables.ContactFieldIndex == null)
			{
				LookupTables.ContactFieldIndex = new Hashtable(124, 0.5f);
				LookupTables.ContactFieldIndex.Add("Company Name", 0);
				LookupTables.ContactFieldIndex.Add("Account #", 1);
				LookupTables.ContactFieldIndex.Add("First Name", 2);
				LookupTables.ContactFieldIndex.Add("Last Name", 3);
				LookupTables.ContactFieldIndex.Add("Middle Initial", 4);
				LookupTables.ContactFieldIndex.Add("Salutation", 5);
				LookupTables.ContactFieldIndex.Add("Name Suffix", 6);
				LookupTables.ContactFieldIndex.Add("Street #1", 7);
				LookupTables.ContactFieldIndex.Add("Street #2", 8);
				LookupTables.ContactFieldIndex.Add("City", 9);
				LookupTables.ContactFieldIndex.Add("State/Province", 10);
				LookupTables.ContactFieldIndex.Add("ZIP/Postal", 11);
				LookupTables.ContactFieldIndex.Add("Country", 12);
				LookupTables.ContactFieldIndex.Add("Secondary Street #1", 13);
				LookupTables.ContactFieldIndex.Add("Secondary Street #2", 14);
				LookupTables.ContactFieldIndex.Add("Secondary City", 15);
				LookupTables.ContactFieldIndex.Add("Secondary State/Province", 16);
				LookupTables.ContactFieldIndex.Add("Secondary ZIP/Postal", 17);
				LookupTables.ContactFieldIndex.Add("Secondary Country", 18);
				LookupTables.ContactFieldIndex.Add("Web Address", 19);
				LookupTables.ContactFieldIndex.Add("Email", 20);
				LookupTables.ContactFieldIndex.Add("Opening Balance", 21);
				LookupTables.ContactFieldIndex.Add("Full Address", 22);
				LookupTables.ContactFieldIndex.Add("Secondary Full Address", 23);
				LookupTables.ContactFieldIndex.Add("Local Number of Employees", 24);
				LookupTables.ContactFieldIndex.Add("Total Number of Employees", 25);
				LookupTables.ContactFieldIndex.Add("SIC Code", 26);
				LookupTables.ContactFieldIndex.Add("Secondary SIC Code", 27);
				LookupTables.ContactFieldIndex.Add("Third SIC Code", 28);
				LookupTables.ContactFieldIndex.Add("NAICS Code", 29);
				LookupTables.ContactFieldIndex.Add("Secondary NAICS Code", 30);
				LookupTables.ContactFieldIndex.Add("Third NAICS Code", 31);
				LookupTables.ContactFieldIndex.Add("Geo Code", 32);
				LookupTables.ContactFieldIndex.Add("County Geo Code", 33);
				LookupTables.ContactFieldIndex.Add("Number of Locations", 34);
				LookupTables.ContactFieldIndex.Add("Corresponds As", 35);
				LookupTables.ContactFieldIndex.Add("Year Founded", 36);
				LookupTables.ContactFieldIndex.Add("FIPS County Code", 37);
				LookupTables.ContactFieldIndex.Add("Sq. Footage", 38);
				LookupTables.ContactFieldIndex.Add("Metro Data", 39);
				LookupTables.ContactFieldIndex.Add("Phone1", 40);
				LookupTables.ContactFieldIndex.Add("Phone2", 41);
				LookupTables.ContactFieldIndex.Add("Fax1", 42);
				LookupTables.ContactFieldIndex.Add("Fax2", 43);
				LookupTables.ContactFieldIndex.Add("TollFree", 44);
				LookupTables.ContactFieldIndex.Add("Cell", 45);
				LookupTables.ContactFieldIndex.Add("Pager", 46);
				LookupTables.ContactFieldIndex.Add("Secondary Phone 1", 47);
				LookupTables.ContactFieldIndex.Add("Secondary Phone 2", 48);
				LookupTables.ContactFieldIndex.Add("Secondary Fax 1", 49);
				LookupTables.ContactFieldIndex.Add("Secondary Fax 2", 50);
				LookupTables.ContactFieldIndex.Add("Secondary Cell", 51);
				LookupTables.ContactFieldIndex.Add("Secondary Pager", 52);
				LookupTables.ContactFieldIndex.Add("Secondary Pager Ext", 53);
				LookupTables.ContactFieldIndex.Add("Secondary Phone 1 Ext", 54);
				LookupTables.ContactFieldIndex.Add("Secondary Phone 2 Ext", 55);
				LookupTables.ContactFieldIndex.Add("Notes", 56);
				LookupTables.ContactFieldIndex.Add("Estimated Anual Revenue", 57);
				LookupTables.ContactFieldIndex.Add("Ticker Symbol", 58);
				LookupTables.ContactFieldIndex.Add("Description of Business", 59);
				LookupTables.ContactFieldIndex.Add("Sales Range", 60);
			}
			#endregion

			// Progress counter as in ImportAccessProducts; it starts at 1 so the last row reads
			// 100.
			double ProgressHelper = 1;
			OleDbConnection oConn = null;

			using (DataTable dtOriginal = new DataTable())
			{
				#region Open selected database.
				lblStatus.Text = "Opening the Database...";
				Application.DoEvents();

				try
				{
					oConn = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + txtAccessFile.Text + ";");
					oConn.Open();

					// The table name is bracket-quoted the same way as in the product import.
					using (OleDbDataAdapter oAdapt = new OleDbDataAdapter("SELECT * FROM [" + Convert.ToString(cboTables.Value).Replace("]", "]]") + "]", oConn))
						oAdapt.Fill(dtOriginal);
				}
				catch (Exception caught)
				{
					pWizard.SelectedPage = pWizard.Pages["pnlError"];
					return false;
				}
				finally
				{
					if (oConn != null)
					{
						oConn.Close();
						oConn.Dispose();
					}
				}
				#endregion

				#region Import in contacts.
				// Side tables keyed by the new member's ID. They are filled while rows are built
				// and written only after sd.Update has saved the members they point to. They hold
				// opening balances, notes, one Person per role per company, and each individual's
				// own person record.
				Hashtable OpeningBalanceHT = new Hashtable();
				Hashtable NoteHT = new Hashtable();
				Hashtable PresidentHT = new Hashtable();
				Hashtable VicePresidentHT = new Hashtable();
				Hashtable ManagerHT = new Hashtable();
				Hashtable SalesHT = new Hashtable();
				Hashtable PAHT = new Hashtable();
				Hashtable HRHT = new Hashtable();
				Hashtable MarketingHT = new Hashtable();
				Hashtable IndividualHT = new Hashtable();

				using (DataTable dt = new DataTable())
				{
					using (DataTable dtPeople = new DataTable())
					{
						// TOP 1 gives the adapter its target table. dt receives only the schema,
						// whose MaxLength values drive every truncation below; dtPeople receives
						// the row layout that new members are added to.
						using (SqlDataAdapter sd = new SqlDataAdapter("SELECT TOP 1 * FROM Members", Program.ConnectionString))
						{
							// Attaching the builder lets sd.Update generate the INSERT for
							// dtPeople.
							SqlCommandBuilder cmd = new SqlCommandBuilder(sd);
							sd.FillSchema(dt, SchemaType.Source);
							// The fetched member row stays unchanged, so Update inserts only the
							// rows added in the loop.
							sd.Fill(dtPeople);
							// Add contacts.
							foreach (DataRow drOldMember in dtOriginal.Rows)
							{
								lblStatus.Text = "Importing Contacts...";
								pbStatus.Value = Convert.ToInt32(ProgressHelper / Convert.ToDouble(dtOriginal.Rows.Count) * 100);
								Application.DoEvents();

								// Address parts, name parts and the company name are collected in
								// locals during the mapping pass and combined after it, so their
								// order in the grid does not matter.
								bool IsNew = false;
								string AddressMod = string.Empty;
								string AddressMod2 = string.Empty;
								string PrimaryCity = string.Empty;
								string PrimaryState = string.Empty;
								string PrimaryZipPostalCode = string.Empty;
								string PrimaryCountry = string.Empty;
								string AddressSecondaryMod = string.Empty;
								string AddressSecondaryMod2 = string.Empty;
								string SecondaryCity = string.Empty;
								string SecondaryState = string.Empty;
								string SecondaryZipPostalCode = string.Empty;
								string SecondaryCountry = string.Empty;
								string FirstName = string.Empty;
								string LastName = string.Empty;
								string MiddleName = string.Empty;
								string PersonSalutation = string.Empty;
								string PersonSuffix = string.Empty;
								string MemberName = string.Empty;
								DataRow drNew = dtPeople.NewRow();
								drNew["ID"] = Guid.NewGuid();
								// The fixed values from the earlier pages are set on every row
								// before the mapped columns. Individual starts false and becomes
								// true only when a first or last name is mapped.
								drNew["Modified"] = Evolution.SQLUtils.UTCDate;
								drNew["MemberType"] = Caltanex.ConvertEx.ToByte(cboContactType.Value);
								drNew["EnteredBy"] = Evolution.User.UserID;
								drNew["ModifiedByID"] = Evolution.User.UserID;
								drNew["DateOfEntry"] = DateTime.Today;
								drNew["CompanyDivisionID"] = Evolution.User.CompanyDivisionID;
								drNew["ContactStatus"] = cboStatus.Value;
								drNew["CategoryID"] = cboCategory.Value;
								drNew["EnquiryID"] = cboEnquiryMethod.Value;
								drNew["SourceID"] = cboSource.Value;
								drNew["Individual"] = false;
								drNew["OwnerID"] = cboSalesRep.Value;
								drNew["BDCRepID"] = cboBDCRep.Value;
								drNew["TerritoryID"] = cboTerritory.Value;
								drNew["OfficeTypeID"] = cboOfficeType.Value;
								drNew["IndustryID"] = cboIndustry.Value;
								// First pass over the grid: fills member columns and the locals.
								// The role pass for company contacts comes later, once the row is
								// complete.
								for (int i = 1; i < fgAccessMap.Rows.Count; i++)
								{
									string strOriginal = Caltanex.ConvertEx.ToString(fgAccessMap.Rows[i]["Original"]);
									string strEvolution = Caltanex.ConvertEx.ToString(fgAccessMap.Rows[i]["Evolution"]);

									if (strEvolution.Trim() != String.Empty)
									{

										IsNew = true;
										object contactIndex = LookupTables.ContactFieldIndex[strEvolution];
										switch (contactIndex == null ? -1 : (int)contactIndex) // Specail case them.
										{
											case 0:
												// The company name is kept in MemberName and written
												// only after the loop, because a mapped first or
												// last name replaces it.
												MemberName = StringEx.Truncate((object)drOldMember[strOriginal], dt.Columns["Name"].MaxLength).Trim();
												break;
											case 1:
												drNew["IdentifierNo"] = StringEx.Truncate((object)drOldMember[strOriginal], dt.Columns["IdentifierNo"].MaxLength);
												break;
											case 2:
												FirstName = Caltanex.ConvertEx.ToString(drOldMember[strOriginal]).Trim();
												break;
											case 3:
												LastName = Caltanex.ConvertEx.ToString(drOldMember[strOriginal]).Trim();
												break;
											case 4:
												MiddleName = Caltanex.ConvertEx.ToString(drOldMember[strOriginal]).Trim();
												break;
											case 5:
												PersonSalutation = Caltanex.ConvertEx.ToString(drOldMember[strOriginal]).Trim();
												break;
											case 6:
												PersonSuffix = Caltanex.ConvertEx.ToString(drOldMember[strOriginal]).Trim();
												break;
											case 7:
												AddressMod = Caltanex.ConvertEx.ToString(drOldMember[strOriginal]);
												break;
											case 8:
												AddressMod2 = Caltanex.ConvertEx.ToString(drOldMember[strOriginal]);
												break;
											case 9:
												PrimaryCity = Caltanex.ConvertEx.ToString(drOldMember[strOriginal]);
												break;
											case 10:
												PrimaryState = Caltanex.ConvertEx.ToString(drOldMember[strOriginal]);
												break;
											case 11:
												PrimaryZipPostalCode = Caltanex.ConvertEx.ToString(drOldMember[strOriginal]);
												break;
											// Only the first two characters of a country are kept,
											// and a one-character value is dropped: USA becomes
											// US.
											case 12:
												if (Caltanex.ConvertEx.ToString(drOldMember[strOriginal]).Length > 1)
													PrimaryCountry = Caltanex.ConvertEx.ToString(drOldMember[strOriginal]).Substring(0, 2);
												break;
											case 13:
												AddressSecondaryMod = Caltanex.ConvertEx.ToString(drOldMember[strOriginal]);
												break;
											case 14:
												AddressSecondaryMod2 = Caltanex.ConvertEx.ToString(drOldMember[strOriginal]);
												break;
											case 15:
												SecondaryCity = Caltanex.ConvertEx.ToString(drOldMember[strOriginal]);
												break;
											case 16:
												SecondaryState = Caltanex.ConvertEx.ToString(drOldMember[strOriginal]);
												break;
											case 17:
												SecondaryZipPostalCode = Caltanex.ConvertEx.ToString(drOldMember[strOriginal]);
												break;
											case 18:
												if (Caltanex.ConvertEx.ToString(drOldMember[strOriginal]).Length > 1)
													SecondaryCountry = Caltanex.ConvertEx.ToString(drOldMember[strOriginal]).Substring(0, 2);
												break;
											case 19:
												drNew["SiteURL"] = Caltanex.Text.StringEx.Truncate(drOldMember[strOriginal], dt.Columns["SiteURL"].MaxLength);
												break;
											case 20:
												drNew["Email"] = StringEx.Truncate((object)drOldMember[strOriginal], dt.Columns["Email"].MaxLength);
												break;
											// The opening balance is not stored on the member; it
											// goes into OpeningBalanceHT for the invoice step
											// after the save.
											case 21:
												OpeningBalanceHT.Add(drNew["ID"], Caltanex.ConvertEx.ToDecimal(drOldMember[strOriginal]));
												break;
											case 22:
												drNew["Address"] = StringEx.Truncate((object)drOldMember[strOriginal], dt.Columns["Address"].MaxLength);
												break;
											case 23:
												drNew["SecondaryAddress"] = StringEx.Truncate((object)drOldMember[strOriginal], dt.Columns["SecondaryAddress"].MaxLength);
												break;
											case 24:
												drNew["NoOfEmployees"] = Caltanex.ConvertEx.ToInt(drOldMember[strOriginal]);
												break;
											case 25:
												drNew["NoOfEmployeesTotal"] = Caltanex.ConvertEx.ToInt(drOldMember[strOriginal]);
												break;
											// These numeric codes are set only when the source
											// cell is not blank, so an empty cell leaves the
											// column at the new row's default instead of a
											// converted value.
											case 26:
												if (Caltanex.ConvertEx.ToString(drOldMember[strOriginal]).Trim() != string.Empty)
													drNew["SICCode"] = Caltanex.ConvertEx.ToInt(drOldMember[strOriginal]);
												break;
											case 27:
												if (Caltanex.ConvertEx.ToString(drOldMember[strOriginal]).Trim() != string.Empty)
													drNew["SecondarySICCode"] = Caltanex.ConvertEx.ToInt(drOldMember[strOriginal]);
												break;
											case 28:
												if (Caltanex.ConvertEx.ToString(drOldMember[strOriginal]).Trim() != string.Empty)
													drNew["ThirdSICCode"] = Caltanex.ConvertEx.ToInt(drOldMember[strOriginal]);
												break;
											case 29:
												if (Caltanex.ConvertEx.ToString(drOldMember[strOriginal]).Trim() != string.Empty)
													drNew["NAICS"] = Caltanex.ConvertEx.ToInt(drOldMember[strOriginal]);
												break;
											case 30:
												if (Caltanex.ConvertEx.ToString(drOldMember[strOriginal]).Trim() != string.Empty)
													drNew["SecondaryNAICS"] = Caltanex.ConvertEx.ToInt(drOldMember[strOriginal]);
												break;
											case 31:
												if (Caltanex.ConvertEx.ToString(drOldMember[strOriginal]).Trim() != string.Empty)
													drNew["ThirdNAICS"] = Caltanex.ConvertEx.ToInt(drOldMember[strOriginal]);
												break;
											case 32:
												if (Caltanex.ConvertEx.ToString(drOldMember[strOriginal]).Trim() != string.Empty)
													drNew["GeoCode"] = Caltanex.ConvertEx.ToInt(drOldMember[strOriginal]);
												break;
											case 33:
												if (Caltanex.ConvertEx.ToString(drOldMember[strOriginal]).Trim() != string.Empty)
													drNew["CountyGeoCode"] = Caltanex.ConvertEx.ToInt(drOldMember[strOriginal]);
												break;
											case 34:
												if (Caltanex.ConvertEx.ToString(drOldMember[strOriginal]).Trim() != string.Empty)
													drNew["NoLocations"] = Caltanex.ConvertEx.ToInt(drOldMember[strOriginal]);
												break;
											case 35:
												if (Caltanex.ConvertEx.ToString(drOldMember[strOriginal]).Trim() != string.Empty)
													drNew["CorrespondsAs"] = StringEx.Truncate((object)drOldMember[strOriginal], dt.Columns["CorrespondsAs"].MaxLength);
												break;
											// Year Founded is taken only when it is longer than
											// three characters, for example 1998 but not 98.
											case 36:
												if (Caltanex.ConvertEx.ToString(drOldMember[strOriginal]).Length > 3)
													drNew["YearFounded"] = StringEx.Truncate((object)drOldMember[strOriginal], dt.Columns["YearFounded"].MaxLength);
												break;
											case 37:
												if (Caltanex.ConvertEx.ToString(drOldMember[strOriginal]).Trim() != string.Empty)
													drNew["FIPSCode"] = Caltanex.ConvertEx.ToInt(drOldMember[strOriginal]);
												break;
											case 38:
												if (Caltanex.ConvertEx.ToString(drOldMember[strOriginal]).Trim() != string.Empty)
													drNew["SqFootage"] = Caltanex.ConvertEx.ToInt(drOldMember[strOriginal]);
												break;
											case 39:
												if (Caltanex.ConvertEx.ToString(drOldMember[strOriginal]).Trim() != string.Empty)
													drNew["MetroData"] = Caltanex.ConvertEx.ToInt(drOldMember[strOriginal]);
												break;
											// Cases 40 to 46 write to the column named by the
											// label itself, so Phone1, Fax1, TollFree and the rest
											// must match Members column names. The value is
											// normalised by FixPhoneNumber.
											case 40:
											case 41:
											case 42:
											case 43:
											case 44:
											case 45:
											case 46:
												drNew[strEvolution] = FixPhoneNumber(drOldMember[strOriginal]);
												break;
											case 47:
												drNew["SecondaryPhone1"] = FixPhoneNumber(drOldMember[strOriginal]);
												break;
											case 48:
												drNew["SecondaryPhone2"] = FixPhoneNumber(drOldMember[strOriginal]);
												break;
											case 49:
												drNew["SecondaryFax1"] = FixPhoneNumber(drOldMember[strOriginal]);
												break;
											case 50:
												drNew["SecondaryFax2"] = FixPhoneNumber(drOldMember[strOriginal]);
												break;
											case 51:
												drNew["SecondaryCell"] = FixPhoneNumber(drOldMember[strOriginal]);
												break;
											case 52:
												drNew["SecondaryPager"] = FixPhoneNumber(drOldMember[strOriginal]);
												break;
											case 53:
												drNew["SecondaryPagerExt"] = FixPhoneNumber(drOldMember[strOriginal]);
												break;
											case 54:
												drNew["SecondaryPhone1Ext"] = FixPhoneNumber(drOldMember[strOriginal]);
												break;
											case 55:
												drNew["SecondaryPhone2Ext"] = FixPhoneNumber(drOldMember[strOriginal]);
												break;
											// Notes are not a column. Non-null text is held in
											// NoteHT and inserted into MemberNotes after the save.
											case 56:
												if (!Caltanex.Validation.Null(drOldMember[strOriginal]))
													NoteHT.Add(drNew["ID"], Caltanex.ConvertEx.ToString(drOldMember[strOriginal]));
												break;
											case 57:
												drNew["EstAnualRevenue"] = Caltanex.ConvertEx.ToDecimal(drOldMember[strOriginal]);
												break;
											case 58:
												drNew["TickerSymbol"] = StringEx.Truncate((object)drOldMember[strOriginal], dt.Columns["TickerSymbol"].MaxLength);
												break;
											case 59:
												drNew["CompanyDescription"] = StringEx.Truncate((object)drOldMember[strOriginal], dt.Columns["CompanyDescription"].MaxLength);
												break;
											case 60:
												drNew["SalesRange"] = StringEx.Truncate((object)drOldMember[strOriginal], dt.Columns["SalesRange"].MaxLength);
												break;
											// Labels without a special case are used as column
											// names only when Members has that column. Strings are
											// cut to the column length; other types are copied as
											// they are.
											default:
												if (dt.Columns.Contains(strEvolution))
												{
													if (dt.Columns[strEvolution].DataType == typeof(string))
														drNew[strEvolution] = StringEx.Truncate((object)drOldMember[strOriginal], dt.Columns[strEvolution].MaxLength);
													else
														drNew[strEvolution] = drOldMember[strOriginal];
												}
												break;
										}
									}
								}

								// The address parts are combined only when a street line, city,
								// state, postal code or country was found, and the result replaces
								// any Full Address value mapped above. Example: street 1 Main St,
								// no second line, Springfield, ST, 12345, US gives the lines '1
								// Main St', 'Springfield, ST', '12345' and 'US', joined by CR LF.
								// A missing street still leaves an empty first line.
								if (AddressMod != string.Empty || PrimaryCity != string.Empty || PrimaryState != string.Empty || PrimaryZipPostalCode != string.Empty || PrimaryCountry != string.Empty)
								{
									AddressMod = AddressMod + "\r\n";
									if (AddressMod2 != string.Empty)
										AddressMod = AddressMod + AddressMod2 + "\r\n";
									AddressMod = AddressMod + PrimaryCity + ", " + PrimaryState + "\r\n" + PrimaryZipPostalCode;
									if (PrimaryCountry != string.Empty)
										AddressMod = AddressMod + "\r\n" + PrimaryCountry;

									drNew["Address"] = StringEx.Truncate((object)AddressMod, dt.Columns["Address"].MaxLength);
								}

								// The same composition builds SecondaryAddress from the secondary
								// parts.
								if (AddressSecondaryMod != string.Empty || SecondaryCity != string.Empty || SecondaryState != string.Empty || SecondaryZipPostalCode != string.Empty || SecondaryCountry != string.Empty)
								{
									AddressSecondaryMod = AddressSecondaryMod + "\r\n";
									if (AddressSecondaryMod2 != string.Empty)
										AddressSecondaryMod = AddressSecondaryMod + AddressSecondaryMod2 + "\r\n";
									AddressSecondaryMod = AddressSecondaryMod + SecondaryCity + ", " + SecondaryState + "\r\n" + SecondaryZipPostalCode;
									if (SecondaryCountry != string.Empty)
										AddressSecondaryMod = AddressSecondaryMod + "\r\n" + SecondaryCountry;

									drNew["SecondaryAddress"] = StringEx.Truncate((object)AddressSecondaryMod, dt.Columns["SecondaryAddress"].MaxLength);
								}


								// A mapped first or last name marks the member as an individual
								// and replaces the company name with comma-joined parts; empty
								// parts keep their commas. Example: last L, first F, no middle
								// name and salutation Mr give 'L, F, , Mr'. ', suffix' is appended
								// only when a suffix exists.
								if (FirstName != String.Empty || LastName != string.Empty)
								{
									drNew["Individual"] = true;
									MemberName = LastName + ", " + FirstName + ", " + MiddleName + ", " + PersonSalutation;
									if (PersonSuffix != string.Empty)
										MemberName = MemberName + ", " + PersonSuffix;
								}

								// Truncated to the length of the Members Name column.
								drNew["Name"] = StringEx.Truncate((object)MemberName, dt.Columns["Name"].MaxLength);

								if (IsNew)
								{
									dtPeople.Rows.Add(drNew);
									// Individuals get one person record of their own, built from
									// the row's fields. Company contacts instead get one record
									// per role found in the grid.
									if (Caltanex.ConvertEx.ToBool(drNew["Individual"]))
									{
										// Each call is skipped when its value is blank. The first
										// non-blank call creates the Person, already seeded from
										// the same row fields, and the later calls update it.
										AddPersonToHashTable(drNew, Caltanex.ConvertEx.ToString(drNew["Name"]), ItemTypes.Name, IndividualHT);
										AddPersonToHashTable(drNew, Caltanex.ConvertEx.ToString(drNew["Address"]), ItemTypes.Address, IndividualHT);
										AddPersonToHashTable(drNew, Caltanex.ConvertEx.ToString(drNew["Email"]), ItemTypes.Email, IndividualHT);
										AddPersonToHashTable(drNew, Caltanex.ConvertEx.ToString(drNew["Phone1"]), ItemTypes.Phone, IndividualHT);
										AddPersonToHashTable(drNew, Caltanex.ConvertEx.ToString(drNew["Phone1Ext"]), ItemTypes.PhoneExt, IndividualHT);
										AddPersonToHashTable(drNew, Caltanex.ConvertEx.ToString(drNew["Fax1"]), ItemTypes.Fax, IndividualHT);
									}
									else
									{
										// Role pass: reads the raw source values again for labels
										// in PersonFieldIndex and files each one into the Person
										// for that role, keyed by this member's ID.
										for (int i = 1; i < fgAccessMap.Rows.Count; i++)
										{
											string strOriginal = Caltanex.ConvertEx.ToString(fgAccessMap.Rows[i]["Original"]);
											string strEvolution = Caltanex.ConvertEx.ToString(fgAccessMap.Rows[i]["Evolution"]);

											// Labels missing from PersonFieldIndex, including
											// blank ones, give -1 and match no case.
											object personIndex = strEvolution == null ? null : LookupTables.PersonFieldIndex[strEvolution];
											switch (personIndex == null ? -1 : (int)personIndex) // Specail case them.
											{
												case 0:
													AddPersonToHashTable(drNew, Caltanex.ConvertEx.ToString(drOldMember[strOriginal]), ItemTypes.Title, PresidentHT);
													break;
												case 1:
													AddPersonToHashTable(drNew, Caltanex.ConvertEx.ToString(drOldMember[strOriginal]), ItemTypes.Name, PresidentHT);
													break;
												case 2:
													AddPersonToHashTable(drNew, Caltanex.ConvertEx.ToString(drOldMember[strOriginal]), ItemTypes.Email, PresidentHT);
													break;
												case 3:
													AddPersonToHashTable(drNew, Caltanex.ConvertEx.ToString(drOldMember[strOriginal]), ItemTypes.Phone, PresidentHT);
													break;
												case 4:
													AddPersonToHashTable(drNew, Caltanex.ConvertEx.ToString(drOldMember[strOriginal]), ItemTypes.PhoneExt, PresidentHT);
													break;
												case 5:
													AddPersonToHashTable(drNew, Caltanex.ConvertEx.ToString(drOldMember[strOriginal]), ItemTypes.Title, SalesHT);
													break;
												case 6:
													AddPersonToHashTable(drNew, Caltanex.ConvertEx.ToString(drOldMember[strOriginal]), ItemTypes.Name, SalesHT);
													break;
												case 7:
													AddPersonToHashTable(drNew, Caltanex.ConvertEx.ToString(drOldMember[strOriginal]), ItemTypes.Email, SalesHT);
													break;
												case 8:
													AddPersonToHashTable(drNew, Caltanex.ConvertEx.ToString(drOldMember[strOriginal]), ItemTypes.Phone, SalesHT);
													break;
												case 9:
													AddPersonToHashTable(drNew, Caltanex.ConvertEx.ToString(drOldMember[strOriginal]), ItemTypes.PhoneExt, SalesHT);
													break;
												case 10:
													AddPersonToHashTable(drNew, Caltanex.ConvertEx.ToString(drOldMember[strOriginal]), ItemTypes.Title, HRHT);
													break;
												case 11:
													AddPersonToHashTable(drNew, Caltanex.ConvertEx.ToString(drOldMember[strOriginal]), ItemTypes.Name, HRHT);
													break;
												case 12:
													AddPersonToHashTable(drNew, Caltanex.ConvertEx.ToString(drOldMember[strOriginal]), ItemTypes.Email, HRHT);
													break;
												case 13:
													AddPersonToHashTable(drNew, Caltanex.ConvertEx.ToString(drOldMember[strOriginal]), ItemTypes.Phone, HRHT);
													break;
												case 14:
													AddPersonToHashTable(drNew, Caltanex.ConvertEx.ToString(drOldMember[strOriginal]), ItemTypes.PhoneExt, HRHT);
													break;
												case 15:
													AddPersonToHashTable(drNew, Caltanex.ConvertEx.ToString(drOldMember[strOriginal]), ItemTypes.Name, ManagerHT);
													break;
												case 16:
													AddPersonToHashTable(drNew, Caltanex.ConvertEx.ToString(drOldMember[strOriginal]), ItemTypes.Title, ManagerHT);
													break;
												case 17:
													AddPersonToHashTable(drNew, Caltanex.ConvertEx.ToString(drOldMember[strOriginal]), ItemTypes.Email, ManagerHT);
													break;
												case 18:
													AddPersonToHashTable(drNew, Caltanex.ConvertEx.ToString(drOldMember[strOriginal]), ItemTypes.Phone, ManagerHT);
													break;
												case 19:
													AddPersonToHashTable(drNew, Caltanex.ConvertEx.ToString(drOldMember[strOriginal]), ItemTypes.PhoneExt, ManagerHT);
													break;
												case 20:
													AddPersonToHashTable(drNew, Caltanex.ConvertEx.ToString(drOldMember[strOriginal]), ItemTypes.Title, PAHT);
													break;
												case 21:
													AddPersonToHashTable(drNew, Caltanex.ConvertEx.ToString(drOldMember[strOriginal]), ItemTypes.Name, PAHT);
													break;
												case 22:
													AddPersonToHashTable(drNew, Caltanex.ConvertEx.ToString(drOldMember[strOriginal]), ItemTypes.Email, PAHT);
													break;
												case 23:
													AddPersonToHashTable(drNew, Caltanex.ConvertEx.ToString(drOldMember[strOriginal]), ItemTypes.Phone, PAHT);
													break;
												case 24:
													AddPersonToHashTable(drNew, Caltanex.ConvertEx.ToString(drOldMember[strOriginal]), ItemTypes.PhoneExt, PAHT);
													break;
												case 25:
													AddPersonToHashTable(drNew, Caltanex.ConvertEx.ToString(drOldMember[strOriginal]), ItemTypes.Title, MarketingHT);
													break;
												case 26:
													AddPersonToHashTable(drNew, Caltanex.ConvertEx.ToString(drOldMember[strOriginal]), ItemTypes.Name, MarketingHT);
													break;
												case 27:
													AddPersonToHashTable(drNew, Caltanex.ConvertEx.ToString(drOldMember[strOriginal]), ItemTypes.Email, MarketingHT);
													break;
												case 28:
													AddPersonToHashTable(drNew, Caltanex.ConvertEx.ToString(drOldMember[strOriginal]), ItemTypes.Phone, MarketingHT);
													break;
												case 29:
													AddPersonToHashTable(drNew, Caltanex.ConvertEx.ToString(drOldMember[strOriginal]), ItemTypes.PhoneExt, MarketingHT);
													break;
												case 30:
													AddPersonToHashTable(drNew, Caltanex.ConvertEx.ToString(drOldMember[strOriginal]), ItemTypes.Title, VicePresidentHT);
													break;
												case 31:
													AddPersonToHashTable(drNew, Caltanex.ConvertEx.ToString(drOldMember[strOriginal]), ItemTypes.Name, VicePresidentHT);
													break;
												case 32:
													AddPersonToHashTable(drNew, Caltanex.ConvertEx.ToString(drOldMember[strOriginal]), ItemTypes.Email, VicePresidentHT);
													break;
												case 33:
													AddPersonToHashTable(drNew, Caltanex.ConvertEx.ToString(drOldMember[strOriginal]), ItemTypes.Phone, VicePresidentHT);
													break;
												case 34:
													AddPersonToHashTable(drNew, Caltanex.ConvertEx.ToString(drOldMember[strOriginal]), ItemTypes.PhoneExt, VicePresidentHT);
													break;
											}
										}
									}
								}
								ProgressHelper++;

							}
							try
							{
								lblStatus.Text = "Saving new contacts to the Database... (This can take a while)";
								Application.DoEvents();
								// Members are saved before anything that refers to them. If the
								// save fails, no balances, notes or persons are written.
								sd.Update(dtPeople);
							}
							catch (Exception caught)
							{
								pWizard.SelectedPage = pWizard.Pages["pnlError"];
								return false;
							}

							object incomeAccountID = String.Empty;

							// Balances are booked only when at least one was mapped and a product
							// was chosen on the file page.
							if (OpeningBalanceHT.Count > 0 && !cboAccessProduct.IsNull)
							{
								// Looks up the chosen product's income account for the user's
								// division. When the lookup gives no value, the balances are not
								// booked.
								incomeAccountID = Evolution.SQLUtils.Value("SELECT IncomeAccountID FROM ProductAccounting WHERE ProductID = '"+cboAccessProduct.Value+"' AND CompanyDivisionID = '"+Evolution.User.CompanyDivisionID+"'");

								if (!Caltanex.Validation.Null(incomeAccountID))
								{
									lblStatus.Text = "Adding Opening Balances...";
									Application.DoEvents();

									ProgressHelper = 1;


									System.Collections.IDictionaryEnumerator ide = OpeningBalanceHT.GetEnumerator();

									while (ide.MoveNext())
									{
										// Each balance becomes one complete invoice, with a detail
										// line for the chosen product and a GL line on the income
										// account, all for the same amount.
										Guid InvoiceID = Guid.NewGuid();
										// Invariant culture keeps a dot as the decimal separator
										// inside the SQL text, for example 1234.5 rather than
										// 1234,5 under a comma locale.
										string Amount = Convert.ToDecimal(ide.Value).ToString(System.Globalization.CultureInfo.InvariantCulture);

										Evolution.SQLUtils.ExecuteCmd("INSERT INTO Invoices(ID, ModifiedByID, UserID, CompanyDivisionID, BillToMemberID, Note, SubTotal, GrandTotal, Complete) VALUES ('"+InvoiceID+"', '" + Evolution.User.UserID + "', '" + Evolution.User.UserID + "', '" + Evolution.User.CompanyDivisionID + "', '" + ide.Key + "', 'Balance Forward.', " + Amount + ", " + Amount + ", 1)");

										Evolution.SQLUtils.ExecuteCmd("INSERT INTO InvoiceDetails(ModifiedByID, InvoiceID, ProductID, Cost, Note) VALUES ('" + Evolution.User.UserID + "', '" + InvoiceID + "', '" + cboAccessProduct.Value + "', " + Amount + ", 'Opening Balance')");
										
										Evolution.SQLUtils.ExecuteCmd("INSERT INTO InvoiceGLDetails(ModifiedByID, InvoiceID, IncomeAccountID, Amount) VALUES ('" + Evolution.User.UserID + "', '" + InvoiceID + "', '" + incomeAccountID + "', " + Amount + ")");

										pbStatus.Value = Convert.ToInt32(ProgressHelper / Convert.ToDouble(OpeningBalanceHT.Count) * 100);
									}
								}
							}

							#region Handle Notes.
							// Notes are inserted one by one after the save, each keyed to its
							// member ID.
							lblStatus.Text = "Adding Notes...";
							Application.DoEvents();
							System.Collections.IDictionaryEnumerator ide2 = NoteHT.GetEnumerator();
							ProgressHelper = 1;
							while (ide2.MoveNext())
							{
								// The false form of SQLSafeString is used only to skip blank
								// notes. The true form is placed into the statement without the
								// quotes that surround the other values.
								if (Caltanex.SQL.Utils.SQLSafeString(ide2.Value.ToString().Trim(), false) != string.Empty)
									Evolution.SQLUtils.ExecuteCmd("INSERT INTO MemberNotes (ModifiedByID, MemberID, UserID, Message) VALUES ('" + Evolution.User.UserID + "', '" + ide2.Key + "', '" + Evolution.User.UserID + "', " + Caltanex.SQL.Utils.SQLSafeString(ide2.Value.ToString().Trim(), true) + ")");
								pbStatus.Value = Convert.ToInt32(ProgressHelper / Convert.ToDouble(NoteHT.Count) * 100);
							}
							#endregion

							#region Handle Persons.

							// Each role table is written with its own default job title, used when
							// no title was mapped; individuals get an empty default.
							AddPersonnel("Sales People", SalesHT, "Sales Manager");
							AddPersonnel("Presidents", PresidentHT, "President");
							AddPersonnel("Vice Presidents", VicePresidentHT, "Vice President");
							AddPersonnel("HR Heads", HRHT, "H/R Manager");
							AddPersonnel("Managers", ManagerHT, "Manager");
							AddPersonnel("Purchasing Agents", PAHT, "Purchasing Agent");
							AddPersonnel("Marketing", MarketingHT, "Marketing");
							AddPersonnel("Individuals", IndividualHT, string.Empty);
							#endregion
						}
					}
				}
				#endregion
			}

			return true;
		}
		#endregion
		/// <summary>
		/// Writes one MemberPersons row per entry of the table, keyed by the member ID and with
		/// PersonType 1. An entry without a name is skipped, so a role mapped only by e-mail or
		/// phone adds nothing. The progress bar restarts for each table.
		/// </summary>
		private void AddPersonnel(string Type, Hashtable Persons, string DefaultTitle)
		{
			lblStatus.Text = "Adding " + Type + "...";
			Application.DoEvents();

			IDictionaryEnumerator ide = Persons.GetEnumerator();
			double ProgressHelper = 1;
			while (ide.MoveNext())
			{
				Person psTemp = (Person)ide.Value;

				// The default title applies when the Person's own title is blank; for example, a
				// Sales entry with no title gets Sales Manager.
				string JobTitle = DefaultTitle;

				if (psTemp.Title.Trim() != String.Empty)
					JobTitle = psTemp.Title;

				if (psTemp.Name.Trim() != String.Empty)
					Evolution.SQLUtils.ExecuteCmd("INSERT INTO MemberPersons (ModifiedByID, MemberID, Name, JobTitle, Address, Email, Fax1, Phone1, Phone1Ext, PersonType) VALUES ('" + Evolution.User.UserID + "', '" + ide.Key + "', '" + Caltanex.SQL.Utils.SQLSafeString(psTemp.Name) + "', '" + Caltanex.SQL.Utils.SQLSafeString(JobTitle) + "', '" + Caltanex.SQL.Utils.SQLSafeString(psTemp.Address) + "', '" + Caltanex.SQL.Utils.SQLSafeString(psTemp.Email) + "', '" + Caltanex.SQL.Utils.SQLSafeString(psTemp.Fax) + "', '" + Caltanex.SQL.Utils.SQLSafeString(psTemp.Phone) + "', '" + Caltanex.SQL.Utils.SQLSafeString(psTemp.PhoneExt) + "', 1)");
				pbStatus.Value = Convert.ToInt32(ProgressHelper / Convert.ToDouble(Persons.Count) * 100);
				ProgressHelper++;
			}
		}

		/// <summary>
		/// Merges one value into the Person that ht holds for this contact's ID, creating the
		/// Person on first use. Blank or null values are ignored, so a Person exists only once some
		/// value for it was non-blank.
		/// </summary>
		private void AddPersonToHashTable(DataRow rowContact, string Value, ItemTypes ItemType, Hashtable ht)
		{
			if (Caltanex.Validation.Null(Value) || Value.Trim() == string.Empty)
				return;

			Person psCurrent;

			if (ht.ContainsKey(rowContact["ID"]))
				psCurrent = (Person)ht[rowContact["ID"]];
			else
			{
				// A new Person starts with the contact's own address, e-mail, fax, phone and
				// extension, so any role field that is not mapped falls back to the contact's
				// value.
				psCurrent = new Person();
				psCurrent.Name = string.Empty;
				psCurrent.Title = string.Empty;
				psCurrent.Address = Caltanex.ConvertEx.ToString(rowContact["Address"]);
				psCurrent.Email = Caltanex.ConvertEx.ToString(rowContact["Email"]);
				psCurrent.Fax = Caltanex.ConvertEx.ToString(rowContact["Fax1"]);
				psCurrent.Phone = Caltanex.ConvertEx.ToString(rowContact["Phone1"]);
				psCurrent.PhoneExt = Caltanex.ConvertEx.ToString(rowContact["Phone1Ext"]);
			}

			// Each field is cut to a fixed length. Phone and Fax go through FixPhoneNumber
			// instead, which caps them at 25 characters.
			switch(ItemType)
			{
				case ItemTypes.Name:
					psCurrent.Name = Caltanex.Text.StringEx.Truncate((object)Value, 150);
					break;
				case ItemTypes.Address:
					psCurrent.Address = Caltanex.Text.StringEx.Truncate((object)Value, 255);
					break;
				case ItemTypes.Email:
					psCurrent.Email = Caltanex.Text.StringEx.Truncate((object)Value, 250);
					break;
				case ItemTypes.Fax:
					psCurrent.Fax = FixPhoneNumber(Value.Trim());
					break;
				case ItemTypes.Phone:
					psCurrent.Phone = FixPhoneNumber(Value.Trim());
					break;
				case ItemTypes.PhoneExt:
					psCurrent.PhoneExt = Caltanex.Text.StringEx.Truncate((object)Value, 6);
					break;
				case ItemTypes.Title:
					psCurrent.Title = Caltanex.Text.StringEx.Truncate((object)Value, 50);
					break;
			}

			// Stores the Person back under the ID, whether it was new or fetched.
			if (!ht.ContainsKey(rowContact["ID"]))
				ht.Add(rowContact["ID"], psCurrent);
			else
				ht[rowContact["ID"]] = psCurrent;
		}

		/// <summary>
		/// Normalises a phone value to a '+prefix (area) number' layout. Square brackets become
		/// parentheses, slashes become dashes, a leading + is added, spaces are put around the
		/// parenthesised part, and plain dashed numbers get their area part bracketed. Null input
		/// returns an empty string.
		/// </summary>
		private string FixPhoneNumber(object strPhone)
		{
			if (Caltanex.Validation.Null(strPhone))
				return string.Empty;

			// This is kinda hacky.
			string strPhoneClean = Caltanex.ConvertEx.ToString(strPhone).Replace("/", "-").Replace("[ ", "(").Replace(" ]", ")").Replace("[", "(").Replace("]", ")");

			// Add country prefix if not already there.
			if (!strPhoneClean.StartsWith("+"))
			{
				// Input that begins with '(' gets '+ ' so the bracket is spaced from the plus:
				// (555)123-4567 becomes + (555)123-4567.
				if (strPhoneClean.StartsWith("("))
				{
					strPhoneClean = "+ " + strPhoneClean;
				}
				else
				{
					strPhoneClean = "+" + strPhoneClean;
				}
			}

			// A space is inserted before '(' and after ')' when missing, so the example above ends
			// as + (555) 123-4567.
			if (strPhoneClean.IndexOf(" (") < 0 && strPhoneClean.IndexOf("(") > -1)
				strPhoneClean = strPhoneClean.Insert(strPhoneClean.IndexOf("("), " ");

			if (strPhoneClean.IndexOf(") ") < 0 && strPhoneClean.IndexOf(")") > -1)
				strPhoneClean = strPhoneClean.Insert(strPhoneClean.IndexOf(")") + 1, " ");

			// Without parentheses, the dash count decides the layout. Two dashes: +555-123-4567
			// becomes + (555) 123-4567. Three dashes: +1-555-123-4567 becomes +1 (555) 123-4567.
			// Any other count is left as it is.
			if (strPhoneClean.IndexOf(")") < 0 && strPhoneClean.IndexOf("(") < 0)
			{
				int counter = 0;
				for (int i=0;i<strPhoneClean.Length;i++)
				{
					if (strPhoneClean.Substring(i,1) == "-")
						counter++; 
				}

				int index =0;
				if (counter == 2)
				{
					strPhoneClean = strPhoneClean.Replace("+", "+ (");
					index = strPhoneClean.IndexOf("-");
					strPhoneClean = strPhoneClean.Remove(index, 1);
					strPhoneClean = strPhoneClean.Insert(index,  ") ");
				}
				else if (counter == 3)
				{
					index = strPhoneClean.IndexOf("-");
					strPhoneClean = strPhoneClean.Remove(index, 1);
					strPhoneClean = strPhoneClean.Insert(index,  " (");
					index = strPhoneClean.IndexOf("-");
					strPhoneClean = strPhoneClean.Remove(index, 1);
					strPhoneClean = strPhoneClean.Insert(index,  ") ");
				}
			}

			// Capped at 25 characters.
			if (strPhoneClean.Length > 25)
				strPhoneClean = Caltanex.Text.StringEx.Truncate((object)strPhoneClean, 25);

			return strPhoneClean;
		}

		private static SqlCommand CreateCommand(string CommandText, SqlConnection Connection, params object[] Values)
		{
			SqlCommand cmd = new SqlCommand(CommandText, Connection);
			for (int i = 0; i < Values.Length; i++)
				cmd.Parameters.AddWithValue("@p" + i, Values[i] ?? DBNull.Value);
			return cmd;
		}

		/// <summary>
		/// Returns the first column of the first row. ExecuteScalar gives null when there are no
		/// rows, which LoadEmail checks for.
		/// </summary>
		private static object QueryValue(string CommandText, SqlConnection Connection, params object[] Values)
		{
			using (SqlCommand cmd = CreateCommand(CommandText, Connection, Values))
				return cmd.ExecuteScalar();
		}

		/// <summary>
		/// Runs a statement built the same way and discards the affected-row count.
		/// </summary>
		private static void ExecuteCommand(string CommandText, SqlConnection Connection, params object[] Values)
		{
			using (SqlCommand cmd = CreateCommand(CommandText, Connection, Values))
				cmd.ExecuteNonQuery();
		}

		/// <summary>
		/// Restores an e-mail backup. The archive's first entry is an XML data set with an inline
		/// schema holding EmailFolders, Email and EmailAttachments tables. Each folder is matched
		/// to an existing one or created in the database. Its messages and their attachments are
		/// then inserted, replacing any message with the same ID in another folder.
		/// </summary>
		private void LoadEmail(string FileName)
		{
			DataSet ds = new DataSet();
			lblStatus.Text = "Loading File...";
			pbStatus.Value = 0;
			Application.DoEvents();

			// Unzip the file.
			string strTemp = System.IO.Path.GetTempFileName();

			// Only entry 0 of the archive is extracted, into a newly created temporary file.
			C1.C1Zip.C1ZipFile c1File = new C1.C1Zip.C1ZipFile();
			c1File.Open(FileName);
			c1File.Entries.Extract(0, strTemp);
			c1File.Close();

			// Read the xml into the ds from the Temp file.
			System.Xml.XmlReaderSettings xmlSettings = new System.Xml.XmlReaderSettings();
			// DTD processing is prohibited and no resolver is set, so the reader does not fetch
			// external entities or documents.
			xmlSettings.DtdProcessing = System.Xml.DtdProcessing.Prohibit;
			xmlSettings.XmlResolver = null;
			// ReadSchema applies the schema embedded in the file, creating the tables and column
			// types before the rows are loaded.
			using (System.Xml.XmlReader xmlReader = System.Xml.XmlReader.Create(strTemp, xmlSettings))
				ds.ReadXml(xmlReader, XmlReadMode.ReadSchema);

			// Loop through dataset.
			// Add New folders.

			ds.Tables["EmailAttachments"].Columns["Attachment"].DataType = typeof(byte[]);

			// The connection from Evolution.SQLUtils.Connection is used without being opened here,
			// and is closed and disposed in finally, so this method takes ownership of it.
			SqlConnection scUpdate = Evolution.SQLUtils.Connection;

			try
			{
				// Folders are handled in file order. Each one decides the target folder ID
				// (newParentGuid) and the owner used for all of its messages.
				foreach (DataRow rowFolder in ds.Tables["EmailFolders"].Rows)
				{
					// Null when the file's user is not in Users; the status line then says Current
					// User.
					object DBUserFullName = QueryValue("SELECT FullName FROM Users WHERE ID = @p0", scUpdate, rowFolder["UserID"].ToString());

					if (DBUserFullName == null) // User doesn't exist, save under current user.
						lblStatus.Text = "Importing Folder: " + rowFolder["Name"].ToString() + " For User: Current User...";
					else
						lblStatus.Text = "Importing Folder: " + rowFolder["Name"].ToString() + " For User: " + DBUserFullName.ToString() + "...";

					pbStatus.Value = 0;
					Application.DoEvents();

					// We are updating, so make sure that it doesn't already exist, if it does, just use
					// the already-existant Folder.
					object newParentGuid;
					Guid ownerID;

					// First choice: a folder with the same ID already exists, so it is reused
					// under the file's user.
					if (Convert.ToInt32(QueryValue("SELECT COUNT(*) FROM EmailFolders WHERE ID = @p0", scUpdate, rowFolder["ID"].ToString())) == 1)
					{
						newParentGuid = rowFolder["ID"];
						ownerID = (Guid)rowFolder["UserID"];
					}
					else if (Convert.ToInt32(QueryValue("SELECT COUNT(*) FROM EmailFolders WHERE (Name = @p0 AND UserID = @p1)", scUpdate, Convert.ToString(rowFolder["Name"]), rowFolder["UserID"].ToString())) != 0)
					{
						// Second choice: a folder with the same name for the same user exists, and
						// its ID is used instead of the file's.
						newParentGuid = QueryValue("SELECT ID FROM EmailFolders WHERE (Name = @p0 AND UserID = @p1)", scUpdate, Convert.ToString(rowFolder["Name"]), rowFolder["UserID"].ToString());
						ownerID = (Guid)rowFolder["UserID"];
					}
					else
					{
						// Bit of an evil trick, but it works to allow you to save system folders under other users that you are importing, without 50 dif folders appearing
						// for each user, instead you see just the under your own user.
						if (DBUserFullName == null || DBUserFullName == DBNull.Value) // User doesn't exist, save under current user.
							ownerID = pUserID;
						else
							ownerID = (Guid)rowFolder["UserID"]; // User does exist, save under that user as normal.

						// A positive Type reuses the owner's existing folder of that type and
						// creates one only when none exists. Type 0 inserts a new folder with the
						// file's ID.
						if (Convert.ToInt32(rowFolder["Type"]) > 0)
						{
							newParentGuid = QueryValue("SELECT ID FROM EmailFolders WHERE Type = @p0 AND UserID = @p1", scUpdate, rowFolder["Type"].ToString(), ownerID.ToString());

							if (newParentGuid == DBNull.Value || newParentGuid == null)
							{
								// ParentID is copied as text or NULL; ModifiedByID is the
								// importing user.
								newParentGuid = rowFolder["ID"].ToString();
								ExecuteCommand("INSERT INTO EmailFolders (ID, ModifiedByID, UserID, ParentID, Name, Description, Type) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6)", scUpdate, newParentGuid.ToString(), pUserID.ToString(), ownerID.ToString(), (rowFolder["ParentID"] == DBNull.Value ? (object)DBNull.Value : rowFolder["ParentID"].ToString()), Convert.ToString(rowFolder["Name"]), Convert.ToString(rowFolder["Description"]), rowFolder["Type"]);
							}
						}
						else
						{
							newParentGuid = rowFolder["ID"];
							ExecuteCommand("INSERT INTO EmailFolders (ID, ModifiedByID, UserID, ParentID, Name, Description, Type) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6)", scUpdate, newParentGuid.ToString(), pUserID.ToString(), ownerID.ToString(), (rowFolder["ParentID"] == DBNull.Value ? (object)DBNull.Value : rowFolder["ParentID"].ToString()), Convert.ToString(rowFolder["Name"]), Convert.ToString(rowFolder["Description"]), rowFolder["Type"]);
						}
					}

					pbStatus.Value = 20;
					Application.DoEvents();

					// Messages for this folder are found by the file's folder ID, with quotes
					// doubled in the filter.
					DataRow[] Emails = ds.Tables["Email"].Select("FolderID = '" + rowFolder["ID"].ToString().Replace("'", "''") + "'");

					foreach (DataRow rowEmail in Emails)
					{
						// A message already in the target folder is skipped. One with the same ID
						// elsewhere is deleted first, so re-importing moves it rather than
						// duplicating it.
						if (Convert.ToInt32(QueryValue("SELECT COUNT(*) FROM Email WHERE ID = @p0 AND FolderID = @p1", scUpdate, rowEmail["ID"].ToString(), newParentGuid.ToString())) == 0)
						{
							if (Convert.ToInt32(QueryValue("SELECT COUNT(*) FROM Email WHERE ID = @p0", scUpdate, rowEmail["ID"].ToString())) != 0)
								ExecuteCommand("DELETE FROM Email WHERE ID = @p0", scUpdate, rowEmail["ID"].ToString());

							// The positional values fill @p0 to @p16 in the order listed; Message,
							// PlainText, Header and Date are added by name afterwards with
							// explicit types. The owner is used for both ModifiedByID and UserID.
							SqlCommand cmdEmail = CreateCommand("INSERT INTO Email (ID, ModifiedByID, UserID, FolderID, ServerID, Message, [Date], Importance, Subject, Header, FromName, ToAddress, CC, BCC, Flag, New, Attachments, Status, FromAddress, Personal, PlainText) VALUES (@p0, @p1, @p2, @p3, @p4, @Message, @Date, @p5, @p6, @Header, @p7, @p8, @p9, @p10, @p11, @p12, @p13, @p14, @p15, @p16, @PlainText)", scUpdate,
								rowEmail["ID"].ToString(), ownerID.ToString(), ownerID.ToString(), newParentGuid.ToString(), Convert.ToString(rowEmail["ServerID"]), rowEmail["Importance"], Convert.ToString(rowEmail["Subject"]), Convert.ToString(rowEmail["FromName"]), Convert.ToString(rowEmail["ToAddress"]), Convert.ToString(rowEmail["CC"]), Convert.ToString(rowEmail["BCC"]), rowEmail["Flag"], Caltanex.ConvertEx.ToZeroOne(rowEmail["New"]), Caltanex.ConvertEx.ToZeroOne(rowEmail["Attachments"]), rowEmail["Status"], Convert.ToString(rowEmail["FromAddress"]), Caltanex.ConvertEx.ToZeroOne(rowEmail["Personal"]));
							cmdEmail.Parameters.Add("@Message", SqlDbType.NText);
							cmdEmail.Parameters["@Message"].Value = rowEmail["Message"];
							cmdEmail.Parameters.Add("@PlainText", SqlDbType.NText);
							cmdEmail.Parameters["@PlainText"].Value = rowEmail["PlainText"];
							cmdEmail.Parameters.Add("@Header", SqlDbType.NText);
							cmdEmail.Parameters["@Header"].Value = rowEmail["Header"];
							cmdEmail.Parameters.Add("@Date", SqlDbType.DateTime);
							cmdEmail.Parameters["@Date"].Value = rowEmail["Date"];
							cmdEmail.ExecuteNonQuery();

							// Attachments are inserted only for messages that were inserted above.
							DataRow[] Attchs = ds.Tables["EmailAttachments"].Select("EmailID = '" + rowEmail["ID"].ToString().Replace("'", "''") + "'");

							foreach (DataRow rowAttach in Attchs)
							{
								cmdEmail = CreateCommand("INSERT INTO EmailAttachments (ID, ModifiedByID, EmailID, Attachment, FileName, HTMLAttachment) VALUES (@p0, @p1, @p2, @Attachment, @p3, @p4)", scUpdate,
									rowAttach["ID"].ToString(), ownerID.ToString(), rowEmail["ID"].ToString(), Convert.ToString(rowAttach["FileName"]), Caltanex.ConvertEx.ToZeroOne(rowAttach["HTMLAttachment"]));
								cmdEmail.Parameters.Add("@Attachment", SqlDbType.Image);
								cmdEmail.Parameters["@Attachment"].Value = rowAttach["Attachment"];
								// A failing attachment insert is skipped and the import continues.
								try
								{
									cmdEmail.ExecuteNonQuery();
								}
								catch
								{
								}
							}
						}
					}
					// Progress per folder: 0 at the start, 20 once the target is known, 90 after
					// its messages.
					pbStatus.Value = 90;
					Application.DoEvents();
				}
			}
			finally
			{
				// Runs even when a folder fails, so the data set and the connection are released
				// before the exception reaches NextClick.
				ds.Dispose();
				scUpdate.Close();
				scUpdate.Dispose();
			}

			lblStatus.Text = "Complete!";
			pbStatus.Value = 100;
			Application.DoEvents();
		}

		#region Windows Designer


		/// <summary>
		/// Designer layout. Every panel is parented to wImport and listed in its Pages, and the
		/// finished, progress and error panels start hidden. The grid's ColumnInfo defines the
		/// Original and Evolution columns, with Rows.Count 1 leaving only the header. The three
		/// file boxes share txt_TextChanged, and cboTables, cboContactType and cboProductCategory
		/// are wired to their ValueChanged handlers.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmImport));
			this.wImport = new Caltanex.Wizard();
			this.pnlSelectLocation = new Caltanex.Panel();
			this.chkAsLocalUser = new Caltanex.CheckBoxXP();
			this.btnFindLocation = new Caltanex.HiButton();
			this.txtExportFile = new Caltanex.TextBoxEx();
			this.label1 = new System.Windows.Forms.Label();
			this.pnlFinished = new Caltanex.Panel();
			this.label2 = new System.Windows.Forms.Label();
			this.pnlProgress = new Caltanex.Panel();
			this.lblStatus = new System.Windows.Forms.Label();
			this.pbStatus = new System.Windows.Forms.ProgressBar();
			this.pnlError = new Caltanex.Panel();
			this.label3 = new System.Windows.Forms.Label();
			this.pnlSelectAccessLocation = new Caltanex.Panel();
			this.cboContactType = new Caltanex.ComboBoxEx();
			this.btnFindAccess = new Caltanex.HiButton();
			this.txtAccessFile = new Caltanex.TextBoxEx();
			this.label4 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.cboAccessProduct = new Caltanex.ComboBoxEx();
			this.pnlMapAccessFields = new Caltanex.Panel();
			this.fgAccessMap = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.cboTables = new Caltanex.ComboBoxEx();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.pnlAccessProductSettings = new Caltanex.Panel();
			this.cboProductSubCategory = new Caltanex.ComboBoxEx();
			this.cboProductCategory = new Caltanex.ComboBoxEx();
			this.btnFindProductAccess = new Caltanex.HiButton();
			this.txtProductAccessFile = new Caltanex.TextBoxEx();
			this.label10 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.pnlAccessCommunicationSettings = new Caltanex.Panel();
			this.comboBoxEx1 = new Caltanex.ComboBoxEx();
			this.hiButton1 = new Caltanex.HiButton();
			this.textBoxEx1 = new Caltanex.TextBoxEx();
			this.label12 = new System.Windows.Forms.Label();
			this.pnlCategories = new Caltanex.Panel();
			this.cboTerritory = new Caltanex.ComboBoxEx();
			this.cboSalesRep = new Caltanex.ComboBoxEx();
			this.cboBDCRep = new Caltanex.ComboBoxEx();
			this.cboCategory = new Caltanex.ComboBoxEx();
			this.cboStatus = new Caltanex.ComboBoxEx();
			this.label9 = new System.Windows.Forms.Label();
			this.cboSource = new Caltanex.ComboBoxEx();
			this.cboEnquiryMethod = new Caltanex.ComboBoxEx();
			this.cboOfficeType = new Caltanex.ComboBoxEx();
			this.cboIndustry = new Caltanex.ComboBoxEx();
			this.wImport.SuspendLayout();
			this.pnlSelectLocation.SuspendLayout();
			this.pnlFinished.SuspendLayout();
			this.pnlProgress.SuspendLayout();
			this.pnlError.SuspendLayout();
			this.pnlSelectAccessLocation.SuspendLayout();
			this.pnlMapAccessFields.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.fgAccessMap)).BeginInit();
			this.pnlAccessProductSettings.SuspendLayout();
			this.pnlAccessCommunicationSettings.SuspendLayout();
			this.pnlCategories.SuspendLayout();
			this.SuspendLayout();
			// 
			// wImport
			// 
			this.wImport.BackIcon = null;
			this.wImport.CancelIcon = null;
			this.wImport.Controls.Add(this.pnlSelectLocation);
			this.wImport.Controls.Add(this.pnlFinished);
			this.wImport.Controls.Add(this.pnlCategories);
			this.wImport.Controls.Add(this.pnlProgress);
			this.wImport.Controls.Add(this.pnlError);
			this.wImport.Controls.Add(this.pnlSelectAccessLocation);
			this.wImport.Controls.Add(this.pnlMapAccessFields);
			this.wImport.Controls.Add(this.pnlAccessProductSettings);
			this.wImport.Controls.Add(this.pnlAccessCommunicationSettings);
			this.wImport.Dock = System.Windows.Forms.DockStyle.Fill;
			this.wImport.FinishIcon = null;
			this.wImport.Font = new System.Drawing.Font("Tahoma", 8F);
			this.wImport.Location = new System.Drawing.Point(0, 0);
			this.wImport.Name = "wImport";
			this.wImport.NextIcon = null;
			this.wImport.Pages.AddRange(new Caltanex.Panel[] {
															   this.pnlSelectLocation,
															   this.pnlFinished,
															   this.pnlProgress,
															   this.pnlError,
															   this.pnlSelectAccessLocation,
															   this.pnlCategories,
															   this.pnlMapAccessFields,
															   this.pnlAccessProductSettings,
															   this.pnlAccessCommunicationSettings});
			this.wImport.Size = new System.Drawing.Size(501, 416);
			this.wImport.TabIndex = 2;
			// 
			// pnlSelectLocation
			// 
			this.pnlSelectLocation.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.pnlSelectLocation.AutoScroll = true;
			this.pnlSelectLocation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlSelectLocation.Controls.Add(this.chkAsLocalUser);
			this.pnlSelectLocation.Controls.Add(this.btnFindLocation);
			this.pnlSelectLocation.Controls.Add(this.txtExportFile);
			this.pnlSelectLocation.Controls.Add(this.label1);
			this.pnlSelectLocation.Location = new System.Drawing.Point(0, 0);
			this.pnlSelectLocation.Name = "pnlSelectLocation";
			this.pnlSelectLocation.Size = new System.Drawing.Size(501, 374);
			this.pnlSelectLocation.TabIndex = 4;
			this.pnlSelectLocation.Text = "Select Location";
			this.pnlSelectLocation.ThemeAware = true;
			// 
			// chkAsLocalUser
			// 
			this.chkAsLocalUser.BackColor = System.Drawing.Color.Transparent;
			this.chkAsLocalUser.Location = new System.Drawing.Point(130, 186);
			this.chkAsLocalUser.Name = "chkAsLocalUser";
			this.chkAsLocalUser.Size = new System.Drawing.Size(349, 24);
			this.chkAsLocalUser.TabIndex = 3;
			this.chkAsLocalUser.Text = "Import E-Mail into Current User if User isn\'t found in the database.";
			// 
			// btnFindLocation
			// 
			this.btnFindLocation.Image = ((System.Drawing.Image)(resources.GetObject("btnFindLocation.Image")));
			this.btnFindLocation.Location = new System.Drawing.Point(458, 147);
			this.btnFindLocation.Name = "btnFindLocation";
			this.btnFindLocation.Size = new System.Drawing.Size(24, 24);
			this.btnFindLocation.TabIndex = 2;
			this.btnFindLocation.Click += new System.EventHandler(this.btnFindLocation_Click);
			// 
			// txtExportFile
			// 
			this.txtExportFile.BackColor = System.Drawing.Color.Gray;
			this.txtExportFile.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtExportFile.Caption = "Saved E-mail Location";
			this.txtExportFile.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.txtExportFile.Font = new System.Drawing.Font("Tahoma", 10F);
			this.txtExportFile.ForeColor = System.Drawing.Color.White;
			this.txtExportFile.Location = new System.Drawing.Point(120, 147);
			this.txtExportFile.Name = "txtExportFile";
			this.txtExportFile.Size = new System.Drawing.Size(333, 24);
			this.txtExportFile.TabIndex = 1;
			this.txtExportFile.Text = "";
			this.txtExportFile.TextChanged += new System.EventHandler(this.txt_TextChanged);
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Font = new System.Drawing.Font("Tahoma", 8F);
			this.label1.Location = new System.Drawing.Point(8, 10);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(467, 23);
			this.label1.TabIndex = 0;
			this.label1.Text = "Please select the file that you would like to use to import e-mail.";
			// 
			// pnlFinished
			// 
			this.pnlFinished.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.pnlFinished.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlFinished.Controls.Add(this.label2);
			this.pnlFinished.Location = new System.Drawing.Point(0, 0);
			this.pnlFinished.Name = "pnlFinished";
			this.pnlFinished.Size = new System.Drawing.Size(501, 374);
			this.pnlFinished.TabIndex = 5;
			this.pnlFinished.Text = "panel1";
			this.pnlFinished.ThemeAware = true;
			this.pnlFinished.Visible = false;
			// 
			// label2
			// 
			this.label2.BackColor = System.Drawing.Color.Transparent;
			this.label2.Font = new System.Drawing.Font("Tahoma", 8F);
			this.label2.Location = new System.Drawing.Point(12, 31);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(467, 23);
			this.label2.TabIndex = 1;
			this.label2.Text = "Congratulations! The import was succesfull.  Please click finish to exit this wiz" +
				"ard.";
			// 
			// pnlProgress
			// 
			this.pnlProgress.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.pnlProgress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlProgress.Controls.Add(this.lblStatus);
			this.pnlProgress.Controls.Add(this.pbStatus);
			this.pnlProgress.Location = new System.Drawing.Point(0, 0);
			this.pnlProgress.Name = "pnlProgress";
			this.pnlProgress.Size = new System.Drawing.Size(501, 374);
			this.pnlProgress.TabIndex = 6;
			this.pnlProgress.Text = "panel1";
			this.pnlProgress.ThemeAware = true;
			this.pnlProgress.Visible = false;
			// 
			// lblStatus
			// 
			this.lblStatus.AutoSize = true;
			this.lblStatus.BackColor = System.Drawing.Color.Transparent;
			this.lblStatus.Location = new System.Drawing.Point(11, 111);
			this.lblStatus.Name = "lblStatus";
			this.lblStatus.Size = new System.Drawing.Size(38, 16);
			this.lblStatus.TabIndex = 1;
			this.lblStatus.Text = "Status:";
			// 
			// pbStatus
			// 
			this.pbStatus.Location = new System.Drawing.Point(11, 128);
			this.pbStatus.Name = "pbStatus";
			this.pbStatus.Size = new System.Drawing.Size(474, 23);
			this.pbStatus.TabIndex = 0;
			// 
			// pnlError
			// 
			this.pnlError.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.pnlError.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlError.Controls.Add(this.label3);
			this.pnlError.Location = new System.Drawing.Point(0, 0);
			this.pnlError.Name = "pnlError";
			this.pnlError.Size = new System.Drawing.Size(501, 374);
			this.pnlError.TabIndex = 7;
			this.pnlError.Text = "panel1";
			this.pnlError.ThemeAware = true;
			this.pnlError.Visible = false;
			// 
			// label3
			// 
			this.label3.BackColor = System.Drawing.Color.Transparent;
			this.label3.Font = new System.Drawing.Font("Tahoma", 10F);
			this.label3.Location = new System.Drawing.Point(13, 126);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(467, 70);
			this.label3.TabIndex = 2;
			this.label3.Text = "There was an error saving the file. Most likely there was not enough disk space o" +
				"r the file already existed and could not be overwritten.  Please check to ensure" +
				" that you have enough disk space and try again.";
			// 
			// pnlSelectAccessLocation
			// 
			this.pnlSelectAccessLocation.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.pnlSelectAccessLocation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlSelectAccessLocation.Controls.Add(this.cboContactType);
			this.pnlSelectAccessLocation.Controls.Add(this.btnFindAccess);
			this.pnlSelectAccessLocation.Controls.Add(this.txtAccessFile);
			this.pnlSelectAccessLocation.Controls.Add(this.label4);
			this.pnlSelectAccessLocation.Controls.Add(this.label7);
			this.pnlSelectAccessLocation.Controls.Add(this.label8);
			this.pnlSelectAccessLocation.Controls.Add(this.cboAccessProduct);
			this.pnlSelectAccessLocation.Location = new System.Drawing.Point(0, 0);
			this.pnlSelectAccessLocation.Name = "pnlSelectAccessLocation";
			this.pnlSelectAccessLocation.Size = new System.Drawing.Size(501, 374);
			this.pnlSelectAccessLocation.TabIndex = 8;
			this.pnlSelectAccessLocation.Text = "Select";
			this.pnlSelectAccessLocation.ThemeAware = true;
			// 
			// cboContactType
			// 
			this.cboContactType.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.cboContactType.Caption = "Contact Type";
			this.cboContactType.CaptionFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Underline);
			this.cboContactType.Font = new System.Drawing.Font("Tahoma", 10F);
			this.cboContactType.Items.AddRange(new Caltanex.ComboItem[] {
																		  ((Caltanex.ComboItem)(resources.GetObject("resource"))),
																		  ((Caltanex.ComboItem)(resources.GetObject("resource1"))),
																		  ((Caltanex.ComboItem)(resources.GetObject("resource2"))),
																		  ((Caltanex.ComboItem)(resources.GetObject("resource3"))),
																		  ((Caltanex.ComboItem)(resources.GetObject("resource4"))),
																		  ((Caltanex.ComboItem)(resources.GetObject("resource5"))),
																		  ((Caltanex.ComboItem)(resources.GetObject("resource6"))),
																		  ((Caltanex.ComboItem)(resources.GetObject("resource7"))),
																		  ((Caltanex.ComboItem)(resources.GetObject("resource8")))});
			this.cboContactType.Location = new System.Drawing.Point(155, 78);
			this.cboContactType.Name = "cboContactType";
			this.cboContactType.NullValue = resources.GetObject("cboContactType.NullValue");
			this.cboContactType.SelectedItem = null;
			this.cboContactType.Size = new System.Drawing.Size(252, 24);
			this.cboContactType.TabIndex = 6;
			this.cboContactType.ValueDataType = Caltanex.ValueDataTypes.Int32;
			this.cboContactType.ValueChanged += new System.EventHandler(this.cboContactType_ValueChanged);
			// 
			// btnFindAccess
			// 
			this.btnFindAccess.Image = ((System.Drawing.Image)(resources.GetObject("btnFindAccess.Image")));
			this.btnFindAccess.Location = new System.Drawing.Point(458, 24);
			this.btnFindAccess.Name = "btnFindAccess";
			this.btnFindAccess.Size = new System.Drawing.Size(24, 24);
			this.btnFindAccess.TabIndex = 5;
			this.btnFindAccess.Click += new System.EventHandler(this.btnFindAccess_Click);
			// 
			// txtAccessFile
			// 
			this.txtAccessFile.BackColor = System.Drawing.Color.Gray;
			this.txtAccessFile.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtAccessFile.Caption = "Database File Location";
			this.txtAccessFile.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.txtAccessFile.Font = new System.Drawing.Font("Tahoma", 10F);
			this.txtAccessFile.ForeColor = System.Drawing.Color.White;
			this.txtAccessFile.Location = new System.Drawing.Point(122, 24);
			this.txtAccessFile.Name = "txtAccessFile";
			this.txtAccessFile.Size = new System.Drawing.Size(333, 24);
			this.txtAccessFile.TabIndex = 4;
			this.txtAccessFile.Text = "";
			this.txtAccessFile.TextChanged += new System.EventHandler(this.txt_TextChanged);
			// 
			// label4
			// 
			this.label4.BackColor = System.Drawing.Color.Transparent;
			this.label4.Font = new System.Drawing.Font("Tahoma", 8F);
			this.label4.Location = new System.Drawing.Point(4, 3);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(467, 23);
			this.label4.TabIndex = 3;
			this.label4.Text = "Please select the file that you would like to use to import contacts.";
			// 
			// label7
			// 
			this.label7.BackColor = System.Drawing.Color.Transparent;
			this.label7.Font = new System.Drawing.Font("Tahoma", 8F);
			this.label7.Location = new System.Drawing.Point(3, 54);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(467, 23);
			this.label7.TabIndex = 3;
			this.label7.Text = "Please select the type of Contact you would like to import these items as";
			// 
			// label8
			// 
			this.label8.BackColor = System.Drawing.Color.Transparent;
			this.label8.Font = new System.Drawing.Font("Tahoma", 8F);
			this.label8.Location = new System.Drawing.Point(3, 108);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(467, 33);
			this.label8.TabIndex = 3;
			this.label8.Text = "If you wish to Import Account Balances, please specify the product that the accou" +
				"nt balance will be listed under. This is required so that your Chart of Accounts" +
				" is accurate.";
			// 
			// cboAccessProduct
			// 
			this.cboAccessProduct.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.cboAccessProduct.Caption = "Product";
			this.cboAccessProduct.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.cboAccessProduct.Font = new System.Drawing.Font("Tahoma", 10F);
			this.cboAccessProduct.Items.AddRange(new Caltanex.ComboItem[] {
																			((Caltanex.ComboItem)(resources.GetObject("resource9"))),
																			((Caltanex.ComboItem)(resources.GetObject("resource10"))),
																			((Caltanex.ComboItem)(resources.GetObject("resource11"))),
																			((Caltanex.ComboItem)(resources.GetObject("resource12"))),
																			((Caltanex.ComboItem)(resources.GetObject("resource13"))),
																			((Caltanex.ComboItem)(resources.GetObject("resource14"))),
																			((Caltanex.ComboItem)(resources.GetObject("resource15"))),
																			((Caltanex.ComboItem)(resources.GetObject("resource16"))),
																			((Caltanex.ComboItem)(resources.GetObject("resource17")))});
			this.cboAccessProduct.Location = new System.Drawing.Point(155, 142);
			this.cboAccessProduct.Name = "cboAccessProduct";
			this.cboAccessProduct.NullValue = resources.GetObject("cboAccessProduct.NullValue");
			this.cboAccessProduct.SelectedItem = null;
			this.cboAccessProduct.Size = new System.Drawing.Size(252, 24);
			this.cboAccessProduct.TabIndex = 6;
			this.cboAccessProduct.ValueDataType = Caltanex.ValueDataTypes.Guid;
			// 
			// pnlMapAccessFields
			// 
			this.pnlMapAccessFields.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.pnlMapAccessFields.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlMapAccessFields.Controls.Add(this.fgAccessMap);
			this.pnlMapAccessFields.Controls.Add(this.cboTables);
			this.pnlMapAccessFields.Controls.Add(this.label5);
			this.pnlMapAccessFields.Controls.Add(this.label6);
			this.pnlMapAccessFields.Location = new System.Drawing.Point(0, 0);
			this.pnlMapAccessFields.Name = "pnlMapAccessFields";
			this.pnlMapAccessFields.Size = new System.Drawing.Size(501, 374);
			this.pnlMapAccessFields.TabIndex = 9;
			this.pnlMapAccessFields.Text = "panel1";
			this.pnlMapAccessFields.ThemeAware = true;
			// 
			// fgAccessMap
			// 
			this.fgAccessMap.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
			this.fgAccessMap.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
			this.fgAccessMap.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
			this.fgAccessMap.ColumnInfo = "2,1,0,0,0,85,Columns:0{Width:252;Name:\"Original\";Caption:\"Original Column\";DataTyp" +
				"e:System.String;TextAlign:LeftCenter;}\t1{Width:109;Name:\"Evolution\";Caption:\"Evo" +
				"lution Column\";DataType:System.String;TextAlign:LeftCenter;}\t";
			this.fgAccessMap.ExtendLastCol = true;
			this.fgAccessMap.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveDown;
			this.fgAccessMap.Location = new System.Drawing.Point(5, 97);
			this.fgAccessMap.Name = "fgAccessMap";
			this.fgAccessMap.Rows.Count = 1;
			this.fgAccessMap.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.fgAccessMap.ScrollTips = true;
			this.fgAccessMap.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
			this.fgAccessMap.ShowCursor = true;
			this.fgAccessMap.ShowErrors = true;
			this.fgAccessMap.Size = new System.Drawing.Size(487, 256);
			this.fgAccessMap.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Normal{Font:Tahoma, 8pt;}\tFixed{BackColor:Control;ForeColor:ControlText;Bord" +
				"er:Flat,1,ControlDark,Both;}\tHighlight{BackColor:Highlight;ForeColor:HighlightT" +
				"ext;}\tSearch{BackColor:Highlight;ForeColor:HighlightText;}\tFrozen{BackColor:Bei" +
				"ge;}\tEmptyArea{BackColor:AppWorkspace;Border:Flat,1,ControlDarkDark,Both;}\tGrand" +
				"Total{BackColor:Black;ForeColor:White;}\tSubtotal0{BackColor:ControlDarkDark;Fore" +
				"Color:White;}\tSubtotal1{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal2{Back" +
				"Color:ControlDarkDark;ForeColor:White;}\tSubtotal3{BackColor:ControlDarkDark;Fore" +
				"Color:White;}\tSubtotal4{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal5{Back" +
				"Color:ControlDarkDark;ForeColor:White;}\t");
			this.fgAccessMap.TabIndex = 6;
			// 
			// cboTables
			// 
			this.cboTables.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.cboTables.Caption = "Table";
			this.cboTables.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.cboTables.Font = new System.Drawing.Font("Tahoma", 10F);
			this.cboTables.Location = new System.Drawing.Point(128, 29);
			this.cboTables.Name = "cboTables";
			this.cboTables.NullValue = resources.GetObject("cboTables.NullValue");
			this.cboTables.SelectedItem = null;
			this.cboTables.Size = new System.Drawing.Size(243, 24);
			this.cboTables.TabIndex = 5;
			this.cboTables.ValueDataType = Caltanex.ValueDataTypes.String;
			this.cboTables.ValueChanged += new System.EventHandler(this.cboTables_ValueChanged);
			// 
			// label5
			// 
			this.label5.BackColor = System.Drawing.Color.Transparent;
			this.label5.Font = new System.Drawing.Font("Tahoma", 8F);
			this.label5.Location = new System.Drawing.Point(16, 9);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(472, 21);
			this.label5.TabIndex = 4;
			this.label5.Text = "Please select the Table in the database to import from:";
			// 
			// label6
			// 
			this.label6.BackColor = System.Drawing.Color.Transparent;
			this.label6.Font = new System.Drawing.Font("Tahoma", 8F);
			this.label6.Location = new System.Drawing.Point(6, 67);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(482, 31);
			this.label6.TabIndex = 4;
			this.label6.Text = "Below is a list of Columns found in the table that you chose.  Please fill in the" +
				" equivalent piece of information in Evolution using the Drop down on each item. " +
				"When complete, click Next.";
			// 
			// pnlAccessProductSettings
			// 
			this.pnlAccessProductSettings.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.pnlAccessProductSettings.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlAccessProductSettings.Controls.Add(this.cboProductSubCategory);
			this.pnlAccessProductSettings.Controls.Add(this.cboProductCategory);
			this.pnlAccessProductSettings.Controls.Add(this.btnFindProductAccess);
			this.pnlAccessProductSettings.Controls.Add(this.txtProductAccessFile);
			this.pnlAccessProductSettings.Controls.Add(this.label10);
			this.pnlAccessProductSettings.Controls.Add(this.label11);
			this.pnlAccessProductSettings.Location = new System.Drawing.Point(0, 0);
			this.pnlAccessProductSettings.Name = "pnlAccessProductSettings";
			this.pnlAccessProductSettings.Size = new System.Drawing.Size(501, 374);
			this.pnlAccessProductSettings.TabIndex = 10;
			this.pnlAccessProductSettings.Text = "ProductSettings";
			this.pnlAccessProductSettings.ThemeAware = true;
			// 
			// cboProductSubCategory
			// 
			this.cboProductSubCategory.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.cboProductSubCategory.Caption = "Sub Category";
			this.cboProductSubCategory.CaptionFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cboProductSubCategory.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cboProductSubCategory.Location = new System.Drawing.Point(120, 146);
			this.cboProductSubCategory.Name = "cboProductSubCategory";
			this.cboProductSubCategory.NullValue = resources.GetObject("cboProductSubCategory.NullValue");
			this.cboProductSubCategory.SelectedItem = null;
			this.cboProductSubCategory.Size = new System.Drawing.Size(241, 24);
			this.cboProductSubCategory.TabIndex = 22;
			this.cboProductSubCategory.ValueDataType = Caltanex.ValueDataTypes.Guid;
			// 
			// cboProductCategory
			// 
			this.cboProductCategory.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.cboProductCategory.Caption = "Category";
			this.cboProductCategory.CaptionFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cboProductCategory.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cboProductCategory.Location = new System.Drawing.Point(120, 118);
			this.cboProductCategory.Name = "cboProductCategory";
			this.cboProductCategory.NullValue = resources.GetObject("cboProductCategory.NullValue");
			this.cboProductCategory.SelectedItem = null;
			this.cboProductCategory.Size = new System.Drawing.Size(241, 24);
			this.cboProductCategory.TabIndex = 21;
			this.cboProductCategory.ValueDataType = Caltanex.ValueDataTypes.Guid;
			this.cboProductCategory.ValueChanged += new System.EventHandler(this.cboProductCategory_ValueChanged);
			// 
			// btnFindProductAccess
			// 
			this.btnFindProductAccess.Image = ((System.Drawing.Image)(resources.GetObject("btnFindProductAccess.Image")));
			this.btnFindProductAccess.Location = new System.Drawing.Point(456, 24);
			this.btnFindProductAccess.Name = "btnFindProductAccess";
			this.btnFindProductAccess.Size = new System.Drawing.Size(24, 24);
			this.btnFindProductAccess.TabIndex = 20;
			this.btnFindProductAccess.Click += new System.EventHandler(this.btnFindProductAccess_Click);
			// 
			// txtProductAccessFile
			// 
			this.txtProductAccessFile.BackColor = System.Drawing.Color.Gray;
			this.txtProductAccessFile.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtProductAccessFile.Caption = "Database File Location";
			this.txtProductAccessFile.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.txtProductAccessFile.Font = new System.Drawing.Font("Tahoma", 10F);
			this.txtProductAccessFile.ForeColor = System.Drawing.Color.White;
			this.txtProductAccessFile.Location = new System.Drawing.Point(120, 24);
			this.txtProductAccessFile.Name = "txtProductAccessFile";
			this.txtProductAccessFile.Size = new System.Drawing.Size(333, 24);
			this.txtProductAccessFile.TabIndex = 19;
			this.txtProductAccessFile.Text = "";
			this.txtProductAccessFile.TextChanged += new System.EventHandler(this.txt_TextChanged);
			// 
			// label10
			// 
			this.label10.BackColor = System.Drawing.Color.Transparent;
			this.label10.Font = new System.Drawing.Font("Tahoma", 8F);
			this.label10.Location = new System.Drawing.Point(2, 3);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(467, 23);
			this.label10.TabIndex = 17;
			this.label10.Text = "Please select the file that you would like to use to import products.";
			// 
			// label11
			// 
			this.label11.BackColor = System.Drawing.Color.Transparent;
			this.label11.Font = new System.Drawing.Font("Tahoma", 8F);
			this.label11.Location = new System.Drawing.Point(2, 96);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(467, 19);
			this.label11.TabIndex = 18;
			this.label11.Text = "Please select the status and category that you wish to assign to these new produc" +
				"ts.";
			// 
			// pnlAccessCommunicationSettings
			// 
			this.pnlAccessCommunicationSettings.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.pnlAccessCommunicationSettings.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlAccessCommunicationSettings.Controls.Add(this.comboBoxEx1);
			this.pnlAccessCommunicationSettings.Controls.Add(this.hiButton1);
			this.pnlAccessCommunicationSettings.Controls.Add(this.textBoxEx1);
			this.pnlAccessCommunicationSettings.Controls.Add(this.label12);
			this.pnlAccessCommunicationSettings.Location = new System.Drawing.Point(0, 0);
			this.pnlAccessCommunicationSettings.Name = "pnlAccessCommunicationSettings";
			this.pnlAccessCommunicationSettings.Size = new System.Drawing.Size(501, 374);
			this.pnlAccessCommunicationSettings.TabIndex = 11;
			this.pnlAccessCommunicationSettings.Text = "panel1";
			this.pnlAccessCommunicationSettings.ThemeAware = true;
			// 
			// comboBoxEx1
			// 
			this.comboBoxEx1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.comboBoxEx1.Caption = "Contact Type";
			this.comboBoxEx1.CaptionFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Underline);
			this.comboBoxEx1.Font = new System.Drawing.Font("Tahoma", 10F);
			this.comboBoxEx1.Items.AddRange(new Caltanex.ComboItem[] {
																	   ((Caltanex.ComboItem)(resources.GetObject("resource18"))),
																	   ((Caltanex.ComboItem)(resources.GetObject("resource19"))),
																	   ((Caltanex.ComboItem)(resources.GetObject("resource20"))),
																	   ((Caltanex.ComboItem)(resources.GetObject("resource21"))),
																	   ((Caltanex.ComboItem)(resources.GetObject("resource22"))),
																	   ((Caltanex.ComboItem)(resources.GetObject("resource23"))),
																	   ((Caltanex.ComboItem)(resources.GetObject("resource24"))),
																	   ((Caltanex.ComboItem)(resources.GetObject("resource25"))),
																	   ((Caltanex.ComboItem)(resources.GetObject("resource26")))});
			this.comboBoxEx1.Location = new System.Drawing.Point(154, 79);
			this.comboBoxEx1.Name = "comboBoxEx1";
			this.comboBoxEx1.NullValue = resources.GetObject("comboBoxEx1.NullValue");
			this.comboBoxEx1.SelectedItem = null;
			this.comboBoxEx1.Size = new System.Drawing.Size(252, 24);
			this.comboBoxEx1.TabIndex = 10;
			this.comboBoxEx1.ValueDataType = Caltanex.ValueDataTypes.Int32;
			// 
			// hiButton1
			// 
			this.hiButton1.Image = ((System.Drawing.Image)(resources.GetObject("hiButton1.Image")));
			this.hiButton1.Location = new System.Drawing.Point(457, 25);
			this.hiButton1.Name = "hiButton1";
			this.hiButton1.Size = new System.Drawing.Size(24, 24);
			this.hiButton1.TabIndex = 9;
			// 
			// textBoxEx1
			// 
			this.textBoxEx1.BackColor = System.Drawing.Color.Gray;
			this.textBoxEx1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxEx1.Caption = "Database File Location";
			this.textBoxEx1.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.textBoxEx1.Font = new System.Drawing.Font("Tahoma", 10F);
			this.textBoxEx1.ForeColor = System.Drawing.Color.White;
			this.textBoxEx1.Location = new System.Drawing.Point(121, 25);
			this.textBoxEx1.Name = "textBoxEx1";
			this.textBoxEx1.Size = new System.Drawing.Size(333, 24);
			this.textBoxEx1.TabIndex = 8;
			this.textBoxEx1.Text = "";
			// 
			// label12
			// 
			this.label12.BackColor = System.Drawing.Color.Transparent;
			this.label12.Font = new System.Drawing.Font("Tahoma", 8F);
			this.label12.Location = new System.Drawing.Point(3, 4);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(467, 23);
			this.label12.TabIndex = 7;
			this.label12.Text = "Please select the file that you would like to use to import communication/suppor" +
				"t:";
			// 
			// pnlCategories
			// 
			this.pnlCategories.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.pnlCategories.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlCategories.Controls.Add(this.cboIndustry);
			this.pnlCategories.Controls.Add(this.cboOfficeType);
			this.pnlCategories.Controls.Add(this.cboTerritory);
			this.pnlCategories.Controls.Add(this.cboSalesRep);
			this.pnlCategories.Controls.Add(this.cboBDCRep);
			this.pnlCategories.Controls.Add(this.cboCategory);
			this.pnlCategories.Controls.Add(this.cboStatus);
			this.pnlCategories.Controls.Add(this.label9);
			this.pnlCategories.Controls.Add(this.cboSource);
			this.pnlCategories.Controls.Add(this.cboEnquiryMethod);
			this.pnlCategories.Location = new System.Drawing.Point(0, 0);
			this.pnlCategories.Name = "pnlCategories";
			this.pnlCategories.Size = new System.Drawing.Size(501, 374);
			this.pnlCategories.TabIndex = 12;
			this.pnlCategories.Text = "Categories";
			this.pnlCategories.ThemeAware = true;
			// 
			// cboTerritory
			// 
			this.cboTerritory.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.cboTerritory.Caption = "Territory";
			this.cboTerritory.CaptionFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cboTerritory.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cboTerritory.Location = new System.Drawing.Point(158, 75);
			this.cboTerritory.Name = "cboTerritory";
			this.cboTerritory.NullValue = resources.GetObject("cboTerritory.NullValue");
			this.cboTerritory.SelectedItem = null;
			this.cboTerritory.Size = new System.Drawing.Size(236, 24);
			this.cboTerritory.TabIndex = 25;
			this.cboTerritory.ValueDataType = Caltanex.ValueDataTypes.Guid;
			// 
			// cboSalesRep
			// 
			this.cboSalesRep.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.cboSalesRep.Caption = "Sales Rep";
			this.cboSalesRep.CaptionFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cboSalesRep.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cboSalesRep.Location = new System.Drawing.Point(158, 136);
			this.cboSalesRep.Name = "cboSalesRep";
			this.cboSalesRep.NullValue = resources.GetObject("cboSalesRep.NullValue");
			this.cboSalesRep.SelectedItem = null;
			this.cboSalesRep.Size = new System.Drawing.Size(236, 24);
			this.cboSalesRep.TabIndex = 29;
			this.cboSalesRep.ValueDataType = Caltanex.ValueDataTypes.Guid;
			// 
			// cboBDCRep
			// 
			this.cboBDCRep.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.cboBDCRep.Caption = "BDC Rep";
			this.cboBDCRep.CaptionFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cboBDCRep.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cboBDCRep.Location = new System.Drawing.Point(158, 110);
			this.cboBDCRep.Name = "cboBDCRep";
			this.cboBDCRep.NullValue = resources.GetObject("cboBDCRep.NullValue");
			this.cboBDCRep.SelectedItem = null;
			this.cboBDCRep.Size = new System.Drawing.Size(236, 24);
			this.cboBDCRep.TabIndex = 28;
			this.cboBDCRep.ValueDataType = Caltanex.ValueDataTypes.Guid;
			// 
			// cboCategory
			// 
			this.cboCategory.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.cboCategory.Caption = "Category";
			this.cboCategory.CaptionFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cboCategory.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cboCategory.Location = new System.Drawing.Point(158, 49);
			this.cboCategory.Name = "cboCategory";
			this.cboCategory.NullValue = resources.GetObject("cboCategory.NullValue");
			this.cboCategory.SelectedItem = null;
			this.cboCategory.Size = new System.Drawing.Size(236, 24);
			this.cboCategory.TabIndex = 24;
			this.cboCategory.ValueDataType = Caltanex.ValueDataTypes.Guid;
			// 
			// cboStatus
			// 
			this.cboStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.cboStatus.Caption = "Status";
			this.cboStatus.CaptionFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cboStatus.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cboStatus.Location = new System.Drawing.Point(158, 23);
			this.cboStatus.Name = "cboStatus";
			this.cboStatus.NullValue = resources.GetObject("cboStatus.NullValue");
			this.cboStatus.SelectedItem = null;
			this.cboStatus.Size = new System.Drawing.Size(174, 24);
			this.cboStatus.TabIndex = 23;
			this.cboStatus.ValueDataType = Caltanex.ValueDataTypes.Guid;
			// 
			// label9
			// 
			this.label9.BackColor = System.Drawing.Color.Transparent;
			this.label9.Font = new System.Drawing.Font("Tahoma", 8F);
			this.label9.Location = new System.Drawing.Point(4, 5);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(467, 19);
			this.label9.TabIndex = 22;
			this.label9.Text = "Please select the status and category that you wish to assign to these new conta" +
				"cts.";
			// 
			// cboSource
			// 
			this.cboSource.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.cboSource.Caption = "Source";
			this.cboSource.CaptionFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cboSource.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cboSource.Location = new System.Drawing.Point(158, 172);
			this.cboSource.Name = "cboSource";
			this.cboSource.NullValue = resources.GetObject("cboSource.NullValue");
			this.cboSource.SelectedItem = null;
			this.cboSource.Size = new System.Drawing.Size(236, 24);
			this.cboSource.TabIndex = 26;
			this.cboSource.ValueDataType = Caltanex.ValueDataTypes.Guid;
			// 
			// cboEnquiryMethod
			// 
			this.cboEnquiryMethod.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.cboEnquiryMethod.Caption = "Enquiry Method";
			this.cboEnquiryMethod.CaptionFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cboEnquiryMethod.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cboEnquiryMethod.Location = new System.Drawing.Point(158, 198);
			this.cboEnquiryMethod.Name = "cboEnquiryMethod";
			this.cboEnquiryMethod.NullValue = resources.GetObject("cboEnquiryMethod.NullValue");
			this.cboEnquiryMethod.SelectedItem = null;
			this.cboEnquiryMethod.Size = new System.Drawing.Size(236, 24);
			this.cboEnquiryMethod.TabIndex = 27;
			this.cboEnquiryMethod.ValueDataType = Caltanex.ValueDataTypes.Guid;
			// 
			// cboOfficeType
			// 
			this.cboOfficeType.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.cboOfficeType.Caption = "Office Type";
			this.cboOfficeType.CaptionFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cboOfficeType.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cboOfficeType.Location = new System.Drawing.Point(158, 234);
			this.cboOfficeType.Name = "cboOfficeType";
			this.cboOfficeType.NullValue = resources.GetObject("cboOfficeType.NullValue");
			this.cboOfficeType.SelectedItem = null;
			this.cboOfficeType.Size = new System.Drawing.Size(236, 24);
			this.cboOfficeType.TabIndex = 30;
			this.cboOfficeType.ValueDataType = Caltanex.ValueDataTypes.Guid;
			// 
			// cboIndustry
			// 
			this.cboIndustry.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.cboIndustry.Caption = "Industry";
			this.cboIndustry.CaptionFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cboIndustry.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cboIndustry.Location = new System.Drawing.Point(158, 260);
			this.cboIndustry.Name = "cboIndustry";
			this.cboIndustry.NullValue = resources.GetObject("cboIndustry.NullValue");
			this.cboIndustry.SelectedItem = null;
			this.cboIndustry.Size = new System.Drawing.Size(236, 24);
			this.cboIndustry.TabIndex = 31;
			this.cboIndustry.ValueDataType = Caltanex.ValueDataTypes.Guid;
			// 
			// frmImport
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(501, 416);
			this.Controls.Add(this.wImport);
			this.Name = "frmImport";
			this.Text = "frmImport";
			this.wImport.ResumeLayout(false);
			this.pnlSelectLocation.ResumeLayout(false);
			this.pnlFinished.ResumeLayout(false);
			this.pnlProgress.ResumeLayout(false);
			this.pnlError.ResumeLayout(false);
			this.pnlSelectAccessLocation.ResumeLayout(false);
			this.pnlMapAccessFields.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.fgAccessMap)).EndInit();
			this.pnlAccessProductSettings.ResumeLayout(false);
			this.pnlAccessCommunicationSettings.ResumeLayout(false);
			this.pnlCategories.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region UI Events

		/// <summary>
		/// Fills txtExportFile with the chosen .eeb path; its TextChanged event then enables Next.
		/// Cancelling the dialog leaves the box unchanged.
		/// </summary>
		private void btnFindLocation_Click(object sender, System.EventArgs e)
		{
			OpenFileDialog ofd = new OpenFileDialog();
			ofd.Title = "Select E-Mail File Location";
			ofd.Filter = "Evolution E-mail Backup (*.eeb)|*.eeb";
			ofd.FilterIndex = 1;
			ofd.DefaultExt = "*.eeb";
			ofd.CheckFileExists = true;

			if (ofd.ShowDialog() == DialogResult.OK)
			{
				txtExportFile.Text = ofd.FileName;
			}
		}

		/// <summary>
		/// Same as the e-mail picker, but for the contacts .mdb file.
		/// </summary>
		private void btnFindAccess_Click(object sender, System.EventArgs e)
		{
			OpenFileDialog ofd = new OpenFileDialog();
			ofd.Title = "Select Access Database File";
			ofd.Filter = "Access Database (*.mdb)|*.mdb";
			ofd.FilterIndex = 1;
			ofd.DefaultExt = "*.mdb";
			ofd.CheckFileExists = true;

			if (ofd.ShowDialog() == DialogResult.OK)
			{
				txtAccessFile.Text = ofd.FileName;
			}
		}

		/// <summary>
		/// Shared by the three file boxes: Next is enabled exactly while the sender holds text.
		/// </summary>
		private void txt_TextChanged(object sender, System.EventArgs e)
		{
			if (sender == null)
				return;

			if (((Caltanex.TextBoxEx)sender).TextLength > 0)
				pWizard.NextEnabled = true;
			else
				pWizard.NextEnabled = false;
		}

		/// <summary>
		/// Lists the chosen table's columns in the mapping grid. Runs whenever cboTables changes,
		/// and resets the grid first, so mappings made for an earlier table are discarded.
		/// </summary>
		private void cboTables_ValueChanged(object sender, System.EventArgs e)
		{
			if (Caltanex.Validation.Null(cboTables.Value))
				return;

			OleDbConnection oConn = null;

			try
			{
				// The file comes from the box that matches the current import type.
				switch (this.type)
				{
					case ImportType.Contacts:
						oConn = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + txtAccessFile.Text + ";");
						break;
					case ImportType.Products:
						oConn = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + txtProductAccessFile.Text + ";");
						break;
				}
				oConn.Open();

				// Fill the column list.
				using (DataTable dt = oConn.GetOleDbSchemaTable(OleDbSchemaGuid.Columns, new object[] {null, null, cboTables.Value.ToString(), null}))
				{
					// The third restriction limits the rows to the chosen table; sorting by
					// Column_Name puts the grid rows in alphabetical order.
					DataRow[] columns = dt.Select("", "Column_Name");
					// Redraw is off while rows are added, and is restored in finally even when
					// listing fails.
					fgAccessMap.Redraw = false;
					// Keeps only the header row, dropping earlier columns and their chosen labels.
					fgAccessMap.Rows.Count = 1;
					foreach (DataRow drTable in columns)
					{
						Row newRow = fgAccessMap.Rows.Add();
						newRow["Original"] = drTable["Column_Name"];
					}
				}
			}
			finally
			{
				fgAccessMap.Redraw = true;
				if (oConn != null)
				{
					oConn.Close();
					oConn.Dispose();
				}
			}
		}

		/// <summary>
		/// Keeps pnlCategories in step with the contact type. Statuses are filtered by MemberType
		/// equal to the type's value, and categories by CategoryType equal to it (type 3 gives
		/// CategoryType = 3), except type 9, which reads CategoryType 30. Clearing the type empties
		/// both lists.
		/// </summary>
		private void cboContactType_ValueChanged(object sender, System.EventArgs e)
		{
			if (cboContactType.IsNull)
			{
				cboStatus.Items.Clear();
				cboCategory.Items.Clear();
			}
			else
			{
				Evolution.Common.FillDropDownList(ref cboStatus, "ContactStatuses", "ID", "Name", "Membertype = "+cboContactType.Value);

				if (Caltanex.ConvertEx.ToByte(cboContactType.Value) == 9) // Special Case Remote Users.
				{
					Evolution.Common.FillDropDownList(ref cboCategory, "Categories", "ID", "Name", "CategoryType = 30");
				}
				else // Normal.
				{
					Evolution.Common.FillDropDownList(ref cboCategory, "Categories", "ID", "Name", "CategoryType = "+cboContactType.Value);
				}
			}
		}

		/// <summary>
		/// Same picker as for contacts, writing to the products file box.
		/// </summary>
		private void btnFindProductAccess_Click(object sender, System.EventArgs e)
		{
			OpenFileDialog ofd = new OpenFileDialog();
			ofd.Title = "Select Access Database File";
			ofd.Filter = "Access Database (*.mdb)|*.mdb";
			ofd.FilterIndex = 1;
			ofd.DefaultExt = "*.mdb";
			ofd.CheckFileExists = true;

			if (ofd.ShowDialog() == DialogResult.OK)
			{
				txtProductAccessFile.Text = ofd.FileName;
			}
		}

		/// <summary>
		/// Sub categories are those under the chosen category with the same CategoryType as the
		/// category list; clearing the category empties them.
		/// </summary>
		private void cboProductCategory_ValueChanged(object sender, System.EventArgs e)
		{
			if (cboProductCategory.IsNull)
			{
				cboProductSubCategory.Items.Clear();
			}
			else
			{
				Evolution.Common.FillDropDownList(ref cboProductSubCategory, "Categories", "ID", "Name", "CategoryType = 12 AND ParentCategoryID = '"+cboProductCategory.Value+"'");
			}
		}
		#endregion

	}
}
