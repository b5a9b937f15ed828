/*
 * Fills three areas of the member form from the database: the accounts-payable ledger in fgAP, the
 * personnel tree in fgPersonnel, and the sales history and analysis grids. The ledger lists
 * payments with no PaymentDetails rows, then bills, each as a level-0 outline node.
 * DisplayAPPayment recursively appends the allocation rows for each bill and passes the reduced
 * balances back through ref parameters, which DisplayAPLedger sums into txtAPBalance.
 * DisplayPersonnel walks MemberPersons depth-first from owner to owned persons. DisplaySalesData
 * steps back one fiscal year at a time, calling DisplaySales for each window until it reaches the
 * member's earliest sales or invoice date.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using System.Web.Services.Protocols;
using C1.Win.C1FlexGrid;
using Caltanex.SQL;
using Caltanex;

namespace Evolution
{
	public partial class frmMembers : Evolution.Windows.frmDefaultForm
	{
		private void DisplayAPLedger()
		{
			int TopRow = 0;
			string Filter = string.Empty;
			// AllocatedAmount and BalancePD carry each top-level item's balance into
			// DisplayAPPayment by ref. Debit sums the balances dated up to today and is the value
			// txtAPBalance shows, while Credit sums the balances that also include post-dated
			// amounts.
			decimal AllocatedAmount = 0;
			decimal Debit = 0;
			decimal Credit = 0;
			decimal Balance = 0;
			decimal BalancePD = 0;

			this.Cursor = Cursors.WaitCursor;
			btnAPEdit.Enabled = false;
			btnAPAdjustment.Enabled = false;
			// Redraw stays off while rows are added and is turned back on at the end, so the grid
			// paints once.
			fgAP.Redraw = false;

			// The scroll position is saved before the rows are cleared so the view can be restored
			// after the rebuild; setting Rows.Count to 1 drops every row after the first.
			TopRow = fgAP.TopRow;
			fgAP.Rows.Count = 1;

			// Selects this member's payments of item type 100 or 50 in the user's division that
			// have no PaymentDetails rows.
			Filter = "MemberID = '" + ID + "' AND CompanyDivisionAccounts.CompanyDivisionID = '" + User.CompanyDivisionID +
			    "' AND ((PaymentTypes.ItemType = 100) OR (PaymentTypes.ItemType = 50)) AND (NOT EXISTS(SELECT ID FROM PaymentDetails WHERE PaymentDetails.PaymentID = Payments.ID))";

			// The combo value is unboxed straight to byte, so it must hold a byte. 1, 2 and 3
			// limit the list to the last one, two or five years, and any other value adds no date
			// limit.
			switch ((byte)cboAPLedgerFilter.Value)
			{
				case 1:
					Filter += " AND DateOfPayment >= '" + DateTime.Today.AddYears(-1).ToString("yyyy-MM-dd") + "'";
					break;

				case 2:
					Filter += " AND DateOfPayment >= '" + DateTime.Today.AddYears(-2).ToString("yyyy-MM-dd") + "'";
					break;

				case 3:
					Filter += " AND DateOfPayment >= '" + DateTime.Today.AddYears(-5).ToString("yyyy-MM-dd") + "'";
					break;
			}

			//Display pre-payments and bill payments
			using (DataTable dt = new DataTable())
			{
				dt.Columns.Add("ItemID", typeof(string));
				dt.Columns.Add("AllocationDate", typeof(DateTime));

				using (DataTable dtPayments = Caltanex.SQL.Utils.DataTable("SELECT Payments.ID, PaymentTypes.Name AS PaymentType, PaymentTypes.ItemType, Payments.EntryDate, Payments.DateOfPayment, Payments.CheckNo, " +
			        "Payments.NameOnPayment, Payments.Amount AS PaymentTotal, " +
			        "CASE WHEN (PaymentTypes.ItemType < 100 AND CompanyDivisionAccountJournal.Debit > 0) OR (PaymentTypes.ItemType >= 200 AND CompanyDivisionAccountJournal.Debit > 0)" +
			        " THEN CompanyDivisionAccountJournal.Debit WHEN (PaymentTypes.ItemType >= 100 AND PaymentTypes.ItemType < 200 AND CompanyDivisionAccountJournal.Debit < 0)" +
			        " THEN CompanyDivisionAccountJournal.Debit ELSE 0 END AS Credit, " +
			        " CASE WHEN (PaymentTypes.ItemType >= 100 AND PaymentTypes.ItemType < 200 AND CompanyDivisionAccountJournal.Debit > 0) THEN CompanyDivisionAccountJournal.Debit" +
			        " WHEN (PaymentTypes.ItemType >= 200 AND CompanyDivisionAccountJournal.Debit < 0) OR (PaymentTypes.ItemType < 100 AND CompanyDivisionAccountJournal.Debit < 0)" +
			        " THEN CompanyDivisionAccountJournal.Debit ELSE 0 END AS Debit " +
			        " FROM Payments INNER JOIN PaymentTypes ON Payments.PaymentTypeID = PaymentTypes.ID" +
			        " LEFT OUTER JOIN CompanyDivisionAccountJournal ON Payments.ID = CompanyDivisionAccountJournal.ItemID LEFT OUTER JOIN CompanyDivisionAccounts ON CompanyDivisionAccountJournal.CompanyDivisionAccountID = CompanyDivisionAccounts.ID" +
			        " WHERE (" + Filter + ") AND CompanyDivisionAccounts.CompanyDivisioniD = '" + User.CompanyDivisionID + "' ORDER BY Payments.DateOfPayment DESC", con))
				{
					foreach (DataRow r in dtPayments.Rows)
					{
						// Balance is the item's Debit minus its Credit as computed by the SQL CASE
						// expressions. For example, Debit 0 and Credit 250 give -250, so the item
						// adds 250 to the totals below.
						Balance = (decimal)r["Debit"];
						Balance -= (decimal)r["Credit"];

						Row rc = null;

						if (Convert.ToInt32(r["ItemType"]) == 50)
						{
							// Columns are tab-separated. The two leading tabs leave the first two
							// columns empty, followed by type, check number, payment date, credit,
							// debit and balance.
							rc = fgAP.AddItem("\t\tPre-Payment: " + Caltanex.ConvertEx.ToString(r["PaymentType"]) + "\t" +
							    Caltanex.ConvertEx.ToString(r["CheckNo"]) + "\t" + Caltanex.ConvertEx.ToDate(r["DateOfPayment"]).ToString("MMMd/yy") + "\t" +
							    Caltanex.ConvertEx.ToString(r["Credit"]) + "\t" + Caltanex.ConvertEx.ToString(r["Debit"]) + "\t" + Caltanex.ConvertEx.ToString(Balance) + "\t ");

							rc["LineType"] = APLineTypes.PrePayment;
						}
						else
						{
							rc = fgAP.AddItem("\t\t" + Caltanex.ConvertEx.ToString(r["PaymentType"]) + "\t" +
							    Caltanex.ConvertEx.ToString(r["CheckNo"]) + "\t" + Caltanex.ConvertEx.ToDate(r["DateOfPayment"]).ToString("MMMd/yy") + "\t" +
							    Caltanex.ConvertEx.ToString(r["Credit"]) + "\t" + Caltanex.ConvertEx.ToString(r["Debit"]) + "\t" + Caltanex.ConvertEx.ToString(Balance) + "\t ");

							rc["LineType"] = APLineTypes.Payment;
						}

						rc["ID"] = r["ID"];
						// A level-0 node is a top of the outline; rows added directly after it at
						// deeper levels become its children.
						rc.IsNode = true;
						rc.Node.Level = 0;
						rc.StyleNew.ForeColor = Color.Blue;

						// An item dated today or earlier counts in both totals; a future-dated one
						// counts only in BalancePD, so the balance shown leaves it out.
						if (Caltanex.ConvertEx.ToDate(r["DateOfPayment"]) <= DateTime.Today)
						{
							AllocatedAmount = -Balance;
							BalancePD = -Balance;
						}
						else
						{
							AllocatedAmount = 0;
							BalancePD = -Balance;
						}

						DisplayAPPayment("ItemID = '" + Caltanex.ConvertEx.ToString(r["ID"]) + "'", dt, 1,  ref AllocatedAmount, ref BalancePD);

						Debit += AllocatedAmount;
						Credit += BalancePD;
					}
				}
			}

			// Loads every payment of the member in this division, joined to its PaymentDetails
			// rows; the outer join keeps payments that have none, with null detail columns.
			// DisplayAPPayment filters this table in memory by ItemID to find what was allocated
			// to each bill and, nested, to each payment or detail line.
			using (DataTable dtPayments = Caltanex.SQL.Utils.DataTable("SELECT Payments.ID, PaymentTypes.Name AS PaymentType, PaymentTypes.ItemType, PaymentDetails.Date AS AllocationDate, PaymentDetails.Amount AS AllocatedAmount, Payments.EntryDate, Payments.DateOfPayment, Payments.CheckNo, " +
			        "Payments.NameOnPayment, Payments.Amount AS PaymentTotal, PaymentDetails.ID AS PaymentDetailID, PaymentDetails.ItemID, " +
			        "CASE WHEN (PaymentTypes.ItemType < 100 AND PaymentDetails.Amount > 0) OR (PaymentTypes.ItemType >= 200 AND PaymentDetails.Amount > 0)" +
			        " THEN PaymentDetails.Amount WHEN (PaymentTypes.ItemType >= 100 AND PaymentTypes.ItemType < 200 AND PaymentDetails.Amount < 0) THEN ABS(PaymentDetails.Amount) ELSE 0 END AS Debit, " +
			        " CASE WHEN (PaymentTypes.ItemType >= 100 AND PaymentTypes.ItemType < 200 AND PaymentDetails.Amount > 0) THEN PaymentDetails.Amount" +
			        " WHEN (PaymentTypes.ItemType >= 200 AND PaymentDetails.Amount < 0) OR (PaymentTypes.ItemType < 100 AND PaymentDetails.Amount < 0) THEN ABS(PaymentDetails.Amount) ELSE 0 END AS Credit " +
			        " FROM Payments INNER JOIN PaymentTypes ON Payments.PaymentTypeID = PaymentTypes.ID" +
			        " LEFT OUTER JOIN PaymentDetails ON Payments.ID = PaymentDetails.PaymentID WHERE (Payments.MemberID = '" + ID + "' AND Payments.CompanyDivisionID = '" + User.CompanyDivisionID + "')", con))
			{
				//Display bills
				switch ((byte)cboAPLedgerFilter.Value)
				{
					// Filter is rebuilt here for MemberBills: 1, 2 and 3 keep bills from the last
					// one, two or five years, and 4 keeps all of them.
					case 1:
						Filter = "MemberID = '" + ID + "' AND BillDate >= '" + DateTime.Today.AddYears(-1).ToString("yyyy-MM-dd") + "'";
						break;

					case 2:
						Filter = "MemberID = '" + ID + "' AND BillDate >= '" + DateTime.Today.AddYears(-2).ToString("yyyy-MM-dd") + "'";
						break;

					case 3:
						Filter = "MemberID = '" + ID + "' AND BillDate >= '" + DateTime.Today.AddYears(-5).ToString("yyyy-MM-dd") + "'";
						break;

					case 4:
						Filter = "MemberID = '" + ID + "'";
						break;
				}

				// Bills come newest first, so each group in the ledger is in descending date
				// order.
				using (DataTable dtBills1 = Caltanex.SQL.Utils.DataTable("SELECT * FROM MemberBills WHERE (" + Filter + ") AND CompanyDivisionID = '" + User.CompanyDivisionID + "' ORDER BY BillDate DESC", con))
				{
					foreach (DataRow r1 in dtBills1.Rows)
					{
						Row rc;
						decimal dAmount = Caltanex.ConvertEx.ToDecimal(r1["GrandTotal"]);

						rc = fgAP.AddItem("\t\tBill \t" + Caltanex.ConvertEx.ToString(r1["Bill#"]) + "\t" + Caltanex.ConvertEx.ToDate(r1["BillDate"]).ToString("MMMd/yy") +
						    "\t\t" + Caltanex.ConvertEx.ToDecimal(r1["GrandTotal"]).ToString("c") + "\t");

						rc["ID"] = r1["ID"];
						rc.IsNode = true;
						rc.Node.Level = 0;

						// Only complete bills count toward the balance; an incomplete bill is
						// shown in green with a zero balance and adds nothing to the totals.
						if (Caltanex.ConvertEx.ToBool(r1["Complete"]))
						{
							rc["LineType"] = APLineTypes.Bill;
							rc.StyleNew.ForeColor = Color.Red;

							// Trace: a past-dated bill of 500 with one past-dated allocation of
							// Credit 200 and Debit 0 enters DisplayAPPayment with 500 and comes
							// back with 300. Its Balance cell therefore shows 300, and 300 is
							// added to the total.
							if (Caltanex.ConvertEx.ToDate(r1["BillDate"]) <= DateTime.Today)
							{
								AllocatedAmount = +dAmount;
								BalancePD = +dAmount;
							}
							else
							{
								AllocatedAmount = 0;
								BalancePD = +dAmount;
							}

							DisplayAPPayment(("ItemID = '" + Caltanex.ConvertEx.ToString(r1["ID"]) + "'"), dtPayments, 1, ref AllocatedAmount, ref BalancePD);

							rc["Balance"] = AllocatedAmount;
							Debit += AllocatedAmount;
							Credit += BalancePD;
						}
						else
						{
							rc.StyleNew.ForeColor = Color.Green;
							rc["LineType"] = APLineTypes.IncompleteBill;
							rc["Balance"] = 0;
						}
					}
				}
			}

			// Row -1 leaves no row selected. The saved TopRow is then restored, clamped to the
			// last row if the ledger is now shorter.
			fgAP.Row = -1;

			if (TopRow > 0)
			{
				if (TopRow < fgAP.Rows.Count)
					fgAP.TopRow = TopRow;
				else
					fgAP.TopRow = fgAP.Rows.Count - 1;
			}

			fgAP.Redraw = true;
			fgAP.AutoSizeCols();

			btnAPNew.Enabled = true;
			txtAPBalance.Value = Debit;

			this.Cursor = Cursors.Default;
		}

		/// <summary>
		/// Appends one child row for each allocation in dt that matches Filter, sorted by
		/// AllocationDate so the balances are reduced in date order. Each row's amount is its
		/// Credit minus its Debit: dated today or earlier, it lowers both Balance and BalancePD; if
		/// future-dated, it lowers only BalancePD. The method recurses into the rows allocated
		/// against each row, and the reduced balances return to the caller through the ref
		/// parameters.
		/// </summary>
		private void DisplayAPPayment(string Filter, DataTable dt, byte Level, ref decimal Balance, ref decimal BalancePD)
		{
			DataRow[] Rows = dt.Select(Filter, "AllocationDate");
			decimal AllocatedAmount;
			decimal TempBalance;
			decimal TempBalancePD;

			foreach (DataRow r in Rows)
			{
				AllocatedAmount = Caltanex.ConvertEx.ToDecimal(r["Credit"]);
				AllocatedAmount -= Caltanex.ConvertEx.ToDecimal(r["Debit"]);

				// The balances are copied so the nested call can adjust them by ref. Its result
				// then replaces Balance and BalancePD, so later siblings continue from the balance
				// left by this row and its children.
				TempBalance = Balance;
				TempBalancePD = BalancePD;

				if (Caltanex.ConvertEx.ToDate(r["AllocationDate"]) <= DateTime.Today)
				{
					TempBalance -= AllocatedAmount;
					TempBalancePD -= AllocatedAmount;
				}
				else
					TempBalancePD -= AllocatedAmount;

				// The balance column shows the running balance after this allocation, formatted as
				// currency.
				Row rc2 = fgAP.AddItem("\t\t" + Caltanex.ConvertEx.ToString(r["PaymentType"]) + "\t" +
				    Caltanex.ConvertEx.ToString(r["CheckNo"]) + "\t" + Caltanex.ConvertEx.ToDate(r["AllocationDate"]).ToString("MMMd/yy") + "\t" +
				    Caltanex.ConvertEx.ToString(r["Credit"]) + "\t" + Caltanex.ConvertEx.ToString(r["Debit"]) + "\t" + TempBalance.ToString("c") + "\t");

				// Item types 100 to 104 set the colour and LineType; a row of any other type keeps
				// the default colour and gets no LineType here.
				switch (Caltanex.ConvertEx.ToByte(r["ItemType"]))
				{
					case 100:
						rc2.StyleNew.ForeColor = Color.Blue;
						rc2["LineType"] = APLineTypes.Payment;
						break;

					case 101:
						rc2.StyleNew.ForeColor = Color.Red;
						rc2["LineType"] = APLineTypes.PaymentAdjustment;
						break;

					case 102:
						rc2.StyleNew.ForeColor = Color.Red;
						rc2["LineType"] = APLineTypes.PaymentAdjustmentAdjustment;
						break;

					case 103:
						rc2.StyleNew.ForeColor = Color.Red;
						rc2["LineType"] = APLineTypes.BillAdjustment;
						break;

					case 104:
						rc2.StyleNew.ForeColor = Color.Red;
						rc2["LineType"] = APLineTypes.BillAdjustmentAdjustment;
						break;
				}

				rc2["ID"] = r["ID"];
				rc2.IsNode = true;
				rc2.Node.Level = Level;
				// The nested filter matches rows whose ItemID is this row's ID or its
				// PaymentDetailID and places them one level deeper. Recursion stops only when no
				// row matches, so allocations must not refer back to an ancestor.
				DisplayAPPayment("ItemID = '" + Caltanex.ConvertEx.ToString(r["ID"]) + "' OR ItemID = '" + r["PaymentDetailID"] + "'", dt, ConvertEx.ToByte(Level + 1), ref TempBalance, ref TempBalancePD);

				Balance = TempBalance;
				BalancePD = TempBalancePD;
			}
		}

		/// <summary>
		/// Builds the personnel outline depth-first. A null OwnerID selects the top-level persons,
		/// those with no owner or who own themselves, and every other call selects the persons
		/// owned by OwnerID. The OwnerID &lt;&gt; ID test keeps a self-owned person from being
		/// found again under itself, which would recurse without end.
		/// </summary>
		private void DisplayPersonnel(string OwnerID, byte Level)
		{
			DataRow[] MainRows = null;

			if (OwnerID == null)
				MainRows = dsMembers.MemberPersons.Select("OwnerID IS NULL OR OwnerID = ID", "Name");
			else
				MainRows = dsMembers.MemberPersons.Select("OwnerID = '" + OwnerID + "' AND OwnerID <> ID", "Name");

			foreach (DataRow MainRow in MainRows)
			{
				dsMembers.MemberPersonsRow r = (dsMembers.MemberPersonsRow)MainRow;
				Row rc;

				// When Phone is set, it is shown in parentheses after Phone1 in the same column.
				if (Caltanex.ConvertEx.ToString(r["Phone"]) != string.Empty)
					rc = fgPersonnel.AddItem(Caltanex.ConvertEx.ToString(r["Name"]) + "\t" + Caltanex.ConvertEx.ToString(r["Role"]) + "\t" + Caltanex.ConvertEx.ToString(r["Phone1"]) + " (" + Caltanex.ConvertEx.ToString(r["Phone"]) + ")\t" +
						Caltanex.ConvertEx.ToString(r["Email"]));
				else
					rc = fgPersonnel.AddItem(Caltanex.ConvertEx.ToString(r["Name"]) + "\t" + Caltanex.ConvertEx.ToString(r["Role"]) + "\t" + Caltanex.ConvertEx.ToString(r["Phone1"]) + "\t" +
						Caltanex.ConvertEx.ToString(r["Email"]));

				// Each of the person's roles is appended on its own line to column 1 after the
				// Role field; the row heights are auto-sized at the end to fit these lines.
				using (SqlDataReader dr = Caltanex.SQL.Utils.DataReader("SELECT Roles.Name FROM MemberPersonRoles INNER JOIN Roles ON MemberPersonRoles.RoleID = Roles.ID WHERE MemberPersonRoles.MemberPersonID = '" + r.ID + "'", con))
				{
					while (dr.Read())
						rc[1] = Caltanex.ConvertEx.ToString(rc[1]) + "\r\n" + Caltanex.ConvertEx.ToString(dr["Name"]);
				}

				rc.IsNode = true;
				rc.Node.Level = Level;
				// UserData holds the person's ID; the cast requires the ID column to hold a Guid.
				rc.UserData = (Guid)r["ID"];

				if (Caltanex.ConvertEx.ToBool(r["PrimaryContact"]))
					rc.StyleNew.Font = new Font(rc.Style.Font.Name, rc.Style.Font.Size, FontStyle.Bold);

				// Recursing right after adding the row places the owned persons directly below it
				// at the next level, which is how the outline nests them.
				DisplayPersonnel(r["ID"].ToString(), ConvertEx.ToByte(Level + 1));
			}

			// Every nested call also sizes the rows, so this runs once per person plus once for
			// the top call.
			fgPersonnel.AutoSizeRows();
		}

		private void DisplaySalesData()
		{
			DateTime StartDate;
			DateTime EndDate;
			bool UseRockSalesFiguresData = false;
			int Year = 0;
			bool Continue = true;

			// The division settings decide whether sales come from MemberSalesFigures or from
			// invoices, and supply the Year passed to each DisplaySales call.
			UseRockSalesFiguresData = SQLUtils.BoolValue("CompanyDivisions", "UseOutsideSalesData", User.CompanyDivisionID);
			Year = SQLUtils.IntValue("CompanyDivisions", "FiscalYearLabel", User.CompanyDivisionID);

			// If the fiscal year start cannot be read or converted, a fixed fallback date is used;
			// only its month matters below.
			try { StartDate = Caltanex.ConvertEx.ToDate(SQLUtils.Value("CompanyDivisions", "FiscalYearStart", User.CompanyDivisionID)); }
			catch { StartDate = new DateTime(2005, 1, 1); }

			btnSalesFiguresEdit.Visible = UseRockSalesFiguresData && ReturnSecurityPermission("ContactAllowAddSalesFigures");

			DateTime startDate;

			// startDate is the first day of the fiscal year containing today. With a start month
			// of 7 and today in March, it is July 1 of last year, and endDate is June 30 of this
			// year.
			if (DateTime.Today.Month < StartDate.Month)
				startDate = new DateTime(DateTime.Today.Year - 1, StartDate.Month, 1);
			else
				startDate = new DateTime(DateTime.Today.Year, StartDate.Month, 1);

			DateTime endDate = startDate.AddYears(1).AddDays(-1);

			// Both grids are emptied and kept from repainting while DisplaySales is called once
			// per fiscal year.
			fgSalesHistory.Redraw = false;
			fgSalesAnalysis.Redraw = false;
			fgSalesHistory.Cols.Count = 0;
			fgSalesHistory.Rows.Count = 1;
			fgSalesAnalysis.Cols.Count = 0;

			DisplaySales(startDate, endDate, UseRockSalesFiguresData, Year);

			// The query orders ascending, so the value taken is the member's earliest sales month
			// or invoice date.
			if (UseRockSalesFiguresData)
				EndDate = Caltanex.ConvertEx.ToDate(Caltanex.SQL.Utils.Value("SELECT SalesMonth FROM MemberSalesFigures WHERE MemberID = '" + ID + "' Order By SalesMonth", con));
			else
				EndDate = Caltanex.ConvertEx.ToDate(Caltanex.SQL.Utils.Value("SELECT InvoiceDate FROM Invoices WHERE BillToMemberID = '" + ID + "' AND CompanyDivisionID = '" + User.CompanyDivisionID + "' Order By InvoiceDate", con));

			// If the lookup gives the fixed date compared here, only the current fiscal year is
			// shown.
			if (EndDate == DateTime.Parse("1900/01/01"))
				Continue = false;

			while (Continue)
			{
				startDate = startDate.AddYears(-1);
				endDate = endDate.AddYears(-1);

				// Continue is computed before DisplaySales, so the window whose end first falls on
				// or before the earliest date is still shown, and then the loop stops. For
				// example, with the earliest date inside the window two fiscal years back, the
				// windows one, two and three years back are shown.
				Continue = endDate > EndDate;

				DisplaySales(startDate, endDate, UseRockSalesFiguresData, Year);
			}

			// Columns are auto-sized only once the grid has more than two, from column 1 on, over
			// all rows and skipping hidden ones.
			if (fgSalesHistory.Cols.Count > 2)
				fgSalesHistory.AutoSizeCols(0, 1, fgSalesHistory.Rows.Count - 1, fgSalesHistory.Cols.Count - 1, 0, AutoSizeFlags.IgnoreHidden);

			if (fgSalesAnalysis.Cols.Count > 2)
				fgSalesAnalysis.AutoSizeCols(0, 1, fgSalesAnalysis.Rows.Count - 1, fgSalesAnalysis.Cols.Count - 1, 0, AutoSizeFlags.IgnoreHidden);

			fgSalesHistory.Redraw = true;
			fgSalesAnalysis.Redraw = true;
		}
	}
}
