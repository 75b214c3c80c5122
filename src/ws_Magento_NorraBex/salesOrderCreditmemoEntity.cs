namespace lormero.Negocio.ws_Magento_NorraBex {
    using System.Xml.Serialization;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9031")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="urn:Magento")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class salesOrderCreditmemoEntity {
        
        private string updated_atField;
        
        private string created_atField;
        
        private string increment_idField;
        
        private string transaction_idField;
        
        private string global_currency_codeField;
        
        private string base_currency_codeField;
        
        private string order_currency_codeField;
        
        private string store_currency_codeField;
        
        private string cybersource_tokenField;
        
        private string invoice_idField;
        
        private string billing_address_idField;
        
        private string shipping_address_idField;
        
        private string stateField;
        
        private string creditmemo_statusField;
        
        private string email_sentField;
        
        private string order_idField;
        
        private string tax_amountField;
        
        private string shipping_tax_amountField;
        
        private string base_tax_amountField;
        
        private string base_adjustment_positiveField;
        
        private string base_grand_totalField;
        
        private string adjustmentField;
        
        private string subtotalField;
        
        private string discount_amountField;
        
        private string base_subtotalField;
        
        private string base_adjustmentField;
        
        private string base_to_global_rateField;
        
        private string store_to_base_rateField;
        
        private string base_shipping_amountField;
        
        private string adjustment_negativeField;
        
        private string subtotal_incl_taxField;
        
        private string shipping_amountField;
        
        private string base_subtotal_incl_taxField;
        
        private string base_adjustment_negativeField;
        
        private string grand_totalField;
        
        private string base_discount_amountField;
        
        private string base_to_order_rateField;
        
        private string store_to_order_rateField;
        
        private string base_shipping_tax_amountField;
        
        private string adjustment_positiveField;
        
        private string store_idField;
        
        private string hidden_tax_amountField;
        
        private string base_hidden_tax_amountField;
        
        private string shipping_hidden_tax_amountField;
        
        private string base_shipping_hidden_tax_amntField;
        
        private string shipping_incl_taxField;
        
        private string base_shipping_incl_taxField;
        
        private string base_customer_balance_amountField;
        
        private string customer_balance_amountField;
        
        private string bs_customer_bal_total_refundedField;
        
        private string customer_bal_total_refundedField;
        
        private string base_gift_cards_amountField;
        
        private string gift_cards_amountField;
        
        private string gw_base_priceField;
        
        private string gw_priceField;
        
        private string gw_items_base_priceField;
        
        private string gw_items_priceField;
        
        private string gw_card_base_priceField;
        
        private string gw_card_priceField;
        
        private string gw_base_tax_amountField;
        
        private string gw_tax_amountField;
        
        private string gw_items_base_tax_amountField;
        
        private string gw_items_tax_amountField;
        
        private string gw_card_base_tax_amountField;
        
        private string gw_card_tax_amountField;
        
        private string base_reward_currency_amountField;
        
        private string reward_currency_amountField;
        
        private string reward_points_balanceField;
        
        private string reward_points_balance_refundField;
        
        private string creditmemo_idField;
        
        private salesOrderCreditmemoItemEntity[] itemsField;
        
        private salesOrderCreditmemoCommentEntity[] commentsField;
        
        public string updated_at {
            get {
                return this.updated_atField;
            }
            set {
                this.updated_atField = value;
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
        
        public string increment_id {
            get {
                return this.increment_idField;
            }
            set {
                this.increment_idField = value;
            }
        }
        
        public string transaction_id {
            get {
                return this.transaction_idField;
            }
            set {
                this.transaction_idField = value;
            }
        }
        
        public string global_currency_code {
            get {
                return this.global_currency_codeField;
            }
            set {
                this.global_currency_codeField = value;
            }
        }
        
        public string base_currency_code {
            get {
                return this.base_currency_codeField;
            }
            set {
                this.base_currency_codeField = value;
            }
        }
        
        public string order_currency_code {
            get {
                return this.order_currency_codeField;
            }
            set {
                this.order_currency_codeField = value;
            }
        }
        
        public string store_currency_code {
            get {
                return this.store_currency_codeField;
            }
            set {
                this.store_currency_codeField = value;
            }
        }
        
        public string cybersource_token {
            get {
                return this.cybersource_tokenField;
            }
            set {
                this.cybersource_tokenField = value;
            }
        }
        
        public string invoice_id {
            get {
                return this.invoice_idField;
            }
            set {
                this.invoice_idField = value;
            }
        }
        
        public string billing_address_id {
            get {
                return this.billing_address_idField;
            }
            set {
                this.billing_address_idField = value;
            }
        }
        
        public string shipping_address_id {
            get {
                return this.shipping_address_idField;
            }
            set {
                this.shipping_address_idField = value;
            }
        }
        
        public string state {
            get {
                return this.stateField;
            }
            set {
                this.stateField = value;
            }
        }
        
        public string creditmemo_status {
            get {
                return this.creditmemo_statusField;
            }
            set {
                this.creditmemo_statusField = value;
            }
        }
        
        public string email_sent {
            get {
                return this.email_sentField;
            }
            set {
                this.email_sentField = value;
            }
        }
        
        public string order_id {
            get {
                return this.order_idField;
            }
            set {
                this.order_idField = value;
            }
        }
        
        public string tax_amount {
            get {
                return this.tax_amountField;
            }
            set {
                this.tax_amountField = value;
            }
        }
        
        public string shipping_tax_amount {
            get {
                return this.shipping_tax_amountField;
            }
            set {
                this.shipping_tax_amountField = value;
            }
        }
        
        public string base_tax_amount {
            get {
                return this.base_tax_amountField;
            }
            set {
                this.base_tax_amountField = value;
            }
        }
        
        public string base_adjustment_positive {
            get {
                return this.base_adjustment_positiveField;
            }
            set {
                this.base_adjustment_positiveField = value;
            }
        }
        
        public string base_grand_total {
            get {
                return this.base_grand_totalField;
            }
            set {
                this.base_grand_totalField = value;
            }
        }
        
        public string adjustment {
            get {
                return this.adjustmentField;
            }
            set {
                this.adjustmentField = value;
            }
        }
        
        public string subtotal {
            get {
                return this.subtotalField;
            }
            set {
                this.subtotalField = value;
            }
        }
        
        public string discount_amount {
            get {
                return this.discount_amountField;
            }
            set {
                this.discount_amountField = value;
            }
        }
        
        public string base_subtotal {
            get {
                return this.base_subtotalField;
            }
            set {
                this.base_subtotalField = value;
            }
        }
        
        public string base_adjustment {
            get {
                return this.base_adjustmentField;
            }
            set {
                this.base_adjustmentField = value;
            }
        }
        
        public string base_to_global_rate {
            get {
                return this.base_to_global_rateField;
            }
            set {
                this.base_to_global_rateField = value;
            }
        }
        
        public string store_to_base_rate {
            get {
                return this.store_to_base_rateField;
            }
            set {
                this.store_to_base_rateField = value;
            }
        }
        
        public string base_shipping_amount {
            get {
                return this.base_shipping_amountField;
            }
            set {
                this.base_shipping_amountField = value;
            }
        }
        
        public string adjustment_negative {
            get {
                return this.adjustment_negativeField;
            }
            set {
                this.adjustment_negativeField = value;
            }
        }
        
        public string subtotal_incl_tax {
            get {
                return this.subtotal_incl_taxField;
            }
            set {
                this.subtotal_incl_taxField = value;
            }
        }
        
        public string shipping_amount {
            get {
                return this.shipping_amountField;
            }
            set {
                this.shipping_amountField = value;
            }
        }
        
        public string base_subtotal_incl_tax {
            get {
                return this.base_subtotal_incl_taxField;
            }
            set {
                this.base_subtotal_incl_taxField = value;
            }
        }
        
        public string base_adjustment_negative {
            get {
                return this.base_adjustment_negativeField;
            }
            set {
                this.base_adjustment_negativeField = value;
            }
        }
        
        public string grand_total {
            get {
                return this.grand_totalField;
            }
            set {
                this.grand_totalField = value;
            }
        }
        
        public string base_discount_amount {
            get {
                return this.base_discount_amountField;
            }
            set {
                this.base_discount_amountField = value;
            }
        }
        
        public string base_to_order_rate {
            get {
                return this.base_to_order_rateField;
            }
            set {
                this.base_to_order_rateField = value;
            }
        }
        
        public string store_to_order_rate {
            get {
                return this.store_to_order_rateField;
            }
            set {
                this.store_to_order_rateField = value;
            }
        }
        
        public string base_shipping_tax_amount {
            get {
                return this.base_shipping_tax_amountField;
            }
            set {
                this.base_shipping_tax_amountField = value;
            }
        }
        
        public string adjustment_positive {
            get {
                return this.adjustment_positiveField;
            }
            set {
                this.adjustment_positiveField = value;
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
        
        public string hidden_tax_amount {
            get {
                return this.hidden_tax_amountField;
            }
            set {
                this.hidden_tax_amountField = value;
            }
        }
        
        public string base_hidden_tax_amount {
            get {
                return this.base_hidden_tax_amountField;
            }
            set {
                this.base_hidden_tax_amountField = value;
            }
        }
        
        public string shipping_hidden_tax_amount {
            get {
                return this.shipping_hidden_tax_amountField;
            }
            set {
                this.shipping_hidden_tax_amountField = value;
            }
        }
        
        public string base_shipping_hidden_tax_amnt {
            get {
                return this.base_shipping_hidden_tax_amntField;
            }
            set {
                this.base_shipping_hidden_tax_amntField = value;
            }
        }
        
        public string shipping_incl_tax {
            get {
                return this.shipping_incl_taxField;
            }
            set {
                this.shipping_incl_taxField = value;
            }
        }
        
        public string base_shipping_incl_tax {
            get {
                return this.base_shipping_incl_taxField;
            }
            set {
                this.base_shipping_incl_taxField = value;
            }
        }
        
        public string base_customer_balance_amount {
            get {
                return this.base_customer_balance_amountField;
            }
            set {
                this.base_customer_balance_amountField = value;
            }
        }
        
        public string customer_balance_amount {
            get {
                return this.customer_balance_amountField;
            }
            set {
                this.customer_balance_amountField = value;
            }
        }
        
        public string bs_customer_bal_total_refunded {
            get {
                return this.bs_customer_bal_total_refundedField;
            }
            set {
                this.bs_customer_bal_total_refundedField = value;
            }
        }
        
        public string customer_bal_total_refunded {
            get {
                return this.customer_bal_total_refundedField;
            }
            set {
                this.customer_bal_total_refundedField = value;
            }
        }
        
        public string base_gift_cards_amount {
            get {
                return this.base_gift_cards_amountField;
            }
            set {
                this.base_gift_cards_amountField = value;
            }
        }
        
        public string gift_cards_amount {
            get {
                return this.gift_cards_amountField;
            }
            set {
                this.gift_cards_amountField = value;
            }
        }
        
        public string gw_base_price {
            get {
                return this.gw_base_priceField;
            }
            set {
                this.gw_base_priceField = value;
            }
        }
        
        public string gw_price {
            get {
                return this.gw_priceField;
            }
            set {
                this.gw_priceField = value;
            }
        }
        
        public string gw_items_base_price {
            get {
                return this.gw_items_base_priceField;
            }
            set {
                this.gw_items_base_priceField = value;
            }
        }
        
        public string gw_items_price {
            get {
                return this.gw_items_priceField;
            }
            set {
                this.gw_items_priceField = value;
            }
        }
        
        public string gw_card_base_price {
            get {
                return this.gw_card_base_priceField;
            }
            set {
                this.gw_card_base_priceField = value;
            }
        }
        
        public string gw_card_price {
            get {
                return this.gw_card_priceField;
            }
            set {
                this.gw_card_priceField = value;
            }
        }
        
        public string gw_base_tax_amount {
            get {
                return this.gw_base_tax_amountField;
            }
            set {
                this.gw_base_tax_amountField = value;
            }
        }
        
        public string gw_tax_amount {
            get {
                return this.gw_tax_amountField;
            }
            set {
                this.gw_tax_amountField = value;
            }
        }
        
        public string gw_items_base_tax_amount {
            get {
                return this.gw_items_base_tax_amountField;
            }
            set {
                this.gw_items_base_tax_amountField = value;
            }
        }
        
        public string gw_items_tax_amount {
            get {
                return this.gw_items_tax_amountField;
            }
            set {
                this.gw_items_tax_amountField = value;
            }
        }
        
        public string gw_card_base_tax_amount {
            get {
                return this.gw_card_base_tax_amountField;
            }
            set {
                this.gw_card_base_tax_amountField = value;
            }
        }
        
        public string gw_card_tax_amount {
            get {
                return this.gw_card_tax_amountField;
            }
            set {
                this.gw_card_tax_amountField = value;
            }
        }
        
        public string base_reward_currency_amount {
            get {
                return this.base_reward_currency_amountField;
            }
            set {
                this.base_reward_currency_amountField = value;
            }
        }
        
        public string reward_currency_amount {
            get {
                return this.reward_currency_amountField;
            }
            set {
                this.reward_currency_amountField = value;
            }
        }
        
        public string reward_points_balance {
            get {
                return this.reward_points_balanceField;
            }
            set {
                this.reward_points_balanceField = value;
            }
        }
        
        public string reward_points_balance_refund {
            get {
                return this.reward_points_balance_refundField;
            }
            set {
                this.reward_points_balance_refundField = value;
            }
        }
        
        public string creditmemo_id {
            get {
                return this.creditmemo_idField;
            }
            set {
                this.creditmemo_idField = value;
            }
        }
        
        public salesOrderCreditmemoItemEntity[] items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
        
        public salesOrderCreditmemoCommentEntity[] comments {
            get {
                return this.commentsField;
            }
            set {
                this.commentsField = value;
            }
        }
    }
}
