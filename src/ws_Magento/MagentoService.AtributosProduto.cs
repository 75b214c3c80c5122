/*
 * Exposes the product-attribute, product-type, tier-price and product-media operations of a
 * Magento SOAP endpoint as methods on the MagentoService client proxy. Each operation has a
 * blocking form and an event-based asynchronous form. The blocking form hands its arguments to
 * SoapHttpClientProtocol.Invoke and casts the first returned value. The asynchronous form hands
 * the same arguments to InvokeAsync, and a private callback later raises the matching Completed
 * event. Every call carries the session identifier as its first argument, so callers need a valid
 * session before invoking anything here; the only state touched is each operation's cached
 * callback field and its Completed event handlers.
 */
namespace lormero.Negocio.ws_Magento {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    // Attributes on any declaration of a partial class apply to the whole class, so this list
    // serves every MagentoService operation. The SOAP-encoded XmlSerializer builds its type map
    // from these SoapInclude entries. Any entity type that can appear in a request or response,
    // including one reached only through a base-typed or object-typed member, must be listed here,
    // or serializing that type fails when the serializer meets it.
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(complexFilter))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(directoryRegionEntity))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(directoryCountryEntity))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(existsFaltureEntity))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(apiMethodEntity))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(apiEntity))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(catalogAssignedProduct))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(catalogCategoryEntityNoChildren))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(catalogCategoryEntity))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(catalogProductConfigurableAttributesEntity))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(priceChangeAttributeIdItem))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(associativeMultiEntity))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(catalogProductTierPriceEntity))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(catalogAttributeOptionEntity))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(catalogAttributeEntity))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(catalogProductEntity))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(catalogProductUptateCustomerGroupPriceEntity))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(catalogProductDownloadableLinkSampleEntity))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(catalogProductDownloadableLinkFileInfoEntity))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(catalogProductDownloadableLinkEntity))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(giftMessageAssociativeProductsEntity))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(catalogProductTagListEntity))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(shoppingCartTotalsEntity))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(shoppingCartShippingMethodEntity))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(shoppingCartLicenseEntity))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(customerGroupEntity))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(shoppingCartCustomerAddressEntity))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(catalogProductConfigurableProductAttributeEntity))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(catalogProductConfigurableProductEntity))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(catalogProductConfigurableAttributeValueEntity))]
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
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(salesOrderShipmentTrackEntity))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(salesOrderShipmentCommentEntity))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(orderItemIdQty))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(salesOrderInvoiceItemEntity))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(salesOrderInvoiceCommentEntity))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(salesOrderCreditmemoItemEntity))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(salesOrderCreditmemoCommentEntity))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(catalogInventoryStockItemEntity))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(shoppingCartItemEntity))]
    public partial class MagentoService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        
        // Calls the remote catalogProductAttributeCreate operation with SOAP RPC encoding. The
        // action URN is the same for every operation in this class, so on the wire operations
        // differ only by the method element name in the body. Request and response elements both
        // sit in the urn:Magento namespace.
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:Dalmenix_Integracao_Model_Api_Server_V2_HandlerAction", RequestNamespace="urn:Magento", ResponseNamespace="urn:Magento")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public int catalogProductAttributeCreate(string sessionId, catalogProductAttributeEntityToCreate data) {
            // Invoke finds this method's SOAP metadata by the name string, so the string must
            // match the C# method name exactly. It serializes the array by position against the
            // declared parameters, so the order sessionId, data must mirror the signature. The
            // call blocks until the response arrives and throws a SoapException if the server
            // returns a fault.
            object[] results = this.Invoke("catalogProductAttributeCreate", new object[] {
                        sessionId,
                        data});
            // The response element named result is read as the first entry. Unboxing to int needs
            // a non-null value, so a response whose result is missing or nil throws
            // NullReferenceException here instead of returning 0.
            return ((int)(results[0]));
        }
        
        // Same as the overload below with a null userState, so a Completed handler cannot tell
        // several calls started this way apart.
        public void catalogProductAttributeCreateAsync(string sessionId, catalogProductAttributeEntityToCreate data) {
            this.catalogProductAttributeCreateAsync(sessionId, data, null);
        }
        
        // Queues the request and returns at once without waiting for the server. userState travels
        // unchanged to the Completed handler and can also be passed to CancelAsync to cancel this
        // one pending call.
        public void catalogProductAttributeCreateAsync(string sessionId, catalogProductAttributeEntityToCreate data, object userState) {
            // The callback delegate is built only on the first asynchronous call of this operation
            // and reused afterwards, so later calls allocate no new delegate.
            if ((this.catalogProductAttributeCreateOperationCompleted == null)) {
                this.catalogProductAttributeCreateOperationCompleted = new System.Threading.SendOrPostCallback(this.OncatalogProductAttributeCreateOperationCompleted);
            }
            // InvokeAsync captures the caller's synchronization context, so the completion
            // callback below runs on that context (for example a forms UI thread) rather than on
            // an arbitrary pool thread.
            this.InvokeAsync("catalogProductAttributeCreate", new object[] {
                        sessionId,
                        data}, this.catalogProductAttributeCreateOperationCompleted, userState);
        }
        
        // Receives the framework's InvokeCompletedEventArgs and republishes it through the typed
        // catalogProductAttributeCreateCompleted event. The sender is this proxy, and the typed
        // args wrap the same Results array, Error, Cancelled flag and UserState.
        private void OncatalogProductAttributeCreateOperationCompleted(object arg) {
            // With no subscriber the outcome is dropped without notice, and so is any Error the
            // call produced.
            if ((this.catalogProductAttributeCreateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.catalogProductAttributeCreateCompleted(this, new catalogProductAttributeCreateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        // Calls the remote catalogProductAttributeRemove operation with the same shared action URN
        // and urn:Magento namespaces, returning the server's boolean answer.
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:Dalmenix_Integracao_Model_Api_Server_V2_HandlerAction", RequestNamespace="urn:Magento", ResponseNamespace="urn:Magento")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public bool catalogProductAttributeRemove(string sessionId, string attribute) {
            // Only the session and the attribute string travel. Neither is checked here, so any
            // value, empty included, goes to the server as written. Their order must match the
            // method signature.
            object[] results = this.Invoke("catalogProductAttributeRemove", new object[] {
                        sessionId,
                        attribute});
            // Unboxing to bool also throws if the result element is nil. A normal false from the
            // server comes back as false, not as an exception.
            return ((bool)(results[0]));
        }
        
        // Shortcut that forwards with a null userState.
        public void catalogProductAttributeRemoveAsync(string sessionId, string attribute) {
            this.catalogProductAttributeRemoveAsync(sessionId, attribute, null);
        }
        
        // Fire-and-forget start: the return value reaches the caller only through
        // catalogProductAttributeRemoveCompleted, never through this method.
        public void catalogProductAttributeRemoveAsync(string sessionId, string attribute, object userState) {
            // Lazy one-time setup of the SendOrPostCallback that points at
            // OncatalogProductAttributeRemoveOperationCompleted.
            if ((this.catalogProductAttributeRemoveOperationCompleted == null)) {
                this.catalogProductAttributeRemoveOperationCompleted = new System.Threading.SendOrPostCallback(this.OncatalogProductAttributeRemoveOperationCompleted);
            }
            // The parameter array here must stay identical in content and order to the synchronous
            // Invoke call above, because both are serialized against the same method metadata.
            this.InvokeAsync("catalogProductAttributeRemove", new object[] {
                        sessionId,
                        attribute}, this.catalogProductAttributeRemoveOperationCompleted, userState);
        }
        
        // Runs on the captured context once the request finishes, whether it succeeded, faulted or
        // was cancelled.
        private void OncatalogProductAttributeRemoveOperationCompleted(object arg) {
            if ((this.catalogProductAttributeRemoveCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // A fresh catalogProductAttributeRemoveCompletedEventArgs is built for each
                // completion from the framework's values. Handlers should look at Error and
                // Cancelled before trusting the result.
                this.catalogProductAttributeRemoveCompleted(this, new catalogProductAttributeRemoveCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        // Calls the remote catalogProductAttributeInfo operation and returns the server's
        // description of one attribute as a catalogProductAttributeEntity.
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:Dalmenix_Integracao_Model_Api_Server_V2_HandlerAction", RequestNamespace="urn:Magento", ResponseNamespace="urn:Magento")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public catalogProductAttributeEntity catalogProductAttributeInfo(string sessionId, string attribute) {
            // The attribute string is sent verbatim alongside the session. Lookup and any
            // not-found handling happen on the server, which answers with a fault if it rejects
            // the request.
            object[] results = this.Invoke("catalogProductAttributeInfo", new object[] {
                        sessionId,
                        attribute});
            // Casting to a reference type does not throw on a nil result. A missing result yields
            // null, so callers must check before reading members of the returned entity.
            return ((catalogProductAttributeEntity)(results[0]));
        }
        
        // Forwards to the userState overload with null.
        public void catalogProductAttributeInfoAsync(string sessionId, string attribute) {
            this.catalogProductAttributeInfoAsync(sessionId, attribute, null);
        }
        
        // Non-blocking form of the info lookup. The entity arrives later through the
        // catalogProductAttributeInfoCompleted event args.
        public void catalogProductAttributeInfoAsync(string sessionId, string attribute, object userState) {
            // Checked on every call, but the delegate is assigned only when the field is still
            // null.
            if ((this.catalogProductAttributeInfoOperationCompleted == null)) {
                this.catalogProductAttributeInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OncatalogProductAttributeInfoOperationCompleted);
            }
            // Queues the same two positional arguments as the blocking version under the operation
            // name catalogProductAttributeInfo.
            this.InvokeAsync("catalogProductAttributeInfo", new object[] {
                        sessionId,
                        attribute}, this.catalogProductAttributeInfoOperationCompleted, userState);
        }
        
        // Casts the framework argument back to InvokeCompletedEventArgs, the type InvokeAsync
        // always delivers to this callback.
        private void OncatalogProductAttributeInfoOperationCompleted(object arg) {
            // Skipping the cast and event when nobody listens means an unobserved failure of this
            // lookup leaves no trace.
            if ((this.catalogProductAttributeInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.catalogProductAttributeInfoCompleted(this, new catalogProductAttributeInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        // Calls the remote catalogProductAttributeUpdate operation. attribute selects what to
        // change and data carries the new values as a catalogProductAttributeEntityToUpdate.
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:Dalmenix_Integracao_Model_Api_Server_V2_HandlerAction", RequestNamespace="urn:Magento", ResponseNamespace="urn:Magento")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public bool catalogProductAttributeUpdate(string sessionId, string attribute, catalogProductAttributeEntityToUpdate data) {
            // Three positional arguments in signature order: session, attribute, then the data
            // entity. The entity is serialized with SOAP encoding through the type map built from
            // the class attributes.
            object[] results = this.Invoke("catalogProductAttributeUpdate", new object[] {
                        sessionId,
                        attribute,
                        data});
            // A true or false answer from the server is returned as is; a nil result throws while
            // unboxing.
            return ((bool)(results[0]));
        }
        
        // Null-userState shortcut for the update.
        public void catalogProductAttributeUpdateAsync(string sessionId, string attribute, catalogProductAttributeEntityToUpdate data) {
            this.catalogProductAttributeUpdateAsync(sessionId, attribute, data, null);
        }
        
        // Starts the update without blocking. Completion, fault or cancellation is reported only
        // through catalogProductAttributeUpdateCompleted.
        public void catalogProductAttributeUpdateAsync(string sessionId, string attribute, catalogProductAttributeEntityToUpdate data, object userState) {
            // One delegate per operation, created on demand and kept for the proxy's lifetime.
            if ((this.catalogProductAttributeUpdateOperationCompleted == null)) {
                this.catalogProductAttributeUpdateOperationCompleted = new System.Threading.SendOrPostCallback(this.OncatalogProductAttributeUpdateOperationCompleted);
            }
            // Positional arguments mirror the synchronous call: session, attribute, data.
            this.InvokeAsync("catalogProductAttributeUpdate", new object[] {
                        sessionId,
                        attribute,
                        data}, this.catalogProductAttributeUpdateOperationCompleted, userState);
        }
        
        // Completion bridge for the update operation, invoked by the framework on the captured
        // context.
        private void OncatalogProductAttributeUpdateOperationCompleted(object arg) {
            // The handler check and the raise are separate reads of the event field, so a handler
            // removed in between may still be called.
            if ((this.catalogProductAttributeUpdateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.catalogProductAttributeUpdateCompleted(this, new catalogProductAttributeUpdateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        // Calls the remote catalogProductAttributeAddOption operation, sending a
        // catalogProductAttributeOptionEntityToAdd for the named attribute and returning the
        // server's boolean result.
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:Dalmenix_Integracao_Model_Api_Server_V2_HandlerAction", RequestNamespace="urn:Magento", ResponseNamespace="urn:Magento")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public bool catalogProductAttributeAddOption(string sessionId, string attribute, catalogProductAttributeOptionEntityToAdd data) {
            // Serialized in the order session, attribute, data. The option entity's fields go out
            // as SOAP-encoded members of that entity.
            object[] results = this.Invoke("catalogProductAttributeAddOption", new object[] {
                        sessionId,
                        attribute,
                        data});
            // Unboxes the boolean result; a nil value would throw NullReferenceException here.
            return ((bool)(results[0]));
        }
        
        // Adds a null userState and forwards.
        public void catalogProductAttributeAddOptionAsync(string sessionId, string attribute, catalogProductAttributeOptionEntityToAdd data) {
            this.catalogProductAttributeAddOptionAsync(sessionId, attribute, data, null);
        }
        
        // Asynchronous add-option; callers pass a distinct userState per call if they need to
        // match completions to requests.
        public void catalogProductAttributeAddOptionAsync(string sessionId, string attribute, catalogProductAttributeOptionEntityToAdd data, object userState) {
            // Creates the callback for catalogProductAttributeAddOption on the first asynchronous
            // use.
            if ((this.catalogProductAttributeAddOptionOperationCompleted == null)) {
                this.catalogProductAttributeAddOptionOperationCompleted = new System.Threading.SendOrPostCallback(this.OncatalogProductAttributeAddOptionOperationCompleted);
            }
            // Same operation name and argument order as the blocking variant.
            this.InvokeAsync("catalogProductAttributeAddOption", new object[] {
                        sessionId,
                        attribute,
                        data}, this.catalogProductAttributeAddOptionOperationCompleted, userState);
        }
        
        // Translates the framework's completion into catalogProductAttributeAddOptionCompleted.
        private void OncatalogProductAttributeAddOptionOperationCompleted(object arg) {
            if ((this.catalogProductAttributeAddOptionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed args expose Results, Error, Cancelled and UserState exactly as the
                // framework supplied them.
                this.catalogProductAttributeAddOptionCompleted(this, new catalogProductAttributeAddOptionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        // Calls the remote catalogProductAttributeRemoveOption operation. optionId is typed as a
        // string, so a numeric option id must be converted to text by the caller.
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:Dalmenix_Integracao_Model_Api_Server_V2_HandlerAction", RequestNamespace="urn:Magento", ResponseNamespace="urn:Magento")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public bool catalogProductAttributeRemoveOption(string sessionId, string attribute, string optionId) {
            // Session, attribute and optionId are sent in that order, with no local validation of
            // either identifier.
            object[] results = this.Invoke("catalogProductAttributeRemoveOption", new object[] {
                        sessionId,
                        attribute,
                        optionId});
            // Boolean result; a nil element throws while unboxing, an explicit false is returned.
            return ((bool)(results[0]));
        }
        
        // Forwards to the overload below with no user state.
        public void catalogProductAttributeRemoveOptionAsync(string sessionId, string attribute, string optionId) {
            this.catalogProductAttributeRemoveOptionAsync(sessionId, attribute, optionId, null);
        }
        
        // Non-blocking removal of an option; the result reaches handlers through
        // catalogProductAttributeRemoveOptionCompleted.
        public void catalogProductAttributeRemoveOptionAsync(string sessionId, string attribute, string optionId, object userState) {
            // Lazy initialization of the delegate shared by every asynchronous removal of an
            // option.
            if ((this.catalogProductAttributeRemoveOptionOperationCompleted == null)) {
                this.catalogProductAttributeRemoveOptionOperationCompleted = new System.Threading.SendOrPostCallback(this.OncatalogProductAttributeRemoveOptionOperationCompleted);
            }
            // Argument array matches the synchronous call position for position.
            this.InvokeAsync("catalogProductAttributeRemoveOption", new object[] {
                        sessionId,
                        attribute,
                        optionId}, this.catalogProductAttributeRemoveOptionOperationCompleted, userState);
        }
        
        // Callback invoked once per asynchronous request of this operation.
        private void OncatalogProductAttributeRemoveOptionOperationCompleted(object arg) {
            if ((this.catalogProductAttributeRemoveOptionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Builds catalogProductAttributeRemoveOptionCompletedEventArgs from the framework
                // values and raises the event with this proxy as sender.
                this.catalogProductAttributeRemoveOptionCompleted(this, new catalogProductAttributeRemoveOptionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        // Calls the remote catalogProductTypeList operation, which takes nothing beyond the
        // session and returns an array of catalogProductTypeEntity.
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:Dalmenix_Integracao_Model_Api_Server_V2_HandlerAction", RequestNamespace="urn:Magento", ResponseNamespace="urn:Magento")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public catalogProductTypeEntity[] catalogProductTypeList(string sessionId) {
            // The single-element argument array carries only the session identifier.
            object[] results = this.Invoke("catalogProductTypeList", new object[] {
                        sessionId});
            // The result is cast to an array type. A nil result returns null rather than an empty
            // array, so callers must handle both null and zero-length results.
            return ((catalogProductTypeEntity[])(results[0]));
        }
        
        // Null-userState shortcut for the type list.
        public void catalogProductTypeListAsync(string sessionId) {
            this.catalogProductTypeListAsync(sessionId, null);
        }
        
        // Asynchronous type listing; the array arrives in catalogProductTypeListCompleted.
        public void catalogProductTypeListAsync(string sessionId, object userState) {
            // Creates the type-list callback once and reuses it.
            if ((this.catalogProductTypeListOperationCompleted == null)) {
                this.catalogProductTypeListOperationCompleted = new System.Threading.SendOrPostCallback(this.OncatalogProductTypeListOperationCompleted);
            }
            // Queues the operation with just the session.
            this.InvokeAsync("catalogProductTypeList", new object[] {
                        sessionId}, this.catalogProductTypeListOperationCompleted, userState);
        }
        
        // Completion bridge for the type list.
        private void OncatalogProductTypeListOperationCompleted(object arg) {
            if ((this.catalogProductTypeListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises catalogProductTypeListCompleted with the framework's results and status.
                this.catalogProductTypeListCompleted(this, new catalogProductTypeListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        // Calls the remote catalogProductAttributeTierPriceInfo operation for one product and
        // returns its tier prices as an array of catalogProductTierPriceEntity.
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:Dalmenix_Integracao_Model_Api_Server_V2_HandlerAction", RequestNamespace="urn:Magento", ResponseNamespace="urn:Magento")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public catalogProductTierPriceEntity[] catalogProductAttributeTierPriceInfo(string sessionId, string product, string productIdentifierType) {
            // product and productIdentifierType are both sent as written. How the server reads
            // product is left to the server, so the two strings must be consistent with each
            // other.
            object[] results = this.Invoke("catalogProductAttributeTierPriceInfo", new object[] {
                        sessionId,
                        product,
                        productIdentifierType});
            // An array cast: a nil result returns null instead of throwing.
            return ((catalogProductTierPriceEntity[])(results[0]));
        }
        
        // Forwards with a null userState.
        public void catalogProductAttributeTierPriceInfoAsync(string sessionId, string product, string productIdentifierType) {
            this.catalogProductAttributeTierPriceInfoAsync(sessionId, product, productIdentifierType, null);
        }
        
        // Starts the tier-price lookup asynchronously; the array comes back through
        // catalogProductAttributeTierPriceInfoCompleted.
        public void catalogProductAttributeTierPriceInfoAsync(string sessionId, string product, string productIdentifierType, object userState) {
            // One-time creation of the tier-price-info callback.
            if ((this.catalogProductAttributeTierPriceInfoOperationCompleted == null)) {
                this.catalogProductAttributeTierPriceInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OncatalogProductAttributeTierPriceInfoOperationCompleted);
            }
            // Four arguments queued in the same order as the synchronous form.
            this.InvokeAsync("catalogProductAttributeTierPriceInfo", new object[] {
                        sessionId,
                        product,
                        productIdentifierType}, this.catalogProductAttributeTierPriceInfoOperationCompleted, userState);
        }
        
        // Framework completion entry point for the tier-price lookup.
        private void OncatalogProductAttributeTierPriceInfoOperationCompleted(object arg) {
            if ((this.catalogProductAttributeTierPriceInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Republishes the completion with this proxy as sender.
                this.catalogProductAttributeTierPriceInfoCompleted(this, new catalogProductAttributeTierPriceInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        // Calls the remote catalogProductAttributeTierPriceUpdate operation. The tier_price array
        // sits between product and productIdentifierType, so argument order differs from the info
        // call.
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:Dalmenix_Integracao_Model_Api_Server_V2_HandlerAction", RequestNamespace="urn:Magento", ResponseNamespace="urn:Magento")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public int catalogProductAttributeTierPriceUpdate(string sessionId, string product, catalogProductTierPriceEntity[] tier_price, string productIdentifierType) {
            // tier_price goes out as a SOAP-encoded array of catalogProductTierPriceEntity.
            // Swapping it with productIdentifierType in this array would misalign the serialized
            // parameters with the signature.
            object[] results = this.Invoke("catalogProductAttributeTierPriceUpdate", new object[] {
                        sessionId,
                        product,
                        tier_price,
                        productIdentifierType});
            // Integer result unboxed from the first entry; a nil result throws here.
            return ((int)(results[0]));
        }
        
        // Null-userState shortcut for the tier-price update.
        public void catalogProductAttributeTierPriceUpdateAsync(string sessionId, string product, catalogProductTierPriceEntity[] tier_price, string productIdentifierType) {
            this.catalogProductAttributeTierPriceUpdateAsync(sessionId, product, tier_price, productIdentifierType, null);
        }
        
        // Asynchronous tier-price update carrying the same four values plus userState.
        public void catalogProductAttributeTierPriceUpdateAsync(string sessionId, string product, catalogProductTierPriceEntity[] tier_price, string productIdentifierType, object userState) {
            // Assigns the tier-price-update callback only if none exists yet.
            if ((this.catalogProductAttributeTierPriceUpdateOperationCompleted == null)) {
                this.catalogProductAttributeTierPriceUpdateOperationCompleted = new System.Threading.SendOrPostCallback(this.OncatalogProductAttributeTierPriceUpdateOperationCompleted);
            }
            // Keeps the product, tier_price, productIdentifierType order used by the blocking
            // call.
            this.InvokeAsync("catalogProductAttributeTierPriceUpdate", new object[] {
                        sessionId,
                        product,
                        tier_price,
                        productIdentifierType}, this.catalogProductAttributeTierPriceUpdateOperationCompleted, userState);
        }
        
        // Completion bridge for the tier-price update.
        private void OncatalogProductAttributeTierPriceUpdateOperationCompleted(object arg) {
            if ((this.catalogProductAttributeTierPriceUpdateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises catalogProductAttributeTierPriceUpdateCompleted with the framework's
                // results, error, cancellation flag and user state.
                this.catalogProductAttributeTierPriceUpdateCompleted(this, new catalogProductAttributeTierPriceUpdateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        // Calls the remote catalogProductAttributeMediaCurrentStore operation. The response
        // element is named storeView rather than result, so this attribute must keep that name or
        // the integer will not be read from the response.
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:Dalmenix_Integracao_Model_Api_Server_V2_HandlerAction", RequestNamespace="urn:Magento", ResponseNamespace="urn:Magento")]
        [return: System.Xml.Serialization.SoapElementAttribute("storeView")]
        public int catalogProductAttributeMediaCurrentStore(string sessionId, string storeView) {
            // Sends the session and the storeView string in that order.
            object[] results = this.Invoke("catalogProductAttributeMediaCurrentStore", new object[] {
                        sessionId,
                        storeView});
            // Unboxes the integer read from the storeView response element; a nil value throws.
            return ((int)(results[0]));
        }
        
        // Forwards with null userState.
        public void catalogProductAttributeMediaCurrentStoreAsync(string sessionId, string storeView) {
            this.catalogProductAttributeMediaCurrentStoreAsync(sessionId, storeView, null);
        }
        
        // Non-blocking form; the integer arrives through
        // catalogProductAttributeMediaCurrentStoreCompleted.
        public void catalogProductAttributeMediaCurrentStoreAsync(string sessionId, string storeView, object userState) {
            // Creates the current-store callback on first use.
            if ((this.catalogProductAttributeMediaCurrentStoreOperationCompleted == null)) {
                this.catalogProductAttributeMediaCurrentStoreOperationCompleted = new System.Threading.SendOrPostCallback(this.OncatalogProductAttributeMediaCurrentStoreOperationCompleted);
            }
            // Queues session and storeView under the operation name
            // catalogProductAttributeMediaCurrentStore.
            this.InvokeAsync("catalogProductAttributeMediaCurrentStore", new object[] {
                        sessionId,
                        storeView}, this.catalogProductAttributeMediaCurrentStoreOperationCompleted, userState);
        }
        
        // Completion bridge for the media current-store call.
        private void OncatalogProductAttributeMediaCurrentStoreOperationCompleted(object arg) {
            if ((this.catalogProductAttributeMediaCurrentStoreCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the framework results in
                // catalogProductAttributeMediaCurrentStoreCompletedEventArgs and raises the event.
                this.catalogProductAttributeMediaCurrentStoreCompleted(this, new catalogProductAttributeMediaCurrentStoreCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        // Calls the remote catalogProductAttributeMediaList operation for one product in a given
        // store view and returns its images as an array of catalogProductImageEntity.
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:Dalmenix_Integracao_Model_Api_Server_V2_HandlerAction", RequestNamespace="urn:Magento", ResponseNamespace="urn:Magento")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public catalogProductImageEntity[] catalogProductAttributeMediaList(string sessionId, string product, string storeView, string productIdentifierType) {
            // Four strings are sent in order: session, product, storeView, productIdentifierType.
            // None is checked here.
            object[] results = this.Invoke("catalogProductAttributeMediaList", new object[] {
                        sessionId,
                        product,
                        storeView,
                        productIdentifierType});
            // Array cast; a nil result returns null, so callers should handle null as well as an
            // empty list.
            return ((catalogProductImageEntity[])(results[0]));
        }
        
        // Null-userState shortcut for the media list.
        public void catalogProductAttributeMediaListAsync(string sessionId, string product, string storeView, string productIdentifierType) {
            this.catalogProductAttributeMediaListAsync(sessionId, product, storeView, productIdentifierType, null);
        }
        
        // Asynchronous media listing; the array is delivered in
        // catalogProductAttributeMediaListCompleted.
        public void catalogProductAttributeMediaListAsync(string sessionId, string product, string storeView, string productIdentifierType, object userState) {
            // Builds the media-list callback once.
            if ((this.catalogProductAttributeMediaListOperationCompleted == null)) {
                this.catalogProductAttributeMediaListOperationCompleted = new System.Threading.SendOrPostCallback(this.OncatalogProductAttributeMediaListOperationCompleted);
            }
            // Same four positional arguments as the blocking call.
            this.InvokeAsync("catalogProductAttributeMediaList", new object[] {
                        sessionId,
                        product,
                        storeView,
                        productIdentifierType}, this.catalogProductAttributeMediaListOperationCompleted, userState);
        }
        
        // Completion bridge for the media list.
        private void OncatalogProductAttributeMediaListOperationCompleted(object arg) {
            if ((this.catalogProductAttributeMediaListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises the media-list completion event with this proxy as sender.
                this.catalogProductAttributeMediaListCompleted(this, new catalogProductAttributeMediaListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        // Calls the remote catalogProductAttributeMediaInfo operation for a single image, selected
        // by the file string within a product and store view.
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:Dalmenix_Integracao_Model_Api_Server_V2_HandlerAction", RequestNamespace="urn:Magento", ResponseNamespace="urn:Magento")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public catalogProductImageEntity catalogProductAttributeMediaInfo(string sessionId, string product, string file, string storeView, string productIdentifierType) {
            // Five arguments in order: session, product, file, storeView, productIdentifierType.
            // file is placed second after product, unlike storeView's position in the list call.
            object[] results = this.Invoke("catalogProductAttributeMediaInfo", new object[] {
                        sessionId,
                        product,
                        file,
                        storeView,
                        productIdentifierType});
            // Reference cast; a nil result gives null rather than an exception.
            return ((catalogProductImageEntity)(results[0]));
        }
        
        // Forwards with null userState.
        public void catalogProductAttributeMediaInfoAsync(string sessionId, string product, string file, string storeView, string productIdentifierType) {
            this.catalogProductAttributeMediaInfoAsync(sessionId, product, file, storeView, productIdentifierType, null);
        }
        
        // Asynchronous single-image lookup; the entity arrives in
        // catalogProductAttributeMediaInfoCompleted.
        public void catalogProductAttributeMediaInfoAsync(string sessionId, string product, string file, string storeView, string productIdentifierType, object userState) {
            // On-demand creation of the media-info callback.
            if ((this.catalogProductAttributeMediaInfoOperationCompleted == null)) {
                this.catalogProductAttributeMediaInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OncatalogProductAttributeMediaInfoOperationCompleted);
            }
            // Queues the five arguments in the same order as the synchronous form.
            this.InvokeAsync("catalogProductAttributeMediaInfo", new object[] {
                        sessionId,
                        product,
                        file,
                        storeView,
                        productIdentifierType}, this.catalogProductAttributeMediaInfoOperationCompleted, userState);
        }
        
        // Completion bridge for the media info call.
        private void OncatalogProductAttributeMediaInfoOperationCompleted(object arg) {
            if ((this.catalogProductAttributeMediaInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Publishes catalogProductAttributeMediaInfoCompletedEventArgs built from the
                // framework values.
                this.catalogProductAttributeMediaInfoCompleted(this, new catalogProductAttributeMediaInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        // Calls the remote catalogProductAttributeMediaTypes operation for the set identified by
        // setId and returns an array of catalogProductAttributeMediaTypeEntity.
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:Dalmenix_Integracao_Model_Api_Server_V2_HandlerAction", RequestNamespace="urn:Magento", ResponseNamespace="urn:Magento")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public catalogProductAttributeMediaTypeEntity[] catalogProductAttributeMediaTypes(string sessionId, string setId) {
            // setId is a string on the wire, so numeric set ids must be converted to text by the
            // caller before the call.
            object[] results = this.Invoke("catalogProductAttributeMediaTypes", new object[] {
                        sessionId,
                        setId});
            // Array cast; a nil result comes back as null.
            return ((catalogProductAttributeMediaTypeEntity[])(results[0]));
        }
        
        // Null-userState shortcut for the media types call.
        public void catalogProductAttributeMediaTypesAsync(string sessionId, string setId) {
            this.catalogProductAttributeMediaTypesAsync(sessionId, setId, null);
        }
        
        // Asynchronous media-type listing, reported through
        // catalogProductAttributeMediaTypesCompleted.
        public void catalogProductAttributeMediaTypesAsync(string sessionId, string setId, object userState) {
            // Creates the media-types callback only when the field is still null.
            if ((this.catalogProductAttributeMediaTypesOperationCompleted == null)) {
                this.catalogProductAttributeMediaTypesOperationCompleted = new System.Threading.SendOrPostCallback(this.OncatalogProductAttributeMediaTypesOperationCompleted);
            }
            // Queues session and setId in signature order.
            this.InvokeAsync("catalogProductAttributeMediaTypes", new object[] {
                        sessionId,
                        setId}, this.catalogProductAttributeMediaTypesOperationCompleted, userState);
        }
        
        // Completion bridge for the media types call.
        private void OncatalogProductAttributeMediaTypesOperationCompleted(object arg) {
            if ((this.catalogProductAttributeMediaTypesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises the typed media-types event with the framework's outcome.
                this.catalogProductAttributeMediaTypesCompleted(this, new catalogProductAttributeMediaTypesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        // Calls the remote catalogProductAttributeMediaCreate operation to add an image described
        // by a catalogProductAttributeMediaCreateEntity, and returns the server's string result.
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:Dalmenix_Integracao_Model_Api_Server_V2_HandlerAction", RequestNamespace="urn:Magento", ResponseNamespace="urn:Magento")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public string catalogProductAttributeMediaCreate(string sessionId, string product, catalogProductAttributeMediaCreateEntity data, string storeView, string productIdentifierType) {
            // data is placed between product and storeView, matching the signature; the entity is
            // serialized with SOAP encoding.
            object[] results = this.Invoke("catalogProductAttributeMediaCreate", new object[] {
                        sessionId,
                        product,
                        data,
                        storeView,
                        productIdentifierType});
            // String cast; a nil result returns null, so callers must not assume a non-empty
            // value.
            return ((string)(results[0]));
        }
        
        // Forwards with null userState.
        public void catalogProductAttributeMediaCreateAsync(string sessionId, string product, catalogProductAttributeMediaCreateEntity data, string storeView, string productIdentifierType) {
            this.catalogProductAttributeMediaCreateAsync(sessionId, product, data, storeView, productIdentifierType, null);
        }
        
        // Asynchronous image creation; the returned string is available through
        // catalogProductAttributeMediaCreateCompleted.
        public void catalogProductAttributeMediaCreateAsync(string sessionId, string product, catalogProductAttributeMediaCreateEntity data, string storeView, string productIdentifierType, object userState) {
            // Lazy creation of the media-create callback.
            if ((this.catalogProductAttributeMediaCreateOperationCompleted == null)) {
                this.catalogProductAttributeMediaCreateOperationCompleted = new System.Threading.SendOrPostCallback(this.OncatalogProductAttributeMediaCreateOperationCompleted);
            }
            // Same five arguments in the same order as the synchronous call.
            this.InvokeAsync("catalogProductAttributeMediaCreate", new object[] {
                        sessionId,
                        product,
                        data,
                        storeView,
                        productIdentifierType}, this.catalogProductAttributeMediaCreateOperationCompleted, userState);
        }
        
        // Completion bridge for media creation.
        private void OncatalogProductAttributeMediaCreateOperationCompleted(object arg) {
            if ((this.catalogProductAttributeMediaCreateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises catalogProductAttributeMediaCreateCompleted with the wrapped results and
                // status.
                this.catalogProductAttributeMediaCreateCompleted(this, new catalogProductAttributeMediaCreateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        // Calls the remote catalogProductAttributeMediaUpdate operation. It reuses
        // catalogProductAttributeMediaCreateEntity for the new values, with file selecting which
        // existing image to change.
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:Dalmenix_Integracao_Model_Api_Server_V2_HandlerAction", RequestNamespace="urn:Magento", ResponseNamespace="urn:Magento")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public bool catalogProductAttributeMediaUpdate(string sessionId, string product, string file, catalogProductAttributeMediaCreateEntity data, string storeView, string productIdentifierType) {
            // Six arguments in order: session, product, file, data, storeView,
            // productIdentifierType. This is the longest list in the class, so keeping it aligned
            // with the signature matters most here.
            object[] results = this.Invoke("catalogProductAttributeMediaUpdate", new object[] {
                        sessionId,
                        product,
                        file,
                        data,
                        storeView,
                        productIdentifierType});
            // Unboxes the boolean result; a nil element throws, a false value is returned.
            return ((bool)(results[0]));
        }
        
        // Null-userState shortcut for the media update.
        public void catalogProductAttributeMediaUpdateAsync(string sessionId, string product, string file, catalogProductAttributeMediaCreateEntity data, string storeView, string productIdentifierType) {
            this.catalogProductAttributeMediaUpdateAsync(sessionId, product, file, data, storeView, productIdentifierType, null);
        }
        
        // Asynchronous image update; its outcome is reported only through
        // catalogProductAttributeMediaUpdateCompleted.
        public void catalogProductAttributeMediaUpdateAsync(string sessionId, string product, string file, catalogProductAttributeMediaCreateEntity data, string storeView, string productIdentifierType, object userState) {
            // Creates the media-update callback on first asynchronous use and keeps it.
            if ((this.catalogProductAttributeMediaUpdateOperationCompleted == null)) {
                this.catalogProductAttributeMediaUpdateOperationCompleted = new System.Threading.SendOrPostCallback(this.OncatalogProductAttributeMediaUpdateOperationCompleted);
            }
            // Queues the six arguments exactly as the blocking form sends them.
            this.InvokeAsync("catalogProductAttributeMediaUpdate", new object[] {
                        sessionId,
                        product,
                        file,
                        data,
                        storeView,
                        productIdentifierType}, this.catalogProductAttributeMediaUpdateOperationCompleted, userState);
        }
        
        // Completion bridge for the media update, run on the context captured when the call
        // started.
        private void OncatalogProductAttributeMediaUpdateOperationCompleted(object arg) {
            // Without a subscriber the update's result and any error are discarded.
            if ((this.catalogProductAttributeMediaUpdateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.catalogProductAttributeMediaUpdateCompleted(this, new catalogProductAttributeMediaUpdateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}
