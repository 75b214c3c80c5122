using System.Diagnostics;
using System.Xml.Serialization;

namespace lormero.Negocio.objSantanderBoleto {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9031")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://impl.webservice.v3.ymb.app.bsbr.altec.com/")]
    public partial class convenioDto {

        private string codBancoField;

        private string codConvField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string codBanco {
            get { return codBancoField; }
            set { codBancoField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string codConv {
            get { return codConvField; }
            set { codConvField = value; }
        }
    }
}
