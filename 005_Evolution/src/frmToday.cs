/*
 * Renders a profile's HTML template in an embedded HTML editor and replaces its custom tags with
 * live data from the database. DisplayToday loads the template, decodes its encoded tags and
 * assigns it to the editor. When the editor reports a completed document, html_ReadyStateChanged
 * walks every body element once and swaps each recognised tag for markup from the Return*
 * builders. Those builders query the database and filter rows through AllowViewRecord, using the
 * territory and division IDs loaded in the constructor. Generated links use custom schemes, which
 * html_BeforeNavigate cancels and turns into opening the matching form. A 30-second timer, Ctrl+R
 * and a submitted contact search each rebuild the page, and the scroll position saved by the timer
 * is restored afterwards.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Resources;
using System.Runtime.InteropServices;
using Caltanex;
using Caltanex.Text;
using Evolution;
using Evolution.Windows;
using CaltanexText = Caltanex.Text;
using NameParts = Caltanex.NameParts;

namespace Evolution
{
	public class frmToday : System.Windows.Forms.Form
	{
        /// <summary>
        /// Default territory read from Users in the constructor; it stays Guid.Empty when that
        /// value is not a Guid, such as a database null. AllowViewRecord compares rows with it in
        /// settings 2, 4 and 6.
        /// </summary>
        Guid TerritoryID;
        /// <summary>
        /// Boxed CompanyDivisionID values for every division row linked to the user.
        /// AllowViewRecord setting 3 tests membership with Contains, which compares boxed Guids by
        /// value.
        /// </summary>
        ArrayList DivisonIDs;
        /// <summary>
        /// Ensures tags are expanded only once per loaded template. DisplayToday clears it before
        /// assigning new HTML, and html_ReadyStateChanged sets it on the first Complete state so
        /// later ready-state events are ignored.
        /// </summary>
        bool Loaded = false;
        /// <summary>
        /// Scroll position captured by timer_Tick just before a rebuild and written back after
        /// expansion so the refresh does not jump to the top. Ctrl+R and contact searches do not
        /// update it, so they reuse the last position the timer captured.
        /// </summary>
        Point CurrentPosition;
        /// <summary>
        /// Only the constructor uses this for its queries; the tag builders read User.UserID
        /// instead.
        /// </summary>
        Guid UserID;
        string ContactSearchFilter;

        /// <summary>
        /// The designer creates this with the components container, enables it and sets a 30000 ms
        /// interval, so the page rebuilds every 30 seconds.
        /// </summary>
        System.Windows.Forms.Timer timer;
        private XPTabControl tabs;
        private Caltanex.Panel pnlHome;
        private HTMLEditor html;
        private Caltanex.Panel pnlPerformance;
        private Label label1;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// MatchEvaluator for DisplayToday that decodes only the span that matched, so encoded text
        /// outside the tags is left alone. It decodes &amp;lt;, &amp;gt; and &amp;nbsp;, ignoring
        /// case. For example "&amp;lt;TASKS&amp;nbsp;MaxAge=5&amp;gt;" becomes "&lt;TASKS
        /// MaxAge=5&gt;", which lets the editor parse the attribute.
        /// </summary>
        private string FixTags(System.Text.RegularExpressions.Match m)
        {
            string s = @m.ToString();


            s = System.Text.RegularExpressions.Regex.Replace(s, "&lt;", "<", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            s = System.Text.RegularExpressions.Regex.Replace(s, "&gt;", ">", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            s = System.Text.RegularExpressions.Regex.Replace(s, "&nbsp;", " ", System.Text.RegularExpressions.RegexOptions.IgnoreCase);

            return s;
        }

        /// <summary>
        /// Converts any value with Convert.ToString and then HTML-encodes it, so names, emails and
        /// phone numbers cannot inject markup into the page. A database null converts to an empty
        /// string, and the builders pass database values inserted as text through this method.
        /// </summary>
        private static string HtmlText(object value)
        {
            return System.Net.WebUtility.HtmlEncode(Convert.ToString(value));
        }

        /// <summary>
        /// InitializeComponent must run first so the html editor exists before DisplayToday assigns
        /// the template. The territory and division fields are filled before the first render
        /// because the contact builders check them through AllowViewRecord during tag expansion.
        /// </summary>
        public frmToday(Guid UserID)
        {
            InitializeComponent();

            this.UserID = UserID;
            // The territory and the divisions that AllowViewRecord compares the contacts with.
            object Territory = SQLUtils.Value("Users", "DefaultTerritoryID", UserID);
            // A type check rather than a cast, so a missing or null default territory leaves
            // TerritoryID as Guid.Empty instead of throwing.
            if (Territory is Guid)
                TerritoryID = (Guid)Territory;
            DivisonIDs = new ArrayList();
            // The user ID is passed as a parameter. Each returned CompanyDivisionID is stored
            // boxed so that Contains in AllowViewRecord can match the boxed values in contact
            // rows.
            using (SqlDataAdapter da = new SqlDataAdapter("SELECT CompanyDivisionID FROM CompanyDivisionUsers WHERE UserID = @UserID", Program.ConnectionString))
            using (DataTable dt = new DataTable())
            {
                da.SelectCommand.Parameters.AddWithValue("@UserID", UserID);
                da.Fill(dt);
                foreach (DataRow dr in dt.Rows)
                    DivisonIDs.Add(dr["CompanyDivisionID"]);
            }

            DisplayToday();
        }

        /// <summary>
        /// Tag expansion does not happen here. Assigning html.HTML loads the document, and the
        /// editor's ready-state event later calls html_ReadyStateChanged, which fills in the tags.
        /// The template is looked up by the current user's profile.
        /// </summary>
        public void DisplayToday()
        {
            // This must be cleared before the new HTML is assigned; otherwise
            // html_ReadyStateChanged would see the flag still set from the previous load and leave
            // the new tags unexpanded.
            Loaded = false;
            string Template = SQLUtils.StringValue("Profiles", "TodayTemplate", User.ProfileID);

            // The stored template holds its custom tags HTML-encoded. Only the text between an
            // encoded "&lt;" and the next "&gt;" is decoded, so "&lt;TASKS&gt;" becomes a real
            // <TASKS> element while encoded text elsewhere stays as it is. An encoded tag that
            // contains a literal '>' does not match and is left encoded.
            Template = System.Text.RegularExpressions.Regex.Replace(Template, "&lt;[^>]*&gt;", new System.Text.RegularExpressions.MatchEvaluator(FixTags), System.Text.RegularExpressions.RegexOptions.IgnoreCase);

            // This starts the document load, and the expansion runs once the editor reports it
            // complete.
            html.HTML = Template;

        }

        private string CreateLink(Caltanex.DOM.Element e, string Type, string TagName, string[] Attributes, string TextAttribute)
        {
            string sHTML = @"<a href = """ + Type + @"://Localhost/Page.aspx?";

            string sText = ConvertEx.ToString(e.GetAttribute(TextAttribute));

            foreach (string s in Attributes)
            {
                string Value = ConvertEx.ToString(e.GetAttribute(s));

                if (!Validation.Empty(Value))
                {
                    // When the href still ends in "?", no pair has been added yet, so the first
                    // pair follows it directly and each later pair is prefixed with "&".
                    if (sHTML.EndsWith("?"))
                        sHTML = sHTML + s + "=" + Value;

                    else
                        sHTML = sHTML + "&" + s + "=" + Value;
                }
            }

            if (!sHTML.EndsWith("?"))
                sHTML += @""">";

            else
                sHTML += @""">";

            sHTML = sHTML + sText + @"</a>";

            return sHTML;
        }

        /// <summary>
        /// Builds a bordered table of contacts grouped by status, four per row. The WHERE clause
        /// comes from the element's attributes: Statuses (status names separated by '|'), MaxAge in
        /// days, OnlyOwn, ContactType, OnlyActive and OrderBy. Each row returned is then shown only
        /// if AllowViewRecord permits it for its member type.
        /// </summary>
        private string ReturnContacts(Caltanex.DOM.Element e)
        {
            string sHTML = "<BR><TABLE BORDER = 1 cellpadding=1 cellspacing=0>";

            string sIDs = string.Empty;

            // For example, Statuses="Hot|Warm" yields two names. Empty pieces from doubled or
            // trailing bars are skipped by the Trim check below.
            string[] IDs = ConvertEx.ToString(e.GetAttribute("Statuses")).Split("|".ToCharArray());

            ArrayList Statuses = new ArrayList();

            string sList = string.Empty;

            // Each status name is quoted through SQLSafeString and ORed, giving for example "Name
            // = 'Hot' OR Name = 'Warm'".
            foreach (string ID in IDs)
            {
                if (ID.Trim() != string.Empty)
                    StringEx.Append(ref sList, "Name = '" + Caltanex.SQL.Utils.SQLSafeString(ID) + "'", " OR ", false);
            }

            if (sList != string.Empty)
            {
                // Each status ID found becomes both an OR term on Members.ContactStatus and an
                // entry in Statuses, so the output groups rows by status in the order this lookup
                // returns them.
                using (DataTable dt = SQLUtils.DataTable("SELECT ID FROM ContactStatuses WHERE (" + sList + ")"))
                {
                    foreach (DataRow row in dt.Rows)
                    {
                        StringEx.Append(ref sIDs, "ContactStatus = '" + row["ID"] + "'", " OR ", false);

                        Statuses.Add(row["ID"]);
                    }
                }
            }
            else
                Statuses.Add("");

            // Brackets the OR group so that the AND terms appended next apply to the whole group,
            // giving for example "(ContactStatus = 'a' OR ContactStatus = 'b') AND ...".
            if (sIDs != string.Empty)
                sIDs = "(" + sIDs + ")";

            // MaxAge counts back from today. For MaxAge=30 the filter keeps contacts whose
            // OpenDate is no earlier than 30 days before today, formatted as yyyy-MM-dd. Zero, a
            // negative value or a missing attribute adds no age filter.
            double MaxAge = ConvertEx.ToDouble(e.GetAttribute("MaxAge"));

            if (MaxAge > 0)
                StringEx.Append(ref sIDs, "Members.OpenDate >= '" + DateTime.Today.AddDays(MaxAge * -1).ToString("yyyy-MM-dd") + "'", " AND ", false);

            // OnlyOwn keeps contacts where the current user is either the owner or the BDC rep.
            if (ConvertEx.ToBool(e.GetAttribute("OnlyOwn")))
                StringEx.Append(ref sIDs, "(Members.OwnerID = '" + User.UserID + "' OR Members.BDCRepID = '" + User.UserID + "')", " AND ", false);

            // Brackets the conditions built so far as one unit before the type and active filters
            // are ANDed on.
            if (sIDs != string.Empty)
                sIDs = "(" + sIDs + ")";

            // Maps a ContactType name, ignoring case, to its MemberType code from 1 to 9. A
            // missing or unknown name adds no type filter, so every type is returned.
            switch (ConvertEx.ToString(e.GetAttribute("ContactType")).ToUpper())
            {
                case "SUPPLIER":
                    StringEx.Append(ref sIDs, "Members.MemberType = 1", " AND ", false);
                    break;
                case "MANUFACTURER":
                    StringEx.Append(ref sIDs, "Members.MemberType = 2", " AND ", false);
                    break;
                case "DEALER":
                    StringEx.Append(ref sIDs, "Members.MemberType = 3", " AND ", false);
                    break;
                case "CUSTOMER":
                    StringEx.Append(ref sIDs, "Members.MemberType = 4", " AND ", false);
                    break;
                case "LEAD":
                    StringEx.Append(ref sIDs, "Members.MemberType = 5", " AND ", false);
                    break;
                case "GLOBALCONTACT":
                    StringEx.Append(ref sIDs, "Members.MemberType = 6", " AND ", false);
                    break;
                case "PERSONALCONTACT":
                    StringEx.Append(ref sIDs, "Members.MemberType = 7", " AND ", false);
                    break;
                case "ENQUIRY":
                    StringEx.Append(ref sIDs, "Members.MemberType = 8", " AND ", false);
                    break;
                case "SOURCE":
                    StringEx.Append(ref sIDs, "Members.MemberType = 9", " AND ", false);
                    break;
            }

            // OnlyActive keeps only contacts that have no inactivation date.
            if (ConvertEx.ToBool(e.GetAttribute("OnlyActive")))
                StringEx.Append(ref sIDs, "InactivationDate IS NULL", " AND ", false);


            // Sorting is by name unless OrderBy is "DATE" in any case, which sorts by OpenDate.
            // Any other value keeps the name order.
            string OrderBy = "Members.Name";

            switch (ConvertEx.ToString(e.GetAttribute("OrderBy")).ToUpper())
            {
                case "DATE":
                    OrderBy = "Members.OpenDate";
                    break;
            }
            
            // The inner join to ContactStatuses leaves out contacts whose status has no matching
            // row. "1 = 1" keeps the WHERE clause valid when no filter was built.
            using (DataTable dt = SQLUtils.DataTable("SELECT Members.ID, Members.Name, Members.MemberType, Members.ContactStatus, Members.Email, Members.Phone1, Members.Phone1Ext, Members.Individual, Members.CompanyDivisionID, Members.OwnerID, Members.BDCRepID, Members.TerritoryID, ContactStatuses.Name AS Status FROM Members INNER JOIN ContactStatuses ON Members.ContactStatus = ContactStatuses.ID WHERE " + (sIDs == string.Empty ? "1 = 1" : sIDs) + " ORDER BY " + OrderBy))
            {
                DataRow[] rows;

                // An empty result gives a single "No Contacts to Display" row instead of status
                // groups.
                if (dt.Rows.Count > 0)
                {
                    // Each status group is filtered from the fetched table in memory; the empty
                    // entry selects every row.
                    foreach (object o in Statuses)
                    {
                        if (ConvertEx.ToString(o) == string.Empty)
                            rows = dt.Select();

                        else
                            rows = dt.Select("ContactStatus = '" + o + "'");

                        // j counts the cells already in the current table row.
                        int j = 0;
                        string sRow = "<TR>";

                        foreach (DataRow row in rows)
                        {
                            bool doShow = true;

                            // Types 1 to 6 and 8 are checked against their own security setting.
                            // Types 7 and 9, and any other code, have no case, so doShow stays
                            // true and those rows are always shown.
                            switch (ConvertEx.ToInt(row["MemberType"]))
                            {
                                case 1:
                                    doShow = AllowViewRecord(row, "SupplierFilterType");
                                    break;
                                case 2:
                                    doShow = AllowViewRecord(row, "ManufacturerFilterType");
                                    break;
                                case 3:
                                    doShow = AllowViewRecord(row, "DealerFilterType");
                                    break;
                                case 4:
                                    doShow = AllowViewRecord(row, "CustomerFilterType");
                                    break;
                                case 5:
                                    doShow = AllowViewRecord(row, "LeadFilterType");
                                    break;
                                case 6:
                                    doShow = AllowViewRecord(row, "GlobalContactFilterType");
                                    break;
                                case 8:
                                    doShow = AllowViewRecord(row, "EnquiryFilterType");
                                    break;
                            }

                            if (doShow)
                            {
                                // After four visible cells the row is closed and a new one
                                // started. For example, nine visible contacts in one status
                                // produce rows of 4, 4 and 1 cells.
                                if (j >= 4)
                                {
                                    sRow += "</TR>";

                                    sHTML += sRow;
                                    sRow = "<TR>";
                                    j = 0;
                                }

                                j++;

                                // The contact link carries MemberID, which html_BeforeNavigate
                                // uses to open the member form.
                                sRow += @"<td align=left><font size=2><a href=""Contact://localhost/Contact.aspx?MemberID=" + HtmlText(row["ID"]) + "\">" + HtmlText(row["Name"]) + "</a>";

                                sRow += @"<br>" + HtmlText(row["Status"]);

                                if (ConvertEx.ToString(row["Phone1"]) != string.Empty)
                                {
                                    sRow += "<br>" + HtmlText(row["Phone1"]);
                                    if (ConvertEx.ToString(row["Phone1Ext"]) != string.Empty)
                                        sRow += "(" + HtmlText(row["Phone1Ext"]) + ")";
                                }

                                if (ConvertEx.ToString(row["Email"]) != string.Empty)
                                {
                                    sRow += "<br>" + @"<a href=""mailto://" + HtmlText(row["Email"]) + "\">" + HtmlText(row["Email"]) + "</a>";
                                }

                                sRow += "</font></td>";
                            }
                        }

                        // Appends the partly filled last row. A group with no visible contacts
                        // adds nothing, and because sRow restarts for each status, every group
                        // begins on a new row.
                        if (sRow != "<TR>")
                            sHTML = sHTML + sRow + "</TR>";

                    }
                }

                else
                    sHTML += "<TR><TD ALIGN=\"CENTER\">No Contacts to Display</TD></TR>";

            }

            sHTML += "</table>";

            return sHTML;

        }

        /// <summary>
        /// Lists appointments on the user's streams as four cells per row: subject, date or date
        /// range, start time and end time. Booked appointments from today up to NoDaysInAdvance
        /// days ahead are included, along with unbooked ones dated today or earlier. The attributes
        /// Stream, AllowEdit, NoDaysInAdvance and ShowTitle default to the user's own streams,
        /// true, 3 and true.
        /// </summary>
        private string ReturnAppointments(Caltanex.DOM.Element e)
        {
            int ColSpan = 4;

            string IDs = string.Empty;
            bool AllowEdit = false;
            int DayInAdvance = 3;
            bool isTitle = true;

            string sHTML = @"<b>No Appointments</b>";

            string Stream = ConvertEx.ToString(e.GetAttribute("Stream"));

            // Without a Stream attribute, every stream belonging to the current user is included.
            // With one, the stream is chosen by name, whoever owns it.
            if (Stream == string.Empty)
                IDs = "UserStreams.UserID = '" + User.UserID + "'";

            else
                IDs = "UserStreams.Name = '" + Caltanex.SQL.Utils.SQLSafeString(Stream) + "'";

            if (!Caltanex.Validation.Null(e.GetAttribute("AllowEdit")))
                AllowEdit = ConvertEx.ToBool(e.GetAttribute("AllowEdit"));

            else
                AllowEdit = true;

            // The window is inclusive of both ends. With NoDaysInAdvance=7, booked appointments
            // dated from today through seven days later are listed.
            if (!Caltanex.Validation.Null(e.GetAttribute("NoDaysInAdvance")))
                DayInAdvance = ConvertEx.ToInt(e.GetAttribute("NoDaysInAdvance"));

            if (!Caltanex.Validation.Null(e.GetAttribute("ShowTitle")))
                isTitle = ConvertEx.ToBool(e.GetAttribute("ShowTitle"));

            using (DataTable dt = SQLUtils.DataTable("SELECT Appointments.ID, Appointments.Date, Appointments.Subject, AppointmentAttendees.TimeFrom, Appointments.Booked, AppointmentAttendees.TimeTo, Categories.Name AS CategoryName, Appointments.Location, Appointments.DateTo FROM Appointments INNER JOIN AppointmentAttendees ON Appointments.ID = AppointmentAttendees.AppointmentID INNER JOIN UserStreams ON AppointmentAttendees.UserStreamID = UserStreams.ID INNER JOIN Categories ON Appointments.CategoryID = Categories.ID WHERE " + IDs + " AND ((Appointments.Booked = 1 AND Appointments.Date >= '" + DateTime.Today.ToString("yyyy-MM-dd") + "' AND Appointments.Date <= '" + DateTime.Today.AddDays(DayInAdvance).ToString("yyyy-MM-dd") + "') OR (Appointments.Booked = 0 AND Appointments.Date <= '" + DateTime.Today.ToString("yyyy-MM-dd") + "')) ORDER BY Appointments.Date, Appointments.TimeFrom, Appointments.TimeTo, Appointments.Subject"))
            {
                // Returns the "No Appointments" text as it stands, with no table, when nothing
                // matches.
                if (dt.Rows.Count == 0)
                    return sHTML;

                // Times are stored as UTC integer times and converted to local in place, so both
                // the display and the sort below use local times.
                foreach (DataRow row in dt.Rows)
                {
                    row["TimeFrom"] = Caltanex.DateTimeEx.IntTimes.UTC.ToLocal(row["TimeFrom"]);
                    row["TimeTo"] = Caltanex.DateTimeEx.IntTimes.UTC.ToLocal(row["TimeTo"]);
                }

                // ColSpan 4 lets the title span the four cells each appointment row contains.
                if (isTitle)
                    sHTML = @"<TABLE BORDER = 0><tr><td align=center colspan=" + ColSpan + @"><b>Upcoming Appointments</b></td></tr>";

                else
                    sHTML = "<TABLE BORDER = 0>";

                // Re-sorts in memory on the converted local times, since the SQL ORDER BY sorted
                // on the stored values.
                DataRow[] rows = dt.Select(string.Empty, "Date, TimeFrom, TimeTo, Subject");

                foreach (DataRow row in rows)
                {
                    if (AllowEdit)
                        sHTML += @"<TD ALIGN=LEFT><font size=2><a href=""APPOINTMENT://Localhost?ID=" + HtmlText(row["ID"]) + "\">" + HtmlText(row["Subject"]) + @"</a></font>";

                    else
                        sHTML += @"<TD ALIGN=LEFT><font size=2>" + HtmlText(row["Subject"]) + @"</font>";                    

                    if (ConvertEx.ToString(row["Location"]).Trim() != string.Empty)
                        sHTML += @"<BR><font size=1>" + HtmlText(row["Location"]) + @"</a></font>";

                    sHTML += "</TD>";

                    // A single date is shown when DateTo is null or equals Date; otherwise a "from
                    // - to" range. Both use the "MMM/d/yy" format, which is an abbreviated month,
                    // the day and a two-digit year.
                    if (row["Date"].Equals(row["DateTo"]) || Validation.Null(row["DateTo"]))
                        sHTML += @"<TD ALIGN=LEFT NOWRAP><font size=2>" + ConvertEx.ToDate(row["Date"]).ToString("MMM/d/yy") + @"</a></font></TD>";

                    else
                        sHTML += @"<TD ALIGN=LEFT NOWRAP><font size=2>" + ConvertEx.ToDate(row["Date"]).ToString("MMM/d/yy") + " - " + ConvertEx.ToDate(row["DateTo"]).ToString("MMM/d/yy") + @"</a></font></TD>"; ;

                    // IntTimes.ToTime turns the integer time into a time value, shown in 12-hour
                    // "h:mm tt" form.
                    sHTML += @"<TD ALIGN=LEFT NOWRAP><font size=2>" + DateTimeEx.IntTimes.ToTime(row["TimeFrom"]).ToString("h:mm tt") + @"</a></font></TD>";
                    sHTML += @"<TD ALIGN=LEFT NOWRAP><font size=2>" + DateTimeEx.IntTimes.ToTime(row["TimeTo"]).ToString("h:mm tt") + @"</a></font></TD>";

                    sHTML += "</TR>";
                }

                sHTML += "</TABLE>";
            }

            return sHTML;

        }

        private string ReturnContactSearch(Caltanex.DOM.Element e)
        {
            string sHTML = @"<form id=ContactSearch action=""ContactSearch://Localhost/ContactSearch.aspx"">Contact Search: <input name=""Name"" type=""TEXT"" size=75 maxlength = 150>&nbsp;<input type=""SUBMIT"" value=""Search""></FORM>";

            if (!string.IsNullOrEmpty(ContactSearchFilter))
            {
                // A member matches when its name starts with the filter or contains ", " followed
                // by the filter, so a name stored surname-first also matches on the part after the
                // comma.
                using (DataTable dt = SQLUtils.DataTable("SELECT TOP 10 ID, Name, MemberType, Members.Email, Members.Phone1, Members.Phone1Ext, Members.Individual, CompanyDivisionID, OwnerID, BDCRepID, TerritoryID FROM Members WHERE (Name LIKE '" + Caltanex.SQL.Utils.SQLSafeString(ContactSearchFilter) + "%' OR Name LIKE '%, "  + Caltanex.SQL.Utils.SQLSafeString(ContactSearchFilter) + "%') AND (MemberType != 7 OR (MemberType = 7 AND (OwnerID = '" + User.UserID + "' OR BDCRepID = '"  + User.UserID + "'))) ORDER BY Members.Name"))
                {
                    using (DataTable p = SQLUtils.DataTable("SELECT TOP 10 MemberPersons.ID, MemberPersons.Name, Members.Name AS CompanyName, Members.MemberType, MemberPersons.Email, MemberPersons.Phone1, MemberPersons.Phone1Ext, Members.CompanyDivisionID, Members.OwnerID, Members.BDCRepID, Members.TerritoryID FROM Members INNER JOIN MemberPersons ON Members.ID = MemberPersons.MemberID WHERE MemberPersons.Name LIKE '" + Caltanex.SQL.Utils.SQLSafeString(ContactSearchFilter) + "%' AND (Members.MemberType != 7 OR (Members.MemberType = 7 AND (Members.OwnerID = '" + User.UserID + "' OR Members.BDCRepID = '"  + User.UserID + "'))) AND Members.Individual = 0 ORDER BY MemberPersons.Name"))
                    {
                        // Up to twenty rows may come back, fewer once AllowViewRecord hides some.
                        // The results heading is written whenever either query returned rows, even
                        // if every row is then hidden.
                        if (dt.Rows.Count > 0 || p.Rows.Count > 0)
                        {
                            sHTML += "<BR><TABLE BORDER = 0 cellpadding=2>" +
                                "<tr><td align=center colspan=5><strong>Top 10 Search Results</strong></td></tr>";

                            // Member rows link with a MemberID key and person rows with
                            // MemberPersonID. html_BeforeNavigate tells the two apart by looking
                            // for "MEMBERID=".
                            AddMembers(ref sHTML, dt, "MemberID", false);
                            AddMembers(ref sHTML, p, "MemberPersonID", true);

                            sHTML += "</table>";
                        }
                        else
                            sHTML += "<BR><TABLE BORDER = 0 cellpadding=2>" +
                                "<tr><td align=center colspan=5><strong>No Results Found</strong></td></tr></table>";
                    }
                }
            }

            return sHTML;


        }

        /// <summary>
        /// Applies the record-visibility security setting named by SecuritySetting to one contact
        /// row. Codes 1 to 6 each test owner, territory or division; any other code shows the
        /// record. In several cases a row is hidden only when every compared field is non-null and
        /// differs. For example, under setting 1 a row owned by another user but with no BDC rep is
        /// still shown.
        /// </summary>
        private bool AllowViewRecord(DataRow row, string SecuritySetting)
        {

            switch (Common.ReturnSecuritySetting(SecuritySetting))
            {
                case 1: // Show Only Own Records
                    if (!Validation.Null(row["OwnerID"]) && (Guid)row["OwnerID"] != User.UserID && !Validation.Null(row["BDCRepID"]) && (Guid)row["BDCRepID"] != User.UserID)
                        return false;

                    break;
                case 2: // Show Members In Own Territory Only
                    // Equals on the boxed row value means a row with a null TerritoryID is hidden,
                    // and so is every row when the user has no default territory.
                    if (!TerritoryID.Equals(row["TerritoryID"]))
                        return false;

                    break;
                case 3: // Show Members In Own Divisions Only
                    // Rows whose division is null, or not among the user's divisions, are hidden.
                    if (!DivisonIDs.Contains(row["CompanyDivisionID"]))
                        return false;

                    break;
                case 4: // Show Territory/Own Member Records
                    // Hidden only when territory, owner and rep are all present and none of them
                    // match the user, so any one match or any null field shows the row.
                    if (!Validation.Null(row["TerritoryID"]) && (Guid)row["TerritoryID"] != TerritoryID && !Validation.Null(row["OwnerID"]) && (Guid)row["OwnerID"] != User.UserID && !Validation.Null(row["BDCRepID"]) && (Guid)row["BDCRepID"] != User.UserID)
                        return false;

                    break;
                case 5: // Show Divisional Member Records
                    // Compares with the user's single CompanyDivisionID rather than the DivisonIDs
                    // list; a null division shows the row.
                    if (!Validation.Null(row["CompanyDivisionID"]) && (Guid)row["CompanyDivisionID"] != User.CompanyDivisionID)
                        return false;

                    break;
                case 6: // Show Divisional And Territory Member Records
                    // Hidden only when the division and the territory are both present and both
                    // differ from the user's.
                    if (!Validation.Null(row["CompanyDivisionID"]) && (Guid)row["CompanyDivisionID"] != User.CompanyDivisionID && !Validation.Null(row["TerritoryID"]) && (Guid)row["TerritoryID"] != TerritoryID)
                        return false;

                    break;
            }

            return true;
        }

        /// <summary>
        /// Appends one five-cell table row per visible record to ContactSearch: name link, type
        /// label, kind, phone and email. Header is the query-string key placed in the link.
        /// Visibility uses the same type-to-setting mapping as ReturnContacts, so types 7 and 9 are
        /// not filtered here. A type code outside 1 to 9 gets no type cell, leaving that row one
        /// cell short.
        /// </summary>
        private void AddMembers(ref string ContactSearch, DataTable dt, string Header, bool Personnel)
        {
            bool doShow;

            foreach (DataRow row in dt.Rows)
            {
                doShow = true;

                switch (ConvertEx.ToInt(row["MemberType"]))
                {
                    case 1:
                        doShow = AllowViewRecord(row, "SupplierFilterType");
                        break;
                    case 2:
                        doShow = AllowViewRecord(row, "ManufacturerFilterType");
                        break;
                    case 3:
                        doShow = AllowViewRecord(row, "DealerFilterType");
                        break;
                    case 4:
                        doShow = AllowViewRecord(row, "CustomerFilterType");
                        break;
                    case 5:
                        doShow = AllowViewRecord(row, "LeadFilterType");
                        break;
                    case 6:
                        doShow = AllowViewRecord(row, "GlobalContactFilterType");
                        break;
                    case 8:
                        doShow = AllowViewRecord(row, "EnquiryFilterType");
                        break;
                }


                if (doShow)
                {

                    ContactSearch += "<TR>";
                    ContactSearch += "<td align=left><font size=2><a href=\"Contact://localhost/Contact.aspx?" + Header +  "=" + HtmlText(row["ID"]) + "\">" + HtmlText(row["Name"]) + "</a></font></td>";

                    switch (ConvertEx.ToInt(row["MemberType"]))
                    {
                        case 1:
                            ContactSearch += "<td align=center><font size=2>Supplier</font></td>";
                            break;
                        case 2:
                            ContactSearch += "<td align=center><font size=2>Manufacturer</font></td>";
                            break;
                        case 3:
                            ContactSearch += "<td align=center><font size=2>Dealer</font></td>";
                            break;
                        case 4:
                            ContactSearch += "<td align=center><font size=2>Customer</font></td>";
                            break;
                        case 5:
                            ContactSearch += "<td align=center><font size=2>Lead</font></td>";
                            break;
                        case 6:
                            ContactSearch += "<td align=center><font size=2>Global Contact</font></td>";
                            break;
                        case 7:
                            ContactSearch += "<td align=center><font size=2>Personal Contact</font></td>";
                            break;
                        case 8:
                            ContactSearch += "<td align=center><font size=2>Enquiry</font></td>";
                            break;
                        case 9:
                            ContactSearch += "<td align=center><font size=2>Source</font></td>";
                            break;
                    }


                    // The Personnel check has to come first, because the person query has no
                    // Individual column and reading it from those rows would throw.
                    if (Personnel)
                        ContactSearch += "<td align=center><font size=2>Personnel: " + HtmlText(row["CompanyName"]) + "</font></td>";

                    else if (ConvertEx.ToBool(row["Individual"]))
                        ContactSearch += "<td align=center><font size=2>Individual</font></td>";
                    else
                        ContactSearch += "<td align=center><font size=2>Company</font></td>";


                    // Missing phone or email values get placeholder text so that every row keeps
                    // its five cells.
                    if (ConvertEx.ToString(row["Phone1"]) != string.Empty)
                    {
                        ContactSearch += "<td align=center><font size=2>" + HtmlText(row["Phone1"]);
                        if (ConvertEx.ToString(row["Phone1Ext"]) != string.Empty)
                            ContactSearch += "(" + HtmlText(row["Phone1Ext"]) + ")";

                        ContactSearch += "</font></td>";

                    }
                    else
                        ContactSearch += "<td align=center><font size=2>No Phone# On Record</font></td>";

                    if (ConvertEx.ToString(row["Email"]) != string.Empty)
                        ContactSearch += "<td align=center><font size=2>" + @"<a href=""mailto://" + HtmlText(row["Email"]) + "\">" + HtmlText(row["Email"]) + "</a></font></td>";
                    else
                        ContactSearch += "<td align=center><font size=2>No Email On Record</font></td>";


                }

            }


        }

        /// <summary>
        /// Lists the current user's projects that have no completion date and a status other than
        /// 3. Projects due today or earlier go under an "Overdue Projects" heading, and those with
        /// no due date or a later one go under "Outstanding Projects". The SQL CASE turns status
        /// codes 0 to 3 into names and labels any other value "Deferred".
        /// </summary>
        private string ReturnProjects(Caltanex.DOM.Element e)
        {
            bool Header = false;

            string sHTML = @"<b>No Projects Due</b>";

            string IDs = "ProjectUsers.UserID = '" + User.UserID + "' AND CompleteDate IS NULL AND Status <> 3";

            using (DataTable dt = SQLUtils.DataTable("SELECT Projects.ID, Projects.Name, Projects.Description, Projects.StartDate, Projects.EndDate AS DueDate, Projects.CompleteDate, CASE Projects.Status WHEN 0 THEN 'Not Started' WHEN 1 THEN 'In Progress' WHEN 2 THEN 'Waiting' WHEN 3 THEN 'Complete' ELSE 'Deferred' END AS Status FROM Projects INNER JOIN ProjectUsers ON Projects.ID = ProjectUsers.ProjectID WHERE " + IDs + " ORDER BY Projects.EndDate DESC, Projects.StartDate DESC, Projects.Name"))
            {

                // When the user has no open projects, "No Projects Due" is returned with no table.
                if (dt.Rows.Count == 0)
                    return sHTML;

                sHTML = "<TABLE BORDER = 0 cellspacing=2>";

                //Overdue Projects
                DataRow[] rows = dt.Select("DueDate <= '" + DateTime.Today.ToString("yyyy-MM-dd") + "'");

                if (rows.Length > 0)
                {
                    sHTML += "<tr><td align=center colspan=" + 4 + "><b>Overdue Projects</b></td></tr>";

                    ListProjects(ref sHTML, rows);

                    Header = true;

                }

                // Projects with no due date are placed in the outstanding section, never in the
                // overdue one.
                rows = dt.Select("DueDate IS NULL OR DueDate > '" + DateTime.Today.ToString("yyyy-MM-dd") + "'");

                if (rows.Length > 0)
                {
                    // A blank spacer row separates the two sections only when the overdue section
                    // was written.
                    if (Header)
                        sHTML += "<tr><td align=center colspan=" + 4 + ">&nbsp;</td></tr>";

                    sHTML += "<tr><td align=center colspan=" + 4 + "><b>Outstanding Projects</b></td></tr>";

                    ListProjects(ref sHTML, rows);

                }


            }

            return sHTML;

        }

        private void ListProjects(ref string Projects, DataRow[] rows)
        {
            foreach (DataRow row in rows)
            {
                Projects += "<TR>";
                Projects += @"<TD ALIGN=LEFT><font size=2><a href=""PROJECT://Localhost?ID=" + HtmlText(row["ID"]) + "\">" + HtmlText(row["Name"]) + @"</a></font></TD>";
                Projects += @"<TD align=center NOWRAP><font size=2>" + ConvertEx.ToDate(row["DueDate"]).ToString("MMM/d/yy") + "</font></td>";
                Projects += @"<td align=center NOWRAP><font size=2>" + ConvertEx.ToDate(row["StartDate"]).ToString("MMM/d/yy") + "</font></td>";
                Projects += @"<td align=left><font size=2>" + row["Status"] + "</font></td>";
                Projects += "</TR>";

                Projects += "<TR>";
                Projects += @"<td align=left colspan =4><font size=2>" + CaltanexText.HTML.Body(row["Description"]) + "</font></td>";
                Projects += "</TR>";

            }
        }


        /// <summary>
        /// Returns the user's full name, or only the parts listed in the Format attribute,
        /// separated by '|'. Each listed part is parsed from the full name and appended with a
        /// space, in the order given, and unrecognised part names are skipped. For example,
        /// Format="FirstName|LastName" gives the first and last names joined by one space. Without
        /// Format, the full name is returned unchanged, and the result is always HTML-encoded.
        /// </summary>
        private string ReturnUser(Caltanex.DOM.Element e)
        {
            string UserName = string.Empty;

            string Result = SQLUtils.StringValue("Users", "FullName", User.UserID);

            if (!Caltanex.Validation.Null(e.GetAttribute("Format")))
            {
                string[] Formats = ConvertEx.ToString(e.GetAttribute("Format")).Split("|".ToCharArray());

                foreach (string Format in Formats)
                {
                    if (Format.Trim() != string.Empty)
                    {
                        switch (Format.ToUpper())
                        {
                            case "FIRSTNAME":
                                StringEx.Append(ref UserName, Caltanex.Text.Parse.Name(Result, NameParts.FirstName), " ", false);
                                break;
                            case "LASTNAME":
                                StringEx.Append(ref UserName, Caltanex.Text.Parse.Name(Result, NameParts.LastName), " ", false);
                                break;
                            case "SALUTATION":
                                StringEx.Append(ref UserName, Caltanex.Text.Parse.Name(Result, NameParts.Suffix), " ", false);
                                break;
                            case "MIDDLEINITIAL":

                                StringEx.Append(ref UserName, Caltanex.Text.Parse.Name(Result, NameParts.MiddleInitial), " ", false);
                                break;
                            case "SUFFIX":

                                StringEx.Append(ref UserName, Caltanex.Text.Parse.Name(Result, NameParts.Title), " ", false);
                                break;
                        }
                    }
                }
            }
            else
                UserName = Result;

            return HtmlText(UserName);

        }

        /// <summary>
        /// Lists the user's uncompleted tasks due today or earlier, with today's tasks first by
        /// descending priority, then overdue tasks by priority and due date. Both a null
        /// CompletedOn and the fixed date in the query count as not completed.
        /// </summary>
        private string ReturnTasks(Caltanex.DOM.Element e)
        {
            int ColSpan = 4;

            string sHTML = @"<b>No Tasks Due</b>";


            // The inner join to Categories leaves out tasks with no matching category. The filter
            // on TaskUsers.UserID keeps only tasks linked to the current user, so the outer join
            // behaves like an inner one.
            using (DataTable dt = SQLUtils.DataTable("SELECT Tasks.ID, Tasks.Subject, Tasks.Status, Tasks.Priority, Tasks.PercentComplete, Tasks.DueDate, TaskUsers.Type, Tasks.CategoryID, TaskUsers.isNew, TaskUsers.Modified, TaskUsers.ModifiedByID FROM Tasks INNER JOIN Categories ON Tasks.CategoryID = Categories.ID LEFT OUTER JOIN TaskUsers ON Tasks.ID = TaskUsers.TaskID WHERE (Tasks.CompletedOn IS NULL OR Tasks.CompletedOn = '1900/01/01') AND (TaskUsers.UserID = '" + User.UserID + "') AND DueDate <= '" + DateTime.Today.ToString("yyyy-MM-dd") + "' ORDER BY Tasks.DueDate"))
            {
                // No matching tasks returns the "No Tasks Due" text without a table.
                if (dt.Rows.Count == 0)
                    return sHTML;

                sHTML = "<TABLE BORDER = 0>";

                // Matches rows whose DueDate equals today's date value. Every other row already
                // passed the SQL due-on-or-before-today test, so the next select collects them as
                // overdue.
                DataRow[] rows = dt.Select("DueDate = '" + Caltanex.SQL.Utils.ToSQLDate(DateTime.Today) + "'", "Priority DESC");

                if (rows.Length > 0)
                {
                    sHTML += "<tr><td align=center colspan=" + ColSpan + "><b>Today's Tasks Due</b></td></tr>";

                    ListTasks(ref sHTML, rows);
                }

                rows = dt.Select("DueDate <> '" + Caltanex.SQL.Utils.ToSQLDate(DateTime.Today) + "'", "Priority DESC, DueDate");

                if (rows.Length > 0)
                {

                    sHTML += "<tr><td align=center colspan=" + ColSpan + "><b>Overdue Tasks (By Priority, Due Date)</b></td></tr>";

                    ListTasks(ref sHTML, rows);
                }

                // This is always true here, because an empty table already returned above.
                if (dt.Rows.Count > 0)
                    sHTML += "</TABLE>";

            }

            return sHTML;

        }

        private void ListTasks(ref string Tasks, DataRow[] rows)
        {
            foreach (DataRow row in rows)
            {
                if (ConvertEx.ToBool(row["isNew"]))
                    Tasks += "<b><TR>";

                else
                    Tasks += "<TR>";

                Tasks += @"<TD ALIGN=LEFT><font size=2><a href=""TASK://Localhost?ID=" + HtmlText(row["ID"]) + "\">" + HtmlText(row["Subject"]) + @"</a></font></TD>";
                Tasks += @"<TD align=center NOWRAP><font size=2>" + ConvertEx.ToDate(row["DueDate"]).ToString("MMM/d/yy") + "</font></td>";
                Tasks += @"<td align=center NOWRAP><font size=2>" + ConvertEx.ToDouble(row["PercentComplete"]).ToString() + "%</font></td>";

                switch (ConvertEx.ToInt(row["Type"]))
                {
                    case 0:
                        Tasks += @"<td align=left><font size=2>Worker</font></td>";
                        break;
                    case 1:
                        Tasks += @"<td align=left><font size=2>Administrator</font></td>";
                        break;
                    case 2:
                        Tasks += @"<td align=left><font size=2>Supervisor</font></td>";
                        break;

                }

                if (ConvertEx.ToBool(row["isNew"]))
                    Tasks += "<b></TR>";
                else
                    Tasks += "</TR>";
            }

        }

        /// <summary>
        /// The designer creates the timer with the components container, so disposing the container
        /// here also disposes the timer and stops its ticks.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code

        /// <summary>
        /// Builds a two-tab layout. The Home tab holds the HTML editor filling the panel, and the
        /// Performance tab holds only a label. It wires the 30-second timer, the editor's
        /// ready-state and navigation events, and the form's Load, KeyUp and Closed events.
        /// KeyPreview lets the form receive Ctrl+R before the focused control, and the manual start
        /// position lets the saved window location apply.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmToday));
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.tabs = new Caltanex.XPTabControl();
            this.pnlHome = new Caltanex.Panel();
            this.html = new Caltanex.HTMLEditor();
            this.pnlPerformance = new Caltanex.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.tabs.SuspendLayout();
            this.pnlHome.SuspendLayout();
            this.pnlPerformance.SuspendLayout();
            this.SuspendLayout();
            // 
            // timer
            // 
            this.timer.Enabled = true;
            this.timer.Interval = 30000;
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // tabs
            // 
            this.tabs.Controls.Add(this.pnlHome);
            this.tabs.Controls.Add(this.pnlPerformance);
            this.tabs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabs.FixedTabSize = new System.Drawing.Size(48, 16);
            this.tabs.Font = new System.Drawing.Font("Tahoma", 8F);
            this.tabs.Location = new System.Drawing.Point(0, 0);
            this.tabs.Name = "tabs";
            this.tabs.SelectedTab = this.pnlHome;
            this.tabs.Size = new System.Drawing.Size(637, 450);
            this.tabs.TabIndex = 0;
            this.tabs.TabPages.AddRange(new Caltanex.Panel[] {
            this.pnlHome,
            this.pnlPerformance});
            // 
            // pnlHome
            // 
            this.pnlHome.Controls.Add(this.html);
            this.pnlHome.Location = new System.Drawing.Point(2, 20);
            this.pnlHome.Name = "pnlHome";
            this.pnlHome.Size = new System.Drawing.Size(633, 428);
            this.pnlHome.TabIndex = 0;
            this.pnlHome.Text = "Home";
            this.pnlHome.ThemeAware = true;
            // 
            // html
            // 
            this.html.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.html.Dock = System.Windows.Forms.DockStyle.Fill;
            this.html.Location = new System.Drawing.Point(0, 0);
            this.html.Name = "html";
            this.html.OpenLinksInNewWindow = true;
            this.html.Size = new System.Drawing.Size(633, 428);
            this.html.TabIndex = 1;
            this.html.ReadyStateChanged += new Caltanex.ReadyStateChangedHandler(this.html_ReadyStateChanged);
            this.html.BeforeNavigate += new Caltanex.BeforeNavigateEventHandler(this.html_BeforeNavigate);
            // 
            // pnlPerformance
            // 
            this.pnlPerformance.Controls.Add(this.label1);
            this.pnlPerformance.Location = new System.Drawing.Point(2, 20);
            this.pnlPerformance.Name = "pnlPerformance";
            this.pnlPerformance.Size = new System.Drawing.Size(633, 428);
            this.pnlPerformance.TabIndex = 1;
            this.pnlPerformance.Text = "Performance";
            this.pnlPerformance.ThemeAware = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(276, 201);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(71, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "Coming soon!";
            // 
            // frmToday
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(637, 450);
            this.Controls.Add(this.tabs);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "frmToday";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Work Center";
            this.Load += new System.EventHandler(this.frmToday_Load);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.frmToday_KeyUp);
            this.Closed += new System.EventHandler(this.frmToday_Closed);
            this.tabs.ResumeLayout(false);
            this.pnlHome.ResumeLayout(false);
            this.pnlPerformance.ResumeLayout(false);
            this.ResumeLayout(false);

        }


		#endregion

        /// <summary>
        /// Restores the window location saved for this user. frmToday_Closed stores it when the
        /// form closes.
        /// </summary>
        private void frmToday_Load(object sender, System.EventArgs e)
        {
            WindowLayout.SetWindowLocation(this, ConfigLocation.User);
        }

        private void frmToday_Closed(object sender, System.EventArgs e)
        {
            WindowLayout.SaveWindowLocation(this, ConfigLocation.User);
        }

        /// <summary>
        /// Intercepts every link the generated page follows and dispatches on the upper-cased
        /// target's scheme. Each recognised scheme cancels the editor's navigation and opens a form
        /// as a child of the same MDI parent. Targets matching no prefix are not cancelled and
        /// navigate normally.
        /// </summary>
        private void html_BeforeNavigate(object s, BeforeNavigateEventArgs e)
        {
            string Target = ConvertEx.ToString(e.Target).ToUpper();

            if (Target.StartsWith("MAILTO://"))
            {
                Evolution.frmEmailNew EmailNew = new Evolution.frmEmailNew(ConvertEx.ToString(e.Target).Substring(9));

                EmailNew.MdiParent = MdiParent;
                EmailNew.Show();

                e.Cancel = true;

                return;


            }

            // A GET submission of the search form adds "?Name=..." to the target. The value is
            // stored, and DisplayToday reloads the template so ReturnContactSearch runs with the
            // new filter.
            if (Target.StartsWith("CONTACTSEARCH://"))
            {
                e.Cancel = true;

                ContactSearchFilter = CaltanexText.HTML.URLAttribute(e.Target, "Name");

                DisplayToday();
                return;
            }

            if (Target.StartsWith("CONTACT://"))
            {
                e.Cancel = true;

                // Links built from member rows carry MemberID; any other contact link is treated
                // as a person link. new Guid throws a FormatException if the attribute is not a
                // valid Guid.
                if (Target.ToUpper().IndexOf("MEMBERID=") > -1)
                {
                    Guid ID = new Guid(CaltanexText.HTML.URLAttribute(e.Target, "MemberID"));

                    frmMembers Contact = new frmMembers(ID);
                    Contact.MdiParent = MdiParent;

                    Contact.Show();
                }
                else
                {
                    Guid MemberPersonID = new Guid(CaltanexText.HTML.URLAttribute(e.Target, "MemberPersonID"));

                    frmAddMemberStaff Personnel = new frmAddMemberStaff(MemberPersonID);
                    Personnel.MdiParent = MdiParent;

                    Personnel.Show();

                }

                return;
            }

            if (Target.StartsWith("TASK://"))
            {
                e.Cancel = true;

                Guid ID = new Guid(CaltanexText.HTML.URLAttribute(e.Target, "ID"));

                frmAddTask Task = new frmAddTask(ID);
                Task.MdiParent = MdiParent;

                Task.Show();

                return;
            }

            if (Target.StartsWith("PROJECT://"))
            {
                e.Cancel = true;

                Guid ID = new Guid(CaltanexText.HTML.URLAttribute(e.Target, "ID"));

                // Opens the project list filtered to this single project ID.
                frmProjects Projects = new frmProjects("Projects.ID = '" + ID + "'");
                Projects.MdiParent = MdiParent;

                Projects.Show();

                return;
            }

            if (Target.StartsWith("APPOINTMENT://"))
            {
                e.Cancel = true;

                Guid ID = new Guid(CaltanexText.HTML.URLAttribute(e.Target, "ID"));

                frmAddAppointment Appointment = new frmAddAppointment(ID);

                Appointment.MdiParent = MdiParent;
                Appointment.Show();

                return;
            }

            // Handles the links CreateLink builds for the NEW* tags, opening a blank member form
            // of the chosen type. Status and Category names from the link are resolved to IDs
            // first.
            if (Target.StartsWith("NEWSUPPLIER") || Target.StartsWith("NEWMANUFACTURER") || Target.StartsWith("NEWDEALER") || Target.StartsWith("NEWCUSTOMER") || Target.StartsWith("NEWLEAD") || Target.StartsWith("NEWGLOBALCONTACT") || Target.StartsWith("NEWPERSONALCONTACT") || Target.StartsWith("NEWENQUIRY"))
            {
                e.Cancel = true;

                byte Type = 0;
                byte CategoryType = 0;

                // Type is the member type code. CategoryType selects which category list the
                // Category name is looked up in; it equals Type for every kind except enquiries.
                if (Target.StartsWith("NEWSUPPLIER"))
                {
                    Type = 1;
                    CategoryType = 1;
                }
                else if (Target.StartsWith("NEWMANUFACTURER"))
                {
                    Type = 2;
                    CategoryType = 2;
                }
                else if (Target.StartsWith("NEWDEALER"))
                {
                    Type = 3;
                    CategoryType = 3;
                }
                else if (Target.StartsWith("NEWCUSTOMER"))
                {
                    Type = 4;
                    CategoryType = 4;
                }
                else if (Target.StartsWith("NEWLEAD"))
                {
                    Type = 5;
                    CategoryType = 5;
                }
                else if (Target.StartsWith("NEWGLOBALCONTACT"))
                {
                    Type = 6;
                    CategoryType = 6;
                }
                else if (Target.StartsWith("NEWPERSONALCONTACT"))
                {
                    Type = 7;
                    CategoryType = 7;
                }
                else if (Target.StartsWith("NEWENQUIRY"))
                {
                    Type = 8;
                    CategoryType = 32;

                }

                object Value;
                Guid CategoryID = Guid.Empty;
                // The Category name is looked up within that category type. An absent or unknown
                // name leaves CategoryID as Guid.Empty.
                string Category = CaltanexText.HTML.URLAttribute(e.Target, "Category");

                if (Category != string.Empty)
                {
                    Value = SQLUtils.Value("SELECT ID FROM Categories WHERE Name = '" + Caltanex.SQL.Utils.SQLSafeString(Category) + "' AND CategoryType = " + CategoryType);

                    if (!Validation.Null(Value))
                        CategoryID = (Guid)Value;

                }


                Guid StatusID = Guid.Empty;

                // The status name is resolved within the same member type; when it is not found,
                // StatusID stays Guid.Empty.
                string ContactStatus = CaltanexText.HTML.URLAttribute(e.Target, "Status");

                if (ContactStatus != string.Empty)
                {
                    Value = SQLUtils.Value("SELECT ID FROM ContactStatuses WHERE Name = '" + Caltanex.SQL.Utils.SQLSafeString(ContactStatus) + "' AND MemberType = " + Type);

                    if (!Validation.Null(Value))
                        StatusID = (Guid)Value;

                }
                
                // The new member form receives the type together with the resolved category and
                // status, either of which may be Guid.Empty.
                frmMembers Members = new frmMembers(Type, "New", CategoryID, StatusID);

                Members.MdiParent = MdiParent;
                Members.Show();
            }
        }

        /// <summary>
        /// Captures the scroll position before rebuilding, and html_ReadyStateChanged restores it
        /// once the new document has been expanded.
        /// </summary>
        private void timer_Tick(object sender, System.EventArgs e)
        {
            CurrentPosition = html.Document.Body.ScrollPosition;
            DisplayToday();
        }

        private void frmToday_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Ctrl+R rebuilds the page immediately. KeyPreview lets the form see the key even
            // while the editor has focus.
            if (e.KeyCode == Keys.R && e.Control)
            {
                e.Handled = true;

                DisplayToday();
            }

        }

        /// <summary>
        /// Expands the template's custom tags once the editor reports a complete document with a
        /// non-empty body. Each body element is checked by upper-cased tag name, so tag case in the
        /// template does not matter. A recognised element's HTML is replaced with the matching
        /// builder's output. Unknown tags are left unchanged.
        /// </summary>
        private void html_ReadyStateChanged(object sender, ReadyStateEventArgs e)
        {
            if (e.ReadyState == ReadyStates.Complete && html.Body != string.Empty)
            {

                // The editor can report Complete more than once for the same document, and this
                // flag keeps the builders and their queries from running again.
                if (Loaded)
                    return;

                Loaded = true;

                Caltanex.DOM.ElementCollection all = html.Document.Body.All;

                for (int index = 0; index < all.Count; index++)
                {
                    Caltanex.DOM.Element element = all[index];

                    string TagName = element.TagName.ToUpper();


                    switch (TagName)
                    {
                        case "CONTACTSEARCH":
                                element.TagHTML = ReturnContactSearch(element);
                                break;
                            
                        case "TASKS":
                                element.TagHTML = ReturnTasks(element);
                                break;
                            
                        case "APPOINTMENTS":
                                element.TagHTML = ReturnAppointments(element);
                                break;
                            
                        case "PROJECTS":
                                element.TagHTML = ReturnProjects(element);
                                break;
                            
                        case "NEWSUPPLIER":
                        case "NEWLEAD":
                        case "NEWCUSTOMER":
                        case "NEWDEALER":
                        case "NEWMANUFACTURER":
                        case "NEWENQUIRY":
                        case "NEWGLOBALCONTACT":
                        case "NEWPERSONALCONTACT":
                                // The tag name itself becomes the link scheme. The element's
                                // Status and Category attributes become the query string, and its
                                // Text attribute becomes the link text.
                                element.TagHTML = CreateLink(element, element.TagName, element.TagName, new string[] {"Status", "Category"}, "Text");
                                break;
                            
                        case "CONTACTS":
                                element.TagHTML = ReturnContacts(element);
                                break;
                            
                        case "USER":
                                element.TagHTML = ReturnUser(element);
                                break;
                            
                        case "COMPANYNAME":
                                element.TagHTML = HtmlText(SQLUtils.StringValue("Companies", "Name", User.CompanyID));
                                break;
                            
                        case "DIVISIONNAME":
                                element.TagHTML = HtmlText(SQLUtils.StringValue("CompanyDivisions", "Name", User.CompanyDivisionID));
                                break;
                            
                        case "DATE":
                                // Today's date as a full weekday, month name, day and four-digit
                                // year, formatted by the current culture.
                                element.TagHTML = System.DateTime.Today.ToString("dddd MMMM d, yyyy");
                                break;
                            
                    }
                }

                // Any exception from restoring the scroll position is discarded, so a failed
                // restore leaves the page at its default position rather than interrupting the
                // refresh.
                try
                {
                    html.Document.Body.ScrollPosition = CurrentPosition;
                }
                catch
                {
                }
            }
        }
	}
}
