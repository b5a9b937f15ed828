/*
 * Maps permission names onto the kind of member being shown and loads each tab of the members form
 * when it is selected. The three lookup methods read the member type from the form's MemberType
 * for an unsaved record, or from the bound row otherwise. They then turn a generic item name into
 * a type-specific one and pass it to the base form or to Common. The tab handler uses these
 * lookups to enable "new" buttons, starts edit and delete buttons disabled, and refills the
 * dataset table behind the selected panel for the current ID. Its second stage, which fills
 * drop-downs and lookup maps, runs only when the handler is raised with a non-null sender.
 */
using System;
using System.Data;
using System.Data.SqlTypes;
using System.Drawing.Printing;
using System.Net.Mail;
using System.Web;
using System.Windows.Forms;
using Caltanex;
using Caltanex.SQL;
using DevComponents.DotNetBar;
using Evolution;

namespace Evolution
{
	public partial class frmMembers : Evolution.Windows.frmDefaultForm
	{
		/// <summary>
		/// Builds a type-specific permission name and asks the base form for it. A leading
		/// "Contact" (checked case-insensitively, 7 characters) is stripped, then a type prefix is
		/// added. For example, "ContactAllowAddRemovePOs" on a type 4 record becomes
		/// "CustomerAllowAddRemovePOs". Type 7 grants everything without a lookup. Any type outside
		/// 1–9 sends the stripped name, such as "AllowAddRemovePOs", with no prefix.
		/// </summary>
		protected override bool ReturnSecurityPermission(string ItemName)
		{
			int iMemberType = 0;
			// A null ID means the record is not yet saved, so the bound row cannot supply a type
			// and the form-level MemberType is used instead.
			if (Validation.Null(dataBinding.ID))
				iMemberType = MemberType;
			else
				iMemberType = ConvertEx.ToInt(dataBinding["MemberType"]);

			if (ItemName.ToUpper().StartsWith("CONTACT"))
			{
				ItemName = ItemName.Remove(0, 7);
			}
			switch (iMemberType)
			{
				case 1:
					ItemName = "Supplier" + ItemName;
					break;
				case 2:
					ItemName = "Manufacturer" + ItemName;
					break;
				case 3:
					ItemName = "Dealer" + ItemName;
					break;
				case 4:
					ItemName = "Customer" + ItemName;
					break;
				case 5:
					ItemName = "Lead" + ItemName;
					break;
				case 6:
					ItemName = "GlobalContact" + ItemName;
					break;
				case 7:
					return true;
				case 8:
					ItemName = "Enquiry" + ItemName;
					break;
				case 9:
					ItemName = "Source" + ItemName;
					break;
			}
			return base.ReturnSecurityPermission(ItemName);
		}
		/// <summary>
		/// Substitutes the member type into the middle of an options permission name rather than
		/// prefixing it. For example, "OptionsContactsMemberTypeSupportStatusesView" on a type 3
		/// record becomes "OptionsContactsDealerSupportStatusesView". It then checks the name
		/// through Common rather than the base form.
		/// </summary>
		private bool ReturnOptionsSecurityPermission(string ItemName)
		{
			int iMemberType = 0;
			if (Validation.Null(dataBinding.ID))
				iMemberType = MemberType;
			else
				iMemberType = ConvertEx.ToInt(dataBinding["MemberType"]);

			// Names without the token skip the switch entirely, so they are looked up unchanged
			// even for type 7, which only short-circuits to true when the token is present.
			if (ItemName.ToUpper().IndexOf("MEMBERTYPE") > -1)
			{
				switch (iMemberType)
				{
					case 1:
						ItemName = ItemName.Replace("MemberType", "Supplier");
						break;
					case 2:
						ItemName = ItemName.Replace("MemberType", "Manufacturer");
						break;
					case 3:
						ItemName = ItemName.Replace("MemberType", "Dealer");
						break;
					case 4:
						ItemName = ItemName.Replace("MemberType", "Customer");
						break;
					case 5:
						ItemName = ItemName.Replace("MemberType", "Lead");
						break;
					case 6:
						ItemName = ItemName.Replace("MemberType", "GlobalContact");
						break;
					case 7:
						return true;
					case 8:
						ItemName = ItemName.Replace("MemberType", "Enquiry");
						break;
					case 9:
						ItemName = ItemName.Replace("MemberType", "Source");
						break;
				}
			}
			return Common.ReturnSecurityPermission(ItemName);
		}
		/// <summary>
		/// Same name mapping as ReturnSecurityPermission, but it returns the stored setting byte.
		/// Member type 9 maps to the "Source" prefix here as well.
		/// </summary>
		private byte ReturnSecuritySetting(string ItemName)
		{
			// Type 7 yields setting 1 without a lookup, and unknown types pass the stripped name
			// through, as in the permission variant.
			int iMemberType = 0;
			if (Validation.Null(dataBinding.ID))
				iMemberType = MemberType;
			else
				iMemberType = ConvertEx.ToInt(dataBinding["MemberType"]);

			if (ItemName.ToUpper().StartsWith("CONTACT"))
			{
				ItemName = ItemName.Remove(0, 7);
			}
			switch (iMemberType)
			{
				case 1:
					ItemName = "Supplier" + ItemName;
					break;
				case 2:
					ItemName = "Manufacturer" + ItemName;
					break;
				case 3:
					ItemName = "Dealer" + ItemName;
					break;
				case 4:
					ItemName = "Customer" + ItemName;
					break;
				case 5:
					ItemName = "Lead" + ItemName;
					break;
				case 6:
					ItemName = "GlobalContact" + ItemName;
					break;
				case 7:
					return 1;
				case 8:
					ItemName = "Enquiry" + ItemName;
					break;
				case 9:
					ItemName = "Source" + ItemName;
					break;
			}
			return Common.ReturnSecuritySetting(ItemName);
		}
		/// <summary>
		/// Refreshes the selected panel. The first switch runs on every call; the second adds list
		/// and lookup loading only when sender is non-null.
		/// </summary>
		protected override void tabs_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Nothing loads while the form is hidden, while the main list has no row at index 1 or
			// above, or while no tab is selected, so every query below can rely on ID belonging to
			// a chosen record.
			if (!Visible || fgList.Row < 1 || tabs.SelectedTab == null)
				return;

