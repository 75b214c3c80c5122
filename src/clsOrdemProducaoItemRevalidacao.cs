/*
 * Records a revalidation of a production order item: lot, new expiry date, density and refraction
 * limits and results, olfactory check result and colour code. Inserir serialises the fields into
 * an XML string through the private GerarXml and passes it, with the user code, to an insert
 * procedure. The two Pesquisar overloads query revalidations by client, account executive,
 * production order and lot. One returns a single table; the other returns a paged, sorted DataSet.
 * Every procedure argument passes through MinValueToNull.
 */
namespace lormero.Negocio
{
    #region Using

    using System;
    using System.Data;
    using System.Xml;
    using System.IO;
    using lormero.AcessoDados;

    #endregion Using

    #region lormero.Negocio.clsOrdemProducaoItemRevalidacao

    public class clsOrdemProducaoItemRevalidacao : clsBase, lormero.Negocio.Interfaces.IclsOrdemProducaoItemRevalidacao
    {
        #region Constantes

        private const string c_pr_inclui = "pr_ordem_producao_item_revalidacao_inclui";
        private const string c_pr_seleciona = "pr_ordem_producao_item_revalidacao_seleciona";
        private const string c_pr_seleciona_paginada = "pr_ordem_producao_item_revalidacao_seleciona_paginada";

        #endregion Constantes

        #region Variáveis

        private string v_nr_lote;
        private int v_cd_ordem_producao_item;
        /// <summary>
        /// DateTime.MinValue marks an expiry date that was never set.
        /// </summary>
        private DateTime v_dt_validade;
        private Decimal v_nr_analise_densidade_maxima;
        private Decimal v_nr_analise_densidade_minima;
        private Decimal v_nr_analise_densidade_resultado;
        private Decimal v_nr_analise_refracao_minima;
        private Decimal v_nr_analise_refracao_maxima;
        private Decimal v_nr_analise_refracao_resultado;
        private string v_ds_analise_ctrl_olfativo_resultado;
        private int v_cd_cores;

        #endregion Variáveis

        #region Propriedades
        public string Lote
        {
            get { return v_nr_lote; }
            set { v_nr_lote = value; }
        }

        public int CodigoOrdemProducaoItem
        {
            get { return v_cd_ordem_producao_item; }
            set { v_cd_ordem_producao_item = value; }
        }

        public DateTime DataValidade
        {
            get { return v_dt_validade; }
            set { v_dt_validade = value; }
        }

        public decimal DensidadeMaxima
        {
            get { return v_nr_analise_densidade_maxima; }
            set { v_nr_analise_densidade_maxima = value; }
        }

        public decimal DensidadeMinima
        {
            get { return v_nr_analise_densidade_minima; }
            set { v_nr_analise_densidade_minima = value; }
        }

        public decimal DensidadeResultado
        {
            get { return v_nr_analise_densidade_resultado; }
            set { v_nr_analise_densidade_resultado = value; }
        }

        public decimal RefracaoMinima
        {
            get { return v_nr_analise_refracao_minima; }
            set { v_nr_analise_refracao_minima = value; }
        }

        public decimal RefracaoMaxima
        {
            get { return v_nr_analise_refracao_maxima; }
            set { v_nr_analise_refracao_maxima = value; }
        }

        public decimal RefracaoResultado
        {
            get { return v_nr_analise_refracao_resultado; }
            set { v_nr_analise_refracao_resultado = value; }
        }
        public string ResultadoControleOlfativo
        {
            get { return v_ds_analise_ctrl_olfativo_resultado; }
            set { v_ds_analise_ctrl_olfativo_resultado = value; }
        }

        public int Cor
        {
            get { return v_cd_cores; }
            set { v_cd_cores = value; }
        }        
        
        #endregion Propriedades

        /// <summary>
        /// Every numeric and date field starts at its type's MinValue and every string starts
        /// empty, so a caller sets only the values it has before Inserir.
        /// </summary>
        public clsOrdemProducaoItemRevalidacao()
        {
            v_nr_lote = string.Empty;
            v_cd_ordem_producao_item = int.MinValue;
            v_dt_validade = DateTime.MinValue;
            v_nr_analise_densidade_maxima = decimal.MinValue;
            v_nr_analise_densidade_minima = decimal.MinValue;
            v_nr_analise_densidade_resultado = decimal.MinValue;
            v_nr_analise_refracao_minima = decimal.MinValue;
            v_nr_analise_refracao_maxima = decimal.MinValue;
            v_nr_analise_refracao_resultado = decimal.MinValue;
            v_ds_analise_ctrl_olfativo_resultado = string.Empty;
            v_cd_ordem_producao_item = int.MinValue;
            v_cd_cores = int.MinValue;

        }

