/*
 * Holds one order item together with its ingredient, volume and procedure DataTables. Carregar
 * fills the item from one select procedure's result tables, and Inserir sends it back as the XML
 * that GerarXml builds from the fields and the ingredient and volume rows. Carregar leaves Volumes
 * null when there are no volumes, and GerarXml checks for that. The dt* properties build small
 * fixed code/description tables, and RetornaEtiqueta runs the label procedure for one item and
 * volume.
 */
namespace lormero.Negocio.Segmento.Usinagem
{
    public class clsOrdemProducaoItem : clsBase, lormero.Negocio.Interfaces.IclsOrdemProducaoItem
    {
        #region Constantes

        /// <summary>
        /// The procedure names are private constants, so a derived class can't change which
        /// procedures these methods run.
        /// </summary>
        private const string c_pr_inclui = "pr_segmento_usinagem_ordem_producao_item_inclui";
        private const string c_pr_altera = "pr_segmento_usinagem_ordem_producao_item_altera";
        private const string c_pr_seleciona = "pr_segmento_usinagem_ordem_producao_item_seleciona";
        private const string c_pr_exclui = "pr_segmento_usinagem_ordem_producao_item_exclui";
        /// <summary>
        /// Used only by RetornaEtiqueta.
        /// </summary>
        private const string c_pr_seleciona_dados_etiqueta = "pr_segmento_usinagem_relatorio_produto_etiqueta";

        #endregion

        #region Campos

        private int v_cd_ordem_producao_item;
        private int v_cd_ordem_producao;
        private int v_cd_pedido_venda;
        private int v_cd_produto;
        private int v_ind_tipo;
        private int v_nr_quantidade_bombonas;
        private string v_ds_observacao;
        private decimal v_nr_quantidade;
        private decimal v_nr_quantidade_produzida;
        private string v_nr_codigo_produto;
        private string v_ds_produto;
        /// <summary>
        /// GerarXml reads the nr_volume, nr_peso and nr_tara columns from these rows. Carregar can
        /// leave this field null.
        /// </summary>
        private System.Data.DataTable v_dt_volumes;
        /// <summary>
        /// This table is loaded and exposed, but GerarXml doesn't write it.
        /// </summary>
        private System.Data.DataTable v_dt_procedimentos;
        /// <summary>
        /// GerarXml reads the cd_materia_prima, nr_quantidade_kg and nr_lote columns from these
        /// rows.
        /// </summary>
        private System.Data.DataTable v_dt_ingrediente;
        private string v_nr_lote;

        #endregion

        #region Propriedades

        /// <summary>
        /// Each get builds a new table with codes 1 to 4, so changing one result doesn't affect
        /// later reads.
        /// </summary>
        public System.Data.DataTable dtTipoSolicitacao
        {
            get
            {
                System.Data.DataTable dt_tipoSolicitacao = new System.Data.DataTable();
                dt_tipoSolicitacao.Columns.Add(new System.Data.DataColumn("ind_tipo_solicitacao", typeof(int)));
                dt_tipoSolicitacao.Columns.Add(new System.Data.DataColumn("ds_tipo_solicitacao", typeof(string)));

                System.Data.DataRow dr2 = dt_tipoSolicitacao.NewRow();
                dr2[0] = 1;
                dr2[1] = "Novo";
                dt_tipoSolicitacao.Rows.Add(dr2);

                dr2 = dt_tipoSolicitacao.NewRow();
                dr2[0] = 2;
                dr2[1] = "Contratipo";
                dt_tipoSolicitacao.Rows.Add(dr2);

                dr2 = dt_tipoSolicitacao.NewRow();
                dr2[0] = 3;
                dr2[1] = "Retrabalho";
                dt_tipoSolicitacao.Rows.Add(dr2);

                dr2 = dt_tipoSolicitacao.NewRow();
                dr2[0] = 4;
                dr2[1] = "Pró-Ativo";
                dt_tipoSolicitacao.Rows.Add(dr2);

                return dt_tipoSolicitacao;
            }
        }
        /// <summary>
        /// Built anew on each read, with codes 1 and 2.
        /// </summary>
        public System.Data.DataTable dtTipoModeloProjetoSolicitacao
        {
            get
            {
                System.Data.DataTable dt_tipoModelo = new System.Data.DataTable();
                dt_tipoModelo.Columns.Add(new System.Data.DataColumn("ind_tipo_modelo_ordem_producao_item", typeof(int)));
                dt_tipoModelo.Columns.Add(new System.Data.DataColumn("ds_tipo_modelo_ordem_producao_item", typeof(string)));

                System.Data.DataRow dr2 = dt_tipoModelo.NewRow();
                dr2[0] = 1;
                dr2[1] = "Específico";
                dt_tipoModelo.Rows.Add(dr2);

                dr2 = dt_tipoModelo.NewRow();
                dr2[0] = 2;
                dr2[1] = "Genérico";
                dt_tipoModelo.Rows.Add(dr2);

                return dt_tipoModelo;
            }
        }
        /// <summary>
        /// Built anew on each read, with codes 1 and 2.
        /// </summary>
        public System.Data.DataTable dtDolar
        {
            get
            {
                System.Data.DataTable dt_dolar = new System.Data.DataTable();
                dt_dolar.Columns.Add(new System.Data.DataColumn("ind_dolar", typeof(int)));
                dt_dolar.Columns.Add(new System.Data.DataColumn("ds_dolar", typeof(string)));

                System.Data.DataRow dr2 = dt_dolar.NewRow();
                dr2[0] = 1;
                dr2[1] = "Cliente";
                dt_dolar.Rows.Add(dr2);

                dr2 = dt_dolar.NewRow();
                dr2[0] = 2;
                dr2[1] = "Especial";
                dt_dolar.Rows.Add(dr2);

                return dt_dolar;
            }
        }


