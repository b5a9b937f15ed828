/*
 * Builds in-memory DataSets for financial and contact reports from the SQL Server database: profit
 * and loss, balance sheet and chart-of-accounts listings, a per-account ledger with running
 * balances, year-to-date sales per member, a daily receivables balance, and mailing-address
 * blocks. Each public method defines its own result table, runs its queries over a connection from
 * SQLUtils.Connection, reshapes the rows in C#, and returns the table inside a new DataSet. The
 * account reports share one pattern: root accounts (null ParentAccountID) are walked in turn, and
 * a recursive helper appends each account's descendants depth first, with hasChildren marking
 * header rows. Division and filter arguments arrive as SQL condition text and are spliced into the
 * queries as given.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using Caltanex;
using Caltanex.Text;
using AddressParts = Caltanex.AddressParts;

namespace Evolution.Reports
{
	/// <summary>
	/// Static report builders; nothing here keeps state between calls, and each method opens and
	/// disposes its own connection.
	/// </summary>
	public class clsReportHelper
	{
		/// <summary>
		/// The private constructor means the class cannot be instantiated, so every member is
		/// reached through the type.
		/// </summary>
		private clsReportHelper() {}

		/// <summary>
		/// Returns profit and loss data.
		/// </summary>
		/// <param name="Divisions">The divisions to be included.</param>
		/// <param name="dtStart">The start date.</param>
		/// <param name="dtEnd">The end date.</param>
		/// <returns>The data set.</returns>
		public static DataSet ProfitLoss(
			string Divisions,
			DateTime dtStart,
			DateTime dtEnd)
		{
			// The result has one Accounts table. Each root account and each listed descendant gets
			// a detail row, and each root also gets a closing TOTAL row. Header is true for
			// accounts that have children and for every TOTAL row.
			DataSet dsAccounts = new DataSet("dsAccounts");
			DataTable dtAccounts = new DataTable("Accounts");
			dtAccounts.Columns.Add("ID", Type.GetType("System.Guid"));
			dtAccounts.Columns.Add("Name", Type.GetType("System.String"));
			dtAccounts.Columns.Add("AccountNo", Type.GetType("System.String"));
			dtAccounts.Columns.Add("Balance", Type.GetType("System.Decimal"));
			dtAccounts.Columns.Add("OpenBalance", Type.GetType("System.Decimal"));
			dtAccounts.Columns.Add("Type", Type.GetType("System.String"));
			dtAccounts.Columns.Add("NumericType", Type.GetType("System.Int32"));
			dtAccounts.Columns.Add("DivisionName", Type.GetType("System.String"));
			dtAccounts.Columns.Add("Header", Type.GetType("System.Boolean"));

			using (SqlConnection cnx = SQLUtils.Connection)
			{
					
				// Only income (Type 3) and expense (Type 4) accounts in the given divisions are
				// read. Total is the sum of journal debits minus the sum of credits dated from
				// dtStart to dtEnd inclusive, so an expense account with more debits is positive.
				// Rows come back ordered by division name, so the division reset below groups
				// correctly.
				using (DataTable dt = Caltanex.SQL.Utils.DataTable(
					 "SELECT "
					+"(SELECT SUM(CompanyDivisionAccountJournal.Debit) - SUM(CompanyDivisionAccountJournal.Credit) FROM CompanyDivisionAccountJournal WHERE CompanyDivisionAccountJournal.CompanyDivisionAccountID = CompanyDivisionAccounts.ID AND (CompanyDivisionAccountJournal.[Date] >= '" + Caltanex.SQL.Utils.ToSQLDate(dtStart) + "' AND CompanyDivisionAccountJournal.[Date] <= '" + Caltanex.SQL.Utils.ToSQLDate(dtEnd) + "')) AS Total, "
					+"CompanyDivisionAccounts.ID, CompanyDivisionAccounts.AccountNo, CompanyDivisionAccounts.Name, "
					+"CASE CompanyDivisionAccounts.Type WHEN 0 THEN 'Asset' WHEN 1 THEN 'Liability' WHEN 2 THEN 'Capital' WHEN 3 THEN 'Income' WHEN 4 THEN 'Expense' ELSE 'Other' END AS Type, "
					+"CompanyDivisionAccounts.Type AS NumericalType, "
					+"CompanyDivisionAccounts.ParentAccountID, "
					+"CompanyDivisions.Name AS DivisionName "
					+"FROM CompanyDivisionAccounts "
					+"INNER JOIN CompanyDivisions ON CompanyDivisions.ID = CompanyDivisionAccounts.CompanyDivisionID "
					+"WHERE "
					+"(" + Divisions + ") AND ((CompanyDivisionAccounts.Type = 3) OR (CompanyDivisionAccounts.Type = 4)) "
					+"ORDER BY CompanyDivisions.Name, CompanyDivisionAccounts.AccountNo, CompanyDivisionAccounts.Name, CompanyDivisionAccounts.Type",
					cnx))
				{
					// OpenBalance is a running sum across the root accounts of one division. Each
					// root's header row shows the sum of the roots before it, and its TOTAL row
					// shows the sum including itself.
					decimal OpenBalance = 0;
					string Division = string.Empty;

					// Only root accounts start here. Their descendants are appended by
					// ProfitLossHelper, so every child row sits directly under its parent and
					// before the parent's TOTAL row.
					foreach (DataRow dr in dt.Select("ParentAccountID IS NULL"))
					{
						bool HasChildren = hasChildren(dt, (System.Guid)dr["ID"]);
						decimal TotalBalance = 0;
						
						// The comparison ignores case, so names that differ only in case count as
						// one division. Example: roots in divisions "East", "East", "West" give
						// opening sums of 0, the first root's total, and then 0 again for West.
						if (Division != dr["DivisionName"].ToString().ToUpper())
						{
							Division = dr["DivisionName"].ToString().ToUpper();
							OpenBalance = 0;
						}

						DataRow drNew = dtAccounts.NewRow();
						drNew["ID"] = dr["ID"];
						drNew["Name"] = dr["Name"];
						drNew["AccountNo"] = dr["AccountNo"];
						// The header row carries only the root's own journal total. Amounts from
						// child accounts appear in the TOTAL row that follows.
						drNew["Balance"] = ConvertEx.ToDecimal(dr["Total"]);
						drNew["Type"] = dr["Type"];
						drNew["NumericType"] = dr["NumericalType"];
						drNew["DivisionName"] = dr["DivisionName"];
						drNew["Header"] = HasChildren;
						drNew["OpenBalance"] = OpenBalance;
						dtAccounts.Rows.Add(drNew);

						// The helper appends all descendant rows to dtAccounts and returns their
						// combined total. The rows must be added before the TOTAL row so they
						// print between header and total.
						TotalBalance = ProfitLossHelper(dt, ref dtAccounts, (System.Guid)dr["ID"], 1);
						// Example: the root's own total is 100 and its children sum to 50. The
						// TOTAL row shows 150. If this is the division's first root, OpenBalance
						// moves from 0 to 150, and the next root's header row shows 150.
						OpenBalance += TotalBalance + ConvertEx.ToDecimal(dr["Total"]);

						// A root always gets a TOTAL row, even without children. Its ID and
						// AccountNo match the header row, and only Name and the balances differ.
						drNew = dtAccounts.NewRow();
						drNew["ID"] = dr["ID"];
						drNew["Name"] = "TOTAL " + dr["Name"].ToString().ToUpper();
						drNew["AccountNo"] = dr["AccountNo"];
						drNew["Balance"] = TotalBalance + ConvertEx.ToDecimal(dr["Total"]);
						drNew["Type"] = dr["Type"];
						drNew["NumericType"] = dr["NumericalType"];
						drNew["DivisionName"] = dr["DivisionName"];
						drNew["Header"] = true;
						drNew["OpenBalance"] = OpenBalance;
						dtAccounts.Rows.Add(drNew);
					}
				}
			}

			// Merge copies the built table into the DataSet under the name Accounts. The
			// connection and the query table are already disposed by this point.
			dsAccounts.Merge(dtAccounts);
			return dsAccounts;
		}

		/// <summary>
		/// Appends every child of AccountID at depth Level, recursing through grandchildren, and
		/// returns the sum of the listed subtree's journal totals. A leaf with a zero total is left
		/// out, which does not change the sum because its contribution would be zero.
		/// </summary>
		private static decimal ProfitLossHelper(DataTable dt, ref DataTable dtAccounts, System.Guid AccountID, int Level)
		{
			// Indent is two spaces per level, and the row text adds one more. Level 1 gives three
			// leading spaces before the name, level 2 gives five.
			string Indent = string.Empty;
			for (int X = 0; X < Level * 2; X++) Indent += " ";
			decimal TotalBalance = 0;

			// DataTable.Select compares the Guid column with the quoted Guid text, which picks out
			// the direct children. The order is whatever Select returns, not the SQL ORDER BY.
			foreach (DataRow dr in dt.Select("ParentAccountID = '" + AccountID + "'"))
			{
				bool HasChildren = hasChildren(dt, (System.Guid)dr["ID"]);
				decimal CurrentTotalBalance = 0;

				// An account with children is always listed, even when its whole subtree nets to
				// zero. A leaf is listed only when its own total is non-zero.
				if (HasChildren || ConvertEx.ToDecimal(dr["Total"]) != 0)
				{
					DataRow drNew = dtAccounts.NewRow();
					drNew["ID"] = dr["ID"];
					drNew["Name"] = Indent + " " + dr["Name"];
					drNew["AccountNo"] = Indent + " " + dr["AccountNo"];
					drNew["Balance"] = ConvertEx.ToDecimal(dr["Total"]);
					drNew["Type"] = dr["Type"];
					drNew["NumericType"] = dr["NumericalType"];
					drNew["DivisionName"] = dr["DivisionName"];
					drNew["Header"] = HasChildren;
					// OpenBalance is kept only on root rows. Nested rows get zero so the running
					// division sum is not repeated.
					drNew["OpenBalance"] = 0;
					dtAccounts.Rows.Add(drNew);

					// The recursion returns the child's descendant total (0 for a leaf). For a
					// parent, this comes before its TOTAL row, so the order is header, children,
					// total.
					CurrentTotalBalance = ProfitLossHelper(dt, ref dtAccounts, (System.Guid)dr["ID"], Level + 1);

					// Only parents get a nested TOTAL row. It shows descendants plus the parent's
					// own total. Example: own 10 and children 25 give TOTAL 35.
					if (HasChildren)
					{
						drNew = dtAccounts.NewRow();
						drNew["ID"] = dr["ID"];
						drNew["Name"] = Indent + " TOTAL " + dr["Name"].ToString().ToUpper();
						drNew["AccountNo"] = Indent + " " + dr["AccountNo"];
						drNew["Balance"] = CurrentTotalBalance + ConvertEx.ToDecimal(dr["Total"]);
						drNew["Type"] = dr["Type"];
						drNew["NumericType"] = dr["NumericalType"];
						drNew["DivisionName"] = dr["DivisionName"];
						drNew["Header"] = true;
						drNew["OpenBalance"] = 0;
						dtAccounts.Rows.Add(drNew);

						// Adds the parent's whole subtree, including its own amount, to what this
						// level returns to its caller.
						TotalBalance += CurrentTotalBalance + ConvertEx.ToDecimal(dr["Total"]);
					}
					else
						TotalBalance += ConvertEx.ToDecimal(dr["Total"]);
				}
			}

			// Zero when AccountID has no listed children.
			return TotalBalance;
		}

		/// <summary>
		/// Returns balance sheet data.
		/// </summary>
		/// <param name="Divisions">The divisions to be included.</param>
		/// <param name="dtAsOf">The as of date.</param>
		/// <returns>The data set.</returns>
		public static DataSet BalanceSheet(
			string Divisions,
			DateTime dtAsOf)
		{
			// MinValue as the start selects ReturnAccounts' first query, which reads stored
			// opening balances. Total rows are on and the Variance column is off.
			return ReturnAccounts(Divisions, DateTime.MinValue, dtAsOf, true, string.Empty, false);
		}

		/// <summary>
		/// Returns chart of accounts data.
		/// </summary>
		/// <param name="Divisions">The divisions to be included.</param>
		/// <param name="dtAsOf">The as of date.</param>
		/// <returns>The data set.</returns>
		public static DataSet ChartOfAccounts(
			string Divisions,
			DateTime dtAsOf)
		{
			// Same query as BalanceSheet but with no TOTAL rows, so each account appears exactly
			// once.
			return ReturnAccounts(Divisions, DateTime.MinValue, dtAsOf, false, string.Empty, false);
		}

		/// <summary>
		/// Returns chart of accounts summary data.
		/// </summary>
		/// <param name="Divisions">The divisions to be included.</param>
		/// <param name="dtStart">The start date.</param>
		/// <param name="dtEnd">The end date.</param>
		/// <returns>The data set.</returns>
		public static DataSet ChartOfAccountsSummary(
			string Divisions,
			DateTime dtStart,
			DateTime dtEnd)
		{
			// A real start date selects the second query, where OpeningBalance is the account
			// balance at dtStart. includeVariance adds the Variance column, which only that query
			// produces.
			return ReturnAccounts(Divisions, dtStart, dtEnd, false, string.Empty, true);
		}

		/// <summary>
		/// Returns chart of accounts detailed data.
		/// </summary>
		/// <param name="Divisions">The divisions to be included.</param>
		/// <param name="dtStart">The start date.</param>
		/// <param name="dtEnd">The end date.</param>
		/// <returns>The data set.</returns>
		public static DataSet ChartOfAccountsDetailed(
			string Divisions,
			DateTime dtStart,
			DateTime dtEnd)
		{
			// Working schema for one account's ledger lines. The account fields are repeated on
			// every line, and the Item columns hold each journal source's document number, name,
			// date, debit and credit.
			DataSet dsAccounts = new DataSet("dsAccounts");
			DataTable dtAccounts = new DataTable("Accounts");
			dtAccounts.Columns.Add("ID", Type.GetType("System.Guid"));
			dtAccounts.Columns.Add("Name", Type.GetType("System.String"));
			dtAccounts.Columns.Add("AccountNo", Type.GetType("System.String"));
			dtAccounts.Columns.Add("OpenBalance", Type.GetType("System.Decimal"));
			dtAccounts.Columns.Add("Balance", Type.GetType("System.Decimal"));
			dtAccounts.Columns.Add("Type", Type.GetType("System.String"));
			dtAccounts.Columns.Add("DivisionName", Type.GetType("System.String"));
			dtAccounts.Columns.Add("NumericType", Type.GetType("System.Int32"));
			dtAccounts.Columns.Add("ItemDate", Type.GetType("System.DateTime"));
			dtAccounts.Columns.Add("ItemNo", Type.GetType("System.String"));
			dtAccounts.Columns.Add("ItemName", Type.GetType("System.String"));
			dtAccounts.Columns.Add("ItemType", Type.GetType("System.String"));
			dtAccounts.Columns.Add("ItemDebit", Type.GetType("System.Decimal"));
			dtAccounts.Columns.Add("ItemCredit", Type.GetType("System.Decimal"));
			dtAccounts.Columns.Add("ItemID", Type.GetType("System.Guid"));
			dtAccounts.Columns.Add("ItemBalance", Type.GetType("System.Decimal"));
			dsAccounts.Tables.Add(dtAccounts);

			// Clone copies the schema without rows. dsClean collects the output, while dsAccounts
			// is emptied and refilled for each account.
			DataSet dsClean = dsAccounts.Clone();

			using (SqlConnection cnx = SQLUtils.Connection)
			{
				// Reads every account in the given divisions, of any type and at any depth.
				// OpenBalance is dbo.AccountBalance for the day before dtStart, so activity on
				// dtStart itself is counted in the lines, not the balance.
				using (DataTable dt = Caltanex.SQL.Utils.DataTable(
					 "SELECT CompanyDivisionAccounts.ID, CompanyDivisionAccounts.AccountNo, "
					+"dbo.AccountBalance(CompanyDivisionAccounts.ID, '" + Caltanex.SQL.Utils.ToSQLDate(dtStart.AddDays(-1)) + "', 0) AS OpenBalance, "
					+"CompanyDivisionAccounts.Name, dbo.AccountBalance(CompanyDivisionAccounts.ID, '" + Caltanex.SQL.Utils.ToSQLDate(dtEnd) + "', 0) AS CurrentBalance, "
					+"CASE CompanyDivisionAccounts.Type WHEN 0 THEN 'Asset' WHEN 1 THEN 'Liability' WHEN 2 THEN 'Capital' WHEN 3 THEN 'Income' WHEN 4 THEN 'Expense' ELSE 'Other' END AS Type, "
					+"CompanyDivisionAccounts.Type AS NumericalType, "
					+"CompanyDivisionAccounts.ParentAccountID, "
					+"CompanyDivisions.Name AS DivisionName "
					+"FROM CompanyDivisionAccounts "
					+"INNER JOIN CompanyDivisions ON CompanyDivisions.ID = CompanyDivisionAccounts.CompanyDivisionID "
					+"WHERE "
					+"(" + Divisions + ") "
					+"ORDER BY CompanyDivisions.Name, CompanyDivisionAccounts.AccountNo, CompanyDivisionAccounts.Name, CompanyDivisionAccounts.Type",
					cnx))
				{

					// Accounts are processed one at a time in query order. Each one runs the nine
					// journal-source queries below against the same open connection.
					foreach (DataRow dr in dt.Rows)
					{
						string cndJournalOrder = string.Empty;
						DataTable dtTemp = null;
						// Clearing here keeps one account's lines from showing up in the next
						// account's ledger.
						dsAccounts.Tables[0].Rows.Clear();

						decimal OpenBalance = ConvertEx.ToDecimal(dr["OpenBalance"]);

						cndJournalOrder = "CompanyDivisionAccountJournal.CompanyDivisionAccountID = '" + dr["ID"] + "'";
						// Each source query joins its document table to
						// CompanyDivisionAccountJournal through ItemID, restricts to this account,
						// and uses the document's own date for the range. Here that date is
						// OrderDate.
						cndJournalOrder = StringEx.Append(cndJournalOrder, "(MemberOrders.OrderDate >= '" + dtStart.Date.ToString("yyyy/MM/dd") + "' AND MemberOrders.OrderDate <= '" + dtEnd.Date.ToString("yyyy/MM/dd") + "')", " AND ");
						dtTemp = Caltanex.SQL.Utils.DataTable("SELECT DISTINCT MemberOrders.ID AS ItemID, CAST(MemberOrders.[OrderNo] as NVARCHAR) AS ItemNo, Members.Name AS ItemName, MemberOrders.OrderDate AS ItemDate, CompanyDivisionAccountJournal.Credit AS ItemCredit, CompanyDivisionAccountJournal.Debit AS ItemDebit, 'Order' AS ItemType FROM MemberOrders INNER JOIN Members ON MemberOrders.MemberID = Members.ID INNER JOIN CompanyDivisionAccountJournal ON MemberOrders.ID = CompanyDivisionAccountJournal.ItemID WHERE (" + cndJournalOrder + ")", cnx);
						// Naming the temp table Accounts makes Merge add its rows into the working
						// Accounts table. It matches columns by name and leaves the account
						// columns empty. With no primary key, rows are appended rather than
						// matched.
						dtTemp.TableName = "Accounts";
						dsAccounts.Merge(dtTemp);

						cndJournalOrder = "CompanyDivisionAccountJournal.CompanyDivisionAccountID = '" + dr["ID"] + "'";
						cndJournalOrder = StringEx.Append(cndJournalOrder, "(Invoices.InvoiceDate >= '" + dtStart.Date.ToString("yyyy/MM/dd") + "' AND Invoices.InvoiceDate <= '" + dtEnd.Date.ToString("yyyy/MM/dd") + "')", " AND ");
						dtTemp = Caltanex.SQL.Utils.DataTable("SELECT DISTINCT Invoices.ID AS ItemID, CAST(Invoices.[Invoice#] as NVARCHAR) AS ItemNo, Members.Name AS ItemName, Invoices.InvoiceDate AS ItemDate, CompanyDivisionAccountJournal.Credit AS ItemCredit, CompanyDivisionAccountJournal.Debit AS ItemDebit, 'Invoice' AS ItemType FROM Invoices INNER JOIN Members ON Invoices.BillToMemberID = Members.ID INNER JOIN CompanyDivisionAccountJournal ON Invoices.ID = CompanyDivisionAccountJournal.ItemID WHERE (" + cndJournalOrder + ")", cnx);
						dtTemp.TableName = "Accounts";
						dsAccounts.Merge(dtTemp);

						// This query filters on CompanyDivisionAccounts.ID, which the join ties to
						// the journal's account, so it selects the same account as the other
						// queries. Payments without a member fall back to NameonPayment through
						// the left join.
						cndJournalOrder = "CompanyDivisionAccounts.ID = '" + dr["ID"] + "'";
						cndJournalOrder = StringEx.Append(cndJournalOrder, "(DateOfPayment >= '" + dtStart.Date.ToString("yyyy/MM/dd") + "' AND DateOfPayment <= '" + dtEnd.Date.ToString("yyyy/MM/dd") + "')", " AND ");
						dtTemp = Caltanex.SQL.Utils.DataTable("SELECT DISTINCT Payments.ID AS ItemID, Payments.DateOfPayment AS ItemDate, Payments.CheckNo AS ItemNo, CASE WHEN Payments.MemberID IS NULL THEN Payments.NameonPayment ELSE Members.Name END AS ItemName, CompanyDivisionAccountJournal.Credit AS ItemCredit, CompanyDivisionAccountJournal.Debit AS ItemDebit, 'Payment' AS ItemType FROM Payments INNER JOIN PaymentTypes ON Payments.PaymentTypeID = PaymentTypes.ID INNER JOIN Users ON Payments.UserID = Users.ID INNER JOIN CompanyDivisionAccountJournal ON Payments.ID = CompanyDivisionAccountJournal.ItemID INNER JOIN CompanyDivisionAccounts ON CompanyDivisionAccountJournal.CompanyDivisionAccountID = CompanyDivisionAccounts.ID LEFT OUTER JOIN Members ON Payments.MemberID = Members.ID WHERE (" + cndJournalOrder + ")", cnx);
						dtTemp.TableName = "Accounts";
						dsAccounts.Merge(dtTemp);

						cndJournalOrder = "CompanyDivisionAccountJournal.CompanyDivisionAccountID = '" + dr["ID"] + "'";
						cndJournalOrder = StringEx.Append(cndJournalOrder, "(MemberBills.BillDate >= '" + dtStart.Date.ToString("yyyy/MM/dd") + "' AND MemberBills.BillDate <= '" + dtEnd.Date.ToString("yyyy/MM/dd") + "')", " AND ");
						dtTemp = Caltanex.SQL.Utils.DataTable("SELECT DISTINCT MemberBills.ID AS ItemID, CAST(MemberBills.Bill# AS NvarChar) AS ItemNo, MemberBills.BillDate AS ItemDate, Members.Name AS ItemName, CompanyDivisionAccountJournal.Credit AS ItemCredit, CompanyDivisionAccountJournal.Debit AS ItemDebit, 'Bill' AS ItemType FROM MemberBills INNER JOIN Members ON MemberBills.MemberID = Members.ID  INNER JOIN CompanyDivisionAccountJournal ON MemberBills.ID = CompanyDivisionAccountJournal.ItemID WHERE (" + cndJournalOrder + ")", cnx);
						dtTemp.TableName = "Accounts";
						dsAccounts.Merge(dtTemp);


						// Shipment-manifest lines are dated by the journal entry. ItemNo shows the
						// unit count and ItemName shows the product.
						cndJournalOrder = "CompanyDivisionAccountJournal.CompanyDivisionAccountID = '" + dr["ID"] + "'";
						cndJournalOrder = StringEx.Append(cndJournalOrder, "CompanyDivisionAccountJournal.[Date] >= '" + dtStart.Date.ToString("yyyy-MM-dd") + "' AND CompanyDivisionAccountJournal.[Date] <= '" + dtEnd.Date.ToString("yyyy-MM-dd") + "'", " AND ");
						dtTemp = Caltanex.SQL.Utils.DataTable("SELECT DISTINCT ShipmentManifest.ShipmentID AS ItemID, Products.Name AS ItemName, CAST(ShipmentManifest.Units AS NvarChar) AS ItemNo, CompanyDivisionAccountJournal.Date AS ItemDate, CompanyDivisionAccountJournal.Debit AS ItemDebit, CompanyDivisionAccountJournal.Credit AS ItemCredit, 'Inventory' AS ItemType FROM Products INNER JOIN ShipmentManifest ON Products.ID = ShipmentManifest.ProductID INNER JOIN CompanyDivisionAccountJournal ON ShipmentManifest.ID = CompanyDivisionAccountJournal.ItemID WHERE (" + cndJournalOrder + ")", cnx);
						dtTemp.TableName = "Accounts";
						dsAccounts.Merge(dtTemp);


						cndJournalOrder = "CompanyDivisionAccountJournal.CompanyDivisionAccountID = '" + dr["ID"] + "'";
						cndJournalOrder = StringEx.Append(cndJournalOrder, "CompanyDivisionAccountJournal.[Date] >= '" + dtStart.Date.ToString("yyyy-MM-dd") + "' AND CompanyDivisionAccountJournal.[Date] <= '" + dtEnd.Date.ToString("yyyy-MM-dd") + "'", " AND ");
						// Shipment lines take ItemNo and ItemName from the purchase order and its
						// member when one is linked, otherwise from the member order. Both joins
						// are outer, so a shipment with neither still appears.
						dtTemp = Caltanex.SQL.Utils.DataTable("SELECT DISTINCT Shipments.ID AS ItemID, CompanyDivisionAccountJournal.[Date] AS ItemDate, CompanyDivisionAccountJournal.Debit AS ItemDebit, CompanyDivisionAccountJournal.Credit AS ItemCredit, 'Inventory' AS ItemType, CAST(ISNULL(MemberPurchaseOrders.PONo, MemberOrders.OrderNo) AS NvarChar) AS ItemNo, ISNULL(Members_1.Name, Members.Name) AS ItemName FROM MemberPurchaseOrders INNER JOIN Members Members_1 ON MemberPurchaseOrders.MemberID = Members_1.ID RIGHT OUTER JOIN CompanyDivisionAccountJournal INNER JOIN Shipments ON CompanyDivisionAccountJournal.ItemID = Shipments.ID ON MemberPurchaseOrders.ID = Shipments.MemberPurchaseOrderID LEFT OUTER JOIN Members INNER JOIN MemberOrders ON Members.ID = MemberOrders.MemberID ON Shipments.MemberOrderID = MemberOrders.ID WHERE (" + cndJournalOrder + ")", cnx);
						dtTemp.TableName = "Accounts";
						dsAccounts.Merge(dtTemp);


						// Journal entries are limited to journal ItemType 4 or 5. Type 4 is
						// labelled Manual Entry and any other value is labelled Transfer.
						cndJournalOrder = "CompanyDivisionAccountJournal.CompanyDivisionAccountID = '" + dr["ID"] + "' AND (CompanyDivisionAccountJournal.ItemType >= 4 AND CompanyDivisionAccountJournal.ItemType <=5)";
						cndJournalOrder = StringEx.Append(cndJournalOrder, "CompanyDivisionAccountJournal.[Date] >= '" + dtStart.Date.ToString("yyyy-MM-dd") + "' AND CompanyDivisionAccountJournal.[Date] <= '" + dtEnd.Date.ToString("yyyy-MM-dd") + "'", " AND ");
						dtTemp = Caltanex.SQL.Utils.DataTable("SELECT DISTINCT CompanyDivisionAccountJournal.Debit AS ItemDebit, CompanyDivisionAccountJournal.[Date] AS ItemDate, CompanyDivisionAccountJournal.Credit AS ItemCredit, JournalEntries.ID AS ItemID, JournalEntries.Note AS ItemName, CASE CompanyDivisionAccountJournal.ItemType WHEN 4 THEN 'Manual Entry' ELSE 'Transfer' END AS ItemType FROM JournalEntries INNER JOIN CompanyDivisionAccountJournal ON JournalEntries.ID = CompanyDivisionAccountJournal.ItemID WHERE (" + cndJournalOrder + ")", cnx);
						dtTemp.TableName = "Accounts";
						dsAccounts.Merge(dtTemp);

						cndJournalOrder = "CompanyDivisionAccountJournal.CompanyDivisionAccountID = '" + dr["ID"] + "'";
						cndJournalOrder = StringEx.Append(cndJournalOrder, "(Invoices.InvoiceDate >= '" + dtStart.Date.ToString("yyyy/MM/dd") + "' AND Invoices.InvoiceDate <= '" + dtEnd.Date.ToString("yyyy/MM/dd") + "')", " AND ");
						// Trade-ins are journalled against InvoiceTradeIns rows, but the line
						// shows the parent invoice's number, member and date.
						dtTemp = Caltanex.SQL.Utils.DataTable("SELECT DISTINCT Invoices.ID AS ItemID, CAST(Invoices.[Invoice#] as NVARCHAR) AS ItemNo, Members.Name AS ItemName, Invoices.InvoiceDate AS ItemDate, CompanyDivisionAccountJournal.Credit AS ItemCredit, CompanyDivisionAccountJournal.Debit AS ItemDebit, 'Trade-In' AS ItemType FROM Invoices INNER JOIN Members ON Invoices.BillToMemberID = Members.ID INNER JOIN InvoiceTradeIns ON Invoices.ID = InvoiceTradeIns.InvoiceID INNER JOIN CompanyDivisionAccountJournal ON InvoiceTradeIns.ID = CompanyDivisionAccountJournal.ItemID WHERE (" + cndJournalOrder + ")", cnx);
						dtTemp.TableName = "Accounts";
						dsAccounts.Merge(dtTemp);


						cndJournalOrder = "CompanyDivisionAccountJournal.CompanyDivisionAccountID = '" + dr["ID"] + "'";
						cndJournalOrder = StringEx.Append(cndJournalOrder, "(CompanyDivisionAccountJournal.[Date] >= '" + dtStart.Date.ToString("yyyy/MM/dd") + "' AND CompanyDivisionAccountJournal.[Date] <= '" + dtEnd.Date.ToString("yyyy/MM/dd") + "')", " AND ");
						// Inventory adjustments use the adjustment's Reason as ItemName and leave
						// ItemNo empty.
						dtTemp = Caltanex.SQL.Utils.DataTable("SELECT DISTINCT InventoryAdjustments.ID AS ItemID, InventoryAdjustments.Reason AS ItemName, InventoryAdjustments.[Date] AS ItemDate, CompanyDivisionAccountJournal.Credit AS ItemCredit, CompanyDivisionAccountJournal.Debit AS ItemDebit, 'Inventory Adj.' AS ItemType FROM CompanyDivisionAccountJournal INNER JOIN InventoryAdjustments ON CompanyDivisionAccountJournal.ItemID = InventoryAdjustments.ID INNER JOIN Users ON InventoryAdjustments.UserID = Users.ID WHERE (" + cndJournalOrder + ")", cnx);
						dtTemp.TableName = "Accounts";
						dsAccounts.Merge(dtTemp);


						// Lines from all sources are put in date order. Select with an empty
						// filter returns every row.
						DataRow[] drsItems = dsAccounts.Tables["Accounts"].Select(string.Empty, "ItemDate");

						// An account with a zero opening balance and no lines in range is left out
						// of the report entirely.
						if ((OpenBalance != ConvertEx.ToDecimal("0.00")) || (drsItems.Length > 0))
						{
							// The Balance Forward row opens each account's ledger, dated at the
							// start of the range. Its Balance is the opening balance.
							DataRow drNew = dsClean.Tables["Accounts"].NewRow();
							drNew["ID"] = dr["ID"];
							drNew["DivisionName"] = dr["DivisionName"];
							drNew["Name"] = dr["Name"];
							drNew["AccountNo"] = dr["AccountNo"];
							drNew["OpenBalance"] = dr["OpenBalance"];
							drNew["NumericType"] = dr["NumericalType"];
							drNew["Type"] = dr["Type"];
							drNew["Balance"] = OpenBalance;
							drNew["ItemName"] = "Balance Forward";
							drNew["ItemDate"] = dtStart.Date;
							dsClean.Tables["Accounts"].Rows.Add(drNew);

							foreach (DataRow drItem in drsItems)
							{
								drNew = dsClean.Tables["Accounts"].NewRow();
								// Every column is copied except Balance, which is computed below.
								// The account fields copied here are empty from the merge and are
								// overwritten next.
								foreach (DataColumn col in dsAccounts.Tables["Accounts"].Columns)
								{
									if (!StringEx.Equals(col.ColumnName, "Balance"))
										drNew[col.ColumnName] = drItem[col.ColumnName];
								}
								drNew["ID"] = dr["ID"];
								drNew["DivisionName"] = dr["DivisionName"];
								drNew["Name"] = dr["Name"];
								drNew["AccountNo"] = dr["AccountNo"];
								drNew["OpenBalance"] = dr["OpenBalance"];
								drNew["NumericType"] = dr["NumericalType"];
								drNew["Type"] = dr["Type"];

								// The running balance adds credits and subtracts debits for every
								// source. Example: opening 100, then a credit of 20 gives 120,
								// then a debit of 50 gives 70.
								OpenBalance += ConvertEx.ToDecimal(drItem["ItemCredit"]) - ConvertEx.ToDecimal(drItem["ItemDebit"]);
								drNew["Balance"] = OpenBalance;
								dsClean.Tables["Accounts"].Rows.Add(drNew);
							}
						}
					}
				}
			}

			// Only dsClean is returned. The working dsAccounts is dropped.
			return dsClean;
		}

		/// <summary>
		/// Returns account data.
		/// </summary>
		/// <param name="Divisions">The divisions to be included.</param>
		/// <param name="dtStart">The start date.</param>
		/// <param name="dtAsOf">The end/as of date.</param>
		/// <param name="GroupTotalRows">Whether total rows should be generated.</param>
		/// <returns>The data set.</returns>
		private static DataSet ReturnAccounts(
			string Divisions,
			DateTime dtStart,
			DateTime dtAsOf,
			bool GroupTotalRows,
			string Filter,
			Boolean includeVariance)
		{

			// Filt is empty when Filter is empty. Otherwise it becomes an extra AND clause.
			// BalanceSheet, ChartOfAccounts and ChartOfAccountsSummary all pass an empty Filter.
			string Filt = string.Empty;
			string Command = string.Empty;

			if (Filter != string.Empty) Filt = " AND (" + Filter + ")";

			DataSet dsAccounts = new DataSet("dsAccounts");
			DataTable dtAccounts = new DataTable("Accounts");
			dtAccounts.Columns.Add("ID", Type.GetType("System.Guid"));
			dtAccounts.Columns.Add("Name", Type.GetType("System.String"));
			dtAccounts.Columns.Add("AccountNo", Type.GetType("System.String"));
			dtAccounts.Columns.Add("OpenDate", Type.GetType("System.DateTime"));
			dtAccounts.Columns.Add("OpenBalance", Type.GetType("System.Decimal"));
			dtAccounts.Columns.Add("Balance", Type.GetType("System.Decimal"));
			dtAccounts.Columns.Add("Type", Type.GetType("System.String"));
			dtAccounts.Columns.Add("NumericType", Type.GetType("System.Int32"));
			dtAccounts.Columns.Add("DivisionName", Type.GetType("System.String"));
			dtAccounts.Columns.Add("Header", Type.GetType("System.Boolean"));
			// The Variance column exists only when requested. Every later write to it is guarded
			// by the same flag.
			if (includeVariance)
				dtAccounts.Columns.Add("Variance", Type.GetType("System.Decimal"));

			using (SqlConnection cnx = SQLUtils.Connection)
			{

				// With no start date, OpeningBalance is the account's stored OpeningBalance field,
				// and CurrentBalance is the balance as of dtAsOf. This query has no Variance
				// column, so includeVariance must be false on this path.
				if (dtStart == DateTime.MinValue)
				{
					Command = "SELECT CompanyDivisionAccounts.ID, CompanyDivisionAccounts.OpeningDate, " +
						"CompanyDivisionAccounts.AccountNo, CompanyDivisionAccounts.OpeningBalance, CompanyDivisionAccounts.Description, " +
						"CompanyDivisionAccounts.Name, dbo.AccountBalance(CompanyDivisionAccounts.ID, '" +
						Caltanex.SQL.Utils.ToSQLDate(dtAsOf) +
						"', 1) AS CurrentBalance, " +
						"CASE CompanyDivisionAccounts.Type WHEN 0 THEN 'Asset' WHEN 1 THEN 'Liability' WHEN 2 THEN 'Capital' WHEN 3 THEN 'Income' WHEN 4 THEN 'Expense' ELSE 'Other' END AS Type, " +
						"CompanyDivisionAccounts.Type AS NumericalType, " +
						"CompanyDivisionAccounts.ParentAccountID, " +
						"CompanyDivisions.Name AS DivisionName " +
						"FROM CompanyDivisionAccounts " +
						"INNER JOIN CompanyDivisions ON CompanyDivisions.ID = CompanyDivisionAccounts.CompanyDivisionID " +
						"WHERE " +
						"(" + Divisions + ")" + Filt +
						" ORDER BY CompanyDivisions.Name, CompanyDivisionAccounts.AccountNo, CompanyDivisionAccounts.Name, CompanyDivisionAccounts.Type";
				}
				else
				{
					// With a start date, OpeningBalance and CurrentBalance are both computed
					// balances. Variance is CurrentBalance minus OpeningBalance with NULLs counted
					// as 0. Example: 500 at dtStart and 650 at dtAsOf give a Variance of 150.
					Command = "SELECT CompanyDivisionAccounts.ID, CompanyDivisionAccounts.OpeningDate, " +
						"CompanyDivisionAccounts.AccountNo, dbo.AccountBalance(CompanyDivisionAccounts.ID, '" +
						Caltanex.SQL.Utils.ToSQLDate(dtStart) +
						"', 1) AS OpeningBalance, " +
						"CompanyDivisionAccounts.Description, " +
						"CompanyDivisionAccounts.Name, dbo.AccountBalance(CompanyDivisionAccounts.ID, '" +
						Caltanex.SQL.Utils.ToSQLDate(dtAsOf) +
						"', 1) AS CurrentBalance, " +
						"ISNULL(dbo.AccountBalance(CompanyDivisionAccounts.ID, '" +
						Caltanex.SQL.Utils.ToSQLDate(dtAsOf) +			
						"', 1), 0) - ISNULL(dbo.AccountBalance(CompanyDivisionAccounts.ID, '" +
						Caltanex.SQL.Utils.ToSQLDate(dtStart) +						
						"', 1), 0) AS Variance, " +
						"CASE CompanyDivisionAccounts.Type WHEN 0 THEN 'Asset' WHEN 1 THEN 'Liability' WHEN 2 THEN 'Capital' WHEN 3 THEN 'Income' WHEN 4 THEN 'Expense' ELSE 'Other' END AS Type, " +
						"CompanyDivisionAccounts.Type AS NumericalType, " +
						"CompanyDivisionAccounts.ParentAccountID, " +
						"CompanyDivisions.Name AS DivisionName " +
						"FROM CompanyDivisionAccounts " +
						"INNER JOIN CompanyDivisions ON CompanyDivisions.ID = CompanyDivisionAccounts.CompanyDivisionID " +
						"WHERE " +
						"(" + Divisions + ")" + Filt +
						" ORDER BY CompanyDivisions.Name, CompanyDivisionAccounts.AccountNo, CompanyDivisionAccounts.Name, CompanyDivisionAccounts.Type";					
				}


				using (DataTable dt = Caltanex.SQL.Utils.DataTable(Command, cnx))
				{

					// Root accounts first. Each is followed immediately by its descendants from
					// ReturnAccountsHelper and then by its optional TOTAL row.
					foreach (DataRow dr in dt.Select("ParentAccountID IS NULL"))
					{
						bool HasChildren = hasChildren(dt, (System.Guid)dr["ID"]);

						DataRow drNew = dtAccounts.NewRow();
						drNew["ID"] = dr["ID"];
						drNew["Name"] = dr["Name"];
						drNew["AccountNo"] = dr["AccountNo"];
						drNew["OpenDate"] = dr["OpeningDate"];
						drNew["OpenBalance"] = dr["OpeningBalance"];
						drNew["Balance"] = dr["CurrentBalance"];
						drNew["Type"] = dr["Type"];
						drNew["NumericType"] = dr["NumericalType"];
						drNew["DivisionName"] = dr["DivisionName"];
						drNew["Header"] = HasChildren;
						if (includeVariance)
							drNew["Variance"] = dr["Variance"];
						dtAccounts.Rows.Add(drNew);

						// Descendant rows must be added before this root's TOTAL row so the total
						// closes the group.
						ReturnAccountsHelper(dt, ref dtAccounts, (System.Guid)dr["ID"], 1, GroupTotalRows, includeVariance);

						// TOTAL rows copy the account's own balances from the query. Nothing is
						// summed in C#, so any roll-up of children depends on what
						// dbo.AccountBalance returns.
						if (GroupTotalRows)
						{
							if (HasChildren)
							{
								drNew = dtAccounts.NewRow();
								drNew["ID"] = dr["ID"];
								drNew["Name"] = "TOTAL " + dr["Name"].ToString().ToUpper();
								drNew["AccountNo"] = dr["AccountNo"];
								drNew["OpenDate"] = dr["OpeningDate"];
								drNew["OpenBalance"] = dr["OpeningBalance"];
								drNew["Balance"] = dr["CurrentBalance"];
								drNew["Type"] = dr["Type"];
								drNew["NumericType"] = dr["NumericalType"];
								drNew["DivisionName"] = dr["DivisionName"];
								drNew["Header"] = true;
								if (includeVariance)
									drNew["Variance"] = dr["Variance"];
								dtAccounts.Rows.Add(drNew);
							}
						}
					}
				}
			}

			dsAccounts.Merge(dtAccounts);

			return dsAccounts;
		}

		/// <summary>
		/// Depth-first append of every child of AccountID. Unlike ProfitLossHelper, it lists all
		/// children whatever their balance and returns nothing.
		/// </summary>
		private static void ReturnAccountsHelper(DataTable dt, ref DataTable dtAccounts, System.Guid AccountID, int Level, bool GroupTotalRows, Boolean includeVariance)
		{
			string Indent = string.Empty;
			for (int X = 0; X < Level * 2; X++) Indent += " ";

			foreach (DataRow dr in dt.Select("ParentAccountID = '" + AccountID + "'"))
			{
				bool HasChildren = hasChildren(dt, (System.Guid)dr["ID"]);

				DataRow drNew = dtAccounts.NewRow();
				drNew["ID"] = dr["ID"];
				drNew["Name"] = dr["Name"];
				// Only AccountNo is indented here, with Level×2 spaces plus one. Name is left
				// unindented.
				drNew["AccountNo"] = Indent + " " + dr["AccountNo"];
				drNew["OpenDate"] = dr["OpeningDate"];
				drNew["OpenBalance"] = dr["OpeningBalance"];
				drNew["Balance"] = dr["CurrentBalance"];
				drNew["Type"] = dr["Type"];
				drNew["NumericType"] = dr["NumericalType"];
				drNew["DivisionName"] = dr["DivisionName"];
				drNew["Header"] = HasChildren;
				if (includeVariance)
					drNew["Variance"] = dr["Variance"];
				dtAccounts.Rows.Add(drNew);

				// Grandchildren go directly below their parent, before the parent's own TOTAL row.
				ReturnAccountsHelper(dt, ref dtAccounts, (System.Guid)dr["ID"], Level + 1, GroupTotalRows, includeVariance);

				if (GroupTotalRows)
				{
					if (HasChildren)
					{
						drNew = dtAccounts.NewRow();
						drNew["ID"] = dr["ID"];
						drNew["Name"] = "TOTAL " + dr["Name"].ToString().ToUpper();
						drNew["AccountNo"] = Indent + " " + dr["AccountNo"];
						drNew["OpenDate"] = dr["OpeningDate"];
						drNew["OpenBalance"] = dr["OpeningBalance"];
						drNew["Balance"] = dr["CurrentBalance"];
						drNew["Type"] = dr["Type"];
						drNew["NumericType"] = dr["NumericalType"];
						drNew["DivisionName"] = dr["DivisionName"];
						drNew["Header"] = true;
						if (includeVariance)
							drNew["Variance"] = dr["Variance"];
						dtAccounts.Rows.Add(drNew);
					}
				}
			}
		}

		/// <summary>
		/// True when any row in the query table names AccountID as its parent. Only accounts
		/// returned by that query are counted, so a child excluded by the division condition does
		/// not make its parent a header.
		/// </summary>
		private static bool hasChildren(DataTable dt, System.Guid AccountID)
		{
			if (dt.Select("ParentAccountID = '" + AccountID + "'").Length > 0)
				return true;
			else
				return false;
		}


		/// <summary>
		/// Returns Year to Date sales data.
		/// </summary>
		/// <param name="Filter">The filter to be applied.</param>
		/// <returns>The data set.</returns>
		public static DataSet SalesYTD(string Filter, string Divisions)
		{
			// Returns one Sales row per member and division pair. Each row has year-to-date and
			// same-period-last-year amounts.
			DataSet dsSales = new DataSet("dsSales");

			string cndYTD = Filter;
			// The caller's Filter names category and territory by their table IDs. These are
			// rewritten to the matching Members columns so the condition works in a query on
			// Members.
			cndYTD = cndYTD.Replace("Categories.ID", "Members.CategoryID");
			cndYTD = cndYTD.Replace("Territories.ID", "Members.TerritoryID");

			// When no divisions are given, the condition is built from every division linked to
			// User.UserID in CompanyDivisionUsers, as an OR chain of (ID = '...') terms.
			if (Divisions == string.Empty)
			{
				SqlDataReader drDivision = SQLUtils.DataReader("Select CompanyDivisionID From CompanyDivisionUsers Where UserID = '" + User.UserID + "'");
				while (drDivision.Read())
					StringEx.Append(
						ref Divisions,
						"(ID = '" + drDivision["CompanyDivisionID"].ToString() + "')",
						" OR ");
				drDivision.Close();
				// The same chain is added to the member filter with each "ID = " turned into
				// "Members.CompanyDivisionID = ". Example: "(ID = 'a') OR (ID = 'b')" becomes
				// "(Members.CompanyDivisionID = 'a') OR (Members.CompanyDivisionID = 'b')".
				// Divisions passed in by the caller are not added this way.
				StringEx.Append(
					ref cndYTD,
					"(" + Divisions.Replace("ID = ", "Members.CompanyDivisionID = ") + ")",
					" AND ");
			}

			DataTable dtSales = new DataTable("Sales");
			dtSales.Columns.Add("ID", Type.GetType("System.Guid"));
			dtSales.Columns.Add("Name", Type.GetType("System.String"));
			dtSales.Columns.Add("DivisionName", Type.GetType("System.String"));
			dtSales.Columns.Add("AccountNo", Type.GetType("System.String"));
			dtSales.Columns.Add("YTD", Type.GetType("System.Decimal"));
			dtSales.Columns.Add("LastYTD", Type.GetType("System.Decimal"));

			using (SqlConnection cnx = SQLUtils.Connection)
			{
				// Divisions is used as the whole WHERE clause on CompanyDivisions, so it must
				// refer to that table's columns.
				using (DataTable dtCDs = Caltanex.SQL.Utils.DataTable("SELECT ID, Name AS DivisionName, FiscalYearStart, UseOutsideSalesData FROM CompanyDivisions WHERE " + Divisions, cnx))
				{
					foreach (DataRow drCD in dtCDs.Rows)
					{
						// Members are chosen if they match the filter and have either any
						// MemberSalesFigures rows or any invoice billed in this division. The same
						// member can therefore be returned for several divisions.
						using (DataTable dtMembers = Caltanex.SQL.Utils.DataTable(
							"SELECT Members.ID AS MemberID, Members.Name, Members.IdentifierNo AS AccountNo, Members.CompanyDivisionID " +
							"FROM Members " +
							"WHERE (" + cndYTD.Replace("CompanyDivisions.ID", "Members.CompanyDivisionID") + ") " +
							"AND (((SELECT COUNT(*) FROM MemberSalesFigures WHERE MemberSalesFigures.MemberID = Members.ID) > 0) " +
							"OR ((SELECT COUNT(*) FROM Invoices WHERE Members.ID = Invoices.BillToMemberID AND Invoices.CompanyDivisionID = '" + drCD["ID"] + "') > 0)) " +
							"ORDER BY Members.Name, Members.IdentifierNo",
							cnx))
						{
							foreach (DataRow dr in dtMembers.Rows)
							{
								decimal decYTD = 0;
								decimal decLastYTD = 0;
								// Each division's own settings choose the data source and the
								// fiscal year used for this member.
								bool useOutsideSalesData = ConvertEx.ToBool(drCD["UseOutsideSalesData"]);
								DateTime fiscalYear = ConvertEx.ToDate(drCD["FiscalYearStart"]);
								// Only the month of FiscalYearStart is used. Example: with a July
								// fiscal start, today in March gives July 1 of last year, and
								// today in August gives July 1 of this year.
								DateTime ytdStartDate = DateTime.Today.Month < fiscalYear.Month ?
									new DateTime(DateTime.Today.Year - 1, fiscalYear.Month, 1) :
									new DateTime(DateTime.Today.Year, fiscalYear.Month, 1);
								DateTime ytdEndDate = DateTime.Today;

								if (useOutsideSalesData)
								{
									// Outside sales figures are counted only in the member's home
									// division. In any other division decYTD stays 0.
									if ((System.Guid)dr["CompanyDivisionID"] == (System.Guid)drCD["ID"])
										decYTD = SQLUtils.DecimalValue(
											"SELECT SUM(Amount) FROM MemberSalesFigures WHERE MemberID = '" + dr["MemberID"] + "' AND SalesMonth >= '" +
											Caltanex.SQL.Utils.ToSQLDate(ytdStartDate) +
											"' AND SalesMonth <= '" +
											Caltanex.SQL.Utils.ToSQLDate(ytdEndDate) + "'");
								}
								else
									decYTD = Contact.TotalInvoiced((System.Guid)drCD["ID"], (System.Guid)dr["MemberID"], ytdStartDate, ytdEndDate);

								// The comparison window is the same span one year earlier.
								// AddYears moves Feb 29 to Feb 28.
								ytdStartDate = ytdStartDate.AddYears(-1);
								ytdEndDate = ytdEndDate.AddYears(-1);

								if (useOutsideSalesData)
								{
									if ((System.Guid)dr["CompanyDivisionID"] == (System.Guid)drCD["ID"])
										decLastYTD = SQLUtils.DecimalValue(
											"SELECT SUM(Amount) FROM MemberSalesFigures WHERE MemberID = '" + dr["MemberID"] + "' AND SalesMonth >= '" +
											Caltanex.SQL.Utils.ToSQLDate(ytdStartDate) +
											"' AND SalesMonth <= '" +
											Caltanex.SQL.Utils.ToSQLDate(ytdEndDate) + "'");
								}
								else
									decLastYTD = Contact.TotalInvoiced((System.Guid)drCD["ID"], (System.Guid)dr["MemberID"], ytdStartDate, ytdEndDate);

								// Members with zero for both periods are left out.
								if ((decYTD != 0) || (decLastYTD != 0))
								{
									DataRow drNew = dtSales.NewRow();
									drNew["ID"] = dr["MemberID"];
									drNew["Name"] = dr["Name"];
									drNew["DivisionName"] = drCD["DivisionName"];
									drNew["AccountNo"] = dr["AccountNo"];
									drNew["YTD"] = decYTD;
									drNew["LastYTD"] = decLastYTD;
									dtSales.Rows.Add(drNew);
								}
							}
						}
					}
				}
			}

			dsSales.Merge(dtSales);

			return dsSales;
		}

		/// <summary>
		/// Returns AR Aging data.
		/// </summary>
		/// <param name="Divisions">The divisions to be included.</param>
		/// <param name="dtStart">The start of the date range.</param>
		/// <param name="dtEnd">The end of the date range.</param>
		/// <returns>The data set.</returns>
		public static DataSet ARAging(string Divisions, DateTime dtStart, DateTime dtEnd)
		{
			// One row per division per day, each with that day's amounts and the division's
			// running balance.
			DataSet dsItems = new DataSet("Items");
			DataTable dtItems = new DataTable("Items");
			dtItems.Columns.Add("Date", Type.GetType("System.DateTime"));
			dtItems.Columns.Add("Invoiced", Type.GetType("System.Decimal"));
			dtItems.Columns.Add("InvAdjust", Type.GetType("System.Decimal"));
			dtItems.Columns.Add("Payments", Type.GetType("System.Decimal"));
			dtItems.Columns.Add("PayAdjust", Type.GetType("System.Decimal"));
			dtItems.Columns.Add("Balance", Type.GetType("System.Decimal"));
			dtItems.Columns.Add("DivisionName", Type.GetType("System.String"));
			dsItems.Tables.Add(dtItems);

			using (SqlConnection cnx = SQLUtils.Connection)
			{
				using (DataTable dtCDs = Caltanex.SQL.Utils.DataTable("SELECT ID, Name FROM CompanyDivisions WHERE " + Divisions, cnx))
				{
					// decArrears is declared inside this loop, so each division's balance starts
					// at zero from dtStart. It does not include anything before that date.
					foreach (DataRow drCD in dtCDs.Rows)
					{
						decimal decArrears = 0;
						// Both ends of the range are included. If dtStart is later than dtEnd, no
						// rows are produced. Each day runs four queries, so a long range means
						// many round trips.
						for (DateTime tdt = dtStart; tdt <= dtEnd; tdt = tdt.AddDays(1))
						{
							// Only completed invoices are counted. Every query matches its date
							// column against the day's date string.
							decimal decInvoiced = Caltanex.SQL.Utils.DecimalValue("SELECT SUM(GrandTotal) FROM Invoices WHERE (Complete = 1) AND (Invoices.CompanyDivisionID = '" + drCD["ID"] + "') AND (Invoices.InvoiceDate = '" + tdt.Date.ToString("yyyy/MM/dd") + "')", cnx);
							// The three payment sums differ by PaymentTypes.ItemType (2 or 6, then
							// 1, then 3 or 5) and are each restricted to this division's invoices.
							// The last one reaches the invoice through a second PaymentDetails row
							// that the detail refers to.
							decimal decPaymentAdj = Caltanex.SQL.Utils.DecimalValue("SELECT SUM(PaymentDetails.Amount) FROM PaymentDetails INNER JOIN Payments INNER JOIN PaymentTypes ON Payments.PaymentTypeID = PaymentTypes.ID ON PaymentDetails.PaymentID = Payments.ID INNER JOIN Invoices ON PaymentDetails.ItemID = Invoices.ID WHERE ((PaymentTypes.ItemType = 2) OR (PaymentTypes.ItemType = 6)) AND (Invoices.CompanyDivisionID = '" + drCD["ID"] + "') AND (Payments.DateOfPayment = '" + tdt.Date.ToString("yyyy/MM/dd") + "')", cnx);
							decimal decPayments = Caltanex.SQL.Utils.DecimalValue("SELECT SUM(PaymentDetails.Amount) FROM PaymentDetails INNER JOIN Payments INNER JOIN PaymentTypes ON Payments.PaymentTypeID = PaymentTypes.ID ON PaymentDetails.PaymentID = Payments.ID INNER JOIN Invoices ON PaymentDetails.ItemID = Invoices.ID WHERE (PaymentTypes.ItemType = 1) AND (Invoices.CompanyDivisionID = '" + drCD["ID"] + "') AND (Payments.DateOfPayment = '" + tdt.Date.ToString("yyyy/MM/dd") + "')", cnx);
							decimal decTIAdj = Caltanex.SQL.Utils.DecimalValue("SELECT SUM(PaymentDetails.Amount) FROM PaymentDetails INNER JOIN Payments INNER JOIN PaymentTypes ON Payments.PaymentTypeID = PaymentTypes.ID ON PaymentDetails.PaymentID = Payments.ID INNER JOIN PaymentDetails PaymentDetails_1 ON PaymentDetails.ItemID = PaymentDetails_1.ID INNER JOIN Invoices ON PaymentDetails_1.ItemID = Invoices.ID WHERE ((PaymentTypes.ItemType = 3) OR (PaymentTypes.ItemType = 5)) AND (Invoices.CompanyDivisionID = '" + drCD["ID"] + "') AND (Payments.DateOfPayment = '" + tdt.Date.ToString("yyyy/MM/dd") + "')", cnx);

							// Example: invoiced 1000, adjustments 50, payments 300, and 20 from
							// the last sum add 630 to the balance carried from the previous day.
							decArrears += decInvoiced - decPaymentAdj - (decPayments + decTIAdj);

							DataRow drNew = dsItems.Tables["Items"].NewRow();
							drNew["Date"] = tdt.Date;
							drNew["DivisionName"] = drCD["Name"];
							drNew["Invoiced"] = decInvoiced;
							drNew["InvAdjust"] = decPaymentAdj;
							drNew["Payments"] = decPayments;
							drNew["PayAdjust"] = decTIAdj;
							drNew["Balance"] = decArrears;
							dsItems.Tables["Items"].Rows.Add(drNew);
						}
					}
				}
			}

			return dsItems;
		}

		/// <summary>
		/// Returns addresses formatted for printing.
		/// </summary>
		/// <param name="Filter">The filter to be applied.</param>
		/// <param name="includeStaff">Whether to include staff members.</param>
		/// <param name="SingleEntry">Whether to return the names and addresses in one field.</param>
		/// <returns>The data set.</returns>
		public static DataSet FormatAddresses(string Filter, bool includeStaff, bool SingleEntry)
		{
			// Returns one Contacts row per member, or per member-person pair when staff are
			// included. Each row holds a name block and an address block, along with the current
			// division's name and address.
			DataSet dsContacts = new DataSet("dsContacts");

			string cndContacts = Filter;
			string Command = string.Empty;
			string DivisionName = string.Empty;
			string DivisionAddress = string.Empty;
			string DivisionReturnAddress = string.Empty;

			// The filter's category, territory and division IDs are rewritten to the Members
			// columns so it can be used in a query on Members.
			cndContacts = cndContacts.Replace("Categories.ID", "Members.CategoryID");
			cndContacts = cndContacts.Replace("Territories.ID", "Members.TerritoryID");
			cndContacts = cndContacts.Replace("CompanyDivisions.ID", "Members.CompanyDivisionID");

			DataTable dtContacts = new DataTable("Contacts");
			dtContacts.Columns.Add("ID", Type.GetType("System.Guid"));
			dtContacts.Columns.Add("Name", Type.GetType("System.String"));
			dtContacts.Columns.Add("Address", Type.GetType("System.String"));
			dtContacts.Columns.Add("DivisionName", Type.GetType("System.String"));
			dtContacts.Columns.Add("DivisionAddress", Type.GetType("System.String"));

			using (SqlConnection cnx = SQLUtils.Connection)
			{
				// Rows[0] requires the division with ID User.CompanyDivisionID to exist; otherwise
				// the indexer throws. Its address is the return address that decides whether
				// countries are printed.
				using (DataTable dtCDs = Caltanex.SQL.Utils.DataTable("SELECT ID, Name, Address FROM CompanyDivisions WHERE ID = '" + User.CompanyDivisionID + "'", cnx))
				{
					DataRow drCD = dtCDs.Rows[0];
					DivisionName = ConvertEx.ToString(drCD["Name"]);
					DivisionReturnAddress = ConvertEx.ToString(drCD["Address"]);
					// The division's address is formatted against itself, and an address equal to
					// the return address always takes FormatAddress's country branch.
					DivisionAddress = FormatAddress(ConvertEx.ToString(drCD["Address"]), ConvertEx.ToString(drCD["Address"]));
				}

				// No columns are read from MemberSalesForecasts, so that join only matters to
				// conditions in Filter. DISTINCT removes the repeated rows it can produce. With
				// staff, the left join to MemberPersons gives one row per person, or a single row
				// for a member with no persons.
				if (includeStaff)
					Command = "SELECT DISTINCT Members.ID, MemberPersons.Name AS PersonName, MemberPersons.CorrespondsAs AS PersonCorresponds, MemberPersons.Address AS PersonAddress, Members.Name, Members.CorrespondsAs, Members.Address, Members.SecondaryAddress, Members.UseSecondary, Members.Individual FROM Members LEFT OUTER JOIN MemberPersons ON Members.ID = MemberPersons.MemberID LEFT OUTER JOIN MemberSalesForecasts ON Members.ID = MemberSalesForecasts.MemberID WHERE (" + cndContacts + ") ORDER BY Members.Name, MemberPersons.Name";
				else
					Command = "SELECT DISTINCT Members.ID, Members.Name, Members.CorrespondsAs, Members.Address, Members.SecondaryAddress, Members.UseSecondary, Members.Individual FROM Members LEFT OUTER JOIN MemberSalesForecasts ON Members.ID = MemberSalesForecasts.MemberID WHERE (" + cndContacts + ") ORDER BY Members.Name";

				using (DataTable dtMembers = Caltanex.SQL.Utils.DataTable(Command, cnx))
				{
					foreach (DataRow dr in dtMembers.Rows)
					{
						string Name = string.Empty;
						string AttentionName = string.Empty;
						string Address = string.Empty;

						if (includeStaff)
						{
							// The person's CorrespondsAs is preferred over the person's Name as
							// the attention line.
							if (ConvertEx.ToString(dr["PersonCorresponds"]) != string.Empty)
								AttentionName = ConvertEx.ToString(dr["PersonCorresponds"]);
							else if (ConvertEx.ToString(dr["PersonName"]) != string.Empty)
								AttentionName = ConvertEx.ToString(dr["PersonName"]);

							if (AttentionName != string.Empty)
							{
								// The attention line is assembled from the title, first and last
								// parts that Parse.Name returns.
								StringEx.Append(
									ref Name,
									Parse.Name(AttentionName, Caltanex.NameParts.Title),
									string.Empty);
								StringEx.Append(
									ref Name,
									Parse.Name(AttentionName, Caltanex.NameParts.First),
									" ");
								StringEx.Append(
									ref Name,
									Parse.Name(AttentionName, Caltanex.NameParts.Last),
									" ");
							}
						}

						// The member's CorrespondsAs, or else its Name, is added on its own line
						// for organisations (Individual = 0) and always when staff are left out.
						// For an individual with staff included, the person line stands alone.
						if ((ConvertEx.ToByte(dr["Individual"]) == 0) || (!includeStaff))
							if (ConvertEx.ToString(dr["CorrespondsAs"]) != string.Empty)
								StringEx.Append(
									ref Name,
									ConvertEx.ToString(dr["CorrespondsAs"]),
									"\n");
							else if (ConvertEx.ToString(dr["Name"]) != string.Empty)
								StringEx.Append(
									ref Name,
									ConvertEx.ToString(dr["Name"]),
									"\n");

						// Address priority is the person's address, then the secondary address
						// when UseSecondary is 1 and it is not empty, then the main address.
						// Without staff, the person step is skipped.
						if (includeStaff)
							if (ConvertEx.ToString(dr["PersonAddress"]) != string.Empty)
								Address = FormatAddress(ConvertEx.ToString(dr["PersonAddress"]), DivisionReturnAddress);
							else if ((ConvertEx.ToByte(dr["UseSecondary"]) == 1) && (ConvertEx.ToString(dr["SecondaryAddress"]) != string.Empty))
								Address = FormatAddress(ConvertEx.ToString(dr["SecondaryAddress"]), DivisionReturnAddress);
							else
								Address = FormatAddress(ConvertEx.ToString(dr["Address"]), DivisionReturnAddress);
						else if ((ConvertEx.ToByte(dr["UseSecondary"]) == 1) && (ConvertEx.ToString(dr["SecondaryAddress"]) != string.Empty))
							Address = FormatAddress(ConvertEx.ToString(dr["SecondaryAddress"]), DivisionReturnAddress);
						else
							Address = FormatAddress(ConvertEx.ToString(dr["Address"]), DivisionReturnAddress);

						DataRow drNew = dtContacts.NewRow();
						drNew["ID"] = dr["ID"];
						drNew["Name"] = Name;
						// With SingleEntry the name lines and the address are joined by CRLF into
						// one Address field. The division block is built the same way.
						if (SingleEntry)
							drNew["Address"] = Name + "\r\n" + Address;
						else
							drNew["Address"] = Address;
						drNew["DivisionName"] = DivisionName;
						if (SingleEntry)
							drNew["DivisionAddress"] = DivisionName + "\r\n" + DivisionAddress;
						else
							drNew["DivisionAddress"] = DivisionAddress;
						dtContacts.Rows.Add(drNew);
					}
				}
			}

			dsContacts.Merge(dtContacts);

			return dsContacts;
		}

		/// <summary>
		/// Builds a printable block: street, second street line, a line for the city, then province
		/// and postal code joined with ", ". The country line is added last when the rule below
		/// selects it.
		/// </summary>
		private static string FormatAddress(string Address, string ReturnAddress)
		{
			string FullAddress = string.Empty;
			StringEx.Append(ref FullAddress, Parse.Address(Address, AddressParts.Street), string.Empty);
			StringEx.Append(ref FullAddress, Parse.Address(Address, AddressParts.Street2), "\n");
			StringEx.Append(ref FullAddress, Parse.Address(Address, AddressParts.City), "\n", true);
			StringEx.Append(ref FullAddress, Parse.Address(Address, AddressParts.Prov), ", ");
			StringEx.Append(ref FullAddress, Parse.Address(Address, AddressParts.Postal), ", ");

			// && binds tighter than ||, so the country is printed when it is present and differs
			// from the return address's country, or when the address is the return address itself.
			// Example: a country of CA on an address whose return country is US prints a country
			// line.
			if ((Parse.Address(Address, AddressParts.Country) != string.Empty) &&
				(Parse.Address(Address, AddressParts.Country) != Parse.Address(ReturnAddress, AddressParts.Country)) || StringEx.Equals(Address, ReturnAddress))
			{
				string strCountry = Parse.Address(Address, AddressParts.Country).ToUpper();

				// The listed codes are written out directly and return at once. The match is on
				// the uppercased text without trimming, so a code with spaces around it falls
				// through to RegionInfo.
				switch (strCountry)
				{
					case "AE":
						StringEx.Append(ref FullAddress, "UNITED ARAB EMIRATES", "\n");
						return FullAddress;
					case "BB":
						StringEx.Append(ref FullAddress, "BARBADOS", "\n");
						return FullAddress;
					case "BD":
						StringEx.Append(ref FullAddress, "BANGLADESH", "\n");
						return FullAddress;
					case "BW":
						StringEx.Append(ref FullAddress, "BOTSWANA", "\n");
						return FullAddress;
					case "CY":
						StringEx.Append(ref FullAddress, "CYPRUS", "\n");
						return FullAddress;
					case "HK":
						StringEx.Append(ref FullAddress, "HONG KONG", "\n");
						return FullAddress;
					case "KR":
						StringEx.Append(ref FullAddress, "REPUBLIC OF KOREA", "\n");
						return FullAddress;
					case "LK":
						StringEx.Append(ref FullAddress, "SRI LANKA", "\n");
						return FullAddress;
					case "NE":
						StringEx.Append(ref FullAddress, "NIGER", "\n");
						return FullAddress;
					case "NG":
						StringEx.Append(ref FullAddress, "NIGERIA", "\n");
						return FullAddress;
					case "PH":
						StringEx.Append(ref FullAddress, "PHILIPPINES", "\n");
						return FullAddress;
					case "UG":
						StringEx.Append(ref FullAddress, "UGANDA", "\n");
						return FullAddress;
					case "UK":
						StringEx.Append(ref FullAddress, "UNITED KINGDOM", "\n");
						return FullAddress;
					case "VN":
						StringEx.Append(ref FullAddress, "VIETNAM", "\n");
						return FullAddress;
				}

				// Any other code is passed, trimmed, to RegionInfo, and its DisplayName is printed
				// in uppercase, for example CANADA for CA in an English setup. If the constructor
				// throws, the raw country text is used instead.
				try
				{
					RegionInfo riHelper = new RegionInfo(Parse.Address(Address, AddressParts.Country).Trim());
					StringEx.Append(ref FullAddress, riHelper.DisplayName.ToUpper(), "\n");
				}
				catch
				{
					StringEx.Append(ref FullAddress, Parse.Address(Address, AddressParts.Country), "\n");
				}
			}
			// Reached when no country line is needed, or after the RegionInfo path has added one.
			return FullAddress;
		}
	}
}
