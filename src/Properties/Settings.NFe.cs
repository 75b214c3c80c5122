/*
 * Holds the endpoint addresses for the fiscal-document SOAP clients in this project. Each client
 * constructor, such as the one in NfeAutorizacao, copies one of these values into its Url before
 * any call is made, so the value read here decides where that client's requests go. Every property
 * is read-only, application-scoped and keyed by its own name, and its attribute default applies
 * only when configuration omits that key.
 */
namespace lormero.Negocio.Properties {
    
    
    // URL settings of the SEFAZ and Sao Paulo NFS-e proxies (their constructors read them); web.config points them at
    // the stand-ins on this machine.
    internal sealed partial class Settings {
        
        /// <summary>
        /// The WebServiceUrl special-setting marker flags this value as a web service address
        /// rather than an ordinary string setting; the getter reads it the same way either way.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost/servicos/Sefaz/NfeRecepcao.asmx")]
        public string lormero_negocio_nfeRecepcaoLote_NfeRecepcao {
            get {
                // The indexer returns object, so the cast to string is needed, and a key that
                // names no defined setting makes the lookup throw instead of returning null.
                return ((string)(this["lormero_negocio_nfeRecepcaoLote_NfeRecepcao"]));
            }
        }
        
        /// <summary>
        /// This key is separate from the one above, so the two addresses can differ in
        /// configuration, and changing one leaves the other untouched.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost/servicos/Sefaz/NfeRecepcao2.asmx")]
        public string lormero_negocio_nfeRecepcaoLote2_NfeRecepcao2 {
            get {
                return ((string)(this["lormero_negocio_nfeRecepcaoLote2_NfeRecepcao2"]));
            }
        }
        
        /// <summary>
        /// The NfeAutorizacao constructor reads this value and assigns it to Url right after
        /// switching SoapVersion to SOAP 1.2, and nfeAutorizacaoLote then posts to it.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost/servicos/Sefaz/NfeAutorizacao.asmx")]
        public string lormero_negocio_NFeAutorizacao_NfeAutorizacao {
            get {
                // A client keeps the address it received at construction; assigning its Url
                // afterwards redirects only that instance.
                return ((string)(this["lormero_negocio_NFeAutorizacao_NfeAutorizacao"]));
            }
        }
        
        /// <summary>
        /// The NfeAutorizacao3 constructor in the NFeAutorizacaoPR namespace reads this key, which
        /// is distinct from the NfeAutorizacao key, so the two clients can target different hosts
        /// at the same time.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost/servicos/Sefaz/NfeAutorizacao3.asmx")]
        public string lormero_negocio_NFeAutorizacaoPR_NfeAutorizacao3 {
            get {
                return ((string)(this["lormero_negocio_NFeAutorizacaoPR_NfeAutorizacao3"]));
            }
        }
        
        /// <summary>
        /// The NfeRetAutorizacao constructor reads this value, and its nfeRetAutorizacaoLote call
        /// goes to this address with the nfeCabecMsg header sent and read back.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost/servicos/Sefaz/NfeRetAutorizacao.asmx")]
        public string lormero_negocio_NFeRetAutorizacao_NfeRetAutorizacao {
            get {
                return ((string)(this["lormero_negocio_NFeRetAutorizacao_NfeRetAutorizacao"]));
            }
        }
        
        /// <summary>
        /// The NfeRetAutorizacao3 constructor reads this value. Its operation is named
        /// nfeRetAutorizacao rather than nfeRetAutorizacaoLote, so both the address and the SOAP
        /// action differ from the previous pair.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost/servicos/Sefaz/NfeRetAutorizacao3.asmx")]
        public string lormero_negocio_NFeRetAutorizacaoPR_NfeRetAutorizacao3 {
            get {
                return ((string)(this["lormero_negocio_NFeRetAutorizacaoPR_NfeRetAutorizacao3"]));
            }
        }
        
        /// <summary>
        /// Nothing in this class ties one setting to another, so each key is configured and read on
        /// its own, and moving one service means editing only its own entry.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost/servicos/Sefaz/NfeRetRecepcao2.asmx")]
        public string lormero_negocio_nfeRetRecepcao2_NfeRetRecepcao2 {
            get {
                return ((string)(this["lormero_negocio_nfeRetRecepcao2_NfeRetRecepcao2"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost/servicos/Sefaz/NfeConsulta.asmx")]
        public string lormero_negocio_nfeConsulta_NfeConsulta {
            get {
                return ((string)(this["lormero_negocio_nfeConsulta_NfeConsulta"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost/servicos/Sefaz/NfeConsulta2.asmx")]
        public string lormero_negocio_nfeConsulta2_NfeConsulta2 {
            get {
                return ((string)(this["lormero_negocio_nfeConsulta2_NfeConsulta2"]));
            }
        }
        
        /// <summary>
        /// The two status-service addresses sit under separate keys with numbered suffixes. The
        /// getter code is identical and only the key string differs, so a copied property needs
        /// both its name and its key changed.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost/servicos/Sefaz/NfeStatusServico2.asmx")]
        public string lormero_negocio_nfeStatusServicoNF2_NfeStatusServico2 {
            get {
                return ((string)(this["lormero_negocio_nfeStatusServicoNF2_NfeStatusServico2"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost/servicos/Sefaz/NfeStatusServico3.asmx")]
        public string lormero_negocio_nfeStatusServicoNF3pr_NfeStatusServico3 {
            get {
                return ((string)(this["lormero_negocio_nfeStatusServicoNF3pr_NfeStatusServico3"]));
            }
        }
        
        /// <summary>
        /// The getter returns the value as stored, without trimming or validating it, so any check
        /// of the address falls to the client that uses it.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost/servicos/Sefaz/NfeInutilizacao2.asmx")]
        public string lormero_negocio_nfeInutilizacaoNF2_NfeInutilizacao2 {
            get {
                return ((string)(this["lormero_negocio_nfeInutilizacaoNF2_NfeInutilizacao2"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost/servicos/Sefaz/NfeInutilizacao3.asmx")]
        public string lormero_negocio_nfeInutilizacaoNFpr_NfeInutilizacao3 {
            get {
                return ((string)(this["lormero_negocio_nfeInutilizacaoNFpr_NfeInutilizacao3"]));
            }
        }
        
        /// <summary>
        /// Because this setting is application-scoped, saving settings from code does not persist a
        /// changed value; only the configuration file changes it.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost/servicos/Sefaz/RecepcaoEvento.asmx")]
        public string lormero_negocio_CCe_RecepcaoEvento {
            get {
                return ((string)(this["lormero_negocio_CCe_RecepcaoEvento"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost/servicos/Sefaz/CadConsultaCadastro2.asmx")]
        public string lormero_negocio_consultaCadastro_CadConsultaCadastro2 {
            get {
                return ((string)(this["lormero_negocio_consultaCadastro_CadConsultaCadastro2"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost/servicos/Sefaz/SCERecepcaoRFB.asmx")]
        public string lormero_negocio_envioDPEC_SCERecepcaoRFB {
            get {
                return ((string)(this["lormero_negocio_envioDPEC_SCERecepcaoRFB"]));
            }
        }
        
        /// <summary>
        /// The LoteNFe constructor reads this value. Unlike the NfeAutorizacao clients, it does not
        /// switch to SOAP 1.2, and EnvioRPS and CancelamentoNFe both post to this one address with
        /// their own SOAP actions.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost/servicos/NFeServico/LoteNFe.asmx")]
        public string lormero_negocio_NFeServico_LoteNFe {
            get {
                return ((string)(this["lormero_negocio_NFeServico_LoteNFe"]));
            }
        }
    }
}
