using System;
using System.Data;
using System.Xml;

namespace lormero.Negocio
{
    /// <summary>
    /// One product linked to an NCM; clsNcm loads these rows from its fifth table and writes them
    /// back inside its XML.
    /// </summary>
    public class clsNcmProduto : clsBase
    {
        private int v_cd_ncm;
        public int CodigoNcm
        {
            set { v_cd_ncm = value; }
            get { return v_cd_ncm; }
        }

        private int v_cd_produto;
        public int CodigoProduto
        {
            set { v_cd_produto = value; }
            get { return v_cd_produto; }
        }

        /// <summary>The customer the product's rule is for (none: every customer).</summary>
        private int v_cd_cliente;
        public int CodigoCliente
        {
            set { v_cd_cliente = value; }
            get { return v_cd_cliente; }
        }

        /// <summary>The tax situation of the product under this rule.</summary>
        private int v_cd_situacao_tributaria;
        public int CodigoSituacaoTributaria
        {
            set { v_cd_situacao_tributaria = value; }
            get { return v_cd_situacao_tributaria; }
        }

        public clsNcmProduto()
        {
            v_cd_ncm = Int32.MinValue;
            v_cd_produto = Int32.MinValue;
            v_cd_cliente = Int32.MinValue;
            v_cd_situacao_tributaria = Int32.MinValue;
        }

        public clsNcmProduto(DataRow dr)
        {
            v_cd_ncm = CarregaDataRowInt(dr, "cd_ncm");
            v_cd_produto = CarregaDataRowInt(dr, "cd_produto");
            v_cd_cliente = CarregaDataRowInt(dr, "cd_cliente");
            v_cd_situacao_tributaria = CarregaDataRowInt(dr, "cd_situacao_tributaria");
        }

        public void GerarXml(XmlWriter writer)
        {
            writer.WriteStartElement("ncm_produto");
            clsUtil.EscreverAtributo(writer, "cd_ncm", v_cd_ncm);
            clsUtil.EscreverAtributo(writer, "cd_produto", v_cd_produto);
            clsUtil.EscreverAtributo(writer, "cd_cliente", v_cd_cliente);
            clsUtil.EscreverAtributo(writer, "cd_situacao_tributaria", v_cd_situacao_tributaria);
            writer.WriteEndElement();
        }
    }
}
