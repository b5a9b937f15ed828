namespace Manual_Updater.wsUpdate {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    using System.Data;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="UpdateServiceSoap", Namespace="http://updates.vendor.example/")]
    public partial class UpdateServiceWse : Microsoft.Web.Services2.WebServicesClientProtocol {
        
        private System.Threading.SendOrPostCallback LoginOperationCompleted;
        
        private System.Threading.SendOrPostCallback NodeLoginOperationCompleted;
        
        private System.Threading.SendOrPostCallback ExpiryDateOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetUpdateInformationOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetFileOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        /// <remarks/>
        public UpdateServiceWse() {
            this.Url = global::Manual_Updater.Properties.Settings.Default.Manual_Updater_wsUpdate_UpdateServiceWse;
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        /// <remarks/>
        public new string Url {
            get {
                return base.Url;
            }
            set {
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false))) {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }
        
        /// <remarks/>
        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        /// <remarks/>
        public event LoginCompletedEventHandler LoginCompleted;
        
        /// <remarks/>
        public event NodeLoginCompletedEventHandler NodeLoginCompleted;
        
        /// <remarks/>
        public event ExpiryDateCompletedEventHandler ExpiryDateCompleted;
        
        /// <remarks/>
        public event GetUpdateInformationCompletedEventHandler GetUpdateInformationCompleted;
        
        /// <remarks/>
        public event GetFileCompletedEventHandler GetFileCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://updates.vendor.example/Login", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool Login(System.Guid id, string KeyPhrase, System.DateTime UniversalTimeStamp, System.DateTime TimeStamp, UpdateType UpdateType) {
            object[] results = this.Invoke("Login", new object[] {
                        id,
                        KeyPhrase,
                        UniversalTimeStamp,
                        TimeStamp,
                        UpdateType});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void LoginAsync(System.Guid id, string KeyPhrase, System.DateTime UniversalTimeStamp, System.DateTime TimeStamp, UpdateType UpdateType) {
            this.LoginAsync(id, KeyPhrase, UniversalTimeStamp, TimeStamp, UpdateType, null);
        }
        
        /// <remarks/>
        public void LoginAsync(System.Guid id, string KeyPhrase, System.DateTime UniversalTimeStamp, System.DateTime TimeStamp, UpdateType UpdateType, object userState) {
            if ((this.LoginOperationCompleted == null)) {
                this.LoginOperationCompleted = new System.Threading.SendOrPostCallback(this.OnLoginOperationCompleted);
            }
            this.InvokeAsync("Login", new object[] {
                        id,
                        KeyPhrase,
                        UniversalTimeStamp,
                        TimeStamp,
                        UpdateType}, this.LoginOperationCompleted, userState);
        }
        
        private void OnLoginOperationCompleted(object arg) {
            if ((this.LoginCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.LoginCompleted(this, new LoginCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://updates.vendor.example/NodeLogin", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool NodeLogin(System.Guid id, string KeyPhrase, System.DateTime UniversalTimeStamp, System.DateTime TimeStamp, UpdateType UpdateType, string LastUpdate) {
            object[] results = this.Invoke("NodeLogin", new object[] {
                        id,
                        KeyPhrase,
                        UniversalTimeStamp,
                        TimeStamp,
                        UpdateType,
                        LastUpdate});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void NodeLoginAsync(System.Guid id, string KeyPhrase, System.DateTime UniversalTimeStamp, System.DateTime TimeStamp, UpdateType UpdateType, string LastUpdate) {
            this.NodeLoginAsync(id, KeyPhrase, UniversalTimeStamp, TimeStamp, UpdateType, LastUpdate, null);
        }
        
        /// <remarks/>
        public void NodeLoginAsync(System.Guid id, string KeyPhrase, System.DateTime UniversalTimeStamp, System.DateTime TimeStamp, UpdateType UpdateType, string LastUpdate, object userState) {
            if ((this.NodeLoginOperationCompleted == null)) {
                this.NodeLoginOperationCompleted = new System.Threading.SendOrPostCallback(this.OnNodeLoginOperationCompleted);
            }
            this.InvokeAsync("NodeLogin", new object[] {
                        id,
                        KeyPhrase,
                        UniversalTimeStamp,
                        TimeStamp,
                        UpdateType,
                        LastUpdate}, this.NodeLoginOperationCompleted, userState);
        }
        
        private void OnNodeLoginOperationCompleted(object arg) {
            if ((this.NodeLoginCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.NodeLoginCompleted(this, new NodeLoginCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://updates.vendor.example/ExpiryDate", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.DateTime ExpiryDate() {
            object[] results = this.Invoke("ExpiryDate", new object[0]);
            return ((System.DateTime)(results[0]));
        }
        
        /// <remarks/>
        public void ExpiryDateAsync() {
            this.ExpiryDateAsync(null);
        }
        
        /// <remarks/>
        public void ExpiryDateAsync(object userState) {
            if ((this.ExpiryDateOperationCompleted == null)) {
                this.ExpiryDateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnExpiryDateOperationCompleted);
            }
            this.InvokeAsync("ExpiryDate", new object[0], this.ExpiryDateOperationCompleted, userState);
        }
        
        private void OnExpiryDateOperationCompleted(object arg) {
            if ((this.ExpiryDateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ExpiryDateCompleted(this, new ExpiryDateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://updates.vendor.example/GetUpdateInformation", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
#pragma warning disable 0108
        public System.Data.DataSet GetUpdateInformation(string CurrentVersion) {
#pragma warning restore 0108
            object[] results = this.Invoke("GetUpdateInformation", new object[] {
                        CurrentVersion});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetUpdateInformationAsync(string CurrentVersion) {
            this.GetUpdateInformationAsync(CurrentVersion, null);
        }
        
        /// <remarks/>
        public void GetUpdateInformationAsync(string CurrentVersion, object userState) {
            if ((this.GetUpdateInformationOperationCompleted == null)) {
                this.GetUpdateInformationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetUpdateInformationOperationCompleted);
            }
            this.InvokeAsync("GetUpdateInformation", new object[] {
                        CurrentVersion}, this.GetUpdateInformationOperationCompleted, userState);
        }
        
        private void OnGetUpdateInformationOperationCompleted(object arg) {
            if ((this.GetUpdateInformationCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetUpdateInformationCompleted(this, new GetUpdateInformationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://updates.vendor.example/GetFile", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void GetFile(System.Guid FileID) {
            this.Invoke("GetFile", new object[] {
                        FileID});
        }
        
        /// <remarks/>
        public void GetFileAsync(System.Guid FileID) {
            this.GetFileAsync(FileID, null);
        }
        
        /// <remarks/>
        public void GetFileAsync(System.Guid FileID, object userState) {
            if ((this.GetFileOperationCompleted == null)) {
                this.GetFileOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetFileOperationCompleted);
            }
            this.InvokeAsync("GetFile", new object[] {
                        FileID}, this.GetFileOperationCompleted, userState);
        }
        
        private void OnGetFileOperationCompleted(object arg) {
            if ((this.GetFileCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetFileCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
    
    /// <remarks/>
    public delegate void LoginCompletedEventHandler(object sender, LoginCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class LoginCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal LoginCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    public delegate void NodeLoginCompletedEventHandler(object sender, NodeLoginCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class NodeLoginCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal NodeLoginCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    public delegate void ExpiryDateCompletedEventHandler(object sender, ExpiryDateCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ExpiryDateCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal ExpiryDateCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public System.DateTime Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((System.DateTime)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    public delegate void GetUpdateInformationCompletedEventHandler(object sender, GetUpdateInformationCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetUpdateInformationCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetUpdateInformationCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public System.Data.DataSet Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((System.Data.DataSet)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    public delegate void GetFileCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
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
