/*
 * Represents a service quote: header data such as client, requester, billing condition, delivery
 * terms, status, phase and total, plus a list of product items. Carregar fills the header from the
 * first table returned by the select procedure and builds one clsOrcamentoServicoProduto per row
 * of the second table. Inserir and Alterar use GerarXml to turn the header and items into one XML
 * string, and send it with a user code to the insert or update procedure. Pesquisar and Excluir
 * pass scalar arguments to the paged-select and delete procedures. Procedure names sit in
 * protected fields set by the constructor, so a subclass can replace them or override the virtual
 * members.
 */
using System;
using System.Collections;
using System.Data;
using System.Xml;
using System.IO;

using lormero.AcessoDados;
using lormero.Negocio.Interfaces;

namespace lormero.Negocio
{
    /// <summary>
    /// Classe de dados para objeto orçamento de serviços
    /// </summary>
    public class clsOrcamentoServico : clsBase, IclsOrcamentoServico
    {
        #region Constantes e Enumeradores

        /// <summary>
        /// Values travel as integers in ind_situacao and come back by casting, so the numbers must
        /// stay aligned with what the database stores; Nulo (int.MinValue) means no status.
        /// </summary>
        public enum eSituacaoOrcamento
        {
            Aberto = 0, // Aberto
            NaoAprovado = 1, // Reprovado
            Aprovado = 2, // Aprovado
            AprovadoParcialmente = 3, // Aprovado Parcialmente
            AprovacaoInterna = 4, // Em Aprovação Interna
            Nulo = int.MinValue
        }

        /// <summary>
        /// Uses the same integer round trip as eSituacaoOrcamento, through ind_fase, and is stored
        /// apart from the three fg_fase_* flags.
        /// </summary>
        public enum eFaseOrcamento
        {
            Vistoria = 0,
            Laudo = 1,
            Projeto = 2,
            Nulo = int.MinValue
        }

        #endregion

        #region Variáveis internas

        /// <summary>
        /// SP de Inclusao
        /// </summary>
        protected string c_pr_inclui = "";
        /// <summary>
        /// SP de Alterar
        /// </summary>
        protected string c_pr_altera = "";
        /// <summary>
        /// SP de Selecionar
        /// </summary>
        protected string c_pr_seleciona = "";
        /// <summary>
        /// SP de Excluir
        /// </summary>
        protected string c_pr_exclui = "";
        /// <summary>
        /// SP de Selecionar Paginada
        /// </summary>
        protected string c_pr_seleciona_paginada = "";

        /// <summary>
        /// The constructor does not set this field, so a new instance starts at 0 rather than the
        /// int.MinValue used by the other codes; Carregar sets it from its argument.
        /// </summary>
        protected int v_cd_orcamento;
        protected int v_cd_cliente;
        protected int v_cd_cliente_solicitante;
        protected int v_cd_endereco_cliente;
        protected int v_nr_dias_entrega;
        protected int v_nr_dias_entrega_vistoria;
        protected int v_cd_condicao_faturamento;
        protected int v_cd_usuario_alteracao;
        protected int v_cd_usuario_inclusao;
        protected eSituacaoOrcamento v_ind_situacao;
        protected eFaseOrcamento v_ind_fase;
        protected decimal v_vlr_total;
        /// <summary>
        /// GerarXml casts each element to IclsOrcamentoServicoProduto, so any other object added
        /// here makes serialization throw InvalidCastException, and a null list assigned through
        /// the setter makes the foreach throw NullReferenceException.
        /// </summary>
        protected ArrayList v_orcamento_produto;
        protected string v_ds_razao_social_cliente;
        protected string v_ds_razao_social_cliente_solicitante;
        protected string v_ds_nome_fantasia_cliente;
        protected string v_ds_condicao_faturamento;
        protected DateTime v_dt_inclusao;
        protected int v_cd_telefone;
        protected int v_cd_pessoa;
        protected int v_cd_tipo_documento;
        protected string v_ds_tipo_documento;
        protected string v_ds_obs_comerciais;
        protected string v_ds_arquivo;
        protected int v_cd_tipo_orcamento;
        protected bool v_fg_fase_vistoria;
        protected bool v_fg_fase_laudo;
        protected bool v_fg_fase_projeto;
        protected bool v_fg_previsao_entrega_fixo;
        protected DateTime v_dt_solicitacao;
        protected DateTime v_dt_previsao_entrega_fixa;

