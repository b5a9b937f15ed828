/*
 * Builds the form's dashboard grids for the current user (User.UserID): open work orders, upcoming
 * and unscheduled appointments, active projects, and flagged email. Per-user queries go through
 * UserDataTable, which binds the user's ID to @UserID and returns a filled DataTable that the
 * caller disposes. Each Display method turns redraw off, cuts its grid back to the first row,
 * appends rows, and turns redraw back on. Work orders, appointments and email are shown as
 * outlines by marking rows as nodes at levels 0 to 2. Rows that stand for a record store its key
 * in the grid's ID column.
 */
#region Using Directives

using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using Microsoft.Web.Services2.Security;
using System.Security.Cryptography.X509Certificates;

using Caltanex;
using Caltanex.SQL;

using Evolution.Dialogs;

using System.Data.SqlClient;
using C1.Win.C1FlexGrid;


using Caltanex.Web;


#endregion
#pragma warning disable 1591
namespace Evolution {
    public partial class frmMain : System.Windows.Forms.Form {

        private DataTable UserDataTable(string sql) {
            using(SqlCommand cmd = new SqlCommand(sql, con))
            using(SqlDataAdapter da = new SqlDataAdapter(cmd)) {
                // The user ID is bound as its string form rather than its native type.
                cmd.Parameters.AddWithValue("@UserID", User.UserID.ToString());
                DataTable dt = new DataTable();
                da.Fill(dt);
                return dt;
            }
        }

