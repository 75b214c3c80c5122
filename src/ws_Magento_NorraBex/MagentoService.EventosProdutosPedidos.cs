/*
 * Declares the public completion events of the MagentoService SOAP client proxy, one per remote
 * operation, grouped as catalog product attribute, media, link and custom option calls, then sales
 * order, shipment, invoice and credit memo calls, then inventory stock and shopping cart calls.
 * Because the class is partial, these declarations merge with the other parts of MagentoService
 * into one type, so any code in those parts can raise them. Each is a field-like event that stays
 * null until a handler is added, and runs its handlers in the order they were added.
 */
namespace lormero.Negocio.ws_Magento_NorraBex {
    public partial class MagentoService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// The catalog product events start here. Each event is an instance member, so handlers
        /// attached to one proxy object are not seen by another MagentoService instance.
        /// </summary>
        public event catalogProductAttributeRemoveOptionCompletedEventHandler catalogProductAttributeRemoveOptionCompleted;
        
        public event catalogProductTypeListCompletedEventHandler catalogProductTypeListCompleted;
        
        public event catalogProductAttributeTierPriceInfoCompletedEventHandler catalogProductAttributeTierPriceInfoCompleted;
        
        public event catalogProductAttributeTierPriceUpdateCompletedEventHandler catalogProductAttributeTierPriceUpdateCompleted;
        
        /// <summary>
        /// The media events are separate per operation. A handler added to one, such as the list
        /// event, is not run for the info, create, update or remove events.
        /// </summary>
        public event catalogProductAttributeMediaCurrentStoreCompletedEventHandler catalogProductAttributeMediaCurrentStoreCompleted;
        
        public event catalogProductAttributeMediaListCompletedEventHandler catalogProductAttributeMediaListCompleted;
        
        public event catalogProductAttributeMediaInfoCompletedEventHandler catalogProductAttributeMediaInfoCompleted;
        
        public event catalogProductAttributeMediaTypesCompletedEventHandler catalogProductAttributeMediaTypesCompleted;
        
        public event catalogProductAttributeMediaCreateCompletedEventHandler catalogProductAttributeMediaCreateCompleted;
        
        public event catalogProductAttributeMediaUpdateCompletedEventHandler catalogProductAttributeMediaUpdateCompleted;
        
        public event catalogProductAttributeMediaRemoveCompletedEventHandler catalogProductAttributeMediaRemoveCompleted;
        
        /// <summary>
        /// Outside MagentoService, callers can only add or remove handlers with += and -=. Only
        /// code inside the class, in any of its partial parts, can invoke or clear these events.
        /// </summary>
        public event catalogProductLinkListCompletedEventHandler catalogProductLinkListCompleted;
        
        public event catalogProductLinkAssignCompletedEventHandler catalogProductLinkAssignCompleted;
        
        public event catalogProductLinkUpdateCompletedEventHandler catalogProductLinkUpdateCompleted;
        
        public event catalogProductLinkRemoveCompletedEventHandler catalogProductLinkRemoveCompleted;
        
        public event catalogProductLinkTypesCompletedEventHandler catalogProductLinkTypesCompleted;
        
        public event catalogProductLinkAttributesCompletedEventHandler catalogProductLinkAttributesCompleted;
        
        /// <summary>
        /// Adding the same handler twice makes it run twice per raise. A single -= removes only the
        /// most recently added occurrence.
        /// </summary>
        public event catalogProductCustomOptionAddCompletedEventHandler catalogProductCustomOptionAddCompleted;
        
        public event catalogProductCustomOptionUpdateCompletedEventHandler catalogProductCustomOptionUpdateCompleted;
        
        public event catalogProductCustomOptionTypesCompletedEventHandler catalogProductCustomOptionTypesCompleted;
        
        public event catalogProductCustomOptionInfoCompletedEventHandler catalogProductCustomOptionInfoCompleted;
        
        public event catalogProductCustomOptionListCompletedEventHandler catalogProductCustomOptionListCompleted;
        
        public event catalogProductCustomOptionRemoveCompletedEventHandler catalogProductCustomOptionRemoveCompleted;
        
        /// <summary>
        /// The option value events are separate from the option events above them, so each level
        /// needs its own subscription.
        /// </summary>
        public event catalogProductCustomOptionValueInfoCompletedEventHandler catalogProductCustomOptionValueInfoCompleted;
        
        public event catalogProductCustomOptionValueListCompletedEventHandler catalogProductCustomOptionValueListCompleted;
        
        public event catalogProductCustomOptionValueAddCompletedEventHandler catalogProductCustomOptionValueAddCompleted;
        
        public event catalogProductCustomOptionValueUpdateCompletedEventHandler catalogProductCustomOptionValueUpdateCompleted;
        
