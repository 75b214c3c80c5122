namespace lormero.Negocio.ws_Itau {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9031")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ConexaoItauSoap", Namespace="http://www.lormero.net/")]
    public partial class ConexaoItau : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback CriarBoletoOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        /// <remarks/>
        public ConexaoItau() {
            this.Url = global::lormero.Negocio.Properties.Settings.Default.lormero_negocio_ws_Itau_ConexaoItau;
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public new string Url {
            get {
                return base.Url;
            }
            set {
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false))) {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }
        
        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        /// <remarks/>
        public event CriarBoletoCompletedEventHandler CriarBoletoCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormero.net/CriarBoleto", RequestNamespace="http://www.lormero.net/", ResponseNamespace="http://www.lormero.net/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string CriarBoleto(clsItau boleto, clsConfiguracaoAPI objConfig) {
            object[] results = this.Invoke("CriarBoleto", new object[] {
                        boleto,
                        objConfig});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void CriarBoletoAsync(clsItau boleto, clsConfiguracaoAPI objConfig) {
            this.CriarBoletoAsync(boleto, objConfig, null);
        }
        
        /// <remarks/>
        public void CriarBoletoAsync(clsItau boleto, clsConfiguracaoAPI objConfig, object userState) {
            if ((this.CriarBoletoOperationCompleted == null)) {
                this.CriarBoletoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCriarBoletoOperationCompleted);
            }
            this.InvokeAsync("CriarBoleto", new object[] {
                        boleto,
                        objConfig}, this.CriarBoletoOperationCompleted, userState);
        }
        
        private void OnCriarBoletoOperationCompleted(object arg) {
            if ((this.CriarBoletoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CriarBoletoCompleted(this, new CriarBoletoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
        
        private bool IsLocalFileSystemWebService(string url) {
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9031")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.lormero.net/")]
    public partial class clsItau {
        
        private string etapaProcessoBoletoField;
        
        private string codigoCanalOperacaoField;
        
        private Beneficiario beneficiarioField;
        
        private DadoBoleto dadoBoletoField;
        
        /// <remarks/>
        public string EtapaProcessoBoleto {
            get {
                return this.etapaProcessoBoletoField;
            }
            set {
                this.etapaProcessoBoletoField = value;
            }
        }
        
        /// <remarks/>
        public string CodigoCanalOperacao {
            get {
                return this.codigoCanalOperacaoField;
            }
            set {
                this.codigoCanalOperacaoField = value;
            }
        }
        
        /// <remarks/>
        public Beneficiario Beneficiario {
            get {
                return this.beneficiarioField;
            }
            set {
                this.beneficiarioField = value;
            }
        }
        
        /// <remarks/>
        public DadoBoleto DadoBoleto {
            get {
                return this.dadoBoletoField;
            }
            set {
                this.dadoBoletoField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9031")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.lormero.net/")]
    public partial class Beneficiario {
        
        private string idBeneficiarioField;
        
        /// <remarks/>
        public string IdBeneficiario {
            get {
                return this.idBeneficiarioField;
            }
            set {
                this.idBeneficiarioField = value;
            }
        }
    }
}
