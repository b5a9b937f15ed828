/*
 * Employee maintenance form built on frmDefaultForm. Each constructor first builds the designer
 * controls and sets the item type to Employee. When a connection string is present, it rewrites
 * the daEmployeeResults query, fills the EmployeeResults table of dsUsers, and then calls
 * FillLists to load the drop-down sources and attribute tables. The WHERE clause depends on
 * security: a non-admin under the EmployeeViewThemselves setting sees only their own row. GetData
 * overrides the base hook: it stops unless base.FillData succeeds, then shows the photo and the
 * warehouse checklist for the current ID.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;
using Evolution.Windows;
using System.Web.Services.Protocols;
using System.Drawing.Printing;

namespace Evolution
{
	public partial class frmEmployees : Evolution.Windows.frmDefaultForm
	{			
		#region variables
		private Caltanex.HiButton btnSearch;
		private Caltanex.HiButton btnName;
		/// <summary>
		/// Typed dataset shared by the form's adapters. The constructors fill its EmployeeResults
		/// table, and FillLists refills Attributes and AttributeValues.
		/// </summary>
		private dsUsers dsUsers;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label3;
		private Caltanex.HiButton btnUserViewsDelete;
		private Caltanex.HiButton btnUserViewsNew;
		private Caltanex.HiButton btnAddress;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.PictureBox picPhoto;
		private Caltanex.HiButton btnPhotoDelete;
		private Caltanex.HiButton btnPhotoNew;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.Label label9;
		private System.Data.SqlClient.SqlDataAdapter daUserViews;
		private System.Data.SqlClient.SqlDataAdapter daUserReports;
		private Caltanex.HiButton btnPersonnelFileEdit;
		private Caltanex.HiButton btnPersonnelFileNew;
		private System.Windows.Forms.Label label19;
		private Caltanex.CheckBoxXP chkEmailSignatureAlways;
		private System.Windows.Forms.Label label22;
		private System.Windows.Forms.Label label10;
		private Caltanex.HiButton btnDivisionDelete;
		private Caltanex.HiButton btnDivisionNew;
		private System.Data.SqlClient.SqlDataAdapter daUserDivisions;
		private System.Data.SqlClient.SqlDataAdapter daUserEmail;
		private System.Windows.Forms.Label label12;
		private Caltanex.HiButton btnEditEmailAccount;
		private Caltanex.HiButton btnDeleteEmailAccount;
		private Caltanex.HiButton btnNewEmailAccount;
		private Caltanex.HiButton btnUserUp;
		private Caltanex.HiButton btnUserDown;
		private System.Data.SqlClient.SqlDataAdapter daUserStreams;
		private Caltanex.HiButton btnStreamSpecialAvailability;
		private Caltanex.HiButton btnStreamHolidays;
		private Caltanex.HiButton btnStreamAvailability;
		private Caltanex.HiButton btnStreamDelete;
		private Caltanex.HiButton btnStreamNew;
		private Caltanex.HiButton btnMassHoliday;
		private Caltanex.HTMLEditor txtNotes;
		private Caltanex.CheckBoxXP chkOnLoad;
		private Caltanex.TextBoxEx txtFind;
		private System.Windows.Forms.Label label32;
		private System.Windows.Forms.Label label24;
		private Caltanex.HiButton btnRoleNew;
		private System.Windows.Forms.Label label28;
		private System.Windows.Forms.Label label27;
		private System.Windows.Forms.Label label26;
		private System.Windows.Forms.Label label25;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Label label29;
		private System.Windows.Forms.Label label30;
		private System.Windows.Forms.Label label31;
		private System.Windows.Forms.Label label33;
		private System.Windows.Forms.Label label34;
		private System.Windows.Forms.ImageList ilAddRemove;
		private System.Data.SqlClient.SqlCommand sqlSelectCommand2;
		private System.Data.SqlClient.SqlCommand sqlInsertCommand2;
		private System.Data.SqlClient.SqlCommand sqlUpdateCommand2;
		private System.Data.SqlClient.SqlCommand sqlDeleteCommand2;
		private System.Data.SqlClient.SqlCommand sqlSelectCommand7;
		private System.Data.SqlClient.SqlCommand sqlInsertCommand5;
		private System.Data.SqlClient.SqlCommand sqlUpdateCommand5;
		private System.Data.SqlClient.SqlCommand sqlDeleteCommand5;
		private System.Windows.Forms.NumericUpDown upColabrativeDays;
		private System.Windows.Forms.Label label36;
		private System.Windows.Forms.NumericUpDown udPlanningDays;
		private System.Windows.Forms.Label label37;
		private Caltanex.HiButton btnOpenPhoto;
		private C1.Win.C1FlexGrid.C1FlexGrid fgAppointments;
		private Caltanex.HiButton btnAppointmentFromPlanned;
		private Caltanex.HiButton btnPlannedFromAppointment;
		private Caltanex.HiButton btnPlannedNew;
		private Caltanex.HiButton btnAppointmentsDelete;
		private Caltanex.HiButton btnAppointmentsNew;
		private Caltanex.HiButton btnAppointmentsEdit;
        private System.Data.SqlClient.SqlDataAdapter daProductsOnLoan;
        private Caltanex.Panel pnlContact;
        private Caltanex.Panel pnlDetails;
        private Caltanex.Panel pnlPreferences;
        private Caltanex.Panel pnlSecurity;
        private Caltanex.Panel pnlEmailSettings;
        private Caltanex.Panel pnlAvailabilityStreams;
        private Caltanex.Panel pnlAppointmentBookLayout;
        private Caltanex.Panel pnlAppointments;
        private Caltanex.Panel pnlProductsOnLoan;
        private Caltanex.Panel pnlPersonnelFile;
        private Caltanex.Panel pnlNotes;
		private C1.Win.C1FlexGrid.C1FlexGrid fgProducts;
        private C1.Win.C1FlexGrid.C1FlexGrid fgStreams;
        private Caltanex.TextBoxEx txtPhone2Ext;
        private Caltanex.TextBoxEx txtPagerExt;
        private Caltanex.TextBoxEx txtName;
        private Caltanex.TextBoxEx txtAddress;
        private Caltanex.TextBoxEx txtEmailAddress;
        private Caltanex.DateCombo dtActivation;
        private Caltanex.DateCombo dtDeActivation;
        private Caltanex.DateCombo dtBirthDate;
        private Caltanex.DateCombo dtAnniversary;
        private Caltanex.TextBoxEx txtJobTitle;
        private Caltanex.TextBoxEx txtDepartment;
        private Caltanex.TextBoxEx txtAssistant;
        private Caltanex.TextBoxEx txtManager;
        private Caltanex.TextBoxEx txtSIN;
        private Caltanex.TextBoxEx txtSpouse;
        private Caltanex.TextBoxEx txtHomeEmail;
        /// <summary>
        /// Each constructor rewrites this adapter's SelectCommand text before its one Fill. The
        /// designer query only supplies the SELECT part that Common.SQLPart extracts.
        /// </summary>
        private System.Data.SqlClient.SqlDataAdapter daEmployeeResults;
        private System.Data.SqlClient.SqlCommand sqlSelectCommand1;
        private Caltanex.TextBoxEx txtLogin;
        private Caltanex.TextBoxEx txtPassword;
        private System.Windows.Forms.Label label38;
        private Caltanex.CheckBoxXP chkPromptAddNew;
        private Caltanex.CheckBoxXP chkPromptDelete;
        private Caltanex.CheckBoxXP chkPromptUpdate;
        private System.Data.SqlClient.SqlCommand sqlSelectCommand10;
        private System.Data.SqlClient.SqlCommand sqlInsertCommand4;
        private System.Data.SqlClient.SqlCommand sqlUpdateCommand4;
        private System.Data.SqlClient.SqlCommand sqlDeleteCommand4;
        private C1.Win.C1FlexGrid.C1FlexGrid fgDivisions;
        private System.Data.SqlClient.SqlCommand sqlSelectCommand11;
        private System.Data.SqlClient.SqlCommand sqlInsertCommand6;
        private System.Data.SqlClient.SqlCommand sqlUpdateCommand6;
        private System.Data.SqlClient.SqlCommand sqlDeleteCommand6;
        private C1.Win.C1FlexGrid.C1FlexGrid fgEmail;
        private C1.Win.C1FlexGrid.C1FlexGrid fgPersonnelFile;
        private C1.Win.C1FlexGrid.C1FlexGrid fgUserViews;
        private Caltanex.ComboBoxEx cboRole;
        private Caltanex.ComboBoxEx cboOwner;
        private Caltanex.ComboBoxEx cboUserType;
        private Caltanex.ComboBoxEx cboFamilyStatus;
        private Caltanex.ComboBoxEx cboAppointmentView;
        private Caltanex.ComboBoxEx cboSex;
        private Caltanex.Panel pnlAttributes;
        private Caltanex.PropertyBrowser pbAttributes;
        private System.Data.SqlClient.SqlDataAdapter daAttributeList;
        private System.Data.SqlClient.SqlCommand sqlSelectCommand4;
        private System.Data.SqlClient.SqlDataAdapter daAttributeListValues;
        private System.Data.SqlClient.SqlCommand sqlSelectCommand5;
        private System.Data.SqlClient.SqlDataAdapter daUserAttributes;
        private System.Data.SqlClient.SqlCommand sqlSelectCommand6;
        private System.Data.SqlClient.SqlCommand sqlInsertCommand7;
        private System.Data.SqlClient.SqlCommand sqlUpdateCommand7;
        private System.Data.SqlClient.SqlCommand sqlDeleteCommand7;
        private System.Windows.Forms.Label label39;
        private Caltanex.ComboBoxEx cboDefaultTerritory;
        private Caltanex.Panel pnlExpenseReports;
        private Caltanex.Panel pnlOutstandingExpenses;
        private Caltanex.HiButton btnExpensesNew;
        private Caltanex.HiButton btnExpensesEdit;
        private Caltanex.HiButton btnExpensesDelete;
        private C1.Win.C1FlexGrid.C1FlexGrid fgExpenses;
        private C1.Win.C1FlexGrid.C1FlexGrid fgExpenseReports;
        private Caltanex.HiButton btnExpenseReportEdit;
        private System.Data.SqlClient.SqlDataAdapter daExpenseReports;
        private System.Data.SqlClient.SqlCommand sqlSelectCommand9;
        private Caltanex.HiButton btnAddressMapPoint;
        private Caltanex.TextBoxEx txtFax1;
        private Caltanex.TextBoxEx txtPager;
        private Caltanex.TextBoxEx txtMobile;
        private Caltanex.TextBoxEx txtPhone2;
        private Caltanex.TextBoxEx txtPhone1;
        private Caltanex.CheckBoxXP chkSendPlainText;
        private Caltanex.ComboBoxEx cboAppointmentDefaultCategory;
        private Caltanex.ComboBoxEx cboTaskDefaultCategory;
        private System.Windows.Forms.Label label35;
        private Caltanex.Panel pnlTasks;
        private C1.Win.C1FlexGrid.C1FlexGrid fgTasks;
        private Caltanex.HiButton btnTasksEdit;
        private Caltanex.HiButton btnTasksNew;
        private Caltanex.HiButton btnTasksDelete;
        private System.Data.SqlClient.SqlDataAdapter daTasks;
        private System.Data.SqlClient.SqlCommand sqlSelectCommand12;
        private System.Windows.Forms.Label label20;
        private System.Data.SqlClient.SqlCommand sqlSelectCommand3;
        private System.Data.SqlClient.SqlCommand sqlInsertCommand1;
        private System.Data.SqlClient.SqlCommand sqlUpdateCommand1;
        private System.Data.SqlClient.SqlCommand sqlDeleteCommand1;
        private Caltanex.HiButton btnAppointmentCategoryNew;
        private Caltanex.HiButton btnTerritoryNew;
        private Caltanex.HiButton btnTaskCategoryNew;
        private Caltanex.HiButton btnEmail;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.CheckedListBox clbLocations;
        private Caltanex.CheckBoxXP checkBoxXP1;
        private Caltanex.CheckBoxXP checkBoxXP2;
        private System.Windows.Forms.Label label23;
        private Caltanex.Panel pnlDocuments;
        private Documents Documents;
        private Caltanex.HiButton btnEmailRules;
        private Caltanex.SearchCombo cboBillingRateProduct;
        private System.Windows.Forms.Label label14;
        private Caltanex.CheckBoxXP chkShowToday;
        private Caltanex.CheckBoxXP checkBoxXP3;
        private Caltanex.CheckBoxXP checkBoxXP4;
        private Caltanex.ComboBoxEx cboProfile;
        private Caltanex.HiButton btnProductEdit;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label label41;
        /// <summary>
        /// Designer container that Dispose releases when disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Created by a field initializer, so it already exists when the constructor body runs and
        /// FillLists attaches it to the personnel file grid.
        /// </summary>
        private Caltanex.HTMLEditor hNote = new Caltanex.HTMLEditor();
        private Caltanex.CheckBoxXP chkUseOutlook;
        private Caltanex.GroupBoxXP gpOutlookContacts;
        private Caltanex.Panel pnlOutlookPushContacts;
        private System.Windows.Forms.RadioButton rPushPersonalContacts;
        private System.Windows.Forms.RadioButton rOutlookPushOwnedContacts;
        private System.Windows.Forms.RadioButton rOutlookPushAllContacts;
        private Caltanex.CheckBoxXP chkOutlookContactGetChanges;
        private Caltanex.CheckBoxXP chkOutlookAddNew;
        private Caltanex.GroupBoxXP gpOutlookTasks;
        private Caltanex.CheckBoxXP chkOutlookPushTasks;
        private Caltanex.CheckBoxXP chkOutlookImportTasks;
        private Caltanex.GroupBoxXP gpOutlookAppointments;
        private Caltanex.CheckBoxXP chkOutlookImportAppointments;
        private Caltanex.CheckBoxXP chkOutlookPushAppointments;
        private RadioButton rOutlookContactNoPush;
        private Caltanex.CheckBoxXP chkOutlookEmployeePush;
        private Caltanex.NumberEditor txtEmailCheck;
        private Caltanex.CheckBoxXP chkEmailSpelling;
        private SqlCommand sqlSelectCommand8;
        #endregion
        #region Constructors
        /// <summary>
        /// Opens the form with no caller filter. Non-admins limited by security see their own row;
        /// everyone else starts with rows for one fixed ID.
        /// </summary>
        public frmEmployees()
		{		
			// InitializeComponent must run first, because every later step uses the adapters,
			// dataset and combo boxes it creates.
			InitializeComponent();

            // ItemType is set before the connection check, so it holds even when the form loads no
            // data.
            ItemType = "Employee";

            // With an empty connection string construction stops here: no query runs, FillLists is
            // skipped, and every list and table keeps its designer state.
            if (Program.ConnectionString == String.Empty) return;

            // Only a non-admin whose EmployeeViewThemselves value is exactly 1 takes this branch.
            // Admins, and any other setting value, fall through to the else.
            if (!User.Admin && Common.ReturnSecuritySetting("EmployeeViewThemselves") == 1)
            {
                // The user's ID is quoted into the condition. For a UserID of X, the text becomes
                // the SELECT part followed by WHERE ID = 'X' ORDER BY FullName, so only rows with
                // the user's own ID are loaded.
                daEmployeeResults.SelectCommand.CommandText = Common.SQLPart(SQLParts.SELECT, daEmployeeResults.SelectCommand.CommandText) + " WHERE ID = '" + User.UserID + "' ORDER BY FullName";
                daEmployeeResults.Fill(dsUsers.EmployeeResults);
            }
				else
				{
                // Instead of the full list, this loads only rows whose ID equals the fixed value
                // in the string, so EmployeeResults starts with at most those rows.
                daEmployeeResults.SelectCommand.CommandText = Common.SQLPart(SQLParts.SELECT, daEmployeeResults.SelectCommand.CommandText) + " WHERE ID = '{00000000-0000-0000-0000-000000000001}' ORDER BY FullName";
                daEmployeeResults.Fill(dsUsers.EmployeeResults);
            }

            FillLists();
		}

        /// <summary>
        /// Opens the form with a caller-supplied condition. Search is inserted as-is between WHERE
        /// and ORDER BY, so it must be a complete SQL predicate such as FullName LIKE 'A%'. An
        /// empty string would leave WHERE ORDER BY, and the Fill would fail.
        /// </summary>
        public frmEmployees(string Search)
		{		
			InitializeComponent();

            ItemType = "Employee";

            if (Program.ConnectionString == String.Empty) return;

            // The self-only rule outranks Search: a restricted non-admin gets only their own row,
            // and the argument is ignored.
            if (!User.Admin && Common.ReturnSecuritySetting("EmployeeViewThemselves") == 1)
            {
                daEmployeeResults.SelectCommand.CommandText = Common.SQLPart(SQLParts.SELECT, daEmployeeResults.SelectCommand.CommandText) + " WHERE ID = '" + User.UserID + "' ORDER BY FullName";
            }
            else
            {
                daEmployeeResults.SelectCommand.CommandText = Common.SQLPart(SQLParts.SELECT, daEmployeeResults.SelectCommand.CommandText) + " WHERE " + Search + " ORDER BY FullName";
            }

            // Unlike the default constructor, which fills inside each branch, here one Fill
            // follows whichever command text was chosen.
            daEmployeeResults.Fill(dsUsers.EmployeeResults);

            FillLists();
		}

        /// <summary>
        /// Loads the lookup data both constructors need; it runs only after a connection string has
        /// been confirmed. Each drop-down is filled from a table's ID column paired with a display
        /// column.
        /// </summary>
        private void FillLists()
        {
            // The Note column of the personnel file grid uses the shared hNote HTML editor as its
            // cell editor instead of the default one.
            fgPersonnelFile.Cols["Note"].Editor = hNote;

            Common.FillDropDownList(ref cboUserType, "UserTypes", "ID", "Name");
            Common.FillDropDownList(ref cboRole, "Roles", "ID", "Name");
            // Owners come from Users with FullName as the text, the same column the employee
            // results are sorted by.
            Common.FillDropDownList(ref cboOwner, "Users", "ID", "FullName");
            Common.FillDropDownList(ref cboDefaultTerritory, "Territories", "ID", "Name");
            // Both default-category lists read from Categories. A filter string separates them:
            // CategoryType = 7 for appointments and CategoryType = 15 for tasks.
            Common.FillDropDownList(ref cboAppointmentDefaultCategory, "Categories", "ID", "Name", "CategoryType = 7");
            Common.FillDropDownList(ref cboTaskDefaultCategory, "Categories", "ID", "Name", "CategoryType = 15");
            Common.FillDropDownList(ref cboProfile, "Profiles", "ID", "Name");

            // The billing rate product picker uses a new frmSearchProducts instance, created with
            // false, as its drop-down control. Each call to FillLists creates a fresh one.
            cboBillingRateProduct.DropDownControl = new frmSearchProducts(false);
            
            // fill the attribute collections
            dsUsers.Attributes.Clear();
            dsUsers.AttributeValues.Clear();
            // Both attribute tables were emptied just above, so after these two fills they hold
            // only the rows these adapters return now, even if FillLists runs more than once.
            daAttributeList.Fill(dsUsers.Attributes);
            daAttributeListValues.Fill(dsUsers.AttributeValues);
        }
		#endregion
		#region Methods
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Components are released only on an explicit dispose, when disposing is true. The
			// base call below runs in both cases.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		/// <summary>
		/// Shows the extra displays for the current record. If base.FillData returns false, the
		/// method returns before the photo or locations are touched. The photo is read from the
		/// Photo column of Users for ID.
		/// </summary>
		protected override void GetData()
		{

            if (!base.FillData()) return;
            // display the employee photo
            Common.DisplayImage(picPhoto, "Users", "Photo", ID);

            // isFilling is set before the checklist is rebuilt and cleared only after both list
            // calls finish, marking those changes as part of loading.
            isFilling = true;
            // The checklist is first rebuilt with every warehouse, sorted by name, using ID as the
            // value and Name as the text.
            Common.FillCheckedListBox(ref clbLocations, "SELECT ID, Name FROM Warehouses ORDER BY Name", "ID", "Name");
            // Items are ticked only after the list exists. SetCheckedListBox marks the warehouses
            // linked through UserWarehouses rows whose UserID equals ID, matched on WarehouseID. A
            // user with no such rows gets an unticked list.
            Common.SetCheckedListBox(ref clbLocations, "UserWarehouses", "WarehouseID", "UserID", ID);
            isFilling = false;
        }
		#endregion
	}
}
