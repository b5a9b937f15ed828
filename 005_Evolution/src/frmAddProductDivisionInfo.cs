/*
 * Creates or edits one product's record for a company division and region: the general and web
 * fields, two HTML descriptions, specification values, and localized captions and visibility for
 * the product's photos and documents. The new-record constructor seeds the bound record from the
 * Products row and copies the product's specs under the new ID; the edit constructor loads an
 * existing record and its specs. Both then call FillLists, which loads the region's specification
 * definitions and builds both grids. ImageGalleryChanged and DocumentsChanged are set at load or
 * by grid edits and read by ValidateRecord, which saves the main record, then the grids, then the
 * specs.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using C1.Win.C1FlexGrid;

namespace  Evolution
{
	/// <summary>
	/// Edits the localized information of a product for a company division.
	/// </summary>
	public class frmAddProductDivisionInfo : Evolution.Windows.frmDefaultDialog
	{
		// Information
		private int RegionID;
		// Tabs
		private Caltanex.XPTabControl tabs;
		private Caltanex.Panel pnlGeneral;
		private Caltanex.Panel pnlDescription;
		private Caltanex.Panel pnlSpecifications;
		private Caltanex.TextBoxEx txtName;
		private SqlDataAdapter daSpecifications;
		private SqlCommand sqlSelectCommand1;
		private SqlCommand sqlInsertCommand1;
		private SqlCommand sqlUpdateCommand1;
		private SqlCommand sqlDeleteCommand1;
		private Caltanex.TextBoxEx txtModel;
		private Caltanex.TextBoxEx txtStockWeight;
		private Caltanex.TextBoxEx txtStockVolume;
		private Caltanex.DateCombo dtAvailable;
		private Caltanex.DateCombo dtDiscontinuation;
		private Caltanex.NumberEditor txtListPrice;
	
		// Variables
		private bool ImageGalleryChanged = false;
		/// <summary>
		/// True when any document row has no stored localized row yet or was edited; only then does
		/// ValidateRecord call SaveDocuments, which clears it on success.
		/// </summary>
		private bool DocumentsChanged = false;
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Typed dataset holding the spec values and the region's specification list and enum
		/// values that pbSpecifications displays.
		/// </summary>
		private dsAddProductDivisionInfo dsAddProductDivisionInfo;
		private Caltanex.PropertyBrowser pbSpecifications;
		private SqlDataAdapter daSpecificationListEnums;
		private SqlCommand sqlSelectCommand7;
		private SqlDataAdapter daSpecificationList;
		private SqlCommand sqlSelectCommand3;
		private System.Windows.Forms.Label lblDescription;
		private System.Windows.Forms.Label lblShortDescription;
		private Caltanex.CheckBoxXP chkAllowWebSale;
		private Caltanex.ComboBoxEx cboDefaultPriceList;
		private Caltanex.NumberEditor txtCost;
		private Caltanex.HiButton btnPriceListNew;
		private Caltanex.Panel pnlImageGallery;
		private C1.Win.C1FlexGrid.C1FlexGrid fgImageGallery;
		private System.Windows.Forms.Label label1;
		private Caltanex.Panel pnlDocuments;
		private System.Windows.Forms.Label label2;
		private C1.Win.C1FlexGrid.C1FlexGrid fgDocuments;
		private Evolution.User_Controls.HTMLSourceEditor html;
		private Evolution.User_Controls.HTMLSourceEditor txtShortDescription;
		private Caltanex.CheckBoxXP chkShowOnWebsite;
		private Caltanex.TextBoxEx txtWebpageKeywords;
		private Caltanex.TextBoxEx txtWebpageDescription;
		private Caltanex.TextBoxEx txtWebpageTitle;
		private System.Windows.Forms.Label label3;

		#region New
		/// <summary>
		/// Starts a new record for the given product and division, prefilled from the product's own
		/// values so the user only edits what differs.
		/// </summary>
		public frmAddProductDivisionInfo(Guid ProductID, Guid DivisionID, int RegionID, bool isNew) : base(InitialStates.New, true, false)
		{ 
			// 
			// Windows Form Designer support
			//
			InitializeComponent();
			//
			// Variables
			//
			this.RegionID = RegionID;
			//
			// Load Basic Data
			//
			using (DataTable dtbl = Caltanex.SQL.Utils.DataTable("SELECT * FROM Products WHERE ID = '" + ProductID + "'", con))
			{
				// The product row must exist; with an unknown ProductID the table is empty and
				// Rows[0] throws.
				System.Data.DataRow drw = dtbl.Rows[0];
				dataBinding.AddNew(
					new Caltanex.FieldValuePair("ProductID", ProductID),
					new Caltanex.FieldValuePair("CompanyDivisionID", DivisionID),
					new Caltanex.FieldValuePair("RegionID", RegionID),
					new Caltanex.FieldValuePair("Name", drw["Name"]),
					new Caltanex.FieldValuePair("Model", drw["Model"]),
					new Caltanex.FieldValuePair("ListPrice", drw["ListPrice"]),
					new Caltanex.FieldValuePair("StockWeight", drw["StockWeight"]),
					new Caltanex.FieldValuePair("StockVolume", drw["StockVolume"]),
					new Caltanex.FieldValuePair("DefaultPriceList", drw["DefaultPriceList"]),
					new Caltanex.FieldValuePair("Cost", drw["Cost"]),
					new Caltanex.FieldValuePair("Description", drw["Description"]),
					new Caltanex.FieldValuePair("ShortDescription", drw["ShortDescription"]),
					new Caltanex.FieldValuePair("AvailableDate", drw["AvailableDate"]),
					new Caltanex.FieldValuePair("DiscontinuationDate", drw["DiscontinuationDate"]),
					new Caltanex.FieldValuePair("AllowSaleOnWebSite", drw["AllowSaleOnWebSite"]),
					new Caltanex.FieldValuePair("ShowOnWebSite", drw["ShowOnWebSite"]),
					new Caltanex.FieldValuePair("WebDescription", drw["WebDescription"]),
					new Caltanex.FieldValuePair("WebKeywords", drw["WebKeywords"]),
					new Caltanex.FieldValuePair("WebPageTitle", drw["WebPageTitle"])
				);
				// The ID is read back from the binding after AddNew so the copied spec rows and
				// later grid saves point at the new record.
				ID = (Guid)dataBinding.ID;
			}
			//
			// Load Spec's
			//
			SqlDataReader drdr = Caltanex.SQL.Utils.DataReader("SELECT * FROM ProductSpecs WHERE ProductID = '" + ProductID + "'", con);
			// Each product spec becomes an Added row with a fresh ID under this record, so the
			// adapter inserts them all at save.
			while (drdr.Read())
			{
				DataRow drw = dsAddProductDivisionInfo.ProductDivisionInfoSpecs.NewRow();
				drw["ID"] = Guid.NewGuid();
				drw["SpecDescID"] = drdr["SpecDescID"];
				drw["ProductDivisionInfoID"] = ID;
				drw["Value"] = drdr["Value"];
				dsAddProductDivisionInfo.ProductDivisionInfoSpecs.Rows.Add(drw);
			}
			drdr.Close();
			//
			// Fill lists
			//
			FillLists();
			this.Text = "New Product Information - " + Caltanex.ConvertEx.ToString(SQLUtils.Value("CompanyDivisions", "Name", User.CompanyDivisionID));
			Change();
		}
		#endregion

		#region Existing
		/// <summary>
		/// Opens an existing record; RegionID comes from the stored row and must be read before
		/// FillLists, which depends on it.
		/// </summary>
		public frmAddProductDivisionInfo(Guid ID) : base(InitialStates.Modify, true, false)
		{
			//
			// Windows Form Designer support
			//
			InitializeComponent();
			//
			// Variables assignment
			//
			this.ID = ID;
			dataBinding.ID = ID;
			RegionID = Convert.ToInt32(dataBinding.GetField("RegionID"));
			//
			// Fill Data
			//
			daSpecifications.SelectCommand.Parameters["@ProductDivisionInfoID"].Value = ID;
			// Loads only this record's spec values, ordered by specification name.
			daSpecifications.Fill(dsAddProductDivisionInfo.ProductDivisionInfoSpecs);
			FillLists();
			this.Text = "Edit Product Information - " + Caltanex.ConvertEx.ToString(SQLUtils.Value("CompanyDivisions", "Name", dataBinding.GetField("CompanyDivisionID")).ToString());
		}
		#endregion

		#region FillLists
		/// <summary>
		/// Loads everything that depends on RegionID and on the bound ProductID, so both
		/// constructors call it after those are set.
		/// </summary>
		private void FillLists()
		{
			//Price List
			Common.FillDropDownList(ref cboDefaultPriceList, "PriceLists", "ID", "Name");
			//
			// Evolution.Specifications
			//
			System.Globalization.RegionInfo localization = new System.Globalization.RegionInfo(RegionID);
			// Metric System required
			if (localization.IsMetric) pbSpecifications.MeasurementSystem = Caltanex.PropertyBrowser.MeasurementSystems.Metric;
			// Imperial System required
			else pbSpecifications.MeasurementSystem = Caltanex.PropertyBrowser.MeasurementSystems.Imperial;
			// Both lists use the same region, and the measurement system chosen above comes from
			// RegionInfo.IsMetric for that id, so a metric region shows metric units in the
			// browser.
			daSpecificationList.SelectCommand.Parameters["@RegionID"].Value = RegionID;
			daSpecificationListEnums.SelectCommand.Parameters["@RegionID"].Value = RegionID;
			daSpecificationList.Fill(dsAddProductDivisionInfo.Specifications);
			daSpecificationListEnums.Fill(dsAddProductDivisionInfo.SpecificationDetails);
			// Runs after both fills because the browser builds its rows from PropertyListTable and
			// PropertyEnumsTable.
			pbSpecifications.FillProperties();
			//
			// Image Gallery
			//
			DisplayImageGallery();
			//
			// Document Gallery
			//
			DisplayDocuments();
		}
		#endregion

		#region DisplayImageGallery
		/// <summary>
		/// Adds one grid row per product photo, ordered by caption. If a stored localized row
		/// exists, its Show flag and caption are used. Otherwise the row defaults to visible with
		/// the base caption and sets ImageGalleryChanged, so the default is inserted at save.
		/// Example: 3 photos with 1 localized gives 2 defaulted rows and the flag set.
		/// </summary>
		private void DisplayImageGallery()
		{
			// Suspends repainting while rows are added one at a time; it is restored at the end.
			fgImageGallery.Redraw = false;
			using (DataTable dtbl = Caltanex.SQL.Utils.DataTable("SELECT ProductPhotos.ID, ProductPhotos.Caption FROM ProductPhotos WHERE ProductID = '" + dataBinding["ProductID"].ToString() + "' ORDER BY ProductPhotos.Caption", con))
			{
				foreach (DataRow drw in dtbl.Rows)
				{
					// The WHERE on ProductDivisionInfoID discards unmatched outer-join rows, so an
					// empty result means this photo has no localized row for this record.
					DataTable dtPhoto = Caltanex.SQL.Utils.DataTable("SELECT ProductPhotos.ID, ProductPhotos.Caption, ProductDivisionInfoPhotos.Show, ProductDivisionInfoPhotos.Caption AS LocalizedCaption FROM ProductDivisionInfoPhotos RIGHT OUTER JOIN ProductPhotos ON ProductDivisionInfoPhotos.ProductImageID = ProductPhotos.ID WHERE ProductDivisionInfoID = '" + ID + "' AND ProductImageID = '" + drw["ID"].ToString() + "' ORDER BY ProductPhotos.Caption", con);
					try
					{	
						// Load Localized Information
						if (dtPhoto.Rows.Count > 0) fgImageGallery.AddItem(dtPhoto.Rows[0]["ID"], dtPhoto.Rows[0]["Caption"], dtPhoto.Rows[0]["Show"], dtPhoto.Rows[0]["LocalizedCaption"]);
						// Load non localized information
						else
						{
							// Add Item
							fgImageGallery.AddItem(drw["ID"], drw["Caption"], true, drw["Caption"]);
							ImageGalleryChanged = true;
							Change();
						}
					}
					finally { if (dtPhoto != null) dtPhoto.Dispose(); }
				}
			}
			fgImageGallery.Redraw = true;
		}
		#endregion

		#region DisplayDocuments
		/// <summary>
		/// Same pattern as DisplayImageGallery for the product's documents, ordered by file name.
		/// Defaulted rows copy the base file name and description and set DocumentsChanged.
		/// </summary>
		private void DisplayDocuments()
		{
			fgDocuments.Redraw = false;
			using (DataTable dtbl = Caltanex.SQL.Utils.DataTable("SELECT Documents.ID, Documents.FileName, Documents.Description FROM Documents WHERE ItemID = '" + dataBinding["ProductID"].ToString() + "' ORDER BY FileName", con))
			{
				foreach (DataRow drw in dtbl.Rows)
				{
					DataTable dtPhoto = Caltanex.SQL.Utils.DataTable("SELECT Documents.ID, Documents.FileName, Documents.Description, ProductDivisionInfoDocuments.Show, ProductDivisionInfoDocuments.FileName AS LocalizedFileName, ProductDivisionInfoDocuments.Description AS LocalizedDescription FROM ProductDivisionInfoDocuments RIGHT OUTER JOIN Documents ON ProductDivisionInfoDocuments.DocumentID = Documents.ID WHERE ProductDivisionInfoID = '" + ID + "' AND ProductDivisionInfoDocuments.DocumentID = '" + drw["ID"].ToString() + "' ORDER BY Documents.Filename", con);
					try
					{	
						// Load Localized Information
						if (dtPhoto.Rows.Count > 0) fgDocuments.AddItem(dtPhoto.Rows[0]["ID"], dtPhoto.Rows[0]["FileName"], dtPhoto.Rows[0]["Show"], dtPhoto.Rows[0]["LocalizedFileName"], dtPhoto.Rows[0]["LocalizedDescription"]);
						// Load non localized information
						else
						{
							// Add Item
							fgDocuments.AddItem(drw["ID"], drw["FileName"], true, drw["FileName"], drw["Description"]);
							DocumentsChanged = true;
							Change();
						}
					}
					finally { if (dtPhoto != null) dtPhoto.Dispose(); }
				}
			}
			fgDocuments.Redraw = true;
		}
		#endregion

		#region ExecuteQuery
		/// <summary>
		/// Runs one parameterized command and returns the first column of the first row when scalar
		/// is true, otherwise null. It opens the connection only if it was closed and closes only
		/// what it opened, so a caller's open connection stays open.
		/// </summary>
		private object ExecuteQuery(string sql, bool scalar, params SqlParameter[] parameters)
		{
			bool opened = false;
			if (con.State == ConnectionState.Closed)
			{
				con.Open();
				opened = true;
			}
			using (SqlCommand cmd = new SqlCommand(sql, con))
			{
				try
				{
					cmd.Parameters.AddRange(parameters);
					if (scalar) return cmd.ExecuteScalar();
					cmd.ExecuteNonQuery();
					return null;
				}
				finally
				{
					// A SqlParameter can belong to only one command at a time; clearing lets the
					// callers reuse the same array for the follow-up UPDATE or INSERT.
					cmd.Parameters.Clear();
					if (opened) con.Close();
				}
			}
		}
		#endregion

		#region SaveImageGallery
		/// <summary>
		/// Upserts one ProductDivisionInfoPhotos row per grid row: a COUNT on image and record IDs
		/// picks UPDATE or INSERT, and Show is stored as 0 or 1. Any exception returns false and
		/// leaves the flag set. Rows written before the failure stay written, and the next save
		/// writes every row again.
		/// </summary>
		private bool SaveImageGallery()
		{
			try
			{
				// Save Data
				foreach (Row row in fgImageGallery.Rows)
				{
					System.Console.Write(row["ID"].ToString());
					// Save image
					if (row["ID"].ToString() != string.Empty && row["ID"].ToString() != "ID")
					{	
						// Reached only for data rows: the fixed header row's ID cell holds the
						// caption "ID", and blank IDs are skipped by the check above.
						SqlParameter[] parameters = {
							new SqlParameter("@ModifiedByID", User.UserID),
							new SqlParameter("@ProductImageID", row["ID"].ToString()),
							new SqlParameter("@ProductDivisionInfoID", ID),
							new SqlParameter("@Caption", Caltanex.ConvertEx.ToString(row["LocalizedCaption"])),
							new SqlParameter("@Show", Caltanex.ConvertEx.ToZeroOne(row["Show"]))
						};
						if (Caltanex.ConvertEx.ToInt(ExecuteQuery("SELECT COUNT(*) FROM ProductDivisionInfoPhotos WHERE ProductImageID = @ProductImageID AND ProductDivisionInfoID = @ProductDivisionInfoID", true, parameters)) > 0) ExecuteQuery("UPDATE ProductDivisionInfoPhotos SET Modified = GetUTCDate(), ModifiedByID = @ModifiedByID, Caption = @Caption, Show = @Show WHERE ProductDivisionInfoID = @ProductDivisionInfoID AND ProductImageID = @ProductImageID", false, parameters);
						else ExecuteQuery("INSERT INTO ProductDivisionInfoPhotos (ModifiedByID, ProductImageID, ProductDivisionInfoID, Caption, Show) VALUES (@ModifiedByID, @ProductImageID, @ProductDivisionInfoID, @Caption, @Show)", false, parameters);
					}
				}
				ImageGalleryChanged = false;
				return true;
			}
			catch { return false; }
		}
		#endregion

		#region SaveDocuments
		/// <summary>
		/// Same upsert pattern as SaveImageGallery for ProductDivisionInfoDocuments, storing the
		/// localized file name and description.
		/// </summary>
		private bool SaveDocuments()
		{
			try
			{
				// Save Data
				foreach (Row row in fgDocuments.Rows)
				{
					System.Console.Write(row["ID"].ToString());
					// Save document
					if (row["ID"].ToString() != string.Empty && row["ID"].ToString() != "ID")
					{	
						// Reads the localized name from the "LocalizedFilename" column, the grid's
						// column name, not the "LocalizedFileName" alias used when loading.
						SqlParameter[] parameters = {
							new SqlParameter("@ModifiedByID", User.UserID),
							new SqlParameter("@DocumentID", row["ID"].ToString()),
							new SqlParameter("@ProductDivisionInfoID", ID),
							new SqlParameter("@FileName", Caltanex.ConvertEx.ToString(row["LocalizedFilename"])),
							new SqlParameter("@Description", Caltanex.ConvertEx.ToString(row["LocalizedDescription"])),
							new SqlParameter("@Show", Caltanex.ConvertEx.ToZeroOne(row["Show"]))
						};
						if (Caltanex.ConvertEx.ToInt(ExecuteQuery("SELECT COUNT(*) FROM ProductDivisionInfoDocuments WHERE ProductDivisionInfoDocuments.DocumentID = @DocumentID AND ProductDivisionInfoID = @ProductDivisionInfoID", true, parameters)) > 0) ExecuteQuery("UPDATE ProductDivisionInfoDocuments SET Modified = GetUTCDate(), ModifiedByID = @ModifiedByID, FileName = @FileName, Description = @Description, Show = @Show WHERE ProductDivisionInfoID = @ProductDivisionInfoID AND ProductDivisionInfoDocuments.DocumentID = @DocumentID", false, parameters);
						else ExecuteQuery("INSERT INTO ProductDivisionInfoDocuments (ModifiedByID, DocumentID, ProductDivisionInfoID, FileName, Description, Show) VALUES (@ModifiedByID, @DocumentID, @ProductDivisionInfoID, @FileName, @Description, @Show)", false, parameters);
					}
				}
				DocumentsChanged = false;
				return true;
			}
			catch { return false; }
		}
		#endregion

		#region Dispose
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if( disposing )
			{
				if(components != null) components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Print
		protected override void Print()
		{
			// Opens the localized product report filtered to this record, as a child of the same
			// MDI parent.
			Evolution.frmReports f = new Evolution.frmReports(Evolution.frmReports.Locations.ProductsLocalized, "ProductDivisionInfo.ID = '" + ID + "'");
			f.MdiParent = MdiParent;
			f.Show();
		}
		#endregion

		#region Save
		/// <summary>
		/// All four required fields are checked before returning, so every error icon shows at
		/// once, and valid fields have their icon cleared. On failure the General tab is selected.
		/// </summary>
		protected override bool ValidateRecord()
		{
			bool blnCancel = false;
			//
			// General
			//
			if (txtName.Text == "")
			{ 
				errorProvider.SetError(txtName, "You must enter a valid name.");
				blnCancel = true;
			}
			else errorProvider.SetError(txtName, "");
			if (txtModel.Text == "")
			{ 
				errorProvider.SetError(txtModel, "You must enter a valid model.");
				blnCancel = true;
			}
			else errorProvider.SetError(txtModel, "");
			if (txtCost.IsNull)
			{ 
				errorProvider.SetError(txtCost, "You must enter a valid cost.");
				blnCancel = true;
			}
			else errorProvider.SetError(txtCost, "");
			if (txtListPrice.IsNull)
			{ 
				errorProvider.SetError(txtListPrice, "You must enter a valid list price.");
				blnCancel = true;
			}
			else errorProvider.SetError(txtListPrice, "");
			if (blnCancel) 
			{
				tabs.SelectedTab = pnlGeneral;
				return false;
			}

			//
			// Description
			//
			if (blnCancel) 
			{
				tabs.SelectedTab = pnlDescription;
				return false;
			}

			//
			// Evolution.Specifications
			//
			foreach (DataRow drw in dsAddProductDivisionInfo.ProductDivisionInfoSpecs.Rows) if (drw.RowState != DataRowState.Deleted && drw["ProductDivisionInfoID"] == System.DBNull.Value) drw["ProductDivisionInfoID"] = ID; 
			if (blnCancel) 
			{
				tabs.SelectedTab = pnlSpecifications;
				return false;
			}
			//
			// Save Data
			//
			if (UpdateRecord()) 
			{
				// Save Image Gallery
				if (ImageGalleryChanged && !SaveImageGallery()) 
				{
					// The main record is already saved at this point; returning false reports the
					// failed save, and the flag stays set so the gallery is written again next
					// time.
					System.Windows.Forms.MessageBox.Show(this, "There was an error saving the Image Gallery for this product. Please check your captions etc. and try again.");
					return false;
				}

				// Save Documents
				if (DocumentsChanged && !SaveDocuments()) 
				{
					System.Windows.Forms.MessageBox.Show(this, "There was an error saving the Documents for this product. Please check the localized text and try again.");
					return false;
				}

				// Spec rows are written last, and their result becomes the save result.
				return SQLUtils.UpdateTable(daSpecifications, this.dsAddProductDivisionInfo.ProductDivisionInfoSpecs, "Specification", "SpecDescID");
			}
			return false;
		}
		#endregion

		#region InitializeComponent
		/// <summary>
		/// Builds the tabs and controls. SetDataField and SetControlProperty tie each control
		/// property to a record column, and the change handlers at the end of the file are attached
		/// here.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmAddProductDivisionInfo));
			this.tabs = new Caltanex.XPTabControl();
			this.pnlGeneral = new Caltanex.Panel();
			this.chkShowOnWebsite = new Caltanex.CheckBoxXP();
			this.cboDefaultPriceList = new Caltanex.ComboBoxEx();
			this.txtCost = new Caltanex.NumberEditor();
			this.btnPriceListNew = new Caltanex.HiButton();
			this.chkAllowWebSale = new Caltanex.CheckBoxXP();
			this.txtListPrice = new Caltanex.NumberEditor();
			this.dtDiscontinuation = new Caltanex.DateCombo();
			this.dtAvailable = new Caltanex.DateCombo();
			this.txtStockVolume = new Caltanex.TextBoxEx();
			this.txtStockWeight = new Caltanex.TextBoxEx();
			this.txtModel = new Caltanex.TextBoxEx();
			this.txtName = new Caltanex.TextBoxEx();
			this.pnlDescription = new Caltanex.Panel();
			this.txtShortDescription = new Evolution.User_Controls.HTMLSourceEditor();
			this.html = new Evolution.User_Controls.HTMLSourceEditor();
			this.lblShortDescription = new System.Windows.Forms.Label();
			this.lblDescription = new System.Windows.Forms.Label();
			this.pnlSpecifications = new Caltanex.Panel();
			this.pbSpecifications = new Caltanex.PropertyBrowser();
			this.dsAddProductDivisionInfo = new dsAddProductDivisionInfo();
			this.pnlImageGallery = new Caltanex.Panel();
			this.label1 = new System.Windows.Forms.Label();
			this.fgImageGallery = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.pnlDocuments = new Caltanex.Panel();
			this.label2 = new System.Windows.Forms.Label();
			this.fgDocuments = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.daSpecifications = new System.Data.SqlClient.SqlDataAdapter();
			this.sqlDeleteCommand1 = new System.Data.SqlClient.SqlCommand();
			this.sqlInsertCommand1 = new System.Data.SqlClient.SqlCommand();
			this.sqlSelectCommand1 = new System.Data.SqlClient.SqlCommand();
			this.sqlUpdateCommand1 = new System.Data.SqlClient.SqlCommand();
			this.daSpecificationListEnums = new System.Data.SqlClient.SqlDataAdapter();
			this.sqlSelectCommand7 = new System.Data.SqlClient.SqlCommand();
			this.daSpecificationList = new System.Data.SqlClient.SqlDataAdapter();
			this.sqlSelectCommand3 = new System.Data.SqlClient.SqlCommand();
			this.txtWebpageKeywords = new Caltanex.TextBoxEx();
			this.txtWebpageDescription = new Caltanex.TextBoxEx();
			this.txtWebpageTitle = new Caltanex.TextBoxEx();
			this.label3 = new System.Windows.Forms.Label();
			this.tabs.SuspendLayout();
			this.pnlGeneral.SuspendLayout();
			this.pnlDescription.SuspendLayout();
			this.pnlSpecifications.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dsAddProductDivisionInfo)).BeginInit();
			this.pnlImageGallery.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.fgImageGallery)).BeginInit();
			this.pnlDocuments.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.fgDocuments)).BeginInit();
			this.SuspendLayout();
			// 
			// btnHistory
			// 
			this.btnHistory.Location = new System.Drawing.Point(3, 430);
			this.btnHistory.Name = "btnHistory";
			this.balloonTooltip.SetToolTipText(this.btnHistory, "Brings up a window listing all of the historical changes that have been made to t" +
				"his item since it was created.");
			this.balloonTooltip.SetToolTipTitle(this.btnHistory, "History");
			// 
			// lblSeparator
			// 
			this.lblSeparator.Location = new System.Drawing.Point(-2, 421);
			this.lblSeparator.Name = "lblSeparator";
			this.lblSeparator.Visible = false;
			// 
			// btnSave
			// 
			this.btnSave.Location = new System.Drawing.Point(388, 430);
			this.btnSave.Name = "btnSave";
			// 
			// btnPrint
			// 
			this.btnPrint.Location = new System.Drawing.Point(388, 430);
			this.btnPrint.Name = "btnPrint";
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(466, 430);
			this.btnCancel.Name = "btnCancel";
			// 
			// btnClose
			// 
			this.btnClose.Location = new System.Drawing.Point(466, 430);
			this.btnClose.Name = "btnClose";
			// 
			// chkPrint
			// 
			this.chkPrint.Location = new System.Drawing.Point(330, 437);
			this.chkPrint.Name = "chkPrint";
			// 
			// dataBinding
			// 
			this.dataBinding.Table = "ProductDivisionInfo";
			this.dataBinding.TimeStampField = "Modified";
			// 
			// tabs
			// 
			this.tabs.Anchor = (System.Windows.Forms.AnchorStyles) (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Bottom);
			this.tabs.Controls.Add(this.pnlGeneral);
			this.tabs.Controls.Add(this.pnlDescription);
			this.tabs.Controls.Add(this.pnlSpecifications);
			this.tabs.Controls.Add(this.pnlImageGallery);
			this.tabs.Controls.Add(this.pnlDocuments);
			this.tabs.FixedTabSize = new System.Drawing.Size(48, 16);
			this.tabs.HotTrack = true;
			this.tabs.Location = new System.Drawing.Point(1, -1);
			this.tabs.Name = "tabs";
			this.tabs.SelectedTab = this.pnlGeneral;
			this.tabs.Size = new System.Drawing.Size(543, 421);
			this.tabs.TabIndex = 329;
			this.tabs.TabPages.AddRange(new Caltanex.Panel[] {
																											 this.pnlGeneral,
																											 this.pnlDescription,
																											 this.pnlSpecifications,
																											 this.pnlImageGallery,
																											 this.pnlDocuments});
			// 
			// pnlGeneral
			// 
			this.pnlGeneral.Controls.Add(this.label3);
			this.pnlGeneral.Controls.Add(this.txtWebpageKeywords);
			this.pnlGeneral.Controls.Add(this.txtWebpageDescription);
			this.pnlGeneral.Controls.Add(this.txtWebpageTitle);
			this.pnlGeneral.Controls.Add(this.chkShowOnWebsite);
			this.pnlGeneral.Controls.Add(this.cboDefaultPriceList);
			this.pnlGeneral.Controls.Add(this.txtCost);
			this.pnlGeneral.Controls.Add(this.btnPriceListNew);
			this.pnlGeneral.Controls.Add(this.chkAllowWebSale);
			this.pnlGeneral.Controls.Add(this.txtListPrice);
			this.pnlGeneral.Controls.Add(this.dtDiscontinuation);
			this.pnlGeneral.Controls.Add(this.dtAvailable);
			this.pnlGeneral.Controls.Add(this.txtStockVolume);
			this.pnlGeneral.Controls.Add(this.txtStockWeight);
			this.pnlGeneral.Controls.Add(this.txtModel);
			this.pnlGeneral.Controls.Add(this.txtName);
			this.pnlGeneral.Location = new System.Drawing.Point(2, 20);
			this.pnlGeneral.Name = "pnlGeneral";
			this.pnlGeneral.Size = new System.Drawing.Size(539, 399);
			this.pnlGeneral.TabIndex = 0;
			this.pnlGeneral.Text = "General";
			this.pnlGeneral.ThemeAware = true;
			// 
			// chkShowOnWebsite
			// 
			this.chkShowOnWebsite.BackColor = System.Drawing.Color.Transparent;
			this.dataBinding.SetControlProperty(this.chkShowOnWebsite, "Checked");
			this.dataBinding.SetDataField(this.chkShowOnWebsite, "ShowOnWebSite");
			this.chkShowOnWebsite.Location = new System.Drawing.Point(135, 264);
			this.chkShowOnWebsite.Name = "chkShowOnWebsite";
			this.chkShowOnWebsite.Size = new System.Drawing.Size(113, 24);
			this.chkShowOnWebsite.TabIndex = 10;
			this.chkShowOnWebsite.Text = "Show On Website";
			this.chkShowOnWebsite.Click += new System.EventHandler(this.ChangeEvent);
			// 
			// cboDefaultPriceList
			// 
			this.cboDefaultPriceList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.cboDefaultPriceList.Caption = "Default Price List";
			this.cboDefaultPriceList.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.dataBinding.SetControlProperty(this.cboDefaultPriceList, "Value");
			this.dataBinding.SetDataField(this.cboDefaultPriceList, "DefaultPriceList");
			this.cboDefaultPriceList.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cboDefaultPriceList.Location = new System.Drawing.Point(135, 111);
			this.cboDefaultPriceList.Name = "cboDefaultPriceList";
			this.cboDefaultPriceList.NullValue = ((System.DBNull)(resources.GetObject("cboDefaultPriceList.NullValue")));
			this.cboDefaultPriceList.SelectedItem = null;
			this.cboDefaultPriceList.Size = new System.Drawing.Size(147, 24);
			this.cboDefaultPriceList.TabIndex = 4;
			this.cboDefaultPriceList.ValueDataType = Caltanex.ValueDataTypes.GUID;
			// 
			// txtCost
			// 
			this.txtCost.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtCost.Caption = "Cost";
			this.txtCost.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.dataBinding.SetControlProperty(this.txtCost, "Value");
			this.dataBinding.SetDataField(this.txtCost, "Cost");
			this.txtCost.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtCost.FormatString = "c";
			this.txtCost.Location = new System.Drawing.Point(135, 85);
			this.txtCost.Maximum = new System.Decimal(new int[] {
																													-1,
																													-1,
																													-1,
																													0});
			this.txtCost.Minimum = new System.Decimal(new int[] {
																													-1,
																													-1,
																													-1,
																													-2147483648});
			this.txtCost.Name = "txtCost";
			this.txtCost.Size = new System.Drawing.Size(116, 24);
			this.txtCost.TabIndex = 3;
			// 
			// btnPriceListNew
			// 
			this.btnPriceListNew.Location = new System.Drawing.Point(283, 111);
			this.btnPriceListNew.Name = "btnPriceListNew";
			this.btnPriceListNew.Size = new System.Drawing.Size(24, 24);
			this.btnPriceListNew.TabIndex = 5;
			this.btnPriceListNew.Tag = "Plus16";
			// 
			// chkAllowWebSale
			// 
			this.chkAllowWebSale.BackColor = System.Drawing.Color.Transparent;
			this.dataBinding.SetControlProperty(this.chkAllowWebSale, "Checked");
			this.dataBinding.SetDataField(this.chkAllowWebSale, "AllowSaleOnWebSite");
			this.chkAllowWebSale.Location = new System.Drawing.Point(267, 264);
			this.chkAllowWebSale.Name = "chkAllowWebSale";
			this.chkAllowWebSale.Size = new System.Drawing.Size(146, 24);
			this.chkAllowWebSale.TabIndex = 11;
			this.chkAllowWebSale.Text = "Allow Sale On Website";
			this.chkAllowWebSale.Click += new System.EventHandler(this.ChangeEvent);
			// 
			// txtListPrice
			// 
			this.txtListPrice.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtListPrice.Caption = "List Price";
			this.txtListPrice.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.dataBinding.SetControlProperty(this.txtListPrice, "Value");
			this.dataBinding.SetDataField(this.txtListPrice, "ListPrice");
			this.txtListPrice.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtListPrice.FormatString = "c";
			this.txtListPrice.Location = new System.Drawing.Point(135, 59);
			this.txtListPrice.Maximum = new System.Decimal(new int[] {
																														 -1,
																														 -1,
																														 -1,
																														 0});
			this.txtListPrice.Minimum = new System.Decimal(new int[] {
                                                                     -1,
                                                                     -1,
                                                                     -1,
                                                                     -2147483648});
			this.txtListPrice.Name = "txtListPrice";
			this.txtListPrice.Size = new System.Drawing.Size(146, 24);
			this.txtListPrice.TabIndex = 2;
			this.txtListPrice.CloseUp += new System.EventHandler(this.ChangeEvent);
			// 
			// dtDiscontinuation
			// 
			this.dtDiscontinuation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dtDiscontinuation.CalendarFont = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dtDiscontinuation.Caption = "Discontinuation Date";
			this.dtDiscontinuation.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.dataBinding.SetControlProperty(this.dtDiscontinuation, "Value");
			this.dataBinding.SetDataField(this.dtDiscontinuation, "DiscontinuationDate");
			this.dtDiscontinuation.Date = new System.DateTime(((long)(0)));
			this.dtDiscontinuation.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dtDiscontinuation.FormatString = "MMM/d/yyyy";
			this.dtDiscontinuation.Location = new System.Drawing.Point(135, 215);
			this.dtDiscontinuation.Name = "dtDiscontinuation";
			this.dtDiscontinuation.Size = new System.Drawing.Size(146, 24);
			this.dtDiscontinuation.TabIndex = 9;
			this.dtDiscontinuation.CloseUp += new System.EventHandler(this.ChangeEvent);
			// 
			// dtAvailable
			// 
			this.dtAvailable.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dtAvailable.CalendarFont = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dtAvailable.Caption = "Availability Date";
			this.dtAvailable.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.dataBinding.SetControlProperty(this.dtAvailable, "Value");
			this.dataBinding.SetDataField(this.dtAvailable, "AvailableDate");
			this.dtAvailable.Date = new System.DateTime(((long)(0)));
			this.dtAvailable.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dtAvailable.FormatString = "MMM/d/yyyy";
			this.dtAvailable.Location = new System.Drawing.Point(135, 189);
			this.dtAvailable.Name = "dtAvailable";
			this.dtAvailable.Size = new System.Drawing.Size(146, 24);
			this.dtAvailable.TabIndex = 8;
			this.dtAvailable.CloseUp += new System.EventHandler(this.ChangeEvent);
			// 
			// txtStockVolume
			// 
			this.txtStockVolume.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtStockVolume.Caption = "Stock Volume";
			this.txtStockVolume.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.dataBinding.SetControlProperty(this.txtStockVolume, "Text");
			this.dataBinding.SetDataField(this.txtStockVolume, "StockVolume");
			this.txtStockVolume.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.errorProvider.SetIconAlignment(this.txtStockVolume, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
			this.txtStockVolume.Location = new System.Drawing.Point(135, 163);
			this.txtStockVolume.MaxLength = 50;
			this.txtStockVolume.Name = "txtStockVolume";
			this.txtStockVolume.Size = new System.Drawing.Size(185, 24);
			this.txtStockVolume.TabIndex = 7;
			this.txtStockVolume.Text = "";
			// 
			// txtStockWeight
			// 
			this.txtStockWeight.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtStockWeight.Caption = "Stock Weight";
			this.txtStockWeight.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.dataBinding.SetControlProperty(this.txtStockWeight, "Text");
			this.dataBinding.SetDataField(this.txtStockWeight, "StockWeight");
			this.txtStockWeight.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.errorProvider.SetIconAlignment(this.txtStockWeight, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
			this.txtStockWeight.Location = new System.Drawing.Point(135, 137);
			this.txtStockWeight.MaxLength = 50;
			this.txtStockWeight.Name = "txtStockWeight";
			this.txtStockWeight.Size = new System.Drawing.Size(185, 24);
			this.txtStockWeight.TabIndex = 6;
			this.txtStockWeight.Text = "";
			// 
			// txtModel
			// 
			this.txtModel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtModel.Caption = "Model";
			this.txtModel.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.dataBinding.SetControlProperty(this.txtModel, "Text");
			this.dataBinding.SetDataField(this.txtModel, "Model");
			this.txtModel.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.errorProvider.SetIconAlignment(this.txtModel, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
			this.txtModel.Location = new System.Drawing.Point(135, 33);
			this.txtModel.MaxLength = 50;
			this.txtModel.Name = "txtModel";
			this.txtModel.Size = new System.Drawing.Size(185, 24);
			this.txtModel.TabIndex = 1;
			this.txtModel.Text = "";
			// 
			// txtName
			// 
			this.txtName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtName.Caption = "Name";
			this.txtName.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.dataBinding.SetControlProperty(this.txtName, "Text");
			this.dataBinding.SetDataField(this.txtName, "Name");
			this.txtName.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.errorProvider.SetIconAlignment(this.txtName, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
			this.txtName.Location = new System.Drawing.Point(135, 7);
			this.txtName.MaxLength = 100;
			this.txtName.Name = "txtName";
			this.txtName.Size = new System.Drawing.Size(398, 24);
			this.txtName.TabIndex = 0;
			this.txtName.Text = "";
			// 
			// pnlDescription
			// 
			this.pnlDescription.Controls.Add(this.txtShortDescription);
			this.pnlDescription.Controls.Add(this.html);
			this.pnlDescription.Controls.Add(this.lblShortDescription);
			this.pnlDescription.Controls.Add(this.lblDescription);
			this.pnlDescription.Location = new System.Drawing.Point(2, 20);
			this.pnlDescription.Name = "pnlDescription";
			this.pnlDescription.Size = new System.Drawing.Size(539, 399);
			this.pnlDescription.TabIndex = 1;
			this.pnlDescription.Text = "Description";
			this.pnlDescription.ThemeAware = true;
			// 
			// txtShortDescription
			// 
			this.txtShortDescription.Anchor = (System.Windows.Forms.AnchorStyles) (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Bottom);
			this.txtShortDescription.Body = "";
			this.dataBinding.SetControlProperty(this.txtShortDescription, "Body");
			this.dataBinding.SetDataField(this.txtShortDescription, "ShortDescription");
			this.txtShortDescription.HTML = "<!DOCTYPE HTML PUBLIC \"-//W3C//DTD HTML 4.0 Transitional//EN\">\r\n<HTML><HEAD>\r\n<META http-equiv=Content-Type content=\"text/html; charset=unicode\">\r\n<META content=\"MSHTML 6.00.2900.2668\" name=GENERATOR></HEAD>\r\n<BODY></BODY></HTML>\r\n";
			this.txtShortDescription.Location = new System.Drawing.Point(5, 230);
			this.txtShortDescription.Name = "txtShortDescription";
			this.txtShortDescription.Size = new System.Drawing.Size(528, 165);
			this.txtShortDescription.TabIndex = 6;
			this.txtShortDescription.UserChanged += new System.EventHandler(this.ChangeEvent);
			// 
			// html
			// 
			this.html.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.html.Body = "";
			this.dataBinding.SetControlProperty(this.html, "Body");
			this.dataBinding.SetDataField(this.html, "Description");
			this.html.HTML = "<!DOCTYPE HTML PUBLIC \"-//W3C//DTD HTML 4.0 Transitional//EN\">\r\n<HTML><HEAD>\r\n<META http-equiv=Content-Type content=\"text/html; charset=unicode\">\r\n<META content=\"MSHTML 6.00.2900.2668\" name=GENERATOR></HEAD>\r\n<BODY></BODY></HTML>\r\n";
			this.html.Location = new System.Drawing.Point(5, 21);
			this.html.Name = "html";
			this.html.Size = new System.Drawing.Size(532, 186);
			this.html.TabIndex = 5;
			this.html.UserChanged += new System.EventHandler(this.ChangeEvent);
			// 
			// lblShortDescription
			// 
			this.lblShortDescription.AutoSize = true;
			this.lblShortDescription.BackColor = System.Drawing.Color.Transparent;
			this.lblShortDescription.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblShortDescription.Location = new System.Drawing.Point(5, 214);
			this.lblShortDescription.Name = "lblShortDescription";
			this.lblShortDescription.Size = new System.Drawing.Size(103, 17);
			this.lblShortDescription.TabIndex = 4;
			this.lblShortDescription.Text = "Short Description";
			this.lblShortDescription.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblDescription
			// 
			this.lblDescription.AutoSize = true;
			this.lblDescription.BackColor = System.Drawing.Color.Transparent;
			this.lblDescription.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblDescription.Location = new System.Drawing.Point(5, 5);
			this.lblDescription.Name = "lblDescription";
			this.lblDescription.Size = new System.Drawing.Size(69, 17);
			this.lblDescription.TabIndex = 2;
			this.lblDescription.Text = "Description";
			this.lblDescription.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// pnlSpecifications
			// 
			this.pnlSpecifications.Controls.Add(this.pbSpecifications);
			this.pnlSpecifications.Location = new System.Drawing.Point(2, 20);
			this.pnlSpecifications.Name = "pnlSpecifications";
			this.pnlSpecifications.Size = new System.Drawing.Size(539, 399);
			this.pnlSpecifications.TabIndex = 2;
			this.pnlSpecifications.Text = "Specifications";
			this.pnlSpecifications.ThemeAware = true;
			// 
			// pbSpecifications
			// 
			this.pbSpecifications.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pbSpecifications.Location = new System.Drawing.Point(0, 0);
			this.pbSpecifications.Name = "pbSpecifications";
			this.pbSpecifications.PropertyCategoryNameField = "Category";
			this.pbSpecifications.PropertyDataTypeField = "Type";
			this.pbSpecifications.PropertyDescriptionField = "Description";
			this.pbSpecifications.PropertyDisplayField = "Name";
			this.pbSpecifications.PropertyEnumDisplayField = "ValueItem";
			this.pbSpecifications.PropertyEnumLinkField = "SpecificationID";
			this.pbSpecifications.PropertyEnumsTable = this.dsAddProductDivisionInfo.SpecificationDetails;
			this.pbSpecifications.PropertyIDField = "ID";
			this.pbSpecifications.PropertyListTable = this.dsAddProductDivisionInfo.Specifications;
			this.pbSpecifications.Size = new System.Drawing.Size(539, 399);
			this.pbSpecifications.TabIndex = 1;
			this.pbSpecifications.ValueField = "Value";
			this.pbSpecifications.ValueIDField = "ID";
			this.pbSpecifications.ValueReferenceField = "SpecDescID";
			this.pbSpecifications.ValuesTable = this.dsAddProductDivisionInfo.ProductDivisionInfoSpecs;
			this.pbSpecifications.AddButtonClicked += new System.EventHandler(this.pbSpecifications_AddButtonClicked);
			this.pbSpecifications.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.pbSpecifications_PropertyValueChanged);
			// 
			// dsAddProductDivisionInfo
			// 
			this.dsAddProductDivisionInfo.DataSetName = "dsAddProductDivisionInfo";
			this.dsAddProductDivisionInfo.Locale = new System.Globalization.CultureInfo("en-CA");
			// 
			// pnlImageGallery
			// 
			this.pnlImageGallery.Controls.Add(this.label1);
			this.pnlImageGallery.Controls.Add(this.fgImageGallery);
			this.pnlImageGallery.Location = new System.Drawing.Point(2, 20);
			this.pnlImageGallery.Name = "pnlImageGallery";
			this.pnlImageGallery.Size = new System.Drawing.Size(539, 399);
			this.pnlImageGallery.TabIndex = 3;
			this.pnlImageGallery.Text = "Image Gallery";
			this.pnlImageGallery.ThemeAware = true;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Location = new System.Drawing.Point(4, 7);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(484, 17);
			this.label1.TabIndex = 1;
			this.label1.Text = "Please localize the captions for each product image and select if the image will " +
				"be visible or not.";
			// 
			// fgImageGallery
			// 
			this.fgImageGallery.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
			this.fgImageGallery.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
			this.fgImageGallery.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
			this.fgImageGallery.Anchor = (System.Windows.Forms.AnchorStyles) (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Bottom);
			this.fgImageGallery.ColumnInfo = "4,0,0,0,0,90,Columns:0{Name:\"ID\";Caption:\"ID\";Visible:False;}\t1{Width:192;Name:" +
				"\"Caption\";Caption:\"Caption\";}\t2{Width:48;Name:\"Show\";Caption:\"Show\";DataType" +
				":System.Boolean;TextAlign:CenterCenter;TextAlignFixed:CenterCenter;ImageAlign:C" +
				"enterCenter;}\t3{Width:201;Name:\"LocalizedCaption\";Caption:\"Localized Caption\";" +
				"}\t";
			this.fgImageGallery.ExtendLastCol = true;
			this.fgImageGallery.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
			this.fgImageGallery.Location = new System.Drawing.Point(2, 26);
			this.fgImageGallery.Name = "fgImageGallery";
			this.fgImageGallery.Rows.Count = 1;
			this.fgImageGallery.Size = new System.Drawing.Size(537, 373);
			this.fgImageGallery.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Normal{Font:Tahoma, 8.25pt;}\tAlternate{BackColor:224, 224, 224;}\tFixed{Back" +
				"Color:Control;ForeColor:ControlText;Border:Flat,1,ControlDark,Both;}\tHighlight" +
				"{BackColor:Highlight;ForeColor:HighlightText;}\tSearch{BackColor:Highlight;Fore" +
				"Color:HighlightText;}\tFrozen{BackColor:Beige;}\tEmptyArea{BackColor:AppWork" +
				"space;Border:Flat,1,ControlDarkDark,Both;}\tGrandTotal{BackColor:Black;ForeColor" +
				":White;}\tSubtotal0{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal1{BackC" +
				"olor:ControlDarkDark;ForeColor:White;}\tSubtotal2{BackColor:ControlDarkDark;Fore" +
				"Color:White;}\tSubtotal3{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal4{B" +
				"ackColor:ControlDarkDark;ForeColor:White;}\tSubtotal5{BackColor:ControlDarkDark;" +
				"ForeColor:White;}\t");
			this.fgImageGallery.TabIndex = 0;
			this.fgImageGallery.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.fgImageGallery_AfterEdit);
			// 
			// pnlDocuments
			// 
			this.pnlDocuments.Controls.Add(this.label2);
			this.pnlDocuments.Controls.Add(this.fgDocuments);
			this.pnlDocuments.Location = new System.Drawing.Point(2, 20);
			this.pnlDocuments.Name = "pnlDocuments";
			this.pnlDocuments.Size = new System.Drawing.Size(539, 399);
			this.pnlDocuments.TabIndex = 4;
			this.pnlDocuments.Text = "Documents";
			this.pnlDocuments.ThemeAware = true;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.BackColor = System.Drawing.Color.Transparent;
			this.label2.Location = new System.Drawing.Point(4, 7);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(499, 17);
			this.label2.TabIndex = 3;
			this.label2.Text = "Please localize the filename and description for each document and select if it w" +
				"ill be visible or not.";
			// 
			// fgDocuments
			// 
			this.fgDocuments.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
			this.fgDocuments.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
			this.fgDocuments.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
			this.fgDocuments.Anchor = (System.Windows.Forms.AnchorStyles) (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Bottom);
			this.fgDocuments.ColumnInfo = "5,0,0,0,0,90,Columns:0{Name:\"ID\";Caption:\"ID\";Visible:False;}\t1{Width:162;Name:" +
				"\"Filename\";Caption:\"Filename\";}\t2{Width:34;Name:\"Show\";Caption:\"Show\";DataTy" +
				"pe:System.Boolean;TextAlign:CenterCenter;TextAlignFixed:CenterCenter;ImageAlign" +
				":CenterCenter;}\t3{Width:162;Name:\"LocalizedFilename\";Caption:\"Localized Filenam" +
				"e\";}\t4{Name:\"LocalizedDescription\";Caption:\"Localized Description\";}\t";
			this.fgDocuments.ExtendLastCol = true;
			this.fgDocuments.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
			this.fgDocuments.Location = new System.Drawing.Point(2, 26);
			this.fgDocuments.Name = "fgDocuments";
			this.fgDocuments.Rows.Count = 1;
			this.fgDocuments.Size = new System.Drawing.Size(537, 373);
			this.fgDocuments.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Normal{Font:Tahoma, 8.25pt;}\tAlternate{BackColor:224, 224, 224;}\tFixed{Back" +
				"Color:Control;ForeColor:ControlText;Border:Flat,1,ControlDark,Both;}\tHighlight" +
				"{BackColor:Highlight;ForeColor:HighlightText;}\tSearch{BackColor:Highlight;Fore" +
				"Color:HighlightText;}\tFrozen{BackColor:Beige;}\tEmptyArea{BackColor:AppWork" +
				"space;Border:Flat,1,ControlDarkDark,Both;}\tGrandTotal{BackColor:Black;ForeColor" +
				":White;}\tSubtotal0{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal1{BackC" +
				"olor:ControlDarkDark;ForeColor:White;}\tSubtotal2{BackColor:ControlDarkDark;Fore" +
				"Color:White;}\tSubtotal3{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal4{B" +
				"ackColor:ControlDarkDark;ForeColor:White;}\tSubtotal5{BackColor:ControlDarkDark;" +
				"ForeColor:White;}\t");
			this.fgDocuments.TabIndex = 2;
			this.fgDocuments.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.fgDocuments_AfterEdit);
			// 
			// daSpecifications
			// 
			this.daSpecifications.DeleteCommand = this.sqlDeleteCommand1;
			this.daSpecifications.InsertCommand = this.sqlInsertCommand1;
			this.daSpecifications.SelectCommand = this.sqlSelectCommand1;
			this.daSpecifications.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
																																															 new System.Data.Common.DataTableMapping("Table", "ProductDivisionInfoSpecs", new System.Data.Common.DataColumnMapping[] {
																																																																																					new System.Data.Common.DataColumnMapping("ID", "ID"),
																																																																																					new System.Data.Common.DataColumnMapping("ProductDivisionInfoID", "ProductDivisionInfoID"),
																																																																																					new System.Data.Common.DataColumnMapping("SpecDescID", "SpecDescID"),
																																																																																					new System.Data.Common.DataColumnMapping("Label", "Label"),
																																																																																					new System.Data.Common.DataColumnMapping("Value", "Value")})});
			this.daSpecifications.UpdateCommand = this.sqlUpdateCommand1;
			// 
			// sqlDeleteCommand1
			// 
			this.sqlDeleteCommand1.CommandText = "DELETE FROM ProductDivisionInfoSpecs WHERE (ID = @Original_ID)";
			this.sqlDeleteCommand1.Connection = this.con;
			this.sqlDeleteCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_ID", System.Data.SqlDbType.UniqueIdentifier, 16, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ID", System.Data.DataRowVersion.Original, null));
			// 
			// sqlInsertCommand1
			// 
			this.sqlInsertCommand1.CommandText = @"INSERT INTO ProductDivisionInfoSpecs (ID, ProductDivisionInfoID, SpecDescID, Label, Value, ModifiedByID) VALUES (@ID, @ProductDivisionInfoID, @SpecDescID, @Label, @Value, @ModifiedByID)";
			this.sqlInsertCommand1.Connection = this.con;
			this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.UniqueIdentifier, 16, "ID"));
			this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ProductDivisionInfoID", System.Data.SqlDbType.UniqueIdentifier, 16, "ProductDivisionInfoID"));
			this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@SpecDescID", System.Data.SqlDbType.UniqueIdentifier, 16, "SpecDescID"));
			this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Label", System.Data.SqlDbType.NVarChar, 50, "Label"));
			this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Value", System.Data.SqlDbType.NVarChar, 255, "Value"));
			this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ModifiedByID", System.Data.SqlDbType.UniqueIdentifier, 16, "ModifiedByID"));
			// 
			// sqlSelectCommand1
			// 
			this.sqlSelectCommand1.CommandText = @"SELECT ProductDivisionInfoSpecs.ID, ProductDivisionInfoSpecs.ProductDivisionInfoID, ProductDivisionInfoSpecs.SpecDescID, ProductDivisionInfoSpecs.Label, ProductDivisionInfoSpecs.Value, ProductDivisionInfoSpecs.ModifiedByID FROM ProductDivisionInfoSpecs INNER JOIN Specifications ON ProductDivisionInfoSpecs.SpecDescID = Specifications.ID WHERE (ProductDivisionInfoSpecs.ProductDivisionInfoID = @ProductDivisionInfoID) ORDER BY Specifications.Name";
			this.sqlSelectCommand1.Connection = this.con;
			this.sqlSelectCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ProductDivisionInfoID", System.Data.SqlDbType.UniqueIdentifier, 16, "ProductDivisionInfoID"));
			// 
			// sqlUpdateCommand1
			// 
			this.sqlUpdateCommand1.CommandText = "UPDATE ProductDivisionInfoSpecs SET Modified = GETUTCDATE(), ProductDivisionInfoI" +
				"D = @ProductDivisionInfoID, SpecDescID = @SpecDescID, Label = @Label, Value = @Va" +
				"lue, ModifiedByID = @ModifiedByID WHERE (ID = @Original_ID)";
			this.sqlUpdateCommand1.Connection = this.con;
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ProductDivisionInfoID", System.Data.SqlDbType.UniqueIdentifier, 16, "ProductDivisionInfoID"));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@SpecDescID", System.Data.SqlDbType.UniqueIdentifier, 16, "SpecDescID"));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Label", System.Data.SqlDbType.NVarChar, 50, "Label"));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Value", System.Data.SqlDbType.NVarChar, 255, "Value"));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ModifiedByID", System.Data.SqlDbType.UniqueIdentifier, 16, "ModifiedByID"));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_ID", System.Data.SqlDbType.UniqueIdentifier, 16, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ID", System.Data.DataRowVersion.Original, null));
			// 
			// daSpecificationListEnums
			// 
			this.daSpecificationListEnums.SelectCommand = this.sqlSelectCommand7;
			this.daSpecificationListEnums.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
																																																new System.Data.Common.DataTableMapping("Table", "SpecificationDetails", new System.Data.Common.DataColumnMapping[] {
																																																																																																											new System.Data.Common.DataColumnMapping("ID", "ID"),
																																																																																																											new System.Data.Common.DataColumnMapping("SpecificationID", "SpecificationID"),
																																																																																																											new System.Data.Common.DataColumnMapping("ValueItem", "ValueItem")})});
			// 
			// sqlSelectCommand7
			// 
			this.sqlSelectCommand7.CommandText = "SELECT SpecificationDetails.ID, SpecificationDetails.SpecificationID, Specificat" +
				"ionDetailsLocalized.ValueItem FROM SpecificationDetails LEFT OUTER JOIN Specific" +
				"ationDetailsLocalized ON SpecificationDetails.ID = SpecificationDetailsLocalize" +
				"d.SpecDetailID WHERE (SpecificationDetailsLocalized.RegionID = @RegionID)";
			this.sqlSelectCommand7.Connection = this.con;
			this.sqlSelectCommand7.Parameters.Add(new System.Data.SqlClient.SqlParameter("@RegionID", System.Data.SqlDbType.Int, 4, "RegionID"));
			// 
			// daSpecificationList
			// 
			this.daSpecificationList.SelectCommand = this.sqlSelectCommand3;
			this.daSpecificationList.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
																																															new System.Data.Common.DataTableMapping("Table", "Specifications", new System.Data.Common.DataColumnMapping[] {
																																																																																															new System.Data.Common.DataColumnMapping("ID", "ID"),
																																																																																															new System.Data.Common.DataColumnMapping("Name", "Name"),
																																																																																															new System.Data.Common.DataColumnMapping("Description", "Description"),
																																																																																															new System.Data.Common.DataColumnMapping("Type", "Type"),
																																																																																															new System.Data.Common.DataColumnMapping("Category", "Category")})});
			// 
			// sqlSelectCommand3
			// 
			this.sqlSelectCommand3.CommandText = "SELECT Specifications.ID, Specifications.Type, CategoriesLocalized.Name AS Categ" +
				"ory, SpecificationsLocalized.Name, SpecificationsLocalized.Description, Specific" +
				"ationsLocalized.RegionID FROM SpecificationsLocalized RIGHT OUTER JOIN Specifica" +
				"tions ON SpecificationsLocalized.SpecID = Specifications.ID LEFT OUTER JOIN Cate" +
				"goriesLocalized RIGHT OUTER JOIN Categories ON CategoriesLocalized.CategoryID = " +
				"Categories.ID ON Specifications.CategoryID = Categories.ID WHERE (Specification" +
				"sLocalized.RegionID = @RegionID) AND (CategoriesLocalized.RegionID = @RegionID) " +
				"ORDER BY Specifications.Rank, Specifications.Name, SpecificationsLocalized.Name";
			this.sqlSelectCommand3.Connection = this.con;
			this.sqlSelectCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@RegionID", System.Data.SqlDbType.Int, 4, "RegionID"));
			// 
			// txtWebpageKeywords
			// 
			this.txtWebpageKeywords.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtWebpageKeywords.Caption = "Keywords";
			this.txtWebpageKeywords.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dataBinding.SetControlProperty(this.txtWebpageKeywords, "Text");
			this.dataBinding.SetDataField(this.txtWebpageKeywords, "WebKeywords");
			this.txtWebpageKeywords.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtWebpageKeywords.Location = new System.Drawing.Point(135, 356);
			this.txtWebpageKeywords.MaxLength = 255;
			this.txtWebpageKeywords.Multiline = true;
			this.txtWebpageKeywords.Name = "txtWebpageKeywords";
			this.txtWebpageKeywords.Size = new System.Drawing.Size(336, 42);
			this.txtWebpageKeywords.TabIndex = 13;
			this.txtWebpageKeywords.Text = "";
			// 
			// txtWebpageDescription
			// 
			this.txtWebpageDescription.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtWebpageDescription.Caption = "Description";
			this.txtWebpageDescription.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dataBinding.SetControlProperty(this.txtWebpageDescription, "Text");
			this.dataBinding.SetDataField(this.txtWebpageDescription, "WebDescription");
			this.txtWebpageDescription.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtWebpageDescription.Location = new System.Drawing.Point(135, 312);
			this.txtWebpageDescription.MaxLength = 255;
			this.txtWebpageDescription.Multiline = true;
			this.txtWebpageDescription.Name = "txtWebpageDescription";
			this.txtWebpageDescription.Size = new System.Drawing.Size(336, 42);
			this.txtWebpageDescription.TabIndex = 12;
			this.txtWebpageDescription.Text = "";
			// 
			// txtWebpageTitle
			// 
			this.txtWebpageTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtWebpageTitle.Caption = "Webpage Title";
			this.txtWebpageTitle.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dataBinding.SetControlProperty(this.txtWebpageTitle, "Text");
			this.dataBinding.SetDataField(this.txtWebpageTitle, "WebPageTitle");
			this.txtWebpageTitle.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtWebpageTitle.Location = new System.Drawing.Point(135, 287);
			this.txtWebpageTitle.MaxLength = 255;
			this.txtWebpageTitle.Name = "txtWebpageTitle";
			this.txtWebpageTitle.Size = new System.Drawing.Size(336, 24);
			this.txtWebpageTitle.TabIndex = 11;
			this.txtWebpageTitle.Text = "";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.BackColor = System.Drawing.Color.Transparent;
			this.label3.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label3.Location = new System.Drawing.Point(56, 249);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(95, 18);
			this.label3.TabIndex = 407;
			this.label3.Text = "Website Setup";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// frmAddProductDivisionInfo
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.ClientSize = new System.Drawing.Size(545, 472);
			this.ControlBox = false;
			this.Controls.Add(this.tabs);
			this.Name = "frmAddProductDivisionInfo";
			this.Text = "Product Division Info";
			this.Controls.SetChildIndex(this.lblSeparator, 0);
			this.Controls.SetChildIndex(this.tabs, 0);
			this.Controls.SetChildIndex(this.btnSave, 0);
			this.Controls.SetChildIndex(this.btnPrint, 0);
			this.Controls.SetChildIndex(this.btnCancel, 0);
			this.Controls.SetChildIndex(this.btnClose, 0);
			this.Controls.SetChildIndex(this.chkPrint, 0);
			this.Controls.SetChildIndex(this.btnHistory, 0);
			this.tabs.ResumeLayout(false);
			this.pnlGeneral.ResumeLayout(false);
			this.pnlDescription.ResumeLayout(false);
			this.pnlSpecifications.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dsAddProductDivisionInfo)).EndInit();
			this.pnlImageGallery.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.fgImageGallery)).EndInit();
			this.pnlDocuments.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.fgDocuments)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private void pbSpecifications_PropertyValueChanged(object s, System.Windows.Forms.PropertyValueChangedEventArgs e)
		{
			Change();
		}

		/// <summary>
		/// Any edited cell marks the whole gallery for saving; SaveImageGallery then writes every
		/// row, not only the edited one.
		/// </summary>
		private void fgImageGallery_AfterEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
		{
			Change();
			ImageGalleryChanged = true;
		}

		private void fgDocuments_AfterEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
		{
			Change();
			DocumentsChanged = true;
		}

		/// <summary>
		/// Opens the specification options dialog, then refills the region's specification and enum
		/// tables and rebuilds the browser so specifications added there become available.
		/// </summary>
		private void pbSpecifications_AddButtonClicked(object sender, EventArgs e)
		{
			using (Evolution.frmOptions frm = new Evolution.frmOptions(@"Products\Specifications\Categories"))
			{
				frm.ShowDialog(this.MdiParent);
				daSpecificationList.SelectCommand.Parameters["@RegionID"].Value = RegionID;
				daSpecificationList.Fill(dsAddProductDivisionInfo.Specifications);
				daSpecificationListEnums.SelectCommand.Parameters["@RegionID"].Value = RegionID;
				daSpecificationListEnums.Fill(dsAddProductDivisionInfo.SpecificationDetails);
				pbSpecifications.FillProperties();
			}
		}
	}
}