        #endregion

        #region Propriedade

        public int TipoOrcamento
        {
            get { return v_cd_tipo_orcamento; }
            set { v_cd_tipo_orcamento = value; }
        }

        public string Arquivo
        {
            set { v_ds_arquivo = value; }
            get { return v_ds_arquivo; }
        }

        public DateTime DataInclusao
        {
            get { return v_dt_inclusao; }
        }

        public string DescCondicaoFaturamento
        {
            get { return v_ds_condicao_faturamento; }
        }

        public int CodigoOrcamento
        {
            get { return v_cd_orcamento; }
            set { v_cd_orcamento = value; }
        }

        public int CodigoCliente
        {
            get { return v_cd_cliente; }
            set { v_cd_cliente = value; }
        }

        public int CodigoClienteSolicitante
        {
            get { return v_cd_cliente_solicitante; }
            set { v_cd_cliente_solicitante = value; }
        }

        public int CodigoEnderecoCliente
        {
            set { v_cd_endereco_cliente = value; }
            get { return v_cd_endereco_cliente; }
        }

        /// <summary>
        /// Holds an integer count sent as nr_dias_entrega; the date itself is carried by
        /// DataPrevisaoEntregaFixa.
        /// </summary>
        public int DataPrevisaoEntrega
        {
            set { v_nr_dias_entrega = value; }
            get { return v_nr_dias_entrega; }
        }

        public int DataPrevisaoEntregaVistoria
        {
            set { v_nr_dias_entrega_vistoria = value; }
            get { return v_nr_dias_entrega_vistoria; }
        }

        /// <summary>
        /// Written as fg_previsao_entrega_fixo next to dt_previsao_entrega; neither value is
        /// checked against the other here.
        /// </summary>
        public bool PrevisaoEntregaFixo
        {
            set { v_fg_previsao_entrega_fixo = value; }
            get { return v_fg_previsao_entrega_fixo; }
        }
        
        public DateTime DataPrevisaoEntregaFixa
        {
            set { v_dt_previsao_entrega_fixa = value; }
            get { return v_dt_previsao_entrega_fixa; }
        }

        public DateTime DataSolicitacao
        {
            set { v_dt_solicitacao = value; }
            get { return v_dt_solicitacao; }
        }

        public int CodigoCondicaoFaturamento
        {
            get { return v_cd_condicao_faturamento; }
            set { v_cd_condicao_faturamento = value; }
        }

        public string ObservacaoComercial
        {
            set { v_ds_obs_comerciais = value; }
            get { return v_ds_obs_comerciais; }
        }

        public eSituacaoOrcamento SituacaoOrcamento
        {
            get { return v_ind_situacao; }
            set { v_ind_situacao = value; }
        }

        public eFaseOrcamento FaseOrcamento
        {
            set { v_ind_fase = value; }
            get { return v_ind_fase; }
        }

        public decimal ValorTotal
        {
            set { v_vlr_total = value; }
            get { return v_vlr_total; }
        }

        public ArrayList OrcamentoProduto
        {
            set { v_orcamento_produto = value; }
            get { return v_orcamento_produto; }
        }

        public String RazaoSocialCliente
        {
            get { return v_ds_razao_social_cliente; }
            set { v_ds_razao_social_cliente = value; }
        }

        public String RazaoSocialClienteSolicitante
        {
            get { return v_ds_razao_social_cliente_solicitante; }
            set { v_ds_razao_social_cliente_solicitante = value; }
        }

        public string NomeFantasiaCliente
        {
            get { return v_ds_nome_fantasia_cliente; }
            set { v_ds_nome_fantasia_cliente = value; }
        }

