namespace lormero.Negocio.ws_Itau {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9031")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.lormero.net/")]
    public class Multa {
        
        private string codigoTipoMultaField;
        
        private string valorMultaField;
        
        private string percentualMultaField;
        
        private string dataMultaField;
        
        public string CodigoTipoMulta {
            get {
                return this.codigoTipoMultaField;
            }
            set {
                this.codigoTipoMultaField = value;
            }
        }
        
        public string ValorMulta {
            get {
                return this.valorMultaField;
            }
            set {
                this.valorMultaField = value;
            }
        }
        
        public string PercentualMulta {
            get {
                return this.percentualMultaField;
            }
            set {
                this.percentualMultaField = value;
            }
        }
        
        public string DataMulta {
            get {
                return this.dataMultaField;
            }
            set {
                this.dataMultaField = value;
            }
        }
    }
}
