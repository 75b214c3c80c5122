namespace lormero.Negocio.ws_Itau {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9031")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.lormero.net/")]
    public class DadosIndividuaisBoleto {
        
        private string numeroNossoNumeroField;
        
        private string dataVencimentoField;
        
        private string valorTituloField;
        
        private string dataLimitePagamentoField;
        
        private string textoUsoBeneficiarioField;
        
        private string textoSeuNumeroField;
        
        public string NumeroNossoNumero {
            get {
                return this.numeroNossoNumeroField;
            }
            set {
                this.numeroNossoNumeroField = value;
            }
        }
        
        public string DataVencimento {
            get {
                return this.dataVencimentoField;
            }
            set {
                this.dataVencimentoField = value;
            }
        }
        
        public string ValorTitulo {
            get {
                return this.valorTituloField;
            }
            set {
                this.valorTituloField = value;
            }
        }
        
        public string DataLimitePagamento {
            get {
                return this.dataLimitePagamentoField;
            }
            set {
                this.dataLimitePagamentoField = value;
            }
        }
        
        public string TextoUsoBeneficiario {
            get {
                return this.textoUsoBeneficiarioField;
            }
            set {
                this.textoUsoBeneficiarioField = value;
            }
        }
        
        public string TextoSeuNumero {
            get {
                return this.textoSeuNumeroField;
            }
            set {
                this.textoSeuNumeroField = value;
            }
        }
    }
}
