namespace lormero.Negocio.ConexaoJet {
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9031")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ConexaoJetSoap", Namespace="http://www.lormero.net/")]
    public class ConexaoJet : System.Web.Services.Protocols.SoapHttpClientProtocol {
        private System.Threading.SendOrPostCallback BuscaPedidoOperationCompleted;
        private System.Threading.SendOrPostCallback AlterarStatusPedidoOperationCompleted;
        private bool useDefaultCredentialsSetExplicitly;
        
        /// <remarks/>
        public ConexaoJet() {
            this.Url = global::lormero.Negocio.Properties.Settings.Default.lormero_negocio_ConexaoJet_ConexaoJet;
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        /// <remarks/>
        public new string Url {
            get {
                return base.Url;
            }
            set {
                if ((this.IsLocalFileSystemWebService(base.Url) & (this.useDefaultCredentialsSetExplicitly == false) & (this.IsLocalFileSystemWebService(value) == false))) {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }
        
        /// <remarks/>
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
        public event BuscaPedidoCompletedEventHandler BuscaPedidoCompleted;
        
        /// <remarks/>
        public event AlterarStatusPedidoCompletedEventHandler AlterarStatusPedidoCompleted;

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormero.net/BuscaPedido", RequestNamespace="http://www.lormero.net/", ResponseNamespace="http://www.lormero.net/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string BuscaPedido(string url, string method, object body, string token) {
            object[] results = this.Invoke("BuscaPedido", new object[] {
                        url,
                        method,
                        body,
                        token});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void BuscaPedidoAsync(string url, string method, object body, string token) {
            this.BuscaPedidoAsync(url, method, body, token, null);
        }
        
        /// <remarks/>
        public void BuscaPedidoAsync(string url, string method, object body, string token, object userState) {
            if ((this.BuscaPedidoOperationCompleted == null)) {
                this.BuscaPedidoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnBuscaPedidoOperationCompleted);
            }
            this.InvokeAsync("BuscaPedido", new object[] {
                        url,
                        method,
                        body,
                        token}, this.BuscaPedidoOperationCompleted, userState);
        }
        
        private void OnBuscaPedidoOperationCompleted(object arg) {
            if ((this.BuscaPedidoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.BuscaPedidoCompleted(this, new BuscaPedidoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormero.net/AlterarStatusPedido", RequestNamespace="http://www.lormero.net/", ResponseNamespace="http://www.lormero.net/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool AlterarStatusPedido(string url, string method, string body, string token) {
            object[] results = this.Invoke("AlterarStatusPedido", new object[] {
                        url,
                        method,
                        body,
                        token});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void AlterarStatusPedidoAsync(string url, string method, string body, string token) {
            this.AlterarStatusPedidoAsync(url, method, body, token, null);
        }
        
        /// <remarks/>
        public void AlterarStatusPedidoAsync(string url, string method, string body, string token, object userState) {
            if ((this.AlterarStatusPedidoOperationCompleted == null)) {
                this.AlterarStatusPedidoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAlterarStatusPedidoOperationCompleted);
            }
            this.InvokeAsync("AlterarStatusPedido", new object[] {
                        url,
                        method,
                        body,
                        token}, this.AlterarStatusPedidoOperationCompleted, userState);
        }
        
        private void OnAlterarStatusPedidoOperationCompleted(object arg) {
            if ((this.AlterarStatusPedidoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AlterarStatusPedidoCompleted(this, new AlterarStatusPedidoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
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
}
