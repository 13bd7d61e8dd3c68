namespace TORTARIO.Anbindung.Sample.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "9.0.0" +
        ".0")]
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://sds.archive-host.example/TORTARIO.WebServices.Archive/Archive.asmx?disco?wsdl")]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        public string TORTARIO_Anbindung_Sample_ArchiveService_Archive {
            get {
                return ((string)(this["TORTARIO_Anbindung_Sample_ArchiveService_Archive"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://sds.archive-host.example/TORTARIO.WebServices.Service/Service.asmx?disco?wsdl")]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        public string TORTARIO_Anbindung_Sample_ReceiverService_Receiver {
            get {
                return ((string)(this["TORTARIO_Anbindung_Sample_ReceiverService_Receiver"]));
            }
        }
    }
}