        /// <summary>
        /// This table reuses the ind_tipo_solicitacao and ds_tipo_solicitacao column names, so code
        /// reading it must use those names; its four rows carry the delivery descriptions.
        /// </summary>
        public System.Data.DataTable dtFormaEntrega
        {
            get
            {
                System.Data.DataTable dt_tipoSolicitacao = new System.Data.DataTable();
                dt_tipoSolicitacao.Columns.Add(new System.Data.DataColumn("ind_tipo_solicitacao", typeof(int)));
                dt_tipoSolicitacao.Columns.Add(new System.Data.DataColumn("ds_tipo_solicitacao", typeof(string)));

                System.Data.DataRow dr2 = dt_tipoSolicitacao.NewRow();
                dr2[0] = 1;
                dr2[1] = "Pessoalmente";
                dt_tipoSolicitacao.Rows.Add(dr2);

                dr2 = dt_tipoSolicitacao.NewRow();
                dr2[0] = 2;
                dr2[1] = "Retira";
                dt_tipoSolicitacao.Rows.Add(dr2);

                dr2 = dt_tipoSolicitacao.NewRow();
                dr2[0] = 3;
                dr2[1] = "Sedex para o Cliente";
                dt_tipoSolicitacao.Rows.Add(dr2);

                dr2 = dt_tipoSolicitacao.NewRow();
                dr2[0] = 4;
                dr2[1] = "Sedex para o Representante";
                dt_tipoSolicitacao.Rows.Add(dr2);

                return dt_tipoSolicitacao;
            }
        }

        /// <summary>
        /// This can be null after Carregar when the item has no volumes, so check it before reading
        /// Rows.
        /// </summary>
        public System.Data.DataTable Volumes
        {
            get { return v_dt_volumes; }
            set { v_dt_volumes = value; }
        }

        public int CodigoOrdemProducaoItem
        {
            get { return v_cd_ordem_producao_item; }
            set { v_cd_ordem_producao_item = value; }
        }

        public int CodigoOrdemProducao
        {
            get { return v_cd_ordem_producao; }
            set { v_cd_ordem_producao = value; }
        }

        public int CodigoPedidoVenda
        {
            get { return v_cd_pedido_venda; }
            set { v_cd_pedido_venda = value; }
        }

        public int CodigoProduto
        {
            get { return v_cd_produto; }
            set { v_cd_produto = value; }
        }

        public int TipoProduto
        {
            get { return v_ind_tipo; }
            set { v_ind_tipo = value; }
        }

        public string Lote
        {
            get { return v_nr_lote; }
            set { v_nr_lote = value; }
        }

        public int QuantidadesBonbonas
        {
            get { return v_nr_quantidade_bombonas; }
            set { v_nr_quantidade_bombonas = value; }
        }

        public string Observacao
        {
            get { return v_ds_observacao; }
            set { v_ds_observacao = value; }
        }

        public System.Data.DataTable Ingredientes
        {
            get { return v_dt_ingrediente; }
            set { v_dt_ingrediente = value; }
        }

        public System.Data.DataTable Procedimentos
        {
            get { return v_dt_procedimentos; }
            set { v_dt_procedimentos = value; }
        }

        public decimal Quantidade
        {
            get { return v_nr_quantidade; }
            set { v_nr_quantidade = value; }
        }

        public decimal QuantidadeProduzida
        {
            get { return v_nr_quantidade_produzida; }
            set { v_nr_quantidade_produzida = value; }
        }

        public string NumeroCodigoProduto
        {
            get { return v_nr_codigo_produto; }
            set { v_nr_codigo_produto = value; }
        }

        public string DescricaoProduto
        {
            get { return v_ds_produto; }
            set { v_ds_produto = value; }
        }

