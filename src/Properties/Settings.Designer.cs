namespace lormero.Negocio.Properties {
    
    
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator"+
            "", "10.0.0.0")]
        [global::System.Configuration.DefaultSettingValueAttribute("http://www.store.example/api/v2_soap/index?wsdl=1")]
        public string lormero_negocio_ws_Magento_NorraBex_MagentoService {
            get {
                return ((string)(this["lormero_negocio_ws_Magento_NorraBex_MagentoService"]));
            }
        }
    }
}
