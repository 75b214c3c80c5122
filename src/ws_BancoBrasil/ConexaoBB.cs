namespace lormero.Negocio.ws_BancoBrasil {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9031")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ConexaoBBSoap", Namespace="http://www.lormero.net/")]
    public partial class ConexaoBB : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public ConexaoBB() {
            this.Url = global::lormero.Negocio.Properties.Settings.Default.lormero_negocio_ws_BancoBrasil_ConexaoBB;
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormero.net/CriarBoleto", RequestNamespace="http://www.lormero.net/", ResponseNamespace="http://www.lormero.net/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string CriarBoleto(clsBancoBrasilAPI boleto, clsConfiguracaoAPI objConfig) {
            object[] results = this.Invoke("CriarBoleto", new object[] {
                        boleto,
                        objConfig});
            return ((string)(results[0]));
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9031")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.lormero.net/")]
    public partial class clsBancoBrasilAPI {
        
        private int numeroConvenioField;
        private string numeroCarteiraField;
        private int numeroVariacaoCarteiraField;
        private int codigoModalidadeField;
        private string dataEmissaoField;
        private string dataVencimentoField;
        private double valorOriginalField;
        private string codigoAceiteField;
        private int codigoTipoTituloField;
        private string descricaoTipoTituloField;
        private string indicadorPermissaoRecebimentoParcialField;
        private string numeroTituloBeneficiarioField;
        private string numeroTituloClienteField;
        private string mensagemBloquetoOcorrenciaField;
        private Juros jurosMoraField;
        private Multa multaField;
        private Pagador pagadorField;
        
        /// <remarks/>
        public int numeroConvenio { get { return this.numeroConvenioField; } set { this.numeroConvenioField = value; } }
        /// <remarks/>
        public string numeroCarteira { get { return this.numeroCarteiraField; } set { this.numeroCarteiraField = value; } }
        /// <remarks/>
        public int numeroVariacaoCarteira { get { return this.numeroVariacaoCarteiraField; } set { this.numeroVariacaoCarteiraField = value; } }
        /// <remarks/>
        public int codigoModalidade { get { return this.codigoModalidadeField; } set { this.codigoModalidadeField = value; } }
        /// <remarks/>
        public string dataEmissao { get { return this.dataEmissaoField; } set { this.dataEmissaoField = value; } }
        /// <remarks/>
        public string dataVencimento { get { return this.dataVencimentoField; } set { this.dataVencimentoField = value; } }
        /// <remarks/>
        public double valorOriginal { get { return this.valorOriginalField; } set { this.valorOriginalField = value; } }
        /// <remarks/>
        public string codigoAceite { get { return this.codigoAceiteField; } set { this.codigoAceiteField = value; } }
        /// <remarks/>
        public int codigoTipoTitulo { get { return this.codigoTipoTituloField; } set { this.codigoTipoTituloField = value; } }
        /// <remarks/>
        public string descricaoTipoTitulo { get { return this.descricaoTipoTituloField; } set { this.descricaoTipoTituloField = value; } }
        /// <remarks/>
        public string indicadorPermissaoRecebimentoParcial { get { return this.indicadorPermissaoRecebimentoParcialField; } set { this.indicadorPermissaoRecebimentoParcialField = value; } }
        /// <remarks/>
        public string numeroTituloBeneficiario { get { return this.numeroTituloBeneficiarioField; } set { this.numeroTituloBeneficiarioField = value; } }
        /// <remarks/>
        public string numeroTituloCliente { get { return this.numeroTituloClienteField; } set { this.numeroTituloClienteField = value; } }
        /// <remarks/>
        public string mensagemBloquetoOcorrencia { get { return this.mensagemBloquetoOcorrenciaField; } set { this.mensagemBloquetoOcorrenciaField = value; } }
        /// <remarks/>
        public Juros jurosMora { get { return this.jurosMoraField; } set { this.jurosMoraField = value; } }
        /// <remarks/>
        public Multa multa { get { return this.multaField; } set { this.multaField = value; } }
        /// <remarks/>
        public Pagador pagador { get { return this.pagadorField; } set { this.pagadorField = value; } }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9031")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.lormero.net/")]
    public partial class Juros {
        
        private int tipoField;
        private decimal valorField;
        
        /// <remarks/>
        public int tipo { get { return this.tipoField; } set { this.tipoField = value; } }
        /// <remarks/>
        public decimal valor { get { return this.valorField; } set { this.valorField = value; } }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9031")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.lormero.net/")]
    public partial class Multa {
        
        private int tipoField;
        private string dataField;
        private decimal valorField;
        private decimal porcentagemField;
        
        /// <remarks/>
        public int tipo { get { return this.tipoField; } set { this.tipoField = value; } }
        /// <remarks/>
        public string data { get { return this.dataField; } set { this.dataField = value; } }
        /// <remarks/>
        public decimal valor { get { return this.valorField; } set { this.valorField = value; } }
        /// <remarks/>
        public decimal porcentagem { get { return this.porcentagemField; } set { this.porcentagemField = value; } }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9031")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.lormero.net/")]
    public partial class Pagador {
        
        private int tipoInscricaoField;
        private string numeroInscricaoField;
        private string nomeField;
        private string enderecoField;
        private string cepField;
        private string cidadeField;
        private string bairroField;
        private string ufField;
        
        /// <remarks/>
        public int tipoInscricao { get { return this.tipoInscricaoField; } set { this.tipoInscricaoField = value; } }
        /// <remarks/>
        public string numeroInscricao { get { return this.numeroInscricaoField; } set { this.numeroInscricaoField = value; } }
        /// <remarks/>
        public string nome { get { return this.nomeField; } set { this.nomeField = value; } }
        /// <remarks/>
        public string endereco { get { return this.enderecoField; } set { this.enderecoField = value; } }
        /// <remarks/>
        public string cep { get { return this.cepField; } set { this.cepField = value; } }
        /// <remarks/>
        public string cidade { get { return this.cidadeField; } set { this.cidadeField = value; } }
        /// <remarks/>
        public string bairro { get { return this.bairroField; } set { this.bairroField = value; } }
        /// <remarks/>
        public string uf { get { return this.ufField; } set { this.ufField = value; } }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9031")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.lormero.net/")]
    public partial class clsConfiguracaoAPI {
        
        private string clientIDField;
        private string clientSecretField;
        private string appKeyField;
        private string tokenField;
        private bool homologacaoField;
        
        /// <remarks/>
        public string ClientID { get { return this.clientIDField; } set { this.clientIDField = value; } }
        /// <remarks/>
        public string ClientSecret { get { return this.clientSecretField; } set { this.clientSecretField = value; } }
        /// <remarks/>
        public string AppKey { get { return this.appKeyField; } set { this.appKeyField = value; } }
        /// <remarks/>
        public string Token { get { return this.tokenField; } set { this.tokenField = value; } }
        /// <remarks/>
        public bool Homologacao { get { return this.homologacaoField; } set { this.homologacaoField = value; } }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9031")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class CriarBoletoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal CriarBoletoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9031")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class AlteracaoBoletoBBCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal AlteracaoBoletoBBCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
}
