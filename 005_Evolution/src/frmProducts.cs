/*
 * Declares the fields, constructor and disposal of frmProducts, a Windows form derived from
 * frmDefaultForm that splits a product record into panels: general, description, specifications,
 * suppliers, price lists, similar products, packaging, inventory, competitors, image gallery,
 * division info, accounting, valuation, documents and web site setup. Most panels pair a
 * C1FlexGrid or editor with HiButton new, edit or delete buttons. SqlDataAdapter and SqlCommand
 * fields sit beside a dsProducts field. Every field is null until it is set, so the constructor's
 * InitializeComponent call must run before any code touches them.
 */
using System.Data.SqlClient;
using System.Drawing.Printing;
using System.Web;
using System.Web.Mail;
using System.Windows.Forms;

using C1.Win.C1FlexGrid;

using Caltanex;


using Evolution.Reports;
using Evolution.Windows;


namespace Evolution
{
	public partial class frmProducts : frmDefaultForm
	{
		/// <summary>
		/// Each reference field here starts as null under C# rules, so event handlers or helpers
		/// that read these controls or adapters depend on the constructor having run first.
		/// </summary>
		private CheckBoxXP chkActive;
		private HiButton btnSearch;
		private Label label8;
		private SqlDataAdapter daProductSpecifications;
		private SqlDataAdapter daProductInventory;
		/// <summary>
		/// The field shares its name with its type, so inside this class the identifier dsProducts
		/// can mean either one; C# resolves it by context, with member access on an instance going
		/// to the field and static access going to the type.
		/// </summary>
		private dsProducts dsProducts;
		private SqlDataAdapter daProductSuppliers;
		private HiButton btnSupplierNew;
		private HiButton btnSupplierDelete;
		private HiButton btnCategoryNew;
		private HiButton btnPriceListEdit;
		private HiButton btnPriceListNew;
		private SqlDataAdapter daRelatedProducts;
		private HiButton btnRelatedProductNew;
		private HiButton btnRelatedProductDelete;
		private SqlDataAdapter daProductCompetitors;
		private HiButton btnCompetitorNew;
		private HiButton btnCompetitorDelete;
		/// <summary>
		/// Commands are declared in groups of select, insert, update and delete, but the numbers
		/// within a group do not match (select 10 sits with insert, update and delete 4, and select
		/// 12 with 5), so the number alone does not show which commands belong together.
		/// </summary>
		private SqlCommand sqlSelectCommand2;
		private SqlCommand sqlInsertCommand2;
		private SqlCommand sqlUpdateCommand2;
		private SqlCommand sqlDeleteCommand2;
		private SqlCommand sqlSelectCommand10;
		private SqlCommand sqlInsertCommand4;
		private SqlCommand sqlUpdateCommand4;
		private SqlCommand sqlDeleteCommand4;
		private SqlCommand sqlSelectCommand12;
		private SqlCommand sqlInsertCommand5;
		private SqlCommand sqlUpdateCommand5;
		private SqlCommand sqlDeleteCommand5;
		private HiButton btnOpenPhoto;
		private HiButton btnPhotoDelete;
		private HiButton btnPhotoNew;
		private PictureBox picPhoto;
		private SqlDataAdapter daProductPhotos;
		/// <summary>
		/// Unlike the groups above, this select command is declared with no insert, update or
		/// delete beside it, as are select commands 16, 1, 7, 3, 6, 8 and 4.
		/// </summary>
		private SqlCommand sqlSelectCommand13;
		private HiButton btnImageGalleryNew;
		private HiButton btnImageGalleryDelete;
		private HiButton btnImageGalleryEdit;
		private ImageGallery igPhotos;
		private Label label5;
		private TextBoxEx txtFind;
		private HiButton btnPriceListDelete;
		private SqlDataAdapter daProductPackaging;
		private SqlCommand sqlSelectCommand15;
		private SqlCommand sqlInsertCommand7;
		private SqlCommand sqlUpdateCommand7;
		private SqlCommand sqlDeleteCommand7;
		private HiButton btnPackagingNew;
		private HiButton btnPackagingDelete;
		private Caltanex.Panel pnlGeneral;
		private Caltanex.Panel pnlDescription;
		private Caltanex.Panel pnlSpecifications;
		private Caltanex.Panel pnlSuppliers;
		private Caltanex.Panel pnlPriceLists;
		private Caltanex.Panel pnlSimilarProducts;
		private Caltanex.Panel pnlPackaging;
		private Caltanex.Panel pnlInventory;
		private Caltanex.Panel pnlCompetitors;
		private Caltanex.Panel pnlImageGallery;
		private Caltanex.Panel pnlDivisionInfo;
		private HiButton btnDivisionInfoEdit;
		private HiButton btnDivisionInfoNew;
		private HiButton btnDivisionInfoDelete;
		private SqlDataAdapter daDivisionInfo;
		private SqlCommand sqlSelectCommand16;
		private SqlDataAdapter daProductResults;
		private SqlCommand sqlSelectCommand1;
		private TextBoxEx txtName;
		private TextBoxEx txtModelNo;
		private NumberEditor txtCost;
		private NumberEditor txtListPrice;
		private C1FlexGrid fgSuppliers;
		private C1FlexGrid fgPriceLists;
		private C1FlexGrid fgRelatedProducts;
		private C1FlexGrid fgPackaging;
		private C1FlexGrid fgInventory;
		private C1FlexGrid fgCompetitors;
		/// <summary>
		/// The specifications panel uses a property browser rather than a grid, and two
		/// specification adapters are declared beside it.
		/// </summary>
		private PropertyBrowser pbSpecifications;
		private SqlDataAdapter daSpecificationList;
		private SqlDataAdapter daSpecificationListEnums;
		private SqlCommand sqlSelectCommand7;
		private ComboBoxEx cboDefaultPriceList;
		private ComboBoxEx cboCategory;
		private TextBoxEx txtStockWeight;
		private TextBoxEx txtStockVolume;
		private Evolution.Documents Documents;
		private SqlCommand sqlSelectCommand3;
		private C1FlexGrid fgDivisionInfo;
		private ComboBoxEx cboSubCategory;
		private DateCombo dtAvailable;
		private DateCombo dtDiscontinuation;
		private Label label1;
		private Label label2;
		private HiButton btnSpellCheck;
		/// <summary>
		/// The web site setup panel's check boxes and layout combo are separate fields from
		/// chkShowOnWebsite and chkAllowWebSale further down.
		/// </summary>
		private Caltanex.Panel pnlWebSiteSetup;
		private CheckBoxXP chkShowDocuments;
		private CheckBoxXP chkShowSpecifications;
		private CheckBoxXP chkShowAccessories;
		private CheckBoxXP chkShowImageGallery;
		private ComboBoxEx cboProductPageLayout;
		private HiButton btnImageGalleryEditCaption;
		private HiButton btnAddToShipment;
		private HiButton btnInventoryAddProductToShipment;
		private CheckBoxXP chkNoInventoryRequired;
		private SqlCommand sqlSelectCommand5;
		private SqlCommand sqlInsertCommand3;
		private SqlCommand sqlUpdateCommand3;
		private SqlCommand sqlDeleteCommand3;
		private Caltanex.Panel pnlAccounting;
		private Label label6;
		private C1FlexGrid fgAccounting;
		private HiButton btnAccountingEdit;
		private HiButton btnAccountingNew;
		private HiButton btnAccountingDelete;
		private SqlDataAdapter daAccounts;
		private SqlCommand sqlSelectCommand6;
		private Evolution.User_Controls.HTMLSourceEditor txtShortDescription;
		private Evolution.User_Controls.HTMLSourceEditor html;
		private HiButton btnSubCategoryNew;
		private Caltanex.Panel pnlValuation;
		private HiButton btnValuationEdit;
		private HiButton btnValuationNew;
		private HiButton btnValuationDelete;
		private C1FlexGrid fgValuation;
		private SqlDataAdapter daValuations;
		private SqlCommand sqlSelectCommand8;
		private CheckBoxXP chkAllowWebSale;
		private CheckBoxXP chkShowOnWebsite;
		private HiButton btnInventoryEdit;
		private SqlCommand sqlSelectCommand4;
		private HiButton btnInventoryNew;
		private CheckBoxXP chkRequiresSerialNumber;
        private TextBoxEx txtWebpageTitle;
        private TextBoxEx txtWebpageDescription;
        private TextBoxEx txtWebpageKeywords;
        /// <summary>
        /// The wizard, its wGeneral panel and the DevComponents side bar with one panel item and
        /// one button item are declared here alongside the web page title, description and keywords
        /// text boxes.
        /// </summary>
        private Wizard wWebSite;
        private Caltanex.Panel wGeneral;
        private DevComponents.DotNetBar.SideBar sideBar1;
        private DevComponents.DotNetBar.SideBarPanelItem sideBarPanelItem1;
        private DevComponents.DotNetBar.ButtonItem buttonItem1;
        private Caltanex.Panel pnlDocuments;

		/// <summary>
		/// The constructor only builds the form's components and sets no product, search text or
		/// data, so a new instance opens with no record selected.
		/// </summary>
		public frmProducts()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The override passes disposing straight to the base form and releases no field of its
		/// own.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			base.Dispose( disposing );
		}
	}
}