        public event catalogProductCustomOptionValueRemoveCompletedEventHandler catalogProductCustomOptionValueRemoveCompleted;

        /// <summary>
        /// The sales order events start here. The event keeps a reference to each handler's target
        /// object for as long as the handler stays subscribed, so remove handlers with -= when the
        /// subscriber should be released.
        /// </summary>
        public event salesOrderListCompletedEventHandler salesOrderListCompleted;
        
        public event salesOrderInfoCompletedEventHandler salesOrderInfoCompleted;
        
        public event salesOrderAddCommentCompletedEventHandler salesOrderAddCommentCompleted;
        
        public event salesOrderHoldCompletedEventHandler salesOrderHoldCompleted;
        
        public event salesOrderUnholdCompletedEventHandler salesOrderUnholdCompleted;
        
        public event salesOrderCancelCompletedEventHandler salesOrderCancelCompleted;
        
        /// <summary>
        /// The shipment events follow the same pattern as the order events: one event for each
        /// shipment operation, each with its own delegate type.
        /// </summary>
        public event salesOrderShipmentListCompletedEventHandler salesOrderShipmentListCompleted;
        
        public event salesOrderShipmentInfoCompletedEventHandler salesOrderShipmentInfoCompleted;
        
        public event salesOrderShipmentCreateCompletedEventHandler salesOrderShipmentCreateCompleted;
        
        public event salesOrderShipmentAddCommentCompletedEventHandler salesOrderShipmentAddCommentCompleted;
        
        public event salesOrderShipmentAddTrackCompletedEventHandler salesOrderShipmentAddTrackCompleted;
        
        public event salesOrderShipmentSendInfoCompletedEventHandler salesOrderShipmentSendInfoCompleted;
        
        public event salesOrderShipmentRemoveTrackCompletedEventHandler salesOrderShipmentRemoveTrackCompleted;
        
        public event salesOrderShipmentGetCarriersCompletedEventHandler salesOrderShipmentGetCarriersCompleted;
        
        /// <summary>
        /// The invoice events each use a delegate type named after the operation. A handler must
        /// match that exact delegate signature, so handlers cannot be shared between events of
        /// different types.
        /// </summary>
        public event salesOrderInvoiceListCompletedEventHandler salesOrderInvoiceListCompleted;
        
        public event salesOrderInvoiceInfoCompletedEventHandler salesOrderInvoiceInfoCompleted;
        
        public event salesOrderInvoiceCreateCompletedEventHandler salesOrderInvoiceCreateCompleted;
        
        public event salesOrderInvoiceAddCommentCompletedEventHandler salesOrderInvoiceAddCommentCompleted;
        
        public event salesOrderInvoiceCaptureCompletedEventHandler salesOrderInvoiceCaptureCompleted;
        
        public event salesOrderInvoiceVoidCompletedEventHandler salesOrderInvoiceVoidCompleted;
        
        public event salesOrderInvoiceCancelCompletedEventHandler salesOrderInvoiceCancelCompleted;
        
        /// <summary>
        /// Removing a handler that was never added to one of these credit memo events is a no-op.
        /// It does not throw.
        /// </summary>
        public event salesOrderCreditmemoListCompletedEventHandler salesOrderCreditmemoListCompleted;
        
        public event salesOrderCreditmemoInfoCompletedEventHandler salesOrderCreditmemoInfoCompleted;
        
        public event salesOrderCreditmemoCreateCompletedEventHandler salesOrderCreditmemoCreateCompleted;
        
        public event salesOrderCreditmemoAddCommentCompletedEventHandler salesOrderCreditmemoAddCommentCompleted;
        
        public event salesOrderCreditmemoCancelCompletedEventHandler salesOrderCreditmemoCancelCompleted;
        
        /// <summary>
        /// The inventory stock events: list, update and multi-update each have their own event.
        /// </summary>
        public event catalogInventoryStockItemListCompletedEventHandler catalogInventoryStockItemListCompleted;
        
        public event catalogInventoryStockItemUpdateCompletedEventHandler catalogInventoryStockItemUpdateCompleted;
        
        /// <summary>
        /// The multi-update event is separate from the single update event above it, so code
        /// listening for stock changes must subscribe to both.
        /// </summary>
        public event catalogInventoryStockItemMultiUpdateCompletedEventHandler catalogInventoryStockItemMultiUpdateCompleted;
        
        /// <summary>
        /// The shopping cart events close the list. Like every event here, they are null until a
        /// handler is added, so any code that raises them must check for null first.
        /// </summary>
        public event shoppingCartCreateCompletedEventHandler shoppingCartCreateCompleted;
        
        public event shoppingCartInfoCompletedEventHandler shoppingCartInfoCompleted;

    }
}
