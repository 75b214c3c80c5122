namespace lormero.Negocio.ws_Magento_NorraBex {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9031")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="urn:Magento")]
    public partial class salesOrderShipmentTrackEntity {
        
        private string increment_idField;
        
        private string parent_idField;
        
        private string created_atField;
        
        private string updated_atField;
        
        private string is_activeField;
        
        private string carrier_codeField;
        
        private string titleField;
        
        private string numberField;
        
        private string order_idField;
        
        private string track_idField;
        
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
        
        public string carrier_code {
            get {
                return this.carrier_codeField;
            }
            set {
                this.carrier_codeField = value;
            }
        }
        
        public string title {
            get {
                return this.titleField;
            }
            set {
                this.titleField = value;
            }
        }
        
        public string number {
            get {
                return this.numberField;
            }
            set {
                this.numberField = value;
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
        
        public string track_id {
            get {
                return this.track_idField;
            }
            set {
                this.track_idField = value;
            }
        }
    }
}
