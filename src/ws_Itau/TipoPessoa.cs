namespace lormero.Negocio.ws_Itau {
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9031")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.lormero.net/")]
    public class TipoPessoa {
        
        private string codigoTipoPessoaField;
        
        private string numeroCadastroPessoaFisicaField;
        
        private string numeroCadastroNacionalPessoaJuridicaField;
        
        public string CodigoTipoPessoa {
            get {
                return this.codigoTipoPessoaField;
            }
            set {
                this.codigoTipoPessoaField = value;
            }
        }
        
        public string NumeroCadastroPessoaFisica {
            get {
                return this.numeroCadastroPessoaFisicaField;
            }
            set {
                this.numeroCadastroPessoaFisicaField = value;
            }
        }
        
        public string NumeroCadastroNacionalPessoaJuridica {
            get {
                return this.numeroCadastroNacionalPessoaJuridicaField;
            }
            set {
                this.numeroCadastroNacionalPessoaJuridicaField = value;
            }
        }
    }
}
