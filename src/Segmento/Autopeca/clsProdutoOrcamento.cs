/*
 * Holds a product budget for the auto-parts segment: header values plus a list of items and a list
 * of labor procedures. The object is filled in one of two ways. AdicionaItens and AdicionaMaoObra
 * take caller DataTables, rebuild each list, and stamp every entry with the current
 * CodigoOrcamento. Carregar reads three result sets from the database: header, items and
 * procedures. Incluir turns the header and both lists into one XML string through the two GerarXml
 * overloads and passes it, with a user code, to the insert procedure. CarregarTodos is static and
 * does not touch any instance.
 */
using System;
using System.Collections.Generic;
using lormero.AcessoDados;
using System.Data;
using System.Xml;
using System.IO;

namespace lormero.Negocio.Segmento.Autopeca
{
    /// <summary>
    /// Classe que represnta um Produto Orçamento de um segmento de Autopeças.
    /// </summary>
    public class clsProdutoOrcamento : clsBase
    {
        /// <summary>
        /// Insert procedure. Incluir is its only caller here and sends it the XML from GerarXml
        /// plus the user code.
        /// </summary>
        private const string c_pr_inclui = "pr_segmento_autopecas_produto_orcamento_incluir";
        /// <summary>
        /// Select procedure used by Carregar. It must return at least three tables, since Carregar
        /// reads tables 1 and 2 without checking.
        /// </summary>
        private const string c_pr_seleciona = "pr_segmento_autopecas_produto_orcamento_seleciona";
        private const string c_pr_seleciona_todos = "pr_segmento_autopecas_produto_orcamento_seleciona_todos";
        private int v_cd_produto_orcamento;
        private int v_cd_produto;
        private int v_cd_versao;
        private int v_cd_cliente_solicitante;
        private int v_cd_usuario_orcamentista;
        private int v_cd_cliente_obra;
        private int v_cd_cliente;
        private DateTime v_dt_data_inclusao;
        private decimal v_perc_markup;
        private decimal v_perc_verba_negociacao;
        private decimal v_perc_transporte;
        private decimal v_vlr_total_mao_obra;
        private decimal v_vlr_total_produtos;
        private decimal v_perc_comissao;
        /// <summary>
        /// Both lists are created in InicializaVariaveis, replaced by AdicionaItens and
        /// AdicionaMaoObra, and appended to by Carregar. GerarXml iterates them, so setting either
        /// one to null through its property makes Incluir throw a NullReferenceException.
        /// </summary>
        private List<clsProdutoOrcamentoItens> v_list_Itens;
        private List<clsProdutoOrcamentoMaoObra> v_list_procedimentos;

        /// <summary>
        /// Percentual de Comissão.
        /// </summary>
        public decimal PercentagemComissao
        {
            get { return v_perc_comissao; }
            set { v_perc_comissao = value; }
        }

        /// <summary>
        /// Código do Produto criado.
        /// </summary>
        public int CodigoProduto
        {
            get { return v_cd_produto; }
            set { v_cd_produto = value; }
        }

        /// <summary>
        /// Procedimentos.
        /// </summary>
        public List<clsProdutoOrcamentoMaoObra> Procedimentos
        {
            get { return v_list_procedimentos; }
            set { v_list_procedimentos = value; }
        }

        /// <summary>
        /// Itens.
        /// </summary>
        public List<clsProdutoOrcamentoItens> Itens
        {
            get { return v_list_Itens; }
            set { v_list_Itens = value; }
        }

        /// <summary>
        /// Valor Total.
        /// </summary>
        public decimal ValorTotal
        {
            // ValorTotal reads and writes v_vlr_total_produtos, which GerarXml sends as
            // vlr_total_produtos. The labor total is kept apart in ValorMaoDeObra.
            get { return v_vlr_total_produtos; }
            set { v_vlr_total_produtos = value; }
        }

        /// <summary>
        /// Valor da Mão de Obra.
        /// </summary>
        public decimal ValorMaoDeObra
        {
            get { return v_vlr_total_mao_obra; }
            set { v_vlr_total_mao_obra = value; }
        }

