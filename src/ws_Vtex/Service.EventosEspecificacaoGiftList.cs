namespace lormero.Negocio.ws_Vtex {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;

    public partial class Service : System.Web.Services.Protocols.SoapHttpClientProtocol {
        /// <remarks/>
        public event StockKeepingUnitImageRemoveCompletedEventHandler StockKeepingUnitImageRemoveCompleted;
        
        /// <remarks/>
        public event StockKeepingUnitImageRemoveByNameCompletedEventHandler StockKeepingUnitImageRemoveByNameCompleted;
        
        /// <remarks/>
        public event StockKeepingUnitEspecificationListBySkuIdCompletedEventHandler StockKeepingUnitEspecificationListBySkuIdCompleted;
        
        /// <remarks/>
        public event ProductEspecificationListByProductIdCompletedEventHandler ProductEspecificationListByProductIdCompleted;
        
        /// <remarks/>
        public event StockKeepingUnitComplementInsertUpdateCompletedEventHandler StockKeepingUnitComplementInsertUpdateCompleted;
        
        /// <remarks/>
        public event ProductEspecificationInsertCompletedEventHandler ProductEspecificationInsertCompleted;
        
        /// <remarks/>
        public event ProductEspecificationInsertByListCompletedEventHandler ProductEspecificationInsertByListCompleted;
        
        /// <remarks/>
        public event ProductEspecificationInsertByFieldIdCompletedEventHandler ProductEspecificationInsertByFieldIdCompleted;
        
        /// <remarks/>
        public event ProductEspecificationInsertByListFieldIdsCompletedEventHandler ProductEspecificationInsertByListFieldIdsCompleted;
        
        /// <remarks/>
        public event ProductEspecificationTextInsertByFieldIdCompletedEventHandler ProductEspecificationTextInsertByFieldIdCompleted;
        
        /// <remarks/>
        public event StockKeepingUnitEspecificationInsertByListCompletedEventHandler StockKeepingUnitEspecificationInsertByListCompleted;
        
        /// <remarks/>
        public event StockKeepingUnitEspecificationInsertCompletedEventHandler StockKeepingUnitEspecificationInsertCompleted;
        
        /// <remarks/>
        public event ProductSupplierGetCNPJCompletedEventHandler ProductSupplierGetCNPJCompleted;
        
        /// <remarks/>
        public event ProductSetSimilarCategoryCompletedEventHandler ProductSetSimilarCategoryCompleted;
        
        /// <remarks/>
        public event StockKeepingUnitEspecificationInsertByListFieldIdCompletedEventHandler StockKeepingUnitEspecificationInsertByListFieldIdCompleted;
        
        /// <remarks/>
        public event StoreListCompletedEventHandler StoreListCompleted;
        
        /// <remarks/>
        public event StoreGetCompletedEventHandler StoreGetCompleted;
        
        /// <remarks/>
        public event StockKeepingUnitEspecificationInsertByFieldIdCompletedEventHandler StockKeepingUnitEspecificationInsertByFieldIdCompleted;
        
        /// <remarks/>
        public event GiftCardInsertUpdateCompletedEventHandler GiftCardInsertUpdateCompleted;
        
        /// <remarks/>
        public event GiftCardTransactionItemSetStatusCompletedEventHandler GiftCardTransactionItemSetStatusCompleted;
        
        /// <remarks/>
        public event GiftCardTransactionItemInsertCompletedEventHandler GiftCardTransactionItemInsertCompleted;
        
        /// <remarks/>
        public event GiftListGetCompletedEventHandler GiftListGetCompleted;
        
        /// <remarks/>
        public event GiftListGetByClientEmailCompletedEventHandler GiftListGetByClientEmailCompleted;
        
        /// <remarks/>
        public event GiftListGetByClientCpfCompletedEventHandler GiftListGetByClientCpfCompleted;
        
        /// <remarks/>
        public event GiftListGetTypeCompletedEventHandler GiftListGetTypeCompleted;
        
        /// <remarks/>
        public event GiftListGetByCreatedDateCompletedEventHandler GiftListGetByCreatedDateCompleted;
        
        /// <remarks/>
        public event GiftListGetAllFromCreatedDateAndIdCompletedEventHandler GiftListGetAllFromCreatedDateAndIdCompleted;
        
        /// <remarks/>
        public event GiftListGetAllBetweenEventDateIntervalAndIdCompletedEventHandler GiftListGetAllBetweenEventDateIntervalAndIdCompleted;
        
        /// <remarks/>
        public event GiftListGetByModifiedDateCompletedEventHandler GiftListGetByModifiedDateCompleted;
        
        /// <remarks/>
        public event GiftListGetAllFromModifiedDateAndIdCompletedEventHandler GiftListGetAllFromModifiedDateAndIdCompleted;
        
        /// <remarks/>
        public event GiftListGetByGiftedCompletedEventHandler GiftListGetByGiftedCompleted;
        
        /// <remarks/>
        public event GiftListInsertUpdateCompletedEventHandler GiftListInsertUpdateCompleted;
        
        /// <remarks/>
        public event GiftListV2FiltersCompletedEventHandler GiftListV2FiltersCompleted;
        
        /// <remarks/>
        public event GiftListSearchCompletedEventHandler GiftListSearchCompleted;
        
        /// <remarks/>
        public event GiftListSearchWithSurnameCompletedEventHandler GiftListSearchWithSurnameCompleted;
        
        /// <remarks/>
        public event GiftListMemberInsertUpdateCompletedEventHandler GiftListMemberInsertUpdateCompleted;
        
        /// <remarks/>
        public event GiftListMemberDeleteCompletedEventHandler GiftListMemberDeleteCompleted;
        
        /// <remarks/>
        public event GiftListSkuInsertCompletedEventHandler GiftListSkuInsertCompleted;
        
        /// <remarks/>
        public event GiftListSkuGetCompletedEventHandler GiftListSkuGetCompleted;
        
        /// <remarks/>
        public event GiftListSkuSetPurchasedCompletedEventHandler GiftListSkuSetPurchasedCompleted;
        
        /// <remarks/>
        public event GiftListSkuDeleteByListCompletedEventHandler GiftListSkuDeleteByListCompleted;
        
        /// <remarks/>
        public event GiftListSkuDeleteCompletedEventHandler GiftListSkuDeleteCompleted;
        
        /// <remarks/>
        public event GiftCardGetCompletedEventHandler GiftCardGetCompleted;
        
        /// <remarks/>
        public event GiftCardGetByRedeptionCodeCompletedEventHandler GiftCardGetByRedeptionCodeCompleted;
        
        /// <remarks/>
        public event EmailQueueNotSendedByTypeCompletedEventHandler EmailQueueNotSendedByTypeCompleted;
        
        /// <remarks/>
        public event EmailQueueGetAllBetweenTimeIntervalAndEmailTypeIdCompletedEventHandler EmailQueueGetAllBetweenTimeIntervalAndEmailTypeIdCompleted;
        
        /// <remarks/>
        public event EmailQueueConfirmSendingCompletedEventHandler EmailQueueConfirmSendingCompleted;
        
        /// <remarks/>
        public event IntegrationLogErrorCompletedEventHandler IntegrationLogErrorCompleted;
        
        /// <remarks/>
        public event IntegrationLogCompletedEventHandler IntegrationLogCompleted;
        
        /// <remarks/>
        public event IntegrationErrorGetAllByErrorTypeAndIdCompletedEventHandler IntegrationErrorGetAllByErrorTypeAndIdCompleted;
        
        /// <remarks/>
        public event IntegrationLogEventCompletedEventHandler IntegrationLogEventCompleted;
        
        /// <remarks/>
        public event IntegrationInterfaceGetAllCompletedEventHandler IntegrationInterfaceGetAllCompleted;
        
        /// <remarks/>
        public event IntegrationLogErrorInsertUpdateCompletedEventHandler IntegrationLogErrorInsertUpdateCompleted;
        
        /// <remarks/>
        public event IntegrationErrorCheckInstanceExistsCompletedEventHandler IntegrationErrorCheckInstanceExistsCompleted;
        
        /// <remarks/>
        public event CollectionGetCompletedEventHandler CollectionGetCompleted;
        
        /// <remarks/>
        public event CollectionInsertUpdateCompletedEventHandler CollectionInsertUpdateCompleted;
        
        /// <remarks/>
        public event ShippingNotificationInsertUpdateCompletedEventHandler ShippingNotificationInsertUpdateCompleted;
        
        /// <remarks/>
        public event ShippingNotificationInsertUpdateParametersCompletedEventHandler ShippingNotificationInsertUpdateParametersCompleted;
        
        /// <remarks/>
        public event UpdateNotifyShippingCompletedEventHandler UpdateNotifyShippingCompleted;
        
        /// <remarks/>
        public event WareHouseIStockableUpdateCompletedEventHandler WareHouseIStockableUpdateCompleted;
        
        /// <remarks/>
        public event WareHouseIStockableUpdateV3CompletedEventHandler WareHouseIStockableUpdateV3Completed;
        
        /// <remarks/>
        public event WareHouseIStockableGetByStockKeepingUnitCompletedEventHandler WareHouseIStockableGetByStockKeepingUnitCompleted;
        
        /// <remarks/>
        public event WareHouseIStockableGetByStockKeepingUnitV3CompletedEventHandler WareHouseIStockableGetByStockKeepingUnitV3Completed;
        
        /// <remarks/>
        public event NewsletterGetCompletedEventHandler NewsletterGetCompleted;
        
        /// <remarks/>
        public event NewsletterGetAllCompletedEventHandler NewsletterGetAllCompleted;
        
        /// <remarks/>
        public event NewsletterGetPagedCompletedEventHandler NewsletterGetPagedCompleted;
        
        /// <remarks/>
        public event NewsletterGetAllByDateCompletedEventHandler NewsletterGetAllByDateCompleted;
        
        /// <remarks/>
        public event StockKeepingUnitInsertUpdateCompletedEventHandler StockKeepingUnitInsertUpdateCompleted;
        
        /// <remarks/>
        public event StockKeepingUnitPriceUpdateCompletedEventHandler StockKeepingUnitPriceUpdateCompleted;
    }
}
