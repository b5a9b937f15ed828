/*
 * Client types for a registration SOAP service: two data classes carried in messages, and two
 * client classes that expose the same five operations. Each operation has a blocking call plus a
 * Begin/End pair for asynchronous use. The IAsyncResult from Begin must go to the matching End
 * call to get the result or the fault. Calls are routed by the operation name string and by
 * argument array order, which must match the service's parameter order. RegistrationWse derives
 * from the Web Services Enhancements client protocol, while Registration derives from the standard
 * SoapHttpClientProtocol.
 */
namespace Evolution.wsRegistration {
	/// <summary>
	/// Public fields are serialized as XML elements named after the fields, in the registration
	/// namespace. Renaming a field changes the message the service receives, so names stay as they
	/// are.
	/// </summary>
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.registration-vendor.example/Registration/")]
	public class RegistrationInfo {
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

	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.registration-vendor.example/Registration/")]
	public class Result {
		public string Error;
		public string Key;
		public System.DateTime ExpirationDate;
	}

	/// <summary>
	/// These attributes keep the debugger from stepping into the wrappers and bind the class to the
	/// RegistrationSoap binding in the service namespace.
	/// </summary>
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Web.Services.WebServiceBindingAttribute(Name="RegistrationSoap", Namespace="http://www.registration-vendor.example/Registration/")]
	public class RegistrationWse : Microsoft.Web.Services2.WebServicesClientProtocol {
		
		/// <summary>
		/// Starts with a fixed default endpoint. Set Url before the first call to reach another
		/// server.
		/// </summary>
		public RegistrationWse() {
			this.Url = "http://localhost/Registration/Registration.asmx";
		}
		
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.registration-vendor.example/Registration/LogOff", RequestNamespace="http://www.registration-vendor.example/Registration/", ResponseNamespace="http://www.registration-vendor.example/Registration/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public void LogOff(System.Guid ClientID) {
			// Sends the client id and waits for an empty response. A SOAP fault surfaces as an
			// exception thrown from Invoke.
			this.Invoke("LogOff", new object[] {
					ClientID});
		}
		
		public System.IAsyncResult BeginLogOff(System.Guid ClientID, System.AsyncCallback callback, object asyncState) {
			// Returns at once without waiting. The callback runs when the response arrives, and
			// asyncState comes back through the IAsyncResult.
			return this.BeginInvoke("LogOff", new object[] {
						ClientID}, callback, asyncState);
		}
		
