namespace lormero.Negocio.ws_Magento_NorraBex {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9031")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="urn:Magento")]
    public partial class salesOrderInvoiceEntity {
        
        private string increment_idField;
        
        private string parent_idField;
        
        private string store_idField;
        
        private string created_atField;
        
        private string updated_atField;
        
        private string is_activeField;
        
        private string global_currency_codeField;
        
        private string base_currency_codeField;
        
        private string store_currency_codeField;
        
        private string order_currency_codeField;
        
        private string store_to_base_rateField;
        
        private string store_to_order_rateField;
        
        private string base_to_global_rateField;
        
        private string base_to_order_rateField;
        
        private string subtotalField;
        
        private string base_subtotalField;
        
        private string base_grand_totalField;
        
        private string discount_amountField;
        
        private string base_discount_amountField;
        
        private string shipping_amountField;
        
        private string base_shipping_amountField;
        
        private string tax_amountField;
        
        private string base_tax_amountField;
        
        private string billing_address_idField;
        
        private string billing_firstnameField;
        
        private string billing_lastnameField;
        
        private string order_idField;
        
        private string order_increment_idField;
        
        private string order_created_atField;
        
        private string stateField;
        
        private string grand_totalField;
        
        private string invoice_idField;
        
        private salesOrderInvoiceItemEntity[] itemsField;
        
        private salesOrderInvoiceCommentEntity[] commentsField;
        
        public string increment_id {
            get {
                return this.increment_idField;
            }
            set {
                this.increment_idField = value;
            }
        }
        
        public string parent_id {
            get {
                return this.parent_idField;
            }
            set {
                this.parent_idField = value;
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
        
        public string is_active {
            get {
                return this.is_activeField;
            }
            set {
                this.is_activeField = value;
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
        
        public string store_currency_code {
            get {
                return this.store_currency_codeField;
            }
            set {
                this.store_currency_codeField = value;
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
        
        public string store_to_base_rate {
            get {
                return this.store_to_base_rateField;
            }
            set {
                this.store_to_base_rateField = value;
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
        
        public string base_to_global_rate {
            get {
                return this.base_to_global_rateField;
            }
            set {
                this.base_to_global_rateField = value;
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
        
        public string subtotal {
            get {
                return this.subtotalField;
            }
            set {
                this.subtotalField = value;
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
        
        public string base_grand_total {
            get {
                return this.base_grand_totalField;
            }
            set {
                this.base_grand_totalField = value;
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
        
        public string base_discount_amount {
            get {
                return this.base_discount_amountField;
            }
            set {
                this.base_discount_amountField = value;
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
        
        public string base_shipping_amount {
            get {
                return this.base_shipping_amountField;
            }
            set {
                this.base_shipping_amountField = value;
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
        
        public string base_tax_amount {
            get {
                return this.base_tax_amountField;
            }
            set {
                this.base_tax_amountField = value;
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
        
        public string billing_firstname {
            get {
                return this.billing_firstnameField;
            }
            set {
                this.billing_firstnameField = value;
            }
        }
        
        public string billing_lastname {
            get {
                return this.billing_lastnameField;
            }
            set {
                this.billing_lastnameField = value;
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
        
        public string order_increment_id {
            get {
                return this.order_increment_idField;
            }
            set {
                this.order_increment_idField = value;
            }
        }
        
        public string order_created_at {
            get {
                return this.order_created_atField;
            }
            set {
                this.order_created_atField = value;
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
        
        public string grand_total {
            get {
                return this.grand_totalField;
            }
            set {
                this.grand_totalField = value;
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
        
        public salesOrderInvoiceItemEntity[] items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
        
        public salesOrderInvoiceCommentEntity[] comments {
            get {
                return this.commentsField;
            }
            set {
                this.commentsField = value;
            }
        }
    }
}
