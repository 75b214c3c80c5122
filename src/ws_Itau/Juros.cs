namespace lormero.Negocio.ws_Itau {
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9031")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.lormero.net/")]
    public class Juros {
        
        private string codigoTipoJurosField;
        
        private string valorJurosField;
        
        private string percentualJurosField;
        
        private string dataJurosField;
        
        public string CodigoTipoJuros {
            get {
                return this.codigoTipoJurosField;
            }
            set {
                this.codigoTipoJurosField = value;
            }
        }
        
        public string ValorJuros {
            get {
                return this.valorJurosField;
            }
            set {
                this.valorJurosField = value;
            }
        }
        
        public string PercentualJuros {
            get {
                return this.percentualJurosField;
            }
            set {
                this.percentualJurosField = value;
            }
        }
        
        public string DataJuros {
            get {
                return this.dataJurosField;
            }
            set {
                this.dataJurosField = value;
            }
        }
    }
}
