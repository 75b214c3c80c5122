namespace lormero.Negocio.ws_Magento_NorraBex {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9031")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="urn:Magento")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class shoppingCartInfoEntity {
        
        private string store_idField;
        
        private string created_atField;
        
        private string updated_atField;
        
        private string converted_atField;
        
        private int quote_idField;
        
        private bool quote_idFieldSpecified;
        
        private int is_activeField;
        
        private bool is_activeFieldSpecified;
        
        private int is_virtualField;
        
        private bool is_virtualFieldSpecified;
        
        private int is_multi_shippingField;
        
        private bool is_multi_shippingFieldSpecified;
        
        private double items_countField;
        
        private bool items_countFieldSpecified;
        
        private double items_qtyField;
        
        private bool items_qtyFieldSpecified;
        
        private string orig_order_idField;
        
        private string store_to_base_rateField;
        
        private string store_to_quote_rateField;
        
        private string base_currency_codeField;
        
        private string store_currency_codeField;
        
        private string quote_currency_codeField;
        
        private string grand_totalField;
        
        private string base_grand_totalField;
        
        private string checkout_methodField;
        
        private string customer_idField;
        
        private string customer_tax_class_idField;
        
        private int customer_group_idField;
        
        private bool customer_group_idFieldSpecified;
        
        private string customer_emailField;
        
        private string customer_prefixField;
        
        private string customer_firstnameField;
        
        private string customer_middlenameField;
        
        private string customer_lastnameField;
        
        private string customer_suffixField;
        
        private string customer_noteField;
        
        private string customer_note_notifyField;
        
        private string customer_is_guestField;
        
        private string applied_rule_idsField;
        
        private string reserved_order_idField;
        
        private string password_hashField;
        
        private string coupon_codeField;
        
        private string global_currency_codeField;
        
        private double base_to_global_rateField;
        
        private bool base_to_global_rateFieldSpecified;
        
        private double base_to_quote_rateField;
        
        private bool base_to_quote_rateFieldSpecified;
        
        private string customer_taxvatField;
        
        private string customer_genderField;
        
        private double subtotalField;
        
        private bool subtotalFieldSpecified;
        
        private double base_subtotalField;
        
        private bool base_subtotalFieldSpecified;
        
        private double subtotal_with_discountField;
        
        private bool subtotal_with_discountFieldSpecified;
        
        private double base_subtotal_with_discountField;
        
        private bool base_subtotal_with_discountFieldSpecified;
        
        private string ext_shipping_infoField;
        
        private string gift_message_idField;
        
        private string gift_messageField;
        
        private double customer_balance_amount_usedField;
        
        private bool customer_balance_amount_usedFieldSpecified;
        
        private double base_customer_balance_amount_usedField;
        
        private bool base_customer_balance_amount_usedFieldSpecified;
        
        private string use_customer_balanceField;
        
        private string gift_cards_amountField;
        
        private string base_gift_cards_amountField;
        
        private string gift_cards_amount_usedField;
        
        private string use_reward_pointsField;
        
        private string reward_points_balanceField;
        
        private string base_reward_currency_amountField;
        
        private string reward_currency_amountField;
        
        private shoppingCartAddressEntity shipping_addressField;
        
        private shoppingCartAddressEntity billing_addressField;
        
        private shoppingCartItemEntity[] itemsField;
        
        private shoppingCartPaymentEntity paymentField;

        /// <remarks/>
        public string store_id {
            get {
                return this.store_idField;
            }
            set {
                this.store_idField = value;
            }
        }

        /// <remarks/>
        public string created_at {
            get {
                return this.created_atField;
            }
            set {
                this.created_atField = value;
            }
        }

        /// <remarks/>
        public string updated_at {
            get {
                return this.updated_atField;
            }
            set {
                this.updated_atField = value;
            }
        }

        /// <remarks/>
        public string converted_at {
            get {
                return this.converted_atField;
            }
            set {
                this.converted_atField = value;
            }
        }

        /// <remarks/>
        public int quote_id {
            get {
                return this.quote_idField;
            }
            set {
                this.quote_idField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public bool quote_idSpecified {
            get {
                return this.quote_idFieldSpecified;
            }
            set {
                this.quote_idFieldSpecified = value;
            }
        }

        /// <remarks/>
        public int is_active {
            get {
                return this.is_activeField;
            }
            set {
                this.is_activeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public bool is_activeSpecified {
            get {
                return this.is_activeFieldSpecified;
            }
            set {
                this.is_activeFieldSpecified = value;
            }
        }

        /// <remarks/>
        public int is_virtual {
            get {
                return this.is_virtualField;
            }
            set {
                this.is_virtualField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public bool is_virtualSpecified {
            get {
                return this.is_virtualFieldSpecified;
            }
            set {
                this.is_virtualFieldSpecified = value;
            }
        }

        /// <remarks/>
        public int is_multi_shipping {
            get {
                return this.is_multi_shippingField;
            }
            set {
                this.is_multi_shippingField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public bool is_multi_shippingSpecified {
            get {
                return this.is_multi_shippingFieldSpecified;
            }
            set {
                this.is_multi_shippingFieldSpecified = value;
            }
        }

        /// <remarks/>
        public double items_count {
            get {
                return this.items_countField;
            }
            set {
                this.items_countField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public bool items_countSpecified {
            get {
                return this.items_countFieldSpecified;
            }
            set {
                this.items_countFieldSpecified = value;
            }
        }

        /// <remarks/>
        public double items_qty {
            get {
                return this.items_qtyField;
            }
            set {
                this.items_qtyField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public bool items_qtySpecified {
            get {
                return this.items_qtyFieldSpecified;
            }
            set {
                this.items_qtyFieldSpecified = value;
            }
        }

        /// <remarks/>
        public string orig_order_id {
            get {
                return this.orig_order_idField;
            }
            set {
                this.orig_order_idField = value;
            }
        }

        /// <remarks/>
        public string store_to_base_rate {
            get {
                return this.store_to_base_rateField;
            }
            set {
                this.store_to_base_rateField = value;
            }
        }

        /// <remarks/>
        public string store_to_quote_rate {
            get {
                return this.store_to_quote_rateField;
            }
            set {
                this.store_to_quote_rateField = value;
            }
        }

        /// <remarks/>
        public string base_currency_code {
            get {
                return this.base_currency_codeField;
            }
            set {
                this.base_currency_codeField = value;
            }
        }

        /// <remarks/>
        public string store_currency_code {
            get {
                return this.store_currency_codeField;
            }
            set {
                this.store_currency_codeField = value;
            }
        }

        /// <remarks/>
        public string quote_currency_code {
            get {
                return this.quote_currency_codeField;
            }
            set {
                this.quote_currency_codeField = value;
            }
        }

        /// <remarks/>
        public string grand_total {
            get {
                return this.grand_totalField;
            }
            set {
                this.grand_totalField = value;
            }
        }

        /// <remarks/>
        public string base_grand_total {
            get {
                return this.base_grand_totalField;
            }
            set {
                this.base_grand_totalField = value;
            }
        }

        /// <remarks/>
        public string checkout_method {
            get {
                return this.checkout_methodField;
            }
            set {
                this.checkout_methodField = value;
            }
        }

        /// <remarks/>
        public string customer_id {
            get {
                return this.customer_idField;
            }
            set {
                this.customer_idField = value;
            }
        }

        /// <remarks/>
        public string customer_tax_class_id {
            get {
                return this.customer_tax_class_idField;
            }
            set {
                this.customer_tax_class_idField = value;
            }
        }

        /// <remarks/>
        public int customer_group_id {
            get {
                return this.customer_group_idField;
            }
            set {
                this.customer_group_idField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public bool customer_group_idSpecified {
            get {
                return this.customer_group_idFieldSpecified;
            }
            set {
                this.customer_group_idFieldSpecified = value;
            }
        }

        /// <remarks/>
        public string customer_email {
            get {
                return this.customer_emailField;
            }
            set {
                this.customer_emailField = value;
            }
        }

        /// <remarks/>
        public string customer_prefix {
            get {
                return this.customer_prefixField;
            }
            set {
                this.customer_prefixField = value;
            }
        }

        /// <remarks/>
        public string customer_firstname {
            get {
                return this.customer_firstnameField;
            }
            set {
                this.customer_firstnameField = value;
            }
        }

        /// <remarks/>
        public string customer_middlename {
            get {
                return this.customer_middlenameField;
            }
            set {
                this.customer_middlenameField = value;
            }
        }

        /// <remarks/>
        public string customer_lastname {
            get {
                return this.customer_lastnameField;
            }
            set {
                this.customer_lastnameField = value;
            }
        }

        /// <remarks/>
        public string customer_suffix {
            get {
                return this.customer_suffixField;
            }
            set {
                this.customer_suffixField = value;
            }
        }

        /// <remarks/>
        public string customer_note {
            get {
                return this.customer_noteField;
            }
            set {
                this.customer_noteField = value;
            }
        }

        /// <remarks/>
        public string customer_note_notify {
            get {
                return this.customer_note_notifyField;
            }
            set {
                this.customer_note_notifyField = value;
            }
        }

        /// <remarks/>
        public string customer_is_guest {
            get {
                return this.customer_is_guestField;
            }
            set {
                this.customer_is_guestField = value;
            }
        }

        /// <remarks/>
        public string applied_rule_ids {
            get {
                return this.applied_rule_idsField;
            }
            set {
                this.applied_rule_idsField = value;
            }
        }

        /// <remarks/>
        public string reserved_order_id {
            get {
                return this.reserved_order_idField;
            }
            set {
                this.reserved_order_idField = value;
            }
        }

        /// <remarks/>
        public string password_hash {
            get {
                return this.password_hashField;
            }
            set {
                this.password_hashField = value;
            }
        }

        /// <remarks/>
        public string coupon_code {
            get {
                return this.coupon_codeField;
            }
            set {
                this.coupon_codeField = value;
            }
        }

        /// <remarks/>
        public string global_currency_code {
            get {
                return this.global_currency_codeField;
            }
            set {
                this.global_currency_codeField = value;
            }
        }

        /// <remarks/>
        public double base_to_global_rate {
            get {
                return this.base_to_global_rateField;
            }
            set {
                this.base_to_global_rateField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public bool base_to_global_rateSpecified {
            get {
                return this.base_to_global_rateFieldSpecified;
            }
            set {
                this.base_to_global_rateFieldSpecified = value;
            }
        }

        /// <remarks/>
        public double base_to_quote_rate {
            get {
                return this.base_to_quote_rateField;
            }
            set {
                this.base_to_quote_rateField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public bool base_to_quote_rateSpecified {
            get {
                return this.base_to_quote_rateFieldSpecified;
            }
            set {
                this.base_to_quote_rateFieldSpecified = value;
            }
        }

        /// <remarks/>
        public string customer_taxvat {
            get {
                return this.customer_taxvatField;
            }
            set {
                this.customer_taxvatField = value;
            }
        }

        /// <remarks/>
        public string customer_gender {
            get {
                return this.customer_genderField;
            }
            set {
                this.customer_genderField = value;
            }
        }

        /// <remarks/>
        public double subtotal {
            get {
                return this.subtotalField;
            }
            set {
                this.subtotalField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public bool subtotalSpecified {
            get {
                return this.subtotalFieldSpecified;
            }
            set {
                this.subtotalFieldSpecified = value;
            }
        }

        /// <remarks/>
        public double base_subtotal {
            get {
                return this.base_subtotalField;
            }
            set {
                this.base_subtotalField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public bool base_subtotalSpecified {
            get {
                return this.base_subtotalFieldSpecified;
            }
            set {
                this.base_subtotalFieldSpecified = value;
            }
        }

        /// <remarks/>
        public double subtotal_with_discount {
            get {
                return this.subtotal_with_discountField;
            }
            set {
                this.subtotal_with_discountField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public bool subtotal_with_discountSpecified {
            get {
                return this.subtotal_with_discountFieldSpecified;
            }
            set {
                this.subtotal_with_discountFieldSpecified = value;
            }
        }

        /// <remarks/>
        public double base_subtotal_with_discount {
            get {
                return this.base_subtotal_with_discountField;
            }
            set {
                this.base_subtotal_with_discountField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public bool base_subtotal_with_discountSpecified {
            get {
                return this.base_subtotal_with_discountFieldSpecified;
            }
            set {
                this.base_subtotal_with_discountFieldSpecified = value;
            }
        }

        /// <remarks/>
        public string ext_shipping_info {
            get {
                return this.ext_shipping_infoField;
            }
            set {
                this.ext_shipping_infoField = value;
            }
        }

        /// <remarks/>
        public string gift_message_id {
            get {
                return this.gift_message_idField;
            }
            set {
                this.gift_message_idField = value;
            }
        }

        /// <remarks/>
        public string gift_message {
            get {
                return this.gift_messageField;
            }
            set {
                this.gift_messageField = value;
            }
        }

        /// <remarks/>
        public double customer_balance_amount_used {
            get {
                return this.customer_balance_amount_usedField;
            }
            set {
                this.customer_balance_amount_usedField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public bool customer_balance_amount_usedSpecified {
            get {
                return this.customer_balance_amount_usedFieldSpecified;
            }
            set {
                this.customer_balance_amount_usedFieldSpecified = value;
            }
        }

        /// <remarks/>
        public double base_customer_balance_amount_used {
            get {
                return this.base_customer_balance_amount_usedField;
            }
            set {
                this.base_customer_balance_amount_usedField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public bool base_customer_balance_amount_usedSpecified {
            get {
                return this.base_customer_balance_amount_usedFieldSpecified;
            }
            set {
                this.base_customer_balance_amount_usedFieldSpecified = value;
            }
        }

        /// <remarks/>
        public string use_customer_balance {
            get {
                return this.use_customer_balanceField;
            }
            set {
                this.use_customer_balanceField = value;
            }
        }

        /// <remarks/>
        public string gift_cards_amount {
            get {
                return this.gift_cards_amountField;
            }
            set {
                this.gift_cards_amountField = value;
            }
        }

        /// <remarks/>
        public string base_gift_cards_amount {
            get {
                return this.base_gift_cards_amountField;
            }
            set {
                this.base_gift_cards_amountField = value;
            }
        }

        /// <remarks/>
        public string gift_cards_amount_used {
            get {
                return this.gift_cards_amount_usedField;
            }
            set {
                this.gift_cards_amount_usedField = value;
            }
        }

        /// <remarks/>
        public string use_reward_points {
            get {
                return this.use_reward_pointsField;
            }
            set {
                this.use_reward_pointsField = value;
            }
        }

        /// <remarks/>
        public string reward_points_balance {
            get {
                return this.reward_points_balanceField;
            }
            set {
                this.reward_points_balanceField = value;
            }
        }

        /// <remarks/>
        public string base_reward_currency_amount {
            get {
                return this.base_reward_currency_amountField;
            }
            set {
                this.base_reward_currency_amountField = value;
            }
        }

        /// <remarks/>
        public string reward_currency_amount {
            get {
                return this.reward_currency_amountField;
            }
            set {
                this.reward_currency_amountField = value;
            }
        }

        /// <remarks/>
        public shoppingCartAddressEntity shipping_address {
            get {
                return this.shipping_addressField;
            }
            set {
                this.shipping_addressField = value;
            }
        }

        /// <remarks/>
        public shoppingCartAddressEntity billing_address {
            get {
                return this.billing_addressField;
            }
            set {
                this.billing_addressField = value;
            }
        }

        /// <remarks/>
        public shoppingCartItemEntity[] items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }

        /// <remarks/>
        public shoppingCartPaymentEntity payment {
            get {
                return this.paymentField;
            }
            set {
                this.paymentField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9031")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="urn:Magento")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class catalogInventoryStockItemEntity {
        
        private string product_idField;
        
        private string skuField;
        
        private string qtyField;
        
        private string is_in_stockField;

        /// <remarks/>
        public string product_id {
            get {
                return this.product_idField;
            }
            set {
                this.product_idField = value;
            }
        }

        /// <remarks/>
        public string sku {
            get {
                return this.skuField;
            }
            set {
                this.skuField = value;
            }
        }

        /// <remarks/>
        public string qty {
            get {
                return this.qtyField;
            }
            set {
                this.qtyField = value;
            }
        }

        /// <remarks/>
        public string is_in_stock {
            get {
                return this.is_in_stockField;
            }
            set {
                this.is_in_stockField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9031")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="urn:Magento")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class salesOrderCreditmemoData {
        
        private orderItemIdQty[] qtysField;
        
        private double shipping_amountField;
        
        private bool shipping_amountFieldSpecified;
        
        private double adjustment_positiveField;
        
        private bool adjustment_positiveFieldSpecified;
        
        private double adjustment_negativeField;
        
        private bool adjustment_negativeFieldSpecified;

        /// <remarks/>
        public orderItemIdQty[] qtys {
            get {
                return this.qtysField;
            }
            set {
                this.qtysField = value;
            }
        }

        /// <remarks/>
        public double shipping_amount {
            get {
                return this.shipping_amountField;
            }
            set {
                this.shipping_amountField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public bool shipping_amountSpecified {
            get {
                return this.shipping_amountFieldSpecified;
            }
            set {
                this.shipping_amountFieldSpecified = value;
            }
        }

        /// <remarks/>
        public double adjustment_positive {
            get {
                return this.adjustment_positiveField;
            }
            set {
                this.adjustment_positiveField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public bool adjustment_positiveSpecified {
            get {
                return this.adjustment_positiveFieldSpecified;
            }
            set {
                this.adjustment_positiveFieldSpecified = value;
            }
        }

        /// <remarks/>
        public double adjustment_negative {
            get {
                return this.adjustment_negativeField;
            }
            set {
                this.adjustment_negativeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public bool adjustment_negativeSpecified {
            get {
                return this.adjustment_negativeFieldSpecified;
            }
            set {
                this.adjustment_negativeFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9031")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="urn:Magento")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class orderItemIdQty {
        
        private int order_item_idField;
        
        private double qtyField;

        /// <remarks/>
        public int order_item_id {
            get {
                return this.order_item_idField;
            }
            set {
                this.order_item_idField = value;
            }
        }

        /// <remarks/>
        public double qty {
            get {
                return this.qtyField;
            }
            set {
                this.qtyField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9031")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="urn:Magento")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class salesOrderCreditmemoCommentEntity {
        
        private string parent_idField;
        
        private string created_atField;
        
        private string commentField;
        
        private string is_customer_notifiedField;
        
        private string comment_idField;
        
        private string is_visible_on_frontField;

        /// <remarks/>
        public string parent_id {
            get {
                return this.parent_idField;
            }
            set {
                this.parent_idField = value;
            }
        }

        /// <remarks/>
        public string created_at {
            get {
                return this.created_atField;
            }
            set {
                this.created_atField = value;
            }
        }

        /// <remarks/>
        public string comment {
            get {
                return this.commentField;
            }
            set {
                this.commentField = value;
            }
        }

        /// <remarks/>
        public string is_customer_notified {
            get {
                return this.is_customer_notifiedField;
            }
            set {
                this.is_customer_notifiedField = value;
            }
        }

        /// <remarks/>
        public string comment_id {
            get {
                return this.comment_idField;
            }
            set {
                this.comment_idField = value;
            }
        }

        /// <remarks/>
        public string is_visible_on_front {
            get {
                return this.is_visible_on_frontField;
            }
            set {
                this.is_visible_on_frontField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9031")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="urn:Magento")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class salesOrderCreditmemoItemEntity {
        
        private string item_idField;
        
        private string parent_idField;
        
        private string weee_tax_applied_row_amountField;
        
        private string base_priceField;
        
        private string base_weee_tax_row_dispositionField;
        
        private string tax_amountField;
        
        private string base_weee_tax_applied_amountField;
        
        private string weee_tax_row_dispositionField;
        
        private string base_row_totalField;
        
        private string discount_amountField;
        
        private string row_totalField;
        
        private string weee_tax_applied_amountField;
        
        private string base_discount_amountField;
        
        private string base_weee_tax_dispositionField;
        
        private string price_incl_taxField;
        
        private string base_tax_amountField;
        
        private string weee_tax_dispositionField;
        
        private string base_price_incl_taxField;
        
        private string qtyField;
        
        private string base_costField;
        
        private string base_weee_tax_applied_row_amountField;
        
        private string priceField;
        
        private string base_row_total_incl_taxField;
        
        private string row_total_incl_taxField;
        
        private string product_idField;
        
        private string order_item_idField;
        
        private string additional_dataField;
        
        private string descriptionField;
        
        private string weee_tax_appliedField;
        
        private string skuField;
        
        private string nameField;
        
        private string hidden_tax_amountField;
        
        private string base_hidden_tax_amountField;

        /// <remarks/>
        public string item_id {
            get {
                return this.item_idField;
            }
            set {
                this.item_idField = value;
            }
        }

        /// <remarks/>
        public string parent_id {
            get {
                return this.parent_idField;
            }
            set {
                this.parent_idField = value;
            }
        }

        /// <remarks/>
        public string weee_tax_applied_row_amount {
            get {
                return this.weee_tax_applied_row_amountField;
            }
            set {
                this.weee_tax_applied_row_amountField = value;
            }
        }

        /// <remarks/>
        public string base_price {
            get {
                return this.base_priceField;
            }
            set {
                this.base_priceField = value;
            }
        }

        /// <remarks/>
        public string base_weee_tax_row_disposition {
            get {
                return this.base_weee_tax_row_dispositionField;
            }
            set {
                this.base_weee_tax_row_dispositionField = value;
            }
        }

        /// <remarks/>
        public string tax_amount {
            get {
                return this.tax_amountField;
            }
            set {
                this.tax_amountField = value;
            }
        }

        /// <remarks/>
        public string base_weee_tax_applied_amount {
            get {
                return this.base_weee_tax_applied_amountField;
            }
            set {
                this.base_weee_tax_applied_amountField = value;
            }
        }

        /// <remarks/>
        public string weee_tax_row_disposition {
            get {
                return this.weee_tax_row_dispositionField;
            }
            set {
                this.weee_tax_row_dispositionField = value;
            }
        }

        /// <remarks/>
        public string base_row_total {
            get {
                return this.base_row_totalField;
            }
            set {
                this.base_row_totalField = value;
            }
        }

        /// <remarks/>
        public string discount_amount {
            get {
                return this.discount_amountField;
            }
            set {
                this.discount_amountField = value;
            }
        }

        /// <remarks/>
        public string row_total {
            get {
                return this.row_totalField;
            }
            set {
                this.row_totalField = value;
            }
        }

        /// <remarks/>
        public string weee_tax_applied_amount {
            get {
                return this.weee_tax_applied_amountField;
            }
            set {
                this.weee_tax_applied_amountField = value;
            }
        }

        /// <remarks/>
        public string base_discount_amount {
            get {
                return this.base_discount_amountField;
            }
            set {
                this.base_discount_amountField = value;
            }
        }

        /// <remarks/>
        public string base_weee_tax_disposition {
            get {
                return this.base_weee_tax_dispositionField;
            }
            set {
                this.base_weee_tax_dispositionField = value;
            }
        }

        /// <remarks/>
        public string price_incl_tax {
            get {
                return this.price_incl_taxField;
            }
            set {
                this.price_incl_taxField = value;
            }
        }

        /// <remarks/>
        public string base_tax_amount {
            get {
                return this.base_tax_amountField;
            }
            set {
                this.base_tax_amountField = value;
            }
        }

        /// <remarks/>
        public string weee_tax_disposition {
            get {
                return this.weee_tax_dispositionField;
            }
            set {
                this.weee_tax_dispositionField = value;
            }
        }

        /// <remarks/>
        public string base_price_incl_tax {
            get {
                return this.base_price_incl_taxField;
            }
            set {
                this.base_price_incl_taxField = value;
            }
        }

        /// <remarks/>
        public string qty {
            get {
                return this.qtyField;
            }
            set {
                this.qtyField = value;
            }
        }

        /// <remarks/>
        public string base_cost {
            get {
                return this.base_costField;
            }
            set {
                this.base_costField = value;
            }
        }

        /// <remarks/>
        public string base_weee_tax_applied_row_amount {
            get {
                return this.base_weee_tax_applied_row_amountField;
            }
            set {
                this.base_weee_tax_applied_row_amountField = value;
            }
        }

        /// <remarks/>
        public string price {
            get {
                return this.priceField;
            }
            set {
                this.priceField = value;
            }
        }

        /// <remarks/>
        public string base_row_total_incl_tax {
            get {
                return this.base_row_total_incl_taxField;
            }
            set {
                this.base_row_total_incl_taxField = value;
            }
        }

        /// <remarks/>
        public string row_total_incl_tax {
            get {
                return this.row_total_incl_taxField;
            }
            set {
                this.row_total_incl_taxField = value;
            }
        }

        /// <remarks/>
        public string product_id {
            get {
                return this.product_idField;
            }
            set {
                this.product_idField = value;
            }
        }

        /// <remarks/>
        public string order_item_id {
            get {
                return this.order_item_idField;
            }
            set {
                this.order_item_idField = value;
            }
        }

        /// <remarks/>
        public string additional_data {
            get {
                return this.additional_dataField;
            }
            set {
                this.additional_dataField = value;
            }
        }

        /// <remarks/>
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }

        /// <remarks/>
        public string weee_tax_applied {
            get {
                return this.weee_tax_appliedField;
            }
            set {
                this.weee_tax_appliedField = value;
            }
        }

        /// <remarks/>
        public string sku {
            get {
                return this.skuField;
            }
            set {
                this.skuField = value;
            }
        }

        /// <remarks/>
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }

        /// <remarks/>
        public string hidden_tax_amount {
            get {
                return this.hidden_tax_amountField;
            }
            set {
                this.hidden_tax_amountField = value;
            }
        }

        /// <remarks/>
        public string base_hidden_tax_amount {
            get {
                return this.base_hidden_tax_amountField;
            }
            set {
                this.base_hidden_tax_amountField = value;
            }
        }
    }
}
