namespace lormero.Negocio.ws_Vtex {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9031")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Vtex.Commerce.WebApps.AdminWcfService.Contracts" +
        "")]
    public partial class OrderItemDTO {

        private int? buyTogetherDiscountIdField;

        private bool buyTogetherDiscountIdFieldSpecified;

        private decimal? costField;

        private bool costFieldSpecified;

        private decimal? costOffField;

        private bool costOffFieldSpecified;

        private decimal? cupomValueField;

        private bool cupomValueFieldSpecified;

        private decimal? cupomValueOffField;

        private bool cupomValueOffFieldSpecified;

        private OrderItemDiscountDTO[] discountsField;

        private int? giftDiscountIdField;

        private bool giftDiscountIdFieldSpecified;

        private int? idField;

        private bool idFieldSpecified;

        private bool? isGiftField;

        private bool isGiftFieldSpecified;

        private bool? isKitField;

        private bool isKitFieldSpecified;

        private bool? isStockImpactField;

        private bool isStockImpactFieldSpecified;

        private int? itemIdField;

        private bool itemIdFieldSpecified;

        private decimal? listPriceField;

        private bool listPriceFieldSpecified;

        private string measurementUnitField;

        private int? orderDeliveryIdField;

        private bool orderDeliveryIdFieldSpecified;

        private OrderItemServiceDTO[] orderItemServicesField;

        private int? parentOrderItemIdField;

        private bool parentOrderItemIdFieldSpecified;

        private int? productIdField;

        private bool productIdFieldSpecified;

        private string productRefIdField;

        private string refIdField;

        private decimal? shippingCostField;

        private bool shippingCostFieldSpecified;

        private decimal? shippingCostOffField;

        private bool shippingCostOffFieldSpecified;

        private int? stockLikelyIdField;

        private bool stockLikelyIdFieldSpecified;

        private string stockLikelyIdV3Field;

        private decimal? unitMultiplierField;

        private bool unitMultiplierFieldSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public int? BuyTogetherDiscountId {
            get {
                return this.buyTogetherDiscountIdField;
            }
            set {
                this.buyTogetherDiscountIdField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BuyTogetherDiscountIdSpecified {
            get {
                return this.buyTogetherDiscountIdFieldSpecified;
            }
            set {
                this.buyTogetherDiscountIdFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public decimal? Cost {
            get {
                return this.costField;
            }
            set {
                this.costField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CostSpecified {
            get {
                return this.costFieldSpecified;
            }
            set {
                this.costFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public decimal? CostOff {
            get {
                return this.costOffField;
            }
            set {
                this.costOffField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CostOffSpecified {
            get {
                return this.costOffFieldSpecified;
            }
            set {
                this.costOffFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public decimal? CupomValue {
            get {
                return this.cupomValueField;
            }
            set {
                this.cupomValueField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CupomValueSpecified {
            get {
                return this.cupomValueFieldSpecified;
            }
            set {
                this.cupomValueFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public decimal? CupomValueOff {
            get {
                return this.cupomValueOffField;
            }
            set {
                this.cupomValueOffField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CupomValueOffSpecified {
            get {
                return this.cupomValueOffFieldSpecified;
            }
            set {
                this.cupomValueOffFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public OrderItemDiscountDTO[] Discounts {
            get {
                return this.discountsField;
            }
            set {
                this.discountsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public int? GiftDiscountId {
            get {
                return this.giftDiscountIdField;
            }
            set {
                this.giftDiscountIdField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GiftDiscountIdSpecified {
            get {
                return this.giftDiscountIdFieldSpecified;
            }
            set {
                this.giftDiscountIdFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public int? Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IdSpecified {
            get {
                return this.idFieldSpecified;
            }
            set {
                this.idFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public bool? IsGift {
            get {
                return this.isGiftField;
            }
            set {
                this.isGiftField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsGiftSpecified {
            get {
                return this.isGiftFieldSpecified;
            }
            set {
                this.isGiftFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public bool? IsKit {
            get {
                return this.isKitField;
            }
            set {
                this.isKitField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsKitSpecified {
            get {
                return this.isKitFieldSpecified;
            }
            set {
                this.isKitFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public bool? IsStockImpact {
            get {
                return this.isStockImpactField;
            }
            set {
                this.isStockImpactField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsStockImpactSpecified {
            get {
                return this.isStockImpactFieldSpecified;
            }
            set {
                this.isStockImpactFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public int? ItemId {
            get {
                return this.itemIdField;
            }
            set {
                this.itemIdField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ItemIdSpecified {
            get {
                return this.itemIdFieldSpecified;
            }
            set {
                this.itemIdFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public decimal? ListPrice {
            get {
                return this.listPriceField;
            }
            set {
                this.listPriceField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ListPriceSpecified {
            get {
                return this.listPriceFieldSpecified;
            }
            set {
                this.listPriceFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string MeasurementUnit {
            get {
                return this.measurementUnitField;
            }
            set {
                this.measurementUnitField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public int? OrderDeliveryId {
            get {
                return this.orderDeliveryIdField;
            }
            set {
                this.orderDeliveryIdField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OrderDeliveryIdSpecified {
            get {
                return this.orderDeliveryIdFieldSpecified;
            }
            set {
                this.orderDeliveryIdFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public OrderItemServiceDTO[] OrderItemServices {
            get {
                return this.orderItemServicesField;
            }
            set {
                this.orderItemServicesField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public int? ParentOrderItemId {
            get {
                return this.parentOrderItemIdField;
            }
            set {
                this.parentOrderItemIdField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ParentOrderItemIdSpecified {
            get {
                return this.parentOrderItemIdFieldSpecified;
            }
            set {
                this.parentOrderItemIdFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public int? ProductId {
            get {
                return this.productIdField;
            }
            set {
                this.productIdField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ProductIdSpecified {
            get {
                return this.productIdFieldSpecified;
            }
            set {
                this.productIdFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ProductRefId {
            get {
                return this.productRefIdField;
            }
            set {
                this.productRefIdField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string RefId {
            get {
                return this.refIdField;
            }
            set {
                this.refIdField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public decimal? ShippingCost {
            get {
                return this.shippingCostField;
            }
            set {
                this.shippingCostField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ShippingCostSpecified {
            get {
                return this.shippingCostFieldSpecified;
            }
            set {
                this.shippingCostFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public decimal? ShippingCostOff {
            get {
                return this.shippingCostOffField;
            }
            set {
                this.shippingCostOffField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ShippingCostOffSpecified {
            get {
                return this.shippingCostOffFieldSpecified;
            }
            set {
                this.shippingCostOffFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public int? StockLikelyId {
            get {
                return this.stockLikelyIdField;
            }
            set {
                this.stockLikelyIdField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StockLikelyIdSpecified {
            get {
                return this.stockLikelyIdFieldSpecified;
            }
            set {
                this.stockLikelyIdFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string StockLikelyIdV3 {
            get {
                return this.stockLikelyIdV3Field;
            }
            set {
                this.stockLikelyIdV3Field = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public decimal? UnitMultiplier {
            get {
                return this.unitMultiplierField;
            }
            set {
                this.unitMultiplierField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UnitMultiplierSpecified {
            get {
                return this.unitMultiplierFieldSpecified;
            }
            set {
                this.unitMultiplierFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9031")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Vtex.Commerce.WebApps.AdminWcfService.Contracts" +
        "")]
    public partial class DistributionCenterDTO {

        private int? distributionCenterIDField;

        private bool distributionCenterIDFieldSpecified;

        private int? handlingTimeCostField;

        private bool handlingTimeCostFieldSpecified;

        private string nameField;

        private int? priorityField;

        private bool priorityFieldSpecified;

        private string taxIDField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public int? DistributionCenterID {
            get {
                return this.distributionCenterIDField;
            }
            set {
                this.distributionCenterIDField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DistributionCenterIDSpecified {
            get {
                return this.distributionCenterIDFieldSpecified;
            }
            set {
                this.distributionCenterIDFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public int? HandlingTimeCost {
            get {
                return this.handlingTimeCostField;
            }
            set {
                this.handlingTimeCostField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HandlingTimeCostSpecified {
            get {
                return this.handlingTimeCostFieldSpecified;
            }
            set {
                this.handlingTimeCostFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public int? Priority {
            get {
                return this.priorityField;
            }
            set {
                this.priorityField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PrioritySpecified {
            get {
                return this.priorityFieldSpecified;
            }
            set {
                this.priorityFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string TaxID {
            get {
                return this.taxIDField;
            }
            set {
                this.taxIDField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9031")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Vtex.Commerce.WebApps.AdminWcfService.Contracts" +
        "")]
    public partial class OrderDeliveryDTO {

        private System.DateTime? dateExpectedDeliveryField;

        private bool dateExpectedDeliveryFieldSpecified;

        private int? daysForDistributionCenterProcessingField;

        private bool daysForDistributionCenterProcessingFieldSpecified;

        private int? daysForFreightDeliveryField;

        private bool daysForFreightDeliveryFieldSpecified;

        private int? daysForStockProcessingField;

        private bool daysForStockProcessingFieldSpecified;

        private System.DateTime? deliveryDateField;

        private bool deliveryDateFieldSpecified;

        private DistributionCenterDTO distributionCenterField;

        private int? freightIdField;

        private bool freightIdFieldSpecified;

        private string freightIdV3Field;

        private string freightNameField;

        private int? freightTypeIdField;

        private bool freightTypeIdFieldSpecified;

        private int? idField;

        private bool idFieldSpecified;

        private string invoiceNumberField;

        private int? managementIdField;

        private bool managementIdFieldSpecified;

        private int? orderIdField;

        private bool orderIdFieldSpecified;

        private OrderItemDTO[] orderItemsField;

        private OrderStatusDTO orderStatusField;

        private string orderStatusIdField;

        private System.DateTime? scheduledDateField;

        private bool scheduledDateFieldSpecified;

        private string scheduledShiftField;

        private int? statusAdministratorIdField;

        private bool statusAdministratorIdFieldSpecified;

        private System.DateTime? stausChangeDateField;

        private bool stausChangeDateFieldSpecified;

        private string trackingNumberField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.DateTime? DateExpectedDelivery {
            get {
                return this.dateExpectedDeliveryField;
            }
            set {
                this.dateExpectedDeliveryField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DateExpectedDeliverySpecified {
            get {
                return this.dateExpectedDeliveryFieldSpecified;
            }
            set {
                this.dateExpectedDeliveryFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public int? DaysForDistributionCenterProcessing {
            get {
                return this.daysForDistributionCenterProcessingField;
            }
            set {
                this.daysForDistributionCenterProcessingField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DaysForDistributionCenterProcessingSpecified {
            get {
                return this.daysForDistributionCenterProcessingFieldSpecified;
            }
            set {
                this.daysForDistributionCenterProcessingFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public int? DaysForFreightDelivery {
            get {
                return this.daysForFreightDeliveryField;
            }
            set {
                this.daysForFreightDeliveryField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DaysForFreightDeliverySpecified {
            get {
                return this.daysForFreightDeliveryFieldSpecified;
            }
            set {
                this.daysForFreightDeliveryFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public int? DaysForStockProcessing {
            get {
                return this.daysForStockProcessingField;
            }
            set {
                this.daysForStockProcessingField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DaysForStockProcessingSpecified {
            get {
                return this.daysForStockProcessingFieldSpecified;
            }
            set {
                this.daysForStockProcessingFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.DateTime? DeliveryDate {
            get {
                return this.deliveryDateField;
            }
            set {
                this.deliveryDateField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DeliveryDateSpecified {
            get {
                return this.deliveryDateFieldSpecified;
            }
            set {
                this.deliveryDateFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public DistributionCenterDTO DistributionCenter {
            get {
                return this.distributionCenterField;
            }
            set {
                this.distributionCenterField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public int? FreightId {
            get {
                return this.freightIdField;
            }
            set {
                this.freightIdField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FreightIdSpecified {
            get {
                return this.freightIdFieldSpecified;
            }
            set {
                this.freightIdFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string FreightIdV3 {
            get {
                return this.freightIdV3Field;
            }
            set {
                this.freightIdV3Field = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string FreightName {
            get {
                return this.freightNameField;
            }
            set {
                this.freightNameField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public int? FreightTypeId {
            get {
                return this.freightTypeIdField;
            }
            set {
                this.freightTypeIdField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FreightTypeIdSpecified {
            get {
                return this.freightTypeIdFieldSpecified;
            }
            set {
                this.freightTypeIdFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public int? Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IdSpecified {
            get {
                return this.idFieldSpecified;
            }
            set {
                this.idFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string InvoiceNumber {
            get {
                return this.invoiceNumberField;
            }
            set {
                this.invoiceNumberField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public int? ManagementId {
            get {
                return this.managementIdField;
            }
            set {
                this.managementIdField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ManagementIdSpecified {
            get {
                return this.managementIdFieldSpecified;
            }
            set {
                this.managementIdFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public int? OrderId {
            get {
                return this.orderIdField;
            }
            set {
                this.orderIdField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OrderIdSpecified {
            get {
                return this.orderIdFieldSpecified;
            }
            set {
                this.orderIdFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public OrderItemDTO[] OrderItems {
            get {
                return this.orderItemsField;
            }
            set {
                this.orderItemsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public OrderStatusDTO OrderStatus {
            get {
                return this.orderStatusField;
            }
            set {
                this.orderStatusField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string OrderStatusId {
            get {
                return this.orderStatusIdField;
            }
            set {
                this.orderStatusIdField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.DateTime? ScheduledDate {
            get {
                return this.scheduledDateField;
            }
            set {
                this.scheduledDateField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ScheduledDateSpecified {
            get {
                return this.scheduledDateFieldSpecified;
            }
            set {
                this.scheduledDateFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ScheduledShift {
            get {
                return this.scheduledShiftField;
            }
            set {
                this.scheduledShiftField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public int? StatusAdministratorId {
            get {
                return this.statusAdministratorIdField;
            }
            set {
                this.statusAdministratorIdField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StatusAdministratorIdSpecified {
            get {
                return this.statusAdministratorIdFieldSpecified;
            }
            set {
                this.statusAdministratorIdFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.DateTime? StausChangeDate {
            get {
                return this.stausChangeDateField;
            }
            set {
                this.stausChangeDateField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StausChangeDateSpecified {
            get {
                return this.stausChangeDateFieldSpecified;
            }
            set {
                this.stausChangeDateFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string TrackingNumber {
            get {
                return this.trackingNumberField;
            }
            set {
                this.trackingNumberField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9031")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Vtex.Commerce.WebApps.AdminWcfService.Contracts" +
        "")]
    public partial class OrderDiscountDTO {

        private int? discountIdField;

        private bool discountIdFieldSpecified;

        private int? idField;

        private bool idFieldSpecified;

        private string nameField;

        private int? orderIdField;

        private bool orderIdFieldSpecified;

        private int? skuIdField;

        private bool skuIdFieldSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public int? DiscountId {
            get {
                return this.discountIdField;
            }
            set {
                this.discountIdField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DiscountIdSpecified {
            get {
                return this.discountIdFieldSpecified;
            }
            set {
                this.discountIdFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public int? Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IdSpecified {
            get {
                return this.idFieldSpecified;
            }
            set {
                this.idFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public int? OrderId {
            get {
                return this.orderIdField;
            }
            set {
                this.orderIdField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OrderIdSpecified {
            get {
                return this.orderIdFieldSpecified;
            }
            set {
                this.orderIdFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public int? SkuId {
            get {
                return this.skuIdField;
            }
            set {
                this.skuIdField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SkuIdSpecified {
            get {
                return this.skuIdFieldSpecified;
            }
            set {
                this.skuIdFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9031")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Vtex.Commerce.WebApps.AdminWcfService.Contracts" +
        "")]
    public partial class AddressOrderDTO {

        private string addressNameField;

        private string addressTypeField;

        private string celPhoneField;

        private string cityField;

        private string countryField;

        private int? idField;

        private bool idFieldSpecified;

        private string moreField;

        private string neighborhoodField;

        private int? numberField;

        private bool numberFieldSpecified;

        private string numberV3Field;

        private string officePhoneField;

        private string phoneField;

        private string receiverNameField;

        private string referencePointField;

        private string stateField;

        private string streetField;

        private string zipCodeField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string AddressName {
            get {
                return this.addressNameField;
            }
            set {
                this.addressNameField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string AddressType {
            get {
                return this.addressTypeField;
            }
            set {
                this.addressTypeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CelPhone {
            get {
                return this.celPhoneField;
            }
            set {
                this.celPhoneField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string City {
            get {
                return this.cityField;
            }
            set {
                this.cityField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Country {
            get {
                return this.countryField;
            }
            set {
                this.countryField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public int? Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IdSpecified {
            get {
                return this.idFieldSpecified;
            }
            set {
                this.idFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string More {
            get {
                return this.moreField;
            }
            set {
                this.moreField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Neighborhood {
            get {
                return this.neighborhoodField;
            }
            set {
                this.neighborhoodField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public int? Number {
            get {
                return this.numberField;
            }
            set {
                this.numberField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NumberSpecified {
            get {
                return this.numberFieldSpecified;
            }
            set {
                this.numberFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string NumberV3 {
            get {
                return this.numberV3Field;
            }
            set {
                this.numberV3Field = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string OfficePhone {
            get {
                return this.officePhoneField;
            }
            set {
                this.officePhoneField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Phone {
            get {
                return this.phoneField;
            }
            set {
                this.phoneField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ReceiverName {
            get {
                return this.receiverNameField;
            }
            set {
                this.receiverNameField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ReferencePoint {
            get {
                return this.referencePointField;
            }
            set {
                this.referencePointField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string State {
            get {
                return this.stateField;
            }
            set {
                this.stateField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Street {
            get {
                return this.streetField;
            }
            set {
                this.streetField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ZipCode {
            get {
                return this.zipCodeField;
            }
            set {
                this.zipCodeField = value;
            }
        }
    }
}
