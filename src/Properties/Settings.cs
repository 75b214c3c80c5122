namespace lormero.Negocio.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "9.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {

        /// <summary>
        /// Wrapped by Synchronized so that concurrent access through Default shares one thread-safe
        /// instance.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

#region Métodos do Designer de Configurações do Visual Studio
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
                return ((string)(this["lormero_negocio_NFe_lormeRoNFe"]));
            }
        }


        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost/lormero.paginas/AlocacaoCargaMobile/AlocacaoCarga.asmx")]
        public string lormero_negocio_AlocacaoCargaMobile_AlocacaoCarga {
            get {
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
    }
}
