/*
 * Exposes a SOAP RPC web service's product-attribute and attribute-set operations as methods on a
 * client proxy derived from SoapHttpClientProtocol. Each remote operation has a blocking method,
 * which passes its arguments to Invoke and casts the first returned object to the declared result
 * type. Each also has a pair of Async overloads that queue the same request through InvokeAsync.
 * On the async path, each operation lazily creates a SendOrPostCallback field. The base class
 * later calls that callback, which runs a private On...Completed method that wraps the outcome in
 * an operation-specific event-args object and raises the matching Completed event. Every call
 * sends a sessionId first, which the caller must already hold.
 */
namespace lormero.Negocio.ws_Magento_NorraBex {
    using System.Xml.Serialization;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System;
    using System.ComponentModel;
    
    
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
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(catalogProductTagListEntity))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(giftMessageAssociativeProductsEntity))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(catalogProductDownloadableLinkEntity))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(catalogProductDownloadableLinkFileInfoEntity))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(catalogProductDownloadableLinkSampleEntity))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(lormeroProductsCreateEntity))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(lormeroProductsStockEntity))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(shoppingCartPaymentMethodResponseEntity))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(shoppingCartShippingMethodEntity))]
    public partial class MagentoService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        // Runs when an asynchronous catalogProductDelete call finishes. arg is the completion
        // object built by the base class, and this method hands its results, error, cancellation
        // flag and user state to whoever listens on catalogProductDeleteCompleted.
        private void OncatalogProductDeleteOperationCompleted(object arg) {
            // When nothing is subscribed, the outcome is dropped without a trace, including any
            // fault. Callers of an Async method must therefore attach to the matching Completed
            // event before the call completes if they want to see its result or failure.
            if ((this.catalogProductDeleteCompleted != null)) {
                // The base class passes an InvokeCompletedEventArgs as the callback state for
                // calls started with InvokeAsync, so the cast matches what arrives here.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results is the same object array that a blocking call would read. Error carries
                // any SOAP fault or transport failure that the blocking path would have thrown, so
                // async callers must inspect it instead of relying on an exception.
                this.catalogProductDeleteCompleted(this, new catalogProductDeleteCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:Action", RequestNamespace="urn:Magento", ResponseNamespace="urn:Magento")]
        [return: System.Xml.Serialization.SoapElementAttribute("storeView")]
        public int catalogProductAttributeCurrentStore(string sessionId, string storeView) {
            // Invoke blocks the calling thread until the response arrives. It uses the method name
            // to find this method's SoapRpcMethod metadata and serializes the array elements in
            // order as the RPC parameters. A fault returned by the service is raised here as a
            // SoapException.
            object[] results = this.Invoke("catalogProductAttributeCurrentStore", new object[] {
                        sessionId,
                        storeView});
            // results[0] holds the deserialized return part, which the return attribute names
            // storeView rather than result. Unboxing it to int requires the response to carry an
            // integer.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void catalogProductAttributeCurrentStoreAsync(string sessionId, string storeView) {
            // Passing null as the user state leaves the caller with no token to tell concurrent
            // completions apart. All of them then raise the same event with a null UserState.
            this.catalogProductAttributeCurrentStoreAsync(sessionId, storeView, null);
        }
        
        /// <remarks/>
        public void catalogProductAttributeCurrentStoreAsync(string sessionId, string storeView, object userState) {
            // The callback delegate is built on the first asynchronous call of this operation and
            // reused afterwards, so every later call completes through the same handler instance.
            if ((this.catalogProductAttributeCurrentStoreOperationCompleted == null)) {
                // The delegate points at the private completion method below, so renaming that
                // method means updating this construction as well.
                this.catalogProductAttributeCurrentStoreOperationCompleted = new System.Threading.SendOrPostCallback(this.OncatalogProductAttributeCurrentStoreOperationCompleted);
            }
            // InvokeAsync returns immediately. The completion callback is posted to the
            // synchronization context captured when the call starts, so a caller on a UI thread
            // receives the Completed event on that thread. A non-null userState must not be shared
            // by two calls that are still pending.
            this.InvokeAsync("catalogProductAttributeCurrentStore", new object[] {
                        sessionId,
                        storeView}, this.catalogProductAttributeCurrentStoreOperationCompleted, userState);
        }
        
        // Pairs only with the two catalogProductAttributeCurrentStoreAsync overloads. Its first
        // result element is the integer that the blocking method would have returned directly.
        private void OncatalogProductAttributeCurrentStoreOperationCompleted(object arg) {
            // As in the other handlers, the null test reads the event once per completion;
            // subscribers added after this check miss this particular result.
            if ((this.catalogProductAttributeCurrentStoreCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed event args receive the whole Results array rather than a cast value,
                // so the unboxing to int happens inside that args class when a subscriber reads
                // it.
                this.catalogProductAttributeCurrentStoreCompleted(this, new catalogProductAttributeCurrentStoreCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:Action", RequestNamespace="urn:Magento", ResponseNamespace="urn:Magento")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public catalogAttributeEntity[] catalogProductListOfAdditionalAttributes(string sessionId, string productType, string attributeSetId) {
            // The three strings travel as the RPC parameters sessionId, productType and
            // attributeSetId, in that order. Swapping two of them still compiles, because all are
            // strings, but sends each value under the wrong parameter name.
            object[] results = this.Invoke("catalogProductListOfAdditionalAttributes", new object[] {
                        sessionId,
                        productType,
                        attributeSetId});
            // Each element of the returned array is a catalogAttributeEntity, one of the types
            // listed in the SoapInclude attributes on the class, so the serializer can read it
            // from the encoded response.
            return ((catalogAttributeEntity[])(results[0]));
        }
        
        /// <remarks/>
        public void catalogProductListOfAdditionalAttributesAsync(string sessionId, string productType, string attributeSetId) {
            // Forwards to the four-argument overload with a null user state. Both overloads share
            // one callback field and one Completed event.
            this.catalogProductListOfAdditionalAttributesAsync(sessionId, productType, attributeSetId, null);
        }
        
        /// <remarks/>
        public void catalogProductListOfAdditionalAttributesAsync(string sessionId, string productType, string attributeSetId, object userState) {
            // All asynchronous calls to this operation share this field. The null check only
            // avoids rebuilding the delegate; it does not limit how many calls may run at once.
            if ((this.catalogProductListOfAdditionalAttributesOperationCompleted == null)) {
                this.catalogProductListOfAdditionalAttributesOperationCompleted = new System.Threading.SendOrPostCallback(this.OncatalogProductListOfAdditionalAttributesOperationCompleted);
            }
            // The parameter array must list values in the same order as the blocking overload
            // above. Otherwise the synchronous and asynchronous paths would send the same
            // arguments under different names.
            this.InvokeAsync("catalogProductListOfAdditionalAttributes", new object[] {
                        sessionId,
                        productType,
                        attributeSetId}, this.catalogProductListOfAdditionalAttributesOperationCompleted, userState);
        }
        
        // Forwards the completion of catalogProductListOfAdditionalAttributes. Its Results[0] is
        // the same catalogAttributeEntity array that the blocking method returns.
        private void OncatalogProductListOfAdditionalAttributesOperationCompleted(object arg) {
            if ((this.catalogProductListOfAdditionalAttributesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.catalogProductListOfAdditionalAttributesCompleted(this, new catalogProductListOfAdditionalAttributesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:Action", RequestNamespace="urn:Magento", ResponseNamespace="urn:Magento")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public catalogAttributeEntity[] catalogProductAttributeList(string sessionId, int setId) {
            // Unlike catalogProductListOfAdditionalAttributes, which sends the attribute set id as
            // a string, this call sends setId as an int, so it is encoded as an integer on the
            // wire.
            object[] results = this.Invoke("catalogProductAttributeList", new object[] {
                        sessionId,
                        setId});
            // The cast takes the response array as deserialized. Nothing here copies, filters or
            // sorts the elements.
            return ((catalogAttributeEntity[])(results[0]));
        }
        
        /// <remarks/>
        public void catalogProductAttributeListAsync(string sessionId, int setId) {
            // A caller that needs to match this completion to its request should use the overload
            // that takes a userState.
            this.catalogProductAttributeListAsync(sessionId, setId, null);
        }
        
        /// <remarks/>
        public void catalogProductAttributeListAsync(string sessionId, int setId, object userState) {
            if ((this.catalogProductAttributeListOperationCompleted == null)) {
                this.catalogProductAttributeListOperationCompleted = new System.Threading.SendOrPostCallback(this.OncatalogProductAttributeListOperationCompleted);
            }
            // setId is boxed into the object array, and the serializer writes it using the int
            // type declared in the method signature.
            this.InvokeAsync("catalogProductAttributeList", new object[] {
                        sessionId,
                        setId}, this.catalogProductAttributeListOperationCompleted, userState);
        }
        
        // Hands the attribute-list result to subscribers. A cancelled call arrives here too, with
        // Cancelled set, so subscribers should check that flag before reading the result.
        private void OncatalogProductAttributeListOperationCompleted(object arg) {
            if ((this.catalogProductAttributeListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.catalogProductAttributeListCompleted(this, new catalogProductAttributeListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:Action", RequestNamespace="urn:Magento", ResponseNamespace="urn:Magento")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public catalogAttributeOptionEntity[] catalogProductAttributeOptions(string sessionId, string attributeId, string storeView) {
            // attributeId and storeView are both strings and are sent exactly as given. No
            // conversion or validation happens on this side before the request leaves.
            object[] results = this.Invoke("catalogProductAttributeOptions", new object[] {
                        sessionId,
                        attributeId,
                        storeView});
            // The option entities come back as an array of catalogAttributeOptionEntity, the same
            // element type that catalogProductAttributeTypes returns.
            return ((catalogAttributeOptionEntity[])(results[0]));
        }
        
        /// <remarks/>
        public void catalogProductAttributeOptionsAsync(string sessionId, string attributeId, string storeView) {
            this.catalogProductAttributeOptionsAsync(sessionId, attributeId, storeView, null);
        }
        
        /// <remarks/>
        public void catalogProductAttributeOptionsAsync(string sessionId, string attributeId, string storeView, object userState) {
            if ((this.catalogProductAttributeOptionsOperationCompleted == null)) {
                this.catalogProductAttributeOptionsOperationCompleted = new System.Threading.SendOrPostCallback(this.OncatalogProductAttributeOptionsOperationCompleted);
            }
            // This call takes the same arguments in the same order as the blocking
            // catalogProductAttributeOptions, plus the completion callback and the caller's state
            // token.
            this.InvokeAsync("catalogProductAttributeOptions", new object[] {
                        sessionId,
                        attributeId,
                        storeView}, this.catalogProductAttributeOptionsOperationCompleted, userState);
        }
        
        // Raises catalogProductAttributeOptionsCompleted. The outcome reaches subscribers only
        // through this event; nothing is stored on the proxy for later reading.
        private void OncatalogProductAttributeOptionsOperationCompleted(object arg) {
            if ((this.catalogProductAttributeOptionsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.catalogProductAttributeOptionsCompleted(this, new catalogProductAttributeOptionsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:Action", RequestNamespace="urn:Magento", ResponseNamespace="urn:Magento")]
        [return: System.Xml.Serialization.SoapElementAttribute("setId")]
        public int catalogProductAttributeSetCreate(string sessionId, string attributeSetName, string skeletonSetId) {
            // skeletonSetId goes out as a string, but the reply element setId comes back as an
            // int. That value must be converted back to a string wherever a string set id is
            // expected, for example in catalogProductAttributeSetRemove or
            // catalogProductAttributeSetGroupAdd.
            object[] results = this.Invoke("catalogProductAttributeSetCreate", new object[] {
                        sessionId,
                        attributeSetName,
                        skeletonSetId});
            // The reply element is named setId by the return attribute. Unboxing it to int fails
            // with InvalidCastException if the response holds any other type.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void catalogProductAttributeSetCreateAsync(string sessionId, string attributeSetName, string skeletonSetId) {
            this.catalogProductAttributeSetCreateAsync(sessionId, attributeSetName, skeletonSetId, null);
        }
        
        /// <remarks/>
        public void catalogProductAttributeSetCreateAsync(string sessionId, string attributeSetName, string skeletonSetId, object userState) {
            if ((this.catalogProductAttributeSetCreateOperationCompleted == null)) {
                this.catalogProductAttributeSetCreateOperationCompleted = new System.Threading.SendOrPostCallback(this.OncatalogProductAttributeSetCreateOperationCompleted);
            }
            // The new set name and skeleton id are sent in that order after the session id,
            // matching the blocking overload.
            this.InvokeAsync("catalogProductAttributeSetCreate", new object[] {
                        sessionId,
                        attributeSetName,
                        skeletonSetId}, this.catalogProductAttributeSetCreateOperationCompleted, userState);
        }
        
        // Forwards the creation result. Error is set when the service refused the request, in
        // which case Results should not be relied on.
        private void OncatalogProductAttributeSetCreateOperationCompleted(object arg) {
            if ((this.catalogProductAttributeSetCreateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.catalogProductAttributeSetCreateCompleted(this, new catalogProductAttributeSetCreateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:Action", RequestNamespace="urn:Magento", ResponseNamespace="urn:Magento")]
        [return: System.Xml.Serialization.SoapElementAttribute("isRemoved")]
        public bool catalogProductAttributeSetRemove(string sessionId, string attributeSetId, string forceProductsRemove) {
            // forceProductsRemove is a string rather than a bool and is sent unchanged. The reply
            // element isRemoved is unboxed to bool.
            object[] results = this.Invoke("catalogProductAttributeSetRemove", new object[] {
                        sessionId,
                        attributeSetId,
                        forceProductsRemove});
            // A false reply is returned as false; no exception is raised for it, so callers must
            // check the value themselves.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void catalogProductAttributeSetRemoveAsync(string sessionId, string attributeSetId, string forceProductsRemove) {
            this.catalogProductAttributeSetRemoveAsync(sessionId, attributeSetId, forceProductsRemove, null);
        }
        
        /// <remarks/>
        public void catalogProductAttributeSetRemoveAsync(string sessionId, string attributeSetId, string forceProductsRemove, object userState) {
            if ((this.catalogProductAttributeSetRemoveOperationCompleted == null)) {
                this.catalogProductAttributeSetRemoveOperationCompleted = new System.Threading.SendOrPostCallback(this.OncatalogProductAttributeSetRemoveOperationCompleted);
            }
            // Both id arguments are strings. The caller decides their textual form, such as
            // converting an int set id with ToString before calling.
            this.InvokeAsync("catalogProductAttributeSetRemove", new object[] {
                        sessionId,
                        attributeSetId,
                        forceProductsRemove}, this.catalogProductAttributeSetRemoveOperationCompleted, userState);
        }
        
        // Raises catalogProductAttributeSetRemoveCompleted with the bool outcome still boxed in
        // Results[0].
        private void OncatalogProductAttributeSetRemoveOperationCompleted(object arg) {
            if ((this.catalogProductAttributeSetRemoveCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.catalogProductAttributeSetRemoveCompleted(this, new catalogProductAttributeSetRemoveCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:Action", RequestNamespace="urn:Magento", ResponseNamespace="urn:Magento")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public catalogProductAttributeSetEntity[] catalogProductAttributeSetList(string sessionId) {
            // Only the session id is sent, so the list is whatever set of attribute sets the
            // service returns for that session. No paging or filtering happens on this side.
            object[] results = this.Invoke("catalogProductAttributeSetList", new object[] {
                        sessionId});
            // Each element is a catalogProductAttributeSetEntity, a type listed in the SoapInclude
            // attributes on the class.
            return ((catalogProductAttributeSetEntity[])(results[0]));
        }
        
        /// <remarks/>
        public void catalogProductAttributeSetListAsync(string sessionId) {
            this.catalogProductAttributeSetListAsync(sessionId, null);
        }
        
        /// <remarks/>
        public void catalogProductAttributeSetListAsync(string sessionId, object userState) {
            if ((this.catalogProductAttributeSetListOperationCompleted == null)) {
                this.catalogProductAttributeSetListOperationCompleted = new System.Threading.SendOrPostCallback(this.OncatalogProductAttributeSetListOperationCompleted);
            }
            // This is the only call here whose asynchronous parameter array holds a single
            // element; everything else about the call path matches the other operations.
            this.InvokeAsync("catalogProductAttributeSetList", new object[] {
                        sessionId}, this.catalogProductAttributeSetListOperationCompleted, userState);
        }
        
        // Delivers the attribute-set list to subscribers, once per completed call.
        private void OncatalogProductAttributeSetListOperationCompleted(object arg) {
            if ((this.catalogProductAttributeSetListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.catalogProductAttributeSetListCompleted(this, new catalogProductAttributeSetListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:Action", RequestNamespace="urn:Magento", ResponseNamespace="urn:Magento")]
        [return: System.Xml.Serialization.SoapElementAttribute("isAdded")]
        public bool catalogProductAttributeSetAttributeAdd(string sessionId, string attributeId, string attributeSetId, string attributeGroupId, string sortOrder) {
            // Five strings are sent positionally: the session, the attribute id, the set id, the
            // group id and the sort order. Because sortOrder travels as text, a numeric order must
            // be formatted by the caller.
            object[] results = this.Invoke("catalogProductAttributeSetAttributeAdd", new object[] {
                        sessionId,
                        attributeId,
                        attributeSetId,
                        attributeGroupId,
                        sortOrder});
            // The reply element isAdded is unboxed to bool. A false value comes back as a plain
            // result, not as an exception.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void catalogProductAttributeSetAttributeAddAsync(string sessionId, string attributeId, string attributeSetId, string attributeGroupId, string sortOrder) {
            this.catalogProductAttributeSetAttributeAddAsync(sessionId, attributeId, attributeSetId, attributeGroupId, sortOrder, null);
        }
        
        /// <remarks/>
        public void catalogProductAttributeSetAttributeAddAsync(string sessionId, string attributeId, string attributeSetId, string attributeGroupId, string sortOrder, object userState) {
            if ((this.catalogProductAttributeSetAttributeAddOperationCompleted == null)) {
                this.catalogProductAttributeSetAttributeAddOperationCompleted = new System.Threading.SendOrPostCallback(this.OncatalogProductAttributeSetAttributeAddOperationCompleted);
            }
            // The five values follow the same order as the blocking overload, with the callback
            // and userState appended for InvokeAsync.
            this.InvokeAsync("catalogProductAttributeSetAttributeAdd", new object[] {
                        sessionId,
                        attributeId,
                        attributeSetId,
                        attributeGroupId,
                        sortOrder}, this.catalogProductAttributeSetAttributeAddOperationCompleted, userState);
        }
        
        // Forwards the add-to-set outcome. Its Results[0] holds the boxed isAdded flag.
        private void OncatalogProductAttributeSetAttributeAddOperationCompleted(object arg) {
            if ((this.catalogProductAttributeSetAttributeAddCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.catalogProductAttributeSetAttributeAddCompleted(this, new catalogProductAttributeSetAttributeAddCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:Action", RequestNamespace="urn:Magento", ResponseNamespace="urn:Magento")]
        [return: System.Xml.Serialization.SoapElementAttribute("isRemoved")]
        public bool catalogProductAttributeSetAttributeRemove(string sessionId, string attributeId, string attributeSetId) {
            // Removes the attribute from a set identified by attributeSetId. Both ids go out as
            // strings in attribute-then-set order, which is the reverse of the argument naming
            // used by catalogProductAttributeSetGroupAdd.
            object[] results = this.Invoke("catalogProductAttributeSetAttributeRemove", new object[] {
                        sessionId,
                        attributeId,
                        attributeSetId});
            // The isRemoved reply is unboxed to bool. A faulted call throws before this line runs.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void catalogProductAttributeSetAttributeRemoveAsync(string sessionId, string attributeId, string attributeSetId) {
            this.catalogProductAttributeSetAttributeRemoveAsync(sessionId, attributeId, attributeSetId, null);
        }
        
        /// <remarks/>
        public void catalogProductAttributeSetAttributeRemoveAsync(string sessionId, string attributeId, string attributeSetId, object userState) {
            if ((this.catalogProductAttributeSetAttributeRemoveOperationCompleted == null)) {
                this.catalogProductAttributeSetAttributeRemoveOperationCompleted = new System.Threading.SendOrPostCallback(this.OncatalogProductAttributeSetAttributeRemoveOperationCompleted);
            }
            // The parameter order here must stay identical to the synchronous overload, since both
            // serialize by position.
            this.InvokeAsync("catalogProductAttributeSetAttributeRemove", new object[] {
                        sessionId,
                        attributeId,
                        attributeSetId}, this.catalogProductAttributeSetAttributeRemoveOperationCompleted, userState);
        }
        
        // Raises catalogProductAttributeSetAttributeRemoveCompleted. As elsewhere, a missing
        // subscriber means the result is discarded.
        private void OncatalogProductAttributeSetAttributeRemoveOperationCompleted(object arg) {
            if ((this.catalogProductAttributeSetAttributeRemoveCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.catalogProductAttributeSetAttributeRemoveCompleted(this, new catalogProductAttributeSetAttributeRemoveCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:Action", RequestNamespace="urn:Magento", ResponseNamespace="urn:Magento")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public int catalogProductAttributeSetGroupAdd(string sessionId, string attributeSetId, string groupName) {
            // Returns the new group's id as an int, while catalogProductAttributeSetGroupRename
            // and catalogProductAttributeSetGroupRemove take a group id as a string, so callers
            // must convert it before reusing it with those methods.
            object[] results = this.Invoke("catalogProductAttributeSetGroupAdd", new object[] {
                        sessionId,
                        attributeSetId,
                        groupName});
            // The return element is named result here, unlike catalogProductAttributeSetCreate,
            // which names its int reply setId.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void catalogProductAttributeSetGroupAddAsync(string sessionId, string attributeSetId, string groupName) {
            this.catalogProductAttributeSetGroupAddAsync(sessionId, attributeSetId, groupName, null);
        }
        
        /// <remarks/>
        public void catalogProductAttributeSetGroupAddAsync(string sessionId, string attributeSetId, string groupName, object userState) {
            if ((this.catalogProductAttributeSetGroupAddOperationCompleted == null)) {
                this.catalogProductAttributeSetGroupAddOperationCompleted = new System.Threading.SendOrPostCallback(this.OncatalogProductAttributeSetGroupAddOperationCompleted);
            }
            // attributeSetId and groupName are sent after the session id, in the same order as the
            // blocking call.
            this.InvokeAsync("catalogProductAttributeSetGroupAdd", new object[] {
                        sessionId,
                        attributeSetId,
                        groupName}, this.catalogProductAttributeSetGroupAddOperationCompleted, userState);
        }
        
        // Forwards the group-add completion. Its Results[0] carries the boxed int group id.
        private void OncatalogProductAttributeSetGroupAddOperationCompleted(object arg) {
            if ((this.catalogProductAttributeSetGroupAddCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.catalogProductAttributeSetGroupAddCompleted(this, new catalogProductAttributeSetGroupAddCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:Action", RequestNamespace="urn:Magento", ResponseNamespace="urn:Magento")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public bool catalogProductAttributeSetGroupRename(string sessionId, string groupId, string groupName) {
            // Both groupId and groupName are strings. The bool reply is read from the element
            // named result.
            object[] results = this.Invoke("catalogProductAttributeSetGroupRename", new object[] {
                        sessionId,
                        groupId,
                        groupName});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void catalogProductAttributeSetGroupRenameAsync(string sessionId, string groupId, string groupName) {
            this.catalogProductAttributeSetGroupRenameAsync(sessionId, groupId, groupName, null);
        }
        
        /// <remarks/>
        public void catalogProductAttributeSetGroupRenameAsync(string sessionId, string groupId, string groupName, object userState) {
            if ((this.catalogProductAttributeSetGroupRenameOperationCompleted == null)) {
                this.catalogProductAttributeSetGroupRenameOperationCompleted = new System.Threading.SendOrPostCallback(this.OncatalogProductAttributeSetGroupRenameOperationCompleted);
            }
            // groupId precedes groupName in both the synchronous and asynchronous argument arrays.
            this.InvokeAsync("catalogProductAttributeSetGroupRename", new object[] {
                        sessionId,
                        groupId,
                        groupName}, this.catalogProductAttributeSetGroupRenameOperationCompleted, userState);
        }
        
        // Raises catalogProductAttributeSetGroupRenameCompleted with the boxed bool outcome.
        private void OncatalogProductAttributeSetGroupRenameOperationCompleted(object arg) {
            if ((this.catalogProductAttributeSetGroupRenameCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.catalogProductAttributeSetGroupRenameCompleted(this, new catalogProductAttributeSetGroupRenameCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:Action", RequestNamespace="urn:Magento", ResponseNamespace="urn:Magento")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public bool catalogProductAttributeSetGroupRemove(string sessionId, string attributeGroupId) {
            // Takes only the session and the group id; the bool reply reports the service's
            // answer.
            object[] results = this.Invoke("catalogProductAttributeSetGroupRemove", new object[] {
                        sessionId,
                        attributeGroupId});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void catalogProductAttributeSetGroupRemoveAsync(string sessionId, string attributeGroupId) {
            this.catalogProductAttributeSetGroupRemoveAsync(sessionId, attributeGroupId, null);
        }
        
        /// <remarks/>
        public void catalogProductAttributeSetGroupRemoveAsync(string sessionId, string attributeGroupId, object userState) {
            if ((this.catalogProductAttributeSetGroupRemoveOperationCompleted == null)) {
                this.catalogProductAttributeSetGroupRemoveOperationCompleted = new System.Threading.SendOrPostCallback(this.OncatalogProductAttributeSetGroupRemoveOperationCompleted);
            }
            // The two values are sent positionally, exactly as in the blocking overload.
            this.InvokeAsync("catalogProductAttributeSetGroupRemove", new object[] {
                        sessionId,
                        attributeGroupId}, this.catalogProductAttributeSetGroupRemoveOperationCompleted, userState);
        }
        
        // Forwards the group-removal completion to subscribers.
        private void OncatalogProductAttributeSetGroupRemoveOperationCompleted(object arg) {
            if ((this.catalogProductAttributeSetGroupRemoveCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.catalogProductAttributeSetGroupRemoveCompleted(this, new catalogProductAttributeSetGroupRemoveCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:Action", RequestNamespace="urn:Magento", ResponseNamespace="urn:Magento")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public catalogAttributeOptionEntity[] catalogProductAttributeTypes(string sessionId) {
            // Sends nothing but the session id. The reply is an array of
            // catalogAttributeOptionEntity, the same element type used for attribute options.
            object[] results = this.Invoke("catalogProductAttributeTypes", new object[] {
                        sessionId});
            return ((catalogAttributeOptionEntity[])(results[0]));
        }
        
        /// <remarks/>
        public void catalogProductAttributeTypesAsync(string sessionId) {
            this.catalogProductAttributeTypesAsync(sessionId, null);
        }
        
        /// <remarks/>
        public void catalogProductAttributeTypesAsync(string sessionId, object userState) {
            if ((this.catalogProductAttributeTypesOperationCompleted == null)) {
                this.catalogProductAttributeTypesOperationCompleted = new System.Threading.SendOrPostCallback(this.OncatalogProductAttributeTypesOperationCompleted);
            }
            // Like catalogProductAttributeSetListAsync, this call sends only the session id.
            this.InvokeAsync("catalogProductAttributeTypes", new object[] {
                        sessionId}, this.catalogProductAttributeTypesOperationCompleted, userState);
        }
        
        // Raises catalogProductAttributeTypesCompleted carrying the returned array in Results[0].
        private void OncatalogProductAttributeTypesOperationCompleted(object arg) {
            if ((this.catalogProductAttributeTypesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.catalogProductAttributeTypesCompleted(this, new catalogProductAttributeTypesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:Action", RequestNamespace="urn:Magento", ResponseNamespace="urn:Magento")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public int catalogProductAttributeCreate(string sessionId, catalogProductAttributeEntityToCreate data) {
            // data is serialized as a SOAP-encoded object graph under its declared type
            // catalogProductAttributeEntityToCreate. Its nested members are written according to
            // that type's own serialization attributes.
            object[] results = this.Invoke("catalogProductAttributeCreate", new object[] {
                        sessionId,
                        data});
            // The int reply from the element result is unboxed directly. Nothing here checks
            // whether the value is positive or otherwise usable as an id.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void catalogProductAttributeCreateAsync(string sessionId, catalogProductAttributeEntityToCreate data) {
            this.catalogProductAttributeCreateAsync(sessionId, data, null);
        }
        
        /// <remarks/>
        public void catalogProductAttributeCreateAsync(string sessionId, catalogProductAttributeEntityToCreate data, object userState) {
            if ((this.catalogProductAttributeCreateOperationCompleted == null)) {
                this.catalogProductAttributeCreateOperationCompleted = new System.Threading.SendOrPostCallback(this.OncatalogProductAttributeCreateOperationCompleted);
            }
            // The data object is referenced, not copied, by the parameter array. Changing it
            // before serialization completes would alter what is sent.
            this.InvokeAsync("catalogProductAttributeCreate", new object[] {
                        sessionId,
                        data}, this.catalogProductAttributeCreateOperationCompleted, userState);
        }
        
        // Forwards the attribute-creation outcome, with the new int result boxed in Results[0].
        private void OncatalogProductAttributeCreateOperationCompleted(object arg) {
            if ((this.catalogProductAttributeCreateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.catalogProductAttributeCreateCompleted(this, new catalogProductAttributeCreateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:Action", RequestNamespace="urn:Magento", ResponseNamespace="urn:Magento")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public bool catalogProductAttributeRemove(string sessionId, string attribute) {
            // attribute is a single string identifying the attribute to remove. The bool reply is
            // read from the result element.
            object[] results = this.Invoke("catalogProductAttributeRemove", new object[] {
                        sessionId,
                        attribute});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void catalogProductAttributeRemoveAsync(string sessionId, string attribute) {
            this.catalogProductAttributeRemoveAsync(sessionId, attribute, null);
        }
        
        /// <remarks/>
        public void catalogProductAttributeRemoveAsync(string sessionId, string attribute, object userState) {
            if ((this.catalogProductAttributeRemoveOperationCompleted == null)) {
                this.catalogProductAttributeRemoveOperationCompleted = new System.Threading.SendOrPostCallback(this.OncatalogProductAttributeRemoveOperationCompleted);
            }
            // The session id and attribute string are sent in that order, matching the blocking
            // overload.
            this.InvokeAsync("catalogProductAttributeRemove", new object[] {
                        sessionId,
                        attribute}, this.catalogProductAttributeRemoveOperationCompleted, userState);
        }
        
        // Raises catalogProductAttributeRemoveCompleted for each finished asynchronous removal.
        private void OncatalogProductAttributeRemoveOperationCompleted(object arg) {
            if ((this.catalogProductAttributeRemoveCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.catalogProductAttributeRemoveCompleted(this, new catalogProductAttributeRemoveCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:Action", RequestNamespace="urn:Magento", ResponseNamespace="urn:Magento")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public catalogProductAttributeEntity catalogProductAttributeInfo(string sessionId, string attribute) {
            // Unlike the list calls, this returns one catalogProductAttributeEntity rather than an
            // array. The cast raises InvalidCastException if the response element deserializes to
            // another type.
            object[] results = this.Invoke("catalogProductAttributeInfo", new object[] {
                        sessionId,
                        attribute});
            return ((catalogProductAttributeEntity)(results[0]));
        }
        
        /// <remarks/>
        public void catalogProductAttributeInfoAsync(string sessionId, string attribute) {
            this.catalogProductAttributeInfoAsync(sessionId, attribute, null);
        }
        
        /// <remarks/>
        public void catalogProductAttributeInfoAsync(string sessionId, string attribute, object userState) {
            if ((this.catalogProductAttributeInfoOperationCompleted == null)) {
                this.catalogProductAttributeInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OncatalogProductAttributeInfoOperationCompleted);
            }
            // The attribute identifier is sent as the same string the blocking overload would
            // send.
            this.InvokeAsync("catalogProductAttributeInfo", new object[] {
                        sessionId,
                        attribute}, this.catalogProductAttributeInfoOperationCompleted, userState);
        }
        
        // Forwards the single attribute entity to subscribers through
        // catalogProductAttributeInfoCompleted.
        private void OncatalogProductAttributeInfoOperationCompleted(object arg) {
            if ((this.catalogProductAttributeInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.catalogProductAttributeInfoCompleted(this, new catalogProductAttributeInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:Action", RequestNamespace="urn:Magento", ResponseNamespace="urn:Magento")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public bool catalogProductAttributeUpdate(string sessionId, string attribute, catalogProductAttributeEntityToUpdate data) {
            // The attribute identifier and the data object go out together in one request. data is
            // serialized under its declared type catalogProductAttributeEntityToUpdate.
            object[] results = this.Invoke("catalogProductAttributeUpdate", new object[] {
                        sessionId,
                        attribute,
                        data});
            // The bool reply from the result element is returned as is. A false value is not
            // turned into an exception.
            return ((bool)(results[0]));
        }
    }
}