        /// <summary>
        /// The whole record goes to the procedure as one XML string built from the current field
        /// values, so all properties must be set before this call. codigoUsuario travels as a
        /// separate argument outside the XML.
        /// </summary>
        public void Inserir(int codigoUsuario)
        {
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_inclui, MinValueToNull(GerarXml(), codigoUsuario));
        }

        /// <summary>
        /// Builds a three-level document and returns it as text: xml, then
        /// dados_ordem_producao_item_revalidacao, then a single
        /// dado_ordem_producao_item_revalidacao that holds the fields.
        /// </summary>
        private string GerarXml()
        {
            StringWriter sw = new StringWriter();
            // The XmlTextWriter writes into the StringWriter, whose buffer becomes the return
            // value.
            XmlWriter writer = new XmlTextWriter(sw);

            writer.WriteStartElement("xml");
            writer.WriteStartElement("dados_ordem_producao_item_revalidacao");
            writer.WriteStartElement("dado_ordem_producao_item_revalidacao");

            clsUtil.EscreverAtributo(writer, "cd_ordem_producao_item", v_cd_ordem_producao_item);
            clsUtil.EscreverAtributo(writer, "dt_validade", v_dt_validade);
            clsUtil.EscreverAtributo(writer, "nr_analise_densidade_maxima", v_nr_analise_densidade_maxima);
            clsUtil.EscreverAtributo(writer, "nr_analise_densidade_minima", v_nr_analise_densidade_minima);
            clsUtil.EscreverAtributo(writer, "nr_analise_densidade_resultado", v_nr_analise_densidade_resultado);
            clsUtil.EscreverAtributo(writer, "nr_analise_refracao_minima", v_nr_analise_refracao_minima);
            clsUtil.EscreverAtributo(writer, "nr_analise_refracao_maxima", v_nr_analise_refracao_maxima);
            clsUtil.EscreverAtributo(writer, "nr_analise_refracao_resultado", v_nr_analise_refracao_resultado);
            clsUtil.EscreverAtributo(writer, "ds_analise_ctrl_olfativo_resultado", v_ds_analise_ctrl_olfativo_resultado);
            clsUtil.EscreverAtributo(writer, "cd_cores", v_cd_cores);
            // nr_lote is written last, after the analysis values; the order of XML attributes does
            // not matter when they are matched by name.
            clsUtil.EscreverAtributo(writer, "nr_lote", v_nr_lote);

            // These three end calls close the three elements opened above, innermost first.
            writer.WriteEndElement();
            writer.WriteEndElement();
            writer.WriteEndElement();

            // Close flushes the writer's buffered output into the StringWriter, so reading sw
            // before this call could miss the end of the document.
            writer.Close();

            return sw.ToString();
        }   

        /// <summary>
        /// Returns only the first table of the procedure's result, and Tables[0] throws if no table
        /// comes back.
        /// </summary>
        public DataTable Pesquisar(int codigoCliente, int codigoExecutivoConta, int codigoOrdemProducao, string numeroLote)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona, MinValueToNull(codigoCliente,
                codigoExecutivoConta, codigoOrdemProducao, numeroLote)).Tables[0];
        }

        /// <summary>
        /// Uses the same filters as the overload above plus paging and a sort expression. It
        /// returns the whole DataSet, so any tables after the first stay available.
        /// </summary>
        public DataSet Pesquisar(int codigoCliente, int codigoExecutivoConta, int codigoOrdemProducao, string numeroLote, int pageSize, int pageNumber, string strSortExpression)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona_paginada, MinValueToNull(codigoCliente,
                codigoExecutivoConta, codigoOrdemProducao, numeroLote, pageNumber, pageSize, strSortExpression));
        }
    }

    #endregion lormero.Negocio.clsOrdemProducaoItemRevalidacao
}
