namespace lormero.Negocio.ws_Magento_NorraBex {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.ComponentModel;
    using System.Web.Services;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9031")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="urn:Magento")]
    [System.Serializable()]
    public partial class shoppingCartItemEntity {
        
        private string item_idField;
        
        private string created_atField;
        
        private string updated_atField;
        
        private string product_idField;
        
        private string store_idField;
        
        private string parent_item_idField;
        
        private int is_virtualField;
        
        private bool is_virtualFieldSpecified;
        
        private string skuField;
        
        private string nameField;
        
        private string descriptionField;
        
        private string applied_rule_idsField;
        
        private string additional_dataField;
        
        private string free_shippingField;
        
        private string is_qty_decimalField;
        
        private string no_discountField;
        
        private double weightField;
        
        private bool weightFieldSpecified;
        
        private double qtyField;
        
        private bool qtyFieldSpecified;
        
        private double priceField;
        
        private bool priceFieldSpecified;
        
        private double base_priceField;
        
        private bool base_priceFieldSpecified;
        
        private double custom_priceField;
        
        private bool custom_priceFieldSpecified;
        
        private double discount_percentField;
        
        private bool discount_percentFieldSpecified;
        
        private double discount_amountField;
        
        private bool discount_amountFieldSpecified;
        
        private double base_discount_amountField;
        
        private bool base_discount_amountFieldSpecified;
        
        private double tax_percentField;
        
        private bool tax_percentFieldSpecified;
        
        private double tax_amountField;
        
        private bool tax_amountFieldSpecified;
        
        private double base_tax_amountField;
        
        private bool base_tax_amountFieldSpecified;
        
        private double row_totalField;
        
        private bool row_totalFieldSpecified;
        
        private double base_row_totalField;
        
        private bool base_row_totalFieldSpecified;
        
        private double row_total_with_discountField;
        
        private bool row_total_with_discountFieldSpecified;
        
        private double row_weightField;
        
        private bool row_weightFieldSpecified;
        
        private string product_typeField;
        
        private double base_tax_before_discountField;
        
        private bool base_tax_before_discountFieldSpecified;
        
        private double tax_before_discountField;
        
        private bool tax_before_discountFieldSpecified;
        
        private double original_custom_priceField;
        
        private bool original_custom_priceFieldSpecified;
        
        private double base_costField;
        
        private bool base_costFieldSpecified;
        
        private double price_incl_taxField;
        
        private bool price_incl_taxFieldSpecified;
        
        private double base_price_incl_taxField;
        
        private bool base_price_incl_taxFieldSpecified;
        
        private double row_total_incl_taxField;
        
        private bool row_total_incl_taxFieldSpecified;
        
        private double base_row_total_incl_taxField;
        
        private bool base_row_total_incl_taxFieldSpecified;
        
        private string gift_message_idField;
        
        private string gift_messageField;
        
        private string gift_message_availableField;
        
        private double weee_tax_appliedField;
        
        private bool weee_tax_appliedFieldSpecified;
        
        private double weee_tax_applied_amountField;
        
        private bool weee_tax_applied_amountFieldSpecified;
        
        private double weee_tax_applied_row_amountField;
        
        private bool weee_tax_applied_row_amountFieldSpecified;
        
        private double base_weee_tax_applied_amountField;
        
        private bool base_weee_tax_applied_amountFieldSpecified;
        
        private double base_weee_tax_applied_row_amountField;
        
        private bool base_weee_tax_applied_row_amountFieldSpecified;
        
        private double weee_tax_dispositionField;
        
        private bool weee_tax_dispositionFieldSpecified;
        
        private double weee_tax_row_dispositionField;
        
        private bool weee_tax_row_dispositionFieldSpecified;
        
        private double base_weee_tax_dispositionField;
        
        private bool base_weee_tax_dispositionFieldSpecified;
        
        private double base_weee_tax_row_dispositionField;
        
        private bool base_weee_tax_row_dispositionFieldSpecified;
        
        private string tax_class_idField;
        
