/*
 * Wraps the shopping-cart operations of a SOAP web service as client methods on a
 * SoapHttpClientProtocol proxy. The operations cover creating a cart, reading its info, totals and
 * licenses, changing and listing its products, setting the customer and addresses, choosing
 * shipping and payment, and placing the order. shoppingCartCreate returns an int quote id, and
 * every other operation here takes that id as quoteId together with the same sessionId and storeId
 * strings. Each operation has three entry points. The blocking method calls Invoke and casts the
 * first result. The short async overload forwards to the full async overload with a null
 * userState. The full async overload lazily creates a SendOrPostCallback field and calls
 * InvokeAsync, whose completion handler raises the matching Completed event with typed event args.
 */
namespace lormero.Negocio.ws_Magento {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;

    public partial class MagentoService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        /// <summary>
        /// Every operation in this file sends this same SOAPAction string. The RPC attribute wraps
        /// the call in a body element named after the method in the urn:Magento namespace, and that
        /// element name is what tells the operations apart on the wire. The SoapElement return
        /// attribute names the response part, here quoteId where the other operations use result.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:Dalmenix_Integracao_Model_Api_Server_V2_HandlerAction", RequestNamespace="urn:Magento", ResponseNamespace="urn:Magento")]
        [return: System.Xml.Serialization.SoapElementAttribute("quoteId")]
        public int shoppingCartCreate(string sessionId, string storeId) {
            // Invoke blocks the calling thread until the HTTP response arrives. It looks up the
            // proxy method by this name and serializes the object array positionally against that
            // method's parameters, so the array order must match the signature. A SOAP fault from
            // the server surfaces here as a thrown SoapException, and transport failures surface
            // as WebException.
            object[] results = this.Invoke("shoppingCartCreate", new object[] {
                        sessionId,
                        storeId});
            // results[0] holds the deserialized return part. Unboxing to int throws
            // NullReferenceException if the response carried no value, and InvalidCastException if
            // it deserialized to another type. The number returned is the quote id the other cart
            // calls expect as quoteId.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void shoppingCartCreateAsync(string sessionId, string storeId) {
            // Passing a null userState means the Completed event reports UserState as null.
            // Callers that start several create calls at once and need to match results to
            // requests should use the overload that takes userState.
            this.shoppingCartCreateAsync(sessionId, storeId, null);
        }
        
