namespace lormero.Negocio.ws_Itau {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9031")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.lormero.net/")]
    public class RecebimentoDivergente {
        
        private string codigoTipoAutorizacaoField;
        
        public string CodigoTipoAutorizacao {
            get {
                return this.codigoTipoAutorizacaoField;
            }
            set {
                this.codigoTipoAutorizacaoField = value;
            }
        }
    }
}
