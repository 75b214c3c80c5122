using System.Diagnostics;
using System.Xml.Serialization;

namespace lormero.Negocio.objSantanderBoleto {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9031")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://impl.webservice.v3.ymb.app.bsbr.altec.com/")]
    public partial class tituloGenericResponse {

        private string codcedeField;

        private convenioDto convenioField;

        private string descricaoErroField;

        private string dtNsuField;

        private string estacaoField;

        private string nsuField;

        private pagadorDto pagadorField;

        private string situacaoField;

        private tituloDto tituloField;

        private string tpAmbienteField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string codcede {
            get { return codcedeField; }
            set { codcedeField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public convenioDto convenio {
            get { return convenioField; }
            set { convenioField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string descricaoErro {
            get { return descricaoErroField; }
            set { descricaoErroField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string dtNsu {
            get { return dtNsuField; }
            set { dtNsuField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string estacao {
            get { return estacaoField; }
            set { estacaoField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string nsu {
            get { return nsuField; }
            set { nsuField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public pagadorDto pagador {
            get { return pagadorField; }
            set { pagadorField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string situacao {
            get { return situacaoField; }
            set { situacaoField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tituloDto titulo {
            get { return tituloField; }
            set { tituloField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string tpAmbiente {
            get { return tpAmbienteField; }
            set { tpAmbienteField = value; }
        }
    }
}
