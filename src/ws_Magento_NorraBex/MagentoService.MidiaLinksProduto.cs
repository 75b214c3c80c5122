#pragma warning disable 1591

namespace lormero.Negocio.ws_Magento_NorraBex {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System;
    
    
    public partial class MagentoService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public void catalogProductAttributeUpdateAsync(string sessionId, string attribute, catalogProductAttributeEntityToUpdate data) {
            // Forwards with a null userState, so completions of calls started through this
            // overload carry no caller state to tell them apart.
            this.catalogProductAttributeUpdateAsync(sessionId, attribute, data, null);
        }
        
        /// <remarks/>
        public void catalogProductAttributeUpdateAsync(string sessionId, string attribute, catalogProductAttributeEntityToUpdate data, object userState) {
            // The callback delegate is created on first use and kept in the field, so later calls
            // reuse one instance instead of allocating a delegate per request. It must exist
            // before InvokeAsync runs because the framework posts the completion to it.
            if ((this.catalogProductAttributeUpdateOperationCompleted == null)) {
                // The delegate points at the private handler below. InvokeAsync posts it through
                // the synchronization context captured when the call starts, so under a UI context
                // the handler and the event run on that thread.
                this.catalogProductAttributeUpdateOperationCompleted = new System.Threading.SendOrPostCallback(this.OncatalogProductAttributeUpdateOperationCompleted);
            }
            // The proxy uses this operation name to find the SOAP metadata (action, namespaces,
            // parameter list) of the synchronous method with the same name, so the string must
            // match that method's name exactly. The array must list the arguments in that method's
            // parameter order because they are serialized positionally. Server faults do not throw
            // here; they arrive later in the completion's Error.
            this.InvokeAsync("catalogProductAttributeUpdate", new object[] {
                        sessionId,
                        attribute,
                        data}, this.catalogProductAttributeUpdateOperationCompleted, userState);
        }
        
