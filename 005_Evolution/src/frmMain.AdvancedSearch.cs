/*
 * Builds the SQL filter text for the advanced search from the search controls and opens a results
 * window with it. The tasks-only, appointments-only and incidents-only options each build a short
 * filter and return early. Otherwise a member filter is started from the ticked contact types, and
 * every filled-in criterion is then joined to it. A SearchType is tracked along the way, and the
 * last criterion group that applies decides the type frmMembers receives. The text builds up in
 * the member sbQuery, which is emptied at the start of each click.
 */
#region Using...
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Web.Services.Protocols;
using DevComponents.DotNetBar;
using C1.Win.C1FlexGrid;

using Caltanex;

using RalbeZo.Net.Mail;

using Caltanex.Text;
using Caltanex.SQL;
using SqlUtils = Caltanex.SQL.Utils;
using System.Collections.Generic;
using Microsoft.Office.Interop;
#endregion

namespace Evolution 
{
	public partial class frmMain : System.Windows.Forms.Form
	{
        /// <summary>
        /// The early returns and the return for a missing contact type all pass through finally,
        /// which restores the cursor and re-enables the button.
        /// </summary>
        private void btnSearch_Click(object sender, System.EventArgs e)
        {
            // Collects the numeric member types whose clauses the contact-type loop adds,
            // including 7 when 6 is ticked. Near the end the list is passed to
            // clsEvolution.ReturnMembersFilter, and that filter is joined with AND.
            ArrayList contactTypes = new ArrayList();
            // Starts as Members. Each criterion group that applies overwrites it, in the order
            // SalesFigures, Tasks, Appointments, Incidents, Personnel, so the last group used
            // wins: a task keyword plus a staff name gives Personnel. The three early-return
            // branches ignore it.
            frmMembers.SearchType type = frmMembers.SearchType.Members;

            try
            {
                btnSearch.Enabled = false;
                Cursor = Cursors.WaitCursor;
                // DoEvents lets the disabled button and the wait cursor paint before the query is
                // built. sbQuery is a member that still holds the previous click's text, so it is
                // emptied next.
                Application.DoEvents();

                // -------- DO TASKS, APPOINTMENTS, INCIDENTS ONLY! -----------------
                sbQuery.Length = 0;

                // Tasks
                if (optTasksOnly.Checked == true)
                {
                    // If the person selects tasks, the default query should not include the member's query.
                    AddItem(" OR (TaskUsers.UserID = '" + User.UserID + "')");
                    if (txtTaskKeyword.Text != "")
                    {
                        // The keyword is matched as a substring of either Subject or Notes. Empty
                        // text boxes, null or blank combo values and null dates add no condition,
                        // here and in the branches below.
                        AddItem(" AND (Tasks.Subject LIKE '%" + SqlUtils.SQLSafeString(txtTaskKeyword.Text) + "%' OR Tasks.Notes LIKE '%" + SqlUtils.SQLSafeString(txtTaskKeyword.Text) + "%')");
                    }
                    if (cboTaskPriority.Value != null && cboTaskPriority.Value.ToString() != "")
                    {
                        AddItem(" AND Tasks.Priority = " + cboTaskPriority.Value.ToString());
                    }
                    if (cboTaskStatus.Value != null && cboTaskStatus.Value.ToString() != "")
                    {
                        AddItem(" AND Tasks.Status = " + cboTaskStatus.Value.ToString());
                    }
                    // The due date is compared for equality with the chosen date as ToSQLDate
                    // formats it, unlike the incident date, which takes a whole-day range.
                    if (dtTaskDate.IsNull == false)
                    {
                        AddItem(" AND Tasks.DueDate = '" + SqlUtils.ToSQLDate(dtTaskDate.Value) + "'");
                    }
                    if (cboTaskRole.Value != null && cboTaskRole.Value.ToString() != "")
                    {
                        AddItem(" AND TaskUsers.Type = " + cboTaskRole.Value.ToString());
                    }
                    // Three-state check box: Checked asks for a completion time, Unchecked asks
                    // for none, and Indeterminate leaves completion out of the filter. Every
                    // three-state box below follows the same pattern.
                    if (chkTaskComplete.CheckState == CheckState.Checked)
                    {
                        AddItem(" AND Tasks.CompletedOn IS NOT NULL");
                    }
                    else if (chkTaskComplete.CheckState == CheckState.Unchecked)
                    {
                        AddItem(" AND Tasks.CompletedOn IS NULL");
                    }

                    // Categories
                    Common.ReturnCheckedListResults(ref clbTaskCategories, ref sbQuery, "Tasks.CategoryID");

                    // Assigned to
                    string taskChecked = String.Empty;
                    string taskNotChecked = String.Empty;
                    // Each user in the list is sorted by check state. Checked users are OR-ed into
                    // one group, unchecked users into another, and indeterminate ones are skipped.
                    // For example, with A and B checked and C unchecked, a task must have a
                    // TaskUsers row for A or B and no TaskUsers row for C.
                    for (int iIndex = 0; iIndex < clbTaskAssignedTo.Items.Count; iIndex++)
                    {
                        if (clbTaskAssignedTo.GetItemCheckState(iIndex) == CheckState.Checked)
                        {
                            StringEx.Append(ref taskChecked, "TaskUsers.UserID = '" + ((ComboItem)clbTaskAssignedTo.Items[iIndex]).Key + "'", " OR ");
                        }
                        else if (clbTaskAssignedTo.GetItemCheckState(iIndex) == CheckState.Unchecked)
                        {
                            StringEx.Append(ref taskNotChecked, "TaskUsers.UserID = '" + ((ComboItem)clbTaskAssignedTo.Items[iIndex]).Key + "'", " OR ");
                        }
                    }
                    if (taskChecked != string.Empty)
                    {
                        AddItem(" AND EXISTS(SELECT DISTINCT TaskUsers.TaskID FROM TaskUsers WHERE (" + taskChecked + ") AND TaskUsers.TaskID = Tasks.ID)");
                    }
                    if (taskNotChecked != string.Empty)
                    {
                        AddItem(" AND (NOT EXISTS(SELECT DISTINCT TaskUsers.TaskID FROM TaskUsers WHERE (" + taskNotChecked + ") AND TaskUsers.TaskID = Tasks.ID))");
                    }

                    // A query that came out as just an empty pair of parentheses is cleared, so
                    // the results form gets an empty string rather than ().
                    if (sbQuery.ToString() == "()")
                    {
                        sbQuery.Remove(0, 2);
                    }
                    // The results window opens as an MDI child of this form and receives the
                    // filter text with the Tasks type. The appointment and incident branches do
                    // the same with their own type.
                    frmSearchResults frmSearchResults = new frmSearchResults(sbQuery.ToString(), frmMembers.SearchType.Tasks);
                    frmSearchResults.MdiParent = this;
                    frmSearchResults.Show();
                    Cursor = Cursors.Default;
                    // The return still runs finally, so the cursor reset just above is repeated
                    // there together with re-enabling the button.
                    return;
                }

                // Appointments
                if (optAppointmentsOnly.Checked == true)
                {
                    // If the person selects appointments, the default query should not include the member's query.
                    AddItem(" OR UserStreams.UserID = '" + User.UserID + "'");
                    if (txtAppointmentKeyword.Text != "")
                    {
                        // The appointment keyword is matched as a substring of Subject, Notes or
                        // Location, any one sufficing.
                        AddItem(" AND (Appointments.Subject LIKE '%" + SqlUtils.SQLSafeString(txtAppointmentKeyword.Text) + "%' OR Appointments.Notes LIKE '%" + SqlUtils.SQLSafeString(txtAppointmentKeyword.Text) + "%' OR Appointments.Location LIKE '%" + SqlUtils.SQLSafeString(txtAppointmentKeyword.Text) + "%')");
                    }
                    if (dtAppointmentDate.IsNull == false)
                    {
                        AddItem(" AND Appointments.[Date] = '" + SqlUtils.ToSQLDate(dtAppointmentDate.Value) + "'");
                    }
                    if (chkAppointmentConfirmed.CheckState == CheckState.Checked)
                    {
                        AddItem(" AND Appointments.Confirmed = 1");
                    }else if (chkAppointmentConfirmed.CheckState == CheckState.Unchecked){
                        AddItem(" AND Appointments.Confirmed = 0");
                    }
                    // Only the Unchecked state filters, keeping booked appointments. Checked and
                    // Indeterminate both leave planned and booked appointments in.
                    if (chkPlannedAppointments.CheckState == CheckState.Unchecked)
                    {
                        AddItem(" AND Appointments.Booked = 1");
                    }

                    // Categories
                    Common.ReturnCheckedListResults(ref clbAppointmentCategories, ref sbQuery, "Appointments.CategoryID");

                    // Fix the query if needed
                    if (sbQuery.ToString() == "()")
                    {
                        sbQuery.Remove(0, 2);
                    }
                    frmSearchResults frmSearchResults = new frmSearchResults(sbQuery.ToString(), frmMembers.SearchType.Appointments);
                    frmSearchResults.MdiParent = this;
                    frmSearchResults.Show();
                    Cursor = Cursors.Default;
                    return;
                }

                // Incidents
                if (optIncidentsOnly.Checked == true)
                {
                    // Incidents of the current user or of no user.
                    AddItem(" AND (MemberContacts.UserID = '" + User.UserID + "' OR MemberContacts.UserID IS NULL)");
                    // Incidents are restricted above to the current user's or unassigned ones, and
                    // each filled-in control below narrows that further.
                    if (txtIncidentKeyword.Text != "")
                    {
                        AddItem(" AND (MemberContacts.Description LIKE '%" + SqlUtils.SQLSafeString(txtIncidentKeyword.Text) + "%' OR MemberContacts.Notes LIKE '%" + SqlUtils.SQLSafeString(txtIncidentKeyword.Text) + "%')");
                    }
                    if (cboIncidentPriority.Value != null && cboIncidentPriority.Value.ToString() != "")
                    {
                        AddItem(" AND MemberContacts.Priority = " + cboIncidentPriority.Value.ToString());
                    }
                    if (cboIncidentType.Value != null && cboIncidentType.Value.ToString() != "")
                    {
                        AddItem(" AND MemberContacts.ContactedBy = " + cboIncidentType.Value.ToString());
                    }
                    if (dtIncidentDate.IsNull == false)
                    {
                        // Covers the whole chosen day. For day D, a row matches when its Date is
                        // at or after D and before D plus one day, so an incident logged at any
                        // time on D is included.
                        AddItem(" AND (MemberContacts.[Date] >= '" + SqlUtils.ToSQLDate(dtIncidentDate.Value) + "' AND MemberContacts.[Date] < '" + SqlUtils.ToSQLDate(ConvertEx.ToDate(dtIncidentDate.Value).AddDays(1)) + "')");
                    }
                    if (chkIncidentComplete.CheckState == CheckState.Checked)
                    {
                        AddItem(" AND MemberContacts.Complete = 1");
                    }
                    else if (chkIncidentComplete.CheckState == CheckState.Unchecked)
                    {
                        AddItem(" AND MemberContacts.Complete = 0");
                    }

                    // Categories
                    Common.ReturnCheckedListResults(ref clbIncidentCategory, ref sbQuery, "MemberContacts.CategoryID");

                    // Fix the query if needed
                    if (sbQuery.ToString() == "()")
                    {
                        sbQuery.Remove(0, 2);
                    }
                    frmSearchResults frmSearchResults = new frmSearchResults(sbQuery.ToString(), frmMembers.SearchType.Incidents); 
                    frmSearchResults.MdiParent = this;
                    frmSearchResults.Show();
                    Cursor = Cursors.Default;
                    return;
                }

				// -------------- DO FULL MEMBER SEARCH! ---------------------------
                sbQuery.Append("(");
				// Each ticked contact type adds an OR term inside the parenthesis opened above and
				// records its number in contactTypes. A key outside the case list adds nothing.
				for(int i = 0; i < clbContactType.CheckedItems.Count; i++) 
				{
					switch(ConvertEx.ToInt(((ComboItem)clbContactType.CheckedItems[i]).Key))
					{
						case 1:
						{
							AddItem(" OR Members.MemberType = 1");
							contactTypes.Add(1);
							break;
						}
						case 2:
						{
							AddItem(" OR Members.MemberType = 2");
							contactTypes.Add(2);
							break;
						}
						case 3:
						{
							AddItem(" OR Members.MemberType = 3");
							contactTypes.Add(3);
							break;
						}
						case 4:
						{
							AddItem(" OR Members.MemberType = 4");
							contactTypes.Add(4);
							break;
						}
						case 5:
						{
							AddItem(" OR Members.MemberType = 5");
							contactTypes.Add(5);
							break;
						}
						// Type 6 also brings in type 7, but only the type 7 members owned by the
						// current user.
						case 6:
						{
							AddItem(" OR Members.MemberType = 6");
							AddItem(" OR (Members.MemberType = 7 AND Members.OwnerID = '" + User.UserID + "')");
							contactTypes.Add(6);
							contactTypes.Add(7);
							break;
						}
						case 8:
						{
							AddItem(" OR Members.MemberType = 8");
							contactTypes.Add(8);
							break;
						}
					}
				}
                // If no ticked type matched a case, the builder holds only the opening
                // parenthesis, length 1, and the search stops with a message. Otherwise the group
                // is closed, and later criteria are joined to it with AND.
                if (sbQuery.Length > 1)
                {
                    sbQuery.Append(")");
                }
                else
                {
                    Cursor = Cursors.Default;
                    MessageBox.Show("You must select at least one type of contact before continuing to search.");
                    return;
                }				

				// Account No
				if(txtContactAccountNo.Text != "")
				{
					// No wildcard is added here, unlike the name filter, so the pattern is exactly
					// the typed text as SQLSafeString returns it.
					AddItem(" AND Members.IdentifierNo LIKE '" + SqlUtils.SQLSafeString(txtContactAccountNo.Text) + "'");
				}

				// Name
				if(txtContactName.Text != "")
				{
					// The typed name is matched as a prefix of Name, Alias or CorrespondsAs. A %
					// is appended only when the text doesn't already end with one, so Smi becomes
					// Smi%, and Smi% stays Smi% instead of Smi%%.
					AddItem(" AND (Members.Name LIKE '" + SqlUtils.SQLSafeString(txtContactName.Text) + (txtContactName.Text.EndsWith("%") == true ? "'" : "%'") + " OR Members.Alias LIKE '" + SqlUtils.SQLSafeString(txtContactName.Text) + (txtContactName.Text.EndsWith("%") == true ? "'" : "%'") + " OR Members.CorrespondsAs LIKE '" + SqlUtils.SQLSafeString(txtContactName.Text) + (txtContactName.Text.EndsWith("%") == true ? "')" : "%')"));
				}

                // Address Elements
                if (txtContactStreet.Text != "")
                {
                    // The address filters treat Members.Address as lines separated by CRLF.
                    // Street: the address begins with the typed text and ends with a line break.
                    AddItem(" AND Members.Address LIKE '" + SqlUtils.SQLSafeString(txtContactStreet.Text) + "%\r\n'");
                }
                if (txtContactCity.Text != "")
                {
                    // City: a line after the first begins with the text followed by a comma and a
                    // space, as in a "City, Prov" line.
                    AddItem(" AND Members.Address LIKE '%\r\n" + SqlUtils.SQLSafeString(txtContactCity.Text) + ", %'");
                }

                if (txtContactProv.Text != "")
                {
                    // Province: the text sits between a comma-space and a line break, on a line
                    // after the first.
                    AddItem(" AND Members.Address LIKE '%\r\n%, " + SqlUtils.SQLSafeString(txtContactProv.Text) + "\r\n%'");
                }
                                
                if (txtContactCountry.Text != "")
				{
					// Country: the address ends with a last line that is exactly the typed text.
					AddItem(" AND Members.Address LIKE '%\r\n" + SqlUtils.SQLSafeString(txtContactCountry.Text) + "'");
				}

                if (txtContactPostal.Text != "")
                {
                    // Postal code: a line after the first consists of the text and is followed by
                    // another line break.
                    AddItem(" AND Members.Address LIKE '%\r\n" + SqlUtils.SQLSafeString(txtContactPostal.Text) + "\r\n%'");
                }

				// Phone Number
				if(ConvertEx.ToNumbersOnly(txtContactPhoneNumber.Text.ToString(), false) != "")
				{
					// Applied only when ToNumbersOnly leaves something of the input. Leading and
					// trailing % are trimmed because the pattern already wraps the text in %. The
					// same text is then matched as a substring of each phone, fax, cell, pager and
					// toll-free column, and a match in any one of them is enough.
					AddItem(" AND (Members.Phone1 LIKE '%" + SqlUtils.SQLSafeString(txtContactPhoneNumber.Text.Trim("%".ToCharArray())) 
						+ "%' OR Members.Phone2 LIKE '%" + SqlUtils.SQLSafeString(txtContactPhoneNumber.Text.Trim("%".ToCharArray())) 
						+ "%' OR Members.Fax1 LIKE '%" + SqlUtils.SQLSafeString(txtContactPhoneNumber.Text.Trim("%".ToCharArray())) 
						+ "%' OR Members.Fax2 LIKE '%" + SqlUtils.SQLSafeString(txtContactPhoneNumber.Text.Trim("%".ToCharArray())) 
						+ "%' OR Members.Cell LIKE '%" + SqlUtils.SQLSafeString(txtContactPhoneNumber.Text.Trim("%".ToCharArray())) 
						+ "%' OR Members.Pager LIKE '%" + SqlUtils.SQLSafeString(txtContactPhoneNumber.Text.Trim("%".ToCharArray())) 
						+ "%' OR Members.SecondaryPhone1 LIKE '%" + SqlUtils.SQLSafeString(txtContactPhoneNumber.Text.Trim("%".ToCharArray())) 
						+ "%' OR Members.SecondaryPhone2 LIKE '%" + SqlUtils.SQLSafeString(txtContactPhoneNumber.Text.Trim("%".ToCharArray())) 
						+ "%' OR Members.SecondaryFax1 LIKE '%" + SqlUtils.SQLSafeString(txtContactPhoneNumber.Text.Trim("%".ToCharArray())) 
						+ "%' OR Members.SecondaryFax2 LIKE '%" + SqlUtils.SQLSafeString(txtContactPhoneNumber.Text.Trim("%".ToCharArray())) 
						+ "%' OR Members.SecondaryCell LIKE '%" + SqlUtils.SQLSafeString(txtContactPhoneNumber.Text.Trim("%".ToCharArray())) 
						+ "%' OR Members.SecondaryPager LIKE '%" + SqlUtils.SQLSafeString(txtContactPhoneNumber.Text.Trim("%".ToCharArray()))  
						+ "%' OR Members.TollFree LIKE '%" + SqlUtils.SQLSafeString(txtContactPhoneNumber.Text.Trim("%".ToCharArray()))  
						+ "%' OR Members.SecondaryTollFree LIKE '%" + SqlUtils.SQLSafeString(txtContactPhoneNumber.Text.Trim("%".ToCharArray()))  
						+ "%')");
				}

				// Email
				if(txtContactEmail.Text != "")
				{
					// The email is matched as a prefix.
					AddItem(" AND Members.Email LIKE '" + SqlUtils.SQLSafeString(txtContactEmail.Text) + "%'");
				}

				// Last Modified
                if (dtModified.IsNull == false)
                {
                    // Keeps members modified on or after the chosen date.
                    AddItem(" AND Members.Modified >= '" + SqlUtils.ToSQLDate(dtModified.Date) + "'");
                }

                // Parent Company filter
                if (cboParentCompany.IsNull == false)
                {
                    // Keeps the chosen parent company itself as well as every member whose
                    // ParentCompanyID points to it.
                    AddItem(" AND (Members.ParentCompanyID = '" + cboParentCompany.Value + "' OR Members.ID = '" + cboParentCompany.Value + "')");
                }

                // Referred To
                if (cboReferredTo.IsNull == false)
                {
                    AddItem(" AND Members.ReferredToID = '" + cboReferredTo.Value + "'");
                }

                // Individual check state
                if (chkContactIndividual.CheckState == CheckState.Checked)
                {
                    AddItem(" AND Members.Individual = 1");
                }
                else if (chkContactIndividual.CheckState == CheckState.Unchecked)
                {
                    AddItem(" AND Members.Individual = 0");
                }

                Common.ReturnCheckedListResults(ref clbContactStatus, ref sbQuery, "Members.ContactStatus");
                Common.ReturnCheckedListResults(ref clbSupportStatus, ref sbQuery, "Members.SupportStatusID");
				Common.ReturnCheckedListResults(ref clbContactCategories, ref sbQuery, "Members.CategoryID");
				Common.ReturnCheckedListResults(ref clbContactTerritory, ref sbQuery, "Members.TerritoryID");
                Common.ReturnCheckedListResults(ref clbBDCRep, ref sbQuery, "Members.BDCRepID");
				Common.ReturnCheckedListResults(ref clbContactManagers, ref sbQuery, "Members.OwnerID");
				Common.ReturnCheckedListResults(ref clbContactOwners, ref sbQuery, "Members.CompanyDivisionID");
				Common.ReturnCheckedListResults(ref clbOfficeType, ref sbQuery, "Members.OfficeTypeID");
				Common.ReturnCheckedListResults(ref clbEnquiryMethods, ref sbQuery, "Members.EnquiryID");
				Common.ReturnCheckedListResults(ref clbSources, ref sbQuery, "Members.SourceID");
				Common.ReturnCheckedListResults(ref clbIndustry, ref sbQuery, "Members.IndustryID");
                Common.ReturnCheckedListResults(ref clbProbability, ref sbQuery, "Members.ProbabilityID");

				// Products
				string strProducts = string.Empty;
				// Row 0 is skipped, and rows with an empty Product cell are ignored. The remaining
				// products are OR-ed, so a member qualifies by owning any one of them.
				for(int i = 1; i < fgProductsOwned.Rows.Count; i++)
				{
					if (!Validation.Empty(fgProductsOwned.Rows[i]["Product"]))
					{
						StringEx.Append(ref strProducts, "ProductID = '" + fgProductsOwned.Rows[i]["Product"] + "'", " OR ", false);
					}
				}
			    if (strProducts != string.Empty)
				{
					// Only MemberProducts rows with LeadProduct = 0 count. This clause is appended
					// to sbQuery directly rather than through AddItem.
					sbQuery.Append(" AND EXISTS (SELECT ID FROM MemberProducts WHERE (" + strProducts + ") AND LeadProduct = 0 AND MemberProducts.MemberID = Members.ID)");
				}

				// Custom Data
				string strCustomDataSearch = "";
				// Each CustomDataSearch row that has both an ID and a value adds an ID-and-value
				// pair to a separate OR list. The list is built with the two-argument AddItem,
				// whose return value becomes the new list, and rows missing either field are
				// skipped. A member qualifies if any one pair matches a row of its
				// MemberCustomData.
				foreach (DataRow drCustomData in CustomDataSearch.Rows)
				{
					if (drCustomData["CustomDataID"] != DBNull.Value && drCustomData["Value"] != DBNull.Value)
					{
						strCustomDataSearch = AddItem(" OR (MemberCustomData.CustomDataID = '" + drCustomData["CustomDataID"].ToString() + "' AND [Value] = '" + SqlUtils.SQLSafeString(drCustomData["Value"].ToString()) + "')", strCustomDataSearch);
					}
				}
				if (strCustomDataSearch != "")
				{
					AddItem(" AND EXISTS(SELECT MemberCustomData.ID FROM MemberCustomData WHERE (" + strCustomDataSearch + ") AND MemberID = Members.ID)");
				}

				// Check box filters
                if (chkContactReadyToBeProcessed.CheckState == CheckState.Checked)
                {
                    AddItem(" AND Members.Processed = 1");
                }
                else if (chkContactReadyToBeProcessed.CheckState == CheckState.Unchecked)
                {
                    AddItem(" AND Members.Processed = 0");
                }

                // Sales Figures
                if (cboYTDOperator.Value != null && cboYTDOperator.Value.ToString() != "" && txtYTDValue.Text != "")
                {
                    decimal ytdValue;
                    // Commas are stripped and the text is parsed with the invariant culture, so
                    // 1,500.50 becomes 1500.50. If parsing fails, TryParse leaves 0 and the filter
                    // compares with 0. The operator is inserted as text from cboYTDOperator, and
                    // type becomes SalesFigures unless a later group overrides it.
                    decimal.TryParse(txtYTDValue.Text.Replace(",", ""), System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out ytdValue);
                    AddItem(" AND MemberSalesForecasts.YTDPurchases " + cboYTDOperator.Value.ToString() + " " + ytdValue.ToString(System.Globalization.CultureInfo.InvariantCulture));
                    type = frmMembers.SearchType.SalesFigures;
                }

                // Activated
                if (cboActivated.IsNull == false && dtActivated.IsNull == false)
                {
                    // The comparison operator is taken as text from cboActivated and placed
                    // between DateOfEntry and the date, and both must be set. The inactivation
                    // filter below works the same way on InactivationDate.
                    AddItem(" AND Members.DateOfEntry " + cboActivated.Value + " '" + SqlUtils.ToSQLDate(dtActivated.Value) + "'");
                }

                // Inactivated
                if (cboInactivated.IsNull == false && dtInactivated.IsNull == false)
                {
                    AddItem(" AND Members.InactivationDate " + cboInactivated.Value + " '" + SqlUtils.ToSQLDate(dtInactivated.Value) + "'");
                }

                // Accepts Leads
                if (chkAcceptsLeads.CheckState == CheckState.Checked)
                {
                    AddItem(" AND Members.AcceptLeads = 1");
                }
                else if (chkAcceptsLeads.CheckState == CheckState.Unchecked)
                {
                    AddItem(" AND Members.AcceptLeads = 0");
                }

                // Lead Details
                if (txtContactLeadDetails.Text != "")
                {
                    // Lead details and source details are both matched as substrings.
                    AddItem(" AND Members.LeadDetails LIKE '%" + SqlUtils.SQLSafeString(txtContactLeadDetails.Text) + "%'");
                }

                // Source Details
                if (txtContactSourceDetails.Text != "")
                {
                    AddItem(" AND Members.SourceDetails LIKE '%" + SqlUtils.SQLSafeString(txtContactSourceDetails.Text) + "%'");
                }

                if (cboRating.Value != null && cboRating.Value.ToString() != "")
                {
                    // The rating is compared as an unquoted number.
                    AddItem(" AND Members.LeadRating = " + cboRating.Value.ToString());
                }

                // Tasks search
                if (txtTaskKeyword.Text != "")
                {
                    // From here on, the task, appointment, incident and personnel criteria are
                    // added to the member search too. Each one also sets type, which is passed
                    // with the text to frmMembers.
                    AddItem(" AND (Tasks.Subject LIKE '%" + SqlUtils.SQLSafeString(txtTaskKeyword.Text) + "%' OR Tasks.Notes LIKE '%" + SqlUtils.SQLSafeString(txtTaskKeyword.Text) + "%')");
                    type = frmMembers.SearchType.Tasks;
                }
                if (cboTaskPriority.Value != null && cboTaskPriority.Value.ToString() != "")
                {
                    AddItem(" AND Tasks.Priority = " + cboTaskPriority.Value.ToString());
                    type = frmMembers.SearchType.Tasks;
                }
                if (cboTaskStatus.Value != null && cboTaskStatus.Value.ToString() != "")
                {
                    AddItem(" AND Tasks.Status = " + cboTaskStatus.Value.ToString());
                    type = frmMembers.SearchType.Tasks;
                }
                if (dtTaskDate.IsNull == false)
                {
                    AddItem(" AND Tasks.DueDate = '" + SqlUtils.ToSQLDate(dtTaskDate.Value) + "'");
                    type = frmMembers.SearchType.Tasks;
                }
                if (chkTaskComplete.CheckState == CheckState.Checked)
                {
                    AddItem(" AND Tasks.CompletedOn IS NOT NULL");
                    type = frmMembers.SearchType.Tasks;
                }
                else if (chkTaskComplete.CheckState == CheckState.Unchecked)
                {
                    AddItem(" AND Tasks.CompletedOn IS NULL");
                    type = frmMembers.SearchType.Tasks;
                }
                if (cboTaskRole.Value != null && cboTaskRole.Value.ToString() != "")
                {
                    AddItem(" AND TaskUsers.Type = " + cboTaskRole.Value.ToString());
                    type = frmMembers.SearchType.Tasks;
                }

                // Categories
                Common.ReturnCheckedListResults(ref clbTaskCategories, ref sbQuery, "Tasks.CategoryID");

                // Assigned to
                string assignedChecked = String.Empty;
                string assignedNotChecked = String.Empty;
                // Uses the same grouping by check state as the tasks-only branch: a task must be
                // assigned to one of the checked users and to none of the unchecked ones.
                for (int iIndex = 0; iIndex < clbTaskAssignedTo.Items.Count; iIndex++)
                {
                    if (clbTaskAssignedTo.GetItemCheckState(iIndex) == CheckState.Checked)
                    {
                        StringEx.Append(ref assignedChecked, "TaskUsers.UserID = '" + ((ComboItem)clbTaskAssignedTo.Items[iIndex]).Key + "'", " OR ");
                    }
                    else if (clbTaskAssignedTo.GetItemCheckState(iIndex) == CheckState.Unchecked)
                    {
                        StringEx.Append(ref assignedNotChecked, "TaskUsers.UserID = '" + ((ComboItem)clbTaskAssignedTo.Items[iIndex]).Key + "'", " OR ");
                    }
                }
                if (assignedChecked != string.Empty)
                {
                    AddItem(" AND EXISTS(SELECT DISTINCT TaskUsers.TaskID FROM TaskUsers WHERE (" + assignedChecked + ") AND TaskUsers.TaskID = Tasks.ID)");
                }
                if (assignedNotChecked != string.Empty)
                {
                    AddItem(" AND (NOT EXISTS(SELECT DISTINCT TaskUsers.TaskID FROM TaskUsers WHERE (" + assignedNotChecked + ") AND TaskUsers.TaskID = Tasks.ID))");
                }

                // Appointments search
                if (txtAppointmentKeyword.Text != "")
                {
                    AddItem(" AND (Appointments.Subject LIKE '%" + SqlUtils.SQLSafeString(txtAppointmentKeyword.Text) + "%' OR Appointments.Notes LIKE '%" + SqlUtils.SQLSafeString(txtAppointmentKeyword.Text) + "%' OR Appointments.Location LIKE '%" + SqlUtils.SQLSafeString(txtAppointmentKeyword.Text) + "%')");
                    type = frmMembers.SearchType.Appointments;
                }
                if (dtAppointmentDate.IsNull == false)
                {
                    AddItem(" AND Appointments.Date = '" + SqlUtils.ToSQLDate(dtAppointmentDate.Date) + "'");
                    type = frmMembers.SearchType.Appointments;
                }
                if (chkAppointmentConfirmed.CheckState == CheckState.Checked)
                {
                    AddItem(" AND Appointments.Confirmed = 1");
                    type = frmMembers.SearchType.Appointments;
                }
                else if (chkAppointmentConfirmed.CheckState == CheckState.Unchecked)
                {
                    AddItem(" AND Appointments.Confirmed = 0");
                    type = frmMembers.SearchType.Appointments;
                }
                if (chkPlannedAppointments.CheckState == CheckState.Unchecked)
                {
                    AddItem(" AND Appointments.Booked = 1");
                    type = frmMembers.SearchType.Appointments;
                }

                // Categories
                Common.ReturnCheckedListResults(ref clbAppointmentCategories, ref sbQuery, "Appointments.CategoryID");

                // Incidents search
                if (txtIncidentKeyword.Text != "")
                {
                    AddItem(" AND (MemberContacts.Description LIKE '%" + SqlUtils.SQLSafeString(txtIncidentKeyword.Text) + "%' OR MemberContacts.Notes LIKE '%" + SqlUtils.SQLSafeString(txtIncidentKeyword.Text) + "%')");
                    type = frmMembers.SearchType.Incidents;
                }
                if (cboIncidentPriority.IsNull == false)
                {
                    AddItem(" AND MemberContacts.Priority = " + cboIncidentPriority.Value.ToString());
                    type = frmMembers.SearchType.Incidents;
                }
                if (cboIncidentType.IsNull == false)
                {
                    AddItem(" AND MemberContacts.ContactedBy = " + cboIncidentType.Value.ToString());
                    type = frmMembers.SearchType.Incidents;
                }
                if (dtIncidentDate.IsNull == false)
                {
                    AddItem(" AND (MemberContacts.[Date] >= '" + SqlUtils.ToSQLDate(dtIncidentDate.Value) + "' AND MemberContacts.[Date] < '" + SqlUtils.ToSQLDate(ConvertEx.ToDate(dtIncidentDate.Value).AddDays(1)) + "')");
                    type = frmMembers.SearchType.Incidents;
                }
                if (chkIncidentComplete.CheckState == CheckState.Checked)
                {
                    AddItem(" AND MemberContacts.Complete = 1");
                    type = frmMembers.SearchType.Incidents;
                }
                else if (chkIncidentComplete.CheckState == CheckState.Unchecked)
                {
                    AddItem(" AND MemberContacts.Complete = 0");
                    type = frmMembers.SearchType.Incidents;
                }

                // Categories
                Common.ReturnCheckedListResults(ref clbIncidentCategory, ref sbQuery, "MemberContacts.CategoryID");

                // Personnel Name
                if (txtStaffName.Text != "")
                {
                    // The staff name uses the same trailing-% rule as the member name, matched
                    // against MemberPersons Name and CorrespondsAs.
                    AddItem(" AND (MemberPersons.Name LIKE '" + SqlUtils.SQLSafeString(txtStaffName.Text) + (txtStaffName.Text.EndsWith("%") == true ? "'" : "%'") + " OR MemberPersons.CorrespondsAs LIKE '" + SqlUtils.SQLSafeString(txtStaffName.Text) + (txtStaffName.Text.EndsWith("%") == true ? "')" : "%')"));
                    type = frmMembers.SearchType.Personnel;
                }

                // Personnel Street
                if (txtStaffStreet.Text != "")
                {
                    // The staff address filters use the same line patterns as the member address
                    // filters, applied to MemberPersons.Address.
                    AddItem(" AND MemberPersons.Address LIKE '" + SqlUtils.SQLSafeString(txtStaffStreet.Text) + "%\r\n'");
                    type = frmMembers.SearchType.Personnel;
                }

                // Personnel City
                if (txtStaffCity.Text != "")
                {
                    AddItem(" AND MemberPersons.Address LIKE '%\r\n" + SqlUtils.SQLSafeString(txtStaffCity.Text) + ", %'");
                    type = frmMembers.SearchType.Personnel;
                }

                if (txtStaffState.Text != "")
                {
                    AddItem(" AND MemberPersons.Address LIKE '%\r\n%, " + SqlUtils.SQLSafeString(txtStaffState.Text) + "\r\n%'");
                    type = frmMembers.SearchType.Personnel;
                }

				// Personnel Country
				if(txtStaffCountry.Text != "")
				{
					AddItem(" AND MemberPersons.Address LIKE '%\r\n" + SqlUtils.SQLSafeString(txtStaffCountry.Text) + "'");
                    type = frmMembers.SearchType.Personnel;
				}

                if (txtStaffZip.Text != "")
                {
                    AddItem(" AND MemberPersons.Address LIKE '%\r\n" + SqlUtils.SQLSafeString(txtStaffZip.Text) + "\r\n%'");
                    type = frmMembers.SearchType.Personnel;
                }
                
                // Personnel Phone Number
				if(ConvertEx.ToNumbersOnly(txtStaffPhone.Text.ToString(), false) != "")
				{
					// Uses the same digit check and % trimming as the member phone filter, over
					// the personnel phone, fax, cell, pager, home and toll-free columns.
					AddItem(" AND (MemberPersons.Phone1 LIKE '%" + SqlUtils.SQLSafeString(txtStaffPhone.Text.Trim("%".ToCharArray())) 
						+ "%' OR MemberPersons.Phone2 LIKE '%" + SqlUtils.SQLSafeString(txtStaffPhone.Text.Trim("%".ToCharArray())) 
						+ "%' OR MemberPersons.Fax1 LIKE '%" + SqlUtils.SQLSafeString(txtStaffPhone.Text.Trim("%".ToCharArray())) 
						+ "%' OR MemberPersons.Fax2 LIKE '%" + SqlUtils.SQLSafeString(txtStaffPhone.Text.Trim("%".ToCharArray())) 
						+ "%' OR MemberPersons.Cell LIKE '%" + SqlUtils.SQLSafeString(txtStaffPhone.Text.Trim("%".ToCharArray())) 
						+ "%' OR MemberPersons.Pager LIKE '%" + SqlUtils.SQLSafeString(txtStaffPhone.Text.Trim("%".ToCharArray())) 
						+ "%' OR MemberPersons.HomePhone1 LIKE '%" + SqlUtils.SQLSafeString(txtStaffPhone.Text.Trim("%".ToCharArray())) 
						+ "%' OR MemberPersons.HomePhone2 LIKE '%" + SqlUtils.SQLSafeString(txtStaffPhone.Text.Trim("%".ToCharArray())) 
						+ "%' OR MemberPersons.HomeFax LIKE '%" + SqlUtils.SQLSafeString(txtStaffPhone.Text.Trim("%".ToCharArray()))  
						+ "%' OR MemberPersons.TollFree LIKE '%" + SqlUtils.SQLSafeString(txtStaffPhone.Text.Trim("%".ToCharArray()))  
						+ "%')");
                    type = frmMembers.SearchType.Personnel;
				}

                // Personnel Email
                if (txtStaffEmail.Text != "")
                {
                    // Unlike the member email, which is matched as a prefix, the staff email is
                    // matched as a substring.
                    AddItem(" AND MemberPersons.Email LIKE '%" + SqlUtils.SQLSafeString(txtStaffEmail.Text) + "%'");
                    type = frmMembers.SearchType.Personnel;
                }

                // Personnel Checkbox options
                if (chkKeyPersonnel.CheckState == CheckState.Checked)
                {
                    AddItem(" AND MemberPersons.KeyPersonnel = 1");
                    type = frmMembers.SearchType.Personnel;
                }
                else if (chkKeyPersonnel.CheckState == CheckState.Unchecked)
                {
                    AddItem(" AND MemberPersons.KeyPersonnel = 0");
                    type = frmMembers.SearchType.Personnel;
                }
                if (chkPrimaryContact.CheckState == CheckState.Checked)
                {
                    AddItem(" AND MemberPersons.PrimaryContact = 1");
                    type = frmMembers.SearchType.Personnel;
                }
                else if (chkPrimaryContact.CheckState == CheckState.Unchecked)
                {
                    AddItem(" AND MemberPersons.PrimaryContact = 0");
                    type = frmMembers.SearchType.Personnel;
                }

                // Checked requires a non-empty web password and login plus a web access type.
                // Unchecked requires all three to be empty or null, and Indeterminate adds
                // nothing.
                if (chkHasWebLogin.CheckState == CheckState.Checked)
                {
                    AddItem(" AND MemberPersons.WebPassword <> N''");
                    AddItem(" AND MemberPersons.WebLogin <> N''");
                    AddItem(" AND (NOT (MemberPersons.WebAccessTypeID IS NULL))");
                    type = frmMembers.SearchType.Personnel;
                }
                else if (chkHasWebLogin.CheckState == CheckState.Unchecked)
                {
                    AddItem(" AND MemberPersons.WebPassword = N''");
                    AddItem(" AND MemberPersons.WebLogin = N''");
                    AddItem(" AND MemberPersons.WebAccessTypeID IS NULL");
                    type = frmMembers.SearchType.Personnel;
                }

                // Personnel Web Access Type
                Common.ReturnCheckedListResults(ref clbWebAccessTypes, ref sbQuery, "MemberPersons.WebAccessTypeID");

                // Not searching on personnel only
                if (optPersonnelOnly.Checked == false && sbQuery.ToString().Contains("MemberPersons."))
                {
                    // Any condition in the text that names MemberPersons selects the personnel
                    // type, whichever control produced it.
                    type = frmMembers.SearchType.Personnel;
                }

                // Custom Data
                strCustomDataSearch = "";
                // Person attributes reuse strCustomDataSearch: it is emptied above and rebuilt
                // from AttributeSearch as ID-and-value pairs against MemberPersonCustomData.
                foreach (DataRow drCustomData in AttributeSearch.Rows)
                {
                    if (drCustomData["CustomDataID"] != DBNull.Value && drCustomData["Value"] != DBNull.Value)
                    {
                        strCustomDataSearch = AddItem(" OR (MemberPersonCustomData.CustomDataID = '" + drCustomData["CustomDataID"].ToString() + "' AND MemberPersonCustomData.[Value] = '" + SqlUtils.SQLSafeString(drCustomData["Value"].ToString()) + "')", strCustomDataSearch);
                    }
                }

                // Searching on personnel only
                if (optPersonnelOnly.Checked == true)
                {
                    // In a personnel-only search each person row is filtered on its own, so the
                    // subqueries here and below correlate on MemberPersons.ID. In the member
                    // search they join MemberPersons and correlate on Members.ID, so a member
                    // matches when any of its people does.
                    if (strCustomDataSearch != "")
                    {
                        AddItem(" AND EXISTS(SELECT MemberPersonCustomData.ID FROM MemberPersonCustomData WHERE (" + strCustomDataSearch + ") AND MemberPersonID = MemberPersons.ID)");
                    }
                }
                else
                {
                    if (strCustomDataSearch != "")
                    {
                        // In the member search a matching attribute on any of the member's people
                        // is enough, and type switches to Personnel.
                        AddItem(" AND EXISTS(SELECT MemberPersonCustomData.ID FROM MemberPersons INNER JOIN MemberPersonCustomData ON MemberPersons.ID = MemberPersonCustomData.MemberPersonID WHERE (" + strCustomDataSearch + ") AND MemberPersons.MemberID = Members.ID)");
                        type = frmMembers.SearchType.Personnel;
                    }
                }

                // Communication types
                string checkStatesChecked = String.Empty;
                string checkStatesNotChecked = String.Empty;
                // Communication types use the same grouping by check state: a person must have at
                // least one checked type and none of the unchecked ones. In the member search, the
                // NOT EXISTS covers all of a member's people, so one person with an unchecked type
                // excludes the member.
                for (int iIndex = 0; iIndex < clbCommunicationTypes.Items.Count; iIndex++)
                {
                    if (clbCommunicationTypes.GetItemCheckState(iIndex) == CheckState.Checked)
                    {
                        StringEx.Append(ref checkStatesChecked, "MemberPersonCommunications.CommunicationID = '" + ((ComboItem)clbCommunicationTypes.Items[iIndex]).Key + "'", " OR ");
                    }
                    else if (clbCommunicationTypes.GetItemCheckState(iIndex) == CheckState.Unchecked)
                    {
                        StringEx.Append(ref checkStatesNotChecked, "MemberPersonCommunications.CommunicationID = '" + ((ComboItem)clbCommunicationTypes.Items[iIndex]).Key + "'", " OR ");
                    }
                }
                // Searching on personnel only
                if (optPersonnelOnly.Checked == true)
                {
                    if (checkStatesChecked != string.Empty)
                    {
                        AddItem(" AND EXISTS(SELECT ID FROM MemberPersonCommunications WHERE (" + checkStatesChecked + ") AND MemberPersonID = MemberPersons.ID)");
                    }
                    if (checkStatesNotChecked != string.Empty)
                    {
                        AddItem(" AND (NOT EXISTS(SELECT ID FROM MemberPersonCommunications WHERE (" + checkStatesNotChecked + ") AND MemberPersonID = MemberPersons.ID))");
                    }
                }
                else
                {
                    if (checkStatesChecked != string.Empty)
                    {
                        AddItem(" AND EXISTS(SELECT MemberPersonCommunications.ID FROM MemberPersons INNER JOIN MemberPersonCommunications ON MemberPersons.ID = MemberPersonCommunications.MemberPersonID WHERE (" + checkStatesChecked + ") AND MemberPersons.MemberID = Members.ID)");
                        type = frmMembers.SearchType.Personnel;
                    }
                    if (checkStatesNotChecked != string.Empty)
                    {
                        AddItem(" AND (NOT EXISTS(SELECT MemberPersonCommunications.ID FROM MemberPersons INNER JOIN MemberPersonCommunications ON MemberPersons.ID = MemberPersonCommunications.MemberPersonID WHERE (" + checkStatesNotChecked + ") AND MemberPersons.MemberID = Members.ID))");
                        type = frmMembers.SearchType.Personnel;
                    }
                }

                // Includes roles
                checkStatesChecked = String.Empty;
                checkStatesNotChecked = String.Empty;
                for (int iIndex = 0; iIndex < clbRoles.Items.Count; iIndex++)
                {
                    if (clbRoles.GetItemCheckState(iIndex) == CheckState.Checked)
                    {
                        StringEx.Append(ref checkStatesChecked, "MemberPersonRoles.RoleID = '" + ((ComboItem)clbRoles.Items[iIndex]).Key + "'", " OR ");
                    }
                    else if (clbRoles.GetItemCheckState(iIndex) == CheckState.Unchecked)
                    {
                        StringEx.Append(ref checkStatesNotChecked, "MemberPersonRoles.RoleID = '" + ((ComboItem)clbRoles.Items[iIndex]).Key + "'", " OR ");
                    }
                }

                // Searching on personnel only
                if (optPersonnelOnly.Checked == true)
                {
                    if (checkStatesChecked != string.Empty)
                    {
                        // A checked role matches either through the person's own RoleID or through
                        // a MemberPersonRoles row. The first part is made by renaming the table in
                        // the OR list, so roles R1 and R2 give MemberPersons.RoleID = 'R1' OR
                        // MemberPersons.RoleID = 'R2'.
                        AddItem(" AND ((" + checkStatesChecked.Replace("MemberPersonRoles", "MemberPersons") + ") OR (EXISTS(SELECT ID FROM MemberPersonRoles WHERE (" + checkStatesChecked + ") AND MemberPersonID = MemberPersons.ID)))");
                    }
                    if (checkStatesNotChecked != string.Empty)
                    {
                        // For unchecked roles the replace turns each term into an inequality, so
                        // roles R1 and R2 give MemberPersons.RoleID <> 'R1' OR
                        // MemberPersons.RoleID <> 'R2'. A null RoleID is allowed explicitly, and
                        // no MemberPersonRoles row may hold any of those roles.
                        AddItem(" AND (((" + checkStatesNotChecked.Replace("MemberPersonRoles.RoleID =", "MemberPersons.RoleID <>") + ") OR (MemberPersons.RoleID IS NULL)) AND (NOT EXISTS(SELECT ID FROM MemberPersonRoles WHERE (" + checkStatesNotChecked + ") AND MemberPersonID = MemberPersons.ID)))");
                    }
                }
                else
                {
                    if (checkStatesChecked != string.Empty)
                    {
                        // The member-level forms mirror the personnel-only ones, with the role
                        // rows reached through MemberPersons joined on MemberID, and either one
                        // sets type to Personnel.
                        AddItem(" AND ((" + checkStatesChecked.Replace("MemberPersonRoles", "MemberPersons") + ") OR (EXISTS(SELECT MemberPersonRoles.ID FROM MemberPersons INNER JOIN MemberPersonRoles ON MemberPersons.ID = MemberPersonRoles.MemberPersonID WHERE (" + checkStatesChecked + ") AND MemberPersons.MemberID = Members.ID)))");
                        type = frmMembers.SearchType.Personnel;
                    }
                    if (checkStatesNotChecked != string.Empty)
                    {
                        AddItem(" AND (((" + checkStatesNotChecked.Replace("MemberPersonRoles.RoleID =", "MemberPersons.RoleID <>") + ") OR (MemberPersons.RoleID IS NULL)) AND (NOT EXISTS(SELECT MemberPersonRoles.ID FROM MemberPersons INNER JOIN MemberPersonRoles ON MemberPersons.ID = MemberPersonRoles.MemberPersonID WHERE (" + checkStatesNotChecked + ") AND MemberPersons.MemberID = Members.ID)))");
                        type = frmMembers.SearchType.Personnel;
                    }
                }

                // Products on Loan filters                
                string strProductsOnLoanFilter = string.Empty;
                // The serial number is matched as a prefix and the product as an exact ID. With
                // both filled in, both must hold; with one, only that one is used; with neither,
                // no loan filter is added.
                if (txtPOLSerial.Text.Trim() != string.Empty && cboPOLProduct.IsNull == false)
                {
                    strProductsOnLoanFilter = " SerialNumber LIKE '" + SqlUtils.SQLSafeString(txtPOLSerial.Text) + "%' AND UserProductsOnLoan.ProductID = '" + cboPOLProduct.Value + "'";
                }
                else if (txtPOLSerial.Text.Trim() != string.Empty)
                {
                    strProductsOnLoanFilter = " SerialNumber LIKE '" + SqlUtils.SQLSafeString(txtPOLSerial.Text) + "%'";
                }
                else if (cboPOLProduct.IsNull == false)
                {
                    strProductsOnLoanFilter = " UserProductsOnLoan.ProductID = '" + cboPOLProduct.Value + "'";
                }
                if (strProductsOnLoanFilter != String.Empty)
                {
                    // Searching on personnel only
                    if (optPersonnelOnly.Checked == true)
                    {
                        // Loans are reached through MemberPersonProductsOnLoan joined to
                        // UserProductsOnLoan. The personnel-only form ties them to the current
                        // person row, the other form to any person of the member.
                        AddItem(" AND EXISTS(SELECT MemberPersonProductsOnLoan.ID FROM MemberPersonProductsOnLoan INNER JOIN UserProductsOnLoan ON MemberPersonProductsOnLoan.UserProductOnLoanID = UserProductsOnLoan.ID WHERE MemberPersonProductsOnLoan.MemberPersonID = MemberPersons.ID AND (" + strProductsOnLoanFilter + "))");
                    }
                    else
                    {
                        AddItem(" AND EXISTS(SELECT MemberPersonProductsOnLoan.ID FROM MemberPersonProductsOnLoan INNER JOIN UserProductsOnLoan ON MemberPersonProductsOnLoan.UserProductOnLoanID = UserProductsOnLoan.ID INNER JOIN MemberPersons ON MemberPersonProductsOnLoan.MemberPersonID = MemberPersons.ID WHERE MemberPersons.MemberID = Members.ID AND (" + strProductsOnLoanFilter + "))");
                    }
                }

				// Other filters
				AddItem(" AND " + clsEvolution.ReturnMembersFilter(contactTypes));

                // Fix the query if needed
                if (sbQuery.ToString() == "()")
                {
                    // Before this check, the filter that clsEvolution.ReturnMembersFilter builds
                    // from the collected contact types has already been joined with AND.
                    sbQuery.Remove(0, 2);
                }

                // If searching on personnel only open the personnel form
                if (optPersonnelOnly.Checked == true)
                {
                    // Personnel-only searches list people in frmSearchResults. Every other search
                    // opens frmMembers with the type worked out above, and both windows are MDI
                    // children of this form.
                    frmSearchResults frmSearchResults = new frmSearchResults(sbQuery.ToString(), frmMembers.SearchType.Personnel);
                    frmSearchResults.MdiParent = this;
                    frmSearchResults.Show();
                }
                else
                {
                    frmMembers frm = new frmMembers(sbQuery.ToString(), type);
                    frm.MdiParent = this;
                    frm.Show();
                }
            }
            finally
            {
                // Runs on every exit from the try, whether a normal end, an early return or an
                // exception, so the button is re-enabled each time.
                Cursor = Cursors.Default;
                btnSearch.Enabled = true;
            }
        }
	}
}
