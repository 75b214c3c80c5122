/*
 * Holds one order record together with its per-phase data (Local/Site, Acesso, Vistoria, Laudo,
 * Projeto, Status Entrega and peças de manutenção) and moves it to and from the database through
 * named stored procedures called via SqlHelper. Carregar fills the fields from a ten-table result
 * set. Inserir, Alterar and GeraPurchaseOrder serialize the whole object with GerarXml, send that
 * XML plus a user code, and read back a single integer. Pesquisar and AtualizaDadosNF pass plain
 * arguments and change no field. Unset numbers and dates are held as Int32.MinValue,
 * Decimal.MinValue or DateTime.MinValue, the same values Carregar produces from database nulls, so
 * callers should compare against those rather than zero.
 */
using System;
using System.Collections;
using System.Data;
using System.Xml;
using System.IO;
using lormero.AcessoDados;

namespace lormero.Negocio
{
	/// <summary>
	/// v_connectionstring and MinValueToNull are not declared in this class and come from clsBase;
	/// every database call here passes its arguments through MinValueToNull. GerarXml and Carregar
	/// are virtual and the procedure-name fields are protected, so a subclass can change the XML or
	/// the procedures used.
	/// </summary>
	public class clsOrdemServico : clsBase
	{
		#region Enumeradores

		/// <summary>
		/// The numeric values are what GerarXml writes as ind_situacao and what Carregar casts back
		/// from the ind_situacao column. Nulo equals Int32.MinValue, so a database null read by
		/// Carregar lands exactly on Nulo.
		/// </summary>
		public enum eSituacaoOrdemServico
		{
			Aberto							= 0,
			NaoAprovado						= 1,
			Aprovado						= 2,
			AprovadoParcialmente			= 3,
			AprovacaoInterna				= 4,
			Cancelada						= 5,
			/// <summary>
			/// Nulo is the constructor default, and Pesquisar passes it converted to Int32.MinValue
			/// like the other unset numeric arguments.
			/// </summary>
			Nulo                            = Int32.MinValue
		}

		/// <summary>
		/// Carregar casts any integer from the ind_fase column into this type without checking it,
		/// so an undefined number yields an unnamed enum value rather than an error.
		/// </summary>
		public enum eFases
		{
			LogisticaRecebimento			= 0, //Logística de Recebimento de Peças
			LocalSite						= 1, //Local/Site
			Acesso							= 2, //Solicitação de Acesso
			Vistoria						= 3, //Entrega da Vistoria
			Laudo							= 4, //Entrega do Laudo Final
			Projeto							= 5, //Entrega do Projeto
			StatusEntrega					= 6, //Status Entrega das Peças de Manutenção
			Todos							= 7,
			Documentacao					= 8, //Sprint 59 - Workflow 1
			AnaliseTecnica					= 9, //Sprint 59 - WorkFlow 1
			Finalizado                      = 10,    //Sprint 71 - Status do verde customizado
			/// <summary>
			/// Same sentinel as eSituacaoOrdemServico.Nulo: Carregar maps a null ind_fase here, and
			/// the constructor starts every new object on it.
			/// </summary>
			Nulo                            = Int32.MinValue
		}

		/// <summary>
		/// Values start at 1, so default(eSituacaoFase), which is zero, is not a named member;
		/// Selecione uses Int32.MinValue like the other sentinels in this file.
		/// </summary>
		public enum eSituacaoFase
		{
			Aberto							= 1,
			Andamento						= 2,
			Finalizado						= 3,
			NãoAplica						= 4,
			Selecione						= Int32.MinValue
		}
		#endregion

        #region Atributos

        /// <summary>
        /// Procedure names, all read at call time. The constructor assigns the real names at its
        /// end, and because the fields are protected, a subclass constructor can point the same
        /// methods at other procedures.
        /// </summary>
        protected string c_pr_inclui;
		protected string c_pr_altera;
		protected string c_pr_seleciona;
		protected string c_pr_exclui;
		/// <summary>
		/// Used only by Pesquisar.
		/// </summary>
		protected string c_pr_seleciona_paginada;
		/// <summary>
		/// Used only by GeraPurchaseOrder.
		/// </summary>
		protected string c_pr_gera_purchase_order;
        /// <summary>
        /// Used only by AtualizaDadosNF.
        /// </summary>
        protected string c_pr_atualiza_dados_nf;

        /// <summary>
        /// Key of the order, Int32.MinValue until Carregar sets it or a caller assigns it; Inserir
        /// returns the new code but does not store it here.
        /// </summary>
        protected int v_cd_ordem_servico;
        protected int v_cd_orcamento;
        /// <summary>
        /// Sent as dt_inclusao by GerarXml and read back from the first result table by Carregar.
        /// </summary>
        protected DateTime v_dt_inclusao;
        protected int v_cd_usuario_inclusao;
        protected int v_cd_usuario_alteracao;
        protected DateTime v_dt_alteracao;
        protected int v_cd_cliente;
        /// <summary>
        /// Unlike the int codes, both enum fields default to Nulo rather than to the enum's zero
        /// member (Aberto or LogisticaRecebimento), so a fresh object does not report a real state.
        /// </summary>
        protected eSituacaoOrdemServico v_ind_situacao;
        protected eFases v_ind_fase;
        protected int v_cd_endereco_faturamento;
        protected int v_cd_solicitante;
        protected DateTime v_dt_solicitacao;
        protected int v_cd_tipo;
        protected string v_ds_observacao;
        /// <summary>
        /// Product lines. Every element must be a clsOrdemServicoProduto because GerarXml's foreach
        /// casts each item to that type, and Carregar appends to this list instead of replacing it.
        /// </summary>
        protected ArrayList v_ordem_servico_produto;
        protected string v_ds_item_po_ordem_servico;
        protected string v_ds_po_ordem_servico;
        protected int v_cd_produto_ordem_servico;
        protected int v_cd_pessoa;
        protected int v_cd_telefone;
        protected int v_cd_paciente;
        protected int v_cd_endereco_paciente;
        protected int v_cd_pessoa_paciente;
        protected int v_cd_telefone_paciente;

        //atributos Site/Local
        protected int v_cd_situacao_local_site;
        /// <summary>
        /// Coordinates are kept as text as they come from the database; GerarXml sends X under the
        /// attribute name nr_coordenada and Y under nr_coordenada_y.
        /// </summary>
        protected string v_nr_coordenada_x;
        protected string v_nr_coordenada_y;
        /// <summary>
        /// Address rows for the order. When the table has rows, GerarXml reads the columns
        /// cd_endereco, cd_tipo_endereco, ds_endereco, nr_endereco, ds_complemento, ds_bairro,
        /// nr_cep, ds_cidade and ds_uf from each one, so a missing column throws. Carregar does not
        /// fill this table; it is set only through EnderecoSite.
        /// </summary>
        protected DataTable v_arr_endereco;
        /// <summary>
        /// Address code of the Local/Site, sent as cd_endereco inside the local/site element; it is
        /// separate from the codes in v_arr_endereco.
        /// </summary>
        protected int v_codigo_endereco_local_site;

        //atributos Acesso
        protected int v_cd_situacao;
        /// <summary>
        /// Written as dt_solicitacao inside the access element. The order-level v_dt_solicitacao
        /// uses the same attribute name on dado_ordem_servico, and the two are told apart only by
        /// their parent element.
        /// </summary>
        protected DateTime v_dt_solicitacao_acesso;
        protected DateTime v_dt_periodo_acesso_de;
        protected DateTime v_dt_periodo_acesso_ate;
        protected DateTime v_dt_finalizacao;
        /// <summary>
        /// Vistoriador rows for the Acesso phase. GerarXml reads only the cd_fornecedor column of
        /// each row. Carregar replaces this table with result table 4 only when that table has
        /// rows; otherwise the previous table stays.
        /// </summary>
        protected DataTable v_vistoriadoresAcesso;

        //atributos Vistoria
        protected int v_cd_situacao_vistoria;
        protected int v_cd_vistoriador;
        protected string v_ds_po_vistoriador;
        protected string v_ds_deslocamento;
        /// <summary>
        /// Decimal.MinValue marks unset for both this factor and the amount below, matching what
        /// Carregar produces for null nr_fator_deslocamento and vlr_deslocamento.
        /// </summary>
        protected decimal v_fator_deslocamento;
        protected decimal v_vlr_deslocamento;
        protected string v_ds_outros;
        /// <summary>
        /// Only the path text is held and sent; nothing in this class opens the file.
        /// </summary>
        protected string v_ds_caminho_arquivo;
        protected DateTime v_dt_programada_vistoria;
        protected string v_ds_previsao_tempo;
        protected DateTime v_dt_efetiva;
        protected DateTime v_dt_entrega_vistoria;
        protected int v_ind_satisfacao_fornecedor_vistoria; //1-Muito ruim   2-Ruim   3-Na média   4-Bom   5-Ótimo
        /// <summary>
        /// Sent under the attribute name nr_dias_execucao, which the laudo and projeto elements
        /// also use for their own counts.
        /// </summary>
        protected int v_nr_dias_execucao_vistoria;
        /// <summary>
        /// Not assigned by the constructor, so it is false until Carregar finds
        /// fg_po_gerada_vistoria in the first result table; a null there also gives false.
        /// </summary>
        protected bool v_fg_po_gerada_vistoria;

