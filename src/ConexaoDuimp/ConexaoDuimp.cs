/*
 * Acts as a SOAP-over-HTTP client for a remote service with five operations: two authentication
 * calls and three queries, each returning a string. Each operation has a blocking form that calls
 * Invoke and casts the first result, and an async form that calls InvokeAsync with a lazily built
 * callback. When an async call ends, that callback wraps the library's completion data in an
 * operation-specific args object and raises the matching event. The constructor takes the endpoint
 * from application settings. The Url and UseDefaultCredentials overrides share one flag, so
 * credentials switched on automatically for a localhost endpoint are switched off again when the
 * Url moves elsewhere, unless the caller chose them.
 */
namespace lormero.Negocio.ConexaoDuimp {
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9149")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Web.Services.WebServiceBindingAttribute(Name="ConexaoDuimpSoap", Namespace="http://www.lormero.net/")]
    public class ConexaoDuimp : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Each of these completion delegates stays null until the first async call of its
        /// operation creates it, and is then reused for every later call of that operation.
        /// </summary>
        private System.Threading.SendOrPostCallback AutenticarHomologacaoOperationCompleted;
        
        private System.Threading.SendOrPostCallback AutenticarProducaoOperationCompleted;
        
        private System.Threading.SendOrPostCallback ConsultarDuimpOperationCompleted;
        
        private System.Threading.SendOrPostCallback ConsultarItensDuimpOperationCompleted;
        
        private System.Threading.SendOrPostCallback ConsultarDuimpCompletaOperationCompleted;
        
        /// <summary>
        /// True when the caller chose UseDefaultCredentials, or when the endpoint was not local at
        /// construction; false when the constructor switched credentials on by itself for a local
        /// endpoint.
        /// </summary>
        private bool useDefaultCredentialsSetExplicitly;
        
        public ConexaoDuimp() {
            // Goes through the overriding Url setter below while the flag still has its default
            // value of false, so the local-to-remote check runs here too.
            this.Url = global::lormero.Negocio.Properties.Settings.Default.lormero_negocio_ConexaoDuimp_ConexaoDuimp;
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                // For any other endpoint the flag is set to true, so later Url changes never touch
                // the credentials setting.
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public new string Url {
            get {
                return base.Url;
            }
            set {
                // The old URL is read before base.Url is overwritten. Credentials are dropped only
                // when all three tests hold: the current URL is local, the credentials were set
                // automatically, and the new URL is not local. Moving from localhost port 8080 to
                // a remote host turns them off, while moving to localhost port 9000 keeps them.
                // Short-circuiting means the new value is parsed only when the first two tests
                // pass.
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false))) {
                    // Writes the base property directly so the flag stays false rather than being
                    // marked as the caller's choice.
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
                // Any assignment by the caller, even to the current value, marks the setting as
                // explicit, so later Url changes leave it alone.
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }

        /// <summary>
        /// These events fire only for the async forms, on completion, cancellation or error, and
        /// only when at least one handler is attached.
        /// </summary>
        public event AutenticarHomologacaoCompletedEventHandler AutenticarHomologacaoCompleted;
        
        public event AutenticarProducaoCompletedEventHandler AutenticarProducaoCompleted;
        
        public event ConsultarDuimpCompletedEventHandler ConsultarDuimpCompleted;
        
        public event ConsultarItensDuimpCompletedEventHandler ConsultarItensDuimpCompleted;
        
