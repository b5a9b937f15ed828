using System;
using System.Windows.Forms;

namespace Evolution
{
    public enum ContactTypes
    {
        Supplier = 1,
        Manufacturer = 2,
        Dealer = 3,
        Customer = 4,
        Lead = 5,
        GlobalContact = 6,
        PersonalContact = 7,
        Enquiry = 8,
        Source = 9,
        // Personal contacts share the categories of contacts.
        MyContacts = GlobalContact,
        Enquiries = Enquiry,
        SourceList = Source,
        SourceLists = Source
    }

    public enum CardTypes
    {
        Visa = 1,
        MasterCard = 2,
        Amex = 3,
        Discover = 4
    }

    public enum ConfigLocation
    {
        Application = 0,
        User = 1,
        Database = 2,
        Instance = 3,
        // On the desktop: Local and Machine are this computer's settings, as Application; Registry is the user's, as
        // User; System is the office's, kept in the database.
        Local = Application,
        Machine = Application,
        Registry = User,
        System = Database
    }

    /// <summary>
    /// Names the clauses of a SQL statement, so one part of a query can be picked out.
    /// </summary>
    public enum SQLParts
    {
        QUERY = 1, WHERE = 2, ORDERBY = 3, FROM = 4, GROUPBY = 5,
        Select = QUERY, SELECT = QUERY, SelectAndParams = QUERY, SelectFrom = QUERY, Fields = QUERY, FIELDS = QUERY,
        Columns = QUERY, prtSELECT = QUERY, Where = WHERE, OrderBy = ORDERBY, Order = ORDERBY, prtORDERBY = ORDERBY,
        GroupBy = GROUPBY
    }

    /// <summary>
    /// Selects which part ReturnReminder formats: date as yyyy-MM-dd, time as h:mm tt.
    /// </summary>
    public enum ReminderParts
    {
        Date = 1,
        Time = 2
    }

    public enum AppointmentStatuses
    {
        /// <summary>
        /// No explicit values, so these number from 0 in declaration order. Reordering them changes
        /// stored numbers.
        /// </summary>
        Planned,
        Booked,
        Confirmed,
        Attended,
        NoShow,
        Cancelled,
        // The names the appointment views draw the statuses by.
        Busy = Booked,
        InConsultation = Confirmed,
        Arrived = Attended,
        Canceled = Cancelled,
        Alarmed = Attended,
        Snoozed = NoShow,
        Expired = 6
    }

    public enum DocumentLocations
    {
        Templates = 1,
        Documents = 2,
        ScannedDocuments = 3,
        LinkedDocument = 4,
        // A document kept in the Documents table, as Documents.
        Database = Documents,
        Document = Documents,
        MappedFile = Documents,
        Memory = Documents
    }

    public enum FieldVersion
    {
        Original = 0,
        Current = 1
    }

    /// <summary>
    /// Raised when a card read finishes, carrying the parsed holder details.
    /// </summary>
    public delegate void CardReadComplete(object sender, String Name, String Address,
        DateTime DOB, String Sex, String DriversLicence);

    public delegate void UpdateCompletedSuccessFully(object sender);

    public delegate void SyncedSuccessFully();

    public delegate void UpdateProgress(object sender, ProgressEventArgs e);
}
