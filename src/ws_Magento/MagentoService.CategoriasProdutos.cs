/*
 * Exposes the catalog category and product operations of a Magento SOAP API as typed methods on a
 * SOAP HTTP client, each in a blocking form and an event-based asynchronous form. A blocking
 * method packs its arguments into an object array in signature order, calls Invoke with the
 * operation name, and unboxes element zero of the reply. An asynchronous method creates one
 * SendOrPostCallback per operation on first use, passes the same arguments to InvokeAsync, and
 * returns at once. When the reply arrives, a private handler wraps the InvokeCompletedEventArgs in
 * an operation-specific args object and raises the matching Completed event. The cached callbacks
 * and the Completed events are state on the client instance, so attach a handler before starting a
 * call or its outcome is lost.
 */
using System.ComponentModel;
using System.Diagnostics;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace lormero.Negocio.ws_Magento
{
	// Registers each listed entity type with the SOAP-encoded XmlSerializer used by this client,
	// so values can be written and read by their concrete xsi:type even where a signature declares
	// a more general type. An operation that exchanges a new polymorphic entity type needs that
	// type added to this list as well.
	[System.Xml.Serialization.SoapIncludeAttribute(typeof(apiMethodEntity))]
	[System.Xml.Serialization.SoapIncludeAttribute(typeof(apiEntity))]
	[System.Xml.Serialization.SoapIncludeAttribute(typeof(catalogProductEntity))]
	[System.Xml.Serialization.SoapIncludeAttribute(typeof(associativeMultiEntity))]
	[System.Xml.Serialization.SoapIncludeAttribute(typeof(complexFilter))]
	[System.Xml.Serialization.SoapIncludeAttribute(typeof(catalogCategoryEntityNoChildren))]
	[System.Xml.Serialization.SoapIncludeAttribute(typeof(catalogCategoryEntity))]
	[System.Xml.Serialization.SoapIncludeAttribute(typeof(catalogProductUptateCustomerGroupPriceEntity))]
	[System.Xml.Serialization.SoapIncludeAttribute(typeof(catalogProductDownloadableLinkSampleEntity))]
	[System.Xml.Serialization.SoapIncludeAttribute(typeof(catalogProductDownloadableLinkFileInfoEntity))]
	[System.Xml.Serialization.SoapIncludeAttribute(typeof(catalogProductDownloadableLinkEntity))]
	[System.Xml.Serialization.SoapIncludeAttribute(typeof(giftMessageAssociativeProductsEntity))]
	[System.Xml.Serialization.SoapIncludeAttribute(typeof(catalogProductTagListEntity))]
	[System.Xml.Serialization.SoapIncludeAttribute(typeof(catalogProductTierPriceEntity))]
	[System.Xml.Serialization.SoapIncludeAttribute(typeof(priceChangeAttributeIdItem))]
	[System.Xml.Serialization.SoapIncludeAttribute(typeof(catalogProductConfigurableProductEntity))]
	[System.Xml.Serialization.SoapIncludeAttribute(typeof(catalogProductConfigurableProductAttributeEntity))]
	[System.Xml.Serialization.SoapIncludeAttribute(typeof(catalogProductConfigurableAttributesEntity))]
	[System.Xml.Serialization.SoapIncludeAttribute(typeof(catalogProductConfigurableAttributeValueEntity))]
	[System.Xml.Serialization.SoapIncludeAttribute(typeof(catalogProductAttributeFrontendLabelEntity))]
	[System.Xml.Serialization.SoapIncludeAttribute(typeof(catalogProductAttributeOptionLabelEntity))]
	[System.Xml.Serialization.SoapIncludeAttribute(typeof(catalogProductAttributeSetEntity))]
	[System.Xml.Serialization.SoapIncludeAttribute(typeof(catalogProductTypeEntity))]
	[System.Xml.Serialization.SoapIncludeAttribute(typeof(catalogProductAttributeMediaTypeEntity))]
	[System.Xml.Serialization.SoapIncludeAttribute(typeof(catalogProductLinkAttributeEntity))]
	[System.Xml.Serialization.SoapIncludeAttribute(typeof(catalogProductCustomOptionAdditionalFieldsEntity))]
	[System.Xml.Serialization.SoapIncludeAttribute(typeof(catalogProductCustomOptionTypesEntity))]
	[System.Xml.Serialization.SoapIncludeAttribute(typeof(catalogProductCustomOptionListEntity))]
	[System.Xml.Serialization.SoapIncludeAttribute(typeof(catalogProductCustomOptionValueListEntity))]
	[System.Xml.Serialization.SoapIncludeAttribute(typeof(catalogProductCustomOptionValueAddEntity))]
	[System.Xml.Serialization.SoapIncludeAttribute(typeof(catalogAttributeEntity))]
	[System.Xml.Serialization.SoapIncludeAttribute(typeof(catalogAttributeOptionEntity))]
	[System.Xml.Serialization.SoapIncludeAttribute(typeof(catalogAssignedProduct))]
	[System.Xml.Serialization.SoapIncludeAttribute(typeof(shoppingCartItemEntity))]
	[System.Xml.Serialization.SoapIncludeAttribute(typeof(shoppingCartCustomerAddressEntity))]
	[System.Xml.Serialization.SoapIncludeAttribute(typeof(shoppingCartLicenseEntity))]
	[System.Xml.Serialization.SoapIncludeAttribute(typeof(shoppingCartTotalsEntity))]
	[System.Xml.Serialization.SoapIncludeAttribute(typeof(shoppingCartShippingMethodEntity))]
	[System.Xml.Serialization.SoapIncludeAttribute(typeof(existsFaltureEntity))]
	[System.Xml.Serialization.SoapIncludeAttribute(typeof(directoryRegionEntity))]
	[System.Xml.Serialization.SoapIncludeAttribute(typeof(directoryCountryEntity))]
	[System.Xml.Serialization.SoapIncludeAttribute(typeof(customerGroupEntity))]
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
	public partial class MagentoService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        // Marks an RPC/encoded SOAP operation. The first string becomes the SOAPAction header, and
        // both wrapper elements use the urn:Magento namespace. Every operation here shares the
        // same action string, so only the wrapper element named after the method tells the
        // operations apart. The return attribute names the response part that holds the result, id
        // here, and it must match the part the server writes.
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:Joeblack_Integracao_Model_Api_Server_V2_HandlerAction", RequestNamespace="urn:Magento", ResponseNamespace="urn:Magento")]
        [return: System.Xml.Serialization.SoapElementAttribute("id")]
        public bool catalogCategoryUpdate(string sessionId, int categoryId, catalogCategoryEntityCreate categoryData, string storeView) {
            // Invoke blocks the calling thread until the HTTP reply is parsed. The serializer
            // pairs these values with this method's parameters by position, so the array must keep
            // signature order. A SOAP fault is thrown here as SoapException and a transport
            // failure as WebException, so the return line runs only after a successful reply.
            object[] results = this.Invoke("catalogCategoryUpdate", new object[] {
                        sessionId,
                        categoryId,
                        categoryData,
                        storeView});
            // The single return part arrives boxed as element zero. Unboxing to bool throws
            // InvalidCastException if the value deserialized as another type, and
            // NullReferenceException if the part was nil.
            return ((bool)(results[0]));
        }
        
        // Starts the update with a null user state. A caller that runs several updates at once
        // cannot then tell their completions apart in the handler.
        public void catalogCategoryUpdateAsync(string sessionId, int categoryId, catalogCategoryEntityCreate categoryData, string storeView) {
            this.catalogCategoryUpdateAsync(sessionId, categoryId, categoryData, storeView, null);
        }
        
        // Returns at once and reports the outcome only through catalogCategoryUpdateCompleted.
        // userState is handed back unchanged in the event args and is the token CancelAsync looks
        // up, so give each concurrent call its own object.
        public void catalogCategoryUpdateAsync(string sessionId, int categoryId, catalogCategoryEntityCreate categoryData, string storeView, object userState) {
            // The callback delegate is built on first use and kept in a field, so later calls
            // reuse it. If two threads race here, each assigns an equivalent delegate, so either
            // one serves.
            if ((this.catalogCategoryUpdateOperationCompleted == null)) {
                this.catalogCategoryUpdateOperationCompleted = new System.Threading.SendOrPostCallback(this.OncatalogCategoryUpdateOperationCompleted);
            }
            // InvokeAsync captures the current SynchronizationContext and later posts the callback
            // to it, so under a UI or ASP.NET context the handler runs on that context rather than
            // on an I/O thread. Failures are not thrown here. They arrive in the Error property of
            // the event args.
            this.InvokeAsync("catalogCategoryUpdate", new object[] {
                        sessionId,
                        categoryId,
                        categoryData,
                        storeView}, this.catalogCategoryUpdateOperationCompleted, userState);
        }
        
        // Invoked through the captured context once the call ends, whether it succeeded, failed or
        // was cancelled. With no subscriber the outcome, including any error, is silently
        // discarded.
        private void OncatalogCategoryUpdateOperationCompleted(object arg) {
            if ((this.catalogCategoryUpdateCompleted != null)) {
                // InvokeAsync always posts an InvokeCompletedEventArgs to this callback, so the
                // cast holds for every call started through the cached delegate.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState are copied as they are, and the sender
                // is this client. A single handler can therefore serve several client instances
                // and tell them apart by sender.
                this.catalogCategoryUpdateCompleted(this, new catalogCategoryUpdateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        // Same action string and namespaces as the update, with the boolean again read from a part
        // named id. afterId is sent as a string while both ids are ints, so the serializer tags
        // them with different encoded types.
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:Joeblack_Integracao_Model_Api_Server_V2_HandlerAction", RequestNamespace="urn:Magento", ResponseNamespace="urn:Magento")]
        [return: System.Xml.Serialization.SoapElementAttribute("id")]
        public bool catalogCategoryMove(string sessionId, int categoryId, int parentId, string afterId) {
            // categoryId and parentId are both ints. Swapping them still serializes without error
            // but moves the wrong category, so keep this order identical to the signature.
            object[] results = this.Invoke("catalogCategoryMove", new object[] {
                        sessionId,
                        categoryId,
                        parentId,
                        afterId});
            // A false reply is returned to the caller rather than thrown, so callers must check
            // the value as well as catch SoapException.
            return ((bool)(results[0]));
        }
        
        // Forwards to the five-argument overload with a null user state.
        public void catalogCategoryMoveAsync(string sessionId, int categoryId, int parentId, string afterId) {
            this.catalogCategoryMoveAsync(sessionId, categoryId, parentId, afterId, null);
        }
        
        // Starts the move without blocking. Several moves can be in flight on one instance, all
        // reported to the same catalogCategoryMoveCompleted handler and distinguishable only by
        // userState.
        public void catalogCategoryMoveAsync(string sessionId, int categoryId, int parentId, string afterId, object userState) {
            // The cached callback points at OncatalogCategoryMoveOperationCompleted. That handler
            // is the only place the move event is raised.
            if ((this.catalogCategoryMoveOperationCompleted == null)) {
                this.catalogCategoryMoveOperationCompleted = new System.Threading.SendOrPostCallback(this.OncatalogCategoryMoveOperationCompleted);
            }
            // Sends the same four values in the same order as the blocking call, so both paths
            // produce identical request bodies.
            this.InvokeAsync("catalogCategoryMove", new object[] {
                        sessionId,
                        categoryId,
                        parentId,
                        afterId}, this.catalogCategoryMoveOperationCompleted, userState);
        }
        
        // Turns the generic completion into the move-specific event. If nothing is subscribed, the
        // result and any error are dropped.
        private void OncatalogCategoryMoveOperationCompleted(object arg) {
            if ((this.catalogCategoryMoveCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The move args receive the untyped Results array. The boolean sits at index zero,
                // as in the blocking form.
                this.catalogCategoryMoveCompleted(this, new catalogCategoryMoveCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        // Unlike update and move, this return part is named result. The name here is what links
        // the response to the return value, so it follows the server's naming for each operation
        // separately.
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:Joeblack_Integracao_Model_Api_Server_V2_HandlerAction", RequestNamespace="urn:Magento", ResponseNamespace="urn:Magento")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public bool catalogCategoryDelete(string sessionId, int categoryId) {
            // Only the session and the category id are sent. What happens to anything inside the
            // deleted category is decided on the server, not in this client.
            object[] results = this.Invoke("catalogCategoryDelete", new object[] {
                        sessionId,
                        categoryId});
            // Unboxed the same way as the other boolean replies. A nil part throws instead of
            // yielding false.
            return ((bool)(results[0]));
        }
        
        // Null user state. Fine for a single delete at a time, but overlapping deletes become
        // indistinguishable.
        public void catalogCategoryDeleteAsync(string sessionId, int categoryId) {
            this.catalogCategoryDeleteAsync(sessionId, categoryId, null);
        }
        
        // Returns at once. The delete outcome arrives only through catalogCategoryDeleteCompleted,
        // raised on the context that was current when this method was called.
        public void catalogCategoryDeleteAsync(string sessionId, int categoryId, object userState) {
            // Builds the delete callback once and reuses it for every later asynchronous delete on
            // this instance.
            if ((this.catalogCategoryDeleteOperationCompleted == null)) {
                this.catalogCategoryDeleteOperationCompleted = new System.Threading.SendOrPostCallback(this.OncatalogCategoryDeleteOperationCompleted);
            }
            // Same two arguments and order as the blocking delete.
            this.InvokeAsync("catalogCategoryDelete", new object[] {
                        sessionId,
                        categoryId}, this.catalogCategoryDeleteOperationCompleted, userState);
        }
        
        // Raises nothing when no handler is attached, so a failed delete started this way goes
        // unnoticed unless someone subscribes first.
        private void OncatalogCategoryDeleteOperationCompleted(object arg) {
            if ((this.catalogCategoryDeleteCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the completion data unchanged. Handlers should check Error and Cancelled
                // before relying on the outcome.
                this.catalogCategoryDeleteCompleted(this, new catalogCategoryDeleteCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        // Returns an array of catalogAssignedProduct, one of the types registered on the class for
        // the encoded serializer.
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:Joeblack_Integracao_Model_Api_Server_V2_HandlerAction", RequestNamespace="urn:Magento", ResponseNamespace="urn:Magento")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public catalogAssignedProduct[] catalogCategoryAssignedProducts(string sessionId, int categoryId) {
            // Sends only session and category. The server decides the content and order of the
            // list.
            object[] results = this.Invoke("catalogCategoryAssignedProducts", new object[] {
                        sessionId,
                        categoryId});
            // Casting a null element to an array yields null instead of throwing. A nil reply
            // therefore reaches the caller as null, and code that iterates must check for null as
            // well as for an empty array.
            return ((catalogAssignedProduct[])(results[0]));
        }
        
        // Null user state variant of the asynchronous listing.
        public void catalogCategoryAssignedProductsAsync(string sessionId, int categoryId) {
            this.catalogCategoryAssignedProductsAsync(sessionId, categoryId, null);
        }
        
        // The array reaches the caller through catalogCategoryAssignedProductsCompleted. The same
        // null-versus-empty rule applies to the result it carries.
        public void catalogCategoryAssignedProductsAsync(string sessionId, int categoryId, object userState) {
            // The callback is cached per operation, so listings and other operations never share a
            // completion path.
            if ((this.catalogCategoryAssignedProductsOperationCompleted == null)) {
                this.catalogCategoryAssignedProductsOperationCompleted = new System.Threading.SendOrPostCallback(this.OncatalogCategoryAssignedProductsOperationCompleted);
            }
            // Mirrors the blocking request exactly.
            this.InvokeAsync("catalogCategoryAssignedProducts", new object[] {
                        sessionId,
                        categoryId}, this.catalogCategoryAssignedProductsOperationCompleted, userState);
        }
        
        // Runs after the listing finishes. Without a subscriber the fetched array is discarded.
        private void OncatalogCategoryAssignedProductsOperationCompleted(object arg) {
            if ((this.catalogCategoryAssignedProductsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed args receive the raw Results array. The product array is its first
                // element.
                this.catalogCategoryAssignedProductsCompleted(this, new catalogCategoryAssignedProductsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        // product, position and productIdentifierType are all strings. This client applies no
        // formatting or validation to them, so the caller must supply each exactly as the server
        // expects.
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:Joeblack_Integracao_Model_Api_Server_V2_HandlerAction", RequestNamespace="urn:Magento", ResponseNamespace="urn:Magento")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public bool catalogCategoryAssignProduct(string sessionId, int categoryId, string product, string position, string productIdentifierType) {
            // Five positional values. position and productIdentifierType are both strings, so
            // swapping them compiles and serializes yet sends the wrong meaning to the server.
            object[] results = this.Invoke("catalogCategoryAssignProduct", new object[] {
                        sessionId,
                        categoryId,
                        product,
                        position,
                        productIdentifierType});
            // Boolean reply unboxed from element zero. A false value is returned, not thrown.
            return ((bool)(results[0]));
        }
        
        // Starts the assignment with no user state.
        public void catalogCategoryAssignProductAsync(string sessionId, int categoryId, string product, string position, string productIdentifierType) {
            this.catalogCategoryAssignProductAsync(sessionId, categoryId, product, position, productIdentifierType, null);
        }
        
        // Asynchronous assignment. The outcome arrives through
        // catalogCategoryAssignProductCompleted, carrying this userState.
        public void catalogCategoryAssignProductAsync(string sessionId, int categoryId, string product, string position, string productIdentifierType, object userState) {
            // Lazily builds and caches the assignment callback.
            if ((this.catalogCategoryAssignProductOperationCompleted == null)) {
                this.catalogCategoryAssignProductOperationCompleted = new System.Threading.SendOrPostCallback(this.OncatalogCategoryAssignProductOperationCompleted);
            }
            // Argument order matches the blocking call, so both forms send the same body.
            this.InvokeAsync("catalogCategoryAssignProduct", new object[] {
                        sessionId,
                        categoryId,
                        product,
                        position,
                        productIdentifierType}, this.catalogCategoryAssignProductOperationCompleted, userState);
        }
        
        // Raises the assignment event only when someone is subscribed.
        private void OncatalogCategoryAssignProductOperationCompleted(object arg) {
            if ((this.catalogCategoryAssignProductCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Copies the completion fields into the assignment-specific args, with this client
                // as sender.
                this.catalogCategoryAssignProductCompleted(this, new catalogCategoryAssignProductCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        // Same parameters and return as catalogCategoryAssignProduct. Only the operation name
        // passed to Invoke, and thus the request's wrapper element, differs.
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:Joeblack_Integracao_Model_Api_Server_V2_HandlerAction", RequestNamespace="urn:Magento", ResponseNamespace="urn:Magento")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public bool catalogCategoryUpdateProduct(string sessionId, int categoryId, string product, string position, string productIdentifierType) {
            // Keep this order identical to the assign call. The two share a signature, and a
            // mismatch would not be caught by the compiler.
            object[] results = this.Invoke("catalogCategoryUpdateProduct", new object[] {
                        sessionId,
                        categoryId,
                        product,
                        position,
                        productIdentifierType});
            // Boolean reply at index zero, unboxed. A nil part throws NullReferenceException.
            return ((bool)(results[0]));
        }
        
        // Null user state forwarder for the product update.
        public void catalogCategoryUpdateProductAsync(string sessionId, int categoryId, string product, string position, string productIdentifierType) {
            this.catalogCategoryUpdateProductAsync(sessionId, categoryId, product, position, productIdentifierType, null);
        }
        
        // Non-blocking update of a product's entry in a category. The result arrives through
        // catalogCategoryUpdateProductCompleted.
        public void catalogCategoryUpdateProductAsync(string sessionId, int categoryId, string product, string position, string productIdentifierType, object userState) {
            // Creates the cached callback once per instance.
            if ((this.catalogCategoryUpdateProductOperationCompleted == null)) {
                this.catalogCategoryUpdateProductOperationCompleted = new System.Threading.SendOrPostCallback(this.OncatalogCategoryUpdateProductOperationCompleted);
            }
            // Same five values and order as the blocking form.
            this.InvokeAsync("catalogCategoryUpdateProduct", new object[] {
                        sessionId,
                        categoryId,
                        product,
                        position,
                        productIdentifierType}, this.catalogCategoryUpdateProductOperationCompleted, userState);
        }
        
        // Dropped silently if no handler is attached.
        private void OncatalogCategoryUpdateProductOperationCompleted(object arg) {
            if ((this.catalogCategoryUpdateProductCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The handler receives Results, Error, Cancelled and UserState unchanged.
                this.catalogCategoryUpdateProductCompleted(this, new catalogCategoryUpdateProductCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        // Like assign but without a position. The four arguments identify the category and the
        // product to detach.
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:Joeblack_Integracao_Model_Api_Server_V2_HandlerAction", RequestNamespace="urn:Magento", ResponseNamespace="urn:Magento")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public bool catalogCategoryRemoveProduct(string sessionId, int categoryId, string product, string productIdentifierType) {
            // product and productIdentifierType are both strings, so their order here is the only
            // thing keeping them apart.
            object[] results = this.Invoke("catalogCategoryRemoveProduct", new object[] {
                        sessionId,
                        categoryId,
                        product,
                        productIdentifierType});
            // Boolean reply, unboxed the same way as the other category calls.
            return ((bool)(results[0]));
        }
        
        // Forwards with a null user state.
        public void catalogCategoryRemoveProductAsync(string sessionId, int categoryId, string product, string productIdentifierType) {
            this.catalogCategoryRemoveProductAsync(sessionId, categoryId, product, productIdentifierType, null);
        }
        
        // Asynchronous removal, reported through catalogCategoryRemoveProductCompleted.
        public void catalogCategoryRemoveProductAsync(string sessionId, int categoryId, string product, string productIdentifierType, object userState) {
            // Builds the removal callback on first use.
            if ((this.catalogCategoryRemoveProductOperationCompleted == null)) {
                this.catalogCategoryRemoveProductOperationCompleted = new System.Threading.SendOrPostCallback(this.OncatalogCategoryRemoveProductOperationCompleted);
            }
            // Sends the same values in the same order as the blocking removal.
            this.InvokeAsync("catalogCategoryRemoveProduct", new object[] {
                        sessionId,
                        categoryId,
                        product,
                        productIdentifierType}, this.catalogCategoryRemoveProductOperationCompleted, userState);
        }
        
        // Runs through the captured context and raises the removal event only when subscribed.
        private void OncatalogCategoryRemoveProductOperationCompleted(object arg) {
            if ((this.catalogCategoryRemoveProductCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the completion data for the removal event, with this client as sender.
                this.catalogCategoryRemoveProductCompleted(this, new catalogCategoryRemoveProductCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        // The int result is read from a response part named storeView. The attribute applies only
        // to the return value, so it does not clash with the storeView request parameter.
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:Joeblack_Integracao_Model_Api_Server_V2_HandlerAction", RequestNamespace="urn:Magento", ResponseNamespace="urn:Magento")]
        [return: System.Xml.Serialization.SoapElementAttribute("storeView")]
        public int catalogCategoryAttributeCurrentStore(string sessionId, string storeView) {
            // The store view goes as a string, and the server answers with an int.
            object[] results = this.Invoke("catalogCategoryAttributeCurrentStore", new object[] {
                        sessionId,
                        storeView});
            // Unboxing to int requires the reply to deserialize as an int. A nil or differently
            // typed value throws instead of producing zero.
            return ((int)(results[0]));
        }
        
        // Null user state variant.
        public void catalogCategoryAttributeCurrentStoreAsync(string sessionId, string storeView) {
            this.catalogCategoryAttributeCurrentStoreAsync(sessionId, storeView, null);
        }
        
        // Non-blocking form. The int result travels in
        // catalogCategoryAttributeCurrentStoreCompletedEventArgs.
        public void catalogCategoryAttributeCurrentStoreAsync(string sessionId, string storeView, object userState) {
            // Caches the callback for this operation.
            if ((this.catalogCategoryAttributeCurrentStoreOperationCompleted == null)) {
                this.catalogCategoryAttributeCurrentStoreOperationCompleted = new System.Threading.SendOrPostCallback(this.OncatalogCategoryAttributeCurrentStoreOperationCompleted);
            }
            // Same two values as the blocking call.
            this.InvokeAsync("catalogCategoryAttributeCurrentStore", new object[] {
                        sessionId,
                        storeView}, this.catalogCategoryAttributeCurrentStoreOperationCompleted, userState);
        }
        
        // Without a handler, the store result is lost.
        private void OncatalogCategoryAttributeCurrentStoreOperationCompleted(object arg) {
            if ((this.catalogCategoryAttributeCurrentStoreCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes the raw results through. The int is element zero.
                this.catalogCategoryAttributeCurrentStoreCompleted(this, new catalogCategoryAttributeCurrentStoreCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        // Takes only the session. The return is an array of catalogAttributeEntity, a type
        // registered on the class.
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:Joeblack_Integracao_Model_Api_Server_V2_HandlerAction", RequestNamespace="urn:Magento", ResponseNamespace="urn:Magento")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public catalogAttributeEntity[] catalogCategoryAttributeList(string sessionId) {
            // A one-element argument array is still required, since Invoke always takes the full
            // parameter list.
            object[] results = this.Invoke("catalogCategoryAttributeList", new object[] {
                        sessionId});
            // A nil reply casts to null rather than throwing, so check for null before iterating.
            return ((catalogAttributeEntity[])(results[0]));
        }
        
        // Forwards with a null user state.
        public void catalogCategoryAttributeListAsync(string sessionId) {
            this.catalogCategoryAttributeListAsync(sessionId, null);
        }
        
        // Asynchronous attribute listing, reported through catalogCategoryAttributeListCompleted.
        public void catalogCategoryAttributeListAsync(string sessionId, object userState) {
            // Builds the listing callback once.
            if ((this.catalogCategoryAttributeListOperationCompleted == null)) {
                this.catalogCategoryAttributeListOperationCompleted = new System.Threading.SendOrPostCallback(this.OncatalogCategoryAttributeListOperationCompleted);
            }
            // Sends the session id alone, as the blocking form does.
            this.InvokeAsync("catalogCategoryAttributeList", new object[] {
                        sessionId}, this.catalogCategoryAttributeListOperationCompleted, userState);
        }
        
        // Skips raising when nothing is subscribed.
        private void OncatalogCategoryAttributeListOperationCompleted(object arg) {
            if ((this.catalogCategoryAttributeListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The attribute array arrives as the first element of the forwarded Results.
                this.catalogCategoryAttributeListCompleted(this, new catalogCategoryAttributeListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        // attributeId is a string even though it names an attribute. The value is passed through
        // untouched, and the reply is an array of catalogAttributeOptionEntity.
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:Joeblack_Integracao_Model_Api_Server_V2_HandlerAction", RequestNamespace="urn:Magento", ResponseNamespace="urn:Magento")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public catalogAttributeOptionEntity[] catalogCategoryAttributeOptions(string sessionId, string attributeId, string storeView) {
            // attributeId and storeView are both strings, so their order is what separates them on
            // the wire.
            object[] results = this.Invoke("catalogCategoryAttributeOptions", new object[] {
                        sessionId,
                        attributeId,
                        storeView});
            // Array cast: a nil reply becomes null, and an empty list stays an empty array.
            return ((catalogAttributeOptionEntity[])(results[0]));
        }
        
        // Null user state forwarder.
        public void catalogCategoryAttributeOptionsAsync(string sessionId, string attributeId, string storeView) {
            this.catalogCategoryAttributeOptionsAsync(sessionId, attributeId, storeView, null);
        }
        
        // Non-blocking option lookup, reported through catalogCategoryAttributeOptionsCompleted.
        public void catalogCategoryAttributeOptionsAsync(string sessionId, string attributeId, string storeView, object userState) {
            // Lazily creates the options callback.
            if ((this.catalogCategoryAttributeOptionsOperationCompleted == null)) {
                this.catalogCategoryAttributeOptionsOperationCompleted = new System.Threading.SendOrPostCallback(this.OncatalogCategoryAttributeOptionsOperationCompleted);
            }
            // Same three values in the same order as the blocking call.
            this.InvokeAsync("catalogCategoryAttributeOptions", new object[] {
                        sessionId,
                        attributeId,
                        storeView}, this.catalogCategoryAttributeOptionsOperationCompleted, userState);
        }
        
        // The options event is raised only when a handler is attached.
        private void OncatalogCategoryAttributeOptionsOperationCompleted(object arg) {
            if ((this.catalogCategoryAttributeOptionsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Copies the completion state into the options-specific args.
                this.catalogCategoryAttributeOptionsCompleted(this, new catalogCategoryAttributeOptionsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        // Same signature and return-part name as catalogCategoryAttributeCurrentStore. Only the
        // operation name in the request differs, so the server handles the two as separate calls.
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:Joeblack_Integracao_Model_Api_Server_V2_HandlerAction", RequestNamespace="urn:Magento", ResponseNamespace="urn:Magento")]
        [return: System.Xml.Serialization.SoapElementAttribute("storeView")]
        public int catalogProductCurrentStore(string sessionId, string storeView) {
            // Session and store view, in signature order.
            object[] results = this.Invoke("catalogProductCurrentStore", new object[] {
                        sessionId,
                        storeView});
            // Unboxing to int throws on a nil or non-integer reply.
            return ((int)(results[0]));
        }
        
        // Forwards with a null user state.
        public void catalogProductCurrentStoreAsync(string sessionId, string storeView) {
            this.catalogProductCurrentStoreAsync(sessionId, storeView, null);
        }
        
        // Asynchronous product store query, reported through catalogProductCurrentStoreCompleted.
        public void catalogProductCurrentStoreAsync(string sessionId, string storeView, object userState) {
            // Caches this operation's callback on first use.
            if ((this.catalogProductCurrentStoreOperationCompleted == null)) {
                this.catalogProductCurrentStoreOperationCompleted = new System.Threading.SendOrPostCallback(this.OncatalogProductCurrentStoreOperationCompleted);
            }
            // Request body identical to the blocking form.
            this.InvokeAsync("catalogProductCurrentStore", new object[] {
                        sessionId,
                        storeView}, this.catalogProductCurrentStoreOperationCompleted, userState);
        }
        
        // Discards the reply when nothing is subscribed.
        private void OncatalogProductCurrentStoreOperationCompleted(object arg) {
            if ((this.catalogProductCurrentStoreCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Forwards the raw results. The int is at index zero.
                this.catalogProductCurrentStoreCompleted(this, new catalogProductCurrentStoreCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        // The product array is read from a response part named storeView. The result is found only
        // if the server's response uses that part name. filters is sent as an encoded structure
        // alongside the store view string.
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:Joeblack_Integracao_Model_Api_Server_V2_HandlerAction", RequestNamespace="urn:Magento", ResponseNamespace="urn:Magento")]
        [return: System.Xml.Serialization.SoapElementAttribute("storeView")]
        public catalogProductEntity[] catalogProductList(string sessionId, filters filters, string storeView) {
            // The filters object is serialized field by field at call time, so changes made to it
            // afterwards do not affect this request.
            object[] results = this.Invoke("catalogProductList", new object[] {
                        sessionId,
                        filters,
                        storeView});
            // A nil product list reaches the caller as null, not as an empty array.
            return ((catalogProductEntity[])(results[0]));
        }
        
        // Forwards with a null user state.
        public void catalogProductListAsync(string sessionId, filters filters, string storeView) {
            this.catalogProductListAsync(sessionId, filters, storeView, null);
        }
        
        // Non-blocking product listing, reported through catalogProductListCompleted.
        public void catalogProductListAsync(string sessionId, filters filters, string storeView, object userState) {
            // Creates the listing callback once per instance.
            if ((this.catalogProductListOperationCompleted == null)) {
                this.catalogProductListOperationCompleted = new System.Threading.SendOrPostCallback(this.OncatalogProductListOperationCompleted);
            }
            // Same three values as the blocking call. The filters object is serialized when the
            // request is written.
            this.InvokeAsync("catalogProductList", new object[] {
                        sessionId,
                        filters,
                        storeView}, this.catalogProductListOperationCompleted, userState);
        }
        
        // No subscriber means the product list is discarded.
        private void OncatalogProductListOperationCompleted(object arg) {
            if ((this.catalogProductListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The product array travels as the first element of Results.
                this.catalogProductListCompleted(this, new catalogProductListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        // Returns a single catalogProductReturnEntity from a part named info. Because the return
        // is a reference type, a nil reply yields null rather than an exception.
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:Joeblack_Integracao_Model_Api_Server_V2_HandlerAction", RequestNamespace="urn:Magento", ResponseNamespace="urn:Magento")]
        [return: System.Xml.Serialization.SoapElementAttribute("info")]
        public catalogProductReturnEntity catalogProductInfo(string sessionId, string product, string storeView, catalogProductRequestAttributes attributes, string productIdentifierType) {
            // product, storeView and productIdentifierType are all strings, with attributes
            // between them. Keep exactly this order.
            object[] results = this.Invoke("catalogProductInfo", new object[] {
                        sessionId,
                        product,
                        storeView,
                        attributes,
                        productIdentifierType});
            // Class cast of element zero: null passes through, and a different concrete type
            // throws InvalidCastException.
            return ((catalogProductReturnEntity)(results[0]));
        }
        
        // Forwards with a null user state.
        public void catalogProductInfoAsync(string sessionId, string product, string storeView, catalogProductRequestAttributes attributes, string productIdentifierType) {
            this.catalogProductInfoAsync(sessionId, product, storeView, attributes, productIdentifierType, null);
        }
        
        // Asynchronous product lookup, reported through catalogProductInfoCompleted.
        public void catalogProductInfoAsync(string sessionId, string product, string storeView, catalogProductRequestAttributes attributes, string productIdentifierType, object userState) {
            // Lazily builds the lookup callback.
            if ((this.catalogProductInfoOperationCompleted == null)) {
                this.catalogProductInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OncatalogProductInfoOperationCompleted);
            }
            // Five values in the same order as the blocking request.
            this.InvokeAsync("catalogProductInfo", new object[] {
                        sessionId,
                        product,
                        storeView,
                        attributes,
                        productIdentifierType}, this.catalogProductInfoOperationCompleted, userState);
        }
        
        // Raises the lookup event only when a handler exists.
        private void OncatalogProductInfoOperationCompleted(object arg) {
            if ((this.catalogProductInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the completion fields for the lookup event.
                this.catalogProductInfoCompleted(this, new catalogProductInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        // Returns an int from a part named result. type, set and sku are plain strings that this
        // client passes through without checking.
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:Joeblack_Integracao_Model_Api_Server_V2_HandlerAction", RequestNamespace="urn:Magento", ResponseNamespace="urn:Magento")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public int catalogProductCreate(string sessionId, string type, string set, string sku, catalogProductCreateEntity productData, string storeView) {
            // Three adjacent strings, type, set and sku, can be swapped without any compile error,
            // so this order must match the signature.
            object[] results = this.Invoke("catalogProductCreate", new object[] {
                        sessionId,
                        type,
                        set,
                        sku,
                        productData,
                        storeView});
            // Unboxes the int reply. A nil or non-integer reply throws instead of returning a
            // default.
            return ((int)(results[0]));
        }
        
        // Forwards with a null user state.
        public void catalogProductCreateAsync(string sessionId, string type, string set, string sku, catalogProductCreateEntity productData, string storeView) {
            this.catalogProductCreateAsync(sessionId, type, set, sku, productData, storeView, null);
        }
        
        // Non-blocking product creation. The new int arrives through
        // catalogProductCreateCompleted.
        public void catalogProductCreateAsync(string sessionId, string type, string set, string sku, catalogProductCreateEntity productData, string storeView, object userState) {
            // Caches the creation callback.
            if ((this.catalogProductCreateOperationCompleted == null)) {
                this.catalogProductCreateOperationCompleted = new System.Threading.SendOrPostCallback(this.OncatalogProductCreateOperationCompleted);
            }
            // Same six values in the same order as the blocking create.
            this.InvokeAsync("catalogProductCreate", new object[] {
                        sessionId,
                        type,
                        set,
                        sku,
                        productData,
                        storeView}, this.catalogProductCreateOperationCompleted, userState);
        }
        
        // Without a subscriber, the created product's result and any fault are lost.
        private void OncatalogProductCreateOperationCompleted(object arg) {
            if ((this.catalogProductCreateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes Results, Error, Cancelled and UserState through for the creation event.
                this.catalogProductCreateCompleted(this, new catalogProductCreateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        // Uses the same catalogProductCreateEntity type as creation for the data sent. The product
        // is identified by the product string together with productIdentifierType.
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:Joeblack_Integracao_Model_Api_Server_V2_HandlerAction", RequestNamespace="urn:Magento", ResponseNamespace="urn:Magento")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public bool catalogProductUpdate(string sessionId, string product, catalogProductCreateEntity productData, string storeView, string productIdentifierType) {
            // product and productData come before storeView and productIdentifierType. The two
            // trailing strings can be swapped silently.
            object[] results = this.Invoke("catalogProductUpdate", new object[] {
                        sessionId,
                        product,
                        productData,
                        storeView,
                        productIdentifierType});
            // Boolean reply: false is returned, not thrown.
            return ((bool)(results[0]));
        }
        
        // Forwards with a null user state.
        public void catalogProductUpdateAsync(string sessionId, string product, catalogProductCreateEntity productData, string storeView, string productIdentifierType) {
            this.catalogProductUpdateAsync(sessionId, product, productData, storeView, productIdentifierType, null);
        }
        
        // Asynchronous product update, reported through catalogProductUpdateCompleted.
        public void catalogProductUpdateAsync(string sessionId, string product, catalogProductCreateEntity productData, string storeView, string productIdentifierType, object userState) {
            // Builds the update callback on first use.
            if ((this.catalogProductUpdateOperationCompleted == null)) {
                this.catalogProductUpdateOperationCompleted = new System.Threading.SendOrPostCallback(this.OncatalogProductUpdateOperationCompleted);
            }
            // Same five values in the same order as the blocking update.
            this.InvokeAsync("catalogProductUpdate", new object[] {
                        sessionId,
                        product,
                        productData,
                        storeView,
                        productIdentifierType}, this.catalogProductUpdateOperationCompleted, userState);
        }
        
        // The update event fires only when a handler is attached.
        private void OncatalogProductUpdateOperationCompleted(object arg) {
            if ((this.catalogProductUpdateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the completion data for the update event.
                this.catalogProductUpdateCompleted(this, new catalogProductUpdateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        // Price and both dates are sent as strings, so the caller chooses their text format. This
        // client applies no parsing, culture handling or validation, and the reply is an int from
        // a part named result.
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:Joeblack_Integracao_Model_Api_Server_V2_HandlerAction", RequestNamespace="urn:Magento", ResponseNamespace="urn:Magento")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public int catalogProductSetSpecialPrice(string sessionId, string product, string specialPrice, string fromDate, string toDate, string storeView, string productIdentifierType) {
            // Six strings follow the session id, so swapping any two, such as fromDate and toDate,
            // compiles and serializes unnoticed.
            object[] results = this.Invoke("catalogProductSetSpecialPrice", new object[] {
                        sessionId,
                        product,
                        specialPrice,
                        fromDate,
                        toDate,
                        storeView,
                        productIdentifierType});
            // The int reply is unboxed. A nil part throws NullReferenceException.
            return ((int)(results[0]));
        }
        
        // Forwards with a null user state.
        public void catalogProductSetSpecialPriceAsync(string sessionId, string product, string specialPrice, string fromDate, string toDate, string storeView, string productIdentifierType) {
            this.catalogProductSetSpecialPriceAsync(sessionId, product, specialPrice, fromDate, toDate, storeView, productIdentifierType, null);
        }
        
        // Non-blocking special price update. The outcome is reported through the callback cached
        // for this operation.
        public void catalogProductSetSpecialPriceAsync(string sessionId, string product, string specialPrice, string fromDate, string toDate, string storeView, string productIdentifierType, object userState) {
            // Lazily creates the callback bound to
            // OncatalogProductSetSpecialPriceOperationCompleted.
            if ((this.catalogProductSetSpecialPriceOperationCompleted == null)) {
                this.catalogProductSetSpecialPriceOperationCompleted = new System.Threading.SendOrPostCallback(this.OncatalogProductSetSpecialPriceOperationCompleted);
            }
            // Same seven values and order as the blocking call, so both paths send the same
            // request.
            this.InvokeAsync("catalogProductSetSpecialPrice", new object[] {
                        sessionId,
                        product,
                        specialPrice,
                        fromDate,
                        toDate,
                        storeView,
                        productIdentifierType}, this.catalogProductSetSpecialPriceOperationCompleted, userState);
        }
    }
}