        /// <summary>
        /// Reads and writes v_cd_tipo_documento, sent and loaded as cd_tipo_documento.
        /// </summary>
        public int CodigoFormaPagto
        {
            get { return v_cd_tipo_documento; }
            set { v_cd_tipo_documento = value; }
        }

        public string DescricaoFormaPagto
        {
            set { v_ds_tipo_documento = value; }
            get { return v_ds_tipo_documento; }
        }

        public int CodigoPessoa
        {
            get { return v_cd_pessoa; }
            set { v_cd_pessoa = value; }
        }

        public int CodigoTelefone
        {
            get { return v_cd_telefone; }
            set { v_cd_telefone = value; }
        }

        public bool FaseVistoria
        {
            get { return v_fg_fase_vistoria; }
            set { v_fg_fase_vistoria = value; }
        }

        public bool FaseLaudo
        {
            get { return v_fg_fase_laudo; }
            set { v_fg_fase_laudo = value; }
        }

        public bool FaseProjeto
        {
            get { return v_fg_fase_projeto; }
            set { v_fg_fase_projeto = value; }
        }

        #endregion

        /// <summary>
        /// Sets each field except v_cd_orcamento to its no-value marker (int.MinValue,
        /// DateTime.MinValue, decimal.MinValue, enum Nulo, empty string, false) and starts an empty
        /// product list. It then points the procedure fields at the service-quote procedures.
        /// </summary>
        public clsOrcamentoServico()
        {
            c_pr_inclui = "";
            c_pr_altera = "";
            c_pr_seleciona = "";
            c_pr_exclui = "";
            c_pr_seleciona_paginada = "";

            v_cd_cliente = int.MinValue;
            v_cd_cliente_solicitante = int.MinValue;
            v_cd_endereco_cliente = int.MinValue;
            v_nr_dias_entrega = int.MinValue;
            v_nr_dias_entrega_vistoria = int.MinValue;
            v_fg_previsao_entrega_fixo = false;
            v_dt_solicitacao = DateTime.MinValue;
            v_dt_previsao_entrega_fixa = DateTime.MinValue;
            v_cd_condicao_faturamento = int.MinValue;
            v_cd_usuario_alteracao = int.MinValue;
            v_cd_usuario_inclusao = int.MinValue;

            v_ind_situacao = eSituacaoOrcamento.Nulo;
            v_ind_fase = eFaseOrcamento.Nulo;

            v_vlr_total = decimal.MinValue;
            v_orcamento_produto = new ArrayList();

            v_ds_razao_social_cliente = string.Empty;
            v_ds_razao_social_cliente_solicitante = string.Empty;
            v_ds_nome_fantasia_cliente = string.Empty;
            v_ds_condicao_faturamento = string.Empty;
            v_dt_inclusao = DateTime.MinValue;
            v_cd_telefone = int.MinValue;
            v_cd_pessoa = int.MinValue;

            v_cd_tipo_documento = int.MinValue;
            v_ds_tipo_documento = string.Empty;
            v_ds_obs_comerciais = string.Empty;
            v_ds_arquivo = string.Empty;
            v_cd_tipo_orcamento = int.MinValue;

            v_fg_fase_vistoria = false;
            v_fg_fase_laudo = false;
            v_fg_fase_projeto = false;

            // These are the procedures run by Carregar, Pesquisar, Inserir, Alterar and Excluir; a
            // subclass constructor runs after this one and can overwrite them.
            c_pr_inclui = "pr_orcamento_servico_inclui";
            c_pr_altera = "pr_orcamento_servico_altera";
            c_pr_seleciona = "pr_orcamento_servico_seleciona";
            c_pr_exclui = "pr_orcamento_servico_exclui";
            c_pr_seleciona_paginada = "pr_orcamento_servico_seleciona_paginada";
        }

