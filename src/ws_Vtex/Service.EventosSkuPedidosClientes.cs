/*
 * Declares the completion events of the SOAP client class Service, which derives from
 * SoapHttpClientProtocol, with one public event per remote operation: stock keeping units,
 * products, kits, integration settings, client candidates, orders, deliveries and clients. Every
 * event has its own handler delegate type, so each completion signature is fixed per operation.
 * Callers attach handlers to the event of the operation they care about. Because the class is
 * partial, these declarations join the rest of Service into one type.
 */
namespace lormero.Negocio.ws_Vtex {
    
    public partial class Service : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Each event here is a field-like event that stays null until a handler is attached with
        /// +=. Code outside Service can only add or remove handlers with += and -=, and cannot
        /// raise or replace the event, so raising it is left to Service itself.
        /// </summary>
        public event StockKeepingUnitPriceUpdateByRefIdCompletedEventHandler StockKeepingUnitPriceUpdateByRefIdCompleted;
        
        public event StockKeepingUnitGetCompletedEventHandler StockKeepingUnitGetCompleted;
        
        public event StockKeepingUnitGetByManufacturerCodeCompletedEventHandler StockKeepingUnitGetByManufacturerCodeCompleted;
        
        /// <summary>
        /// Lookups by key, by manufacturer code and by RefId each have their own event. A handler
        /// attached to one is never called when another of these completes.
        /// </summary>
        public event StockKeepingUnitGetByRefIdCompletedEventHandler StockKeepingUnitGetByRefIdCompleted;
        
        public event ProductInsertUpdateCompletedEventHandler ProductInsertUpdateCompleted;
        
        /// <summary>
        /// ProductGet and ProductGetByRefId use separate delegate types, so one handler method can
        /// serve both only if its signature fits each delegate.
        /// </summary>
        public event ProductGetCompletedEventHandler ProductGetCompleted;
        
        public event ProductGetByRefIdCompletedEventHandler ProductGetByRefIdCompleted;
        
        public event ProductGetSimilarCategoryCompletedEventHandler ProductGetSimilarCategoryCompleted;
        
        public event ProductGetAllFromUpdatedDateAndIdCompletedEventHandler ProductGetAllFromUpdatedDateAndIdCompleted;
        
        public event ProductActiveCompletedEventHandler ProductActiveCompleted;
        
        /// <summary>
        /// The kit list, delete and insert or update events are independent of the single stock
        /// keeping unit events above. Listening for kit changes means attaching to these as well.
        /// </summary>
        public event StockKeepingUnitKitListByParentCompletedEventHandler StockKeepingUnitKitListByParentCompleted;
        
        public event StockKeepingUnitKitListBySkuIdCompletedEventHandler StockKeepingUnitKitListBySkuIdCompleted;
        
        public event IntegrationSettingsCompletedEventHandler IntegrationSettingsCompleted;
        
        /// <summary>
        /// The client candidate events cover insert, get and two delete variants. Each delete
        /// variant must be subscribed on its own to observe that deletion.
        /// </summary>
        public event ClientCandidateInsertCompletedEventHandler ClientCandidateInsertCompleted;
        
        public event ClientCandidateDeleteByCpfOrEmailCompletedEventHandler ClientCandidateDeleteByCpfOrEmailCompleted;
        
        public event ClientCandidateGetCompletedEventHandler ClientCandidateGetCompleted;
        
        public event ClientCandidateDeleteByIdCompletedEventHandler ClientCandidateDeleteByIdCompleted;
        
        public event StockKeepingUnitKitDeleteByParentCompletedEventHandler StockKeepingUnitKitDeleteByParentCompleted;
        
        public event StockKeepingUnitKitInsertUpdateCompletedEventHandler StockKeepingUnitKitInsertUpdateCompleted;
        
        public event StockKeepingUnitActiveCompletedEventHandler StockKeepingUnitActiveCompleted;
        
        public event StockKeepingUnitGetAllByProductCompletedEventHandler StockKeepingUnitGetAllByProductCompleted;
        
        public event StockKeepingUnitGetAllFromUpdatedDateCompletedEventHandler StockKeepingUnitGetAllFromUpdatedDateCompleted;
        
        public event StockKeepingUnitGetAllFromUpdatedDateAndIdCompletedEventHandler StockKeepingUnitGetAllFromUpdatedDateAndIdCompleted;
        
        public event StockKeepingUnitGetByEanCompletedEventHandler StockKeepingUnitGetByEanCompleted;
        
        /// <summary>
        /// OrderGet, OrderGetV2 and OrderGetV3 are distinct events. Subscribing to one never
        /// delivers completions of the others, so code that moves between these variants must move
        /// its handler too.
        /// </summary>
        public event OrderGetCompletedEventHandler OrderGetCompleted;
        
        public event OrderGetV3CompletedEventHandler OrderGetV3Completed;
        
        public event OrderGetByClientCompletedEventHandler OrderGetByClientCompleted;
        
        public event OrderGetByClientCpfCompletedEventHandler OrderGetByClientCpfCompleted;
        
        public event OrderGetByClientEmailCompletedEventHandler OrderGetByClientEmailCompleted;
        
        public event OrderGetByDeliveryIdCompletedEventHandler OrderGetByDeliveryIdCompleted;
        
        public event OrderGetByManagementIdCompletedEventHandler OrderGetByManagementIdCompleted;
        
