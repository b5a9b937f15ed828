/*
 * Event handlers for the members form: buttons that open lookup editors and then reload their
 * drop-down lists, handlers that carry an edited company address, phone or web address over to its
 * attached personnel, status changes that may deactivate or reactivate those personnel, and
 * copy-to-clipboard helpers. Quotes, billing schedules, orders and AP payments are created or
 * edited in separate MDI child windows, and selected grid rows are deleted through
 * Common.DeleteRows. The sort menu items share the strOrder string and re-run btnSearch_Click
 * after each toggle. Many handlers read dataBinding for the current record and return early when
 * no saved record is selected.
 */
namespace Evolution {
	using System;
	using System.Collections;
	using System.Data;
	using System.Drawing;
	using System.Drawing.Printing;
	using System.Windows.Forms;
	using System.Diagnostics;
	using System.Data.SqlClient;
	using System.Data.OleDb;
	using DevExpress.XtraEditors;
	using DevExpress.XtraPrinting;
	using Evolution.Windows;
	using Microsoft.Office.Interop.Outlook;
	using Caltanex;
	using Caltanex.SQL;
	using Caltanex.Forms;

	#region " Evolution Custom Namespace Imports "
	#endregion

	public partial class frmMembers : frmDefaultForm {

		#region " Additional Buttons And Event Handlers "

		/// <summary>
		/// Opens the category editor at the options path for the current contact type, then refills
		/// cboCategory. For types without an explicit case, the path is built from the enum name
		/// plus "s", so a type named X opens "Contacts\\Xs\\Categories".
		/// </summary>
		private void btnCategoryNew_Click(object sender, System.EventArgs e) {
			frmOptions screen = null;
			switch (CategoryMemberType) {
				case ((int)ContactTypes.MyContacts):
					screen = new frmOptions("Contacts\\Global/Personal Contacts\\Categories");
					break;
				case ((int)ContactTypes.Enquiries):
					screen = new frmOptions("Contacts\\Enquiries\\Categories");
					break;
				case ((int)ContactTypes.SourceLists):
					screen = new frmOptions("Contacts\\Source Lists\\Categories");
					break;
				default:
					screen = new frmOptions("Contacts\\" + ((ContactTypes)CategoryMemberType) + "s\\Categories");
					break;
			}

			// ShowDialog blocks until the editor closes, so the reload below picks up any
			// categories added or renamed there.
			screen.ShowDialog(this);
			
			// When CategoryMemberType is 9, the list is filtered on CategoryType 30. Every other
			// type filters on its own value.
			if (this.CategoryMemberType == 9) 
				Common.FillDropDownList(ref cboCategory, "Categories", "ID", "Name", "CategoryType = 30");
			else
				Common.FillDropDownList(ref cboCategory, "Categories", "ID", "Name", "CategoryType = " + CategoryMemberType);
		}

		/// <summary>
		/// Same pattern as the other New buttons: edit the lookup table modally, then refill the
		/// combo so new entries can be chosen at once.
		/// </summary>
		private void btnTerritoryNew_Click(object sender, System.EventArgs e) {
			frmOptions screen = new frmOptions("Employees\\Territories");

			screen.ShowDialog(this);
			
			Common.FillDropDownList(ref cboTerritory, "Territories", "ID", "Name");
		}

		private void btnEnquiryMethodNew_Click(object sender, System.EventArgs e) {
			frmOptions screen = new frmOptions("Contacts\\Leads\\Enquiry Methods");

			screen.ShowDialog(this);
			
			Common.FillDropDownList(ref cboEnquiryMethod, "EnquiryMethods", "ID", "Name");
		}

		#endregion 