        /// <summary>
        /// Builds the payload for Inserir and Alterar: a root xml element holding dados_orcamento
        /// and a single dado_orcamento, whose attributes carry the header and whose children come
        /// from each item's GerarXml(XmlWriter).
        /// </summary>
        protected virtual string GerarXml()
        {
            StringWriter sw = new StringWriter();
            XmlWriter writer;

            writer = new XmlTextWriter(sw);

            writer.WriteStartElement("xml");
            writer.WriteStartElement("dados_orcamento");
            writer.WriteStartElement("dado_orcamento");

            // All header attributes come before the item loop, because XmlWriter refuses
            // attributes on an element once child content has been written to it.
            clsUtil.EscreverAtributo(writer, "cd_orcamento_servico", v_cd_orcamento);
            clsUtil.EscreverAtributo(writer, "cd_cliente", v_cd_cliente);
            clsUtil.EscreverAtributo(writer, "cd_cliente_solicitante", v_cd_cliente_solicitante);
            clsUtil.EscreverAtributo(writer, "cd_condicao_faturamento", v_cd_condicao_faturamento);
            clsUtil.EscreverAtributo(writer, "ds_obs_comerciais", v_ds_obs_comerciais);
            // Enums go out as their integer value; a Nulo status or phase reaches
            // clsUtil.EscreverAtributo as int.MinValue, -2147483648.
            clsUtil.EscreverAtributo(writer, "ind_situacao", Convert.ToInt32(v_ind_situacao));
            clsUtil.EscreverAtributo(writer, "ind_fase", Convert.ToInt32(v_ind_fase));
            clsUtil.EscreverAtributo(writer, "fg_fase_laudo", v_fg_fase_laudo);
            clsUtil.EscreverAtributo(writer, "fg_fase_projeto", v_fg_fase_projeto);
            clsUtil.EscreverAtributo(writer, "fg_fase_vistoria", v_fg_fase_vistoria);
            clsUtil.EscreverAtributo(writer, "vlr_total", v_vlr_total);
            clsUtil.EscreverAtributo(writer, "cd_endereco", v_cd_endereco_cliente);
            clsUtil.EscreverAtributo(writer, "nr_dias_entrega", v_nr_dias_entrega);
            clsUtil.EscreverAtributo(writer, "nr_dias_entrega_vistoria", v_nr_dias_entrega_vistoria);
            clsUtil.EscreverAtributo(writer, "fg_previsao_entrega_fixo", v_fg_previsao_entrega_fixo);
            // The attribute dt_previsao_entrega carries v_dt_previsao_entrega_fixa, and Carregar
            // reads the same column name back into that field.
            clsUtil.EscreverAtributo(writer, "dt_previsao_entrega", v_dt_previsao_entrega_fixa);
            clsUtil.EscreverAtributo(writer, "dt_solicitacao", v_dt_solicitacao);
            clsUtil.EscreverAtributo(writer, "cd_pessoa", v_cd_pessoa);
            clsUtil.EscreverAtributo(writer, "cd_telefone", v_cd_telefone);
            clsUtil.EscreverAtributo(writer, "cd_tipo_documento", v_cd_tipo_documento);
            clsUtil.EscreverAtributo(writer, "ds_arquivo", v_ds_arquivo);
            clsUtil.EscreverAtributo(writer, "cd_tipo_orcamento", v_cd_tipo_orcamento);
            // Carregar does not read these two values, so on a loaded instance they still hold
            // int.MinValue and DateTime.MinValue from the constructor.
            clsUtil.EscreverAtributo(writer, "cd_usuario_inclusao", v_cd_usuario_inclusao);
            clsUtil.EscreverAtributo(writer, "dt_inclusao", v_dt_inclusao);

            foreach (IclsOrcamentoServicoProduto tipoOrcProd in v_orcamento_produto)
            {
                tipoOrcProd.GerarXml(writer);
            }

            // Closes dado_orcamento, dados_orcamento and xml in that order. Close flushes the
            // writer so that sw holds the complete text before ToString is called.
            writer.WriteEndElement();
            writer.WriteEndElement();
            writer.WriteEndElement();
            writer.Close();

            return sw.ToString();
        }

