using System.Xml.Serialization;

namespace lormero.Negocio.ws_Magento
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9031")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace = "urn:Magento")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class salesOrderPaymentEntity
    {
        private string increment_idField;

        private string parent_idField;

        private string created_atField;

        private string updated_atField;

        private string is_activeField;

        private string amount_orderedField;

        private string shipping_amountField;

        private string base_amount_orderedField;

        private string base_shipping_amountField;

        private string methodField;

        private string po_numberField;

        private string cc_typeField;

        private string cc_number_encField;

        private string cc_last4Field;

        private string cc_ownerField;

        private string cc_exp_monthField;

        private string cc_exp_yearField;

        private string cc_ss_start_monthField;

        private string cc_ss_start_yearField;

        private string payment_idField;

        private string cc_installmentsField;

        private string additional_informationField;

        public string increment_id
        {
            get
            {
                return this.increment_idField;
            }
            set
            {
                this.increment_idField = value;
            }
        }

        public string parent_id
        {
            get
            {
                return this.parent_idField;
            }
            set
            {
                this.parent_idField = value;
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

        public string is_active
        {
            get
            {
                return this.is_activeField;
            }
            set
            {
                this.is_activeField = value;
            }
        }

        public string amount_ordered
        {
            get
            {
                return this.amount_orderedField;
            }
            set
            {
                this.amount_orderedField = value;
            }
        }

        public string shipping_amount
        {
            get
            {
                return this.shipping_amountField;
            }
            set
            {
                this.shipping_amountField = value;
            }
        }

        public string base_amount_ordered
        {
            get
            {
                return this.base_amount_orderedField;
            }
            set
            {
                this.base_amount_orderedField = value;
            }
        }

        public string base_shipping_amount
        {
            get
            {
                return this.base_shipping_amountField;
            }
            set
            {
                this.base_shipping_amountField = value;
            }
        }

        public string method
        {
            get
            {
                return this.methodField;
            }
            set
            {
                this.methodField = value;
            }
        }

        public string po_number
        {
            get
            {
                return this.po_numberField;
            }
            set
            {
                this.po_numberField = value;
            }
        }

        public string cc_type
        {
            get
            {
                return this.cc_typeField;
            }
            set
            {
                this.cc_typeField = value;
            }
        }

        public string cc_number_enc
        {
            get
            {
                return this.cc_number_encField;
            }
            set
            {
                this.cc_number_encField = value;
            }
        }

        public string cc_last4
        {
            get
            {
                return this.cc_last4Field;
            }
            set
            {
                this.cc_last4Field = value;
            }
        }

        public string cc_owner
        {
            get
            {
                return this.cc_ownerField;
            }
            set
            {
                this.cc_ownerField = value;
            }
        }

        public string cc_exp_month
        {
            get
            {
                return this.cc_exp_monthField;
            }
            set
            {
                this.cc_exp_monthField = value;
            }
        }

        public string cc_exp_year
        {
            get
            {
                return this.cc_exp_yearField;
            }
            set
            {
                this.cc_exp_yearField = value;
            }
        }

        public string cc_ss_start_month
        {
            get
            {
                return this.cc_ss_start_monthField;
            }
            set
            {
                this.cc_ss_start_monthField = value;
            }
        }

        public string cc_ss_start_year
        {
            get
            {
                return this.cc_ss_start_yearField;
            }
            set
            {
                this.cc_ss_start_yearField = value;
            }
        }

        public string payment_id
        {
            get
            {
                return this.payment_idField;
            }
            set
            {
                this.payment_idField = value;
            }
        }

        public string cc_installments
        {
            get
            {
                return this.cc_installmentsField;
            }
            set
            {
                this.cc_installmentsField = value;
            }
        }

        public string additional_information
        {
            get
            {
                return this.additional_informationField;
            }
            set
            {
                this.additional_informationField = value;
            }
        }
    }
}
