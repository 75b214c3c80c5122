/*
 * Holds the application's web service addresses as read-only string properties on one shared
 * Settings instance. Each getter looks its own key up through the ApplicationSettingsBase indexer,
 * so an entry in the configuration file replaces the default given in its DefaultSettingValue
 * attribute, and the default is used when no entry exists. The lormeRoNFe SOAP client reads
 * lormero_negocio_NFe_lormeRoNFe in its constructor. With the default address, which has no
 * explicit port and so uses port 80, that client's localhost check (port 1024 or above) is false,
 * and UseDefaultCredentials is left as it was.
 */
namespace lormero.Negocio.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "9.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {

        /// <summary>
        /// Created once when the class is first used and wrapped by
        /// ApplicationSettingsBase.Synchronized, so every caller shares this one synchronized
        /// instance instead of building its own.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

#region Métodos do Designer de Configurações do Visual Studio
        /// <summary>
        /// Returns the same shared instance on every call; callers go through this property to read
        /// any setting below.
        /// </summary>
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
#endregion

        /// <summary>
        /// Application-scoped, so it is read-only at runtime and a value in the configuration file
        /// overrides this default. The lormeRoNFe client constructor reads this setting as its Url.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost/lormero.paginas/nfe/lormeRoNFe.asmx")]
        public string lormero_negocio_NFe_lormeRoNFe {
            get {
                // The indexer key must match the property name exactly, because
                // ApplicationSettingsBase throws SettingsPropertyNotFoundException for an unknown
                // name; the value is held as a string, so the cast does not convert anything.
                return ((string)(this["lormero_negocio_NFe_lormeRoNFe"]));
            }
        }


        /// <summary>
        /// Unlike the settings from lormero_negocio_lormeRoLog_lormeRoIntegracaoSystax onward, this
        /// one has no SpecialSetting.WebServiceUrl marker; at runtime it is read through the
        /// indexer in the same way as the others.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost/lormero.paginas/AlocacaoCargaMobile/AlocacaoCarga.asmx")]
        public string lormero_negocio_AlocacaoCargaMobile_AlocacaoCarga {
            get {
                // Same lookup pattern as the other getters: the key string and the property name
                // must stay identical if either one is renamed.
                return ((string)(this["lormero_negocio_AlocacaoCargaMobile_AlocacaoCarga"]));
            }
        }

        /// <summary>
        /// The path differs from lormero_negocio_NFe_lormeRoNFe only in the casing of "NFe". The
        /// lormeRoNFe client reads the other setting, not this one.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost/lormero.paginas/NFe/lormeRoNFe.asmx")]
        public string lormero_negocio_NFe_lormeRoNFe1 {
            get {
                return ((string)(this["lormero_negocio_NFe_lormeRoNFe1"]));
            }
        }

        /// <summary>
        /// SpecialSetting.WebServiceUrl tags this value as a web service address, but it is still
        /// an ordinary application-scoped string when read at runtime.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost/lormero.paginas/Externo/lormeRoIntegracaoSystax.asmx")]
        public string lormero_negocio_lormeRoLog_lormeRoIntegracaoSystax {
            // The key contains lormeRoLog while the default path points into the Externo folder;
            // the lookup uses only the key, so the folder name has no effect on it.
            get {
                return ((string)(this["lormero_negocio_lormeRoLog_lormeRoIntegracaoSystax"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost/servicos/ws_Vtex/Service.asmx")]
        public string lormero_negocio_ws_Vtex_Service {
            // Returns the configured value if one exists; otherwise the localhost default under
            // the servicos folder is returned.
            get {
                return ((string)(this["lormero_negocio_ws_Vtex_Service"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost/servicos/ws_Tray/TrayWebService.asmx")]
        public string lormero_negocio_ws_Tray1_TrayWebServicewsdl {
            // The key ends in Tray1 and wsdl, yet the default address points at
            // TrayWebService.asmx rather than a WSDL document; callers receive the address exactly
            // as stored.
            get {
                return ((string)(this["lormero_negocio_ws_Tray1_TrayWebServicewsdl"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost/servicos/ws_Magento/MagentoService.asmx")]
        public string lormero_negocio_ws_Magento_MagentoService {
            // Read-only at runtime because it is application-scoped; changing the address means
            // editing the configuration file, not assigning in code.
            get {
                return ((string)(this["lormero_negocio_ws_Magento_MagentoService"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost/servicos/ConexaoJet/ConexaoJet.asmx")]
        public string lormero_negocio_ConexaoJet_ConexaoJet {
            // Like every default in this class, this one names localhost, so a deployment must
            // override it in configuration to reach another host.
            get {
                return ((string)(this["lormero_negocio_ConexaoJet_ConexaoJet"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost/servicos/ConexaoNova/Conexao.asmx")]
        public string lormero_negocio_ConexaoNova_Conexao {
            // The key joins the ConexaoNova folder with the Conexao.asmx file name, matching the
            // default path segment by segment.
            get {
                return ((string)(this["lormero_negocio_ConexaoNova_Conexao"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost/servicos/ConexaoDuimp/ConexaoDuimp.asmx")]
        public string lormero_negocio_ConexaoDuimp_ConexaoDuimp {
            // Follows the same lookup pattern as the other getters; a missing configuration entry
            // falls back to the ConexaoDuimp.asmx default.
            get {
                return ((string)(this["lormero_negocio_ConexaoDuimp_ConexaoDuimp"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost/servicos/ws_Itau/ConexaoItau.asmx")]
        public string lormero_negocio_ws_Itau_ConexaoItau {
            // Returns the stored address without checking it; any URI parsing happens in whichever
            // client consumes the value.
            get {
                return ((string)(this["lormero_negocio_ws_Itau_ConexaoItau"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost/servicos/ws_BancoBrasil/ConexaoBB.asmx")]
        public string lormero_negocio_ws_BancoBrasil_ConexaoBB {
            // Last setting in the class; a new address added here needs its own key, attributes
            // and getter in the same shape.
            get {
                return ((string)(this["lormero_negocio_ws_BancoBrasil_ConexaoBB"]));
            }
        }
    }
}
