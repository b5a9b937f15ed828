// Stand-in for the vendor's Registration web service, a licence server that can't be had here. It answers the two calls
// that the New Office wizard makes and refuses both: CheckCDKey faults (the wizard shows the fault and stays on its
// page) and RegisterOffice answers with an Error (the wizard shows it on its error page). It issues no key.
using System;
using System.Web.Services;
using System.Web.Services.Protocols;

namespace VendorServices
{
	[WebService(Namespace = Registration.Namespace)]
	public class Registration : WebService
	{
		internal const string Namespace = "http://www.registration-vendor.example/Registration/";
		private const string Refusal = "This registration key is not registered with this registration service.";

		[WebMethod]
		public void CheckCDKey()
		{
			throw new SoapException(Refusal, SoapException.ClientFaultCode);
		}

		[WebMethod]
		public Result RegisterOffice(RegistrationInfo Info)
		{
			Result result = new Result();
			result.Error = Refusal;
			return result;
		}
	}

	/// <summary>
	/// The office that asks to be registered, as the wizard sends it.
	/// </summary>
	public class RegistrationInfo
	{
		public string CompanyName;
		public string Street1;
		public string Street2;
		public string City;
		public string Prov;
		public string Postal;
		public string Country;
		public string Telephone;
		public string TelephoneExtension;
		public string Licience;
	}

	/// <summary>
	/// The answer to RegisterOffice: an Error, or the Key and ExpirationDate of a registration.
	/// </summary>
	public class Result
	{
		public string Error;
		public string Key;
		public DateTime ExpirationDate;
	}
}
