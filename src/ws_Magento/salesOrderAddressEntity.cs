using System.Xml.Serialization;

namespace lormero.Negocio.ws_Magento
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9031")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace = "urn:Magento")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class salesOrderAddressEntity
    {
        private string increment_idField;

        private string parent_idField;

        private string created_atField;

        private string updated_atField;

        private string is_activeField;

        private string address_typeField;

        private string firstnameField;

        private string lastnameField;

        private string companyField;

        private string streetField;

        private string cityField;

        private string regionField;

        private string postcodeField;

        private string country_idField;

        private string telephoneField;

        private string faxField;

        private string region_idField;

        private string address_idField;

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

        public string address_type
        {
            get
            {
                return this.address_typeField;
            }
            set
            {
                this.address_typeField = value;
            }
        }

        public string firstname
        {
            get
            {
                return this.firstnameField;
            }
            set
            {
                this.firstnameField = value;
            }
        }

        public string lastname
        {
            get
            {
                return this.lastnameField;
            }
            set
            {
                this.lastnameField = value;
            }
        }

        public string company
        {
            get
            {
                return this.companyField;
            }
            set
            {
                this.companyField = value;
            }
        }

        public string street
        {
            get
            {
                return this.streetField;
            }
            set
            {
                this.streetField = value;
            }
        }

        public string city
        {
            get
            {
                return this.cityField;
            }
            set
            {
                this.cityField = value;
            }
        }

        public string region
        {
            get
            {
                return this.regionField;
            }
            set
            {
                this.regionField = value;
            }
        }

        public string postcode
        {
            get
            {
                return this.postcodeField;
            }
            set
            {
                this.postcodeField = value;
            }
        }

        public string country_id
        {
            get
            {
                return this.country_idField;
            }
            set
            {
                this.country_idField = value;
            }
        }

        public string telephone
        {
            get
            {
                return this.telephoneField;
            }
            set
            {
                this.telephoneField = value;
            }
        }

        public string fax
        {
            get
            {
                return this.faxField;
            }
            set
            {
                this.faxField = value;
            }
        }

        public string region_id
        {
            get
            {
                return this.region_idField;
            }
            set
            {
                this.region_idField = value;
            }
        }

        public string address_id
        {
            get
            {
                return this.address_idField;
            }
            set
            {
                this.address_idField = value;
            }
        }
    }
}