        //atributos Laudo
        protected int v_cd_situacao_laudo;
        protected int v_cd_calculista;
        protected string v_ds_art; //numero
        protected string v_ds_po_calculista; //numero
        protected DateTime v_dt_programada_laudo;
        protected DateTime v_dt_entrega_laudo;
        protected int v_ind_satisfacao_fornecedor_laudo; //1-Muito ruim   2-Ruim   3-Na média   4-Bom   5-Ótimo
        protected int v_nr_dias_execucao_laudo;
        /// <summary>
        /// Same loading rule as v_fg_po_gerada_vistoria, from the fg_po_gerada_laudo column of the
        /// first result table.
        /// </summary>
        protected bool v_fg_po_gerada_laudo;
        
        //atributos Projeto
        protected int v_cd_situacao_projeto;
        protected int v_cd_projetista;
        protected string v_ds_po_projetista; //numero
        protected DateTime v_dt_entrega_projeto;
        protected DateTime v_dt_programada_projeto;
        protected int v_ind_satisfacao_fornecedor_projeto; //1-Muito ruim   2-Ruim   3-Na média   4-Bom   5-Ótimo
        protected int v_nr_dias_execucao_projeto;
        /// <summary>
        /// Same loading rule as v_fg_po_gerada_vistoria, from the fg_po_gerada_projeto column of
        /// the first result table.
        /// </summary>
        protected bool v_fg_po_gerada_projeto;

        //atributos Status Entrega
        protected int v_cd_situacao_status_entrega;
        /// <summary>
        /// Loaded from result table 8, where a null reads as false.
        /// </summary>
        protected bool v_fg_revisao;
        /// <summary>
        /// Exposed as DataEntregaStatusEntrega and sent as dt_entrega_vistoriador inside the
        /// status-entrega element.
        /// </summary>
        protected DateTime v_dt_entrega_vistoriador;
        protected DateTime v_dt_previsao_vistoriador;
        protected DateTime v_dt_entrega_revisao;
        //Sprint 45 - WorkFlow 3 - novos campos
        protected DateTime v_dt_aprovacao_vistoriador;
        /// <summary>
        /// Peças rows. Carregar replaces this table with result table 9 even when that table is
        /// empty, and GerarXml skips it when it is null or empty. Each row must carry the twelve
        /// columns GerarXml reads.
        /// </summary>
        protected DataTable v_dt_pecas_manutencao;

        #endregion

        #region Construtores

        /// <summary>
        /// Puts nearly every field on its unset sentinel (Int32.MinValue, DateTime.MinValue,
        /// Decimal.MinValue, an empty string, or a new empty DataTable or ArrayList), so GerarXml
        /// can run on a fresh object without hitting a null collection. It then assigns the
        /// procedure names.
        /// </summary>
        public clsOrdemServico()
		{
			c_pr_inclui					= "";
			c_pr_altera					= "";
			c_pr_seleciona				= "";
			c_pr_exclui					= "";
			c_pr_seleciona_paginada		= "";
			c_pr_gera_purchase_order    = "";
            c_pr_atualiza_dados_nf = "";

            v_cd_ordem_servico	    = Int32.MinValue;
            v_cd_orcamento          = Int32.MinValue;
            v_dt_inclusao           = DateTime.MinValue;
            v_cd_usuario_inclusao	= Int32.MinValue;
            v_cd_usuario_alteracao	= Int32.MinValue;
            v_dt_alteracao		    = DateTime.MinValue;
            v_cd_cliente            = Int32.MinValue;
            v_ind_situacao          = eSituacaoOrdemServico.Nulo;
            v_ind_fase              = eFases.Nulo;
            v_cd_endereco_faturamento = Int32.MinValue;
            v_cd_solicitante        = Int32.MinValue;
            v_dt_solicitacao        = DateTime.MinValue;
            v_cd_tipo               = Int32.MinValue;
            v_ds_observacao         = string.Empty;
            v_ds_item_po_ordem_servico = string.Empty;
            v_ds_po_ordem_servico   = string.Empty;
            v_cd_produto_ordem_servico = Int32.MinValue;
            v_cd_pessoa             = Int32.MinValue;
            v_cd_telefone           = Int32.MinValue;
            v_cd_paciente           = Int32.MinValue;
            v_cd_endereco_paciente  = Int32.MinValue;
            v_cd_pessoa_paciente    = Int32.MinValue;
            v_cd_telefone_paciente  = Int32.MinValue;

            // An empty list rather than null, which both Carregar's Add calls and GerarXml's
            // foreach depend on.
            v_ordem_servico_produto	= new ArrayList();

            //Sprint 24
            v_cd_situacao_local_site    = Int32.MinValue;   
            v_nr_coordenada_x           = string.Empty;   
            v_nr_coordenada_y           = string.Empty;   
            // Empty tables let GerarXml's Rows.Count checks run on an object that was never
            // loaded.
            v_arr_endereco              = new DataTable();
            v_codigo_endereco_local_site = Int32.MinValue;

            //Sprint 25
            v_cd_situacao                   = Int32.MinValue;
            v_dt_solicitacao_acesso         = DateTime.MinValue;
            v_dt_periodo_acesso_de          = DateTime.MinValue;
            v_dt_periodo_acesso_ate         = DateTime.MinValue;
            v_dt_finalizacao                = DateTime.MinValue;
            v_vistoriadoresAcesso           = new DataTable();
            v_cd_situacao_vistoria          = Int32.MinValue;
            v_cd_vistoriador                = Int32.MinValue;
            v_ds_po_vistoriador             = string.Empty;
            v_ds_deslocamento               = string.Empty;
            // Decimal.MinValue is the unset value for both decimal fields, matching Carregar's
            // null handling.
            v_vlr_deslocamento              = Decimal.MinValue;
            v_fator_deslocamento            = Decimal.MinValue;
            v_ds_outros                     = string.Empty;
            v_ds_caminho_arquivo            = string.Empty;
            v_dt_programada_vistoria        = DateTime.MinValue;
            v_ds_previsao_tempo             = string.Empty;
            v_dt_efetiva                    = DateTime.MinValue;
            v_dt_entrega_vistoria           = DateTime.MinValue;
            v_ind_satisfacao_fornecedor_vistoria = Int32.MinValue;
            v_nr_dias_execucao_vistoria     = Int32.MinValue;
            v_cd_situacao_laudo             = Int32.MinValue;
            v_cd_calculista                 = Int32.MinValue;
            v_ds_art                        = string.Empty;
            v_ds_po_calculista              = string.Empty;
            v_dt_programada_laudo           = DateTime.MinValue;
            v_dt_entrega_laudo              = DateTime.MinValue;
            v_ind_satisfacao_fornecedor_laudo = Int32.MinValue;
            v_nr_dias_execucao_laudo        = Int32.MinValue;
            v_cd_situacao_projeto           = Int32.MinValue;
            v_cd_projetista                 = Int32.MinValue;
            v_ds_po_projetista              = string.Empty;
            v_dt_entrega_projeto            = DateTime.MinValue;
            v_dt_programada_projeto         = DateTime.MinValue;
            v_ind_satisfacao_fornecedor_projeto = Int32.MinValue;
            v_nr_dias_execucao_projeto      = Int32.MinValue;

            v_cd_situacao_status_entrega    = Int32.MinValue;
            v_fg_revisao                    = false;
            v_dt_entrega_vistoriador        = DateTime.MinValue;
            v_dt_previsao_vistoriador       = DateTime.MinValue;
            v_dt_entrega_revisao            = DateTime.MinValue;
            v_dt_aprovacao_vistoriador      = DateTime.MinValue;

            // Starts non-null, although GerarXml still checks for null because PecasManutencao
            // accepts null.
            this.v_dt_pecas_manutencao = new DataTable();

            // These final assignments are the names the methods actually use; they overwrite the
            // empty strings set at the top of the constructor.
            c_pr_inclui = "pr_ordem_servico_inclui";
            c_pr_altera = "pr_ordem_servico_altera";
            c_pr_seleciona = "pr_ordem_servico_seleciona";
            c_pr_exclui = "pr_ordem_servico_exclui";
            c_pr_seleciona_paginada = "pr_ordem_servico_seleciona_paginada";
            c_pr_gera_purchase_order = "pr_purchase_order_inclui";
            c_pr_atualiza_dados_nf = "pr_ordem_servico_atualiza_dados_nf";
        }

