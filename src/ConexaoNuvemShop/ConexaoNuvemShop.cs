/*
 * Wraps fourteen SOAP operations of one web service in a SoapHttpClientProtocol subclass; each
 * request is sent wrapped in document-literal style and each reply is read back as one string.
 * Every operation has a blocking method that calls Invoke, plus an Async pair that calls
 * InvokeAsync with a lazily cached SendOrPostCallback. That callback's private handler raises the
 * matching public Completed event with a typed CompletedEventArgs. The constructor takes the
 * endpoint from application settings. The Url and UseDefaultCredentials overrides share one flag,
 * which decides when default credentials are switched off automatically after leaving a localhost
 * endpoint.
 */
namespace lormero.Negocio.ConexaoNuvemShop {
    
    
    // The vendor's relay to the NuvemShop store API: each operation takes the store's API address, the bearer token and
    // the application's User-Agent, and answers the store's JSON or a text with "Erro: ".

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9149")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Web.Services.WebServiceBindingAttribute(Name="ConexaoNuvemShopSoap", Namespace="http://www.lormero.net/")]
    public class ConexaoNuvemShop : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Cached completion delegates, one per operation. Each starts null and is created by the
        /// first call to that operation's five-argument Async overload. Later calls reuse it, and
        /// it only ever points at the private OperationCompleted handler of the same operation.
        /// </summary>
        private System.Threading.SendOrPostCallback CreateProductOperationCompleted;
        
        private System.Threading.SendOrPostCallback CreateVariantsOperationCompleted;
        
        private System.Threading.SendOrPostCallback CreateImageProductOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateProductOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateVariantsOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdatePackOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateStockOperationCompleted;
        
        private System.Threading.SendOrPostCallback SearchProductsOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteProductOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteVariantsOperationCompleted;
        
        private System.Threading.SendOrPostCallback CreateInvoiceOperationCompleted;
        
        private System.Threading.SendOrPostCallback SearchInvoiceOperationCompleted;
        
        private System.Threading.SendOrPostCallback SearchCategoryOperationCompleted;
        
        private System.Threading.SendOrPostCallback SearchOrdersOperationCompleted;
        
        /// <summary>
        /// False only while the constructor itself turned default credentials on for a local
        /// endpoint, and the Url setter uses that state to undo the automatic choice. Any
        /// assignment through the UseDefaultCredentials property sets it to true, as does the
        /// constructor for a non-local endpoint. After that, changing Url never touches
        /// credentials.
        /// </summary>
        private bool useDefaultCredentialsSetExplicitly;
        
