using System;
using lormero.Negocio.Interfaces;
using System.IO;
using System.Xml;
using lormero.AcessoDados;
using System.Data;

namespace lormero.Negocio
{
    /// <summary>
    /// Lot revalidation record. It is inserted by sending one XML string to a stored procedure and
    /// searched through two other procedures.
    /// </summary>
    public class clsRevalidacaoMateriaPrima : clsBase, IclsRevalidacaoMateriaPrima
    {
        #region Constantes
        /// <summary>
        /// These names must match the stored procedures in the database exactly.
        /// </summary>
        private const string c_pr_inclui = "pr_revalidacao_materia_prima_inclui";
        private const string c_pr_seleciona = "pr_revalidacao_materia_prima_seleciona";
        private const string c_pr_seleciona_paginada = "pr_revalidacao_materia_prima_seleciona_paginada";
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

        #region Propriedades de Leitura/Escrita
        /// <summary>
        /// Propriedade de leitura/escrita contendo o código interno do estoque movimentação.
        /// </summary>
        public int CodigoEstoqueMovimentacao
        {
            get { return v_cd_estoque_movimentacao; }
            set { v_cd_estoque_movimentacao = value; }
        }
        /// <summary>
        /// Propriedade de leitura/escrita contendo o código interno da revalidação.
        /// </summary>
        public int CodigoRevalidacao
        {
            get { return v_cd_revalidacao; }
            set { v_cd_revalidacao = value; }
        }
        /// <summary>
        /// Propriedade de leitura/escrita contendo a data de revalidação.
        /// </summary>
        public DateTime DataRevalidacao
        {
            get { return v_dt_revalidacao; }
            set { v_dt_revalidacao = value; }
        }
        /// <summary>
        /// Propriedade de leitura/escrita contendo a data de fabricação.
        /// </summary>
        public DateTime DataFabricacao
        {
            get { return v_dt_fabricacao; }
            set { v_dt_fabricacao = value; }
        }
        /// <summary>
        /// Propriedade de leitura/escrita contendo a data de validade original.
        /// </summary>
        public DateTime DataValidadeOriginal
        {
            get { return v_dt_validade_original; }
            set { v_dt_validade_original = value; }
        }
        /// <summary>
        /// Propriedade de leitura/escrita contendo a data de validade.
        /// </summary>
        public DateTime DataValidade
        {
            get { return v_dt_validade; }
            set { v_dt_validade = value; }
        }
        /// <summary>
        /// Propriedade de leitura/escrita contendo o número do lote.
        /// </summary>
        public string NumeroLote
        {
            get { return v_nr_lote; }
            set { v_nr_lote = value; }
        }
        #endregion

        #region Construtores
        /// <summary>
        /// Construtor sem parâmetros que faz a inicialização de todos os atributos da classe.
        /// </summary>
        public clsRevalidacaoMateriaPrima()
        {
            // MinValue marks an unset code or date, and an empty string marks an unset lot.
            v_cd_estoque_movimentacao = Int32.MinValue;
            v_cd_revalidacao = Int32.MinValue;
            v_dt_revalidacao = DateTime.MinValue;
            v_dt_validade = DateTime.MinValue;
            v_dt_fabricacao = DateTime.MinValue;
            v_dt_validade_original = DateTime.MinValue;
            v_nr_lote = string.Empty;
        }
        #endregion

        #region Inserir
        /// <summary>
        /// Método para inserir/atualizar um registro na tabela T_REV_REVALIDACAO_MATERIA_PRIMA
        /// </summary>
        public void Inserir(int codigoUsuario)
        {
            // The values go to the procedure by position: the XML first, then the user code.
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_inclui, MinValueToNull(GerarXml(), codigoUsuario));
        }
        /// <summary>
        /// Builds xml &gt; dados_revalidacao_materia_prima &gt; dado_revalidacao_materia_prima with
        /// the data as attributes. No XML declaration is written, since WriteStartDocument is never
        /// called.
        /// </summary>
        private string GerarXml()
        {
            StringWriter s = new StringWriter();
            XmlWriter writer = new XmlTextWriter(s);
            writer.WriteStartElement("xml");
            writer.WriteStartElement("dados_revalidacao_materia_prima");
            writer.WriteStartElement("dado_revalidacao_materia_prima");
            clsUtil.EscreverAtributo(writer, "cd_estoque_movimentacao", v_cd_estoque_movimentacao);
            clsUtil.EscreverAtributo(writer, "dt_revalidacao", v_dt_revalidacao);
            clsUtil.EscreverAtributo(writer, "dt_validade", v_dt_validade);
            clsUtil.EscreverAtributo(writer, "dt_fabricacao", v_dt_fabricacao);
            clsUtil.EscreverAtributo(writer, "dt_validade_original", v_dt_validade_original);
            clsUtil.EscreverAtributo(writer, "nr_lote", v_nr_lote);
            // The three end calls close the elements in reverse order of opening.
            writer.WriteEndElement();
            writer.WriteEndElement();
            writer.WriteEndElement();
            // Close flushes the writer into the StringWriter. Reading s before this could return
            // incomplete text.
            writer.Close();
            return s.ToString();
        }
        #endregion

        #region Buscar Datatable
        /// <summary>
        /// Returns only the first result set. If the procedure returns none, Tables[0] throws.
        /// </summary>
        public DataTable Pesquisar(int codigoCliente, int codigoExecutivoConta, int codigoOrdemProducao, string numeroLote)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona, MinValueToNull(
                codigoCliente,
                codigoExecutivoConta,
                codigoOrdemProducao,
                numeroLote)).Tables[0];
        }

        /// <summary>
        /// Pesquisa de registros na tabela com campos paginação
        /// </summary>
        public DataSet Pesquisar(int codigoMateriaPrima, string numeroLote, DateTime dataDe, DateTime dataAte, int pageSize, int pageNumber, string strSortExpression)
        {
            // pageNumber is passed before pageSize, the reverse of this method's parameter order.
            // The positional order must follow the procedure's parameters. The whole DataSet is
            // returned, so every result set the procedure produces reaches the caller.
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona_paginada, MinValueToNull(
                codigoMateriaPrima,
                numeroLote,
                dataDe,
                dataAte,
                pageNumber,
                pageSize,
                strSortExpression));
        }
        #endregion
    }
}