        /// <summary>
        /// Runs the select procedure with the code. Indexing then needs at least one row in
        /// Tables[0] and a second table in the result; if either is missing, as for a code that
        /// matches no quote, the indexing throws.
        /// </summary>
        public virtual void Carregar(int codigoOrcamentoServico)
        {
            DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona, MinValueToNull(codigoOrcamentoServico));

            // The code is taken from the argument, not from the returned row.
            v_cd_orcamento = codigoOrcamentoServico;
            // Each nullable column maps DBNull to the same marker the constructor uses
            // (int.MinValue, string.Empty, DateTime.MinValue, decimal.MinValue, Nulo), so new and
            // loaded instances test for absence the same way.
            v_cd_cliente = ds.Tables[0].Rows[0]["cd_cliente"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_cliente"]);
            v_cd_cliente_solicitante = ds.Tables[0].Rows[0]["cd_cliente_solicitante"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_cliente_solicitante"]);
            v_ds_razao_social_cliente = ds.Tables[0].Rows[0]["ds_razao_social_cliente"] == Convert.DBNull ? string.Empty : ds.Tables[0].Rows[0]["ds_razao_social_cliente"].ToString();
            v_ds_razao_social_cliente_solicitante = ds.Tables[0].Rows[0]["ds_razao_social_cliente_solicitante"] == Convert.DBNull ? string.Empty : ds.Tables[0].Rows[0]["ds_razao_social_cliente_solicitante"].ToString();
            v_ds_nome_fantasia_cliente = ds.Tables[0].Rows[0]["ds_nome_fantasia_cliente"] == Convert.DBNull ? string.Empty : ds.Tables[0].Rows[0]["ds_nome_fantasia_cliente"].ToString();
            v_cd_condicao_faturamento = ds.Tables[0].Rows[0]["cd_condicao_faturamento"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_condicao_faturamento"]);
            v_ds_condicao_faturamento = ds.Tables[0].Rows[0]["ds_condicao_faturamento"] == Convert.DBNull ? string.Empty : ds.Tables[0].Rows[0]["ds_condicao_faturamento"].ToString();
            v_ds_obs_comerciais = ds.Tables[0].Rows[0]["ds_obs_comerciais"] == Convert.DBNull ? string.Empty : ds.Tables[0].Rows[0]["ds_obs_comerciais"].ToString();

            // The cast does not check membership: a stored 7 yields an eSituacaoOrcamento of value
            // 7 that matches no named member.
            v_ind_situacao = ds.Tables[0].Rows[0]["ind_situacao"] == Convert.DBNull ? eSituacaoOrcamento.Nulo : (eSituacaoOrcamento)Convert.ToInt32(ds.Tables[0].Rows[0]["ind_situacao"]);
            v_ind_fase = ds.Tables[0].Rows[0]["ind_fase"] == Convert.DBNull ? eFaseOrcamento.Nulo : (eFaseOrcamento)Convert.ToInt32(ds.Tables[0].Rows[0]["ind_fase"]);
            // The && short-circuit keeps DBNull away from Convert.ToBoolean, which cannot convert
            // it, so a null flag loads as false.
            v_fg_fase_laudo= ds.Tables[0].Rows[0]["fg_fase_laudo"] != Convert.DBNull && Convert.ToBoolean(ds.Tables[0].Rows[0]["fg_fase_laudo"]);
            v_fg_fase_projeto = ds.Tables[0].Rows[0]["fg_fase_projeto"] != Convert.DBNull && Convert.ToBoolean(ds.Tables[0].Rows[0]["fg_fase_projeto"]);
            v_fg_fase_vistoria = ds.Tables[0].Rows[0]["fg_fase_vistoria"] != Convert.DBNull && Convert.ToBoolean(ds.Tables[0].Rows[0]["fg_fase_vistoria"]);
            
            v_vlr_total = ds.Tables[0].Rows[0]["vlr_total"] == Convert.DBNull ? decimal.MinValue : Convert.ToDecimal(ds.Tables[0].Rows[0]["vlr_total"]);
            v_cd_endereco_cliente = ds.Tables[0].Rows[0]["cd_endereco_cliente"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_endereco_cliente"]);
            v_nr_dias_entrega = ds.Tables[0].Rows[0]["nr_dias_entrega"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["nr_dias_entrega"]);
            v_nr_dias_entrega_vistoria = ds.Tables[0].Rows[0]["nr_dias_entrega_vistoria"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["nr_dias_entrega_vistoria"]);
            v_fg_previsao_entrega_fixo = ds.Tables[0].Rows[0]["fg_previsao_entrega_fixo"] != Convert.DBNull && Convert.ToBoolean(ds.Tables[0].Rows[0]["fg_previsao_entrega_fixo"]);
            v_dt_previsao_entrega_fixa = ds.Tables[0].Rows[0]["dt_previsao_entrega"] == Convert.DBNull ? DateTime.MinValue : Convert.ToDateTime(ds.Tables[0].Rows[0]["dt_previsao_entrega"]);
            v_dt_solicitacao = ds.Tables[0].Rows[0]["dt_solicitacao"] == Convert.DBNull ? DateTime.MinValue : Convert.ToDateTime(ds.Tables[0].Rows[0]["dt_solicitacao"]);
            v_cd_pessoa = ds.Tables[0].Rows[0]["cd_pessoa"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_pessoa"]);
            v_cd_telefone = ds.Tables[0].Rows[0]["cd_telefone"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_telefone"]);
            // The last four columns use the clsBase helpers instead of inline DBNull checks.
            v_cd_tipo_documento = CarregaDataRowInt(ds.Tables[0].Rows[0], "cd_tipo_documento");
            v_ds_tipo_documento = CarregaDataRowString(ds.Tables[0].Rows[0], "ds_tipo_documento");
            v_ds_arquivo = CarregaDataRowString(ds.Tables[0].Rows[0], "ds_arquivo");
            v_cd_tipo_orcamento = CarregaDataRowInt(ds.Tables[0].Rows[0], "cd_tipo_orcamento");

            // Items are appended to the existing list, which is not cleared first, so each call
            // adds the second table's rows after any items already present.
            foreach (DataRow dr in ds.Tables[1].Rows)
            {
                clsOrcamentoServicoProduto orc_prod = new clsOrcamentoServicoProduto(dr);
                v_orcamento_produto.Add(orc_prod);
            }
            ds.Dispose();
        }

        protected virtual IclsOrcamentoServicoProduto newclsOrcamentoServicoProduto(DataRow dr)
        {
            return new clsOrcamentoServicoProduto(dr);
        }

        /// <summary>
        /// Arguments are positional for the paged procedure: client, status as int, quote code,
        /// page size, page number, sort expression, then the date range. eSituacaoOrcamento.Nulo
        /// passes int.MinValue like the other unset values, and the procedure's DataSet is returned
        /// unchanged.
        /// </summary>
        public DataSet Pesquisar(int codigoCliente, eSituacaoOrcamento statusOrcamento, int codigoOrcamento, int pageSize, int pageNumber, string strSortExpression, DateTime dataDe, DateTime dataAte)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona_paginada, MinValueToNull(codigoCliente, (int)statusOrcamento, codigoOrcamento, pageSize, pageNumber, strSortExpression, dataDe, dataAte));
        }

        public DataSet Inserir(int codigoUsuario)
        {
            // Sends the whole quote, items included, as GerarXml output plus the user code; the
            // returned DataSet is whatever the insert procedure selects, and this object is not
            // updated from it.
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_inclui, MinValueToNull(GerarXml(), codigoUsuario));
        }

        public DataSet Alterar(int codigoUsuario)
        {
            // Sends the same payload as Inserir; the quote to change is identified only by
            // cd_orcamento_servico inside the XML, which comes from CodigoOrcamento.
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_altera, MinValueToNull(GerarXml(), codigoUsuario));
        }

        public void Excluir(int codigoOrcamento, int codigoUsuario)
        {
            // ExecuteNonQuery returns no rows to the caller, and the in-memory object is left as
            // it was.
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_exclui, MinValueToNull(codigoOrcamento, codigoUsuario));
        }
    }
}
