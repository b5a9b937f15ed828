namespace Manual_Updater.Properties {
    
    
    /// <summary>
    /// The updater's settings: the address of the update service.
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://www.vendor.example/UpdateService/UpdateService.asmx")]
        public string Manual_Updater_wsUpdate_UpdateServiceWse {
            get {
                return ((string)(this["Manual_Updater_wsUpdate_UpdateServiceWse"]));
            }
        }
    }
}
