/*
 * Calls the SearchCategory operation of a SOAP service whose address comes from application
 * settings, either blocking through Invoke or asynchronously through InvokeAsync with a completion
 * event. The Url and UseDefaultCredentials properties hide the base ones to keep one rule. A
 * service on localhost at port 1024 or above is called with the current Windows credentials unless
 * the caller chose otherwise. Moving Url off localhost turns those implicitly set credentials off
 * again. useDefaultCredentialsSetExplicitly records whether the caller made that choice.
 */
namespace lormero.Negocio.ConexaoAnyMarket {
    
    
    // The vendor's relay to the AnyMarket API: the API address, the token and the platform key, answering AnyMarket's JSON.

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9149")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Web.Services.WebServiceBindingAttribute(Name="ConexaoAnyMarketSoap", Namespace="http://www.lormero.net/")]
    public class ConexaoAnyMarket : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Created on the first async call and reused for all later ones.
        /// </summary>
        private System.Threading.SendOrPostCallback SearchCategoryOperationCompleted;
        
        /// <summary>
        /// True once the caller has set UseDefaultCredentials, or whenever the configured address
        /// is not local.
        /// </summary>
        private bool useDefaultCredentialsSetExplicitly;
        
        public ConexaoAnyMarket() {
            this.Url = global::lormero.Negocio.Properties.Settings.Default.lormero_negocio_ConexaoAnyMarket_ConexaoAnyMarket;
            // The assignment above goes through the hiding Url setter, but base.Url is still empty
            // then, so it only stores the address.
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                // Set through base by the line above it, so the choice still counts as implicit.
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
                // Credentials are dropped only when all three hold: the old address is local, they
                // were turned on implicitly, and the new address is not local. Example: moving
                // from localhost on port 8080 to a remote host turns them off, unless the caller
                // set UseDefaultCredentials before.
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false))) {
                    // Written to base so the flag stays false.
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
                // Any value the caller sets, true or false, counts as explicit and is never undone
                // by the Url setter.
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public event SearchCategoryCompletedEventHandler SearchCategoryCompleted;
        
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormero.net/SearchCategory", RequestNamespace="http://www.lormero.net/", ResponseNamespace="http://www.lormero.net/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string SearchCategory(string url, string token, string plataforma, int idCategory) {
            // Arguments are sent in this order; the first element of the reply is the string
            // result.
            object[] results = this.Invoke("SearchCategory", new object[] {
                        url,
                        token,
                        plataforma,
                        idCategory});
            return ((string)(results[0]));
        }
        
        public void SearchCategoryAsync(string url, string token, string plataforma, int idCategory) {
            this.SearchCategoryAsync(url, token, plataforma, idCategory, null);
        }
        
        public void SearchCategoryAsync(string url, string token, string plataforma, int idCategory, object userState) {
            if ((this.SearchCategoryOperationCompleted == null)) {
                this.SearchCategoryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSearchCategoryOperationCompleted);
            }
            this.InvokeAsync("SearchCategory", new object[] {
                        url,
                        token,
                        plataforma,
                        idCategory}, this.SearchCategoryOperationCompleted, userState);
        }
        
        private void OnSearchCategoryOperationCompleted(object arg) {
            // With no subscriber, the result of the async call is dropped.
            if ((this.SearchCategoryCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SearchCategoryCompleted(this, new SearchCategoryCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
        
        private bool IsLocalFileSystemWebService(string url) {
            // An empty or missing address is never treated as local.
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            // The Uri constructor throws for a relative or malformed address.
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
    }
}
