/*
 * Typed SOAP proxy: each method sends its arguments, in declared order, through Invoke under its
 * own name and casts the first reply element to its return type. The string given to Invoke must
 * equal the method name, because Invoke uses it to find the method's SOAP attribute; renaming one
 * without the other breaks the call. Calls block until the reply arrives or Invoke throws.
 * DataSets are serialized into and out of the message, so the caller's DataSet and the one
 * returned are separate objects.
 */
namespace Evolution.wsSynchronize {
	/// <summary>
	/// Client for the office's Synchronize service (006_Evolution/src/Web/Services/Synchronize.asmx) built on WSE 2.0:
	/// each call carries the UsernameToken and security elements put into RequestSoapContext. Login opens the session
	/// (kept in the cookies of CookieContainer) that the other calls need.
	/// </summary>
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Web.Services.WebServiceBindingAttribute(Name="SynchronizeSoap", Namespace="http://tempuri.org/")]
	public class SynchronizeWse : Microsoft.Web.Services2.WebServicesClientProtocol {
		
		public SynchronizeWse() {
			// Default endpoint; callers set Url to the office's SyncServiceLocation.
			this.Url = "http://localhost/Services/Synchronize.asmx";
		}
		
		/// <summary>
		/// Sends this computer's UTC and local clock readings along with the ID and password. The
		/// result is unboxed from results[0], so a reply with no value throws rather than reading
		/// as false.
		/// </summary>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/Login", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public bool Login(System.Guid ClientID, string Password, System.DateTime YourLocalUTC, System.DateTime YourLocalTime) {
			object[] results = this.Invoke("Login", new object[] {
					ClientID,
					Password,
					YourLocalUTC,
					YourLocalTime});
			return ((bool)(results[0]));
		}
		
		/// <summary>
		/// Has no return value: Invoke's result array is dropped, so a failure shows only as an
		/// exception.
		/// </summary>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/LogOff", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public void LogOff(System.Guid ClientID) {
			this.Invoke("LogOff", new object[] {
					ClientID});
		}
		
		/// <summary>
		/// Takes no arguments, so an empty array is sent; unboxing the DateTime throws if the reply
		/// carries no value.
		/// </summary>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ExpiryDate", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public System.DateTime ExpiryDate() {
			object[] results = this.Invoke("ExpiryDate", new object[0]);
			return ((System.DateTime)(results[0]));
		}
		
		/// <summary>
		/// TableName and Since are the two message parts, in this order; a null DataSet result
		/// passes the cast unchanged.
		/// </summary>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetChanges", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public System.Data.DataSet GetChanges(string TableName, System.DateTime Since) {
			object[] results = this.Invoke("GetChanges", new object[] {
					TableName,
					Since});
			return ((System.Data.DataSet)(results[0]));
		}
		
		/// <summary>
		/// Changes is written into the request XML, so edits the caller makes to it after the call
		/// do not reach the service; the returned DataSet is built from the reply.
		/// </summary>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SendChanges", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public System.Data.DataSet SendChanges(System.Data.DataSet Changes, System.DateTime LastSync) {
			object[] results = this.Invoke("SendChanges", new object[] {
					Changes,
					LastSync});
			return ((System.Data.DataSet)(results[0]));
		}
		
		/// <summary>
		/// Like LogOff, returns nothing; the DataSet goes out as the only message part.
		/// </summary>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SyncronizeConflicts", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public void SyncronizeConflicts(System.Data.DataSet ds) {
			this.Invoke("SyncronizeConflicts", new object[] {
					ds});
		}
	}
}
