namespace lormero.Negocio.ws_Itau {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9031")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.lormero.net/")]
    public class DadoBoleto {
        
        private string descricaoInstrumentoCobrancaField;
        
        private string tipoBoletoField;
        
        private string codigoCarteiraField;
        
        private string codigoEspecieField;
        
        private string valorAbatimentoField;
        
        private string dataEmissaoField;
        
        private System.Nullable<bool> pagamentoParcialField;
        
        private System.Nullable<int> quantidadeMaximoParcialField;
        
        private Pagador pagadorField;
        
        private SacadorAvalista sacadorAvalistaField;
        
        private DadosIndividuaisBoleto[] dadosIndividuaisBoletoField;
        
        private Juros jurosField;
        
        private Multa multaField;
        
        private Desconto descontoField;
        
        private RecebimentoDivergente recebimentoDivergenteField;
        
        private bool descontoExpressoField;
        
        public string DescricaoInstrumentoCobranca {
            get {
                return this.descricaoInstrumentoCobrancaField;
            }
            set {
                this.descricaoInstrumentoCobrancaField = value;
            }
        }
        
        public string TipoBoleto {
            get {
                return this.tipoBoletoField;
            }
            set {
                this.tipoBoletoField = value;
            }
        }
        
        public string CodigoCarteira {
            get {
                return this.codigoCarteiraField;
            }
            set {
                this.codigoCarteiraField = value;
            }
        }
        
        public string CodigoEspecie {
            get {
                return this.codigoEspecieField;
            }
            set {
                this.codigoEspecieField = value;
            }
        }
        
        public string ValorAbatimento {
            get {
                return this.valorAbatimentoField;
            }
            set {
                this.valorAbatimentoField = value;
            }
        }
        
        public string DataEmissao {
            get {
                return this.dataEmissaoField;
            }
            set {
                this.dataEmissaoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> PagamentoParcial {
            get {
                return this.pagamentoParcialField;
            }
            set {
                this.pagamentoParcialField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> QuantidadeMaximoParcial {
            get {
                return this.quantidadeMaximoParcialField;
            }
            set {
                this.quantidadeMaximoParcialField = value;
            }
        }
        
        public Pagador Pagador {
            get {
                return this.pagadorField;
            }
            set {
                this.pagadorField = value;
            }
        }
        
        public SacadorAvalista SacadorAvalista {
            get {
                return this.sacadorAvalistaField;
            }
            set {
                this.sacadorAvalistaField = value;
            }
        }
        
        public DadosIndividuaisBoleto[] DadosIndividuaisBoleto {
            get {
                return this.dadosIndividuaisBoletoField;
            }
            set {
                this.dadosIndividuaisBoletoField = value;
            }
        }
        
        public Juros Juros {
            get {
                return this.jurosField;
            }
            set {
                this.jurosField = value;
            }
        }
        
        public Multa Multa {
            get {
                return this.multaField;
            }
            set {
                this.multaField = value;
            }
        }
        
        public Desconto Desconto {
            get {
                return this.descontoField;
            }
            set {
                this.descontoField = value;
            }
        }
        
        public RecebimentoDivergente RecebimentoDivergente {
            get {
                return this.recebimentoDivergenteField;
            }
            set {
                this.recebimentoDivergenteField = value;
            }
        }
        
        public bool DescontoExpresso {
            get {
                return this.descontoExpressoField;
            }
            set {
                this.descontoExpressoField = value;
            }
        }
    }
}
