/*
 * Holds the signed-in user's details in static fields shared by the whole application, and reads
 * and writes that user's reminders in the Reminders table, keyed by UserID and ItemID.
 * ReturnReminder finds a stored reminder, moves it to local time and returns its date or its time
 * as text. The string overload of SaveReminder deletes, ignores or parses the input, then hands a
 * DateTime to the other overload. That overload stores the value in UTC, updating the row if one
 * exists and inserting one if not. UserID must be set first, since every query filters on it.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Evolution
{
    public class User
    {
        /// <summary>
        /// Stays Guid.Empty until assigned, so reminder queries made before then match rows stored
        /// under the empty Guid.
        /// </summary>
        public static Guid UserID = Guid.Empty;
        public static Guid EmployeeType = Guid.Empty;
        public static byte UserMinutes = 15;
        public static string FullName = String.Empty;
        public static string EmailAddress = String.Empty;
        public static bool ConfirmDeletions = false;
        public static bool ConfirmAdditions = false;
        public static bool ConfirmUpdates = false;
        public static string UserName = String.Empty;
        public static string CompanyName = String.Empty;
        public static bool Admin = false;
        public static DataTable SecurityDetails = null;

        public static Guid CompanyDivisionID;
        public static Guid CompanyID;
        public static bool NotifyIncident = true;
        public static bool NotifyOrder = true;
        public static bool canEmail = false;
        public static Guid ProfileID = Guid.Empty;
        public static Guid CurrentSTMPServer;

        /// <summary>
        /// Every member is static, and the internal constructor stops other assemblies from
        /// creating instances.
        /// </summary>
        internal User()
        {
        }

        public static String ReturnReminder(String TableName, Guid ItemID, ReminderParts nPart)
        {
            SqlDataReader dRead = null;
            DateTime nReminder = DateTime.UtcNow;
            string Return = "";
            bool Found = false;

            dRead = SQLUtils.DataReader("SELECT * FROM Reminders WHERE UserID = '" + User.UserID + @"' AND ItemID = '" + ItemID + "'");
            // If several rows match, the last row with a non-null Reminder supplies the value.
            while (dRead.Read())
            {
                if (dRead["Reminder"] != DBNull.Value)
                {
                    // Reminders are saved in UTC by SaveReminder, so they are turned back into
                    // local time for display.
                    nReminder = Caltanex.ConvertEx.ToDate(dRead["Reminder"]).ToLocalTime();
                    Found = true;
                }
            }
            dRead.Close();
            // Found stays false when no row matches or every matching Reminder is null, and both
            // cases give an empty string.
            if (!Found)
            {
                return (""); //no reminder exists
            }

            // A part other than Date or Time leaves Return empty.
            switch (nPart)
            {
                case ReminderParts.Date:
                    Return = nReminder.ToString("yyyy-MM-dd");
                    break;
                case ReminderParts.Time:
                    // The pattern follows the current culture, so 14:05 gives "2:05 PM" where the
                    // AM/PM designators are English.
                    Return = nReminder.ToString("h:mm tt");
                    break;
            }
            return Return;
        }

        public static void SaveReminder(String TableName, Guid ItemID, string ReminderDate, string ReminderTime)
        {
            String aDateTime = "";
            DateTime actualDT;

            if (ReminderDate == "" || ReminderDate == "(none)")
            {
                SQLUtils.ExecuteCmd("DELETE FROM Reminders WHERE UserID = '" + User.UserID + @"' AND ItemID = '" + ItemID + "'");
                return;
            }
            // A date with no time changes nothing, so an existing reminder is kept.
            if (ReminderTime == "")
            {
                return;
            }

            aDateTime = ReminderDate;
            // Date and time are joined with one space, matching the two parts that ReturnReminder
            // produces, before being parsed.
            aDateTime += " " + ReminderTime;
            actualDT = Caltanex.ConvertEx.ToDate(aDateTime);

            SaveReminder(TableName, ItemID, actualDT);
        }

        public static void SaveReminder(String TableName, Guid ItemID, DateTime ReminderDateTime)
        {
            // A value whose Kind is Unspecified is treated as local time, and one whose Kind is
            // Utc is left as it is.
            ReminderDateTime = ReminderDateTime.ToUniversalTime();

            if ((int)SQLUtils.Value("Select Count(*) From Reminders Where UserID = '" + User.UserID + @"' AND ItemID = '" + ItemID + "'") > 0)
            {
                // ToSQLDate writes the time on a 24-hour clock in the invariant culture, e.g. 14:05 as
                // "14:05:00".
                SQLUtils.ExecuteCmd(@"UPDATE Reminders SET Reminder = '" + Caltanex.SQL.Utils.ToSQLDate(ReminderDateTime, Caltanex.SQL.Utils.TimeFormats.HourMinuteSecond) + "', " +
                                @"Modified = '" + Caltanex.SQL.Utils.ToSQLDate(DateTime.UtcNow, Caltanex.SQL.Utils.TimeFormats.HourMinuteSecond) + @"', ModifiedByID = '" + UserID + @"' WHERE ID = '" +
                                    SQLUtils.Value("Select ID From Reminders Where UserID = '" + User.UserID + @"' AND ItemID = '" + ItemID + "'").ToString() + @"'");
            }
            else
            {
                // A new row gets a fresh Guid ID. A null TableName is stored as an empty string,
                // and its quotes are doubled.
                SQLUtils.ExecuteCmd(@"INSERT INTO Reminders(ID, Modified, ItemID, UserID, TableName, Reminder, ModifiedByID) VALUES ('" +
                                    Guid.NewGuid() + @"', '" +
                                    Caltanex.SQL.Utils.ToSQLDate(DateTime.UtcNow, Caltanex.SQL.Utils.TimeFormats.HourMinuteSecond) + @"', '" +
                                    ItemID + @"', '" +
                                    UserID + @"', '" + (TableName ?? "").Replace("'", "''") + @"', '" + Caltanex.SQL.Utils.ToSQLDate(ReminderDateTime, Caltanex.SQL.Utils.TimeFormats.HourMinuteSecond) + @"', '" + UserID + "')");
            }
        }
    }
}
