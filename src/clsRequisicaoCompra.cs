/*
 * Represents one purchase requisition and moves it between memory and the database through the
 * stored procedures named in the fields below. Callers fill the properties and the MateriaPrima,
 * Fornecedores and ItensFornecedor tables, then call Inserir or Alterar. Both serialize that state
 * with GerarXml into one XML string handed to the insert or update procedure. Carregar works the
 * other way, filling the same fields from the selection procedure's result set. The other methods
 * are thin query or delete wrappers that pass their arguments through MinValueToNull to SqlHelper
 * and return the raw DataSet or its first table. All of them use v_connectionstring and the
 * CarregaDataRow helpers, which are not declared in this class and come from clsBase.
 */
using lormero.AcessoDados;
using System;
using System.Data;
using System.IO;
using System.Xml;

namespace lormero.Negocio
{
    /// <summary>
    /// Holds the state of a single requisition together with its data-access methods, so one
    /// instance can be loaded with Carregar, edited through its properties and tables, and saved
    /// back with Alterar.
    /// </summary>
    public class clsRequisicaoCompra : clsBase, Interfaces.IclsRequisicaoCompra
    {
        #region [ PROCEDURES ] 
        /// <summary>
        /// Procedure names are plain protected fields rather than constants, so a subclass can
        /// point any operation at another procedure before calling it.
        /// </summary>
        protected string c_pr_inclui = "pr_requisicao_compra_inclui";
        protected string c_pr_altera = "pr_requisicao_compra_altera";
        protected string c_pr_seleciona = "pr_requisicao_compra_seleciona";
        protected string c_pr_seleciona_paginada = "pr_requisicao_compra_seleciona_paginada";
        protected string c_pr_exclui = "pr_requisicao_compra_exclui";
        protected string c_pr_requisicao_compra_ordem_servico_seleciona = "pr_requisicao_compra_ordem_servico_seleciona";
        protected string c_pr_requisicao_compra_ordem_servico_exclui = "pr_requisicao_compra_ordem_servico_exclui";
        /// <summary>
        /// Used only by PesquisarRequisicoesDisponiveis, which passes the supplier code as its
        /// single value.
        /// </summary>
        protected string c_pr_seleciona_requisicoes_disponiveis = "pr_requisicao_pedido_compra_seleciona";
        /// <summary>
        /// Shared by RetornaUltimoPrecoItem and RetornaUltimosPrecosItem, which differ only in the
        /// third value they send, 0 or 1.
        /// </summary>
        protected string c_pr_requisicao_pedido_compra_retorna_ultimo_preco = "pr_requisicao_pedido_compra_retorna_ultimo_preco";
        #endregion

        #region [ VARIAVÉIS ] 
        /// <summary>
        /// Integer fields start at Int32.MinValue in the constructor and are written and passed on
        /// in that form when the caller never sets them.
        /// </summary>
        protected int v_cd_requisicao_compra;
        protected int v_fg_status;
        protected string v_ds_observacao;
        protected int v_cd_centro_custo;
        protected string v_ds_centro_custo;
        protected int v_cd_usuario_autorizacao;
        protected string v_ds_usuario_autorizacao;
        protected int v_fg_aprovado;
        protected string v_ds_usuario_inclusao;
        /// <summary>
        /// Holds both raw materials and products: each row's ind_tipo column, 1 or 2, decides which
        /// XML element GerarXml writes for it.
        /// </summary>
        protected DataTable v_dt_materia_prima;
        protected DateTime v_dt_inclusao;
        /// <summary>
        /// Filled by Carregar from the third result table; the product rows that GerarXml sends
        /// come from MateriaPrima instead.
        /// </summary>
        protected DataTable v_dt_produto;
        protected DataTable v_dt_fornecedor;
        protected Boolean v_fg_gera_pedido_compra;
        /// <summary>
        /// Set by Inserir from the retorno column of the insert procedure's first row;
        /// InserirReqOrdemServico returns that value instead of storing it here.
        /// </summary>
        protected int v_retorno;
        /// <summary>
        /// Per-supplier item pricing rows; Carregar replaces this table only when the matching
        /// result table has rows.
        /// </summary>
        protected DataTable v_dt_itens_fornecedor;
        protected int v_cd_empresa_admin_pedido_compra;
        /// <summary>
        /// Exposed read-only through DsEmpresaDestino; only Carregar fills it, and only when the
        /// result carries that column.
        /// </summary>
        protected string v_ds_database_name_destino;
        protected int v_ind_tipo_produto_destinacao;
        protected int v_ind_prioridade;
        protected Boolean v_fg_aprovado_superiores;
        protected Boolean v_fg_aprovado_financeiro;
        protected Boolean v_fg_aprovado_gerente;
        protected int v_cd_usuario_gerente;
        #endregion

