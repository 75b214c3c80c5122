/*
 * Wraps remote SOAP RPC operations for product links, product custom options and their values, and
 * sales orders, each offered as a blocking call and as an event-based asynchronous call. A
 * blocking method packs its arguments in declaration order into an object array, hands it with the
 * operation name to the inherited Invoke, and casts element 0 of the returned array to its return
 * type. An asynchronous method creates one SendOrPostCallback per operation on first use, caches
 * it in a field, and passes it to InvokeAsync together with the caller's userState. When the call
 * finishes, that callback repackages the InvokeCompletedEventArgs into an operation-specific args
 * object and raises the matching Completed event, if anyone subscribed. The SoapInclude list
 * registers the entity types the SOAP-encoded serializer may meet in these messages.
 */
namespace lormero.Negocio.ws_Magento_NorraBex {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(apiEntity))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(apiMethodEntity))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(existsFaltureEntity))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(directoryCountryEntity))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(directoryRegionEntity))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(complexFilter))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(customerGroupEntity))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(catalogCategoryEntity))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(catalogCategoryEntityNoChildren))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(catalogAssignedProduct))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(catalogAttributeEntity))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(catalogAttributeOptionEntity))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(catalogProductEntity))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(catalogProductTierPriceEntity))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(associativeMultiEntity))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(catalogProductAttributeSetEntity))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(catalogProductAttributeFrontendLabelEntity))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(catalogProductAttributeOptionLabelEntity))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(catalogProductTypeEntity))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(catalogProductAttributeMediaTypeEntity))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(catalogProductLinkAttributeEntity))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(catalogProductCustomOptionAdditionalFieldsEntity))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(catalogProductCustomOptionTypesEntity))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(catalogProductCustomOptionListEntity))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(catalogProductCustomOptionValueListEntity))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(catalogProductCustomOptionValueAddEntity))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(salesOrderListEntity))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(salesOrderItemEntity))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(salesOrderStatusHistoryEntity))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(salesOrderShipmentItemEntity))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(salesOrderShipmentCommentEntity))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(orderItemIdQty))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(salesOrderInvoiceItemEntity))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(salesOrderInvoiceCommentEntity))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(salesOrderCreditmemoItemEntity))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(salesOrderCreditmemoCommentEntity))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(catalogInventoryStockItemEntity))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(shoppingCartItemEntity))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(shoppingCartTotalsEntity))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(shoppingCartLicenseEntity))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(shoppingCartCustomerAddressEntity))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(salesOrderShipmentTrackEntity))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(shoppingCartPaymentMethodResponseEntity))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(shoppingCartShippingMethodEntity))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(catalogProductTagListEntity))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(giftMessageAssociativeProductsEntity))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(catalogProductDownloadableLinkEntity))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(catalogProductDownloadableLinkFileInfoEntity))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(catalogProductDownloadableLinkSampleEntity))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(lormeroProductsCreateEntity))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(lormeroProductsStockEntity))]
    public partial class MagentoService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:Action", RequestNamespace="urn:Magento", ResponseNamespace="urn:Magento")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public bool catalogProductLinkRemove(string sessionId, string type, string product, string linkedProduct, string identifierType) {
            // Invoke finds the operation by this name string among the class's SOAP methods, so
            // the string must stay identical to the method name. The array order must follow the
            // parameter list, because RPC encoding writes each value under the matching parameter
            // name. A SOAP fault from the server surfaces here as a thrown SoapException, not as a
            // false return.
            object[] results = this.Invoke("catalogProductLinkRemove", new object[] {
                        sessionId,
                        type,
                        product,
                        linkedProduct,
                        identifierType});
            // The response carries no out parameters, so the array holds only the "result"
            // element, at index 0. For example, a response of true arrives as a one-element array
            // and unboxes to true.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void catalogProductLinkRemoveAsync(string sessionId, string type, string product, string linkedProduct, string identifierType) {
            // The short overload passes a null userState. Completions of these calls therefore
            // cannot be told apart by state in a catalogProductLinkRemoveCompleted handler.
            this.catalogProductLinkRemoveAsync(sessionId, type, product, linkedProduct, identifierType, null);
        }
        
        /// <remarks/>
        public void catalogProductLinkRemoveAsync(string sessionId, string type, string product, string linkedProduct, string identifierType, object userState) {
            // The delegate is built only on the first asynchronous call of this operation and then
            // kept in the field, so every later call reuses the same callback instance.
            if ((this.catalogProductLinkRemoveOperationCompleted == null)) {
                this.catalogProductLinkRemoveOperationCompleted = new System.Threading.SendOrPostCallback(this.OncatalogProductLinkRemoveOperationCompleted);
            }
            // InvokeAsync returns at once. The callback runs after the response or failure
            // arrives, and it is posted through the synchronization context captured when the call
            // started, so in a UI application the handler runs on the thread that started the
            // call.
            this.InvokeAsync("catalogProductLinkRemove", new object[] {
                        sessionId,
                        type,
                        product,
                        linkedProduct,
                        identifierType}, this.catalogProductLinkRemoveOperationCompleted, userState);
        }
        
        // Runs once for each finished asynchronous call, including failed and cancelled ones. The
        // error and the cancel flag travel inside arg instead of being thrown.
        private void OncatalogProductLinkRemoveOperationCompleted(object arg) {
            // With no subscriber the outcome is dropped, any Error included. A caller that uses
            // the Async variant has to subscribe before the call completes in order to see success
            // or failure.
            if ((this.catalogProductLinkRemoveCompleted != null)) {
                // The base class hands this callback an InvokeCompletedEventArgs carrying the raw
                // Results array plus Error, Cancelled and the userState given at the start.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The whole Results array goes into the typed args object. On success, index 0
                // holds the same boolean the blocking call would return.
                this.catalogProductLinkRemoveCompleted(this, new catalogProductLinkRemoveCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:Action", RequestNamespace="urn:Magento", ResponseNamespace="urn:Magento")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public string[] catalogProductLinkTypes(string sessionId) {
            // The session id is the only input this operation sends.
            object[] results = this.Invoke("catalogProductLinkTypes", new object[] {
                        sessionId});
            // A reference-type cast turns a null result into a null array without throwing, so a
            // missing result reaches the caller as null, not as an empty array.
            return ((string[])(results[0]));
        }
        
        /// <remarks/>
        public void catalogProductLinkTypesAsync(string sessionId) {
            // Forwards with a null userState, like every short overload in this class.
            this.catalogProductLinkTypesAsync(sessionId, null);
        }
        
        /// <remarks/>
        public void catalogProductLinkTypesAsync(string sessionId, object userState) {
            // Each operation keeps its own callback field, so completions of different operations
            // are never routed to the wrong event.
            if ((this.catalogProductLinkTypesOperationCompleted == null)) {
                this.catalogProductLinkTypesOperationCompleted = new System.Threading.SendOrPostCallback(this.OncatalogProductLinkTypesOperationCompleted);
            }
            // The one-element array must still be wrapped in object[], because InvokeAsync takes
            // the parameter list positionally, just as Invoke does.
            this.InvokeAsync("catalogProductLinkTypes", new object[] {
                        sessionId}, this.catalogProductLinkTypesOperationCompleted, userState);
        }
        
        // Same completion path as the other operations; only the event and the args type differ.
        private void OncatalogProductLinkTypesOperationCompleted(object arg) {
            if ((this.catalogProductLinkTypesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Subscribers read the string array from the typed args; the sender passed is this
                // client instance.
                this.catalogProductLinkTypesCompleted(this, new catalogProductLinkTypesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:Action", RequestNamespace="urn:Magento", ResponseNamespace="urn:Magento")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public catalogProductLinkAttributeEntity[] catalogProductLinkAttributes(string sessionId, string type) {
            // type is sent as plain text with no client-side check, so an unknown value is
            // rejected only by the server, as a fault.
            object[] results = this.Invoke("catalogProductLinkAttributes", new object[] {
                        sessionId,
                        type});
            // Deserializing the element objects depends on catalogProductLinkAttributeEntity being
            // listed in the SoapInclude registrations on the class.
            return ((catalogProductLinkAttributeEntity[])(results[0]));
        }
        
        /// <remarks/>
        public void catalogProductLinkAttributesAsync(string sessionId, string type) {
            // Delegates to the full overload so that both asynchronous entry points share one
            // callback and one InvokeAsync call site.
            this.catalogProductLinkAttributesAsync(sessionId, type, null);
        }
        
        /// <remarks/>
        public void catalogProductLinkAttributesAsync(string sessionId, string type, object userState) {
            if ((this.catalogProductLinkAttributesOperationCompleted == null)) {
                this.catalogProductLinkAttributesOperationCompleted = new System.Threading.SendOrPostCallback(this.OncatalogProductLinkAttributesOperationCompleted);
            }
            // Argument order here must match the blocking variant's array, because both are read
            // against the same method signature.
            this.InvokeAsync("catalogProductLinkAttributes", new object[] {
                        sessionId,
                        type}, this.catalogProductLinkAttributesOperationCompleted, userState);
        }
        
        private void OncatalogProductLinkAttributesOperationCompleted(object arg) {
            if ((this.catalogProductLinkAttributesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raised with the Results array untouched; extracting the entity array is left to
                // the typed args.
                this.catalogProductLinkAttributesCompleted(this, new catalogProductLinkAttributesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:Action", RequestNamespace="urn:Magento", ResponseNamespace="urn:Magento")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public bool catalogProductCustomOptionAdd(string sessionId, string productId, catalogProductCustomOptionToAdd data, string store) {
            // data is serialized with SOAP encoding as a catalogProductCustomOptionToAdd
            // structure. store is the fourth positional value and follows data, matching the
            // parameter order.
            object[] results = this.Invoke("catalogProductCustomOptionAdd", new object[] {
                        sessionId,
                        productId,
                        data,
                        store});
            // The boolean in index 0 is the server's own success answer; transport and fault
            // errors never reach this line, because Invoke throws first.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void catalogProductCustomOptionAddAsync(string sessionId, string productId, catalogProductCustomOptionToAdd data, string store) {
            // The null userState means the Completed handler receives UserState as null for calls
            // started here.
            this.catalogProductCustomOptionAddAsync(sessionId, productId, data, store, null);
        }
        
        /// <remarks/>
        public void catalogProductCustomOptionAddAsync(string sessionId, string productId, catalogProductCustomOptionToAdd data, string store, object userState) {
            // If several add calls are started at once, they all share this one cached callback
            // and are told apart only by their userState.
            if ((this.catalogProductCustomOptionAddOperationCompleted == null)) {
                this.catalogProductCustomOptionAddOperationCompleted = new System.Threading.SendOrPostCallback(this.OncatalogProductCustomOptionAddOperationCompleted);
            }
            // The data object is handed over by reference; it is serialized when the request is
            // written, so changing it after this call returns is not guaranteed to be seen or
            // ignored.
            this.InvokeAsync("catalogProductCustomOptionAdd", new object[] {
                        sessionId,
                        productId,
                        data,
                        store}, this.catalogProductCustomOptionAddOperationCompleted, userState);
        }
        
        private void OncatalogProductCustomOptionAddOperationCompleted(object arg) {
            if ((this.catalogProductCustomOptionAddCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed args wrap the same four values for every operation; only the type name
                // tells the subscriber which operation finished.
                this.catalogProductCustomOptionAddCompleted(this, new catalogProductCustomOptionAddCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:Action", RequestNamespace="urn:Magento", ResponseNamespace="urn:Magento")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public bool catalogProductCustomOptionUpdate(string sessionId, string optionId, catalogProductCustomOptionToUpdate data, string store) {
            // Takes an optionId, not a productId, so the option to change is identified directly
            // and not through its product.
            object[] results = this.Invoke("catalogProductCustomOptionUpdate", new object[] {
                        sessionId,
                        optionId,
                        data,
                        store});
            // Unboxes the server's boolean answer from index 0, as the other bool-returning
            // operations do.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void catalogProductCustomOptionUpdateAsync(string sessionId, string optionId, catalogProductCustomOptionToUpdate data, string store) {
            // Short form without state; see the full overload for callback setup.
            this.catalogProductCustomOptionUpdateAsync(sessionId, optionId, data, store, null);
        }
        
        /// <remarks/>
        public void catalogProductCustomOptionUpdateAsync(string sessionId, string optionId, catalogProductCustomOptionToUpdate data, string store, object userState) {
            if ((this.catalogProductCustomOptionUpdateOperationCompleted == null)) {
                this.catalogProductCustomOptionUpdateOperationCompleted = new System.Threading.SendOrPostCallback(this.OncatalogProductCustomOptionUpdateOperationCompleted);
            }
            // Sends the same four values in the same order as the blocking update, so both paths
            // produce identical requests.
            this.InvokeAsync("catalogProductCustomOptionUpdate", new object[] {
                        sessionId,
                        optionId,
                        data,
                        store}, this.catalogProductCustomOptionUpdateOperationCompleted, userState);
        }
        
        private void OncatalogProductCustomOptionUpdateOperationCompleted(object arg) {
            if ((this.catalogProductCustomOptionUpdateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Fires only if a handler is attached at the moment the call completes.
                this.catalogProductCustomOptionUpdateCompleted(this, new catalogProductCustomOptionUpdateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:Action", RequestNamespace="urn:Magento", ResponseNamespace="urn:Magento")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public catalogProductCustomOptionTypesEntity[] catalogProductCustomOptionTypes(string sessionId) {
            // A listing call that needs nothing but the session id.
            object[] results = this.Invoke("catalogProductCustomOptionTypes", new object[] {
                        sessionId});
            // Element types inside the array are resolved through
            // catalogProductCustomOptionTypesEntity in the SoapInclude list.
            return ((catalogProductCustomOptionTypesEntity[])(results[0]));
        }
        
        /// <remarks/>
        public void catalogProductCustomOptionTypesAsync(string sessionId) {
            this.catalogProductCustomOptionTypesAsync(sessionId, null);
        }
        
        /// <remarks/>
        public void catalogProductCustomOptionTypesAsync(string sessionId, object userState) {
            // The callback field is checked for null, not for a subscribed event, so it gets
            // created even when nobody listens.
            if ((this.catalogProductCustomOptionTypesOperationCompleted == null)) {
                this.catalogProductCustomOptionTypesOperationCompleted = new System.Threading.SendOrPostCallback(this.OncatalogProductCustomOptionTypesOperationCompleted);
            }
            this.InvokeAsync("catalogProductCustomOptionTypes", new object[] {
                        sessionId}, this.catalogProductCustomOptionTypesOperationCompleted, userState);
        }
        
        private void OncatalogProductCustomOptionTypesOperationCompleted(object arg) {
            if ((this.catalogProductCustomOptionTypesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raised with the raw results; the typed args expose the option-type array to the
                // subscriber.
                this.catalogProductCustomOptionTypesCompleted(this, new catalogProductCustomOptionTypesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:Action", RequestNamespace="urn:Magento", ResponseNamespace="urn:Magento")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public catalogProductCustomOptionInfoEntity catalogProductCustomOptionInfo(string sessionId, string optionId, string store) {
            // store narrows the option data to one store view; it is passed through as a string
            // and never interpreted on the client.
            object[] results = this.Invoke("catalogProductCustomOptionInfo", new object[] {
                        sessionId,
                        optionId,
                        store});
            // Returns a single catalogProductCustomOptionInfoEntity, not an array; a null result
            // passes through the cast as null.
            return ((catalogProductCustomOptionInfoEntity)(results[0]));
        }
        
        /// <remarks/>
        public void catalogProductCustomOptionInfoAsync(string sessionId, string optionId, string store) {
            this.catalogProductCustomOptionInfoAsync(sessionId, optionId, store, null);
        }
        
        /// <remarks/>
        public void catalogProductCustomOptionInfoAsync(string sessionId, string optionId, string store, object userState) {
            // Lazily creates this operation's own callback; the pattern matches the other
            // operations so that each completion event stays separate.
            if ((this.catalogProductCustomOptionInfoOperationCompleted == null)) {
                this.catalogProductCustomOptionInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OncatalogProductCustomOptionInfoOperationCompleted);
            }
            this.InvokeAsync("catalogProductCustomOptionInfo", new object[] {
                        sessionId,
                        optionId,
                        store}, this.catalogProductCustomOptionInfoOperationCompleted, userState);
        }
        
        private void OncatalogProductCustomOptionInfoOperationCompleted(object arg) {
            if ((this.catalogProductCustomOptionInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The subscriber receives the same single entity that the blocking call would
                // return, inside the typed args.
                this.catalogProductCustomOptionInfoCompleted(this, new catalogProductCustomOptionInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:Action", RequestNamespace="urn:Magento", ResponseNamespace="urn:Magento")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public catalogProductCustomOptionListEntity[] catalogProductCustomOptionList(string sessionId, string productId, string store) {
            // Lists options per product, keyed by productId, and scoped by store like the info
            // call.
            object[] results = this.Invoke("catalogProductCustomOptionList", new object[] {
                        sessionId,
                        productId,
                        store});
            // The array cast assumes the response element is an array of
            // catalogProductCustomOptionListEntity, which the SoapInclude list makes known to the
            // serializer.
            return ((catalogProductCustomOptionListEntity[])(results[0]));
        }
        
        /// <remarks/>
        public void catalogProductCustomOptionListAsync(string sessionId, string productId, string store) {
            this.catalogProductCustomOptionListAsync(sessionId, productId, store, null);
        }
        
        /// <remarks/>
        public void catalogProductCustomOptionListAsync(string sessionId, string productId, string store, object userState) {
            if ((this.catalogProductCustomOptionListOperationCompleted == null)) {
                this.catalogProductCustomOptionListOperationCompleted = new System.Threading.SendOrPostCallback(this.OncatalogProductCustomOptionListOperationCompleted);
            }
            // Three positional values, in the same order as the blocking list call.
            this.InvokeAsync("catalogProductCustomOptionList", new object[] {
                        sessionId,
                        productId,
                        store}, this.catalogProductCustomOptionListOperationCompleted, userState);
        }
        
        private void OncatalogProductCustomOptionListOperationCompleted(object arg) {
            if ((this.catalogProductCustomOptionListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Delivers the option list, or an Error, to subscribers of
                // catalogProductCustomOptionListCompleted.
                this.catalogProductCustomOptionListCompleted(this, new catalogProductCustomOptionListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:Action", RequestNamespace="urn:Magento", ResponseNamespace="urn:Magento")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public bool catalogProductCustomOptionRemove(string sessionId, string optionId) {
            // Removal needs only the session and the option id; no store is involved.
            object[] results = this.Invoke("catalogProductCustomOptionRemove", new object[] {
                        sessionId,
                        optionId});
            // A false answer comes from the server itself; it is distinct from a fault, which
            // Invoke would throw.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void catalogProductCustomOptionRemoveAsync(string sessionId, string optionId) {
            this.catalogProductCustomOptionRemoveAsync(sessionId, optionId, null);
        }
        
        /// <remarks/>
        public void catalogProductCustomOptionRemoveAsync(string sessionId, string optionId, object userState) {
            if ((this.catalogProductCustomOptionRemoveOperationCompleted == null)) {
                this.catalogProductCustomOptionRemoveOperationCompleted = new System.Threading.SendOrPostCallback(this.OncatalogProductCustomOptionRemoveOperationCompleted);
            }
            // A cancelled or failed remove still arrives at the completion callback, flagged
            // through Cancelled or Error.
            this.InvokeAsync("catalogProductCustomOptionRemove", new object[] {
                        sessionId,
                        optionId}, this.catalogProductCustomOptionRemoveOperationCompleted, userState);
        }
        
        private void OncatalogProductCustomOptionRemoveOperationCompleted(object arg) {
            if ((this.catalogProductCustomOptionRemoveCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raised on the context captured at start, so the handler may touch UI state
                // created on that thread.
                this.catalogProductCustomOptionRemoveCompleted(this, new catalogProductCustomOptionRemoveCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:Action", RequestNamespace="urn:Magento", ResponseNamespace="urn:Magento")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public catalogProductCustomOptionValueInfoEntity catalogProductCustomOptionValueInfo(string sessionId, string valueId, string store) {
            // Addresses a single option value by valueId, one level below the option ids used by
            // the option calls.
            object[] results = this.Invoke("catalogProductCustomOptionValueInfo", new object[] {
                        sessionId,
                        valueId,
                        store});
            // Returns one value entity; a null result passes through the cast as null.
            return ((catalogProductCustomOptionValueInfoEntity)(results[0]));
        }
        
        /// <remarks/>
        public void catalogProductCustomOptionValueInfoAsync(string sessionId, string valueId, string store) {
            this.catalogProductCustomOptionValueInfoAsync(sessionId, valueId, store, null);
        }
        
        /// <remarks/>
        public void catalogProductCustomOptionValueInfoAsync(string sessionId, string valueId, string store, object userState) {
            if ((this.catalogProductCustomOptionValueInfoOperationCompleted == null)) {
                this.catalogProductCustomOptionValueInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OncatalogProductCustomOptionValueInfoOperationCompleted);
            }
            // Same parameters as the blocking info call, followed by the shared callback and the
            // caller's state.
            this.InvokeAsync("catalogProductCustomOptionValueInfo", new object[] {
                        sessionId,
                        valueId,
                        store}, this.catalogProductCustomOptionValueInfoOperationCompleted, userState);
        }
        
        private void OncatalogProductCustomOptionValueInfoOperationCompleted(object arg) {
            if ((this.catalogProductCustomOptionValueInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Subscribers get the value entity through the typed args, or the Error if the
                // call failed.
                this.catalogProductCustomOptionValueInfoCompleted(this, new catalogProductCustomOptionValueInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:Action", RequestNamespace="urn:Magento", ResponseNamespace="urn:Magento")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public catalogProductCustomOptionValueListEntity[] catalogProductCustomOptionValueList(string sessionId, string optionId, string store) {
            // Lists the values of one option, keyed by optionId and scoped by store.
            object[] results = this.Invoke("catalogProductCustomOptionValueList", new object[] {
                        sessionId,
                        optionId,
                        store});
            // Element objects are resolved through catalogProductCustomOptionValueListEntity in
            // the SoapInclude list.
            return ((catalogProductCustomOptionValueListEntity[])(results[0]));
        }
        
        /// <remarks/>
        public void catalogProductCustomOptionValueListAsync(string sessionId, string optionId, string store) {
            this.catalogProductCustomOptionValueListAsync(sessionId, optionId, store, null);
        }
        
        /// <remarks/>
        public void catalogProductCustomOptionValueListAsync(string sessionId, string optionId, string store, object userState) {
            if ((this.catalogProductCustomOptionValueListOperationCompleted == null)) {
                this.catalogProductCustomOptionValueListOperationCompleted = new System.Threading.SendOrPostCallback(this.OncatalogProductCustomOptionValueListOperationCompleted);
            }
            // The request mirrors the blocking list call argument for argument.
            this.InvokeAsync("catalogProductCustomOptionValueList", new object[] {
                        sessionId,
                        optionId,
                        store}, this.catalogProductCustomOptionValueListOperationCompleted, userState);
        }
        
        private void OncatalogProductCustomOptionValueListOperationCompleted(object arg) {
            if ((this.catalogProductCustomOptionValueListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raised once per started list call, whatever its outcome.
                this.catalogProductCustomOptionValueListCompleted(this, new catalogProductCustomOptionValueListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:Action", RequestNamespace="urn:Magento", ResponseNamespace="urn:Magento")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public bool catalogProductCustomOptionValueAdd(string sessionId, string optionId, catalogProductCustomOptionValueAddEntity[] data, string store) {
            // data is an array of catalogProductCustomOptionValueAddEntity, so several values can
            // be added to one option in a single request.
            object[] results = this.Invoke("catalogProductCustomOptionValueAdd", new object[] {
                        sessionId,
                        optionId,
                        data,
                        store});
            // One boolean answers for the whole batch; this method exposes no per-value outcome.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void catalogProductCustomOptionValueAddAsync(string sessionId, string optionId, catalogProductCustomOptionValueAddEntity[] data, string store) {
            this.catalogProductCustomOptionValueAddAsync(sessionId, optionId, data, store, null);
        }
        
        /// <remarks/>
        public void catalogProductCustomOptionValueAddAsync(string sessionId, string optionId, catalogProductCustomOptionValueAddEntity[] data, string store, object userState) {
            // Same lazy creation of the callback; later add calls reuse the cached delegate.
            if ((this.catalogProductCustomOptionValueAddOperationCompleted == null)) {
                this.catalogProductCustomOptionValueAddOperationCompleted = new System.Threading.SendOrPostCallback(this.OncatalogProductCustomOptionValueAddOperationCompleted);
            }
            // The array is sent as one encoded SOAP array parameter, not as separate calls.
            this.InvokeAsync("catalogProductCustomOptionValueAdd", new object[] {
                        sessionId,
                        optionId,
                        data,
                        store}, this.catalogProductCustomOptionValueAddOperationCompleted, userState);
        }
        
        private void OncatalogProductCustomOptionValueAddOperationCompleted(object arg) {
            if ((this.catalogProductCustomOptionValueAddCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The boolean in the typed args covers the whole array sent in data.
                this.catalogProductCustomOptionValueAddCompleted(this, new catalogProductCustomOptionValueAddCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:Action", RequestNamespace="urn:Magento", ResponseNamespace="urn:Magento")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public bool catalogProductCustomOptionValueUpdate(string sessionId, string valueId, catalogProductCustomOptionValueUpdateEntity data, string storeId) {
            // This parameter is named storeId where the sibling calls use store. RPC encoding
            // names each part after the C# parameter, so renaming it would change the element the
            // server receives.
            object[] results = this.Invoke("catalogProductCustomOptionValueUpdate", new object[] {
                        sessionId,
                        valueId,
                        data,
                        storeId});
            // The boolean at index 0 reports the server's answer for this single value update.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void catalogProductCustomOptionValueUpdateAsync(string sessionId, string valueId, catalogProductCustomOptionValueUpdateEntity data, string storeId) {
            this.catalogProductCustomOptionValueUpdateAsync(sessionId, valueId, data, storeId, null);
        }
        
        /// <remarks/>
        public void catalogProductCustomOptionValueUpdateAsync(string sessionId, string valueId, catalogProductCustomOptionValueUpdateEntity data, string storeId, object userState) {
            if ((this.catalogProductCustomOptionValueUpdateOperationCompleted == null)) {
                this.catalogProductCustomOptionValueUpdateOperationCompleted = new System.Threading.SendOrPostCallback(this.OncatalogProductCustomOptionValueUpdateOperationCompleted);
            }
            // storeId stays in fourth position; the order has to match the blocking update's
            // parameter list.
            this.InvokeAsync("catalogProductCustomOptionValueUpdate", new object[] {
                        sessionId,
                        valueId,
                        data,
                        storeId}, this.catalogProductCustomOptionValueUpdateOperationCompleted, userState);
        }
        
        private void OncatalogProductCustomOptionValueUpdateOperationCompleted(object arg) {
            if ((this.catalogProductCustomOptionValueUpdateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raised with the raw results; a failed update shows up as Error instead of a
                // thrown exception.
                this.catalogProductCustomOptionValueUpdateCompleted(this, new catalogProductCustomOptionValueUpdateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:Action", RequestNamespace="urn:Magento", ResponseNamespace="urn:Magento")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public bool catalogProductCustomOptionValueRemove(string sessionId, string valueId) {
            // Removes one value by its valueId, with no store scope.
            object[] results = this.Invoke("catalogProductCustomOptionValueRemove", new object[] {
                        sessionId,
                        valueId});
            // Same unboxing of a boolean result as the other remove operation.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void catalogProductCustomOptionValueRemoveAsync(string sessionId, string valueId) {
            this.catalogProductCustomOptionValueRemoveAsync(sessionId, valueId, null);
        }
        
        /// <remarks/>
        public void catalogProductCustomOptionValueRemoveAsync(string sessionId, string valueId, object userState) {
            if ((this.catalogProductCustomOptionValueRemoveOperationCompleted == null)) {
                this.catalogProductCustomOptionValueRemoveOperationCompleted = new System.Threading.SendOrPostCallback(this.OncatalogProductCustomOptionValueRemoveOperationCompleted);
            }
            // Only the session and the value id are sent, together with the cached callback and
            // the caller's state.
            this.InvokeAsync("catalogProductCustomOptionValueRemove", new object[] {
                        sessionId,
                        valueId}, this.catalogProductCustomOptionValueRemoveOperationCompleted, userState);
        }
        
        private void OncatalogProductCustomOptionValueRemoveOperationCompleted(object arg) {
            if ((this.catalogProductCustomOptionValueRemoveCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Subscribers of catalogProductCustomOptionValueRemoveCompleted see the outcome
                // here, or nothing at all if no handler is attached.
                this.catalogProductCustomOptionValueRemoveCompleted(this, new catalogProductCustomOptionValueRemoveCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:Action", RequestNamespace="urn:Magento", ResponseNamespace="urn:Magento")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public salesOrderListEntity[] salesOrderList(string sessionId, filters filters) {
            // filters is a structured object serialized with SOAP encoding. The parameter shares
            // its name with its type, and the parameter name is what appears on the wire.
            object[] results = this.Invoke("salesOrderList", new object[] {
                        sessionId,
                        filters});
            // Returns the matched orders as salesOrderListEntity objects; an empty match is
            // whatever array the server sends, and a null result passes through the cast as null.
            return ((salesOrderListEntity[])(results[0]));
        }
        
        /// <remarks/>
        public void salesOrderListAsync(string sessionId, filters filters) {
            this.salesOrderListAsync(sessionId, filters, null);
        }
        
        /// <remarks/>
        public void salesOrderListAsync(string sessionId, filters filters, object userState) {
            // Creates this operation's callback the first time, so order listings have their own
            // completion path, apart from order info.
            if ((this.salesOrderListOperationCompleted == null)) {
                this.salesOrderListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsalesOrderListOperationCompleted);
            }
            // The filter object is passed by reference and serialized when the request is written.
            this.InvokeAsync("salesOrderList", new object[] {
                        sessionId,
                        filters}, this.salesOrderListOperationCompleted, userState);
        }
        
        private void OnsalesOrderListOperationCompleted(object arg) {
            if ((this.salesOrderListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Delivers the order array, or the Error, to subscribers of
                // salesOrderListCompleted.
                this.salesOrderListCompleted(this, new salesOrderListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:Action", RequestNamespace="urn:Magento", ResponseNamespace="urn:Magento")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public salesOrderEntity salesOrderInfo(string sessionId, string orderIncrementId) {
            // Orders are addressed by orderIncrementId, sent as a string.
            object[] results = this.Invoke("salesOrderInfo", new object[] {
                        sessionId,
                        orderIncrementId});
            // A single salesOrderEntity; the cast yields null if the response element is empty.
            return ((salesOrderEntity)(results[0]));
        }
        
        /// <remarks/>
        public void salesOrderInfoAsync(string sessionId, string orderIncrementId) {
            this.salesOrderInfoAsync(sessionId, orderIncrementId, null);
        }
        
        /// <remarks/>
        public void salesOrderInfoAsync(string sessionId, string orderIncrementId, object userState) {
            if ((this.salesOrderInfoOperationCompleted == null)) {
                this.salesOrderInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsalesOrderInfoOperationCompleted);
            }
            // Same two values as the blocking info call, in the same order.
            this.InvokeAsync("salesOrderInfo", new object[] {
                        sessionId,
                        orderIncrementId}, this.salesOrderInfoOperationCompleted, userState);
        }
        
        private void OnsalesOrderInfoOperationCompleted(object arg) {
            if ((this.salesOrderInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raised on the captured context with the order entity carried inside the typed
                // args.
                this.salesOrderInfoCompleted(this, new salesOrderInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:Action", RequestNamespace="urn:Magento", ResponseNamespace="urn:Magento")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public bool salesOrderAddComment(string sessionId, string orderIncrementId, string status, string comment, string notify) {
            // notify is typed as a string here, not a bool, and is forwarded as text together with
            // status and comment, with no conversion on the client.
            object[] results = this.Invoke("salesOrderAddComment", new object[] {
                        sessionId,
                        orderIncrementId,
                        status,
                        comment,
                        notify});
            // Index 0 holds the server's boolean acknowledgement for the added comment.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void salesOrderAddCommentAsync(string sessionId, string orderIncrementId, string status, string comment, string notify) {
            // Passes a null userState, so the completion event cannot tell overlapping comment
            // calls apart by state.
            this.salesOrderAddCommentAsync(sessionId, orderIncrementId, status, comment, notify, null);
        }
        
        /// <remarks/>
        public void salesOrderAddCommentAsync(string sessionId, string orderIncrementId, string status, string comment, string notify, object userState) {
            // Lazily creates and caches this operation's callback, as the other operations do.
            if ((this.salesOrderAddCommentOperationCompleted == null)) {
                this.salesOrderAddCommentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsalesOrderAddCommentOperationCompleted);
            }
            // All five strings go out in parameter order; userState reappears unchanged as
            // UserState in the completion args.
            this.InvokeAsync("salesOrderAddComment", new object[] {
                        sessionId,
                        orderIncrementId,
                        status,
                        comment,
                        notify}, this.salesOrderAddCommentOperationCompleted, userState);
        }
    }
}
