using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;

using CaltanexEUD;
using Caltanex.SQL;
using Caltanex.Utilities;
using Caltanex.Parser;
using C1.Win.C1FlexGrid;
using System.Collections.Generic;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.TabStripTabControl;

namespace Evolution
{
	public partial class frmMembers : Evolution.Windows.frmDefaultForm
	{
		public frmMembers(string strWhere, SearchType sType)
		{
			InitializeComponent();

			if (Program.ConnectionString == string.Empty) return;

			MemberType = 8;
			Text = "Search Results"; 
			Tag = "SearchResults";

			qWhere = strWhere;
			sWhere = SecurityFilter();

			bool SmallSearch = false;

			switch (sType)
			{
				case SearchType.Appointments:
					daMemberResults.SelectCommand.CommandText = "SELECT DISTINCT Members.ID, Members.Name, Members.MemberType, Members.Address, Categories.Name AS CategoryName, Users.FullName, Territories.Name AS TerritoryName, Members.Individual, Members.IdentifierNo, CompanyDivisions.Name AS CompanyDivisionName, ContactStatuses.ShortName AS Status " +
						"FROM Appointments INNER JOIN AppointmentMemberStaffAttendees ON Appointments.ID = AppointmentMemberStaffAttendees.AppointmentID INNER JOIN MemberPersons ON AppointmentMemberStaffAttendees.MemberStaffID = MemberPersons.ID RIGHT OUTER JOIN Members ON MemberPersons.MemberID = Members.ID LEFT OUTER JOIN CompanyDivisions ON Members.CompanyDivisionID = CompanyDivisions.ID LEFT OUTER JOIN Users ON Members.OwnerID = Users.ID LEFT OUTER JOIN Categories ON Members.CategoryID = Categories.ID LEFT OUTER JOIN Territories ON Members.TerritoryID = Territories.ID LEFT OUTER JOIN MemberSalesForecasts ON Members.ID = MemberSalesForecasts.MemberID LEFT OUTER JOIN ContactStatuses ON Members.ContactStatus = ContactStatuses.ID LEFT OUTER JOIN MemberContacts ON Members.ID = MemberContacts.MemberID WHERE (Members.MemberType = 3) ORDER BY Members.Name";
					SmallSearch = true;
					break;
				case SearchType.Personnel:
					daMemberResults.SelectCommand.CommandText = "SELECT DISTINCT Members.ID, Members.Name, Members.MemberType, Members.Address, Categories.Name AS CategoryName, Users.FullName, Territories.Name AS TerritoryName, Members.Individual, Members.IdentifierNo, CompanyDivisions.Name AS CompanyDivisionName, ContactStatuses.ShortName AS Status " +
						"FROM TaskMembers INNER JOIN Tasks ON TaskMembers.TaskID = Tasks.ID INNER JOIN TaskUsers ON Tasks.ID = TaskUsers.TaskID RIGHT OUTER JOIN MemberPersons ON TaskMembers.MemberID = MemberPersons.ID RIGHT OUTER JOIN Members ON MemberPersons.MemberID = Members.ID LEFT OUTER JOIN Users ON Members.OwnerID = Users.ID LEFT OUTER JOIN CompanyDivisions ON Members.CompanyDivisionID = CompanyDivisions.ID LEFT OUTER JOIN Categories ON Members.CategoryID = Categories.ID LEFT OUTER JOIN Territories ON Members.TerritoryID = Territories.ID LEFT OUTER JOIN MemberSalesForecasts ON Members.ID = MemberSalesForecasts.MemberID LEFT OUTER JOIN ContactStatuses ON Members.ContactStatus = ContactStatuses.ID LEFT OUTER JOIN MemberContacts ON Members.ID = MemberContacts.MemberID WHERE (Members.MemberType = 3) ORDER BY Members.Name";
					SmallSearch = true;
					break;
				case SearchType.Tasks:
					daMemberResults.SelectCommand.CommandText = "SELECT DISTINCT Members.ID, Members.Name, Members.MemberType, Members.Address, Categories.Name AS CategoryName, Users.FullName, Territories.Name AS TerritoryName, Members.Individual, Members.IdentifierNo, CompanyDivisions.Name AS CompanyDivisionName, ContactStatuses.ShortName AS Status " +
						"FROM MemberPersons INNER JOIN Tasks INNER JOIN TaskMembers ON Tasks.ID = TaskMembers.TaskID ON MemberPersons.ID = TaskMembers.MemberID RIGHT OUTER JOIN Members ON MemberPersons.MemberID = Members.ID LEFT OUTER JOIN CompanyDivisions ON Members.CompanyDivisionID = CompanyDivisions.ID LEFT OUTER JOIN Users ON Members.OwnerID = Users.ID LEFT OUTER JOIN Categories ON Members.CategoryID = Categories.ID LEFT OUTER JOIN Territories ON Members.TerritoryID = Territories.ID LEFT OUTER JOIN MemberSalesForecasts ON Members.ID = MemberSalesForecasts.MemberID LEFT OUTER JOIN ContactStatuses ON Members.ContactStatus = ContactStatuses.ID LEFT OUTER JOIN MemberContacts ON Members.ID = MemberContacts.MemberID WHERE (Members.MemberType = 3) ORDER BY Members.Name";
					SmallSearch = true;
					break;
                case SearchType.SalesFigures:
                    daMemberResults.SelectCommand.CommandText = "SELECT DISTINCT Members.ID, Members.Name, Members.MemberType, Members.Address, Categories.Name AS CategoryName, Users.FullName, Territories.Name AS TerritoryName, Members.Individual, Members.IdentifierNo, CompanyDivisions.Name AS CompanyDivisionName, ContactStatuses.ShortName AS Status " +
                        "FROM Members LEFT OUTER JOIN CompanyDivisions ON Members.CompanyDivisionID = CompanyDivisions.ID LEFT OUTER JOIN Users ON Members.OwnerID = Users.ID LEFT OUTER JOIN Categories ON Members.CategoryID = Categories.ID LEFT OUTER JOIN Territories ON Members.TerritoryID = Territories.ID LEFT OUTER JOIN MemberSalesForecasts ON Members.ID = MemberSalesForecasts.MemberID LEFT OUTER JOIN ContactStatuses ON Members.ContactStatus = ContactStatuses.ID LEFT OUTER JOIN MemberContacts ON Members.ID = MemberContacts.MemberID WHERE (Members.MemberType = 3) ORDER BY Members.Name";
                    SmallSearch = true;
                    break;

                case SearchType.Incidents:
                    daMemberResults.SelectCommand.CommandText = "SELECT DISTINCT Members.ID, Members.Name, Members.MemberType, Members.Address, Categories.Name AS CategoryName, Users.FullName, Territories.Name AS TerritoryName, Members.Individual, Members.IdentifierNo, CompanyDivisions.Name AS CompanyDivisionName, ContactStatuses.ShortName AS Status " +
						"FROM Members LEFT OUTER JOIN CompanyDivisions ON Members.CompanyDivisionID = CompanyDivisions.ID LEFT OUTER JOIN Users ON Members.OwnerID = Users.ID LEFT OUTER JOIN Categories ON Members.CategoryID = Categories.ID LEFT OUTER JOIN Territories ON Members.TerritoryID = Territories.ID LEFT OUTER JOIN MemberContacts ON Members.ID = MemberContacts.MemberID LEFT OUTER JOIN ContactStatuses ON Members.ContactStatus = ContactStatuses.ID WHERE (Members.MemberType = 3) ORDER BY Members.Name";
					SmallSearch = true;
					break;
			}

			Icon = Icon.FromHandle(((Bitmap)ilIcons.Images[8]).GetHicon());

			if (sWhere != string.Empty)
			{
				daMemberResults.SelectCommand.CommandText = Common.ConstructSQLQuery(Common.SQLPart(SQLParts.SelectAndParams, daMemberResults.SelectCommand.CommandText), "(" + strWhere + ") AND (" + sWhere + ")", "Members.Name");
			}
			else
			{ 
				daMemberResults.SelectCommand.CommandText = Common.ConstructSQLQuery(Common.SQLPart(SQLParts.SelectAndParams, daMemberResults.SelectCommand.CommandText), strWhere, "Members.Name");
			}

			daMemberResults.Fill(dsMembers.MemberResults);

			GetData();


			if (SmallSearch)
			{
				for (int i=0; i<fgList.Cols.Count; i++)
				{
					fgList.Cols[i].Visible = false;
				}
				fgList.Cols["Status"].Visible = true;
				fgList.Cols["Name"].Visible = true;
			}

			FillLists();

			lblMemberType.Visible = true;
			btnNew.Visible = false;
		}


