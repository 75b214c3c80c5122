namespace lormero.Negocio.ws_Itau {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9031")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.lormero.net/")]
    public class Desconto {
        
        private string codigoTipoDescontoField;
        
        public string CodigoTipoDesconto {
            get {
                return this.codigoTipoDescontoField;
            }
            set {
                this.codigoTipoDescontoField = value;
            }
        }
    }
}