        #region [ PROPRIEDADES ] 
        public DateTime DataInclusao { get { return v_dt_inclusao; } set { v_dt_inclusao = value; } }
        public int CodigoRequisicaoCompra { get { return v_cd_requisicao_compra; } set { v_cd_requisicao_compra = value; } }
        public int Status { get { return v_fg_status; } set { v_fg_status = value; } }
        public string Observacoes { get { return v_ds_observacao; } set { v_ds_observacao = value; } }
        public int CodigoCentroCusto { get { return v_cd_centro_custo; } set { v_cd_centro_custo = value; } }
        /// <summary>
        /// This and the other getter-only text properties (UsuarioAutorizacao, UsuarioResponsavel,
        /// DsEmpresaDestino) stay empty strings until Carregar reads them from the header row;
        /// callers cannot set them and GerarXml does not send them.
        /// </summary>
        public string DescricaoCentroCusto { get { return v_ds_centro_custo; } }
        public int CodigoUsuarioAutorizacao { get { return v_cd_usuario_autorizacao; } set { v_cd_usuario_autorizacao = value; } }
        public string UsuarioAutorizacao { get { return v_ds_usuario_autorizacao; } }
        /// <summary>
        /// An int, unlike the three Boolean approval flags below, and it starts at 0 rather than
        /// Int32.MinValue.
        /// </summary>
        public int Aprovado { get { return v_fg_aprovado; } set { v_fg_aprovado = value; } }
        public string UsuarioResponsavel { get { return v_ds_usuario_inclusao; } }
        public DataTable MateriaPrima { get { return v_dt_materia_prima; } set { v_dt_materia_prima = value; } }
        public DataTable Produto { get { return v_dt_produto; } set { v_dt_produto = value; } }
        public DataTable Fornecedores { get { return v_dt_fornecedor; } set { v_dt_fornecedor = value; } }
        public Boolean GeraPedidoCompra { get { return v_fg_gera_pedido_compra; } set { v_fg_gera_pedido_compra = value; } }
        /// <summary>
        /// Settable by callers, but Inserir overwrites it on every call that reaches the
        /// conversion.
        /// </summary>
        public int RetornoProc { get { return v_retorno; } set { v_retorno = value; } }
        public DataTable ItensFornecedor { get { return v_dt_itens_fornecedor; } set { v_dt_itens_fornecedor = value; } }
        public int CodigoEmpresaDestino { get { return v_cd_empresa_admin_pedido_compra; } set { v_cd_empresa_admin_pedido_compra = value; } }
        public string DsEmpresaDestino { get { return v_ds_database_name_destino; } }
        public int TipoProdutoDestinacao { get { return v_ind_tipo_produto_destinacao; } set { v_ind_tipo_produto_destinacao = value; } }
        public int Prioridade { get { return v_ind_prioridade; } set { v_ind_prioridade = value; } }
        public Boolean AprovadoSuperiores { get { return v_fg_aprovado_superiores; } set { v_fg_aprovado_superiores = value; } }
        public Boolean AprovadoFinanceiro { get { return v_fg_aprovado_financeiro; } set { v_fg_aprovado_financeiro = value; } }
        public Boolean AprovadoGerente { get { return v_fg_aprovado_gerente; } set { v_fg_aprovado_gerente = value; } }
        public int CodigoUsuarioGerente { get { return v_cd_usuario_gerente; } set { v_cd_usuario_gerente = value; } }
        #endregion

        #region [ CONSTRUTORES ] 

        /// <summary>
        /// The tables GerarXml loops over start empty, so a new object serializes to the three
        /// wrapper elements and the header attributes alone.
        /// </summary>
        public clsRequisicaoCompra()
        {
            // Int32.MinValue is also the value the shorter Pesquisar overload passes for the
            // omitted supplier filter.
            v_cd_requisicao_compra = Int32.MinValue;
            v_fg_status = Int32.MinValue;
            v_ds_observacao = String.Empty;
            v_cd_centro_custo = Int32.MinValue;
            v_ds_centro_custo = String.Empty;
            v_cd_usuario_autorizacao = Int32.MinValue;
            v_ds_usuario_autorizacao = String.Empty;
            v_fg_aprovado = 0;
            v_ds_usuario_inclusao = String.Empty;
            v_dt_materia_prima = new DataTable();
            v_dt_inclusao = DateTime.MinValue;
            v_dt_fornecedor = new DataTable();
            v_fg_gera_pedido_compra = false;
            v_retorno = Int32.MinValue;
            v_dt_itens_fornecedor = new DataTable();
            v_cd_empresa_admin_pedido_compra = Int32.MinValue;
            v_ds_database_name_destino = String.Empty;
            v_ind_tipo_produto_destinacao = Int32.MinValue;
            v_ind_prioridade = Int32.MinValue;
            v_fg_aprovado_superiores = false;
            v_fg_aprovado_financeiro = false;
            v_fg_aprovado_gerente = false;
            v_cd_usuario_gerente = Int32.MinValue;
        }

