/*
 * Sets up the member form in one of several modes: adding a new member of a given type (optionally
 * with a preset category and status), opening one existing member by ID, or preparing the form for
 * a member type chosen by number or by tag name. Every public constructor first builds the
 * controls with InitializeComponent and stops there when Program.ConnectionString is empty.
 * Otherwise it sets MemberType, then calls SetupWindow and FillLists, and only then adds a row
 * through AddItem or fills dsMembers.MemberResults and calls GetData. The filter returned by
 * SecurityFilter is kept in sWhere, and the record-opening constructor joins it to the ID
 * condition when it is not empty.
 */
namespace Evolution
{
	using System;
	using System.Data.SqlClient;
	using System.Windows.Forms;
	using C1.Win.C1FlexGrid;
	using Caltanex;
	using Evolution.Windows;

	public partial class frmMembers : Evolution.Windows.frmDefaultForm
	{
		/// <summary>
		/// Typed data set for this form. Its MemberResults table is filled through daMemberResults
		/// when a member is opened by ID.
		/// </summary>
		dsMembers dsMembers;
		SqlDataAdapter daStaff;
		SqlDataAdapter daAssignedStaff;
		SqlDataAdapter daCustomData;
		SqlDataAdapter daCustomDataItems;
		CheckBoxXP chkIndividual;
		SqlDataAdapter daCompetitors;
		SqlDataAdapter daMemberTasks;
		SqlDataAdapter daMemberProjects;
		SqlDataAdapter daMemberPaymentsList;
		SqlCommand sqlSelectCommand11;
		SqlCommand sqlSelectCommand38;
		TextBoxEx txtAddress;
		SqlDataAdapter daQuotes;
		SqlCommand sqlSelectCommand25;
		SqlDataAdapter daBillingCycles;
		ContextMenu contextMenu;
		MenuItem mnuSortByName;
		MenuItem mnuSortByAccountNo;
		MenuItem mnuSortByStatus;
		MenuItem mnuSortByCategory;
		MenuItem mnuSortByTerritory;
		MenuItem mnuSortByContactManager;
		MenuItem mnuSortByContactOwner;
		MenuItem mnuSortByContactMethod;
		ContextMenu mnuTools;
		MenuItem mnuToolsMailMergeWizard;
		MenuItem mnuToolsMassEmailWizard;
		SqlCommand sqlSelectCommand28;
		TextBoxEx txtFind;
		SqlCommand sqlSelectCommand17;
		SqlCommand sqlInsertCommand4;
		SqlCommand sqlUpdateCommand4;
		SqlCommand sqlDeleteCommand4;
		SqlCommand sqlSelectCommand13;
		SqlCommand sqlInsertCommand5;
		SqlCommand sqlUpdateCommand5;
		SqlCommand sqlDeleteCommand5;
		SqlCommand sqlSelectCommand19;
		SqlCommand sqlInsertCommand6;
		SqlCommand sqlUpdateCommand6;
		SqlCommand sqlDeleteCommand6;
		MenuItem mnuByContactType;
		Label lblMemberType;
		HiButton btnAddress;
		HiButton btnName;
		HiButton btnCopyContact;
		HiButton btnCategoryNew;
		HiButton btnTerritoryNew;
		HiButton btnSearch;
		HiButton btnSort;
		HiButton btnMoveCopyWizard;
		HiButton btnMailMerge;
		TextBoxEx txtName;
		Caltanex.Panel pnlContact;
		TextBoxEx txtSecondaryPagerExt;
		TextBoxEx txtSecondaryPhone2Ext;
		TextBoxEx txtSecondaryPhone1Ext;
		TextBoxEx txtPagerExt;
		TextBoxEx txtPhone2Ext;
		TextBoxEx txtPhone;
		TextBoxEx txtEmailAddress;
		HiButton btnWWW;
		HiButton btnEmail;
		HiButton btnSecondaryAddress;
		CheckBoxXP chkUseSecondary;
		Label label3;
		TextBoxEx txtSecondaryAddress;
		Caltanex.Panel pnlCompany;
		HiButton btnOfficeTypeNew;
		HiButton btnIndustryNew;
		CheckBoxXP chkAcceptsLeads;
		Label label34;
		Label label32;
		Label label15;
		Caltanex.Panel pnlLead;
		HiButton btnProductDelete;
		HiButton btnProductNew;
		HiButton btnEnquiryMethodNew;
		CheckBoxXP chkProcessed;
		Label label68;
		Caltanex.Panel pnlAccount;
		HiButton btnBillingCycleEdit;
		HiButton btnBillingCycleNew;
		HiButton btnBillingCycleDelete;
		HiButton btnDiscountListNew;
		HiButton btnPriceListNew;
		HiButton btnPaymentTermsNew;
		HiButton btnFrieghtTermsNew;
		HiButton btnShippingMethodNew;
		Label label69;
		Label label64;
		Label label62;
		Label label61;
		HiButton btnShippingAddress;
		TextBoxEx txtShippingAddress;
		Caltanex.Panel pnlSales;
		Label label42;
		Caltanex.Panel pnlCustom;
		Caltanex.Panel pnlPersonnel;
		HiButton btnCopyPersonnel;
		C1FlexGrid fgPersonnel;
		HiButton btnStaffNew;
		HiButton btnStaffEdit;
		HiButton btnStaffDelete;
		Caltanex.Panel pnlProductLines;
		HiButton btnCompetitorsNew;
		HiButton btnCompetitorsDelete;
		Caltanex.Panel pnlProjects;
		HiButton btnProjectsEdit;
		HiButton btnProjectsNew;
		HiButton btnProjectsDelete;
		Caltanex.Panel pnlTasks;
		HiButton btnTasksEdit;
		HiButton btnTasksNew;
		HiButton btnTasksDelete;
		Caltanex.Panel pnlSupport;
		HiButton btnSupportEdit;
		HiButton btnSupportNew;
		HiButton btnSupportDelete;
		Caltanex.Panel pnlEmail;
		HiButton btnEmailReply;
		HiButton btnEmailEdit;
		HiButton btnEmailDelete;
		C1FlexGrid fgEmail;
		Caltanex.Panel pnlAppointments;
		C1FlexGrid fgAppointments;
		HiButton btnAppointmentFromPlanned;
		HiButton btnPlannedFromAppointment;
		HiButton btnPlannedNew;
		HiButton btnAppointmentsEdit;
		HiButton btnAppointmentsNew;
		HiButton btnAppointmentsDelete;
		Caltanex.Panel pnlQuotes;
		HiButton btnQuoteNew;
		HiButton btnQuoteEdit;
		HiButton btnQuoteDelete;
		Caltanex.Panel pnlOrders;
		HiButton btnOrderNew;
		HiButton btnOrderEdit;
		HiButton btnOrderDelete;
		Caltanex.Panel pnlAR;
		HiButton btnLedgeDelete;
		C1FlexGrid fgLedger;
		HiButton btnAdjustmentNew;
		HiButton btnPaymentNew;
		HiButton btnLedgerEdit;
		HiButton btnInvoiceNew;
		Caltanex.Panel pnlAP;
		HiButton btnAPDelete;
		HiButton btnAPEdit;
		Caltanex.Panel pnlDocuments;
		Caltanex.Panel pnlNotes;
		HiButton btnHistory;
		Label label52;
		Label lblModifiedBy;
		Label label51;
		DateCombo dtEntry;
		DateCombo dtInactivationDate;
		DateCombo dtOpen;
		DateCombo dtClose;
		TextBoxEx txtYearFounded;
		TextBoxEx txtAlias;
		TextBoxEx txtTickerSymbol;
		TextBoxEx txtOwners;
		TextBoxEx txtSiblings;
		TextBoxEx txtSourceDetails;
		TextBoxEx txtLeadDetails;
		TextBoxEx txtShippingAccountNo;
		TextBoxEx txtFileNumber;
		/// <summary>
		/// Its SelectCommand text is rebuilt by the ID constructor before it fills
		/// dsMembers.MemberResults, so that only rows for the requested member are loaded.
		/// </summary>
		SqlDataAdapter daMemberResults;
		TextBoxEx txtWWW;
		C1FlexGrid fgProducts;
		NumberEditor txtNoEmployees;
		NumberEditor txtAnualRevenue;
		NumberEditor txtCreditLimit;
		PropertyBrowser pbCustom;
		C1FlexGrid fgBillingSchedules;
		SqlCommand sqlSelectCommand26;
		C1FlexGrid fgCompetitors;
		C1FlexGrid fgProjects;
		C1FlexGrid fgTasks;
		C1FlexGrid fgQuotes;
		SqlCommand sqlSelectCommand29;
		C1FlexGrid fgSupport;
		C1FlexGrid fgOrders;
		C1FlexGrid fgAP;
		SqlDataAdapter daCustomDataEnums;
		SearchCombo cboParentCompany;
		ComboBoxEx cboStatus;
		ComboBoxEx cboCategory;
		ComboBoxEx cboTerritory;
		SearchCombo cboReferredTo;
		ComboBoxEx cboOwner;
		ComboBoxEx cboDivision;
		ComboBoxEx cboContactMethod;
		ComboBoxEx cboOfficeType;
		ComboBoxEx cboIndustry;
		ComboBoxEx cboEnquiryMethod;
		ComboBoxEx cboLeadSource;
		HiButton btnSourceNew;
		ComboBoxEx cboRating;
		ComboBoxEx cboPaymentTerms;
		ComboBoxEx cboShippingMethod;
		ComboBoxEx cboFrieghtTerms;
		ComboBoxEx cboPriceList;
		ComboBoxEx cboDiscountList;
		ComboBoxEx cboOwnerShipType;
		ComboBoxEx cboLedgerFilter;
		SqlCommand sqlSelectCommand31;
		SqlCommand sqlSelectCommand2;
		HiButton btnEmailMove;
		Documents Documents;
		HiButton btnAddressMapPoint;
		HiButton btnSecondaryAddressMapPoint;
		TextBoxEx textBoxEx2;
		TextBoxEx textBoxEx4;
		TextBoxEx textBoxEx6;
		TextBoxEx textBoxEx8;
		TextBoxEx textBoxEx9;
		TextBoxEx textBoxEx10;
		TextBoxEx textBoxEx11;
		TextBoxEx textBoxEx12;
		TextBoxEx textBoxEx13;
		TextBoxEx textBoxEx14;
		TextBoxEx txtPhone1;
		TextBoxEx txtMobileNo;
		NumberEditor txtBalance;
		NumberEditor txtPDBalance;
		Label label1;
		Label lblModified;
		HiButton btnToOrder;
		HiButton btnToInvoice;
		Caltanex.Panel pnlPersonal;
		DataBinding dbPersonal;
		Label label2;
		TextBoxEx txtCorrespondsAs;
		ComboBoxEx cboSex;
		TextBoxEx txtSIN;
		ComboBoxEx cboFamilyStatus;
		DateCombo dtAnniversary;
		DateCombo dtBirth;
		TextBoxEx txtSpouse;
		Label label4;
		ComboBoxEx cboWebAccessTypes;
		TextBoxEx txtWebPassword;
		TextBoxEx txtWebLogin;
		HiButton btnCopyWeb;
		HiButton btnWebAccessTypeNew;
		Label lblWebSiteSettings;
		Label label29;
		HiButton btnHomeEmail;
		TextBoxEx txtHomeEmail;
		Caltanex.Panel pnlRFQs;
		HiButton btnNewQuote;
		C1FlexGrid fgRFQ;
		HiButton btnRFQNew;
		HiButton btnRFQEdit;
		HiButton btnRFQDelete;
		SqlDataAdapter daRFQs;
		SqlCommand sqlSelectCommand8;
		TextBoxEx txtCompanyCorrespondsAs;
		Label label31;
		CheckBoxXP chkPlainText;
		HiButton btnTaxExemptEdit;
		HiButton btnTaxExemptNew;
		HiButton btnTaxExemptDelete;
		C1FlexGrid fgTaxExemptions;
		Label label5;
		SqlDataAdapter daTaxExemptions;
		SqlCommand sqlSelectCommand9;
		Caltanex.Panel pnlWorkOrders;
		C1FlexGrid fgWorkOrders;
		HiButton btnWorkOrderNew;
		HiButton btnWorkOrderEdit;
		HiButton btnWorkOrderDelete;
		SqlDataAdapter daWorkOrders;
		SqlCommand sqlSelectCommand10;
		HiButton btnOpenPhoto;
		HiButton btnPhotoDelete;
		HiButton btnPhotoNew;
		PictureBox picBusinessCard;
		Label label6;
		CheckedListBox clbCommunications;
		C1FlexGrid fgNotes;
		TextBoxEx txtNote;
		HiButton btnNoteNew;
		protected Label lblSeparator;
		SqlDataAdapter daMemberNotes;
		SqlCommand sqlSelectCommand6;
		C1FlexGrid fgSalesAnalysis;
		C1FlexGrid fgSalesHistory;
		Label label7;
		HiButton btnSalesForecastEdit;
		HiButton btnSalesFiguresEdit;
		ImageList ilIcons;
		HiButton btnAPAdjustment;
		HiButton btnAPNew;
		NumberEditor txtAPBalance;
		ComboBoxEx cboAPLedgerFilter;
		TextBoxEx txtTollFree;
		TextBoxEx txtFax1;
		HiButton btnBillNew;
		C1FlexGrid fgAssignedStaff;
		HiButton btnAssignedStaffNew;
		HiButton btnAssignedStaffDelete;
		Label label9;
		SqlDataAdapter daTaxNumbers;
		C1FlexGrid fgTaxNumbers;
		HiButton btnTaxNumbersNew;
		HiButton btnTaxNumbersDelete;
		SqlCommand sqlSelectCommand5;
		SqlCommand sqlInsertCommand2;
		SqlCommand sqlUpdateCommand2;
		SqlCommand sqlDeleteCommand2;
		SqlCommand sqlSelectCommand4;
		HiButton btnStatusNew;
		NumberEditor txtNoLocations;
		ContextMenu mnuShippingAddresses;
		MenuItem menuItem2;
		TextBoxEx txtSAIdentifier;
		HiButton btnShippingAddressDelete;
		MenuItem mnuShippingAddressAdd;
		HiButton txtShippingAddressEdit;
		NumberEditor numberEditor1;
		NumberEditor numberEditor3;
		NumberEditor numberEditor4;
		NumberEditor numberEditor5;
		NumberEditor numberEditor6;
		NumberEditor numberEditor7;
		Label label10;
		NumberEditor numberEditor8;
		NumberEditor numberEditor9;
		TextBoxEx txtDriversLicence;
		Caltanex.Panel pnlProductsOwned;
		C1FlexGrid fgProductsOwned;
		HiButton btnProductsOwnedDelete;
		SqlDataAdapter daProductsOwned;
		SqlCommand sqlSelectCommand1;
		HiButton btnProductsOwnedEdit;
		HiButton btnProductsOwnedNew;
		HiButton btnProductsOwnedWorkOrder;
		HiButton btnProductsOwnedIncident;
		NumberEditor txtNoEmployeesTotal;
		TextBoxEx txtSalesRange;
		NumberEditor txtMetroData;
		NumberEditor txtFIPS;
		TextBoxEx txtCounty;
		NumberEditor txtSqFootage;
		TextBoxEx txtDescription;
		Label label11;
		HiButton btnProductEdit;
		SqlDataAdapter daProductsInterested;
		SqlCommand sqlCommand1;
		ComboBoxEx cboBDCRep;
		HiButton btnPersonnelAddTask;
		HiButton btnPersonnelAddAppointment;
		Label label8;
		HiButton btnCreditCardNew;
		HiButton btnCreditCardDelete;
		C1FlexGrid fgCreditCards;
		SqlDataAdapter daCreditCards;
		SqlCommand sqlSelectCommand7;
		SqlCommand sqlInsertCommand1;
		SqlCommand sqlUpdateCommand1;
		SqlCommand sqlDeleteCommand1;
		Label lblCreditCards;
		HiButton btnPersonnelEmailNew;
		HiButton btnRefundNew;
		Caltanex.Panel pnlPO;
		C1FlexGrid fgPO;
		HiButton btnPONew;
		HiButton btnPOEdit;
		HiButton btnPODelete;
		HiButton btnOrderNewShipment;
		HiButton btnPONewShipment;
		ComboBoxEx cboSupportFilter;
		NumberEditor txtLocalRevenue;
		HiButton btnWorkOrderToInvoice;
		HiButton btnProbabilityNew;
		ComboBoxEx cboProbability;
		ComboBoxEx cboSupportStatus;
		HiButton btnSupportStatusNew;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Filter text returned by SecurityFilter. An empty string means no extra condition, and
		/// the ID constructor then queries on the member ID alone.
		/// </summary>
		private string sWhere = string.Empty;
		private string qWhere = string.Empty;
		/// <summary>
		/// Column name used for ordering, starting with the member name.
		/// </summary>
		private string strOrder = "Members.Name";
		/// <summary>
		/// Member type code for this window, starting at 1. Constructors overwrite it from a
		/// parameter, from the Members row or from the tag mapping, before SetupWindow runs.
		/// </summary>
		private byte MemberType = 1;
		private byte CategoryMemberType = 1;
		/// <summary>
		/// Guid.Empty here marks that no shipping address has been chosen yet.
		/// </summary>
		private Guid CurrentShippingAddress = Guid.Empty;
		private string tmpCategoryID = string.Empty;
		private IContactWindowConfig provider = null;
		private string CardValue = string.Empty;
		private DriverLicenceReader drl = null;
		/// <summary>
		/// Parameterless constructor. It only builds the controls; it never calls SetupWindow or
		/// FillLists, and it never sets MemberType or loads data.
		/// </summary>
		private frmMembers()
		//
		// Required for Windows Form Designer support
		//
		{
			InitializeComponent();
			
			// The return is the last statement either way, so this check does not change what the
			// constructor does.
			if (Program.ConnectionString == string.Empty)
			{
				return;
			}
		}

