namespace lormero.Negocio.ws_Magento {
    [System.Xml.Serialization.SoapInclude(typeof(customerGroupEntity))]
    [System.Xml.Serialization.SoapInclude(typeof(shoppingCartLicenseEntity))]
    [System.Xml.Serialization.SoapInclude(typeof(shoppingCartItemEntity))]
    [System.Xml.Serialization.SoapInclude(typeof(catalogInventoryStockItemEntity))]
    [System.Xml.Serialization.SoapInclude(typeof(salesOrderCreditmemoCommentEntity))]
    [System.Xml.Serialization.SoapInclude(typeof(salesOrderCreditmemoItemEntity))]
    [System.Xml.Serialization.SoapInclude(typeof(salesOrderInvoiceCommentEntity))]
    [System.Xml.Serialization.SoapInclude(typeof(salesOrderInvoiceItemEntity))]
    [System.Xml.Serialization.SoapInclude(typeof(orderItemIdQty))]
    [System.Xml.Serialization.SoapInclude(typeof(salesOrderShipmentCommentEntity))]
    [System.Xml.Serialization.SoapInclude(typeof(salesOrderShipmentTrackEntity))]
    [System.Xml.Serialization.SoapInclude(typeof(salesOrderShipmentItemEntity))]
    [System.Xml.Serialization.SoapInclude(typeof(salesOrderStatusHistoryEntity))]
    [System.Xml.Serialization.SoapInclude(typeof(salesOrderItemEntity))]
    [System.Xml.Serialization.SoapInclude(typeof(salesOrderListEntity))]
    [System.Xml.Serialization.SoapInclude(typeof(catalogProductCustomOptionValueAddEntity))]
    [System.Xml.Serialization.SoapInclude(typeof(catalogProductCustomOptionValueListEntity))]
    [System.Xml.Serialization.SoapInclude(typeof(catalogProductCustomOptionListEntity))]
    [System.Xml.Serialization.SoapInclude(typeof(catalogProductCustomOptionTypesEntity))]
    [System.Xml.Serialization.SoapInclude(typeof(catalogProductCustomOptionAdditionalFieldsEntity))]
    [System.Xml.Serialization.SoapInclude(typeof(catalogProductLinkAttributeEntity))]
    [System.Xml.Serialization.SoapInclude(typeof(catalogProductAttributeMediaTypeEntity))]
    [System.Xml.Serialization.SoapInclude(typeof(catalogProductTypeEntity))]
    [System.Xml.Serialization.SoapInclude(typeof(catalogProductAttributeOptionLabelEntity))]
    [System.Xml.Serialization.SoapInclude(typeof(catalogProductAttributeFrontendLabelEntity))]
    [System.Xml.Serialization.SoapInclude(typeof(catalogProductAttributeSetEntity))]
    [System.Xml.Serialization.SoapInclude(typeof(catalogProductConfigurableAttributeValueEntity))]
    [System.Xml.Serialization.SoapInclude(typeof(shoppingCartCustomerAddressEntity))]
    [System.Xml.Serialization.SoapInclude(typeof(catalogProductConfigurableProductAttributeEntity))]
    [System.Xml.Serialization.SoapInclude(typeof(catalogProductConfigurableProductEntity))]
    [System.Xml.Serialization.SoapInclude(typeof(priceChangeAttributeIdItem))]
    [System.Xml.Serialization.SoapInclude(typeof(associativeMultiEntity))]
    [System.Xml.Serialization.SoapInclude(typeof(catalogProductTierPriceEntity))]
    [System.Xml.Serialization.SoapInclude(typeof(catalogProductEntity))]
    [System.Xml.Serialization.SoapInclude(typeof(catalogAttributeOptionEntity))]
    [System.Xml.Serialization.SoapInclude(typeof(catalogAttributeEntity))]
    [System.Xml.Serialization.SoapInclude(typeof(catalogAssignedProduct))]
    [System.Xml.Serialization.SoapInclude(typeof(catalogCategoryEntityNoChildren))]
    [System.Xml.Serialization.SoapInclude(typeof(catalogCategoryEntity))]
    [System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "2.0.50727.9031")]
    [System.Xml.Serialization.SoapInclude(typeof(complexFilter))]
    [System.Xml.Serialization.SoapInclude(typeof(directoryRegionEntity))]
    [System.Xml.Serialization.SoapInclude(typeof(directoryCountryEntity))]
    [System.Xml.Serialization.SoapInclude(typeof(existsFaltureEntity))]
    [System.Xml.Serialization.SoapInclude(typeof(apiMethodEntity))]
    [System.Xml.Serialization.SoapInclude(typeof(apiEntity))]
    [System.Xml.Serialization.SoapInclude(typeof(catalogProductConfigurableAttributesEntity))]
    [System.Xml.Serialization.SoapInclude(typeof(shoppingCartTotalsEntity))]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Web.Services.WebServiceBinding(Name = "Dalmenix_Integracao_Model_Api_Server_V2_HandlerBinding", Namespace = "urn:Magento")]
    [System.Xml.Serialization.SoapInclude(typeof(catalogProductUptateCustomerGroupPriceEntity))]
    [System.Xml.Serialization.SoapInclude(typeof(catalogProductDownloadableLinkSampleEntity))]
    [System.Xml.Serialization.SoapInclude(typeof(catalogProductDownloadableLinkFileInfoEntity))]
    [System.Xml.Serialization.SoapInclude(typeof(catalogProductDownloadableLinkEntity))]
    [System.Xml.Serialization.SoapInclude(typeof(giftMessageAssociativeProductsEntity))]
    [System.Xml.Serialization.SoapInclude(typeof(catalogProductTagListEntity))]
    [System.Xml.Serialization.SoapInclude(typeof(shoppingCartShippingMethodEntity))]
    public partial class MagentoService: System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback endSessionOperationCompleted;
        
        private System.Threading.SendOrPostCallback loginOperationCompleted;
        
        private System.Threading.SendOrPostCallback startSessionOperationCompleted;
        
        private System.Threading.SendOrPostCallback resourcesOperationCompleted;
        
        private System.Threading.SendOrPostCallback globalFaultsOperationCompleted;
        
        private System.Threading.SendOrPostCallback resourceFaultsOperationCompleted;
        
        private System.Threading.SendOrPostCallback storeListOperationCompleted;
        
        private System.Threading.SendOrPostCallback storeInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback magentoInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback directoryCountryListOperationCompleted;
        
        private System.Threading.SendOrPostCallback directoryRegionListOperationCompleted;
        
        private System.Threading.SendOrPostCallback customerCustomerListOperationCompleted;
        
        private System.Threading.SendOrPostCallback customerCustomerCreateOperationCompleted;
        
        private System.Threading.SendOrPostCallback customerCustomerInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback customerCustomerUpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback customerCustomerDeleteOperationCompleted;
        
        private System.Threading.SendOrPostCallback customerGroupListOperationCompleted;
        
        private System.Threading.SendOrPostCallback customerAddressListOperationCompleted;
        
        private System.Threading.SendOrPostCallback customerAddressCreateOperationCompleted;
        
        private System.Threading.SendOrPostCallback customerAddressInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback customerAddressUpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback customerAddressDeleteOperationCompleted;
        
        private System.Threading.SendOrPostCallback catalogCategoryCurrentStoreOperationCompleted;
        
        private System.Threading.SendOrPostCallback catalogCategoryTreeOperationCompleted;
        
        private System.Threading.SendOrPostCallback catalogCategoryLevelOperationCompleted;
        
        private System.Threading.SendOrPostCallback catalogCategoryInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback catalogCategoryCreateOperationCompleted;
        
        private System.Threading.SendOrPostCallback catalogCategoryUpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback catalogCategoryMoveOperationCompleted;
        
        private System.Threading.SendOrPostCallback catalogCategoryDeleteOperationCompleted;
        
        private System.Threading.SendOrPostCallback catalogCategoryAssignedProductsOperationCompleted;
        
        private System.Threading.SendOrPostCallback catalogCategoryAssignProductOperationCompleted;
        
        private System.Threading.SendOrPostCallback catalogCategoryUpdateProductOperationCompleted;
        
        private System.Threading.SendOrPostCallback catalogCategoryRemoveProductOperationCompleted;
        
        private System.Threading.SendOrPostCallback catalogCategoryAttributeCurrentStoreOperationCompleted;
        
        private System.Threading.SendOrPostCallback catalogCategoryAttributeListOperationCompleted;
        
        private System.Threading.SendOrPostCallback catalogCategoryAttributeOptionsOperationCompleted;
        
        private System.Threading.SendOrPostCallback catalogProductCurrentStoreOperationCompleted;
        
        private System.Threading.SendOrPostCallback catalogProductListOperationCompleted;
        
        private System.Threading.SendOrPostCallback catalogProductInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback catalogProductCreateOperationCompleted;
        
        private System.Threading.SendOrPostCallback catalogProductUpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback catalogProductSetSpecialPriceOperationCompleted;
        
        private System.Threading.SendOrPostCallback catalogProductGetSpecialPriceOperationCompleted;
        
        private System.Threading.SendOrPostCallback catalogProductDeleteOperationCompleted;
        
        private System.Threading.SendOrPostCallback catalogProductAttributeCurrentStoreOperationCompleted;
        
        private System.Threading.SendOrPostCallback catalogProductListOfAdditionalAttributesOperationCompleted;
        
        private System.Threading.SendOrPostCallback catalogProductAttributeListOperationCompleted;
        
        private System.Threading.SendOrPostCallback catalogProductAttributeOptionsOperationCompleted;
        
        private System.Threading.SendOrPostCallback catalogProductAttributeSetCreateOperationCompleted;
        
        private System.Threading.SendOrPostCallback catalogProductAttributeSetRemoveOperationCompleted;
        
        private System.Threading.SendOrPostCallback catalogProductAttributeSetListOperationCompleted;
        
        private System.Threading.SendOrPostCallback catalogProductAttributeSetAttributeAddOperationCompleted;
        
        private System.Threading.SendOrPostCallback catalogProductAttributeSetAttributeRemoveOperationCompleted;
        
        private System.Threading.SendOrPostCallback catalogProductAttributeSetGroupAddOperationCompleted;
        
        private System.Threading.SendOrPostCallback catalogProductAttributeSetGroupRenameOperationCompleted;
        
        private System.Threading.SendOrPostCallback catalogProductAttributeSetGroupRemoveOperationCompleted;
        
        private System.Threading.SendOrPostCallback catalogProductAttributeTypesOperationCompleted;
        
        private System.Threading.SendOrPostCallback catalogProductAttributeCreateOperationCompleted;
        
        private System.Threading.SendOrPostCallback catalogProductAttributeRemoveOperationCompleted;
        
        private System.Threading.SendOrPostCallback catalogProductAttributeInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback catalogProductAttributeUpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback catalogProductAttributeAddOptionOperationCompleted;
        
        private System.Threading.SendOrPostCallback catalogProductAttributeRemoveOptionOperationCompleted;
        
        private System.Threading.SendOrPostCallback catalogProductTypeListOperationCompleted;
        
        private System.Threading.SendOrPostCallback catalogProductAttributeTierPriceInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback catalogProductAttributeTierPriceUpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback catalogProductAttributeMediaCurrentStoreOperationCompleted;
        
        private System.Threading.SendOrPostCallback catalogProductAttributeMediaListOperationCompleted;
        
        private System.Threading.SendOrPostCallback catalogProductAttributeMediaInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback catalogProductAttributeMediaTypesOperationCompleted;
        
        private System.Threading.SendOrPostCallback catalogProductAttributeMediaCreateOperationCompleted;
        
        private System.Threading.SendOrPostCallback catalogProductAttributeMediaUpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback catalogProductAttributeMediaRemoveOperationCompleted;
        
        private System.Threading.SendOrPostCallback catalogProductLinkListOperationCompleted;
        
        private System.Threading.SendOrPostCallback catalogProductLinkAssignOperationCompleted;
        
        private System.Threading.SendOrPostCallback catalogProductLinkUpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback catalogProductLinkRemoveOperationCompleted;
        
        private System.Threading.SendOrPostCallback catalogProductLinkTypesOperationCompleted;
        
        private System.Threading.SendOrPostCallback catalogProductLinkAttributesOperationCompleted;
        
        private System.Threading.SendOrPostCallback catalogProductCustomOptionAddOperationCompleted;
        
        private System.Threading.SendOrPostCallback catalogProductCustomOptionUpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback catalogProductCustomOptionTypesOperationCompleted;
        
        private System.Threading.SendOrPostCallback catalogProductCustomOptionInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback catalogProductCustomOptionListOperationCompleted;
        
        private System.Threading.SendOrPostCallback catalogProductCustomOptionRemoveOperationCompleted;
        
        private System.Threading.SendOrPostCallback catalogProductCustomOptionValueInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback catalogProductCustomOptionValueListOperationCompleted;
        
        private System.Threading.SendOrPostCallback catalogProductCustomOptionValueAddOperationCompleted;
        
        private System.Threading.SendOrPostCallback catalogProductCustomOptionValueUpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback catalogProductCustomOptionValueRemoveOperationCompleted;
        
        private System.Threading.SendOrPostCallback salesOrderListOperationCompleted;
        
        private System.Threading.SendOrPostCallback salesOrderInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback salesOrderAddCommentOperationCompleted;
        
        private System.Threading.SendOrPostCallback salesOrderHoldOperationCompleted;
        
        private System.Threading.SendOrPostCallback salesOrderUnholdOperationCompleted;
        
        private System.Threading.SendOrPostCallback salesOrderCancelOperationCompleted;
        
        private System.Threading.SendOrPostCallback salesOrderShipmentListOperationCompleted;
        
        private System.Threading.SendOrPostCallback salesOrderShipmentInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback salesOrderShipmentCreateOperationCompleted;
        
        private System.Threading.SendOrPostCallback salesOrderShipmentAddCommentOperationCompleted;
        
        private System.Threading.SendOrPostCallback salesOrderShipmentAddTrackOperationCompleted;
        
        private System.Threading.SendOrPostCallback salesOrderShipmentSendInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback salesOrderShipmentRemoveTrackOperationCompleted;
        
        private System.Threading.SendOrPostCallback salesOrderShipmentGetCarriersOperationCompleted;
        
        private System.Threading.SendOrPostCallback salesOrderInvoiceListOperationCompleted;
        
        private System.Threading.SendOrPostCallback salesOrderInvoiceInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback salesOrderInvoiceCreateOperationCompleted;
        
        private System.Threading.SendOrPostCallback salesOrderInvoiceAddCommentOperationCompleted;
        
        private System.Threading.SendOrPostCallback salesOrderInvoiceCaptureOperationCompleted;
        
        private System.Threading.SendOrPostCallback salesOrderInvoiceVoidOperationCompleted;
        
        private System.Threading.SendOrPostCallback salesOrderInvoiceCancelOperationCompleted;
        
        private System.Threading.SendOrPostCallback salesOrderCreditmemoListOperationCompleted;
        
        private System.Threading.SendOrPostCallback salesOrderCreditmemoInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback salesOrderCreditmemoCreateOperationCompleted;
        
        private System.Threading.SendOrPostCallback salesOrderCreditmemoAddCommentOperationCompleted;
        
        private System.Threading.SendOrPostCallback salesOrderCreditmemoCancelOperationCompleted;
        
        private System.Threading.SendOrPostCallback catalogInventoryStockItemListOperationCompleted;
        
        private System.Threading.SendOrPostCallback catalogInventoryStockItemUpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback shoppingCartCreateOperationCompleted;
        
        private System.Threading.SendOrPostCallback shoppingCartInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback shoppingCartOrderOperationCompleted;
        
        private System.Threading.SendOrPostCallback shoppingCartTotalsOperationCompleted;
        
        private System.Threading.SendOrPostCallback shoppingCartLicenseOperationCompleted;
        
        private System.Threading.SendOrPostCallback shoppingCartProductAddOperationCompleted;
        
        private System.Threading.SendOrPostCallback shoppingCartProductUpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback shoppingCartProductRemoveOperationCompleted;
        
        private System.Threading.SendOrPostCallback shoppingCartProductListOperationCompleted;
        
        private System.Threading.SendOrPostCallback shoppingCartProductMoveToCustomerQuoteOperationCompleted;
        
        private System.Threading.SendOrPostCallback shoppingCartCustomerSetOperationCompleted;
        
        private System.Threading.SendOrPostCallback shoppingCartCustomerAddressesOperationCompleted;
        
        private System.Threading.SendOrPostCallback shoppingCartShippingMethodOperationCompleted;
        
        private System.Threading.SendOrPostCallback shoppingCartShippingListOperationCompleted;
        
        private System.Threading.SendOrPostCallback shoppingCartPaymentMethodOperationCompleted;
        
        private System.Threading.SendOrPostCallback shoppingCartPaymentListOperationCompleted;
        
        private System.Threading.SendOrPostCallback shoppingCartCouponAddOperationCompleted;
        
        private System.Threading.SendOrPostCallback shoppingCartCouponRemoveOperationCompleted;
        
        private System.Threading.SendOrPostCallback catalogProductTagListOperationCompleted;
        
        private System.Threading.SendOrPostCallback catalogProductTagInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback catalogProductTagAddOperationCompleted;
        
        private System.Threading.SendOrPostCallback catalogProductTagUpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback catalogProductTagRemoveOperationCompleted;
        
        private System.Threading.SendOrPostCallback giftMessageSetForQuoteOperationCompleted;
        
        private System.Threading.SendOrPostCallback giftMessageSetForQuoteItemOperationCompleted;
        
        private System.Threading.SendOrPostCallback giftMessageSetForQuoteProductOperationCompleted;
        
        private System.Threading.SendOrPostCallback catalogProductDownloadableLinkAddOperationCompleted;
        
        private System.Threading.SendOrPostCallback catalogProductDownloadableLinkListOperationCompleted;
        
        private System.Threading.SendOrPostCallback catalogProductDownloadableLinkRemoveOperationCompleted;
        
        private System.Threading.SendOrPostCallback catalogProductUpdateCustomerGroupPriceOperationCompleted;
        
        private System.Threading.SendOrPostCallback salesOrderGetPaymentAdditionalDataOperationCompleted;
        
        private System.Threading.SendOrPostCallback catalogProductAttributeAddOptionAndResultIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback catalogInventoryStockItemUpdateByAttributeOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        public MagentoService() {
            this.Url = global::lormero.Negocio.Properties.Settings.Default.lormero_negocio_ws_Magento_MagentoService;
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public new string Url {
            get {
                return base.Url;
            }
            set {
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false))) {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }
        
        public new bool UseDefaultCredentials { 
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public event endSessionCompletedEventHandler endSessionCompleted;
        
        public event loginCompletedEventHandler loginCompleted;
        
        public event startSessionCompletedEventHandler startSessionCompleted;
    }
}
