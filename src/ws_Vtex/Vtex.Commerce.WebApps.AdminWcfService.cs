namespace lormero.Negocio.ws_Vtex {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Vtex.Commerce.WebApps.AdminWcfService.Contrac" +
        "ts")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9031")]
    public class ICMS {
        
        private ICMS60 icms60Field;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public ICMS60 icms60 {
            get {
                return this.icms60Field;
            }
            set {
                this.icms60Field = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Vtex.Commerce.WebApps.AdminWcfService.Contrac" +
        "ts")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9031")]
    public class COFINSAliq {
        
        private int cSTField;
        
        private bool cSTFieldSpecified;
        
        private decimal pCOFINSField;
        
        private bool pCOFINSFieldSpecified;
        
        private decimal vBCField;
        
        private bool vBCFieldSpecified;
        
        private decimal vCOFINSField;
        
        private bool vCOFINSFieldSpecified;
        
        public int CST {
            get {
                return this.cSTField;
            }
            set {
                this.cSTField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CSTSpecified {
            get {
                return this.cSTFieldSpecified;
            }
            set {
                this.cSTFieldSpecified = value;
            }
        }
        
        public decimal pCOFINS {
            get {
                return this.pCOFINSField;
            }
            set {
                this.pCOFINSField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool pCOFINSSpecified {
            get {
                return this.pCOFINSFieldSpecified;
            }
            set {
                this.pCOFINSFieldSpecified = value;
            }
        }
        
        public decimal vBC {
            get {
                return this.vBCField;
            }
            set {
                this.vBCField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool vBCSpecified {
            get {
                return this.vBCFieldSpecified;
            }
            set {
                this.vBCFieldSpecified = value;
            }
        }
        
        public decimal vCOFINS {
            get {
                return this.vCOFINSField;
            }
            set {
                this.vCOFINSField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool vCOFINSSpecified {
            get {
                return this.vCOFINSFieldSpecified;
            }
            set {
                this.vCOFINSFieldSpecified = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Vtex.Commerce.WebApps.AdminWcfService.Contrac" +
        "ts")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9031")]
    public class COFINS {
        
        private COFINSAliq cOFINSAliqField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public COFINSAliq cOFINSAliq {
            get {
                return this.cOFINSAliqField;
            }
            set {
                this.cOFINSAliqField = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Vtex.Commerce.WebApps.AdminWcfService.Contrac" +
        "ts")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9031")]
    public class Imposto {
        
        private COFINS cofinsField;
        
        private ICMS icmsField;
        
        private PIS pisField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public COFINS cofins {
            get {
                return this.cofinsField;
            }
            set {
                this.cofinsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public ICMS icms {
            get {
                return this.icmsField;
            }
            set {
                this.icmsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public PIS pis {
            get {
                return this.pisField;
            }
            set {
                this.pisField = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Vtex.Commerce.WebApps.AdminWcfService.Contrac" +
        "ts")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9031")]
    public class Det {
        
        private Imposto impostoField;
        
        private Prod prodField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public Imposto imposto {
            get {
                return this.impostoField;
            }
            set {
                this.impostoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public Prod prod {
            get {
                return this.prodField;
            }
            set {
                this.prodField = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Vtex.Commerce.WebApps.AdminWcfService.Contrac" +
        "ts")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9031")]
    public class Dest {
        
        private int cPFField;
        
        private bool cPFFieldSpecified;
        
        private int ieField;
        
        private bool ieFieldSpecified;
        
        private string emailField;
        
        private Ender enderEmitField;
        
        private string xNomeField;
        
        public int CPF {
            get {
                return this.cPFField;
            }
            set {
                this.cPFField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CPFSpecified {
            get {
                return this.cPFFieldSpecified;
            }
            set {
                this.cPFFieldSpecified = value;
            }
        }
        
        public int IE {
            get {
                return this.ieField;
            }
            set {
                this.ieField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IESpecified {
            get {
                return this.ieFieldSpecified;
            }
            set {
                this.ieFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string email {
            get {
                return this.emailField;
            }
            set {
                this.emailField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public Ender enderEmit {
            get {
                return this.enderEmitField;
            }
            set {
                this.enderEmitField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string xNome {
            get {
                return this.xNomeField;
            }
            set {
                this.xNomeField = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Vtex.Commerce.WebApps.AdminWcfService.Contrac" +
        "ts")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9031")]
    public class FiscalInvoiceDTO {
        
        private Dest destField;
        
        private Det detField;
        
        private Emit emitField;
        
        private Ide ideField;
        
        private InfAdic infAdicField;
        
        private Total totalField;
        
        private Transp transpField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public Dest dest {
            get {
                return this.destField;
            }
            set {
                this.destField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public Det det {
            get {
                return this.detField;
            }
            set {
                this.detField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public Emit emit {
            get {
                return this.emitField;
            }
            set {
                this.emitField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public Ide ide {
            get {
                return this.ideField;
            }
            set {
                this.ideField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public InfAdic infAdic {
            get {
                return this.infAdicField;
            }
            set {
                this.infAdicField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public Total total {
            get {
                return this.totalField;
            }
            set {
                this.totalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public Transp transp {
            get {
                return this.transpField;
            }
            set {
                this.transpField = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Vtex.Commerce.WebApps.AdminWcfService.Contrac" +
        "ts")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9031")]
    public class ShippingNotificationDTO {
        
        private FiscalInvoiceDTO fiscalInvoiceField;
        
        private string orderIdField;
        
        private PackageTrackingDTO packadgeTrackingField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public FiscalInvoiceDTO FiscalInvoice {
            get {
                return this.fiscalInvoiceField;
            }
            set {
                this.fiscalInvoiceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string OrderId {
            get {
                return this.orderIdField;
            }
            set {
                this.orderIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public PackageTrackingDTO PackadgeTracking {
            get {
                return this.packadgeTrackingField;
            }
            set {
                this.packadgeTrackingField = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Vtex.Commerce.WebApps.AdminWcfService.Contrac" +
        "ts")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9031")]
    public class CollectionDTO {
        
        private System.DateTime fromDateField;
        
        private bool fromDateFieldSpecified;
        
        private System.Nullable<bool> highlightField;
        
        private bool highlightFieldSpecified;
        
        private System.Nullable<int> idField;
        
        private bool idFieldSpecified;
        
        private System.Nullable<bool> listInactiveProductsField;
        
        private bool listInactiveProductsFieldSpecified;
        
        private string nameField;
        
        private int[] productIdCollectionField;
        
        private System.Nullable<bool> searchableField;
        
        private bool searchableFieldSpecified;
        
        private System.DateTime toDateField;
        
        private bool toDateFieldSpecified;
        
        public System.DateTime FromDate {
            get {
                return this.fromDateField;
            }
            set {
                this.fromDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FromDateSpecified {
            get {
                return this.fromDateFieldSpecified;
            }
            set {
                this.fromDateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> Highlight {
            get {
                return this.highlightField;
            }
            set {
                this.highlightField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HighlightSpecified {
            get {
                return this.highlightFieldSpecified;
            }
            set {
                this.highlightFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IdSpecified {
            get {
                return this.idFieldSpecified;
            }
            set {
                this.idFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> ListInactiveProducts {
            get {
                return this.listInactiveProductsField;
            }
            set {
                this.listInactiveProductsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ListInactiveProductsSpecified {
            get {
                return this.listInactiveProductsFieldSpecified;
            }
            set {
                this.listInactiveProductsFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://schemas.microsoft.com/2003/10/Serialization/Arrays", IsNullable=false)]
        public int[] ProductIdCollection {
            get {
                return this.productIdCollectionField;
            }
            set {
                this.productIdCollectionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> Searchable {
            get {
                return this.searchableField;
            }
            set {
                this.searchableField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SearchableSpecified {
            get {
                return this.searchableFieldSpecified;
            }
            set {
                this.searchableFieldSpecified = value;
            }
        }
        
        public System.DateTime ToDate {
            get {
                return this.toDateField;
            }
            set {
                this.toDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ToDateSpecified {
            get {
                return this.toDateFieldSpecified;
            }
            set {
                this.toDateFieldSpecified = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Vtex.Commerce.WebApps.AdminWcfService.Contrac" +
        "ts")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9031")]
    public class IntegrationInterfaceDTO {
        
        private System.Nullable<System.DateTime> dateLastErrorField;
        
        private bool dateLastErrorFieldSpecified;
        
        private System.Nullable<System.DateTime> dateLastSuccessField;
        
        private bool dateLastSuccessFieldSpecified;
        
        private System.Nullable<ErrorType> interfaceEnumField;
        
        private bool interfaceEnumFieldSpecified;
        
        private string interfaceNameField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> DateLastError {
            get {
                return this.dateLastErrorField;
            }
            set {
                this.dateLastErrorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DateLastErrorSpecified {
            get {
                return this.dateLastErrorFieldSpecified;
            }
            set {
                this.dateLastErrorFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> DateLastSuccess {
            get {
                return this.dateLastSuccessField;
            }
            set {
                this.dateLastSuccessField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DateLastSuccessSpecified {
            get {
                return this.dateLastSuccessFieldSpecified;
            }
            set {
                this.dateLastSuccessFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<ErrorType> InterfaceEnum {
            get {
                return this.interfaceEnumField;
            }
            set {
                this.interfaceEnumField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool InterfaceEnumSpecified {
            get {
                return this.interfaceEnumFieldSpecified;
            }
            set {
                this.interfaceEnumFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string InterfaceName {
            get {
                return this.interfaceNameField;
            }
            set {
                this.interfaceNameField = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Vtex.Commerce.WebApps.AdminWcfService.Contrac" +
        "ts")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9031")]
    public class IntegrationErrorDTO {
        
        private System.Nullable<System.DateTime> awareDateField;
        
        private bool awareDateFieldSpecified;
        
        private System.Nullable<System.DateTime> dateField;
        
        private bool dateFieldSpecified;
        
        private string errorField;
        
        private string errorDetailField;
        
        private System.Nullable<int> idIntegrationErrorField;
        
        private bool idIntegrationErrorFieldSpecified;
        
        private string instanceField;
        
        private string interfaceClassField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> AwareDate {
            get {
                return this.awareDateField;
            }
            set {
                this.awareDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AwareDateSpecified {
            get {
                return this.awareDateFieldSpecified;
            }
            set {
                this.awareDateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> Date {
            get {
                return this.dateField;
            }
            set {
                this.dateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DateSpecified {
            get {
                return this.dateFieldSpecified;
            }
            set {
                this.dateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Error {
            get {
                return this.errorField;
            }
            set {
                this.errorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ErrorDetail {
            get {
                return this.errorDetailField;
            }
            set {
                this.errorDetailField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> IdIntegrationError {
            get {
                return this.idIntegrationErrorField;
            }
            set {
                this.idIntegrationErrorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IdIntegrationErrorSpecified {
            get {
                return this.idIntegrationErrorFieldSpecified;
            }
            set {
                this.idIntegrationErrorFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Instance {
            get {
                return this.instanceField;
            }
            set {
                this.instanceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string InterfaceClass {
            get {
                return this.interfaceClassField;
            }
            set {
                this.interfaceClassField = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Vtex.Commerce.WebApps.AdminWcfService.Contrac" +
        "ts")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9031")]
    public class EmailQueueDTO {
        
        private System.Nullable<int> administratorIdField;
        
        private bool administratorIdFieldSpecified;
        
        private System.Nullable<int> clientIdField;
        
        private bool clientIdFieldSpecified;
        
        private System.Nullable<int> emailQueueIdField;
        
        private bool emailQueueIdFieldSpecified;
        
        private System.Nullable<int> emailQueueTypeIdField;
        
        private bool emailQueueTypeIdFieldSpecified;
        
        private System.Nullable<int> orderIdField;
        
        private bool orderIdFieldSpecified;
        
        private string recipientEmailField;
        
        private string recipientNameField;
        
        private System.Nullable<System.DateTime> registerDateField;
        
        private bool registerDateFieldSpecified;
        
        private string senderEmailField;
        
        private string senderNameField;
        
        private System.Nullable<System.DateTime> sendingDateField;
        
        private bool sendingDateFieldSpecified;
        
        private System.Nullable<int> stockKeepingUnitIdField;
        
        private bool stockKeepingUnitIdFieldSpecified;
        
        private string subjectField;
        
        private System.Nullable<int> supplierIdField;
        
        private bool supplierIdFieldSpecified;
        
        private string textField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> AdministratorId {
            get {
                return this.administratorIdField;
            }
            set {
                this.administratorIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AdministratorIdSpecified {
            get {
                return this.administratorIdFieldSpecified;
            }
            set {
                this.administratorIdFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> ClientId {
            get {
                return this.clientIdField;
            }
            set {
                this.clientIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ClientIdSpecified {
            get {
                return this.clientIdFieldSpecified;
            }
            set {
                this.clientIdFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> EmailQueueId {
            get {
                return this.emailQueueIdField;
            }
            set {
                this.emailQueueIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EmailQueueIdSpecified {
            get {
                return this.emailQueueIdFieldSpecified;
            }
            set {
                this.emailQueueIdFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> EmailQueueTypeId {
            get {
                return this.emailQueueTypeIdField;
            }
            set {
                this.emailQueueTypeIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EmailQueueTypeIdSpecified {
            get {
                return this.emailQueueTypeIdFieldSpecified;
            }
            set {
                this.emailQueueTypeIdFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> OrderId {
            get {
                return this.orderIdField;
            }
            set {
                this.orderIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OrderIdSpecified {
            get {
                return this.orderIdFieldSpecified;
            }
            set {
                this.orderIdFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string RecipientEmail {
            get {
                return this.recipientEmailField;
            }
            set {
                this.recipientEmailField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string RecipientName {
            get {
                return this.recipientNameField;
            }
            set {
                this.recipientNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> RegisterDate {
            get {
                return this.registerDateField;
            }
            set {
                this.registerDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RegisterDateSpecified {
            get {
                return this.registerDateFieldSpecified;
            }
            set {
                this.registerDateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string SenderEmail {
            get {
                return this.senderEmailField;
            }
            set {
                this.senderEmailField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string SenderName {
            get {
                return this.senderNameField;
            }
            set {
                this.senderNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> SendingDate {
            get {
                return this.sendingDateField;
            }
            set {
                this.sendingDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SendingDateSpecified {
            get {
                return this.sendingDateFieldSpecified;
            }
            set {
                this.sendingDateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> StockKeepingUnitId {
            get {
                return this.stockKeepingUnitIdField;
            }
            set {
                this.stockKeepingUnitIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StockKeepingUnitIdSpecified {
            get {
                return this.stockKeepingUnitIdFieldSpecified;
            }
            set {
                this.stockKeepingUnitIdFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Subject {
            get {
                return this.subjectField;
            }
            set {
                this.subjectField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> SupplierId {
            get {
                return this.supplierIdField;
            }
            set {
                this.supplierIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SupplierIdSpecified {
            get {
                return this.supplierIdFieldSpecified;
            }
            set {
                this.supplierIdFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Text {
            get {
                return this.textField;
            }
            set {
                this.textField = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Vtex.Commerce.WebApps.AdminWcfService.Contrac" +
        "ts")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9031")]
    public class StockKeepingUnitQuantityDTO {
        
        private int quantityField;
        
        private bool quantityFieldSpecified;
        
        private int stockKeepingUnitIdField;
        
        private bool stockKeepingUnitIdFieldSpecified;
        
        public int Quantity {
            get {
                return this.quantityField;
            }
            set {
                this.quantityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool QuantitySpecified {
            get {
                return this.quantityFieldSpecified;
            }
            set {
                this.quantityFieldSpecified = value;
            }
        }
        
        public int StockKeepingUnitId {
            get {
                return this.stockKeepingUnitIdField;
            }
            set {
                this.stockKeepingUnitIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StockKeepingUnitIdSpecified {
            get {
                return this.stockKeepingUnitIdFieldSpecified;
            }
            set {
                this.stockKeepingUnitIdFieldSpecified = value;
            }
        }
    }
}
