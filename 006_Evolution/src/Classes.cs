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
        Source = 9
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
        Instance = 3
    }

    /// <summary>
    /// Names the clauses of a SQL statement, so one part of a query can be picked out.
    /// </summary>
    public enum SQLParts { QUERY = 1, WHERE = 2, ORDERBY = 3, FROM = 4, GROUPBY = 5 }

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
        Cancelled
    }

    public enum DocumentLocations
    {
        Templates = 1,
        Documents = 2,
        ScannedDocuments = 3,
        LinkedDocument = 4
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
