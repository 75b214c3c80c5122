#pragma warning disable 1591

namespace lormero.Negocio.ws_Magento_NorraBex {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9031")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="urn:Magento")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class catalogProductAttributeEntityToCreate {
        
        private string attribute_codeField;
        
        private string frontend_inputField;
        
        private string scopeField;
        
        private string default_valueField;
        
        private int is_uniqueField;
        
        private bool is_uniqueFieldSpecified;
        
        private int is_requiredField;
        
        private bool is_requiredFieldSpecified;
        
        private string[] apply_toField;
        
        private int is_configurableField;
        
        private bool is_configurableFieldSpecified;
        
        private int is_searchableField;
        
        private bool is_searchableFieldSpecified;
        
        private int is_visible_in_advanced_searchField;
        
        private bool is_visible_in_advanced_searchFieldSpecified;
        
        private int is_comparableField;
        
        private bool is_comparableFieldSpecified;
        
        private int is_used_for_promo_rulesField;
        
        private bool is_used_for_promo_rulesFieldSpecified;
        
        private int is_visible_on_frontField;
        
        private bool is_visible_on_frontFieldSpecified;
        
        private int used_in_product_listingField;
        
        private bool used_in_product_listingFieldSpecified;
        
        private associativeEntity[] additional_fieldsField;
        
        private catalogProductAttributeFrontendLabelEntity[] frontend_labelField;
        
        /// <remarks/>
        public string attribute_code {
            get {
                return this.attribute_codeField;
            }
            set {
                this.attribute_codeField = value;
            }
        }
        
        /// <remarks/>
        public string frontend_input {
            get {
                return this.frontend_inputField;
            }
            set {
                this.frontend_inputField = value;
            }
        }
        
        /// <remarks/>
        public string scope {
            get {
                return this.scopeField;
            }
            set {
                this.scopeField = value;
            }
        }
        
        /// <remarks/>
        public string default_value {
            get {
                return this.default_valueField;
            }
            set {
                this.default_valueField = value;
            }
        }
        
