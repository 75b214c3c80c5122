using System.Diagnostics;
using System.Xml.Serialization;

namespace lormero.Negocio.objSantanderBoleto {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9031")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://impl.webservice.v3.ymb.app.bsbr.altec.com/")]
    public partial class tituloDto {

        private string aceitoField;

        private string cdBarraField;

        private string codPartilha1Field;

        private string codPartilha2Field;

        private string codPartilha3Field;

        private string codPartilha4Field;

        private string dtEmissaoField;

        private string dtEntrField;

        private string dtLimiDescField;

        private string dtLimiDesc2Field;

        private string dtLimiDesc3Field;

        private string dtVenctoField;

        private string especieField;

        private string linDigField;

        private string mensagemField;

        private string nomeAvalistaField;

        private string nossoNumeroField;

        private string numDocAvalistaField;

        private string pcIofField;

        private string pcJuroField;

        private string pcMultaField;

        private string qtDiasBaixaField;

        private string qtDiasMultaField;

        private string qtDiasProtestoField;

        private string qtdParciaisField;

        private string seuNumeroField;

        private string tipoPagtoField;

        private string tipoValorField;

        private string tpDescField;

        private string tpDocAvalistaField;

        private string tpProtestoField;

        private string valorMaximoField;

        private string valorMinimoField;

        private string vlAbatimentoField;

        private string vlDescField;

        private string vlDesc2Field;

        private string vlDesc3Field;

        private string vlNominalField;

        private string vlPartilha1Field;

        private string vlPartilha2Field;

        private string vlPartilha3Field;

        private string vlPartilha4Field;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string aceito {
            get { return aceitoField; }
            set { aceitoField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string cdBarra {
            get { return cdBarraField; }
            set { cdBarraField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string codPartilha1 {
            get { return codPartilha1Field; }
            set { codPartilha1Field = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string codPartilha2 {
            get { return codPartilha2Field; }
            set { codPartilha2Field = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string codPartilha3 {
            get { return codPartilha3Field; }
            set { codPartilha3Field = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string codPartilha4 {
            get { return codPartilha4Field; }
            set { codPartilha4Field = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string dtEmissao {
            get { return dtEmissaoField; }
            set { dtEmissaoField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string dtEntr {
            get { return dtEntrField; }
            set { dtEntrField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string dtLimiDesc {
            get { return dtLimiDescField; }
            set { dtLimiDescField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string dtLimiDesc2 {
            get { return dtLimiDesc2Field; }
            set { dtLimiDesc2Field = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string dtLimiDesc3 {
            get { return dtLimiDesc3Field; }
            set { dtLimiDesc3Field = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string dtVencto {
            get { return dtVenctoField; }
            set { dtVenctoField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string especie {
            get { return especieField; }
            set { especieField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string linDig {
            get { return linDigField; }
            set { linDigField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string mensagem {
            get { return mensagemField; }
            set { mensagemField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string nomeAvalista {
            get { return nomeAvalistaField; }
            set { nomeAvalistaField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string nossoNumero {
            get { return nossoNumeroField; }
            set { nossoNumeroField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string numDocAvalista {
            get { return numDocAvalistaField; }
            set { numDocAvalistaField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string pcIof {
            get { return pcIofField; }
            set { pcIofField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string pcJuro {
            get { return pcJuroField; }
            set { pcJuroField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string pcMulta {
            get { return pcMultaField; }
            set { pcMultaField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string qtDiasBaixa {
            get { return qtDiasBaixaField; }
            set { qtDiasBaixaField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string qtDiasMulta {
            get { return qtDiasMultaField; }
            set { qtDiasMultaField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string qtDiasProtesto {
            get { return qtDiasProtestoField; }
            set { qtDiasProtestoField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string qtdParciais {
            get { return qtdParciaisField; }
            set { qtdParciaisField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string seuNumero {
            get { return seuNumeroField; }
            set { seuNumeroField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string tipoPagto {
            get { return tipoPagtoField; }
            set { tipoPagtoField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string tipoValor {
            get { return tipoValorField; }
            set { tipoValorField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string tpDesc {
            get { return tpDescField; }
            set { tpDescField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string tpDocAvalista {
            get { return tpDocAvalistaField; }
            set { tpDocAvalistaField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string tpProtesto {
            get { return tpProtestoField; }
            set { tpProtestoField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string valorMaximo {
            get { return valorMaximoField; }
            set { valorMaximoField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string valorMinimo {
            get { return valorMinimoField; }
            set { valorMinimoField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string vlAbatimento {
            get { return vlAbatimentoField; }
            set { vlAbatimentoField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string vlDesc {
            get { return vlDescField; }
            set { vlDescField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string vlDesc2 {
            get { return vlDesc2Field; }
            set { vlDesc2Field = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string vlDesc3 {
            get { return vlDesc3Field; }
            set { vlDesc3Field = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string vlNominal {
            get { return vlNominalField; }
            set { vlNominalField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string vlPartilha1 {
            get { return vlPartilha1Field; }
            set { vlPartilha1Field = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string vlPartilha2 {
            get { return vlPartilha2Field; }
            set { vlPartilha2Field = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string vlPartilha3 {
            get { return vlPartilha3Field; }
            set { vlPartilha3Field = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string vlPartilha4 {
            get { return vlPartilha4Field; }
            set { vlPartilha4Field = value; }
        }
    }
}
