/*
 * Holds a product record for this segment and moves it between the database and an XML string. The
 * parameterless constructor points the inherited procedure-name fields at this segment's stored
 * procedures and puts every value at its "no value" marker (MinValue, empty string, true for
 * active, empty collections). The DataRow constructor then fills a subset of columns from a list
 * row, while Carregar(int) fills the full record plus client links, raw materials and machines
 * from one multi-table result. GerarXml serialises the values and each client link, and both
 * Pesquisar overloads run the paged search procedure with positional arguments.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Xml;
using lormero.AcessoDados;

namespace lormero.Negocio.Segmento.Usinagem
{
    public class clsProduto : lormero.Negocio.clsProduto, Interfaces.IclsProduto
    {
        /// <summary>
        /// Hardness and conductivity bounds, type and minimum stock use MinValue to mean no value;
        /// the loaders map DBNull to that same marker.
        /// </summary>
        private int v_nr_dureza_maxima;
        private int v_nr_dureza_minima;
        private int v_nr_condutividade_minima;
        private int v_nr_condutividade_maxima;
        private int v_ind_tipo;
        private decimal v_nr_estoque_minimo;
        /// <summary>
        /// Keyed by load position, not by a client code: Carregar adds the rows of the second
        /// result table under keys 0, 1, 2 and so on.
        /// </summary>
        private Dictionary<int, clsProdutoCliente> v_produto_cliente;
        /// <summary>
        /// Replaced by the fourth result table in Carregar; until then it is an empty table with no
        /// columns.
        /// </summary>
        protected DataTable v_dt_maquinas;
        /// <summary>
        /// Neither constructor sets these two codes, so they stay at the C# default 0 (not
        /// MinValue) until Carregar(int) reads them; a null column there gives MinValue.
        /// </summary>
        protected int v_cd_projeto_solicitacao;
        protected int v_cd_projeto_solicitacao_briefing;
        protected int v_cd_situacao_tributaria;
        /// <summary>
        /// Both strings are read through clsBase.CarregaDataRowString by the DataRow constructor
        /// and by Carregar, and are exposed only through getters.
        /// </summary>
        protected string v_nr_codigo_projeto_solicitacao;
        protected string v_ds_caminho_arquivo;

        /// <summary>
        /// Codigo do projeto Solicitação
        /// </summary>
        public string CodigoNumeroProjetoSolicitacao
        {
            get { return this.v_nr_codigo_projeto_solicitacao; }
        }

        /// <summary>
        /// Caminho do arquivo do produto
        /// </summary>
        public string CaminhoArquivo
        {
            get { return this.v_ds_caminho_arquivo; }
        }

        public int SituacaoTributaria
        {
            get { return this.v_cd_situacao_tributaria; }
            set { this.v_cd_situacao_tributaria = value; }
        }

        /// <summary>
        /// Read-only from outside; only Carregar(int) assigns it.
        /// </summary>
        public int CodigoProjetoSolicitacao
        {
            get { return this.v_cd_projeto_solicitacao; }
        }

        public int CodigoProjetoSolicitacaoBriefing
        {
            get { return this.v_cd_projeto_solicitacao_briefing; }
        }

        public Dictionary<int, clsProdutoCliente> ProdutoCliente
        {
            get { return this.v_produto_cliente; }
            set { this.v_produto_cliente = value; }
        }

        public int Tipo
        {
            get { return v_ind_tipo; }
            set { v_ind_tipo = value; }
        }

        public decimal NumeroEstoqueMinimo
        {
            get { return v_nr_estoque_minimo; }
            set { v_nr_estoque_minimo = value; }
        }

        public int DurezaMaxima
        {
            get { return v_nr_dureza_maxima; }
            set { v_nr_dureza_maxima = value; }
        }

        public int DurezaMinima
        {
            get { return v_nr_dureza_minima; }
            set { v_nr_dureza_minima = value; }
        }

        public int CondutividadeMinima
        {
            get { return v_nr_condutividade_minima; }
            set { v_nr_condutividade_minima = value; }
        }

        public int CondutividadeMaxima
        {
            get { return v_nr_condutividade_maxima; }
            set { v_nr_condutividade_maxima = value; }
        }

        public DataTable Maquinas
        {
            get { return v_dt_maquinas; }
            set { v_dt_maquinas = value; }
        }

        /// <summary>
        /// Carregar and both Pesquisar overloads read c_pr_seleciona and c_pr_seleciona_paginada,
        /// so a constructor that does not chain here leaves them at whatever the base class sets.
        /// </summary>
        public clsProduto()
            : base()
        {
            //Definindo os valores default
            this.c_pr_inclui = "pr_segmento_usinagem_produto_inclui";
            this.c_pr_altera = "pr_segmento_usinagem_produto_altera";
            this.c_pr_seleciona = "pr_segmento_usinagem_produto_seleciona";
            this.c_pr_seleciona_paginada = "pr_segmento_usinagem_produto_seleciona_paginada";
            this.c_pr_exclui = "pr_segmento_usinagem_produto_exclui";
            // MinValue, empty strings and true for active are the same fallbacks the loaders use
            // when a column is DBNull.
            this.CodigoProduto = int.MinValue;
            this.NumeroCodigoProduto = string.Empty;
            this.NomeProduto = string.Empty;
            this.v_ds_codigo_barra = string.Empty;
            this.v_fg_ativo = true;
            this.v_vlr_custo_total = decimal.MinValue;
            this.v_dt_inclusao_projeto_desenvolvimento = DateTime.MinValue;
            this.v_cd_pedido_venda = int.MinValue;
            this.v_dt_inclusao_pedido_venda = DateTime.MinValue;
            // Empty tables and an empty dictionary, not null, so MateriasPrimas-style reads,
            // Maquinas and GerarXml's loop work before any load.
            this.v_dt_materias_primas = new DataTable();
            this.v_nr_dureza_maxima = int.MinValue;
            this.v_nr_dureza_minima = int.MinValue;
            this.v_nr_condutividade_minima = int.MinValue;
            this.v_nr_condutividade_maxima = int.MinValue;
            this.v_ds_classificacao_fiscal = string.Empty;
            this.v_nr_ipi = decimal.MinValue;
            this.v_cd_situacao_tributaria = int.MinValue;
            this.v_ind_tipo = int.MinValue;
            this.v_nr_estoque_minimo = decimal.MinValue;
            this.v_cd_executivo_conta = int.MinValue;
            this.v_produto_cliente = new Dictionary<int, clsProdutoCliente>();
            this.v_dt_maquinas = new DataTable();
            this.v_nr_codigo_projeto_solicitacao = string.Empty;
            this.v_ds_caminho_arquivo = string.Empty;
        }

        /// <summary>
        /// Builds a product from a search or list row. The parameterless constructor sets this
        /// segment's procedure names and the defaults first; only the columns read here are filled.
        /// </summary>
        public clsProduto(DataRow dr)
            : this()
        {
            // Each column named below must exist in the row, or the DataRow indexer throws
            // ArgumentException; a DBNull value falls back to the parameterless constructor's
            // default.
            this.CodigoProduto = dr["cd_produto"] == DBNull.Value ? int.MinValue : Convert.ToInt32(dr["cd_produto"]);
            this.NumeroCodigoProduto = dr["nr_codigo_produto"] == DBNull.Value ? string.Empty : dr["nr_codigo_produto"].ToString();
            this.NomeProduto = dr["ds_produto"] == DBNull.Value ? string.Empty : dr["ds_produto"].ToString();
            this.v_ds_codigo_barra = dr["ds_codigo_barra"] == DBNull.Value ? string.Empty : dr["ds_codigo_barra"].ToString();
            // A null fg_ativo counts as active.
            this.v_fg_ativo = dr["fg_ativo"] == DBNull.Value ? true : Convert.ToBoolean(dr["fg_ativo"]);
            this.v_vlr_custo_total = dr["vlr_custo_total"] == DBNull.Value ? decimal.MinValue : Convert.ToDecimal(dr["vlr_custo_total"]);
            // Read from the column spelled ds_classificao_fiscal; GerarXml writes it under the
            // attribute name ds_classificacao_fiscal.
            this.v_ds_classificacao_fiscal = dr["ds_classificao_fiscal"] == DBNull.Value ? string.Empty : dr["ds_classificao_fiscal"].ToString();
            this.v_nr_ipi = dr["nr_ipi"] == DBNull.Value ? decimal.MinValue : Convert.ToDecimal(dr["nr_ipi"]);
            this.v_cd_situacao_tributaria = dr["cd_situacao_tributaria"] == DBNull.Value ? int.MinValue : Convert.ToInt32(dr["cd_situacao_tributaria"]);
            this.v_ind_tipo = dr["ind_tipo"] == DBNull.Value ? int.MinValue : Convert.ToInt32(dr["ind_tipo"]);
            this.v_nr_estoque_minimo = dr["nr_estoque_minimo"] == DBNull.Value ? decimal.MinValue : Convert.ToDecimal(dr["nr_estoque_minimo"]);
            this.v_cd_executivo_conta = dr["cd_executivo_conta"] == DBNull.Value ? int.MinValue : Convert.ToInt32(dr["cd_executivo_conta"]);
            this.v_nr_codigo_projeto_solicitacao = clsBase.CarregaDataRowString(dr, "nr_codigo_projeto_solicitacao");
            this.v_ds_caminho_arquivo = clsBase.CarregaDataRowString(dr, "ds_caminho_arquivo");
            // Client links stay empty on this path; only Carregar(int) fills them.
            this.v_produto_cliente = new Dictionary<int, clsProdutoCliente>();

        }

        #region Métodos Protegidos

        /// <summary>
        /// Produces the string &lt;xml&gt;&lt;dado_produto .../&gt;&lt;/xml&gt;: the product values
        /// as attributes first, then one nested element per client link written by
        /// clsProdutoCliente.GerarXml, in the dictionary's enumeration order. Markup and
        /// raw-material cost are set only by Carregar(int), so on other paths they go out with
        /// whatever value the base class holds.
        /// </summary>
        protected override string GerarXml()
        {
            System.IO.StringWriter stringWriter = new System.IO.StringWriter();

            XmlWriter writer = new XmlTextWriter(stringWriter);

            writer.WriteStartElement("xml");
            writer.WriteStartElement("dado_produto");
            clsUtil.EscreverAtributo(writer, "cd_produto", this.CodigoProduto);
            clsUtil.EscreverAtributo(writer, "nr_codigo_produto", this.NumeroCodigoProduto);
            clsUtil.EscreverAtributo(writer, "ds_produto", this.NomeProduto);
            clsUtil.EscreverAtributo(writer, "ds_codigo_barra", this.v_ds_codigo_barra);
            clsUtil.EscreverAtributo(writer, "fg_ativo", this.v_fg_ativo);
            clsUtil.EscreverAtributo(writer, "vlr_custo_total", this.v_vlr_custo_total);
            clsUtil.EscreverAtributo(writer, "nr_perc_markup", this.v_nr_perc_markup);
            clsUtil.EscreverAtributo(writer, "vlr_custo_materia_prima", this.v_vlr_custo_materia_prima);
            clsUtil.EscreverAtributo(writer, "nr_dureza_maxima", this.v_nr_dureza_maxima);
            clsUtil.EscreverAtributo(writer, "nr_dureza_minima", this.v_nr_dureza_minima);
            clsUtil.EscreverAtributo(writer, "nr_condutividade_minima", this.v_nr_condutividade_minima);
            clsUtil.EscreverAtributo(writer, "nr_condutividade_maxima", this.v_nr_condutividade_maxima);
            clsUtil.EscreverAtributo(writer, "ds_classificacao_fiscal", this.v_ds_classificacao_fiscal);
            clsUtil.EscreverAtributo(writer, "nr_ipi", this.v_nr_ipi);
            clsUtil.EscreverAtributo(writer, "cd_situacao_tributaria", this.v_cd_situacao_tributaria);
            clsUtil.EscreverAtributo(writer, "ind_tipo", this.v_ind_tipo);
            clsUtil.EscreverAtributo(writer, "nr_estoque_minimo", this.v_nr_estoque_minimo);
            clsUtil.EscreverAtributo(writer, "cd_executivo_conta", this.v_cd_executivo_conta);

            // Each link writes into the still-open dado_produto element, so this loop must run
            // before the first WriteEndElement.
            foreach (KeyValuePair<int, clsProdutoCliente> var in this.v_produto_cliente)
            {
                var.Value.GerarXml(writer);
            }


            // Closes dado_produto; the next call closes the outer xml element.
            writer.WriteEndElement();

            writer.WriteEndElement();

            // Close flushes the writer into stringWriter, so the returned string holds the full
            // document including both end tags.
            writer.Close();

            return stringWriter.ToString();
        }

        #endregion

        /// <summary>
        /// Pesquisar Produtos
        /// </summary>
        public DataSet Pesquisar(string codigoNumeroProduto, string codigoNumeroProdutoCliente, string nomeProduto, decimal valorCusto, int codigoCliente, bool statusProduto, int pageSize, int pageNumber, string strSortExpression)
        {
            // The array order, not the parameter names, decides which procedure parameter each
            // value fills: pageNumber is sent before pageSize, and statusProduto goes as 1 or 0.
            // For page 3 with 20 rows and active products, the tail of the array is 1, 3, 20,
            // strSortExpression.
            return SqlHelper.ExecuteDataset(this.v_connectionstring, this.c_pr_seleciona_paginada, clsBase.MinValueToNull(new object[] { codigoNumeroProduto, codigoNumeroProdutoCliente, nomeProduto, valorCusto, codigoCliente, statusProduto ? 1 : 0, pageNumber, pageSize, strSortExpression }));
        }

        /// <summary>
        /// Needs the select procedure to return at least four tables. The first holds the product
        /// row; if it is empty, Rows[0] throws IndexOutOfRangeException. The second holds client
        /// links, the third raw materials and the fourth machines.
        /// </summary>
        public override void Carregar(int codigoProduto)
        {
            DataSet ds = SqlHelper.ExecuteDataset(this.v_connectionstring, this.c_pr_seleciona, clsBase.MinValueToNull(new object[] { codigoProduto }));

            // The code passed in is kept as given rather than read back from the row.
            this.CodigoProduto = codigoProduto;
            // Every read below uses the first row of the first table; DBNull gives MinValue, an
            // empty string or, for fg_ativo, true.
            this.NumeroCodigoProduto = ds.Tables[0].Rows[0]["nr_codigo_produto"] == DBNull.Value ? string.Empty : ds.Tables[0].Rows[0]["nr_codigo_produto"].ToString();
            this.NomeProduto = ds.Tables[0].Rows[0]["ds_produto"] == DBNull.Value ? string.Empty : ds.Tables[0].Rows[0]["ds_produto"].ToString();
            this.v_ds_codigo_barra = ds.Tables[0].Rows[0]["ds_codigo_barra"] == DBNull.Value ? string.Empty : ds.Tables[0].Rows[0]["ds_codigo_barra"].ToString();
            this.v_fg_ativo = ds.Tables[0].Rows[0]["fg_ativo"] == DBNull.Value ? true : Convert.ToBoolean(ds.Tables[0].Rows[0]["fg_ativo"]);
            this.v_vlr_custo_total = ds.Tables[0].Rows[0]["vlr_custo_total"] == DBNull.Value ? decimal.MinValue : Convert.ToDecimal(ds.Tables[0].Rows[0]["vlr_custo_total"]);
            // Markup and raw-material cost are filled only on this path, not by the DataRow
            // constructor.
            this.v_nr_perc_markup = ds.Tables[0].Rows[0]["nr_perc_markup"] == DBNull.Value ? decimal.MinValue : Convert.ToDecimal(ds.Tables[0].Rows[0]["nr_perc_markup"]);
            this.v_vlr_custo_materia_prima = ds.Tables[0].Rows[0]["vlr_custo_materia_prima"] == DBNull.Value ? decimal.MinValue : Convert.ToDecimal(ds.Tables[0].Rows[0]["vlr_custo_materia_prima"]);
            this.v_dt_inclusao_projeto_desenvolvimento = ds.Tables[0].Rows[0]["dt_inclusao_projeto_desenvolvimento"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(ds.Tables[0].Rows[0]["dt_inclusao_projeto_desenvolvimento"]);
            this.v_cd_pedido_venda = ds.Tables[0].Rows[0]["cd_pedido_venda"] == DBNull.Value ? int.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_pedido_venda"]);
            this.v_dt_inclusao_pedido_venda = ds.Tables[0].Rows[0]["dt_inclusao_pedido_venda"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(ds.Tables[0].Rows[0]["dt_inclusao_pedido_venda"]);
            this.v_nr_dureza_maxima = ds.Tables[0].Rows[0]["nr_dureza_maxima"] == DBNull.Value ? int.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["nr_dureza_maxima"]);
            this.v_nr_dureza_minima = ds.Tables[0].Rows[0]["nr_dureza_minima"] == DBNull.Value ? int.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["nr_dureza_minima"]);
            this.v_nr_condutividade_minima = ds.Tables[0].Rows[0]["nr_condutividade_minima"] == DBNull.Value ? int.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["nr_condutividade_minima"]);
            this.v_nr_condutividade_maxima = ds.Tables[0].Rows[0]["nr_condutividade_maxima"] == DBNull.Value ? int.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["nr_condutividade_maxima"]);
            this.v_ds_classificacao_fiscal = ds.Tables[0].Rows[0]["ds_classificao_fiscal"] == DBNull.Value ? string.Empty : ds.Tables[0].Rows[0]["ds_classificao_fiscal"].ToString();
            this.v_cd_situacao_tributaria = ds.Tables[0].Rows[0]["cd_situacao_tributaria"] == DBNull.Value ? int.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_situacao_tributaria"]);
            this.v_nr_ipi = ds.Tables[0].Rows[0]["nr_ipi"] == DBNull.Value ? decimal.MinValue : Convert.ToDecimal(ds.Tables[0].Rows[0]["nr_ipi"]);
            this.v_ind_tipo = ds.Tables[0].Rows[0]["ind_tipo"] == DBNull.Value ? int.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["ind_tipo"]);
            this.v_nr_estoque_minimo = ds.Tables[0].Rows[0]["nr_estoque_minimo"] == DBNull.Value ? decimal.MinValue : Convert.ToDecimal(ds.Tables[0].Rows[0]["nr_estoque_minimo"]);
            // The last-increase date is kept as text in day/month/four-digit-year form, or as an
            // empty string when the column is null.
            this.v_dt_ultimo_aumento = ds.Tables[0].Rows[0]["dt_ultimo_aumento"] == DBNull.Value ? string.Empty : Convert.ToDateTime(ds.Tables[0].Rows[0]["dt_ultimo_aumento"]).ToString("dd/MM/yyyy");
            this.v_vlr_ultimo_preco = ds.Tables[0].Rows[0]["vlr_ultimo_preco"] == DBNull.Value ? decimal.MinValue : Convert.ToDecimal(ds.Tables[0].Rows[0]["vlr_ultimo_preco"]); ;
            this.v_cd_executivo_conta = ds.Tables[0].Rows[0]["cd_executivo_conta"] == DBNull.Value ? int.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_executivo_conta"]);
            this.v_cd_projeto_solicitacao = ds.Tables[0].Rows[0]["cd_projeto_solicitacao"] == DBNull.Value ? int.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_projeto_solicitacao"]);
            // The development-project code goes through the inherited CodigoProjetoDesenvolvimento
            // property rather than a field of this class.
            this.CodigoProjetoDesenvolvimento = ds.Tables[0].Rows[0]["cd_projeto_desenvolvimento"] == DBNull.Value ? int.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_projeto_desenvolvimento"]);
            this.v_cd_projeto_solicitacao_briefing = ds.Tables[0].Rows[0]["cd_projeto_solicitacao_briefing"] == DBNull.Value ? int.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_projeto_solicitacao_briefing"]);
            this.v_nr_codigo_projeto_solicitacao = clsBase.CarregaDataRowString(ds.Tables[0].Rows[0], "nr_codigo_projeto_solicitacao");
            this.v_ds_caminho_arquivo = clsBase.CarregaDataRowString(ds.Tables[0].Rows[0], "ds_caminho_arquivo");

            // Keys restart at 0 on every call and are added to the existing dictionary. A second
            // Carregar on the same instance therefore reuses key 0, and Dictionary.Add throws
            // ArgumentException, so each instance should be loaded once.
            int i = 0;
            //Produto Cliente
            foreach (DataRow dr in ds.Tables[1].Rows)
            {
                this.v_produto_cliente.Add(i++, new clsProdutoCliente(dr));
            }

            //Materia Prima
            this.v_dt_materias_primas = ds.Tables[2];

            //Máquinas
            this.v_dt_maquinas = ds.Tables[3];

            // The tables taken from the result stay referenced by v_dt_materias_primas and
            // v_dt_maquinas after the DataSet is disposed.
            ds.Dispose();
        }

        public override DataTable Pesquisar(string codigoNumeroProduto, string nomeProduto, decimal valorCusto, bool statusProduto, int codigoCliente, int codigoExecutivoConta)
        {
            // List variant of the paged search. It sends an empty client-product code and sort
            // expression and asks for page 1 with 2000 rows per page, returning only the first
            // table. codigoCliente is placed before statusProduto, the same positions the other
            // overload uses.
            return SqlHelper.ExecuteDataset(this.v_connectionstring, this.c_pr_seleciona_paginada, clsBase.MinValueToNull(new object[] { codigoNumeroProduto, string.Empty, nomeProduto, valorCusto, codigoCliente, statusProduto ? 1 : 0, 1, 2000, string.Empty })).Tables[0];
        }
    }
}
