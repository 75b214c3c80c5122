/*
 * Provides two read-only string settings, each read through the settings indexer under a key equal
 * to its own property name, with a built-in default used only when configuration supplies no value
 * for that key.
 */
namespace lormero.Negocio.Properties {
    
    
    // URL settings of the NuvemShop and AnyMarket relay proxies (their constructors read them); web.config points them
    // at the stand-ins on this machine.
    internal sealed partial class Settings {
        
        /// <summary>
        /// Application scope leaves the property without a setter, so this value changes only
        /// through the application's configuration file.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost/servicos/ConexaoNuvemShop/ConexaoNuvemShop.asmx")]
        public string lormero_negocio_ConexaoNuvemShop_ConexaoNuvemShop {
            get {
                return ((string)(this["lormero_negocio_ConexaoNuvemShop_ConexaoNuvemShop"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost/servicos/ConexaoAnyMarket/ConexaoAnyMarket.asmx")]
        public string lormero_negocio_ConexaoAnyMarket_ConexaoAnyMarket {
            get {
                // The key must match the property name exactly; renaming the property without
                // changing this string makes the lookup fail.
                return ((string)(this["lormero_negocio_ConexaoAnyMarket_ConexaoAnyMarket"]));
            }
        }
    }
}
