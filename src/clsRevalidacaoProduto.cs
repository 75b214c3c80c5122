/*
 * Holds one product revalidation record (stock movement code, lot number, and manufacturing,
 * original and new validity dates) and moves it to and from the database through stored
 * procedures. Inserir turns the fields into a one-element XML document with GerarXml and sends it,
 * together with the user code, to the insert procedure. The two Pesquisar overloads only forward
 * their filter values to the select procedures and return the result. Fields start at MinValue or
 * an empty lot, so a value that was never set can be told apart from a real one.
 */
using System;
using System.Data;
using System.IO;
using System.Xml;
using lormero.AcessoDados;
using lormero.Negocio.Interfaces;

namespace lormero.Negocio
{
    public class clsRevalidacaoProduto : clsBase, IclsRevalidacaoProduto
    {
        #region Constantes
        /// <summary>
        /// Stored procedure names passed to SqlHelper. The insert procedure receives the XML from
        /// GerarXml, and the paged select also receives paging and sort arguments.
        /// </summary>
        const string c_pr_inclui = "pr_revalidacao_produto_inclui";
        const string c_pr_seleciona = "pr_revalidacao_produto_seleciona";
        const string c_pr_seleciona_paginada = "pr_revalidacao_produto_seleciona_paginada";
        #endregion

        #region Atributos
        protected int v_cd_estoque_movimentacao;
        protected int v_cd_revalidacao;
        protected DateTime v_dt_revalidacao;
        protected DateTime v_dt_validade;
        protected DateTime v_dt_fabricacao;
        protected DateTime v_dt_validade_original;
        protected string v_nr_lote;
        #endregion

        #region Propriedades
        public int CodigoEstoqueMovimentacao
        {
            get { return v_cd_estoque_movimentacao; }
            set { v_cd_estoque_movimentacao = value; }
        }

        public int CodigoRevalidacao
        {
            get { return v_cd_revalidacao; }
            set { v_cd_revalidacao = value; }
        }

        public DateTime DataRevalidacao
        {
            get { return v_dt_revalidacao; }
            set { v_dt_revalidacao = value; }
        }
        public DateTime DataFabricacao
        {
            get { return v_dt_fabricacao; }
            set { v_dt_fabricacao = value; }
        }
        public DateTime DataValidadeOriginal
        {
            get { return v_dt_validade_original; }
            set { v_dt_validade_original = value; }
        }

        public DateTime DataValidade
        {
            get { return v_dt_validade; }
            set { v_dt_validade = value; }
        }

        public string NumeroLote
        {
            get { return v_nr_lote; }
            set { v_nr_lote = value; }
        }
        #endregion

        #region Construtor

        /// <summary>
        /// Every numeric and date field starts at its type's MinValue, the marker that goes through
        /// MinValueToNull on each call below. A caller therefore only needs to set the values it
        /// actually has.
        /// </summary>
        public clsRevalidacaoProduto()
        {
            v_cd_estoque_movimentacao = Int32.MinValue;
            v_cd_revalidacao = Int32.MinValue;
            v_dt_revalidacao = DateTime.MinValue;
            v_dt_validade = DateTime.MinValue;
            v_dt_fabricacao = DateTime.MinValue;
            v_dt_validade_original = DateTime.MinValue;
            v_nr_lote = string.Empty;
        }

        #endregion

        #region IclsRevalidacaoProduto Members

        /// <summary>
        /// The procedure gets two arguments in this order: the XML string, then codigoUsuario. No
        /// result is read back.
        /// </summary>
        public void Inserir(int codigoUsuario)
        {
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_inclui, MinValueToNull(GerarXml(), codigoUsuario));
        }

        /// <summary>
        /// Builds &lt;xml&gt;&lt;dados_revalidacao_produto&gt;&lt;dado_revalidacao_produto
        /// .../&gt;&lt;/dados_revalidacao_produto&gt;&lt;/xml&gt;, with the record's values as
        /// attributes of the single inner element. The three WriteEndElement calls close the
        /// elements innermost first. Close must run before sw.ToString(), or buffered output may be
        /// missing from the returned text.
        /// </summary>
        private string GerarXml()
        {
            StringWriter sw = new StringWriter();

            XmlWriter xw = new XmlTextWriter(sw);

            xw.WriteStartElement("xml");
            xw.WriteStartElement("dados_revalidacao_produto");
            xw.WriteStartElement("dado_revalidacao_produto");

            clsUtil.EscreverAtributo(xw, "cd_estoque_movimentacao", v_cd_estoque_movimentacao);
            clsUtil.EscreverAtributo(xw, "dt_revalidacao", v_dt_revalidacao);
            clsUtil.EscreverAtributo(xw, "dt_validade", v_dt_validade);
            clsUtil.EscreverAtributo(xw, "dt_fabricacao", v_dt_fabricacao);
            clsUtil.EscreverAtributo(xw, "dt_validade_original", v_dt_validade_original);
            clsUtil.EscreverAtributo(xw, "nr_lote", v_nr_lote);

            xw.WriteEndElement();
            xw.WriteEndElement();
            xw.WriteEndElement();

            xw.Close();

            return sw.ToString();
        }

        /// <summary>
        /// Returns only the first table of the result set. The filters reach the procedure in this
        /// order: client, account executive, production order, lot.
        /// </summary>
        public DataTable Pesquisar(int codigoCliente, int codigoExecutivoConta, int codigoOrdemProducao, string numeroLote)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona, MinValueToNull(codigoCliente, codigoExecutivoConta, codigoOrdemProducao, numeroLote)).Tables[0];
        }

        /// <summary>
        /// Returns the whole DataSet rather than one table. In the argument array pageNumber comes
        /// ahead of pageSize, which is the reverse of the method's parameter order.
        /// </summary>
        public DataSet Pesquisar(int codigoProduto, string numeroLote, DateTime dataDe, DateTime dataAte , int pageSize, int pageNumber, string strSortExpression)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona_paginada, MinValueToNull(codigoProduto, numeroLote, dataDe, dataAte, pageNumber, pageSize ,strSortExpression));
        }
        #endregion
    }
}