        private void DisplayWorkOrders() {
            // Both passes below share this variable. Each pass opens a fresh reader into it and
            // closes it after its loop.
            SqlDataReader dr = null;

            // Redraw stays off while rows are added so the grid paints once. Setting Rows.Count to
            // 1 drops every row except the first.
            fgWorkOrders.Redraw = false;
            fgWorkOrders.Rows.Count = 1;

            try {
                // First pass: incomplete work orders the user supervises, ordered by due date. The
                // inner join to Categories drops any order whose CategoryID has no Categories row.
                using(DataTable dt = UserDataTable("SELECT MemberWorkOrders.ID, MemberWorkOrders.Description, MemberWorkOrders.Status, MemberWorkOrders.DueDate, MemberWorkOrders.CategoryID FROM MemberWorkOrders INNER JOIN Categories ON MemberWorkOrders.CategoryID = Categories.ID WHERE (MemberWorkOrders.Complete = 0) AND (MemberWorkOrders.SupervisorID = @UserID) ORDER BY MemberWorkOrders.DueDate")) {
                    if(dt.Rows.Count > 0) {
                        // The leading tab leaves the first column empty, so the text lands in the
                        // next column. The role row is a level-0 node, and the categories and
                        // orders below nest under it.
                        fgWorkOrders.AddItem("\tRole: Supervisor");
                        fgWorkOrders.Rows[fgWorkOrders.Rows.Count - 1].IsNode = true;
                        fgWorkOrders.Rows[fgWorkOrders.Rows.Count - 1].Node.Level = 0;

                        // Groups come from categories of type 21 in name order. A work order whose
                        // category has another type matches no group and is not shown, even though
                        // the query returned it.
                        dr = SQLUtils.DataReader("SELECT ID, Name FROM Categories WHERE CategoryType = 21 ORDER BY Name");
                        while(dr.Read()) {
                            // Filters the in-memory table by comparing CategoryID with this
                            // category's ID written as a quoted literal.
                            DataRow[] dRows = dt.Select("CategoryID = '" + dr["ID"].ToString() + "'");
                            if(dRows.Length > 0) {
                                fgWorkOrders.AddItem("\tCategory: " + dr["Name"].ToString());
                                fgWorkOrders.Rows[fgWorkOrders.Rows.Count - 1].IsNode = true;
                                fgWorkOrders.Rows[fgWorkOrders.Rows.Count - 1].Node.Level = 1;

                                foreach(DataRow dRow in dRows) {
                                    // Each order row shows the due date and then the description
                                    // in separate columns, and keeps its key in the ID column.
                                    fgWorkOrders.AddItem(("\t" + Caltanex.ConvertEx.ToDate(dRow["DueDate"]).ToString("MMM/dd/yy") + "\t" + dRow["Description"].ToString()));
                                    fgWorkOrders[fgWorkOrders.Rows.Count - 1, "ID"] = dRow["ID"];
                                    fgWorkOrders.Rows[fgWorkOrders.Rows.Count - 1].IsNode = true;
                                    fgWorkOrders.Rows[fgWorkOrders.Rows.Count - 1].Node.Level = 2;
                                }
                            }
                        }
                        dr.Close();
                    }
                }

                // Second pass repeats the same grouping for orders assigned to the user. An order
                // where the user is both supervisor and assignee appears under both roles.
                using(DataTable dt = UserDataTable("SELECT MemberWorkOrders.ID, MemberWorkOrders.Description, MemberWorkOrders.Status, MemberWorkOrders.DueDate, MemberWorkOrders.CategoryID FROM MemberWorkOrders INNER JOIN Categories ON MemberWorkOrders.CategoryID = Categories.ID WHERE (MemberWorkOrders.Complete = 0) AND (MemberWorkOrders.UserID = @UserID) ORDER BY MemberWorkOrders.DueDate")) {
                    if(dt.Rows.Count > 0) {
                        fgWorkOrders.AddItem("\tRole: Assigned Employee");
                        fgWorkOrders.Rows[fgWorkOrders.Rows.Count - 1].IsNode = true;
                        fgWorkOrders.Rows[fgWorkOrders.Rows.Count - 1].Node.Level = 0;

                        dr = SQLUtils.DataReader("SELECT ID, Name FROM Categories WHERE CategoryType = 21 ORDER BY Name");
                        while(dr.Read()) {
                            DataRow[] dRows = dt.Select("CategoryID = '" + dr["ID"].ToString() + "'");
                            if(dRows.Length > 0) {
                                fgWorkOrders.AddItem("\tCategory: " + dr["Name"].ToString());
                                fgWorkOrders.Rows[fgWorkOrders.Rows.Count - 1].IsNode = true;
                                fgWorkOrders.Rows[fgWorkOrders.Rows.Count - 1].Node.Level = 1;

                                foreach(DataRow dRow in dRows) {
                                    fgWorkOrders.AddItem(("\t" + Caltanex.ConvertEx.ToDate(dRow["DueDate"]).ToString("MMM/dd/yy") + "\t" + dRow["Description"].ToString()));
                                    fgWorkOrders[fgWorkOrders.Rows.Count - 1, "ID"] = dRow["ID"];
                                    fgWorkOrders.Rows[fgWorkOrders.Rows.Count - 1].IsNode = true;
                                    fgWorkOrders.Rows[fgWorkOrders.Rows.Count - 1].Node.Level = 2;
                                }
                            }
                        }
                        dr.Close();
                    }
                }
            } finally {
                // This runs even if a query throws. It resizes rows, turns painting back on, and
                // leaves the edit button disabled after every rebuild.
                fgWorkOrders.AutoSizeRows();
                fgWorkOrders.Redraw = true;

                this.btnWorkOrderEdit.Enabled = false;
            }
        }

