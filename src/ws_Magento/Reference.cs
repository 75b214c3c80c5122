namespace lormero.Negocio.ws_Magento {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9031")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="urn:Magento")]
    public partial class shoppingCartPaymentMethodResponseEntityArray {
        
        private string codeField;
        
        private string titleField;
        
        private associativeEntity[] cc_typesField;

        /// <remarks/>
        public string code {
            get {
                return this.codeField;
            }
            set {
                this.codeField = value;
            }
        }

        /// <remarks/>
        public string title {
            get {
                return this.titleField;
            }
            set {
                this.titleField = value;
            }
        }

        /// <remarks/>
        public associativeEntity[] cc_types {
            get {
                return this.cc_typesField;
            }
            set {
                this.cc_typesField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9031")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="urn:Magento")]
    public partial class shoppingCartPaymentMethodEntity {
        
        private string po_numberField;
        
        private string methodField;
        
        private string cc_cidField;
        
        private string cc_ownerField;
        
        private string cc_numberField;
        
        private string cc_typeField;
        
        private string cc_exp_yearField;
        
        private string cc_exp_monthField;

        /// <remarks/>
        public string po_number {
            get {
                return this.po_numberField;
            }
            set {
                this.po_numberField = value;
            }
        }

        /// <remarks/>
        public string method {
            get {
                return this.methodField;
            }
            set {
                this.methodField = value;
            }
        }

        /// <remarks/>
        public string cc_cid {
            get {
                return this.cc_cidField;
            }
            set {
                this.cc_cidField = value;
            }
        }

        /// <remarks/>
        public string cc_owner {
            get {
                return this.cc_ownerField;
            }
            set {
                this.cc_ownerField = value;
            }
        }

        /// <remarks/>
        public string cc_number {
            get {
                return this.cc_numberField;
            }
            set {
                this.cc_numberField = value;
            }
        }

        /// <remarks/>
        public string cc_type {
            get {
                return this.cc_typeField;
            }
            set {
                this.cc_typeField = value;
            }
        }

        /// <remarks/>
        public string cc_exp_year {
            get {
                return this.cc_exp_yearField;
            }
            set {
                this.cc_exp_yearField = value;
            }
        }

        /// <remarks/>
        public string cc_exp_month {
            get {
                return this.cc_exp_monthField;
            }
            set {
                this.cc_exp_monthField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9031")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="urn:Magento")]
    public partial class shoppingCartShippingMethodEntity {
        
        private string codeField;
        
        private string carrierField;
        
        private string carrier_titleField;
        
        private string methodField;
        
        private string method_titleField;
        
        private string method_descriptionField;
        
        private double priceField;
        
        private bool priceFieldSpecified;

        /// <remarks/>
        public string code {
            get {
                return this.codeField;
            }
            set {
                this.codeField = value;
            }
        }

        /// <remarks/>
        public string carrier {
            get {
                return this.carrierField;
            }
            set {
                this.carrierField = value;
            }
        }

        /// <remarks/>
        public string carrier_title {
            get {
                return this.carrier_titleField;
            }
            set {
                this.carrier_titleField = value;
            }
        }

        /// <remarks/>
        public string method {
            get {
                return this.methodField;
            }
            set {
                this.methodField = value;
            }
        }

        /// <remarks/>
        public string method_title {
            get {
                return this.method_titleField;
            }
            set {
                this.method_titleField = value;
            }
        }

        /// <remarks/>
        public string method_description {
            get {
                return this.method_descriptionField;
            }
            set {
                this.method_descriptionField = value;
            }
        }

        /// <remarks/>
        public double price {
            get {
                return this.priceField;
            }
            set {
                this.priceField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public bool priceSpecified {
            get {
                return this.priceFieldSpecified;
            }
            set {
                this.priceFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9031")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="urn:Magento")]
    public partial class shoppingCartCustomerAddressEntity {
        
        private string modeField;
        
        private string address_idField;
        
        private string firstnameField;
        
        private string lastnameField;
        
        private string companyField;
        
        private string streetField;
        
        private string cityField;
        
        private string regionField;
        
        private string region_idField;
        
        private string postcodeField;
        
        private string country_idField;
        
        private string telephoneField;
        
        private string faxField;
        
        private int is_default_billingField;
        
        private bool is_default_billingFieldSpecified;
        
        private int is_default_shippingField;
        
        private bool is_default_shippingFieldSpecified;

        /// <remarks/>
        public string mode {
            get {
                return this.modeField;
            }
            set {
                this.modeField = value;
            }
        }

        /// <remarks/>
        public string address_id {
            get {
                return this.address_idField;
            }
            set {
                this.address_idField = value;
            }
        }

        /// <remarks/>
        public string firstname {
            get {
                return this.firstnameField;
            }
            set {
                this.firstnameField = value;
            }
        }

        /// <remarks/>
        public string lastname {
            get {
                return this.lastnameField;
            }
            set {
                this.lastnameField = value;
            }
        }

        /// <remarks/>
        public string company {
            get {
                return this.companyField;
            }
            set {
                this.companyField = value;
            }
        }

        /// <remarks/>
        public string street {
            get {
                return this.streetField;
            }
            set {
                this.streetField = value;
            }
        }

        /// <remarks/>
        public string city {
            get {
                return this.cityField;
            }
            set {
                this.cityField = value;
            }
        }

        /// <remarks/>
        public string region {
            get {
                return this.regionField;
            }
            set {
                this.regionField = value;
            }
        }

        /// <remarks/>
        public string region_id {
            get {
                return this.region_idField;
            }
            set {
                this.region_idField = value;
            }
        }

        /// <remarks/>
        public string postcode {
            get {
                return this.postcodeField;
            }
            set {
                this.postcodeField = value;
            }
        }

        /// <remarks/>
        public string country_id {
            get {
                return this.country_idField;
            }
            set {
                this.country_idField = value;
            }
        }

        /// <remarks/>
        public string telephone {
            get {
                return this.telephoneField;
            }
            set {
                this.telephoneField = value;
            }
        }

        /// <remarks/>
        public string fax {
            get {
                return this.faxField;
            }
            set {
                this.faxField = value;
            }
        }

        /// <remarks/>
        public int is_default_billing {
            get {
                return this.is_default_billingField;
            }
            set {
                this.is_default_billingField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public bool is_default_billingSpecified {
            get {
                return this.is_default_billingFieldSpecified;
            }
            set {
                this.is_default_billingFieldSpecified = value;
            }
        }

        /// <remarks/>
        public int is_default_shipping {
            get {
                return this.is_default_shippingField;
            }
            set {
                this.is_default_shippingField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public bool is_default_shippingSpecified {
            get {
                return this.is_default_shippingFieldSpecified;
            }
            set {
                this.is_default_shippingFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9031")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="urn:Magento")]
    public partial class shoppingCartCustomerEntity {
        
        private string modeField;
        
        private int customer_idField;
        
        private bool customer_idFieldSpecified;
        
        private string emailField;
        
        private string firstnameField;
        
        private string lastnameField;
        
        private string passwordField;
        
        private string confirmationField;
        
        private int website_idField;
        
        private bool website_idFieldSpecified;
        
        private int store_idField;
        
        private bool store_idFieldSpecified;
        
        private int group_idField;
        
        private bool group_idFieldSpecified;

        /// <remarks/>
        public string mode {
            get {
                return this.modeField;
            }
            set {
                this.modeField = value;
            }
        }

        /// <remarks/>
        public int customer_id {
            get {
                return this.customer_idField;
            }
            set {
                this.customer_idField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public bool customer_idSpecified {
            get {
                return this.customer_idFieldSpecified;
            }
            set {
                this.customer_idFieldSpecified = value;
            }
        }

        /// <remarks/>
        public string email {
            get {
                return this.emailField;
            }
            set {
                this.emailField = value;
            }
        }

        /// <remarks/>
        public string firstname {
            get {
                return this.firstnameField;
            }
            set {
                this.firstnameField = value;
            }
        }

        /// <remarks/>
        public string lastname {
            get {
                return this.lastnameField;
            }
            set {
                this.lastnameField = value;
            }
        }

        /// <remarks/>
        public string password {
            get {
                return this.passwordField;
            }
            set {
                this.passwordField = value;
            }
        }

        /// <remarks/>
        public string confirmation {
            get {
                return this.confirmationField;
            }
            set {
                this.confirmationField = value;
            }
        }

        /// <remarks/>
        public int website_id {
            get {
                return this.website_idField;
            }
            set {
                this.website_idField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public bool website_idSpecified {
            get {
                return this.website_idFieldSpecified;
            }
            set {
                this.website_idFieldSpecified = value;
            }
        }

        /// <remarks/>
        public int store_id {
            get {
                return this.store_idField;
            }
            set {
                this.store_idField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public bool store_idSpecified {
            get {
                return this.store_idFieldSpecified;
            }
            set {
                this.store_idFieldSpecified = value;
            }
        }

        /// <remarks/>
        public int group_id {
            get {
                return this.group_idField;
            }
            set {
                this.group_idField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public bool group_idSpecified {
            get {
                return this.group_idFieldSpecified;
            }
            set {
                this.group_idFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9031")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="urn:Magento")]
    public partial class shoppingCartLicenseEntity {
        
        private string agreement_idField;
        
        private string nameField;
        
        private string contentField;
        
        private int is_activeField;
        
        private bool is_activeFieldSpecified;
        
        private int is_htmlField;
        
        private bool is_htmlFieldSpecified;

        /// <remarks/>
        public string agreement_id {
            get {
                return this.agreement_idField;
            }
            set {
                this.agreement_idField = value;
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
        public string content {
            get {
                return this.contentField;
            }
            set {
                this.contentField = value;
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
        public int is_html {
            get {
                return this.is_htmlField;
            }
            set {
                this.is_htmlField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public bool is_htmlSpecified {
            get {
                return this.is_htmlFieldSpecified;
            }
            set {
                this.is_htmlFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9031")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="urn:Magento")]
    public partial class shoppingCartTotalsEntity {
        
        private string titleField;
        
        private double amountField;
        
        private bool amountFieldSpecified;

        /// <remarks/>
        public string title {
            get {
                return this.titleField;
            }
            set {
                this.titleField = value;
            }
        }

        /// <remarks/>
        public double amount {
            get {
                return this.amountField;
            }
            set {
                this.amountField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public bool amountSpecified {
            get {
                return this.amountFieldSpecified;
            }
            set {
                this.amountFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9031")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="urn:Magento")]
    public partial class shoppingCartPaymentEntity {
        
        private string payment_idField;
        
        private string created_atField;
        
        private string updated_atField;
        
        private string methodField;
        
        private string cc_typeField;
        
        private string cc_number_encField;
        
        private string cc_last4Field;
        
        private string cc_cid_encField;
        
        private string cc_ownerField;
        
        private string cc_exp_monthField;
        
        private string cc_exp_yearField;
        
        private string cc_ss_ownerField;
        
        private string cc_ss_start_monthField;
        
        private string cc_ss_start_yearField;
        
        private string cc_ss_issueField;
        
        private string po_numberField;
        
        private string additional_dataField;
        
        private string additional_informationField;

        /// <remarks/>
        public string payment_id {
            get {
                return this.payment_idField;
            }
            set {
                this.payment_idField = value;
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
        public string method {
            get {
                return this.methodField;
            }
            set {
                this.methodField = value;
            }
        }

        /// <remarks/>
        public string cc_type {
            get {
                return this.cc_typeField;
            }
            set {
                this.cc_typeField = value;
            }
        }

        /// <remarks/>
        public string cc_number_enc {
            get {
                return this.cc_number_encField;
            }
            set {
                this.cc_number_encField = value;
            }
        }

        /// <remarks/>
        public string cc_last4 {
            get {
                return this.cc_last4Field;
            }
            set {
                this.cc_last4Field = value;
            }
        }

        /// <remarks/>
        public string cc_cid_enc {
            get {
                return this.cc_cid_encField;
            }
            set {
                this.cc_cid_encField = value;
            }
        }

        /// <remarks/>
        public string cc_owner {
            get {
                return this.cc_ownerField;
            }
            set {
                this.cc_ownerField = value;
            }
        }

        /// <remarks/>
        public string cc_exp_month {
            get {
                return this.cc_exp_monthField;
            }
            set {
                this.cc_exp_monthField = value;
            }
        }

        /// <remarks/>
        public string cc_exp_year {
            get {
                return this.cc_exp_yearField;
            }
            set {
                this.cc_exp_yearField = value;
            }
        }

        /// <remarks/>
        public string cc_ss_owner {
            get {
                return this.cc_ss_ownerField;
            }
            set {
                this.cc_ss_ownerField = value;
            }
        }

        /// <remarks/>
        public string cc_ss_start_month {
            get {
                return this.cc_ss_start_monthField;
            }
            set {
                this.cc_ss_start_monthField = value;
            }
        }

        /// <remarks/>
        public string cc_ss_start_year {
            get {
                return this.cc_ss_start_yearField;
            }
            set {
                this.cc_ss_start_yearField = value;
            }
        }

        /// <remarks/>
        public string cc_ss_issue {
            get {
                return this.cc_ss_issueField;
            }
            set {
                this.cc_ss_issueField = value;
            }
        }

        /// <remarks/>
        public string po_number {
            get {
                return this.po_numberField;
            }
            set {
                this.po_numberField = value;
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
        public string additional_information {
            get {
                return this.additional_informationField;
            }
            set {
                this.additional_informationField = value;
            }
        }
    }
}