        /// <summary>
        /// Example: a setting pointing at localhost on port 8080 ends with UseDefaultCredentials
        /// true and the flag false. A setting on a remote host, or on localhost without an explicit
        /// port, leaves credentials at the base default and sets the flag to true.
        /// </summary>
        public ConexaoNuvemShop() {
            // Goes through the overriding Url setter, not base.Url directly. Its automatic
            // credential reset needs the previous base.Url to be local; when that previous value
            // is null or empty, the helper returns false and the setting's value is simply stored.
            this.Url = global::lormero.Negocio.Properties.Settings.Default.lormero_negocio_ConexaoNuvemShop_ConexaoNuvemShop;
            // Parses the address just stored. A relative or malformed setting throws
            // UriFormatException here and the object is never built, while an empty setting counts
            // as not local.
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                // Must come after the assignment above, because that setter forces the flag to
                // true. Without this reset, a later Url change away from localhost would keep
                // default credentials on.
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                // A non-local endpoint counts as settled: UseDefaultCredentials keeps its base
                // default and no later Url change will alter it.
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        /// <summary>
        /// Declared with new, so it hides rather than overrides base.Url. Code holding this object
        /// through a SoapHttpClientProtocol or WebClientProtocol reference sets the address without
        /// the credential check below.
        /// </summary>
        public new string Url {
            get {
                return base.Url;
            }
            set {
                // Clears default credentials only when all three conditions hold: the old address
                // is local, the flag says the constructor chose them, and the new address is not
                // local. Because && short-circuits, the new value is parsed only in that case, so
                // otherwise a malformed Url is stored unchecked. Example: localhost:8080 to a
                // remote host turns them off; localhost:8080 to localhost:9090 keeps them.
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false))) {
                    // Writes the base property, so the flag stays false. Nothing turns credentials
                    // back on here, so moving to a remote host and then back to localhost leaves
                    // them off.
                    base.UseDefaultCredentials = false;
                }
                // Stored only after the test, because the test reads the previous address from
                // base.Url.
                base.Url = value;
            }
        }
        
        /// <summary>
        /// Also hides the base member with new. Setting it, to true or false, marks the choice as
        /// the caller's, which stops the Url setter from ever clearing it.
        /// </summary>
        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
                // Runs on every assignment, including the constructor's own, which is why the
                // constructor resets the flag afterwards for the automatic case.
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        /// <summary>
        /// Raised only by the Async overloads, once per call, from the private handler of the same
        /// operation; with no subscriber, the result and any error are dropped. Reading Result
        /// rethrows, so a handler must check Error and Cancelled first or catch: it gets a
        /// TargetInvocationException wrapping Error, or an InvalidOperationException after
        /// cancellation.
        /// </summary>
        public event CreateProductCompletedEventHandler CreateProductCompleted;
        
        public event CreateVariantsCompletedEventHandler CreateVariantsCompleted;
        
        public event CreateImageProductCompletedEventHandler CreateImageProductCompleted;
        
        public event UpdateProductCompletedEventHandler UpdateProductCompleted;
        
        public event UpdateVariantsCompletedEventHandler UpdateVariantsCompleted;
        
        public event UpdatePackCompletedEventHandler UpdatePackCompleted;
        
        public event UpdateStockCompletedEventHandler UpdateStockCompleted;
        
        public event SearchProductsCompletedEventHandler SearchProductsCompleted;
        
        public event DeleteProductCompletedEventHandler DeleteProductCompleted;
        
        public event DeleteVariantsCompletedEventHandler DeleteVariantsCompleted;
        
        public event CreateInvoiceCompletedEventHandler CreateInvoiceCompleted;
        
        public event SearchInvoiceCompletedEventHandler SearchInvoiceCompleted;
        
        public event SearchCategoryCompletedEventHandler SearchCategoryCompleted;
        
        public event SearchOrdersCompletedEventHandler SearchOrdersCompleted;
        
        /// <summary>
        /// In wrapped literal style, the request is one element named after the operation, with one
        /// child element per parameter named after that parameter. Renaming a parameter or changing
        /// its type therefore changes what the service receives.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormero.net/CreateProduct", RequestNamespace="http://www.lormero.net/", ResponseNamespace="http://www.lormero.net/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string CreateProduct(string url, string token, string yourAppName, string body) {
            // Invoke finds this method's metadata by the name string, which must match the method
            // name exactly, and sends the array by position, so the array order must follow the
            // signature. It blocks until the reply arrives, and a SOAP fault or transport error
            // surfaces as an exception instead of a return value.
            object[] results = this.Invoke("CreateProduct", new object[] {
                        url,
                        token,
                        yourAppName,
                        body});
            // Index 0 holds the operation's only return value, which becomes the method's string
            // result.
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Passes null as userState, so the Completed event cannot tell overlapping calls of this
        /// operation apart by their state.
        /// </summary>
        public void CreateProductAsync(string url, string token, string yourAppName, string body) {
            this.CreateProductAsync(url, token, yourAppName, body, null);
        }
        
        public void CreateProductAsync(string url, string token, string yourAppName, string body, object userState) {
            // Created on first use and kept in the field, so repeated calls share one delegate
            // instead of allocating a new one each time.
            if ((this.CreateProductOperationCompleted == null)) {
                this.CreateProductOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreateProductOperationCompleted);
            }
            // Returns at once. InvokeAsync captures the caller's synchronization context, so the
            // callback, and with it the Completed event, runs on that context, for example the UI
            // thread when called from a form.
            this.InvokeAsync("CreateProduct", new object[] {
                        url,
                        token,
                        yourAppName,
                        body}, this.CreateProductOperationCompleted, userState);
        }
        
        /// <summary>
        /// Receives InvokeCompletedEventArgs from the base class and copies its Results, Error,
        /// Cancelled and UserState into this operation's own event args. The cast holds because
        /// this handler is only ever handed to InvokeAsync.
        /// </summary>
        private void OnCreateProductOperationCompleted(object arg) {
            if ((this.CreateProductCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CreateProductCompleted(this, new CreateProductCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same request shape as CreateProduct. The body travels as one XML-escaped string element,
        /// and this proxy neither builds nor checks its content.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormero.net/CreateVariants", RequestNamespace="http://www.lormero.net/", ResponseNamespace="http://www.lormero.net/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string CreateVariants(string url, string token, string yourAppName, string body) {
            object[] results = this.Invoke("CreateVariants", new object[] {
                        url,
                        token,
                        yourAppName,
                        body});
            return ((string)(results[0]));
        }
        
        public void CreateVariantsAsync(string url, string token, string yourAppName, string body) {
            this.CreateVariantsAsync(url, token, yourAppName, body, null);
        }
        
        /// <summary>
        /// Each operation has its own callback field and handler, so a finished CreateVariants call
        /// never raises CreateProductCompleted, even when calls overlap.
        /// </summary>
        public void CreateVariantsAsync(string url, string token, string yourAppName, string body, object userState) {
            if ((this.CreateVariantsOperationCompleted == null)) {
                this.CreateVariantsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreateVariantsOperationCompleted);
            }
            this.InvokeAsync("CreateVariants", new object[] {
                        url,
                        token,
                        yourAppName,
                        body}, this.CreateVariantsOperationCompleted, userState);
        }
        
        private void OnCreateVariantsOperationCompleted(object arg) {
            if ((this.CreateVariantsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CreateVariantsCompleted(this, new CreateVariantsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The only operation here that takes both an int product id and a body. The id becomes an
        /// integer element placed before body, following the signature order.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormero.net/CreateImageProduct", RequestNamespace="http://www.lormero.net/", ResponseNamespace="http://www.lormero.net/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string CreateImageProduct(string url, string token, string yourAppName, int idProduct, string body) {
            // idProduct is boxed into the object array, and Invoke serializes it by the
            // parameter's declared int type.
            object[] results = this.Invoke("CreateImageProduct", new object[] {
                        url,
                        token,
                        yourAppName,
                        idProduct,
                        body});
            return ((string)(results[0]));
        }
        
        public void CreateImageProductAsync(string url, string token, string yourAppName, int idProduct, string body) {
            this.CreateImageProductAsync(url, token, yourAppName, idProduct, body, null);
        }
        
        public void CreateImageProductAsync(string url, string token, string yourAppName, int idProduct, string body, object userState) {
            if ((this.CreateImageProductOperationCompleted == null)) {
                this.CreateImageProductOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreateImageProductOperationCompleted);
            }
            // The async path sends the same five values in the same order as the blocking call, so
            // keep both lists aligned when editing either one.
            this.InvokeAsync("CreateImageProduct", new object[] {
                        url,
                        token,
                        yourAppName,
                        idProduct,
                        body}, this.CreateImageProductOperationCompleted, userState);
        }
        
        private void OnCreateImageProductOperationCompleted(object arg) {
            if ((this.CreateImageProductCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CreateImageProductCompleted(this, new CreateImageProductCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same four-parameter shape as CreateProduct. Only the name passed to Invoke, together
        /// with this attribute, selects which request is built.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormero.net/UpdateProduct", RequestNamespace="http://www.lormero.net/", ResponseNamespace="http://www.lormero.net/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string UpdateProduct(string url, string token, string yourAppName, string body) {
            object[] results = this.Invoke("UpdateProduct", new object[] {
                        url,
                        token,
                        yourAppName,
                        body});
            return ((string)(results[0]));
        }
        
        public void UpdateProductAsync(string url, string token, string yourAppName, string body) {
            this.UpdateProductAsync(url, token, yourAppName, body, null);
        }
        
        public void UpdateProductAsync(string url, string token, string yourAppName, string body, object userState) {
            if ((this.UpdateProductOperationCompleted == null)) {
                this.UpdateProductOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateProductOperationCompleted);
            }
            this.InvokeAsync("UpdateProduct", new object[] {
                        url,
                        token,
                        yourAppName,
                        body}, this.UpdateProductOperationCompleted, userState);
        }
        
        private void OnUpdateProductOperationCompleted(object arg) {
            if ((this.UpdateProductCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateProductCompleted(this, new UpdateProductCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormero.net/UpdateVariants", RequestNamespace="http://www.lormero.net/", ResponseNamespace="http://www.lormero.net/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string UpdateVariants(string url, string token, string yourAppName, string body) {
            object[] results = this.Invoke("UpdateVariants", new object[] {
                        url,
                        token,
                        yourAppName,
                        body});
            return ((string)(results[0]));
        }
        
        public void UpdateVariantsAsync(string url, string token, string yourAppName, string body) {
            this.UpdateVariantsAsync(url, token, yourAppName, body, null);
        }
        
        public void UpdateVariantsAsync(string url, string token, string yourAppName, string body, object userState) {
            if ((this.UpdateVariantsOperationCompleted == null)) {
                this.UpdateVariantsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateVariantsOperationCompleted);
            }
            this.InvokeAsync("UpdateVariants", new object[] {
                        url,
                        token,
                        yourAppName,
                        body}, this.UpdateVariantsOperationCompleted, userState);
        }
        
        private void OnUpdateVariantsOperationCompleted(object arg) {
            if ((this.UpdateVariantsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateVariantsCompleted(this, new UpdateVariantsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes an order id string in place of a body, so this request carries no body element at
        /// all.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormero.net/UpdatePack", RequestNamespace="http://www.lormero.net/", ResponseNamespace="http://www.lormero.net/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string UpdatePack(string url, string token, string yourAppName, string idOrder) {
            object[] results = this.Invoke("UpdatePack", new object[] {
                        url,
                        token,
                        yourAppName,
                        idOrder});
            return ((string)(results[0]));
        }
        
        public void UpdatePackAsync(string url, string token, string yourAppName, string idOrder) {
            this.UpdatePackAsync(url, token, yourAppName, idOrder, null);
        }
        
        public void UpdatePackAsync(string url, string token, string yourAppName, string idOrder, object userState) {
            if ((this.UpdatePackOperationCompleted == null)) {
                this.UpdatePackOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdatePackOperationCompleted);
            }
            this.InvokeAsync("UpdatePack", new object[] {
                        url,
                        token,
                        yourAppName,
                        idOrder}, this.UpdatePackOperationCompleted, userState);
        }
        
        private void OnUpdatePackOperationCompleted(object arg) {
            if ((this.UpdatePackCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdatePackCompleted(this, new UpdatePackCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Here idProduct is a string, while CreateImageProduct, DeleteProduct and DeleteVariants
        /// take it as int. Convert the id to the type each operation declares.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormero.net/UpdateStock", RequestNamespace="http://www.lormero.net/", ResponseNamespace="http://www.lormero.net/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string UpdateStock(string url, string token, string yourAppName, string idProduct, string body) {
            object[] results = this.Invoke("UpdateStock", new object[] {
                        url,
                        token,
                        yourAppName,
                        idProduct,
                        body});
            return ((string)(results[0]));
        }
        
        public void UpdateStockAsync(string url, string token, string yourAppName, string idProduct, string body) {
            this.UpdateStockAsync(url, token, yourAppName, idProduct, body, null);
        }
        
        public void UpdateStockAsync(string url, string token, string yourAppName, string idProduct, string body, object userState) {
            if ((this.UpdateStockOperationCompleted == null)) {
                this.UpdateStockOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateStockOperationCompleted);
            }
            this.InvokeAsync("UpdateStock", new object[] {
                        url,
                        token,
                        yourAppName,
                        idProduct,
                        body}, this.UpdateStockOperationCompleted, userState);
        }
        
        /// <summary>
        /// Like the other handlers, it runs once per call on the captured context and builds fresh
        /// event args, so nothing from an earlier call carries over.
        /// </summary>
        private void OnUpdateStockOperationCompleted(object arg) {
            if ((this.UpdateStockCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateStockCompleted(this, new UpdateStockCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The sku string is the only lookup value, and the reply string is returned as received,
        /// with no parsing in this proxy.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormero.net/SearchProducts", RequestNamespace="http://www.lormero.net/", ResponseNamespace="http://www.lormero.net/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string SearchProducts(string url, string token, string yourAppName, string sku) {
            object[] results = this.Invoke("SearchProducts", new object[] {
                        url,
                        token,
                        yourAppName,
                        sku});
            return ((string)(results[0]));
        }
        
        public void SearchProductsAsync(string url, string token, string yourAppName, string sku) {
            this.SearchProductsAsync(url, token, yourAppName, sku, null);
        }
        
        public void SearchProductsAsync(string url, string token, string yourAppName, string sku, object userState) {
            if ((this.SearchProductsOperationCompleted == null)) {
                this.SearchProductsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSearchProductsOperationCompleted);
            }
            this.InvokeAsync("SearchProducts", new object[] {
                        url,
                        token,
                        yourAppName,
                        sku}, this.SearchProductsOperationCompleted, userState);
        }
        
        private void OnSearchProductsOperationCompleted(object arg) {
            if ((this.SearchProductsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SearchProductsCompleted(this, new SearchProductsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Returns a string like the others even though it removes data. Callers must inspect that
        /// string, because only faults and transport errors raise exceptions.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormero.net/DeleteProduct", RequestNamespace="http://www.lormero.net/", ResponseNamespace="http://www.lormero.net/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string DeleteProduct(string url, string token, string yourAppName, int idProduct) {
            object[] results = this.Invoke("DeleteProduct", new object[] {
                        url,
                        token,
                        yourAppName,
                        idProduct});
            return ((string)(results[0]));
        }
        
        public void DeleteProductAsync(string url, string token, string yourAppName, int idProduct) {
            this.DeleteProductAsync(url, token, yourAppName, idProduct, null);
        }
        
        public void DeleteProductAsync(string url, string token, string yourAppName, int idProduct, object userState) {
            if ((this.DeleteProductOperationCompleted == null)) {
                this.DeleteProductOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteProductOperationCompleted);
            }
            this.InvokeAsync("DeleteProduct", new object[] {
                        url,
                        token,
                        yourAppName,
                        idProduct}, this.DeleteProductOperationCompleted, userState);
        }
        
        private void OnDeleteProductOperationCompleted(object arg) {
            if ((this.DeleteProductCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteProductCompleted(this, new DeleteProductCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes two ints, product first and variant second. Swapping the arguments still compiles
        /// and sends a well-formed but different request.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormero.net/DeleteVariants", RequestNamespace="http://www.lormero.net/", ResponseNamespace="http://www.lormero.net/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string DeleteVariants(string url, string token, string yourAppName, int idProduct, int idVariant) {
            object[] results = this.Invoke("DeleteVariants", new object[] {
                        url,
                        token,
                        yourAppName,
                        idProduct,
                        idVariant});
            return ((string)(results[0]));
        }
        
        public void DeleteVariantsAsync(string url, string token, string yourAppName, int idProduct, int idVariant) {
            this.DeleteVariantsAsync(url, token, yourAppName, idProduct, idVariant, null);
        }
        
        public void DeleteVariantsAsync(string url, string token, string yourAppName, int idProduct, int idVariant, object userState) {
            if ((this.DeleteVariantsOperationCompleted == null)) {
                this.DeleteVariantsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteVariantsOperationCompleted);
            }
            // The two ids go out in the order listed here, which must match the blocking call's
            // order.
            this.InvokeAsync("DeleteVariants", new object[] {
                        url,
                        token,
                        yourAppName,
                        idProduct,
                        idVariant}, this.DeleteVariantsOperationCompleted, userState);
        }
        
        private void OnDeleteVariantsOperationCompleted(object arg) {
            if ((this.DeleteVariantsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteVariantsCompleted(this, new DeleteVariantsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same body-carrying shape as CreateProduct. SearchInvoice below is keyed by an order id
        /// string rather than by anything this call returns.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormero.net/CreateInvoice", RequestNamespace="http://www.lormero.net/", ResponseNamespace="http://www.lormero.net/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string CreateInvoice(string url, string token, string yourAppName, string body) {
            object[] results = this.Invoke("CreateInvoice", new object[] {
                        url,
                        token,
                        yourAppName,
                        body});
            return ((string)(results[0]));
        }
        
        public void CreateInvoiceAsync(string url, string token, string yourAppName, string body) {
            this.CreateInvoiceAsync(url, token, yourAppName, body, null);
        }
        
        public void CreateInvoiceAsync(string url, string token, string yourAppName, string body, object userState) {
            if ((this.CreateInvoiceOperationCompleted == null)) {
                this.CreateInvoiceOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreateInvoiceOperationCompleted);
            }
            this.InvokeAsync("CreateInvoice", new object[] {
                        url,
                        token,
                        yourAppName,
                        body}, this.CreateInvoiceOperationCompleted, userState);
        }
        
        private void OnCreateInvoiceOperationCompleted(object arg) {
            if ((this.CreateInvoiceCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CreateInvoiceCompleted(this, new CreateInvoiceCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormero.net/SearchInvoice", RequestNamespace="http://www.lormero.net/", ResponseNamespace="http://www.lormero.net/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string SearchInvoice(string url, string token, string yourAppName, string idOrder) {
            object[] results = this.Invoke("SearchInvoice", new object[] {
                        url,
                        token,
                        yourAppName,
                        idOrder});
            return ((string)(results[0]));
        }
        
        public void SearchInvoiceAsync(string url, string token, string yourAppName, string idOrder) {
            this.SearchInvoiceAsync(url, token, yourAppName, idOrder, null);
        }
        
        public void SearchInvoiceAsync(string url, string token, string yourAppName, string idOrder, object userState) {
            if ((this.SearchInvoiceOperationCompleted == null)) {
                this.SearchInvoiceOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSearchInvoiceOperationCompleted);
            }
            this.InvokeAsync("SearchInvoice", new object[] {
                        url,
                        token,
                        yourAppName,
                        idOrder}, this.SearchInvoiceOperationCompleted, userState);
        }
        
        private void OnSearchInvoiceOperationCompleted(object arg) {
            if ((this.SearchInvoiceCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SearchInvoiceCompleted(this, new SearchInvoiceCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The category id is sent as an int. Zero or a negative value goes out as is, since
        /// nothing here checks its range.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormero.net/SearchCategory", RequestNamespace="http://www.lormero.net/", ResponseNamespace="http://www.lormero.net/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string SearchCategory(string url, string token, string yourAppName, int idCategory) {
            object[] results = this.Invoke("SearchCategory", new object[] {
                        url,
                        token,
                        yourAppName,
                        idCategory});
            return ((string)(results[0]));
        }
        
        public void SearchCategoryAsync(string url, string token, string yourAppName, int idCategory) {
            this.SearchCategoryAsync(url, token, yourAppName, idCategory, null);
        }
        
        public void SearchCategoryAsync(string url, string token, string yourAppName, int idCategory, object userState) {
            if ((this.SearchCategoryOperationCompleted == null)) {
                this.SearchCategoryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSearchCategoryOperationCompleted);
            }
            this.InvokeAsync("SearchCategory", new object[] {
                        url,
                        token,
                        yourAppName,
                        idCategory}, this.SearchCategoryOperationCompleted, userState);
        }
        
        private void OnSearchCategoryOperationCompleted(object arg) {
            if ((this.SearchCategoryCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SearchCategoryCompleted(this, new SearchCategoryCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// filter is sent as one opaque string; any query syntax inside it is interpreted by the
        /// service, not here.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormero.net/SearchOrders", RequestNamespace="http://www.lormero.net/", ResponseNamespace="http://www.lormero.net/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string SearchOrders(string url, string token, string yourAppName, string filter) {
            object[] results = this.Invoke("SearchOrders", new object[] {
                        url,
                        token,
                        yourAppName,
                        filter});
            return ((string)(results[0]));
        }
        
        public void SearchOrdersAsync(string url, string token, string yourAppName, string filter) {
            this.SearchOrdersAsync(url, token, yourAppName, filter, null);
        }
        
        public void SearchOrdersAsync(string url, string token, string yourAppName, string filter, object userState) {
            if ((this.SearchOrdersOperationCompleted == null)) {
                this.SearchOrdersOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSearchOrdersOperationCompleted);
            }
            this.InvokeAsync("SearchOrders", new object[] {
                        url,
                        token,
                        yourAppName,
                        filter}, this.SearchOrdersOperationCompleted, userState);
        }
        
        /// <summary>
        /// This is the last of the handlers, and the pattern is identical for each one. Adding an
        /// operation needs a callback field, an event, a blocking method, both Async overloads and
        /// a handler like this, all with matching names.
        /// </summary>
        private void OnSearchOrdersOperationCompleted(object arg) {
            if ((this.SearchOrdersCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SearchOrdersCompleted(this, new SearchOrdersCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Forwards to the base class to cancel the pending async call registered under userState.
        /// Calls started through the four-argument Async overloads carry null as their state.
        /// </summary>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
        
        /// <summary>
        /// An address counts as local only when it parses as a URI whose host is localhost and
        /// whose port is at least 1024. Example: localhost on port 8080 is true, while localhost on
        /// port 80 and a remote host on port 8080 are both false.
        /// </summary>
        private bool IsLocalFileSystemWebService(string url) {
            // Null or empty counts as not local, so the constructor and the Url setter can call
            // this before any address is set.
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            // Throws UriFormatException for relative or malformed text, and this helper does not
            // catch it.
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
    }
}
