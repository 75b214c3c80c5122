namespace	lormero.Negocio.ws_Magento
{
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9031")]
	[System.SerializableAttribute()]
	[System.Xml.Serialization.SoapTypeAttribute(Namespace="urn:Magento")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public partial class catalogAttributeOptionEntity
	{
		private string labelField;
		private string valueField;
		/// <remarks/>
		public string label
		{
			set{labelField = value;}
			get{return labelField;}
		}
		/// <remarks/>
		public string value
		{
			set{valueField = value;}
			get{return valueField;}
		}
	}
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9031")]
	[System.SerializableAttribute()]
	[System.Xml.Serialization.SoapTypeAttribute(Namespace="urn:Magento")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public partial class catalogProductAttributeEntityToCreate
	{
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
		public string attribute_code
		{
			set{attribute_codeField = value;}
			get{return attribute_codeField;}
		}
		/// <remarks/>
		public string frontend_input
		{
			set{frontend_inputField = value;}
			get{return frontend_inputField;}
		}
		/// <remarks/>
		public string scope
		{
			set{scopeField = value;}
			get{return scopeField;}
		}
		/// <remarks/>
		public string default_value
		{
			set{default_valueField = value;}
			get{return default_valueField;}
		}
		/// <remarks/>
		public int is_unique
		{
			set{is_uniqueField = value;}
			get{return is_uniqueField;}
		}
		/// <remarks/>
		[System.Xml.Serialization.SoapIgnoreAttribute()]
		public bool is_uniqueSpecified
		{
			set{is_uniqueFieldSpecified = value;}
			get{return is_uniqueFieldSpecified;}
		}
		/// <remarks/>
		public int is_required
		{
			set{is_requiredField = value;}
			get{return is_requiredField;}
		}
		/// <remarks/>
		[System.Xml.Serialization.SoapIgnoreAttribute()]
		public bool is_requiredSpecified
		{
			set{is_requiredFieldSpecified = value;}
			get{return is_requiredFieldSpecified;}
		}
		/// <remarks/>
		public string[] apply_to
		{
			set{apply_toField = value;}
			get{return apply_toField;}
		}
		/// <remarks/>
		public int is_configurable
		{
			set{is_configurableField = value;}
			get{return is_configurableField;}
		}
		/// <remarks/>
		[System.Xml.Serialization.SoapIgnoreAttribute()]
		public bool is_configurableSpecified
		{
			set{is_configurableFieldSpecified = value;}
			get{return is_configurableFieldSpecified;}
		}
		/// <remarks/>
		public int is_searchable
		{
			set{is_searchableField = value;}
			get{return is_searchableField;}
		}
		/// <remarks/>
		[System.Xml.Serialization.SoapIgnoreAttribute()]
		public bool is_searchableSpecified
		{
			set{is_searchableFieldSpecified = value;}
			get{return is_searchableFieldSpecified;}
		}
		/// <remarks/>
		public int is_visible_in_advanced_search
		{
			set{is_visible_in_advanced_searchField = value;}
			get{return is_visible_in_advanced_searchField;}
		}
		/// <remarks/>
		[System.Xml.Serialization.SoapIgnoreAttribute()]
		public bool is_visible_in_advanced_searchSpecified
		{
			set{is_visible_in_advanced_searchFieldSpecified = value;}
			get{return is_visible_in_advanced_searchFieldSpecified;}
		}
		/// <remarks/>
		public int is_comparable
		{
			set{is_comparableField = value;}
			get{return is_comparableField;}
		}
		/// <remarks/>
		[System.Xml.Serialization.SoapIgnoreAttribute()]
		public bool is_comparableSpecified
		{
			set{is_comparableFieldSpecified = value;}
			get{return is_comparableFieldSpecified;}
		}
		/// <remarks/>
		public int is_used_for_promo_rules
		{
			set{is_used_for_promo_rulesField = value;}
			get{return is_used_for_promo_rulesField;}
		}
		/// <remarks/>
		[System.Xml.Serialization.SoapIgnoreAttribute()]
		public bool is_used_for_promo_rulesSpecified
		{
			set{is_used_for_promo_rulesFieldSpecified = value;}
			get{return is_used_for_promo_rulesFieldSpecified;}
		}
		/// <remarks/>
		public int is_visible_on_front
		{
			set{is_visible_on_frontField = value;}
			get{return is_visible_on_frontField;}
		}
		/// <remarks/>
		[System.Xml.Serialization.SoapIgnoreAttribute()]
		public bool is_visible_on_frontSpecified
		{
			set{is_visible_on_frontFieldSpecified = value;}
			get{return is_visible_on_frontFieldSpecified;}
		}
		/// <remarks/>
		public int used_in_product_listing
		{
			set{used_in_product_listingField = value;}
			get{return used_in_product_listingField;}
		}
		/// <remarks/>
		[System.Xml.Serialization.SoapIgnoreAttribute()]
		public bool used_in_product_listingSpecified
		{
			set{used_in_product_listingFieldSpecified = value;}
			get{return used_in_product_listingFieldSpecified;}
		}
		/// <remarks/>
		public associativeEntity[] additional_fields
		{
			set{additional_fieldsField = value;}
			get{return additional_fieldsField;}
		}
		/// <remarks/>
		public catalogProductAttributeFrontendLabelEntity[] frontend_label
		{
			set{frontend_labelField = value;}
			get{return frontend_labelField;}
		}
	}
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9031")]
	[System.SerializableAttribute()]
	[System.Xml.Serialization.SoapTypeAttribute(Namespace="urn:Magento")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public partial class catalogProductAttributeSetEntity
	{
		private int set_idField;
		private bool set_idFieldSpecified;
		private string nameField;
		/// <remarks/>
		public int set_id
		{
			set{set_idField = value;}
			get{return set_idField;}
		}
		/// <remarks/>
		[System.Xml.Serialization.SoapIgnoreAttribute()]
		public bool set_idSpecified
		{
			set{set_idFieldSpecified = value;}
			get{return set_idFieldSpecified;}
		}
		/// <remarks/>
		public string name
		{
			set{nameField = value;}
			get{return nameField;}
		}
	}
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9031")]
	[System.SerializableAttribute()]
	[System.Xml.Serialization.SoapTypeAttribute(Namespace="urn:Magento")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public partial class catalogProductConfigurableAttributeValueEntity
	{
		private int attribute_idField;
		private string labelField;
		private int value_indexField;
		private bool is_percentField;
		private bool is_percentFieldSpecified;
		private string pricing_valueField;
		/// <remarks/>
		public int attribute_id
		{
			set{attribute_idField = value;}
			get{return attribute_idField;}
		}
		/// <remarks/>
		public string label
		{
			set{labelField = value;}
			get{return labelField;}
		}
		/// <remarks/>
		public int value_index
		{
			set{value_indexField = value;}
			get{return value_indexField;}
		}
		/// <remarks/>
		public bool is_percent
		{
			set{is_percentField = value;}
			get{return is_percentField;}
		}
		/// <remarks/>
		[System.Xml.Serialization.SoapIgnoreAttribute()]
		public bool is_percentSpecified
		{
			set{is_percentFieldSpecified = value;}
			get{return is_percentFieldSpecified;}
		}
		/// <remarks/>
		public string pricing_value
		{
			set{pricing_valueField = value;}
			get{return pricing_valueField;}
		}
	}
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9031")]
	[System.SerializableAttribute()]
	[System.Xml.Serialization.SoapTypeAttribute(Namespace="urn:Magento")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public partial class catalogProductConfigurableAttributesEntity
	{
		private int idField;
		private bool idFieldSpecified;
		private string labelField;
		private bool use_defaultField;
		private bool use_defaultFieldSpecified;
		private int positionField;
		private bool positionFieldSpecified;
		private catalogProductConfigurableAttributeValueEntity[] valuesField;
		private int attribute_idField;
		private string attribute_codeField;
		private string frontend_labelField;
		private string html_idField;
		/// <remarks/>
		public int id
		{
			set{idField = value;}
			get{return idField;}
		}
		/// <remarks/>
		[System.Xml.Serialization.SoapIgnoreAttribute()]
		public bool idSpecified
		{
			set{idFieldSpecified = value;}
			get{return idFieldSpecified;}
		}
		/// <remarks/>
		public string label
		{
			set{labelField = value;}
			get{return labelField;}
		}
		/// <remarks/>
		public bool use_default
		{
			set{use_defaultField = value;}
			get{return use_defaultField;}
		}
		/// <remarks/>
		[System.Xml.Serialization.SoapIgnoreAttribute()]
		public bool use_defaultSpecified
		{
			set{use_defaultFieldSpecified = value;}
			get{return use_defaultFieldSpecified;}
		}
		/// <remarks/>
		public int position
		{
			set{positionField = value;}
			get{return positionField;}
		}
		/// <remarks/>
		[System.Xml.Serialization.SoapIgnoreAttribute()]
		public bool positionSpecified
		{
			set{positionFieldSpecified = value;}
			get{return positionFieldSpecified;}
		}
		/// <remarks/>
		public catalogProductConfigurableAttributeValueEntity[] values
		{
			set{valuesField = value;}
			get{return valuesField;}
		}
		/// <remarks/>
		public int attribute_id
		{
			set{attribute_idField = value;}
			get{return attribute_idField;}
		}
		/// <remarks/>
		public string attribute_code
		{
			set{attribute_codeField = value;}
			get{return attribute_codeField;}
		}
		/// <remarks/>
		public string frontend_label
		{
			set{frontend_labelField = value;}
			get{return frontend_labelField;}
		}
		/// <remarks/>
		public string html_id
		{
			set{html_idField = value;}
			get{return html_idField;}
		}
	}
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9031")]
	[System.SerializableAttribute()]
	[System.Xml.Serialization.SoapTypeAttribute(Namespace="urn:Magento")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public partial class catalogProductConfigurableProductAttributeEntity
	{
		private int attribute_idField;
		private int value_indexField;
		/// <remarks/>
		public int attribute_id
		{
			set{attribute_idField = value;}
			get{return attribute_idField;}
		}
		/// <remarks/>
		public int value_index
		{
			set{value_indexField = value;}
			get{return value_indexField;}
		}
	}
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9031")]
	[System.SerializableAttribute()]
	[System.Xml.Serialization.SoapTypeAttribute(Namespace="urn:Magento")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public partial class catalogProductConfigurableProductEntity
	{
		private int product_idField;
		private catalogProductConfigurableProductAttributeEntity[] attributesField;
		/// <remarks/>
		public int product_id
		{
			set{product_idField = value;}
			get{return product_idField;}
		}
		/// <remarks/>
		public catalogProductConfigurableProductAttributeEntity[] attributes
		{
			set{attributesField = value;}
			get{return attributesField;}
		}
	}
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9031")]
	[System.SerializableAttribute()]
	[System.Xml.Serialization.SoapTypeAttribute(Namespace="urn:Magento")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public partial class priceChangeAttributeIdItem
	{
		private int attribute_idField;
		private string labelField;
		private string valueField;
		/// <remarks/>
		public int attribute_id
		{
			set{attribute_idField = value;}
			get{return attribute_idField;}
		}
		/// <remarks/>
		public string label
		{
			set{labelField = value;}
			get{return labelField;}
		}
		/// <remarks/>
		public string value
		{
			set{valueField = value;}
			get{return valueField;}
		}
	}
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9031")]
	[System.SerializableAttribute()]
	[System.Xml.Serialization.SoapTypeAttribute(Namespace="urn:Magento")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public partial class catalogInventoryStockItemUpdateEntity
	{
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
		public string qty
		{
			set{qtyField = value;}
			get{return qtyField;}
		}
		/// <remarks/>
		public int is_in_stock
		{
			set{is_in_stockField = value;}
			get{return is_in_stockField;}
		}
		/// <remarks/>
		[System.Xml.Serialization.SoapIgnoreAttribute()]
		public bool is_in_stockSpecified
		{
			set{is_in_stockFieldSpecified = value;}
			get{return is_in_stockFieldSpecified;}
		}
		/// <remarks/>
		public int manage_stock
		{
			set{manage_stockField = value;}
			get{return manage_stockField;}
		}
		/// <remarks/>
		[System.Xml.Serialization.SoapIgnoreAttribute()]
		public bool manage_stockSpecified
		{
			set{manage_stockFieldSpecified = value;}
			get{return manage_stockFieldSpecified;}
		}
		/// <remarks/>
		public int use_config_manage_stock
		{
			set{use_config_manage_stockField = value;}
			get{return use_config_manage_stockField;}
		}
		/// <remarks/>
		[System.Xml.Serialization.SoapIgnoreAttribute()]
		public bool use_config_manage_stockSpecified
		{
			set{use_config_manage_stockFieldSpecified = value;}
			get{return use_config_manage_stockFieldSpecified;}
		}
		/// <remarks/>
		public int min_qty
		{
			set{min_qtyField = value;}
			get{return min_qtyField;}
		}
		/// <remarks/>
		[System.Xml.Serialization.SoapIgnoreAttribute()]
		public bool min_qtySpecified
		{
			set{min_qtyFieldSpecified = value;}
			get{return min_qtyFieldSpecified;}
		}
		/// <remarks/>
		public int use_config_min_qty
		{
			set{use_config_min_qtyField = value;}
			get{return use_config_min_qtyField;}
		}
		/// <remarks/>
		[System.Xml.Serialization.SoapIgnoreAttribute()]
		public bool use_config_min_qtySpecified
		{
			set{use_config_min_qtyFieldSpecified = value;}
			get{return use_config_min_qtyFieldSpecified;}
		}
		/// <remarks/>
		public int min_sale_qty
		{
			set{min_sale_qtyField = value;}
			get{return min_sale_qtyField;}
		}
		/// <remarks/>
		[System.Xml.Serialization.SoapIgnoreAttribute()]
		public bool min_sale_qtySpecified
		{
			set{min_sale_qtyFieldSpecified = value;}
			get{return min_sale_qtyFieldSpecified;}
		}
		/// <remarks/>
		public int use_config_min_sale_qty
		{
			set{use_config_min_sale_qtyField = value;}
			get{return use_config_min_sale_qtyField;}
		}
		/// <remarks/>
		[System.Xml.Serialization.SoapIgnoreAttribute()]
		public bool use_config_min_sale_qtySpecified
		{
			set{use_config_min_sale_qtyFieldSpecified = value;}
			get{return use_config_min_sale_qtyFieldSpecified;}
		}
		/// <remarks/>
		public int max_sale_qty
		{
			set{max_sale_qtyField = value;}
			get{return max_sale_qtyField;}
		}
		/// <remarks/>
		[System.Xml.Serialization.SoapIgnoreAttribute()]
		public bool max_sale_qtySpecified
		{
			set{max_sale_qtyFieldSpecified = value;}
			get{return max_sale_qtyFieldSpecified;}
		}
		/// <remarks/>
		public int use_config_max_sale_qty
		{
			set{use_config_max_sale_qtyField = value;}
			get{return use_config_max_sale_qtyField;}
		}
		/// <remarks/>
		[System.Xml.Serialization.SoapIgnoreAttribute()]
		public bool use_config_max_sale_qtySpecified
		{
			set{use_config_max_sale_qtyFieldSpecified = value;}
			get{return use_config_max_sale_qtyFieldSpecified;}
		}
		/// <remarks/>
		public int is_qty_decimal
		{
			set{is_qty_decimalField = value;}
			get{return is_qty_decimalField;}
		}
		/// <remarks/>
		[System.Xml.Serialization.SoapIgnoreAttribute()]
		public bool is_qty_decimalSpecified
		{
			set{is_qty_decimalFieldSpecified = value;}
			get{return is_qty_decimalFieldSpecified;}
		}
		/// <remarks/>
		public int backorders
		{
			set{backordersField = value;}
			get{return backordersField;}
		}
		/// <remarks/>
		[System.Xml.Serialization.SoapIgnoreAttribute()]
		public bool backordersSpecified
		{
			set{backordersFieldSpecified = value;}
			get{return backordersFieldSpecified;}
		}
		/// <remarks/>
		public int use_config_backorders
		{
			set{use_config_backordersField = value;}
			get{return use_config_backordersField;}
		}
		/// <remarks/>
		[System.Xml.Serialization.SoapIgnoreAttribute()]
		public bool use_config_backordersSpecified
		{
			set{use_config_backordersFieldSpecified = value;}
			get{return use_config_backordersFieldSpecified;}
		}
		/// <remarks/>
		public int notify_stock_qty
		{
			set{notify_stock_qtyField = value;}
			get{return notify_stock_qtyField;}
		}
		/// <remarks/>
		[System.Xml.Serialization.SoapIgnoreAttribute()]
		public bool notify_stock_qtySpecified
		{
			set{notify_stock_qtyFieldSpecified = value;}
			get{return notify_stock_qtyFieldSpecified;}
		}
		/// <remarks/>
		public int use_config_notify_stock_qty
		{
			set{use_config_notify_stock_qtyField = value;}
			get{return use_config_notify_stock_qtyField;}
		}
		/// <remarks/>
		[System.Xml.Serialization.SoapIgnoreAttribute()]
		public bool use_config_notify_stock_qtySpecified
		{
			set{use_config_notify_stock_qtyFieldSpecified = value;}
			get{return use_config_notify_stock_qtyFieldSpecified;}
		}
	}
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9031")]
	[System.SerializableAttribute()]
	[System.Xml.Serialization.SoapTypeAttribute(Namespace="urn:Magento")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public partial class associativeMultiEntity
	{
		private string keyField;
		private string[] valueField;
		/// <remarks/>
		public string key
		{
			set{keyField = value;}
			get{return keyField;}
		}
		/// <remarks/>
		public string[] value
		{
			set{valueField = value;}
			get{return valueField;}
		}
	}
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9031")]
	[System.SerializableAttribute()]
	[System.Xml.Serialization.SoapTypeAttribute(Namespace="urn:Magento")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public partial class catalogProductAdditionalAttributesEntity
	{
		private associativeMultiEntity[] multi_dataField;
		private associativeEntity[] single_dataField;
		/// <remarks/>
		public associativeMultiEntity[] multi_data
		{
			set{multi_dataField = value;}
			get{return multi_dataField;}
		}
		/// <remarks/>
		public associativeEntity[] single_data
		{
			set{single_dataField = value;}
			get{return single_dataField;}
		}
	}
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9031")]
	[System.SerializableAttribute()]
	[System.Xml.Serialization.SoapTypeAttribute(Namespace="urn:Magento")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public partial class catalogProductCreateEntity
	{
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
		private string[] associated_skusField;
		private string[] configurable_attributesField;
		private associativeEntity[] price_changesField;
		private priceChangeAttributeIdItem[] price_changes_attribute_idField;
		private catalogProductConfigurableProductEntity[] configurable_products_dataField;
		private catalogProductConfigurableAttributesEntity[] configurable_attributes_dataField;
		/// <remarks/>
		public string[] categories
		{
			set{categoriesField = value;}
			get{return categoriesField;}
		}
		/// <remarks/>
		public string[] websites
		{
			set{websitesField = value;}
			get{return websitesField;}
		}
		/// <remarks/>
		public string name
		{
			set{nameField = value;}
			get{return nameField;}
		}
		/// <remarks/>
		public string description
		{
			set{descriptionField = value;}
			get{return descriptionField;}
		}
		/// <remarks/>
		public string short_description
		{
			set{short_descriptionField = value;}
			get{return short_descriptionField;}
		}
		/// <remarks/>
		public string weight
		{
			set{weightField = value;}
			get{return weightField;}
		}
		/// <remarks/>
		public string status
		{
			set{statusField = value;}
			get{return statusField;}
		}
		/// <remarks/>
		public string url_key
		{
			set{url_keyField = value;}
			get{return url_keyField;}
		}
		/// <remarks/>
		public string url_path
		{
			set{url_pathField = value;}
			get{return url_pathField;}
		}
		/// <remarks/>
		public string visibility
		{
			set{visibilityField = value;}
			get{return visibilityField;}
		}
		/// <remarks/>
		public string[] category_ids
		{
			set{category_idsField = value;}
			get{return category_idsField;}
		}
		/// <remarks/>
		public string[] website_ids
		{
			set{website_idsField = value;}
			get{return website_idsField;}
		}
		/// <remarks/>
		public string has_options
		{
			set{has_optionsField = value;}
			get{return has_optionsField;}
		}
		/// <remarks/>
		public string gift_message_available
		{
			set{gift_message_availableField = value;}
			get{return gift_message_availableField;}
		}
		/// <remarks/>
		public string price
		{
			set{priceField = value;}
			get{return priceField;}
		}
		/// <remarks/>
		public string special_price
		{
			set{special_priceField = value;}
			get{return special_priceField;}
		}
		/// <remarks/>
		public string special_from_date
		{
			set{special_from_dateField = value;}
			get{return special_from_dateField;}
		}
		/// <remarks/>
		public string special_to_date
		{
			set{special_to_dateField = value;}
			get{return special_to_dateField;}
		}
		/// <remarks/>
		public string tax_class_id
		{
			set{tax_class_idField = value;}
			get{return tax_class_idField;}
		}
		/// <remarks/>
		public catalogProductTierPriceEntity[] tier_price
		{
			set{tier_priceField = value;}
			get{return tier_priceField;}
		}
		/// <remarks/>
		public string meta_title
		{
			set{meta_titleField = value;}
			get{return meta_titleField;}
		}
		/// <remarks/>
		public string meta_keyword
		{
			set{meta_keywordField = value;}
			get{return meta_keywordField;}
		}
		/// <remarks/>
		public string meta_description
		{
			set{meta_descriptionField = value;}
			get{return meta_descriptionField;}
		}
		/// <remarks/>
		public string custom_design
		{
			set{custom_designField = value;}
			get{return custom_designField;}
		}
		/// <remarks/>
		public string custom_layout_update
		{
			set{custom_layout_updateField = value;}
			get{return custom_layout_updateField;}
		}
		/// <remarks/>
		public string options_container
		{
			set{options_containerField = value;}
			get{return options_containerField;}
		}
		/// <remarks/>
		public catalogProductAdditionalAttributesEntity additional_attributes
		{
			set{additional_attributesField = value;}
			get{return additional_attributesField;}
		}
		/// <remarks/>
		public catalogInventoryStockItemUpdateEntity stock_data
		{
			set{stock_dataField = value;}
			get{return stock_dataField;}
		}
		/// <remarks/>
		public string[] associated_skus
		{
			set{associated_skusField = value;}
			get{return associated_skusField;}
		}
		/// <remarks/>
		public string[] configurable_attributes
		{
			set{configurable_attributesField = value;}
			get{return configurable_attributesField;}
		}
		/// <remarks/>
		public associativeEntity[] price_changes
		{
			set{price_changesField = value;}
			get{return price_changesField;}
		}
		/// <remarks/>
		public priceChangeAttributeIdItem[] price_changes_attribute_id
		{
			set{price_changes_attribute_idField = value;}
			get{return price_changes_attribute_idField;}
		}
		/// <remarks/>
		public catalogProductConfigurableProductEntity[] configurable_products_data
		{
			set{configurable_products_dataField = value;}
			get{return configurable_products_dataField;}
		}
		/// <remarks/>
		public catalogProductConfigurableAttributesEntity[] configurable_attributes_data
		{
			set{configurable_attributes_dataField = value;}
			get{return configurable_attributes_dataField;}
		}
	}
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9031")]
	[System.SerializableAttribute()]
	[System.Xml.Serialization.SoapTypeAttribute(Namespace="urn:Magento")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public partial class catalogProductTierPriceEntity
	{
		private string customer_group_idField;
		private string websiteField;
		private int qtyField;
		private bool qtyFieldSpecified;
		private double priceField;
		private bool priceFieldSpecified;
		/// <remarks/>
		public string customer_group_id
		{
			set{customer_group_idField = value;}
			get{return customer_group_idField;}
		}
		/// <remarks/>
		public string website
		{
			set{websiteField = value;}
			get{return websiteField;}
		}
		/// <remarks/>
		public int qty
		{
			set{qtyField = value;}
			get{return qtyField;}
		}
		/// <remarks/>
		[System.Xml.Serialization.SoapIgnoreAttribute()]
		public bool qtySpecified
		{
			set{qtyFieldSpecified = value;}
			get{return qtyFieldSpecified;}
		}
		/// <remarks/>
		public double price
		{
			set{priceField = value;}
			get{return priceField;}
		}
		/// <remarks/>
		[System.Xml.Serialization.SoapIgnoreAttribute()]
		public bool priceSpecified
		{
			set{priceFieldSpecified = value;}
			get{return priceFieldSpecified;}
		}
	}
}
