/*
 * Event handlers for the tabs of a contact form. Grid selection handlers turn the tab's buttons
 * on, off, shown or hidden from the number of selected rows, each row's tree level, row fields and
 * security permissions, and double-click handlers run the edit action only when its button is
 * enabled. Button handlers either open a modal options dialog and then refill the drop-down list
 * it affects, or open MDI child forms for the contact's orders, invoices, RFQs, work orders, tax
 * exemptions and email. Edits to the form's own record mark it changed through Changed or
 * base.ChangeEvent. The lead-flag history, plain-text preference and notes are written to the
 * database at once by SQL commands.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Caltanex;
using Caltanex.SQL;
using DevComponents.DotNetBar;
using Evolution.Windows;
using CI = System.Globalization.CultureInfo;
using Nodes = DevExpress.XtraTreeList.Nodes;
using TreeListColumn = DevExpress.XtraTreeList.Columns.TreeListColumn;
using TreeListNode = DevExpress.XtraTreeList.Nodes.TreeListNode;

namespace Evolution
{
	#region frmMembers

	public partial class frmMembers : frmDefaultForm
	{
		#region Order Events

		/// <summary>
		/// Runs after each selection change in fgOrders and recomputes the order buttons from the
		/// current selection.
		/// </summary>
		private void fgOrders_AfterSelChange(object sender, RangeEventArgs e)
		{
			btnOrderDelete.Enabled = fgOrders.Rows.Selected.Count > 0
				&& ReturnSecurityPermission("ContactAllowAddRemoveOrders");
			btnOrderEdit.Enabled = fgOrders.Rows.Selected.Count == 1;
			// Only the first selected row's level is tested, so this button is shown when that row
			// is a top-level node, whatever the other selected rows are.
			btnToInvoice.Visible = fgOrders.Rows.Selected.Count > 0
				&& fgOrders.Rows.Selected[0].IsNode && fgOrders.Rows.Selected[0].Node.Level == 0
				&& ReturnSecurityPermission("ContactAllowAddInvoices");
			// Because && binds tighter than ||, this reads as: no FulFilledByID, or (FulFilledByID
			// is the current user and Status is not "Shipped"). A row with no FulFilledByID
			// enables the button even when its Status is "Shipped", while a row fulfilled by
			// another user never does.
			btnOrderNewShipment.Enabled = fgOrders.Rows.Selected.Count == 1
				&& fgOrders.Rows.Selected[0].IsNode
				&& fgOrders.Rows.Selected[0].Node.Level == 0
				&& (Caltanex.Validation.Null(fgOrders.Rows.Selected[0]["FulFilledByID"])
					|| (Guid)fgOrders.Rows.Selected[0]["FulFilledByID"] == User.UserID
					&& ConvertEx.ToString(fgOrders.Rows.Selected[0]["Status"]) != "Shipped");
		}
		#endregion

		#region Accounts Payable Events

		/// <summary>
		/// Sets the AP buttons in three cases: nothing selected, one row selected, or several rows
		/// selected, where the multi-row actions need rows of the same kind.
		/// </summary>
		private void fgAP_AfterSelChange(object sender, RangeEventArgs e)
		{
			if (fgAP.Rows.Selected.Count == 0)
			{
				btnAPEdit.Enabled = false;
				btnAPAdjustment.Enabled = false;
				btnAPDelete.Enabled = false;
				// With nothing selected, only New stays available.
				btnAPNew.Enabled = true;
			}
			else
			{
				if (fgAP.Rows.Selected.Count == 1)
				{
					btnAPEdit.Enabled = true;
					// LineType is cast straight to APLineTypes, so every selected row must carry a
					// LineType value.
					btnAPNew.Enabled = (APLineTypes)fgAP.Rows.Selected[0]["LineType"]
						== APLineTypes.Bill;
					// Payments and other line types are checked against different permissions for
					// delete.
					if ((APLineTypes)fgAP.Rows.Selected[0]["LineType"] == APLineTypes.Payment)
						btnAPDelete.Enabled = ReturnSecurityPermission("ContactAPAllowRemovePayment");
					else
						btnAPDelete.Enabled = ReturnSecurityPermission("SupplierAPAllowPaymentRemoveIfPosted");
					btnAPAdjustment.Enabled = (APLineTypes)fgAP.Rows.Selected[0]["LineType"]
						!= APLineTypes.IncompleteBill;
				}
				else
				{
					btnAPEdit.Enabled = false;
					bool inconsistentSelection = false;
					// Check that all selected rows are the same line types
					APLineTypes rowType = (APLineTypes)fgAP.Rows.Selected[0]["LineType"];
					// The first row's tree level is the reference. A mix of parent and child rows
					// counts as an inconsistent selection even when their LineType values match.
					int parentLevel = fgAP.Rows.Selected[0].Node.Level;
					// The first row is compared with itself too. The loop stops at the first row
					// that differs in line type or level.
					foreach (Row r in fgAP.Rows.Selected)
					{
						if ((APLineTypes)r["LineType"] != rowType
							|| parentLevel != r.Node.Level)
						{
							inconsistentSelection = true;
							break;
						}
					}

					// A mixed selection turns off every multi-row action. Edit is already off for
					// any multi-row selection.
					if (inconsistentSelection)
					{
						btnAPAdjustment.Enabled = false;
						btnAPDelete.Enabled = false;
						btnAPNew.Enabled = false;
					}
					else
					{
						btnAPNew.Enabled = (APLineTypes)fgAP.Rows.Selected[0]["LineType"] == APLineTypes.Bill;
						btnAPAdjustment.Enabled = rowType != APLineTypes.IncompleteBill;
						if (rowType == APLineTypes.Payment)
							btnAPDelete.Enabled = ReturnSecurityPermission("ContactAPAllowRemovePayment");
						else
							btnAPDelete.Enabled = ReturnSecurityPermission("SupplierAPAllowPaymentRemoveIfPosted");
					}
				}				
			}				
		}

		/// <summary>
		/// Opens the row for editing only when the selection handler has left Edit enabled, so a
		/// double-click can't bypass its rules.
		/// </summary>
		private void fgAP_DoubleClick(object sender, EventArgs e)
		{
			if (btnAPEdit.Enabled)
				btnAPEdit_Click(sender,EventArgs.Empty);
		}
		#endregion

		#region Form Level Events

		private void pbCustom_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
		{
			Changed=true;
		}

		/// <summary>
		/// ShowDialog is modal, so the refill runs only after the options dialog closes and picks
		/// up any sources added in it.
		/// </summary>
		private void btnSourceNew_Click(object sender, EventArgs e)
		{
			var opt = new frmOptions("Contacts\\Leads\\Lead Source");
			opt.ShowDialog(this);
			Common.FillDropDownList(ref cboLeadSource,"Sources","ID","Name");
		}

		private void btnPriceListNew_Click(object sender, EventArgs e)
		{
			var frmPL = new frmPriceLists();
			frmPL.ShowDialog(this);
			// Both price and discount lists draw from PriceLists, so both are refilled after the
			// price-list dialog closes.
			Common.FillDropDownList(ref cboPriceList,"PriceLists","ID","Name");
			Common.FillDropDownList(ref cboDiscountList,"PriceLists","ID","Name");
		}

		/// <summary>
		/// Marks the form changed and also writes a History row at once, before any save. The
		/// description holds the bound Name and the new checked state.
		/// </summary>
		private void chkAcceptsLeads_Click(object sender, EventArgs e)
		{
			Changed = true;
			SQLUtils.ExecuteCmd("INSERT INTO History (ItemID, UserID, Description, ModifiedByID) VALUES ('" +
				ID + "', '" + User.UserID + "', '" + Caltanex.SQL.Utils.SQLSafeString(dataBinding.GetField("Name") + " had it/their Accept Lead flag changed to " +
				chkAcceptsLeads.Checked) + "', '" + User.UserID + "')");
		}

		#endregion

		#region Email Events

		private void btnEmailMove_Click(object sender, EventArgs e)
		{
			var ids = new ArrayList();
			// Only the current row (fgEmail.Row) is moved, even when several rows are selected.
			// Its UserData must hold a Guid.
			ids.Add((Guid)fgEmail.Rows[fgEmail.Row].UserData);
			var emailMoveTo = new frmWizardEmailMoveTo(ids.ToArray());
			emailMoveTo.MdiParent = MdiParent;
			// Show is not modal, so this handler returns as soon as the wizard opens as a child of
			// the same MDI parent.
			emailMoveTo.Show();
		}

		private void fgEmail_AfterSelChange(object sender, RangeEventArgs e)
		{
			// The check Row > 0 comes first, so row 0 is never indexed. Only rows nested below a
			// top-level node (Level > 0) enable the email actions.
			btnEmailEdit.Enabled = fgEmail.Row > 0
				&& fgEmail.Rows[fgEmail.Row].IsNode
				&& fgEmail.Rows[fgEmail.Row].Node.Level > 0
				&& ReturnSecurityPermission("Email");
			// Delete needs both the general Email permission and the remove-email permission.
			btnEmailDelete.Enabled = fgEmail.Row > 0
				&& fgEmail.Rows[fgEmail.Row].IsNode
				&& fgEmail.Rows[fgEmail.Row].Node.Level > 0
				&& ReturnSecurityPermission("Email")
				&& ReturnSecurityPermission("ContactAllowRemoveEmail");
			btnEmailReply.Enabled = fgEmail.Row > 0
				&& fgEmail.Rows[fgEmail.Row].IsNode
				&& fgEmail.Rows[fgEmail.Row].Node.Level > 0
				&& ReturnSecurityPermission("Email");
			btnEmailMove.Enabled = fgEmail.Row > 0
				&& fgEmail.Rows[fgEmail.Row].IsNode
				&& fgEmail.Rows[fgEmail.Row].Node.Level > 0
				&& ReturnSecurityPermission("Email");
		}
		#endregion

		#region Addresses

		private void btnAddressMapPoint_Click(object sender, EventArgs e)
		{
			clsEvolution.MapPointAddress(txtAddress.Text, txtName.Text);
		}

		private void btnSecondaryAddressMapPoint_Click(object sender, EventArgs e)
		{
			clsEvolution.MapPointAddress(txtSecondaryAddress.Text, txtName.Text);
		}

		#endregion

		#region Quotes

		private void btnToOrder_Click(object sender, EventArgs e)
		{
			// The new order is built from this contact's ID and the ID that Common.FGID takes from
			// fgQuotes.
			var co = new frmAddOrder(ID, Common.FGID(ref fgQuotes));
			co.MdiParent = MdiParent;
			co.Show();
		}
		#endregion

		#region Invoices/Billing

		private void btnToInvoice_Click(object sender, EventArgs e)
		{
			// Reads the order's Status for the ID taken from fgOrders. Any value other than 6
			// blocks invoicing with a message.
			if (SQLUtils.ByteValue("MemberOrders", "Status",
				Common.FGID(ref fgOrders)) != 6) // complete
			{
				MessageBox.Show(this,
					"You must complete this Order before an Invoice can be created.",
					"Incomplete Order");
			}
			else
			{
				var ai = new frmAddInvoice(ID, Common.FGID(ref fgOrders));
				ai.MdiParent = MdiParent;
				ai.Show();
			}
		}
		#endregion

		#region Web Access Events
		private void btnCopyWeb_Click(object sender, EventArgs e)
		{
			// The second argument true keeps the text on the clipboard after the application
			// exits.
			Clipboard.SetDataObject("Username: " +
				txtWebLogin.Text + "\r\n" + "Password: " + txtWebPassword.Text, true);
		}

		private void btnWebAccessTypeNew_Click(object sender, EventArgs e)
		{
			frmOptions opt = null;
			opt = new frmOptions("Contacts\\Contact Personnel\\Web Access");
			opt.ShowDialog(this);
			Common.FillDropDownList(ref cboWebAccessTypes, "WebAccesTypes", "ID", "Name");
		}
		#endregion

		#region Email Addresses

		private void btnHomeEmail_Click(object sender, EventArgs e)
		{
			// Stops with a warning when the user has no email account. An empty address then does
			// nothing, with no message.
			if (!User.canEmail)
			{
				MessageBox.Show(this,
					"You must have an email account set up to perform this action." + "\n" +
					"Please set up an email account on the Employees window or " +
					"contact an Administrator for assistance.",
					"Warning: No Email Account");
				return;
			}
			if (txtEmailAddress.Text != "")
			{
				var em = new frmEmailNew(txtEmailAddress.Text.ToString(), null, null);
				em.MdiParent = MdiParent;
				em.Show();
			}
		}
		#endregion

		#region Support Events

		/// <summary>
		/// Overload that lets grid events with RowColEventArgs share the base change handler.
		/// </summary>
		private void ChangeEvent(object sender, RowColEventArgs e)
		{
			base.ChangeEvent(sender, EventArgs.Empty);
		}

		private void btnSupportStatusNew_Click(object sender, EventArgs e)
		{
			// The folder path is built from the name of CategoryMemberType cast to ContactTypes,
			// followed by "s".
			frmOptions opt = new frmOptions(@"Contacts\" + ((ContactTypes)CategoryMemberType) + @"s\Support\Status");
			opt.ShowDialog(this);

			// After the dialog closes, support statuses are refilled with Type = 1 and this
			// MemberType. Statuses with no category are always included, and those of the chosen
			// category are added when one is set.
			if (!cboCategory.IsNull)
				Common.FillDropDownList(ref cboSupportStatus, "ContactStatuses",
					"ID", "Name", "Type = 1 AND MemberType = " + MemberType + " AND " +
					"(CategoryID IS NULL OR CategoryID = '"+cboCategory.Value+"')");
			else
				Common.FillDropDownList(ref cboSupportStatus, "ContactStatuses",
					"ID", "Name", "Type = 1 AND MemberType = " + MemberType + " AND CategoryID IS NULL");
		}
		#endregion

		#region Leads

		private void btnProbabilityNew_Click(object sender, EventArgs e)
		{
		    var opt = new frmOptions("Contacts\\Leads\\Probability of Success");
			opt.ShowDialog(this);
			Common.FillDropDownList(ref cboProbability, "Probabilities", "ID", "Name");
		}
		#endregion

		#region Quotes

		private void btnNewQuote_Click(object sender, EventArgs e)
		{
			// Only shows a message. Its button is still switched on by fgRFQ_AfterSelChange.
			MessageBox.Show(this, "Not yet enabled.");
		}
		#endregion

		#region RFQs

		private void btnRFQNew_Click(object sender, EventArgs e)
		{
			var rfq = new frmAddMemberRFQ(ID, true);
			rfq.MdiParent = MdiParent;
			rfq.Show();
		}

		private void btnRFQEdit_Click(object sender, EventArgs e)
		{
			var rfq = new frmAddMemberRFQ(Common.FGID(ref fgRFQ));
			rfq.MdiParent = MdiParent;
			rfq.Show();
		}

		/// <summary>
		/// The short-circuit shows the prompt only when ConfirmDeletions is true. With
		/// confirmations off, the rows are deleted without asking.
		/// </summary>
		private void btnRFQDelete_Click(object sender, EventArgs e)
		{
			if (User.ConfirmDeletions && MessageBox.Show(this,
				"Are you sure you wish to delete these RFQ(s)?", 
				"Delete Confirmation", MessageBoxButtons.YesNo) == DialogResult.Yes ||
				User.ConfirmDeletions == false) 
			{
				// The delete action does Not return a value
				Common.DeleteRows(ref fgRFQ, "MemberRFQs");
			}
		}

		private void fgRFQ_AfterSelChange(object sender, RangeEventArgs e)
		{
			btnRFQDelete.Enabled = fgRFQ.Rows.Selected.Count > 0
				&& ReturnSecurityPermission("ContactAllowAddRemoveRFQs");
			btnRFQEdit.Enabled = fgRFQ.Rows.Selected.Count > 0;
			btnNewQuote.Enabled = fgRFQ.Rows.Selected.Count > 0
				&& ReturnSecurityPermission("ContactAllowAddRemoveQuotes");
		}

		/// <summary>
		/// Raises the button's click instead of calling the handler, so anything attached to the
		/// button's Click event runs.
		/// </summary>
		private void fgRFQ_DoubleClick(object sender, EventArgs e)
		{
			if (btnRFQEdit.Enabled)
				btnRFQEdit.RaiseClick();
		}
		#endregion

		#region Communication Events

		/// <summary>
		/// Marks the form changed. When chkIndividual is checked, it also writes PlainTextOnly to
		/// MemberPersons at once, with a UTC Modified time in invariant culture so the text doesn't
		/// depend on the user's locale.
		/// </summary>
		private void chkPlainText_Click(object sender, EventArgs e)
		{
			base.ChangeEvent(sender, EventArgs.Empty);
			if (chkIndividual.Checked)
			{
				Caltanex.SQL.Utils.ExecuteCmd(
					"UPDATE MemberPersons SET PlainTextOnly = " + 
					ConvertEx.ToByte(chkPlainText.Checked) +
					", Modified = '" + DateTime.UtcNow.ToString("yyyy-MM-dd'T'HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) +
					"', ModifiedByID = '" + User.UserID +
					"' WHERE MemberID = '" + ID +"'", con );
			}

		}
		#endregion

		#region Tax Exemptions

		private void fgTaxExemptions_AfterSelChange(object sender, 
			RangeEventArgs e)
		{
			btnTaxExemptDelete.Enabled = fgTaxExemptions.Rows.Selected.Count > 0
				&& ReturnSecurityPermission("ContactAllowAddRemoveTaxExemptions");
			btnTaxExemptEdit.Enabled = fgTaxExemptions.Rows.Selected.Count > 0
				&& ReturnSecurityPermission("ContactAllowAddRemoveTaxExemptions");
		}

		private void btnTaxExemptDelete_Click(object sender, System.EventArgs e)
		{
			// The delete action does Not return a value
			if (User.ConfirmDeletions && MessageBox.Show(this,
				"Are you sure you wish to delete these tax exemption(s)?",
				"Delete Confirmation", MessageBoxButtons.YesNo) == DialogResult.Yes 
				|| User.ConfirmDeletions == false)
			{
				Common.DeleteRows(ref fgTaxExemptions, "MemberTaxExemptions");
			}
		}

		/// <summary>
		/// A Contact Owner (CompanyDivisionID) is required, because its value is parsed into the
		/// Guid passed to the new form. DBNull is rejected first so the parse never sees it.
		/// </summary>
		private void btnTaxExemptNew_Click(object sender, EventArgs e)
		{
			if (dataBinding.GetField("CompanyDivisionID") == DBNull.Value)
			{
				MessageBox.Show(this, "You must assign a Contact Owner before you can add a tax exemption.");
				return;
			}

			// New Tax Exemption
			var txe = new frmAddTaxExemption(ID, new System.Guid(dataBinding.GetField("CompanyDivisionID").ToString()), true);
			txe.MdiParent = MdiParent;
			txe.Show();
		}

		/// <summary>
		/// The edit path needs the same owner check, because the exemption form is also built with
		/// the owner Guid.
		/// </summary>
		private void btnTaxExemptEdit_Click(object sender, System.EventArgs e)
		{
			if (dataBinding.GetField("CompanyDivisionID") == DBNull.Value)
			{
				MessageBox.Show(this, "You must assign a Contact Owner before you can add a tax exemption.");
				return;
			}
			var txe = new frmAddTaxExemption(Common.FGID(ref fgTaxExemptions), 
				new System.Guid(dataBinding.GetField("CompanyDivisionID").ToString()));
			txe.MdiParent = MdiParent;
			txe.Show();
		}

		private void fgTaxExemptions_DoubleClick(object sender, EventArgs e)
		{
			if (btnTaxExemptEdit.Enabled)
				btnTaxExemptEdit_Click(sender, EventArgs.Empty);
		}
		#endregion

		#region Work Orders

		/// <summary>
		/// Both Edit and Delete depend on the same add/remove permission. Invoice is shown or
		/// hidden rather than enabled.
		/// </summary>
		private void fgWorkOrders_AfterSelChange(object sender, RangeEventArgs e)
		{
			btnWorkOrderDelete.Enabled = fgWorkOrders.Rows.Selected.Count > 0
				&& ReturnSecurityPermission("ContactAllowAddRemoveWorkOrders");
			btnWorkOrderEdit.Enabled = fgWorkOrders.Rows.Selected.Count > 0
				&& ReturnSecurityPermission("ContactAllowAddRemoveWorkOrders");
			btnWorkOrderToInvoice.Visible = fgWorkOrders.Rows.Selected.Count > 0
				&& ReturnSecurityPermission("ContactAllowAddInvoices");
		}

		private void btnWorkOrderNew_Click(object sender, EventArgs e)
		{
			// New Work Order
			var wo = new frmAddWorkOrder(ID, true);
			wo.MdiParent = MdiParent;
			wo.Show();
		}

		private void btnWorkOrderEdit_Click(object sender, EventArgs e)
		{
			var wo = new frmAddWorkOrder(Common.FGID(ref fgWorkOrders));
			wo.MdiParent = MdiParent;
			wo.Show();
		}

		private void btnWorkOrderDelete_Click(object sender, EventArgs e)
		{
			if (User.ConfirmDeletions && MessageBox.Show(this,
				"Are you sure you wish to delete these Work Order(s)?",
				"Delete Confirmation", MessageBoxButtons.YesNo) == DialogResult.Yes
				|| User.ConfirmDeletions == false)
			{
				// The delete action does Not return a value
				Common.DeleteRows(ref fgWorkOrders, "MemberWorkOrders");
			}
		}

		private void fgWorkOrders_DoubleClick(object sender, EventArgs e)
		{
			if (btnWorkOrderEdit.Enabled)
				btnWorkOrderEdit_Click(sender, EventArgs.Empty);
		}
		#endregion

		#region Personal Events

		private void btnOpenPhoto_Click(object sender, EventArgs e)
		{
			var f = new OpenFileDialog();
			f.Title = "Please Find the Image You wish to Use";
			f.Filter = "All Image Files (*.jpg; *.png; *.tif; *.bmp; *.gif)|*.jpg;*.png;*.tif;*.bmp;*.gif";
			f.CheckFileExists = true;
			f.CheckPathExists = true;
			f.Multiselect = false;
			f.ValidateNames = true;
			// Only runs on OK. CheckFileExists and CheckPathExists make sure the chosen path
			// exists.
			if (f.ShowDialog() == DialogResult.OK)
			{
				// Open the file
				var Stream = new FileStream(f.FileName,
					System.IO.FileMode.Open);
				// Store the data in a binary array
				var FileDocument = new byte[Convert.ToInt32(Stream.Length)];
				// Length is converted with Convert.ToInt32, so a file longer than Int32.MaxValue
				// bytes throws an OverflowException here.
				Stream.Read(FileDocument, 0, Convert.ToInt32(Stream.Length));
				Stream.Flush();
				// The image is decoded from a MemoryStream over the byte copy, not from the file
				// stream, so closing the file stream doesn't take the image's source stream with
				// it.
				picBusinessCard.Image =  Image.FromStream(new MemoryStream(FileDocument));
				Stream.Close();
				// The same bytes go to the BusinessCard field, so the saved value matches the
				// image on screen.
				dbPersonal.SetField("BusinessCard", FileDocument);
				Changed = true;
			}
		}

		private void btnPhotoNew_Click(object sender, EventArgs e)
		{
			// A null file name means no scan was produced, and nothing changes.
			var Filename = clsEvolution.ReturnTempWIAFile();
			if (Filename == null)
				return;
			var Stream = new FileStream(Filename,
				System.IO.FileMode.Open);
			var FileDocument = new byte[Convert.ToInt32(Stream.Length)];
			Stream.Read(FileDocument, 0, Convert.ToInt32(Stream.Length));
			Stream.Flush();
			picBusinessCard.Image =  Image.FromStream(new MemoryStream(FileDocument));
			Stream.Close();
			dbPersonal.SetField("BusinessCard", FileDocument);
			// The temporary scan file is deleted after its bytes are copied, and the image and
			// field keep only the in-memory copy.
			File.Delete(Filename);
			Changed = true;
		}

		private void btnPhotoDelete_Click(object sender, EventArgs e)
		{
			// DBNull clears the stored card, and clearing the picture box keeps the screen in
			// step.
			dbPersonal.SetField("BusinessCard", DBNull.Value);
			picBusinessCard.Image = null;
			Changed = true;
		}

		private void clbCommunications_ItemCheck(object sender, System.Windows.Forms.ItemCheckEventArgs e)
		{
			// ItemCheck also fires while the list is being filled in code, and isFilling keeps
			// that from marking the form changed.
			if (!isFilling)
				Changed = true;
		}
		#endregion

		#region Notes

		private void btnNoteNew_Click(object sender, EventArgs e)
		{
			// An empty note is ignored with no message. Both tests compare against the same empty
			// value.
			if (txtNote.Text == "" || txtNote.Text == string.Empty)
			{
				return;
			}
			else
			{
				// The note date comes from the database server's getdate() converted with style
				// 111, so it holds only the date, not the time of day.
				Caltanex.SQL.Utils.ExecuteCmd("INSERT INTO MemberNotes (ModifiedByID, UserID, [Date], MemberID, Message) VALUES ('" +
									User.UserID + "', '" + User.UserID + "', (convert(varchar,getdate(),111)), '" +
									ID + "', '" + Caltanex.SQL.Utils.SQLSafeString(txtNote.Text) + "')", con);
				// Runs the tab selection handler again with a null sender after the insert.
				tabs_SelectedIndexChanged(null, EventArgs.Empty);
			}
		}

		#endregion

		#region Financial

		private void btnSalesFiguresEdit_Click(object sender, System.EventArgs e)
		{
			System.Windows.Forms.Form frmSales = new Evolution.frmAddSalesFigures(ID);
			frmSales.MdiParent = MdiParent;
			frmSales.Show();
		}
		#endregion

		#region custom events

		private void txtFileNumber_Validating(object sender, CancelEventArgs e)
		{
			// Blank or whitespace-only numbers skip the duplicate check.
			if (txtFileNumber.Text.Trim().Length > 0)
			{
				// Counts other members with the same IdentifierNo, leaving this contact out by ID.
				// A count of 1 or more triggers the prompt.
				if (ConvertEx.ToInt(Caltanex.SQL.Utils.Value("SELECT COUNT(*) FROM Members WHERE IdentifierNo = '" +
					Caltanex.SQL.Utils.SQLSafeString(txtFileNumber.Text) + "' AND ID <> '" + ID + "'", con)) > 0)
				{
					if (MessageBox.Show(this,
						"There is another contact with the same account number. Are you sure you wish to continue " +
							"with this duplicate account number?", "Duplicate Account # Verification",
						MessageBoxButtons.YesNo) == DialogResult.No)
					{
						// On No, the box is reset to the Original version of the bound
						// IdentifierNo, and the validation is cancelled so focus stays in the box.
						txtFileNumber.Text = ConvertEx.ToString(dataBinding["IdentifierNo", DataRowVersion.Original]);
						e.Cancel = true;
					}
				}
			}		
		}
		#endregion
	}
	#endregion
}