        /// <summary>
        /// Percentagem dos Transportes.
        /// </summary>
        public decimal PercentagemTransporte
        {
            get { return v_perc_transporte; }
            set { v_perc_transporte = value; }
        }

        /// <summary>
        /// Verba de Negociação em Percentagem.
        /// </summary>
        public decimal VerbaNegociacao
        {
            get { return v_perc_verba_negociacao; }
            set { v_perc_verba_negociacao = value; }
        }

        /// <summary>
        /// Markup.
        /// </summary>
        public decimal Markup
        {
            get { return v_perc_markup; }
            set { v_perc_markup = value; }
        }

        /// <summary>
        /// Data do Orçamento.
        /// </summary>
        public DateTime DataInclusao
        {
            get { return v_dt_data_inclusao; }
            set { v_dt_data_inclusao = value; }
        }

        /// <summary>
        /// Código do Cliente.
        /// </summary>
        public int Cliente
        {
            get { return v_cd_cliente; }
            set { v_cd_cliente = value; }
        }

        /// <summary>
        /// Código do Cliente da Obra.
        /// </summary>
        public int ClienteObra
        {
            get { return v_cd_cliente_obra; }
            set { v_cd_cliente_obra = value; }
        }

        /// <summary>
        /// Código do Usuário Orçamentista.
        /// </summary>
        public int UsuarioOrcamentista
        {
            get { return v_cd_usuario_orcamentista; }
            set { v_cd_usuario_orcamentista = value; }
        }

        /// <summary>
        /// Código do Cliente Solicitante.
        /// </summary>
        public int ClienteSolicitante
        {
            get { return v_cd_cliente_solicitante; }
            set { v_cd_cliente_solicitante = value; }
        }

        /// <summary>
        /// Versão.
        /// </summary>
        public int Versao
        {
            get { return v_cd_versao; }
            set { v_cd_versao = value; }
        }

        /// <summary>
        /// Código do Orçamento.
        /// </summary>
        public int CodigoOrcamento
        {
            get { return v_cd_produto_orcamento; }
            set { v_cd_produto_orcamento = value; }
        }

        public clsProdutoOrcamento()
        {
            // Only sets defaults; nothing is read from the database until Carregar is called.
            InicializaVariaveis();
        }

        public clsProdutoOrcamento(int CodigoProdutoOrcamento)
        {
            InicializaVariaveis();
            // Carregar appends to the lists, so it relies on InicializaVariaveis having just
            // created them empty.
            Carregar(CodigoProdutoOrcamento);
        }

        /// <summary>
        /// Discards the current Itens list and builds a new one, one item per row. Each column is
        /// passed through ToString before conversion, so a DBNull becomes an empty string. For
        /// vlr_icms, vlr_ipi and vlr_pis that yields 0, but in the code, quantity and fg_produto
        /// columns Convert throws FormatException. Decimal text is parsed with the current culture.
        /// </summary>
        public void AdicionaItens(DataTable dt)
        {
            Itens = new List<clsProdutoOrcamentoItens>();
            clsProdutoOrcamentoItens item;
            foreach (DataRow dr in dt.Rows)
            {
                item = new clsProdutoOrcamentoItens();
                item.CodigoItem = Convert.ToInt32(dr["cd_codigo_item"].ToString());
                // Items take the budget code held at call time, so CodigoOrcamento must be set or
                // loaded before this call. Otherwise every item carries Int32.MinValue.
                item.CodigoProdutoOrcamento = CodigoOrcamento;
                item.DescricaoItem = dr["ds_descricao_item"].ToString();
                // Convert.ToBoolean on a string accepts only the text True or False, in any case.
                // A column holding 1 therefore throws FormatException instead of giving true.
                item.Produto = Convert.ToBoolean(dr["fg_produto"].ToString());
                // The Confis value is set to 0 whatever the row holds, and none of the Percentual
                // values are set in this method.
                item.ValorConfis = 0;
                item.ValorIcms = !String.IsNullOrEmpty(dr["vlr_icms"].ToString()) ? Convert.ToDecimal(dr["vlr_icms"].ToString()) : 0;
                item.ValorIpi = !String.IsNullOrEmpty(dr["vlr_ipi"].ToString()) ? Convert.ToDecimal(dr["vlr_ipi"].ToString()) : 0;
                item.ValorPis = !String.IsNullOrEmpty(dr["vlr_pis"].ToString()) ? Convert.ToDecimal(dr["vlr_pis"].ToString()) : 0;
                item.Fornecedor = Convert.ToInt32(dr["cd_fornecedor"].ToString());
                item.Quantidade = Convert.ToDecimal(dr["nr_quantidade"].ToString());
                item.Endereco = Convert.ToInt32(dr["cd_endereco"].ToString());
                Itens.Add(item);
            }
        }

