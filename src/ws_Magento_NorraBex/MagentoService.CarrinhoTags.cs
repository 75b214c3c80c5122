/*
 * Wraps remote SOAP operations on shopping carts (quotes) and catalog product tags, each offered
 * as a blocking method plus a pair of asynchronous overloads. A blocking call packs its arguments,
 * in declaration order, into an object array and passes it to the inherited Invoke. It then casts
 * the first element of the reply array to the declared return type. An asynchronous call creates
 * its SendOrPostCallback field on first use and starts InvokeAsync with that callback and the
 * caller's state. The matching private On...Completed handler later wraps the
 * InvokeCompletedEventArgs in a typed argument and raises the operation's event. Session, quote,
 * store, product and tag identifiers are passed through unchanged, and no method here checks or
 * transforms them.
 */
namespace lormero.Negocio.ws_Magento_NorraBex {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    public partial class MagentoService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Shorthand overload that forwards to the five-argument form with a null userState. The
        /// completion event therefore reports a null UserState, and overlapping calls of this
        /// operation cannot be told apart by their state object.
        /// </summary>
        public void shoppingCartProductUpdateAsync(string sessionId, int quoteId, shoppingCartProductEntity[] products, string storeId) {
            this.shoppingCartProductUpdateAsync(sessionId, quoteId, products, storeId, null);
        }
        