		public void EndLogOff(System.IAsyncResult asyncResult) {
			// Blocks until the LogOff started by BeginLogOff completes, and rethrows any fault
			// from that call.
			this.EndInvoke(asyncResult);
		}
		
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.registration-vendor.example/Registration/Login", RequestNamespace="http://www.registration-vendor.example/Registration/", ResponseNamespace="http://www.registration-vendor.example/Registration/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public bool Login(System.Guid ClientID, string Password, System.DateTime YourLocalUTC, System.DateTime YourLocalTime) {
			// Arguments follow the service's parameter order: client id, password, UTC time, then
			// local time. Swapping the two DateTime values would still serialize but would send
			// the wrong times.
			object[] results = this.Invoke("Login", new object[] {
					ClientID,
					Password,
					YourLocalUTC,
					YourLocalTime});
			// The single return value arrives as results[0] and is unboxed to bool.
			return ((bool)(results[0]));
		}
		
		public System.IAsyncResult BeginLogin(System.Guid ClientID, string Password, System.DateTime YourLocalUTC, System.DateTime YourLocalTime, System.AsyncCallback callback, object asyncState) {
			return this.BeginInvoke("Login", new object[] {
						ClientID,
						Password,
						YourLocalUTC,
						YourLocalTime}, callback, asyncState);
		}
		
		public bool EndLogin(System.IAsyncResult asyncResult) {
			// Needs the IAsyncResult from BeginLogin, and unpacks the reply the same way Login
			// does.
			object[] results = this.EndInvoke(asyncResult);
			return ((bool)(results[0]));
		}
		
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.registration-vendor.example/Registration/CheckCDKey", RequestNamespace="http://www.registration-vendor.example/Registration/", ResponseNamespace="http://www.registration-vendor.example/Registration/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public void CheckCDKey() {
			// The operation takes no arguments, so an empty array is sent, and only success or a
			// fault comes back.
			this.Invoke("CheckCDKey", new object[0]);
		}
		
		public System.IAsyncResult BeginCheckCDKey(System.AsyncCallback callback, object asyncState) {
			return this.BeginInvoke("CheckCDKey", new object[0], callback, asyncState);
		}
		
		public void EndCheckCDKey(System.IAsyncResult asyncResult) {
			this.EndInvoke(asyncResult);
		}
		
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.registration-vendor.example/Registration/RegisterOffice", RequestNamespace="http://www.registration-vendor.example/Registration/", ResponseNamespace="http://www.registration-vendor.example/Registration/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public Result RegisterOffice(RegistrationInfo Info) {
			// The RegistrationInfo object is serialized whole as the one argument, including any
			// null fields.
			object[] results = this.Invoke("RegisterOffice", new object[] {
					Info});
			// A reference cast, so a null in results[0] comes back as null rather than throwing.
			return ((Result)(results[0]));
		}
		
		public System.IAsyncResult BeginRegisterOffice(RegistrationInfo Info, System.AsyncCallback callback, object asyncState) {
			return this.BeginInvoke("RegisterOffice", new object[] {
						Info}, callback, asyncState);
		}
		
		public Result EndRegisterOffice(System.IAsyncResult asyncResult) {
			// Completes BeginRegisterOffice and returns the same Result that the blocking call
			// would.
			object[] results = this.EndInvoke(asyncResult);
			return ((Result)(results[0]));
		}
		
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.registration-vendor.example/Registration/ExpiryDate", RequestNamespace="http://www.registration-vendor.example/Registration/", ResponseNamespace="http://www.registration-vendor.example/Registration/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public System.DateTime ExpiryDate() {
			// No arguments are sent, and the reply is unboxed from results[0] to DateTime.
			object[] results = this.Invoke("ExpiryDate", new object[0]);
			return ((System.DateTime)(results[0]));
		}
		
		public System.IAsyncResult BeginExpiryDate(System.AsyncCallback callback, object asyncState) {
			// Pair this with EndExpiryDate, which holds the typed result.
			return this.BeginInvoke("ExpiryDate", new object[0], callback, asyncState);
		}
		
		public System.DateTime EndExpiryDate(System.IAsyncResult asyncResult) {
			object[] results = this.EndInvoke(asyncResult);
			return ((System.DateTime)(results[0]));
		}
	}

	/// <summary>
	/// Offers the same operations, namespaces and argument orders as RegistrationWse, but is built
	/// on the standard SoapHttpClientProtocol instead of the Web Services Enhancements base.
	/// </summary>
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Web.Services.WebServiceBindingAttribute(Name="RegistrationSoap", Namespace="http://www.registration-vendor.example/Registration/")]
	public class Registration : System.Web.Services.Protocols.SoapHttpClientProtocol {
		
		public Registration() {
			// Uses the same default endpoint as RegistrationWse, and it can be overridden through
			// Url in the same way.
			this.Url = "http://localhost/Registration/Registration.asmx";
		}
		
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.registration-vendor.example/Registration/LogOff", RequestNamespace="http://www.registration-vendor.example/Registration/", ResponseNamespace="http://www.registration-vendor.example/Registration/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public void LogOff(System.Guid ClientID) {
			// Sends only the client id, and succeeds silently unless the service returns a fault.
			this.Invoke("LogOff", new object[] {
					ClientID});
		}
		
		public System.IAsyncResult BeginLogOff(System.Guid ClientID, System.AsyncCallback callback, object asyncState) {
			// The asynchronous form of LogOff. Finish it with EndLogOff on the returned
			// IAsyncResult.
			return this.BeginInvoke("LogOff", new object[] {
						ClientID}, callback, asyncState);
		}
		
		public void EndLogOff(System.IAsyncResult asyncResult) {
			this.EndInvoke(asyncResult);
		}
		
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.registration-vendor.example/Registration/Login", RequestNamespace="http://www.registration-vendor.example/Registration/", ResponseNamespace="http://www.registration-vendor.example/Registration/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public bool Login(System.Guid ClientID, string Password, System.DateTime YourLocalUTC, System.DateTime YourLocalTime) {
			// The argument order is the same as in RegistrationWse.Login, and the service relies
			// on it.
			object[] results = this.Invoke("Login", new object[] {
					ClientID,
					Password,
					YourLocalUTC,
					YourLocalTime});
			return ((bool)(results[0]));
		}
		
		public System.IAsyncResult BeginLogin(System.Guid ClientID, string Password, System.DateTime YourLocalUTC, System.DateTime YourLocalTime, System.AsyncCallback callback, object asyncState) {
			// Packs the same four arguments as Login, and the bool reply is read later by
			// EndLogin.
			return this.BeginInvoke("Login", new object[] {
						ClientID,
						Password,
						YourLocalUTC,
						YourLocalTime}, callback, asyncState);
		}
		
		public bool EndLogin(System.IAsyncResult asyncResult) {
			// Unboxes the first reply element to bool, like the blocking Login.
			object[] results = this.EndInvoke(asyncResult);
			return ((bool)(results[0]));
		}
		
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.registration-vendor.example/Registration/CheckCDKey", RequestNamespace="http://www.registration-vendor.example/Registration/", ResponseNamespace="http://www.registration-vendor.example/Registration/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public void CheckCDKey() {
			// Sends an empty argument array and has no return value to read.
			this.Invoke("CheckCDKey", new object[0]);
		}
		
		public System.IAsyncResult BeginCheckCDKey(System.AsyncCallback callback, object asyncState) {
			// The asynchronous form of CheckCDKey. EndCheckCDKey only waits and reports faults.
			return this.BeginInvoke("CheckCDKey", new object[0], callback, asyncState);
		}
		
		public void EndCheckCDKey(System.IAsyncResult asyncResult) {
			this.EndInvoke(asyncResult);
		}
		
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.registration-vendor.example/Registration/RegisterOffice", RequestNamespace="http://www.registration-vendor.example/Registration/", ResponseNamespace="http://www.registration-vendor.example/Registration/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public Result RegisterOffice(RegistrationInfo Info) {
			// Passes the RegistrationInfo as the single wrapped argument.
			object[] results = this.Invoke("RegisterOffice", new object[] {
					Info});
			return ((Result)(results[0]));
		}
		
		public System.IAsyncResult BeginRegisterOffice(RegistrationInfo Info, System.AsyncCallback callback, object asyncState) {
			// The asynchronous form of RegisterOffice. Its Result is read with EndRegisterOffice.
			return this.BeginInvoke("RegisterOffice", new object[] {
						Info}, callback, asyncState);
		}
		
		public Result EndRegisterOffice(System.IAsyncResult asyncResult) {
			// Casts the first reply element to Result, and a null reply stays null.
			object[] results = this.EndInvoke(asyncResult);
			return ((Result)(results[0]));
		}
		
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.registration-vendor.example/Registration/ExpiryDate", RequestNamespace="http://www.registration-vendor.example/Registration/", ResponseNamespace="http://www.registration-vendor.example/Registration/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public System.DateTime ExpiryDate() {
			// Takes no arguments and unboxes the reply to DateTime.
			object[] results = this.Invoke("ExpiryDate", new object[0]);
			return ((System.DateTime)(results[0]));
		}
		
		public System.IAsyncResult BeginExpiryDate(System.AsyncCallback callback, object asyncState) {
			// Starts ExpiryDate without blocking, and the callback can call EndExpiryDate to read
			// the date.
			return this.BeginInvoke("ExpiryDate", new object[0], callback, asyncState);
		}
		
		public System.DateTime EndExpiryDate(System.IAsyncResult asyncResult) {
			// Completes BeginExpiryDate and returns the date unboxed from results[0].
			object[] results = this.EndInvoke(asyncResult);
			return ((System.DateTime)(results[0]));
		}
	}
}