        #endregion

        /// <summary>
        /// Codes and counts start at int.MinValue or decimal.MinValue and text starts empty. The
        /// three tables start with no columns and no rows, so GerarXml writes no ingredient or
        /// volume children for a fresh object.
        /// </summary>
        public clsOrdemProducaoItem()
        {
            v_cd_ordem_producao_item = int.MinValue;
            v_cd_ordem_producao = int.MinValue;
            v_cd_pedido_venda = int.MinValue;
            v_cd_produto = int.MinValue;
            v_ind_tipo = int.MinValue;
            v_nr_lote = string.Empty;
            v_nr_quantidade_bombonas = int.MinValue;
            v_ds_observacao = string.Empty;
            v_dt_ingrediente = new System.Data.DataTable();
            v_dt_procedimentos = new System.Data.DataTable();
            v_nr_quantidade = decimal.MinValue;
            v_nr_quantidade_produzida = decimal.MinValue;
            v_nr_codigo_produto = string.Empty;
            v_ds_produto = string.Empty;
            v_dt_volumes = new System.Data.DataTable();
        }

        /// <summary>
        /// Sends the XML and the user code as a positional array, so they must stay in this order
        /// to match the procedure's parameters.
        /// </summary>
        public void Inserir(int codigoUsuario)
        {
            AcessoDados.SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_inclui, MinValueToNull(new object[] { GerarXml(), codigoUsuario }));
        }

        /// <summary>
        /// Returns text shaped as
        /// &lt;xml&gt;&lt;dados_ordem_producao_item&gt;&lt;dado_ordem_producao_item …&gt; with one
        /// dado_ordem_producao_item_materia_prima per ingredient row and one &lt;volumes&gt;
        /// holding a &lt;volume&gt; per volume row, then the closing tags.
        /// </summary>
        private string GerarXml()
        {
            System.IO.StringWriter stringWriter = new System.IO.StringWriter();
            System.Xml.XmlWriter xmlWriter = new System.Xml.XmlTextWriter(stringWriter);

            xmlWriter.WriteStartElement("xml");
            xmlWriter.WriteStartElement("dados_ordem_producao_item");
            xmlWriter.WriteStartElement("dado_ordem_producao_item");

            clsUtil.EscreverAtributo(xmlWriter, "cd_ordem_producao_item", v_cd_ordem_producao_item);
            clsUtil.EscreverAtributo(xmlWriter, "cd_ordem_producao", v_cd_ordem_producao);
            clsUtil.EscreverAtributo(xmlWriter, "cd_pedido_venda", v_cd_pedido_venda);
            clsUtil.EscreverAtributo(xmlWriter, "cd_produto", v_cd_produto);
            clsUtil.EscreverAtributo(xmlWriter, "ind_tipo", v_ind_tipo);
            clsUtil.EscreverAtributo(xmlWriter, "nr_quantidade_bombonas", v_nr_quantidade_bombonas);
            clsUtil.EscreverAtributo(xmlWriter, "ds_observacao", v_ds_observacao);
            clsUtil.EscreverAtributo(xmlWriter, "nr_quantidade", v_nr_quantidade);
            clsUtil.EscreverAtributo(xmlWriter, "nr_quantidade_produzida", v_nr_quantidade_produzida);
            clsUtil.EscreverAtributo(xmlWriter, "nr_codigo_produto", v_nr_codigo_produto);
            clsUtil.EscreverAtributo(xmlWriter, "ds_produto", v_ds_produto);

            // Each value is converted through ToString, so a null column gives "" and
            // Convert.ToDecimal throws a FormatException. Every ingredient row needs numeric
            // cd_materia_prima and nr_quantidade_kg values.
            foreach (System.Data.DataRow dr_ingrediente in v_dt_ingrediente.Rows)
            {
                xmlWriter.WriteStartElement("dado_ordem_producao_item_materia_prima");
                clsUtil.EscreverAtributo(xmlWriter, "cd_materia_prima", System.Convert.ToDecimal(dr_ingrediente["cd_materia_prima"].ToString()));
                // The nr_quantidade_kg column is written under the attribute name nr_quantidade.
                clsUtil.EscreverAtributo(xmlWriter, "nr_quantidade", System.Convert.ToDecimal(dr_ingrediente["nr_quantidade_kg"].ToString()));
                // The lot is written as text; a null column gives an empty string through DBNull's
                // ToString.
                clsUtil.EscreverAtributo(xmlWriter, "nr_lote", dr_ingrediente["nr_lote"].ToString());
                xmlWriter.WriteEndElement();
            }

            // Always written, even with no rows, so the procedure gets an empty volumes element.
            // If Volumes was left null by Carregar, the volumes element is written empty.
            xmlWriter.WriteStartElement("volumes");
            // This null check guards only the foreach that follows; the volumes element around it
            // is still opened and closed.
            if (v_dt_volumes != null)
            foreach (System.Data.DataRow dr_volume in v_dt_volumes.Rows)
            {
                xmlWriter.WriteStartElement("volume");
                // Strips the case-sensitive "Volume " prefix before parsing, so "Volume 3" becomes
                // "3" and then 3. Text that isn't a number once the prefix is gone throws a
                // FormatException.
                clsUtil.EscreverAtributo(xmlWriter, "cd_ordem_producao_item_volume", System.Convert.ToInt32(dr_volume["nr_volume"].ToString().Replace("Volume ", "")));
                // These conversions work on the raw column value, so a null nr_peso or nr_tara
                // throws an InvalidCastException.
                clsUtil.EscreverAtributo(xmlWriter, "nr_peso", System.Convert.ToDecimal(dr_volume["nr_peso"]));
                clsUtil.EscreverAtributo(xmlWriter, "nr_tara", System.Convert.ToDecimal(dr_volume["nr_tara"]));
                xmlWriter.WriteEndElement();
            }
            // Closes volumes; the three calls that follow close dado_ordem_producao_item,
            // dados_ordem_producao_item and the root, in that order.
            xmlWriter.WriteEndElement();

            xmlWriter.WriteEndElement();
            xmlWriter.WriteEndElement();
            xmlWriter.WriteEndElement();

            // Close flushes the writer; it must come before the text is read.
            xmlWriter.Close();

            return stringWriter.ToString();
        }

