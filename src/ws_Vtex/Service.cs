namespace lormero.Negocio.ws_Vtex {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9031")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="BasicHttpBinding_IService", Namespace="http://tempuri.org/")]
    public partial class Service : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback StockKeepingUnitImageRemoveOperationCompleted;
        
        private System.Threading.SendOrPostCallback StockKeepingUnitImageRemoveByNameOperationCompleted;
        
        private System.Threading.SendOrPostCallback StockKeepingUnitEspecificationListBySkuIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback ProductEspecificationListByProductIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback StockKeepingUnitComplementInsertUpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback ProductEspecificationInsertOperationCompleted;
        
        private System.Threading.SendOrPostCallback ProductEspecificationInsertByListOperationCompleted;
        
        private System.Threading.SendOrPostCallback ProductEspecificationInsertByFieldIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback ProductEspecificationInsertByListFieldIdsOperationCompleted;
        
        private System.Threading.SendOrPostCallback ProductEspecificationTextInsertByFieldIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback StockKeepingUnitEspecificationInsertByListOperationCompleted;
        
        private System.Threading.SendOrPostCallback StockKeepingUnitEspecificationInsertOperationCompleted;
        
        private System.Threading.SendOrPostCallback ProductSupplierGetCNPJOperationCompleted;
        
        private System.Threading.SendOrPostCallback ProductSetSimilarCategoryOperationCompleted;
        
        private System.Threading.SendOrPostCallback StockKeepingUnitEspecificationInsertByListFieldIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback StoreListOperationCompleted;
        
        private System.Threading.SendOrPostCallback StoreGetOperationCompleted;
        
        private System.Threading.SendOrPostCallback StockKeepingUnitEspecificationInsertByFieldIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback GiftCardInsertUpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback GiftCardTransactionItemSetStatusOperationCompleted;
        
        private System.Threading.SendOrPostCallback GiftCardTransactionItemInsertOperationCompleted;
        
        private System.Threading.SendOrPostCallback GiftListGetOperationCompleted;
        
        private System.Threading.SendOrPostCallback GiftListGetByClientEmailOperationCompleted;
        
        private System.Threading.SendOrPostCallback GiftListGetByClientCpfOperationCompleted;
        
        private System.Threading.SendOrPostCallback GiftListGetTypeOperationCompleted;
        
        private System.Threading.SendOrPostCallback GiftListGetByCreatedDateOperationCompleted;
        
        private System.Threading.SendOrPostCallback GiftListGetAllFromCreatedDateAndIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback GiftListGetAllBetweenEventDateIntervalAndIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback GiftListGetByModifiedDateOperationCompleted;
        
        private System.Threading.SendOrPostCallback GiftListGetAllFromModifiedDateAndIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback GiftListGetByGiftedOperationCompleted;
        
        private System.Threading.SendOrPostCallback GiftListInsertUpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback GiftListV2FiltersOperationCompleted;
        
        private System.Threading.SendOrPostCallback GiftListSearchOperationCompleted;
        
        private System.Threading.SendOrPostCallback GiftListSearchWithSurnameOperationCompleted;
        
        private System.Threading.SendOrPostCallback GiftListMemberInsertUpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback GiftListMemberDeleteOperationCompleted;
        
        private System.Threading.SendOrPostCallback GiftListSkuInsertOperationCompleted;
        
        private System.Threading.SendOrPostCallback GiftListSkuGetOperationCompleted;
        
        private System.Threading.SendOrPostCallback GiftListSkuSetPurchasedOperationCompleted;
        
        private System.Threading.SendOrPostCallback GiftListSkuDeleteByListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GiftListSkuDeleteOperationCompleted;
        
        private System.Threading.SendOrPostCallback GiftCardGetOperationCompleted;
        
        private System.Threading.SendOrPostCallback GiftCardGetByRedeptionCodeOperationCompleted;
        
        private System.Threading.SendOrPostCallback EmailQueueNotSendedByTypeOperationCompleted;
        
        private System.Threading.SendOrPostCallback EmailQueueGetAllBetweenTimeIntervalAndEmailTypeIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback EmailQueueConfirmSendingOperationCompleted;
        
        private System.Threading.SendOrPostCallback IntegrationLogErrorOperationCompleted;
        
        private System.Threading.SendOrPostCallback IntegrationLogOperationCompleted;
        
        private System.Threading.SendOrPostCallback IntegrationErrorGetAllByErrorTypeAndIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback IntegrationLogEventOperationCompleted;
        
        private System.Threading.SendOrPostCallback IntegrationInterfaceGetAllOperationCompleted;
        
        private System.Threading.SendOrPostCallback IntegrationLogErrorInsertUpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback IntegrationErrorCheckInstanceExistsOperationCompleted;
        
        private System.Threading.SendOrPostCallback CollectionGetOperationCompleted;
        
        private System.Threading.SendOrPostCallback CollectionInsertUpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback ShippingNotificationInsertUpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback ShippingNotificationInsertUpdateParametersOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateNotifyShippingOperationCompleted;
        
        private System.Threading.SendOrPostCallback WareHouseIStockableUpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback WareHouseIStockableUpdateV3OperationCompleted;
        
        private System.Threading.SendOrPostCallback WareHouseIStockableGetByStockKeepingUnitOperationCompleted;
        
        private System.Threading.SendOrPostCallback WareHouseIStockableGetByStockKeepingUnitV3OperationCompleted;
        
        private System.Threading.SendOrPostCallback NewsletterGetOperationCompleted;
        
        private System.Threading.SendOrPostCallback NewsletterGetAllOperationCompleted;
        
        private System.Threading.SendOrPostCallback NewsletterGetPagedOperationCompleted;
        
        private System.Threading.SendOrPostCallback NewsletterGetAllByDateOperationCompleted;
        
        private System.Threading.SendOrPostCallback StockKeepingUnitInsertUpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback StockKeepingUnitPriceUpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback StockKeepingUnitPriceUpdateByRefIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback StockKeepingUnitGetOperationCompleted;
        
        private System.Threading.SendOrPostCallback StockKeepingUnitGetByManufacturerCodeOperationCompleted;
        
        private System.Threading.SendOrPostCallback StockKeepingUnitGetByRefIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback ProductInsertUpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback ProductGetOperationCompleted;
        
        private System.Threading.SendOrPostCallback ProductGetByRefIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback ProductGetSimilarCategoryOperationCompleted;
        
        private System.Threading.SendOrPostCallback ProductGetAllFromUpdatedDateAndIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback ProductActiveOperationCompleted;
        
        private System.Threading.SendOrPostCallback StockKeepingUnitKitListByParentOperationCompleted;
        
        private System.Threading.SendOrPostCallback StockKeepingUnitKitListBySkuIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback IntegrationSettingsOperationCompleted;
        
        private System.Threading.SendOrPostCallback ClientCandidateInsertOperationCompleted;
        
        private System.Threading.SendOrPostCallback ClientCandidateDeleteByCpfOrEmailOperationCompleted;
        
        private System.Threading.SendOrPostCallback ClientCandidateGetOperationCompleted;
        
        private System.Threading.SendOrPostCallback ClientCandidateDeleteByIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback StockKeepingUnitKitDeleteByParentOperationCompleted;
        
        private System.Threading.SendOrPostCallback StockKeepingUnitKitInsertUpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback StockKeepingUnitActiveOperationCompleted;
        
        private System.Threading.SendOrPostCallback StockKeepingUnitGetAllByProductOperationCompleted;
        
        private System.Threading.SendOrPostCallback StockKeepingUnitGetAllFromUpdatedDateOperationCompleted;
        
        private System.Threading.SendOrPostCallback StockKeepingUnitGetAllFromUpdatedDateAndIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback StockKeepingUnitGetByEanOperationCompleted;
        
        private System.Threading.SendOrPostCallback OrderGetOperationCompleted;
        
        private System.Threading.SendOrPostCallback OrderGetV3OperationCompleted;
        
        private System.Threading.SendOrPostCallback OrderGetByClientOperationCompleted;
        
        private System.Threading.SendOrPostCallback OrderGetByClientCpfOperationCompleted;
        
        private System.Threading.SendOrPostCallback OrderGetByClientEmailOperationCompleted;
        
        private System.Threading.SendOrPostCallback OrderGetByDeliveryIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback OrderGetByManagementIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback OrderDeliveryUpdateManagementIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback OrderDeliveryChangeStatusByManagementIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback OrderGetByStatusOperationCompleted;
        
        private System.Threading.SendOrPostCallback OrderGetByStatusAndPaymentIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback OrderPayPalGetStatusOperationCompleted;
        
        private System.Threading.SendOrPostCallback OrderGetNext50FromIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback OrderGetNext50FromIdV3OperationCompleted;
        
        private System.Threading.SendOrPostCallback OrderGetNext50FromIdAndDateOperationCompleted;
        
        private System.Threading.SendOrPostCallback OrderGetNext50FromIdAndDateStatusChangedOperationCompleted;
        
        private System.Threading.SendOrPostCallback OrderGetInteractionsOperationCompleted;
        
        private System.Threading.SendOrPostCallback OrderGetNewV2OperationCompleted;
        
        private System.Threading.SendOrPostCallback OrderChangeStatusV2OperationCompleted;
        
        private System.Threading.SendOrPostCallback OrderGetV2OperationCompleted;
        
        private System.Threading.SendOrPostCallback OrderGetByStatusV2OperationCompleted;
        
        private System.Threading.SendOrPostCallback OrderAcknowledgeOperationCompleted;
        
        private System.Threading.SendOrPostCallback OrderChangeTrackingNumberV2OperationCompleted;
        
        private System.Threading.SendOrPostCallback OrderSetSellerMappingOperationCompleted;
        
        private System.Threading.SendOrPostCallback OrderGetByStatusByQuantityOperationCompleted;
        
        private System.Threading.SendOrPostCallback OrderChangeStatusOperationCompleted;
        
        private System.Threading.SendOrPostCallback OrderDeliveryChangeStatusOperationCompleted;
        
        private System.Threading.SendOrPostCallback OrderStatusGetAllOperationCompleted;
        
        private System.Threading.SendOrPostCallback OrderPaymentGetAllOperationCompleted;
        
        private System.Threading.SendOrPostCallback OrderDeliveryBlankRemoveByDTOOperationCompleted;
        
        private System.Threading.SendOrPostCallback OrderItemUpdateOrderDeliveryIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback OrderDeliveryInsertUpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback OrderDeliveryInvoiceNumberInsertUpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback OrderChangeStatusByIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback OrderChangeTrackingNumberOperationCompleted;
        
        private System.Threading.SendOrPostCallback OrderDeliveryChangeTrackingNumberOperationCompleted;
        
        private System.Threading.SendOrPostCallback ClientGetOperationCompleted;
        
        private System.Threading.SendOrPostCallback ClientGetV3OperationCompleted;
        
        private System.Threading.SendOrPostCallback ClientGetByCPFOperationCompleted;
        
        private System.Threading.SendOrPostCallback ClientGetByEmailOperationCompleted;
        
        private System.Threading.SendOrPostCallback ClientGetByEmailV3OperationCompleted;
        
        private System.Threading.SendOrPostCallback ClientGetByGuidOperationCompleted;
        
        private System.Threading.SendOrPostCallback ClientGetByGuidV3OperationCompleted;
        
        private System.Threading.SendOrPostCallback ClientGetExtendedInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback ClientGetExtendedInfoByCPFOperationCompleted;
        
        private System.Threading.SendOrPostCallback ClientGetAllFromCreatedDateAndIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback ClientRewardGetOperationCompleted;
        
        private System.Threading.SendOrPostCallback ClientRewardGetByCPFOperationCompleted;
        
        private System.Threading.SendOrPostCallback ClientRewardUpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback ClientRewardUpdateByCPFOperationCompleted;
        
        private System.Threading.SendOrPostCallback ClientInsertUpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback ClientInsertUpdateV3OperationCompleted;
        
        private System.Threading.SendOrPostCallback DistributionCenterGetOperationCompleted;
        
        private System.Threading.SendOrPostCallback DistributionCenterGetByTaxIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback FreightCalculateOperationCompleted;
        
        private System.Threading.SendOrPostCallback FreightCalculateV3OperationCompleted;
        
        private System.Threading.SendOrPostCallback ZipCodeGetOperationCompleted;
        
        private System.Threading.SendOrPostCallback FreightGetOperationCompleted;
        
        private System.Threading.SendOrPostCallback FreightGetAllOperationCompleted;
        
        private System.Threading.SendOrPostCallback FreightInsertUpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback FreightValueInsertUpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback FreightValueInsertUpdateByListOperationCompleted;
        
        private System.Threading.SendOrPostCallback FreightValueDeleteByFreightOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddressByAddressClientOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddressGetByClientIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddressGetByClientIdV3OperationCompleted;
        
        private System.Threading.SendOrPostCallback AddressGetByClientIdV2OperationCompleted;
        
        private System.Threading.SendOrPostCallback AddressInsertByClientIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddressInsertUpdateV3OperationCompleted;
        
        private System.Threading.SendOrPostCallback AddressInsertByCpfCnpjOperationCompleted;
        
        private System.Threading.SendOrPostCallback BuyTogetherInsertUpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback BuyTogetherBuyGainInsertUpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback BuyTogethertakeXPayYInsertUpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback BuyTogetherDeleteByIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback BuyTogetherSkuListInsertUpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback ServiceGetOperationCompleted;
        
        private System.Threading.SendOrPostCallback ServicePriceGetOperationCompleted;
        
        private System.Threading.SendOrPostCallback ServicePriceListOperationCompleted;
        
        private System.Threading.SendOrPostCallback ServiceInsertUpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback ServicePriceInsertUpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback StockKeepingUnitServiceGetOperationCompleted;
        
        private System.Threading.SendOrPostCallback StockKeepingUnitServiceListOperationCompleted;
        
        private System.Threading.SendOrPostCallback StockKeepingUnitServiceInsertUpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback BrandGetOperationCompleted;
        
        private System.Threading.SendOrPostCallback BrandGetByNameOperationCompleted;
        
        private System.Threading.SendOrPostCallback BrandInsertUpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback CategoryGetOperationCompleted;
        
        private System.Threading.SendOrPostCallback CategoryGetByNameOperationCompleted;
        
        private System.Threading.SendOrPostCallback CategoryInsertUpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback ImageServiceCopyAllImagesFromSkuToSkuOperationCompleted;
        
        private System.Threading.SendOrPostCallback ImageServiceInsertUpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback ImageInsertUpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback ImageListByStockKeepingUnitIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback ProductImageRemoveOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        private StockKeepingUnitImageRemoveCompletedEventHandler stockKeepingUnitImageRemoveCompleted;
        
        private StockKeepingUnitImageRemoveByNameCompletedEventHandler stockKeepingUnitImageRemoveByNameCompleted;
        
        private StockKeepingUnitEspecificationListBySkuIdCompletedEventHandler stockKeepingUnitEspecificationListBySkuIdCompleted;
        
        private ProductEspecificationListByProductIdCompletedEventHandler productEspecificationListByProductIdCompleted;
        
        private StockKeepingUnitComplementInsertUpdateCompletedEventHandler stockKeepingUnitComplementInsertUpdateCompleted;
        
        private ProductEspecificationInsertCompletedEventHandler productEspecificationInsertCompleted;
        
        private ProductEspecificationInsertByListCompletedEventHandler productEspecificationInsertByListCompleted;
        
        private ProductEspecificationInsertByFieldIdCompletedEventHandler productEspecificationInsertByFieldIdCompleted;
        
        private ProductEspecificationInsertByListFieldIdsCompletedEventHandler productEspecificationInsertByListFieldIdsCompleted;
        
        private ProductEspecificationTextInsertByFieldIdCompletedEventHandler productEspecificationTextInsertByFieldIdCompleted;
        
        private StockKeepingUnitEspecificationInsertByListCompletedEventHandler stockKeepingUnitEspecificationInsertByListCompleted;
        
        private StockKeepingUnitEspecificationInsertCompletedEventHandler stockKeepingUnitEspecificationInsertCompleted;
        
        private ProductSupplierGetCNPJCompletedEventHandler productSupplierGetCNPJCompleted;
        
        private ProductSetSimilarCategoryCompletedEventHandler productSetSimilarCategoryCompleted;
        
        private StockKeepingUnitEspecificationInsertByListFieldIdCompletedEventHandler stockKeepingUnitEspecificationInsertByListFieldIdCompleted;
        
        private StoreListCompletedEventHandler storeListCompleted;
        
        private StoreGetCompletedEventHandler storeGetCompleted;
        
        private StockKeepingUnitEspecificationInsertByFieldIdCompletedEventHandler stockKeepingUnitEspecificationInsertByFieldIdCompleted;
        
        private GiftCardInsertUpdateCompletedEventHandler giftCardInsertUpdateCompleted;
        
        private GiftCardTransactionItemSetStatusCompletedEventHandler giftCardTransactionItemSetStatusCompleted;
        
        private GiftCardTransactionItemInsertCompletedEventHandler giftCardTransactionItemInsertCompleted;
        
        private GiftListGetCompletedEventHandler giftListGetCompleted;
        
        private GiftListGetByClientEmailCompletedEventHandler giftListGetByClientEmailCompleted;
        
        private GiftListGetByClientCpfCompletedEventHandler giftListGetByClientCpfCompleted;
        
        private GiftListGetTypeCompletedEventHandler giftListGetTypeCompleted;
        
        private GiftListGetByCreatedDateCompletedEventHandler giftListGetByCreatedDateCompleted;
        
        private GiftListGetAllFromCreatedDateAndIdCompletedEventHandler giftListGetAllFromCreatedDateAndIdCompleted;
        
        private GiftListGetAllBetweenEventDateIntervalAndIdCompletedEventHandler giftListGetAllBetweenEventDateIntervalAndIdCompleted;
        
        private GiftListGetByModifiedDateCompletedEventHandler giftListGetByModifiedDateCompleted;
        
        private GiftListGetAllFromModifiedDateAndIdCompletedEventHandler giftListGetAllFromModifiedDateAndIdCompleted;
        
        private GiftListGetByGiftedCompletedEventHandler giftListGetByGiftedCompleted;
        
        private GiftListInsertUpdateCompletedEventHandler giftListInsertUpdateCompleted;
        
        private GiftListV2FiltersCompletedEventHandler giftListV2FiltersCompleted;
        
        private GiftListSearchCompletedEventHandler giftListSearchCompleted;
        
        private GiftListSearchWithSurnameCompletedEventHandler giftListSearchWithSurnameCompleted;
        
        private GiftListMemberInsertUpdateCompletedEventHandler giftListMemberInsertUpdateCompleted;
        
        private GiftListMemberDeleteCompletedEventHandler giftListMemberDeleteCompleted;
        
        private GiftListSkuInsertCompletedEventHandler giftListSkuInsertCompleted;
        
        private GiftListSkuGetCompletedEventHandler giftListSkuGetCompleted;
        
        private GiftListSkuSetPurchasedCompletedEventHandler giftListSkuSetPurchasedCompleted;
        
        private GiftListSkuDeleteByListCompletedEventHandler giftListSkuDeleteByListCompleted;
        
        private GiftListSkuDeleteCompletedEventHandler giftListSkuDeleteCompleted;
        
        private GiftCardGetCompletedEventHandler giftCardGetCompleted;
        
        private GiftCardGetByRedeptionCodeCompletedEventHandler giftCardGetByRedeptionCodeCompleted;
        
        private EmailQueueNotSendedByTypeCompletedEventHandler emailQueueNotSendedByTypeCompleted;
        
        private EmailQueueGetAllBetweenTimeIntervalAndEmailTypeIdCompletedEventHandler emailQueueGetAllBetweenTimeIntervalAndEmailTypeIdCompleted;
        
        private EmailQueueConfirmSendingCompletedEventHandler emailQueueConfirmSendingCompleted;
        
        private IntegrationLogErrorCompletedEventHandler integrationLogErrorCompleted;
        
        private IntegrationLogCompletedEventHandler integrationLogCompleted;
        
        private IntegrationErrorGetAllByErrorTypeAndIdCompletedEventHandler integrationErrorGetAllByErrorTypeAndIdCompleted;
        
        private IntegrationLogEventCompletedEventHandler integrationLogEventCompleted;
        
        private IntegrationInterfaceGetAllCompletedEventHandler integrationInterfaceGetAllCompleted;
        
        private IntegrationLogErrorInsertUpdateCompletedEventHandler integrationLogErrorInsertUpdateCompleted;
        
        private IntegrationErrorCheckInstanceExistsCompletedEventHandler integrationErrorCheckInstanceExistsCompleted;
        
        private CollectionGetCompletedEventHandler collectionGetCompleted;
        
        private CollectionInsertUpdateCompletedEventHandler collectionInsertUpdateCompleted;
        
        private ShippingNotificationInsertUpdateCompletedEventHandler shippingNotificationInsertUpdateCompleted;
        
        private ShippingNotificationInsertUpdateParametersCompletedEventHandler shippingNotificationInsertUpdateParametersCompleted;
        
        private UpdateNotifyShippingCompletedEventHandler updateNotifyShippingCompleted;
        
        private WareHouseIStockableUpdateCompletedEventHandler wareHouseIStockableUpdateCompleted;
        
        private WareHouseIStockableUpdateV3CompletedEventHandler wareHouseIStockableUpdateV3Completed;
        
        private WareHouseIStockableGetByStockKeepingUnitCompletedEventHandler wareHouseIStockableGetByStockKeepingUnitCompleted;
        
        private WareHouseIStockableGetByStockKeepingUnitV3CompletedEventHandler wareHouseIStockableGetByStockKeepingUnitV3Completed;
        
        private NewsletterGetCompletedEventHandler newsletterGetCompleted;
        
        private NewsletterGetAllCompletedEventHandler newsletterGetAllCompleted;
        
        private NewsletterGetPagedCompletedEventHandler newsletterGetPagedCompleted;
        
        private NewsletterGetAllByDateCompletedEventHandler newsletterGetAllByDateCompleted;
        
        private StockKeepingUnitInsertUpdateCompletedEventHandler stockKeepingUnitInsertUpdateCompleted;
        
        private StockKeepingUnitPriceUpdateCompletedEventHandler stockKeepingUnitPriceUpdateCompleted;
        
        private StockKeepingUnitPriceUpdateByRefIdCompletedEventHandler stockKeepingUnitPriceUpdateByRefIdCompleted;
        
        private StockKeepingUnitGetCompletedEventHandler stockKeepingUnitGetCompleted;
        
        private StockKeepingUnitGetByManufacturerCodeCompletedEventHandler stockKeepingUnitGetByManufacturerCodeCompleted;
        
        private StockKeepingUnitGetByRefIdCompletedEventHandler stockKeepingUnitGetByRefIdCompleted;
        
        private ProductInsertUpdateCompletedEventHandler productInsertUpdateCompleted;
        
        private ProductGetCompletedEventHandler productGetCompleted;
        
        private ProductGetByRefIdCompletedEventHandler productGetByRefIdCompleted;
        
        private ProductGetSimilarCategoryCompletedEventHandler productGetSimilarCategoryCompleted;
        
        private ProductGetAllFromUpdatedDateAndIdCompletedEventHandler productGetAllFromUpdatedDateAndIdCompleted;
        
        private ProductActiveCompletedEventHandler productActiveCompleted;
        
        private StockKeepingUnitKitListByParentCompletedEventHandler stockKeepingUnitKitListByParentCompleted;
        
        private StockKeepingUnitKitListBySkuIdCompletedEventHandler stockKeepingUnitKitListBySkuIdCompleted;
        
        private IntegrationSettingsCompletedEventHandler integrationSettingsCompleted;
        
        private ClientCandidateInsertCompletedEventHandler clientCandidateInsertCompleted;
        
        private ClientCandidateDeleteByCpfOrEmailCompletedEventHandler clientCandidateDeleteByCpfOrEmailCompleted;
        
        private ClientCandidateGetCompletedEventHandler clientCandidateGetCompleted;
        
        private ClientCandidateDeleteByIdCompletedEventHandler clientCandidateDeleteByIdCompleted;
        
        private StockKeepingUnitKitDeleteByParentCompletedEventHandler stockKeepingUnitKitDeleteByParentCompleted;
        
        private StockKeepingUnitKitInsertUpdateCompletedEventHandler stockKeepingUnitKitInsertUpdateCompleted;
        
        private StockKeepingUnitActiveCompletedEventHandler stockKeepingUnitActiveCompleted;
        
        private StockKeepingUnitGetAllByProductCompletedEventHandler stockKeepingUnitGetAllByProductCompleted;
        
        private StockKeepingUnitGetAllFromUpdatedDateCompletedEventHandler stockKeepingUnitGetAllFromUpdatedDateCompleted;
        
        private StockKeepingUnitGetAllFromUpdatedDateAndIdCompletedEventHandler stockKeepingUnitGetAllFromUpdatedDateAndIdCompleted;
        
        private StockKeepingUnitGetByEanCompletedEventHandler stockKeepingUnitGetByEanCompleted;
        
        private OrderGetCompletedEventHandler orderGetCompleted;
        
        private OrderGetV3CompletedEventHandler orderGetV3Completed;
        
        private OrderGetByClientCompletedEventHandler orderGetByClientCompleted;
        
        private OrderGetByClientCpfCompletedEventHandler orderGetByClientCpfCompleted;
        
        private OrderGetByClientEmailCompletedEventHandler orderGetByClientEmailCompleted;
        
        private OrderGetByDeliveryIdCompletedEventHandler orderGetByDeliveryIdCompleted;
        
        private OrderGetByManagementIdCompletedEventHandler orderGetByManagementIdCompleted;
        
        private OrderDeliveryUpdateManagementIdCompletedEventHandler orderDeliveryUpdateManagementIdCompleted;
        
        private OrderDeliveryChangeStatusByManagementIdCompletedEventHandler orderDeliveryChangeStatusByManagementIdCompleted;
        
        private OrderGetByStatusCompletedEventHandler orderGetByStatusCompleted;
        
        private OrderGetByStatusAndPaymentIdCompletedEventHandler orderGetByStatusAndPaymentIdCompleted;
        
        private OrderPayPalGetStatusCompletedEventHandler orderPayPalGetStatusCompleted;
        
        private OrderGetNext50FromIdCompletedEventHandler orderGetNext50FromIdCompleted;
        
        private OrderGetNext50FromIdV3CompletedEventHandler orderGetNext50FromIdV3Completed;
        
        private OrderGetNext50FromIdAndDateCompletedEventHandler orderGetNext50FromIdAndDateCompleted;
        
        private OrderGetNext50FromIdAndDateStatusChangedCompletedEventHandler orderGetNext50FromIdAndDateStatusChangedCompleted;
        
        private OrderGetInteractionsCompletedEventHandler orderGetInteractionsCompleted;
        
        private OrderGetNewV2CompletedEventHandler orderGetNewV2Completed;
        
        private OrderChangeStatusV2CompletedEventHandler orderChangeStatusV2Completed;
        
        private OrderGetV2CompletedEventHandler orderGetV2Completed;
        
        private OrderGetByStatusV2CompletedEventHandler orderGetByStatusV2Completed;
        
        private OrderAcknowledgeCompletedEventHandler orderAcknowledgeCompleted;
        
        private OrderChangeTrackingNumberV2CompletedEventHandler orderChangeTrackingNumberV2Completed;
        
        private OrderSetSellerMappingCompletedEventHandler orderSetSellerMappingCompleted;
        
        private OrderGetByStatusByQuantityCompletedEventHandler orderGetByStatusByQuantityCompleted;
        
        private OrderChangeStatusCompletedEventHandler orderChangeStatusCompleted;
        
        private OrderDeliveryChangeStatusCompletedEventHandler orderDeliveryChangeStatusCompleted;
        
        private OrderStatusGetAllCompletedEventHandler orderStatusGetAllCompleted;
        
        private OrderPaymentGetAllCompletedEventHandler orderPaymentGetAllCompleted;
        
        private OrderDeliveryBlankRemoveByDTOCompletedEventHandler orderDeliveryBlankRemoveByDTOCompleted;
        
        private OrderItemUpdateOrderDeliveryIdCompletedEventHandler orderItemUpdateOrderDeliveryIdCompleted;
        
        private OrderDeliveryInsertUpdateCompletedEventHandler orderDeliveryInsertUpdateCompleted;
        
        private OrderDeliveryInvoiceNumberInsertUpdateCompletedEventHandler orderDeliveryInvoiceNumberInsertUpdateCompleted;
        
        private OrderChangeStatusByIdCompletedEventHandler orderChangeStatusByIdCompleted;
        
        private OrderChangeTrackingNumberCompletedEventHandler orderChangeTrackingNumberCompleted;
        
        private OrderDeliveryChangeTrackingNumberCompletedEventHandler orderDeliveryChangeTrackingNumberCompleted;
        
        private ClientGetCompletedEventHandler clientGetCompleted;
        
        private ClientGetV3CompletedEventHandler clientGetV3Completed;
        
        private ClientGetByCPFCompletedEventHandler clientGetByCPFCompleted;
        
        private ClientGetByEmailCompletedEventHandler clientGetByEmailCompleted;
        
        private ClientGetByEmailV3CompletedEventHandler clientGetByEmailV3Completed;
        
        private ClientGetByGuidCompletedEventHandler clientGetByGuidCompleted;
        
        private ClientGetByGuidV3CompletedEventHandler clientGetByGuidV3Completed;
        
        private ClientGetExtendedInfoCompletedEventHandler clientGetExtendedInfoCompleted;
        
        private ClientGetExtendedInfoByCPFCompletedEventHandler clientGetExtendedInfoByCPFCompleted;
        
        private ClientGetAllFromCreatedDateAndIdCompletedEventHandler clientGetAllFromCreatedDateAndIdCompleted;
        
        private ClientRewardGetCompletedEventHandler clientRewardGetCompleted;
        
        private ClientRewardGetByCPFCompletedEventHandler clientRewardGetByCPFCompleted;
        
        private ClientRewardUpdateCompletedEventHandler clientRewardUpdateCompleted;
        
        private ClientRewardUpdateByCPFCompletedEventHandler clientRewardUpdateByCPFCompleted;
        
        private ClientInsertUpdateCompletedEventHandler clientInsertUpdateCompleted;
        
        private ClientInsertUpdateV3CompletedEventHandler clientInsertUpdateV3Completed;
        
        private DistributionCenterGetCompletedEventHandler distributionCenterGetCompleted;
        
        private DistributionCenterGetByTaxIdCompletedEventHandler distributionCenterGetByTaxIdCompleted;
        
        private FreightCalculateCompletedEventHandler freightCalculateCompleted;
        
        private FreightCalculateV3CompletedEventHandler freightCalculateV3Completed;
        
        private ZipCodeGetCompletedEventHandler zipCodeGetCompleted;
        
        private FreightGetCompletedEventHandler freightGetCompleted;
        
        private FreightGetAllCompletedEventHandler freightGetAllCompleted;
        
        private FreightInsertUpdateCompletedEventHandler freightInsertUpdateCompleted;
        
        private FreightValueInsertUpdateCompletedEventHandler freightValueInsertUpdateCompleted;
        
        private FreightValueInsertUpdateByListCompletedEventHandler freightValueInsertUpdateByListCompleted;
        
        private FreightValueDeleteByFreightCompletedEventHandler freightValueDeleteByFreightCompleted;
        
        private AddressByAddressClientCompletedEventHandler addressByAddressClientCompleted;
        
        private AddressGetByClientIdCompletedEventHandler addressGetByClientIdCompleted;
        
        private AddressGetByClientIdV3CompletedEventHandler addressGetByClientIdV3Completed;
        
        private AddressGetByClientIdV2CompletedEventHandler addressGetByClientIdV2Completed;
        
        private AddressInsertByClientIdCompletedEventHandler addressInsertByClientIdCompleted;
        
        private AddressInsertUpdateV3CompletedEventHandler addressInsertUpdateV3Completed;
        
        private AddressInsertByCpfCnpjCompletedEventHandler addressInsertByCpfCnpjCompleted;
        
        private BuyTogetherInsertUpdateCompletedEventHandler buyTogetherInsertUpdateCompleted;
        
        private BuyTogetherBuyGainInsertUpdateCompletedEventHandler buyTogetherBuyGainInsertUpdateCompleted;
        
        private BuyTogethertakeXPayYInsertUpdateCompletedEventHandler buyTogethertakeXPayYInsertUpdateCompleted;
        
        private BuyTogetherDeleteByIdCompletedEventHandler buyTogetherDeleteByIdCompleted;
        
        private BuyTogetherSkuListInsertUpdateCompletedEventHandler buyTogetherSkuListInsertUpdateCompleted;
        
        private ServiceGetCompletedEventHandler serviceGetCompleted;
        
        private ServicePriceGetCompletedEventHandler servicePriceGetCompleted;
        
        private ServicePriceListCompletedEventHandler servicePriceListCompleted;
        
        private ServiceInsertUpdateCompletedEventHandler serviceInsertUpdateCompleted;
        
        private ServicePriceInsertUpdateCompletedEventHandler servicePriceInsertUpdateCompleted;
        
        private StockKeepingUnitServiceGetCompletedEventHandler stockKeepingUnitServiceGetCompleted;
        
        private StockKeepingUnitServiceListCompletedEventHandler stockKeepingUnitServiceListCompleted;
        
        private StockKeepingUnitServiceInsertUpdateCompletedEventHandler stockKeepingUnitServiceInsertUpdateCompleted;
        
        private BrandGetCompletedEventHandler brandGetCompleted;
        
        private BrandGetByNameCompletedEventHandler brandGetByNameCompleted;
        
        private BrandInsertUpdateCompletedEventHandler brandInsertUpdateCompleted;
        
        private CategoryGetCompletedEventHandler categoryGetCompleted;
        
        private CategoryGetByNameCompletedEventHandler categoryGetByNameCompleted;
        
        private CategoryInsertUpdateCompletedEventHandler categoryInsertUpdateCompleted;
        
        private ImageServiceCopyAllImagesFromSkuToSkuCompletedEventHandler imageServiceCopyAllImagesFromSkuToSkuCompleted;
        
        private ImageServiceInsertUpdateCompletedEventHandler imageServiceInsertUpdateCompleted;
        
        private ImageInsertUpdateCompletedEventHandler imageInsertUpdateCompleted;
        
        private ImageListByStockKeepingUnitIdCompletedEventHandler imageListByStockKeepingUnitIdCompleted;
        
        private ProductImageRemoveCompletedEventHandler productImageRemoveCompleted;
        
        /// <remarks/>
        public Service() {
            this.Url = global::lormero.Negocio.Properties.Settings.Default.lormero_negocio_ws_Vtex_Service;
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
    }
}