        /// <summary>
        /// Same pattern for labor: replaces Procedimentos and adds one entry per row, each stamped
        /// with the current CodigoOrcamento. A null in cd_procedimento, nr_horas or vlr_total
        /// becomes an empty string, and Convert throws FormatException.
        /// </summary>
        public void AdicionaMaoObra(DataTable dt)
        {
            Procedimentos = new List<clsProdutoOrcamentoMaoObra>();
            clsProdutoOrcamentoMaoObra maoObra;
            foreach (DataRow dr in dt.Rows)
            {
                maoObra = new clsProdutoOrcamentoMaoObra();
                maoObra.CodigoProdutoOrcamento = CodigoOrcamento;
                maoObra.CodigoProcedimento = Convert.ToInt32(dr["cd_procedimento"].ToString());
                maoObra.DescricaoProcedimento = dr["ds_descricao_procedimento"].ToString();
                maoObra.QuantidadeHoras = Convert.ToDecimal(dr["nr_horas"].ToString());
                maoObra.ValorTotal = Convert.ToDecimal(dr["vlr_total"].ToString());
                Procedimentos.Add(maoObra);
            }
        }

        private void InicializaVariaveis()
        {
            // Sets the codes in the chain to Int32.MinValue. v_cd_produto and
            // v_cd_cliente_solicitante are not in the chain and keep the int default of 0.
            v_cd_produto_orcamento = v_cd_versao = v_cd_cliente = v_cd_cliente_obra = v_cd_usuario_orcamentista = v_cd_cliente = Int32.MinValue;
            v_dt_data_inclusao = DateTime.MinValue;
            // Every percentage and total starts as Decimal.MinValue, the same value Carregar gives
            // their null columns.
            v_perc_markup = v_perc_verba_negociacao = v_perc_transporte = v_vlr_total_mao_obra = v_vlr_total_produtos = v_perc_comissao = Decimal.MinValue;
            // Goes through the properties so the object starts with two empty lists. GerarXml and
            // Carregar can then iterate or append right away.
            Itens = new List<clsProdutoOrcamentoItens>();
            Procedimentos = new List<clsProdutoOrcamentoMaoObra>();
        }

        /// <summary>
        /// Persiste o objeto produto orçamento.
        /// </summary>
        public void Incluir(int codigoUsuario)
        {
            // The generated key is not read back, so after Incluir CodigoOrcamento still holds its
            // previous value.
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_inclui, MinValueToNull(GerarXml(), codigoUsuario));
        }

        /// <summary>
        /// Gera o XML para inserção.
        /// </summary>
        protected string GerarXml()
        {
            StringWriter w = new StringWriter();
            XmlWriter writer = new XmlTextWriter(w);

            // The returned text has the shape <xml><orcamento>...</orcamento></xml>; the private
            // overload writes everything inside the root.
            writer.WriteStartElement("xml");
            GerarXml(writer);
            writer.WriteEndElement();

            // Close flushes the writer into w; calling ToString before it could miss buffered
            // output.
            writer.Close();

            return w.ToString();
        }

