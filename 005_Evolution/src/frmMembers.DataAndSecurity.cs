/*
 * Loads a member into the form and shapes labels, tabs and lookup lists by member type. It saves
 * the member, an individual's personal record and the grids of the open tab, and records event
 * items for lookups that changed. It turns the user's security settings into a SQL row filter and
 * into locked, hidden or removed controls, and fills an orders grid as a tree of orders and their
 * shipments. GetData reads the old member type before FillData reloads the bound row, so category
 * and status lists are refilled only when the type changes. ValidateRecord reads the original
 * lookup values before UpdateRecord saves and hands them to HandleEvents after all saves.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Reflection;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Microsoft.Web.Services2.Security.Tokens;
using Microsoft.Office.Interop.Outlook;

namespace Evolution
{
	public partial class frmMembers : Evolution.Windows.frmDefaultForm
	{

        #region "  Fill Data  "


        /// <summary>
        /// Refreshes the form after the bound record changes. It keeps the previous member type,
        /// reloads through FillData, and then fetches, creates or clears the personal record and
        /// business card of an individual. Next it sets type-specific captions and visibility, and
        /// only when the type differs from before does it refill the category, status and support
        /// status lists. Layout is suspended only after FillData succeeds, so an early return
        /// leaves no suspension unbalanced.
        /// </summary>
        protected override void GetData()
        {

            // Stays 0 when no record was bound before, so any type from 1 to 9 compares as changed
            // below and the lists are filled on the first load.
            byte tmpMemberType_Old = 0;
            if (!Caltanex.Validation.Null(dataBinding.ID))
            {
                // Read before FillData replaces the bound row; afterwards the field holds the new
                // record's type.
                tmpMemberType_Old = Caltanex.ConvertEx.ToByte(dataBinding["MemberType"]);
            }
            if (!FillData())
            {
                return;
            }
            SuspendLayout();
            MemberType = Caltanex.ConvertEx.ToByte(dataBinding["MemberType"]);
            if (chkIndividual.Checked)
            {
                // Check if a personal record is already created if so fetch it
                dbPersonal.ID = SQLUtils.Value("SELECT ID FROM MemberPersons WHERE MemberID = '" + ID + "'");
                // The lookup gives null or DBNull when no MemberPersons row matches, and both mean
                // the individual has no personal record yet.
                if (dbPersonal.ID == null || dbPersonal.ID is DBNull)
                {
                    //[ 	A Personal record does not exist so create it ]
                    dbPersonal.AddNew(new Caltanex.FieldValuePair("MemberID", ID));
                    // A new personal record has no card, so the previous member's picture must not
                    // stay on screen.
                    picBusinessCard.Image = null;
                }
                else
                {
                    //[ 	Display the business card from the personal record ]
                    object tmpData = dbPersonal.GetField("BusinessCard");
                    if (tmpData != null && !(tmpData is DBNull))
                    {
                        byte[] Data = (byte[])tmpData;
                        MemoryStream ms = new MemoryStream(Data);
                        // The bitmap is copied from the decoded image so the picture box does not
                        // depend on the stream, which is closed on the next line; an image made
                        // from a stream needs that stream for its whole life.
                        using (System.Drawing.Image img = System.Drawing.Image.FromStream(ms)) picBusinessCard.Image = new System.Drawing.Bitmap(img);
                        ms.Close();
                    }
                    else
                    {
                        picBusinessCard.Image = null;
                    }
                }
            }
            // Calls the check-state handler directly so its effects apply to the newly loaded
            // record, even when the box's state did not change and no event fired.
            chkIndividual_CheckStateChanged(chkIndividual, EventArgs.Empty);
            // Store Old MemberType For Categories
            this.CategoryMemberType = MemberType;
            // Restored on every load because the Lead, Enquiry and Source cases hide these two
            // controls and nothing else shows them again.
            cboSupportStatus.Visible = true;
            btnSupportStatusNew.Visible = true;
            // Types outside 1 to 9 match no case, so the captions keep whatever the previous
            // record set.
            switch ((Caltanex.ConvertEx.ToByte(dataBinding["MemberType"])))
            {
                case 1:
                    lblMemberType.Text = "Supplier";
                    pnlSupport.Text = "Support";
                    pnlOrders.Text = "Orders (Out)";
                    pnlPO.Visible = true;
                    break;
                case 2:
                    lblMemberType.Text = "Manufacturer";
                    pnlSupport.Text = "Support";
                    pnlOrders.Text = "Orders (Out)";
                    break;
                case 3:
                    lblMemberType.Text = "Dealer";
                    pnlSupport.Text = "Support";
                    pnlOrders.Text = "Orders (Out)";
                    break;
                case 4:
                    lblMemberType.Text = "Customer";
                    pnlSupport.Text = "Support";
                    pnlOrders.Text = "Orders";
                    break;
                case 5:
                    lblMemberType.Text = "Lead";
                    pnlSupport.Text = "Communication";
                    pnlOrders.Text = "Orders";
                    cboSupportStatus.Visible = false;
                    btnSupportStatusNew.Visible = false;
                    break;
                case 6:
                    lblMemberType.Text = "Contact";
                    pnlSupport.Text = "Support";
                    pnlOrders.Text = "Orders";
                    break;
                case 7:
                    lblMemberType.Text = "Personal";
                    pnlSupport.Text = "Support";
                    pnlOrders.Text = "Orders";

                    // Categories Entered for Contact are used for Personal
                    this.CategoryMemberType = 6;
                    // CategoryMemberType now differs from MemberType, so category and status lists
                    // below use type 6 while support statuses still use 7.
                    break;
                case 8:
                    lblMemberType.Text = "Enquiry";
                    pnlSupport.Text = "Communication";
                    pnlOrders.Text = "Orders";
                    cboSupportStatus.Visible = false;
                    btnSupportStatusNew.Visible = false;
                    break;
                case 9:
                    lblMemberType.Text = "Source";
                    pnlSupport.Text = "Communication";
                    pnlOrders.Text = "Orders";
                    // For Source the category list is filled with CategoryType 30 further down, so
                    // this value only affects the status lists.
                    this.CategoryMemberType = 9;
                    cboSupportStatus.Visible = false;
                    btnSupportStatusNew.Visible = false;
                    break;
            }
            // If Old Type <> MemberType then reload Categories & Statuses
            if ((tmpMemberType_Old != this.MemberType))
            {
                // Sources use their own category type, 30, instead of their member type.
                if (MemberType == 9)
                {
                    Common.FillDropDownList(ref cboCategory, "Categories", "ID", "Name", "CategoryType = 30");
                }
                else
                {
                    Common.FillDropDownList(ref cboCategory, "Categories", "ID", "Name", "CategoryType = " + CategoryMemberType);
                }
                // Store Old Category For Status Reload
                cboCategory.Value = System.DBNull.Value;
                cboCategory.Value = dataBinding["CategoryID"];
                // Statuses depend on the category: with a category, the lists hold statuses for
                // that category plus those with no category; without one, only statuses with no
                // category are listed.
                if ((!cboCategory.IsNull))
                {
                    // Kept so a later status reload can tell whether the category changed.
                    tmpCategoryID = Caltanex.ConvertEx.ToString(cboCategory.Value);
                    // Contact statuses are Type 0 and are keyed by CategoryMemberType, whereas
                    // support statuses are Type 1 and keyed by MemberType; for a Personal member
                    // (7), statuses come from type 6 but support statuses come from 7.
                    Common.FillDropDownList("SELECT ID, Name FROM ContactStatuses WHERE Type = 0 AND MemberType = " + CategoryMemberType + " AND (CategoryID IS NULL OR CategoryID = '" + cboCategory.Value + "') ORDER BY Name", ref cboStatus, "ID", "Name");
                    Common.FillDropDownList(ref this.cboSupportStatus, "ContactStatuses", "ID", "Name", "Type = 1 AND MemberType = " + this.MemberType + " AND (CategoryID IS NULL OR CategoryID = '" + cboCategory.Value + "')");
                }
                else
                {
                    Common.FillDropDownList("SELECT ID, Name FROM ContactStatuses WHERE TYPE = 0 AND MemberType = " + CategoryMemberType + " AND CategoryID IS NULL ORDER BY Name", ref cboStatus, "ID", "Name");
                    Common.FillDropDownList(ref this.cboSupportStatus, "ContactStatuses", "ID", "Name", "Type = 1 AND MemberType = " + this.MemberType + " AND CategoryID IS NULL");
                }
                // Cleared first and then set from the bound row after the list was refilled.
                cboStatus.Value = System.DBNull.Value;
                cboStatus.Value = dataBinding["ContactStatus"];
            }
            // The note entry box is emptied when the Notes tab is open, so text typed for the
            // previous record is not carried over.
            if (tabs.SelectedTab == pnlNotes)
            {
                txtNote.Text = string.Empty;
            }
            ResumeLayout();
        }



        /// <summary>
        /// Every time the form loads, it opens on the contact tab, whatever tab was selected when
        /// it was designed.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            tabs.SelectedTab = pnlContact;
        }


        /// <summary>
        /// Creates one event item for each lookup whose current value is set and differs from the
        /// value the record had before saving. A lookup cleared to null creates nothing. The
        /// isValidating flag is raised for the duration of the calls and lowered afterwards.
        /// </summary>
        private void HandleEvents(object OldStatusID, object OldCategoryID, object OldLeadSourceID, object OldEnquiryMethodID)
        {
            isValidating = true;
            // Status
            if ((!cboStatus.IsNull && !Caltanex.Validation.Compare(cboStatus.Value, OldStatusID)))
            {
                // The combo values are cast to Guid, so these lookups must hold Guid keys whenever
                // they are not null.
                clsEvolution.CreateEventItems(MdiParent, ID, (Guid)cboStatus.Value, EventItemTypes.ContactStatus);
            }
            // Category
            if ((!cboCategory.IsNull && !Caltanex.Validation.Compare(cboCategory.Value, OldCategoryID)))
            {
                clsEvolution.CreateEventItems(MdiParent, ID, (Guid)cboCategory.Value, EventItemTypes.ContactCategory);
            }
            // Lead Source
            if ((!cboLeadSource.IsNull && !Caltanex.Validation.Compare(cboLeadSource.Value, OldLeadSourceID)))
            {
                clsEvolution.CreateEventItems(MdiParent, ID, (Guid)cboLeadSource.Value, EventItemTypes.ContactLeadSource);
            }
            // Enquiry Method
            if ((!cboEnquiryMethod.IsNull && !Caltanex.Validation.Compare(cboEnquiryMethod.Value, OldEnquiryMethodID)))
            {
                clsEvolution.CreateEventItems(MdiParent, ID, (Guid)cboEnquiryMethod.Value, EventItemTypes.ContactEnquiryType);
            }
            isValidating = false;
        }


        /// <summary>
        /// Saves the record when it has changed: the contact, an individual's personal record and the grids
        /// edited on the tab that is open, then the event items for the lookups that changed. Nothing to save
        /// lets the caller go on; a failed save keeps Changed and stops it.
        /// </summary>
        protected override bool ValidateRecord(Caltanex.Panel curTabPage)
        {
            // A false result from the base means there is nothing to save; true is returned so the
            // caller goes on, and the change flag is cleared.
            if (!base.ValidateRecord(curTabPage))
            {
                Changed = false;
                return true;
            }
            // Read before UpdateRecord so they hold the values as the record was loaded, which
            // HandleEvents compares against after the save.
            object OldStatusID = dataBinding.GetField("ContactStatus", DataRowVersion.Original);
            object OldCategoryID = dataBinding.GetField("CategoryID", DataRowVersion.Original);
            object OldLeadSourceID = dataBinding.GetField("SourceID", DataRowVersion.Original);
            object OldEnquiryMethodID = dataBinding.GetField("EnquiryID", DataRowVersion.Original);
            // A failed member save stops here, before the personal record, the grids or any event
            // item is touched, and the record stays marked as changed.
            if (!UpdateRecord())
                return false;
            // The personal record is written only for an individual whose record has an ID; its
            // name, address and email mirror the member's fields.
            if (chkIndividual.Checked && !Caltanex.Validation.Null(dbPersonal.ID))
            {
                dbPersonal.SetField("Name", txtName.Text);
                dbPersonal.SetField("Address", txtAddress.Text);
                dbPersonal.SetField("Email", txtEmailAddress.Text);
                dbPersonal.SetField("ModifiedByID", User.UserID);
                if (!dbPersonal.Update())
                    return false;
            }
            // Cleared before the grid saves so that a grid failure can mark the record changed
            // again, which decides the return value.
            Changed = false;
            // Only the grids of the tab being left are saved; a null tab becomes an empty name,
            // which matches no case, so no grid is saved.
            switch (curTabPage == null ? string.Empty : curTabPage.Name)
            {
                case "pnlCompany":
                    UpdateTable(daTaxNumbers, dsMembers.MemberTaxNumbers, "Tax Numbers", "ID");
                    break;
                case "pnlAccount":
                    UpdateTable(daAssignedStaff, dsMembers.MemberAssignedStaff, "Assigned Staff", "ID");
                    UpdateTable(daCreditCards, dsMembers.MemberCreditCards, "Credit Cards", "ID");
                    break;
                case "pnlProductLines":
                    UpdateTable(daCompetitors, dsMembers.MemberCompetitors, "Competitors", "ID");
                    break;
                case "pnlCustom":
                    UpdateTable(daCustomData, dsMembers.MemberCustomData, "Custom Data", "ID");
                    break;
                case "pnlPersonnel":
                    // Communications belong to the personal record, so they are saved only when an
                    // individual has one.
                    if (chkIndividual.Checked && !Caltanex.Validation.Null(dbPersonal.ID))
                        Common.SaveCheckedListBox(ref clbCommunications, "MemberPersonCommunications", "CommunicationID", "MemberPersonID", dbPersonal.ID);
                    break;
            }
            // Events are recorded after the grid saves, even when a grid failed to save.
            HandleEvents(OldStatusID, OldCategoryID, OldLeadSourceID, OldEnquiryMethodID);
            // UpdateTable marks the record changed again when a grid could not be saved.
            return !Changed;
        }


        #endregion


        #region "  Security  "


        /// <summary>
        /// Builds a SQL condition on Members columns from the user's ContactFilterType setting and
        /// returns it as text. Admins get an empty string, which means no limit. Setting values
        /// outside 1 to 6 also return an empty string. For setting 2 with territories A and B, the
        /// result is "((Members.TerritoryID IS Null) OR (Members.TerritoryID = 'A') OR
        /// (Members.TerritoryID = 'B'))".
        /// </summary>
        private string SecurityFilter()
        {
            SqlDataReader dr = default(SqlDataReader);
            byte RetVal = 0;
            string SQLFilter = "";
            if (User.Admin)
            {
                return SQLFilter;
            }
            RetVal = ReturnSecuritySetting("ContactFilterType");
            byte _switchVar1 = RetVal;
            switch (_switchVar1)
            {
                case 1:
                    // Setting 1: members the user owns or is BDC rep for.
                    SQLFilter = "(Members.OwnerID = '" + User.UserID + "' OR BDCRepID = '" + User.UserID + "')";
                    break;
                case 2:
                    // Setting 2: members with no territory or in a territory assigned to the user;
                    // the outer parenthesis opened here is closed after the loop.
                    SQLFilter = "((Members.TerritoryID IS Null)";
                    dr = SQLUtils.DataReader("Select ID From Territories Where UserID = '" + User.UserID + "'");
                    while (dr.Read())
                    {
                        SQLFilter += " OR (Members.TerritoryID = '" + dr["ID"].ToString() + "')";
                    }
                    dr.Close();
                    SQLFilter += ")";
                    break;
                case 3:
                    // Setting 3: members with no division or in any division the user belongs to.
                    SQLFilter = "((Members.CompanyDivisionID IS NULL)";
                    dr = SQLUtils.DataReader("Select CompanyDivisionID From CompanyDivisionUsers Where UserID = '" + User.UserID + "'");
                    while (dr.Read())
                    {
                        SQLFilter += " OR (Members.CompanyDivisionID = '" + dr["CompanyDivisionID"].ToString() + "')";
                    }
                    dr.Close();
                    SQLFilter += ")";
                    break;
                case 4:
                    // Setting 4 mixes both: a division match counts only for members without a
                    // territory, while a territory match counts regardless of division.
                    SQLFilter = "((Members.CompanyDivisionID IS NULL)";
                    dr = SQLUtils.DataReader("Select CompanyDivisionID From CompanyDivisionUsers Where UserID = '" + User.UserID + "'");
                    while (dr.Read())
                    {
                        SQLFilter += " OR ((Members.CompanyDivisionID = '" + dr["CompanyDivisionID"].ToString() + "') AND (Members.TerritoryID IS NULL))";
                    }
                    dr.Close();
                    dr = SQLUtils.DataReader("Select ID From Territories Where UserID = '" + User.UserID + "'");
                    while (dr.Read())
                    {
                        SQLFilter += " OR (Members.TerritoryID = '" + dr["ID"].ToString() + "')";
                    }
                    dr.Close();
                    SQLFilter += ")";
                    break;
                case 5:
                    // Setting 5: members with no division or in the user's own division, with no
                    // database lookup.
                    SQLFilter = "((Members.CompanyDivisionID IS NULL) OR (Members.CompanyDivisionID = '" + User.CompanyDivisionID + "'))";
                    break;
                case 6:
                    // Setting 6: setting 5 widened by the user's territories; the group stays open
                    // here and is closed after the territory loop.
                    SQLFilter = "((Members.CompanyDivisionID IS NULL) OR (Members.CompanyDivisionID = '" + User.CompanyDivisionID + "')";
                    dr = SQLUtils.DataReader("Select ID From Territories Where UserID = '" + User.UserID + "'");
                    while (dr.Read())
                    {
                        SQLFilter += " OR (Members.TerritoryID = '" + dr["ID"].ToString() + "')";
                    }
                    dr.Close();
                    SQLFilter += ")";
                    break;
            }
            return SQLFilter;
        }


        /// <summary>
        /// Applies the user's permissions to buttons, fields, grids and panels each time it is
        /// called, and removes tabs the user may not view only on the first call. Panels are locked
        /// when permission is missing but are never unlocked here.
        /// </summary>
        protected override void SetSecurity(bool FirstTime)
        {
            this.SuspendLayout();

            // Define Toolbar Buttons Security
            if ((MemberType != 8 && this.ReturnSecurityPermission("AllowAdd")))
            {
                this.btnNew.Enabled = true;
            }
            else
            {
                this.btnNew.Enabled = false;
            }
            this.btnDelete.Enabled = this.ReturnSecurityPermission("ContactAllowDelete");
            this.btnMailMerge.Enabled = this.ReturnSecurityPermission("ContactAllowAccessTools");
            this.btnMoveCopyWizard.Enabled = this.ReturnSecurityPermission("ContactAllowMoveCopy");

            // Define Contact Info Security
            cboTerritory.ReadOnly = !this.ReturnSecurityPermission("ContactAllowChangeTerritory");
            cboCategory.ReadOnly = !this.ReturnSecurityPermission("ContactAllowChangeCategory");
            cboStatus.ReadOnly = !this.ReturnSecurityPermission("ContactAllowChangeStatus");
            txtFileNumber.ReadOnly = !this.ReturnSecurityPermission("ContactAllowChnageAccountNo");
            if (!this.ReturnSecurityPermission("ContactAllowChangeContactInfo"))
            {
                LockControls(pnlContact);
            }
            cboOwner.ReadOnly = !this.ReturnSecurityPermission("ContactAllowChangeContactManager");
            cboBDCRep.ReadOnly = !this.ReturnSecurityPermission("ContactAllowChangeBDCRep");
            cboDivision.ReadOnly = !this.ReturnSecurityPermission("ContactAllowChangeContactOwner");
            // Without this permission, the three address boxes become read-only, although the
            // other contact fields may still be editable.
            if ((!this.ReturnSecurityPermission("ContactAllowDirectAddress")))
            {
                txtAddress.ReadOnly = true;
                txtSecondaryAddress.ReadOnly = true;
                txtShippingAddress.ReadOnly = true;
            }
            if ((!this.ReturnSecurityPermission("ContactAllowChangeCompanyInfo")))
            {
                LockControls(pnlCompany);
            }
            if ((!this.ReturnSecurityPermission("ContactAllowChangeAccount")))
            {
                LockControls(pnlAccount);
            }

            // CreditCard
            if (MemberType == 3 || MemberType == 4)
            {
                this.fgCreditCards.Visible = this.ReturnSecurityPermission("ContactAllowViewCreditCards");
                this.btnCreditCardNew.Visible = this.ReturnSecurityPermission("ContactAllowViewCreditCards");
                this.btnCreditCardDelete.Visible = this.ReturnSecurityPermission("ContactAllowViewCreditCards");
                this.btnCreditCardNew.Enabled = this.ReturnSecurityPermission("ContactAllowAddRemoveCreditCards");
                this.lblCreditCards.Visible = this.ReturnSecurityPermission("ContactAllowViewCreditCards");
                this.fgCreditCards.AllowEditing = this.ReturnSecurityPermission("ContactAllowAddRemoveCreditCards");
            }
            else
            {
                this.fgCreditCards.Visible = false;
                this.btnCreditCardNew.Visible = false;
                this.btnCreditCardDelete.Visible = false;
                this.lblCreditCards.Visible = false;
            }

            // Assigned Staff
            this.fgAssignedStaff.AllowEditing = this.ReturnSecurityPermission("ContactAllowChangeAssignedStaff");

            // Define Lead Security
            if ((!this.ReturnSecurityPermission("ContactAllowChangeLeadInfo")))
            {
                LockControls(pnlLead);
            }

            // Define Pipeline Security
            chkProcessed.Enabled = this.ReturnSecurityPermission("ContactAllowChangeProcessFlag");
            dtClose.ReadOnly = !this.ReturnSecurityPermission("ContactAllowChangeCloseDate");
            cboProbability.ReadOnly = !this.ReturnSecurityPermission("ContactAllowChangeProbability");

            // Define Sales Figures Security
            btnSalesFiguresEdit.Visible = this.ReturnSecurityPermission("ContactAllowChangeSalesFigures");
            btnSalesForecastEdit.Visible = this.ReturnSecurityPermission("ContactAllowAddSalesForecast");

            // Define Custom Data Security
            pbCustom.Enabled = this.ReturnSecurityPermission("ContactAllowChangeCustomData");

            // Define Documents & Images Security
            Documents.AllowAdd = this.ReturnSecurityPermission("ContactAllowAddDocuments");
            Documents.AllowDelete = this.ReturnSecurityPermission("ContactAllowRemoveDocuments");
            Documents.AllowChangeAllItems = this.ReturnSecurityPermission("ContactAllowChangeDocuments");
            Documents.AllowChangeWebAccess = this.ReturnSecurityPermission("ContactAllowChangeWebAccess");

            // Define WebSite Settings Security
            if (this.ReturnSecurityPermission("ContactPersonnelAllowViewWebSecurity"))
            {
                lblWebSiteSettings.Enabled = this.ReturnSecurityPermission("ContactPersonnelAllowChangeWebSecurity");
                txtWebLogin.Enabled = this.ReturnSecurityPermission("ContactPersonnelAllowChangeWebSecurity");
                txtWebPassword.Enabled = this.ReturnSecurityPermission("ContactPersonnelAllowChangeWebSecurity");
                cboWebAccessTypes.Enabled = this.ReturnSecurityPermission("ContactPersonnelAllowChangeWebSecurity");
                btnWebAccessTypeNew.Enabled = this.ReturnSecurityPermission("ContactPersonnelAllowChangeWebSecurity");
            }
            else
            {
                // [	Hide Web Site Settings	]
                lblWebSiteSettings.Visible = false;
                txtWebLogin.Visible = false;
                txtWebPassword.Visible = false;
                cboWebAccessTypes.Visible = false;
                btnWebAccessTypeNew.Visible = false;
                btnCopyWeb.Visible = false;
            }

            // Define Support Security
            cboSupportStatus.ReadOnly = !this.ReturnSecurityPermission("ContactAllowChangeSupportStatus");

            // Define Notes Security
            if ((!this.ReturnSecurityPermission("ContactAllowChangeNotes")))
            {
                LockControls(pnlNotes);
            }

            // Define Options for Category Seq Button
            this.btnCategoryNew.Enabled = this.ReturnOptionsSecurityPermission("OptionsContactsMemberTypeCategoriesView");
            // Define Options for Status Seq Button
            this.btnStatusNew.Enabled = this.ReturnOptionsSecurityPermission("OptionsContactsMemberTypeStatusesView");

            this.btnTerritoryNew.Enabled = Common.ReturnSecurityPermission("OptionsTerritoriesView");

            // Removing tabs happens only on the first call; later calls only adjust controls on
            // the tabs that remain.
            if (FirstTime)
            {

                // Remove the tabs that you cannot see
                if (!this.ReturnSecurityPermission("ContactAllowViewCompanyInfo"))
                {
                    tabs.TabPages.Remove(pnlCompany);
                }
                if (!this.ReturnSecurityPermission("ContactAllowViewLeadInfo"))
                {
                    tabs.TabPages.Remove(pnlLead);
                }
                if (!this.ReturnSecurityPermission("ContactAllowViewAccount"))
                {
                    tabs.TabPages.Remove(pnlAccount);
                }
                if (!this.ReturnSecurityPermission("ContactAllowViewSalesFigures"))
                {
                    tabs.TabPages.Remove(pnlSales);
                }
                if (!this.ReturnSecurityPermission("ContactAllowViewCustomData"))
                {
                    tabs.TabPages.Remove(pnlCustom);
                }
                // Assigned staff has no tab of its own, so its grid and buttons are hidden
                // instead.
                if (!this.ReturnSecurityPermission("ContactAllowViewAssignedStaff"))
                {
                    fgAssignedStaff.Visible = false;
                    btnAssignedStaffDelete.Visible = false;
                    btnAssignedStaffNew.Visible = false;
                }
                if (!this.ReturnSecurityPermission("ContactAllowViewPersonnel"))
                {
                    tabs.TabPages.Remove(pnlPersonnel);
                }
                // One permission covers both the product lines and the products owned tabs.
                if (!this.ReturnSecurityPermission("ContactAllowViewProductLines"))
                {
                    tabs.TabPages.Remove(pnlProductLines);
                    tabs.TabPages.Remove(pnlProductsOwned);
                }
                if (!this.ReturnSecurityPermission("ContactAllowViewProjects"))
                {
                    tabs.TabPages.Remove(pnlProjects);
                }
                if (!this.ReturnSecurityPermission("ContactAllowViewTasks"))
                {
                    tabs.TabPages.Remove(pnlTasks);
                }
                if (!this.ReturnSecurityPermission("ContactAllowViewSupport"))
                {
                    tabs.TabPages.Remove(pnlSupport);
                }
                if (!this.ReturnSecurityPermission("ContactAllowViewEmail"))
                {
                    tabs.TabPages.Remove(pnlEmail);
                }
                if (!this.ReturnSecurityPermission("ContactAllowViewAppointments"))
                {
                    tabs.TabPages.Remove(pnlAppointments);
                }
                if (!this.ReturnSecurityPermission("ContactAllowViewWorkOrders"))
                {
                    tabs.TabPages.Remove(pnlWorkOrders);
                }
                if (!this.ReturnSecurityPermission("ContactAllowViewRFQs"))
                {
                    tabs.TabPages.Remove(pnlRFQs);
                }
                if (!this.ReturnSecurityPermission("ContactAllowViewPOs"))
                {
                    tabs.TabPages.Remove(pnlPO);
                }
                if (!this.ReturnSecurityPermission("ContactAllowViewQuotes"))
                {
                    tabs.TabPages.Remove(pnlQuotes);
                }
                if (!this.ReturnSecurityPermission("ContactAllowViewOrders"))
                {
                    tabs.TabPages.Remove(pnlOrders);
                }
                if (!this.ReturnSecurityPermission("ContactAllowViewAR"))
                {
                    tabs.TabPages.Remove(pnlAR);
                }
                if (!this.ReturnSecurityPermission("ContactAllowViewAP"))
                {
                    tabs.TabPages.Remove(pnlAP);
                }
                if (!this.ReturnSecurityPermission("ContactAllowViewDocuments"))
                {
                    tabs.TabPages.Remove(pnlDocuments);
                }
                if (!this.ReturnSecurityPermission("ContactAllowViewNotes"))
                {
                    tabs.TabPages.Remove(pnlNotes);
                }
            }
            // Passing true makes the deferred layout run at once for all the controls changed
            // above.
            this.ResumeLayout(true);
        }



        #endregion



        #region  Orders work progress display

        /// <summary>
        /// Shows this member's orders as a two-level tree in the grid. Each order is a red level-0
        /// node, and its shipments follow as blue level-1 nodes. Both tables are read once, and
        /// shipments are matched to orders in memory. Shipment rows reuse the order columns: the
        /// reference number goes in OrderNo, the action date in FullFillmentDirections, and the
        /// receiver in ShippingMethod.
        /// </summary>
        private void DisplayOrders()
        {
            //Display all orders for this member

            fgOrders.Redraw = false;
            // Trims the grid to its first row, removing rows left by any earlier call before new
            // rows are added.
            fgOrders.Rows.Count = 1;

            // Orders come newest first, with codes turned into text in SQL; a status code other
            // than 0, 1, 2, 5 or 6 gives a null status. The left join keeps orders that have no
            // shipping method.
            using (DataTable OrderTable = Caltanex.SQL.Utils.DataTable("SELECT MemberOrders.ID, MemberOrders.OrderDate, MemberOrders.FulFilledByID, MemberOrders.OrderNo, MemberOrders.GrandTotal, CASE MemberOrders.FullFillmentDirections WHEN 0 THEN 'As Available' WHEN 1 THEN 'Few As Possible' WHEN 2 THEN 'Entire Order' END AS FullFillmentDirections, ShippingMethods.Name AS ShippingMethod, CASE MemberOrders.Status WHEN 0 THEN 'Submitted' WHEN 1 THEN 'Credit Cleared' WHEN 2 THEN 'In Production' WHEN 5 THEN 'Partially Shipped' WHEN 6 THEN 'Shipped' END AS Status FROM MemberOrders LEFT OUTER JOIN ShippingMethods ON MemberOrders.ShippingMethodID = ShippingMethods.ID WHERE (MemberOrders.MemberID = '" + this.ID + "') ORDER BY MemberOrders.OrderDate DESC", con))
            {
                // A shipment counts as Invoiced if InvoicedOn is set, otherwise Fulfilled if
                // ProcessedOn is set, otherwise Pending. ActionDate is the matching date, or the
                // creation date for a pending shipment. The inner join to Users leaves out
                // shipments whose ReceivedByID matches no user.
                using (DataTable ShipmentTable = Caltanex.SQL.Utils.DataTable("SELECT DISTINCT Shipments.ID, Shipments.MemberOrderID AS OrderID, Shipments.ReferenceNo, Shipments.Total, CASE WHEN NOT InvoicedOn IS NULL THEN 'Invoiced' WHEN NOT ProcessedOn IS NULL THEN 'Fulfilled' ELSE 'Pending' END AS Status, CASE WHEN NOT InvoicedOn IS NULL THEN InvoicedOn WHEN NOT ProcessedOn IS NULL THEN ProcessedOn ELSE CreationDate END AS ActionDate, Users.FullName AS ReceivedBy FROM Shipments INNER JOIN Users ON Shipments.ReceivedByID = Users.ID INNER JOIN MemberOrders ON Shipments.MemberOrderID = MemberOrders.ID WHERE MemberOrders.MemberID = '" + ID + "' ORDER BY ActionDate DESC", con))
                {
                    foreach (DataRow dr in OrderTable.Rows)
                    {
                        C1.Win.C1FlexGrid.Row row = fgOrders.Rows.Add();
                        row["ID"] = dr["ID"];
                        row["OrderDate"] = dr["OrderDate"];
                        row["OrderNo"] = dr["OrderNo"];
                        row["GrandTotal"] = dr["GrandTotal"];
                        row["FullFillmentDirections"] = dr["FullFillmentDirections"];
                        row["ShippingMethod"] = dr["ShippingMethod"];
                        row["Status"] = dr["Status"];
                        row["FulFilledByID"] = dr["FulFilledByID"];
                        row.StyleNew.ForeColor = System.Drawing.Color.Red;
                        row.IsNode = true;
                        row.Node.Level = 0;
                        // Filters the shipments already loaded for this order; the matches keep
                        // the query's ActionDate descending order, so each order's newest shipment
                        // is listed first.
                        DataRow[] ShipmentRows = ShipmentTable.Select("OrderID = '" + dr["ID"] + "'");
                        foreach (DataRow shipRow in ShipmentRows)
                        {
                            row = fgOrders.Rows.Add();
                            row["ID"] = shipRow["ID"];
                            row["OrderNo"] = shipRow["ReferenceNo"];
                            row["GrandTotal"] = shipRow["Total"];
                            row["Status"] = shipRow["Status"];
                            row["FullFillmentDirections"] = shipRow["ActionDate"];
                            row["ShippingMethod"] = "Shipped By: " + shipRow["ReceivedBy"];
                            row.StyleNew.ForeColor = System.Drawing.Color.Blue;
                            row.IsNode = true;
                            row.Node.Level = 1;
                        }
                    }
                }
            }

            // Drawing is turned back on before the columns are sized, so they fit the rows just
            // added.
            fgOrders.Redraw = true;
            fgOrders.AutoSizeCols();
        }

        #endregion


    }

}