			string TabName = tabs.SelectedTab.Name;
			int Index;
			switch (TabName)
			{
				case "pnlPO":
					btnPODelete.Enabled = false;
					btnPOEdit.Enabled = false;
					btnPONew.Enabled = ReturnSecurityPermission("ContactAllowAddRemovePOs");
					btnPONewShipment.Enabled = false;
					DisplayPOs();
					break;
				// Account Details
				case "pnlAccount":
					btnPaymentTermsNew.Enabled = Common.ReturnSecurityPermission("OptionsPaymentTermsView");
					btnShippingMethodNew.Enabled = Common.ReturnSecurityPermission("OptionsShippingMethodsView");
					btnFrieghtTermsNew.Enabled = Common.ReturnSecurityPermission("OptionsFreightTermsView");
					btnPriceListNew.Enabled = Common.ReturnSecurityPermission("PriceListAdd");
					btnDiscountListNew.Enabled = Common.ReturnSecurityPermission("PriceListAdd");

					btnBillingCycleDelete.Enabled = false;
					btnBillingCycleEdit.Enabled = false;
					btnBillingCycleNew.Enabled = ReturnSecurityPermission("ContactAllowAddRemoveBillingCycle");
					// The clear, parameter and fill steps used throughout empty the table before
					// loading, so rows from a previously viewed member are not merged into the new
					// one.
					dsMembers.MemberBillingCycles.Clear();
					daBillingCycles.SelectCommand.Parameters["@MemberID"].Value = ID;
					daBillingCycles.Fill(dsMembers.MemberBillingCycles);

					// The member ID is embedded as a quoted literal with single quotes doubled.
					// Rows come back ordered by Identifier, so the alphabetically first address
					// becomes the displayed default.
					using (DataTable dtShippingAddresses = Caltanex.SQL.Utils.DataTable("SELECT ID, Identifier, Address FROM MemberShippingAddresses WHERE MemberID = '" + Convert.ToString(ID).Replace("'", "''") + "' ORDER BY Identifier", con))
					{
						// Removes menu entries from the end down to index 2, keeping the first two
						// fixed items. Walking backwards keeps the remaining indices valid after
						// each RemoveAt.
						for (Index = mnuShippingAddresses.MenuItems.Count - 1; Index > 1; Index--)
						{
							mnuShippingAddresses.MenuItems.RemoveAt(Index);
						}
						if (dtShippingAddresses.Rows.Count > 0)
						{
							txtShippingAddress.Text = ConvertEx.ToString(dtShippingAddresses.Rows[0]["Address"]);
							txtSAIdentifier.Text = ConvertEx.ToString(dtShippingAddresses.Rows[0]["Identifier"]);
							txtShippingAddressEdit.Enabled = true;
							// The cast requires the ID column to hold a non-null Guid; the first
							// row's ID is kept as the address currently shown.
							CurrentShippingAddress = (Guid)dtShippingAddresses.Rows[0]["ID"];
							foreach (DataRow dr in dtShippingAddresses.Rows)
							{
								// Each address becomes a menu entry labelled with its Identifier,
								// all wired to the same click handler.
								MenuItem mnuAdd = mnuShippingAddresses.MenuItems.Add(ConvertEx.ToString(dr["Identifier"]));
								mnuAdd.Click += new System.EventHandler(mnuShippingAddress_Click);
							}
						}
						else
						{
							// With no addresses, the text fields are blanked and the edit control
							// is disabled so there is nothing to edit.
							txtShippingAddress.Text = string.Empty;
							txtSAIdentifier.Text = string.Empty;
							txtShippingAddressEdit.Enabled = false;
						}
						btnShippingAddressDelete.Enabled = ReturnSecurityPermission("ContactAllowAddRemoveShippingAddress");
						mnuShippingAddressAdd.Enabled = ReturnSecurityPermission("ContactAllowAddRemoveShippingAddress");
					}
					btnTaxExemptDelete.Enabled = false;
					btnTaxExemptEdit.Enabled = false;
					btnTaxExemptNew.Enabled = ReturnSecurityPermission("ContactAllowAddRemoveTaxExemptions");
					dsMembers.MemberTaxExemptions.Clear();
					daTaxExemptions.SelectCommand.Parameters["@MemberID"].Value = ID;
					daTaxExemptions.Fill(dsMembers.MemberTaxExemptions);
					break;
				// Accounts Receivable
				case "pnlAR":
					DisplayLedger();
					btnInvoiceNew.Enabled = ReturnSecurityPermission("ContactAllowAddInvoices");
					btnPaymentNew.Enabled = ReturnSecurityPermission("ContactAllowAddPayment");
					btnAdjustmentNew.Enabled = ReturnSecurityPermission("ContactAllowAddAdjustment");
					break;
				// Quotes
				case "pnlQuotes":
					btnQuoteEdit.Enabled = false;
					btnQuoteDelete.Enabled = false;
					btnQuoteNew.Enabled = ReturnSecurityPermission("ContactAllowAddRemoveQuotes");
					btnToOrder.Enabled = false;
					dsMembers.MemberQuotes.Clear();
					daQuotes.SelectCommand.Parameters["@MemberID"].Value = ID;
					daQuotes.Fill(dsMembers.MemberQuotes);
					break;
				// Orders
				case "pnlOrders":
					btnOrderEdit.Enabled = false;
					btnOrderDelete.Enabled = false;
					btnToInvoice.Visible = false;
					btnOrderNewShipment.Enabled = false;
					btnOrderNew.Enabled = ReturnSecurityPermission("ContactAllowAddRemoveOrders");
					DisplayOrders();
					break;
				// Accounts Payable
				case "pnlAP":
					DisplayAPLedger();
					btnAPEdit.Enabled = false;
					btnAPDelete.Enabled = false;
					btnAPNew.Enabled = ReturnSecurityPermission("ContactAPAllowAddPayment");
					btnBillNew.Enabled = ReturnSecurityPermission("ContactAPAllowAddBill");
					break;
				// Staff Details
				case "pnlPersonnel":
					// An individual has no staff list, so the break skips loading and all staff
					// button setup; the individual's own settings are filled in the second switch
					// instead.
					if (!chkIndividual.Checked)
					{
						dsMembers.MemberPersons.Clear();
						daStaff.SelectCommand.Parameters["@MemberID"].Value = ID;
						daStaff.Fill(dsMembers.MemberPersons);
					}
					else
						break;
					Cursor = Cursors.WaitCursor;
					// Redraw is suspended while the grid is cut back to one row and rebuilt by
					// DisplayPersonnel. Setting Row to -1 leaves nothing selected, matching the
					// disabled row-level buttons that follow.
					fgPersonnel.Rows.Count = 1;
					fgPersonnel.Redraw = false;
					DisplayPersonnel(null, 0);
					fgPersonnel.Row = -1;
					fgPersonnel.Redraw = true;
					Cursor = Cursors.Default;

					btnStaffDelete.Enabled = false;
					btnStaffEdit.Enabled = false;
					btnStaffNew.Enabled = ReturnSecurityPermission("ContactAllowAddRemovePersonnel");
					btnCopyPersonnel.Enabled = false;
					btnPersonnelAddAppointment.Enabled = false;
					btnPersonnelAddTask.Enabled = false;
					break;
				// Appointments
				case "pnlAppointments":
					DisplayAppointments();
					btnAppointmentsDelete.Enabled = false;
					btnAppointmentsEdit.Enabled = false;
					btnAppointmentFromPlanned.Enabled = false;
					btnPlannedFromAppointment.Enabled = false;
					btnAppointmentsNew.Enabled = ReturnSecurityPermission("ContactAllowAddRemoveAppointments");
					btnPlannedNew.Enabled = ReturnSecurityPermission("ContactAllowAddRemoveAppointments");
					break;
				// Support
				case "pnlSupport":
					DisplayIncidents();
					btnSupportDelete.Enabled = false;
					btnSupportEdit.Enabled = false;
					btnSupportNew.Enabled = ReturnSecurityPermission("ContactAllowAddIncidents");
					// This name carries the MemberType token, so it goes through the options
					// variant and becomes, for example, "OptionsContactsLeadSupportStatusesView"
					// for a type 5 record.
					btnSupportStatusNew.Enabled = ReturnOptionsSecurityPermission("OptionsContactsMemberTypeSupportStatusesView");
					break;
				// Documents
				case "pnlDocuments":
					// Documents only receives the current ID here; no table is cleared or filled
					// for this panel.
					Documents.ItemID = ID;
					break;
				// Tasks
				case "pnlTasks":
					btnTasksDelete.Enabled = false;
					btnTasksEdit.Enabled = false;
					btnTasksNew.Enabled = ReturnSecurityPermission("ContactAllowAddRemoveTasks");
					dsMembers.Tasks.Clear();
					daMemberTasks.SelectCommand.Parameters["@MemberID"].Value = ID;
					daMemberTasks.Fill(dsMembers.Tasks);
					break;
				// Projects
				case "pnlProjects":
					btnProjectsDelete.Enabled = false;
					btnProjectsEdit.Enabled = false;
					btnProjectsNew.Enabled = ReturnSecurityPermission("ContactAllowAddRemoveProjects");
					dsMembers.Projects.Clear();
					daMemberProjects.SelectCommand.Parameters["@MemberID"].Value = ID;
					daMemberProjects.Fill(dsMembers.Projects);
					break;
				// Email
				case "pnlEmail":
					DisplayEmail();
					break;
				// RFQs
				case "pnlRFQs":
					btnRFQEdit.Enabled = false;
					btnRFQDelete.Enabled = false;
					btnRFQNew.Enabled = ReturnSecurityPermission("ContactAllowAddRemoveRFQs");
					btnNewQuote.Enabled = false;
					dsMembers.MemberRFQs.Clear();
					daRFQs.SelectCommand.Parameters["@MemberID"].Value = ID;
					// A failing RFQ fill is written to the console instead of being raised.
					// Because the table was cleared first, the grid then shows no rows, or
					// whatever was loaded before the failure.
					try
					{
						daRFQs.Fill(dsMembers.MemberRFQs);
					}
					catch (Exception ex)
					{
						Console.WriteLine(ex.Message);
					}
					break;
				// Work Orders
				case "pnlWorkOrders":
					btnWorkOrderNew.Enabled = ReturnSecurityPermission("ContactAllowAddRemoveWorkOrders");
					btnWorkOrderEdit.Enabled = false;
					btnWorkOrderDelete.Enabled = false;
					dsMembers.MemberWorkOrders.Clear();
					daWorkOrders.SelectCommand.Parameters["@MemberID"].Value = ID;
					daWorkOrders.Fill(dsMembers.MemberWorkOrders);
					break;
				// Notes
				case "pnlNotes":
					dsMembers.MemberNotes.Clear();
					daMemberNotes.SelectCommand.Parameters["@MemberID"].Value = ID;
					daMemberNotes.Fill(dsMembers.MemberNotes);
					fgNotes.AutoSizeRows();
					// The modifier's name comes from ModifiedByID when set, falls back to the
					// ModifiedBy field, and is otherwise blanked. Either value is passed as a
					// string key to a Users FullName lookup.
					if (dataBinding.GetField("ModifiedByID") != DBNull.Value)
						lblModifiedBy.Text = ConvertEx.ToString(SQLUtils.Value("Users", "FullName", dataBinding.GetField("ModifiedByID").ToString()));
					else if (dataBinding.GetField("ModifiedBy") != DBNull.Value)
						lblModifiedBy.Text = ConvertEx.ToString(SQLUtils.Value("Users", "FullName", dataBinding.GetField("ModifiedBy").ToString()));
					else
						lblModifiedBy.Text = string.Empty;
					lblModified.Text = ConvertEx.ToDate(dataBinding.GetField("Modified")).ToString("MMM/dd/yyyy hh:mm tt");
					break;
				// Products Owned
				case "pnlProductsOwned":
					btnProductsOwnedEdit.Enabled = false;
					btnProductsOwnedDelete.Enabled = false;
					btnProductsOwnedWorkOrder.Enabled = false;
					btnProductsOwnedIncident.Enabled = false;
					btnProductsOwnedNew.Enabled = ReturnSecurityPermission("ContactAllowAddRemoveProductLines");
					dsMembers.MemberProducts.Clear();
					daProductsOwned.SelectCommand.Parameters["@MemberID"].Value = ID;
					daProductsOwned.Fill(dsMembers.MemberProducts);
					break;
				// Company Details
				case "pnlCompany":
					btnOfficeTypeNew.Enabled = Common.ReturnSecurityPermission("OptionsContactsOfficeTypesView");
					btnIndustryNew.Enabled = Common.ReturnSecurityPermission("OptionsContactsIndustriesView");
					break;
				// Lead
				case "pnlLead":
					btnEnquiryMethodNew.Enabled = Common.ReturnSecurityPermission("OptionsContactsLeadMethodsView");
					btnSourceNew.Enabled = Common.ReturnSecurityPermission("OptionsContactsLeadSourceView");
					btnProbabilityNew.Enabled = Common.ReturnSecurityPermission("OptionsContactsLeadProbabilityView");
					break;
			}
			// A null sender marks a direct call, which refreshes only the first switch's panel
			// state and skips the heavier list and map loading below.
			if (sender != null)
			{
				switch (tabs.SelectedTab.Name)
				{
					case "pnlPersonnel":
						if (chkIndividual.Checked)
						{
							Common.FillDropDownList(ref cboWebAccessTypes, "WebAccessTypes", "ID", "Name");
							// isFilling stays true only while the communications list is filled
							// and its checks are set for the person identified by dbPersonal.ID.
							isFilling = true;
							// Only communications whose Location equals the member's type number
							// are offered, so the available list differs between, for example, a
							// type 4 and a type 5 record.
							Common.FillCheckedListBox(ref clbCommunications, "SELECT Communications.ID, Communications.Name FROM Communications INNER JOIN CommunicationLocations ON Communications.ID = CommunicationLocations.CommunicationID WHERE Location = " + ConvertEx.ToInt(dataBinding["MemberType"]), "ID", "Name");
							Common.SetCheckedListBox(ref clbCommunications, "MemberPersonCommunications", "CommunicationID", "MemberPersonID", dbPersonal.ID);
							isFilling = false;
						}
						break;
					case "pnlCompany":
						Common.FillDropDownList(ref cboOfficeType, "AddressType", "ID", "Type");
						Common.FillDropDownList(ref cboIndustry, "Industries", "ID", "Name");
						btnTaxNumbersDelete.Enabled = false;
						// The tax name map is scoped to the record's own company division. When
						// the record has none, the signed-in user's division is used instead.
						if (dataBinding.GetField("CompanyDivisionID") == DBNull.Value)
							fgTaxNumbers.Cols["CompanyDivisionTaxID"].DataMap = new DataTableDictionary("SELECT ID, Name FROM CompanyDivisionTaxes WHERE CompanyDivisionID = '" + Convert.ToString(User.CompanyDivisionID).Replace("'", "''") + "'", "ID", "Name", con);
						else
							fgTaxNumbers.Cols["CompanyDivisionTaxID"].DataMap = new DataTableDictionary("SELECT ID, Name FROM CompanyDivisionTaxes WHERE CompanyDivisionID = '" + Convert.ToString(dataBinding.GetField("CompanyDivisionID")).Replace("'", "''") + "'", "ID", "Name", con);
						dsMembers.MemberTaxNumbers.Clear();
						daTaxNumbers.SelectCommand.Parameters["@MemberID"].Value = ID;
						daTaxNumbers.Fill(dsMembers.MemberTaxNumbers);
						break;
					case "pnlLead":
						btnProductNew.Enabled = ReturnSecurityPermission("ContactAllowAddRemoveProducts");
						btnProductEdit.Enabled = false;
						btnProductDelete.Enabled = false;
						Common.FillDropDownList(ref cboLeadSource, "Sources", "ID", "Name");
						Common.FillDropDownList(ref cboEnquiryMethod, "EnquiryMethods", "ID", "Name");
						dsMembers.MemberProductsInterested.Clear();
						daProductsInterested.SelectCommand.Parameters["@MemberID"].Value = ID;
						daProductsInterested.Fill(dsMembers.MemberProductsInterested);
						break;
					case "pnlAccount":
						Common.FillDropDownList(ref cboShippingMethod, "ShippingMethods", "ID", "Name");
						Common.FillDropDownList(ref cboPaymentTerms, "PaymentTerms", "ID", "Name");
						Common.FillDropDownList(ref cboFrieghtTerms, "FreightTerms", "ID", "Name");
						Common.FillDropDownList(ref cboPriceList, "PriceLists", "ID", "Name");
						// The discount list takes its items from the price-list combo, so it must
						// come after that combo is filled.
						cboDiscountList.Items = cboPriceList.Items;
						btnAssignedStaffDelete.Enabled = false;
						// Each DataMap turns stored IDs in a grid column into display names. It is
						// rebuilt on every visit from the live tables.
						fgAssignedStaff.Cols["UserID"].DataMap = new DataTableDictionary("SELECT ID, Fullname FROM Users ORDER BY Fullname", "ID", "FullName", con);
						dsMembers.MemberAssignedStaff.Clear();
						daAssignedStaff.SelectCommand.Parameters["@MemberID"].Value = ID;
						daAssignedStaff.Fill(dsMembers.MemberAssignedStaff);
						fgCreditCards.Cols["CardTypeID"].DataMap = new DataTableDictionary("SELECT ID, Name FROM CreditCardTypes ORDER BY Name", "ID", "Name", con);
						btnCreditCardNew.Enabled = ReturnSecurityPermission("ContactAllowNewCreditCards");
						btnCreditCardDelete.Enabled = false;
						dsMembers.MemberCreditCards.Clear();
						daCreditCards.SelectCommand.Parameters["@MemberID"].Value = ID;
						daCreditCards.Fill(dsMembers.MemberCreditCards);
						break;
					// Custom Fields
					case "pnlCustom":
						dsMembers.CustomData.Clear();
						dsMembers.CustomDataValues.Clear();
						// Custom field definitions are selected by CategoryMemberType, and the
						// enum values are loaded unfiltered. The member's own values are filled
						// last, before pbCustom builds its properties from all three tables.
						daCustomDataItems.SelectCommand.Parameters["@CustomDataType"].Value = CategoryMemberType;
						daCustomDataItems.Fill(dsMembers.CustomData);
						daCustomDataEnums.Fill(dsMembers.CustomDataValues);
						dsMembers.MemberCustomData.Clear();
						daCustomData.SelectCommand.Parameters["@MemberID"].Value = ID;
						daCustomData.Fill(dsMembers.MemberCustomData);
						pbCustom.FillProperties();

						break;
					case "pnlProductLines":
						btnCompetitorsDelete.Enabled = false;
						btnCompetitorsNew.Enabled = ReturnSecurityPermission("ContactAllowAddRemoveProductLines");
						dsMembers.MemberCompetitors.Clear();
						daCompetitors.SelectCommand.Parameters["@MemberID"].Value = ID;
						daCompetitors.Fill(dsMembers.MemberCompetitors);
						// Competitor choices are members whose type is below 3, which includes
						// Supplier (1) and Manufacturer (2) in the mapping above.
						fgCompetitors.Cols["CompetitorID"].DataMap = new DataTableDictionary("SELECT ID, Name FROM Members WHERE MemberType < 3 ORDER BY Name", "ID", "Name", con);
						break;
					case "pnlSales":
						DisplaySalesData();
						break;
				}
			}
		}
	}
}