        /// <remarks/>
        public int is_unique {
            get {
                return this.is_uniqueField;
            }
            set {
                this.is_uniqueField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public bool is_uniqueSpecified {
            get {
                return this.is_uniqueFieldSpecified;
            }
            set {
                this.is_uniqueFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int is_required {
            get {
                return this.is_requiredField;
            }
            set {
                this.is_requiredField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public bool is_requiredSpecified {
            get {
                return this.is_requiredFieldSpecified;
            }
            set {
                this.is_requiredFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string[] apply_to {
            get {
                return this.apply_toField;
            }
            set {
                this.apply_toField = value;
            }
        }
        
        /// <remarks/>
        public int is_configurable {
            get {
                return this.is_configurableField;
            }
            set {
                this.is_configurableField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public bool is_configurableSpecified {
            get {
                return this.is_configurableFieldSpecified;
            }
            set {
                this.is_configurableFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int is_searchable {
            get {
                return this.is_searchableField;
            }
            set {
                this.is_searchableField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public bool is_searchableSpecified {
            get {
                return this.is_searchableFieldSpecified;
            }
            set {
                this.is_searchableFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int is_visible_in_advanced_search {
            get {
                return this.is_visible_in_advanced_searchField;
            }
            set {
                this.is_visible_in_advanced_searchField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public bool is_visible_in_advanced_searchSpecified {
            get {
                return this.is_visible_in_advanced_searchFieldSpecified;
            }
            set {
                this.is_visible_in_advanced_searchFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int is_comparable {
            get {
                return this.is_comparableField;
            }
            set {
                this.is_comparableField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public bool is_comparableSpecified {
            get {
                return this.is_comparableFieldSpecified;
            }
            set {
                this.is_comparableFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int is_used_for_promo_rules {
            get {
                return this.is_used_for_promo_rulesField;
            }
            set {
                this.is_used_for_promo_rulesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public bool is_used_for_promo_rulesSpecified {
            get {
                return this.is_used_for_promo_rulesFieldSpecified;
            }
            set {
                this.is_used_for_promo_rulesFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int is_visible_on_front {
            get {
                return this.is_visible_on_frontField;
            }
            set {
                this.is_visible_on_frontField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public bool is_visible_on_frontSpecified {
            get {
                return this.is_visible_on_frontFieldSpecified;
            }
            set {
                this.is_visible_on_frontFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int used_in_product_listing {
            get {
                return this.used_in_product_listingField;
            }
            set {
                this.used_in_product_listingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public bool used_in_product_listingSpecified {
            get {
                return this.used_in_product_listingFieldSpecified;
            }
            set {
                this.used_in_product_listingFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public associativeEntity[] additional_fields {
            get {
                return this.additional_fieldsField;
            }
            set {
                this.additional_fieldsField = value;
            }
        }
        
        /// <remarks/>
        public catalogProductAttributeFrontendLabelEntity[] frontend_label {
            get {
                return this.frontend_labelField;
            }
            set {
                this.frontend_labelField = value;
            }
        }
    }

    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9031")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="urn:Magento")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class catalogProductAttributeSetEntity {
        
        private int set_idField;
        
        private bool set_idFieldSpecified;
        
        private string nameField;
        
        /// <remarks/>
        public int set_id {
            get {
                return this.set_idField;
            }
            set {
                this.set_idField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public bool set_idSpecified {
            get {
                return this.set_idFieldSpecified;
            }
            set {
                this.set_idFieldSpecified = value;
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
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9031")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="urn:Magento")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class catalogProductSpecialPriceReturnEntity {
        
        private string special_priceField;
        
        private string special_from_dateField;
        
        private string special_to_dateField;
        
        /// <remarks/>
        public string special_price {
            get {
                return this.special_priceField;
            }
            set {
                this.special_priceField = value;
            }
        }
        
        /// <remarks/>
        public string special_from_date {
            get {
                return this.special_from_dateField;
            }
            set {
                this.special_from_dateField = value;
            }
        }
        
        /// <remarks/>
        public string special_to_date {
            get {
                return this.special_to_dateField;
            }
            set {
                this.special_to_dateField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9031")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="urn:Magento")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class catalogInventoryStockItemUpdateEntity {
        
        private string qtyField;
        
        private int is_in_stockField;
        
        private bool is_in_stockFieldSpecified;
        
        private int manage_stockField;
        
        private bool manage_stockFieldSpecified;
        
        private int use_config_manage_stockField;
        
        private bool use_config_manage_stockFieldSpecified;
        
        private int min_qtyField;
        
        private bool min_qtyFieldSpecified;
        
        private int use_config_min_qtyField;
        
        private bool use_config_min_qtyFieldSpecified;
        
        private int min_sale_qtyField;
        
        private bool min_sale_qtyFieldSpecified;
        
        private int use_config_min_sale_qtyField;
        
        private bool use_config_min_sale_qtyFieldSpecified;
        
        private int max_sale_qtyField;

        private bool max_sale_qtyFieldSpecified;

        private int use_config_max_sale_qtyField;

        private bool use_config_max_sale_qtyFieldSpecified;

        private int is_qty_decimalField;

        private bool is_qty_decimalFieldSpecified;

        private int backordersField;

        private bool backordersFieldSpecified;

        private int use_config_backordersField;

        private bool use_config_backordersFieldSpecified;

        private int notify_stock_qtyField;

        private bool notify_stock_qtyFieldSpecified;

        private int use_config_notify_stock_qtyField;

        private bool use_config_notify_stock_qtyFieldSpecified;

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
        public int is_in_stock {
            get {
                return this.is_in_stockField;
            }
            set {
                this.is_in_stockField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public bool is_in_stockSpecified {
            get {
                return this.is_in_stockFieldSpecified;
            }
            set {
                this.is_in_stockFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int manage_stock {
            get {
                return this.manage_stockField;
            }
            set {
                this.manage_stockField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public bool manage_stockSpecified {
            get {
                return this.manage_stockFieldSpecified;
            }
            set {
                this.manage_stockFieldSpecified = value;
            }
        }

        /// <remarks/>
        public int use_config_manage_stock {
            get {
                return this.use_config_manage_stockField;
            }
            set {
                this.use_config_manage_stockField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public bool use_config_manage_stockSpecified {
            get {
                return this.use_config_manage_stockFieldSpecified;
            }
            set {
                this.use_config_manage_stockFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int min_qty {
            get {
                return this.min_qtyField;
            }
            set {
                this.min_qtyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public bool min_qtySpecified {
            get {
                return this.min_qtyFieldSpecified;
            }
            set {
                this.min_qtyFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int use_config_min_qty {
            get {
                return this.use_config_min_qtyField;
            }
            set {
                this.use_config_min_qtyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public bool use_config_min_qtySpecified {
            get {
                return this.use_config_min_qtyFieldSpecified;
            }
            set {
                this.use_config_min_qtyFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int min_sale_qty {
            get {
                return this.min_sale_qtyField;
            }
            set {
                this.min_sale_qtyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public bool min_sale_qtySpecified {
            get {
                return this.min_sale_qtyFieldSpecified;
            }
            set {
                this.min_sale_qtyFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int use_config_min_sale_qty {
            get {
                return this.use_config_min_sale_qtyField;
            }
            set {
                this.use_config_min_sale_qtyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public bool use_config_min_sale_qtySpecified {
            get {
                return this.use_config_min_sale_qtyFieldSpecified;
            }
            set {
                this.use_config_min_sale_qtyFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int max_sale_qty {
            get {
                return this.max_sale_qtyField;
            }
            set {
                this.max_sale_qtyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public bool max_sale_qtySpecified {
            get {
                return this.max_sale_qtyFieldSpecified;
            }
            set {
                this.max_sale_qtyFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int use_config_max_sale_qty {
            get {
                return this.use_config_max_sale_qtyField;
            }
            set {
                this.use_config_max_sale_qtyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public bool use_config_max_sale_qtySpecified {
            get {
                return this.use_config_max_sale_qtyFieldSpecified;
            }
            set {
                this.use_config_max_sale_qtyFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int is_qty_decimal {
            get {
                return this.is_qty_decimalField;
            }
            set {
                this.is_qty_decimalField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public bool is_qty_decimalSpecified {
            get {
                return this.is_qty_decimalFieldSpecified;
            }
            set {
                this.is_qty_decimalFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int backorders {
            get {
                return this.backordersField;
            }
            set {
                this.backordersField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public bool backordersSpecified {
            get {
                return this.backordersFieldSpecified;
            }
            set {
                this.backordersFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int use_config_backorders {
            get {
                return this.use_config_backordersField;
            }
            set {
                this.use_config_backordersField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public bool use_config_backordersSpecified {
            get {
                return this.use_config_backordersFieldSpecified;
            }
            set {
                this.use_config_backordersFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int notify_stock_qty {
            get {
                return this.notify_stock_qtyField;
            }
            set {
                this.notify_stock_qtyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public bool notify_stock_qtySpecified {
            get {
                return this.notify_stock_qtyFieldSpecified;
            }
            set {
                this.notify_stock_qtyFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int use_config_notify_stock_qty {
            get {
                return this.use_config_notify_stock_qtyField;
            }
            set {
                this.use_config_notify_stock_qtyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public bool use_config_notify_stock_qtySpecified {
            get {
                return this.use_config_notify_stock_qtyFieldSpecified;
            }
            set {
                this.use_config_notify_stock_qtyFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9031")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="urn:Magento")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class associativeMultiEntity {
        
        private string keyField;
        
        private string[] valueField;

        /// <remarks/>
        public string key {
            get {
                return this.keyField;
            }
            set {
                this.keyField = value;
            }
        }
        
        /// <remarks/>
        public string[] value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9031")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="urn:Magento")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class catalogProductAdditionalAttributesEntity {
        
        private associativeMultiEntity[] multi_dataField;
        
        private associativeEntity[] single_dataField;
        
        /// <remarks/>
        public associativeMultiEntity[] multi_data {
            get {
                return this.multi_dataField;
            }
            set {
                this.multi_dataField = value;
            }
        }
        
        /// <remarks/>
        public associativeEntity[] single_data {
            get {
                return this.single_dataField;
            }
            set {
                this.single_dataField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9031")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="urn:Magento")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class catalogProductCreateEntity {
        
        private string[] categoriesField;
        
        private string[] websitesField;
        
        private string nameField;
        
        private string descriptionField;
        
        private string short_descriptionField;
        
        private string weightField;
        
        private string statusField;
        
        private string url_keyField;
        
        private string url_pathField;
        
        private string visibilityField;
        
        private string[] category_idsField;
        
        private string[] website_idsField;
        
        private string has_optionsField;
        
        private string gift_message_availableField;
        
        private string priceField;
        
        private string special_priceField;
        
        private string special_from_dateField;
        
        private string special_to_dateField;
        
        private string tax_class_idField;
        
        private catalogProductTierPriceEntity[] tier_priceField;
        
        private string meta_titleField;
        
        private string meta_keywordField;
        
        private string meta_descriptionField;
        
        private string custom_designField;
        
        private string custom_layout_updateField;
        
        private string options_containerField;
        
        private catalogProductAdditionalAttributesEntity additional_attributesField;
        
        private catalogInventoryStockItemUpdateEntity stock_dataField;
        
        /// <remarks/>
        public string[] categories {
            get {
                return this.categoriesField;
            }
            set {
                this.categoriesField = value;
            }
        }
        
        /// <remarks/>
        public string[] websites {
            get {
                return this.websitesField;
            }
            set {
                this.websitesField = value;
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
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        /// <remarks/>
        public string short_description {
            get {
                return this.short_descriptionField;
            }
            set {
                this.short_descriptionField = value;
            }
        }
        
        /// <remarks/>
        public string weight {
            get {
                return this.weightField;
            }
            set {
                this.weightField = value;
            }
        }
        
        /// <remarks/>
        public string status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        /// <remarks/>
        public string url_key {
            get {
                return this.url_keyField;
            }
            set {
                this.url_keyField = value;
            }
        }
        
        /// <remarks/>
        public string url_path {
            get {
                return this.url_pathField;
            }
            set {
                this.url_pathField = value;
            }
        }
        
        /// <remarks/>
        public string visibility {
            get {
                return this.visibilityField;
            }
            set {
                this.visibilityField = value;
            }
        }
        
        /// <remarks/>
        public string[] category_ids {
            get {
                return this.category_idsField;
            }
            set {
                this.category_idsField = value;
            }
        }
        
        /// <remarks/>
        public string[] website_ids {
            get {
                return this.website_idsField;
            }
            set {
                this.website_idsField = value;
            }
        }
        
        /// <remarks/>
        public string has_options {
            get {
                return this.has_optionsField;
            }
            set {
                this.has_optionsField = value;
            }
        }
        
        /// <remarks/>
        public string gift_message_available {
            get {
                return this.gift_message_availableField;
            }
            set {
                this.gift_message_availableField = value;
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
        public string special_price {
            get {
                return this.special_priceField;
            }
            set {
                this.special_priceField = value;
            }
        }
        
        /// <remarks/>
        public string special_from_date {
            get {
                return this.special_from_dateField;
            }
            set {
                this.special_from_dateField = value;
            }
        }
        
        /// <remarks/>
        public string special_to_date {
            get {
                return this.special_to_dateField;
            }
            set {
                this.special_to_dateField = value;
            }
        }
        
        /// <remarks/>
        public string tax_class_id {
            get {
                return this.tax_class_idField;
            }
            set {
                this.tax_class_idField = value;
            }
        }
        
        /// <remarks/>
        public catalogProductTierPriceEntity[] tier_price {
            get {
                return this.tier_priceField;
            }
            set {
                this.tier_priceField = value;
            }
        }
        
        /// <remarks/>
        public string meta_title {
            get {
                return this.meta_titleField;
            }
            set {
                this.meta_titleField = value;
            }
        }
        
        /// <remarks/>
        public string meta_keyword {
            get {
                return this.meta_keywordField;
            }
            set {
                this.meta_keywordField = value;
            }
        }
        
        /// <remarks/>
        public string meta_description {
            get {
                return this.meta_descriptionField;
            }
            set {
                this.meta_descriptionField = value;
            }
        }
        
        /// <remarks/>
        public string custom_design {
            get {
                return this.custom_designField;
            }
            set {
                this.custom_designField = value;
            }
        }
        
        /// <remarks/>
        public string custom_layout_update {
            get {
                return this.custom_layout_updateField;
            }
            set {
                this.custom_layout_updateField = value;
            }
        }
        
        /// <remarks/>
        public string options_container {
            get {
                return this.options_containerField;
            }
            set {
                this.options_containerField = value;
            }
        }
        
        /// <remarks/>
        public catalogProductAdditionalAttributesEntity additional_attributes {
            get {
                return this.additional_attributesField;
            }
            set {
                this.additional_attributesField = value;
            }
        }
        
        /// <remarks/>
        public catalogInventoryStockItemUpdateEntity stock_data {
            get {
                return this.stock_dataField;
            }
            set {
                this.stock_dataField = value;
            }
        }
    }

    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9031")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="urn:Magento")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class catalogProductTierPriceEntity {
        
        private string customer_group_idField;
        
        private string websiteField;
        
        private int qtyField;
        
        private bool qtyFieldSpecified;
        
        private double priceField;
        
        private bool priceFieldSpecified;
        
        /// <remarks/>
        public string customer_group_id {
            get {
                return this.customer_group_idField;
            }
            set {
                this.customer_group_idField = value;
            }
        }
        
        /// <remarks/>
        public string website {
            get {
                return this.websiteField;
            }
            set {
                this.websiteField = value;
            }
        }
        
        /// <remarks/>
        public int qty {
            get {
                return this.qtyField;
            }
            set {
                this.qtyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public bool qtySpecified {
            get {
                return this.qtyFieldSpecified;
            }
            set {
                this.qtyFieldSpecified = value;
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
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9031")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="urn:Magento")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class catalogProductReturnEntity {
        
        private string product_idField;
        
        private string skuField;
        
        private string setField;
        
        private string typeField;
        
        private string[] categoriesField;
        
        private string[] websitesField;

        private string created_atField;

        private string updated_atField;

        private string type_idField;

        private string nameField;

        private string descriptionField;

        private string short_descriptionField;

        private string weightField;

        private string statusField;

        private string url_keyField;

        private string url_pathField;

        private string visibilityField;

        private string[] category_idsField;

        private string[] website_idsField;

        private string has_optionsField;

        private string gift_message_availableField;

        private string priceField;
        
        private string special_priceField;
        
        private string special_from_dateField;
        
        private string special_to_dateField;
        
        private string tax_class_idField;
        
        private catalogProductTierPriceEntity[] tier_priceField;
        
        private string meta_titleField;
        
        private string meta_keywordField;
        
        private string meta_descriptionField;
        
        private string custom_designField;
        
        private string custom_layout_updateField;
        
        private string options_containerField;
        
        private associativeEntity[] additional_attributesField;
        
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
        public string set {
            get {
                return this.setField;
            }
            set {
                this.setField = value;
            }
        }
        
        /// <remarks/>
        public string type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        /// <remarks/>
        public string[] categories {
            get {
                return this.categoriesField;
            }
            set {
                this.categoriesField = value;
            }
        }
        
        /// <remarks/>
        public string[] websites {
            get {
                return this.websitesField;
            }
            set {
                this.websitesField = value;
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
        public string type_id {
            get {
                return this.type_idField;
            }
            set {
                this.type_idField = value;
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
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        /// <remarks/>
        public string short_description {
            get {
                return this.short_descriptionField;
            }
            set {
                this.short_descriptionField = value;
            }
        }
        
        /// <remarks/>
        public string weight {
            get {
                return this.weightField;
            }
            set {
                this.weightField = value;
            }
        }
        
        /// <remarks/>
        public string status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        /// <remarks/>
        public string url_key {
            get {
                return this.url_keyField;
            }
            set {
                this.url_keyField = value;
            }
        }
        
        /// <remarks/>
        public string url_path {
            get {
                return this.url_pathField;
            }
            set {
                this.url_pathField = value;
            }
        }
        
        /// <remarks/>
        public string visibility {
            get {
                return this.visibilityField;
            }
            set {
                this.visibilityField = value;
            }
        }
        
        /// <remarks/>
        public string[] category_ids {
            get {
                return this.category_idsField;
            }
            set {
                this.category_idsField = value;
            }
        }
        
        /// <remarks/>
        public string[] website_ids {
            get {
                return this.website_idsField;
            }
            set {
                this.website_idsField = value;
            }
        }
        
        /// <remarks/>
        public string has_options {
            get {
                return this.has_optionsField;
            }
            set {
                this.has_optionsField = value;
            }
        }
        
        /// <remarks/>
        public string gift_message_available {
            get {
                return this.gift_message_availableField;
            }
            set {
                this.gift_message_availableField = value;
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
        public string special_price {
            get {
                return this.special_priceField;
            }
            set {
                this.special_priceField = value;
            }
        }
        
        /// <remarks/>
        public string special_from_date {
            get {
                return this.special_from_dateField;
            }
            set {
                this.special_from_dateField = value;
            }
        }
        
        /// <remarks/>
        public string special_to_date {
            get {
                return this.special_to_dateField;
            }
            set {
                this.special_to_dateField = value;
            }
        }
        
        /// <remarks/>
        public string tax_class_id {
            get {
                return this.tax_class_idField;
            }
            set {
                this.tax_class_idField = value;
            }
        }
        
        /// <remarks/>
        public catalogProductTierPriceEntity[] tier_price {
            get {
                return this.tier_priceField;
            }
            set {
                this.tier_priceField = value;
            }
        }
        
        /// <remarks/>
        public string meta_title {
            get {
                return this.meta_titleField;
            }
            set {
                this.meta_titleField = value;
            }
        }
        
        /// <remarks/>
        public string meta_keyword {
            get {
                return this.meta_keywordField;
            }
            set {
                this.meta_keywordField = value;
            }
        }
        
        /// <remarks/>
        public string meta_description {
            get {
                return this.meta_descriptionField;
            }
            set {
                this.meta_descriptionField = value;
            }
        }
        
        /// <remarks/>
        public string custom_design {
            get {
                return this.custom_designField;
            }
            set {
                this.custom_designField = value;
            }
        }
        
        /// <remarks/>
        public string custom_layout_update {
            get {
                return this.custom_layout_updateField;
            }
            set {
                this.custom_layout_updateField = value;
            }
        }
        
        /// <remarks/>
        public string options_container {
            get {
                return this.options_containerField;
            }
            set {
                this.options_containerField = value;
            }
        }
        
        /// <remarks/>
        public associativeEntity[] additional_attributes {
            get {
                return this.additional_attributesField;
            }
            set {
                this.additional_attributesField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9031")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="urn:Magento")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class catalogProductRequestAttributes {
        
        private string[] attributesField;
        
        private string[] additional_attributesField;
        
        /// <remarks/>
        public string[] attributes {
            get {
                return this.attributesField;
            }
            set {
                this.attributesField = value;
            }
        }
        
        /// <remarks/>
        public string[] additional_attributes {
            get {
                return this.additional_attributesField;
            }
            set {
                this.additional_attributesField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9031")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="urn:Magento")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class catalogProductEntity {
        
        private string product_idField;
        
        private string skuField;
        
        private string nameField;
        
        private string setField;
        
        private string typeField;
        
        private string[] category_idsField;
        
        private string[] website_idsField;
        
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
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        public string set {
            get {
                return this.setField;
            }
            set {
                this.setField = value;
            }
        }
        
        /// <remarks/>
        public string type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        /// <remarks/>
        public string[] category_ids {
            get {
                return this.category_idsField;
            }
            set {
                this.category_idsField = value;
            }
        }
        
        /// <remarks/>
        public string[] website_ids {
            get {
                return this.website_idsField;
            }
            set {
                this.website_idsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9031")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="urn:Magento")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class catalogAttributeEntity {
        
        private int attribute_idField;
        
        private bool attribute_idFieldSpecified;
        
        private string codeField;
        
        private string typeField;
        
        private string requiredField;
        
        private string scopeField;
        
        /// <remarks/>
        public int attribute_id {
            get {
                return this.attribute_idField;
            }
            set {
                this.attribute_idField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public bool attribute_idSpecified {
            get {
                return this.attribute_idFieldSpecified;
            }
            set {
                this.attribute_idFieldSpecified = value;
            }
        }
        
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
        public string type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        /// <remarks/>
        public string required {
            get {
                return this.requiredField;
            }
            set {
                this.requiredField = value;
            }
        }
        
        /// <remarks/>
        public string scope {
            get {
                return this.scopeField;
            }
            set {
                this.scopeField = value;
            }
        }
    }

    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9031")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="urn:Magento")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class catalogAssignedProduct {
        
        private int product_idField;
        
        private string typeField;
        
        private int setField;
        
        private string skuField;
        
        private int positionField;
        
        /// <remarks/>
        public int product_id {
            get {
                return this.product_idField;
            }
            set {
                this.product_idField = value;
            }
        }
        
        /// <remarks/>
        public string type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        /// <remarks/>
        public int set {
            get {
                return this.setField;
            }
            set {
                this.setField = value;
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
        public int position {
            get {
                return this.positionField;
            }
            set {
                this.positionField = value;
            }
        }
    }
}

#pragma warning restore 1591
