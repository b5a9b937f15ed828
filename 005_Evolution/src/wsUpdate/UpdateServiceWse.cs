/*
 * Typed SOAP proxy for the update service: each method puts its arguments, in declared order, into
 * an object array for Invoke and casts the first reply element to its return type. Login takes an
 * identifier, a key phrase, this computer's UTC and local clocks, and an UpdateType naming the
 * kind of component asking. The other calls read an expiry date and a version number, update
 * information for a given version, a file by ID, and help and error updates for a given DateTime.
 * UpdateType values travel as their member names, so renaming one changes what the service
 * receives.
 */
namespace Evolution.wsUpdate {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Data;
    
    
    /// <summary>
    /// Client for the vendor's update service (as Manual_Updater.wsUpdate.UpdateServiceWse, with the calls the program
    /// makes besides the updater's: VersionNumber, GetHelpUpdates and ReturnErrorUpdates). Callers set Url.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="UpdateServiceSoap", Namespace="http://updates.vendor.example/")]
    public partial class UpdateServiceWse : Microsoft.Web.Services2.WebServicesClientProtocol {
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://updates.vendor.example/Login", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool Login(System.Guid id, string KeyPhrase, System.DateTime UniversalTimeStamp, System.DateTime TimeStamp, UpdateType UpdateType) {
            // The array order must match the service's parameter order. UpdateType goes out as
            // text: UpdateType.Sync is sent as the name Sync, not as its number 2.
            object[] results = this.Invoke("Login", new object[] {
                        id,
                        KeyPhrase,
                        UniversalTimeStamp,
                        TimeStamp,
                        UpdateType});
            // Unboxing to bool throws if the reply carries no value, so a missing result surfaces
            // as an exception rather than as false.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://updates.vendor.example/ExpiryDate", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.DateTime ExpiryDate() {
            object[] results = this.Invoke("ExpiryDate", new object[0]);
            // The same unboxing rule applies to DateTime: a null result throws instead of giving a
            // default date.
            return ((System.DateTime)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://updates.vendor.example/VersionNumber", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string VersionNumber() {
            object[] results = this.Invoke("VersionNumber", new object[0]);
            // A string cast lets a null result through as null, so check it before parsing.
            // Common.isVersionNewer, for instance, passes it to the Version constructor, which
            // throws on null or non-numeric text.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://updates.vendor.example/GetUpdateInformation", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetUpdateInformation(string CurrentVersion) {
            object[] results = this.Invoke("GetUpdateInformation", new object[] {
                        CurrentVersion});
            // A reference cast: an empty result becomes a null DataSet without an exception. The
            // same holds for GetHelpUpdates and ReturnErrorUpdates.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://updates.vendor.example/GetFile", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void GetFile(System.Guid FileID) {
            this.Invoke("GetFile", new object[] {
                        FileID});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://updates.vendor.example/GetHelpUpdates", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetHelpUpdates(System.DateTime LastUpdate) {
            object[] results = this.Invoke("GetHelpUpdates", new object[] {
                        LastUpdate});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://updates.vendor.example/ReturnErrorUpdates", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet ReturnErrorUpdates(System.DateTime LastErrorCheck) {
            // The string given to Invoke must equal this method's name, since Invoke finds the
            // method's SOAP attribute by it; renaming the method alone breaks the call.
            object[] results = this.Invoke("ReturnErrorUpdates", new object[] {
                        LastErrorCheck});
            return ((System.Data.DataSet)(results[0]));
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://updates.vendor.example/")]
    public enum UpdateType {
        
        /// <remarks/>
        Client,
        
        /// <remarks/>
        Node,
        
        /// <remarks/>
        Sync,
        
        /// <remarks/>
        UpdateService,
        
        /// <remarks/>
        WebServer,
        
        /// <remarks/>
        UpdateWebService,
    }
}
