namespace lormero.Negocio.ws_Itau {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9031")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.lormero.net/")]
    public class Endereco {
        
        private string nomeLogradouroField;
        
        private string nomeBairroField;
        
        private string nomeCidadeField;
        
        private string siglaUFField;
        
        private string numeroCEPField;
        
        public string NomeLogradouro {
            get {
                return this.nomeLogradouroField;
            }
            set {
                this.nomeLogradouroField = value;
            }
        }
        
        public string NomeBairro {
            get {
                return this.nomeBairroField;
            }
            set {
                this.nomeBairroField = value;
            }
        }
        
        public string NomeCidade {
            get {
                return this.nomeCidadeField;
            }
            set {
                this.nomeCidadeField = value;
            }
        }
        
        public string SiglaUF {
            get {
                return this.siglaUFField;
            }
            set {
                this.siglaUFField = value;
            }
        }
        
        public string NumeroCEP {
            get {
                return this.numeroCEPField;
            }
            set {
                this.numeroCEPField = value;
            }
        }
    }
}
