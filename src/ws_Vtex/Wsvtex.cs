namespace lormero.Negocio.ws_Vtex {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9031")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Vtex.Commerce.WebApps.AdminWcfService.Contracts" +
        "")]
    public partial class ICMSTot {
        
        private decimal vBCField;
        
        private bool vBCFieldSpecified;
        
        private decimal vBCSTField;
        
        private bool vBCSTFieldSpecified;
        
        private decimal vCOFINSField;
        
        private bool vCOFINSFieldSpecified;
        
        private decimal vDescField;
        
        private bool vDescFieldSpecified;
        
        private decimal vFreteField;
        
        private bool vFreteFieldSpecified;
        
        private decimal vICMSField;
        
        private bool vICMSFieldSpecified;
        
        private decimal vIIField;
        
        private bool vIIFieldSpecified;
        
        private decimal vIPIField;
        
        private bool vIPIFieldSpecified;
        
        private decimal vNFField;
        
        private bool vNFFieldSpecified;
        
        private decimal vOutroField;
        
        private bool vOutroFieldSpecified;
        
        private decimal vPISField;
        
        private bool vPISFieldSpecified;
        
        private decimal vProdField;
        
        private bool vProdFieldSpecified;
        
        private decimal vSTField;
        
        private bool vSTFieldSpecified;
        
        private decimal vSegField;
        
        private bool vSegFieldSpecified;
        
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
        
        public decimal vBCST {
            get {
                return this.vBCSTField;
            }
            set {
                this.vBCSTField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool vBCSTSpecified {
            get {
                return this.vBCSTFieldSpecified;
            }
            set {
                this.vBCSTFieldSpecified = value;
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
        
        public decimal vDesc {
            get {
                return this.vDescField;
            }
            set {
                this.vDescField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool vDescSpecified {
            get {
                return this.vDescFieldSpecified;
            }
            set {
                this.vDescFieldSpecified = value;
            }
        }
        
        public decimal vFrete {
            get {
                return this.vFreteField;
            }
            set {
                this.vFreteField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool vFreteSpecified {
            get {
                return this.vFreteFieldSpecified;
            }
            set {
                this.vFreteFieldSpecified = value;
            }
        }
        
        public decimal vICMS {
            get {
                return this.vICMSField;
            }
            set {
                this.vICMSField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool vICMSSpecified {
            get {
                return this.vICMSFieldSpecified;
            }
            set {
                this.vICMSFieldSpecified = value;
            }
        }
        
        public decimal vII {
            get {
                return this.vIIField;
            }
            set {
                this.vIIField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool vIISpecified {
            get {
                return this.vIIFieldSpecified;
            }
            set {
                this.vIIFieldSpecified = value;
            }
        }
        
        public decimal vIPI {
            get {
                return this.vIPIField;
            }
            set {
                this.vIPIField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool vIPISpecified {
            get {
                return this.vIPIFieldSpecified;
            }
            set {
                this.vIPIFieldSpecified = value;
            }
        }
        
        public decimal vNF {
            get {
                return this.vNFField;
            }
            set {
                this.vNFField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool vNFSpecified {
            get {
                return this.vNFFieldSpecified;
            }
            set {
                this.vNFFieldSpecified = value;
            }
        }
        
        public decimal vOutro {
            get {
                return this.vOutroField;
            }
            set {
                this.vOutroField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool vOutroSpecified {
            get {
                return this.vOutroFieldSpecified;
            }
            set {
                this.vOutroFieldSpecified = value;
            }
        }
        
        public decimal vPIS {
            get {
                return this.vPISField;
            }
            set {
                this.vPISField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool vPISSpecified {
            get {
                return this.vPISFieldSpecified;
            }
            set {
                this.vPISFieldSpecified = value;
            }
        }
        
        public decimal vProd {
            get {
                return this.vProdField;
            }
            set {
                this.vProdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool vProdSpecified {
            get {
                return this.vProdFieldSpecified;
            }
            set {
                this.vProdFieldSpecified = value;
            }
        }
        
        public decimal vST {
            get {
                return this.vSTField;
            }
            set {
                this.vSTField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool vSTSpecified {
            get {
                return this.vSTFieldSpecified;
            }
            set {
                this.vSTFieldSpecified = value;
            }
        }
        
        public decimal vSeg {
            get {
                return this.vSegField;
            }
            set {
                this.vSegField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool vSegSpecified {
            get {
                return this.vSegFieldSpecified;
            }
            set {
                this.vSegFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9031")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Vtex.Commerce.WebApps.AdminWcfService.Contracts" +
        "")]
    public partial class Total {
        
        private ICMSTot icmsTotField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public ICMSTot icmsTot {
            get {
                return this.icmsTotField;
            }
            set {
                this.icmsTotField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9031")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Vtex.Commerce.WebApps.AdminWcfService.Contracts" +
        "")]
    public partial class InfAdic {
        
        private string infCplField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string infCpl {
            get {
                return this.infCplField;
            }
            set {
                this.infCplField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9031")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Vtex.Commerce.WebApps.AdminWcfService.Contracts" +
        "")]
    public partial class Ide {
        
        private System.Nullable<int> cDVField;
        
        private bool cDVFieldSpecified;
        
        private System.Nullable<int> cMunFGField;
        
        private bool cMunFGFieldSpecified;
        
        private System.Nullable<int> cNFField;
        
        private bool cNFFieldSpecified;
        
        private System.Nullable<int> cUFField;
        
        private bool cUFFieldSpecified;
        
        private System.Nullable<System.DateTime> dEmiField;
        
        private bool dEmiFieldSpecified;
        
        private System.Nullable<System.DateTime> dSaiEntField;
        
        private bool dSaiEntFieldSpecified;
        
        private System.Nullable<System.DateTime> dhContField;
        
        private bool dhContFieldSpecified;
        
        private System.Nullable<int> finNFeField;
        
        private bool finNFeFieldSpecified;
        
        private System.Nullable<System.DateTime> hSaiEntField;
        
        private bool hSaiEntFieldSpecified;
        
        private System.Nullable<int> indPagField;
        
        private bool indPagFieldSpecified;
        
        private System.Nullable<int> modField;
        
        private bool modFieldSpecified;
        
        private System.Nullable<int> nNFField;
        
        private bool nNFFieldSpecified;
        
        private string natOpField;
        
        private System.Nullable<int> procEmiField;
        
        private bool procEmiFieldSpecified;
        
        private System.Nullable<int> serieField;
        
        private bool serieFieldSpecified;
        
        private System.Nullable<int> tpAmbField;
        
        private bool tpAmbFieldSpecified;
        
        private System.Nullable<int> tpEmisField;
        
        private bool tpEmisFieldSpecified;
        
        private System.Nullable<int> tpImpField;
        
        private bool tpImpFieldSpecified;
        
        private System.Nullable<int> tpNFField;
        
        private bool tpNFFieldSpecified;
        
        private string verProcField;
        
        private string xJustField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> cDV {
            get {
                return this.cDVField;
            }
            set {
                this.cDVField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool cDVSpecified {
            get {
                return this.cDVFieldSpecified;
            }
            set {
                this.cDVFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> cMunFG {
            get {
                return this.cMunFGField;
            }
            set {
                this.cMunFGField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool cMunFGSpecified {
            get {
                return this.cMunFGFieldSpecified;
            }
            set {
                this.cMunFGFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> cNF {
            get {
                return this.cNFField;
            }
            set {
                this.cNFField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool cNFSpecified {
            get {
                return this.cNFFieldSpecified;
            }
            set {
                this.cNFFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> cUF {
            get {
                return this.cUFField;
            }
            set {
                this.cUFField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool cUFSpecified {
            get {
                return this.cUFFieldSpecified;
            }
            set {
                this.cUFFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> dEmi {
            get {
                return this.dEmiField;
            }
            set {
                this.dEmiField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dEmiSpecified {
            get {
                return this.dEmiFieldSpecified;
            }
            set {
                this.dEmiFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> dSaiEnt {
            get {
                return this.dSaiEntField;
            }
            set {
                this.dSaiEntField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dSaiEntSpecified {
            get {
                return this.dSaiEntFieldSpecified;
            }
            set {
                this.dSaiEntFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> dhCont {
            get {
                return this.dhContField;
            }
            set {
                this.dhContField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dhContSpecified {
            get {
                return this.dhContFieldSpecified;
            }
            set {
                this.dhContFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> finNFe {
            get {
                return this.finNFeField;
            }
            set {
                this.finNFeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool finNFeSpecified {
            get {
                return this.finNFeFieldSpecified;
            }
            set {
                this.finNFeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> hSaiEnt {
            get {
                return this.hSaiEntField;
            }
            set {
                this.hSaiEntField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool hSaiEntSpecified {
            get {
                return this.hSaiEntFieldSpecified;
            }
            set {
                this.hSaiEntFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> indPag {
            get {
                return this.indPagField;
            }
            set {
                this.indPagField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool indPagSpecified {
            get {
                return this.indPagFieldSpecified;
            }
            set {
                this.indPagFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> mod {
            get {
                return this.modField;
            }
            set {
                this.modField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool modSpecified {
            get {
                return this.modFieldSpecified;
            }
            set {
                this.modFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> nNF {
            get {
                return this.nNFField;
            }
            set {
                this.nNFField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nNFSpecified {
            get {
                return this.nNFFieldSpecified;
            }
            set {
                this.nNFFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string natOp {
            get {
                return this.natOpField;
            }
            set {
                this.natOpField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> procEmi {
            get {
                return this.procEmiField;
            }
            set {
                this.procEmiField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool procEmiSpecified {
            get {
                return this.procEmiFieldSpecified;
            }
            set {
                this.procEmiFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> serie {
            get {
                return this.serieField;
            }
            set {
                this.serieField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool serieSpecified {
            get {
                return this.serieFieldSpecified;
            }
            set {
                this.serieFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> tpAmb {
            get {
                return this.tpAmbField;
            }
            set {
                this.tpAmbField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool tpAmbSpecified {
            get {
                return this.tpAmbFieldSpecified;
            }
            set {
                this.tpAmbFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> tpEmis {
            get {
                return this.tpEmisField;
            }
            set {
                this.tpEmisField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool tpEmisSpecified {
            get {
                return this.tpEmisFieldSpecified;
            }
            set {
                this.tpEmisFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> tpImp {
            get {
                return this.tpImpField;
            }
            set {
                this.tpImpField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool tpImpSpecified {
            get {
                return this.tpImpFieldSpecified;
            }
            set {
                this.tpImpFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> tpNF {
            get {
                return this.tpNFField;
            }
            set {
                this.tpNFField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool tpNFSpecified {
            get {
                return this.tpNFFieldSpecified;
            }
            set {
                this.tpNFFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string verProc {
            get {
                return this.verProcField;
            }
            set {
                this.verProcField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string xJust {
            get {
                return this.xJustField;
            }
            set {
                this.xJustField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9031")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Vtex.Commerce.WebApps.AdminWcfService.Contracts" +
        "")]
    public partial class Emit {
        
        private int cNPJField;
        
        private bool cNPJFieldSpecified;
        
        private int cRTField;
        
        private bool cRTFieldSpecified;
        
        private int ieField;
        
        private bool ieFieldSpecified;
        
        private Ender enderEmitField;
        
        private string xNomeField;
        
        public int CNPJ {
            get {
                return this.cNPJField;
            }
            set {
                this.cNPJField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CNPJSpecified {
            get {
                return this.cNPJFieldSpecified;
            }
            set {
                this.cNPJFieldSpecified = value;
            }
        }
        
        public int CRT {
            get {
                return this.cRTField;
            }
            set {
                this.cRTField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CRTSpecified {
            get {
                return this.cRTFieldSpecified;
            }
            set {
                this.cRTFieldSpecified = value;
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9031")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Vtex.Commerce.WebApps.AdminWcfService.Contracts" +
        "")]
    public partial class Ender {
        
        private int cEPField;
        
        private bool cEPFieldSpecified;
        
        private string ufField;
        
        private int cMunField;
        
        private bool cMunFieldSpecified;
        
        private string cPaisField;
        
        private int foneField;
        
        private bool foneFieldSpecified;
        
        private string nroField;
        
        private string xBairroField;
        
        private string xCplField;
        
        private string xLgrField;
        
        private string xMunField;
        
        private string xPaisField;
        
        public int CEP {
            get {
                return this.cEPField;
            }
            set {
                this.cEPField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CEPSpecified {
            get {
                return this.cEPFieldSpecified;
            }
            set {
                this.cEPFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string UF {
            get {
                return this.ufField;
            }
            set {
                this.ufField = value;
            }
        }
        
        public int cMun {
            get {
                return this.cMunField;
            }
            set {
                this.cMunField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool cMunSpecified {
            get {
                return this.cMunFieldSpecified;
            }
            set {
                this.cMunFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cPais {
            get {
                return this.cPaisField;
            }
            set {
                this.cPaisField = value;
            }
        }
        
        public int fone {
            get {
                return this.foneField;
            }
            set {
                this.foneField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool foneSpecified {
            get {
                return this.foneFieldSpecified;
            }
            set {
                this.foneFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string nro {
            get {
                return this.nroField;
            }
            set {
                this.nroField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string xBairro {
            get {
                return this.xBairroField;
            }
            set {
                this.xBairroField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string xCpl {
            get {
                return this.xCplField;
            }
            set {
                this.xCplField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string xLgr {
            get {
                return this.xLgrField;
            }
            set {
                this.xLgrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string xMun {
            get {
                return this.xMunField;
            }
            set {
                this.xMunField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string xPais {
            get {
                return this.xPaisField;
            }
            set {
                this.xPaisField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9031")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Vtex.Commerce.WebApps.AdminWcfService.Contracts" +
        "")]
    public partial class Prod {
        
        private int cFOPField;
        
        private bool cFOPFieldSpecified;
        
        private int nCMField;
        
        private bool nCMFieldSpecified;
        
        private int cEANField;
        
        private bool cEANFieldSpecified;
        
        private int cEANTribField;
        
        private bool cEANTribFieldSpecified;
        
        private string cProdField;
        
        private int indTotField;
        
        private bool indTotFieldSpecified;
        
        private string qComField;
        
        private int qTribField;
        
        private bool qTribFieldSpecified;
        
        private string uComField;
        
        private string uTribField;
        
        private decimal vDescField;
        
        private bool vDescFieldSpecified;
        
        private decimal vProdField;
        
        private bool vProdFieldSpecified;
        
        private decimal vUnComField;
        
        private bool vUnComFieldSpecified;
        
        private decimal vUnTribField;
        
        private bool vUnTribFieldSpecified;
        
        private string xPrdField;
        
        public int CFOP {
            get {
                return this.cFOPField;
            }
            set {
                this.cFOPField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CFOPSpecified {
            get {
                return this.cFOPFieldSpecified;
            }
            set {
                this.cFOPFieldSpecified = value;
            }
        }
        
        public int NCM {
            get {
                return this.nCMField;
            }
            set {
                this.nCMField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NCMSpecified {
            get {
                return this.nCMFieldSpecified;
            }
            set {
                this.nCMFieldSpecified = value;
            }
        }
        
        public int cEAN {
            get {
                return this.cEANField;
            }
            set {
                this.cEANField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool cEANSpecified {
            get {
                return this.cEANFieldSpecified;
            }
            set {
                this.cEANFieldSpecified = value;
            }
        }
        
        public int cEANTrib {
            get {
                return this.cEANTribField;
            }
            set {
                this.cEANTribField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool cEANTribSpecified {
            get {
                return this.cEANTribFieldSpecified;
            }
            set {
                this.cEANTribFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cProd {
            get {
                return this.cProdField;
            }
            set {
                this.cProdField = value;
            }
        }
        
        public int indTot {
            get {
                return this.indTotField;
            }
            set {
                this.indTotField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool indTotSpecified {
            get {
                return this.indTotFieldSpecified;
            }
            set {
                this.indTotFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string qCom {
            get {
                return this.qComField;
            }
            set {
                this.qComField = value;
            }
        }
        
        public int qTrib {
            get {
                return this.qTribField;
            }
            set {
                this.qTribField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool qTribSpecified {
            get {
                return this.qTribFieldSpecified;
            }
            set {
                this.qTribFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string uCom {
            get {
                return this.uComField;
            }
            set {
                this.uComField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string uTrib {
            get {
                return this.uTribField;
            }
            set {
                this.uTribField = value;
            }
        }
        
        public decimal vDesc {
            get {
                return this.vDescField;
            }
            set {
                this.vDescField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool vDescSpecified {
            get {
                return this.vDescFieldSpecified;
            }
            set {
                this.vDescFieldSpecified = value;
            }
        }
        
        public decimal vProd {
            get {
                return this.vProdField;
            }
            set {
                this.vProdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool vProdSpecified {
            get {
                return this.vProdFieldSpecified;
            }
            set {
                this.vProdFieldSpecified = value;
            }
        }
        
        public decimal vUnCom {
            get {
                return this.vUnComField;
            }
            set {
                this.vUnComField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool vUnComSpecified {
            get {
                return this.vUnComFieldSpecified;
            }
            set {
                this.vUnComFieldSpecified = value;
            }
        }
        
        public decimal vUnTrib {
            get {
                return this.vUnTribField;
            }
            set {
                this.vUnTribField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool vUnTribSpecified {
            get {
                return this.vUnTribFieldSpecified;
            }
            set {
                this.vUnTribFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string xPrd {
            get {
                return this.xPrdField;
            }
            set {
                this.xPrdField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9031")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Vtex.Commerce.WebApps.AdminWcfService.Contracts" +
        "")]
    public partial class PISAliq {
        
        private int cSTField;
        
        private bool cSTFieldSpecified;
        
        private decimal pPISField;
        
        private bool pPISFieldSpecified;
        
        private decimal vBCField;
        
        private bool vBCFieldSpecified;
        
        private decimal vPISField;
        
        private bool vPISFieldSpecified;
        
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
        
        public decimal pPIS {
            get {
                return this.pPISField;
            }
            set {
                this.pPISField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool pPISSpecified {
            get {
                return this.pPISFieldSpecified;
            }
            set {
                this.pPISFieldSpecified = value;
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
        
        public decimal vPIS {
            get {
                return this.vPISField;
            }
            set {
                this.vPISField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool vPISSpecified {
            get {
                return this.vPISFieldSpecified;
            }
            set {
                this.vPISFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9031")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Vtex.Commerce.WebApps.AdminWcfService.Contracts" +
        "")]
    public partial class PIS {
        
        private PISAliq pisAliqField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public PISAliq pisAliq {
            get {
                return this.pisAliqField;
            }
            set {
                this.pisAliqField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9031")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Vtex.Commerce.WebApps.AdminWcfService.Contracts" +
        "")]
    public partial class ICMS60 {
        
        private int cSTField;
        
        private bool cSTFieldSpecified;
        
        private int origField;
        
        private bool origFieldSpecified;
        
        private decimal vBCSTRetField;
        
        private bool vBCSTRetFieldSpecified;
        
        private decimal vICMSSTRetField;
        
        private bool vICMSSTRetFieldSpecified;
        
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
        
        public int orig {
            get {
                return this.origField;
            }
            set {
                this.origField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool origSpecified {
            get {
                return this.origFieldSpecified;
            }
            set {
                this.origFieldSpecified = value;
            }
        }
        
        public decimal vBCSTRet {
            get {
                return this.vBCSTRetField;
            }
            set {
                this.vBCSTRetField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool vBCSTRetSpecified {
            get {
                return this.vBCSTRetFieldSpecified;
            }
            set {
                this.vBCSTRetFieldSpecified = value;
            }
        }
        
        public decimal vICMSSTRet {
            get {
                return this.vICMSSTRetField;
            }
            set {
                this.vICMSSTRetField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool vICMSSTRetSpecified {
            get {
                return this.vICMSSTRetFieldSpecified;
            }
            set {
                this.vICMSSTRetFieldSpecified = value;
            }
        }
    }
}
