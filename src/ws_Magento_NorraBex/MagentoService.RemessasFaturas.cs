/*
 * Exposes order hold, unhold and cancel, shipment and invoice operations of a remote SOAP service
 * as typed C# methods, each in a blocking form and an event-based asynchronous form. The blocking
 * form hands the method name and an argument array to the base class Invoke, which encodes them as
 * an RPC-style SOAP request in the urn:Magento namespace, waits for the reply and returns the
 * decoded values, of which element 0 is cast to the declared return type. The Async forms call
 * InvokeAsync with a callback delegate cached in a per-operation field, and that callback converts
 * the base class completion data into an operation-specific event-args object and raises the
 * matching Completed event. Every call takes a session id first, which the caller must already
 * hold; none of these methods obtains or checks it.
 */
namespace lormero.Negocio.ws_Magento_NorraBex {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(catalogProductDownloadableLinkEntity))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(catalogProductDownloadableLinkFileInfoEntity))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(catalogProductDownloadableLinkSampleEntity))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(lormeroProductsCreateEntity))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(lormeroProductsStockEntity))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(shoppingCartPaymentMethodResponseEntity))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(shoppingCartShippingMethodEntity))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(giftMessageAssociativeProductsEntity))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(catalogProductTagListEntity))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(salesOrderShipmentTrackEntity))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(shoppingCartCustomerAddressEntity))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(shoppingCartLicenseEntity))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(shoppingCartTotalsEntity))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(shoppingCartItemEntity))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(catalogInventoryStockItemEntity))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(salesOrderCreditmemoCommentEntity))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(salesOrderCreditmemoItemEntity))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(salesOrderInvoiceCommentEntity))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(salesOrderInvoiceItemEntity))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(orderItemIdQty))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(salesOrderShipmentCommentEntity))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(salesOrderShipmentItemEntity))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(salesOrderStatusHistoryEntity))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(salesOrderItemEntity))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(salesOrderListEntity))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(catalogProductCustomOptionValueAddEntity))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(catalogProductCustomOptionValueListEntity))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(catalogProductCustomOptionListEntity))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(catalogProductCustomOptionTypesEntity))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(catalogProductCustomOptionAdditionalFieldsEntity))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(catalogProductLinkAttributeEntity))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(catalogProductAttributeMediaTypeEntity))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(catalogProductTypeEntity))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(catalogProductAttributeOptionLabelEntity))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(catalogProductAttributeFrontendLabelEntity))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(catalogProductAttributeSetEntity))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(associativeMultiEntity))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(catalogProductTierPriceEntity))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(catalogProductEntity))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(catalogAttributeOptionEntity))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(catalogAttributeEntity))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(catalogAssignedProduct))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(catalogCategoryEntityNoChildren))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(catalogCategoryEntity))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(customerGroupEntity))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(complexFilter))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(directoryRegionEntity))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(directoryCountryEntity))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(existsFaltureEntity))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(apiMethodEntity))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(apiEntity))]
    public partial class MagentoService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        // Completion relay for the comment-adding asynchronous call: InvokeAsync posts it through
        // the synchronization context captured when the call started, so handlers of
        // salesOrderAddCommentCompleted run on that context (for example the UI thread) rather
        // than on a worker thread.
        private void OnsalesOrderAddCommentOperationCompleted(object arg) {
            // With no subscriber the outcome is silently dropped, including any exception carried
            // in Error, so a caller that starts the async call must attach the handler first or it
            // will never learn of a failure.
            if ((this.salesOrderAddCommentCompleted != null)) {
                // The base class always passes an InvokeCompletedEventArgs as the callback
                // argument; the cast only unpacks it to reach Results, Error, Cancelled and
                // UserState.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The four values are forwarded unchanged to the typed event-args object, so
                // UserState is the same object the caller gave to the Async overload and can be
                // used to match this completion to its request.
                this.salesOrderAddCommentCompleted(this, new salesOrderAddCommentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:Action", RequestNamespace="urn:Magento", ResponseNamespace="urn:Magento")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public bool salesOrderHold(string sessionId, string orderIncrementId) {
            // Invoke finds this method by the exact name given here and uses its SoapRpcMethod
            // attributes to build the request, so the string must stay identical to the method
            // name; the array order must also match the parameter order, since each value is
            // written into the message under its parameter's name. A SOAP fault returned by the
            // service surfaces as an exception thrown from Invoke rather than a false result.
            object[] results = this.Invoke("salesOrderHold", new object[] {
                        sessionId,
                        orderIncrementId});
            // The [return: SoapElement("result")] attribute tells the deserializer to read the
            // reply element named result; Invoke places that value at index 0, and it is unboxed
            // to bool here.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void salesOrderHoldAsync(string sessionId, string orderIncrementId) {
            // Convenience overload that passes a null userState; the completion event still fires,
            // but its UserState is null, so this form does not tell apart several concurrent hold
            // calls.
            this.salesOrderHoldAsync(sessionId, orderIncrementId, null);
        }
        
        /// <remarks/>
        public void salesOrderHoldAsync(string sessionId, string orderIncrementId, object userState) {
            // The SendOrPostCallback is built on first use and then reused by every later call, so
            // repeated async calls share one delegate instead of allocating a new one each time.
            if ((this.salesOrderHoldOperationCompleted == null)) {
                this.salesOrderHoldOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsalesOrderHoldOperationCompleted);
            }
            // InvokeAsync returns immediately and sends the same two-argument request as
            // salesOrderHold in the background; the base class keeps pending calls keyed by
            // userState, so two calls that are still running must not share the same non-null
            // userState.
            this.InvokeAsync("salesOrderHold", new object[] {
                        sessionId,
                        orderIncrementId}, this.salesOrderHoldOperationCompleted, userState);
        }
        
        // Relays the finished hold request to salesOrderHoldCompleted; the raw reply values travel
        // inside Results, and a transport or SOAP fault arrives in Error instead of being thrown.
        private void OnsalesOrderHoldOperationCompleted(object arg) {
            // The check avoids invoking a null event delegate when nothing has subscribed; in that
            // case the completion is ignored.
            if ((this.salesOrderHoldCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // salesOrderHoldCompletedEventArgs is built from the same four values as every
                // other relay, so it differs from the others only in how it exposes the typed
                // result.
                this.salesOrderHoldCompleted(this, new salesOrderHoldCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:Action", RequestNamespace="urn:Magento", ResponseNamespace="urn:Magento")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public bool salesOrderUnhold(string sessionId, string orderIncrementId) {
            // Same request shape as salesOrderHold, two strings, only the RPC method name differs,
            // so the service distinguishes hold and unhold purely by this name.
            object[] results = this.Invoke("salesOrderUnhold", new object[] {
                        sessionId,
                        orderIncrementId});
            // Index 0 is the value read from the result element of the reply, unboxed to bool.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void salesOrderUnholdAsync(string sessionId, string orderIncrementId) {
            // Null userState form; completions of concurrent unhold calls cannot be distinguished
            // by UserState.
            this.salesOrderUnholdAsync(sessionId, orderIncrementId, null);
        }
        
        /// <remarks/>
        public void salesOrderUnholdAsync(string sessionId, string orderIncrementId, object userState) {
            // Lazily creates and caches the completion delegate used by every unhold async call.
            if ((this.salesOrderUnholdOperationCompleted == null)) {
                this.salesOrderUnholdOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsalesOrderUnholdOperationCompleted);
            }
            // The request body and callback are the only things that vary between this and the
            // other async starters; the pattern is identical.
            this.InvokeAsync("salesOrderUnhold", new object[] {
                        sessionId,
                        orderIncrementId}, this.salesOrderUnholdOperationCompleted, userState);
        }
        
        // Raises salesOrderUnholdCompleted on the captured context; an unsubscribed event means
        // the result and any error are discarded.
        private void OnsalesOrderUnholdOperationCompleted(object arg) {
            if ((this.salesOrderUnholdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.salesOrderUnholdCompleted(this, new salesOrderUnholdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:Action", RequestNamespace="urn:Magento", ResponseNamespace="urn:Magento")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public bool salesOrderCancel(string sessionId, string orderIncrementId) {
            // Sends salesOrderCancel with the session id and order increment id; as with hold and
            // unhold, a rejected request from the service comes back either as false or as a SOAP
            // fault exception from Invoke.
            object[] results = this.Invoke("salesOrderCancel", new object[] {
                        sessionId,
                        orderIncrementId});
            // The reply's result element, unboxed to bool.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void salesOrderCancelAsync(string sessionId, string orderIncrementId) {
            // Starts the cancel request without a userState, so UserState in the completion args
            // is null.
            this.salesOrderCancelAsync(sessionId, orderIncrementId, null);
        }
        
        /// <remarks/>
        public void salesOrderCancelAsync(string sessionId, string orderIncrementId, object userState) {
            // Builds the cancel completion delegate on the first async call only.
            if ((this.salesOrderCancelOperationCompleted == null)) {
                this.salesOrderCancelOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsalesOrderCancelOperationCompleted);
            }
            // Queues the cancel request; the method returns before the service replies.
            this.InvokeAsync("salesOrderCancel", new object[] {
                        sessionId,
                        orderIncrementId}, this.salesOrderCancelOperationCompleted, userState);
        }
        
        // Forwards the cancel outcome to salesOrderCancelCompleted when a handler is attached.
        private void OnsalesOrderCancelOperationCompleted(object arg) {
            if ((this.salesOrderCancelCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.salesOrderCancelCompleted(this, new salesOrderCancelCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:Action", RequestNamespace="urn:Magento", ResponseNamespace="urn:Magento")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public salesOrderShipmentEntity[] salesOrderShipmentList(string sessionId, filters filters) {
            // The filters object is serialized as a SOAP-encoded structure next to the session id;
            // the types listed in the SoapInclude attributes, such as complexFilter, are
            // registered so the serializer can encode and decode them wherever they appear in such
            // structures.
            object[] results = this.Invoke("salesOrderShipmentList", new object[] {
                        sessionId,
                        filters});
            // The decoded result element is an array of shipment entities; the cast only changes
            // the static type of the object Invoke produced.
            return ((salesOrderShipmentEntity[])(results[0]));
        }
        
        /// <remarks/>
        public void salesOrderShipmentListAsync(string sessionId, filters filters) {
            // Async list request with a null userState.
            this.salesOrderShipmentListAsync(sessionId, filters, null);
        }
        
        /// <remarks/>
        public void salesOrderShipmentListAsync(string sessionId, filters filters, object userState) {
            // Caches the shipment-list completion delegate after its first creation.
            if ((this.salesOrderShipmentListOperationCompleted == null)) {
                this.salesOrderShipmentListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsalesOrderShipmentListOperationCompleted);
            }
            // Sends the same session id and filters pair as the blocking list call, in the same
            // order.
            this.InvokeAsync("salesOrderShipmentList", new object[] {
                        sessionId,
                        filters}, this.salesOrderShipmentListOperationCompleted, userState);
        }
        
        // Raises salesOrderShipmentListCompleted; the array result stays boxed inside Results
        // until the typed args expose it.
        private void OnsalesOrderShipmentListOperationCompleted(object arg) {
            if ((this.salesOrderShipmentListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.salesOrderShipmentListCompleted(this, new salesOrderShipmentListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:Action", RequestNamespace="urn:Magento", ResponseNamespace="urn:Magento")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public salesOrderShipmentEntity salesOrderShipmentInfo(string sessionId, string shipmentIncrementId) {
            // Looks up one shipment by its shipment increment id, not by an order id; the reply's
            // result element is decoded into a single entity.
            object[] results = this.Invoke("salesOrderShipmentInfo", new object[] {
                        sessionId,
                        shipmentIncrementId});
            // Casts the single decoded shipment entity returned in the result element.
            return ((salesOrderShipmentEntity)(results[0]));
        }
        
        /// <remarks/>
        public void salesOrderShipmentInfoAsync(string sessionId, string shipmentIncrementId) {
            // Null userState overload for the shipment info request.
            this.salesOrderShipmentInfoAsync(sessionId, shipmentIncrementId, null);
        }
        
        /// <remarks/>
        public void salesOrderShipmentInfoAsync(string sessionId, string shipmentIncrementId, object userState) {
            // Creates the shipment-info completion delegate once and keeps it for later calls.
            if ((this.salesOrderShipmentInfoOperationCompleted == null)) {
                this.salesOrderShipmentInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsalesOrderShipmentInfoOperationCompleted);
            }
            // Background request carrying the session id and shipment increment id.
            this.InvokeAsync("salesOrderShipmentInfo", new object[] {
                        sessionId,
                        shipmentIncrementId}, this.salesOrderShipmentInfoOperationCompleted, userState);
        }
        
        // Delivers the shipment info reply, or its error, to salesOrderShipmentInfoCompleted.
        private void OnsalesOrderShipmentInfoOperationCompleted(object arg) {
            if ((this.salesOrderShipmentInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.salesOrderShipmentInfoCompleted(this, new salesOrderShipmentInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:Action", RequestNamespace="urn:Magento", ResponseNamespace="urn:Magento")]
        [return: System.Xml.Serialization.SoapElementAttribute("shipmentIncrementId")]
        public string salesOrderShipmentCreate(string sessionId, string orderIncrementId, orderItemIdQty[] itemsQty, string comment, int email, int includeComment) {
            // Six values go out in this fixed order: session, order increment id, the per-item
            // quantities, comment text, then email and includeComment as ints, so they are encoded
            // on the wire as integers rather than strings, unlike the string-typed flags of the
            // comment and invoice calls.
            object[] results = this.Invoke("salesOrderShipmentCreate", new object[] {
                        sessionId,
                        orderIncrementId,
                        itemsQty,
                        comment,
                        email,
                        includeComment});
            // The return attribute names the reply element shipmentIncrementId instead of result,
            // so this is the value read; it identifies the new shipment and is the id the other
            // shipment methods take.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void salesOrderShipmentCreateAsync(string sessionId, string orderIncrementId, orderItemIdQty[] itemsQty, string comment, int email, int includeComment) {
            // Delegates to the full overload with a null userState, keeping every other argument
            // and its order unchanged.
            this.salesOrderShipmentCreateAsync(sessionId, orderIncrementId, itemsQty, comment, email, includeComment, null);
        }
        
        /// <remarks/>
        public void salesOrderShipmentCreateAsync(string sessionId, string orderIncrementId, orderItemIdQty[] itemsQty, string comment, int email, int includeComment, object userState) {
            // Lazily builds the shipment-create completion delegate.
            if ((this.salesOrderShipmentCreateOperationCompleted == null)) {
                this.salesOrderShipmentCreateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsalesOrderShipmentCreateOperationCompleted);
            }
            // The argument array mirrors the blocking call exactly, so the async request encodes
            // the same six values in the same order.
            this.InvokeAsync("salesOrderShipmentCreate", new object[] {
                        sessionId,
                        orderIncrementId,
                        itemsQty,
                        comment,
                        email,
                        includeComment}, this.salesOrderShipmentCreateOperationCompleted, userState);
        }
        
        // Raises salesOrderShipmentCreateCompleted; the new shipment id travels inside Results.
        private void OnsalesOrderShipmentCreateOperationCompleted(object arg) {
            if ((this.salesOrderShipmentCreateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.salesOrderShipmentCreateCompleted(this, new salesOrderShipmentCreateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:Action", RequestNamespace="urn:Magento", ResponseNamespace="urn:Magento")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public bool salesOrderShipmentAddComment(string sessionId, string shipmentIncrementId, string comment, string email, string includeInEmail) {
            // Adds a comment to an existing shipment; email and includeInEmail are strings here,
            // so they are encoded as string values on the wire, and the reply's result element
            // comes back as bool.
            object[] results = this.Invoke("salesOrderShipmentAddComment", new object[] {
                        sessionId,
                        shipmentIncrementId,
                        comment,
                        email,
                        includeInEmail});
            // Index 0 is the bool read from the result element.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void salesOrderShipmentAddCommentAsync(string sessionId, string shipmentIncrementId, string comment, string email, string includeInEmail) {
            // Null userState overload for adding a shipment comment.
            this.salesOrderShipmentAddCommentAsync(sessionId, shipmentIncrementId, comment, email, includeInEmail, null);
        }
        
        /// <remarks/>
        public void salesOrderShipmentAddCommentAsync(string sessionId, string shipmentIncrementId, string comment, string email, string includeInEmail, object userState) {
            // First use creates the add-comment completion delegate; later calls reuse it.
            if ((this.salesOrderShipmentAddCommentOperationCompleted == null)) {
                this.salesOrderShipmentAddCommentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsalesOrderShipmentAddCommentOperationCompleted);
            }
            // Queues the five-value comment request and returns immediately.
            this.InvokeAsync("salesOrderShipmentAddComment", new object[] {
                        sessionId,
                        shipmentIncrementId,
                        comment,
                        email,
                        includeInEmail}, this.salesOrderShipmentAddCommentOperationCompleted, userState);
        }
        
        // Passes the add-comment outcome to salesOrderShipmentAddCommentCompleted if anyone
        // listens.
        private void OnsalesOrderShipmentAddCommentOperationCompleted(object arg) {
            if ((this.salesOrderShipmentAddCommentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.salesOrderShipmentAddCommentCompleted(this, new salesOrderShipmentAddCommentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:Action", RequestNamespace="urn:Magento", ResponseNamespace="urn:Magento")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public int salesOrderShipmentAddTrack(string sessionId, string shipmentIncrementId, string carrier, string title, string trackNumber) {
            // Attaches a tracking entry built from carrier, title and trackNumber to a shipment;
            // the reply is decoded as an int rather than a bool.
            object[] results = this.Invoke("salesOrderShipmentAddTrack", new object[] {
                        sessionId,
                        shipmentIncrementId,
                        carrier,
                        title,
                        trackNumber});
            // Unboxes the integer from the result element; it is returned to the caller as is.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void salesOrderShipmentAddTrackAsync(string sessionId, string shipmentIncrementId, string carrier, string title, string trackNumber) {
            // Null userState overload for adding a track.
            this.salesOrderShipmentAddTrackAsync(sessionId, shipmentIncrementId, carrier, title, trackNumber, null);
        }
        
        /// <remarks/>
        public void salesOrderShipmentAddTrackAsync(string sessionId, string shipmentIncrementId, string carrier, string title, string trackNumber, object userState) {
            // Creates the add-track completion delegate on first use.
            if ((this.salesOrderShipmentAddTrackOperationCompleted == null)) {
                this.salesOrderShipmentAddTrackOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsalesOrderShipmentAddTrackOperationCompleted);
            }
            // Sends the five track arguments in the same order as the blocking call.
            this.InvokeAsync("salesOrderShipmentAddTrack", new object[] {
                        sessionId,
                        shipmentIncrementId,
                        carrier,
                        title,
                        trackNumber}, this.salesOrderShipmentAddTrackOperationCompleted, userState);
        }
        
        // Raises salesOrderShipmentAddTrackCompleted with the integer result inside Results.
        private void OnsalesOrderShipmentAddTrackOperationCompleted(object arg) {
            if ((this.salesOrderShipmentAddTrackCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.salesOrderShipmentAddTrackCompleted(this, new salesOrderShipmentAddTrackCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:Action", RequestNamespace="urn:Magento", ResponseNamespace="urn:Magento")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public bool salesOrderShipmentSendInfo(string sessionId, string shipmentIncrementId, string comment) {
            // Sends the shipment identified by shipmentIncrementId together with comment, and
            // decodes a bool from the result element.
            object[] results = this.Invoke("salesOrderShipmentSendInfo", new object[] {
                        sessionId,
                        shipmentIncrementId,
                        comment});
            // Unboxes the bool from the result element.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void salesOrderShipmentSendInfoAsync(string sessionId, string shipmentIncrementId, string comment) {
            // Null userState overload for the send-info request.
            this.salesOrderShipmentSendInfoAsync(sessionId, shipmentIncrementId, comment, null);
        }
        
        /// <remarks/>
        public void salesOrderShipmentSendInfoAsync(string sessionId, string shipmentIncrementId, string comment, object userState) {
            // Lazily builds and caches the send-info completion delegate.
            if ((this.salesOrderShipmentSendInfoOperationCompleted == null)) {
                this.salesOrderShipmentSendInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsalesOrderShipmentSendInfoOperationCompleted);
            }
            // Background send-info request with the same three values.
            this.InvokeAsync("salesOrderShipmentSendInfo", new object[] {
                        sessionId,
                        shipmentIncrementId,
                        comment}, this.salesOrderShipmentSendInfoOperationCompleted, userState);
        }
        
        // Relays the send-info outcome to its Completed event when subscribed.
        private void OnsalesOrderShipmentSendInfoOperationCompleted(object arg) {
            if ((this.salesOrderShipmentSendInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.salesOrderShipmentSendInfoCompleted(this, new salesOrderShipmentSendInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:Action", RequestNamespace="urn:Magento", ResponseNamespace="urn:Magento")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public bool salesOrderShipmentRemoveTrack(string sessionId, string shipmentIncrementId, string trackId) {
            // Removes a track from a shipment; trackId goes out as a string even though
            // salesOrderShipmentAddTrack returns an int, so a caller passing that value here must
            // convert it to text first.
            object[] results = this.Invoke("salesOrderShipmentRemoveTrack", new object[] {
                        sessionId,
                        shipmentIncrementId,
                        trackId});
            // Unboxes the bool from the result element.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void salesOrderShipmentRemoveTrackAsync(string sessionId, string shipmentIncrementId, string trackId) {
            // Null userState overload for track removal.
            this.salesOrderShipmentRemoveTrackAsync(sessionId, shipmentIncrementId, trackId, null);
        }
        
        /// <remarks/>
        public void salesOrderShipmentRemoveTrackAsync(string sessionId, string shipmentIncrementId, string trackId, object userState) {
            // Creates the remove-track completion delegate once.
            if ((this.salesOrderShipmentRemoveTrackOperationCompleted == null)) {
                this.salesOrderShipmentRemoveTrackOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsalesOrderShipmentRemoveTrackOperationCompleted);
            }
            // Queues the three-value removal request.
            this.InvokeAsync("salesOrderShipmentRemoveTrack", new object[] {
                        sessionId,
                        shipmentIncrementId,
                        trackId}, this.salesOrderShipmentRemoveTrackOperationCompleted, userState);
        }
        
        // Delivers the removal outcome to salesOrderShipmentRemoveTrackCompleted.
        private void OnsalesOrderShipmentRemoveTrackOperationCompleted(object arg) {
            if ((this.salesOrderShipmentRemoveTrackCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.salesOrderShipmentRemoveTrackCompleted(this, new salesOrderShipmentRemoveTrackCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:Action", RequestNamespace="urn:Magento", ResponseNamespace="urn:Magento")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public associativeEntity[] salesOrderShipmentGetCarriers(string sessionId, string orderIncrementId) {
            // Asks the service which carriers apply to the given order; the result element decodes
            // as an array of associativeEntity values.
            object[] results = this.Invoke("salesOrderShipmentGetCarriers", new object[] {
                        sessionId,
                        orderIncrementId});
            // The cast fixes the static array type; the elements are whatever the deserializer
            // built from the reply.
            return ((associativeEntity[])(results[0]));
        }
        
        /// <remarks/>
        public void salesOrderShipmentGetCarriersAsync(string sessionId, string orderIncrementId) {
            // Null userState overload for the carrier lookup.
            this.salesOrderShipmentGetCarriersAsync(sessionId, orderIncrementId, null);
        }
        
        /// <remarks/>
        public void salesOrderShipmentGetCarriersAsync(string sessionId, string orderIncrementId, object userState) {
            // Builds the carrier-lookup completion delegate on first use.
            if ((this.salesOrderShipmentGetCarriersOperationCompleted == null)) {
                this.salesOrderShipmentGetCarriersOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsalesOrderShipmentGetCarriersOperationCompleted);
            }
            // Background carrier request keyed by the order increment id.
            this.InvokeAsync("salesOrderShipmentGetCarriers", new object[] {
                        sessionId,
                        orderIncrementId}, this.salesOrderShipmentGetCarriersOperationCompleted, userState);
        }
        
        // Raises salesOrderShipmentGetCarriersCompleted with the array boxed in Results.
        private void OnsalesOrderShipmentGetCarriersOperationCompleted(object arg) {
            if ((this.salesOrderShipmentGetCarriersCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.salesOrderShipmentGetCarriersCompleted(this, new salesOrderShipmentGetCarriersCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:Action", RequestNamespace="urn:Magento", ResponseNamespace="urn:Magento")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public salesOrderInvoiceEntity[] salesOrderInvoiceList(string sessionId, filters filters) {
            // Invoice counterpart of salesOrderShipmentList: same session id and filters
            // arguments, but the result element decodes to invoice entities.
            object[] results = this.Invoke("salesOrderInvoiceList", new object[] {
                        sessionId,
                        filters});
            // Casts the decoded invoice array from the result element.
            return ((salesOrderInvoiceEntity[])(results[0]));
        }
        
        /// <remarks/>
        public void salesOrderInvoiceListAsync(string sessionId, filters filters) {
            // Null userState overload for the invoice list.
            this.salesOrderInvoiceListAsync(sessionId, filters, null);
        }
        
        /// <remarks/>
        public void salesOrderInvoiceListAsync(string sessionId, filters filters, object userState) {
            // Caches the invoice-list completion delegate after first creation.
            if ((this.salesOrderInvoiceListOperationCompleted == null)) {
                this.salesOrderInvoiceListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsalesOrderInvoiceListOperationCompleted);
            }
            // Sends the session id and filters in the same order as the blocking list call.
            this.InvokeAsync("salesOrderInvoiceList", new object[] {
                        sessionId,
                        filters}, this.salesOrderInvoiceListOperationCompleted, userState);
        }
        
        // Passes the invoice list or its error to salesOrderInvoiceListCompleted.
        private void OnsalesOrderInvoiceListOperationCompleted(object arg) {
            if ((this.salesOrderInvoiceListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.salesOrderInvoiceListCompleted(this, new salesOrderInvoiceListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:Action", RequestNamespace="urn:Magento", ResponseNamespace="urn:Magento")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public salesOrderInvoiceEntity salesOrderInvoiceInfo(string sessionId, string invoiceIncrementId) {
            // Fetches one invoice by invoice increment id and decodes it from the result element.
            object[] results = this.Invoke("salesOrderInvoiceInfo", new object[] {
                        sessionId,
                        invoiceIncrementId});
            // Single decoded invoice entity, cast to its declared type.
            return ((salesOrderInvoiceEntity)(results[0]));
        }
        
        /// <remarks/>
        public void salesOrderInvoiceInfoAsync(string sessionId, string invoiceIncrementId) {
            // Null userState overload for the invoice info request.
            this.salesOrderInvoiceInfoAsync(sessionId, invoiceIncrementId, null);
        }
        
        /// <remarks/>
        public void salesOrderInvoiceInfoAsync(string sessionId, string invoiceIncrementId, object userState) {
            // Creates the invoice-info completion delegate once.
            if ((this.salesOrderInvoiceInfoOperationCompleted == null)) {
                this.salesOrderInvoiceInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsalesOrderInvoiceInfoOperationCompleted);
            }
            // Queues the invoice info request.
            this.InvokeAsync("salesOrderInvoiceInfo", new object[] {
                        sessionId,
                        invoiceIncrementId}, this.salesOrderInvoiceInfoOperationCompleted, userState);
        }
        
        // Relays the invoice info outcome to its Completed event.
        private void OnsalesOrderInvoiceInfoOperationCompleted(object arg) {
            if ((this.salesOrderInvoiceInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.salesOrderInvoiceInfoCompleted(this, new salesOrderInvoiceInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:Action", RequestNamespace="urn:Magento", ResponseNamespace="urn:Magento")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public string salesOrderInvoiceCreate(string sessionId, string invoiceIncrementId, orderItemIdQty[] itemsQty, string comment, string email, string includeComment) {
            // The second value is encoded under the element name invoiceIncrementId because rpc
            // parameters take their C# names, and email and includeComment go out as strings; the
            // reply is read from the result element, not from a named id element as in
            // salesOrderShipmentCreate.
            object[] results = this.Invoke("salesOrderInvoiceCreate", new object[] {
                        sessionId,
                        invoiceIncrementId,
                        itemsQty,
                        comment,
                        email,
                        includeComment});
            // The returned string is the result element's text.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void salesOrderInvoiceCreateAsync(string sessionId, string invoiceIncrementId, orderItemIdQty[] itemsQty, string comment, string email, string includeComment) {
            // Delegates to the full overload with a null userState and the same argument order.
            this.salesOrderInvoiceCreateAsync(sessionId, invoiceIncrementId, itemsQty, comment, email, includeComment, null);
        }
        
        /// <remarks/>
        public void salesOrderInvoiceCreateAsync(string sessionId, string invoiceIncrementId, orderItemIdQty[] itemsQty, string comment, string email, string includeComment, object userState) {
            // Lazily creates the invoice-create completion delegate.
            if ((this.salesOrderInvoiceCreateOperationCompleted == null)) {
                this.salesOrderInvoiceCreateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsalesOrderInvoiceCreateOperationCompleted);
            }
            // The six values match the blocking call's array position for position.
            this.InvokeAsync("salesOrderInvoiceCreate", new object[] {
                        sessionId,
                        invoiceIncrementId,
                        itemsQty,
                        comment,
                        email,
                        includeComment}, this.salesOrderInvoiceCreateOperationCompleted, userState);
        }
        
        // Raises salesOrderInvoiceCreateCompleted; the string result sits inside Results.
        private void OnsalesOrderInvoiceCreateOperationCompleted(object arg) {
            if ((this.salesOrderInvoiceCreateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.salesOrderInvoiceCreateCompleted(this, new salesOrderInvoiceCreateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:Action", RequestNamespace="urn:Magento", ResponseNamespace="urn:Magento")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public bool salesOrderInvoiceAddComment(string sessionId, string invoiceIncrementId, string comment, string email, string includeComment) {
            // Adds a comment to an invoice, with email and includeComment sent as string values,
            // and decodes a bool from the result element.
            object[] results = this.Invoke("salesOrderInvoiceAddComment", new object[] {
                        sessionId,
                        invoiceIncrementId,
                        comment,
                        email,
                        includeComment});
            // Unboxes the bool from the result element.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void salesOrderInvoiceAddCommentAsync(string sessionId, string invoiceIncrementId, string comment, string email, string includeComment) {
            // Null userState overload for the invoice comment.
            this.salesOrderInvoiceAddCommentAsync(sessionId, invoiceIncrementId, comment, email, includeComment, null);
        }
        
        /// <remarks/>
        public void salesOrderInvoiceAddCommentAsync(string sessionId, string invoiceIncrementId, string comment, string email, string includeComment, object userState) {
            // First call creates the invoice-comment completion delegate.
            if ((this.salesOrderInvoiceAddCommentOperationCompleted == null)) {
                this.salesOrderInvoiceAddCommentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsalesOrderInvoiceAddCommentOperationCompleted);
            }
            // Queues the five-value invoice comment request.
            this.InvokeAsync("salesOrderInvoiceAddComment", new object[] {
                        sessionId,
                        invoiceIncrementId,
                        comment,
                        email,
                        includeComment}, this.salesOrderInvoiceAddCommentOperationCompleted, userState);
        }
        
        // Forwards the invoice comment outcome to its Completed event.
        private void OnsalesOrderInvoiceAddCommentOperationCompleted(object arg) {
            if ((this.salesOrderInvoiceAddCommentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.salesOrderInvoiceAddCommentCompleted(this, new salesOrderInvoiceAddCommentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:Action", RequestNamespace="urn:Magento", ResponseNamespace="urn:Magento")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public bool salesOrderInvoiceCapture(string sessionId, string invoiceIncrementId) {
            // Requests capture of the invoice named by invoiceIncrementId; only the session id and
            // that id are sent, and the reply's result element is decoded as a bool.
            object[] results = this.Invoke("salesOrderInvoiceCapture", new object[] {
                        sessionId,
                        invoiceIncrementId});
            // Unboxes the bool from the result element.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void salesOrderInvoiceCaptureAsync(string sessionId, string invoiceIncrementId) {
            // Null userState overload for invoice capture.
            this.salesOrderInvoiceCaptureAsync(sessionId, invoiceIncrementId, null);
        }
        
        /// <remarks/>
        public void salesOrderInvoiceCaptureAsync(string sessionId, string invoiceIncrementId, object userState) {
            // Builds the capture completion delegate once and reuses it.
            if ((this.salesOrderInvoiceCaptureOperationCompleted == null)) {
                this.salesOrderInvoiceCaptureOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsalesOrderInvoiceCaptureOperationCompleted);
            }
            // Background capture request; the method returns before the service replies.
            this.InvokeAsync("salesOrderInvoiceCapture", new object[] {
                        sessionId,
                        invoiceIncrementId}, this.salesOrderInvoiceCaptureOperationCompleted, userState);
        }
        
        // Raises salesOrderInvoiceCaptureCompleted when subscribed, otherwise drops the outcome
        // and any error.
        private void OnsalesOrderInvoiceCaptureOperationCompleted(object arg) {
            if ((this.salesOrderInvoiceCaptureCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.salesOrderInvoiceCaptureCompleted(this, new salesOrderInvoiceCaptureCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}
