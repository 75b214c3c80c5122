using System.Xml.Serialization;

namespace lormero.Negocio.ws_Magento
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9031")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace = "urn:Magento")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class salesOrderItemEntity
    {
        private string item_idField;

        private string order_idField;

        private string quote_item_idField;

        private string created_atField;

        private string updated_atField;

        private string product_idField;

        private string product_typeField;

        private string product_optionsField;

        private string weightField;

        private string is_virtualField;

        private string skuField;

        private string nameField;

        private string applied_rule_idsField;

        private string free_shippingField;

        private string is_qty_decimalField;

        private string no_discountField;

        private string qty_canceledField;

        private string qty_invoicedField;

        private string qty_orderedField;

        private string qty_refundedField;

        private string qty_shippedField;

        private string costField;

        private string priceField;

        private string base_priceField;

        private string original_priceField;

        private string base_original_priceField;

        private string tax_percentField;

        private string tax_amountField;

        private string base_tax_amountField;

        private string tax_invoicedField;

        private string base_tax_invoicedField;

        private string discount_percentField;

        private string discount_amountField;

        private string base_discount_amountField;

        private string discount_invoicedField;

        private string base_discount_invoicedField;

        private string amount_refundedField;

        private string base_amount_refundedField;

        private string row_totalField;

        private string base_row_totalField;

        private string row_invoicedField;

        private string base_row_invoicedField;

        private string row_weightField;

        private string gift_message_idField;

        private string gift_messageField;

        private string gift_message_availableField;

        private string base_tax_before_discountField;

        private string tax_before_discountField;

        private string weee_tax_appliedField;

        private string weee_tax_applied_amountField;

        private string weee_tax_applied_row_amountField;

        private string base_weee_tax_applied_amountField;

        private string base_weee_tax_applied_row_amountField;

        private string weee_tax_dispositionField;

        private string weee_tax_row_dispositionField;

        private string base_weee_tax_dispositionField;

        private string base_weee_tax_row_dispositionField;

        public string item_id
        {
            get
            {
                return this.item_idField;
            }
            set
            {
                this.item_idField = value;
            }
        }

        public string order_id
        {
            get
            {
                return this.order_idField;
            }
            set
            {
                this.order_idField = value;
            }
        }

        public string quote_item_id
        {
            get
            {
                return this.quote_item_idField;
            }
            set
            {
                this.quote_item_idField = value;
            }
        }

        public string created_at
        {
            get
            {
                return this.created_atField;
            }
            set
            {
                this.created_atField = value;
            }
        }

        public string updated_at
        {
            get
            {
                return this.updated_atField;
            }
            set
            {
                this.updated_atField = value;
            }
        }

        public string product_id
        {
            get
            {
                return this.product_idField;
            }
            set
            {
                this.product_idField = value;
            }
        }

        public string product_type
        {
            get
            {
                return this.product_typeField;
            }
            set
            {
                this.product_typeField = value;
            }
        }

        public string product_options
        {
            get
            {
                return this.product_optionsField;
            }
            set
            {
                this.product_optionsField = value;
            }
        }

        public string weight
        {
            get
            {
                return this.weightField;
            }
            set
            {
                this.weightField = value;
            }
        }

        public string is_virtual
        {
            get
            {
                return this.is_virtualField;
            }
            set
            {
                this.is_virtualField = value;
            }
        }

        public string sku
        {
            get
            {
                return this.skuField;
            }
            set
            {
                this.skuField = value;
            }
        }

        public string name
        {
            get
            {
                return this.nameField;
            }
            set
            {
                this.nameField = value;
            }
        }

        public string applied_rule_ids
        {
            get
            {
                return this.applied_rule_idsField;
            }
            set
            {
                this.applied_rule_idsField = value;
            }
        }

        public string free_shipping
        {
            get
            {
                return this.free_shippingField;
            }
            set
            {
                this.free_shippingField = value;
            }
        }

        public string is_qty_decimal
        {
            get
            {
                return this.is_qty_decimalField;
            }
            set
            {
                this.is_qty_decimalField = value;
            }
        }

        public string no_discount
        {
            get
            {
                return this.no_discountField;
            }
            set
            {
                this.no_discountField = value;
            }
        }

        public string qty_canceled
        {
            get
            {
                return this.qty_canceledField;
            }
            set
            {
                this.qty_canceledField = value;
            }
        }

        public string qty_invoiced
        {
            get
            {
                return this.qty_invoicedField;
            }
            set
            {
                this.qty_invoicedField = value;
            }
        }

        public string qty_ordered
        {
            get
            {
                return this.qty_orderedField;
            }
            set
            {
                this.qty_orderedField = value;
            }
        }

        public string qty_refunded
        {
            get
            {
                return this.qty_refundedField;
            }
            set
            {
                this.qty_refundedField = value;
            }
        }

        public string qty_shipped
        {
            get
            {
                return this.qty_shippedField;
            }
            set
            {
                this.qty_shippedField = value;
            }
        }

        public string cost
        {
            get
            {
                return this.costField;
            }
            set
            {
                this.costField = value;
            }
        }

        public string price
        {
            get
            {
                return this.priceField;
            }
            set
            {
                this.priceField = value;
            }
        }

        public string base_price
        {
            get
            {
                return this.base_priceField;
            }
            set
            {
                this.base_priceField = value;
            }
        }

        public string original_price
        {
            get
            {
                return this.original_priceField;
            }
            set
            {
                this.original_priceField = value;
            }
        }

        public string base_original_price
        {
            get
            {
                return this.base_original_priceField;
            }
            set
            {
                this.base_original_priceField = value;
            }
        }

        public string tax_percent
        {
            get
            {
                return this.tax_percentField;
            }
            set
            {
                this.tax_percentField = value;
            }
        }

        public string tax_amount
        {
            get
            {
                return this.tax_amountField;
            }
            set
            {
                this.tax_amountField = value;
            }
        }

        public string base_tax_amount
        {
            get
            {
                return this.base_tax_amountField;
            }
            set
            {
                this.base_tax_amountField = value;
            }
        }

        public string tax_invoiced
        {
            get
            {
                return this.tax_invoicedField;
            }
            set
            {
                this.tax_invoicedField = value;
            }
        }

        public string base_tax_invoiced
        {
            get
            {
                return this.base_tax_invoicedField;
            }
            set
            {
                this.base_tax_invoicedField = value;
            }
        }

        public string discount_percent
        {
            get
            {
                return this.discount_percentField;
            }
            set
            {
                this.discount_percentField = value;
            }
        }

        public string discount_amount
        {
            get
            {
                return this.discount_amountField;
            }
            set
            {
                this.discount_amountField = value;
            }
        }

        public string base_discount_amount
        {
            get
            {
                return this.base_discount_amountField;
            }
            set
            {
                this.base_discount_amountField = value;
            }
        }

        public string discount_invoiced
        {
            get
            {
                return this.discount_invoicedField;
            }
            set
            {
                this.discount_invoicedField = value;
            }
        }

        public string base_discount_invoiced
        {
            get
            {
                return this.base_discount_invoicedField;
            }
            set
            {
                this.base_discount_invoicedField = value;
            }
        }

        public string amount_refunded
        {
            get
            {
                return this.amount_refundedField;
            }
            set
            {
                this.amount_refundedField = value;
            }
        }

        public string base_amount_refunded
        {
            get
            {
                return this.base_amount_refundedField;
            }
            set
            {
                this.base_amount_refundedField = value;
            }
        }

        public string row_total
        {
            get
            {
                return this.row_totalField;
            }
            set
            {
                this.row_totalField = value;
            }
        }

        public string base_row_total
        {
            get
            {
                return this.base_row_totalField;
            }
            set
            {
                this.base_row_totalField = value;
            }
        }

        public string row_invoiced
        {
            get
            {
                return this.row_invoicedField;
            }
            set
            {
                this.row_invoicedField = value;
            }
        }

        public string base_row_invoiced
        {
            get
            {
                return this.base_row_invoicedField;
            }
            set
            {
                this.base_row_invoicedField = value;
            }
        }

        public string row_weight
        {
            get
            {
                return this.row_weightField;
            }
            set
            {
                this.row_weightField = value;
            }
        }

        public string gift_message_id
        {
            get
            {
                return this.gift_message_idField;
            }
            set
            {
                this.gift_message_idField = value;
            }
        }

        public string gift_message
        {
            get
            {
                return this.gift_messageField;
            }
            set
            {
                this.gift_messageField = value;
            }
        }

        public string gift_message_available
        {
            get
            {
                return this.gift_message_availableField;
            }
            set
            {
                this.gift_message_availableField = value;
            }
        }

        public string base_tax_before_discount
        {
            get
            {
                return this.base_tax_before_discountField;
            }
            set
            {
                this.base_tax_before_discountField = value;
            }
        }

        public string tax_before_discount
        {
            get
            {
                return this.tax_before_discountField;
            }
            set
            {
                this.tax_before_discountField = value;
            }
        }

        public string weee_tax_applied
        {
            get
            {
                return this.weee_tax_appliedField;
            }
            set
            {
                this.weee_tax_appliedField = value;
            }
        }

        public string weee_tax_applied_amount
        {
            get
            {
                return this.weee_tax_applied_amountField;
            }
            set
            {
                this.weee_tax_applied_amountField = value;
            }
        }

        public string weee_tax_applied_row_amount
        {
            get
            {
                return this.weee_tax_applied_row_amountField;
            }
            set
            {
                this.weee_tax_applied_row_amountField = value;
            }
        }

        public string base_weee_tax_applied_amount
        {
            get
            {
                return this.base_weee_tax_applied_amountField;
            }
            set
            {
                this.base_weee_tax_applied_amountField = value;
            }
        }

        public string base_weee_tax_applied_row_amount
        {
            get
            {
                return this.base_weee_tax_applied_row_amountField;
            }
            set
            {
                this.base_weee_tax_applied_row_amountField = value;
            }
        }

        public string weee_tax_disposition
        {
            get
            {
                return this.weee_tax_dispositionField;
            }
            set
            {
                this.weee_tax_dispositionField = value;
            }
        }

        public string weee_tax_row_disposition
        {
            get
            {
                return this.weee_tax_row_dispositionField;
            }
            set
            {
                this.weee_tax_row_dispositionField = value;
            }
        }

        public string base_weee_tax_disposition
        {
            get
            {
                return this.base_weee_tax_dispositionField;
            }
            set
            {
                this.base_weee_tax_dispositionField = value;
            }
        }

        public string base_weee_tax_row_disposition
        {
            get
            {
                return this.base_weee_tax_row_dispositionField;
            }
            set
            {
                this.base_weee_tax_row_dispositionField = value;
            }
        }
    }
}
