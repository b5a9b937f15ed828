/*
 * Fills two tree-style grids on the member form: purchase orders with their shipments nested
 * beneath them, and appointments grouped into upcoming, planned and past sections. Each display
 * method turns grid redraw off and cuts the grid back to its first row. It then loads data tables,
 * adds level-0 heading rows followed by level-1 child rows, and finally turns redraw back on and
 * autosizes the columns. Values that go into query text pass through SqlLiteral. Both methods read
 * the form's ID, and DisplayPOs also uses the shared connection con and User.CompanyDivisionID.
 */
using System;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using System.Data;
using System.Data.SqlClient;
using Evolution.Windows;

using Microsoft.VisualBasic;
using C1.Win.C1FlexGrid;
using System.Drawing;
using Caltanex.SQL;

namespace Evolution
{
    public partial class frmMembers : frmDefaultForm
    {
        /// <summary>
        /// Doubles every single quote so the value can sit inside a quoted SQL literal, for example
        /// O'Brien becomes O''Brien; the caller still supplies the surrounding quotes.
        /// </summary>
        private static string SqlLiteral(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }

        private void DisplayPOs()
        {
            fgPO.Redraw = false;
            // Keeps only the first (header) row, so a repeat call rebuilds the list instead of
            // appending to it.
            fgPO.Rows.Count = 1;

            // Status is named after the first missing milestone, and StatusDate takes the latest
            // one that is set. For example, with AuthorizedOn and OrderedOn set and CompletedOn
            // null, Status is Ordered, StatusDate is OrderedOn and GrandTotal is GrandTotalEstCost
            // until completion. The left join keeps orders that have no shipping method.
            using (DataTable dtPO = Caltanex.SQL.Utils.DataTable(
                "SELECT MemberPurchaseOrders.ID, MemberPurchaseOrders.PONo, ShippingMethods.Name AS ShippingMethod, CASE WHEN AuthorizedOn IS NULL THEN 'Pending' " +
                "WHEN OrderedOn IS NULL THEN 'Authorized' WHEN CompletedOn IS NULL THEN 'Ordered' ELSE 'Complete' END AS Status, CASE WHEN NOT CompletedOn IS NULL THEN CompletedOn " +
                "WHEN NOT OrderedOn IS NULL THEN OrderedOn WHEN NOT AuthorizedOn IS NULL THEN AuthorizedOn ELSE CreatedOn END AS StatusDate, CASE WHEN CompletedOn IS NULL THEN GrandTotalEstCost " +
                "ELSE GrandTotalFinalCost END AS GrandTotal FROM MemberPurchaseOrders LEFT OUTER JOIN ShippingMethods ON MemberPurchaseOrders.ShippingMethodID = ShippingMethods.ID WHERE (MemberPurchaseOrders.MemberID = '" + SqlLiteral(this.ID) + "') AND (MemberPurchaseOrders.CompanyDivisionID = '" + SqlLiteral(User.CompanyDivisionID) + "')", con))
            using (DataTable dtPOShipments = Caltanex.SQL.Utils.DataTable(
                "SELECT Shipments.ID, Shipments.MemberPurchaseOrderID, Shipments.ReferenceNo, CASE WHEN NOT ProcessedOn IS NULL THEN 'Processed' WHEN NOT ReceivedOn IS NULL THEN 'Received' ELSE 'Pending' END AS Status, CASE WHEN NOT InvoicedOn IS NULL THEN InvoicedOn WHEN NOT ProcessedOn IS NULL THEN ProcessedOn ELSE CreationDate END AS ActionDate, Shipments.ReceivedOn, Users.FullName AS ReceivedBy, Shipments.Total FROM Shipments INNER JOIN Users ON Shipments.ReceivedByID = Users.ID INNER JOIN MemberPurchaseOrders ON Shipments.MemberPurchaseOrderID = MemberPurchaseOrders.ID WHERE MemberPurchaseOrders.MemberID = '" + SqlLiteral(ID) + "'ORDER BY ProcessedOn DESC, CreationDate DESC", con))
            {
                DataRow[] shipments;
                Row dr;
                // Each order becomes a red level-0 node, and its shipments are added directly
                // after it as blue level-1 nodes, so the tree groups them under that order.
                foreach (DataRow row in dtPO.Rows)
                {
                    dr = fgPO.Rows.Add();
                    dr["ID"] = row["ID"];
                    dr["PONo"] = row["PONo"];
                    dr["ShippingMethod"] = row["ShippingMethod"];
                    dr["Status"] = row["Status"];
                    dr["GrandTotal"] = row["GrandTotal"];
                    dr["StatusDate"] = row["StatusDate"];
                    dr.IsNode = true;
                    dr.Node.Level = 0;
                    dr.StyleNew.ForeColor = System.Drawing.Color.Red;

                    // Filters the preloaded shipment table in memory rather than querying once per
                    // order.
                    shipments = dtPOShipments.Select("MemberPurchaseOrderID = '" + row["ID"] + "'");
                    foreach (DataRow shipment in shipments)
                    {
                        dr = fgPO.Rows.Add();
                        dr["ID"] = shipment["ID"];
                        // Shipment rows reuse the order columns: the reference number goes under
                        // PONo, the receiver's name under ShippingMethod and the action date under
                        // StatusDate.
                        dr["PONo"] = shipment["ReferenceNo"];
                        dr["GrandTotal"] = shipment["Total"];
                        dr["Status"] = shipment["Status"];
                        dr["StatusDate"] = shipment["ActionDate"];
                        dr["ShippingMethod"] = shipment["ReceivedBy"];
                        dr.IsNode = true;
                        dr.Node.Level = 1;
                        dr.StyleNew.ForeColor = System.Drawing.Color.Blue;
                    }
                }
            }

            // Redraw comes back only after all rows exist, so the grid repaints once; column
            // sizing runs afterwards so the widths fit the new content.
            fgPO.Redraw = true;
            fgPO.AutoSizeCols();
        }
        private void DisplayAppointments()
        {
            fgAppointments.Redraw = false;     
            fgAppointments.Rows.Count = 1;

            // Returns one row per matching attendee, so an appointment attended by several of this
            // member's persons appears more than once. A missing category leaves CategoryName null
            // through the left join.
            using (DataTable dtAppointments = SQLUtils.DataTable(
                "SELECT Appointments.ID AS ID, Categories.Name AS CategoryName, Appointments.[Date], Appointments.Booked, Appointments.TimeFrom, Appointments.TimeTo, Appointments.Subject, Appointments.Confirmed " +
                "FROM Appointments " +
                "INNER JOIN AppointmentMemberStaffAttendees ON Appointments.ID = AppointmentMemberStaffAttendees.AppointmentID " +
                "INNER JOIN MemberPersons ON AppointmentMemberStaffAttendees.MemberStaffID = MemberPersons.ID " +
                "LEFT OUTER JOIN Categories ON Appointments.CategoryID = Categories.ID WHERE MemberPersons.MemberID = '" + SqlLiteral(ID) + "'"))
            {
                DataRow[] drs;
              
                // Upcoming section: booked appointments dated today or later, compared as
                // yyyy-MM-dd text and sorted latest date first, then by start time.
                drs = dtAppointments.Select("Booked = 1 AND Date >= '" + DateTime.Today.ToString("yyyy-MM-dd") + "'", "Date DESC, TimeFrom");
                if (drs.Length > 0)
                {
                    // With a single value, AddItem puts the caption in the first column. The row
                    // is marked mergeable so the caption can share cells that would otherwise stay
                    // empty.
                    fgAppointments.AddItem("Appointments");
                    fgAppointments.Rows[fgAppointments.Rows.Count - 1].StyleNew.ForeColor = System.Drawing.Color.DarkRed;
                    fgAppointments.Rows[fgAppointments.Rows.Count - 1].IsNode = true;
                    fgAppointments.Rows[fgAppointments.Rows.Count - 1].Node.Level = 0;
                    fgAppointments.Rows[fgAppointments.Rows.Count - 1].AllowMerging = true;
                    for (int i = 0; i < drs.Length; i++)
                    {
                        // The tab-separated string fills consecutive columns: category, date,
                        // local start, local end, confirmed, subject, and a trailing 1 for booked.
                        // Stored times are converted from UTC and shown like 2:30 PM.
                        fgAppointments.AddItem(
                            drs[i]["CategoryName"].ToString() + "\t" +                             
                            Caltanex.ConvertEx.ToDate(drs[i]["Date"]).ToString("MMM/dd/yy") + "\t" +
                            Caltanex.DateTimeEx.IntTimes.UTC.ToLocalTime(drs[i]["TimeFrom"]).ToString("h:mm tt") + "\t" +
                            Caltanex.DateTimeEx.IntTimes.UTC.ToLocalTime(drs[i]["TimeTo"]).ToString("h:mm tt") + "\t" +
                            drs[i]["Confirmed"].ToString() + "\t" +
                            drs[i]["Subject"].ToString() + "\t1");

                        fgAppointments.Rows[fgAppointments.Rows.Count - 1].StyleNew.ForeColor = System.Drawing.Color.DarkRed;
                        fgAppointments.Rows[fgAppointments.Rows.Count - 1].IsNode = true;
                        fgAppointments.Rows[fgAppointments.Rows.Count - 1].Node.Level = 1;
                        // Keeps the appointment ID on the grid row so the row can be matched back
                        // to its record.
                        fgAppointments.Rows[fgAppointments.Rows.Count - 1].UserData = drs[i]["ID"];
                    }
                }
                // Planned section: every unbooked appointment, whatever its date, in the table's
                // own order with no sort.
                drs = dtAppointments.Select("Booked = 0");
                if (drs.Length > 0)
                {
                    fgAppointments.AddItem("Planned Appointments");
                    fgAppointments.Rows[fgAppointments.Rows.Count - 1].StyleNew.ForeColor = System.Drawing.Color.DarkBlue;
                    fgAppointments.Rows[fgAppointments.Rows.Count - 1].IsNode = true;
                    fgAppointments.Rows[fgAppointments.Rows.Count - 1].Node.Level = 0;
                    fgAppointments.Rows[fgAppointments.Rows.Count - 1].AllowMerging = true;
                    for (int i = 0; i < drs.Length; i++)
                    {
                        // The four tabs leave the start, end and confirmed columns blank, and the
                        // trailing 0 marks the row as not booked.
                        fgAppointments.AddItem(
                            drs[i]["CategoryName"].ToString() + "\t" +
                            Caltanex.ConvertEx.ToDate(drs[i]["Date"]).ToString("MMM/dd/yy") + "\t\t\t\t" +
                            drs[i]["Subject"].ToString() + "\t0");

                        fgAppointments.Rows[fgAppointments.Rows.Count - 1].StyleNew.ForeColor = System.Drawing.Color.DarkBlue;

                        fgAppointments.Rows[fgAppointments.Rows.Count - 1].IsNode = true;
                        fgAppointments.Rows[fgAppointments.Rows.Count - 1].Node.Level = 1;
                        fgAppointments.Rows[fgAppointments.Rows.Count - 1].UserData = drs[i]["ID"];
                    }
                }
                // History section: booked appointments dated before today, with the same sort as
                // the upcoming list.
                drs = dtAppointments.Select("Booked = 1 AND Date < '" + DateTime.Today.ToString("yyyy-MM-dd") + "'", "Date DESC, TimeFrom");
                if (drs.Length > 0)
                {
                    fgAppointments.AddItem("History");
                    fgAppointments.Rows[fgAppointments.Rows.Count - 1].StyleNew.ForeColor = System.Drawing.Color.Black;
                    fgAppointments.Rows[fgAppointments.Rows.Count - 1].IsNode = true;
                    fgAppointments.Rows[fgAppointments.Rows.Count - 1].Node.Level = 0;
                    fgAppointments.Rows[fgAppointments.Rows.Count - 1].AllowMerging = true;
                    for (int i = 0; i < drs.Length; i++)
                    {
                        fgAppointments.AddItem(
                            drs[i]["CategoryName"].ToString() + "\t" +
                            Caltanex.ConvertEx.ToDate(drs[i]["Date"]).ToString("MMM/dd/yy") + "\t" +
                            Caltanex.DateTimeEx.IntTimes.UTC.ToLocalTime(drs[i]["TimeFrom"]).ToString("h:mm tt") + "\t" +
                            Caltanex.DateTimeEx.IntTimes.UTC.ToLocalTime(drs[i]["TimeTo"]).ToString("h:mm tt") + "\t" +
                            drs[i]["Confirmed"].ToString() + "\t" +
                            drs[i]["Subject"].ToString() + "\t1");

                        fgAppointments.Rows[fgAppointments.Rows.Count - 1].StyleNew.ForeColor = System.Drawing.Color.Black;

                        fgAppointments.Rows[fgAppointments.Rows.Count - 1].IsNode = true;
                        fgAppointments.Rows[fgAppointments.Rows.Count - 1].Node.Level = 1;
                        fgAppointments.Rows[fgAppointments.Rows.Count - 1].UserData = drs[i]["ID"];
                    }
                }
                // Runs only after all three sections are added, and any section without matches is
                // skipped entirely, heading included.
                fgAppointments.Redraw = true;
                fgAppointments.AutoSizeCols(); 
            }
        } 
    }
}
