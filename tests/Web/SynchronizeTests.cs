using System;
using System.Data;
using System.Net;
using System.Web.Services;
using System.Web.Services.Protocols;
using Caltanex.Text;
using Microsoft.Web.Services2;
using Microsoft.Web.Services2.Security;
using Microsoft.Web.Services2.Security.Tokens;
using Xunit;

namespace Evolution.Tests.Web
{
	/// <summary>
	/// A remote user's client of the office's Synchronize service, its calls signed with a licence name and key as
	/// clsEvolution signs them.
	/// </summary>
	[WebServiceBinding(Name = "SynchronizeSoap", Namespace = "http://tempuri.org/")]
	public class SynchronizeClient : WebServicesClientProtocol
	{
		public SynchronizeClient(WebSite site, string Licence, string Key)
		{
			Url = new Uri(new Uri(site.Url), "/Services/Synchronize.asmx").ToString();
			CookieContainer = new CookieContainer();
			UsernameToken token = new UsernameToken(Licence, StringEx.Hash(Common.EncryptString(Key)), PasswordOption.SendNone);
			RequestSoapContext.Security.Tokens.Add(token);
			RequestSoapContext.Security.Elements.Add(new MessageSignature(token));
			RequestSoapContext.Security.Elements.Add(new EncryptedData(token));
		}

		[SoapDocumentMethod("http://tempuri.org/ExpiryDate")]
		public DateTime ExpiryDate()
		{
			return (DateTime)Invoke("ExpiryDate", new object[0])[0];
		}

		[SoapDocumentMethod("http://tempuri.org/GetChanges")]
		public DataSet GetChanges(string TableName, DateTime Since)
		{
			return (DataSet)Invoke("GetChanges", new object[] { TableName, Since })[0];
		}
	}

	[Collection("Web")]
	public class SynchronizeTests
	{
		readonly WebSite site;

		public SynchronizeTests(WebSite site)
		{
			this.site = site;
		}

		/// <summary>
		/// The set-up office holds no licence (its registration check stays in force): no caller's licence matches it, not
		/// even an empty one.
		/// </summary>
		[Fact]
		public void ServiceRefusesCallersWithoutTheOfficesLicence()
		{
			Assert.Contains("SyncronizeConflicts", new WebClient().DownloadString(new Uri(new Uri(site.Url), "/Services/Synchronize.asmx?wsdl")));
			Assert.Contains("not recognized", Assert.Throws<SoapException>(() => new SynchronizeClient(site, "Test Office", "KEY").ExpiryDate()).Message);
			Assert.Contains("not recognized", Assert.Throws<SoapException>(() => new SynchronizeClient(site, string.Empty, string.Empty).ExpiryDate()).Message);
			Assert.Contains("not recognized", Assert.Throws<SoapException>(() => new SynchronizeClient(site, string.Empty, string.Empty).GetChanges("Categories", DateTime.UtcNow)).Message);
		}
	}
}
