/*
 * Gives every product of the company that has no accounting entry for this division a new
 * ProductAccounting row holding the chosen income, inventory and COGS accounts. Each new row is
 * then linked to all of the division's taxes. The click handler does this work and reports how
 * many products it covered.
 */
#region System Tags
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
#endregion
namespace Evolution
{
    #region frmAddCompanyDivision class
    public partial class frmAddCompanyDivision : Evolution.Windows.frmDefaultDialog
    {
        void btnApplyProductAccountingDefaults_Click(object sender, EventArgs e)
        {
            int rowCount = 0;
            // This runs only when at least one account is set. If all three are empty, nothing is
            // written and the message reports 0.
            if (!tIncomeAccount.IsNull || !tCOGSAccount.IsNull || !tInventoryAccount.IsNull)
            {
                // Get all company products that have no CompanyDivisionID account entry;
                using (DataTable dt = Caltanex.SQL.Utils.DataTable("SELECT ID FROM Products WHERE Products.CompanyID = '" + CompanyID + "' AND ((SELECT COUNT(*) FROM ProductAccounting WHERE ProductAccounting.ProductID = Products.ID AND ProductAccounting.CompanyDivisionID = '" + ID + "') = 0)", con))
                {
                    // The count is the number of products found before any insert. With 3 products
                    // lacking entries, the message reads "3 products were updated."
                    rowCount = dt.Rows.Count;
                    foreach (DataRow r in dt.Rows)
                    {
                        // The ID is made here so the tax rows below can point at the accounting
                        // row just inserted.
                        Guid productAccountingID = Guid.NewGuid();
                        // Each account that is empty is written as SQL NULL; any other is written
                        // as a quoted value.
                        Caltanex.SQL.Utils.ExecuteCmd("INSERT INTO ProductAccounting (ID, ModifiedByID, ProductID, CompanyDivisionID, IncomeAccountID, InventoryAccountID, COGSAccountID) VALUES ('" + productAccountingID + "', '" + User.UserID + "', '" + r["ID"] + "', '" + ID + "', " + (Caltanex.Validation.Null(tIncomeAccount.Value) ? "NULL" : "'" + tIncomeAccount.Value + "'") + ", " + (Caltanex.Validation.Null(tInventoryAccount.Value) ? "NULL" : "'" + tInventoryAccount.Value + "'") + ", " + (Caltanex.Validation.Null(tCOGSAccount.Value) ? "NULL" : "'" + tCOGSAccount.Value + "'") + ")", con);
                        // The division's taxes are queried again for each product. With 2 taxes
                        // and 3 products, 6 ProductAccountTaxes rows are added.
                        using (DataTable dtDivTaxes = Caltanex.SQL.Utils.DataTable("SELECT ID FROM CompanyDivisionTaxes WHERE CompanyDivisionID = '" + ID + "'", con))
                        {
                            using (Caltanex.SQL.SQLTransactionEx sqlTransaction = new Caltanex.SQL.SQLTransactionEx(con))
                            {
                                foreach (DataRow taxRow in dtDivTaxes.Rows)
                                {
                                    sqlTransaction.AddCommand("INSERT INTO ProductAccountTaxes (ModifiedByID, ProductAccountingID, CompanyDivisionTaxID) VALUES ('" + User.UserID + "', '" + productAccountingID + "', '" + taxRow["ID"] + "')");
                                }
                                // The tax inserts for one product are committed together. The
                                // ProductAccounting insert above has already run on its own.
                                sqlTransaction.Commit();
                            }
                        }
                    }
                }
            }
            MessageBox.Show(this, rowCount + " products were updated.", "Operation Complete");
        }
    }
    #endregion
}