        /// <remarks/>
        public void shoppingCartCreateAsync(string sessionId, string storeId, object userState) {
            // The delegate is built on the first async call and kept in the field, so later calls
            // reuse one instance instead of allocating a new callback each time.
            if ((this.shoppingCartCreateOperationCompleted == null)) {
                this.shoppingCartCreateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnshoppingCartCreateOperationCompleted);
            }
            // InvokeAsync returns at once. When the call finishes, the callback is posted through
            // the SynchronizationContext that was current when this method ran, such as a UI
            // thread, or otherwise on a thread-pool thread. Failures are not thrown to this
            // caller. They arrive in the event args as Error.
            this.InvokeAsync("shoppingCartCreate", new object[] {
                        sessionId,
                        storeId}, this.shoppingCartCreateOperationCompleted, userState);
        }
        
        /// <summary>
        /// Receives the completion posted by InvokeAsync. The argument is an
        /// InvokeCompletedEventArgs carrying the raw result array, any error, the cancelled flag
        /// and the caller's state.
        /// </summary>
        private void OnshoppingCartCreateOperationCompleted(object arg) {
            // With no handler subscribed, the finished call's result or error is dropped without
            // notice. A handler therefore has to be attached before the async call is started.
            if ((this.shoppingCartCreateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The raw Results array, Error, Cancelled flag and UserState are passed on
                // unchanged. The typed args class reads the quote id from Results.
                this.shoppingCartCreateCompleted(this, new shoppingCartCreateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:Dalmenix_Integracao_Model_Api_Server_V2_HandlerAction", RequestNamespace="urn:Magento", ResponseNamespace="urn:Magento")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public shoppingCartInfoEntity shoppingCartInfo(string sessionId, int quoteId, string storeId) {
            // sessionId and storeId are strings and quoteId is the int from shoppingCartCreate.
            // They are serialized in that order, matching the signature.
            object[] results = this.Invoke("shoppingCartInfo", new object[] {
                        sessionId,
                        quoteId,
                        storeId});
            // A reference cast of null succeeds. If the response has an empty result part, this
            // method therefore returns null rather than throwing, and callers must check for it.
            return ((shoppingCartInfoEntity)(results[0]));
        }
        
        /// <remarks/>
        public void shoppingCartInfoAsync(string sessionId, int quoteId, string storeId) {
            // Same as the other short overloads: forwards with a null userState.
            this.shoppingCartInfoAsync(sessionId, quoteId, storeId, null);
        }
        
        /// <remarks/>
        public void shoppingCartInfoAsync(string sessionId, int quoteId, string storeId, object userState) {
            // Lazily creates and caches the completion delegate for this operation. Each operation
            // has its own field, so completions of different operations never share a callback.
            if ((this.shoppingCartInfoOperationCompleted == null)) {
                this.shoppingCartInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnshoppingCartInfoOperationCompleted);
            }
            // Starts the request without blocking. The quote id and store id go in the same
            // positional order as in the blocking shoppingCartInfo.
            this.InvokeAsync("shoppingCartInfo", new object[] {
                        sessionId,
                        quoteId,
                        storeId}, this.shoppingCartInfoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs on the context captured by InvokeAsync and converts the untyped completion into the
        /// operation's typed event.
        /// </summary>
        private void OnshoppingCartInfoOperationCompleted(object arg) {
            // Without a subscriber the cart info result is discarded.
            if ((this.shoppingCartInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the raw results so a handler gets the info entity through the typed args.
                // Error, Cancelled and UserState are forwarded as they came.
                this.shoppingCartInfoCompleted(this, new shoppingCartInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:Dalmenix_Integracao_Model_Api_Server_V2_HandlerAction", RequestNamespace="urn:Magento", ResponseNamespace="urn:Magento")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public string shoppingCartOrder(string sessionId, int quoteId, string storeId, string[] licenses) {
            // licenses is sent as the fourth positional part after storeId. It is serialized as an
            // encoded string array, and this method does not check whether it is null or empty.
            object[] results = this.Invoke("shoppingCartOrder", new object[] {
                        sessionId,
                        quoteId,
                        storeId,
                        licenses});
            // The return part is cast to string, so a missing or nil value comes back as null
            // rather than throwing.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void shoppingCartOrderAsync(string sessionId, int quoteId, string storeId, string[] licenses) {
            // Forwards with a null userState, so completion events for orders started this way
            // cannot be matched by state.
            this.shoppingCartOrderAsync(sessionId, quoteId, storeId, licenses, null);
        }
        
        /// <remarks/>
        public void shoppingCartOrderAsync(string sessionId, int quoteId, string storeId, string[] licenses, object userState) {
            // Creates the order completion delegate once and caches it for later calls.
            if ((this.shoppingCartOrderOperationCompleted == null)) {
                this.shoppingCartOrderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnshoppingCartOrderOperationCompleted);
            }
            // The same four values as the blocking shoppingCartOrder, in the same order. The
            // outcome, including any SoapException, reaches the caller only through the Completed
            // event.
            this.InvokeAsync("shoppingCartOrder", new object[] {
                        sessionId,
                        quoteId,
                        storeId,
                        licenses}, this.shoppingCartOrderOperationCompleted, userState);
        }
        
        /// <summary>
        /// Turns the finished order call into the typed shoppingCartOrderCompleted event.
        /// </summary>
        private void OnshoppingCartOrderOperationCompleted(object arg) {
            // If nothing is subscribed, the order result string and any error are lost.
            if ((this.shoppingCartOrderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes the raw results, error, cancel flag and state into the typed args that
                // expose the order result.
                this.shoppingCartOrderCompleted(this, new shoppingCartOrderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:Dalmenix_Integracao_Model_Api_Server_V2_HandlerAction", RequestNamespace="urn:Magento", ResponseNamespace="urn:Magento")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public shoppingCartTotalsEntity[] shoppingCartTotals(string sessionId, int quoteId, string storeId) {
            // Sends the quote id and store id. The response is an encoded array of totals
            // entities.
            object[] results = this.Invoke("shoppingCartTotals", new object[] {
                        sessionId,
                        quoteId,
                        storeId});
            // The cast returns whatever array the response holds. A nil array gives null, and an
            // empty one gives zero elements, so callers should handle both before indexing.
            return ((shoppingCartTotalsEntity[])(results[0]));
        }
        
        /// <remarks/>
        public void shoppingCartTotalsAsync(string sessionId, int quoteId, string storeId) {
            // Forwards with a null userState.
            this.shoppingCartTotalsAsync(sessionId, quoteId, storeId, null);
        }
        
        /// <remarks/>
        public void shoppingCartTotalsAsync(string sessionId, int quoteId, string storeId, object userState) {
            // Caches the totals completion delegate on first use.
            if ((this.shoppingCartTotalsOperationCompleted == null)) {
                this.shoppingCartTotalsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnshoppingCartTotalsOperationCompleted);
            }
            // Non-blocking counterpart of shoppingCartTotals, with the parameters in the same
            // order.
            this.InvokeAsync("shoppingCartTotals", new object[] {
                        sessionId,
                        quoteId,
                        storeId}, this.shoppingCartTotalsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises the typed totals event from the raw completion data.
        /// </summary>
        private void OnshoppingCartTotalsOperationCompleted(object arg) {
            if ((this.shoppingCartTotalsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed args carry the totals array taken from the raw results, along with the
                // error and cancel flag.
                this.shoppingCartTotalsCompleted(this, new shoppingCartTotalsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:Dalmenix_Integracao_Model_Api_Server_V2_HandlerAction", RequestNamespace="urn:Magento", ResponseNamespace="urn:Magento")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public shoppingCartLicenseEntity[] shoppingCartLicense(string sessionId, int quoteId, string storeId) {
            // Requests the license entities attached to the quote, using the same three parameters
            // as the info and totals calls.
            object[] results = this.Invoke("shoppingCartLicense", new object[] {
                        sessionId,
                        quoteId,
                        storeId});
            // As with totals, the result may be null or empty, and the cast does not check either
            // case.
            return ((shoppingCartLicenseEntity[])(results[0]));
        }
        
        /// <remarks/>
        public void shoppingCartLicenseAsync(string sessionId, int quoteId, string storeId) {
            // Forwards with a null userState.
            this.shoppingCartLicenseAsync(sessionId, quoteId, storeId, null);
        }
        
        /// <remarks/>
        public void shoppingCartLicenseAsync(string sessionId, int quoteId, string storeId, object userState) {
            // Caches the license completion delegate on first use.
            if ((this.shoppingCartLicenseOperationCompleted == null)) {
                this.shoppingCartLicenseOperationCompleted = new System.Threading.SendOrPostCallback(this.OnshoppingCartLicenseOperationCompleted);
            }
            // Non-blocking counterpart of shoppingCartLicense.
            this.InvokeAsync("shoppingCartLicense", new object[] {
                        sessionId,
                        quoteId,
                        storeId}, this.shoppingCartLicenseOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises the typed license event from the completion data.
        /// </summary>
        private void OnshoppingCartLicenseOperationCompleted(object arg) {
            if ((this.shoppingCartLicenseCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Forwards the raw results and status into shoppingCartLicenseCompletedEventArgs.
                this.shoppingCartLicenseCompleted(this, new shoppingCartLicenseCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:Dalmenix_Integracao_Model_Api_Server_V2_HandlerAction", RequestNamespace="urn:Magento", ResponseNamespace="urn:Magento")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public bool shoppingCartProductAdd(string sessionId, int quoteId, shoppingCartProductEntity[] products, string storeId) {
            // Unlike the quote-only calls, the products array sits before storeId here, mirroring
            // the signature. Because Invoke maps the array positionally, moving storeId in either
            // place would send the values under the wrong part names.
            object[] results = this.Invoke("shoppingCartProductAdd", new object[] {
                        sessionId,
                        quoteId,
                        products,
                        storeId});
            // The bool result is unboxed. A nil value in the response makes this throw
            // NullReferenceException instead of returning false.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void shoppingCartProductAddAsync(string sessionId, int quoteId, shoppingCartProductEntity[] products, string storeId) {
            // Forwards with a null userState.
            this.shoppingCartProductAddAsync(sessionId, quoteId, products, storeId, null);
        }
        
        /// <remarks/>
        public void shoppingCartProductAddAsync(string sessionId, int quoteId, shoppingCartProductEntity[] products, string storeId, object userState) {
            // Caches the product-add completion delegate on first use.
            if ((this.shoppingCartProductAddOperationCompleted == null)) {
                this.shoppingCartProductAddOperationCompleted = new System.Threading.SendOrPostCallback(this.OnshoppingCartProductAddOperationCompleted);
            }
            // Same parameter order as the blocking add, with products third and storeId fourth.
            this.InvokeAsync("shoppingCartProductAdd", new object[] {
                        sessionId,
                        quoteId,
                        products,
                        storeId}, this.shoppingCartProductAddOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises the typed product-add event.
        /// </summary>
        private void OnshoppingCartProductAddOperationCompleted(object arg) {
            if ((this.shoppingCartProductAddCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed args expose the bool outcome from the raw results. A server fault
                // shows up in Error rather than as a false result.
                this.shoppingCartProductAddCompleted(this, new shoppingCartProductAddCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:Dalmenix_Integracao_Model_Api_Server_V2_HandlerAction", RequestNamespace="urn:Magento", ResponseNamespace="urn:Magento")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public bool shoppingCartProductUpdate(string sessionId, int quoteId, shoppingCartProductEntity[] products, string storeId) {
            // Same parameter shape as shoppingCartProductAdd: quote id, then the product entity
            // array, then storeId.
            object[] results = this.Invoke("shoppingCartProductUpdate", new object[] {
                        sessionId,
                        quoteId,
                        products,
                        storeId});
            // Unboxes the update outcome. A nil result throws rather than returning false.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void shoppingCartProductUpdateAsync(string sessionId, int quoteId, shoppingCartProductEntity[] products, string storeId) {
            // Forwards with a null userState.
            this.shoppingCartProductUpdateAsync(sessionId, quoteId, products, storeId, null);
        }
        
        /// <remarks/>
        public void shoppingCartProductUpdateAsync(string sessionId, int quoteId, shoppingCartProductEntity[] products, string storeId, object userState) {
            // Caches the product-update completion delegate on first use.
            if ((this.shoppingCartProductUpdateOperationCompleted == null)) {
                this.shoppingCartProductUpdateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnshoppingCartProductUpdateOperationCompleted);
            }
            // Non-blocking counterpart of shoppingCartProductUpdate, keeping products before
            // storeId.
            this.InvokeAsync("shoppingCartProductUpdate", new object[] {
                        sessionId,
                        quoteId,
                        products,
                        storeId}, this.shoppingCartProductUpdateOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises the typed product-update event.
        /// </summary>
        private void OnshoppingCartProductUpdateOperationCompleted(object arg) {
            if ((this.shoppingCartProductUpdateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Forwards the raw completion data into the typed update args.
                this.shoppingCartProductUpdateCompleted(this, new shoppingCartProductUpdateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:Dalmenix_Integracao_Model_Api_Server_V2_HandlerAction", RequestNamespace="urn:Magento", ResponseNamespace="urn:Magento")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public bool shoppingCartProductRemove(string sessionId, int quoteId, shoppingCartProductEntity[] products, string storeId) {
            // Takes the same product entity array type as add and update, in the same position
            // before storeId.
            object[] results = this.Invoke("shoppingCartProductRemove", new object[] {
                        sessionId,
                        quoteId,
                        products,
                        storeId});
            // Unboxes the removal outcome. The same nil-value exception applies as for the other
            // bool operations.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void shoppingCartProductRemoveAsync(string sessionId, int quoteId, shoppingCartProductEntity[] products, string storeId) {
            // Forwards with a null userState.
            this.shoppingCartProductRemoveAsync(sessionId, quoteId, products, storeId, null);
        }
        
        /// <remarks/>
        public void shoppingCartProductRemoveAsync(string sessionId, int quoteId, shoppingCartProductEntity[] products, string storeId, object userState) {
            // Caches the product-remove completion delegate on first use.
            if ((this.shoppingCartProductRemoveOperationCompleted == null)) {
                this.shoppingCartProductRemoveOperationCompleted = new System.Threading.SendOrPostCallback(this.OnshoppingCartProductRemoveOperationCompleted);
            }
            // Non-blocking counterpart of shoppingCartProductRemove.
            this.InvokeAsync("shoppingCartProductRemove", new object[] {
                        sessionId,
                        quoteId,
                        products,
                        storeId}, this.shoppingCartProductRemoveOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises the typed product-remove event.
        /// </summary>
        private void OnshoppingCartProductRemoveOperationCompleted(object arg) {
            if ((this.shoppingCartProductRemoveCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Forwards the raw results, error, cancel flag and state into the typed removal
                // args.
                this.shoppingCartProductRemoveCompleted(this, new shoppingCartProductRemoveCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:Dalmenix_Integracao_Model_Api_Server_V2_HandlerAction", RequestNamespace="urn:Magento", ResponseNamespace="urn:Magento")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public catalogProductEntity[] shoppingCartProductList(string sessionId, int quoteId, string storeId) {
            // The result is typed as catalogProductEntity[], a catalog product shape, rather than
            // the shoppingCartProductEntity used when sending products.
            object[] results = this.Invoke("shoppingCartProductList", new object[] {
                        sessionId,
                        quoteId,
                        storeId});
            // A nil or empty product list returns null or a zero-length array without throwing.
            return ((catalogProductEntity[])(results[0]));
        }
        
        /// <remarks/>
        public void shoppingCartProductListAsync(string sessionId, int quoteId, string storeId) {
            // Forwards with a null userState.
            this.shoppingCartProductListAsync(sessionId, quoteId, storeId, null);
        }
        
        /// <remarks/>
        public void shoppingCartProductListAsync(string sessionId, int quoteId, string storeId, object userState) {
            // Caches the product-list completion delegate on first use.
            if ((this.shoppingCartProductListOperationCompleted == null)) {
                this.shoppingCartProductListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnshoppingCartProductListOperationCompleted);
            }
            // Non-blocking counterpart of shoppingCartProductList.
            this.InvokeAsync("shoppingCartProductList", new object[] {
                        sessionId,
                        quoteId,
                        storeId}, this.shoppingCartProductListOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises the typed product-list event.
        /// </summary>
        private void OnshoppingCartProductListOperationCompleted(object arg) {
            if ((this.shoppingCartProductListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed args expose the catalog product array taken from the raw results.
                this.shoppingCartProductListCompleted(this, new shoppingCartProductListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:Dalmenix_Integracao_Model_Api_Server_V2_HandlerAction", RequestNamespace="urn:Magento", ResponseNamespace="urn:Magento")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public bool shoppingCartProductMoveToCustomerQuote(string sessionId, int quoteId, shoppingCartProductEntity[] products, string storeId) {
            // Sends the quote id and a product entity array, with products before storeId, like
            // the other product-changing operations.
            object[] results = this.Invoke("shoppingCartProductMoveToCustomerQuote", new object[] {
                        sessionId,
                        quoteId,
                        products,
                        storeId});
            // Unboxes the bool outcome of the move.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void shoppingCartProductMoveToCustomerQuoteAsync(string sessionId, int quoteId, shoppingCartProductEntity[] products, string storeId) {
            // Forwards with a null userState.
            this.shoppingCartProductMoveToCustomerQuoteAsync(sessionId, quoteId, products, storeId, null);
        }
        
        /// <remarks/>
        public void shoppingCartProductMoveToCustomerQuoteAsync(string sessionId, int quoteId, shoppingCartProductEntity[] products, string storeId, object userState) {
            // Caches the move completion delegate on first use.
            if ((this.shoppingCartProductMoveToCustomerQuoteOperationCompleted == null)) {
                this.shoppingCartProductMoveToCustomerQuoteOperationCompleted = new System.Threading.SendOrPostCallback(this.OnshoppingCartProductMoveToCustomerQuoteOperationCompleted);
            }
            // Non-blocking counterpart of shoppingCartProductMoveToCustomerQuote.
            this.InvokeAsync("shoppingCartProductMoveToCustomerQuote", new object[] {
                        sessionId,
                        quoteId,
                        products,
                        storeId}, this.shoppingCartProductMoveToCustomerQuoteOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises the typed move event from the raw completion data.
        /// </summary>
        private void OnshoppingCartProductMoveToCustomerQuoteOperationCompleted(object arg) {
            if ((this.shoppingCartProductMoveToCustomerQuoteCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Forwards results and status unchanged into the typed move args.
                this.shoppingCartProductMoveToCustomerQuoteCompleted(this, new shoppingCartProductMoveToCustomerQuoteCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:Dalmenix_Integracao_Model_Api_Server_V2_HandlerAction", RequestNamespace="urn:Magento", ResponseNamespace="urn:Magento")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public bool shoppingCartCustomerSet(string sessionId, int quoteId, shoppingCartCustomerEntity customer, string storeId) {
            // Sends a single customer entity, not an array, as the third part before storeId.
            object[] results = this.Invoke("shoppingCartCustomerSet", new object[] {
                        sessionId,
                        quoteId,
                        customer,
                        storeId});
            // Unboxes the bool outcome of setting the customer.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void shoppingCartCustomerSetAsync(string sessionId, int quoteId, shoppingCartCustomerEntity customer, string storeId) {
            // Forwards with a null userState.
            this.shoppingCartCustomerSetAsync(sessionId, quoteId, customer, storeId, null);
        }
        
        /// <remarks/>
        public void shoppingCartCustomerSetAsync(string sessionId, int quoteId, shoppingCartCustomerEntity customer, string storeId, object userState) {
            // Caches the customer-set completion delegate on first use.
            if ((this.shoppingCartCustomerSetOperationCompleted == null)) {
                this.shoppingCartCustomerSetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnshoppingCartCustomerSetOperationCompleted);
            }
            // Non-blocking counterpart of shoppingCartCustomerSet.
            this.InvokeAsync("shoppingCartCustomerSet", new object[] {
                        sessionId,
                        quoteId,
                        customer,
                        storeId}, this.shoppingCartCustomerSetOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises the typed customer-set event.
        /// </summary>
        private void OnshoppingCartCustomerSetOperationCompleted(object arg) {
            if ((this.shoppingCartCustomerSetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Forwards the raw completion data into the typed customer-set args.
                this.shoppingCartCustomerSetCompleted(this, new shoppingCartCustomerSetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:Dalmenix_Integracao_Model_Api_Server_V2_HandlerAction", RequestNamespace="urn:Magento", ResponseNamespace="urn:Magento")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public bool shoppingCartCustomerAddresses(string sessionId, int quoteId, shoppingCartCustomerAddressEntity[] customer, string storeId) {
            // The parameter is named customer but holds an array of address entities. In RPC style
            // the C# parameter name becomes the part name in the request, so renaming it would
            // change what is sent on the wire.
            object[] results = this.Invoke("shoppingCartCustomerAddresses", new object[] {
                        sessionId,
                        quoteId,
                        customer,
                        storeId});
            // Unboxes the bool outcome of setting the addresses.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void shoppingCartCustomerAddressesAsync(string sessionId, int quoteId, shoppingCartCustomerAddressEntity[] customer, string storeId) {
            // Forwards with a null userState, keeping the same customer parameter name.
            this.shoppingCartCustomerAddressesAsync(sessionId, quoteId, customer, storeId, null);
        }
        
        /// <remarks/>
        public void shoppingCartCustomerAddressesAsync(string sessionId, int quoteId, shoppingCartCustomerAddressEntity[] customer, string storeId, object userState) {
            // Caches the addresses completion delegate on first use.
            if ((this.shoppingCartCustomerAddressesOperationCompleted == null)) {
                this.shoppingCartCustomerAddressesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnshoppingCartCustomerAddressesOperationCompleted);
            }
            // Non-blocking counterpart of shoppingCartCustomerAddresses, sending the address array
            // third.
            this.InvokeAsync("shoppingCartCustomerAddresses", new object[] {
                        sessionId,
                        quoteId,
                        customer,
                        storeId}, this.shoppingCartCustomerAddressesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises the typed addresses event.
        /// </summary>
        private void OnshoppingCartCustomerAddressesOperationCompleted(object arg) {
            if ((this.shoppingCartCustomerAddressesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Forwards the raw results, error, cancel flag and state into the typed addresses
                // args.
                this.shoppingCartCustomerAddressesCompleted(this, new shoppingCartCustomerAddressesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:Dalmenix_Integracao_Model_Api_Server_V2_HandlerAction", RequestNamespace="urn:Magento", ResponseNamespace="urn:Magento")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public bool shoppingCartShippingMethod(string sessionId, int quoteId, string method, string storeId) {
            // The shipping method is sent as a plain string, whereas shoppingCartPaymentMethod
            // sends a structured entity. Here too the parameter name method becomes the request
            // part name.
            object[] results = this.Invoke("shoppingCartShippingMethod", new object[] {
                        sessionId,
                        quoteId,
                        method,
                        storeId});
            // Unboxes the bool outcome of setting the shipping method.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void shoppingCartShippingMethodAsync(string sessionId, int quoteId, string method, string storeId) {
            // Forwards with a null userState.
            this.shoppingCartShippingMethodAsync(sessionId, quoteId, method, storeId, null);
        }
        
        /// <remarks/>
        public void shoppingCartShippingMethodAsync(string sessionId, int quoteId, string method, string storeId, object userState) {
            // Caches the shipping-method completion delegate on first use.
            if ((this.shoppingCartShippingMethodOperationCompleted == null)) {
                this.shoppingCartShippingMethodOperationCompleted = new System.Threading.SendOrPostCallback(this.OnshoppingCartShippingMethodOperationCompleted);
            }
            // Non-blocking counterpart of shoppingCartShippingMethod.
            this.InvokeAsync("shoppingCartShippingMethod", new object[] {
                        sessionId,
                        quoteId,
                        method,
                        storeId}, this.shoppingCartShippingMethodOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises the typed shipping-method event.
        /// </summary>
        private void OnshoppingCartShippingMethodOperationCompleted(object arg) {
            if ((this.shoppingCartShippingMethodCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Forwards the raw completion data into the typed shipping-method args.
                this.shoppingCartShippingMethodCompleted(this, new shoppingCartShippingMethodCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:Dalmenix_Integracao_Model_Api_Server_V2_HandlerAction", RequestNamespace="urn:Magento", ResponseNamespace="urn:Magento")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public shoppingCartShippingMethodEntity[] shoppingCartShippingList(string sessionId, int quoteId, string storeId) {
            // Requests the shipping method entities for the quote, using the same three parameters
            // as the other read operations.
            object[] results = this.Invoke("shoppingCartShippingList", new object[] {
                        sessionId,
                        quoteId,
                        storeId});
            // Returns the deserialized array as is, so null and zero-length results both reach the
            // caller.
            return ((shoppingCartShippingMethodEntity[])(results[0]));
        }
        
        /// <remarks/>
        public void shoppingCartShippingListAsync(string sessionId, int quoteId, string storeId) {
            // Forwards with a null userState.
            this.shoppingCartShippingListAsync(sessionId, quoteId, storeId, null);
        }
        
        /// <remarks/>
        public void shoppingCartShippingListAsync(string sessionId, int quoteId, string storeId, object userState) {
            // Caches the shipping-list completion delegate on first use.
            if ((this.shoppingCartShippingListOperationCompleted == null)) {
                this.shoppingCartShippingListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnshoppingCartShippingListOperationCompleted);
            }
            // Non-blocking counterpart of shoppingCartShippingList.
            this.InvokeAsync("shoppingCartShippingList", new object[] {
                        sessionId,
                        quoteId,
                        storeId}, this.shoppingCartShippingListOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises the typed shipping-list event.
        /// </summary>
        private void OnshoppingCartShippingListOperationCompleted(object arg) {
            if ((this.shoppingCartShippingListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed args expose the shipping method array from the raw results.
                this.shoppingCartShippingListCompleted(this, new shoppingCartShippingListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:Dalmenix_Integracao_Model_Api_Server_V2_HandlerAction", RequestNamespace="urn:Magento", ResponseNamespace="urn:Magento")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public bool shoppingCartPaymentMethod(string sessionId, int quoteId, shoppingCartPaymentMethodEntity method, string storeId) {
            // Unlike the shipping setter, the payment method is sent as a
            // shoppingCartPaymentMethodEntity, serialized as an encoded structure in the third
            // position.
            object[] results = this.Invoke("shoppingCartPaymentMethod", new object[] {
                        sessionId,
                        quoteId,
                        method,
                        storeId});
            // Unboxes the bool outcome of setting the payment method.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void shoppingCartPaymentMethodAsync(string sessionId, int quoteId, shoppingCartPaymentMethodEntity method, string storeId) {
            // Forwards with a null userState.
            this.shoppingCartPaymentMethodAsync(sessionId, quoteId, method, storeId, null);
        }
        
        /// <remarks/>
        public void shoppingCartPaymentMethodAsync(string sessionId, int quoteId, shoppingCartPaymentMethodEntity method, string storeId, object userState) {
            // Caches the payment-method completion delegate on first use.
            if ((this.shoppingCartPaymentMethodOperationCompleted == null)) {
                this.shoppingCartPaymentMethodOperationCompleted = new System.Threading.SendOrPostCallback(this.OnshoppingCartPaymentMethodOperationCompleted);
            }
            // Non-blocking counterpart of shoppingCartPaymentMethod.
            this.InvokeAsync("shoppingCartPaymentMethod", new object[] {
                        sessionId,
                        quoteId,
                        method,
                        storeId}, this.shoppingCartPaymentMethodOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises the typed payment-method event.
        /// </summary>
        private void OnshoppingCartPaymentMethodOperationCompleted(object arg) {
            if ((this.shoppingCartPaymentMethodCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Forwards the raw results, error, cancel flag and state into the typed
                // payment-method args.
                this.shoppingCartPaymentMethodCompleted(this, new shoppingCartPaymentMethodCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:Dalmenix_Integracao_Model_Api_Server_V2_HandlerAction", RequestNamespace="urn:Magento", ResponseNamespace="urn:Magento")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public shoppingCartPaymentMethodResponseEntityArray shoppingCartPaymentList(string sessionId, int quoteId, string storeId) {
            // Unlike the shipping list, this returns a single
            // shoppingCartPaymentMethodResponseEntityArray object rather than a C# array, so
            // callers read the methods through that type.
            object[] results = this.Invoke("shoppingCartPaymentList", new object[] {
                        sessionId,
                        quoteId,
                        storeId});
            // A reference cast, so a nil response part returns null instead of throwing.
            return ((shoppingCartPaymentMethodResponseEntityArray)(results[0]));
        }
        
        /// <remarks/>
        public void shoppingCartPaymentListAsync(string sessionId, int quoteId, string storeId) {
            // Forwards with a null userState.
            this.shoppingCartPaymentListAsync(sessionId, quoteId, storeId, null);
        }
        
        /// <remarks/>
        public void shoppingCartPaymentListAsync(string sessionId, int quoteId, string storeId, object userState) {
            // Creates the payment-list completion delegate once, bound to
            // OnshoppingCartPaymentListOperationCompleted, and reuses it afterwards.
            if ((this.shoppingCartPaymentListOperationCompleted == null)) {
                this.shoppingCartPaymentListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnshoppingCartPaymentListOperationCompleted);
            }
            // Starts the payment-list request without blocking. The outcome and any error reach
            // callers only through the completion callback cached above.
            this.InvokeAsync("shoppingCartPaymentList", new object[] {
                        sessionId,
                        quoteId,
                        storeId}, this.shoppingCartPaymentListOperationCompleted, userState);
        }
    }
}