		/// <summary>
		/// Starts a new member of the given type with the given name. It runs the usual setup and
		/// then adds a row seeded with the current user's defaults.
		/// </summary>
		public frmMembers(byte MemberType, string Name)
		{
			InitializeComponent();
			
			// Without a connection string the form keeps only its controls: no member type, no
			// lists and no new row.
			if (Program.ConnectionString == string.Empty)
			{
				return;
			}
			
			// Assigned before SetupWindow and FillLists, so any use of MemberType inside them sees
			// the requested type and not the default of 1.
			this.MemberType = MemberType;

			SetupWindow();
			
			FillLists();
			
			// Shows the contact tab before the row is added, so the name box on that tab can take
			// focus afterwards.
			tabs.SelectedTab = pnlContact;
			
			// Seeds the new row with the member type, the name, the current user as owner and as
			// the person who entered it, the user's division, today's date as entry date, and a
			// territory read from the Users column DefaultTerritoryID for that user. The follow-up
			// steps run only when AddItem returns true.
			if (AddItem(new FieldValuePair[]{
												new FieldValuePair("MemberType", MemberType),
												new FieldValuePair("Name", Name),
												new FieldValuePair("OwnerID", Evolution.User.UserID),
												new FieldValuePair("CompanyDivisionID", Evolution.User.CompanyDivisionID),
											    new FieldValuePair("TerritoryID", SQLUtils.Value("Users", "DefaultTerritoryID", Evolution.User.UserID)),
												new FieldValuePair("DateOfEntry", DateTime.Today),
												new FieldValuePair("EnteredBy", Evolution.User.UserID)
											},
						"Name"))
			{
				// Writes the status code "A" into the grid cell of the row that AddItem selected.
				fgList[fgList.Row, "Status"] = "A";
				// The personal panel follows the individual check box as it stands after the new
				// row is bound.
				pnlPersonal.Visible = chkIndividual.Checked;
				// Marks the record as newly added, as opposed to one loaded from the database.
				isNew = true;
				txtName.Focus();
			}
		}