        private void DisplayAppointments() {
            fgAppointments.Redraw = false;
            fgAppointments.Rows.Count = 1;

            // Fetches the user's appointments through their attendee stream: booked ones dated
            // from today through three days ahead, and unbooked ones dated today or earlier. The
            // date bounds are embedded as yyyy-MM-dd literals; only @UserID is a parameter.
            DataTable dt = UserDataTable("SELECT Appointments.ID, Appointments.Date, Appointments.Subject, AppointmentAttendees.TimeFrom, Appointments.Booked, AppointmentAttendees.TimeTo, Categories.Name AS CategoryName FROM Appointments INNER JOIN AppointmentAttendees ON Appointments.ID = AppointmentAttendees.AppointmentID INNER JOIN UserStreams ON AppointmentAttendees.UserStreamID = UserStreams.ID INNER JOIN Categories ON Appointments.CategoryID = Categories.ID WHERE UserStreams.UserID = @UserID" + 
                " AND ((Appointments.Booked = 1 AND Appointments.Date >= '" + DateTime.Today.ToString("yyyy-MM-dd") + 
                "' AND Appointments.Date <= '" + DateTime.Today.AddDays(3).ToString("yyyy-MM-dd") + 
                "') OR (Appointments.Booked = 0 AND Appointments.Date <= '" + DateTime.Today.ToString("yyyy-MM-dd") + "')) ORDER BY Appointments.Date");

            try {
                // Booked section: a level-0 header, then one level-1 node for each day that has
                // bookings, with that day's appointments at level 2.
                DataRow[] dRows = dt.Select("Booked = 1");
                if(dRows.Length > 0) {
                    fgAppointments.AddItem("\tUpcoming Appointments: (Next 3 days)");
                    fgAppointments.Rows[fgAppointments.Rows.Count - 1].IsNode = true;
                    fgAppointments.Rows[fgAppointments.Rows.Count - 1].Node.Level = 0;
                    fgAppointments.Rows[fgAppointments.Rows.Count - 1].StyleNew.TextAlign = TextAlignEnum.LeftCenter;

                    // Steps through four days inclusive, today plus the next three, which matches
                    // the query's range. Days with no bookings get no node.
                    for(DateTime d = DateTime.Today; d <= DateTime.Today.AddDays(3); d = d.AddDays(1)) {
                        dRows = dt.Select("Booked = 1 AND Date = '" + d.ToString("yyyy-MM-dd") + "'");
                        if(dRows.Length > 0) {
                            fgAppointments.AddItem("\t" + d.ToString("MMM/d/yyyy") + ":");
                            fgAppointments.Rows[fgAppointments.Rows.Count - 1].IsNode = true;
                            fgAppointments.Rows[fgAppointments.Rows.Count - 1].Node.Level = 1;
                            fgAppointments.Rows[fgAppointments.Rows.Count - 1].StyleNew.TextAlign = TextAlignEnum.LeftCenter;

                            foreach(DataRow dRow in dRows) {
                                // Rows are appended by growing Rows.Count and filling cells by
                                // column name instead of through AddItem, so each value lands in
                                // its named column.
                                fgAppointments.Rows.Count++;
                                fgAppointments[fgAppointments.Rows.Count - 1, "ID"] = dRow["ID"];
                                fgAppointments[fgAppointments.Rows.Count - 1, "From"] = dRow["TimeFrom"];
                                fgAppointments[fgAppointments.Rows.Count - 1, "To"] = dRow["TimeTo"];
                                fgAppointments[fgAppointments.Rows.Count - 1, "Subject"] = dRow["Subject"];

                                fgAppointments.Rows[fgAppointments.Rows.Count - 1].IsNode = true;
                                fgAppointments.Rows[fgAppointments.Rows.Count - 1].Node.Level = 2;
                            }
                        }
                    }
                }

                // Planned section lists unbooked appointments at level 2 directly under its
                // header, with no day nodes. The From column holds the appointment date instead of
                // a time, and To is left empty.
                dRows = dt.Select("Booked = 0");
                if(dRows.Length > 0) {
                    fgAppointments.AddItem("\tPlanned Appointments: (Due To Be Scheduled)");
                    fgAppointments.Rows[fgAppointments.Rows.Count - 1].IsNode = true;
                    fgAppointments.Rows[fgAppointments.Rows.Count - 1].Node.Level = 0;
                    fgAppointments.Rows[fgAppointments.Rows.Count - 1].StyleNew.TextAlign = TextAlignEnum.LeftCenter;

                    foreach(DataRow dRow in dRows) {
                        fgAppointments.Rows.Count++;
                        fgAppointments[fgAppointments.Rows.Count - 1, "ID"] = dRow["ID"];
                        fgAppointments[fgAppointments.Rows.Count - 1, "From"] = Caltanex.ConvertEx.ToDate(dRow["Date"]).ToString("MMM/d/yy");
                        fgAppointments[fgAppointments.Rows.Count - 1, "Subject"] = dRow["Subject"];

                        fgAppointments.Rows[fgAppointments.Rows.Count - 1].IsNode = true;
                        fgAppointments.Rows[fgAppointments.Rows.Count - 1].Node.Level = 2;                        
                    }
                }
            } finally {
                // The table is disposed here even on failure. The autosize and redraw after this
                // block run only when no exception escapes.
                dt.Dispose();
            }

            fgAppointments.AutoSizeRows();
            fgAppointments.Redraw = true;
        }