        #endregion
        #region [ MÉTODOS ] 
        /// <summary>
        /// Tipo is sent as a third value after the XML and the user code; InserirReqOrdemServico
        /// calls the same procedure with only two values.
        /// </summary>
        public void Inserir(int codigoUsuario, int Tipo)
        {
            // Reads retorno from the first row of the first table. If the procedure returns no
            // table or no row, the indexer throws, and a null retorno makes Convert.ToInt32 throw;
            // in either case RetornoProc keeps its previous value.
            v_retorno = Convert.ToInt32((SqlHelper.ExecuteDataset(v_connectionstring, c_pr_inclui, MinValueToNull(GerarXml(), codigoUsuario, Tipo))).Tables[0].Rows[0]["retorno"]);
        }
        /// <summary>
        /// Sends the shorter XML from GerarXmlReqOrdemServico, which carries no supplier sections,
        /// and hands retorno back to the caller.
        /// </summary>
        public int InserirReqOrdemServico(int codigoUsuario)
        {
            return Convert.ToInt32((SqlHelper.ExecuteDataset(v_connectionstring, c_pr_inclui, MinValueToNull(GerarXmlReqOrdemServico(), codigoUsuario))).Tables[0].Rows[0]["retorno"]);
        }
        /// <summary>
        /// empresaDestino is sent as a string after the XML and the user code; the whole DataSet
        /// the procedure returns is handed back without being read here.
        /// </summary>
        public DataSet Alterar(int codigoUsuario, string empresaDestino)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_altera, MinValueToNull(GerarXml(), codigoUsuario, empresaDestino));
        }
        /// <summary>
        /// Builds one string rooted at xml, with a single dado_requisicao element whose attributes
        /// are the header fields and whose children are the item, supplier and supplier-item rows.
        /// Example: one MateriaPrima row with ind_tipo 1 and one Fornecedores row give xml &gt;
        /// dados_requisicao &gt; dado_requisicao, which holds one dado_requisicao_materia_prima and
        /// one dado_requisicao_fornecedor.
        /// </summary>
        public string GerarXml()
        {
            StringWriter sw = new StringWriter();
            // XmlTextWriter writes no XML declaration unless WriteStartDocument is called, so the
            // string begins directly with the xml element.
            XmlWriter xmlWriter = new XmlTextWriter(sw);
            xmlWriter.WriteStartElement("xml");
            xmlWriter.WriteStartElement("dados_requisicao");
            xmlWriter.WriteStartElement("dado_requisicao");
            // These header values come before any child element is opened; an XmlWriter accepts
            // attributes only while the current start tag is still open.
            clsUtil.EscreverAtributo(xmlWriter, "cd_requisicao_compra", v_cd_requisicao_compra);
            clsUtil.EscreverAtributo(xmlWriter, "fg_status", v_fg_status);
            clsUtil.EscreverAtributo(xmlWriter, "ds_observacao", v_ds_observacao);
            clsUtil.EscreverAtributo(xmlWriter, "cd_centro_custo", v_cd_centro_custo);
            clsUtil.EscreverAtributo(xmlWriter, "cd_usuario_autorizacao", v_cd_usuario_autorizacao);
            clsUtil.EscreverAtributo(xmlWriter, "fg_aprovado", v_fg_aprovado);
            clsUtil.EscreverAtributo(xmlWriter, "fg_gera_pedido_compra", v_fg_gera_pedido_compra);
            clsUtil.EscreverAtributo(xmlWriter, "ind_tipo_produto_destinacao", v_ind_tipo_produto_destinacao);
            clsUtil.EscreverAtributo(xmlWriter, "ind_prioridade", v_ind_prioridade);
            clsUtil.EscreverAtributo(xmlWriter, "fg_aprovado_superiores", v_fg_aprovado_superiores);
            clsUtil.EscreverAtributo(xmlWriter, "fg_aprovado_financeiro", v_fg_aprovado_financeiro);
            clsUtil.EscreverAtributo(xmlWriter, "fg_aprovado_gerente", v_fg_aprovado_gerente);
            clsUtil.EscreverAtributo(xmlWriter, "cd_usuario_gerente", v_cd_usuario_gerente);

            // The loop bound reads the field while the body reads the MateriaPrima property; both
            // refer to the same table.
            for (int i = 0; i < v_dt_materia_prima.Rows.Count; i++)
            {
                // ind_tipo is compared as text, so an integer 1 and a string "1" both match. Rows
                // with any other value, DBNull included (its text is empty), produce no element.
                if (MateriaPrima.Rows[i]["ind_tipo"].ToString() == "1")
                {
                    xmlWriter.WriteStartElement("dado_requisicao_materia_prima");
                    clsUtil.EscreverAtributo(xmlWriter, "cd_materia_prima", v_dt_materia_prima.Rows[i]["cd_materia_prima"]);
                    clsUtil.EscreverAtributo(xmlWriter, "cd_requisicao_compra_materia_prima", v_dt_materia_prima.Rows[i]["cd_requisicao_compra_materia_prima"]);
                    clsUtil.EscreverAtributo(xmlWriter, "nr_quantidade", v_dt_materia_prima.Rows[i]["nr_quantidade"]);
                    clsUtil.EscreverAtributo(xmlWriter, "dt_solicitacao", v_dt_materia_prima.Rows[i]["dt_solicitacao"]);
                    clsUtil.EscreverAtributo(xmlWriter, "ind_tipo", v_dt_materia_prima.Rows[i]["ind_tipo"]);
                    clsUtil.EscreverAtributo(xmlWriter, "cd_ordem_producao_item_estrutura", v_dt_materia_prima.Rows[i]["cd_ordem_producao_item_estrutura"]);
                    clsUtil.EscreverAtributo(xmlWriter, "vlr_preco_unitario_compra", v_dt_materia_prima.Rows[i]["vlr_preco_unitario_compra"]);
                    clsUtil.EscreverAtributo(xmlWriter, "vlr_desejado", v_dt_materia_prima.Rows[i]["vlr_desejado"]);
                    clsUtil.EscreverAtributo(xmlWriter, "ds_cliente", v_dt_materia_prima.Rows[i]["ds_cliente"]);
                    clsUtil.EscreverAtributo(xmlWriter, "cd_ordem_producao", v_dt_materia_prima.Rows[i]["cd_ordem_producao"]);
                    clsUtil.EscreverAtributo(xmlWriter, "cd_mrp_item", v_dt_materia_prima.Rows[i]["cd_mrp_item"]);
                    clsUtil.EscreverAtributo(xmlWriter, "ind_situacao", v_dt_materia_prima.Rows[i]["ind_situacao"]);

                    xmlWriter.WriteEndElement();
                }
                else if (MateriaPrima.Rows[i]["ind_tipo"].ToString() == "2")
                {
                    // Products reuse the raw-material columns: the product code is read from
                    // cd_materia_prima and the line key from cd_requisicao_compra_materia_prima,
                    // and only the attribute names change.
                    xmlWriter.WriteStartElement("dado_requisicao_produto");
                    clsUtil.EscreverAtributo(xmlWriter, "cd_produto", v_dt_materia_prima.Rows[i]["cd_materia_prima"]);
                    clsUtil.EscreverAtributo(xmlWriter, "cd_requisicao_compra_produto", v_dt_materia_prima.Rows[i]["cd_requisicao_compra_materia_prima"]);
                    clsUtil.EscreverAtributo(xmlWriter, "nr_quantidade", v_dt_materia_prima.Rows[i]["nr_quantidade"]);
                    clsUtil.EscreverAtributo(xmlWriter, "dt_solicitacao", v_dt_materia_prima.Rows[i]["dt_solicitacao"]);
                    clsUtil.EscreverAtributo(xmlWriter, "ind_tipo", v_dt_materia_prima.Rows[i]["ind_tipo"]);
                    clsUtil.EscreverAtributo(xmlWriter, "cd_ordem_producao_item_estrutura", v_dt_materia_prima.Rows[i]["cd_ordem_producao_item_estrutura"]);
                    clsUtil.EscreverAtributo(xmlWriter, "vlr_preco_unitario_compra", v_dt_materia_prima.Rows[i]["vlr_preco_unitario_compra"]);
                    clsUtil.EscreverAtributo(xmlWriter, "vlr_desejado", v_dt_materia_prima.Rows[i]["vlr_desejado"]);
                    clsUtil.EscreverAtributo(xmlWriter, "ds_cliente", v_dt_materia_prima.Rows[i]["ds_cliente"]);
                    clsUtil.EscreverAtributo(xmlWriter, "cd_ordem_producao", v_dt_materia_prima.Rows[i]["cd_ordem_producao"]);
                    clsUtil.EscreverAtributo(xmlWriter, "cd_mrp_item", v_dt_materia_prima.Rows[i]["cd_mrp_item"]);
                    clsUtil.EscreverAtributo(xmlWriter, "ind_situacao", v_dt_materia_prima.Rows[i]["ind_situacao"]);

                    xmlWriter.WriteEndElement();
                }


            }
            // Every supplier row is written with no filter; fg_selecionado is passed through as a
            // value and does not decide whether the row is sent.
            for (int j = 0; j < v_dt_fornecedor.Rows.Count; j++)
            {
                xmlWriter.WriteStartElement("dado_requisicao_fornecedor");

                clsUtil.EscreverAtributo(xmlWriter, "cd_requisicao_compra_fornecedor", v_dt_fornecedor.Rows[j]["cd_requisicao_compra_fornecedor"]);
                clsUtil.EscreverAtributo(xmlWriter, "cd_requisicao_compra", v_dt_fornecedor.Rows[j]["cd_requisicao_compra"]);
                clsUtil.EscreverAtributo(xmlWriter, "cd_fornecedor", v_dt_fornecedor.Rows[j]["cd_fornecedor"]);
                clsUtil.EscreverAtributo(xmlWriter, "dt_previsao_entrega", v_dt_fornecedor.Rows[j]["dt_previsao_entrega"]);
                clsUtil.EscreverAtributo(xmlWriter, "cd_condicao_faturamento", v_dt_fornecedor.Rows[j]["cd_condicao_faturamento"]);
                clsUtil.EscreverAtributo(xmlWriter, "vlr_preco_total", v_dt_fornecedor.Rows[j]["vlr_preco_total"]);
                clsUtil.EscreverAtributo(xmlWriter, "ds_obs", v_dt_fornecedor.Rows[j]["ds_obs"]);
                clsUtil.EscreverAtributo(xmlWriter, "fg_selecionado", v_dt_fornecedor.Rows[j]["fg_selecionado"]);
                clsUtil.EscreverAtributo(xmlWriter, "fg_enviado_email", v_dt_fornecedor.Rows[j]["fg_enviado_email"]);
                clsUtil.EscreverAtributo(xmlWriter, "vlr_icms", v_dt_fornecedor.Rows[j]["vlr_icms"]);
                clsUtil.EscreverAtributo(xmlWriter, "ds_frete", v_dt_fornecedor.Rows[j]["ds_frete"]);

                xmlWriter.WriteEndElement();
            }
            for (int j = 0; j < v_dt_itens_fornecedor.Rows.Count; j++)
            {
                // The element is opened before the ind_tipo test, so a row whose ind_tipo is
                // neither 1 nor 2 still yields an empty dado_requisicao_item_fornecedor.
                xmlWriter.WriteStartElement("dado_requisicao_item_fornecedor");
                if (v_dt_itens_fornecedor.Rows[j]["ind_tipo"].ToString() == "1")
                {
                    clsUtil.EscreverAtributo(xmlWriter, "cd_requisicao_compra", v_dt_itens_fornecedor.Rows[j]["cd_requisicao_compra"]);
                    clsUtil.EscreverAtributo(xmlWriter, "cd_materia_prima", v_dt_itens_fornecedor.Rows[j]["cd_materia_prima"]);
                    clsUtil.EscreverAtributo(xmlWriter, "cd_fornecedor", v_dt_itens_fornecedor.Rows[j]["cd_fornecedor"]);
                    clsUtil.EscreverAtributo(xmlWriter, "vlr_icms", v_dt_itens_fornecedor.Rows[j]["vlr_icms"]);
                    clsUtil.EscreverAtributo(xmlWriter, "nr_perc_icms", v_dt_itens_fornecedor.Rows[j]["nr_perc_icms"]);
                    clsUtil.EscreverAtributo(xmlWriter, "vlr_ipi", v_dt_itens_fornecedor.Rows[j]["vlr_ipi"]);
                    clsUtil.EscreverAtributo(xmlWriter, "nr_perc_ipi", v_dt_itens_fornecedor.Rows[j]["nr_perc_ipi"]);
                    clsUtil.EscreverAtributo(xmlWriter, "nr_quantidade", v_dt_itens_fornecedor.Rows[j]["nr_quantidade"]);
                    clsUtil.EscreverAtributo(xmlWriter, "vlr_preco_previsto", v_dt_itens_fornecedor.Rows[j]["vlr_preco_previsto"]);
                    clsUtil.EscreverAtributo(xmlWriter, "ind_tipo", v_dt_itens_fornecedor.Rows[j]["ind_tipo"]);
                    clsUtil.EscreverAtributo(xmlWriter, "cd_operacao_fiscal", v_dt_itens_fornecedor.Rows[j]["cd_operacao_fiscal"]);
                    clsUtil.EscreverAtributo(xmlWriter, "ind_situacao", v_dt_itens_fornecedor.Rows[j]["ind_situacao"]);
                    clsUtil.EscreverAtributo(xmlWriter, "vlr_total", v_dt_itens_fornecedor.Rows[j]["vlr_total"]);
                    clsUtil.EscreverAtributo(xmlWriter, "vlr_preco_orcado", v_dt_itens_fornecedor.Rows[j]["vlr_preco_orcado"]);
                    clsUtil.EscreverAtributo(xmlWriter, "vlr_difal", v_dt_itens_fornecedor.Rows[j]["vlr_difal"]);
                    clsUtil.EscreverAtributo(xmlWriter, "vlr_icms_st", v_dt_itens_fornecedor.Rows[j]["vlr_icms_st"]);
                    clsUtil.EscreverAtributo(xmlWriter, "vlr_inss_patronal", v_dt_itens_fornecedor.Rows[j]["vlr_inss_patronal"]);
                }
                else if (v_dt_itens_fornecedor.Rows[j]["ind_tipo"].ToString() == "2")
                {
                    clsUtil.EscreverAtributo(xmlWriter, "cd_requisicao_compra", v_dt_itens_fornecedor.Rows[j]["cd_requisicao_compra"]);
                    // As in the item loop above, the product code comes from the cd_materia_prima
                    // column of the items table.
                    clsUtil.EscreverAtributo(xmlWriter, "cd_produto", v_dt_itens_fornecedor.Rows[j]["cd_materia_prima"]);
                    clsUtil.EscreverAtributo(xmlWriter, "cd_fornecedor", v_dt_itens_fornecedor.Rows[j]["cd_fornecedor"]);
                    clsUtil.EscreverAtributo(xmlWriter, "vlr_icms", v_dt_itens_fornecedor.Rows[j]["vlr_icms"]);
                    clsUtil.EscreverAtributo(xmlWriter, "nr_perc_icms", v_dt_itens_fornecedor.Rows[j]["nr_perc_icms"]);
                    clsUtil.EscreverAtributo(xmlWriter, "vlr_ipi", v_dt_itens_fornecedor.Rows[j]["vlr_ipi"]);
                    clsUtil.EscreverAtributo(xmlWriter, "nr_perc_ipi", v_dt_itens_fornecedor.Rows[j]["nr_perc_ipi"]);
                    clsUtil.EscreverAtributo(xmlWriter, "nr_quantidade", v_dt_itens_fornecedor.Rows[j]["nr_quantidade"]);
                    clsUtil.EscreverAtributo(xmlWriter, "vlr_preco_previsto", v_dt_itens_fornecedor.Rows[j]["vlr_preco_previsto"]);
                    clsUtil.EscreverAtributo(xmlWriter, "ind_tipo", v_dt_itens_fornecedor.Rows[j]["ind_tipo"]);
                    clsUtil.EscreverAtributo(xmlWriter, "cd_operacao_fiscal", v_dt_itens_fornecedor.Rows[j]["cd_operacao_fiscal"]);
                    clsUtil.EscreverAtributo(xmlWriter, "ind_situacao", v_dt_itens_fornecedor.Rows[j]["ind_situacao"]);
                    clsUtil.EscreverAtributo(xmlWriter, "vlr_total", v_dt_itens_fornecedor.Rows[j]["vlr_total"]);
                    clsUtil.EscreverAtributo(xmlWriter, "vlr_preco_orcado", v_dt_itens_fornecedor.Rows[j]["vlr_preco_orcado"]);
                    clsUtil.EscreverAtributo(xmlWriter, "vlr_difal", v_dt_itens_fornecedor.Rows[j]["vlr_difal"]);
                    clsUtil.EscreverAtributo(xmlWriter, "vlr_icms_st", v_dt_itens_fornecedor.Rows[j]["vlr_icms_st"]);
                    clsUtil.EscreverAtributo(xmlWriter, "vlr_inss_patronal", v_dt_itens_fornecedor.Rows[j]["vlr_inss_patronal"]);
                }
                // Closes the per-row element after either branch, or after neither, keeping the
                // nesting balanced.
                xmlWriter.WriteEndElement();
            }

            // These three calls close the wrappers opened at the top, innermost first:
            // dado_requisicao, then dados_requisicao, then xml.
            xmlWriter.WriteEndElement();
            xmlWriter.WriteEndElement();
            xmlWriter.WriteEndElement();
            // Close flushes the writer into the StringWriter; reading sw before this point could
            // return a truncated string.
            xmlWriter.Close();
            return sw.ToString();
        }
        /// <summary>
        /// Same wrapper layout as GerarXml, but with only the first six header attributes and only
        /// the MateriaPrima rows; suppliers and supplier items are left out.
        /// </summary>
        public string GerarXmlReqOrdemServico()
        {
            StringWriter sw = new StringWriter();
            XmlWriter xmlWriter = new XmlTextWriter(sw);
            xmlWriter.WriteStartElement("xml");
            xmlWriter.WriteStartElement("dados_requisicao");
            xmlWriter.WriteStartElement("dado_requisicao");
            clsUtil.EscreverAtributo(xmlWriter, "cd_requisicao_compra", v_cd_requisicao_compra);
            clsUtil.EscreverAtributo(xmlWriter, "fg_status", v_fg_status);
            clsUtil.EscreverAtributo(xmlWriter, "ds_observacao", v_ds_observacao);
            clsUtil.EscreverAtributo(xmlWriter, "cd_centro_custo", v_cd_centro_custo);
            clsUtil.EscreverAtributo(xmlWriter, "cd_usuario_autorizacao", v_cd_usuario_autorizacao);
            clsUtil.EscreverAtributo(xmlWriter, "fg_aprovado", v_fg_aprovado);
            // Item attributes here leave out the unit price, desired value and client that
            // GerarXml includes.
            for (int i = 0; i < v_dt_materia_prima.Rows.Count; i++)
            {
                if (MateriaPrima.Rows[i]["ind_tipo"].ToString() == "1")
                {
                    xmlWriter.WriteStartElement("dado_requisicao_materia_prima");
                    clsUtil.EscreverAtributo(xmlWriter, "cd_materia_prima", v_dt_materia_prima.Rows[i]["cd_materia_prima"]);
                    clsUtil.EscreverAtributo(xmlWriter, "cd_requisicao_compra_materia_prima", v_dt_materia_prima.Rows[i]["cd_requisicao_compra_materia_prima"]);
                    clsUtil.EscreverAtributo(xmlWriter, "nr_quantidade", v_dt_materia_prima.Rows[i]["nr_quantidade"]);
                    clsUtil.EscreverAtributo(xmlWriter, "dt_solicitacao", v_dt_materia_prima.Rows[i]["dt_solicitacao"]);
                    clsUtil.EscreverAtributo(xmlWriter, "ind_tipo", v_dt_materia_prima.Rows[i]["ind_tipo"]);
                    clsUtil.EscreverAtributo(xmlWriter, "cd_ordem_producao_item_estrutura", v_dt_materia_prima.Rows[i]["cd_ordem_producao_item_estrutura"]);
                    clsUtil.EscreverAtributo(xmlWriter, "cd_ordem_producao", v_dt_materia_prima.Rows[i]["cd_ordem_producao"]);
                    clsUtil.EscreverAtributo(xmlWriter, "cd_mrp_item", v_dt_materia_prima.Rows[i]["cd_mrp_item"]);
                    clsUtil.EscreverAtributo(xmlWriter, "ind_situacao", v_dt_materia_prima.Rows[i]["ind_situacao"]);
                    xmlWriter.WriteEndElement();
                }
                else if (MateriaPrima.Rows[i]["ind_tipo"].ToString() == "2")
                {
                    xmlWriter.WriteStartElement("dado_requisicao_produto");
                    // Unlike GerarXml, this reads the product code from a cd_produto column, so
                    // the table must have that column whenever a row has ind_tipo 2; otherwise the
                    // row indexer throws.
                    clsUtil.EscreverAtributo(xmlWriter, "cd_produto", v_dt_materia_prima.Rows[i]["cd_produto"]);
                    clsUtil.EscreverAtributo(xmlWriter, "cd_requisicao_compra_produto", v_dt_materia_prima.Rows[i]["cd_requisicao_compra_materia_prima"]);
                    clsUtil.EscreverAtributo(xmlWriter, "nr_quantidade", v_dt_materia_prima.Rows[i]["nr_quantidade"]);
                    clsUtil.EscreverAtributo(xmlWriter, "dt_solicitacao", v_dt_materia_prima.Rows[i]["dt_solicitacao"]);
                    clsUtil.EscreverAtributo(xmlWriter, "ind_tipo", v_dt_materia_prima.Rows[i]["ind_tipo"]);
                    clsUtil.EscreverAtributo(xmlWriter, "cd_ordem_producao_item_estrutura", v_dt_materia_prima.Rows[i]["cd_ordem_producao_item_estrutura"]);
                    clsUtil.EscreverAtributo(xmlWriter, "cd_ordem_producao", v_dt_materia_prima.Rows[i]["cd_ordem_producao"]);
                    clsUtil.EscreverAtributo(xmlWriter, "cd_mrp_item", v_dt_materia_prima.Rows[i]["cd_mrp_item"]);
                    clsUtil.EscreverAtributo(xmlWriter, "ind_situacao", v_dt_materia_prima.Rows[i]["ind_situacao"]);
                    xmlWriter.WriteEndElement();
                }
            }
            xmlWriter.WriteEndElement();
            xmlWriter.WriteEndElement();
            xmlWriter.WriteEndElement();
            xmlWriter.Close();
            return sw.ToString();
        }
        /// <summary>
        /// Pesquisar
        /// </summary>
        public DataSet Pesquisar(int CodigoRequisicaoCompra, int codigoUsuarioResponsavel, int codigoMateriaPrima, int codigoProduto, int situacao, int aprovado, int pageNumber, int pageSize, string strSortExpression, int codigoDepartamento, int codigoFamilia, int codigoTipoUso, int indPrioridade)
        {
            // Passes Int32.MinValue as the supplier code and forwards every other argument
            // unchanged.
            return Pesquisar(CodigoRequisicaoCompra,codigoUsuarioResponsavel,codigoMateriaPrima,codigoProduto,situacao,aprovado,pageNumber,pageSize,strSortExpression,codigoDepartamento,codigoFamilia,codigoTipoUso,indPrioridade, Int32.MinValue);
        }

        public DataSet Pesquisar(int CodigoRequisicaoCompra, int codigoUsuarioResponsavel, int codigoMateriaPrima, int codigoProduto, int situacao, int aprovado, int pageNumber, int pageSize, string strSortExpression, int codigoDepartamento, int codigoFamilia, int codigoTipoUso, int indPrioridade, int codigoFornecedor)
        {
            // Fourteen values, pageNumber, pageSize and the sort expression among them, go through
            // MinValueToNull in the order of this method's parameters, and the whole paged result
            // DataSet is returned.
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona_paginada, MinValueToNull(CodigoRequisicaoCompra, codigoUsuarioResponsavel, codigoMateriaPrima, codigoProduto, situacao, aprovado, pageNumber, pageSize, strSortExpression, codigoDepartamento, codigoFamilia, codigoTipoUso, indPrioridade, codigoFornecedor));
        }

        /// <summary>
        /// Deletes by the code passed in, not by CodigoRequisicaoCompra, so it needs no prior
        /// Carregar and leaves this object's fields as they are.
        /// </summary>
        public void Excluir(int codigoRequisicao, int codigoUsuario)
        {
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_exclui, MinValueToNull(codigoRequisicao, codigoUsuario));
        }

        /// <summary>
        /// Expects the selection procedure to return at least five tables: the header in 0, raw
        /// materials in 1, products in 2, suppliers in 3 and supplier items in 4. A missing header
        /// row or table makes an indexer throw partway through, leaving the fields assigned before
        /// that point already changed.
        /// </summary>
        public void Carregar(int codigoRequisicao)
        {
            DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona, MinValueToNull(codigoRequisicao));
            // Every header value is read from row 0 through the base-class CarregaDataRow helpers,
            // one for each target type.
            v_cd_requisicao_compra = CarregaDataRowInt(ds.Tables[0].Rows[0], "cd_requisicao_compra");
            v_fg_status = CarregaDataRowInt(ds.Tables[0].Rows[0], "fg_status");
            v_ds_observacao = CarregaDataRowString(ds.Tables[0].Rows[0], "ds_observacao");
            v_cd_centro_custo = CarregaDataRowInt(ds.Tables[0].Rows[0], "cd_centro_custo");
            v_ds_centro_custo = CarregaDataRowString(ds.Tables[0].Rows[0], "ds_centro_custo");
            v_cd_usuario_autorizacao = CarregaDataRowInt(ds.Tables[0].Rows[0], "cd_usuario_autorizacao");
            v_ds_usuario_autorizacao = CarregaDataRowString(ds.Tables[0].Rows[0], "ds_usuario_autorizacao");
            v_fg_aprovado = CarregaDataRowInt(ds.Tables[0].Rows[0], "fg_aprovado");
            v_ds_usuario_inclusao = CarregaDataRowString(ds.Tables[0].Rows[0], "ds_usuario_inclusao");
            v_dt_inclusao = CarregaDataRowDateTime(ds.Tables[0].Rows[0], "dt_inclusao");
            v_fg_gera_pedido_compra = CarregaDataRowBoolean(ds.Tables[0].Rows[0], "fg_gera_pedido_compra");
            // These are reference assignments, so the MateriaPrima table from a load is the one
            // Alterar later serializes, and its columns must include ind_tipo and the others
            // GerarXml reads.
            v_dt_materia_prima = ds.Tables[1];
            v_dt_produto = ds.Tables[2];
            v_dt_fornecedor = ds.Tables[3];
            // An empty fifth table is ignored and the previous ItensFornecedor stays, for example
            // the empty one from the constructor or rows from an earlier load.
            if (ds.Tables[4].Rows.Count > 0)
            {
                v_dt_itens_fornecedor = ds.Tables[4];
            }

            // Each optional column is read only when present, so a result without it still loads
            // and the field keeps its previous value.
            if (ds.Tables[0].Columns.Contains("cd_empresa_admin_pedido_compra"))
            {
                v_cd_empresa_admin_pedido_compra = CarregaDataRowInt(ds.Tables[0].Rows[0], "cd_empresa_admin_pedido_compra");
            }
            if (ds.Tables[0].Columns.Contains("ds_database_name_destino"))
            {
                v_ds_database_name_destino = CarregaDataRowString(ds.Tables[0].Rows[0], "ds_database_name_destino");
            }
            // One column check gates six fields: if ind_tipo_produto_destinacao is present, the
            // other five columns must be present too, or the helper lookups fail.
            if (ds.Tables[0].Columns.Contains("ind_tipo_produto_destinacao"))
            {
                v_ind_tipo_produto_destinacao = CarregaDataRowInt(ds.Tables[0].Rows[0], "ind_tipo_produto_destinacao");
                v_ind_prioridade = CarregaDataRowInt(ds.Tables[0].Rows[0], "ind_prioridade");
                v_fg_aprovado_superiores = CarregaDataRowBoolean(ds.Tables[0].Rows[0], "fg_aprovado_superiores");
                v_fg_aprovado_financeiro = CarregaDataRowBoolean(ds.Tables[0].Rows[0], "fg_aprovado_financeiro");
                v_fg_aprovado_gerente = CarregaDataRowBoolean(ds.Tables[0].Rows[0], "fg_aprovado_gerente");
                v_cd_usuario_gerente = CarregaDataRowInt(ds.Tables[0].Rows[0], "cd_usuario_gerente");
            }
        }
        #region RequisicoesDisponiveis
        /// <summary>
        /// Returns only the first table of the result, filtered by the given supplier code.
        /// </summary>
        public DataTable PesquisarRequisicoesDisponiveis(int codigoFornecedor)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona_requisicoes_disponiveis, MinValueToNull(codigoFornecedor)).Tables[0];
        }
        #endregion

        /// <summary>
        /// The two dates are passed as DateTime values among the integer filters, in parameter
        /// order, and only the first table is returned.
        /// </summary>
        public DataTable PesquisarPosicoesOrdemServico(int codigoRequisicao, int codigoPedidoVenda, int codigoOrdemServico, DateTime dataInicio, DateTime dataFim, int statusRequisicao, int departamento, int tipoMaterial)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_requisicao_compra_ordem_servico_seleciona, MinValueToNull(codigoRequisicao, codigoPedidoVenda, codigoOrdemServico, dataInicio, dataFim, statusRequisicao, departamento, tipoMaterial)).Tables[0];
        }

        /// <summary>
        /// Deletes by the structure code alone; no requisition code is sent.
        /// </summary>
        public void ExcluiPosicaoOrdemServico(int codigoEstrutura)
        {
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_requisicao_compra_ordem_servico_exclui, MinValueToNull(codigoEstrutura));
        }
        #endregion 
        /// <summary>
        /// Returns the single last price, or -1 when the procedure yields no row or a null
        /// vlr_ultimo_preco. Example: a first row holding 12.50 returns 12.50, and an empty table
        /// returns -1.
        /// </summary>
        public Decimal RetornaUltimoPrecoItem(int codigo,int tipo_item)
        {
            // The third value is 0 here and 1 in RetornaUltimosPrecosItem; that is the only
            // difference in what the two methods send.
            DataTable dt = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_requisicao_pedido_compra_retorna_ultimo_preco, MinValueToNull(codigo, tipo_item, 0)).Tables[0];
            if (dt.Rows.Count > 0)
            { if (dt.Rows[0]["vlr_ultimo_preco"] != DBNull.Value) { return Convert.ToDecimal(dt.Rows[0]["vlr_ultimo_preco"]); } else { return -1; } }
            else
            { return -1; }
        }
        /// <summary>
        /// Sends the same procedure and arguments as RetornaUltimoPrecoItem except for the third
        /// value, 1, and returns the first table as it comes, with no special handling for null or
        /// empty results.
        /// </summary>
        public DataTable RetornaUltimosPrecosItem(Int32 codigo, int tipo_item)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_requisicao_pedido_compra_retorna_ultimo_preco, MinValueToNull(codigo, tipo_item, 1)).Tables[0];

        }
    }
}
