namespace lormero.Negocio.Properties {
    
    
    // URL setting of the VTEX relay proxy (its constructor reads it); web.config points it at the stand-in on this machine.
    internal sealed partial class Settings {
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost/servicos/ConexaovTex/ConexaovTex.asmx")]
        public string lormero_negocio_ConexaovTex_ConexaovTex {
            get {
                return ((string)(this["lormero_negocio_ConexaovTex_ConexaovTex"]));
            }
        }
    }
}