        private void DisplayProjects() {
            fgProjects.Redraw = false;
            fgProjects.Rows.Count = 1;

            // Active projects (CompleteDate is null) that the user belongs to, shown as a flat
            // list ordered by name with start date and then name. No nodes are set, and rows are
            // not autosized.
            using(DataTable dt = UserDataTable("SELECT Projects.Name, Projects.StartDate, Projects.ID FROM Projects INNER JOIN ProjectUsers ON Projects.ID = ProjectUsers.ProjectID WHERE ProjectUsers.UserID = @UserID AND Projects.CompleteDate IS NULL ORDER BY Projects.Name")) {
                foreach(DataRow dRow in dt.Rows) {
                    fgProjects.AddItem(("\t" + Caltanex.ConvertEx.ToDate(dRow["StartDate"]).ToString("MMM/d/yy") + "\t" + dRow["Name"].ToString()));
                    fgProjects[fgProjects.Rows.Count - 1, "ID"] = dRow["ID"];
                }
            }

            fgProjects.Redraw = true;
        }

        private void DisplayEmails() {
            fgEmail.Redraw = false;
            fgEmail.Rows.Count = 1;

            using(DataTable dt = UserDataTable("SELECT Email.ID, Email.Subject, Email.Date, Email.FromName, Email.Flag FROM Email INNER JOIN EmailFolders ON Email.FolderID = EmailFolders.ID WHERE (Email.Flag > 0) AND (EmailFolders.UserID = @UserID) ORDER BY Email.Date DESC")) {
                // Groups emails by flag value in a fixed order. The query already excludes flag 0,
                // so i = 0 never matches. Rows with flags above 6 are fetched but never shown. For
                // example, an email with Flag 4 lands under the "Green" header.
                for(int i = 0; i < 7; i++) {
                    DataRow[] dRows = dt.Select("Flag = " + i.ToString() + "");
                    if(dRows.Length > 0) {
                        // Each flag value gets a header row whose text names a color and whose
                        // fore color is that color. The header becomes a level-0 node, with its
                        // emails at level 1.
                        switch(i) {
                            case 1:
                                fgEmail.AddItem("\tRed");
                                fgEmail.Rows[fgEmail.Rows.Count - 1].StyleNew.ForeColor = Color.Red;
                                break;
                            case 2:
                                fgEmail.AddItem("\tBlue");
                                fgEmail.Rows[fgEmail.Rows.Count - 1].StyleNew.ForeColor = Color.Blue;
                                break;
                            case 3:
                                fgEmail.AddItem("\tYellow");
                                fgEmail.Rows[fgEmail.Rows.Count - 1].StyleNew.ForeColor = Color.Yellow;
                                break;
                            case 4:
                                fgEmail.AddItem("\tGreen");
                                fgEmail.Rows[fgEmail.Rows.Count - 1].StyleNew.ForeColor = Color.Green;
                                break;
                            case 5:
                                fgEmail.AddItem("\tOrange");
                                fgEmail.Rows[fgEmail.Rows.Count - 1].StyleNew.ForeColor = Color.Orange;
                                break;
                            case 6:
                                fgEmail.AddItem("\tPurple");
                                fgEmail.Rows[fgEmail.Rows.Count - 1].StyleNew.ForeColor = Color.Purple;
                                break;
                        }
                        fgEmail.Rows[fgEmail.Rows.Count - 1].IsNode = true;
                        fgEmail.Rows[fgEmail.Rows.Count - 1].Node.Level = 0;

                        foreach(DataRow dRow in dRows) {
                            // Each email row shows the sender name and then the subject, and
                            // stores the email's key in ID.
                            fgEmail.AddItem("\t" + dRow["FromName"].ToString() + "\t" + dRow["Subject"].ToString());
                            fgEmail[fgEmail.Rows.Count - 1, "ID"] = dRow["ID"];
                            fgEmail.Rows[fgEmail.Rows.Count - 1].IsNode = true;
                            fgEmail.Rows[fgEmail.Rows.Count - 1].Node.Level = 1;
                        }
                    }
                }
                // This sits inside the using block, so it runs only when the query and grouping
                // finish without an exception.
                fgEmail.AutoSizeRows();
                fgEmail.Redraw = true;
            }
        }
    }
}