        public string item_id {
            get {
                return this.item_idField;
            }
            set {
                this.item_idField = value;
            }
        }
        public string created_at {
            get {
                return this.created_atField;
            }
            set {
                this.created_atField = value;
            }
        }
        public string updated_at {
            get {
                return this.updated_atField;
            }
            set {
                this.updated_atField = value;
            }
        }
        public string product_id {
            get {
                return this.product_idField;
            }
            set {
                this.product_idField = value;
            }
        }
        public string store_id {
            get {
                return this.store_idField;
            }
            set {
                this.store_idField = value;
            }
        }
        public string parent_item_id {
            get {
                return this.parent_item_idField;
            }
            set {
                this.parent_item_idField = value;
            }
        }
        public int is_virtual {
            get {
                return this.is_virtualField;
            }
            set {
                this.is_virtualField = value;
            }
        }
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public bool is_virtualSpecified {
            get {
                return this.is_virtualFieldSpecified;
            }
            set {
                this.is_virtualFieldSpecified = value;
            }
        }
        public string sku {
            get {
                return this.skuField;
            }
            set {
                this.skuField = value;
            }
        }
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        public string applied_rule_ids {
            get {
                return this.applied_rule_idsField;
            }
            set {
                this.applied_rule_idsField = value;
            }
        }
        public string additional_data {
            get {
                return this.additional_dataField;
            }
            set {
                this.additional_dataField = value;
            }
        }
        public string free_shipping {
            get {
                return this.free_shippingField;
            }
            set {
                this.free_shippingField = value;
            }
        }
        public string is_qty_decimal {
            get {
                return this.is_qty_decimalField;
            }
            set {
                this.is_qty_decimalField = value;
            }
        }
        public string no_discount {
            get {
                return this.no_discountField;
            }
            set {
                this.no_discountField = value;
            }
        }
        public double weight {
            get {
                return this.weightField;
            }
            set {
                this.weightField = value;
            }
        }
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public bool weightSpecified {
            get {
                return this.weightFieldSpecified;
            }
            set {
                this.weightFieldSpecified = value;
            }
        }
        public double qty {
            get {
                return this.qtyField;
            }
            set {
                this.qtyField = value;
            }
        }
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public bool qtySpecified {
            get {
                return this.qtyFieldSpecified;
            }
            set {
                this.qtyFieldSpecified = value;
            }
        }
        public double price {
            get {
                return this.priceField;
            }
            set {
                this.priceField = value;
            }
        }
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public bool priceSpecified {
            get {
                return this.priceFieldSpecified;
            }
            set {
                this.priceFieldSpecified = value;
            }
        }
        public double base_price {
            get {
                return this.base_priceField;
            }
            set {
                this.base_priceField = value;
            }
        }
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public bool base_priceSpecified {
            get {
                return this.base_priceFieldSpecified;
            }
            set {
                this.base_priceFieldSpecified = value;
            }
        }
        public double custom_price {
            get {
                return this.custom_priceField;
            }
            set {
                this.custom_priceField = value;
            }
        }
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public bool custom_priceSpecified {
            get {
                return this.custom_priceFieldSpecified;
            }
            set {
                this.custom_priceFieldSpecified = value;
            }
        }
        public double discount_percent {
            get {
                return this.discount_percentField;
            }
            set {
                this.discount_percentField = value;
            }
        }
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public bool discount_percentSpecified {
            get {
                return this.discount_percentFieldSpecified;
            }
            set {
                this.discount_percentFieldSpecified = value;
            }
        }
        public double discount_amount {
            get {
                return this.discount_amountField;
            }
            set {
                this.discount_amountField = value;
            }
        }
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public bool discount_amountSpecified {
            get {
                return this.discount_amountFieldSpecified;
            }
            set {
                this.discount_amountFieldSpecified = value;
            }
        }
        public double base_discount_amount {
            get {
                return this.base_discount_amountField;
            }
            set {
                this.base_discount_amountField = value;
            }
        }
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public bool base_discount_amountSpecified {
            get {
                return this.base_discount_amountFieldSpecified;
            }
            set {
                this.base_discount_amountFieldSpecified = value;
            }
        }
        public double tax_percent {
            get {
                return this.tax_percentField;
            }
            set {
                this.tax_percentField = value;
            }
        }
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public bool tax_percentSpecified {
            get {
                return this.tax_percentFieldSpecified;
            }
            set {
                this.tax_percentFieldSpecified = value;
            }
        }
        public double tax_amount {
            get {
                return this.tax_amountField;
            }
            set {
                this.tax_amountField = value;
            }
        }
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public bool tax_amountSpecified {
            get {
                return this.tax_amountFieldSpecified;
            }
            set {
                this.tax_amountFieldSpecified = value;
            }
        }
        public double base_tax_amount {
            get {
                return this.base_tax_amountField;
            }
            set {
                this.base_tax_amountField = value;
            }
        }
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public bool base_tax_amountSpecified {
            get {
                return this.base_tax_amountFieldSpecified;
            }
            set {
                this.base_tax_amountFieldSpecified = value;
            }
        }
        public double row_total {
            get {
                return this.row_totalField;
            }
            set {
                this.row_totalField = value;
            }
        }
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public bool row_totalSpecified {
            get {
                return this.row_totalFieldSpecified;
            }
            set {
                this.row_totalFieldSpecified = value;
            }
        }
        public double base_row_total {
            get {
                return this.base_row_totalField;
            }
            set {
                this.base_row_totalField = value;
            }
        }
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public bool base_row_totalSpecified {
            get {
                return this.base_row_totalFieldSpecified;
            }
            set {
                this.base_row_totalFieldSpecified = value;
            }
        }
        public double row_total_with_discount {
            get {
                return this.row_total_with_discountField;
            }
            set {
                this.row_total_with_discountField = value;
            }
        }
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public bool row_total_with_discountSpecified {
            get {
                return this.row_total_with_discountFieldSpecified;
            }
            set {
                this.row_total_with_discountFieldSpecified = value;
            }
        }
        public double row_weight {
            get {
                return this.row_weightField;
            }
            set {
                this.row_weightField = value;
            }
        }
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public bool row_weightSpecified {
            get {
                return this.row_weightFieldSpecified;
            }
            set {
                this.row_weightFieldSpecified = value;
            }
        }
        public string product_type {
            get {
                return this.product_typeField;
            }
            set {
                this.product_typeField = value;
            }
        }
        public double base_tax_before_discount {
            get {
                return this.base_tax_before_discountField;
            }
            set {
                this.base_tax_before_discountField = value;
            }
        }
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public bool base_tax_before_discountSpecified {
            get {
                return this.base_tax_before_discountFieldSpecified;
            }
            set {
                this.base_tax_before_discountFieldSpecified = value;
            }
        }
        public double tax_before_discount {
            get {
                return this.tax_before_discountField;
            }
            set {
                this.tax_before_discountField = value;
            }
        }
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public bool tax_before_discountSpecified {
            get {
                return this.tax_before_discountFieldSpecified;
            }
            set {
                this.tax_before_discountFieldSpecified = value;
            }
        }
        public double original_custom_price {
            get {
                return this.original_custom_priceField;
            }
            set {
                this.original_custom_priceField = value;
            }
        }
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public bool original_custom_priceSpecified {
            get {
                return this.original_custom_priceFieldSpecified;
            }
            set {
                this.original_custom_priceFieldSpecified = value;
            }
        }
        public double base_cost {
            get {
                return this.base_costField;
            }
            set {
                this.base_costField = value;
            }
        }
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public bool base_costSpecified {
            get {
                return this.base_costFieldSpecified;
            }
            set {
                this.base_costFieldSpecified = value;
            }
        }
        public double price_incl_tax {
            get {
                return this.price_incl_taxField;
            }
            set {
                this.price_incl_taxField = value;
            }
        }
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public bool price_incl_taxSpecified {
            get {
                return this.price_incl_taxFieldSpecified;
            }
            set {
                this.price_incl_taxFieldSpecified = value;
            }
        }
        public double base_price_incl_tax {
            get {
                return this.base_price_incl_taxField;
            }
            set {
                this.base_price_incl_taxField = value;
            }
        }
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public bool base_price_incl_taxSpecified {
            get {
                return this.base_price_incl_taxFieldSpecified;
            }
            set {
                this.base_price_incl_taxFieldSpecified = value;
            }
        }
        public double row_total_incl_tax {
            get {
                return this.row_total_incl_taxField;
            }
            set {
                this.row_total_incl_taxField = value;
            }
        }
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public bool row_total_incl_taxSpecified {
            get {
                return this.row_total_incl_taxFieldSpecified;
            }
            set {
                this.row_total_incl_taxFieldSpecified = value;
            }
        }
        public double base_row_total_incl_tax {
            get {
                return this.base_row_total_incl_taxField;
            }
            set {
                this.base_row_total_incl_taxField = value;
            }
        }
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public bool base_row_total_incl_taxSpecified {
            get {
                return this.base_row_total_incl_taxFieldSpecified;
            }
            set {
                this.base_row_total_incl_taxFieldSpecified = value;
            }
        }
        public string gift_message_id {
            get {
                return this.gift_message_idField;
            }
            set {
                this.gift_message_idField = value;
            }
        }
        public string gift_message {
            get {
                return this.gift_messageField;
            }
            set {
                this.gift_messageField = value;
            }
        }
        public string gift_message_available {
            get {
                return this.gift_message_availableField;
            }
            set {
                this.gift_message_availableField = value;
            }
        }
        public double weee_tax_applied {
            get {
                return this.weee_tax_appliedField;
            }
            set {
                this.weee_tax_appliedField = value;
            }
        }
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public bool weee_tax_appliedSpecified {
            get {
                return this.weee_tax_appliedFieldSpecified;
            }
            set {
                this.weee_tax_appliedFieldSpecified = value;
            }
        }
        public double weee_tax_applied_amount {
            get {
                return this.weee_tax_applied_amountField;
            }
            set {
                this.weee_tax_applied_amountField = value;
            }
        }
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public bool weee_tax_applied_amountSpecified {
            get {
                return this.weee_tax_applied_amountFieldSpecified;
            }
            set {
                this.weee_tax_applied_amountFieldSpecified = value;
            }
        }
        public double weee_tax_applied_row_amount {
            get {
                return this.weee_tax_applied_row_amountField;
            }
            set {
                this.weee_tax_applied_row_amountField = value;
            }
        }
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public bool weee_tax_applied_row_amountSpecified {
            get {
                return this.weee_tax_applied_row_amountFieldSpecified;
            }
            set {
                this.weee_tax_applied_row_amountFieldSpecified = value;
            }
        }
        public double base_weee_tax_applied_amount {
            get {
                return this.base_weee_tax_applied_amountField;
            }
            set {
                this.base_weee_tax_applied_amountField = value;
            }
        }
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public bool base_weee_tax_applied_amountSpecified {
            get {
                return this.base_weee_tax_applied_amountFieldSpecified;
            }
            set {
                this.base_weee_tax_applied_amountFieldSpecified = value;
            }
        }
        public double base_weee_tax_applied_row_amount {
            get {
                return this.base_weee_tax_applied_row_amountField;
            }
            set {
                this.base_weee_tax_applied_row_amountField = value;
            }
        }
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public bool base_weee_tax_applied_row_amountSpecified {
            get {
                return this.base_weee_tax_applied_row_amountFieldSpecified;
            }
            set {
                this.base_weee_tax_applied_row_amountFieldSpecified = value;
            }
        }
        public double weee_tax_disposition {
            get {
                return this.weee_tax_dispositionField;
            }
            set {
                this.weee_tax_dispositionField = value;
            }
        }
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public bool weee_tax_dispositionSpecified {
            get {
                return this.weee_tax_dispositionFieldSpecified;
            }
            set {
                this.weee_tax_dispositionFieldSpecified = value;
            }
        }
        public double weee_tax_row_disposition {
            get {
                return this.weee_tax_row_dispositionField;
            }
            set {
                this.weee_tax_row_dispositionField = value;
            }
        }
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public bool weee_tax_row_dispositionSpecified {
            get {
                return this.weee_tax_row_dispositionFieldSpecified;
            }
            set {
                this.weee_tax_row_dispositionFieldSpecified = value;
            }
        }
        public double base_weee_tax_disposition {
            get {
                return this.base_weee_tax_dispositionField;
            }
            set {
                this.base_weee_tax_dispositionField = value;
            }
        }
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public bool base_weee_tax_dispositionSpecified {
            get {
                return this.base_weee_tax_dispositionFieldSpecified;
            }
            set {
                this.base_weee_tax_dispositionFieldSpecified = value;
            }
        }
        public double base_weee_tax_row_disposition {
            get {
                return this.base_weee_tax_row_dispositionField;
            }
            set {
                this.base_weee_tax_row_dispositionField = value;
            }
        }
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public bool base_weee_tax_row_dispositionSpecified {
            get {
                return this.base_weee_tax_row_dispositionFieldSpecified;
            }
            set {
                this.base_weee_tax_row_dispositionFieldSpecified = value;
            }
        }
        public string tax_class_id {
            get {
                return this.tax_class_idField;
            }
            set {
                this.tax_class_idField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9031")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="urn:Magento")]
    [System.Serializable()]
    public partial class shoppingCartAddressEntity {
        
        private string address_idField;
        
        private string created_atField;
        
        private string updated_atField;
        
        private string customer_idField;
        
        private int save_in_address_bookField;
        
        private bool save_in_address_bookFieldSpecified;
        
        private string customer_address_idField;
        
        private string address_typeField;
        
        private string emailField;
        
        private string prefixField;
        
        private string firstnameField;
        
        private string middlenameField;
        
        private string lastnameField;
        
        private string suffixField;
        
        private string companyField;
        
        private string streetField;
        
        private string cityField;
        
        private string regionField;
        
        private string region_idField;
        
        private string postcodeField;
        
        private string country_idField;
        
        private string telephoneField;
        
        private string faxField;
        
        private int same_as_billingField;
        
        private bool same_as_billingFieldSpecified;
        
        private int free_shippingField;
        
        private bool free_shippingFieldSpecified;
        
        private string shipping_methodField;
        
        private string shipping_descriptionField;
        
        private double weightField;
        
        private bool weightFieldSpecified;
        
        public string address_id {
            get {
                return this.address_idField;
            }
            set {
                this.address_idField = value;
            }
        }
        public string created_at {
            get {
                return this.created_atField;
            }
            set {
                this.created_atField = value;
            }
        }
        public string updated_at {
            get {
                return this.updated_atField;
            }
            set {
                this.updated_atField = value;
            }
        }
        public string customer_id {
            get {
                return this.customer_idField;
            }
            set {
                this.customer_idField = value;
            }
        }
        public int save_in_address_book {
            get {
                return this.save_in_address_bookField;
            }
            set {
                this.save_in_address_bookField = value;
            }
        }
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public bool save_in_address_bookSpecified {
            get {
                return this.save_in_address_bookFieldSpecified;
            }
            set {
                this.save_in_address_bookFieldSpecified = value;
            }
        }
        public string customer_address_id {
            get {
                return this.customer_address_idField;
            }
            set {
                this.customer_address_idField = value;
            }
        }
        public string address_type {
            get {
                return this.address_typeField;
            }
            set {
                this.address_typeField = value;
            }
        }
        public string email {
            get {
                return this.emailField;
            }
            set {
                this.emailField = value;
            }
        }
        public string prefix {
            get {
                return this.prefixField;
            }
            set {
                this.prefixField = value;
            }
        }
        public string firstname {
            get {
                return this.firstnameField;
            }
            set {
                this.firstnameField = value;
            }
        }
        public string middlename {
            get {
                return this.middlenameField;
            }
            set {
                this.middlenameField = value;
            }
        }
        public string lastname {
            get {
                return this.lastnameField;
            }
            set {
                this.lastnameField = value;
            }
        }
        public string suffix {
            get {
                return this.suffixField;
            }
            set {
                this.suffixField = value;
            }
        }
        public string company {
            get {
                return this.companyField;
            }
            set {
                this.companyField = value;
            }
        }
        public string street {
            get {
                return this.streetField;
            }
            set {
                this.streetField = value;
            }
        }
        public string city {
            get {
                return this.cityField;
            }
            set {
                this.cityField = value;
            }
        }
        public string region {
            get {
                return this.regionField;
            }
            set {
                this.regionField = value;
            }
        }
        public string region_id {
            get {
                return this.region_idField;
            }
            set {
                this.region_idField = value;
            }
        }
        public string postcode {
            get {
                return this.postcodeField;
            }
            set {
                this.postcodeField = value;
            }
        }
        public string country_id {
            get {
                return this.country_idField;
            }
            set {
                this.country_idField = value;
            }
        }
        public string telephone {
            get {
                return this.telephoneField;
            }
            set {
                this.telephoneField = value;
            }
        }
        public string fax {
            get {
                return this.faxField;
            }
            set {
                this.faxField = value;
            }
        }
        public int same_as_billing {
            get {
                return this.same_as_billingField;
            }
            set {
                this.same_as_billingField = value;
            }
        }
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public bool same_as_billingSpecified {
            get {
                return this.same_as_billingFieldSpecified;
            }
            set {
                this.same_as_billingFieldSpecified = value;
            }
        }
        public int free_shipping {
            get {
                return this.free_shippingField;
            }
            set {
                this.free_shippingField = value;
            }
        }
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public bool free_shippingSpecified {
            get {
                return this.free_shippingFieldSpecified;
            }
            set {
                this.free_shippingFieldSpecified = value;
            }
        }
        public string shipping_method {
            get {
                return this.shipping_methodField;
            }
            set {
                this.shipping_methodField = value;
            }
        }
        public string shipping_description {
            get {
                return this.shipping_descriptionField;
            }
            set {
                this.shipping_descriptionField = value;
            }
        }
        public double weight {
            get {
                return this.weightField;
            }
            set {
                this.weightField = value;
            }
        }
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public bool weightSpecified {
            get {
                return this.weightFieldSpecified;
            }
            set {
                this.weightFieldSpecified = value;
            }
        }
    }
}