        /// <summary>
        /// Receives the framework's completion object typed as object; the cast below holds because
        /// InvokeAsync hands this callback an InvokeCompletedEventArgs.
        /// </summary>
        private void OncatalogProductAttributeUpdateOperationCompleted(object arg) {
            // With no subscriber the outcome, including any error, is discarded without a trace.
            if ((this.catalogProductAttributeUpdateCompleted != null)) {
                // Results holds the deserialized return values in the same layout that Invoke
                // returns synchronously, so index 0 is the operation's result.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState pass through unchanged into the typed
                // args. A handler should inspect Error and Cancelled before relying on the result,
                // because a failed or cancelled call may leave Results without a usable value.
                this.catalogProductAttributeUpdateCompleted(this, new catalogProductAttributeUpdateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:Action", RequestNamespace="urn:Magento", ResponseNamespace="urn:Magento")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public bool catalogProductAttributeAddOption(string sessionId, string attribute, catalogProductAttributeOptionEntityToAdd data) {
            // Invoke blocks the calling thread until the response is parsed. A SOAP fault from the
            // server is thrown as a SoapException and a transport failure as a WebException, so in
            // those cases no value is returned.
            object[] results = this.Invoke("catalogProductAttributeAddOption", new object[] {
                        sessionId,
                        attribute,
                        data});
            // results[0] comes from the response element named result. Unboxing to bool throws if
            // the server returned no value, so a missing result never reaches the caller as false.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void catalogProductAttributeAddOptionAsync(string sessionId, string attribute, catalogProductAttributeOptionEntityToAdd data) {
            // Passes null as userState. Neither overload inspects attribute or data; any problem
            // with them shows up only when the request is serialized or answered.
            this.catalogProductAttributeAddOptionAsync(sessionId, attribute, data, null);
        }
        
        /// <remarks/>
        public void catalogProductAttributeAddOptionAsync(string sessionId, string attribute, catalogProductAttributeOptionEntityToAdd data, object userState) {
            // Each operation has its own cached delegate field, so a completion from the
            // add-option call can never be routed to the update or remove handlers, even with
            // several calls in flight.
            if ((this.catalogProductAttributeAddOptionOperationCompleted == null)) {
                this.catalogProductAttributeAddOptionOperationCompleted = new System.Threading.SendOrPostCallback(this.OncatalogProductAttributeAddOptionOperationCompleted);
            }
            // The arguments go in the order sessionId, attribute, data, matching the synchronous
            // method's parameters. Reordering this array without reordering those parameters would
            // send values under the wrong parameter names.
            this.InvokeAsync("catalogProductAttributeAddOption", new object[] {
                        sessionId,
                        attribute,
                        data}, this.catalogProductAttributeAddOptionOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion path for the add-option call. It runs once per finished call, including
        /// cancelled and failed ones.
        /// </summary>
        private void OncatalogProductAttributeAddOptionOperationCompleted(object arg) {
            if ((this.catalogProductAttributeAddOptionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.catalogProductAttributeAddOptionCompleted(this, new catalogProductAttributeAddOptionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:Action", RequestNamespace="urn:Magento", ResponseNamespace="urn:Magento")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public bool catalogProductAttributeRemoveOption(string sessionId, string attribute, string optionId) {
            // optionId is sent as a string rather than a number, so whatever text the caller
            // passes reaches the server unchanged. No parsing or range check happens on this side.
            object[] results = this.Invoke("catalogProductAttributeRemoveOption", new object[] {
                        sessionId,
                        attribute,
                        optionId});
            // As with the add-option call, a missing result value makes this cast throw rather
            // than report false; false is returned only when the server sent it.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void catalogProductAttributeRemoveOptionAsync(string sessionId, string attribute, string optionId) {
            // Because userState is null, concurrent remove calls started this way all raise the
            // same single Completed event, and nothing in the args tells which optionId each
            // completion belongs to.
            this.catalogProductAttributeRemoveOptionAsync(sessionId, attribute, optionId, null);
        }
        
        /// <remarks/>
        public void catalogProductAttributeRemoveOptionAsync(string sessionId, string attribute, string optionId, object userState) {
            if ((this.catalogProductAttributeRemoveOptionOperationCompleted == null)) {
                this.catalogProductAttributeRemoveOptionOperationCompleted = new System.Threading.SendOrPostCallback(this.OncatalogProductAttributeRemoveOptionOperationCompleted);
            }
            // Starts the request and returns at once. Because the method returns void, success,
            // the bool result or an error can be seen only through the
            // catalogProductAttributeRemoveOptionCompleted event.
            this.InvokeAsync("catalogProductAttributeRemoveOption", new object[] {
                        sessionId,
                        attribute,
                        optionId}, this.catalogProductAttributeRemoveOptionOperationCompleted, userState);
        }
        
        private void OncatalogProductAttributeRemoveOptionOperationCompleted(object arg) {
            if ((this.catalogProductAttributeRemoveOptionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.catalogProductAttributeRemoveOptionCompleted(this, new catalogProductAttributeRemoveOptionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:Action", RequestNamespace="urn:Magento", ResponseNamespace="urn:Magento")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public catalogProductTypeEntity[] catalogProductTypeList(string sessionId) {
            // Only the session id is sent. The serializer builds the returned array from the
            // encoded SOAP array in the reply.
            object[] results = this.Invoke("catalogProductTypeList", new object[] {
                        sessionId});
            // A null element casts to an array type without error, so the caller can receive null
            // rather than an empty array.
            return ((catalogProductTypeEntity[])(results[0]));
        }
        
        /// <remarks/>
        public void catalogProductTypeListAsync(string sessionId) {
            // The two overloads let callers that need no correlation omit userState; both end in
            // the same InvokeAsync call below.
            this.catalogProductTypeListAsync(sessionId, null);
        }
        
        /// <remarks/>
        public void catalogProductTypeListAsync(string sessionId, object userState) {
            if ((this.catalogProductTypeListOperationCompleted == null)) {
                // Binding the delegate here rather than up front means one is created only for
                // operations actually called asynchronously.
                this.catalogProductTypeListOperationCompleted = new System.Threading.SendOrPostCallback(this.OncatalogProductTypeListOperationCompleted);
            }
            // The array has a single element because the synchronous list call's only parameter is
            // sessionId.
            this.InvokeAsync("catalogProductTypeList", new object[] {
                        sessionId}, this.catalogProductTypeListOperationCompleted, userState);
        }
        
        private void OncatalogProductTypeListOperationCompleted(object arg) {
            if ((this.catalogProductTypeListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.catalogProductTypeListCompleted(this, new catalogProductTypeListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:Action", RequestNamespace="urn:Magento", ResponseNamespace="urn:Magento")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public catalogProductTierPriceEntity[] catalogProductAttributeTierPriceInfo(string sessionId, string product, string identifierType) {
            // product and identifierType are passed through as opaque strings, in this order. This
            // class neither checks nor combines them.
            object[] results = this.Invoke("catalogProductAttributeTierPriceInfo", new object[] {
                        sessionId,
                        product,
                        identifierType});
            // The reply is an array of tier price entities. As with the other array results, a
            // null value passes the cast unchanged.
            return ((catalogProductTierPriceEntity[])(results[0]));
        }
        
        /// <remarks/>
        public void catalogProductAttributeTierPriceInfoAsync(string sessionId, string product, string identifierType) {
            // Same three arguments as the synchronous call, plus a null userState.
            this.catalogProductAttributeTierPriceInfoAsync(sessionId, product, identifierType, null);
        }
        
        /// <remarks/>
        public void catalogProductAttributeTierPriceInfoAsync(string sessionId, string product, string identifierType, object userState) {
            if ((this.catalogProductAttributeTierPriceInfoOperationCompleted == null)) {
                this.catalogProductAttributeTierPriceInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OncatalogProductAttributeTierPriceInfoOperationCompleted);
            }
            // The completion delegate and userState are handed to InvokeAsync separately from the
            // argument array, so userState stays on the client and is never part of the SOAP
            // payload.
            this.InvokeAsync("catalogProductAttributeTierPriceInfo", new object[] {
                        sessionId,
                        product,
                        identifierType}, this.catalogProductAttributeTierPriceInfoOperationCompleted, userState);
        }
        
        private void OncatalogProductAttributeTierPriceInfoOperationCompleted(object arg) {
            if ((this.catalogProductAttributeTierPriceInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.catalogProductAttributeTierPriceInfoCompleted(this, new catalogProductAttributeTierPriceInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:Action", RequestNamespace="urn:Magento", ResponseNamespace="urn:Magento")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public int catalogProductAttributeTierPriceUpdate(string sessionId, string product, catalogProductTierPriceEntity[] tier_price, string identifierType) {
            // The whole tier_price array is handed to the serializer as one parameter. This method
            // does not split, filter or copy it, so null and an empty array reach the serializer
            // as given.
            object[] results = this.Invoke("catalogProductAttributeTierPriceUpdate", new object[] {
                        sessionId,
                        product,
                        tier_price,
                        identifierType});
            // Unlike most operations here, the reply is an int. Unboxing throws if the server's
            // result element is empty, and the number is not interpreted on this side.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void catalogProductAttributeTierPriceUpdateAsync(string sessionId, string product, catalogProductTierPriceEntity[] tier_price, string identifierType) {
            // The short form keeps tier_price in third position, between product and
            // identifierType, and adds the null userState last.
            this.catalogProductAttributeTierPriceUpdateAsync(sessionId, product, tier_price, identifierType, null);
        }
        
        /// <remarks/>
        public void catalogProductAttributeTierPriceUpdateAsync(string sessionId, string product, catalogProductTierPriceEntity[] tier_price, string identifierType, object userState) {
            if ((this.catalogProductAttributeTierPriceUpdateOperationCompleted == null)) {
                this.catalogProductAttributeTierPriceUpdateOperationCompleted = new System.Threading.SendOrPostCallback(this.OncatalogProductAttributeTierPriceUpdateOperationCompleted);
            }
            // Failures such as a server fault do not surface from this call. The method returns
            // before any response arrives, so they are delivered to the Completed event through
            // Error.
            this.InvokeAsync("catalogProductAttributeTierPriceUpdate", new object[] {
                        sessionId,
                        product,
                        tier_price,
                        identifierType}, this.catalogProductAttributeTierPriceUpdateOperationCompleted, userState);
        }
        
        private void OncatalogProductAttributeTierPriceUpdateOperationCompleted(object arg) {
            if ((this.catalogProductAttributeTierPriceUpdateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.catalogProductAttributeTierPriceUpdateCompleted(this, new catalogProductAttributeTierPriceUpdateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:Action", RequestNamespace="urn:Magento", ResponseNamespace="urn:Magento")]
        [return: System.Xml.Serialization.SoapElementAttribute("storeView")]
        public int catalogProductAttributeMediaCurrentStore(string sessionId, string storeView) {
            // This media call takes no product argument; only sessionId and storeView are sent.
            // The return attribute above names the response element storeView instead of result,
            // so the proxy reads the value from an element with that name.
            object[] results = this.Invoke("catalogProductAttributeMediaCurrentStore", new object[] {
                        sessionId,
                        storeView});
            // The value is unboxed to int, so a response lacking the storeView element throws here
            // instead of yielding zero.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void catalogProductAttributeMediaCurrentStoreAsync(string sessionId, string storeView) {
            // Passes storeView through unchanged along with a null userState.
            this.catalogProductAttributeMediaCurrentStoreAsync(sessionId, storeView, null);
        }
        
        /// <remarks/>
        public void catalogProductAttributeMediaCurrentStoreAsync(string sessionId, string storeView, object userState) {
            if ((this.catalogProductAttributeMediaCurrentStoreOperationCompleted == null)) {
                this.catalogProductAttributeMediaCurrentStoreOperationCompleted = new System.Threading.SendOrPostCallback(this.OncatalogProductAttributeMediaCurrentStoreOperationCompleted);
            }
            // Two arguments only, in the same order as the synchronous signature. The element name
            // used for the reply comes from the synchronous method's return attribute, which the
            // async path finds through the operation name.
            this.InvokeAsync("catalogProductAttributeMediaCurrentStore", new object[] {
                        sessionId,
                        storeView}, this.catalogProductAttributeMediaCurrentStoreOperationCompleted, userState);
        }
        
        private void OncatalogProductAttributeMediaCurrentStoreOperationCompleted(object arg) {
            if ((this.catalogProductAttributeMediaCurrentStoreCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.catalogProductAttributeMediaCurrentStoreCompleted(this, new catalogProductAttributeMediaCurrentStoreCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:Action", RequestNamespace="urn:Magento", ResponseNamespace="urn:Magento")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public catalogProductImageEntity[] catalogProductAttributeMediaList(string sessionId, string product, string storeView, string identifierType) {
            // Four strings in the order sessionId, product, storeView, identifierType. All are
            // strings, so transposing two of them still compiles but sends each value under
            // another parameter's name.
            object[] results = this.Invoke("catalogProductAttributeMediaList", new object[] {
                        sessionId,
                        product,
                        storeView,
                        identifierType});
            // Each element is a catalogProductImageEntity built by the serializer. A null reply
            // passes the cast, so callers can see null where they might expect an empty array.
            return ((catalogProductImageEntity[])(results[0]));
        }
        
        /// <remarks/>
        public void catalogProductAttributeMediaListAsync(string sessionId, string product, string storeView, string identifierType) {
            // The short form keeps storeView ahead of identifierType, exactly as the synchronous
            // call orders them.
            this.catalogProductAttributeMediaListAsync(sessionId, product, storeView, identifierType, null);
        }
        
        /// <remarks/>
        public void catalogProductAttributeMediaListAsync(string sessionId, string product, string storeView, string identifierType, object userState) {
            if ((this.catalogProductAttributeMediaListOperationCompleted == null)) {
                this.catalogProductAttributeMediaListOperationCompleted = new System.Threading.SendOrPostCallback(this.OncatalogProductAttributeMediaListOperationCompleted);
            }
            // The same four strings as the synchronous list call. The array of image entities
            // becomes available only through the Completed event args.
            this.InvokeAsync("catalogProductAttributeMediaList", new object[] {
                        sessionId,
                        product,
                        storeView,
                        identifierType}, this.catalogProductAttributeMediaListOperationCompleted, userState);
        }
        
        private void OncatalogProductAttributeMediaListOperationCompleted(object arg) {
            if ((this.catalogProductAttributeMediaListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.catalogProductAttributeMediaListCompleted(this, new catalogProductAttributeMediaListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:Action", RequestNamespace="urn:Magento", ResponseNamespace="urn:Magento")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public catalogProductImageEntity catalogProductAttributeMediaInfo(string sessionId, string product, string file, string storeView, string identifierType) {
            // file goes between product and storeView. Unlike the list call, the reply is a single
            // entity rather than an array.
            object[] results = this.Invoke("catalogProductAttributeMediaInfo", new object[] {
                        sessionId,
                        product,
                        file,
                        storeView,
                        identifierType});
            // This is a reference cast, so an empty result yields null instead of throwing, unlike
            // the bool and int operations.
            return ((catalogProductImageEntity)(results[0]));
        }
        
        /// <remarks/>
        public void catalogProductAttributeMediaInfoAsync(string sessionId, string product, string file, string storeView, string identifierType) {
            // Forwards all five strings in order and adds a null userState.
            this.catalogProductAttributeMediaInfoAsync(sessionId, product, file, storeView, identifierType, null);
        }
        
        /// <remarks/>
        public void catalogProductAttributeMediaInfoAsync(string sessionId, string product, string file, string storeView, string identifierType, object userState) {
            if ((this.catalogProductAttributeMediaInfoOperationCompleted == null)) {
                this.catalogProductAttributeMediaInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OncatalogProductAttributeMediaInfoOperationCompleted);
            }
            // Five arguments are sent. Its operation name differs from the list call's by one
            // word, and that name alone selects which synchronous method's metadata is used.
            this.InvokeAsync("catalogProductAttributeMediaInfo", new object[] {
                        sessionId,
                        product,
                        file,
                        storeView,
                        identifierType}, this.catalogProductAttributeMediaInfoOperationCompleted, userState);
        }
        
        private void OncatalogProductAttributeMediaInfoOperationCompleted(object arg) {
            if ((this.catalogProductAttributeMediaInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.catalogProductAttributeMediaInfoCompleted(this, new catalogProductAttributeMediaInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:Action", RequestNamespace="urn:Magento", ResponseNamespace="urn:Magento")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public catalogProductAttributeMediaTypeEntity[] catalogProductAttributeMediaTypes(string sessionId, string setId) {
            // Only sessionId and setId are sent; no product or store view is part of this request.
            object[] results = this.Invoke("catalogProductAttributeMediaTypes", new object[] {
                        sessionId,
                        setId});
            // An array cast, so a null reply reaches the caller as null.
            return ((catalogProductAttributeMediaTypeEntity[])(results[0]));
        }
        
        /// <remarks/>
        public void catalogProductAttributeMediaTypesAsync(string sessionId, string setId) {
            // Single extra argument beyond the session, with a null userState.
            this.catalogProductAttributeMediaTypesAsync(sessionId, setId, null);
        }
        
        /// <remarks/>
        public void catalogProductAttributeMediaTypesAsync(string sessionId, string setId, object userState) {
            if ((this.catalogProductAttributeMediaTypesOperationCompleted == null)) {
                this.catalogProductAttributeMediaTypesOperationCompleted = new System.Threading.SendOrPostCallback(this.OncatalogProductAttributeMediaTypesOperationCompleted);
            }
            // Two arguments in synchronous order. The completion reuses the delegate cached on the
            // first asynchronous call of this operation.
            this.InvokeAsync("catalogProductAttributeMediaTypes", new object[] {
                        sessionId,
                        setId}, this.catalogProductAttributeMediaTypesOperationCompleted, userState);
        }
        
        private void OncatalogProductAttributeMediaTypesOperationCompleted(object arg) {
            if ((this.catalogProductAttributeMediaTypesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.catalogProductAttributeMediaTypesCompleted(this, new catalogProductAttributeMediaTypesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:Action", RequestNamespace="urn:Magento", ResponseNamespace="urn:Magento")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public string catalogProductAttributeMediaCreate(string sessionId, string product, catalogProductAttributeMediaCreateEntity data, string storeView, string identifierType) {
            // data carries the new media's fields as one serialized entity. The method returns the
            // string the server sends back, unmodified.
            object[] results = this.Invoke("catalogProductAttributeMediaCreate", new object[] {
                        sessionId,
                        product,
                        data,
                        storeView,
                        identifierType});
            // A reference cast, so null passes through; a caller that uses the returned string has
            // to allow for it being null.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void catalogProductAttributeMediaCreateAsync(string sessionId, string product, catalogProductAttributeMediaCreateEntity data, string storeView, string identifierType) {
            // Keeps data between product and storeView, matching the synchronous method, and adds
            // a null userState.
            this.catalogProductAttributeMediaCreateAsync(sessionId, product, data, storeView, identifierType, null);
        }
        
        /// <remarks/>
        public void catalogProductAttributeMediaCreateAsync(string sessionId, string product, catalogProductAttributeMediaCreateEntity data, string storeView, string identifierType, object userState) {
            if ((this.catalogProductAttributeMediaCreateOperationCompleted == null)) {
                this.catalogProductAttributeMediaCreateOperationCompleted = new System.Threading.SendOrPostCallback(this.OncatalogProductAttributeMediaCreateOperationCompleted);
            }
            // The returned string reaches the caller only through the Completed event args.
            this.InvokeAsync("catalogProductAttributeMediaCreate", new object[] {
                        sessionId,
                        product,
                        data,
                        storeView,
                        identifierType}, this.catalogProductAttributeMediaCreateOperationCompleted, userState);
        }
        
        private void OncatalogProductAttributeMediaCreateOperationCompleted(object arg) {
            if ((this.catalogProductAttributeMediaCreateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.catalogProductAttributeMediaCreateCompleted(this, new catalogProductAttributeMediaCreateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:Action", RequestNamespace="urn:Magento", ResponseNamespace="urn:Magento")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public bool catalogProductAttributeMediaUpdate(string sessionId, string product, string file, catalogProductAttributeMediaCreateEntity data, string storeView, string identifierType) {
            // data uses the same entity type as media creation, so one object shape describes both
            // new and changed media. file is placed before data to match the parameter order.
            object[] results = this.Invoke("catalogProductAttributeMediaUpdate", new object[] {
                        sessionId,
                        product,
                        file,
                        data,
                        storeView,
                        identifierType});
            // Unboxed as bool, so a missing result throws rather than reading as false.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void catalogProductAttributeMediaUpdateAsync(string sessionId, string product, string file, catalogProductAttributeMediaCreateEntity data, string storeView, string identifierType) {
            // Six arguments forward in order, followed by a null userState.
            this.catalogProductAttributeMediaUpdateAsync(sessionId, product, file, data, storeView, identifierType, null);
        }
        
        /// <remarks/>
        public void catalogProductAttributeMediaUpdateAsync(string sessionId, string product, string file, catalogProductAttributeMediaCreateEntity data, string storeView, string identifierType, object userState) {
            if ((this.catalogProductAttributeMediaUpdateOperationCompleted == null)) {
                this.catalogProductAttributeMediaUpdateOperationCompleted = new System.Threading.SendOrPostCallback(this.OncatalogProductAttributeMediaUpdateOperationCompleted);
            }
            // Six arguments plus delegate and state. The largest argument list of the media calls,
            // so its order is the easiest to get out of step with the synchronous signature.
            this.InvokeAsync("catalogProductAttributeMediaUpdate", new object[] {
                        sessionId,
                        product,
                        file,
                        data,
                        storeView,
                        identifierType}, this.catalogProductAttributeMediaUpdateOperationCompleted, userState);
        }
        
        private void OncatalogProductAttributeMediaUpdateOperationCompleted(object arg) {
            if ((this.catalogProductAttributeMediaUpdateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.catalogProductAttributeMediaUpdateCompleted(this, new catalogProductAttributeMediaUpdateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:Action", RequestNamespace="urn:Magento", ResponseNamespace="urn:Magento")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public bool catalogProductAttributeMediaRemove(string sessionId, string product, string file, string identifierType) {
            // No storeView is sent for removal, unlike the list, info, create and update calls;
            // only product, file and identifierType accompany the session.
            object[] results = this.Invoke("catalogProductAttributeMediaRemove", new object[] {
                        sessionId,
                        product,
                        file,
                        identifierType});
            // The bool is unboxed directly; an empty reply throws.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void catalogProductAttributeMediaRemoveAsync(string sessionId, string product, string file, string identifierType) {
            // Four strings forward in order with a null userState.
            this.catalogProductAttributeMediaRemoveAsync(sessionId, product, file, identifierType, null);
        }
        
        /// <remarks/>
        public void catalogProductAttributeMediaRemoveAsync(string sessionId, string product, string file, string identifierType, object userState) {
            if ((this.catalogProductAttributeMediaRemoveOperationCompleted == null)) {
                this.catalogProductAttributeMediaRemoveOperationCompleted = new System.Threading.SendOrPostCallback(this.OncatalogProductAttributeMediaRemoveOperationCompleted);
            }
            // Removal runs asynchronously; until the Completed event fires, the caller cannot know
            // whether the server removed anything.
            this.InvokeAsync("catalogProductAttributeMediaRemove", new object[] {
                        sessionId,
                        product,
                        file,
                        identifierType}, this.catalogProductAttributeMediaRemoveOperationCompleted, userState);
        }
        
        private void OncatalogProductAttributeMediaRemoveOperationCompleted(object arg) {
            if ((this.catalogProductAttributeMediaRemoveCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.catalogProductAttributeMediaRemoveCompleted(this, new catalogProductAttributeMediaRemoveCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:Action", RequestNamespace="urn:Magento", ResponseNamespace="urn:Magento")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public catalogProductLinkEntity[] catalogProductLinkList(string sessionId, string type, string product, string identifierType) {
            // type is sent before product. Both are plain strings, so swapping them at a call site
            // compiles but sends each value under the other's parameter name.
            object[] results = this.Invoke("catalogProductLinkList", new object[] {
                        sessionId,
                        type,
                        product,
                        identifierType});
            // An array cast; a null reply passes through unchanged.
            return ((catalogProductLinkEntity[])(results[0]));
        }
        
        /// <remarks/>
        public void catalogProductLinkListAsync(string sessionId, string type, string product, string identifierType) {
            // Keeps type ahead of product, as in the synchronous call, with a null userState.
            this.catalogProductLinkListAsync(sessionId, type, product, identifierType, null);
        }
        
        /// <remarks/>
        public void catalogProductLinkListAsync(string sessionId, string type, string product, string identifierType, object userState) {
            if ((this.catalogProductLinkListOperationCompleted == null)) {
                this.catalogProductLinkListOperationCompleted = new System.Threading.SendOrPostCallback(this.OncatalogProductLinkListOperationCompleted);
            }
            // The link array arrives only through the Completed event; nothing is returned here.
            this.InvokeAsync("catalogProductLinkList", new object[] {
                        sessionId,
                        type,
                        product,
                        identifierType}, this.catalogProductLinkListOperationCompleted, userState);
        }
        
        private void OncatalogProductLinkListOperationCompleted(object arg) {
            if ((this.catalogProductLinkListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.catalogProductLinkListCompleted(this, new catalogProductLinkListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:Action", RequestNamespace="urn:Magento", ResponseNamespace="urn:Magento")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public bool catalogProductLinkAssign(string sessionId, string type, string product, string linkedProduct, catalogProductLinkEntity data, string identifierType) {
            // Six arguments, with type, product, linkedProduct, data and identifierType following
            // the session. product and linkedProduct are both strings, so a call that transposes
            // them still compiles.
            object[] results = this.Invoke("catalogProductLinkAssign", new object[] {
                        sessionId,
                        type,
                        product,
                        linkedProduct,
                        data,
                        identifierType});
            // Unboxed to bool, so an empty response throws instead of yielding false.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void catalogProductLinkAssignAsync(string sessionId, string type, string product, string linkedProduct, catalogProductLinkEntity data, string identifierType) {
            // Forwards the six arguments unchanged with a null userState.
            this.catalogProductLinkAssignAsync(sessionId, type, product, linkedProduct, data, identifierType, null);
        }
        
        /// <remarks/>
        public void catalogProductLinkAssignAsync(string sessionId, string type, string product, string linkedProduct, catalogProductLinkEntity data, string identifierType, object userState) {
            if ((this.catalogProductLinkAssignOperationCompleted == null)) {
                this.catalogProductLinkAssignOperationCompleted = new System.Threading.SendOrPostCallback(this.OncatalogProductLinkAssignOperationCompleted);
            }
            // Argument order must track the synchronous signature exactly, because the six values
            // are matched to parameters by position.
            this.InvokeAsync("catalogProductLinkAssign", new object[] {
                        sessionId,
                        type,
                        product,
                        linkedProduct,
                        data,
                        identifierType}, this.catalogProductLinkAssignOperationCompleted, userState);
        }
        
        private void OncatalogProductLinkAssignOperationCompleted(object arg) {
            if ((this.catalogProductLinkAssignCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.catalogProductLinkAssignCompleted(this, new catalogProductLinkAssignCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:Action", RequestNamespace="urn:Magento", ResponseNamespace="urn:Magento")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public bool catalogProductLinkUpdate(string sessionId, string type, string product, string linkedProduct, catalogProductLinkEntity data, string identifierType) {
            // Same parameter list and order as the link assign call. Only the operation name
            // differs, so that string alone decides which server method runs.
            object[] results = this.Invoke("catalogProductLinkUpdate", new object[] {
                        sessionId,
                        type,
                        product,
                        linkedProduct,
                        data,
                        identifierType});
            // A bool unbox; a missing value throws.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void catalogProductLinkUpdateAsync(string sessionId, string type, string product, string linkedProduct, catalogProductLinkEntity data, string identifierType) {
            // Identical shape to the assign short overload, routed to the update operation.
            this.catalogProductLinkUpdateAsync(sessionId, type, product, linkedProduct, data, identifierType, null);
        }
        
        /// <remarks/>
        public void catalogProductLinkUpdateAsync(string sessionId, string type, string product, string linkedProduct, catalogProductLinkEntity data, string identifierType, object userState) {
            if ((this.catalogProductLinkUpdateOperationCompleted == null)) {
                this.catalogProductLinkUpdateOperationCompleted = new System.Threading.SendOrPostCallback(this.OncatalogProductLinkUpdateOperationCompleted);
            }
            // Shares argument layout with the assign call. Its completion goes to a separate
            // cached delegate and event, so assign and update results never mix.
            this.InvokeAsync("catalogProductLinkUpdate", new object[] {
                        sessionId,
                        type,
                        product,
                        linkedProduct,
                        data,
                        identifierType}, this.catalogProductLinkUpdateOperationCompleted, userState);
        }
        
        private void OncatalogProductLinkUpdateOperationCompleted(object arg) {
            if ((this.catalogProductLinkUpdateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises the update event only when a subscriber exists; otherwise the completion,
                // including any Error, is dropped.
                this.catalogProductLinkUpdateCompleted(this, new catalogProductLinkUpdateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}

#pragma warning restore 1591
