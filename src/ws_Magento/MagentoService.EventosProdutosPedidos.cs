namespace lormero.Negocio.ws_Magento {
    using System.Xml.Serialization;
    using System.Web.Services.Protocols;
    
    
    public partial class MagentoService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public event catalogProductAttributeRemoveOptionCompletedEventHandler catalogProductAttributeRemoveOptionCompleted;

        /// <remarks/>
        public event catalogProductTypeListCompletedEventHandler catalogProductTypeListCompleted;

        /// <remarks/>
        public event catalogProductAttributeTierPriceInfoCompletedEventHandler catalogProductAttributeTierPriceInfoCompleted;

        /// <remarks/>
        public event catalogProductAttributeTierPriceUpdateCompletedEventHandler catalogProductAttributeTierPriceUpdateCompleted;

        /// <remarks/>
        public event catalogProductAttributeMediaCurrentStoreCompletedEventHandler catalogProductAttributeMediaCurrentStoreCompleted;

        /// <remarks/>
        public event catalogProductAttributeMediaListCompletedEventHandler catalogProductAttributeMediaListCompleted;

        /// <remarks/>
        public event catalogProductAttributeMediaInfoCompletedEventHandler catalogProductAttributeMediaInfoCompleted;

        /// <remarks/>
        public event catalogProductAttributeMediaTypesCompletedEventHandler catalogProductAttributeMediaTypesCompleted;

        /// <remarks/>
        public event catalogProductAttributeMediaCreateCompletedEventHandler catalogProductAttributeMediaCreateCompleted;

        /// <remarks/>
        public event catalogProductAttributeMediaUpdateCompletedEventHandler catalogProductAttributeMediaUpdateCompleted;

        /// <remarks/>
        public event catalogProductAttributeMediaRemoveCompletedEventHandler catalogProductAttributeMediaRemoveCompleted;

        /// <remarks/>
        public event catalogProductLinkListCompletedEventHandler catalogProductLinkListCompleted;

        /// <remarks/>
        public event catalogProductLinkAssignCompletedEventHandler catalogProductLinkAssignCompleted;

        /// <remarks/>
        public event catalogProductLinkUpdateCompletedEventHandler catalogProductLinkUpdateCompleted;

        /// <remarks/>
        public event catalogProductLinkRemoveCompletedEventHandler catalogProductLinkRemoveCompleted;

        /// <remarks/>
        public event catalogProductLinkTypesCompletedEventHandler catalogProductLinkTypesCompleted;

        /// <remarks/>
        public event catalogProductLinkAttributesCompletedEventHandler catalogProductLinkAttributesCompleted;

        /// <remarks/>
        public event catalogProductCustomOptionAddCompletedEventHandler catalogProductCustomOptionAddCompleted;

        /// <remarks/>
        public event catalogProductCustomOptionUpdateCompletedEventHandler catalogProductCustomOptionUpdateCompleted;

        /// <remarks/>
        public event catalogProductCustomOptionTypesCompletedEventHandler catalogProductCustomOptionTypesCompleted;

        /// <remarks/>
        public event catalogProductCustomOptionInfoCompletedEventHandler catalogProductCustomOptionInfoCompleted;

        /// <remarks/>
        public event catalogProductCustomOptionListCompletedEventHandler catalogProductCustomOptionListCompleted;

        /// <remarks/>
        public event catalogProductCustomOptionRemoveCompletedEventHandler catalogProductCustomOptionRemoveCompleted;

        /// <remarks/>
        public event catalogProductCustomOptionValueInfoCompletedEventHandler catalogProductCustomOptionValueInfoCompleted;

        /// <remarks/>
        public event catalogProductCustomOptionValueListCompletedEventHandler catalogProductCustomOptionValueListCompleted;

        /// <remarks/>
        public event catalogProductCustomOptionValueAddCompletedEventHandler catalogProductCustomOptionValueAddCompleted;

        /// <remarks/>
        public event catalogProductCustomOptionValueUpdateCompletedEventHandler catalogProductCustomOptionValueUpdateCompleted;

        /// <remarks/>
        public event catalogProductCustomOptionValueRemoveCompletedEventHandler catalogProductCustomOptionValueRemoveCompleted;

        /// <remarks/>
        public event salesOrderListCompletedEventHandler salesOrderListCompleted;

        /// <remarks/>
        public event salesOrderInfoCompletedEventHandler salesOrderInfoCompleted;

        /// <remarks/>
        public event salesOrderAddCommentCompletedEventHandler salesOrderAddCommentCompleted;

        /// <remarks/>
        public event salesOrderHoldCompletedEventHandler salesOrderHoldCompleted;

        /// <remarks/>
        public event salesOrderUnholdCompletedEventHandler salesOrderUnholdCompleted;

        /// <remarks/>
        public event salesOrderCancelCompletedEventHandler salesOrderCancelCompleted;

        /// <remarks/>
        public event salesOrderShipmentListCompletedEventHandler salesOrderShipmentListCompleted;

        /// <remarks/>
        public event salesOrderShipmentInfoCompletedEventHandler salesOrderShipmentInfoCompleted;

        /// <remarks/>
        public event salesOrderShipmentCreateCompletedEventHandler salesOrderShipmentCreateCompleted;

        /// <remarks/>
        public event salesOrderShipmentAddCommentCompletedEventHandler salesOrderShipmentAddCommentCompleted;

        /// <remarks/>
        public event salesOrderShipmentAddTrackCompletedEventHandler salesOrderShipmentAddTrackCompleted;

        /// <remarks/>
        public event salesOrderShipmentSendInfoCompletedEventHandler salesOrderShipmentSendInfoCompleted;

        /// <remarks/>
        public event salesOrderShipmentRemoveTrackCompletedEventHandler salesOrderShipmentRemoveTrackCompleted;

        /// <remarks/>
        public event salesOrderShipmentGetCarriersCompletedEventHandler salesOrderShipmentGetCarriersCompleted;

        /// <remarks/>
        public event salesOrderInvoiceListCompletedEventHandler salesOrderInvoiceListCompleted;

        /// <remarks/>
        public event salesOrderInvoiceInfoCompletedEventHandler salesOrderInvoiceInfoCompleted;

        /// <remarks/>
        public event salesOrderInvoiceCreateCompletedEventHandler salesOrderInvoiceCreateCompleted;

        /// <remarks/>
        public event salesOrderInvoiceAddCommentCompletedEventHandler salesOrderInvoiceAddCommentCompleted;

        /// <remarks/>
        public event salesOrderInvoiceCaptureCompletedEventHandler salesOrderInvoiceCaptureCompleted;

        /// <remarks/>
        public event salesOrderInvoiceVoidCompletedEventHandler salesOrderInvoiceVoidCompleted;

        /// <remarks/>
        public event salesOrderInvoiceCancelCompletedEventHandler salesOrderInvoiceCancelCompleted;

        /// <remarks/>
        public event salesOrderCreditmemoListCompletedEventHandler salesOrderCreditmemoListCompleted;

        /// <remarks/>
        public event salesOrderCreditmemoInfoCompletedEventHandler salesOrderCreditmemoInfoCompleted;

        /// <remarks/>
        public event salesOrderCreditmemoCreateCompletedEventHandler salesOrderCreditmemoCreateCompleted;

        /// <remarks/>
        public event salesOrderCreditmemoAddCommentCompletedEventHandler salesOrderCreditmemoAddCommentCompleted;

        /// <remarks/>
        public event salesOrderCreditmemoCancelCompletedEventHandler salesOrderCreditmemoCancelCompleted;

        /// <remarks/>
        public event catalogInventoryStockItemListCompletedEventHandler catalogInventoryStockItemListCompleted;

        /// <remarks/>
        public event catalogInventoryStockItemUpdateCompletedEventHandler catalogInventoryStockItemUpdateCompleted;

        /// <remarks/>
        public event shoppingCartCreateCompletedEventHandler shoppingCartCreateCompleted;

        /// <remarks/>
        public event shoppingCartInfoCompletedEventHandler shoppingCartInfoCompleted;
    }
}
