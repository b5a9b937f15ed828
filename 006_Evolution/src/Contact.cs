/*
 * Wraps one row of the Members table as a designer-aware component and holds static queries for
 * invoice, payment and balance totals. DefineFields maps each property key to its Members column,
 * and LoadValues reads a row by ID and copies every mapped column into Values through UpdateValue.
 * The property getters and setters read and write those same Values entries by key. Most setters
 * check phone, email, web, name or length rules before calling UpdateValue and throw
 * ArgumentException on bad input. Update writes the values back to Members, and the static helpers
 * build SQL text from their arguments, some of them recursing over PaymentDetails rows.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using Caltanex;
namespace Evolution
{
	/// <summary>
	/// Summary description for Contact.
	/// </summary>
	/// 
	[ProvideProperty("DataField",typeof(Control)),
	ProvideProperty("ControlProperty", typeof(Control))]
	[ToolboxBitmap(typeof(Contact), "Contact.bmp")]
	public class Contact : RootObject
	{
		/// <summary>
		/// Fills nvFields with property key to Members column pairs; LoadValues walks this map, so
		/// a key added here is read from the column named as its second argument, and that column
		/// must exist in the Members row or the lookup fails.
		/// </summary>
		protected override void DefineFields()
		{
			nvFields.Add("ID", "ID");
			nvFields.Add("Name", "Name");
			nvFields.Add("Address", "Address");
			nvFields.Add("SecondaryAddress", "SecondaryAddress");
			// The key and the column differ here, so code using the AccountNumber key reads and
			// writes the IdentifierNo column.
			nvFields.Add("AccountNumber", "IdentifierNo");
			nvFields.Add("ContactType", "MemberType");
			nvFields.Add("Individual", "Individual");
			nvFields.Add("OpenDate", "OpenDate");
			nvFields.Add("EntryDate", "DateOfEntry");
			nvFields.Add("Phone1", "Phone1");
			nvFields.Add("Phone1Ext", "Phone1Ext");
			nvFields.Add("Phone2", "Phone2");
			nvFields.Add("Phone2Ext", "Phone2Ext");
			nvFields.Add("Fax1", "Fax1");
			nvFields.Add("Fax2", "Fax2");
			nvFields.Add("Mobile", "Cell");
			nvFields.Add("Pager", "Pager");
			nvFields.Add("PagerExt", "PagerExt");
			nvFields.Add("TollFree", "TollFree");
			nvFields.Add("SecondaryPhone1", "SecondaryPhone1");
			nvFields.Add("SecondaryPhone1Ext", "SecondaryPhone1Ext");
			nvFields.Add("SecondaryPhone2", "SecondaryPhone2");
			nvFields.Add("SecondaryPhone2Ext", "SecondaryPhone2Ext");
			nvFields.Add("SecondaryFax1", "SecondaryFax1");
			nvFields.Add("SecondaryFax2", "SecondaryFax2");
			nvFields.Add("SecondaryMobile", "SecondaryCell");
			nvFields.Add("SecondaryPager", "SecondaryPager");
			nvFields.Add("SecondaryPagerExt", "SecondaryPagerExt");
			nvFields.Add("SecondaryTollFree", "SecondaryTollFree");
			nvFields.Add("Alias", "Alias");
			nvFields.Add("DBA", "CorrespondsAs");
			nvFields.Add("UseSecondaryAddressInfo", "UseSecondary");
			nvFields.Add("SourceDetails", "SourceDetails");
			nvFields.Add("LeadDetails", "LeadDetails");
			nvFields.Add("Processed", "Processed");
			nvFields.Add("ProcessedOn", "ProcessDate");
			nvFields.Add("AcceptsLeads", "AcceptLeads");
			nvFields.Add("YearFounded", "YearFounded");
			nvFields.Add("Owners", "Owners");
			nvFields.Add("SiblingCompanies", "Siblings");
			nvFields.Add("Goals", "Goals");
			nvFields.Add("InactivationDate", "InactivationDate");
		}
		/// <summary> 
		/// Required designer variable.
		/// </summary>

		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Designer path: registers with the container first, then builds components, then fills
		/// the field map so later loads can use it.
		/// </summary>
		public Contact(System.ComponentModel.IContainer container) 
		{
			///
			/// Required for Windows.Forms Class Composition Designer support
			///
			container.Add(this);
			// InitializeComponent must run before DefineFields only for the designer's container;
			// the field map does not depend on it.
			InitializeComponent();
			DefineFields();		
		}

		public Contact()
		{
			///
			/// Required for Windows.Forms Class Composition Designer support
			///
			InitializeComponent();

			DefineFields();		
		}
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}
		#endregion
	
		/// <summary>
		/// Loads an existing contact, so isNew is false; DefineFields has to run before LoadValues
		/// because LoadValues iterates nvFields.
		/// </summary>
		public Contact(System.Guid ID)
		{
			isNew = false;
			DefineFields();
			LoadValues(ID);
		}

		/// <summary>
		/// Creates a new company contact with a fresh Guid, Individual false and the given name;
		/// OpenDate is today's date at midnight while EntryDate keeps the current time.
		/// </summary>
		public Contact(string CompanyName, ContactTypes ContactType)
		{
			isNew = true;
			Values.Add("ID", System.Guid.NewGuid());
			Values.Add("ContactType", ContactType);
			Values.Add("Individual", false);
			Values.Add("Name", CompanyName);
			Values.Add("OpenDate", System.DateTime.Today);
			Values.Add("EntryDate", System.DateTime.Now);
		}

		/// <summary>
		/// Same as the company constructor above, with Address stored as well.
		/// </summary>
		public Contact(string CompanyName, string Address, ContactTypes ContactType)
		{
			isNew = true;
			Values.Add("ID", System.Guid.NewGuid());
			Values.Add("ContactType", ContactType);
			Values.Add("Individual", false);
			Values.Add("Name", CompanyName);
			Values.Add("OpenDate", System.DateTime.Today);
			Values.Add("EntryDate", System.DateTime.Now);
			Values.Add("Address", Address);
		}

		/// <summary>
		/// New individual contact; the name parts are joined with comma and space, so First John,
		/// Last Smith, initial Q and salutation Mr give "Smith, John, Q, Mr", and an empty part
		/// still leaves its separator.
		/// </summary>
		public Contact(string FirstName, string LastName, string MiddleInitial, string Salutation, ContactTypes ContactType)
		{
			isNew = true;
			Values.Add("ID", System.Guid.NewGuid());
			Values.Add("ContactType", ContactType);
			Values.Add("Individual", true);
			// The name is added directly to Values, so the Validation.Name check in the Name
			// setter is not applied here.
			Values.Add("Name", LastName + ", " + FirstName + ", " + MiddleInitial + ", " + Salutation);
			Values.Add("OpenDate", System.DateTime.Today);
			Values.Add("EntryDate", System.DateTime.Now);
		}

		public Contact(string FirstName, string LastName, string MiddleInitial, string Salutation, ContactTypes ContactType, string Address)
		{
			isNew = true;
			Values.Add("ID", System.Guid.NewGuid());
			Values.Add("ContactType", ContactType);
			Values.Add("Individual", true);
			Values.Add("Name", LastName + ", " + FirstName + ", " + MiddleInitial + ", " + Salutation);
			Values.Add("Address", Address);
			Values.Add("OpenDate", System.DateTime.Today);
			Values.Add("EntryDate", System.DateTime.Now);
		}

		/// <summary>
		/// Like the individual constructor, with Suffix appended as a fifth comma-separated part.
		/// </summary>
		public Contact(string FirstName, string LastName, string MiddleInitial, string Salutation, string Suffix, ContactTypes ContactType)
		{
			isNew = true;
			Values.Add("ID", System.Guid.NewGuid());
			Values.Add("ContactType", ContactType);
			Values.Add("Individual", true);
			Values.Add("Name", LastName + ", " + FirstName + ", " + MiddleInitial + ", " + Salutation + ", " + Suffix);
			Values.Add("OpenDate", System.DateTime.Today);
			Values.Add("EntryDate", System.DateTime.Now);
		}

		public Contact(string FirstName, string LastName, string MiddleInitial, string Salutation, string Suffix, ContactTypes ContactType, string Address)
		{
			isNew = true;
			Values.Add("ID", System.Guid.NewGuid());
			Values.Add("ContactType", ContactType);
			Values.Add("Individual", true);
			Values.Add("Name", LastName + ", " + FirstName + ", " + MiddleInitial + ", " + Salutation + ", " + Suffix);
			Values.Add("Address", Address);
			Values.Add("OpenDate", System.DateTime.Today);
			Values.Add("EntryDate", System.DateTime.Now);
		}
		
		/// <summary>
		/// Puts the ID into Values, then loads the matching Members row; Guid.Empty stops after the
		/// ID so nothing else is read.
		/// </summary>
		protected override void LoadValues(Guid ID)
		{
			Values.Add("ID", ID);
			if (ID == Guid.Empty)
				return;
			// The Guid is placed inside quotes in the SQL text by its string form.
			DataTable dt = SQLUtils.DataTable("SELECT * FROM Members WHERE ID = '"+ID+"'");
			// A missing row throws ArgumentOutOfRangeException carrying the ID, so callers of the
			// Guid constructor must expect it.
			if (dt.Rows.Count == 0)
				throw new ArgumentOutOfRangeException("ID", ID, "There is no contact with the ID passed.");
			DataRow dr = dt.Rows[0];
			// Each mapped key gets the value of its column; database nulls pass to UpdateValue as
			// DBNull.Value, and the getters convert them through ConvertEx.
			foreach (string s in nvFields.Keys)
			{
				UpdateValue(s, dr[nvFields[s]]);
			}
			// The table is disposed on either branch before returning.
			if (ConvertEx.ToBool(dr["Individual"]))
			{
				dt.Dispose();
				return;
			}
			dt.Dispose();
		}


		[Bindable(true)]
		public string Name
		{
			get
			{
				return ConvertEx.ToString(Values["Name"].Value);
			}
			set
			{
				// Only individuals are checked by Validation.Name; a company name is stored as
				// given.
				if (ConvertEx.ToBool(Values["Individual"].Value) && !Validation.Name(value))
					throw new ArgumentException("The Name you Passed is not valid.", "Name");
				UpdateValue("Name", value);
			}
		}
		[Bindable(true)]
		public string Address
		{
			get
			{
				return ConvertEx.ToString(Values["Address"].Value);
			}
			set
			{
				UpdateValue("Address", value);
			}
		}
		[Bindable(true)]
		public string SecondaryAddress
		{
			get
			{
				return ConvertEx.ToString(Values["SecondaryAddress"].Value);
			}
			set
			{
				UpdateValue("SecondaryAddress", value);
			}
		}

		

		public bool Individual
		{
			get
			{
				return ConvertEx.ToBool(Values["Individual"].Value);
			}
			set
			{
				UpdateValue("Individual", value);
			}
		}
		public string AccountNumber
		{
			get
			{
				return ConvertEx.ToString(Values["AccountNumber"].Value);
			}
			set
			{
				// ConvertEx.ToString turns the value into a string before measuring, so a
				// 50-character number is accepted and 51 throws.
				if (ConvertEx.ToString(value).Length > 50)
					throw new ArgumentException("The AccountNumber may not be longer than 50 characters.", "AccountNumber");
				UpdateValue("AccountNumber", value);
			}
		}
		/// <summary>
		/// EmailAddress has no entry in DefineFields, so LoadValues does not fill it from Members.
		/// </summary>
		public string EmailAddress
		{
			get
			{
				return ConvertEx.ToString(Values["EmailAddress"].Value);
			}
			set
			{
				// Validation.Email decides the rule; the message describes the expected *@*.*
				// form.
				if (!Validation.Email(value))
					throw new ArgumentException("The Email Address passed is not valid. It must be in *@*.* notation.", "EmailAddress");
				UpdateValue("EmailAddress", value);
			}
		}
		/// <summary>
		/// Like EmailAddress, WebAddress has no DefineFields entry and is not loaded by LoadValues.
		/// </summary>
		public string WebAddress
		{
			get
			{
				return ConvertEx.ToString(Values["WebAddress"].Value);
			}
			set
			{
				if (!Validation.WebAddress(value))
					throw new ArgumentException("The Web Address passes is not valid. It must be in *.* or *.*.* notation.", "WebAddress");
				UpdateValue("WebAddress", value);
			}
		}
		public string Phone1
		{
			get
			{
				return ConvertEx.ToString(Values["Phone1"].Value);
			}
			set
			{
				// Every phone, fax, pager and toll-free setter in this class uses this same
				// Validation.PhoneNumber check and throws ArgumentException naming its own
				// property.
				if (!Validation.PhoneNumber(value))
					throw new ArgumentException("The Phone # passed is not valid.","Phone1");
				UpdateValue("Phone1", value);
			}
		}
		public string Phone1Ext
		{
			get
			{
				return ConvertEx.ToString(Values["Phone1Ext"].Value);
			}
			set
			{
				// Null is accepted and stored; any other string over six characters throws, so
				// "123456" passes and "1234567" fails.
				if (value != null)
					if (value.Length > 6)
						throw new ArgumentException("The Extension is to long.", "Phone1Ext");
				UpdateValue("Phone1Ext", value);
			}
		}
		public string Phone2
		{
			get
			{
				return ConvertEx.ToString(Values["Phone2"].Value);
			}
			set
			{
				if (!Validation.PhoneNumber(value))
					throw new ArgumentException("The Phone # passed is not valid.","Phone2");
				UpdateValue("Phone2", value);
			}
		}
		public string Phone2Ext
		{
			get
			{
				return ConvertEx.ToString(Values["Phone2Ext"].Value);
			}
			set
			{
				if ( value != null )
					if (value.Length > 6)
						throw new ArgumentException("The Extension is to long.", "Phone2Ext");
				UpdateValue("Phone2Ext", value);
			}
		}
		/// <summary>
		/// Stored under the Mobile key, which DefineFields maps to the Cell column.
		/// </summary>
		public string Mobile
		{
			get
			{
				return ConvertEx.ToString(Values["Mobile"].Value);
			}
			set
			{
				if (!Validation.PhoneNumber(value))
					throw new ArgumentException("The Phone # passed is not valid.","Mobile");
				UpdateValue("Mobile", value);
			}
		}
		public string Fax1
		{
			get
			{
				return ConvertEx.ToString(Values["Fax1"].Value);
			}
			set
			{
				if (!Validation.PhoneNumber(value))
					throw new ArgumentException("The Fax # passed is not valid.","Fax1");
				UpdateValue("Fax1", value);
			}
		}
		public string Fax2
		{
			get
			{
				return ConvertEx.ToString(Values["Fax2"].Value);
			}
			set
			{
				if (!Validation.PhoneNumber(value))
					throw new ArgumentException("The Fax # passed is not valid.","Fax2");
				UpdateValue("Fax2", value);
			}
		}
		public string Pager
		{
			get
			{
				return ConvertEx.ToString(Values["Pager"].Value);
			}
			set
			{
				if (!Validation.PhoneNumber(value))
					throw new ArgumentException("The Pager # passed is not valid.","Pager");
				UpdateValue("Pager", value);
			}
		}
		public string PagerExt
		{
			get
			{
				return ConvertEx.ToString(Values["PagerExt"].Value);
			}
			set
			{
				if ( value != null )
					if (value.Length > 6)
						throw new ArgumentException("The Extension is to long.", "PagerExt");
				UpdateValue("PagerExt", value);
			}
		}
		public string TollFree
		{
			get
			{
				return ConvertEx.ToString(Values["TollFree"].Value);
			}
			set
			{
				if (!Validation.PhoneNumber(value))
					throw new ArgumentException("The Phone # passed is not valid.","TollFree");
				UpdateValue("TollFree", value);
			}
		}
		public string SecondaryPhone1
		{
			get
			{
				return ConvertEx.ToString(Values["SecondaryPhone1"].Value);
			}
			set
			{
				if (!Validation.PhoneNumber(value))
					throw new ArgumentException("The Phone # passed is not valid.","SecondaryPhone1");
				UpdateValue("SecondaryPhone1", value);
			}
		}
		public string SecondaryPhone1Ext
		{
			get
			{
				return ConvertEx.ToString(Values["SecondaryPhone1Ext"].Value);
			}
			set
			{
				if ( value != null )
					if (value.Length > 6)
						throw new ArgumentException("The Extension is to long.", "SecondaryPhone1Ext");
				UpdateValue("SecondaryPhone1Ext", value);
			}
		}
		public string SecondaryPhone2
		{
			get
			{
				return ConvertEx.ToString(Values["SecondaryPhone2"].Value);
			}
			set
			{
				if (!Validation.PhoneNumber(value))
					throw new ArgumentException("The Phone # passed is not valid.","SecondaryPhone2");
				UpdateValue("SecondaryPhone2", value);
			}
		}
		public string SecondaryPhone2Ext
		{
			get
			{
				return ConvertEx.ToString(Values["SecondaryPhone2Ext"].Value);
			}
			set
			{
				if ( value != null )
					if (value.Length > 6)
						throw new ArgumentException("The Extension is to long.", "SecondaryPhone2Ext");
				UpdateValue("SecondaryPhone2Ext", value);
			}
		}
		public string SecondaryMobile
		{
			get
			{
				return ConvertEx.ToString(Values["SecondaryMobile"].Value);
			}
			set
			{
				if (!Validation.PhoneNumber(value))
					throw new ArgumentException("The Phone # passed is not valid.","SecondaryMobile");
				UpdateValue("SecondaryMobile", value);
			}
		}
		public string SecondaryFax1
		{
			get
			{
				return ConvertEx.ToString(Values["SecondaryFax1"].Value);
			}
			set
			{
				if (!Validation.PhoneNumber(value))
					throw new ArgumentException("The Fax # passed is not valid.","SecondaryFax1");
				UpdateValue("SecondaryFax1", value);
			}
		}
		public string SecondaryFax2
		{
			get
			{
				return ConvertEx.ToString(Values["SecondaryFax2"].Value);
			}
			set
			{
				if (!Validation.PhoneNumber(value))
					throw new ArgumentException("The Fax # passed is not valid.","SecondaryFax2");
				UpdateValue("SecondaryFax2", value);
			}
		}
		public string SecondaryPager
		{
			get
			{
				return ConvertEx.ToString(Values["SecondaryPager"].Value);
			}
			set
			{
				if (!Validation.PhoneNumber(value))
					throw new ArgumentException("The Pager # passed is not valid.","SecondaryPager");
				UpdateValue("SecondaryPager", value);
			}
		}
		public string SecondaryPagerExt
		{
			get
			{
				return ConvertEx.ToString(Values["SecondaryPagerExt"].Value);
			}
			set
			{
				if ( value != null )
					if (value.Length > 6)
						throw new ArgumentException("The Extension is to long.", "SecondaryPagerExt");
				UpdateValue("SecondaryPagerExt", value);
			}
		}
		public string SecondaryTollFree
		{
			get
			{
				return ConvertEx.ToString(Values["SecondaryTollFree"].Value);
			}
			set
			{
				if (!Validation.PhoneNumber(value))
					throw new ArgumentException("The Phone # passed is not valid.","SecondaryTollFree");
				UpdateValue("SecondaryTollFree", value);
			}
		}

		public System.DateTime OpenDate
		{
			get
			{
				return ConvertEx.ToDate(Values["OpenDate"].Value);
			}
			set
			{
				UpdateValue("OpenDate", value);
			}
		}
		/// <summary>
		/// Returns the raw stored value without conversion, so callers may get null, DBNull.Value
		/// or a DateTime; CloseDate also has no DefineFields entry.
		/// </summary>
		public object CloseDate
		{
			get
			{
				return Values["CloseDate"].Value;
			}
			set
			{
				// Accepts null, DBNull.Value or a boxed DateTime, so a date can be cleared; any
				// other type, a date string included, throws.
				if (value != null)
					if (value != DBNull.Value)
						if (!(value is DateTime))
							throw new ArgumentException("You must pass a valid date.", "CloseDate");
				UpdateValue("CloseDate", value);
			}
		}
		
		/// <summary>
		/// Read-only; the value is set by the new-contact constructors or loaded from the
		/// DateOfEntry column.
		/// </summary>
		public System.DateTime EntryDate
		{
			get
			{
				return ConvertEx.ToDate(Values["EntryDate"].Value);
			}
		}
		
		public string SourceDetails
		{
			get
			{
				return ConvertEx.ToString(Values["SourceDetails"].Value);
			}
			set
			{
				UpdateValue("SourceDetails", value);
			}
		}
		public string LeadDetails
		{
			get
			{
				return ConvertEx.ToString(Values["LeadDetails"].Value);
			}
			set
			{
				UpdateValue("LeadDetails", value);
			}
		}
		
		public bool Processed
		{
			get
			{
				return ConvertEx.ToBool(Values["Processed"].Value);
			}
			set
			{
				UpdateValue("Processed", value);
			}
		}
		/// <summary>
		/// The getter converts through ConvertEx.ToDate and returns a boxed date, unlike CloseDate,
		/// while the setter takes the same null, DBNull or DateTime values as CloseDate.
		/// </summary>
		public object ProcessedOn
		{
			get
			{
				return ConvertEx.ToDate(Values["ProcessedOn"].Value);
			}
			set
			{
				if (value != null)
					if (value != DBNull.Value)
						if (!(value is DateTime))
							throw new ArgumentException("You must pass a valid date.", "ProcessedOn");
				UpdateValue("ProcessedOn", value);
			}
		}

		public bool UseSecondaryAddressInfo
		{
			get
			{
				return ConvertEx.ToBool(Values["UseSecondaryAddressInfo"].Value);
			}
			set
			{
				UpdateValue("UseSecondaryAddressInfo", value);
			}
		}
		public string Alias
		{
			get
			{
				return ConvertEx.ToString(Values["Alias"].Value);
			}
			set
			{
				UpdateValue("Alias", value);
			}
		}
		public string DBA
		{
			get
			{
				return ConvertEx.ToString(Values["DBA"].Value);
			}
			set
			{
				UpdateValue("DBA", value);
			}
		}

		public bool Copy(ContactTypes ContactType, bool Status)
		{
			return true;
		}
		public bool Move(ContactTypes ContactType, bool Status)
		{
			return true;
		}

		public override bool Update()
		{
			// Writes the values to the Members table through the base Update(string) and returns
			// that call's result.
			return (Update("Members") && (!Individual || true));
		}

		public override string ToString()
		{
			return ConvertEx.ToString(Values["Name"]);
		}

		/// <summary>
		/// Get the total invoiced to a contact in a date range less the payments received in that range.
		/// </summary>
		public static decimal TotalInvoiced(System.Guid MemberID, System.DateTime StartDate, System.DateTime EndDate)
		{
			// Starts at zero, so a member with no matching invoices and no payments returns 0.
			decimal Balance = new decimal(0);
			// Adds GrandTotal and InterestAssigned for complete invoices with InvoiceDate between
			// StartDate and EndDate, both ends inclusive by date string.
			object o = SQLUtils.Value("SELECT SUM(GrandTotal) + SUM(InterestAssigned) as theTotal FROM Invoices " +
				"WHERE BillToMemberID = '"+MemberID+"' AND InvoiceDate >= '"+StartDate.ToString("yyyy-MM-dd")+"' AND InvoiceDate <= '"+EndDate.ToString("yyyy-MM-dd")+"' AND Complete = 1");
				
			
			// With no matching invoices SQL returns NULL, seen here as DBNull.Value, and the
			// balance stays 0.
			if (o != null)
				if (o != DBNull.Value)
					Balance = Convert.ToDecimal(o);
			

			// Payments are filtered by payment type through the join; both bounds are midnight of
			// their day, so a payment stamped later on EndDate is outside the range.
			o =  SQLUtils.Value("SELECT SUM(Payments.Amount) AS theTotal FROM Payments INNER JOIN PaymentTypes ON Payments.PaymentTypeID = PaymentTypes.ID" + 
				" WHERE (PaymentTypes.ItemType = 2 OR PaymentTypes.ItemType = 6)" +
				" AND (MemberID = '" + MemberID + "') AND (DateOfPayment >= CONVERT(DATETIME, '" + StartDate.ToString("yyyy-MM-dd") + " 00:00:00', 102)) AND (DateOfPayment <= CONVERT(DATETIME, '" + EndDate.ToString("yyyy-MM-dd") + " 00:00:00', 102))");
			// Payments are subtracted, so invoices of 500 with 20 interest and payments of 300
			// give 220, and payments alone give a negative result.
			if (o != null)
				if (o != DBNull.Value)
					Balance -= Convert.ToDecimal(o);
			return Balance;
		}

		/// <summary>
		/// Get the total invoiced to a contact by a division in a date range less the payments received in that range.
		/// </summary>
		public static decimal TotalInvoiced(System.Guid DivisionID, System.Guid MemberID, System.DateTime StartDate, System.DateTime EndDate)
		{
			decimal Balance = new decimal(0);
			// Same invoice sum as the overload above, limited to invoices whose CompanyDivisionID
			// matches DivisionID.
			object o =  SQLUtils.Value("SELECT SUM(GrandTotal) + SUM(InterestAssigned) as theTotal FROM Invoices " +
				"WHERE CompanyDivisionID = '"+DivisionID+"' AND BillToMemberID = '"+MemberID+"' AND InvoiceDate >= '"+StartDate.ToString("yyyy-MM-dd")+"' AND InvoiceDate <= '"+EndDate.ToString("yyyy-MM-dd")+"' AND Complete = 1");

		
			if (o != null)
				if (o != DBNull.Value)
					Balance += Convert.ToDecimal(o);
			
			// The payment side is limited to the same division as the invoices.
			o =  SQLUtils.Value("SELECT SUM(Payments.Amount) AS theTotal FROM Payments INNER JOIN PaymentTypes ON Payments.PaymentTypeID = PaymentTypes.ID" + 
				" WHERE (CompanyDivisionID = '"+DivisionID+"') AND (PaymentTypes.ItemType = 2 OR PaymentTypes.ItemType = 6)" +
				" AND (MemberID = '" + MemberID + "') AND (DateOfPayment >= CONVERT(DATETIME, '" + StartDate.ToString("yyyy-MM-dd") + " 00:00:00', 102)) AND (DateOfPayment <= CONVERT(DATETIME, '" + EndDate.ToString("yyyy-MM-dd") + " 00:00:00', 102))");
			if (o != null)
				if (o != DBNull.Value)
					Balance -= Convert.ToDecimal(o);
			return Balance;
		}

		/// <summary>
		/// Get the total of all payment amounts by an item including post dated payments.
		/// </summary>
		public static decimal AllPaymentTotal(System.Guid ItemID, System.Guid ID)
		{
			decimal Total = new decimal(0);
			System.Data.SqlClient.SqlDataReader dr = null;
			dr = SQLUtils.DataReader("SELECT Payments.ID, PaymentDetails.ID AS PaymentDetailID, PaymentDetails.Amount FROM PaymentDetails INNER JOIN " + 
				"Payments ON PaymentDetails.PaymentID = Payments.ID INNER JOIN PaymentTypes ON Payments.PaymentTypeID = PaymentTypes.ID " +
				"WHERE (PaymentTypes.ItemType <> 4) AND ItemID = '" + ItemID + "'");
			while (dr.Read())
			{
				// The exclusion covers only this row's own amount; the recursive calls below still
				// run for it.
				if ((System.Guid)dr["ID"] != ID)
				{
					Total += Convert.ToDecimal(dr["Amount"]);
				}
				// Each row is followed twice, once with its payment ID and once with its detail ID
				// as the new ItemID, adding what was applied to either.
				Total += AllPaymentTotal((System.Guid)dr["ID"], ID);
				Total += AllPaymentTotal((System.Guid)dr["PaymentDetailID"], ID);
			}
			// The reader is closed only after every recursive call for its rows has returned.
			dr.Close();
			return Total;
		}

		/// <summary>
		/// Get the total of all payment amounts by an item including post dated payments.
		/// </summary>
		public static decimal APPaymentTotalWithPostDates(System.Guid ItemID)
		{
			decimal Total = new decimal(0);
			System.Data.SqlClient.SqlDataReader dr = null;
			dr = SQLUtils.DataReader("SELECT Payments.ID, PaymentDetails.Amount FROM PaymentDetails INNER JOIN " + 
				"Payments ON PaymentDetails.PaymentID = Payments.ID INNER JOIN PaymentTypes ON Payments.PaymentTypeID = PaymentTypes.ID " +
				"WHERE (PaymentTypes.ItemType <> 4) AND ItemID = '" + ItemID + "'");
			while (dr.Read())
			{
				Total += Convert.ToDecimal(dr["Amount"]);
				// Adds dbo.PaymentTotal for the payment with no date limit, so post-dated amounts
				// on that payment are included.
				Total += PaymentTotalWithPostDates((System.Guid)dr["ID"]);
			}
			dr.Close();
			return Total;
		}

		/// <summary>
		/// Get the balance of a contact as of today, NOT including post dated payments.
		/// </summary>
		public static decimal Balance(System.Guid MemberID)
		{
			// Today's date is passed, so payments dated after today are left out.
			return Balance(MemberID, DateTime.Today);
		}

		/// <summary>
		/// Get the balance of a contact including post dated payments.
		/// </summary>
		public static decimal PDBalance(System.Guid MemberID)
		{
			// DateTime.MaxValue formats as "9999-12-31", so every payment date falls inside the
			// range.
			return Balance(MemberID, DateTime.MaxValue);
		}

		/// <summary>
		/// Get the balance of a contact including payments up to a particular date.
		/// </summary>
		public static decimal Balance(System.Guid MemberID, DateTime AsOf)
		{
			// The balance is worked out by the database function dbo.ContactBalance; only the date
			// part of AsOf is sent.
			return SQLUtils.DecimalValue("SELECT  dbo.ContactBalance('"+MemberID+"', '"+AsOf.ToString("yyyy-MM-dd")+"')");
		}

		/// <summary>
		/// Get the total of all payments by an pasyment including payments up to a particular date.
		/// </summary>
		public static decimal PaymentTotal(System.Guid PaymentID, DateTime dtAsOf)
		{
			// Only the date of dtAsOf is passed to dbo.PaymentTotal; its time of day is dropped by
			// the format.
			return SQLUtils.DecimalValue("SELECT dbo.PaymentTotal('" + PaymentID + "', '" + dtAsOf.ToString("yyyy-MM-dd") + "')");
		}

		/// <summary>
		/// Get the total of all payments including post dated payments
		/// </summary>
		public static decimal PaymentTotalWithPostDates(System.Guid PaymentID)
		{
			return PaymentTotal(PaymentID, DateTime.MaxValue);
		}

		/// <summary>
		/// Like AllPaymentTotal, but each row is followed only by its payment ID, and that
		/// follow-up goes through AllPaymentTotal rather than this method.
		/// </summary>
		public static decimal AllAPPaymentTotal(System.Guid ItemID, System.Guid ID)
		{
			decimal Total = new decimal(0);
			System.Data.SqlClient.SqlDataReader dr = null;
			dr = SQLUtils.DataReader("SELECT Payments.ID, PaymentDetails.Amount FROM PaymentDetails INNER JOIN " + 
				"Payments ON PaymentDetails.PaymentID = Payments.ID INNER JOIN PaymentTypes ON Payments.PaymentTypeID = PaymentTypes.ID " +
				"WHERE (PaymentTypes.ItemType <> 4) AND ItemID = '" + ItemID + "'");
			while (dr.Read())
			{
				if ((System.Guid)dr["ID"] != ID)
				{
					Total += Convert.ToDecimal(dr["Amount"]);
				}
				Total += AllPaymentTotal((System.Guid)dr["ID"], ID);
			}
			dr.Close();
			return Total;
		}
		
		
		
		
		
		/// <summary>
		/// Sums payment details on ItemID dated after dtAsOf, recursing on each detail ID to add
		/// details applied to it with the same date and status filter.
		/// </summary>
		public static decimal PostDatePayments(System.Guid ItemID, System.DateTime dtAsOf, bool paymentCleared, System.Data.SqlClient.SqlConnection con)
		{
			decimal Total = new decimal(0);
			System.Data.SqlClient.SqlDataReader dr = null;
			// Overwrites the shared Program.ConnectionString with con's string; the change remains
			// after this method returns.
			Program.ConnectionString = con.ConnectionString;
			// When paymentCleared is true only payments with Status 2 are counted; otherwise every
			// status is included.
			if(paymentCleared)
			{
				// [Date] > dtAsOf keeps only payments dated strictly after that day, so one dated
				// on dtAsOf itself is left out.
				dr = SQLUtils.DataReader("SELECT PaymentDetails.ID, PaymentDetails.Amount FROM PaymentDetails INNER JOIN " + 
					"Payments ON PaymentDetails.PaymentID = Payments.ID INNER JOIN PaymentTypes ON Payments.PaymentTypeID = PaymentTypes.ID " +
					"WHERE (PaymentTypes.ItemType <> 4) AND ItemID = '" + ItemID.ToString() + "' AND [Date] > '" + dtAsOf.ToString("yyyy-MM-dd") + "' AND Payments.Status = 2");
			}
			else
			{
			dr = SQLUtils.DataReader("SELECT PaymentDetails.ID, PaymentDetails.Amount FROM PaymentDetails INNER JOIN " + 
				"Payments ON PaymentDetails.PaymentID = Payments.ID INNER JOIN PaymentTypes ON Payments.PaymentTypeID = PaymentTypes.ID " +
				"WHERE (PaymentTypes.ItemType <> 4) AND ItemID = '" + ItemID.ToString() + "' AND [Date] > '" + dtAsOf.ToString("yyyy-MM-dd") + "'");
			}
			while (dr.Read())
			{
				Total += Convert.ToDecimal(dr["Amount"]);
				// Recursion uses the PaymentDetails ID as the next ItemID and stops when no detail
				// refers to it.
				Total += PostDatePayments((System.Guid)dr["ID"], dtAsOf, paymentCleared, con);

			}
			dr.Close();
			return Total;
		}


	}
}
