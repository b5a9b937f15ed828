/*
 * Fills two tree grids on the member form: one lists emails grouped under the member and under
 * each of its persons, and the other is a ledger of payments, invoices, refunds and allocations
 * with running balances. DisplayEmail runs one email query per folder, using the member's ID or a
 * person's ID as the FolderID. The rows each query may return depend on admin status and the
 * "EmailView" security setting. DisplayLedger loads every allocation row for the member once into
 * a DataTable and passes it to DisplayPayment. DisplayPayment walks allocations recursively and
 * carries the current and PD balances through ref parameters until the totals reach txtBalance and
 * txtPDBalance.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using System.Data.SqlClient;
using Evolution.Windows;
using Caltanex;
using Caltanex.SQL;
using Caltanex.Text;
using C1.Win.C1FlexGrid;
using DevExpress.XtraEditors;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using DevExpress.XtraTreeList.Columns;

namespace Evolution
{
   public partial class frmMembers : Evolution.Windows.frmDefaultForm
   {
      /// <summary>
      /// Rebuilds fgEmail from scratch as a two-level tree: member and person headings at level 0,
      /// and their emails at level 1 with each email's ID in the row's UserData.
      /// </summary>
      private void DisplayEmail()
      {
         SqlDataReader drPerson = null;
         SqlDataReader dr = null;
         CellRange rgHasAttachment;
         bool blnRow = false;

         this.Cursor = Cursors.WaitCursor;

         rgHasAttachment = fgEmail.GetCellRange(0, 3);

         // Keeps only row 0 and clears the rest. Edit, delete and reply are disabled because no
         // email row is selected after the reload.
         fgEmail.Rows.Count = 1;
         btnEmailEdit.Enabled = false;
         btnEmailDelete.Enabled = false;
         btnEmailReply.Enabled = false;
         // Redraw stays off while rows are added and is turned back on at the end, so the grid
         // repaints once.
         fgEmail.Redraw = false;

         // The member's own heading is always row 1, expanded, and allowed to merge so its text
         // can span the empty columns.
         fgEmail.AddItem("Contact");
         fgEmail.Rows[1].IsNode = true;
         fgEmail.Rows[1].Node.Level = 0;
         fgEmail.Rows[1].Node.Expanded = true;
         fgEmail.Rows[fgEmail.Rows.Count - 1].AllowMerging = true;

         // Admins see every email in the folder except personal emails that belong to other users.
         if (User.Admin)
         {
            dr = SQLUtils.DataReader("SELECT ID, FromName, FromAddress, Attachments, Subject, [Date] FROM Email WHERE FolderID = '" + ID + "' AND (Email.Personal = 0 OR Email.UserID = '" + User.UserID + "') ORDER BY [Date] DESC");
         }
         else
         {
            // Setting 0 shows emails with no user or the current user's own, 1 shows emails with
            // no user or any subordinate's, and 2 shows all. Every branch still hides other users'
            // personal emails.
            switch (ConvertEx.ToByte(ReturnSecuritySetting("EmailView")))
            {
               case 0: dr = SQLUtils.DataReader("SELECT ID, FromName, FromAddress, Attachments, Subject, [Date] FROM Email WHERE FolderID = '" + ID + "' AND (Email.UserID IS NULL OR Email.UserID = '" + User.UserID + "') AND (Email.Personal = 0 OR Email.UserID = '" + User.UserID + "') ORDER BY [Date] DESC"); break;
               case 1:
                  {
                     ArrayList o;
                     string Subordinates;

                     o = Employee.Subordinates(User.UserID);
                     Subordinates = "";

                     for (int i = 0; i < o.Count; i++)
                     {
                        // Each subordinate from Employee.Subordinates adds one UserID test, with "
                        // OR " passed to Append as the separator. The result is wrapped in
                        // parentheses in the query below.
                        Subordinates = Subordinates.Append("UserID = '" + o[i].ToString() + "'", " OR ");
                     }

                     dr = SQLUtils.DataReader("SELECT ID, FromName, FromAddress, Attachments, Subject, [Date] FROM Email WHERE FolderID = '" + ID + "' AND (Email.UserID IS NULL OR (" + Subordinates + ")) AND (Email.Personal = 0 OR Email.UserID = '" + User.UserID + "')  ORDER BY [Date] DESC");
                     break;
                  }
               case 2: dr = SQLUtils.DataReader("SELECT ID, FromName, FromAddress, Attachments, Subject, [Date] FROM Email WHERE FolderID = '" + ID + "' AND (Email.Personal = 0 OR Email.UserID = '" + User.UserID + "') ORDER BY [Date] DESC"); break;
            }
         }

         while (dr.Read())
         {
            // The sender column shows FromName, falling back to FromAddress when the name is NULL.
            if (dr.IsDBNull(dr.GetOrdinal("FromName")))
            {
               fgEmail.AddItem(dr["FromAddress"].ToString() + "\t" + dr["Subject"].ToString()+ "\t" + dr["Date"].ToString());
            }
            else
            {
               fgEmail.AddItem(dr["FromName"].ToString() + "\t" + dr["Subject"].ToString() + "\t" + dr["Date"].ToString());
            }

            // Column 3 of the new row receives the Attachments value as a boolean.
            rgHasAttachment = fgEmail.GetCellRange(fgEmail.Rows.Count - 1, 3);
            if (ConvertEx.ToBool(dr["Attachments"]))
            {
               rgHasAttachment.Data = true;
            }
            else
            {
               rgHasAttachment.Data = false;
            }
            
            fgEmail.Rows[fgEmail.Rows.Count - 1].IsNode = true;
            fgEmail.Rows[fgEmail.Rows.Count - 1].Node.Level = 1;
            fgEmail.Rows[fgEmail.Rows.Count - 1].UserData = dr["ID"];
            fgEmail.Rows[fgEmail.Rows.Count - 1].AllowMerging = false;
            // Records that the heading above got at least one email.
            blnRow = true;
         }
         dr.Close();

         // When no email was read, the last row is still the heading just added, so removing it
         // drops an empty heading.
         if (!blnRow)
         {
            fgEmail.Rows.Remove(fgEmail.Rows.Count - 1);
         }

         // Adds one heading per person in name order, each collapsed. Its emails come from the
         // folder whose ID is the person's ID, under the same visibility rules as the member's
         // folder.
         drPerson = SQLUtils.DataReader("SELECT ID, Name FROM MemberPersons WHERE MemberID = '" + ID + "' ORDER BY Name");         
         while (drPerson.Read())
         {
            fgEmail.AddItem(drPerson["Name"].ToString());
            
            fgEmail.Rows[fgEmail.Rows.Count - 1].IsNode = true;
            fgEmail.Rows[fgEmail.Rows.Count - 1].Node.Level = 0;
            fgEmail.Rows[fgEmail.Rows.Count - 1].Node.Expanded = false;
            fgEmail.Rows[fgEmail.Rows.Count - 1].AllowMerging = true;

            if (User.Admin)
            {
               dr = SQLUtils.DataReader("SELECT ID, FromName, FromAddress, Attachments, Subject, [Date] FROM Email WHERE FolderID = '" + drPerson["ID"].ToString() + "' AND (Email.Personal = 0 OR Email.UserID = '" + User.UserID + "') ORDER BY [Date] DESC");
            }
            else
            {
               switch (ConvertEx.ToByte(ReturnSecuritySetting("EmailView")))
               {
                  case 0: dr = SQLUtils.DataReader("SELECT ID, FromName, FromAddress, Attachments, Subject, [Date] FROM Email WHERE FolderID = '" + drPerson["ID"].ToString() + "' AND (Email.UserID IS NULL OR Email.UserID = '" + User.UserID + "') AND (Email.Personal = 0 OR Email.UserID = '" + User.UserID + "') ORDER BY [Date] DESC"); break;
                  case 1:
                     {
                        ArrayList o;
                        string Subordinates;

                        o = Employee.Subordinates(User.UserID);
                        Subordinates = "";

                        for (int i = 0; i < o.Count; i++)
                        {
                           Subordinates = Subordinates.Append("UserID = '" + o[i].ToString() + "'", " OR ");
                        }

                        dr = SQLUtils.DataReader("SELECT ID, FromName, FromAddress, Attachments, Subject, [Date] FROM Email WHERE FolderID = '" + drPerson["ID"].ToString() + "' AND (Email.UserID IS NULL OR (" + Subordinates + ")) AND (Email.Personal = 0 OR Email.UserID = '" + User.UserID + "')  ORDER BY [Date] DESC");
                        break;
                     }
                  case 2: dr = SQLUtils.DataReader("SELECT ID, FromName, FromAddress, Attachments, Subject, [Date] FROM Email WHERE FolderID = '" + drPerson["ID"].ToString() + "' AND (Email.Personal = 0 OR Email.UserID = '" + User.UserID + "') ORDER BY [Date] DESC"); break;
               }
            }
            // Reset for each person so the empty-heading check looks only at this person's emails.
            blnRow = false;

            while (dr.Read())
            {
               if (dr.IsDBNull(dr.GetOrdinal("FromName")))
               {
                  // Person emails carry an extra "_" field after the date, which the member's own
                  // emails do not.
                  fgEmail.AddItem(dr["FromAddress"].ToString() + "\t" + dr["Subject"].ToString() + "\t" + dr["Date"].ToString() + "\t_");
               }
               else
               {
                  fgEmail.AddItem(dr["FromName"].ToString() + "\t" + dr["Subject"].ToString() + "\t" + dr["Date"].ToString() + "\t_");
               }

               rgHasAttachment = fgEmail.GetCellRange(fgEmail.Rows.Count - 1, 3);
               if (ConvertEx.ToBool(dr["Attachments"]))
               {
                  rgHasAttachment.Data = true;
               }
               else
               {
                  rgHasAttachment.Data = false;
               }

               fgEmail.Rows[fgEmail.Rows.Count - 1].IsNode = true;
               fgEmail.Rows[fgEmail.Rows.Count - 1].Node.Level = 1;
               fgEmail.Rows[fgEmail.Rows.Count - 1].UserData = dr["ID"];
               fgEmail.Rows[fgEmail.Rows.Count - 1].AllowMerging = false;

               blnRow = true;
            }

            dr.Close();

            if (!blnRow)
            {
               // Removes this person's heading when the person has no visible emails.
               fgEmail.Rows.Remove(fgEmail.Rows.Count - 1);
            }
         }

         drPerson.Close();

         // Row -1 leaves nothing selected, matching the buttons disabled at the start.
         fgEmail.Row = -1;
         fgEmail.Redraw = true;
         this.Cursor = Cursors.Default;
      }

      /// <summary>
      /// Rebuilds fgLedger with partly allocated or pre-paid payments first, then invoices newest
      /// first with refunds and allocations nested under each. Balance counts only amounts dated
      /// today or earlier, while the PD balance also counts future-dated ones.
      /// </summary>
      private void DisplayLedger()
      {
         int topRow = 0;
         Row row = null;
         decimal Balance = 0, BalancePD = 0, PaymentBalance = 0, PaymentBalancePD = 0;

         using (DataTable dsPayments = new DataTable())
         {
            this.Cursor = Cursors.WaitCursor;
            btnLedgerEdit.Enabled = false;
            btnAdjustmentNew.Enabled = false;
            fgLedger.Redraw = false;
            // Saves the scroll position so the rebuilt grid can return to roughly the same place.
            topRow = fgLedger.TopRow;
            btnRefundNew.Enabled = false;

            fgLedger.Rows.Count = 1;

            // Loads all of the member's allocation rows in one call. DisplayPayment then filters
            // this table in memory by ItemID instead of querying once per item.
            daMemberPaymentsList.SelectCommand.Parameters["@MemberID"].Value = ID;
            daMemberPaymentsList.Fill(dsPayments);

            //unallocated Payments
            using (DataTable dtPayment = Caltanex.SQL.Utils.DataTable("SELECT Payments.ID, (SELECT SUM(CompanyDivisionAccountJournal.Credit - CompanyDivisionAccountJournal.Debit) FROM CompanyDivisionAccountJournal WHERE ItemID = Payments.ID) AS UnAllocatedAmount, Payments.Amount AS PaymentTotal, PaymentTypes.Name AS PaymentType, Payments.EntryDate, PaymentTypes.ItemType, Payments.DateOfPayment, Payments.CheckNo FROM Payments INNER JOIN PaymentTypes ON Payments.PaymentTypeID = PaymentTypes.ID WHERE Payments.MemberID = '" + ID + "' AND Payments.TotalAllocated < Payments.Amount ORDER BY Payments.DateOfPayment", con))
            {
               // Example: a payment of 100 whose journal credits minus debits sum to 40 gives
               // PaymentUnallocated 60.
               foreach (DataRow drPayment in dtPayment.Rows)
               {
                  decimal PaymentAmount = ConvertEx.ToDecimal(drPayment["PaymentTotal"]);
                  decimal PaymentUnallocated = PaymentAmount - ConvertEx.ToDecimal(drPayment["UnAllocatedAmount"]);

                  // A positive remainder is shown as "Partially Allocated" with the amount and the
                  // remainder. Otherwise the row says "Pre-Payment" and shows the full amount in
                  // both columns.
                  if (PaymentUnallocated > 0)
                  {
                     row = fgLedger.AddItem("\t\tPartially Allocated: " + drPayment["PaymentType"] + "\t" + drPayment["CheckNo"] + "\t" + ConvertEx.ToDate(drPayment["DateOfPayment"]).ToString("MMM/d/yy") + "\t" + PaymentAmount + "\t" + PaymentUnallocated + "\t ");
                     row["LineType"] = ARLineTypes.Payment;
                  }
                  else
                  {
                     row = fgLedger.AddItem("\t\tPre-Payment: " + drPayment["PaymentType"] + "\t" + drPayment["CheckNo"] + "\t" + ConvertEx.ToDate(drPayment["DateOfPayment"]).ToString("MMM/d/yy") + "\t" + PaymentAmount + "\t" + PaymentAmount + "\t ");
                     row["LineType"] = ARLineTypes.PrePayment;
                  }

                  row["ID"] = drPayment["ID"];
                  row.IsNode = true;
                  row.Node.Level = 0;
                  row.StyleNew.ForeColor = System.Drawing.Color.Blue;

                  //Payment Amounts Before and Including Today
                  if (ConvertEx.ToDate(drPayment["DateOfPayment"]) <= DateTime.Today)
                  {
                     Balance = PaymentUnallocated * -1;
                     BalancePD = PaymentUnallocated * -1;
                  }
                  else
                  {
                     Balance = 0;
                     BalancePD = PaymentUnallocated * -1;
                  }

                  // Allocations whose ItemID is this payment appear one level down and shift both
                  // balances. The balances left afterwards are added to the ledger totals.
                  DisplayPayment("ItemID = '" + drPayment["ID"] + "'", dsPayments, 1, ref Balance, ref BalancePD);
                  PaymentBalance += Balance;
                  PaymentBalancePD += BalancePD;
               }
            }

            //Invoices
            string Filter = string.Empty;
            // Filter 1, 2 and 3 limit invoices to the last one, two or five years, and 4 applies
            // no date limit. Every filter keeps only invoices billed to this member in the user's
            // company division.
            switch ((byte)cboLedgerFilter.Value)
            {
               case 1: Filter = "(InvoiceDate >= '" + DateTime.Today.AddYears(-1).ToString("yyyy-MM-dd") + "' AND BillToMemberID = '" + ID + "' AND CompanyDivisionID = '" + User.CompanyDivisionID + "')"; break;
               case 2: Filter = "(InvoiceDate >= '" + DateTime.Today.AddYears(-2).ToString("yyyy-MM-dd") + "' AND BillToMemberID = '" + ID + "' AND CompanyDivisionID = '" + User.CompanyDivisionID + "')"; break;
               case 3: Filter = "(InvoiceDate >= '" + DateTime.Today.AddYears(-5).ToString("yyyy-MM-dd") + "' AND BillToMemberID = '" + ID + "' AND CompanyDivisionID = '" + User.CompanyDivisionID + "')"; break;
               case 4: Filter = "(BillToMemberID = '" + ID + "' AND CompanyDivisionID = '" + User.CompanyDivisionID + "')"; break;
            }

            using (DataTable dtInvoice = Caltanex.SQL.Utils.DataTable("SELECT ID, Invoice#, InvoiceDate, GrandTotal, Complete FROM Invoices WHERE " + Filter + " ORDER BY InvoiceDate DESC", con))
            {
               // The subquery only requires that some invoice matches the filter; bills are tied
               // to individual invoices afterwards in memory through InvoiceID.
               using (DataTable dtRefund = Caltanex.SQL.Utils.DataTable("SELECT ID, Bill#, BillDate, Note, GrandTotal, InvoiceID FROM MemberBills WHERE (SELECT COUNT(*) FROM Invoices WHERE " + Filter + ") > 0 ORDER BY BillDate DESC", con))
               {

                  foreach (DataRow drInvoice in dtInvoice.Rows)
                  {
                     // The two trailing 0 fields are placeholders that are overwritten with the
                     // computed balances after DisplayPayment returns.
                     row = fgLedger.AddItem("\t\tInvoice\t" + drInvoice["Invoice#"] + "\t" + ConvertEx.ToDate(drInvoice["InvoiceDate"]).ToString("MMM/d/yy") + "\t" + drInvoice["GrandTotal"] + "\t0\t0");
                     row["ID"] = drInvoice["ID"];
                     row.IsNode = true;
                     row.Node.Level = 0;

                     // Complete invoices are drawn black and incomplete ones green.
                     if (ConvertEx.ToBool(drInvoice["Complete"]))
                     {
                        row["LineType"] = ARLineTypes.Invoice;
                        fgLedger.Rows[fgLedger.Rows.Count - 1].StyleNew.ForeColor = System.Drawing.Color.Black;
                     }
                     else
                     {
                        row["LineType"] = ARLineTypes.IncompleteInvoice;
                        fgLedger.Rows[fgLedger.Rows.Count - 1].StyleNew.ForeColor = System.Drawing.Color.Green;
                     }

                     // Refund rows are added before the allocation rows, so they list first under
                     // the invoice. They store the invoice's ID rather than the bill's and show
                     // the invoice total in both balance columns.
                     DataRow[] drRefund = dtRefund.Select("InvoiceID = '" + drInvoice["ID"] + "'");
                     foreach (DataRow drBill in drRefund)
                     {
                        Row rowRefund = fgLedger.AddItem("\t\tRefund\t" + drBill["Bill#"] + "\t" + ConvertEx.ToDate(drBill["BillDate"]).ToString("MMM/d/yy") + "\t" + drBill["GrandTotal"] + "\t" + drInvoice["GrandTotal"] + "\t" + drInvoice["GrandTotal"]);
                        rowRefund["ID"] = drInvoice["ID"];
                        rowRefund["LineType"] = ARLineTypes.Refund;
                        rowRefund.IsNode = true;
                        rowRefund.Node.Level = 1;
                     }

                     // Each invoice's balances start at its GrandTotal, and its allocations are
                     // subtracted from there.
                     Balance = System.Convert.ToDecimal(drInvoice["GrandTotal"]);
                     BalancePD = System.Convert.ToDecimal(drInvoice["GrandTotal"]);

                     DisplayPayment("ItemID = '" + drInvoice["ID"] + "'", dsPayments, 1, ref Balance, ref BalancePD);
                     row["Balance"] = Balance;
                     row["PD Balance"] = BalancePD;

                     // Incomplete invoices are listed but left out of both totals.
                     if (ConvertEx.ToBool(drInvoice["Complete"]))
                     {
                        PaymentBalance += Balance;
                        PaymentBalancePD += BalancePD;
                     }
                  }
               }
            }
         }

         fgLedger.Row = -1;
         // Restores the saved scroll position, clamped to the last row: a saved TopRow of 40 with
         // only 25 rows now gives 24.
         if (topRow > 0)
         {
            if (topRow < fgLedger.Rows.Count)
            {
               fgLedger.TopRow = topRow;
            }
            else
            {
               fgLedger.TopRow = fgLedger.Rows.Count - 1;
            }
         }

         fgLedger.Redraw = true;
         fgLedger.AutoSizeCols();

         // Only New Payment is re-enabled; edit, adjustment and refund stay disabled until
         // something re-enables them.
         btnPaymentNew.Enabled = true;
         txtBalance.Value = PaymentBalance;
         txtPDBalance.Value = PaymentBalancePD;
         this.Cursor = Cursors.Default;
      }

      /// <summary>
      /// Adds one row per allocation in dt that matches Filter, oldest AllocationDate first, at the
      /// given tree level, then recurses into allocations hanging off each one. Balance and
      /// BalancePD arrive as the parent's running balances and leave as the balances after every
      /// allocation beneath it.
      /// </summary>
      private void DisplayPayment(string Filter, DataTable dt, byte Level, ref decimal Balance, ref decimal BalancePD)
      {
         Row row = null;

         DataRow[] dr = dt.Select(Filter, "AllocationDate");
         foreach (DataRow drAllocation in dr)
         {
            // A direct cast, so AllocatedAmount must hold decimal values; any other boxed type
            // throws InvalidCastException.
            decimal AllocationAmount = (decimal)drAllocation["AllocatedAmount"];
            // Example: an invoice of 500 with 200 allocated yesterday shows 300/300; a further 100
            // dated tomorrow shows 300/200, and the caller receives Balance 300 and BalancePD 200.
            decimal AdjBalance = Balance;
            decimal AdjBalancePD = BalancePD;

            //Payment Amounts Before and Including Today
            if (ConvertEx.ToDate(drAllocation["AllocationDate"]) <= DateTime.Today)
            {
               AdjBalance -= AllocationAmount;
               AdjBalancePD -= AllocationAmount;
            }
            else //Payment Amount After Today
            {
               AdjBalancePD -= AllocationAmount;
            }

            // The row shows the balances after this allocation, formatted as currency for the
            // current culture.
            row = fgLedger.AddItem("\t\t" + drAllocation["PaymentType"] + "\t" + drAllocation["CheckNo"] + "\t" + ConvertEx.ToDate(drAllocation["AllocationDate"]).ToString("MMM/d/yy") + "\t" + AllocationAmount + "\t" + AdjBalance.ToString("c") + "\t" + AdjBalancePD.ToString("c"));
            row["ID"] = drAllocation["ID"];
            row.IsNode = true;
            row.Node.Level = Level;

            // ItemType 1 is a payment shown in blue, 3 and 5 are adjustments, and 2 and 6 are
            // invoice adjustments, both shown in red. Any other value leaves LineType unset and
            // the default colour.
            switch (ConvertEx.ToByte(drAllocation["ItemType"]))
            {
               case 1:
                  row["LineType"] = ARLineTypes.Payment;
                  fgLedger.Rows[fgLedger.Rows.Count - 1].StyleNew.ForeColor = System.Drawing.Color.Blue;
                  break;
               case 3:
               case 5:
                  row["LineType"] = ARLineTypes.Adjustment;
                  fgLedger.Rows[fgLedger.Rows.Count - 1].StyleNew.ForeColor = System.Drawing.Color.Red;
                  break;
               case 2:
               case 6:
                  row["LineType"] = ARLineTypes.InvoiceAdjustment;
                  fgLedger.Rows[fgLedger.Rows.Count - 1].StyleNew.ForeColor = System.Drawing.Color.Red;
                  break;
            }

            // Child rows match either this allocation's PaymentDetailID or its own ID. They start
            // from this row's adjusted balances one level deeper, and their changes come back
            // through the refs.
            DisplayPayment("ItemID = '" + drAllocation["PaymentDetailID"] + "' OR ItemID = '" + drAllocation["ID"] + "'", dt, ConvertEx.ToByte(Level + 1), ref AdjBalance, ref AdjBalancePD);

            // Writing the adjusted values back lets the next sibling continue from the balance
            // left by this allocation and all its children.
            Balance = AdjBalance;
            BalancePD = AdjBalancePD;
         }
      }
   }
}
