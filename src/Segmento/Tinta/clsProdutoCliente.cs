/*
 * Represents a product registered for a specific client: product and client codes, the client's
 * own code and name, CNPJ/CPF, description, barcode and price. It can serialize itself to XML.
 * Instances are built either empty with sentinel defaults or filled from a DataRow, exposed
 * through get/set properties, and written by GerarXml as a single element with one attribute per
 * field.
 */
using System;
using System.Data;
using System.Xml;
using lormero.AcessoDados;
using lormero.Negocio.Interfaces;
namespace lormero.Negocio.Segmento.Tinta
{
    [Serializable]
    public class clsProdutoCliente : clsBase, IclsProdutoCliente
    {

        #region Membros de dados
        /// <summary>
        /// Protected so subclasses can read and fill these fields directly. Int32.MinValue and
        /// Decimal.MinValue mark numbers that have no value.
        /// </summary>
        protected Int32 v_cd_produto;
        protected Int32 v_cd_cliente;
        protected String v_nr_codigo_cliente;
        protected String v_ds_nome_fantasia;
        protected String v_ds_descricao;
        protected decimal v_vlr_produto;
        protected String v_nr_cnpj_cpf;
        protected string v_ds_codigo_barras;
        #endregion
        #region Propriedades


        public decimal ValorProduto
        {
            get { return v_vlr_produto; }
            set { v_vlr_produto = value; }
        }
        public Int32 CodigoProduto
        {
            get { return v_cd_produto; }
            set { v_cd_produto = value; }
        }

        public Int32 CodigoCliente
        {
            get { return v_cd_cliente; }
            set { v_cd_cliente = value; }
        }

        public String NumeroCodigoCliente
        {
            get { return v_nr_codigo_cliente; }
            set { v_nr_codigo_cliente = value; }
        }

        public String NomeCliente
        {
            get { return v_ds_nome_fantasia; }
            set { v_ds_nome_fantasia = value; }
        }

        public String CnpjCpf
        {
            get { return v_nr_cnpj_cpf; }
            set { v_nr_cnpj_cpf = value; }
        }
        public String Descricao
        {
            get { return v_ds_descricao; }
            set { v_ds_descricao = value; }
        }

        public String CodigoBarras
        {
            get { return v_ds_codigo_barras; }
            set { v_ds_codigo_barras = value; }
        }


        #endregion
        #region Construtores
        /// <summary>
        /// Sets every field to its empty value except v_ds_codigo_barras. That field is not
        /// assigned here, so CodigoBarras returns null until it is set.
        /// </summary>
        public clsProdutoCliente()
        {
            v_cd_produto = Int32.MinValue;
            v_cd_cliente = Int32.MinValue;
            v_nr_codigo_cliente = String.Empty;
            v_ds_nome_fantasia = String.Empty;
            v_ds_descricao = String.Empty;
            v_vlr_produto = Decimal.MinValue;
            v_nr_cnpj_cpf = String.Empty;
        }



        /// <summary>
        /// Every column read here must exist in the row, because DataRow's string indexer throws
        /// ArgumentException for an unknown column. A DBNull value becomes Int32.MinValue or
        /// String.Empty.
        /// </summary>
        public clsProdutoCliente(DataRow dr)
        {
            v_cd_produto = Int32.MinValue;
            v_cd_cliente = Int32.MinValue;
            v_nr_codigo_cliente = String.Empty;
            v_ds_nome_fantasia = String.Empty;
            v_ds_descricao = String.Empty;
            v_nr_cnpj_cpf = String.Empty;
            v_ds_codigo_barras = String.Empty;
            v_cd_produto = dr["cd_produto"] == Convert.DBNull ? Int32.MinValue : Convert.ToInt32(dr["cd_produto"]);
            v_cd_cliente = dr["cd_cliente"] == Convert.DBNull ? Int32.MinValue : Convert.ToInt32(dr["cd_cliente"]);
            v_nr_cnpj_cpf = dr["nr_cnpj_cpf"] == Convert.DBNull ? string.Empty : dr["nr_cnpj_cpf"].ToString();
            v_nr_codigo_cliente = dr["nr_codigo_cliente"] == Convert.DBNull ? string.Empty : dr["nr_codigo_cliente"].ToString();
            v_ds_nome_fantasia = dr["ds_nome_fantasia"] == Convert.DBNull ? string.Empty : dr["ds_nome_fantasia"].ToString();
            v_ds_descricao = dr["ds_descricao"] == Convert.DBNull ? string.Empty : dr["ds_descricao"].ToString();
            v_ds_codigo_barras = dr["ds_codigo_barras"] == Convert.DBNull ? string.Empty : dr["ds_codigo_barras"].ToString();
            // The price is read through the inherited decimal helper rather than an inline DBNull
            // check. This constructor sets no default for it beforehand.
            v_vlr_produto = clsBase.CarregaDataRowDecimal(dr, "vlr_produto");
        }

        /// <summary>
        /// Writes one dado_segmento_tinta_produto_cliente element with eight attributes in a fixed
        /// order. The caller owns the writer, which must be positioned where an element may start;
        /// this method neither flushes nor closes it.
        /// </summary>
        public void GerarXml(XmlWriter writer)
        {
            writer.WriteStartElement("dado_segmento_tinta_produto_cliente");

            // Numbers with no value are passed as their MinValue sentinels. How those are rendered
            // is decided by clsUtil.EscreverAtributo.
            clsUtil.EscreverAtributo(writer, "cd_produto", v_cd_produto);

            clsUtil.EscreverAtributo(writer, "cd_cliente", v_cd_cliente);

            clsUtil.EscreverAtributo(writer, "nr_codigo_cliente", v_nr_codigo_cliente);

            clsUtil.EscreverAtributo(writer, "ds_nome_fantasia", v_ds_nome_fantasia);

            clsUtil.EscreverAtributo(writer, "ds_descricao", v_ds_descricao);

            clsUtil.EscreverAtributo(writer, "vlr_produto", v_vlr_produto);

            clsUtil.EscreverAtributo(writer, "nr_cnpj_cpf", v_nr_cnpj_cpf);

            clsUtil.EscreverAtributo(writer, "ds_codigo_barras", v_ds_codigo_barras);

            writer.WriteEndElement();
        }
        #endregion
    }
}
