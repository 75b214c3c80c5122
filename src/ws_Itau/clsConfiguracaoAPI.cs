namespace lormero.Negocio.ws_Itau {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9031")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.lormero.net/")]
    public class clsConfiguracaoAPI {
        
        private string caminhoFisicoArquivoField;
        
        private string clientIDField;
        
        private string clientSecretField;
        
        private string appKeyField;
        
        private string tokenField;

        private string dsPastaField;

        private bool homologacaoField;

        public string CaminhoFisicoArquivo {
            get {
                return this.caminhoFisicoArquivoField;
            }
            set {
                this.caminhoFisicoArquivoField = value;
            }
        }
        
        public string ClientID {
            get {
                return this.clientIDField;
            }
            set {
                this.clientIDField = value;
            }
        }
        
        public string ClientSecret {
            get {
                return this.clientSecretField;
            }
            set {
                this.clientSecretField = value;
            }
        }
        
        public string AppKey {
            get {
                return this.appKeyField;
            }
            set {
                this.appKeyField = value;
            }
        }
        
        public string Token {
            get {
                return this.tokenField;
            }
            set {
                this.tokenField = value;
            }
        }

        public string DsPasta {
            get {
                return this.dsPastaField;
            }
            set {
                this.dsPastaField = value;
            }
        }

        public bool Homologacao {
            get {
                return this.homologacaoField;
            }
            set {
                this.homologacaoField = value;
            }
        }
    }
}
