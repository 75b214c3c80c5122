namespace lormero.Negocio.ws_Vtex {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System.Xml.Schema;
    using System.Web.Services;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9031")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Vtex.Commerce.WebApps.AdminWcfService.Con" +
        "tracts")]
    public partial class OrderDTO {
        
        private AddressOrderDTO addressField;
        
        private string affiliateIdField;
        
        private string campaignField;
        
        private ClientDTO clientField;
        
        private string clientIPField;
        
        private System.Nullable<int> clientIdField;
        
        private bool clientIdFieldSpecified;
        
        private string couponField;
        
        private GiftListStockKeepingUnitDTO[] giftListStockKeepingUnitsField;
        
        private System.Nullable<int> idField;
        
        private bool idFieldSpecified;
        
        private string idV3Field;
        
        private bool isGiftListField;
        
        private bool isGiftListFieldSpecified;
        
        private bool isMultiStoreField;
        
        private bool isMultiStoreFieldSpecified;
        
        private string keywordsField;
        
        private OrderDiscountDTO[] listOrderDiscountField;
        
        private string mediaField;
        
        private OrderDeliveryDTO[] orderDeliveriesField;
        
        private OrderInvoiceDTO[] orderInvoicesField;
        
        private OrderPaymentDTO[] orderPaymentsField;
        
        private System.Nullable<System.DateTime> purchaseDateField;
        
        private bool purchaseDateFieldSpecified;
        
        private System.Nullable<System.DateTimeOffset> purchaseDateUtcField;
        
        private string sourceField;
        
        private int storeIdField;
        
        private bool storeIdFieldSpecified;
        
        private string storeNameField;
        
        private System.Nullable<decimal> taxField;
        
        private bool taxFieldSpecified;
        
        private System.Nullable<int> telemarketingIdField;
        
        private bool telemarketingIdFieldSpecified;
        
        private string telemarketingLoginField;
        
        private string telemarketingObservationField;
        
        private string telemarketingStoreLocatorCodeField;
        
        private string telemarketingStoreLocatorNameField;
        
        private System.Nullable<decimal> _CostField;
        
        private bool _CostFieldSpecified;
        
        private System.Nullable<decimal> _CostFinalField;
        
        private bool _CostFinalFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public AddressOrderDTO Address {
            get {
                return this.addressField;
            }
            set {
                this.addressField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string AffiliateId {
            get {
                return this.affiliateIdField;
            }
            set {
                this.affiliateIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Campaign {
            get {
                return this.campaignField;
            }
            set {
                this.campaignField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public ClientDTO Client {
            get {
                return this.clientField;
            }
            set {
                this.clientField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ClientIP {
            get {
                return this.clientIPField;
            }
            set {
                this.clientIPField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> ClientId {
            get {
                return this.clientIdField;
            }
            set {
                this.clientIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ClientIdSpecified {
            get {
                return this.clientIdFieldSpecified;
            }
            set {
                this.clientIdFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Coupon {
            get {
                return this.couponField;
            }
            set {
                this.couponField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public GiftListStockKeepingUnitDTO[] GiftListStockKeepingUnits {
            get {
                return this.giftListStockKeepingUnitsField;
            }
            set {
                this.giftListStockKeepingUnitsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IdSpecified {
            get {
                return this.idFieldSpecified;
            }
            set {
                this.idFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string IdV3 {
            get {
                return this.idV3Field;
            }
            set {
                this.idV3Field = value;
            }
        }
        
        public bool IsGiftList {
            get {
                return this.isGiftListField;
            }
            set {
                this.isGiftListField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsGiftListSpecified {
            get {
                return this.isGiftListFieldSpecified;
            }
            set {
                this.isGiftListFieldSpecified = value;
            }
        }
        
        public bool IsMultiStore {
            get {
                return this.isMultiStoreField;
            }
            set {
                this.isMultiStoreField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsMultiStoreSpecified {
            get {
                return this.isMultiStoreFieldSpecified;
            }
            set {
                this.isMultiStoreFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Keywords {
            get {
                return this.keywordsField;
            }
            set {
                this.keywordsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public OrderDiscountDTO[] ListOrderDiscount {
            get {
                return this.listOrderDiscountField;
            }
            set {
                this.listOrderDiscountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Media {
            get {
                return this.mediaField;
            }
            set {
                this.mediaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public OrderDeliveryDTO[] OrderDeliveries {
            get {
                return this.orderDeliveriesField;
            }
            set {
                this.orderDeliveriesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public OrderInvoiceDTO[] OrderInvoices {
            get {
                return this.orderInvoicesField;
            }
            set {
                this.orderInvoicesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public OrderPaymentDTO[] OrderPayments {
            get {
                return this.orderPaymentsField;
            }
            set {
                this.orderPaymentsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> PurchaseDate {
            get {
                return this.purchaseDateField;
            }
            set {
                this.purchaseDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PurchaseDateSpecified {
            get {
                return this.purchaseDateFieldSpecified;
            }
            set {
                this.purchaseDateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTimeOffset> PurchaseDateUtc {
            get {
                return this.purchaseDateUtcField;
            }
            set {
                this.purchaseDateUtcField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Source {
            get {
                return this.sourceField;
            }
            set {
                this.sourceField = value;
            }
        }
        
        public int StoreId {
            get {
                return this.storeIdField;
            }
            set {
                this.storeIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StoreIdSpecified {
            get {
                return this.storeIdFieldSpecified;
            }
            set {
                this.storeIdFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string StoreName {
            get {
                return this.storeNameField;
            }
            set {
                this.storeNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> Tax {
            get {
                return this.taxField;
            }
            set {
                this.taxField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TaxSpecified {
            get {
                return this.taxFieldSpecified;
            }
            set {
                this.taxFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> TelemarketingId {
            get {
                return this.telemarketingIdField;
            }
            set {
                this.telemarketingIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TelemarketingIdSpecified {
            get {
                return this.telemarketingIdFieldSpecified;
            }
            set {
                this.telemarketingIdFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string TelemarketingLogin {
            get {
                return this.telemarketingLoginField;
            }
            set {
                this.telemarketingLoginField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string TelemarketingObservation {
            get {
                return this.telemarketingObservationField;
            }
            set {
                this.telemarketingObservationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string TelemarketingStoreLocatorCode {
            get {
                return this.telemarketingStoreLocatorCodeField;
            }
            set {
                this.telemarketingStoreLocatorCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string TelemarketingStoreLocatorName {
            get {
                return this.telemarketingStoreLocatorNameField;
            }
            set {
                this.telemarketingStoreLocatorNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> _Cost {
            get {
                return this._CostField;
            }
            set {
                this._CostField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool _CostSpecified {
            get {
                return this._CostFieldSpecified;
            }
            set {
                this._CostFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> _CostFinal {
            get {
                return this._CostFinalField;
            }
            set {
                this._CostFinalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool _CostFinalSpecified {
            get {
                return this._CostFinalFieldSpecified;
            }
            set {
                this._CostFinalFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9031")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Vtex.Commerce.WebApps.AdminWcfService.Con" +
        "tracts")]
    public partial class GiftListStockKeepingUnitDTO {
        
        private System.Nullable<System.DateTime> dateCreatedField;
        
        private bool dateCreatedFieldSpecified;
        
        private System.Nullable<System.DateTime> datePurchasedField;
        
        private bool datePurchasedFieldSpecified;
        
        private System.Nullable<decimal> freightAndServicesValueField;
        
        private bool freightAndServicesValueFieldSpecified;
        
        private System.Nullable<int> giftListIdField;
        
        private bool giftListIdFieldSpecified;
        
        private System.Nullable<int> giftListSkuIdField;
        
        private bool giftListSkuIdFieldSpecified;
        
        private System.Nullable<int> insertedByClientIdField;
        
        private bool insertedByClientIdFieldSpecified;
        
        private string insertedByProfileSystemUserIdField;
        
        private System.Nullable<decimal> itemValueField;
        
        private bool itemValueFieldSpecified;
        
        private string omsOrderIdField;
        
        private System.Nullable<int> orderIdField;
        
        private bool orderIdFieldSpecified;
        
        private string orderMessageField;
        
        private string orderMessageFromField;
        
        private string orderMessageToField;
        
        private string orderResponseMessageField;
        
        private System.Nullable<int> skuIdField;
        
        private bool skuIdFieldSpecified;
        
        private System.Nullable<int> wishedByClientIdField;
        
        private bool wishedByClientIdFieldSpecified;
        
        private string wishedByProfileSystemUserIdField;
        
        private System.Nullable<bool> _IsOrderFinishedField;
        
        private bool _IsOrderFinishedFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> DateCreated {
            get {
                return this.dateCreatedField;
            }
            set {
                this.dateCreatedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DateCreatedSpecified {
            get {
                return this.dateCreatedFieldSpecified;
            }
            set {
                this.dateCreatedFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> DatePurchased {
            get {
                return this.datePurchasedField;
            }
            set {
                this.datePurchasedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DatePurchasedSpecified {
            get {
                return this.datePurchasedFieldSpecified;
            }
            set {
                this.datePurchasedFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> FreightAndServicesValue {
            get {
                return this.freightAndServicesValueField;
            }
            set {
                this.freightAndServicesValueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FreightAndServicesValueSpecified {
            get {
                return this.freightAndServicesValueFieldSpecified;
            }
            set {
                this.freightAndServicesValueFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> GiftListId {
            get {
                return this.giftListIdField;
            }
            set {
                this.giftListIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GiftListIdSpecified {
            get {
                return this.giftListIdFieldSpecified;
            }
            set {
                this.giftListIdFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> GiftListSkuId {
            get {
                return this.giftListSkuIdField;
            }
            set {
                this.giftListSkuIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GiftListSkuIdSpecified {
            get {
                return this.giftListSkuIdFieldSpecified;
            }
            set {
                this.giftListSkuIdFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> InsertedByClientId {
            get {
                return this.insertedByClientIdField;
            }
            set {
                this.insertedByClientIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool InsertedByClientIdSpecified {
            get {
                return this.insertedByClientIdFieldSpecified;
            }
            set {
                this.insertedByClientIdFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string InsertedByProfileSystemUserId {
            get {
                return this.insertedByProfileSystemUserIdField;
            }
            set {
                this.insertedByProfileSystemUserIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> ItemValue {
            get {
                return this.itemValueField;
            }
            set {
                this.itemValueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ItemValueSpecified {
            get {
                return this.itemValueFieldSpecified;
            }
            set {
                this.itemValueFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string OmsOrderId {
            get {
                return this.omsOrderIdField;
            }
            set {
                this.omsOrderIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> OrderId {
            get {
                return this.orderIdField;
            }
            set {
                this.orderIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OrderIdSpecified {
            get {
                return this.orderIdFieldSpecified;
            }
            set {
                this.orderIdFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string OrderMessage {
            get {
                return this.orderMessageField;
            }
            set {
                this.orderMessageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string OrderMessageFrom {
            get {
                return this.orderMessageFromField;
            }
            set {
                this.orderMessageFromField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string OrderMessageTo {
            get {
                return this.orderMessageToField;
            }
            set {
                this.orderMessageToField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string OrderResponseMessage {
            get {
                return this.orderResponseMessageField;
            }
            set {
                this.orderResponseMessageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> SkuId {
            get {
                return this.skuIdField;
            }
            set {
                this.skuIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SkuIdSpecified {
            get {
                return this.skuIdFieldSpecified;
            }
            set {
                this.skuIdFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> WishedByClientId {
            get {
                return this.wishedByClientIdField;
            }
            set {
                this.wishedByClientIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool WishedByClientIdSpecified {
            get {
                return this.wishedByClientIdFieldSpecified;
            }
            set {
                this.wishedByClientIdFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string WishedByProfileSystemUserId {
            get {
                return this.wishedByProfileSystemUserIdField;
            }
            set {
                this.wishedByProfileSystemUserIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> _IsOrderFinished {
            get {
                return this._IsOrderFinishedField;
            }
            set {
                this._IsOrderFinishedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool _IsOrderFinishedSpecified {
            get {
                return this._IsOrderFinishedFieldSpecified;
            }
            set {
                this._IsOrderFinishedFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9031")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Vtex.Commerce.WebApps.AdminWcfService.Con" +
        "tracts")]
    public partial class OrderInvoiceDTO {
        
        private string courierField;
        
        private string embeddedInvoiceField;
        
        private string invoiceNumberField;
        
        private string invoiceUrlField;
        
        private decimal invoiceValueField;
        
        private bool invoiceValueFieldSpecified;
        
        private System.Nullable<System.DateTime> issuanceDateField;
        
        private bool issuanceDateFieldSpecified;
        
        private int orderIdField;
        
        private bool orderIdFieldSpecified;
        
        private string orderIdV3Field;
        
        private OrderInvoiceStockKeepingUnitDTO[] stockKeepingUnitsField;
        
        private string trackingNumberField;
        
        private string trackingUrlField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Courier {
            get {
                return this.courierField;
            }
            set {
                this.courierField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string EmbeddedInvoice {
            get {
                return this.embeddedInvoiceField;
            }
            set {
                this.embeddedInvoiceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string InvoiceNumber {
            get {
                return this.invoiceNumberField;
            }
            set {
                this.invoiceNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string InvoiceUrl {
            get {
                return this.invoiceUrlField;
            }
            set {
                this.invoiceUrlField = value;
            }
        }
        
        public decimal InvoiceValue {
            get {
                return this.invoiceValueField;
            }
            set {
                this.invoiceValueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool InvoiceValueSpecified {
            get {
                return this.invoiceValueFieldSpecified;
            }
            set {
                this.invoiceValueFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> IssuanceDate {
            get {
                return this.issuanceDateField;
            }
            set {
                this.issuanceDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IssuanceDateSpecified {
            get {
                return this.issuanceDateFieldSpecified;
            }
            set {
                this.issuanceDateFieldSpecified = value;
            }
        }
        
        public int OrderId {
            get {
                return this.orderIdField;
            }
            set {
                this.orderIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OrderIdSpecified {
            get {
                return this.orderIdFieldSpecified;
            }
            set {
                this.orderIdFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string OrderIdV3 {
            get {
                return this.orderIdV3Field;
            }
            set {
                this.orderIdV3Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public OrderInvoiceStockKeepingUnitDTO[] StockKeepingUnits {
            get {
                return this.stockKeepingUnitsField;
            }
            set {
                this.stockKeepingUnitsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string TrackingNumber {
            get {
                return this.trackingNumberField;
            }
            set {
                this.trackingNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string TrackingUrl {
            get {
                return this.trackingUrlField;
            }
            set {
                this.trackingUrlField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9031")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Vtex.Commerce.WebApps.AdminWcfService.Con" +
        "tracts")]
    public partial class OrderInvoiceStockKeepingUnitDTO {
        
        private System.Nullable<decimal> priceField;
        
        private bool priceFieldSpecified;
        
        private System.Nullable<int> quantityField;
        
        private bool quantityFieldSpecified;
        
        private System.Nullable<int> stockKeepingUnitIdField;
        
        private bool stockKeepingUnitIdFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> Price {
            get {
                return this.priceField;
            }
            set {
                this.priceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PriceSpecified {
            get {
                return this.priceFieldSpecified;
            }
            set {
                this.priceFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> Quantity {
            get {
                return this.quantityField;
            }
            set {
                this.quantityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool QuantitySpecified {
            get {
                return this.quantityFieldSpecified;
            }
            set {
                this.quantityFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> StockKeepingUnitId {
            get {
                return this.stockKeepingUnitIdField;
            }
            set {
                this.stockKeepingUnitIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StockKeepingUnitIdSpecified {
            get {
                return this.stockKeepingUnitIdFieldSpecified;
            }
            set {
                this.stockKeepingUnitIdFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9031")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Vtex.Commerce.WebApps.AdminWcfService.Con" +
        "tracts")]
    public partial class ClientCandidateDTO {
        
        private int idGroupClientCandidateField;
        
        private bool idGroupClientCandidateFieldSpecified;
        
        private string nameField;
        
        private string textField;
        
        private string[] listCpfField;
        
        private string[] listEmailField;
        
        public int IdGroupClientCandidate {
            get {
                return this.idGroupClientCandidateField;
            }
            set {
                this.idGroupClientCandidateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IdGroupClientCandidateSpecified {
            get {
                return this.idGroupClientCandidateFieldSpecified;
            }
            set {
                this.idGroupClientCandidateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Text {
            get {
                return this.textField;
            }
            set {
                this.textField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://schemas.microsoft.com/2003/10/Serialization/Arrays")]
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public string[] listCpf {
            get {
                return this.listCpfField;
            }
            set {
                this.listCpfField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://schemas.microsoft.com/2003/10/Serialization/Arrays")]
        public string[] listEmail {
            get {
                return this.listEmailField;
            }
            set {
                this.listEmailField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9031")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Vtex.Commerce.WebApps.AdminWcfService.Con" +
        "tracts")]
    public partial class IntegrationWarehouseDTO {
        
        private System.Nullable<int> idField;
        
        private bool idFieldSpecified;
        
        private int idIntegrationField;
        
        private bool idIntegrationFieldSpecified;
        
        private int idWarehouseField;
        
        private bool idWarehouseFieldSpecified;
        
        private string warehouseAbacosKeyField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IdSpecified {
            get {
                return this.idFieldSpecified;
            }
            set {
                this.idFieldSpecified = value;
            }
        }
        
        public int IdIntegration {
            get {
                return this.idIntegrationField;
            }
            set {
                this.idIntegrationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IdIntegrationSpecified {
            get {
                return this.idIntegrationFieldSpecified;
            }
            set {
                this.idIntegrationFieldSpecified = value;
            }
        }
        
        public int IdWarehouse {
            get {
                return this.idWarehouseField;
            }
            set {
                this.idWarehouseField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IdWarehouseSpecified {
            get {
                return this.idWarehouseFieldSpecified;
            }
            set {
                this.idWarehouseFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string WarehouseAbacosKey {
            get {
                return this.warehouseAbacosKeyField;
            }
            set {
                this.warehouseAbacosKeyField = value;
            }
        }
    }
}
