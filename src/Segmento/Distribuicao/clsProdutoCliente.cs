/*
 * Holds the link between one product and one client, loaded from a DataRow and written out as one
 * XML element. Both constructors start from the same sentinels (int.MinValue for codes, empty
 * text, false), and the DataRow constructor replaces each one with its column value unless that
 * column is DBNull. GerarXml emits the five current values without checking them.
 */
namespace lormero.Negocio.Segmento.Distribuicao
{
    #region USING

    using System;
    using System.Xml;
    using System.Data;
    using lormero.Negocio.Interfaces;
    #endregion
    
    /// <summary>
    /// Classe para os dados do produto cliente
    /// </summary>
    public class clsProdutoCliente : clsBase, IclsProdutoCliente
    {
        #region PROPRIEDADES PROTEGIDAS
        private int v_cd_produto;
        private int v_cd_cliente;
        private bool v_fg_contrato_fornecimento;
        private string v_nr_codigo_cliente;
        /// <summary>
        /// Client trade name, exposed as NomeCliente and read from and written to ds_nome_fantasia.
        /// </summary>
        private string v_ds_nome_fantasia;

        public int CodigoProduto
        {
            get { return this.v_cd_produto; }
            set { this.v_cd_produto = value; }
        }

        public int CodigoCliente
        {
            get { return this.v_cd_cliente; }
            set { this.v_cd_cliente = value; }
        }

        public bool ContratoFornecimento
        {
            get { return this.v_fg_contrato_fornecimento; }
            set { this.v_fg_contrato_fornecimento = value; }
        }

        public string NumeroCodigoCliente
        {
            get { return this.v_nr_codigo_cliente; }
            set { this.v_nr_codigo_cliente = value; }
        }

        public string NomeCliente
        {
            get { return this.v_ds_nome_fantasia; }
            set { this.v_ds_nome_fantasia = value; }
        }
        #endregion

        #region CONSTRUTORES

        /// <summary>
        /// int.MinValue marks an unset code. The DataRow constructor keeps the same value when a
        /// column is DBNull.
        /// </summary>
        public clsProdutoCliente()
        {
            this.v_cd_produto = int.MinValue;
            this.v_cd_cliente = int.MinValue;
            this.v_fg_contrato_fornecimento = false;
            this.v_nr_codigo_cliente = String.Empty;
            this.v_ds_nome_fantasia = String.Empty;
        }

        public clsProdutoCliente(DataRow dr)
        {
            this.v_cd_produto = int.MinValue;
            this.v_cd_cliente = int.MinValue;
            this.v_fg_contrato_fornecimento = false;
            this.v_nr_codigo_cliente = String.Empty;
            this.v_ds_nome_fantasia = String.Empty;

            // Columns are looked up by name, so the row must contain all five columns even when
            // their values are null. For example, a DBNull cd_produto leaves CodigoProduto at
            // int.MinValue, and 15 becomes 15.
            this.v_cd_produto =  dr["cd_produto"] == DBNull.Value ? int.MinValue : Convert.ToInt32(dr["cd_produto"]);
            this.v_cd_cliente = dr["cd_cliente"] != DBNull.Value ? Convert.ToInt32(dr["cd_cliente"]) : int.MinValue;
            // The && short-circuits, so Convert.ToBoolean runs only for non-null values. DBNull
            // gives false, the same result as a stored false.
            this.v_fg_contrato_fornecimento = dr["fg_contrato_fornecimento"] != DBNull.Value && Convert.ToBoolean(dr["fg_contrato_fornecimento"]);
            this.v_nr_codigo_cliente = dr["nr_codigo_cliente"] == DBNull.Value ? String.Empty : dr["nr_codigo_cliente"].ToString();
            this.v_ds_nome_fantasia = dr["ds_nome_fantasia"] == DBNull.Value ? String.Empty : dr["ds_nome_fantasia"].ToString();
        }
        #endregion

        /// <summary>
        /// Writes the attributes in a fixed order inside one element. Sentinel values go to
        /// clsUtil.EscreverAtributo unchanged.
        /// </summary>
        public void GerarXml(XmlWriter writer)
        {
            writer.WriteStartElement("dado_segmento_Distribuicao_produto_cliente");

            clsUtil.EscreverAtributo(writer, "cd_produto", this.v_cd_produto);
            clsUtil.EscreverAtributo(writer, "cd_cliente", this.v_cd_cliente);
            clsUtil.EscreverAtributo(writer, "fg_contrato_fornecimento", this.v_fg_contrato_fornecimento);
            clsUtil.EscreverAtributo(writer, "nr_codigo_cliente", this.v_nr_codigo_cliente);
            clsUtil.EscreverAtributo(writer, "ds_nome_fantasia", this.v_ds_nome_fantasia);

            writer.WriteEndElement();
        }
    }
}