        #endregion
        #region Propriedades

        /// <summary>
        /// Sent as cd_ordem_servico in every XML that GerarXml builds, so Alterar and
        /// GeraPurchaseOrder carry whatever value is here; Carregar overwrites it from the first
        /// result table.
        /// </summary>
        public int CodigoOrdemServico
        {
            get { return v_cd_ordem_servico; }
            set { v_cd_ordem_servico = value; }
        }

        /// <summary>
        /// Replacing the list is allowed, but GerarXml needs a non-null list whose items are all
        /// clsOrdemServicoProduto.
        /// </summary>
        public ArrayList OrdemServicoProduto
        {
            get { return v_ordem_servico_produto; }
            set { v_ordem_servico_produto = value; }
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

        /// <summary>
        /// Any integer cast to the enum is accepted; GerarXml writes its numeric value, for example
        /// 2 for Aprovado.
        /// </summary>
        public eSituacaoOrdemServico SituacaoOrdemServico
        {
            get { return v_ind_situacao; }
            set { v_ind_situacao = value; }
        }

        public eFases Fase
        {
            get { return v_ind_fase; }
            set { v_ind_fase = value; }
        }

        public int CodigoEnderecoFaturamento
        {
            get { return v_cd_endereco_faturamento; }
            set { v_cd_endereco_faturamento = value; }
        }

        /// <summary>
        /// Carregar fills this from the cd_cliente_solicitante column, and GerarXml writes it back
        /// as cd_solicitante.
        /// </summary>
        public int CodigoSolicitante
        {
            get { return v_cd_solicitante; }
            set { v_cd_solicitante = value; }
        }

        public DateTime DataSolicitacao
        {
            get { return v_dt_solicitacao; }
            set { v_dt_solicitacao = value; }
        }

        public int CodigoTipo
        {
            get { return v_cd_tipo; }
            set { v_cd_tipo = value; }
        }

        public string Observacao
        {
            get { return v_ds_observacao; }
            set { v_ds_observacao = value; }
        }

        public string PurchaseOrderOrdemServico
        {
            get { return v_ds_po_ordem_servico; }
            set { v_ds_po_ordem_servico = value; }
        }

        public string ItemPurchaseOrderOrdemServico
        {
            get { return v_ds_item_po_ordem_servico; }
            set { v_ds_item_po_ordem_servico = value; }
        }

        public int CodigoProduto
        {
            get { return v_cd_produto_ordem_servico; }
            set { v_cd_produto_ordem_servico = value; }
        }

        public DateTime DataInclusaoOrdemServico
        {
            get { return v_dt_inclusao; }
            set { v_dt_inclusao = value; }
        }

        public int Pessoa
        {
            get { return v_cd_pessoa; }
            set { v_cd_pessoa = value; }
        }

        public int Telefone
        {
            get { return v_cd_telefone; }
            set { v_cd_telefone = value; }
        }

        public int CodigoPaciente
        {
            get { return v_cd_paciente; }
            set { v_cd_paciente = value; }
        }

        public int EnderecoPaciente
        {
            get { return v_cd_endereco_paciente; }
            set { v_cd_endereco_paciente = value; }
        }

        public int PessoaPaciente
        {
            get { return v_cd_pessoa_paciente; }
            set { v_cd_pessoa_paciente = value; }
        }

        public int TelefonePaciente
        {
            get { return v_cd_telefone_paciente; }
            set { v_cd_telefone_paciente = value; }
        }

        /// <summary>
        /// Despite its name, this property backs v_cd_situacao_local_site, which is sent as
        /// cd_situacao of the local/site element; the address code is CodigoEnderecoLocalSite.
        /// </summary>
        public int CodigoLocalSite
        {
            get { return v_cd_situacao_local_site; }
            set { v_cd_situacao_local_site = value; }
        }

        /// <summary>
        /// Written by GerarXml as attribute nr_coordenada, without an _x suffix.
        /// </summary>
        public string NumeroCodernadaX
        {
            get { return v_nr_coordenada_x; }
            set { v_nr_coordenada_x = value; }
        }

        public string NumeroCodernadaY
        {
            get { return v_nr_coordenada_y; }
            set { v_nr_coordenada_y = value; }
        }

        /// <summary>
        /// Rows need the address columns listed on v_arr_endereco; setting null makes GerarXml
        /// throw when it reads Rows.
        /// </summary>
        public DataTable EnderecoSite
        {
            get { return v_arr_endereco; }
            set { v_arr_endereco = value; }
        }

        public int CodigoEnderecoLocalSite
        {
            get { return v_codigo_endereco_local_site; }
            set { v_codigo_endereco_local_site = value; }
        }

        /// <summary>
        /// Backs v_cd_situacao, the Acesso phase situation, not the order-level
        /// SituacaoOrdemServico.
        /// </summary>
        public int CodigoSituacaoAcesso
        {
            get { return v_cd_situacao; }
            set { v_cd_situacao = value; }
        }

        public DateTime DataSolicitacaoAcesso
        {
            get { return v_dt_solicitacao_acesso; }
            set { v_dt_solicitacao_acesso = value; }
        }

        public DateTime DataPeriodoDe
        {
            get { return v_dt_periodo_acesso_de; }
            set { v_dt_periodo_acesso_de = value; }
        }

        public DateTime DataPeriodoAte
        {
            get { return v_dt_periodo_acesso_ate; }
            set { v_dt_periodo_acesso_ate = value; }
        }

        public DateTime DataFinalizacaoAcesso
        {
            get { return v_dt_finalizacao; }
            set { v_dt_finalizacao = value; }
        }

        /// <summary>
        /// Only the cd_fornecedor column is read from these rows, and it is written out as
        /// cd_vistoriador.
        /// </summary>
        public DataTable VistoriadoresAcesso
        {
            get { return v_vistoriadoresAcesso; }
            set { v_vistoriadoresAcesso = value; }
        }

        //Vistoria
        public int CodigoSituacaoVistoria
        {
            get { return v_cd_situacao_vistoria; }
            set { v_cd_situacao_vistoria = value; }
        }

        public int CodigoVistoriador
        {
            get { return v_cd_vistoriador; }
            set { v_cd_vistoriador = value; }
        }

        public string descricaoPOVistoriador
        {
            get { return v_ds_po_vistoriador; }
            set { v_ds_po_vistoriador = value; }
        }

        public string Deslocamento
        {
            get { return v_ds_deslocamento; }
            set { v_ds_deslocamento = value; }
        }

        public decimal FatorDeslocamento
        {
            get { return v_fator_deslocamento; }
            set { v_fator_deslocamento = value; }
        }

        public decimal valorDeslocamento
        {
            get { return v_vlr_deslocamento; }
            set { v_vlr_deslocamento = value; }
        }

        public string Outros
        {
            get { return v_ds_outros; }
            set { v_ds_outros = value; }
        }

        public string CaminhoArquivo
        {
            get { return v_ds_caminho_arquivo; }
            set { v_ds_caminho_arquivo = value; }
        }

        public DateTime DataProgramadaVistoria 
        {
            get { return v_dt_programada_vistoria; }
            set { v_dt_programada_vistoria = value; }
        }

        public string PrevisaoTempo
        {
            get { return v_ds_previsao_tempo; }
            set { v_ds_previsao_tempo = value; }
        }

        public DateTime DataEfetivaVistoria 
        { 
            get { return v_dt_efetiva; }
            set { v_dt_efetiva = value; }
        }

        public DateTime DataEntregaVistoria 
        { 
            get { return v_dt_entrega_vistoria; }
            set { v_dt_entrega_vistoria = value; }
        }

        /// <summary>
        /// The field comment gives 1 to 5 as the expected range, with Int32.MinValue for unset;
        /// nothing here checks the range.
        /// </summary>
        public Int32 IndiceSatisfacaoVistoria
        {
            get { return v_ind_satisfacao_fornecedor_vistoria; }
            set { v_ind_satisfacao_fornecedor_vistoria = value; }
        }

        public Int32 DiasExecucaoVistoria
        {
            get { return v_nr_dias_execucao_vistoria; }
            set { v_nr_dias_execucao_vistoria = value; }
        }

        /// <summary>
        /// Filled by Carregar from the first result table; false when the column is missing or
        /// null.
        /// </summary>
        public bool PoGeradaVistoria
        {
            get { return v_fg_po_gerada_vistoria; }
            set { v_fg_po_gerada_vistoria = value; }
        }

        //Sprint 26 - Laudo
        public int CodigoSituacaoLaudo
        {
            get { return v_cd_situacao_laudo; }
            set { v_cd_situacao_laudo = value; }
        }

        public int CodigoCalculistaLaudo
        {
            get { return v_cd_calculista; }
            set { v_cd_calculista = value; }
        }

        public string descricaoArt
        {
            get { return v_ds_art; }
            set { v_ds_art = value; }
        }

        public string descricaoPOCalculista
        {
            get { return v_ds_po_calculista; }
            set { v_ds_po_calculista = value; }
        }

        public DateTime dataProgramadaLaudo
        {
            get { return v_dt_programada_laudo; }
            set { v_dt_programada_laudo = value; }
        }

        public DateTime dataEntregaLaudo
        {
            get { return v_dt_entrega_laudo; }
            set { v_dt_entrega_laudo = value; }
        }

        public Int32 IndiceSatisfacaoFornecedorLaudo
        {
            get { return v_ind_satisfacao_fornecedor_laudo; }
            set { v_ind_satisfacao_fornecedor_laudo = value; }
        }

        public Int32 DiasExecucaoLaudo
        {
            get { return v_nr_dias_execucao_laudo; }
            set { v_nr_dias_execucao_laudo = value; }
        }

        public bool PoGeradaLaudo
        {
            get { return v_fg_po_gerada_laudo; }
            set { v_fg_po_gerada_laudo = value; }
        }

        //Sprint 26 - Projeto
        public int CodigoSituacaoProjeto
        {
            get { return v_cd_situacao_projeto; }
            set { v_cd_situacao_projeto = value; }
        }

        public int CodigoProjetistaProjeto
        {
            get { return v_cd_projetista; }
            set { v_cd_projetista = value; }
        }

        public string DescricaoPOProjetista
        {
            get { return v_ds_po_projetista; }
            set { v_ds_po_projetista = value; }
        }

        public DateTime DataEntregaProjeto
        {
            get { return v_dt_entrega_projeto; }
            set { v_dt_entrega_projeto = value; }
        }

        public DateTime DataProgramadaProjeto
        {
            get { return v_dt_programada_projeto; }
            set { v_dt_programada_projeto = value; }
        }

        public Int32 IndiceSatistacaoFornecedorProjeto
        {
            get { return v_ind_satisfacao_fornecedor_projeto; }
            set { v_ind_satisfacao_fornecedor_projeto = value; }
        }

        public Int32 DiasExecucaoProjeto
        {
            get { return v_nr_dias_execucao_projeto; }
            set { v_nr_dias_execucao_projeto = value; }
        }

        public bool PoGeradaProjeto 
        {
            get { return v_fg_po_gerada_projeto; }
            set { v_fg_po_gerada_projeto = value; }
        }

        // Fase: Status_Entrega
        public int CodigoSituacaoStatusEntrega
        {
            get { return v_cd_situacao_status_entrega; }
            set { v_cd_situacao_status_entrega = value; }
        }

        public bool Revisao
        {
            get { return v_fg_revisao; }
            set { v_fg_revisao = value; }
        }

        /// <summary>
        /// Backs v_dt_entrega_vistoriador, which is sent as dt_entrega_vistoriador.
        /// </summary>
        public DateTime DataEntregaStatusEntrega
        {
            get { return v_dt_entrega_vistoriador; }
            set { v_dt_entrega_vistoriador = value; }
        }

        /// <summary>
        /// Backs v_dt_previsao_vistoriador, which is sent as dt_previsao_vistoriador.
        /// </summary>
        public DateTime DataPrevisaoEntregaStatusEntrega
        {
            get { return v_dt_previsao_vistoriador; }
            set { v_dt_previsao_vistoriador = value; }
        }


        public DateTime DataEntregaRevisaoStatusEntrega
        {
            get { return v_dt_entrega_revisao; }
            set { v_dt_entrega_revisao = value; }
        }
        /// <summary>
        /// Despite its name, this property backs v_dt_aprovacao_vistoriador. GerarXml writes it
        /// inside the status-entrega element as dt_aprovacao_vistoriador, and Carregar reads it
        /// from result table 8, not from the projeto table.
        /// </summary>
        public DateTime DataAprovacaoProjeto
        {
            get { return v_dt_aprovacao_vistoriador; }
            set { v_dt_aprovacao_vistoriador = value; }
        }

        /// <summary>
        /// May be set to null; GerarXml checks for that before reading rows.
        /// </summary>
        public DataTable PecasManutencao
        {
            get { return v_dt_pecas_manutencao; }
            set { v_dt_pecas_manutencao = value; }
        }

        #endregion

        #region Métodos

        /// <summary>
        /// Builds the single XML string passed to the insert, update and purchase-order procedures.
        /// The layout is xml &gt; dados_ordem_servico &gt; dado_ordem_servico, with the order's own
        /// values first, followed by product lines, addresses, one element per phase, vistoriador
        /// rows and peças. The local/site, access, vistoria, laudo, projeto and status-entrega
        /// elements are always emitted, even when every value in them is unset. The address,
        /// vistoriador and peças lists appear only when they have rows.
        /// </summary>
        protected virtual string GerarXml()
        {
            // The writer fills this StringWriter, and its text is returned after Close.
            StringWriter txtWriter = new StringWriter();

            // XmlTextWriter writes an XML declaration only when WriteStartDocument is called, and
            // that is never called here, so the text starts directly with the xml element.
            XmlWriter xw = new XmlTextWriter(txtWriter);

            xw.WriteStartElement("xml");

            xw.WriteStartElement("dados_ordem_servico");

            xw.WriteStartElement("dado_ordem_servico");

            // The order-level values come right after dado_ordem_servico opens and before any
            // child element starts, which keeps them on that element.
            clsUtil.EscreverAtributo(xw, "cd_ordem_servico", v_cd_ordem_servico);
            clsUtil.EscreverAtributo(xw, "cd_orcamento", v_cd_orcamento);
            clsUtil.EscreverAtributo(xw, "cd_usuario_inclusao", v_cd_usuario_inclusao);
            clsUtil.EscreverAtributo(xw, "dt_inclusao", v_dt_inclusao);
            clsUtil.EscreverAtributo(xw, "cd_cliente", v_cd_cliente);
            // Enums are written as integers, so Nulo goes out as Int32.MinValue and, for example,
            // AprovadoParcialmente goes out as 3.
            clsUtil.EscreverAtributo(xw, "ind_situacao", Convert.ToInt32(v_ind_situacao) );
            clsUtil.EscreverAtributo(xw, "ind_fase", Convert.ToInt32(v_ind_fase) );
            clsUtil.EscreverAtributo(xw, "cd_endereco_faturamento", v_cd_endereco_faturamento);
            clsUtil.EscreverAtributo(xw, "cd_solicitante", v_cd_solicitante );
            clsUtil.EscreverAtributo(xw, "dt_solicitacao", v_dt_solicitacao);
            clsUtil.EscreverAtributo(xw, "cd_tipo", v_cd_tipo );
            clsUtil.EscreverAtributo(xw, "ds_observacao", v_ds_observacao);
            clsUtil.EscreverAtributo(xw, "ds_po", v_ds_po_ordem_servico);
            clsUtil.EscreverAtributo(xw, "ds_item_po", v_ds_item_po_ordem_servico);
            clsUtil.EscreverAtributo(xw, "cd_pessoa", v_cd_pessoa);
            clsUtil.EscreverAtributo(xw, "cd_paciente", v_cd_paciente);
            clsUtil.EscreverAtributo(xw, "cd_endereco_paciente", v_cd_endereco_paciente);
            clsUtil.EscreverAtributo(xw, "cd_pessoa_paciente", v_cd_pessoa_paciente);
            clsUtil.EscreverAtributo(xw, "cd_telefone_paciente", v_cd_telefone_paciente);
            clsUtil.EscreverAtributo(xw, "cd_telefone", v_cd_telefone);

            // Each product writes into the same writer, so its output nests inside
            // dado_ordem_servico; the foreach cast throws InvalidCastException for any item that
            // is not a clsOrdemServicoProduto.
            foreach (clsOrdemServicoProduto ordem_servico_produto in v_ordem_servico_produto)
            {
                ordem_servico_produto.GerarXml(xw);
            }

            // Sprint 24
            // Cria lista de endereços 
            ArrayList x_list_OrdemServico_Endereco = new ArrayList();
            foreach (var item in v_arr_endereco.Rows)
            {
                x_list_OrdemServico_Endereco.Add(item);
            }
            // An empty address table produces no enderecos element at all, rather than an empty
            // one.
            if (v_arr_endereco.Rows.Count > 0)
            {
                // Escreve tag aberta
                xw.WriteStartElement("enderecos");

                for (int i = 0; i < v_arr_endereco.Rows.Count; i++)
                {
                    xw.WriteStartElement("endereco");
                    // Cell values are passed exactly as they sit in the row, as objects.
                    clsUtil.EscreverAtributo(xw, "cd_endereco", v_arr_endereco.Rows[i]["cd_endereco"]);
                    clsUtil.EscreverAtributo(xw, "cd_tipo_endereco", v_arr_endereco.Rows[i]["cd_tipo_endereco"]);
                    clsUtil.EscreverAtributo(xw, "ds_endereco", v_arr_endereco.Rows[i]["ds_endereco"]);
                    // The nr_endereco column goes out under the attribute name nr_numero.
                    clsUtil.EscreverAtributo(xw, "nr_numero", v_arr_endereco.Rows[i]["nr_endereco"]);
                    clsUtil.EscreverAtributo(xw, "ds_complemento", v_arr_endereco.Rows[i]["ds_complemento"]);
                    clsUtil.EscreverAtributo(xw, "ds_bairro", v_arr_endereco.Rows[i]["ds_bairro"]);
                    clsUtil.EscreverAtributo(xw, "nr_cep", v_arr_endereco.Rows[i]["nr_cep"]);
                    clsUtil.EscreverAtributo(xw, "ds_cidade", v_arr_endereco.Rows[i]["ds_cidade"]);
                    clsUtil.EscreverAtributo(xw, "ds_uf", v_arr_endereco.Rows[i]["ds_uf"]);
                    xw.WriteEndElement();
                }

                // Escreve tag fechada
                xw.WriteEndElement();
            }

            // Tag Local/Site
            xw.WriteStartElement("dado_ordem_servico_local_site");
            // Written as a child of dado_ordem_servico even when all four values are unset.
            clsUtil.EscreverAtributo(xw, "cd_endereco", v_codigo_endereco_local_site);
            clsUtil.EscreverAtributo(xw, "nr_coordenada", v_nr_coordenada_x);
            clsUtil.EscreverAtributo(xw, "nr_coordenada_y", v_nr_coordenada_y);
            clsUtil.EscreverAtributo(xw, "cd_situacao", v_cd_situacao_local_site);
            xw.WriteEndElement();

            // Tag Acesso 
            xw.WriteStartElement("dado_ordem_servico_acesso");
            // The attribute names cd_situacao and dt_solicitacao repeat names used on other
            // elements; the receiving procedure can tell them apart only by the enclosing element.
            clsUtil.EscreverAtributo(xw, "cd_situacao", v_cd_situacao);
            clsUtil.EscreverAtributo(xw, "dt_solicitacao", v_dt_solicitacao_acesso);
            clsUtil.EscreverAtributo(xw, "dt_periodo_acesso_de", v_dt_periodo_acesso_de);
            clsUtil.EscreverAtributo(xw, "dt_periodo_acesso_ate", v_dt_periodo_acesso_ate);
            clsUtil.EscreverAtributo(xw, "dt_finalizacao", v_dt_finalizacao);
            xw.WriteEndElement();

            // Seta vistoriadores
            if (v_vistoriadoresAcesso.Rows.Count > 0)
            {
                // Each row yields one vistoriador element whose cd_vistoriador attribute comes
                // from the row's cd_fornecedor column.
                xw.WriteStartElement("dado_ordem_servico_acesso_vistoriador");
                for (int i = 0; i < v_vistoriadoresAcesso.Rows.Count; i++)
                {
                    xw.WriteStartElement("vistoriador");
                    clsUtil.EscreverAtributo(xw, "cd_vistoriador", v_vistoriadoresAcesso.Rows[i]["cd_fornecedor"]);
                    xw.WriteEndElement();
                }
                xw.WriteEndElement();
            }

            // Tag Vistoria 
            xw.WriteStartElement("dado_ordem_servico_vistoria");
            // The situation code written here is the same v_cd_situacao_vistoria that Carregar
            // reads from result table 5.
            clsUtil.EscreverAtributo(xw, "cd_situacao", v_cd_situacao_vistoria);
            clsUtil.EscreverAtributo(xw, "cd_vistoriador", v_cd_vistoriador);
            clsUtil.EscreverAtributo(xw, "ds_po_vistoriador", v_ds_po_vistoriador);
            clsUtil.EscreverAtributo(xw, "ds_deslocamento", v_ds_deslocamento);
            // The amount and the factor are sent exactly as stored; neither is computed in this
            // method.
            clsUtil.EscreverAtributo(xw, "vlr_deslocamento", v_vlr_deslocamento);
            clsUtil.EscreverAtributo(xw, "nr_fator_deslocamento", v_fator_deslocamento );
            clsUtil.EscreverAtributo(xw, "ds_outros", v_ds_outros);
            clsUtil.EscreverAtributo(xw, "ds_caminho_arquivo", v_ds_caminho_arquivo);
            clsUtil.EscreverAtributo(xw, "dt_programada_vistoria", v_dt_programada_vistoria);
            clsUtil.EscreverAtributo(xw, "ds_previsao_tempo", v_ds_previsao_tempo);
            clsUtil.EscreverAtributo(xw, "dt_efetiva", v_dt_efetiva);
            clsUtil.EscreverAtributo(xw, "dt_entrega_vistoria", v_dt_entrega_vistoria);
            clsUtil.EscreverAtributo(xw, "ind_satisfacao_fornecedor_vistoria", v_ind_satisfacao_fornecedor_vistoria);
            // Every phase element uses nr_dias_execucao for its own day count, so the parent
            // element decides which phase the count belongs to.
            clsUtil.EscreverAtributo(xw, "nr_dias_execucao", v_nr_dias_execucao_vistoria);
            xw.WriteEndElement();

            // Tag Laudo
            xw.WriteStartElement("dado_ordem_servico_laudo");
            // Laudo values, loaded by Carregar from result table 6.
            clsUtil.EscreverAtributo(xw, "cd_situacao", v_cd_situacao_laudo);
            clsUtil.EscreverAtributo(xw, "cd_calculista", v_cd_calculista);
            clsUtil.EscreverAtributo(xw, "ds_art", v_ds_art);
            clsUtil.EscreverAtributo(xw, "ds_po_calculista", v_ds_po_calculista);
            clsUtil.EscreverAtributo(xw, "dt_programada_laudo", v_dt_programada_laudo);
            clsUtil.EscreverAtributo(xw, "dt_entrega_laudo", v_dt_entrega_laudo);
            clsUtil.EscreverAtributo(xw, "ind_satisfacao_fornecedor_laudo", v_ind_satisfacao_fornecedor_laudo);
            clsUtil.EscreverAtributo(xw, "nr_dias_execucao", v_nr_dias_execucao_laudo);
            xw.WriteEndElement();

            // Tag Projeto
            xw.WriteStartElement("dado_ordem_servico_projeto");
            // Projeto values, loaded by Carregar from result table 7.
            clsUtil.EscreverAtributo(xw, "cd_situacao", v_cd_situacao_projeto);
            clsUtil.EscreverAtributo(xw, "cd_projetista", v_cd_projetista);
            clsUtil.EscreverAtributo(xw, "ds_po_projetista", v_ds_po_projetista);
            clsUtil.EscreverAtributo(xw, "dt_entrega_projeto", v_dt_entrega_projeto);
            clsUtil.EscreverAtributo(xw, "dt_programada_projeto", v_dt_programada_projeto);
            clsUtil.EscreverAtributo(xw, "ind_satisfacao_fornecedor_projeto", v_ind_satisfacao_fornecedor_projeto);
            clsUtil.EscreverAtributo(xw, "nr_dias_execucao", v_nr_dias_execucao_projeto);
            xw.WriteEndElement();

            // Tag Status Entrega
            xw.WriteStartElement("dado_ordem_servico_status_entrega");
            // Status-entrega values, loaded by Carregar from result table 8, including the
            // revision flag and the approval date exposed as DataAprovacaoProjeto.
            clsUtil.EscreverAtributo(xw, "cd_situacao", v_cd_situacao_status_entrega);
            clsUtil.EscreverAtributo(xw, "fg_revisao", v_fg_revisao);
            clsUtil.EscreverAtributo(xw, "dt_entrega_vistoriador", v_dt_entrega_vistoriador);
            clsUtil.EscreverAtributo(xw, "dt_previsao_vistoriador", v_dt_previsao_vistoriador);
            clsUtil.EscreverAtributo(xw, "dt_entrega_revisao", v_dt_entrega_revisao);
            clsUtil.EscreverAtributo(xw, "dt_aprovacao_vistoriador", v_dt_aprovacao_vistoriador);
            xw.WriteEndElement();

            //sprint 45 - WorkFlow 3 - Tag Peças
            if (v_dt_pecas_manutencao != null && v_dt_pecas_manutencao.Rows.Count > 0)
            {
                // Written only after the null and row-count guard above, because PecasManutencao
                // is the one table that may be set to null.
                xw.WriteStartElement("dados_pecas_manutencao");
                foreach (DataRow item in v_dt_pecas_manutencao.Rows)
                {
                    xw.WriteStartElement("dado_pecas_manutencao");
                    // Each row must contain all twelve columns read in this loop; a missing one
                    // throws ArgumentException from the DataRow indexer.
                    clsUtil.EscreverAtributo(xw, "cd_ordem_servico", item["cd_ordem_servico"]);
                    clsUtil.EscreverAtributo(xw, "cd_produto", item["cd_produto"]);
                    clsUtil.EscreverAtributo(xw, "nr_quantidade", item["nr_quantidade"]);
                    clsUtil.EscreverAtributo(xw, "cd_inventario", item["cd_inventario"]);
                    clsUtil.EscreverAtributo(xw, "ds_caminho_anexo_tecnico_1", item["ds_caminho_anexo_tecnico_1"]);
                    clsUtil.EscreverAtributo(xw, "ds_caminho_anexo_tecnico_2", item["ds_caminho_anexo_tecnico_2"]);
                    clsUtil.EscreverAtributo(xw, "ds_caminho_anexo_tecnico_3", item["ds_caminho_anexo_tecnico_3"]);
                    clsUtil.EscreverAtributo(xw, "fg_mapeamento_realizado", item["fg_mapeamento_realizado"]);
                    clsUtil.EscreverAtributo(xw, "cd_orcamento", item["cd_orcamento"]);
                    clsUtil.EscreverAtributo(xw, "dt_inclusao_orcamento", item["dt_inclusao_orcamento"]);
                    //Sprint 48 - campos adicionados posteriormente para manter a consistencia do valor total
                    clsUtil.EscreverAtributo(xw, "cd_produto_peca_manutencao", item["cd_produto_peca_manutencao"]);
                    clsUtil.EscreverAtributo(xw, "nr_numero_serie", item["nr_numero_serie"]);
                    xw.WriteEndElement();
                }
                xw.WriteEndElement();
            }

            // Closes dado_ordem_servico; the next two calls close dados_ordem_servico and xml, in
            // reverse order of opening.
            xw.WriteEndElement();

            xw.WriteEndElement();

            xw.WriteEndElement();

            // Close flushes the writer, so the StringWriter holds the complete document before it
            // is read.
            xw.Close();
            return txtWriter.ToString();
        }

		/// <summary>
		/// Loads one order by code through the select procedure, which must return at least ten
		/// result tables in a fixed order: header, product lines, local/site, access,
		/// vistoriadores, vistoria, laudo, projeto, status entrega and peças. Fields whose table
		/// has no rows keep their current values, which on a fresh object are the constructor
		/// sentinels. Only the first table's columns are checked with Columns.Contains; tables 2, 3
		/// and 5 to 8 must have every column read, or the indexer throws.
		/// </summary>
		public virtual void Carregar(int codigoOrdemServico)
		{
            // The code goes through MinValueToNull, the same argument wrapper every call in this
            // class uses.
            DataSet ds = SqlHelper.ExecuteDataset(	v_connectionstring,
				                                    c_pr_seleciona,
				                                    MinValueToNull(codigoOrdemServico));

			// Primeira Tabela
            if (ds.Tables[0].Rows.Count > 0)
            {
                // Each header column is read only if present, and DBNull maps to the field's
                // sentinel; for example, a null cd_orcamento gives Int32.MinValue, which is also
                // the constructor default.
                if (ds.Tables[0].Columns.Contains("cd_ordem_servico"))
                    v_cd_ordem_servico = ds.Tables[0].Rows[0]["cd_ordem_servico"] == DBNull.Value ? Int32.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_ordem_servico"]);
                if (ds.Tables[0].Columns.Contains("cd_orcamento"))
                    v_cd_orcamento = ds.Tables[0].Rows[0]["cd_orcamento"] == DBNull.Value ? Int32.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_orcamento"]);
                if (ds.Tables[0].Columns.Contains("cd_cliente"))
                    v_cd_cliente = ds.Tables[0].Rows[0]["cd_cliente"] == DBNull.Value ? Int32.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_cliente"]);
                // The cd_cliente_solicitante column feeds v_cd_solicitante, which GerarXml sends
                // back as cd_solicitante.
                if (ds.Tables[0].Columns.Contains("cd_cliente_solicitante"))
                    v_cd_solicitante = ds.Tables[0].Rows[0]["cd_cliente_solicitante"] == DBNull.Value ? Int32.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_cliente_solicitante"]);
                // A null ind_situacao becomes Int32.MinValue before the cast, which is
                // eSituacaoOrdemServico.Nulo; a stored 3 becomes AprovadoParcialmente.
                if (ds.Tables[0].Columns.Contains("ind_situacao"))
                    v_ind_situacao = (eSituacaoOrdemServico)(ds.Tables[0].Rows[0]["ind_situacao"] == DBNull.Value ? Int32.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["ind_situacao"]));
                // The same mapping applies to the phase: null gives eFases.Nulo, and a stored 9
                // gives AnaliseTecnica.
                if (ds.Tables[0].Columns.Contains("ind_fase"))
                    v_ind_fase = (eFases)(ds.Tables[0].Rows[0]["ind_fase"] == DBNull.Value ? Int32.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["ind_fase"]));
                if (ds.Tables[0].Columns.Contains("cd_endereco_faturamento"))
                    v_cd_endereco_faturamento = ds.Tables[0].Rows[0]["cd_endereco_faturamento"] == DBNull.Value ? Int32.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_endereco_faturamento"]);
                if (ds.Tables[0].Columns.Contains("dt_solicitacao"))
                    v_dt_solicitacao = ds.Tables[0].Rows[0]["dt_solicitacao"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(ds.Tables[0].Rows[0]["dt_solicitacao"]);
                if (ds.Tables[0].Columns.Contains("cd_tipo"))
                    v_cd_tipo = ds.Tables[0].Rows[0]["cd_tipo"] == DBNull.Value ? Int32.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_tipo"]);
                if (ds.Tables[0].Columns.Contains("ds_observacao"))
                    v_ds_observacao = ds.Tables[0].Rows[0]["ds_observacao"] == DBNull.Value ? string.Empty : ds.Tables[0].Rows[0]["ds_observacao"].ToString();
                if (ds.Tables[0].Columns.Contains("ds_po"))
                    v_ds_po_ordem_servico = ds.Tables[0].Rows[0]["ds_po"] == DBNull.Value ? string.Empty : ds.Tables[0].Rows[0]["ds_po"].ToString();
                if (ds.Tables[0].Columns.Contains("ds_item_po"))
                    v_ds_item_po_ordem_servico = ds.Tables[0].Rows[0]["ds_item_po"] == DBNull.Value ? string.Empty : ds.Tables[0].Rows[0]["ds_item_po"].ToString();
                // The header's cd_produto fills the order-level product code, separate from the
                // product lines in the second table.
                if (ds.Tables[0].Columns.Contains("cd_produto"))
                    v_cd_produto_ordem_servico = ds.Tables[0].Rows[0]["cd_produto"] == DBNull.Value ? Int32.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_produto"]);
                if (ds.Tables[0].Columns.Contains("dt_inclusao"))
                    v_dt_inclusao = ds.Tables[0].Rows[0]["dt_inclusao"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(ds.Tables[0].Rows[0]["dt_inclusao"]);
                if (ds.Tables[0].Columns.Contains("cd_pessoa"))
                    v_cd_pessoa = ds.Tables[0].Rows[0]["cd_pessoa"] == DBNull.Value ? Int32.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_pessoa"]);
                if (ds.Tables[0].Columns.Contains("cd_telefone"))
                    v_cd_telefone = ds.Tables[0].Rows[0]["cd_telefone"] == DBNull.Value ? Int32.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_telefone"]);
                if (ds.Tables[0].Columns.Contains("cd_paciente"))
                    v_cd_paciente = ds.Tables[0].Rows[0]["cd_paciente"] == DBNull.Value ? Int32.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_paciente"]);
                if (ds.Tables[0].Columns.Contains("cd_endereco_paciente"))
                    v_cd_endereco_paciente = ds.Tables[0].Rows[0]["cd_endereco_paciente"] == DBNull.Value ? Int32.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_endereco_paciente"]);
                if (ds.Tables[0].Columns.Contains("cd_pessoa_paciente"))
                    v_cd_pessoa_paciente = ds.Tables[0].Rows[0]["cd_pessoa_paciente"] == DBNull.Value ? Int32.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_pessoa_paciente"]);
                if (ds.Tables[0].Columns.Contains("cd_telefone_paciente"))
                    v_cd_telefone_paciente = ds.Tables[0].Rows[0]["cd_telefone_paciente"] == DBNull.Value ? Int32.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_telefone_paciente"]);

                // The && short-circuits, so a null flag becomes false without Convert.ToBoolean
                // ever being called on DBNull.
                if (ds.Tables[0].Columns.Contains("fg_po_gerada_vistoria"))
                    v_fg_po_gerada_vistoria = ds.Tables[0].Rows[0]["fg_po_gerada_vistoria"] != DBNull.Value && Convert.ToBoolean(ds.Tables[0].Rows[0]["fg_po_gerada_vistoria"]);
                if (ds.Tables[0].Columns.Contains("fg_po_gerada_laudo"))
                    v_fg_po_gerada_laudo = ds.Tables[0].Rows[0]["fg_po_gerada_laudo"] != DBNull.Value && Convert.ToBoolean(ds.Tables[0].Rows[0]["fg_po_gerada_laudo"]);
                if (ds.Tables[0].Columns.Contains("fg_po_gerada_projeto"))
                    v_fg_po_gerada_projeto = ds.Tables[0].Rows[0]["fg_po_gerada_projeto"] != DBNull.Value && Convert.ToBoolean(ds.Tables[0].Rows[0]["fg_po_gerada_projeto"]);
            }

            // Segunda Tabela
			foreach ( DataRow dtrProduto in ds.Tables[1].Rows )
			{
				// Each row builds a product through its DataRow constructor and is appended. The
				// list is not cleared first, so calling Carregar twice on one instance keeps the
				// lines from the first call as well.
				clsOrdemServicoProduto ordemServicoProduto = new clsOrdemServicoProduto(dtrProduto);
				v_ordem_servico_produto.Add(ordemServicoProduto);
			}

            
            // Tabela de Local/Site
            if (ds.Tables[2].Rows.Count > 0)
            {
                // Only the first row of each phase table is read; any further rows are ignored.
                v_cd_situacao_local_site = ds.Tables[2].Rows[0]["cd_situacao"] == DBNull.Value ? Int32.MinValue : Convert.ToInt32(ds.Tables[2].Rows[0]["cd_situacao"]);
                v_nr_coordenada_x = ds.Tables[2].Rows[0]["nr_coordenada_x"] == DBNull.Value ? string.Empty : ds.Tables[2].Rows[0]["nr_coordenada_x"].ToString();
                v_nr_coordenada_y = ds.Tables[2].Rows[0]["nr_coordenada_y"] == DBNull.Value ? string.Empty : ds.Tables[2].Rows[0]["nr_coordenada_y"].ToString();
                v_codigo_endereco_local_site = ds.Tables[2].Rows[0]["cd_endereco"] == DBNull.Value ? Int32.MinValue : Convert.ToInt32(ds.Tables[2].Rows[0]["cd_endereco"]);
            }

            // Tabela Acesso
            if (ds.Tables[3].Rows.Count > 0)
            {
                // The access situation goes to v_cd_situacao, exposed as CodigoSituacaoAcesso.
                v_cd_situacao = ds.Tables[3].Rows[0]["cd_situacao"] == DBNull.Value ? Int32.MinValue : Convert.ToInt32(ds.Tables[3].Rows[0]["cd_situacao"]);
                v_dt_solicitacao_acesso = ds.Tables[3].Rows[0]["dt_solicitacao_acesso"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(ds.Tables[3].Rows[0]["dt_solicitacao_acesso"]);
                v_dt_periodo_acesso_de = ds.Tables[3].Rows[0]["dt_periodo_acesso_de"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(ds.Tables[3].Rows[0]["dt_periodo_acesso_de"]);
                v_dt_periodo_acesso_ate = ds.Tables[3].Rows[0]["dt_periodo_acesso_ate"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(ds.Tables[3].Rows[0]["dt_periodo_acesso_ate"]);
                v_dt_finalizacao = ds.Tables[3].Rows[0]["dt_finalizacao"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(ds.Tables[3].Rows[0]["dt_finalizacao"]);
            }

            // Carrega dados dos vistoriadores
            if (ds.Tables[4].Rows.Count > 0)
            {
                // The result table itself is kept by reference, not copied, and it replaces the
                // current vistoriador rows only when it is non-empty.
                v_vistoriadoresAcesso = ds.Tables[4];
            }

            // Tabela Vistoria
            if (ds.Tables[5].Rows.Count > 0)
            {
                v_cd_situacao_vistoria = ds.Tables[5].Rows[0]["cd_situacao_vistoria"] == DBNull.Value ? Int32.MinValue : Convert.ToInt32(ds.Tables[5].Rows[0]["cd_situacao_vistoria"]);
                v_cd_vistoriador = ds.Tables[5].Rows[0]["cd_vistoriador"] == DBNull.Value ? Int32.MinValue : Convert.ToInt32(ds.Tables[5].Rows[0]["cd_vistoriador"]);
                // The ds_po_vistoriado column feeds v_ds_po_vistoriador.
                v_ds_po_vistoriador = ds.Tables[5].Rows[0]["ds_po_vistoriado"] == DBNull.Value ? string.Empty : ds.Tables[5].Rows[0]["ds_po_vistoriado"].ToString();
                v_ds_deslocamento = ds.Tables[5].Rows[0]["ds_deslocamento"] == DBNull.Value ? string.Empty : ds.Tables[5].Rows[0]["ds_deslocamento"].ToString();
                // Null amounts become Decimal.MinValue, matching the constructor default.
                v_vlr_deslocamento = ds.Tables[5].Rows[0]["vlr_deslocamento"] == DBNull.Value ? Decimal.MinValue : Convert.ToDecimal(ds.Tables[5].Rows[0]["vlr_deslocamento"]);
                v_fator_deslocamento = ds.Tables[5].Rows[0]["nr_fator_deslocamento"] == DBNull.Value ? Decimal.MinValue : Convert.ToDecimal(ds.Tables[5].Rows[0]["nr_fator_deslocamento"]);
                v_ds_outros = ds.Tables[5].Rows[0]["ds_outros"] == DBNull.Value ? string.Empty : ds.Tables[5].Rows[0]["ds_outros"].ToString();
                v_ds_caminho_arquivo = ds.Tables[5].Rows[0]["ds_caminho_arquivo"] == DBNull.Value ? string.Empty : ds.Tables[5].Rows[0]["ds_caminho_arquivo"].ToString();
                v_dt_programada_vistoria = ds.Tables[5].Rows[0]["dt_programada_vistoria"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(ds.Tables[5].Rows[0]["dt_programada_vistoria"]);
                v_ds_previsao_tempo = ds.Tables[5].Rows[0]["ds_previsao_tempo"] == DBNull.Value ? string.Empty : ds.Tables[5].Rows[0]["ds_previsao_tempo"].ToString();
                v_dt_efetiva = ds.Tables[5].Rows[0]["dt_efetiva"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(ds.Tables[5].Rows[0]["dt_efetiva"]);
                v_dt_entrega_vistoria = ds.Tables[5].Rows[0]["dt_entrega_vistoria"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(ds.Tables[5].Rows[0]["dt_entrega_vistoria"]);
                v_ind_satisfacao_fornecedor_vistoria = ds.Tables[5].Rows[0]["ind_satisfacao_fornecedor_vistoria"] == DBNull.Value ? Int32.MinValue : Convert.ToInt32(ds.Tables[5].Rows[0]["ind_satisfacao_fornecedor_vistoria"]);
                // Each phase table names its day-count column nr_dias_execucao; the field that
                // receives it depends only on the table index.
                v_nr_dias_execucao_vistoria = ds.Tables[5].Rows[0]["nr_dias_execucao"] == DBNull.Value ? Int32.MinValue : Convert.ToInt32(ds.Tables[5].Rows[0]["nr_dias_execucao"]);
            }

            // Tabela Laudo
            if (ds.Tables[6].Rows.Count > 0)
            {
                v_cd_situacao_laudo = ds.Tables[6].Rows[0]["cd_situacao_laudo"] == DBNull.Value ? Int32.MinValue : Convert.ToInt32(ds.Tables[6].Rows[0]["cd_situacao_laudo"]);
                v_cd_calculista = ds.Tables[6].Rows[0]["cd_calculista"] == DBNull.Value ? Int32.MinValue : Convert.ToInt32(ds.Tables[6].Rows[0]["cd_calculista"]);
                v_ds_art = ds.Tables[6].Rows[0]["ds_art"] == DBNull.Value ? string.Empty : ds.Tables[6].Rows[0]["ds_art"].ToString();
                v_ds_po_calculista = ds.Tables[6].Rows[0]["ds_po_calculista"] == DBNull.Value ? string.Empty : ds.Tables[6].Rows[0]["ds_po_calculista"].ToString();
                v_dt_programada_laudo = ds.Tables[6].Rows[0]["dt_programada_laudo"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(ds.Tables[6].Rows[0]["dt_programada_laudo"]);
                v_dt_entrega_laudo = ds.Tables[6].Rows[0]["dt_entrega_laudo"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(ds.Tables[6].Rows[0]["dt_entrega_laudo"]);
                v_ind_satisfacao_fornecedor_laudo = ds.Tables[6].Rows[0]["ind_satisfacao_fornecedor_laudo"] == DBNull.Value ? Int32.MinValue : Convert.ToInt32(ds.Tables[6].Rows[0]["ind_satisfacao_fornecedor_laudo"]);
                v_nr_dias_execucao_laudo = ds.Tables[6].Rows[0]["nr_dias_execucao"] == DBNull.Value ? Int32.MinValue : Convert.ToInt32(ds.Tables[6].Rows[0]["nr_dias_execucao"]);
            }

            // Tabela Projeto
            if (ds.Tables[7].Rows.Count > 0)
            {
                v_cd_situacao_projeto = ds.Tables[7].Rows[0]["cd_situacao_projeto"] == DBNull.Value ? Int32.MinValue : Convert.ToInt32(ds.Tables[7].Rows[0]["cd_situacao_projeto"]);
                v_cd_projetista = ds.Tables[7].Rows[0]["cd_projetista"] == DBNull.Value ? Int32.MinValue : Convert.ToInt32(ds.Tables[7].Rows[0]["cd_projetista"]);
                v_ds_po_projetista = ds.Tables[7].Rows[0]["ds_po_projetista"] == DBNull.Value ? string.Empty : ds.Tables[7].Rows[0]["ds_po_projetista"].ToString();
                v_dt_entrega_projeto = ds.Tables[7].Rows[0]["dt_entrega_projeto"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(ds.Tables[7].Rows[0]["dt_entrega_projeto"]);
                v_ind_satisfacao_fornecedor_projeto = ds.Tables[7].Rows[0]["ind_satisfacao_fornecedor_projeto"] == DBNull.Value ? Int32.MinValue : Convert.ToInt32(ds.Tables[7].Rows[0]["ind_satisfacao_fornecedor_projeto"]);
                v_nr_dias_execucao_projeto = ds.Tables[7].Rows[0]["nr_dias_execucao"] == DBNull.Value ? Int32.MinValue : Convert.ToInt32(ds.Tables[7].Rows[0]["nr_dias_execucao"]);
                v_dt_programada_projeto = ds.Tables[7].Rows[0]["dt_programada_projeto"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(ds.Tables[7].Rows[0]["dt_programada_projeto"]);
            }

            // Tabela Status Entrega
            if (ds.Tables[8].Rows.Count > 0)
            {
                // Same first-row, null-to-sentinel pattern as the other phase tables.
                v_cd_situacao_status_entrega = ds.Tables[8].Rows[0]["cd_situacao_status_entrega"] == DBNull.Value ? Int32.MinValue : Convert.ToInt32(ds.Tables[8].Rows[0]["cd_situacao_status_entrega"]);
                // A null revision flag reads as false through the short-circuit.
                v_fg_revisao = ds.Tables[8].Rows[0]["fg_revisao"] != DBNull.Value && Convert.ToBoolean(ds.Tables[8].Rows[0]["fg_revisao"]);
                v_dt_entrega_vistoriador = ds.Tables[8].Rows[0]["dt_entrega_vistoriador"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(ds.Tables[8].Rows[0]["dt_entrega_vistoriador"]);
                v_dt_previsao_vistoriador = ds.Tables[8].Rows[0]["dt_previsao_vistoriador"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(ds.Tables[8].Rows[0]["dt_previsao_vistoriador"]);
                v_dt_entrega_revisao = ds.Tables[8].Rows[0]["dt_entrega_revisao"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(ds.Tables[8].Rows[0]["dt_entrega_revisao"]);
                v_dt_aprovacao_vistoriador = ds.Tables[8].Rows[0]["dt_aprovacao_vistoriador"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(ds.Tables[8].Rows[0]["dt_aprovacao_vistoriador"]);
            }

            // Assigned unconditionally, so an empty table 9 replaces any peças set earlier.
            v_dt_pecas_manutencao = ds.Tables[9];

            // The DataSet is disposed at the end, while tables 4 and 9 stay referenced by fields.
            ds.Dispose();
		}

		/// <summary>
		/// Runs the paged search procedure and returns its DataSet as is, without touching any
		/// field. Arguments reach the procedure in exactly the order listed in the MinValueToNull
		/// call, so that order must match the procedure's parameter order. statusOrdemServico is
		/// converted to its integer, so Nulo is passed as Int32.MinValue like the other unset
		/// numbers and dates.
		/// </summary>
		public DataSet Pesquisar(	int codigoCliente,
                                        clsOrdemServico.eSituacaoOrdemServico statusOrdemServico,
			                            int codigoOrdemServico,
			                            int codigoOrcamento,
										int pageSize,
										int pageNumber,
										string strSortExpression,
										DateTime dataDe,
										DateTime dataAte,
                                        int tipo,
			                            int cd_solicitante,
                                        int fase,
                                        int cd_fornecedor,
                                        int nRPS,
                                        int notaFiscal,
                                        bool chkRPSEmitido,
                                        bool chkNotaEmitida)
		{
			return SqlHelper.ExecuteDataset(	v_connectionstring,
				                                c_pr_seleciona_paginada,
				                                MinValueToNull(
																codigoCliente,
                                                                Convert.ToInt32(statusOrdemServico),
																codigoOrdemServico,
																codigoOrcamento,
																pageSize,
																pageNumber,
																strSortExpression,
																dataDe,
																dataAte,
                                                                tipo,
																cd_solicitante,
                                                                fase,
                                                                cd_fornecedor,
                                                                nRPS,
                                                                notaFiscal,
                                                                chkRPSEmitido,
                                                                chkNotaEmitida ));
		}

		/// <summary>
		/// Sends the whole object as XML, with the user code, to the update procedure and reads an
		/// integer from the first row of the first result table. Column 1 wins when it is non-null;
		/// otherwise column 0 is returned, or Int32.MinValue if that is null too. For example, a
		/// row (12, null) returns 12, (12, 40) returns 40, and (null, null) returns Int32.MinValue.
		/// An empty result or a row with fewer than two columns throws.
		/// </summary>
		public int Alterar(	int codigoUsuario)
		{
			DataSet ds = SqlHelper.ExecuteDataset(	v_connectionstring,
				                                    c_pr_altera,
				                                    MinValueToNull(GerarXml(), codigoUsuario)
				                                    );

			if (ds.Tables[0].Rows[0][1] != DBNull.Value)
				return Convert.ToInt32(ds.Tables[0].Rows[0][1]);
			else if (ds.Tables[0].Rows[0][0] == DBNull.Value)
				return Int32.MinValue;
			else
				return Convert.ToInt32(ds.Tables[0].Rows[0][0]);
		}

		/// <summary>
		/// Serializes the object and calls the insert procedure, returning the first cell of the
		/// first row, or Int32.MinValue when it is null. The returned code is not stored in
		/// CodigoOrdemServico, so a caller that keeps using this instance has to assign it. A
		/// result with no rows throws.
		/// </summary>
		public int Inserir(	int codigoUsuario )
		{
			DataSet ds = SqlHelper.ExecuteDataset(	v_connectionstring,
				c_pr_inclui,
				MinValueToNull(GerarXml(), codigoUsuario)
				);

			if (ds.Tables[0].Rows[0][0] == DBNull.Value)
				return Int32.MinValue;
			else
				return Convert.ToInt32(ds.Tables[0].Rows[0][0]);
		}

		/// <summary>
		/// Sends the full order XML plus tipoPO and the user code to the purchase-order procedure,
		/// so the XML reflects whatever phase values are currently held. It returns the first cell
		/// of the result, or Int32.MinValue when that cell is null. The PoGerada flags on this
		/// object are not updated by the call.
		/// </summary>
		public int GeraPurchaseOrder( int tipoPO, int codigoUsuario)
		{
            DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring,
                                                  c_pr_gera_purchase_order,
                                                  MinValueToNull(GerarXml(), tipoPO, codigoUsuario)
                                                  );

            if (ds.Tables[0].Rows[0][0] == DBNull.Value)
            {
                return Int32.MinValue;
            }
            else
            {
                return Convert.ToInt32(ds.Tables[0].Rows[0][0]);
            }
		}

        /// <summary>
        /// Calls the procedure named in c_pr_atualiza_dados_nf with the given code and flag, not
        /// with this instance's CodigoOrdemServico, so it can run without loading an order. The
        /// scalar result is discarded and no field changes.
        /// </summary>
        public void AtualizaDadosNF(int codigoOrdemServico, bool geraNFS)
        {
            SqlHelper.ExecuteScalar(v_connectionstring,
                                    c_pr_atualiza_dados_nf,
                                    MinValueToNull(codigoOrdemServico, geraNFS)
                                    );
		}
		#endregion
	}
}
