namespace lormero.Negocio.ws_Itau {
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9031")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.lormero.net/")]
    public class Pessoa {
        
        private string nomePessoaField;
        
        private TipoPessoa tipoPessoaField;
        
        public string NomePessoa {
            get {
                return this.nomePessoaField;
            }
            set {
                this.nomePessoaField = value;
            }
        }
        
        public TipoPessoa TipoPessoa {
            get {
                return this.tipoPessoaField;
            }
            set {
                this.tipoPessoaField = value;
            }
        }
    }
}