		/// <summary>
		/// Same as the (MemberType, Name) constructor, but it can also preset a category and a
		/// status on the new row.
		/// </summary>
		public frmMembers(byte MemberType, string Name, Guid CategoryID, Guid StatusID)
		{
			InitializeComponent();
			
			if (Program.ConnectionString == string.Empty)
			{
				return;
			}

			this.MemberType = MemberType;

			SetupWindow();

			FillLists();

			tabs.SelectedTab = pnlContact;

			if (AddItem(new FieldValuePair[]{
												new FieldValuePair("MemberType", MemberType),
												new FieldValuePair("Name", Name),
												new FieldValuePair("OwnerID", Evolution.User.UserID),
												new FieldValuePair("CompanyDivisionID", Evolution.User.CompanyDivisionID),
											    new FieldValuePair("TerritoryID", SQLUtils.Value("Users", "DefaultTerritoryID", Evolution.User.UserID)),
												new FieldValuePair("DateOfEntry", DateTime.Today),
												new FieldValuePair("EnteredBy", Evolution.User.UserID)
											},
						"Name"))
			{
				// Guid.Empty means "keep the default", so each of the two values is written only
				// when a real ID is passed. The status ID is stored in the ContactStatus binding.
				if (CategoryID != Guid.Empty) dataBinding["CategoryID"] = CategoryID;
				if (StatusID != Guid.Empty) dataBinding["ContactStatus"] = StatusID;
				fgList[fgList.Row, "Status"] = "A";
				pnlPersonal.Visible = chkIndividual.Checked;
				isNew = true;
				txtName.Focus();
			}
		}

