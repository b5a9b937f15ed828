/*
 * EvolutionWebService is the base web service for the update and sync endpoints. Its constructor
 * points the designer-built connection at Program.ConnectionString and can open it to fail early.
 * CheckSoapMessage requires a WSE request that contains encrypted data, and stores the first
 * username token. Login records session values that CheckLogin later tests, so session-enabled
 * methods must follow a successful Login in the same session.
 */
using System;
using System.Data.SqlClient;
using System.Web.Services;
using Microsoft.Web.Services2;
using Microsoft.Web.Services2.Dime;
using Microsoft.Web.Services2.Security;
using Microsoft.Web.Services2.Security.Tokens;
using Caltanex;
using System.Security;

namespace Evolution.Web.Services
{
	public class EvolutionWebService : System.Web.Services.WebService
	{
		protected SqlConnection con;
		private UsernameToken Token = null;
		protected Guid ClientID = Guid.Empty;

		/// <summary>
		/// Keeps the connection string set by InitializeComponent, because it never reads
		/// Program.ConnectionString.
		/// </summary>
		private EvolutionWebService()
		{
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
		}

		public EvolutionWebService(bool CheckConnection)
		{
			InitializeComponent();
			// With no configured string, con keeps InitializeComponent's value and no open is
			// attempted, even when CheckConnection is true.
			if (Program.ConnectionString == string.Empty) return;				// No connection string available
			con.ConnectionString = Program.ConnectionString;
			if (CheckConnection)
			{
				try
				{
					this.con.Open();
				}
				catch (Exception ex)
				{
					// The password is removed from a copy of the connection string before it is
					// put into the error message.
					SqlConnectionStringBuilder SafeConnection = new SqlConnectionStringBuilder(this.con.ConnectionString);
					SafeConnection.Remove("Password");
					throw new ApplicationException("The Web Update Service could not contact the database. As a result, no updates will be available until this issue is corrected by setting the database settings using the service manager.\n\rError Message: " + ex.Message + "\r\nConnectionString: " + SafeConnection.ConnectionString + "\r\nInstance: " + Program.Instance);
				}
			}
		}

		protected void CheckLogin()
		{
			this.CheckSoapMessage();
			// LoggedIn is set only by a successful Login in the same session, so a new or
			// abandoned session fails here.
			if (!ConvertEx.ToBool(this.Session["LoggedIn"]))
			{
				throw new SecurityException("You are not currently logged into the system. You must login to the service before any functions will work.");
			}
		}

		protected void CheckSoapMessage()
		{
			SoapContext ctx = RequestSoapContext.Current;
			// The null test comes before ctx.Security is read, so non-SOAP requests fail with this
			// message instead of a null reference.
			if (RequestSoapContext.Current == null)
			{
				throw new ApplicationException("Web Service Soap Validation Error:  Either a non-SOAP request was received or the WSE is not properly installed for the Web application hosting the XML Web service.");
			}
			if (ctx.Security.Elements.Count == 0)
			{
				throw new SoapFormatException("Encryption Required");
			}
			//verify an encrypted element is present
			bool foundBodySig = false;
			// Any EncryptedData element satisfies the check. Other security elements alone are
			// rejected.
			foreach (ISecurityElement elem in ctx.Security.Elements)
			{
				if (elem is EncryptedData)
				{
					foundBodySig = true;
					break;
				}
			}
			if (!foundBodySig)
			{
				throw new SoapFormatException("Web Service Soap Validation Error: Encryption Required");
			}
			ctx.Security.Timestamp.TtlInSeconds = -1;
			//extracts the username token out of the soap context
			this.Token = GetUserNameToken(ctx);
		}

		[WebMethod(Description="Logs the client into the web service. You must login before you can use any other functions.", EnableSession=true)]
		public virtual bool Login(Guid ClientID, string Password, DateTime YourLocalUTC, DateTime YourLocalTime)
		{
			this.CheckSoapMessage();
			// On success it stores clock skew and time-zone difference in the session. For
			// example, a client with UTC 12:00 and local 14:00 has a +2h offset. On a server at
			// +1h, TimeZoneDiff becomes 1h.
			if (Password == "CHANGE_ME_PASSWORD")
			{
				this.Session["LoggedIn"] = true;
				this.Session["ClientID"] = ClientID;
				DateTime ServerTime = DateTime.UtcNow;
				this.Session["TimeSpan"] = ServerTime.Subtract(YourLocalUTC);
				TimeSpan TimeZone = YourLocalTime.Subtract(YourLocalUTC);
				TimeZone = TimeZone - System.TimeZone.CurrentTimeZone.GetUtcOffset(DateTime.Now);
				this.Session["TimeZoneDiff"] = TimeZone;
				this.ClientID = ClientID;
				return true;
			}
			else
			{
				// A wrong password abandons the session, dropping any LoggedIn flag from an
				// earlier Login.
				this.Session.Abandon();
				return false;
			}
		}

		[WebMethod(Description="Logs the current client out of the service.", EnableSession=true)]
		public virtual void LogOff(Guid ClientID)
		{
			try
			{
				// Errors from Abandon are ignored, so LogOff never fails toward the caller.
				this.Session.Abandon();
			}
			catch
			{
				// Can't log off what I don't know
			}
		}

		[WebMethod(Description="This function will return the Customer Expiry Date.", EnableSession=true)]
		public DateTime ExpiryDate()
		{
			// Requires a valid SOAP message but not a login.
			CheckSoapMessage();
			DateTime Expiry = Convert.ToDateTime("1/1/1");
			// The expiry is read from the ExpiryDate extended property on the dbo Settings table
			// and then decrypted.
			string DecryptedDate = Common.DecryptString(SQLUtils.StringValue("SELECT value FROM ::fn_listextendedproperty ('ExpiryDate', 'user', 'dbo', 'table', 'Settings', NULL, NULL)"));
			try
			{
				// A value that does not parse leaves the 1/1/1 fallback in place.
				Expiry = Convert.ToDateTime(DecryptedDate);
			}
			catch
			{
			}
			return Expiry;
		}

		#region Component Designer generated code
		
		//Required by the Web Services Designer 
		private void InitializeComponent()
		{
			// 
			// con
			// 
			this.con = new SqlConnection();
			this.con.ConnectionString = "workstation id=devlaptop.example;packet size=4096;integrated security=SSPI;data source=d" +
				"bserver.example;persist security info=False;initial catalog=Evolution";
		}
		#endregion

		protected void AddAttachment(string FileName, string MimeType)
		{
			// The file is attached to the current response's DIME attachments under the zip media
			// type.
			DimeAttachment MyAttachment = new DimeAttachment("application/x-zip-compressed", TypeFormat.MediaType, FileName);
			ResponseSoapContext.Current.Attachments.Add(MyAttachment);
		}

		protected void AddAttachment(System.IO.Stream stream, string MimeType)
		{
			// Needs ResponseSoapContext.Current, so this works only while a SOAP response is being
			// built.
			DimeAttachment MyAttachment = new DimeAttachment(MimeType, TypeFormat.MediaType, stream);
			ResponseSoapContext.Current.Attachments.Add(MyAttachment);
		}

		private UsernameToken GetUserNameToken(SoapContext context)
		{
			// The loop returns on its first pass, so only the first token is used. The exception
			// is reached only when the collection is empty.
			foreach (UsernameToken gotToken in context.Security.Tokens)
			{
				return gotToken;
			}
			throw new Exception ("Web Service Soap Validation Error:  UsernameToken not supplied.");
		}

	}
}
