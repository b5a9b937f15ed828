/*
 * Builds the "Search Results" variant of the members window and holds setup shared with the other
 * variants. The constructor picks a member query for the search type and adds the caller's
 * condition, plus the security filter when there is one. It then fills the results table, loads
 * the record through GetData, narrows the grid and fills the edit lists. FillLists loads each
 * drop-down, checked list and notes user map while isFilling is true. SetupWindow sets the
 * caption, tag, icon and category type from MemberType, and lets the first contact-window plug-in
 * remove tabs. Print opens a report for the selected tab over the same member query.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;

using Caltanex.SQL;
using C1.Win.C1FlexGrid;
using System.Collections.Generic;
using DevComponents.DotNetBar;
using Evolution.Windows;

namespace Evolution
{
	public partial class frmMembers : Evolution.Windows.frmDefaultForm
	{
		public frmMembers(string strWhere, SearchType sType)
		{
			InitializeComponent();

			// With no connection string, the form keeps only its designer state: no query is set,
			// nothing is loaded and no lists are filled.
			if (Program.ConnectionString == string.Empty) return;

			// MemberType 8 matches the image index used for the icon further down. The caption and
			// tag are then set by hand instead of through SetupWindow's arrays.
			MemberType = 8;
			Text = "Search Results"; 
			Tag = "SearchResults";

			// qWhere keeps the caller's condition. sWhere holds whatever SecurityFilter returns,
			// and only a non-empty value is added to the query below.
			qWhere = strWhere;
			sWhere = SecurityFilter();

			// Every listed search type sets this to true. A type not handled by the switch leaves
			// it false and keeps the command text the adapter already had.
			bool SmallSearch = false;

			switch (sType)
			{
				case SearchType.Appointments:
					// Members is the right side of an outer join, so members with no appointment
					// still appear. DISTINCT folds the repeats produced by the one-to-many joins
					// to attendees, forecasts and contacts into one row per member.
					daMemberResults.SelectCommand.CommandText = "SELECT DISTINCT Members.ID, Members.Name, Members.MemberType, Members.Address, Categories.Name AS CategoryName, Users.FullName, Territories.Name AS TerritoryName, Members.Individual, Members.IdentifierNo, CompanyDivisions.Name AS CompanyDivisionName, ContactStatuses.ShortName AS Status " +
						"FROM Appointments INNER JOIN AppointmentMemberStaffAttendees ON Appointments.ID = AppointmentMemberStaffAttendees.AppointmentID INNER JOIN MemberPersons ON AppointmentMemberStaffAttendees.MemberStaffID = MemberPersons.ID RIGHT OUTER JOIN Members ON MemberPersons.MemberID = Members.ID LEFT OUTER JOIN CompanyDivisions ON Members.CompanyDivisionID = CompanyDivisions.ID LEFT OUTER JOIN Users ON Members.OwnerID = Users.ID LEFT OUTER JOIN Categories ON Members.CategoryID = Categories.ID LEFT OUTER JOIN Territories ON Members.TerritoryID = Territories.ID LEFT OUTER JOIN MemberSalesForecasts ON Members.ID = MemberSalesForecasts.MemberID LEFT OUTER JOIN ContactStatuses ON Members.ContactStatus = ContactStatuses.ID LEFT OUTER JOIN MemberContacts ON Members.ID = MemberContacts.MemberID WHERE (Members.MemberType = 3) ORDER BY Members.Name";
					SmallSearch = true;
					break;
				case SearchType.Personnel:
					// Tasks and task users are inner-joined to each other and then outer-joined to
					// persons and members. Members without tasks stay in the result, and DISTINCT
					// keeps one row each.
					daMemberResults.SelectCommand.CommandText = "SELECT DISTINCT Members.ID, Members.Name, Members.MemberType, Members.Address, Categories.Name AS CategoryName, Users.FullName, Territories.Name AS TerritoryName, Members.Individual, Members.IdentifierNo, CompanyDivisions.Name AS CompanyDivisionName, ContactStatuses.ShortName AS Status " +
						"FROM TaskMembers INNER JOIN Tasks ON TaskMembers.TaskID = Tasks.ID INNER JOIN TaskUsers ON Tasks.ID = TaskUsers.TaskID RIGHT OUTER JOIN MemberPersons ON TaskMembers.MemberID = MemberPersons.ID RIGHT OUTER JOIN Members ON MemberPersons.MemberID = Members.ID LEFT OUTER JOIN Users ON Members.OwnerID = Users.ID LEFT OUTER JOIN CompanyDivisions ON Members.CompanyDivisionID = CompanyDivisions.ID LEFT OUTER JOIN Categories ON Members.CategoryID = Categories.ID LEFT OUTER JOIN Territories ON Members.TerritoryID = Territories.ID LEFT OUTER JOIN MemberSalesForecasts ON Members.ID = MemberSalesForecasts.MemberID LEFT OUTER JOIN ContactStatuses ON Members.ContactStatus = ContactStatuses.ID LEFT OUTER JOIN MemberContacts ON Members.ID = MemberContacts.MemberID WHERE (Members.MemberType = 3) ORDER BY Members.Name";
					SmallSearch = true;
					break;
				case SearchType.Tasks:
					// Uses the nested join form: Tasks and TaskMembers are inner-joined first, and
					// that result is joined to MemberPersons before the outer join to Members.
					daMemberResults.SelectCommand.CommandText = "SELECT DISTINCT Members.ID, Members.Name, Members.MemberType, Members.Address, Categories.Name AS CategoryName, Users.FullName, Territories.Name AS TerritoryName, Members.Individual, Members.IdentifierNo, CompanyDivisions.Name AS CompanyDivisionName, ContactStatuses.ShortName AS Status " +
						"FROM MemberPersons INNER JOIN Tasks INNER JOIN TaskMembers ON Tasks.ID = TaskMembers.TaskID ON MemberPersons.ID = TaskMembers.MemberID RIGHT OUTER JOIN Members ON MemberPersons.MemberID = Members.ID LEFT OUTER JOIN CompanyDivisions ON Members.CompanyDivisionID = CompanyDivisions.ID LEFT OUTER JOIN Users ON Members.OwnerID = Users.ID LEFT OUTER JOIN Categories ON Members.CategoryID = Categories.ID LEFT OUTER JOIN Territories ON Members.TerritoryID = Territories.ID LEFT OUTER JOIN MemberSalesForecasts ON Members.ID = MemberSalesForecasts.MemberID LEFT OUTER JOIN ContactStatuses ON Members.ContactStatus = ContactStatuses.ID LEFT OUTER JOIN MemberContacts ON Members.ID = MemberContacts.MemberID WHERE (Members.MemberType = 3) ORDER BY Members.Name";
					SmallSearch = true;
					break;
                case SearchType.SalesFigures:
                    // Uses no activity tables. It only outer-joins the lookup, forecast and
                    // contact tables to Members, so the caller's condition can filter on any of
                    // them.
                    daMemberResults.SelectCommand.CommandText = "SELECT DISTINCT Members.ID, Members.Name, Members.MemberType, Members.Address, Categories.Name AS CategoryName, Users.FullName, Territories.Name AS TerritoryName, Members.Individual, Members.IdentifierNo, CompanyDivisions.Name AS CompanyDivisionName, ContactStatuses.ShortName AS Status " +
                        "FROM Members LEFT OUTER JOIN CompanyDivisions ON Members.CompanyDivisionID = CompanyDivisions.ID LEFT OUTER JOIN Users ON Members.OwnerID = Users.ID LEFT OUTER JOIN Categories ON Members.CategoryID = Categories.ID LEFT OUTER JOIN Territories ON Members.TerritoryID = Territories.ID LEFT OUTER JOIN MemberSalesForecasts ON Members.ID = MemberSalesForecasts.MemberID LEFT OUTER JOIN ContactStatuses ON Members.ContactStatus = ContactStatuses.ID LEFT OUTER JOIN MemberContacts ON Members.ID = MemberContacts.MemberID WHERE (Members.MemberType = 3) ORDER BY Members.Name";
                    SmallSearch = true;
                    break;

                case SearchType.Incidents:
                    // Same as the sales query but without MemberSalesForecasts, so a condition
                    // naming that table is not valid for this search type.
                    daMemberResults.SelectCommand.CommandText = "SELECT DISTINCT Members.ID, Members.Name, Members.MemberType, Members.Address, Categories.Name AS CategoryName, Users.FullName, Territories.Name AS TerritoryName, Members.Individual, Members.IdentifierNo, CompanyDivisions.Name AS CompanyDivisionName, ContactStatuses.ShortName AS Status " +
						"FROM Members LEFT OUTER JOIN CompanyDivisions ON Members.CompanyDivisionID = CompanyDivisions.ID LEFT OUTER JOIN Users ON Members.OwnerID = Users.ID LEFT OUTER JOIN Categories ON Members.CategoryID = Categories.ID LEFT OUTER JOIN Territories ON Members.TerritoryID = Territories.ID LEFT OUTER JOIN MemberContacts ON Members.ID = MemberContacts.MemberID LEFT OUTER JOIN ContactStatuses ON Members.ContactStatus = ContactStatuses.ID WHERE (Members.MemberType = 3) ORDER BY Members.Name";
					SmallSearch = true;
					break;
			}

			Icon = Icon.FromHandle(((Bitmap)ilIcons.Images[8]).GetHicon());

			// The two conditions are wrapped in parentheses so that an OR inside either one cannot
			// escape the AND. For example, "A OR B" and "S" become "(A OR B) AND (S)".
			if (sWhere != string.Empty)
			{
				// Common.SQLPart with SelectAndParams takes part of the chosen text, and
				// ConstructSQLQuery rebuilds the command from it with the combined condition and
				// Members.Name as the ordering.
				daMemberResults.SelectCommand.CommandText = Common.ConstructSQLQuery(Common.SQLPart(SQLParts.SelectAndParams, daMemberResults.SelectCommand.CommandText), "(" + strWhere + ") AND (" + sWhere + ")", "Members.Name");
			}
			else
			{ 
				// Without a security filter, strWhere, the same value as qWhere, is the only
				// condition.
				daMemberResults.SelectCommand.CommandText = Common.ConstructSQLQuery(Common.SQLPart(SQLParts.SelectAndParams, daMemberResults.SelectCommand.CommandText), strWhere, "Members.Name");
			}

			daMemberResults.Fill(dsMembers.MemberResults);

			GetData();


			// For these searches every grid column is hidden first, and only Status and Name are
			// then shown again, giving a two-column list.
			if (SmallSearch)
			{
				for (int i=0; i<fgList.Cols.Count; i++)
				{
					fgList.Cols[i].Visible = false;
				}
				fgList.Cols["Status"].Visible = true;
				fgList.Cols["Name"].Visible = true;
			}

			// The lists are filled after the grid is set up. FillLists reads MemberType and
			// CategoryMemberType as they stand at this point.
			FillLists();

			lblMemberType.Visible = true;
			// With New hidden, btnNew_Click is not reachable from this window's button.
			btnNew.Visible = false;
		}


		private void FillLists()
		{
			// isFilling is true for the whole load and is set back to false at the end of the
			// method.
			isFilling = true;

			Common.FillDropDownList(ref cboOwner, "Users", "ID", "FullName");
			Common.FillDropDownList(ref cboTerritory, "Territories", "ID", "Name");
			Common.FillDropDownList(ref cboDivision, "CompanyDivisions", "ID", "Name");
			// Owner and BDC rep are both filled from the same Users table, ID to FullName.
			Common.FillDropDownList(ref cboBDCRep, "Users", "ID", "FullName");
			Common.FillDropDownList(ref cboProbability, "Probabilities", "ID", "Name");

			// Parent Company
			cboParentCompany.DropDownControl = new frmSearchMembers("ParentCompanyID IS NULL");

			// Referred To
			cboReferredTo.DropDownControl = new frmSearchMembers("AcceptLeads = 1");

			// Notes
			fgNotes.Cols["UserID"].DataMap = new DataTableDictionary("SELECT ID, FullName FROM Users ORDER BY FullName", "ID", "FullName", con);

			// Communications
			Common.FillCheckedListBox(ref clbCommunications, "SELECT ID, Name FROM Communications ORDER BY Name", "ID", "Name");


			// Type 9 lists categories of CategoryType 30. Every other type lists categories whose
			// CategoryType equals CategoryMemberType.
			if (MemberType == 9)
			{	
				Common.FillDropDownList(ref cboCategory, "Categories", "ID", "Name", "CategoryType = 30");
			}
			else
			{
				Common.FillDropDownList(ref cboCategory, "Categories", "ID", "Name", "CategoryType = " + CategoryMemberType);
			}

			// Contact statuses are those of Type 0 with no category, filtered by
			// CategoryMemberType.
			Common.FillDropDownList("SELECT ID, Name FROM ContactStatuses WHERE TYPE = 0 AND MemberType = " + CategoryMemberType + " AND CategoryID IS NULL ORDER BY Name", ref cboStatus, "ID", "Name");

            // Support statuses are Type 1 and are filtered by MemberType, not CategoryMemberType.
            // For a personal contact the two can therefore differ.
            Common.FillDropDownList(ref cboSupportStatus, "ContactStatuses", "ID", "Name", "Type = 1 AND MemberType = " + MemberType + " AND CategoryID IS NULL");

			isFilling = false;
		}

		/// <summary>
		/// Sets the window up for its MemberType: the caption, the tag that frmBaseForm.CreateInstance finds the
		/// window again by (the name the main menu opens it with), the icon, the type whose categories and statuses
		/// are listed, and the contact window plug-in, whose quote forms the Quotes tab uses and whose RemoveTabs
		/// hides tabs.
		/// </summary>
		private void SetupWindow()
		{
			// Captions and Tags are indexed by MemberType, so MemberType has to be 0 to 9. Index 0
			// has an empty tag.
			string[] Captions = { "Members", "Suppliers", "Manufacturers", "Dealers", "Customers", "Leads", "Global Contacts", "Personal Contacts", "Enquiries", "Source Lists" };
			string[] Tags = { "", "Supplier", "Manufacturer", "Dealer", "Customer", "Lead", "Contact", "PersonalContact", "Enquiry", "Source" };
			Text = Captions[MemberType];
			Tag = Tags[MemberType];
			// The icon uses the same MemberType index into ilIcons.
			Icon = Icon.FromHandle(((Bitmap)ilIcons.Images[MemberType]).GetHicon());
			// FillLists reads the categories and statuses of this type (GetData keeps it for each record).
			CategoryMemberType = MemberType == (byte)ContactTypes.PersonalContact ? (byte)ContactTypes.MyContacts : MemberType;

			// With no plug-in found the method returns here. provider is not set and every tab
			// stays.
			Type[] plugins = PluginManager.PluginManager.GetPlugins(typeof(IContactWindowConfig));
			if (plugins.Length == 0)
				return;
			// Only the first plug-in type returned is created, even when several are found.
			provider = (IContactWindowConfig)PluginManager.PluginManager.CreateInstance(plugins[0]);
			ContactWindowTabs RemoveTabs = provider.RemoveTabs();
			Dictionary<ContactWindowTabs, Caltanex.Panel> TabPanels = new Dictionary<ContactWindowTabs, Caltanex.Panel>
			{
				{ ContactWindowTabs.Contact, pnlContact }, { ContactWindowTabs.Company, pnlCompany }, { ContactWindowTabs.Lead, pnlLead },
				{ ContactWindowTabs.Sales, pnlSales }, { ContactWindowTabs.Custom, pnlCustom }, { ContactWindowTabs.Personnel, pnlPersonnel },
				{ ContactWindowTabs.ProductLines, pnlProductLines }, { ContactWindowTabs.Projects, pnlProjects }, { ContactWindowTabs.Tasks, pnlTasks },
				{ ContactWindowTabs.Communication, pnlSupport }, { ContactWindowTabs.Email, pnlEmail }, { ContactWindowTabs.Appointments, pnlAppointments },
				{ ContactWindowTabs.RFQs, pnlRFQs }, { ContactWindowTabs.Quotes, pnlQuotes }, { ContactWindowTabs.Documents, pnlDocuments },
				{ ContactWindowTabs.Notes, pnlNotes }, { ContactWindowTabs.Account, pnlAccount }, { ContactWindowTabs.WorkOrders, pnlWorkOrders },
				{ ContactWindowTabs.Orders, pnlOrders }, { ContactWindowTabs.AR, pnlAR }, { ContactWindowTabs.AP, pnlAP }
			};
			foreach (KeyValuePair<ContactWindowTabs, Caltanex.Panel> Tab in TabPanels)
			{
				// A tab is removed when all bits of its key are set in RemoveTabs. For example,
				// RemoveTabs = Email | Notes removes pnlEmail and pnlNotes and keeps the rest.
				if ((RemoveTabs & Tab.Key) == Tab.Key)
					tabs.TabPages.Remove(Tab.Value);
			}
		}

		#region Reports
		protected override void Print()
		{
            Dictionary<string, frmReports.Locations> tabLocation = new Dictionary<string, frmReports.Locations>
            {
                { "pnlContact",         frmReports.Locations.ContactContact },
                { "pnlLead",            frmReports.Locations.ContactLead },
                { "pnlAccount",         frmReports.Locations.ContactAccount },
                { "pnlCompany",         frmReports.Locations.ContactCompany },
                { "pnlAP",              frmReports.Locations.ContactAP },
                { "pnlAppointments",    frmReports.Locations.ContactAppointments },
                { "pnlAR",              frmReports.Locations.ContactAR },
                { "pnlCustom",          frmReports.Locations.ContactCustom },
                { "pnlDocuments",       frmReports.Locations.ContactDocuments },
                { "pnlEmail",           frmReports.Locations.ContactEmail },
                { "pnlNotes",           frmReports.Locations.ContactNotes },
                { "pnlOrders",          frmReports.Locations.ContactOrders },
                { "pnlPersonnel",       frmReports.Locations.ContactPersonnel },
                { "pnlProductLines",    frmReports.Locations.ContactProductLines },
                { "pnlProductsOwned",   frmReports.Locations.ContactProductsOwned },
                { "pnlProjects",        frmReports.Locations.ContactProjects },
                { "pnlQuotes",          frmReports.Locations.ContactQuotes },
                { "pnlRFQs",            frmReports.Locations.ContactRFQs },
                { "pnlSales",           frmReports.Locations.ContactSales },
                { "pnlShipments",       frmReports.Locations.ContactShipments },
                { "pnlSupport",         frmReports.Locations.ContactSupport },
                { "pnlWorkOrders",      frmReports.Locations.ContactWorkOrders },
                { "pnlTasks",           frmReports.Locations.ContactTasks},
            };

            frmReports.Locations location;
            string tabName = tabs.SelectedTab.Name;
            // A selected panel with no entry in the dictionary, or a null name, falls back to the
            // contact report location.
            if (tabName == null || !tabLocation.TryGetValue(tabName, out location))
                location = frmReports.Locations.ContactContact;

			// The report receives the select part of the current results command, so it runs over
			// the same member query this window used.
			frmReports report = new frmReports(location, Common.SQLPart(SQLParts.Select, daMemberResults.SelectCommand.CommandText));
			// The report opens as a child of this window's MDI parent, not of this window.
			report.MdiParent = this.MdiParent;
			report.Show();
		}

		#endregion

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components is disposed only on an explicit dispose, not from a finalizer path.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			// The base form is disposed on both paths.
			base.Dispose( disposing );
		}
	}
}