        public event ConsultarDuimpCompletaCompletedEventHandler ConsultarDuimpCompletaCompleted;
        
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormero.net/AutenticarHomologacao", RequestNamespace="http://www.lormero.net/", ResponseNamespace="http://www.lormero.net/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string AutenticarHomologacao(string clientId, string clientSecret) {
            object[] results = this.Invoke("AutenticarHomologacao", new object[] {
                        clientId,
                        clientSecret});
            return ((string)(results[0]));
        }

        /// <summary>
        /// Passes a null userState, so this call cannot later be targeted by CancelAsync with a
        /// specific state object.
        /// </summary>
        public void AutenticarHomologacaoAsync(string clientId, string clientSecret) {
            this.AutenticarHomologacaoAsync(clientId, clientSecret, null);
        }

        /// <summary>
        /// userState identifies the call for CancelAsync and comes back in the event args. The
        /// library rejects a non-null userState already in use by another pending call.
        /// </summary>
        public void AutenticarHomologacaoAsync(string clientId, string clientSecret, object userState) {
            if ((this.AutenticarHomologacaoOperationCompleted == null)) {
                this.AutenticarHomologacaoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAutenticarHomologacaoOperationCompleted);
            }
            // Returns at once; the outcome reaches OnAutenticarHomologacaoOperationCompleted
            // through the cached delegate.
            this.InvokeAsync("AutenticarHomologacao", new object[] {
                        clientId,
                        clientSecret}, this.AutenticarHomologacaoOperationCompleted, userState);
        }
        
        /// <summary>
        /// arg is the library's InvokeCompletedEventArgs. If no handler is attached, the result or
        /// error of the call is silently dropped.
        /// </summary>
        private void OnAutenticarHomologacaoOperationCompleted(object arg) {
            if ((this.AutenticarHomologacaoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState are passed through unchanged to the
                // operation-specific args type.
                this.AutenticarHomologacaoCompleted(this, new AutenticarHomologacaoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormero.net/AutenticarProducao", RequestNamespace="http://www.lormero.net/", ResponseNamespace="http://www.lormero.net/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string AutenticarProducao(string caminhoPasta, string senhaCertificado) {
            object[] results = this.Invoke("AutenticarProducao", new object[] {
                        caminhoPasta,
                        senhaCertificado});
            return ((string)(results[0]));
        }

        public void AutenticarProducaoAsync(string caminhoPasta, string senhaCertificado) {
            this.AutenticarProducaoAsync(caminhoPasta, senhaCertificado, null);
        }

        /// <summary>
        /// Uses its own cached delegate and event, so completions of the two authentication
        /// operations never reach each other's handlers.
        /// </summary>
        public void AutenticarProducaoAsync(string caminhoPasta, string senhaCertificado, object userState) {
            if ((this.AutenticarProducaoOperationCompleted == null)) {
                this.AutenticarProducaoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAutenticarProducaoOperationCompleted);
            }
            this.InvokeAsync("AutenticarProducao", new object[] {
                        caminhoPasta,
                        senhaCertificado}, this.AutenticarProducaoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises AutenticarProducaoCompleted only when a handler is attached; otherwise the
        /// outcome is discarded.
        /// </summary>
        private void OnAutenticarProducaoOperationCompleted(object arg) {
            if ((this.AutenticarProducaoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AutenticarProducaoCompleted(this, new AutenticarProducaoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormero.net/ConsultarDuimp", RequestNamespace="http://www.lormero.net/", ResponseNamespace="http://www.lormero.net/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string ConsultarDuimp(string setToken, string csrfToken, string numeroDuimp, string versaoDuimp, string ambiente) {
            object[] results = this.Invoke("ConsultarDuimp", new object[] {
                        setToken,
                        csrfToken,
                        numeroDuimp,
                        versaoDuimp,
                        ambiente});
            return ((string)(results[0]));
        }

        public void ConsultarDuimpAsync(string setToken, string csrfToken, string numeroDuimp, string versaoDuimp, string ambiente) {
            this.ConsultarDuimpAsync(setToken, csrfToken, numeroDuimp, versaoDuimp, ambiente, null);
        }

        /// <summary>
        /// Same lazy-delegate and InvokeAsync pattern as the authentication calls, with the five
        /// query arguments in the same order as the blocking form.
        /// </summary>
        public void ConsultarDuimpAsync(string setToken, string csrfToken, string numeroDuimp, string versaoDuimp, string ambiente, object userState) {
            if ((this.ConsultarDuimpOperationCompleted == null)) {
                this.ConsultarDuimpOperationCompleted = new System.Threading.SendOrPostCallback(this.OnConsultarDuimpOperationCompleted);
            }
            this.InvokeAsync("ConsultarDuimp", new object[] {
                        setToken,
                        csrfToken,
                        numeroDuimp,
                        versaoDuimp,
                        ambiente}, this.ConsultarDuimpOperationCompleted, userState);
        }
        
        /// <summary>
        /// Routes only ConsultarDuimp completions, through its own args type.
        /// </summary>
        private void OnConsultarDuimpOperationCompleted(object arg) {
            if ((this.ConsultarDuimpCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ConsultarDuimpCompleted(this, new ConsultarDuimpCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormero.net/ConsultarItensDuimp", RequestNamespace="http://www.lormero.net/", ResponseNamespace="http://www.lormero.net/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string ConsultarItensDuimp(string setToken, string csrfToken, string numeroDuimp, string versaoDuimp, string ambiente) {
            object[] results = this.Invoke("ConsultarItensDuimp", new object[] {
                        setToken,
                        csrfToken,
                        numeroDuimp,
                        versaoDuimp,
                        ambiente});
            return ((string)(results[0]));
        }

        public void ConsultarItensDuimpAsync(string setToken, string csrfToken, string numeroDuimp, string versaoDuimp, string ambiente) {
            this.ConsultarItensDuimpAsync(setToken, csrfToken, numeroDuimp, versaoDuimp, ambiente, null);
        }

        public void ConsultarItensDuimpAsync(string setToken, string csrfToken, string numeroDuimp, string versaoDuimp, string ambiente, object userState) {
            if ((this.ConsultarItensDuimpOperationCompleted == null)) {
                this.ConsultarItensDuimpOperationCompleted = new System.Threading.SendOrPostCallback(this.OnConsultarItensDuimpOperationCompleted);
            }
            this.InvokeAsync("ConsultarItensDuimp", new object[] {
                        setToken,
                        csrfToken,
                        numeroDuimp,
                        versaoDuimp,
                        ambiente}, this.ConsultarItensDuimpOperationCompleted, userState);
        }
        
        /// <summary>
        /// Routes only ConsultarItensDuimp completions, through its own args type.
        /// </summary>
        private void OnConsultarItensDuimpOperationCompleted(object arg) {
            if ((this.ConsultarItensDuimpCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ConsultarItensDuimpCompleted(this, new ConsultarItensDuimpCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormero.net/ConsultarDuimpCompleta", RequestNamespace="http://www.lormero.net/", ResponseNamespace="http://www.lormero.net/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string ConsultarDuimpCompleta(string setToken, string csrfToken, string numeroDuimp, string versaoDuimp, string ambiente) {
            object[] results = this.Invoke("ConsultarDuimpCompleta", new object[] {
                        setToken,
                        csrfToken,
                        numeroDuimp,
                        versaoDuimp,
                        ambiente});
            return ((string)(results[0]));
        }

        public void ConsultarDuimpCompletaAsync(string setToken, string csrfToken, string numeroDuimp, string versaoDuimp, string ambiente) {
            this.ConsultarDuimpCompletaAsync(setToken, csrfToken, numeroDuimp, versaoDuimp, ambiente, null);
        }

        public void ConsultarDuimpCompletaAsync(string setToken, string csrfToken, string numeroDuimp, string versaoDuimp, string ambiente, object userState) {
            if ((this.ConsultarDuimpCompletaOperationCompleted == null)) {
                this.ConsultarDuimpCompletaOperationCompleted = new System.Threading.SendOrPostCallback(this.OnConsultarDuimpCompletaOperationCompleted);
            }
            this.InvokeAsync("ConsultarDuimpCompleta", new object[] {
                        setToken,
                        csrfToken,
                        numeroDuimp,
                        versaoDuimp,
                        ambiente}, this.ConsultarDuimpCompletaOperationCompleted, userState);
        }
        
        /// <summary>
        /// Routes only ConsultarDuimpCompleta completions, through its own args type.
        /// </summary>
        private void OnConsultarDuimpCompletaOperationCompleted(object arg) {
            if ((this.ConsultarDuimpCompletaCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ConsultarDuimpCompletaCompleted(this, new ConsultarDuimpCompletaCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Forwards to the base class. A cancelled call still completes through its callback, with
        /// Cancelled set in the event args.
        /// </summary>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
        
        /// <summary>
        /// A null or empty URL counts as not local, so the setter can compare against an unset
        /// base.Url without parsing it.
        /// </summary>
        private bool IsLocalFileSystemWebService(string url) {
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            // new Uri throws UriFormatException for a relative or malformed string, so the
            // constructor or setter fails before the new URL is stored.
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
    }
}