		/// <summary>
		/// Carries an edited company address over to personnel rows of this member whose Address
		/// still equals the original value.
		/// </summary>
		private void txtAddress_Validated(object sender, System.EventArgs e) {

			// Skips the update when no record is loaded, the list is empty, or the row is new,
			// because a new row has no saved personnel to update.
			if (Validation.Null(dataBinding.ID) || fgList.Rows.Count < 1 || (dataBinding.RowState == DataRowState.Added)) {
				return;
			}

			// Any failure in the lookup or update is swallowed, so validation never stops focus
			// from leaving the field.
			try {
				// DataRowVersion.Original is the value as last loaded or saved, not the text being
				// typed.
				string oldaddress = ConvertEx.ToString(dataBinding.GetField("Address", DataRowVersion.Original));

				if (oldaddress != txtAddress.Text.ToString()) {
					if (ConvertEx.ToInt(SQLUtils.Value("SELECT COUNT(*) FROM MemberPersons WHERE MemberID = '" + this.ID + "' AND Address = '" + SQLUtils.SQLSafeString(oldaddress) + "'")) > 0) {
						// With chkIndividual checked the update runs without asking. Otherwise the
						// user must answer Yes.
						if (chkIndividual.Checked || MessageBox.Show(this, "Would you like to update all personnel attached to this contact that have the previous address?", "Update Confirmation", MessageBoxButtons.YesNo) == DialogResult.Yes) {
							// Modified is written as a UTC ISO-style timestamp with the invariant
							// culture, so the stored text does not depend on the machine's
							// regional settings.
							Caltanex.SQL.Utils.ExecuteCmd("UPDATE MemberPersons SET Address = '" + SQLUtils.SQLSafeString(txtAddress.Text) + "', Modified = '" + DateTime.UtcNow.ToString("yyyy-MM-dd'T'HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) + "', ModifiedByID = '" + User.UserID + "' WHERE MemberID = '" + this.ID + "' AND Address = '" + SQLUtils.SQLSafeString(oldaddress) + "'", con);
						}
					}
				}
			}
			catch {}
		}

		/// <summary>
		/// Shared by several phone text boxes. GetDataField maps the sender to its bound column,
		/// and that column name is used in the SQL. There is no try/catch, so a failing query
		/// reaches the caller.
		/// </summary>
		private void txtPhone_Validated(object sender, System.EventArgs e) {
			if (fgList.Row < 1 || dataBinding.ID == null || dataBinding.RowState == DataRowState.Added) {
				return;
			}

			string phoneField = dataBinding.GetDataField((TextBoxEx)sender);
			string oldPhone = ConvertEx.ToString(dataBinding.GetField(phoneField, DataRowVersion.Original));

			if (oldPhone != ((TextBoxEx)sender).Text) {
				// Matching ignores formatting: the stored value has '+', '(', ')', spaces and '-'
				// removed, so "+1 (555) 123-4567" is compared as "15551234567" against the
				// digits-only form of the old number.
				if ((int)SQLUtils.Value("SELECT COUNT(*) AS Total FROM MemberPersons WHERE (REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(" + phoneField + ", '+', ''), '(', ''), ')', ''), ' ', ''), '-', '') = '" + SQLUtils.SQLSafeString(ConvertEx.ToNumbersOnly(oldPhone,false)) + "') AND MemberID = '" + this.ID + "'") > 0) {
					if (chkIndividual.Checked || MessageBox.Show(this, "Would you like to update all personnel attached to this contact that have the previous phone number?", "Update Confirmation", MessageBoxButtons.YesNo) == DialogResult.Yes) {
						// The new number is stored exactly as typed, with its formatting, while
						// the WHERE clause uses the same normalized match as the count above.
						Caltanex.SQL.Utils.ExecuteCmd("UPDATE MemberPersons SET " + phoneField + " = '" + SQLUtils.SQLSafeString(((TextBoxEx)sender).Text) + "', Modified = '" + DateTime.UtcNow.ToString("yyyy-MM-dd'T'HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) + "', ModifiedByID = '" + User.UserID + "' WHERE (REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(" + phoneField + ", '+', ''), '(', ''), ')', ''), ' ', ''), '-', '') = '" + SQLUtils.SQLSafeString(ConvertEx.ToNumbersOnly(oldPhone,false)) + "') AND MemberID = '" + this.ID + "'", con);
					}	
				}
			}
		}

		/// <summary>
		/// base.Changed is passed by ref, so the address editor can set the form's changed flag
		/// directly.
		/// </summary>
		private void btnSecondaryAddress_Click(object sender, System.EventArgs e) {
			txtSecondaryAddress.Text = frmAddress.EditAddress(ref base.Changed, txtSecondaryAddress.Text);
		}

		/// <summary>
		/// Opens the tools menu at the mouse position, relative to the mail-merge button.
		/// </summary>
		private void btnMailMerge_MouseUp(object sender, MouseEventArgs e) {
			mnuTools.Show((Control)btnMailMerge, new Point(e.X, e.Y));
		}

		/// <summary>
		/// Builds a CRLF-separated text block of the company details. Phone, toll-free and fax
		/// lines are added only when they contain digits, so a mask with no digits is left out.
		/// </summary>
		private void btnCopyContact_Click(object sender, System.EventArgs e) {
			string text = txtName.Text + "\r\n";
			text = text + txtAddress.Text + "\r\n";
			if ((ConvertEx.ToNumbersOnly(txtTollFree.Text,false) != string.Empty)) {
				text = text + "Toll Free: " + txtTollFree.Text + "\r\n";
			}
			if ((ConvertEx.ToNumbersOnly(txtPhone1.Text,false) != string.Empty)) {
				text = text + "Phone: " + txtPhone1.Text + "\r\n";
			}
			if ((ConvertEx.ToNumbersOnly(txtFax1.Text,false) != string.Empty)) {
				text = text + "Fax: " + txtFax1.Text + "\r\n";
			}
			if ((txtEmailAddress.Text != string.Empty)) {
				text = text + "Email: " + txtEmailAddress.Text + "\r\n";
			}
			if ((txtWWW.Text != string.Empty)) {
				// Website is the last line and gets no trailing line break.
				text = (text + "Website: " + txtWWW.Text);
			}
			// Passing true keeps the text on the clipboard after the application exits.
			Clipboard.SetDataObject(text, true);
		}

		/// <summary>
		/// Copies the personnel row selected in fgPersonnel, re-read from the database rather than
		/// the grid. When no row matches, the clipboard is left unchanged.
		/// </summary>
		private void btnCopyPersonnel_Click(object sender, System.EventArgs e) {
			string text = string.Empty;
			using (DataTable data = Caltanex.SQL.Utils.DataTable(("SELECT * FROM MemberPersons WHERE ID = '" + Common.FGID(ref fgPersonnel) + "'"), con)) {
				if (data.Rows.Count > 0) {
					DataRow row = data.Rows[0];
					text = (text + row["Name"].ToString() + "\r\n");
					if (!Validation.Empty(row["JobTitle"])) {
						text = (text + row["JobTitle"].ToString());
					}
					if (!Validation.Empty(row["Department"])) {
						text = (text + row["Department"].ToString());
					}
					// The company name comes from the form's txtName, not from the personnel row.
					text = (text + txtName.Text + "\r\n");
					text = (text + row["Address"].ToString() + "\r\n");
					if ((ConvertEx.ToNumbersOnly(row["TollFree"].ToString(),false) != string.Empty)) {
						text = (text + "Toll Free: " + row["TollFree"].ToString() + "\r\n");
					}
					if ((ConvertEx.ToNumbersOnly(row["Phone1"].ToString(),false) != string.Empty)) {
						text = (text + "Phone: " + row["Phone1"].ToString() + "\r\n");
					}
					if ((ConvertEx.ToNumbersOnly(row["Fax1"].ToString(),false) != string.Empty)) {
						text = (text + "Fax: " + row["Fax1"].ToString() + "\r\n");
					}
					if ((row["Email"].ToString() != string.Empty)) {
						text = (text + "Email: " + row["Email"].ToString() + "\r\n");
					}
					if ((row["SiteURL"].ToString() != string.Empty)) {
						text = (text + "Website: " + row["SiteURL"].ToString());
					}
					Clipboard.SetDataObject(text, true);					
				}				
			}
		}

		/// <summary>
		/// Keeps the list grid's Status column in step with the combo, then handles a real status
		/// change on a saved record.
		/// </summary>
		private void cboStatus_Validated(object sender, System.EventArgs e) {
			if (fgList.Row < 1 || dataBinding.ID == null) return;
			string oldValue = string.Empty;
			string newValue = string.Empty;
			// Errors while writing to the grid or dataset are ignored so the status logic below
			// still runs.
			try {
				if (cboStatus.IsNull) {
					this.dsMembers.MemberResults[fgList.Rows[fgList.Row].DataIndex]["Status"]= DBNull.Value;
					fgList[fgList.Row, "Status"] = DBNull.Value;
				}
				else {
					// The grid shows the status ShortName, looked up from ContactStatuses by the
					// selected ID.
					this.dsMembers.MemberResults[fgList.Rows[fgList.Row].DataIndex]["Status"]= SQLUtils.Value("ContactStatuses","ShortName",cboStatus.Value);
				}
			}
			catch {}
			// New rows have no original status, so the change-note and activation logic applies
			// only to saved records.
			if (dataBinding.RowState != DataRowState.Added) {
				Guid oldStatus;
				if (!Validation.Null(dataBinding.GetField("ContactStatus", DataRowVersion.Original))) {
					oldStatus = (Guid)dataBinding.GetField("ContactStatus", DataRowVersion.Original);
				}
				else {
					oldStatus = Guid.Empty;
				}

				// Runs only when the record validates and the old status was empty or is flagged
				// PromptChangeReason. Otherwise changes are accepted silently.
				if (ValidateRecord(tabs.SelectedTab) && ((oldStatus == Guid.Empty || SQLUtils.BoolValue("ContactStatuses","PromptChangeReason",oldStatus)))) {

					if (!cboStatus.IsNull && ((Guid)cboStatus.Value != oldStatus)) {
						newValue = ConvertEx.ToString(SQLUtils.Value("ContactStatuses","Name",cboStatus.Value));
						oldValue = ConvertEx.ToString(SQLUtils.Value("ContactStatuses","Name",oldStatus));
					
						// The note dialog is modal, so activation and deactivation happen after
						// the user has recorded the reason.
						frmAddStatusChangeNote screen = new frmAddStatusChangeNote(this.ID, oldValue, newValue);
						screen.ShowDialog(this);

						// if ShouldInactivate is true then update that contact
						if (ConvertEx.ToBool(SQLUtils.Value("ContactStatuses","ShouldInactivate",cboStatus.Value))) {
							dataBinding.SetField("InactivationDate", DateTime.Today);
							// Deactivation applies to every person under this member and also
							// clears their web login, password and access type.
							Caltanex.SQL.Utils.ExecuteCmd("UPDATE MemberPersons SET Active = 0, WebLogin = '', WebPassword = '', WebAccessTypeID = NULL, Modified = '" + DateTime.UtcNow.ToString("yyyy-MM-dd'T'HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) + "', ModifiedByID = '" + User.UserID + "' WHERE MemberID = '" + this.ID + "'",con);
						}
						else if (ConvertEx.ToBool(SQLUtils.Value("ContactStatuses","ShouldActivate",cboStatus.Value)) && (!Validation.Null(dataBinding["InactivationDate"]))) {
							// Reactivation runs only when the record currently has an
							// InactivationDate. Clearing it marks the contact active again.
							dataBinding["InactivationDate"] = System.DBNull.Value;
							Caltanex.SQL.Utils.ExecuteCmd("UPDATE MemberPersons SET Active = 1, Modified = '" + DateTime.UtcNow.ToString("yyyy-MM-dd'T'HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) + "', ModifiedByID = '" + User.UserID + "' WHERE MemberID = '" + this.ID + "'",con);
						}
						// Marks the form dirty and re-validates, because InactivationDate may have
						// changed above.
						base.Changed = true;
						ValidateRecord(tabs.SelectedTab);
					}
				}
			}
		}

		/// <summary>
		/// The URL is started through Process, which hands it to the shell's default handler,
		/// normally the browser.
		/// </summary>
		private void btnWWW_Click(object sender, System.EventArgs e) {
			if (txtWWW.Text != "") {
				Process openSite = new Process();
				openSite.StartInfo.FileName = txtWWW.Text.ToString();
				openSite.Start();
			}
		}

		/// <summary>
		/// Users without an email account get a warning and no compose window.
		/// </summary>
		private void btnEmail_Click(object sender, System.EventArgs e) {
			if( !User.canEmail) {
				MessageBox.Show(this, "You must have an email account set up to perform this action.\nPlease set up an email account on the Employees window or contact an Administrator for assistance.", "Warning: No Email Account");
				return;
			}

			if (txtEmailAddress.Text != "") {
				// The compose window opens non-modally as a sibling MDI child of this form.
				frmEmailNew screen = new frmEmailNew(txtEmailAddress.Text.ToString(), null, null);
				screen.MdiParent = this.MdiParent;
				screen.Show(); 
			}
		}

		/// <summary>
		/// Refills cboOfficeType from the AddressType table, showing its Type column.
		/// </summary>
		private void btnOfficeTypeNew_Click(object sender, System.EventArgs e) {
			frmOptions screen = new frmOptions("Contacts\\Office Types");

			screen.ShowDialog(this);
			
			Common.FillDropDownList(ref cboOfficeType, "AddressType", "ID", "Type");
		}

		private void btnShippingMethodNew_Click(object sender, System.EventArgs e) {
			frmOptions screen = new frmOptions("Accounting\\Shipping Methods");

			screen.ShowDialog(this);
			
			Common.FillDropDownList(ref cboShippingMethod, "ShippingMethods", "ID", "Name");
		}

		private void btnIndustryNew_Click(object sender, System.EventArgs e) {
			frmOptions screen = new frmOptions("Contacts\\Industries");

			screen.ShowDialog(this);
			
			Common.FillDropDownList(ref cboIndustry, "Industries", "ID", "Name");
		}

		private void btnPaymentTermsNew_Click(object sender, System.EventArgs e) {
			frmOptions screen = new frmOptions("Accounting\\Payment Terms");

			screen.ShowDialog(this);
			
			Common.FillDropDownList(ref cboPaymentTerms, "PaymentTerms", "ID", "Name");
		}

		private void btnFrieghtTermsNew_Click(object sender, System.EventArgs e) {
			frmOptions screen = new frmOptions("Accounting\\Freight Terms");

			screen.ShowDialog(this);
			
			Common.FillDropDownList(ref cboFrieghtTerms, "FreightTerms", "ID", "Name");
		}

		/// <summary>
		/// Carries an edited web address over to personnel whose SiteURL equals the original value,
		/// as the address and phone handlers do.
		/// </summary>
		private void txtWWW_Validated(object sender, System.EventArgs e) {
			if (dataBinding.RowState == DataRowState.Added) {
				return;
			}

			// The stored SiteURL is read from the database. When it is null, nothing is carried
			// over and the changed flag is not set.
			object site = SQLUtils.Value("Members","SiteURL",this.ID);
			if ((site == null) || (site == System.DBNull.Value)) {
				return;
			}

			string oldWWW = ConvertEx.ToString(dataBinding.GetField("SiteURL", DataRowVersion.Original));

			if (oldWWW != txtWWW.Text.ToString()) {
				if ((int)SQLUtils.Value("SELECT COUNT(*) FROM MemberPersons WHERE MemberID = '" + this.ID + "' AND SiteURL = '" + SQLUtils.SQLSafeString(oldWWW) + "'") > 0) {
					if (chkIndividual.Checked || MessageBox.Show(this, "Would you like to update all personnel attached to this contact that have the previous web address?", "Update Confirmation", MessageBoxButtons.YesNo) == DialogResult.Yes) {
						Caltanex.SQL.Utils.ExecuteCmd("UPDATE MemberPersons SET SiteURL = '" + SQLUtils.SQLSafeString(txtWWW.Text) + "', Modified = '" + DateTime.UtcNow.ToString("yyyy-MM-dd'T'HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) + "', ModifiedByID = '" + User.UserID + "' WHERE MemberID = '" + this.ID + "' AND SiteURL = '" + SQLUtils.SQLSafeString(oldWWW) + "'", con);
					}
				}
			}

			// Reached whenever the stored URL is present, even if the text did not change.
			base.Changed = true;
		}

		#region " Quotes "

		/// <summary>
		/// Checks every selected quote before deleting any. One quote dated on or after the local
		/// date, without the ContactAllowQuoteRemoveIfPosted permission, cancels the whole
		/// deletion.
		/// </summary>
		private void btnQuoteDelete_Click(object sender, System.EventArgs e) {
			foreach (C1.Win.C1FlexGrid.Row row in fgQuotes.Rows.Selected) {
				if ((ConvertEx.ToDate(fgQuotes[row.Index, "Date"]).Date >= SQLUtils.LocalDate.Date) && (!this.ReturnSecurityPermission("ContactAllowQuoteRemoveIfPosted"))) {
					MessageBox.Show(this, "One or more Quotes that you have selected to delete have already been posted.\r\nYou do not have permission to delete posted transactions. Please see your sys admin if you believe that this message is in error.");
					return;
				}
			}

			// Users with ConfirmDeletions off delete without a prompt. Otherwise only a Yes answer
			// proceeds.
			if ((User.ConfirmDeletions && MessageBox.Show(this, "Are you sure you wish to delete these quote(s)?", "Delete Confirmation", MessageBoxButtons.YesNo)== DialogResult.Yes) || (!User.ConfirmDeletions)) {
				Common.DeleteRows(ref fgQuotes, "MemberQuotes");
			}
		}

		/// <summary>
		/// An optional provider may supply its own quote editor. When it is null or returns null,
		/// the built-in frmAddQuote is used.
		/// </summary>
		private void btnQuoteEdit_Click(object sender, System.EventArgs e) {
			Form child;
			if (provider != null) {
				child = provider.QuoteEdit(Common.FGID(ref fgQuotes));
				if (child != null) {
					child.MdiParent = this.MdiParent;
					child.Show();
					return;
				}
			}

			frmAddQuote screen = new frmAddQuote(Common.FGID(ref fgQuotes));
			screen.MdiParent = this.MdiParent;
			screen.Show(); 
		}

		private void btnQuoteNew_Click(object sender, System.EventArgs e) {
			Form child;
			if (provider != null) {
				child = provider.QuoteNew(this.ID);
				if (child != null) {
					child.MdiParent = this.MdiParent;
					child.Show();
					return;
				}
			}

			// The (ID, true) constructor creates a new quote for this member. The single-ID form
			// edits an existing quote.
			frmAddQuote screen = new frmAddQuote(ID, true);
			screen.MdiParent = this.MdiParent;
			screen.Show(); 
		}

		#endregion

		#region " Billing Schedule "
		/// <summary>
		/// The (ID, true) constructor opens a new schedule for this member. Edit passes the
		/// selected grid row's ID alone.
		/// </summary>
		private void btnBillingCycleNew_Click(object sender, System.EventArgs e) {
			frmAddBillingCycle screen = new frmAddBillingCycle(this.ID, true);
			screen.MdiParent = this.MdiParent;
			screen.Show(); 
		}

		private void btnBillingCycleDelete_Click(object sender, System.EventArgs e) {
			if ((User.ConfirmDeletions && MessageBox.Show(this, "Are you sure you wish to delete these billing schedule(s)?", "Delete Confirmation", MessageBoxButtons.YesNo)== DialogResult.Yes) || (!User.ConfirmDeletions)) {
				Common.DeleteRows(ref fgBillingSchedules, "MemberBillingCycles");
			}
		}

		private void btnBillingCycleEdit_Click(object sender, System.EventArgs e) {
			frmAddBillingCycle screen = new frmAddBillingCycle(Common.FGID(ref fgBillingSchedules));
			screen.MdiParent = this.MdiParent;
			screen.Show(); 
		}
		#endregion

		#region " Sorting event handlers "

		/// <summary>
		/// Each sort item toggles one column in strOrder using a ", " separator. Its Checked state
		/// records whether that column is currently included. The search is then re-run so the list
		/// reflects the new order.
		/// </summary>
		private void mnuSortByName_Click(object sender, System.EventArgs e) {
			if (!mnuSortByName.Checked) {
				strOrder = Caltanex.Text.StringEx.Append(strOrder, "Members.Name", ", ");
				mnuSortByName.Checked = true;
			}
			else {		
				strOrder = Caltanex.Text.StringEx.Remove(strOrder, "Members.Name", ", ");
				mnuSortByName.Checked = false;
			}

			btnSearch_Click(sender, EventArgs.Empty);
		}
	
		/// <summary>
		/// Shows the sort menu at the click point on the sort button.
		/// </summary>
		private void btnSort_MouseUp(object sender, MouseEventArgs e) {
			contextMenu.Show((Control)btnSort, new Point(e.X, e.Y));
		}

		private void mnuSortByAccountNo_Click(object sender, System.EventArgs e) {
			if (!mnuSortByAccountNo.Checked) {
				strOrder = Caltanex.Text.StringEx.Append(strOrder, "Members.IdentifierNo", ", ");
				mnuSortByAccountNo.Checked = true;
			}
			else {		
				strOrder = Caltanex.Text.StringEx.Remove(strOrder, "Members.IdentifierNo", ", ");
				mnuSortByAccountNo.Checked = false;
			}

			btnSearch_Click(sender, EventArgs.Empty);		
		}

		private void mnuSortByStatus_Click(object sender, System.EventArgs e) {
			if (!mnuSortByStatus.Checked) {
				strOrder = Caltanex.Text.StringEx.Append(strOrder, "ContactStatuses.ShortName", ", ");
				mnuSortByStatus.Checked = true;
			}
			else {		
				strOrder = Caltanex.Text.StringEx.Remove(strOrder, "ContactStatuses.ShortName", ", ");
				mnuSortByStatus.Checked = false;
			}

			btnSearch_Click(sender, EventArgs.Empty);		
		}

		private void mnuSortByCategory_Click(object sender, System.EventArgs e) {
			if (!mnuSortByCategory.Checked) {
				strOrder = Caltanex.Text.StringEx.Append(strOrder, "Categories.Name", ", ");
				mnuSortByCategory.Checked = true;
			}
			else {		
				strOrder = Caltanex.Text.StringEx.Remove(strOrder, "Categories.Name", ", ");
				mnuSortByCategory.Checked = false;
			}

			btnSearch_Click(sender, EventArgs.Empty);
		}

		private void mnuSortByTerritory_Click(object sender, System.EventArgs e) {
			if (!mnuSortByTerritory.Checked) {
				strOrder = Caltanex.Text.StringEx.Append(strOrder, "Territories.Name", ", ");
				mnuSortByTerritory.Checked = true;
			}
			else {		
				strOrder = Caltanex.Text.StringEx.Remove(strOrder, "Territories.Name", ", ");
				mnuSortByTerritory.Checked = false;
			}

			btnSearch_Click(sender, EventArgs.Empty);
		}

		private void mnuSortByContactManager_Click(object sender, System.EventArgs e) {
			if (!mnuSortByContactManager.Checked) {
				strOrder = Caltanex.Text.StringEx.Append(strOrder, "Users.FullName", ", ");
				mnuSortByContactManager.Checked = true;
			}
			else {		
				strOrder = Caltanex.Text.StringEx.Remove(strOrder, "Users.FullName", ", ");
				mnuSortByContactManager.Checked = false;
			}

			btnSearch_Click(sender, EventArgs.Empty);
		}

		private void mnuSortByContactOwner_Click(object sender, System.EventArgs e) {
			if (!mnuSortByContactOwner.Checked) {
				strOrder = Caltanex.Text.StringEx.Append(strOrder, "CompanyDivisions.Name", ", ");
				mnuSortByContactOwner.Checked = true;
			}
			else {		
				strOrder = Caltanex.Text.StringEx.Remove(strOrder, "CompanyDivisions.Name", ", ");
				mnuSortByContactOwner.Checked = false;
			}

			btnSearch_Click(sender, EventArgs.Empty);
		}

		private void mnuSortByContactMethod_Click(object sender, System.EventArgs e) {
			if (!mnuSortByContactMethod.Checked) {
				strOrder = Caltanex.Text.StringEx.Append(strOrder, "Members.ContactMethod", ", ");
				mnuSortByContactMethod.Checked = true;
			}
			else {		
				strOrder = Caltanex.Text.StringEx.Remove(strOrder, "Members.ContactMethod", ", ");
				mnuSortByContactMethod.Checked = false;
			}

			btnSearch_Click(sender, EventArgs.Empty);
		}

		#endregion

		#region " Orders "

		/// <summary>
		/// Opens a new order for this member as a non-modal MDI child.
		/// </summary>
		private void btnOrderNew_Click(object sender, System.EventArgs e) {
			frmAddOrder screen = new frmAddOrder(ID, true);
			screen.MdiParent = this.MdiParent;
			screen.Show(); 
		}

		/// <summary>
		/// fgOrders is a tree: level-0 nodes open as orders, and any other selected row opens as a
		/// shipment. Only the first selected row is used, so at least one row must be selected.
		/// </summary>
		private void btnOrderEdit_Click(object sender, System.EventArgs e) {
			Form screen = null;

			if (fgOrders.Rows.Selected[0].IsNode  && (fgOrders.Rows.Selected[0].Node.Level == 0)) {
				screen = new frmAddOrder(Common.FGID(ref fgOrders));
			}
			else {
				screen = new frmAddShipment(Common.FGID(ref fgOrders));
			}
			screen.MdiParent = this.MdiParent;
			screen.Show();
			return;
		}

		/// <summary>
		/// Same all-or-nothing permission check as quotes, using OrderDate and the
		/// ContactAllowOrderCancelIfPosted permission.
		/// </summary>
		private void btnOrderDelete_Click(object sender, System.EventArgs e) {
			foreach (C1.Win.C1FlexGrid.Row row in fgOrders.Rows.Selected) {
				if ((ConvertEx.ToDate(fgOrders[row.Index, "OrderDate"]).Date >= SQLUtils.LocalDate.Date) && (!this.ReturnSecurityPermission("ContactAllowOrderCancelIfPosted"))) {
					MessageBox.Show(this, "One or more Orders that you have selected to cancel have already been posted.\r\nYou do not have permission to delete posted transactions. Please see your sys admin if you believe that this message is in error.");
					return;
				}
			}

			if ((User.ConfirmDeletions && MessageBox.Show(this, "Are you sure you wish to delete these order(s)?", "Delete Confirmation", MessageBoxButtons.YesNo)== DialogResult.Yes) || (!User.ConfirmDeletions)) {
				foreach (C1.Win.C1FlexGrid.Row row in fgOrders.Rows.Selected) {
				    // Each selected order gets FullFillmentDirections set to 3 and its modified
				    // stamp before the rows are removed, so the update must run before DeleteRows.
				    SQLUtils.ExecuteCmd("UPDATE MemberOrders SET FullFillmentDirections = 3, Modified = '" + DateTime.UtcNow.ToString("yyyy-MM-dd'T'HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) + "', ModifiedByID = '" + User.UserID + "' WHERE ID = '" + fgOrders[row.Index, "ID"].ToString() + "'");
				}
				Common.DeleteRows(ref fgOrders, "MemberOrders");
			}			
		}
		#endregion 
		/// <summary>
		/// Starts a new AP payment. The IDs of any selected AP rows are passed to the payment form,
		/// and with no selection the form opens without them.
		/// </summary>
		private void btnAPNew_Click(object sender, System.EventArgs e) {

			frmAddAPPayment screen = null;

			ArrayList list = new ArrayList();
			foreach ( C1.Win.C1FlexGrid.Row row in fgAP.Rows.Selected)
			{
				list.Add((Guid)row["ID"]);
			}
			if (list.Count > 0)
				screen = new frmAddAPPayment(ID, frmAddAPPayment.StateTypes.NewPayment, (Guid[])list.ToArray(typeof(Guid)));
			else
				screen = new frmAddAPPayment(ID, frmAddAPPayment.StateTypes.NewPayment);

			screen.MdiParent = this.MdiParent;
			
			screen.Show();
		}

	}
}
