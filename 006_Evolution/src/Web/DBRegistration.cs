/*
 * Two plain value types for registration: RegistrationInfo gathers a person's name, contact, login
 * and company address fields, and RegistrationResult returns an error text, a status and three
 * IDs.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Evolution.Web
{
    /// <summary>
    /// As a struct it is copied on assignment and when passed by value, so changes made to a copy
    /// don't reach the caller's instance.
    /// </summary>
    public struct RegistrationInfo
    {
        public String FirstName;
        public String LastName;
        public String Title;
        public String MiddleInitial;
        public String FullName;
        public String Email;

        public Boolean Individual;

        public String CompanyName;
        public String JobTitle;
        public String Street1;
        public String Street2;
        public String City;
        public String Province;
        public String Postal;
        public String Country;

        public String Telephone;
        public String TelephoneExtension;
        public String Website;

        public String Username;
        public String Password;

        // Company Details
        public String CompanyStreet1;
        public String CompanyStreet2;
        public String CompanyCity;
        public String CompanyPostal;
        public String CompanyProv;
        public String CompanyCountry;
    }

    /// <summary>
    /// An unset result has null Error and Status and Guid.Empty for each ID.
    /// </summary>
    public struct RegistrationResult
    {
        public String Error;
        public String Status;
        public Guid UserID;
        public Guid CompanyID;
        public Guid UserTypeID;
    }
}