        public event OrderDeliveryUpdateManagementIdCompletedEventHandler OrderDeliveryUpdateManagementIdCompleted;
        
        public event OrderDeliveryChangeStatusByManagementIdCompletedEventHandler OrderDeliveryChangeStatusByManagementIdCompleted;
        
        public event OrderGetByStatusCompletedEventHandler OrderGetByStatusCompleted;
        
        public event OrderGetByStatusAndPaymentIdCompletedEventHandler OrderGetByStatusAndPaymentIdCompleted;
        
        public event OrderPayPalGetStatusCompletedEventHandler OrderPayPalGetStatusCompleted;
        
        /// <summary>
        /// The V3 variant below has its own event, and a handler attached here does not see its
        /// completions.
        /// </summary>
        public event OrderGetNext50FromIdCompletedEventHandler OrderGetNext50FromIdCompleted;
        
        public event OrderGetNext50FromIdV3CompletedEventHandler OrderGetNext50FromIdV3Completed;
        
        public event OrderGetNext50FromIdAndDateCompletedEventHandler OrderGetNext50FromIdAndDateCompleted;
        
        public event OrderGetNext50FromIdAndDateStatusChangedCompletedEventHandler OrderGetNext50FromIdAndDateStatusChangedCompleted;
        
        public event OrderGetInteractionsCompletedEventHandler OrderGetInteractionsCompleted;
        
        public event OrderGetNewV2CompletedEventHandler OrderGetNewV2Completed;
        
        public event OrderChangeStatusV2CompletedEventHandler OrderChangeStatusV2Completed;
        
        public event OrderGetV2CompletedEventHandler OrderGetV2Completed;
        
        public event OrderGetByStatusV2CompletedEventHandler OrderGetByStatusV2Completed;
        
        /// <summary>
        /// Each event holds a multicast delegate. Attaching the same handler twice makes it run
        /// twice per completion, and -= removes only its last attached occurrence.
        /// </summary>
        public event OrderAcknowledgeCompletedEventHandler OrderAcknowledgeCompleted;
        
        public event OrderChangeTrackingNumberV2CompletedEventHandler OrderChangeTrackingNumberV2Completed;
        
        public event OrderSetSellerMappingCompletedEventHandler OrderSetSellerMappingCompleted;
        
        public event OrderGetByStatusByQuantityCompletedEventHandler OrderGetByStatusByQuantityCompleted;
        
        /// <summary>
        /// The status change and tracking number updates come in order-level and delivery-level
        /// forms, declared as separate events that must each be subscribed.
        /// </summary>
        public event OrderChangeStatusCompletedEventHandler OrderChangeStatusCompleted;
        
        public event OrderDeliveryChangeStatusCompletedEventHandler OrderDeliveryChangeStatusCompleted;
        
        public event OrderStatusGetAllCompletedEventHandler OrderStatusGetAllCompleted;
        
        public event OrderPaymentGetAllCompletedEventHandler OrderPaymentGetAllCompleted;
        
        public event OrderDeliveryBlankRemoveByDTOCompletedEventHandler OrderDeliveryBlankRemoveByDTOCompleted;
        
        public event OrderItemUpdateOrderDeliveryIdCompletedEventHandler OrderItemUpdateOrderDeliveryIdCompleted;
        
        /// <summary>
        /// Delivery insert or update and invoice number insert or update are separate events, even
        /// where both apply to the same delivery.
        /// </summary>
        public event OrderDeliveryInsertUpdateCompletedEventHandler OrderDeliveryInsertUpdateCompleted;
        
        public event OrderDeliveryInvoiceNumberInsertUpdateCompletedEventHandler OrderDeliveryInvoiceNumberInsertUpdateCompleted;
        
        public event OrderChangeStatusByIdCompletedEventHandler OrderChangeStatusByIdCompleted;
        
        public event OrderChangeTrackingNumberCompletedEventHandler OrderChangeTrackingNumberCompleted;
        
        public event OrderDeliveryChangeTrackingNumberCompletedEventHandler OrderDeliveryChangeTrackingNumberCompleted;
        
        /// <summary>
        /// The client lookups come in plain and V3 forms and in by-CPF, by-email and by-guid forms,
        /// each with its own event. The extended-info events are likewise separate from the basic
        /// client lookups.
        /// </summary>
        public event ClientGetCompletedEventHandler ClientGetCompleted;
        
        public event ClientGetV3CompletedEventHandler ClientGetV3Completed;
        
        public event ClientGetByCPFCompletedEventHandler ClientGetByCPFCompleted;
        
        public event ClientGetByEmailCompletedEventHandler ClientGetByEmailCompleted;
        
        public event ClientGetByEmailV3CompletedEventHandler ClientGetByEmailV3Completed;
        
        public event ClientGetByGuidCompletedEventHandler ClientGetByGuidCompleted;
        
        public event ClientGetByGuidV3CompletedEventHandler ClientGetByGuidV3Completed;
        
        public event ClientGetExtendedInfoCompletedEventHandler ClientGetExtendedInfoCompleted;
        
        public event ClientGetExtendedInfoByCPFCompletedEventHandler ClientGetExtendedInfoByCPFCompleted;
        
        /// <summary>
        /// Handlers attached to any event in this class stay referenced by the Service instance
        /// until removed, which keeps the subscriber alive as long as the instance lives.
        /// </summary>
        public event ClientGetAllFromCreatedDateAndIdCompletedEventHandler ClientGetAllFromCreatedDateAndIdCompleted;
    }
}