		/// <summary>
		/// Opens one existing member. The security filter and the member's stored type are read
		/// first, and the result query is restricted to this ID before it is filled.
		/// </summary>
		public frmMembers(Guid ID)
		{
			InitializeComponent();

			if (Program.ConnectionString == string.Empty)
			{
				return;
			}

			// The filter is taken before the query text is built, because it decides which of the
			// two WHERE forms below is used.
			sWhere = SecurityFilter();

			// Reads the record's own MemberType from Members through con and converts it with
			// ConvertEx.ToByte, so the window is set up for that type rather than the default of
			// 1.
			MemberType = ConvertEx.ToByte(Caltanex.SQL.Utils.Value("SELECT MemberType FROM Members WHERE ID = '" + ID + "'", con));
			
			SetupWindow();
			
			FillLists();
			
			// Set after FillLists and before the result query is filled and GetData runs.
			this.ID = ID;
			
			// Keeps the Select part of the adapter's current command text and passes it to
			// Common.ConstructSQLQuery with a Members.ID condition and Members.Name as the order.
			// When a security filter exists, it is ANDed in parentheses, e.g. "(Members.ID = '…')
			// AND (filter)".
			if (sWhere != string.Empty)
				daMemberResults.SelectCommand.CommandText = Common.ConstructSQLQuery(Common.SQLPart(SQLParts.Select, daMemberResults.SelectCommand.CommandText), "(Members.ID = '" + ID + "') AND (" + sWhere + ")", "Members.Name");
			else
			    daMemberResults.SelectCommand.CommandText = Common.ConstructSQLQuery(Common.SQLPart(SQLParts.Select, daMemberResults.SelectCommand.CommandText), "Members.ID = '" + ID + "'", "Members.Name");

			// If the security filter excludes the member, this fill returns no rows for the ID.
			daMemberResults.Fill(dsMembers.MemberResults);

			// Runs only after MemberResults holds the rows for this ID.
			GetData();
		}