		private void FillLists()
		{
			isFilling = true;

			Common.FillDropDownList(ref cboOwner, "Users", "ID", "FullName");
			Common.FillDropDownList(ref cboTerritory, "Territories", "ID", "Name");
			Common.FillDropDownList(ref cboDivision, "CompanyDivisions", "ID", "Name");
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


			if (MemberType == 9)
			{	
				Common.FillDropDownList(ref cboCategory, "Categories", "ID", "Name", "CategoryType = 30");
			}
			else
			{
				Common.FillDropDownList(ref cboCategory, "Categories", "ID", "Name", "CategoryType = " + CategoryMemberType);
			}

			Common.FillDropDownList("SELECT ID, Name FROM ContactStatuses WHERE TYPE = 0 AND MemberType = " + CategoryMemberType + " AND CategoryID IS NULL ORDER BY Name", ref cboStatus, "ID", "Name");

            Common.FillDropDownList(ref cboSupportStatus, "ContactStatuses", "ID", "Name", "Type = 1 AND MemberType = " + MemberType + " AND CategoryID IS NULL");

			isFilling = false;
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
            if (tabName == null || !tabLocation.TryGetValue(tabName, out location))
                location = frmReports.Locations.ContactContact;

			frmReports report = new frmReports(location, Common.SQLPart(SQLParts.Select, daMemberResults.SelectCommand.CommandText));
			report.MdiParent = this.MdiParent;
			report.Show();
		}

		#endregion

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
	}
}
