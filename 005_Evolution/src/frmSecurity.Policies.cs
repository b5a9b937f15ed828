/*
 * Edits security policies: the selected row of the fgList grid picks a policy, and that policy's
 * detail rows are loaded into the UserTypeDetails table. Each tab fills its own vertical grid
 * through LoadTree, or for the employee tab fills the Users table. Cell edits in those grids
 * update or add detail rows and mark the form changed. ValidateRecord then saves the header
 * through UpdateRecord and the details through daDetail. New policies can be blank, copied from
 * the current one or built from a template, and each path then refills Results and moves the grid
 * to the new policy.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using DevExpress.XtraVerticalGrid.Events;
using DevExpress.XtraVerticalGrid.Rows;
using Caltanex;
using Caltanex.SQL;
using SQL = Caltanex.SQL;
using Evolution.Windows;

namespace Evolution {
	public partial class frmSecurity : Evolution.Windows.frmDefaultForm {

		protected override void GetData()	{
			Cursor = Cursors.WaitCursor;
			System.Windows.Forms.Application.DoEvents();

			// clear control contents
			WindowLayout.ClearControls(this);

			// Cleared first so the previous policy's detail rows do not stay in the table
			// alongside the newly filled ones.
			frmSecurityds.UserTypeDetails.Clear();
			daDetail.SelectCommand.Parameters["@UserTypeID"].Value = fgList[fgList.Row, "ID"];
			daDetail.Fill(frmSecurityds.UserTypeDetails);

			if (!FillData())	return;
			Cursor = Cursors.Default;
		}

		protected override bool ValidateRecord(Caltanex.Panel curTabPage)	{
			bool isError = false;
			// If base validation fails, this returns true with Changed cleared, so the caller goes
			// on as if nothing needed saving.
			if(!base.ValidateRecord(curTabPage))	{
				Changed = false;
				return true;}
			if (txtName.Text == "") {
				errorProvider.SetError(txtName, "You must enter a valid Name.");
				isError = true;
			} else {
				errorProvider.SetError(txtName, "");
			}
			if(isError)	{
				Changed = true;
				return false;}	


			// Details are saved only after the header update succeeds; if UpdateRecord fails,
			// Changed stays set and the method returns false.
			if(UpdateRecord()) {
				daDetail.Update(frmSecurityds.UserTypeDetails);
				Changed = false;			
			}
			return !Changed;
		}

		private void btnDelete_Click(object sender, System.EventArgs e)
		{
			// Blocks deleting the policy whose ID equals the logged-in user's EmployeeType.
			if (ID == User.EmployeeType) {
				MessageBox.Show(this, "You may not delete your current security policy as it would prevent you from logging in.");
				return;
			}

			object val = SQL.Utils.Value("SELECT UserTypeID FROM Users WHERE UserName = 'Administrator'", con);
			// The null check comes before the cast because the query may find no Administrator
			// user.
			if (!Validation.Null(val) && (Guid)val == ID ) {
				MessageBox.Show(this, "You may not delete your current security policy as it would prevent the administrator account from logging in.");
				return;
			}

			DeleteItem();
		}

		private void mnuNewBlankPolicy_Click(object sender, System.EventArgs e)
		{
			if(!ValidateRecord(tabs.SelectedTab))	return;

			// Asks for confirmation only when ConfirmAdditions is set; otherwise it always
			// inserts.
			if((User.ConfirmAdditions && MessageBox.Show(this, "Are you sure you wish to add a new Policy?", "Addition Confirmation", MessageBoxButtons.YesNo) == DialogResult.Yes) || !User.ConfirmAdditions) {
				Guid id = Guid.NewGuid();
			
				SQLUtils.ExecuteCmd("INSERT INTO UserTypes (ID, Name, ModifiedByID) VALUES ('" + id + "', 'New', '" + User.UserID + "')");

				frmSecurityds.Results.Clear();
				daResults.Fill(frmSecurityds.Results);
				// FindItem gives an index into Results, and the +1 maps it onto grid rows, which
				// this form treats as starting at 1 because a Row of 0 means no selection.
				fgList.Row = SQL.Utils.FindItem(frmSecurityds.Results, "ID", id) + 1;
			}
		}

		private void mnuNewFromCurrent_Click(object sender, System.EventArgs e)
		{
			if(!ValidateRecord(tabs.SelectedTab))	return;

			// New Security Profile Table entry
			Hashtable h = new Hashtable();
			Guid id = Guid.NewGuid();

			h.Add("ID", id);
			h.Add("Modified", SQLUtils.UTCDate);
			h.Add("Name", "New Policy");

			// Copies the current policy's UserTypes row, with ID, Modified and Name taken from the
			// hashtable instead.
			SQLUtils.CopyRecord("UserTypes", h, "ID = '" + this.ID + "'", this.con);
			// Cleared so the header's ID and Name are not applied to the detail copy.
			h.Clear();

			h.Add("UserTypeID", id);
			h.Add("Modified", SQLUtils.UTCDate);

			// Copies every detail row of the current policy and points each copy at the new policy
			// ID, so it must follow the header copy.
			SQLUtils.CopyRecord("UserTypeDetails", h, "UserTypeID = '" + this.ID + "'", this.con);

			// Update Grid
			frmSecurityds.Results.Clear();
			daResults.Fill(frmSecurityds.Results);
			fgList.Row = SQL.Utils.FindItem(frmSecurityds.Results, "ID", id) + 1;
		}

		private void btnNew_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)	{
			// Copying from the current policy needs a selected row.
			mnuNewFromCurrent.Enabled = fgList.Row > 0;

			contextMenu.Show(btnNew, new Point(e.X, e.Y));}

		protected override void tabs_SelectedIndexChanged(object sender, System.EventArgs e)	{
			// Loads nothing while hidden, with no policy selected, or with no tab.
			if (!Visible || fgList.Row < 1 || tabs.SelectedTab == null) return;

			// Each panel name maps to a section key and its grid; unknown panels return without
			// loading anything.
			switch((String)tabs.SelectedTab.Name) {
				default:
					return;
				case "pnlMain":
					LoadTree("Main", vgMain);
					break;
				case "pnlSuppliers":
					LoadTree("Supplier", vgSuppliers);
					break;
				case "pnlManufacturers":
					LoadTree("Manufacturer", vgManufacturers);
					break;
				case "pnlDealers":
					LoadTree("Dealer", vgDealers);
					break;
				case "pnlCustomers":
					LoadTree("Customer", vgCustomers);
					break;
				case "pnlLeads":
					LoadTree("Lead", vgLeads);
					break;
				case "pnlGlobalContacts":
					LoadTree("GlobalContact", vgContacts);
					break;
				case "pnlSources":
					LoadTree("Sources", vgSources);
					break;
				case "pnlEnquiries":
					LoadTree("Enquiry", vgEnquiries);
					break;
				case "pnlEmployees":
					LoadTree("Employees", vgEmployees);
					break;
				case "pnlProject":
					LoadTree("Projects", vgProjects);
					break;
				case "pnlProduct":
					LoadTree("Products", vgProducts);
					break;
				case "pnlConfiguration":
					LoadTree("Options", vgOptions);
					break;
				case "pnlGL":
					LoadTree("GL", vgGL);
					break;
				case "pnlOther":
					LoadTree("Other", vgOther);
					break;
				case "pnlEmployeeList":
					frmSecurityds.Users.Clear();
					daAssignedEmployees.SelectCommand.Parameters["@UserTypeID"].Value = ID;
					daAssignedEmployees.Fill(frmSecurityds.Users);
					break;
				case "pnlCompanySetup":
					LoadTree("CompanySetup", vgCompanySetup);
					break;
			}
		}

		private void txtName_Validated(object sender, System.EventArgs e)
		{
			// Needs more than one grid row, meaning at least one policy row exists, before writing
			// the name back into it.
			if (fgList.Rows.Count > 1) {
				fgList[fgList.Row, "Name"] = txtName.Text;
			}
		}

		private void frmSecurity_Load(object sender, System.EventArgs e)
		{
			dataBinding.ID = null;
			if (fgList.Row > 0) {
				dataBinding.ID = fgList[fgList.Row, "ID"];
			}
		}

		private void chkAdministrator_CheckedChanged(object sender, System.EventArgs e) {
			tabs.Enabled = !chkAdministrator.Checked;
		}

		private void mnuNewTemplatedPolicy_Click(object sender, System.EventArgs e) {
			Guid id = clsEvolution.AddSecurityProfile(((MenuItem)sender).Text);
			if (id != Guid.Empty) {
				frmSecurityds.Results.Clear();
				daResults.Fill(frmSecurityds.Results);
				// Looks for the new ID in the ID column, starting at row 1.
				fgList.Row = fgList.FindRow(id, 1, fgList.Cols["ID"].Index, false);
			}
		}

		private void vg_CellValueChanged(object sender, CellValueChangedEventArgs e) {
			DataRow[] drw = null;
			string propName = string.Empty;

			// A multi-editor row holds several fields, so the edited cell's index chooses the
			// field name.
			if (e.Row is MultiEditorRow) {
				propName = ((MultiEditorRow) e.Row).PropertiesCollection[e.CellIndex].FieldName;
			} else {
				propName = e.Row.Properties.FieldName;
			}

			// Detail rows are keyed by Name; only the first match is updated.
			drw = this.frmSecurityds.UserTypeDetails.Select("Name = '" + propName + "'" );

			if (drw.Length > 0) {
				drw[0]["Value"] = e.Value;
				drw[0]["ModifiedByID"] = User.UserID;
			} else {
				DataRow row = this.frmSecurityds.UserTypeDetails.NewRow(); 
				row["Modified"] = DateTime.UtcNow;
				row["ModifiedByID"] = User.UserID;
				row["Name"] = propName;
				// New rows store the value after ConvertEx.ToByte, while existing rows take
				// e.Value as it comes.
				row["Value"] = Caltanex.ConvertEx.ToByte(e.Value);
				row["ID"] = Guid.NewGuid();
				row["UserTypeID"] = ID;

				this.frmSecurityds.UserTypeDetails.Rows.Add(row);
			}

			// Marks the form dirty so ValidateRecord will save the detail table.
			Change();
			
		}

		private void vgMain_CellValueChanged(object sender, CellValueChangedEventArgs e) {
			vg_CellValueChanged(sender, e);
		}
	}
}