		/// <summary>
		/// Prepares the form for members of the given type without adding or opening a record. The
		/// security filter is computed and held in sWhere.
		/// </summary>
		public frmMembers(byte MemberType)
		{
			InitializeComponent();
			
			if (Program.ConnectionString == string.Empty)
			{
				return;
			}

			this.MemberType = MemberType;
			sWhere = SecurityFilter();

			SetupWindow();
			
			FillLists();
		}

		/// <summary>
		/// Chooses the member type from a tag name and then runs the same setup as the (byte
		/// MemberType) constructor.
		/// </summary>
		public frmMembers(string Tag)
		{
			InitializeComponent();

			if (Program.ConnectionString == string.Empty)
			{
				return;
			}

			// The tag is lowercased first, so "Customer" and "CUSTOMER" both give 4. Any tag
			// outside the nine cases leaves MemberType at its initial value of 1, the same as
			// "supplier".
			switch (Tag.ToLower())
			{
				case "supplier":
					MemberType = 1;
					break;
				case "manufacturer":
					MemberType = 2;
					break;
				case "dealer":
					MemberType = 3;
					break;
				case "customer":
					MemberType = 4;
					break;
				case "lead":
					MemberType = 5;
					break;
				case "contact":
					MemberType = 6;
					break;
				case "personalcontact":
					MemberType = 7;
					break;
				case "enquiry":
					MemberType = 8;
					break;
				case "source":
					MemberType = 9;
					break;
			}

			// Unlike in the ID constructor, the filter is taken after MemberType is set here. It
			// is only stored, not applied to a query in this constructor.
			sWhere = SecurityFilter();
			
			SetupWindow();
			
			FillLists();
		}
	}
}
