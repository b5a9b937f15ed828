/*
 * Checks the division name first and then chains the record update with four table updates. The
 * form reports success only when every step succeeds.
 */
using System;

namespace Evolution
{
	public partial class frmAddCompanyDivision
	{
		/// <summary>
		/// Saves the division, then its chart of accounts, employees, departments and sales taxes.
		/// </summary>
		protected override bool ValidateRecord()
		{
			if (txtName.Text.Trim() == string.Empty)
			{
				errorProvider.SetError(txtName, "You must enter a valid Name.");
				return false;
			}
			// Clearing the error removes any message left by an earlier failed attempt once the
			// name is valid.
			errorProvider.SetError(txtName, string.Empty);

			// Because && short-circuits, a failed UpdateRecord or table update skips every later
			// table and the method returns false.
			return UpdateRecord()
				&& SQLUtils.UpdateTable(daAccounts, dsAddCompanyDivision.CompanyDivisionAccounts, "Account", "Name")
				&& SQLUtils.UpdateTable(daCompanyDivisionUsers, dsAddCompanyDivision.CompanyDivisionUsers, "Employee", "UserID")
				&& SQLUtils.UpdateTable(daDepartments, dsAddCompanyDivision.CompanyDivisionDepartments, "Department", "Name")
				&& SQLUtils.UpdateTable(daTaxes, dsAddCompanyDivision.CompanyDivisionTaxes, "Sales Tax", "Name");
		}
	}
}