        /// <summary>
        /// Starts the cart update without blocking, and the outcome arrives through
        /// OnshoppingCartProductUpdateOperationCompleted rather than a return value. The base class
        /// looks up a method of this class by the operation name string and uses its SOAP
        /// attributes to serialize the four arguments, so that string must match the name exactly.
        /// </summary>
        public void shoppingCartProductUpdateAsync(string sessionId, int quoteId, shoppingCartProductEntity[] products, string storeId, object userState) {
            // The delegate is built only on the first asynchronous update and kept in the field.
            // Later calls reuse the same callback instead of allocating a new one each time.
            if ((this.shoppingCartProductUpdateOperationCompleted == null)) {
                this.shoppingCartProductUpdateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnshoppingCartProductUpdateOperationCompleted);
            }
            // The array order sessionId, quoteId, products, storeId must stay aligned with the
            // remote parameter order. Swapping the two strings sessionId and storeId would still
            // compile but would send each value under the other's element.
            this.InvokeAsync("shoppingCartProductUpdate", new object[] {
                        sessionId,
                        quoteId,
                        products,
                        storeId}, this.shoppingCartProductUpdateOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler that the base class runs through the cached callback. If nothing has
        /// subscribed to shoppingCartProductUpdateCompleted, the finished call, including any error
        /// it carries, is dropped without notice.
        /// </summary>
        private void OnshoppingCartProductUpdateOperationCompleted(object arg) {
            if ((this.shoppingCartProductUpdateCompleted != null)) {
                // The cast holds because InvokeAsync hands an InvokeCompletedEventArgs to its
                // SendOrPostCallback. Its Results, Error, Cancelled and UserState are then passed,
                // in that order, to the typed event argument.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.shoppingCartProductUpdateCompleted(this, new shoppingCartProductUpdateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Blocking removal of cart lines. SoapRpcMethod sends an RPC-style request with action
        /// urn:Action, with request and response elements in the urn:Magento namespace, and
        /// SoapElement names the returned part result. Invoke throws on a transport failure or a
        /// SOAP fault, so a normal return of false means the server itself answered false.
        /// </summary>
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:Action", RequestNamespace="urn:Magento", ResponseNamespace="urn:Magento")]
        public bool shoppingCartProductRemove(string sessionId, int quoteId, shoppingCartProductEntity[] products, string storeId) {
            // Four request parts go out here, and each element of the array must correspond by
            // position to a parameter of this method.
            object[] results = this.Invoke("shoppingCartProductRemove", new object[] {
                        sessionId,
                        quoteId,
                        products,
                        storeId});
            // Invoke puts the return value first, followed by any out or ref values; with none
            // here the reply array has one element. A reply of true gives {true}, and the unboxing
            // cast returns true. A null first element would make the unboxing throw
            // NullReferenceException instead of returning false.
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Same as the five-argument removal overload, but with a null userState.
        /// </summary>
        public void shoppingCartProductRemoveAsync(string sessionId, int quoteId, shoppingCartProductEntity[] products, string storeId) {
            this.shoppingCartProductRemoveAsync(sessionId, quoteId, products, storeId, null);
        }
        
        /// <summary>
        /// Uses its own cached callback field, separate from the update operation's, so completions
        /// of the two operations are routed to different handlers and events.
        /// </summary>
        public void shoppingCartProductRemoveAsync(string sessionId, int quoteId, shoppingCartProductEntity[] products, string storeId, object userState) {
            if ((this.shoppingCartProductRemoveOperationCompleted == null)) {
                this.shoppingCartProductRemoveOperationCompleted = new System.Threading.SendOrPostCallback(this.OnshoppingCartProductRemoveOperationCompleted);
            }
            this.InvokeAsync("shoppingCartProductRemove", new object[] {
                        sessionId,
                        quoteId,
                        products,
                        storeId}, this.shoppingCartProductRemoveOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises shoppingCartProductRemoveCompleted only when it has a subscriber. Any exception
        /// from the remote call reaches subscribers through the Error property rather than being
        /// thrown here.
        /// </summary>
        private void OnshoppingCartProductRemoveOperationCompleted(object arg) {
            if ((this.shoppingCartProductRemoveCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.shoppingCartProductRemoveCompleted(this, new shoppingCartProductRemoveCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Fetches the items on quote quoteId as catalogProductEntity elements. No product array is
        /// sent, so the request has three parts: sessionId, quoteId and storeId.
        /// </summary>
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:Action", RequestNamespace="urn:Magento", ResponseNamespace="urn:Magento")]
        public catalogProductEntity[] shoppingCartProductList(string sessionId, int quoteId, string storeId) {
            // The name string selects this method's own SOAP metadata, so renaming the method
            // without updating the string breaks the call at run time rather than at compile time.
            object[] results = this.Invoke("shoppingCartProductList", new object[] {
                        sessionId,
                        quoteId,
                        storeId});
            // A null first element passes through a reference cast to an array type as null,
            // unlike the bool-returning methods where it would throw. Callers can therefore
            // receive either null or an empty array.
            return ((catalogProductEntity[])(results[0]));
        }
        
        /// <summary>
        /// Convenience form that passes a null userState to the four-argument overload.
        /// </summary>
        public void shoppingCartProductListAsync(string sessionId, int quoteId, string storeId) {
            this.shoppingCartProductListAsync(sessionId, quoteId, storeId, null);
        }
        
        /// <summary>
        /// Three arguments travel to InvokeAsync, matching the blocking list call, and the list
        /// later surfaces through shoppingCartProductListCompletedEventArgs built from
        /// invokeArgs.Results.
        /// </summary>
        public void shoppingCartProductListAsync(string sessionId, int quoteId, string storeId, object userState) {
            if ((this.shoppingCartProductListOperationCompleted == null)) {
                this.shoppingCartProductListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnshoppingCartProductListOperationCompleted);
            }
            this.InvokeAsync("shoppingCartProductList", new object[] {
                        sessionId,
                        quoteId,
                        storeId}, this.shoppingCartProductListOperationCompleted, userState);
        }
        
        /// <summary>
        /// InvokeAsync captures the current SynchronizationContext when the call starts and posts
        /// this handler back to it. Under a UI context, subscribers therefore run on the thread
        /// that began the call.
        /// </summary>
        private void OnshoppingCartProductListOperationCompleted(object arg) {
            if ((this.shoppingCartProductListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.shoppingCartProductListCompleted(this, new shoppingCartProductListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends the chosen product entries of quote quoteId in one request, with the array
        /// serialized as a SOAP-encoded array of shoppingCartProductEntity, and returns the
        /// server's boolean answer.
        /// </summary>
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:Action", RequestNamespace="urn:Magento", ResponseNamespace="urn:Magento")]
        public bool shoppingCartProductMoveToCustomerQuote(string sessionId, int quoteId, shoppingCartProductEntity[] products, string storeId) {
            // The part order matches the remove and update calls, so the three product operations
            // share one argument layout and differ only in operation name.
            object[] results = this.Invoke("shoppingCartProductMoveToCustomerQuote", new object[] {
                        sessionId,
                        quoteId,
                        products,
                        storeId});
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Passes a null userState through to the full asynchronous overload.
        /// </summary>
        public void shoppingCartProductMoveToCustomerQuoteAsync(string sessionId, int quoteId, shoppingCartProductEntity[] products, string storeId) {
            this.shoppingCartProductMoveToCustomerQuoteAsync(sessionId, quoteId, products, storeId, null);
        }
        
        /// <summary>
        /// Caches its callback on first use like the other operations. Its outcome comes back only
        /// through shoppingCartProductMoveToCustomerQuoteCompleted.
        /// </summary>
        public void shoppingCartProductMoveToCustomerQuoteAsync(string sessionId, int quoteId, shoppingCartProductEntity[] products, string storeId, object userState) {
            if ((this.shoppingCartProductMoveToCustomerQuoteOperationCompleted == null)) {
                this.shoppingCartProductMoveToCustomerQuoteOperationCompleted = new System.Threading.SendOrPostCallback(this.OnshoppingCartProductMoveToCustomerQuoteOperationCompleted);
            }
            this.InvokeAsync("shoppingCartProductMoveToCustomerQuote", new object[] {
                        sessionId,
                        quoteId,
                        products,
                        storeId}, this.shoppingCartProductMoveToCustomerQuoteOperationCompleted, userState);
        }
        
        /// <summary>
        /// The subscriber check guards against a null event, and with no subscriber the result of
        /// the move is not observed anywhere.
        /// </summary>
        private void OnshoppingCartProductMoveToCustomerQuoteOperationCompleted(object arg) {
            if ((this.shoppingCartProductMoveToCustomerQuoteCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.shoppingCartProductMoveToCustomerQuoteCompleted(this, new shoppingCartProductMoveToCustomerQuoteCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Unlike the product calls, this sends a single shoppingCartCustomerEntity rather than an
        /// array, so the third request part is one encoded structure. The boolean result reflects
        /// the server's reply.
        /// </summary>
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:Action", RequestNamespace="urn:Magento", ResponseNamespace="urn:Magento")]
        public bool shoppingCartCustomerSet(string sessionId, int quoteId, shoppingCartCustomerEntity customer, string storeId) {
            // customer sits between quoteId and storeId in both the signature and the array, and
            // those positions must stay matched.
            object[] results = this.Invoke("shoppingCartCustomerSet", new object[] {
                        sessionId,
                        quoteId,
                        customer,
                        storeId});
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void shoppingCartCustomerSetAsync(string sessionId, int quoteId, shoppingCartCustomerEntity customer, string storeId) {
            this.shoppingCartCustomerSetAsync(sessionId, quoteId, customer, storeId, null);
        }
        
        /// <summary>
        /// Starts the customer assignment and returns at once; any failure surfaces later through
        /// the Error property of the completion argument.
        /// </summary>
        public void shoppingCartCustomerSetAsync(string sessionId, int quoteId, shoppingCartCustomerEntity customer, string storeId, object userState) {
            if ((this.shoppingCartCustomerSetOperationCompleted == null)) {
                this.shoppingCartCustomerSetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnshoppingCartCustomerSetOperationCompleted);
            }
            this.InvokeAsync("shoppingCartCustomerSet", new object[] {
                        sessionId,
                        quoteId,
                        customer,
                        storeId}, this.shoppingCartCustomerSetOperationCompleted, userState);
        }
        
        /// <summary>
        /// Builds shoppingCartCustomerSetCompletedEventArgs from the base-class arguments and
        /// raises the event only when someone listens.
        /// </summary>
        private void OnshoppingCartCustomerSetOperationCompleted(object arg) {
            if ((this.shoppingCartCustomerSetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.shoppingCartCustomerSetCompleted(this, new shoppingCartCustomerSetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The parameter is named customer but holds shoppingCartCustomerAddressEntity items. In
        /// RPC encoding the parameter name becomes the request element name, so renaming it would
        /// change what the server receives.
        /// </summary>
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:Action", RequestNamespace="urn:Magento", ResponseNamespace="urn:Magento")]
        public bool shoppingCartCustomerAddresses(string sessionId, int quoteId, shoppingCartCustomerAddressEntity[] customer, string storeId) {
            // The address array is sent as the third part, in the same slot the customer entity
            // takes in shoppingCartCustomerSet.
            object[] results = this.Invoke("shoppingCartCustomerAddresses", new object[] {
                        sessionId,
                        quoteId,
                        customer,
                        storeId});
            return ((bool)(results[0]));
        }
        
        public void shoppingCartCustomerAddressesAsync(string sessionId, int quoteId, shoppingCartCustomerAddressEntity[] customer, string storeId) {
            this.shoppingCartCustomerAddressesAsync(sessionId, quoteId, customer, storeId, null);
        }
        
        /// <summary>
        /// Starts the address assignment asynchronously with the same argument layout as the
        /// blocking call.
        /// </summary>
        public void shoppingCartCustomerAddressesAsync(string sessionId, int quoteId, shoppingCartCustomerAddressEntity[] customer, string storeId, object userState) {
            if ((this.shoppingCartCustomerAddressesOperationCompleted == null)) {
                this.shoppingCartCustomerAddressesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnshoppingCartCustomerAddressesOperationCompleted);
            }
            this.InvokeAsync("shoppingCartCustomerAddresses", new object[] {
                        sessionId,
                        quoteId,
                        customer,
                        storeId}, this.shoppingCartCustomerAddressesOperationCompleted, userState);
        }
        
        private void OnshoppingCartCustomerAddressesOperationCompleted(object arg) {
            if ((this.shoppingCartCustomerAddressesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.shoppingCartCustomerAddressesCompleted(this, new shoppingCartCustomerAddressesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends the method as a plain string, which this code passes to the server without
        /// checking. The reply is read as a boolean.
        /// </summary>
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:Action", RequestNamespace="urn:Magento", ResponseNamespace="urn:Magento")]
        public bool shoppingCartShippingMethod(string sessionId, int quoteId, string method, string storeId) {
            // The string method travels in the third slot and storeId in the fourth, so mixing up
            // two adjacent string arguments would compile silently.
            object[] results = this.Invoke("shoppingCartShippingMethod", new object[] {
                        sessionId,
                        quoteId,
                        method,
                        storeId});
            return ((bool)(results[0]));
        }
        
        public void shoppingCartShippingMethodAsync(string sessionId, int quoteId, string method, string storeId) {
            this.shoppingCartShippingMethodAsync(sessionId, quoteId, method, storeId, null);
        }
        
        /// <summary>
        /// Asynchronous form of the shipping selection, reporting through
        /// shoppingCartShippingMethodCompleted.
        /// </summary>
        public void shoppingCartShippingMethodAsync(string sessionId, int quoteId, string method, string storeId, object userState) {
            if ((this.shoppingCartShippingMethodOperationCompleted == null)) {
                this.shoppingCartShippingMethodOperationCompleted = new System.Threading.SendOrPostCallback(this.OnshoppingCartShippingMethodOperationCompleted);
            }
            this.InvokeAsync("shoppingCartShippingMethod", new object[] {
                        sessionId,
                        quoteId,
                        method,
                        storeId}, this.shoppingCartShippingMethodOperationCompleted, userState);
        }
        
        private void OnshoppingCartShippingMethodOperationCompleted(object arg) {
            if ((this.shoppingCartShippingMethodCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.shoppingCartShippingMethodCompleted(this, new shoppingCartShippingMethodCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Returns the shipping method entities the server offers for quote quoteId. This class
        /// does not link this call to shoppingCartShippingMethod, so their order is left to the
        /// caller.
        /// </summary>
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:Action", RequestNamespace="urn:Magento", ResponseNamespace="urn:Magento")]
        public shoppingCartShippingMethodEntity[] shoppingCartShippingList(string sessionId, int quoteId, string storeId) {
            object[] results = this.Invoke("shoppingCartShippingList", new object[] {
                        sessionId,
                        quoteId,
                        storeId});
            // As with the product list, a null first element yields a null array rather than an
            // exception.
            return ((shoppingCartShippingMethodEntity[])(results[0]));
        }
        
        public void shoppingCartShippingListAsync(string sessionId, int quoteId, string storeId) {
            this.shoppingCartShippingListAsync(sessionId, quoteId, storeId, null);
        }
        
        /// <summary>
        /// Three-argument asynchronous start that reuses its cached callback after the first call.
        /// </summary>
        public void shoppingCartShippingListAsync(string sessionId, int quoteId, string storeId, object userState) {
            if ((this.shoppingCartShippingListOperationCompleted == null)) {
                this.shoppingCartShippingListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnshoppingCartShippingListOperationCompleted);
            }
            this.InvokeAsync("shoppingCartShippingList", new object[] {
                        sessionId,
                        quoteId,
                        storeId}, this.shoppingCartShippingListOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises shoppingCartShippingListCompleted, whose argument carries the Results array from
        /// which the entity list is taken.
        /// </summary>
        private void OnshoppingCartShippingListOperationCompleted(object arg) {
            if ((this.shoppingCartShippingListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.shoppingCartShippingListCompleted(this, new shoppingCartShippingListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes one shoppingCartPaymentMethodEntity rather than a string, unlike the shipping
        /// selection, so the third part is an encoded structure.
        /// </summary>
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:Action", RequestNamespace="urn:Magento", ResponseNamespace="urn:Magento")]
        public bool shoppingCartPaymentMethod(string sessionId, int quoteId, shoppingCartPaymentMethodEntity method, string storeId) {
            // The entity object is passed as is in the third slot, and its serialized form depends
            // on the attributes on shoppingCartPaymentMethodEntity.
            object[] results = this.Invoke("shoppingCartPaymentMethod", new object[] {
                        sessionId,
                        quoteId,
                        method,
                        storeId});
            return ((bool)(results[0]));
        }
        
        public void shoppingCartPaymentMethodAsync(string sessionId, int quoteId, shoppingCartPaymentMethodEntity method, string storeId) {
            this.shoppingCartPaymentMethodAsync(sessionId, quoteId, method, storeId, null);
        }
        
        /// <summary>
        /// Begins the payment selection without waiting; the boolean answer is delivered in the
        /// completion argument.
        /// </summary>
        public void shoppingCartPaymentMethodAsync(string sessionId, int quoteId, shoppingCartPaymentMethodEntity method, string storeId, object userState) {
            if ((this.shoppingCartPaymentMethodOperationCompleted == null)) {
                this.shoppingCartPaymentMethodOperationCompleted = new System.Threading.SendOrPostCallback(this.OnshoppingCartPaymentMethodOperationCompleted);
            }
            this.InvokeAsync("shoppingCartPaymentMethod", new object[] {
                        sessionId,
                        quoteId,
                        method,
                        storeId}, this.shoppingCartPaymentMethodOperationCompleted, userState);
        }
        
        private void OnshoppingCartPaymentMethodOperationCompleted(object arg) {
            if ((this.shoppingCartPaymentMethodCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.shoppingCartPaymentMethodCompleted(this, new shoppingCartPaymentMethodCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The last parameter is named store here rather than storeId, and that name is the element
        /// sent on the wire. Renaming it to match the other cart calls would alter the request.
        /// </summary>
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:Action", RequestNamespace="urn:Magento", ResponseNamespace="urn:Magento")]
        public shoppingCartPaymentMethodResponseEntity[] shoppingCartPaymentList(string sessionId, int quoteId, string store) {
            object[] results = this.Invoke("shoppingCartPaymentList", new object[] {
                        sessionId,
                        quoteId,
                        store});
            // A reply whose first element is an array of another element type would fail this cast
            // with InvalidCastException.
            return ((shoppingCartPaymentMethodResponseEntity[])(results[0]));
        }
        
        public void shoppingCartPaymentListAsync(string sessionId, int quoteId, string store) {
            this.shoppingCartPaymentListAsync(sessionId, quoteId, store, null);
        }
        
        /// <summary>
        /// Asynchronous list of payment methods, reporting through
        /// shoppingCartPaymentListCompleted.
        /// </summary>
        public void shoppingCartPaymentListAsync(string sessionId, int quoteId, string store, object userState) {
            if ((this.shoppingCartPaymentListOperationCompleted == null)) {
                this.shoppingCartPaymentListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnshoppingCartPaymentListOperationCompleted);
            }
            this.InvokeAsync("shoppingCartPaymentList", new object[] {
                        sessionId,
                        quoteId,
                        store}, this.shoppingCartPaymentListOperationCompleted, userState);
        }
        
        private void OnshoppingCartPaymentListOperationCompleted(object arg) {
            if ((this.shoppingCartPaymentListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.shoppingCartPaymentListCompleted(this, new shoppingCartPaymentListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Applies couponCode to quote quoteId and returns the server's boolean reply. The code is
        /// sent as an unvalidated string.
        /// </summary>
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:Action", RequestNamespace="urn:Magento", ResponseNamespace="urn:Magento")]
        public bool shoppingCartCouponAdd(string sessionId, int quoteId, string couponCode, string storeId) {
            // Four parts are sent, with couponCode third.
            object[] results = this.Invoke("shoppingCartCouponAdd", new object[] {
                        sessionId,
                        quoteId,
                        couponCode,
                        storeId});
            return ((bool)(results[0]));
        }
        
        public void shoppingCartCouponAddAsync(string sessionId, int quoteId, string couponCode, string storeId) {
            this.shoppingCartCouponAddAsync(sessionId, quoteId, couponCode, storeId, null);
        }
        
        /// <summary>
        /// Starts the coupon application asynchronously; the userState given here comes back
        /// unchanged as UserState in the completion event.
        /// </summary>
        public void shoppingCartCouponAddAsync(string sessionId, int quoteId, string couponCode, string storeId, object userState) {
            if ((this.shoppingCartCouponAddOperationCompleted == null)) {
                this.shoppingCartCouponAddOperationCompleted = new System.Threading.SendOrPostCallback(this.OnshoppingCartCouponAddOperationCompleted);
            }
            this.InvokeAsync("shoppingCartCouponAdd", new object[] {
                        sessionId,
                        quoteId,
                        couponCode,
                        storeId}, this.shoppingCartCouponAddOperationCompleted, userState);
        }
        
        private void OnshoppingCartCouponAddOperationCompleted(object arg) {
            if ((this.shoppingCartCouponAddCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.shoppingCartCouponAddCompleted(this, new shoppingCartCouponAddCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Removes the coupon from the quote. It takes no coupon code, so only sessionId, quoteId
        /// and storeId are sent.
        /// </summary>
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:Action", RequestNamespace="urn:Magento", ResponseNamespace="urn:Magento")]
        public bool shoppingCartCouponRemove(string sessionId, int quoteId, string storeId) {
            object[] results = this.Invoke("shoppingCartCouponRemove", new object[] {
                        sessionId,
                        quoteId,
                        storeId});
            return ((bool)(results[0]));
        }
        
        public void shoppingCartCouponRemoveAsync(string sessionId, int quoteId, string storeId) {
            this.shoppingCartCouponRemoveAsync(sessionId, quoteId, storeId, null);
        }
        
        /// <summary>
        /// Three-argument asynchronous start matching the blocking coupon removal.
        /// </summary>
        public void shoppingCartCouponRemoveAsync(string sessionId, int quoteId, string storeId, object userState) {
            if ((this.shoppingCartCouponRemoveOperationCompleted == null)) {
                this.shoppingCartCouponRemoveOperationCompleted = new System.Threading.SendOrPostCallback(this.OnshoppingCartCouponRemoveOperationCompleted);
            }
            this.InvokeAsync("shoppingCartCouponRemove", new object[] {
                        sessionId,
                        quoteId,
                        storeId}, this.shoppingCartCouponRemoveOperationCompleted, userState);
        }
        
        private void OnshoppingCartCouponRemoveOperationCompleted(object arg) {
            if ((this.shoppingCartCouponRemoveCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.shoppingCartCouponRemoveCompleted(this, new shoppingCartCouponRemoveCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The tag operations identify products and tags by string rather than by int as the quote
        /// calls do, so productId travels as a string element. The store part is named store.
        /// </summary>
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:Action", RequestNamespace="urn:Magento", ResponseNamespace="urn:Magento")]
        public catalogProductTagListEntity[] catalogProductTagList(string sessionId, string productId, string store) {
            object[] results = this.Invoke("catalogProductTagList", new object[] {
                        sessionId,
                        productId,
                        store});
            // Yields null when the first reply element is null, and an empty array when the server
            // returns no tags.
            return ((catalogProductTagListEntity[])(results[0]));
        }
        
        public void catalogProductTagListAsync(string sessionId, string productId, string store) {
            this.catalogProductTagListAsync(sessionId, productId, store, null);
        }
        
        /// <summary>
        /// Asynchronous tag listing with the same three-part request as the blocking form.
        /// </summary>
        public void catalogProductTagListAsync(string sessionId, string productId, string store, object userState) {
            if ((this.catalogProductTagListOperationCompleted == null)) {
                this.catalogProductTagListOperationCompleted = new System.Threading.SendOrPostCallback(this.OncatalogProductTagListOperationCompleted);
            }
            this.InvokeAsync("catalogProductTagList", new object[] {
                        sessionId,
                        productId,
                        store}, this.catalogProductTagListOperationCompleted, userState);
        }
        
        private void OncatalogProductTagListOperationCompleted(object arg) {
            if ((this.catalogProductTagListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.catalogProductTagListCompleted(this, new catalogProductTagListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Returns one catalogProductTagInfoEntity for tagId rather than an array.
        /// </summary>
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:Action", RequestNamespace="urn:Magento", ResponseNamespace="urn:Magento")]
        public catalogProductTagInfoEntity catalogProductTagInfo(string sessionId, string tagId, string store) {
            object[] results = this.Invoke("catalogProductTagInfo", new object[] {
                        sessionId,
                        tagId,
                        store});
            // A null first element gives a null entity, so callers must handle that case before
            // reading members.
            return ((catalogProductTagInfoEntity)(results[0]));
        }
        
        public void catalogProductTagInfoAsync(string sessionId, string tagId, string store) {
            this.catalogProductTagInfoAsync(sessionId, tagId, store, null);
        }
        
        /// <summary>
        /// Starts the single-tag lookup, reporting through catalogProductTagInfoCompleted.
        /// </summary>
        public void catalogProductTagInfoAsync(string sessionId, string tagId, string store, object userState) {
            if ((this.catalogProductTagInfoOperationCompleted == null)) {
                this.catalogProductTagInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OncatalogProductTagInfoOperationCompleted);
            }
            this.InvokeAsync("catalogProductTagInfo", new object[] {
                        sessionId,
                        tagId,
                        store}, this.catalogProductTagInfoOperationCompleted, userState);
        }
        
        private void OncatalogProductTagInfoOperationCompleted(object arg) {
            if ((this.catalogProductTagInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.catalogProductTagInfoCompleted(this, new catalogProductTagInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends just two parts, the session and a catalogProductTagAddEntity, with no store
        /// argument, and returns an associativeEntity array.
        /// </summary>
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:Action", RequestNamespace="urn:Magento", ResponseNamespace="urn:Magento")]
        public associativeEntity[] catalogProductTagAdd(string sessionId, catalogProductTagAddEntity data) {
            object[] results = this.Invoke("catalogProductTagAdd", new object[] {
                        sessionId,
                        data});
            // Whatever key-value pairs the server returns arrive as the elements of this array.
            return ((associativeEntity[])(results[0]));
        }
        
        public void catalogProductTagAddAsync(string sessionId, catalogProductTagAddEntity data) {
            this.catalogProductTagAddAsync(sessionId, data, null);
        }
        
        /// <summary>
        /// Two-argument asynchronous start; it has no store parameter, so the array passed to
        /// InvokeAsync has two entries.
        /// </summary>
        public void catalogProductTagAddAsync(string sessionId, catalogProductTagAddEntity data, object userState) {
            if ((this.catalogProductTagAddOperationCompleted == null)) {
                this.catalogProductTagAddOperationCompleted = new System.Threading.SendOrPostCallback(this.OncatalogProductTagAddOperationCompleted);
            }
            this.InvokeAsync("catalogProductTagAdd", new object[] {
                        sessionId,
                        data}, this.catalogProductTagAddOperationCompleted, userState);
        }
        
        private void OncatalogProductTagAddOperationCompleted(object arg) {
            if ((this.catalogProductTagAddCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.catalogProductTagAddCompleted(this, new catalogProductTagAddCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Four parts are sent: tagId before the update entity, then store.
        /// </summary>
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:Action", RequestNamespace="urn:Magento", ResponseNamespace="urn:Magento")]
        public bool catalogProductTagUpdate(string sessionId, string tagId, catalogProductTagUpdateEntity data, string store) {
            // The order sessionId, tagId, data, store must match the signature, because parts are
            // serialized by position.
            object[] results = this.Invoke("catalogProductTagUpdate", new object[] {
                        sessionId,
                        tagId,
                        data,
                        store});
            return ((bool)(results[0]));
        }
        
        public void catalogProductTagUpdateAsync(string sessionId, string tagId, catalogProductTagUpdateEntity data, string store) {
            this.catalogProductTagUpdateAsync(sessionId, tagId, data, store, null);
        }
        
        /// <summary>
        /// Asynchronous tag update, delivering its boolean result through
        /// catalogProductTagUpdateCompleted.
        /// </summary>
        public void catalogProductTagUpdateAsync(string sessionId, string tagId, catalogProductTagUpdateEntity data, string store, object userState) {
            if ((this.catalogProductTagUpdateOperationCompleted == null)) {
                this.catalogProductTagUpdateOperationCompleted = new System.Threading.SendOrPostCallback(this.OncatalogProductTagUpdateOperationCompleted);
            }
            this.InvokeAsync("catalogProductTagUpdate", new object[] {
                        sessionId,
                        tagId,
                        data,
                        store}, this.catalogProductTagUpdateOperationCompleted, userState);
        }
        
        private void OncatalogProductTagUpdateOperationCompleted(object arg) {
            if ((this.catalogProductTagUpdateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.catalogProductTagUpdateCompleted(this, new catalogProductTagUpdateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Deletes the tag given by tagId using only the session and tag id, with no store. It
        /// returns the server's boolean reply.
        /// </summary>
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:Action", RequestNamespace="urn:Magento", ResponseNamespace="urn:Magento")]
        public bool catalogProductTagRemove(string sessionId, string tagId) {
            object[] results = this.Invoke("catalogProductTagRemove", new object[] {
                        sessionId,
                        tagId});
            // The unboxing cast requires the reply part to deserialize as a bool.
            return ((bool)(results[0]));
        }
        
        public void catalogProductTagRemoveAsync(string sessionId, string tagId) {
            this.catalogProductTagRemoveAsync(sessionId, tagId, null);
        }
        
        /// <summary>
        /// Two-argument asynchronous start, with its callback cached like the others.
        /// </summary>
        public void catalogProductTagRemoveAsync(string sessionId, string tagId, object userState) {
            if ((this.catalogProductTagRemoveOperationCompleted == null)) {
                this.catalogProductTagRemoveOperationCompleted = new System.Threading.SendOrPostCallback(this.OncatalogProductTagRemoveOperationCompleted);
            }
            this.InvokeAsync("catalogProductTagRemove", new object[] {
                        sessionId,
                        tagId}, this.catalogProductTagRemoveOperationCompleted, userState);
        }
        
        /// <summary>
        /// Final handler, following the same pattern: without a subscriber the outcome of the tag
        /// removal is discarded.
        /// </summary>
        private void OncatalogProductTagRemoveOperationCompleted(object arg) {
            if ((this.catalogProductTagRemoveCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.catalogProductTagRemoveCompleted(this, new catalogProductTagRemoveCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}