        /// <summary>
        /// Sends the four keys positionally to the select procedure and stores them as given,
        /// whatever the rows returned.
        /// </summary>
        public void Carregar(int codigoOrdemProducao, int codigoPedidoVenda, int codigoProduto, int codigoOrdemProducaoItem)
        {
            System.Data.DataSet ds_dados = AcessoDados.SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona, MinValueToNull(new object[] { codigoOrdemProducao, codigoPedidoVenda, codigoProduto, codigoOrdemProducaoItem }));

            v_cd_ordem_producao_item = codigoOrdemProducaoItem;
            v_cd_ordem_producao = codigoOrdemProducao;
            v_cd_pedido_venda = codigoPedidoVenda;
            v_cd_produto = codigoProduto;

            // The first table must have at least one row, because Rows[0] is read without a count
            // check.
            System.Data.DataRow dr_dados = ds_dados.Tables[0].Rows[0];

            v_ind_tipo = (dr_dados["ind_tipo"] == System.DBNull.Value ? int.MinValue : System.Convert.ToInt32(dr_dados["ind_tipo"]));
            v_nr_lote = (dr_dados["nr_lote"] == System.DBNull.Value ? string.Empty : dr_dados["nr_lote"].ToString());
            v_nr_quantidade_bombonas = (dr_dados["nr_quantidade_bombonas"] == System.DBNull.Value ? int.MinValue : System.Convert.ToInt32(dr_dados["nr_quantidade_bombonas"]));
            v_ds_observacao = (dr_dados["ds_observacao"] == System.DBNull.Value ? string.Empty : dr_dados["ds_observacao"].ToString());
            v_nr_quantidade = (dr_dados["nr_quantidade"] == System.DBNull.Value ? decimal.MinValue : System.Convert.ToDecimal(dr_dados["nr_quantidade"]));
            v_nr_quantidade_produzida = (dr_dados["nr_quantidade_produzida"] == System.DBNull.Value ? decimal.MinValue : System.Convert.ToDecimal(dr_dados["nr_quantidade_produzida"]));
            v_nr_codigo_produto = (dr_dados["nr_codigo_produto"] == System.DBNull.Value ? string.Empty : dr_dados["nr_codigo_produto"].ToString());
            v_ds_produto = (dr_dados["ds_produto"] == System.DBNull.Value ? string.Empty : dr_dados["ds_produto"].ToString());

            // Tables 2, 3 and 4 are used and table 1 is not read, so the result must have at least
            // five tables.
            v_dt_ingrediente = ds_dados.Tables[2];
            v_dt_volumes = ds_dados.Tables[3];
            v_dt_procedimentos = ds_dados.Tables[4];

            // An item with no volumes is therefore left with Volumes null rather than an empty
            // table.
            if (v_dt_volumes.Rows.Count == 0)
                v_dt_volumes = null;

            ds_dados.Dispose();
        }

        /// <summary>
        /// Depends only on the two arguments and the connection string, and neither reads nor
        /// changes this object's fields.
        /// </summary>
        public System.Data.DataSet RetornaEtiqueta(int codigoOrdemProducaoItem, int volume)
        {
            return AcessoDados.SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona_dados_etiqueta, MinValueToNull(new object[] { codigoOrdemProducaoItem, volume }));
        }
    }
}
