/*
 * Holds the main form's appointment buttons, its shutdown handlers, a timer that starts a
 * background update or sync, and helpers that build a query expression. Closing warns about
 * documents still open outside the program and logs the user out. Closed then saves the window
 * layout, closes the open database connection and deletes temporary files. The query helpers
 * append a condition and drop its leading " OR " or " AND " when nothing comes before it, either
 * in the shared sbQuery builder or in a string passed in.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using System.Web.Services.Protocols;
using Caltanex;
using Evolution;
using Evolution.Windows;


namespace Evolution
{
    public partial class frmMain : System.Windows.Forms.Form
    {

        #region Appointments

        private void btnAttendanceDelete_Click(object sender, System.EventArgs e)
        {
            // Short-circuit means the Yes/No dialog is shown only when ConfirmDeletions is on;
            // with it off, the deletion runs straight away.
            if ((User.ConfirmDeletions && MessageBox.Show(this,
                "Are you sure you wish to remove yourself as an attendee?", 
                "Delete Confirmation", MessageBoxButtons.YesNo) == DialogResult.Yes) || (User.ConfirmDeletions == false))
            {
                foreach (C1.Win.C1FlexGrid.Row row in fgAppointments.Rows.Selected)
                {
                    // Runs one DELETE for each selected row. Single quotes in the user ID and
                    // appointment ID are doubled so each value stays inside its SQL string
                    // literal.
                    SQLUtils.ExecuteCmd("DELETE FROM AppointmentAttendees WHERE UserID = '" + Convert.ToString(User.UserID).Replace("'", "''") + "' AND AppointmentID = '" + fgAppointments[row.Index, "ID"].ToString().Replace("'", "''") + "'");
                }

                // Refreshes the display once, after all selected rows have been deleted.
                DisplayEmails();
            }
        }

        private void btnAppointmentsNew_Click(object sender, System.EventArgs e)
        {
            // Opens the add form for the current user with today's date and an empty Guid, as an
            // MDI child of this form.
            frmAddAppointment newForm = new frmAddAppointment(null, User.UserID, false, DateTime.Today, Guid.Empty);
            newForm.MdiParent = this;
            newForm.Show();
        }

        #endregion Appointments

        /// <summary>
        /// Runs after Closing has let the exit go ahead, so the layout is saved and the connection
        /// is closed only on a real exit.
        /// </summary>
        private void frmMain_Closed(object sender, System.EventArgs e)
        {
            //Whether Maximized or normal settings, save all settings
            Evolution.Windows.WindowLayout.SaveWindowLocation(this, ConfigLocation.Local);

            // If the main database connection is still open, close it
            if (con.State == ConnectionState.Open)
            {
                con.Close();
            }

            // Delete any temporary files
            ClearTempFiles();
        }


        #region UpdateSyncronize

        /// <summary>
        /// Invoke runs StartSync on the form's UI thread, so the timer is changed from the thread
        /// that owns it.
        /// </summary>
        private void tSyncronize_Tick(object sender, System.EventArgs e)
        {
            this.Invoke(new MethodInvoker(StartSync));
        }

        private void StartSync()
        {
            // Disables the timer so no further ticks start another worker thread.
            tSyncronize.Enabled = false;
            System.Threading.Thread myThread = null;
            // Clears Errors before the new run.
            Errors = string.Empty;

            // Remote mode runs Syncronize and any other mode runs Update, each on its own thread.
            if (Program.Remote)
            {
                myThread = new System.Threading.Thread(new System.Threading.ThreadStart(cUpdateSync.Syncronize));
            }
            else
            {
                myThread = new System.Threading.Thread(new System.Threading.ThreadStart(cUpdateSync.Update));
            }

            myThread.Name = "Update/Sync";
            // A background thread does not keep the process alive once the application exits.
            myThread.IsBackground = true;
            myThread.Priority = System.Threading.ThreadPriority.BelowNormal;
            // The apartment state has to be set before Start is called.
            myThread.ApartmentState = System.Threading.ApartmentState.STA;
            myThread.Start();
        }

        #endregion

        private void frmMain_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Any watched document stops the exit unless the user confirms it.
            if (DocumentManagement.htDocWatch.Count > 0)
            {
                // There are documents open that somebody else may be busy with. Warn the user first that these documents may
                // be overwritten by somebody else
                if (MessageBox.Show(this, "There are still documents open outside of Evolution. If you exit Evolution now you will lose all changes to these documents. Are you sure you wish to exit?", "Exit Confirmation", MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    //Cancel the exit command
                    e.Cancel = true;
                    return;
                }
                else
                {
                    // Close the open document processes
                    for (int i = (DocumentManagement.htDocWatch.Count - 1); i >= 0; i--)
                    {
                        try
                        {
                            // Each entry is cast to an int process ID. The loop runs from the last
                            // index down to 0. Errors, such as GetProcessById failing for a
                            // process that has ended, are swallowed so the remaining entries are
                            // still handled.
                            Process proc = Process.GetProcessById((int)DocumentManagement.htDocWatch[i]);
                            if (proc != null)
                            {
                                proc.Close();
                                proc.Dispose();
                            }
                        }
                        catch { }
                    }
                }
            }

            // Logs out only when a user ID is set, meaning its string form is not empty.
            if (Caltanex.ConvertEx.ToString(User.UserID) != string.Empty)
            {
                // Logout of any other modules
                Logout();
            }
        }

        #region Query Builder


        /// <summary>
        /// Appends Item to sbQuery. If sbQuery is empty or just "(", a leading conjunction is
        /// removed first: "(" plus " OR Name='x'" gives "(Name='x'". The match is case-sensitive.
        /// </summary>
        private void AddItem(string Item)
        {
            // Append the item as it is when a value already precedes it
            if (sbQuery.ToString() != "(" && sbQuery.ToString() != "")
            {
                sbQuery.Append(Item);
            }
            else
            {
                // No preceeding value, yet preceeding conjuction operator exists. remove it
                if (Item.StartsWith(" OR "))
                {
                    sbQuery.Append(Item.Remove(0, 4));
                }
                else if (Item.StartsWith(" AND "))
                {
                    sbQuery.Append(Item.Remove(0, 5));
                }
                else
                {
                    sbQuery.Append(Item);
                }
            }
        }
        /// <summary>
        /// Returns a new string and leaves sbQuery unchanged. If theString is empty or "(", the
        /// conjunction check ignores case, so "" with " and x=1" gives "x=1". An item with no
        /// leading conjunction is dropped in that case.
        /// </summary>
        private string AddItem(string Item, string theString)
        {
            // Append the item as it is when a value already precedes it
            if (theString != "(" && theString != "")
            {
                return theString + Item;
            }
            else
            {
                // Items shorter than 5 characters are dropped here, which keeps Substring(0, 5)
                // from going out of range.
                if (Item.Length < 5)
                {
                    return theString;
                }

                if (Item.Substring(0, 4).ToUpper() == " OR ")
                {
                    return theString + Item.Substring(4, Item.Length - 4);
                }
                else if (Item.Substring(0, 5).ToUpper() == " AND ")
                {
                    return theString + Item.Substring(5, Item.Length - 5);
                }
                else
                {
                    return theString;
                }
            }
        }

        #endregion Query Builder

    }
}