        /// <summary>
        /// Gera o XML para inserção.
        /// </summary>
        private void GerarXml(XmlWriter writer)
        {
            // orcamento gets three children in a fixed order: dados with header attributes, itens
            // with one item per list entry, and obras with one obra per procedure. An empty list
            // still writes its container, as an empty itens or obras element.
            writer.WriteStartElement("orcamento");

            writer.WriteStartElement("dados");
            // dados carries only the product, the client, four percentages and two totals.
            // CodigoOrcamento, Versao, ClienteObra, ClienteSolicitante, UsuarioOrcamentista and
            // DataInclusao are not sent.
            clsUtil.EscreverAtributo(writer, "cd_produto", v_cd_produto);
            clsUtil.EscreverAtributo(writer, "cd_cliente", v_cd_cliente);
            clsUtil.EscreverAtributo(writer, "perc_markup", v_perc_markup);
            clsUtil.EscreverAtributo(writer, "perc_transporte", v_perc_transporte);
            clsUtil.EscreverAtributo(writer, "perc_verba_negociacao", v_perc_verba_negociacao);
            clsUtil.EscreverAtributo(writer, "perc_comissao", v_perc_comissao);
            clsUtil.EscreverAtributo(writer, "vlr_total_mao_obra", ValorMaoDeObra);
            clsUtil.EscreverAtributo(writer, "vlr_total_produtos", ValorTotal);
            writer.WriteEndElement();

            writer.WriteStartElement("itens");
            foreach (clsProdutoOrcamentoItens item in v_list_Itens)
            {
                writer.WriteStartElement("item");
                // Item attributes leave out the Percentual values and CodigoProdutoOrcamento.
                clsUtil.EscreverAtributo(writer, "nr_codigo_item", item.CodigoItem);
                clsUtil.EscreverAtributo(writer, "ds_descricao_item", item.DescricaoItem);
                clsUtil.EscreverAtributo(writer, "fg_produto", item.Produto);
                clsUtil.EscreverAtributo(writer, "vlr_icms", item.ValorIcms);
                clsUtil.EscreverAtributo(writer, "vlr_pis", item.ValorPis);
                clsUtil.EscreverAtributo(writer, "vlr_ipi", item.ValorIpi);
                clsUtil.EscreverAtributo(writer, "vlr_confis", item.ValorConfis);
                clsUtil.EscreverAtributo(writer, "nr_quantidade", item.Quantidade);
                clsUtil.EscreverAtributo(writer, "cd_fornecedor", item.Fornecedor);
                clsUtil.EscreverAtributo(writer, "cd_endereco", item.Endereco);
                writer.WriteEndElement();
            }
            writer.WriteEndElement();

            writer.WriteStartElement("obras");
            foreach (clsProdutoOrcamentoMaoObra maoObra in v_list_procedimentos)
            {
                writer.WriteStartElement("obra");
                clsUtil.EscreverAtributo(writer, "cd_procedimento", maoObra.CodigoProcedimento);
                clsUtil.EscreverAtributo(writer, "ds_descricao_procedimento", maoObra.DescricaoProcedimento);
                clsUtil.EscreverAtributo(writer, "nr_horas", maoObra.QuantidadeHoras);
                clsUtil.EscreverAtributo(writer, "vlr_total", maoObra.ValorTotal);
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
            
            writer.WriteEndElement();
        }

        /// <summary>
        /// Carrega os dados do objeto do Produto Orçamento.
        /// </summary>
        public void Carregar(int CodigoProduto)
        {
            DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona, MinValueToNull(CodigoProduto));

            // Header fields change only when table 0 has a row. With no row they keep their
            // earlier values, such as the MinValue defaults set at construction, while items and
            // procedures are still read.
            if (ds.Tables[0].Rows.Count > 0)
            {
                // Null columns map to Int32.MinValue, Decimal.MinValue or DateTime.MinValue,
                // matching InicializaVariaveis, so a loaded null and an unset value look the same.
                v_cd_produto_orcamento = ds.Tables[0].Rows[0]["cd_produto_orcamento"] == Convert.DBNull ? Int32.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_produto_orcamento"]);
                v_cd_produto = ds.Tables[0].Rows[0]["cd_produto"] == Convert.DBNull ? Int32.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_produto"]);
                v_cd_versao = ds.Tables[0].Rows[0]["cd_versao"] == Convert.DBNull ? Int32.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_versao"]);
                v_cd_cliente_solicitante = ds.Tables[0].Rows[0]["cd_cliente_solicitante"] == Convert.DBNull ? Int32.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_cliente_solicitante"]);
                v_cd_usuario_orcamentista = ds.Tables[0].Rows[0]["cd_usuario_orcamentista"] == Convert.DBNull ? Int32.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_usuario_orcamentista"]);
                v_cd_cliente_obra = ds.Tables[0].Rows[0]["cd_cliente_obra"] == Convert.DBNull ? Int32.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_cliente_obra"]);
                v_cd_cliente = ds.Tables[0].Rows[0]["cd_cliente"] == Convert.DBNull ? Int32.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_cliente"]);
                v_dt_data_inclusao = ds.Tables[0].Rows[0]["dt_inclusao"] == Convert.DBNull ? DateTime.MinValue : Convert.ToDateTime(ds.Tables[0].Rows[0]["dt_inclusao"]);
                v_perc_markup = ds.Tables[0].Rows[0]["perc_markup"] == Convert.DBNull ? Decimal.MinValue : Convert.ToDecimal(ds.Tables[0].Rows[0]["perc_markup"]);
                v_perc_verba_negociacao = ds.Tables[0].Rows[0]["perc_verba_negociacao"] == Convert.DBNull ? Decimal.MinValue : Convert.ToDecimal(ds.Tables[0].Rows[0]["perc_verba_negociacao"]);
                v_perc_transporte = ds.Tables[0].Rows[0]["perc_transporte"] == Convert.DBNull ? Decimal.MinValue : Convert.ToDecimal(ds.Tables[0].Rows[0]["perc_transporte"]);
                v_vlr_total_mao_obra = ds.Tables[0].Rows[0]["vlr_total_mao_obra"] == Convert.DBNull ? Decimal.MinValue : Convert.ToDecimal(ds.Tables[0].Rows[0]["vlr_total_mao_obra"]);
                v_vlr_total_produtos = ds.Tables[0].Rows[0]["vlr_total_produtos"] == Convert.DBNull ? Decimal.MinValue : Convert.ToDecimal(ds.Tables[0].Rows[0]["vlr_total_produtos"]);
                v_perc_comissao = ds.Tables[0].Rows[0]["perc_comissao"] == Convert.DBNull ? Decimal.MinValue : Convert.ToDecimal(ds.Tables[0].Rows[0]["perc_comissao"]);
            }

            clsProdutoOrcamentoItens item;
            // Rows are appended to Itens rather than replacing it, so calling Carregar twice on
            // one object lists every item twice.
            foreach (DataRow dr in ds.Tables[1].Rows)
            {
                item = new clsProdutoOrcamentoItens();
                // Unlike AdicionaItens, each column is checked against DBNull before conversion,
                // so nulls never throw here. They become String.Empty, false or a MinValue.
                item.DescricaoItem = dr["ds_descricao_item"] == Convert.DBNull ? String.Empty : Convert.ToString(dr["ds_descricao_item"]);
                item.ValorConfis = dr["vlr_confis"] == Convert.DBNull ? Decimal.MinValue : Convert.ToDecimal(dr["vlr_confis"]);
                item.PercentualConfis = dr["perc_confis"] == Convert.DBNull ? Decimal.MinValue : Convert.ToDecimal(dr["perc_confis"]);
                item.ValorPis = dr["vlr_pis"] == Convert.DBNull ? Decimal.MinValue : Convert.ToDecimal(dr["vlr_pis"]);
                item.ValorIpi = dr["vlr_ipi"] == Convert.DBNull ? Decimal.MinValue : Convert.ToDecimal(dr["vlr_ipi"]);
                item.ValorIcms = dr["vlr_icms"] == Convert.DBNull ? Decimal.MinValue : Convert.ToDecimal(dr["vlr_icms"]);
                item.PercentualPis = dr["perc_pis"] == Convert.DBNull ? Decimal.MinValue : Convert.ToDecimal(dr["perc_pis"]);
                item.PercentualIpi = dr["perc_ipi"] == Convert.DBNull ? Decimal.MinValue : Convert.ToDecimal(dr["perc_ipi"]);
                item.PercentualIcms = dr["perc_icms"] == Convert.DBNull ? Decimal.MinValue : Convert.ToDecimal(dr["perc_icms"]);
                item.Produto = dr["fg_produto"] == Convert.DBNull ? false : Convert.ToBoolean(dr["fg_produto"]);
                item.CodigoItem = dr["nr_codigo_item"] == Convert.DBNull ? Int32.MinValue : Convert.ToInt32(dr["nr_codigo_item"]);
                item.CodigoProdutoOrcamento = dr["cd_produto_orcamento"] == Convert.DBNull ? Int32.MinValue : Convert.ToInt32(dr["cd_produto_orcamento"]); 
                // A null quantity becomes Int32.MinValue widened to decimal, which is -2147483648.
                // That differs from the Decimal.MinValue used for the other decimal columns.
                item.Quantidade = dr["nr_quantidade"] == Convert.DBNull ? Int32.MinValue : Convert.ToDecimal(dr["nr_quantidade"]); 
                item.CodigoProdutoOrcamento = dr["cd_produto_orcamento"] == Convert.DBNull ? Int32.MinValue : Convert.ToInt32(dr["cd_produto_orcamento"]);
                item.Fornecedor = dr["cd_fornecedor"] == Convert.DBNull ? Int32.MinValue : Convert.ToInt32(dr["cd_fornecedor"]);
                item.Endereco = dr["cd_endereco"] == Convert.DBNull ? Int32.MinValue : Convert.ToInt32(dr["cd_endereco"]);
                Itens.Add(item);
            }

            clsProdutoOrcamentoMaoObra maoObra;
            // The third table holds the labor procedures, which are appended to Procedimentos the
            // same way, with the same duplication on a repeated call.
            foreach (DataRow dr in ds.Tables[2].Rows)
            {
                maoObra = new clsProdutoOrcamentoMaoObra();
                maoObra.ValorTotal = dr["vlr_total"] == Convert.DBNull ? Decimal.MinValue : Convert.ToDecimal(dr["vlr_total"]);
                maoObra.QuantidadeHoras = dr["nr_horas"] == Convert.DBNull ? Decimal.MinValue : Convert.ToDecimal(dr["nr_horas"]);
                maoObra.DescricaoProcedimento = dr["ds_descricao_procedimento"] == Convert.DBNull ? String.Empty : Convert.ToString(dr["ds_descricao_procedimento"]);
                maoObra.CodigoProcedimento = dr["cd_procedimento"] == Convert.DBNull ? Int32.MinValue : Convert.ToInt32(dr["cd_procedimento"]);
                maoObra.CodigoProdutoOrcamento = dr["cd_produto_orcamento"] == Convert.DBNull ? Int32.MinValue : Convert.ToInt32(dr["cd_produto_orcamento"]);
                Procedimentos.Add(maoObra);
            }
        }

        /// <summary>
        /// Returns the raw DataSet of every version, with the same tables and order as Carregar,
        /// without filling any object.
        /// </summary>
        public static DataSet CarregarTodos(int CodigoProduto)
        {
            // Being static, it uses v_static_connectionstring rather than the per-instance
            // v_connectionstring used by Carregar and Incluir.
            return SqlHelper.ExecuteDataset(v_static_connectionstring, c_pr_seleciona_todos, MinValueToNull(CodigoProduto));
        }
    }
}
