namespace lormero.Negocio.ws_Magento_NorraBex {
    using System.Xml.Serialization;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9031")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="urn:Magento")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class salesOrderInvoiceItemEntity {
        
        private string increment_idField;
        
        private string parent_idField;
        
        private string created_atField;
        
        private string updated_atField;
        
        private string is_activeField;
        
        private string weee_tax_appliedField;
        
        private string qtyField;
        
        private string costField;
        
        private string priceField;
        
        private string tax_amountField;
        
        private string row_totalField;
        
        private string base_priceField;
        
        private string base_tax_amountField;
        
        private string base_row_totalField;
        
        private string base_weee_tax_applied_amountField;
        
        private string base_weee_tax_applied_row_amountField;
        
        private string weee_tax_applied_amountField;
        
        private string weee_tax_applied_row_amountField;
        
        private string weee_tax_dispositionField;
        
        private string weee_tax_row_dispositionField;
        
        private string base_weee_tax_dispositionField;
        
        private string base_weee_tax_row_dispositionField;
        
        private string skuField;
        
        private string nameField;
        
        private string order_item_idField;
        
        private string product_idField;
        
        private string item_idField;
        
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
        
        public string weee_tax_applied {
            get {
                return this.weee_tax_appliedField;
            }
            set {
                this.weee_tax_appliedField = value;
            }
        }
        
        public string qty {
            get {
                return this.qtyField;
            }
            set {
                this.qtyField = value;
            }
        }
        
        public string cost {
            get {
                return this.costField;
            }
            set {
                this.costField = value;
            }
        }
        
        public string price {
            get {
                return this.priceField;
            }
            set {
                this.priceField = value;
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
        
        public string row_total {
            get {
                return this.row_totalField;
            }
            set {
                this.row_totalField = value;
            }
        }
        
        public string base_price {
            get {
                return this.base_priceField;
            }
            set {
                this.base_priceField = value;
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
        
        public string base_row_total {
            get {
                return this.base_row_totalField;
            }
            set {
                this.base_row_totalField = value;
            }
        }
        
        public string base_weee_tax_applied_amount {
            get {
                return this.base_weee_tax_applied_amountField;
            }
            set {
                this.base_weee_tax_applied_amountField = value;
            }
        }
        
        public string base_weee_tax_applied_row_amount {
            get {
                return this.base_weee_tax_applied_row_amountField;
            }
            set {
                this.base_weee_tax_applied_row_amountField = value;
            }
        }
        
        public string weee_tax_applied_amount {
            get {
                return this.weee_tax_applied_amountField;
            }
            set {
                this.weee_tax_applied_amountField = value;
            }
        }
        
        public string weee_tax_applied_row_amount {
            get {
                return this.weee_tax_applied_row_amountField;
            }
            set {
                this.weee_tax_applied_row_amountField = value;
            }
        }
        
        public string weee_tax_disposition {
            get {
                return this.weee_tax_dispositionField;
            }
            set {
                this.weee_tax_dispositionField = value;
            }
        }
        
        public string weee_tax_row_disposition {
            get {
                return this.weee_tax_row_dispositionField;
            }
            set {
                this.weee_tax_row_dispositionField = value;
            }
        }
        
        public string base_weee_tax_disposition {
            get {
                return this.base_weee_tax_dispositionField;
            }
            set {
                this.base_weee_tax_dispositionField = value;
            }
        }
        
        public string base_weee_tax_row_disposition {
            get {
                return this.base_weee_tax_row_dispositionField;
            }
            set {
                this.base_weee_tax_row_dispositionField = value;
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
        
        public string order_item_id {
            get {
                return this.order_item_idField;
            }
            set {
                this.order_item_idField = value;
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
        
        public string item_id {
            get {
                return this.item_idField;
            }
            set {
                this.item_idField = value;
            }
        }
    }
}
