/*
 * Loads and shows a product record, and handles the form's action-bar and tab buttons. On load it
 * fills the category and price-list drop-downs and gives the supplier, competitor and
 * related-product grids search-combo editors; GetData then reloads the record and its photo.
 * Division info and price lists are each built from two queries into tree grids, with child rows
 * matched in memory through DataTable.Select. The button handlers add, soft-delete and search
 * products, add or remove grid rows behind permission checks and optional confirmation, and set or
 * clear the main photo. SetSecurity(true) sets what can be edited and removes tabs the user may
 * not view; with false it only resets which controls are enabled or locked.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using System.Security.Cryptography;
using Caltanex;
using Caltanex.SQL;
using Evolution.Windows;
using Evolution.User_Controls;
using System.Net.Sockets;
using DevExpress.XtraReports.UI;
using DevExpress.XtraEditors;
namespace Evolution
{
	public partial class frmProducts : Evolution.Windows.frmDefaultForm
	{
		/// <summary>
		/// base.OnLoad runs first, and the lookups are set up after it. Each of the three grid
		/// columns gets its own fgSearchCombo. Its drop-down is a search form filtered by member
		/// type, or a product search, and the column gets a new, empty DataTableDictionary as its
		/// DataMap.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			// Only top-level categories, those with no ParentCategoryID, of CategoryType 12 go
			// into cboCategory. Subcategories are loaded from the selected category, as
			// btnCategoryNew_Click does.
			Common.FillDropDownList(ref cboCategory,"Categories", "ID","Name","CategoryType = 12 AND ParentCategoryID IS NULL");
			Common.FillDropDownList(ref cboDefaultPriceList,"PriceLists", "ID","Name");

			fgSearchCombo fgMember = new fgSearchCombo();
			fgMember.DropDownControl = new frmSearchMembers("MemberType = 1");
			fgSuppliers.Cols["MemberID"].Editor = fgMember;
			fgSuppliers.Cols["MemberID"].DataMap = new Caltanex.SQL.DataTableDictionary();

			fgSearchCombo fgCompetitor = new fgSearchCombo();
			fgCompetitor.DropDownControl = new frmSearchMembers("MemberType < 4");
			fgCompetitors.Cols["MemberID"].Editor = fgCompetitor;
			fgCompetitors.Cols["MemberID"].DataMap = new Caltanex.SQL.DataTableDictionary();

			fgSearchCombo fgRp = new fgSearchCombo();
			fgRp.DropDownControl = new frmSearchProducts(false);
			fgRelatedProducts.Cols["RelatedProductID"].Editor = fgRp;
			fgRelatedProducts.Cols["RelatedProductID"].DataMap = new Caltanex.SQL.DataTableDictionary();

			// The count is over every row of CompanyDivisionLanguages, not just this company's.
			// The Division Info tab is removed only when that table is empty.
			if (Caltanex.ConvertEx.ToInt(SQLUtils.Value("SELECT COUNT(*) FROM CompanyDivisionLanguages")) == 0)
				tabs.TabPages.Remove(pnlDivisionInfo);

			tabs.SelectedTab = pnlGeneral;
		}

		/// <summary>
		/// If FillData returns false, the method stops early and picPhoto is not reloaded.
		/// </summary>
		protected override void GetData()
		{
			if (!FillData()) return;
			Common.DisplayImage(picPhoto,"Products","Photo",ID);
		}

		protected override void Print()
		{
			// The report is filtered to this product's ID. It opens non-modally as a child of the
			// same MDI parent.
			frmReports frmRep = new frmReports(frmReports.Locations.Products,"Products.ID = '" + ID.ToString() + "'");
			frmRep.MdiParent = MdiParent;
			frmRep.Show();
		}

		/// <summary>
		/// Builds a two-level tree. Each division of the user's company becomes a navy level-0 node
		/// whose UserData holds the division ID. Beneath it go level-1 rows for this product's
		/// ProductDivisionInfo entries with that CompanyDivisionID. Divisions with no entries still
		/// show as empty headers. Entries whose division is not in the company's list are not
		/// shown.
		/// </summary>
		private void DisplayDivisionInfo()
		{
			fgDivisionInfo.Redraw = false;
			// Setting Rows.Count to 1 keeps the header row and drops every data row before the
			// rebuild.
			fgDivisionInfo.Rows.Count = 1;

			System.Globalization.CultureInfo cInfo;
			using (DataTable dtDivisions = Caltanex.SQL.Utils.DataTable("SELECT ID, Name FROM CompanyDivisions WHERE CompanyID = '" + User.CompanyID.ToString() + "' ORDER BY Name",con))
			{
				using (DataTable dtData = Caltanex.SQL.Utils.DataTable("SELECT ProductDivisionInfo.ID, ProductDivisionInfo.Name, ProductDivisionInfo.Model, ProductDivisionInfo.ListPrice, ProductDivisionInfo.RegionID, ProductDivisionInfo.CompanyDivisionID FROM ProductDivisionInfo WHERE (ProductDivisionInfo.ProductID = '" + ID.ToString() + "') ORDER BY ProductDivisionInfo.Name",con))
				{
					foreach(DataRow drDivision in dtDivisions.Rows)
					{
						fgDivisionInfo.AddItem(drDivision["Name"].ToString());
						fgDivisionInfo.Rows[fgDivisionInfo.Rows.Count - 1].StyleNew.ForeColor = Color.Navy;
						fgDivisionInfo.Rows[fgDivisionInfo.Rows.Count - 1].IsNode = true;
						fgDivisionInfo.Rows[fgDivisionInfo.Rows.Count - 1].Node.Level = 0;
						fgDivisionInfo.Rows[fgDivisionInfo.Rows.Count - 1].AllowMerging = true;
						fgDivisionInfo.Rows[fgDivisionInfo.Rows.Count - 1].UserData = drDivision["ID"];

						// Rows are matched in memory against the second query's results, so there
						// are two database round trips whatever the number of divisions.
						DataRow[] drData = dtData.Select("CompanyDivisionID = '" + drDivision["ID"].ToString() + "'");
						foreach(DataRow dr in drData)
						{
							// RegionID is used as a culture identifier, and its EnglishName fills
							// the first column. For example, 1033 gives "English (United States)".
							// A number that is not a supported culture makes the constructor
							// throw.
							cInfo = new System.Globalization.CultureInfo(Convert.ToInt32(dr["RegionID"]));
							// AddItem splits the text on tabs into the region, name, model and
							// list price columns.
							fgDivisionInfo.AddItem(cInfo.EnglishName.ToString() + "\t" + dr["Name"].ToString() + "\t" + dr["Model"].ToString() + "\t" + dr["ListPrice"].ToString());
							fgDivisionInfo.Rows[fgDivisionInfo.Rows.Count - 1].StyleNew.ForeColor = Color.Black;
							fgDivisionInfo.Rows[fgDivisionInfo.Rows.Count - 1].IsNode = true;
							fgDivisionInfo.Rows[fgDivisionInfo.Rows.Count - 1].Node.Level = 1;
							fgDivisionInfo.Rows[fgDivisionInfo.Rows.Count - 1].UserData = dr["ID"];
						}
					}
				}
			}
			// Only the ListPrice column is auto-sized; row heights are all fitted.
			fgDivisionInfo.AutoSizeRows();
			fgDivisionInfo.AutoSizeCol(fgDivisionInfo.Cols["ListPrice"].Index);
			fgDivisionInfo.Redraw = true;
		}

		/// <summary>
		/// The first query returns only price lists that have at least one revision detail for this
		/// product. The second returns all of the product's revision details, with the latest
		/// EndDate first. PriceListHelper builds the tree from the root lists down.
		/// </summary>
		private void DisplayPriceLists()
		{
			using(DataTable dtLists = Caltanex.SQL.Utils.DataTable("SELECT ID, Name, ParentPriceList FROM PriceLists WHERE EXISTS(SELECT PriceListRevisionDetails.ID FROM PriceListRevisions INNER JOIN PriceListRevisionDetails ON PriceListRevisions.ID = PriceListRevisionDetails.PriceListRevisionID WHERE ProductID = '" + ID.ToString() + "' AND PriceListRevisions.PriceListID = PriceLists.ID) ORDER BY Name",con))
			{
				using(DataTable dtRevisions = Caltanex.SQL.Utils.DataTable("SELECT PriceListRevisionDetails.ID, PriceListRevisions.Description, PriceListRevisions.StartDate, PriceListRevisions.EndDate, PriceListRevisionDetails.Price, PriceListRevisions.PriceListID FROM PriceListRevisions INNER JOIN PriceListRevisionDetails ON PriceListRevisions.ID = PriceListRevisionDetails.PriceListRevisionID WHERE PriceListRevisionDetails.ProductID = '" + ID.ToString() + "' ORDER BY EndDate DESC, StartDate DESC",con))
				{
					// The finally block turns Redraw back on even if building the tree throws.
					try
					{
						fgPriceLists.Redraw = false;
						fgPriceLists.Rows.Count = 1;

						PriceListHelper(Guid.Empty,dtLists,dtRevisions,0);
					}
					finally
					{
						fgPriceLists.Redraw = true;
					}
				}
			}
		}

		/// <summary>
		/// Recursive walk. For each list whose ParentPriceList equals ParentID (or is null at the
		/// root), it adds a node at Level, then that list's revisions at Level + 1, then recurses
		/// into child lists at Level + 1. Example: root A with two revisions and child list B with
		/// one revision gives rows A(0), revA1(1), revA2(1), B(1), revB1(2). A list whose parent is
		/// not in dtLists is never reached.
		/// </summary>
		private void PriceListHelper(Guid ParentID, DataTable dtLists, DataTable dtRevisions, int Level)
		{
			DataRow[] dr = null;

			if (ParentID == Guid.Empty)
				dr = dtLists.Select("ParentPriceList IS NULL");
			else
				dr = dtLists.Select("ParentPriceList = '" + ParentID + "'");

			C1.Win.C1FlexGrid.Row rw;
			foreach(DataRow drList in dr)
			{
				rw = fgPriceLists.Rows.Add();
				// The grid's ID column holds a price-list ID for list nodes and a revision-detail
				// ID for revision rows. btnPriceListEdit_Click relies on this to tell the two
				// apart.
				rw["ID"] = drList["ID"];
				rw["Name"] = drList["Name"];
				rw.IsNode = true;
				rw.Node.Level = Level;

				DataRow[] dr2 = dtRevisions.Select("PriceListID = '" + drList["ID"] + "'");
				foreach(DataRow drRevision in dr2)
				{
					rw = fgPriceLists.Rows.Add();
					rw["ID"] = drRevision["ID"];
					rw["Name"] = drRevision["Description"];
					rw["StartDate"] = drRevision["StartDate"];
					rw["EndDate"] = drRevision["EndDate"];
					rw["Price"] = drRevision["Price"];
					rw.IsNode = true;
					rw.Node.Level = Level + 1;
				}
				// The cast needs the ID column to hold a Guid; a value of any other type throws
				// here.
				PriceListHelper((Guid)drList["ID"],dtLists,dtRevisions,Level + 1);
			}
		}

		private void btnNew_Click(object sender, System.EventArgs e)
		{
			// The current record must validate before a new one is created.
			if (!ValidateRecord(tabs.SelectedTab)) return;
			// The sub-category list is cleared because a new product has no category yet.
			cboSubCategory.Items.Clear();
			// The new product takes its display flags and layout from the company's row. If no
			// Companies row matches, Rows[0] throws.
			using (DataTable DTType = Caltanex.SQL.Utils.DataTable("SELECT ShowSpecifications, ShowAccessories, ShowImageGallery, ShowDocuments, ProductDisplayLayout FROM Companies WHERE ID = '" + User.CompanyID + "'", con))
			{
				if (AddItem(new Caltanex.FieldValuePair[] { new Caltanex.FieldValuePair("Active", true), new Caltanex.FieldValuePair("Name","New"), new Caltanex.FieldValuePair("Product",true), new Caltanex.FieldValuePair("CompanyID", User.CompanyID),
					new Caltanex.FieldValuePair("ShowSpecifications", DTType.Rows[0]["ShowSpecifications"]), new Caltanex.FieldValuePair("ShowAccessories", DTType.Rows[0]["ShowAccessories"]), new Caltanex.FieldValuePair("ShowImageGallery", DTType.Rows[0]["ShowImageGallery"]),
					new Caltanex.FieldValuePair("ShowDocuments", DTType.Rows[0]["ShowDocuments"]), new Caltanex.FieldValuePair("ProductDisplayLayout", DTType.Rows[0]["ProductDisplayLayout"]) }, "Name"))
				{
					// isNew is set, and txtName focused, only when AddItem reports success.
					isNew = true;
					txtName.Focus();
				}
			}
		}

		private void btnDelete_Click(object sender, System.EventArgs e)
		{
			// Permission is checked again at click time, not only through the button's Enabled
			// state.
			if (!Common.ReturnSecurityPermission("ProductAllowDelete"))
			{
				MessageBox.Show(this,"You do not have permission to delete Products.");
				return;
			}

			try
			{
				// A confirmation prompt is shown only when the user's ConfirmDeletions preference
				// is set.
				if (User.ConfirmDeletions)
				{
					if (MessageBox.Show(this,"Are you sure you wish to delete this Product?", "Delete Confirmation", MessageBoxButtons.YesNo) != DialogResult.Yes)
						return;
				}
				// This is a soft delete: the row stays, with Deleted = 1 and a server UTC
				// timestamp. The search query filters on Deleted = 0, so the product drops out of
				// results.
				Caltanex.SQL.Utils.ExecuteCmd("UPDATE Products SET Deleted = 1, Modified = GetUTCDate(), ModifiedByID = '" + User.UserID + "' WHERE ID = '" + ID + "'", con);
				// ID is emptied before the list row is removed and GetData runs. The form is then
				// reset, and Changed is cleared last so the reset does not count as an edit.
				ID = Guid.Empty;
				fgList.Rows.Remove(fgList.Row);
				UpdateCaption();
				GetData();
				ClearErrors(this);
				Changed = false;
			}
			catch (Exception Ex)
			{
				MessageBox.Show(this,"There was an error attempting to delete the current Product from the database. Please close the current window, reopen it and try again.\nIf the problem persists contact technical support with the error reported below:\nTechnical Error: " + Ex.Message);
			}
		}

		private void btnSearch_Click(object sender, System.EventArgs e)
		{
			if (!ValidateRecord(tabs.SelectedTab)) return;
			try
			{
				btnSearch.Enabled = false;
				fgList.Redraw = false;
				Searching = true;
				// Common.SQLPart keeps the SELECT part of the adapter's current command, and a new
				// WHERE clause is appended. The match is a prefix on Name or Model: "ab" becomes
				// LIKE 'ab%'. Only this company's non-deleted products are included.
				daProductResults.SelectCommand.CommandText = Common.SQLPart(SQLParts.Select,daProductResults.SelectCommand.CommandText) + " WHERE ((Name LIKE '" + Caltanex.SQL.Utils.SQLSafeString(txtFind.Text) + "%') OR (Model LIKE '" + Caltanex.SQL.Utils.SQLSafeString(txtFind.Text) + "%')) AND CompanyID = '" + User.CompanyID + "' AND Product = 1 AND Deleted = 0 ORDER BY Model, Name";
				this.dsProducts.ProductResults.Clear();
				daProductResults.Fill(this.dsProducts.ProductResults);
				Searching = false;
				UpdateCaption();
				// Row 0 is the header, so when nothing is selected and results exist, the first
				// data row is selected before GetData.
				if (fgList.Row < 0 && fgList.Rows.Count > 1) fgList.Row = 1;
				GetData();
			}
			finally
			{
				// The button and list redraw are restored even if the fill throws.
				btnSearch.Enabled = true;
				fgList.Redraw = true;
			}
		}

		private void txtFind_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Enter runs the same search as the button, and the key is marked handled.
			if (e.KeyCode == Keys.Enter)
			{
				e.Handled = true;
				btnSearch_Click(sender, EventArgs.Empty);
			}
		}

		protected override void SetSecurity()
		{
			// The parameterless override treats the call as the first one, so the tab removal
			// below runs.
			SetSecurity(true);
		}

		protected override void SetSecurity(bool FirstTime)
		{
			SuspendLayout();
				/***** Action Bar Buttons *****/
				btnNew.Enabled = Common.ReturnSecurityPermission("ProductAllowAdd");
				// When FirstTime is true, the delete and photo buttons stay disabled whatever the
				// permission.
				btnDelete.Enabled = !FirstTime && Common.ReturnSecurityPermission("ProductAllowDelete");

				/***** PhotoGallery *****/
				btnOpenPhoto.Enabled = !FirstTime && Common.ReturnSecurityPermission("ProductAllowChange");
				btnPhotoNew.Enabled = !FirstTime && Common.ReturnSecurityPermission("ProductAllowChange");
				btnPhotoDelete.Enabled = !FirstTime && Common.ReturnSecurityPermission("ProductAllowChange");

				/***** General Tab *****/
				if (!Common.ReturnSecurityPermission("ProductAllowChangeDescription")) LockControls(pnlDescription);
				if (!Common.ReturnSecurityPermission("ProductAllowChangeWebSite")) LockControls(pnlWebSiteSetup);

            /***** Specification Tab *****/
            pbSpecifications.Enabled = Common.ReturnSecurityPermission("ProductAllowChangeSpecifications");

				/***** Suppliers Tab *****/
				fgSuppliers.AllowEditing = Common.ReturnSecurityPermission("ProductAllowChangeSuppliers");

				/***** Price Lists Tab *****/
				fgPriceLists.AllowEditing = Common.ReturnSecurityPermission("ProductAllowChangePriceLists");

				/***** Similar Products Tab *****/
				fgRelatedProducts.AllowEditing = Common.ReturnSecurityPermission("ProductAllowChangeSimilarProducts");

				/***** Packaging Tab *****/
				fgPackaging.AllowEditing = Common.ReturnSecurityPermission("ProductAllowChangePackaging");

				/***** Competitors Tab *****/
				fgCompetitors.AllowEditing = Common.ReturnSecurityPermission("ProductAllowChangeCompetitors");

				/***** Division Info Tab *****/
				fgDivisionInfo.AllowEditing = Common.ReturnSecurityPermission("ProductAllowChangeDivisionInfo");

				/***** Accounting Tab *****/
				fgAccounting.AllowEditing = Common.ReturnSecurityPermission("ProductAllowChangeAccounting");

				/****** Valuations Tab ******/
				fgValuation.AllowEditing = Common.ReturnSecurityPermission("ProductAllowChangeValuations");

				/***** Documents Tab *****/
				Documents.AllowAdd = Common.ReturnSecurityPermission("ProductAllowAddDocuments");
				Documents.AllowChangeAllItems = Common.ReturnSecurityPermission("ProductAllowChangeDocuments");
				Documents.AllowDelete = Common.ReturnSecurityPermission("ProductAllowRemoveDocuments");
				Documents.AllowChangeWebAccess = Common.ReturnSecurityPermission("ProductAllowChangeWebAccess");
			
				/***** Hide Tab Pages This will only need to be done once when the form loads *****/
			if (FirstTime)
			{
				if (!Common.ReturnSecurityPermission("ProductAllowViewDescription")) tabs.TabPages.Remove(pnlDescription);
				if (!Common.ReturnSecurityPermission("ProductAllowViewWebSite")) tabs.TabPages.Remove(pnlWebSiteSetup);
				if (!Common.ReturnSecurityPermission("ProductAllowViewSpecifications")) tabs.TabPages.Remove(pnlSpecifications);
				if (!Common.ReturnSecurityPermission("ProductAllowViewSuppliers")) tabs.TabPages.Remove(pnlSuppliers);
				if (!Common.ReturnSecurityPermission("ProductAllowViewPriceLists")) tabs.TabPages.Remove(pnlPriceLists);
				if (!Common.ReturnSecurityPermission("ProductAllowViewSimilarProducts")) tabs.TabPages.Remove(pnlSimilarProducts);
				if (!Common.ReturnSecurityPermission("ProductAllowViewPackaging")) tabs.TabPages.Remove(pnlPackaging);
				if (!Common.ReturnSecurityPermission("ProductAllowViewInventory")) tabs.TabPages.Remove(pnlInventory);
				if (!Common.ReturnSecurityPermission("ProductAllowViewCompetitors")) tabs.TabPages.Remove(pnlCompetitors);
				if (!Common.ReturnSecurityPermission("ProductAllowViewImageGallery")) tabs.TabPages.Remove(pnlImageGallery);
				if (!Common.ReturnSecurityPermission("ProductAllowViewDivisionInfo")) tabs.TabPages.Remove(pnlDivisionInfo);
				if (!Common.ReturnSecurityPermission("ProductAllowViewDocuments")) tabs.TabPages.Remove(pnlDocuments);
				if (!Common.ReturnSecurityPermission("ProductAllowViewAccounting")) tabs.TabPages.Remove(pnlAccounting);
				if (!Common.ReturnSecurityPermission("ProductAllowViewValuations")) tabs.TabPages.Remove(pnlValuation);

			}

			ResumeLayout();
		}

		private void btnSupplierNew_Click(object sender, System.EventArgs e)
		{
			// The new ProductSuppliers row is tied to the current product through its ProductID
			// column.
			Common.AddDataTableRow(ref fgSuppliers, this.dsProducts.ProductSuppliers,"ProductID",ID, "MemberID");
		}

		private void btnSupplierDelete_Click(object sender, System.EventArgs e)
		{
			// Without removal permission, the click does nothing and shows no message. When the
			// user declines the prompt, Changed is left as it was.
			if (Common.ReturnSecurityPermission("ProductAllowRemoveSuppliers"))
			{
				if (User.ConfirmDeletions)
				{
					if (MessageBox.Show(this,"Are you sure you wish to delete these supplier(s)?", "Delete Confirmation", MessageBoxButtons.YesNo) == DialogResult.Yes)
						Changed = Common.DeleteRows(ref fgSuppliers);
				}
				else
					Changed = Common.DeleteRows(ref fgSuppliers);
			}
		}

		private void btnCategoryNew_Click(object sender, System.EventArgs e)
		{
			frmOptions frm = null;
			// The options dialog is modal. The category list is reloaded after it closes, so
			// categories added there appear. Subcategories are reloaded only when a category is
			// selected.
			frm = new frmOptions("Products\\Categories");
			frm.ShowDialog(this);
			Common.FillDropDownList(ref cboCategory,"Categories", "ID","Name","CategoryType = 12 AND ParentCategoryID IS NULL");
			if (!cboCategory.IsNull) Common.FillDropDownList(ref cboSubCategory,"Categories", "ID","Name","ParentCategoryID = '" + cboCategory.Value.ToString() + "'");
		}

		private void btnPriceListEdit_Click(object sender, System.EventArgs e)
		{
			if (!ValidateRecord(tabs.SelectedTab)) return;
			// The selected row's ID decides which editor opens. If it matches a PriceLists row,
			// the list editor opens non-modally. Otherwise it is taken as a revision-detail ID,
			// and its PriceListRevisionID opens the revision dialog modally.
			if (Caltanex.SQL.Utils.IntValue("SELECT COUNT(*) FROM PriceLists WHERE ID = '" + Common.FGID(ref fgPriceLists) + "'",con) > 0)
			{
				frmPriceLists frm = new frmPriceLists((Guid)Common.FGID(ref fgPriceLists));
				frm.MdiParent = MdiParent;
				frm.Show();
			}
			else
			{
				frmAddPriceListRevision frm = new frmAddPriceListRevision((Guid)SQLUtils.Value("PriceListRevisionDetails","PriceListRevisionID", Common.FGID(ref fgPriceLists)));
				frm.ShowDialog(this);
			}
			// The tree is rebuilt once the editor call returns.
			DisplayPriceLists();
		}

		private void btnRelatedProductNew_Click(object sender, System.EventArgs e)
		{
			// The related product's Description starts as an empty string.
			Common.AddDataTableRow(ref fgRelatedProducts,this.dsProducts.ProductRelatedProducts,"ProductID",ID,"Description", "", "RelatedProductID");
		}

		private void btnRelatedProductDelete_Click(object sender, System.EventArgs e)
		{
			if (Common.ReturnSecurityPermission("ProductAllowRemoveSimilarProducts"))
			{
				if (User.ConfirmDeletions)
				{
					if (MessageBox.Show(this,"Are you sure you wish to delete these related products(s)?", "Delete Confirmation", MessageBoxButtons.YesNo) == DialogResult.Yes)
						Changed = Common.DeleteRows(ref fgRelatedProducts);
				}
				else
					Changed = Common.DeleteRows(ref fgRelatedProducts);
			}
		}

		private void btnCompetitorNew_Click(object sender, System.EventArgs e)
		{
			Common.AddDataTableRow(ref fgCompetitors,this.dsProducts.ProductCompetitors,"ProductID",ID, "MemberID");
		}

		private void btnCompetitorDelete_Click(object sender, System.EventArgs e)
		{
			if (Common.ReturnSecurityPermission("ProductAllowRemoveCompetitors"))
			{
				if (User.ConfirmDeletions)
				{
					if (MessageBox.Show(this,"Are you sure you wish to delete these competitors(s)?", "Delete Confirmation", MessageBoxButtons.YesNo) == DialogResult.Yes)
						Changed = Common.DeleteRows(ref fgCompetitors);
				}
				else
					Changed = Common.DeleteRows(ref fgCompetitors);
			}
		}

		private void btnPhotoDelete_Click(object sender, System.EventArgs e)
		{
			// The photo is cleared straight away, with no validation or confirmation. Modified is
			// written as an invariant-culture UTC string, not from the server clock as in
			// btnDelete_Click.
			SQLUtils.ExecuteCmd("UPDATE Products SET Photo = null, Modified = '" + DateTime.UtcNow.ToString("yyyy-MM-dd'T'HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) + "', ModifiedByID = '" + User.UserID + "' WHERE ID = '" + ID.ToString() + "'");
			picPhoto.Image = null;
		}

		private void btnPhotoNew_Click(object sender, System.EventArgs e)
		{
			if (!ValidateRecord(tabs.SelectedTab)) return;
			// The maximum image size comes from the company's MainImageMaxWidth and
			// MainImageMaxHeight. The picture is shown again only when the capture reports
			// success.
			if (clsEvolution.CaptureImageToDatabase("Products",ID,"Photo",Caltanex.ConvertEx.ToInt(SQLUtils.Value("Companies", "MainImageMaxWidth", User.CompanyID)),Caltanex.ConvertEx.ToInt(SQLUtils.Value("Companies", "MainImageMaxHeight", User.CompanyID))))
				Common.DisplayImage(picPhoto,"Products","Photo",ID);
		}

		private void btnOpenPhoto_Click(object sender, System.EventArgs e)
		{
			if (!ValidateRecord(tabs.SelectedTab)) return;
			OpenFileDialog OpenDialog = new OpenFileDialog();
			OpenDialog.Title = "Please Find the Picture You wish to Use";
			// The filter offers one entry that covers the four listed extensions.
			OpenDialog.Filter = "All Picture Files (*.jpg, *.bmp, *.gif, *.png)|*.jpg;*.bmp;*.gif;*.png";
			OpenDialog.CheckFileExists = true;
			OpenDialog.CheckPathExists = true;
			OpenDialog.Multiselect = false;
			OpenDialog.ValidateNames = true;
			if (OpenDialog.ShowDialog() == DialogResult.OK)
			{
				if (Common.LoadFileToDatabase(OpenDialog.FileName,"Products","Photo",ID,false,Caltanex.ConvertEx.ToInt(SQLUtils.Value("Companies", "MainImageMaxWidth", User.CompanyID)),Caltanex.ConvertEx.ToInt(SQLUtils.Value("Companies", "MainImageMaxHeight", User.CompanyID))))
					Common.DisplayImage(picPhoto,"Products","Photo",ID);
			}
		}

		private void btnImageGalleryNew_Click(object sender, System.EventArgs e)
		{
			// The gallery form opens non-modally for the current product ID.
			frmAddImageToGallery frm = new frmAddImageToGallery(ID);
			frm.MdiParent = MdiParent;
			frm.Show();
		}

		private void igPhotos_ImageSelected(object sender, Caltanex.ImageSelection e)
		{
			// Edit needs only a selected image. Delete also needs the remove-gallery permission,
			// and caption editing needs the add-gallery permission.
			btnImageGalleryEdit.Enabled = (e.ID != null);
			btnImageGalleryDelete.Enabled = (e.ID != null && Common.ReturnSecurityPermission("ProductAllowRemoveImageGallery"));
			btnImageGalleryEditCaption.Enabled = (e.ID != null && Common.ReturnSecurityPermission("ProductAllowAddImageGallery"));
		}

		private void igPhotos_ImageDoubleClick(object sender, Caltanex.ImageSelection e)
		{
			// A double-click acts as Edit only when the Edit button is enabled, so it follows the
			// same rules as the button.
			if (btnImageGalleryEdit.Enabled) btnImageGalleryEdit_Click(btnImageGalleryEdit, EventArgs.Empty);
		}
    }
}
