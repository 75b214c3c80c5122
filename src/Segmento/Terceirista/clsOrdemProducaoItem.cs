/*
 * Holds one production order item as a flat set of fields, loads it from a select procedure and
 * saves it back as XML text passed to stored procedures. Carregar fills the scalar fields, three
 * keyed child collections and several DataTables from a single multi-table result. Alterar and
 * MovimentaPlanilha serialize that state through GerarXml, while AtualizarPesagem sends only the
 * weight tables and times through GerarXmlPesagem. Unset values are marked by int.MinValue,
 * decimal.MinValue, DateTime.MinValue, empty strings or false, assigned by IniciarVariavel before
 * any load. The remaining methods each call one procedure with positional values and return or
 * discard its result.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Xml;
using System.IO;
using lormero.AcessoDados;
using System.Data.Common;
using lormero.Web.Controls.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using lormero.Negocio.Interfaces;
using lormero.Negocio.Segmento.Terceirista;

namespace lormero.Negocio.Segmento.Terceirista
{
    /// <summary>
    /// Inherits from clsBase, which is where v_connectionstring, MinValueToNull and the
    /// CarregaDataRow helpers come from, since none of them is declared here. Each database method
    /// receives the connection string anew, so an instance holds no open connection between calls.
    /// Callers normally create it empty and then call Carregar, or use the DataRow constructor,
    /// which does both.
    /// </summary>
    public class clsOrdemProducaoItem : clsBase, IclsOrdemProducaoItemNovo
    {
        #region atributos
        /// <summary>
        /// Key of the item. It stays int.MinValue until Carregar runs or CodigoOrdemProducaoItem is
        /// set. GerarXml, IncluirQualidade and IncluirProcedimento all write this field as
        /// cd_ordem_producao_item, so an unloaded instance sends the marker.
        /// </summary>
        private int v_cd_ordem_producao_item;
        private int v_cd_ordem_producao;
        private int v_cd_pedido_venda;
        private int v_cd_produto;
        private int v_nr_quantidade_bombonas;
        private DateTime v_dt_fabricacao;
        private DateTime v_dt_validade;
        /// <summary>
        /// Operation rows taken from result table 9 by Carregar. GerarXml sends only rows whose
        /// cd_usuario is not int.MinValue, and it reads the columns of every row by name, so any
        /// table assigned through Operacoes must carry those columns.
        /// </summary>
        protected DataTable v_dt_operacoes;
        private String v_ds_observacao;
        private String v_ds_observacao_envase;
        private String v_ds_tempo_1;
        private String v_ds_tempo_2;
        private String v_ds_tempo_3;
        private decimal v_nr_quantidade;
        private decimal v_nr_quantidade_produzida;
        private String v_nr_codigo_produto;
        private string v_ds_produto;
        /// <summary>
        /// Child collections keyed by the 0-based position of each row in its result table, as
        /// Carregar adds them. GerarXml walks Values rather than keys, and Dictionary does not
        /// promise to enumerate in key order, so output order is not guaranteed to follow the keys.
        /// </summary>
        protected Dictionary<int, clsOrdemProducaoItemMateriaPrima> v_ordem_producao_item_materia_prima;
        protected Dictionary<int, clsOrdemProducaoItemVolume> v_ordem_producao_item_volume;
        protected Dictionary<int, clsOrdemProducaoItemProcedimento> v_ordem_producao_item_procedimento;
        private String v_nr_lote;
        /// <summary>
        /// Kept as the Status enum. GerarXml sends its integer value, so Status.Aprovado is written
        /// as 3 and the initial Status.Nulo as 0.
        /// </summary>
        private Status v_fg_finalizado;
        /// <summary>
        /// Stage of the item. IniciarVariavel sets Nulo, whose value is int.MinValue, so that is
        /// the number GerarXml writes when no stage has been loaded or assigned.
        /// </summary>
        private eEstagioProducao v_ind_estagio_producao;
        private DateTime v_dt_inicio_pesagem;
        private DateTime v_dt_termino_pesagem;
        private int v_cd_usuario_pesagem;
        private int v_cd_usuario_termino_pesagem;
        private int v_cd_usuario_conferente_pesagem;
        private DateTime v_dt_inicio_producao;
        private DateTime v_dt_termino_producao;
        private int v_cd_usuario_producao;
        private DateTime v_dt_inicio_qualidade;
        private DateTime v_dt_termino_qualidade;
        private int v_cd_usuario_qualidade;
        private DateTime v_dt_liberacao_producao;
        private DateTime v_dt_termino_liberacao_producao;
        private int v_cd_usuario_liberacao;
        private DateTime v_dt_inicio_envase;
        private DateTime v_dt_termino_envase;
        private int v_cd_usuario_envase;
        private DateTime v_dt_inicio_rotulagem;
        private DateTime v_dt_termino_rotulagem;
        private int v_cd_usuario_rotulagem;
        private int v_cd_funil;
        private int v_cd_mangueira;
        private int v_cd_envasadora_envase;
        private int v_cd_balanca_envase;
        private int v_cd_datadora_envase;
        private int v_cd_usuario_envasadora_envase;
        private int v_cd_usuario_balanca_envase;
        private int v_cd_usuario_datadora_envase;
        private int v_cd_maquina_envase;
        private int v_cd_rotulagem;
        private int v_cd_reator;
        private string v_ds_reator;
        private decimal v_nr_quantidade_envasada;
        private decimal v_nr_quantidade_embalada;
        private int v_nr_quantidade_embalada_caixa;
        /// <summary>
        /// Eight pairs of pH readings kept as free text, so no numeric format or range is checked
        /// anywhere in this class. Pair N is read from ds_ph_baixo_N and ds_ph_cima_N by Carregar
        /// and written back under the same names by GerarXml.
        /// </summary>
        private string v_ds_ph_baixo_1;
        private string v_ds_ph_cima_1;
        private string v_ds_ph_baixo_2;
        private string v_ds_ph_cima_2;
        private string v_ds_ph_baixo_3;
        private string v_ds_ph_cima_3;
        private string v_ds_ph_baixo_4;
        private string v_ds_ph_cima_4;
        private string v_ds_ph_baixo_5;
        private string v_ds_ph_cima_5;
        private string v_ds_ph_baixo_6;
        private string v_ds_ph_cima_6;
        private string v_ds_ph_baixo_7;
        private string v_ds_ph_cima_7;
        private string v_ds_ph_baixo_8;
        private string v_ds_ph_cima_8;
        private String v_ds_aspecto;
        private String v_ds_viscosidade;
        /// <summary>
        /// Reset to 0 instead of int.MinValue and never read by Carregar, so a loaded item still
        /// writes ind_operacao as 0 unless IndicadorOperacao is assigned first.
        /// </summary>
        private int v_ind_operacao;
        private string v_ds_responsavel_selo;
        private string v_ds_responsavel_lote;
        private string v_ds_responsavel_retencao;
        private int v_cd_usuario_conferente;
        private DateTime v_dt_conferencia;
        /// <summary>
        /// Protected and read by Carregar from nr_adicao; GerarXml has no attribute for it, so
        /// PercentualAdicao changes are not included in what Alterar sends.
        /// </summary>
        protected decimal v_nr_adicao;
        protected String v_ds_observacao_qualidade;
        private int v_cd_usuario_producao_termino;
        private DateTime v_dt_termino_conferencia;
        /// <summary>
        /// Phase switches read by Carregar from the fg_fase_* columns and
        /// fg_utiliza_producao_personalizada. GerarXml writes none of them, so setting a Fase
        /// property changes only the in-memory value.
        /// </summary>
        private Boolean v_fg_utiliza_producao_personalizada;
        private Boolean v_fg_fase_pesagem_ordem_producao;
        private Boolean v_fg_fase_producao_ordem_producao;
        private Boolean v_fg_fase_liberacao_producao_ordem_producao;
        private Boolean v_fg_fase_controle_qualidade_processo_ordem_producao;
        private Boolean v_fg_fase_conferencia_embalagem_ordem_producao;
        private Boolean v_fg_fase_envase_ordem_producao;
        private Boolean v_fg_fase_rotulagem_ordem_producao;
        private decimal v_nr_perc_rendimento_obtido;
        private decimal v_nr_quantidade_produzida_kg;
        private String v_ds_justificativa;
        private decimal v_nr_quantidade_pesada;
        /// <summary>
        /// cd_inventario is written by GerarXml but not filled by Carregar, which reads
        /// cd_inventario_produto into the separate field below; the two codes are held apart.
        /// </summary>
        private int v_cd_inventario;
        private string v_ds_inventario;
        private int v_cd_inventario_produto;
        /// <summary>
        /// Raw-material result table kept as returned by Carregar, alongside the
        /// clsOrdemProducaoItemMateriaPrima objects built from the very same rows.
        /// </summary>
        private DataTable v_dt_ordem_producao_itens_materia_prima;
        private decimal v_nr_quantidade_rejeitada;
        private decimal v_nr_quantidade_perda;
        private decimal v_nr_quantidade_aprovada;
        private String v_ds_observacao_adicional;
        private DataTable v_dt_itens_qualidade;
        private bool v_fg_parcial;
        private DataTable v_dt_falha;
        private DataTable v_dt_ocorrencia;
        private DataTable v_dt_diario;
        private bool v_fg_utiliza_funil;
        private bool v_fg_utiliza_mangueira;
        private bool v_fg_higienizacao_maquina;
        private string v_ds_operador_higienizacao;
        private string v_ds_operador_maquina;
        private string v_ds_operador_pesagem;
        private string v_ds_operador_fechamento;
        private string v_ds_operador_rotulagem;
        private string v_ds_operador_datacao;
        private string v_ds_usuario_producao_termino;
        private string v_ds_usuario_Pesagem;
        private string v_ds_usuario_Producao;
        private string v_ds_usuario_CQP;
        private string v_ds_usuario_Liberacao_Producao;
        private string v_ds_usuario_Conferencia_Embalagem;
        private string v_ds_usuario_CQP_termino;
        private string v_ds_usuario_Envase;
        private string v_ds_usuario_Rotulagem;
        private string v_ds_usuario_envase_termino;
        private string v_ds_usuario_rotulagem_termino;
        /// <summary>
        /// Two tables built from one weight result: Carregar copies rows with nr_peso_embalagem
        /// into the first and rows with nr_peso_total into the second. GerarXmlPesagem reads both
        /// and sends the rows whose key column reads "0".
        /// </summary>
        private DataTable v_dt_pesagem_envase_embalagem;
        private DataTable v_dt_pesagem_envase_total;
        /// <summary>
        /// Not assigned in IniciarVariavel, so it holds the int default 0 rather than int.MinValue
        /// until CodigoWmsEndereco is set; GerarXml writes it as cd_wms_endereco in both cases.
        /// </summary>
        private int v_cd_wms_endereco;
        /// <summary>
        /// Material commitment and movement rows supplied by callers through dtMateriaisOp and
        /// dtMovimentaOp; nothing in this class fills them. GerarXml turns each row that passes its
        /// key test into a dados_itens_empenho_materiais or dados_itens_movimenta_materiais
        /// element.
        /// </summary>
        private DataTable v_dt_materiais_op;
        private DataTable v_dt_movimenta_op;
        private decimal v_nr_quantidade_avulsas;
        private decimal v_nr_embalagem_defeito;
        private decimal v_nr_pecas_recusadas_cq;
        private decimal v_nr_pecas_retencao_anvisa;
        private int v_cd_usuario_responsavel_pesagem;
        private int v_cd_balanca;
        private decimal v_nr_quantidade_itens;
        private decimal v_nr_peso_maximo;
        private decimal v_nr_peso_minimo;

        
        #endregion

        #region Metodos
        /// <summary>
        /// Builds a new two-column lookup table on every get, so each caller receives its own
        /// instance and can change it without affecting the next caller. Rows hold codes 1 to 4
        /// with their captions, in that order, under ind_tipo_solicitacao and ds_tipo_solicitacao.
        /// </summary>
        public DataTable dtTipoSolicitacao
        {
            get
            {
                DataTable dt = new DataTable();
                dt.Columns.Add(new DataColumn("ind_tipo_solicitacao", typeof(int)));
                dt.Columns.Add(new DataColumn("ds_tipo_solicitacao", typeof(string)));

                // One DataRow variable is reused: NewRow returns a fresh detached row each time
                // and Rows.Add attaches it, so reassigning dr afterwards does not touch rows
                // already added.
                DataRow dr;
                dr = dt.NewRow();
                dr[0] = 1;
                dr[1] = "Novo";
                dt.Rows.Add(dr);

                dr = dt.NewRow();
                dr[0] = 2;
                dr[1] = "Contratipo";
                dt.Rows.Add(dr);

                dr = dt.NewRow();
                dr[0] = 3;
                dr[1] = "Retrabalho";
                dt.Rows.Add(dr);

                dr = dt.NewRow();
                dr[0] = 4;
                dr[1] = "Pró-Ativo";
                dt.Rows.Add(dr);

                return dt;
            }
        }

        /// <summary>
        /// Same pattern with codes 1 and 2; a list bound to it must name
        /// ind_tipo_modelo_ordem_producao_item and ds_tipo_modelo_ordem_producao_item as its value
        /// and text fields.
        /// </summary>
        public DataTable dtTipoModeloProjetoSolicitacao
        {
            get
            {
                DataTable dt = new DataTable();
                dt.Columns.Add(new DataColumn("ind_tipo_modelo_ordem_producao_item", typeof(int)));
                dt.Columns.Add(new DataColumn("ds_tipo_modelo_ordem_producao_item", typeof(string)));

                DataRow dr;
                dr = dt.NewRow();
                dr[0] = 1;
                dr[1] = "Específico";
                dt.Rows.Add(dr);

                dr = dt.NewRow();
                dr[0] = 2;
                dr[1] = "Genérico";
                dt.Rows.Add(dr);

                return dt;
            }
        }

        /// <summary>
        /// Two-row lookup, codes 1 and 2, under ind_dolar and ds_dolar, rebuilt on every get like
        /// the other lookup properties.
        /// </summary>
        public DataTable dtDolar
        {
            get
            {
                DataTable dt = new DataTable();
                dt.Columns.Add(new DataColumn("ind_dolar", typeof(int)));
                dt.Columns.Add(new DataColumn("ds_dolar", typeof(string)));

                DataRow dr;
                dr = dt.NewRow();
                dr[0] = 1;
                dr[1] = "Cliente";
                dt.Rows.Add(dr);

                dr = dt.NewRow();
                dr[0] = 2;
                dr[1] = "Especial";
                dt.Rows.Add(dr);

                return dt;
            }
        }

        /// <summary>
        /// Four-row lookup, codes 1 to 4. Its columns are named ind_tipo_solicitacao and
        /// ds_tipo_solicitacao, the same as dtTipoSolicitacao, so a control bound with those field
        /// names reads either table unchanged.
        /// </summary>
        public DataTable dtFormaEntrega
        {
            get
            {
                DataTable dt = new DataTable();
                dt.Columns.Add(new DataColumn("ind_tipo_solicitacao", typeof(int)));
                dt.Columns.Add(new DataColumn("ds_tipo_solicitacao", typeof(string)));

                DataRow dr;
                dr = dt.NewRow();
                dr[0] = 1;
                dr[1] = "Pessoalmente";
                dt.Rows.Add(dr);

                dr = dt.NewRow();
                dr[0] = 2;
                dr[1] = "Retira";
                dt.Rows.Add(dr);

                dr = dt.NewRow();
                dr[0] = 3;
                dr[1] = "Sedex para o Cliente";
                dt.Rows.Add(dr);

                dr = dt.NewRow();
                dr[0] = 4;
                dr[1] = "Sedex para o Representante";
                dt.Rows.Add(dr);

                return dt;
            }
        }

        /// <summary>
        /// Returns the stored table itself, not a copy. Rows a caller adds here are what
        /// GerarXmlPesagem later reads, and only those whose
        /// cd_ordem_producao_item_controle_pesagem_envase reads "0" are sent.
        /// </summary>
        public DataTable dtPesagemEnvaseEmbalagem
        {
            get { return v_dt_pesagem_envase_embalagem; }
            set { v_dt_pesagem_envase_embalagem = value; }
        }
        public DataTable dtPesagemEnvaseTotal
        {
            get { return v_dt_pesagem_envase_total; }
            set { v_dt_pesagem_envase_total = value; }
        }
        public int CodigoWmsEndereco
        {
            get { return v_cd_wms_endereco; }
            set { v_cd_wms_endereco = value; }
        }
        public string UsuarioRotulagemTermino
        {
            get { return v_ds_usuario_rotulagem_termino; }
            set { v_ds_usuario_rotulagem_termino = value; }
        }
        public string UsuarioEnvaseTermino
        {
            get { return v_ds_usuario_envase_termino; }
            set { v_ds_usuario_envase_termino = value; }
        }
        public string UsuarioControleQualidadeProcessoTermino
        {
            get { return v_ds_usuario_CQP_termino; }
            set { v_ds_usuario_CQP_termino = value; }
        }
        public string UsuarioProducaoTermino
        {
            get { return v_ds_usuario_producao_termino; }
            set { v_ds_usuario_producao_termino = value; }
        }
        public string UsuarioPesagem
        {
            get { return v_ds_usuario_Pesagem; }
            set { v_ds_usuario_Pesagem = value; }
        }
        public string UsuarioProducao
        {
            get { return v_ds_usuario_Producao; }
            set { v_ds_usuario_Producao = value; }
        }
        public string UsuarioControleQualidadeProcesso
        {
            get { return v_ds_usuario_CQP; }
            set { v_ds_usuario_CQP = value; }
        }
        public string UsuarioLiberacaoProducao
        {
            get { return v_ds_usuario_Liberacao_Producao; }
            set { v_ds_usuario_Liberacao_Producao = value; }
        }
        public string UsuarioConferenciaEmbalagem
        {
            get { return v_ds_usuario_Conferencia_Embalagem; }
            set { v_ds_usuario_Conferencia_Embalagem = value; }
        }
        public string UsuarioEnvase
        {
            get { return v_ds_usuario_Envase; }
            set { v_ds_usuario_Envase = value; }
        }

        public string UsuarioRotulagem
        {
            get { return v_ds_usuario_Rotulagem; }
            set { v_ds_usuario_Rotulagem = value; }
        }

        public bool UtilizaFunil
        {
            get { return v_fg_utiliza_funil; }
            set { v_fg_utiliza_funil = value; }
        }

        public bool UtilizaMangueira
        {
            get { return v_fg_utiliza_mangueira; }
            set { v_fg_utiliza_mangueira = value; }
        }

        public bool UtilizaHigienizacaoMaquina
        {
            get { return v_fg_higienizacao_maquina; }
            set { v_fg_higienizacao_maquina = value; }
        }

        public string OperadorHigienizacao
        {
            get { return v_ds_operador_higienizacao; }
            set { v_ds_operador_higienizacao = value; }
        }

        public string OperadorMaquina
        {
            get { return v_ds_operador_maquina; }
            set { v_ds_operador_maquina = value; }
        }

        public string OperadorPesagem
        {
            get { return v_ds_operador_pesagem; }
            set { v_ds_operador_pesagem = value; }
        }

        public string OperadorFechamento
        {
            get { return v_ds_operador_fechamento; }
            set { v_ds_operador_fechamento = value; }
        }

        public string OperadorRotulagem
        {
            get { return v_ds_operador_rotulagem; }
            set { v_ds_operador_rotulagem = value; }
        }

        public string OperadorDatacao
        {
            get { return v_ds_operador_datacao; }
            set { v_ds_operador_datacao = value; }
        }

        public int CodigoUsuarioProducaoTermino
        {
            get { return v_cd_usuario_producao_termino; }
            set { v_cd_usuario_producao_termino = value; }
        }

        public String ObservacaoEnvase
        {
            get { return v_ds_observacao_envase; }
            set { v_ds_observacao_envase = value; }
        }

        public String Tempo1
        {
            get { return v_ds_tempo_1; }
            set { v_ds_tempo_1 = value; }
        }

        public String Tempo2
        {
            get { return v_ds_tempo_2; }
            set { v_ds_tempo_2 = value; }
        }

        public String Tempo3
        {
            get { return v_ds_tempo_3; }
            set { v_ds_tempo_3 = value; }
        }

        public decimal PercentualAdicao
        {
            get { return v_nr_adicao; }
            set { v_nr_adicao = value; }
        }

        public string ResponsavelSelo
        {
            get { return v_ds_responsavel_selo; }
            set { v_ds_responsavel_selo = value; }

        }
        public string ResponsavelLote
        {
            get { return v_ds_responsavel_lote; }
            set { v_ds_responsavel_lote = value; }

        }
        public string ResponsavelRetencao
        {
            get { return v_ds_responsavel_retencao; }
            set { v_ds_responsavel_retencao = value; }

        }

        public int CodigoConferente
        {
            get { return v_cd_usuario_conferente; }
            set { v_cd_usuario_conferente = value; }

        }
        public DateTime DataConferencia
        {
            get { return v_dt_conferencia; }
            set { v_dt_conferencia = value; }

        }
        public int CodigoReator
        {
            get { return v_cd_reator; }
            set { v_cd_reator = value; }
        }
        public string DescricaoReator
        {
            get { return v_ds_reator; }
            set { v_ds_reator = value; }
        }

        public int IndicadorOperacao
        {
            get { return v_ind_operacao; }
            set { v_ind_operacao = value; }
        }

        #region Gets/Sets
        public eEstagioProducao EstagioProducao
        {
            get { return v_ind_estagio_producao; }
            set { v_ind_estagio_producao = value; }
        }
        public DateTime InicioPesagem
        {
            get { return v_dt_inicio_pesagem; }
            set { v_dt_inicio_pesagem = value; }
        }
        public DateTime TerminoPesagem
        {
            get { return v_dt_termino_pesagem; }
            set { v_dt_termino_pesagem = value; }
        }
        public int CodigoUsuarioPesagem
        {
            get { return v_cd_usuario_pesagem; }
            set { v_cd_usuario_pesagem = value; }
        }

        public int CodigoUsuarioTerminoPesagem
        {
            get { return v_cd_usuario_termino_pesagem; }
            set { v_cd_usuario_termino_pesagem = value; }
        }

        public int CodigoUsuarioConferentePesagem
        {
            get { return v_cd_usuario_conferente_pesagem; }
            set { v_cd_usuario_conferente_pesagem = value; }
        }

        public int CodigoUsuarioResponsavelPesagem
        {
            get { return v_cd_usuario_responsavel_pesagem; }
            set { v_cd_usuario_responsavel_pesagem = value; }
        }
        public int CodigoBalanca
        {
            get { return v_cd_balanca; }
            set { v_cd_balanca = value; }
        }

        public DateTime InicioProucao
        {
            get { return v_dt_inicio_producao; }
            set { v_dt_inicio_producao = value; }
        }
        public DateTime TerminoProducao
        {
            get { return v_dt_termino_producao; }
            set { v_dt_termino_producao = value; }
        }
        public int CodigoUsuarioProducao
        {
            get { return v_cd_usuario_producao; }
            set { v_cd_usuario_producao = value; }
        }

        public DateTime InicioQualidade
        {
            get { return v_dt_inicio_qualidade; }
            set { v_dt_inicio_qualidade = value; }
        }
        public DateTime TerminoQualidade
        {
            get { return v_dt_termino_qualidade; }
            set { v_dt_termino_qualidade = value; }
        }
        public int CodigoUsuarioQualidade
        {
            get { return v_cd_usuario_qualidade; }
            set { v_cd_usuario_qualidade = value; }
        }

        public DateTime LiberacaoProducao
        {
            get { return v_dt_liberacao_producao; }
            set { v_dt_liberacao_producao = value; }
        }
        public DateTime TerminoLiberacaoProducao
        {
            get { return v_dt_termino_liberacao_producao; }
            set { v_dt_termino_liberacao_producao = value; }
        }
        public int CodigoUsuarioLiberacao
        {
            get { return v_cd_usuario_liberacao; }
            set { v_cd_usuario_liberacao = value; }
        }

        public DateTime InicioEnvase
        {
            get { return v_dt_inicio_envase; }
            set { v_dt_inicio_envase = value; }
        }
        public DateTime TerminoEnvase
        {
            get { return v_dt_termino_envase; }
            set { v_dt_termino_envase = value; }
        }
        public int CodigoUsuarioEnvase
        {
            get { return v_cd_usuario_envase; }
            set { v_cd_usuario_envase = value; }
        }

        public DateTime InicioRotulagem
        {
            get { return v_dt_inicio_rotulagem; }
            set { v_dt_inicio_rotulagem = value; }
        }
        public DateTime TerminoRotulagem
        {
            get { return v_dt_termino_rotulagem; }
            set { v_dt_termino_rotulagem = value; }
        }
        public int CodigoUsuarioRotulagem
        {
            get { return v_cd_usuario_rotulagem; }
            set { v_cd_usuario_rotulagem = value; }
        }

        public int CodigoFunil
        {
            get { return v_cd_funil; }
            set { v_cd_funil = value; }
        }

        public int CodigoMangueira
        {
            get { return v_cd_mangueira; }
            set { v_cd_mangueira = value; }
        }

        public int CodigoEnvasadoraEnvase
        {
            get { return v_cd_envasadora_envase; }
            set { v_cd_envasadora_envase = value; }
        }

        public int CodigoBalancaEnvase
        {
            get { return v_cd_balanca_envase; }
            set { v_cd_balanca_envase = value; }
        }

        public int CodigoDatadoraEnvase
        {
            get { return v_cd_datadora_envase; }
            set { v_cd_datadora_envase = value; }
        }

        public int CodigoUsuarioEnvasadoraEnvase
        {
            get { return v_cd_usuario_envasadora_envase; }
            set { v_cd_usuario_envasadora_envase = value; }
        }

        public int CodigoUsuarioBalancaEnvase
        {
            get { return v_cd_usuario_balanca_envase; }
            set { v_cd_usuario_balanca_envase = value; }
        }

        public int CodigoUsuarioDatadoraEnvase
        {
            get { return v_cd_usuario_datadora_envase; }
            set { v_cd_usuario_datadora_envase = value; }
        }

        public int CodigoMaquinaEnvase
        {
            get { return v_cd_maquina_envase; }
            set { v_cd_maquina_envase = value; }
        }

        public int CodigoMaquinaRotulagem
        {
            get { return v_cd_rotulagem; }
            set { v_cd_rotulagem = value; }
        }

        public decimal QuantidadeEnvasada
        {
            get { return v_nr_quantidade_envasada; }
            set { v_nr_quantidade_envasada = value; }
        }

        public decimal QuantidadeEmbalada
        {
            get { return v_nr_quantidade_embalada; }
            set { v_nr_quantidade_embalada = value; }
        }

        public int QuantidadeEmbaladaCaixas
        {
            get { return v_nr_quantidade_embalada_caixa; }
            set { v_nr_quantidade_embalada_caixa = value; }
        }

        public string QualidadePHBaixo1
        {
            get { return v_ds_ph_baixo_1; }
            set { v_ds_ph_baixo_1 = value; }
        }

        public string QualidadePHCima1
        {
            get { return v_ds_ph_cima_1; }
            set { v_ds_ph_cima_1 = value; }
        }

        public string QualidadePHBaixo2
        {
            get { return v_ds_ph_baixo_2; }
            set { v_ds_ph_baixo_2 = value; }
        }

        public string QualidadePHCima2
        {
            get { return v_ds_ph_cima_2; }
            set { v_ds_ph_cima_2 = value; }
        }

        public string QualidadePHBaixo3
        {
            get { return v_ds_ph_baixo_3; }
            set { v_ds_ph_baixo_3 = value; }
        }

        public string QualidadePHCima3
        {
            get { return v_ds_ph_cima_3; }
            set { v_ds_ph_cima_3 = value; }
        }

        public string QualidadePHBaixo4
        {
            get { return v_ds_ph_baixo_4; }
            set { v_ds_ph_baixo_4 = value; }
        }

        public string QualidadePHCima4
        {
            get { return v_ds_ph_cima_4; }
            set { v_ds_ph_cima_4 = value; }
        }

        public string QualidadePHBaixo5
        {
            get { return v_ds_ph_baixo_5; }
            set { v_ds_ph_baixo_5 = value; }
        }

        public string QualidadePHCima5
        {
            get { return v_ds_ph_cima_5; }
            set { v_ds_ph_cima_5 = value; }
        }

        public string QualidadePHBaixo6
        {
            get { return v_ds_ph_baixo_6; }
            set { v_ds_ph_baixo_6 = value; }
        }

        public string QualidadePHCima6
        {
            get { return v_ds_ph_cima_6; }
            set { v_ds_ph_cima_6 = value; }
        }

        public string QualidadePHBaixo7
        {
            get { return v_ds_ph_baixo_7; }
            set { v_ds_ph_baixo_7 = value; }
        }

        public string QualidadePHCima7
        {
            get { return v_ds_ph_cima_7; }
            set { v_ds_ph_cima_7 = value; }
        }

        public string QualidadePHBaixo8
        {
            get { return v_ds_ph_baixo_8; }
            set { v_ds_ph_baixo_8 = value; }
        }

        public string QualidadePHCima8
        {
            get { return v_ds_ph_cima_8; }
            set { v_ds_ph_cima_8 = value; }
        }

        public string QualidadeAspecto
        {
            get { return v_ds_aspecto; }
            set { v_ds_aspecto = value; }
        }
        public string Viscosidade
        {
            get { return v_ds_viscosidade; }
            set { v_ds_viscosidade = value; }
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
        public DateTime DataFabricacao
        {
            get { return v_dt_fabricacao; }
            set { v_dt_fabricacao = value; }
        }
        public DateTime DataValidade
        {
            get { return v_dt_validade; }
            set { v_dt_validade = value; }
        }
        /// <summary>
        /// The setter replaces the whole dictionary, and GerarXml serializes whatever instance is
        /// assigned; assigning null would make the foreach in GerarXml throw
        /// NullReferenceException. The same holds for the raw-material and procedure dictionaries
        /// below.
        /// </summary>
        public Dictionary<int, clsOrdemProducaoItemVolume> OrdemProducaoItemVolume
        {
            get { return v_ordem_producao_item_volume; }
            set { v_ordem_producao_item_volume = value; }
        }
        public Dictionary<int, clsOrdemProducaoItemMateriaPrima> OrdemProducaoItemMateriaPrima
        {
            get { return v_ordem_producao_item_materia_prima; }
            set { v_ordem_producao_item_materia_prima = value; }
        }
        public Dictionary<int, clsOrdemProducaoItemProcedimento> OrdemProducaoItemProcedimento
        {
            get { return v_ordem_producao_item_procedimento; }
            set { v_ordem_producao_item_procedimento = value; }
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
        public Status Finalizado
        {
            get { return v_fg_finalizado; }
            set { v_fg_finalizado = value; }
        }
        public string ObservacaoQualidade
        {
            get { return v_ds_observacao_qualidade; }
            set { v_ds_observacao_qualidade = value; }
        }
        public DateTime TerminoConferencia
        {
            get { return v_dt_termino_conferencia; }
            set { v_dt_termino_conferencia = value; }
        }
        public bool UtilizaProducaoPersonaliza
        {
            get { return v_fg_utiliza_producao_personalizada; }
            set { v_fg_utiliza_producao_personalizada = value; }
        }
        public bool FasePesagem
        {
            get { return v_fg_fase_pesagem_ordem_producao; }
            set { v_fg_fase_pesagem_ordem_producao = value; }
        }
        public bool FaseProducao
        {
            get { return v_fg_fase_producao_ordem_producao; }
            set { v_fg_fase_producao_ordem_producao = value; }
        }
        public bool FaseLiberacao
        {
            get { return v_fg_fase_liberacao_producao_ordem_producao; }
            set { v_fg_fase_liberacao_producao_ordem_producao = value; }
        }
        public bool FaseControleProcesso
        {
            get { return v_fg_fase_controle_qualidade_processo_ordem_producao; }
            set { v_fg_fase_controle_qualidade_processo_ordem_producao = value; }
        }
        public bool FaseConferenciaEmbalagem
        {
            get { return v_fg_fase_conferencia_embalagem_ordem_producao; }
            set { v_fg_fase_conferencia_embalagem_ordem_producao = value; }
        }
        public bool FaseEnvase
        {
            get { return v_fg_fase_envase_ordem_producao; }
            set { v_fg_fase_envase_ordem_producao = value; }
        }
        public bool FaseRotulagem
        {
            get { return v_fg_fase_rotulagem_ordem_producao; }
            set { v_fg_fase_rotulagem_ordem_producao = value; }
        }
        public decimal RendimentoObtido
        {
            get { return v_nr_perc_rendimento_obtido; }
            set { v_nr_perc_rendimento_obtido = value; }
        }
        public decimal QuantidadeProduzidaKg
        {
            get { return v_nr_quantidade_produzida_kg; }
            set { v_nr_quantidade_produzida_kg = value; }
        }
        public decimal QuantidadePesada
        { 
            get { return v_nr_quantidade_pesada; }
            set { v_nr_quantidade_pesada = value; }
        }
        public String Justificativa
        {
            get { return v_ds_justificativa; }
            set { v_ds_justificativa = value; }
        }
        public int Inventario
        {
            get { return v_cd_inventario; }
            set { v_cd_inventario = value; }
        }
        public int InventarioProduto
        {
            get { return v_cd_inventario_produto; }
            set { v_cd_inventario_produto = value; }
        }
        public string DescricaoInventario
        {
            get { return v_ds_inventario; }
            set { v_ds_inventario = value; }
        }
        public DataTable dtOrdemProducaoItensMateriaPrima
        {
            get { return v_dt_ordem_producao_itens_materia_prima; }
            set { v_dt_ordem_producao_itens_materia_prima = value; }
        }
        /// <summary>
        /// A table assigned here must carry every column GerarXml reads for operations:
        /// cd_ordem_producao_item, cd_usuario, dt_inicial, dt_final, nr_quantidade, both counters,
        /// cd_maquina_utilizada, cd_maquina and the two optional project codes. Indexing a DataRow
        /// by a missing column name throws ArgumentException.
        /// </summary>
        public DataTable Operacoes
        {
            get { return v_dt_operacoes; }
            set { v_dt_operacoes = value; }
        }
        public String ObservacaoAdicional
        {
            get { return v_ds_observacao_adicional; }
            set { v_ds_observacao_adicional = value; }
        }
        public decimal QuantidadeAprovada
        {
            get { return v_nr_quantidade_aprovada; }
            set { v_nr_quantidade_aprovada = value; }
        }
        public decimal QuantidadePerda
        {
            get { return v_nr_quantidade_perda; }
            set { v_nr_quantidade_perda = value; }
        }
        public decimal QuantidadeRejeitada
        {
            get { return v_nr_quantidade_rejeitada; }
            set { v_nr_quantidade_rejeitada = value; }
        }
        /// <summary>
        /// Filled from result table 4 by Carregar. No method here writes it back; IncluirQualidade
        /// takes its values from a grid instead.
        /// </summary>
        public DataTable ItemQualidade
        {
            get { return v_dt_itens_qualidade; }
            set { v_dt_itens_qualidade = value; }
        }
        public bool ProducaoParcial
        {
            get { return v_fg_parcial; }
            set { v_fg_parcial = value; }
        }
        /// <summary>
        /// Occurrence rows. GerarXml skips a row whose dt_data equals DateTime.MinValue and
        /// converts dt_data, hr_inicial and hr_final with Convert.ToDateTime in the rows it keeps,
        /// so those must hold convertible dates.
        /// </summary>
        public DataTable dtOcorrencia
        {
            get { return v_dt_ocorrencia; }
            set { v_dt_ocorrencia = value; }
        }
        public DataTable dtFalha
        {
            get { return v_dt_falha; }
            set { v_dt_falha = value; }
        }
        public DataTable dtDiario
        {
            get { return v_dt_diario; }
            set { v_dt_diario = value; }
        }
        

        public DataTable dtMateriaisOp
        {
            get { return v_dt_materiais_op; }
            set { v_dt_materiais_op = value; }
        }

        public DataTable dtMovimentaOp
        {
            get { return v_dt_movimenta_op; }
            set { v_dt_movimenta_op = value; }
        }
        public decimal QuantidadeAvulsas
        {
            get { return v_nr_quantidade_avulsas; }
            set { v_nr_quantidade_avulsas = value; }
        }
        public decimal QuantidadeEmbDefeito
        {
            get { return v_nr_embalagem_defeito; }
            set { v_nr_embalagem_defeito = value; }
        }
        public decimal QuantidadePecasRecusadasCQ
        {
            get { return v_nr_pecas_recusadas_cq; }
            set { v_nr_pecas_recusadas_cq = value; }
        }
        public decimal QuantidadePecasRetencaoAnvisa
        {
            get { return v_nr_pecas_retencao_anvisa; }
            set { v_nr_pecas_retencao_anvisa = value; }
        }
        public decimal QuantidadeItens
        {
            get { return v_nr_quantidade_itens; }
            set { v_nr_quantidade_itens = value; }
        }
        public decimal PesoMaximo
        {
            get { return v_nr_peso_maximo; }
            set { v_nr_peso_maximo = value; }
        }
        public decimal PesoMinimo
        {
            get { return v_nr_peso_minimo; }
            set { v_nr_peso_minimo = value; }
        }
        #endregion

        #region Enum
        /// <summary>
        /// Persisted as a byte and written by GerarXml as an int. Carregar casts the stored byte
        /// without any check, so a stored code outside 0 to 4 becomes an unnamed Status value
        /// rather than an error.
        /// </summary>
        public enum Status : byte
        {
            Nulo = 0,   // Necessario no caso de Combo Box adiciona um item em branco
            Produzir = 1,
            Finalizado = 2,
            Aprovado = 3,
            Reprovado = 4
        };

        /// <summary>
        /// The numeric values are what is stored and sent, so renumbering or reordering members
        /// would change the meaning of existing data; AnaliseQA is 7 even though it follows
        /// Encerrada. Nulo uses int.MinValue, the same unset marker used for integer fields.
        /// </summary>
        public enum eEstagioProducao : int
        {
            Nulo = int.MinValue,   // Necessario no caso de Combo Box adiciona um item em branco
            Pesagem = 0,
            Processo = 1,
            ProducaoLiberada = 2,
            ConferenciaEmbalagem = 3,
            Envase = 4,
            Rotulagem = 5,
            Encerrada = 6,
            AnaliseQA=7
        };
        #endregion

        #region Propriedades (SP)
        /// <summary>
        /// Procedure names used by the methods below. Because they are protected instance fields
        /// rather than constants, a subclass can point the same methods at other procedures without
        /// overriding them.
        /// </summary>
        protected string c_pr_inclui = "pr_segmento_terceirista_ordem_producao_item_inclui";
        protected string c_pr_altera = "pr_segmento_terceirista_ordem_producao_item_altera";
        protected string c_pr_seleciona = "pr_segmento_terceirista_ordem_producao_item_seleciona";
        protected string c_pr_exclui = "pr_segmento_terceirista_ordem_producao_item_exclui";
        protected string c_pr_seleciona_dados_etiqueta = "pr_relatorio_produto_etiqueta";
        protected string c_pr_valida_pesagem = "pr_segmento_terceirista_producao_valida_pesagem";
        protected string c_pr_sugestao_lote = "pr_segmento_terceirista_sugestao_lotes_PCP";
        protected string c_pr_altera_quantidade = "pr_segmento_terceirista_ordem_producao_item_altera_quantidade";
        protected string c_pr_ordem_producao_item_qualidade_incluir = "pr_ordem_producao_item_qualidade_incluir";
        protected string c_pr_ordem_producao_item_procedimento_incluir = "pr_ordem_producao_item_procedimento_incluir";
        protected string c_pr_embalagem_ordem_producao_seleciona = "pr_embalagem_ordem_producao_seleciona";
        protected string c_pr_verifica_estoque_movimentacao = "pr_ordem_producao_verifica_estoque_movimentacao";

        #endregion

        /// <summary>
        /// Sets every field IniciarVariavel covers to its unset marker, so XML written by an
        /// instance that was never loaded carries those markers rather than language defaults.
        /// </summary>
        public clsOrdemProducaoItem()
        {
            IniciarVariavel();
            
        }

        /// <summary>
        /// Reads only cd_ordem_producao_item from the given row and then reloads everything through
        /// Carregar, so the row's other columns are ignored. A DBNull key makes Convert.ToInt32
        /// throw InvalidCastException before any query runs.
        /// </summary>
        public clsOrdemProducaoItem(DataRow drOrdemProducaoItem)
        {
            IniciarVariavel();
            Carregar(Convert.ToInt32(drOrdemProducaoItem["cd_ordem_producao_item"]));
        }

        /// <summary>
        /// Resets the state: int.MinValue for codes, decimal.MinValue for quantities,
        /// DateTime.MinValue for dates, string.Empty for text, false for flags, and new empty
        /// collections and tables. Carregar adds children to the dictionaries without clearing
        /// them, so it expects the state this method leaves.
        /// </summary>
        protected void IniciarVariavel()
        {
            v_cd_ordem_producao_item = int.MinValue;
            v_cd_ordem_producao = int.MinValue;
            v_cd_pedido_venda = int.MinValue;
            v_cd_produto = int.MinValue;
            v_nr_lote = String.Empty;
            v_nr_quantidade_bombonas = int.MinValue;
            v_ds_observacao = String.Empty;
            v_dt_fabricacao = DateTime.MinValue;
            v_dt_validade = DateTime.MinValue;
            v_nr_quantidade = decimal.MinValue;
            v_nr_quantidade_produzida = decimal.MinValue;
            v_nr_codigo_produto = String.Empty;
            v_ds_produto = String.Empty;
            // Carregar adds keys from 0 upward and Dictionary.Add throws ArgumentException on a
            // key already present, so a second Carregar on the same instance needs these
            // dictionaries emptied again first.
            v_ordem_producao_item_materia_prima = new Dictionary<int, clsOrdemProducaoItemMateriaPrima>();
            v_ordem_producao_item_volume = new Dictionary<int, clsOrdemProducaoItemVolume>();
            v_ordem_producao_item_procedimento = new Dictionary<int, clsOrdemProducaoItemProcedimento>();
            v_fg_finalizado = Status.Nulo;
            v_ind_estagio_producao = eEstagioProducao.Nulo;
            v_dt_inicio_pesagem = DateTime.MinValue;
            v_dt_termino_pesagem = DateTime.MinValue;
            v_cd_usuario_pesagem = int.MinValue;
            v_cd_usuario_conferente_pesagem = int.MinValue;
            v_dt_inicio_producao = DateTime.MinValue;
            v_dt_termino_producao = DateTime.MinValue;
            v_cd_usuario_producao = int.MinValue;
            v_dt_inicio_qualidade = DateTime.MinValue;
            v_dt_termino_qualidade = DateTime.MinValue;
            v_cd_usuario_qualidade = int.MinValue;
            v_dt_liberacao_producao = DateTime.MinValue;
            v_dt_termino_liberacao_producao = DateTime.MinValue;
            v_cd_usuario_liberacao = int.MinValue;
            v_dt_inicio_envase = DateTime.MinValue;
            v_dt_termino_envase = DateTime.MinValue;
            v_cd_usuario_envase = int.MinValue;
            v_dt_inicio_rotulagem = DateTime.MinValue;
            v_dt_termino_rotulagem = DateTime.MinValue;
            v_cd_usuario_rotulagem = int.MinValue;
            v_cd_funil = int.MinValue;
            v_cd_mangueira = int.MinValue;
            v_cd_envasadora_envase = int.MinValue;
            v_cd_balanca_envase = int.MinValue;
            v_cd_datadora_envase = int.MinValue;
            v_cd_usuario_envasadora_envase = int.MinValue;
            v_cd_usuario_balanca_envase = int.MinValue;
            v_cd_usuario_datadora_envase = int.MinValue;
            v_cd_maquina_envase = int.MinValue;
            v_cd_rotulagem = int.MinValue;
            v_nr_quantidade_envasada = decimal.MinValue;
            v_nr_quantidade_embalada = decimal.MinValue;
            v_nr_quantidade_embalada_caixa = int.MinValue;
            v_ds_ph_baixo_1 = String.Empty;
            v_ds_ph_cima_1 = String.Empty;
            v_ds_ph_baixo_2 = String.Empty;
            v_ds_ph_cima_2 = String.Empty;
            v_ds_ph_baixo_3 = String.Empty;
            v_ds_ph_cima_3 = String.Empty;
            v_ds_ph_baixo_4 = String.Empty;
            v_ds_ph_cima_4 = String.Empty;
            v_ds_ph_baixo_5 = String.Empty;
            v_ds_ph_cima_5 = String.Empty;
            v_ds_ph_baixo_6 = String.Empty;
            v_ds_ph_cima_6 = String.Empty;
            v_ds_ph_baixo_7 = String.Empty;
            v_ds_ph_cima_7 = String.Empty;
            v_ds_ph_baixo_8 = String.Empty;
            v_ds_ph_cima_8 = String.Empty;
            v_ds_aspecto = String.Empty;
            v_ds_viscosidade = String.Empty;
            v_ind_operacao = 0;
            v_cd_reator = int.MinValue;
            v_ds_reator = String.Empty;

            v_ds_responsavel_selo = string.Empty; 
            v_ds_responsavel_lote = string.Empty; 
            v_ds_responsavel_retencao = string.Empty; 
            v_cd_usuario_conferente = int.MinValue;
            v_dt_conferencia = DateTime.MinValue;
            v_nr_adicao = decimal.MinValue;
            v_ds_observacao_envase = String.Empty;
            v_ds_tempo_1 = string.Empty;
            v_ds_tempo_2 = string.Empty;
            v_ds_tempo_3 = string.Empty;
            v_ds_observacao_qualidade = String.Empty;

            v_cd_usuario_producao_termino = int.MinValue;
            v_dt_termino_conferencia = DateTime.MinValue;
            v_fg_utiliza_producao_personalizada = false;
            v_fg_fase_pesagem_ordem_producao = false;
            v_fg_fase_producao_ordem_producao = false;
            v_fg_fase_liberacao_producao_ordem_producao = false;
            v_fg_fase_controle_qualidade_processo_ordem_producao = false;
            v_fg_fase_conferencia_embalagem_ordem_producao = false;
            v_fg_fase_envase_ordem_producao = false;
            v_fg_fase_rotulagem_ordem_producao = false;
            v_nr_quantidade_produzida_kg = decimal.MinValue;
            v_nr_perc_rendimento_obtido = decimal.MinValue;
            v_ds_justificativa = string.Empty;
            v_nr_quantidade_pesada = decimal.MinValue;
            v_cd_inventario = int.MinValue;
            v_cd_inventario_produto = int.MinValue;
            // Chained assignment: the additional-observation text and the inventory description
            // both start as string.Empty.
            v_ds_observacao_adicional = v_ds_inventario = string.Empty;
            // New tables have no columns and no rows. GerarXml loops up to Rows.Count, so an empty
            // table writes nothing and its missing columns are never indexed.
            v_dt_ordem_producao_itens_materia_prima = new DataTable();
            // Chained assignment: the rejected, loss and approved quantities all start at
            // decimal.MinValue.
            v_nr_quantidade_rejeitada = v_nr_quantidade_perda = v_nr_quantidade_aprovada = decimal.MinValue;
            v_fg_parcial = false;
            v_dt_falha = new DataTable();
            v_dt_ocorrencia = new DataTable();
            v_dt_diario = new DataTable();
            v_fg_utiliza_funil = false;
            v_fg_utiliza_mangueira = false;
            v_fg_higienizacao_maquina = false;
            // Chained assignment: all six operator texts start as string.Empty.
            v_ds_operador_higienizacao = v_ds_operador_maquina = v_ds_operador_pesagem = v_ds_operador_fechamento = v_ds_operador_rotulagem = v_ds_operador_datacao = string.Empty;

            v_ds_usuario_Pesagem = string.Empty;
            v_ds_usuario_Producao = string.Empty;
            v_ds_usuario_CQP = string.Empty;
            v_ds_usuario_Liberacao_Producao = string.Empty;
            v_ds_usuario_Conferencia_Embalagem = string.Empty;
            v_ds_usuario_Envase = string.Empty;
            v_ds_usuario_Rotulagem = string.Empty;
            v_ds_usuario_producao_termino = string.Empty;
            v_ds_usuario_CQP_termino = string.Empty;
            v_ds_usuario_envase_termino = string.Empty;
            v_ds_usuario_rotulagem_termino = string.Empty;
            v_dt_operacoes = new DataTable();
            v_dt_pesagem_envase_embalagem = new DataTable();
            v_dt_pesagem_envase_total = new DataTable();
            // The materials and movement tables start empty and stay so unless a caller assigns
            // them; once assigned, GerarXml requires the columns it reads by name.
            v_dt_materiais_op = new DataTable();
            v_dt_movimenta_op = new DataTable();
            v_nr_quantidade_avulsas = decimal.MinValue;
            v_nr_embalagem_defeito = decimal.MinValue;
            v_nr_pecas_recusadas_cq = decimal.MinValue;
            v_nr_pecas_retencao_anvisa = decimal.MinValue;
            v_cd_usuario_responsavel_pesagem = int.MinValue;
            v_cd_balanca = int.MinValue;
            v_nr_quantidade_itens = int.MinValue;
            v_cd_usuario_termino_pesagem = int.MinValue;
            v_nr_peso_maximo = decimal.MinValue;
            v_nr_peso_minimo = decimal.MinValue;
        }

        /// <summary>
        /// Runs c_pr_valida_pesagem with the raw-material code first and the order code second, and
        /// returns the DataSet unchanged; interpreting the result is left to the caller.
        /// </summary>
        public DataSet validaEntrada(int MateriaPrima,int OrdemProducao)
        {

            DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_valida_pesagem,
                MinValueToNull(new object[] { MateriaPrima, OrdemProducao }));
            return ds;
        
        }
        	
        /// <summary>
        /// Saves the item by sending the complete GerarXml document together with the user code and
        /// the two extra values. The values go in an unnamed array, so their order is what ties
        /// each one to a procedure parameter.
        /// </summary>
        public void Alterar(int codigoUsuario, bool utilizaModeloEnvase, bool fgFracionamento, int FinalizadoEmpenho)
        {
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_altera, MinValueToNull(
                new object[] {
                    GerarXml(),
                    codigoUsuario,
                    fgFracionamento,
                    FinalizadoEmpenho
                }));
        }

        /// <summary>
        /// Sends the same GerarXml document as Alterar, with only the user code, to a procedure
        /// named inline; any change to GerarXml affects both calls.
        /// </summary>
        public void MovimentaPlanilha(int codigoUsuario)
        {
            SqlHelper.ExecuteNonQuery(v_connectionstring, "pr_ordem_producao_item_movimenta_planilha", MinValueToNull(
                new object[] {
                    GerarXml(),
                    codigoUsuario
                }));
        }
        
        /// <summary>
        /// Wraps the item element produced by GerarXml(XmlWriter) in a root named xml.
        /// WriteStartDocument is never called, so the text has no XML declaration. Close is called
        /// before ToString so everything written ends up in the StringWriter.
        /// </summary>
        protected string GerarXml()
        {
            StringWriter w = new StringWriter();
            XmlWriter writer = new XmlTextWriter(w);
            writer.WriteStartElement("xml");
            GerarXml(writer);

            writer.WriteEndElement();
            writer.Close();
            return w.ToString();
        }

        /// <summary>
        /// Writes one dado_ordem_producao_item element: scalar fields first, then child elements
        /// for raw materials, volumes, procedures, occurrences, failures, diary entries,
        /// operations, material commitments and movements, all nested inside it. Being public and
        /// taking the writer, it lets an outer document embed this item, while the caller owns the
        /// writer and any enclosing elements.
        /// </summary>
        public void GerarXml(XmlWriter writer)
        {

            // Every EscreverAtributo call for the item must stay above the first child loop:
            // XmlWriter accepts attributes only while the start tag is still open, and writing the
            // first child element closes it, so an attribute added after the loops would throw
            // InvalidOperationException.
            writer.WriteStartElement("dado_ordem_producao_item");
            clsUtil.EscreverAtributo(writer, "cd_ordem_producao_item", v_cd_ordem_producao_item);
            clsUtil.EscreverAtributo(writer, "cd_ordem_producao", v_cd_ordem_producao);
            clsUtil.EscreverAtributo(writer, "cd_pedido_venda", v_cd_pedido_venda);
            clsUtil.EscreverAtributo(writer, "cd_produto", v_cd_produto);
            clsUtil.EscreverAtributo(writer, "nr_quantidade_bombonas", v_nr_quantidade_bombonas);
            clsUtil.EscreverAtributo(writer, "ds_observacao", v_ds_observacao);
            clsUtil.EscreverAtributo(writer, "dt_fabricacao", v_dt_fabricacao);
            clsUtil.EscreverAtributo(writer, "dt_validade", v_dt_validade);
            clsUtil.EscreverAtributo(writer, "nr_quantidade", v_nr_quantidade);
            clsUtil.EscreverAtributo(writer, "nr_quantidade_produzida", v_nr_quantidade_produzida);
            clsUtil.EscreverAtributo(writer, "nr_codigo_produto", v_nr_codigo_produto);
            clsUtil.EscreverAtributo(writer, "ds_produto", v_ds_produto);
            // Enums are sent as integers through Convert.ToInt32: Status.Aprovado becomes 3,
            // eEstagioProducao.Envase becomes 4, and an unset stage becomes int.MinValue.
            clsUtil.EscreverAtributo(writer, "fg_finalizado", Convert.ToInt32(v_fg_finalizado));
            clsUtil.EscreverAtributo(writer, "ind_operacao", v_ind_operacao);

            clsUtil.EscreverAtributo(writer, "ind_estagio_producao", Convert.ToInt32(v_ind_estagio_producao));
            clsUtil.EscreverAtributo(writer, "dt_inicio_pesagem", v_dt_inicio_pesagem);
            clsUtil.EscreverAtributo(writer, "dt_termino_pesagem", v_dt_termino_pesagem);
            clsUtil.EscreverAtributo(writer, "cd_usuario_pesagem", v_cd_usuario_pesagem);
            clsUtil.EscreverAtributo(writer, "cd_usuario_termino_pesagem", v_cd_usuario_termino_pesagem);
            clsUtil.EscreverAtributo(writer, "cd_usuario_conferente_pesagem", v_cd_usuario_conferente_pesagem);
            clsUtil.EscreverAtributo(writer, "dt_inicio_producao", v_dt_inicio_producao);
            clsUtil.EscreverAtributo(writer, "dt_termino_producao", v_dt_termino_producao);
            clsUtil.EscreverAtributo(writer, "cd_usuario_producao", v_cd_usuario_producao);

            clsUtil.EscreverAtributo(writer, "dt_inicio_qualidade", v_dt_inicio_qualidade);
            clsUtil.EscreverAtributo(writer, "dt_termino_qualidade", v_dt_termino_qualidade);
            clsUtil.EscreverAtributo(writer, "cd_usuario_qualidade", v_cd_usuario_qualidade);
            clsUtil.EscreverAtributo(writer, "dt_liberacao_producao", v_dt_liberacao_producao);
            clsUtil.EscreverAtributo(writer, "dt_termino_liberacao_producao", v_dt_termino_liberacao_producao);
            clsUtil.EscreverAtributo(writer, "cd_usuario_liberacao", v_cd_usuario_liberacao);
            clsUtil.EscreverAtributo(writer, "dt_inicio_envase", v_dt_inicio_envase);
            clsUtil.EscreverAtributo(writer, "dt_termino_envase", v_dt_termino_envase);
            clsUtil.EscreverAtributo(writer, "cd_usuario_envase", v_cd_usuario_envase);
            clsUtil.EscreverAtributo(writer, "dt_inicio_rotulagem", v_dt_inicio_rotulagem);
            clsUtil.EscreverAtributo(writer, "dt_termino_rotulagem", v_dt_termino_rotulagem);
            clsUtil.EscreverAtributo(writer, "cd_usuario_rotulagem", v_cd_usuario_rotulagem);
            clsUtil.EscreverAtributo(writer, "cd_funil", v_cd_funil);
            clsUtil.EscreverAtributo(writer, "cd_mangueira", v_cd_mangueira);
            clsUtil.EscreverAtributo(writer, "cd_envasadora_envase", v_cd_envasadora_envase);
            clsUtil.EscreverAtributo(writer, "cd_balanca_envase", v_cd_balanca_envase);
            clsUtil.EscreverAtributo(writer, "cd_datadora_envase", v_cd_datadora_envase);
            clsUtil.EscreverAtributo(writer, "cd_usuario_envasadora_envase", v_cd_usuario_envasadora_envase);
            clsUtil.EscreverAtributo(writer, "cd_usuario_balanca_envase", v_cd_usuario_balanca_envase);
            clsUtil.EscreverAtributo(writer, "cd_usuario_datadora_envase", v_cd_usuario_datadora_envase);
            clsUtil.EscreverAtributo(writer, "cd_maquina_envase", v_cd_maquina_envase);
            clsUtil.EscreverAtributo(writer, "cd_rotulagem", v_cd_rotulagem);
            clsUtil.EscreverAtributo(writer, "nr_quantidade_envasada", v_nr_quantidade_envasada);
            clsUtil.EscreverAtributo(writer, "nr_quantidade_embalada", v_nr_quantidade_embalada);
            clsUtil.EscreverAtributo(writer, "nr_quantidade_embalada_caixa", v_nr_quantidade_embalada_caixa);
            clsUtil.EscreverAtributo(writer, "ds_ph_baixo_1", v_ds_ph_baixo_1);
            clsUtil.EscreverAtributo(writer, "ds_ph_cima_1", v_ds_ph_cima_1);
            clsUtil.EscreverAtributo(writer, "ds_ph_baixo_2", v_ds_ph_baixo_2);
            clsUtil.EscreverAtributo(writer, "ds_ph_cima_2", v_ds_ph_cima_2);
            clsUtil.EscreverAtributo(writer, "ds_ph_baixo_3", v_ds_ph_baixo_3);
            clsUtil.EscreverAtributo(writer, "ds_ph_cima_3", v_ds_ph_cima_3);
            clsUtil.EscreverAtributo(writer, "ds_ph_baixo_4", v_ds_ph_baixo_4);
            clsUtil.EscreverAtributo(writer, "ds_ph_cima_4", v_ds_ph_cima_4);
            clsUtil.EscreverAtributo(writer, "ds_ph_baixo_5", v_ds_ph_baixo_5);
            clsUtil.EscreverAtributo(writer, "ds_ph_cima_5", v_ds_ph_cima_5);
            clsUtil.EscreverAtributo(writer, "ds_ph_baixo_6", v_ds_ph_baixo_6);
            clsUtil.EscreverAtributo(writer, "ds_ph_cima_6", v_ds_ph_cima_6);
            clsUtil.EscreverAtributo(writer, "ds_ph_baixo_7", v_ds_ph_baixo_7);
            clsUtil.EscreverAtributo(writer, "ds_ph_cima_7", v_ds_ph_cima_7);
            clsUtil.EscreverAtributo(writer, "ds_ph_baixo_8", v_ds_ph_baixo_8);
            clsUtil.EscreverAtributo(writer, "ds_ph_cima_8", v_ds_ph_cima_8);
            clsUtil.EscreverAtributo(writer, "ds_aspecto", v_ds_aspecto);
            clsUtil.EscreverAtributo(writer, "ds_viscosidade", v_ds_viscosidade);

            clsUtil.EscreverAtributo(writer, "ds_responsavel_selo", v_ds_responsavel_selo);
            clsUtil.EscreverAtributo(writer, "ds_responsavel_lote", v_ds_responsavel_lote);
            clsUtil.EscreverAtributo(writer, "ds_responsavel_retencao", v_ds_responsavel_retencao);
            clsUtil.EscreverAtributo(writer, "cd_usuario_conferente", v_cd_usuario_conferente);
            clsUtil.EscreverAtributo(writer, "dt_conferencia", v_dt_conferencia);
            clsUtil.EscreverAtributo(writer, "ds_observacao_envase", v_ds_observacao_envase);
            clsUtil.EscreverAtributo(writer, "ds_observacao_qualidade", v_ds_observacao_qualidade);
            clsUtil.EscreverAtributo(writer, "cd_usuario_producao_termino", v_cd_usuario_producao_termino);
            clsUtil.EscreverAtributo(writer, "dt_termino_conferencia", v_dt_termino_conferencia);
            clsUtil.EscreverAtributo(writer, "nr_perc_rendimento_obtido", v_nr_perc_rendimento_obtido);
            clsUtil.EscreverAtributo(writer, "nr_quantidade_produzida_kg", v_nr_quantidade_produzida_kg);
            clsUtil.EscreverAtributo(writer, "ds_justificativa", v_ds_justificativa);
            clsUtil.EscreverAtributo(writer, "cd_inventario", v_cd_inventario);
            clsUtil.EscreverAtributo(writer, "cd_reator", v_cd_reator);
            clsUtil.EscreverAtributo(writer, "nr_quantidade_rejeitada", v_nr_quantidade_rejeitada);
            clsUtil.EscreverAtributo(writer, "nr_quantidade_perda", v_nr_quantidade_perda);
            clsUtil.EscreverAtributo(writer, "nr_quantidade_aprovada", v_nr_quantidade_aprovada);
            clsUtil.EscreverAtributo(writer, "ds_observacao_adicional", v_ds_observacao_adicional);
            clsUtil.EscreverAtributo(writer, "fg_parcial",v_fg_parcial);
            clsUtil.EscreverAtributo(writer, "fg_utiliza_funil", v_fg_utiliza_funil);
            clsUtil.EscreverAtributo(writer, "fg_utiliza_mangueira", v_fg_utiliza_mangueira);
            clsUtil.EscreverAtributo(writer, "fg_higienizacao_maquina", v_fg_higienizacao_maquina);
            clsUtil.EscreverAtributo(writer, "ds_operador_higienizacao", v_ds_operador_higienizacao);
            clsUtil.EscreverAtributo(writer, "ds_operador_maquina", v_ds_operador_maquina);
            clsUtil.EscreverAtributo(writer, "ds_operador_pesagem", v_ds_operador_pesagem);
            clsUtil.EscreverAtributo(writer, "ds_operador_fechamento", v_ds_operador_fechamento);
            clsUtil.EscreverAtributo(writer, "ds_operador_rotulagem", v_ds_operador_rotulagem);
            clsUtil.EscreverAtributo(writer, "ds_operador_datacao", v_ds_operador_datacao);

            clsUtil.EscreverAtributo(writer, "ds_usuario_Pesagem", v_ds_usuario_Pesagem);
            clsUtil.EscreverAtributo(writer, "ds_usuario_Producao", v_ds_usuario_Producao);
            clsUtil.EscreverAtributo(writer, "ds_usuario_CQP", v_ds_usuario_CQP);
            clsUtil.EscreverAtributo(writer, "ds_usuario_Liberacao_Producao", v_ds_usuario_Liberacao_Producao);
            clsUtil.EscreverAtributo(writer, "ds_usuario_Conferencia_Embalagem", v_ds_usuario_Conferencia_Embalagem);
            clsUtil.EscreverAtributo(writer, "ds_usuario_Envase", v_ds_usuario_Envase);
            clsUtil.EscreverAtributo(writer, "ds_usuario_producao_termino", v_ds_usuario_producao_termino);
            clsUtil.EscreverAtributo(writer, "ds_usuario_CQP_termino", v_ds_usuario_CQP_termino);
            clsUtil.EscreverAtributo(writer, "ds_usuario_envase_termino", v_ds_usuario_envase_termino);
            clsUtil.EscreverAtributo(writer, "ds_usuario_Rotulagem", v_ds_usuario_Rotulagem);
            clsUtil.EscreverAtributo(writer, "ds_usuario_rotulagem_termino", v_ds_usuario_rotulagem_termino);
            clsUtil.EscreverAtributo(writer, "cd_wms_endereco", v_cd_wms_endereco);
            clsUtil.EscreverAtributo(writer, "nr_quantidade_avulsas", v_nr_quantidade_avulsas);
            clsUtil.EscreverAtributo(writer, "nr_embalagem_defeito", v_nr_embalagem_defeito);
            clsUtil.EscreverAtributo(writer, "nr_pecas_recusadas_cq", v_nr_pecas_recusadas_cq);
            clsUtil.EscreverAtributo(writer, "nr_pecas_retencao_anvisa", v_nr_pecas_retencao_anvisa);
            clsUtil.EscreverAtributo(writer, "cd_usuario_responsavel_pesagem", v_cd_usuario_responsavel_pesagem);
            clsUtil.EscreverAtributo(writer, "cd_balanca", v_cd_balanca);
            clsUtil.EscreverAtributo(writer, "nr_quantidade_itens", v_nr_quantidade_itens);
            clsUtil.EscreverAtributo(writer, "nr_peso_maximo", v_nr_peso_maximo);
            clsUtil.EscreverAtributo(writer, "nr_peso_minimo", v_nr_peso_minimo);            

            // Only raw materials whose QuantidadeUtilizada differs from String.Empty are written;
            // a null QuantidadeUtilizada is not equal to String.Empty, so it passes the test.
            foreach (clsOrdemProducaoItemMateriaPrima MateriaPrima in v_ordem_producao_item_materia_prima.Values)
            {
                if (MateriaPrima.QuantidadeUtilizada != String.Empty)
                {
                    MateriaPrima.GerarXml(writer);
                }
            }
            // Volumes and procedures are written without any filter, each through its own GerarXml
            // on the shared writer.
            foreach (clsOrdemProducaoItemVolume Volume in v_ordem_producao_item_volume.Values)
            {
                Volume.GerarXml(writer);
            }
            foreach (clsOrdemProducaoItemProcedimento Procedimento in v_ordem_producao_item_procedimento.Values)
            {
                Procedimento.GerarXml(writer);
            }
            
            #region Ocorrencia
            // Rows whose dt_data equals DateTime.MinValue are skipped. Convert.ToDateTime throws
            // on DBNull and on text it cannot parse, so every row, kept or skipped, needs a usable
            // dt_data, and kept rows also need hr_inicial, hr_final and both codes.
            for (int i = 0; i < v_dt_ocorrencia.Rows.Count; i++)
            {
                if (Convert.ToDateTime(v_dt_ocorrencia.Rows[i]["dt_data"]) != DateTime.MinValue)
                {
                    writer.WriteStartElement("dado_ocorrencia");
                    clsUtil.EscreverAtributo(writer, "cd_ordem_producao_item", Convert.ToInt32(v_dt_ocorrencia.Rows[i]["cd_ordem_producao_item"]));
                    clsUtil.EscreverAtributo(writer, "dt_data", Convert.ToDateTime(v_dt_ocorrencia.Rows[i]["dt_data"]));
                    clsUtil.EscreverAtributo(writer, "hr_inicial", Convert.ToDateTime(v_dt_ocorrencia.Rows[i]["hr_inicial"]));
                    clsUtil.EscreverAtributo(writer, "hr_final", Convert.ToDateTime(v_dt_ocorrencia.Rows[i]["hr_final"]));
                    clsUtil.EscreverAtributo(writer, "cd_tipo_ocorrencia", Convert.ToInt32(v_dt_ocorrencia.Rows[i]["cd_tipo_ocorrencia"]));
                    writer.WriteEndElement();
                }
            }
            #endregion
            #region Falha
            // Same date filter as for occurrences; unlike them, the start and end times may be
            // empty here.
            for (int i = 0; i < v_dt_falha.Rows.Count; i++)
            {
                if (Convert.ToDateTime(v_dt_falha.Rows[i]["dt_data"]) != DateTime.MinValue)
                {
                    writer.WriteStartElement("dado_falha");
                    clsUtil.EscreverAtributo(writer, "cd_ordem_producao_item", Convert.ToInt32(v_dt_falha.Rows[i]["cd_ordem_producao_item"]));
                    clsUtil.EscreverAtributo(writer, "dt_data", Convert.ToDateTime(v_dt_falha.Rows[i]["dt_data"]));
                    // DBNull.ToString() returns an empty string, so a null time is written as an
                    // empty attribute instead of reaching Convert.ToDateTime, which throws
                    // InvalidCastException on DBNull.
                    if (v_dt_falha.Rows[i]["hr_inicial"].ToString() == string.Empty)
                    {
                        clsUtil.EscreverAtributo(writer, "hr_inicial", v_dt_falha.Rows[i]["hr_inicial"].ToString());
                    }
                    else
                    {
                        clsUtil.EscreverAtributo(writer, "hr_inicial", Convert.ToDateTime(v_dt_falha.Rows[i]["hr_inicial"]));
                    }
                    if (v_dt_falha.Rows[i]["hr_final"].ToString() == string.Empty)
                    {
                        clsUtil.EscreverAtributo(writer, "hr_final", v_dt_falha.Rows[i]["hr_final"].ToString());
                    }
                    else
                    {
                        clsUtil.EscreverAtributo(writer, "hr_final", Convert.ToDateTime(v_dt_falha.Rows[i]["hr_final"]));
                    }
                    // The failure quantity is converted to decimal here, whereas the operations
                    // block converts its quantity to int.
                    clsUtil.EscreverAtributo(writer, "nr_quantidade", Convert.ToDecimal(v_dt_falha.Rows[i]["nr_quantidade"]));
                    clsUtil.EscreverAtributo(writer, "cd_tipo_falha", Convert.ToInt32(v_dt_falha.Rows[i]["cd_tipo_falha"]));
                    writer.WriteEndElement();
                }
            }
            #endregion
            #region Diario
            // Diary rows are filtered on cd_usuario instead of a date: a row whose user code
            // equals int.MinValue is skipped. Convert.ToInt32 throws on DBNull, so the column must
            // hold a value in every row.
            for (int i = 0; i < v_dt_diario.Rows.Count; i++)
            {
                if (Convert.ToInt32(v_dt_diario.Rows[i]["cd_usuario"]) != int.MinValue)
                {
                    writer.WriteStartElement("dado_diario");
                    clsUtil.EscreverAtributo(writer, "cd_ordem_producao_item", Convert.ToInt32(v_dt_diario.Rows[i]["cd_ordem_producao_item"]));
                    clsUtil.EscreverAtributo(writer, "cd_usuario", Convert.ToInt32(v_dt_diario.Rows[i]["cd_usuario"]));
                    clsUtil.EscreverAtributo(writer, "dt_data", Convert.ToDateTime(v_dt_diario.Rows[i]["dt_data"]));
                    // ToString turns a null observation into an empty string, so only this column
                    // of the diary row may be null.
                    clsUtil.EscreverAtributo(writer, "ds_observacao", v_dt_diario.Rows[i]["ds_observacao"].ToString());
                    writer.WriteEndElement();
                }
            }
            #endregion
            #region Operacoes
            // Operations use the same user-code filter as the diary, and the same need for a
            // non-null cd_usuario in every row.
            for (int i = 0; i < v_dt_operacoes.Rows.Count; i++)
            {
                if (Convert.ToInt32(v_dt_operacoes.Rows[i]["cd_usuario"]) != int.MinValue)
                {

                    writer.WriteStartElement("dado_operacao");
                    clsUtil.EscreverAtributo(writer, "cd_ordem_producao_item", Convert.ToInt32(v_dt_operacoes.Rows[i]["cd_ordem_producao_item"]));
                    clsUtil.EscreverAtributo(writer, "cd_usuario", Convert.ToInt32(v_dt_operacoes.Rows[i]["cd_usuario"]));
                    clsUtil.EscreverAtributo(writer, "dt_inicial", Convert.ToDateTime(v_dt_operacoes.Rows[i]["dt_inicial"]));
                    clsUtil.EscreverAtributo(writer, "dt_final", Convert.ToDateTime(v_dt_operacoes.Rows[i]["dt_final"]));

                    // Convert.ToInt32 on a decimal rounds half to even, so a column value of 2.5
                    // is written as 2 and 3.5 as 4; the two counters and the machine code go
                    // through the same conversion.
                    clsUtil.EscreverAtributo(writer, "nr_quantidade", Convert.ToInt32(v_dt_operacoes.Rows[i]["nr_quantidade"]));
                    clsUtil.EscreverAtributo(writer, "nr_contador_inicial", Convert.ToInt32(v_dt_operacoes.Rows[i]["nr_contador_inicial"]));
                    clsUtil.EscreverAtributo(writer, "nr_contador_final", Convert.ToInt32(v_dt_operacoes.Rows[i]["nr_contador_final"]));
                    clsUtil.EscreverAtributo(writer, "cd_maquina_utilizada", Convert.ToInt32(v_dt_operacoes.Rows[i]["cd_maquina_utilizada"]));
                    // The three trailing codes are optional: empty text, from DBNull or an empty
                    // string, leaves the attribute out. cd_maquina is written under the name
                    // cd_segmento_usinagem_maquina, which is the name the procedure receives.
                    if (v_dt_operacoes.Rows[i]["cd_maquina"].ToString() != String.Empty)
                    {clsUtil.EscreverAtributo(writer, "cd_segmento_usinagem_maquina", Convert.ToInt32(v_dt_operacoes.Rows[i]["cd_maquina"]));}
                    if (v_dt_operacoes.Rows[i]["cd_projeto_desenvolvimento_operacoes_tapecaria"].ToString() != String.Empty)
                    { clsUtil.EscreverAtributo(writer, "cd_projeto_desenvolvimento_operacoes_tapecaria", Convert.ToInt32(v_dt_operacoes.Rows[i]["cd_projeto_desenvolvimento_operacoes_tapecaria"]));}
                    if (v_dt_operacoes.Rows[i]["cd_projeto_desenvolvimento_operacoes_formagem"].ToString() != String.Empty)
                    { clsUtil.EscreverAtributo(writer, "cd_projeto_desenvolvimento_operacoes_formagem", Convert.ToInt32(v_dt_operacoes.Rows[i]["cd_projeto_desenvolvimento_operacoes_formagem"]));}
                    
                    writer.WriteEndElement();
                }
            }
            #endregion
            #region Empenho Materiais Ordem Producao
            if (v_dt_materiais_op.Rows.Count > 0)
            {
                for (int i = 0; i < v_dt_materiais_op.Rows.Count; i++)
                {
                    // The key is tested by parsing its text: a value of int.MinValue, whose text
                    // is -2147483648, skips the row, while DBNull gives an empty string that
                    // Convert.ToInt32 rejects with FormatException.
                    if (Convert.ToInt32(v_dt_materiais_op.Rows[i]["cd_materia_prima"].ToString()) != int.MinValue)
                    {
                        writer.WriteStartElement("dados_itens_empenho_materiais");
                        clsUtil.EscreverAtributo(writer, "cd_materia_prima", Convert.ToInt32(v_dt_materiais_op.Rows[i]["cd_materia_prima"]));
                        // fg_produto goes through Convert.ToInt32, so if the column is boolean it
                        // becomes 1 or 0; the quantities that follow are sent as decimals.
                        clsUtil.EscreverAtributo(writer, "fg_produto", Convert.ToInt32(v_dt_materiais_op.Rows[i]["fg_produto"]));
                        clsUtil.EscreverAtributo(writer, "nr_quantidade_entregue", Convert.ToDecimal(v_dt_materiais_op.Rows[i]["nr_quantidade_entregue"]));
                        clsUtil.EscreverAtributo(writer, "nr_quantidade_ajuste", Convert.ToDecimal(v_dt_materiais_op.Rows[i]["nr_quantidade_ajuste"]));
                        clsUtil.EscreverAtributo(writer, "nr_quantidade_total_entregue", Convert.ToDecimal(v_dt_materiais_op.Rows[i]["nr_quantidade_total_entregue"]));
                        clsUtil.EscreverAtributo(writer, "nr_quantidade_utilizada", Convert.ToDecimal(v_dt_materiais_op.Rows[i]["nr_quantidade_utilizada"]));
                        clsUtil.EscreverAtributo(writer, "nr_quantidade_retencao", Convert.ToDecimal(v_dt_materiais_op.Rows[i]["nr_quantidade_retencao"]));
                        clsUtil.EscreverAtributo(writer, "nr_quantidade_perda", Convert.ToDecimal(v_dt_materiais_op.Rows[i]["nr_quantidade_perda"]));
                        clsUtil.EscreverAtributo(writer, "nr_quantidade_devolucao", Convert.ToDecimal(v_dt_materiais_op.Rows[i]["nr_quantidade_devolucao"]));
                        clsUtil.EscreverAtributo(writer, "nr_quantidade_total_utilizada", Convert.ToDecimal(v_dt_materiais_op.Rows[i]["nr_quantidade_total_utilizada"]));
                        clsUtil.EscreverAtributo(writer, "ds_justificativa", v_dt_materiais_op.Rows[i]["ds_justificativa"]);
                        writer.WriteEndElement();
                    }
                }
            }
            #endregion
            #region Movimentacao Materiais Ordem Producao
            if (v_dt_movimenta_op.Rows.Count > 0)
            {
                for (int i = 0; i < v_dt_movimenta_op.Rows.Count; i++)
                {
                    // Movement rows are filtered on cd_ordem_producao by the same text parsing
                    // used for cd_materia_prima above, with the same FormatException on DBNull.
                    if (Convert.ToInt32(v_dt_movimenta_op.Rows[i]["cd_ordem_producao"].ToString()) != int.MinValue)
                    {
                        writer.WriteStartElement("dados_itens_movimenta_materiais");
                        clsUtil.EscreverAtributo(writer, "cd_ordem_producao", Convert.ToInt32(v_dt_movimenta_op.Rows[i]["cd_ordem_producao"]));
                        clsUtil.EscreverAtributo(writer, "cd_materia_prima", Convert.ToInt32(v_dt_movimenta_op.Rows[i]["cd_materia_prima"]));
                        clsUtil.EscreverAtributo(writer, "ind_produto", Convert.ToInt32(v_dt_movimenta_op.Rows[i]["ind_produto"]));
                        clsUtil.EscreverAtributo(writer, "nr_codigo_materia_prima", v_dt_movimenta_op.Rows[i]["nr_codigo_materia_prima"]);
                        // Quantities here go out as ToString text rather than decimals; for a
                        // numeric column that text follows the current culture, so 1.5 under a
                        // culture with a comma separator is written as 1,5.
                        clsUtil.EscreverAtributo(writer, "nr_quantidade_entregue", v_dt_movimenta_op.Rows[i]["nr_quantidade_entregue"].ToString());
                        clsUtil.EscreverAtributo(writer, "nr_quantidade_ajuste", v_dt_movimenta_op.Rows[i]["nr_quantidade_ajuste"].ToString());
                        clsUtil.EscreverAtributo(writer, "nr_quantidade_total_entregue", v_dt_movimenta_op.Rows[i]["nr_quantidade_total_entregue"].ToString());
                        clsUtil.EscreverAtributo(writer, "nr_quantidade_utilizada", v_dt_movimenta_op.Rows[i]["nr_quantidade_utilizada"].ToString());
                        clsUtil.EscreverAtributo(writer, "nr_quantidade_retencao", v_dt_movimenta_op.Rows[i]["nr_quantidade_retencao"].ToString());
                        clsUtil.EscreverAtributo(writer, "nr_quantidade_perda", v_dt_movimenta_op.Rows[i]["nr_quantidade_perda"].ToString());
                        clsUtil.EscreverAtributo(writer, "nr_quantidade_devolucao", v_dt_movimenta_op.Rows[i]["nr_quantidade_devolucao"].ToString());
                        clsUtil.EscreverAtributo(writer, "nr_quantidade_total_utilizada", v_dt_movimenta_op.Rows[i]["nr_quantidade_total_utilizada"].ToString());
                        clsUtil.EscreverAtributo(writer, "ds_justificativa", v_dt_movimenta_op.Rows[i]["ds_justificativa"].ToString());
                        clsUtil.EscreverAtributo(writer, "nr_lote", v_dt_movimenta_op.Rows[i]["nr_lote"].ToString());
                        // cd_inventario is the only value in this block converted straight from
                        // the column object, so DBNull here throws InvalidCastException.
                        clsUtil.EscreverAtributo(writer, "cd_inventario", Convert.ToInt32(v_dt_movimenta_op.Rows[i]["cd_inventario"]));

                        writer.WriteEndElement();

                    }
                }
            }
            #endregion
            

            // Closes dado_ordem_producao_item; each child block above closes its own element
            // first, so this end matches the start written at the top.
            writer.WriteEndElement();
        }

        /// <summary>
        /// Sends only the weight XML from GerarXmlPesagem, not the full item, with the user and the
        /// item code as separate values; the item code comes from the parameter, not from
        /// v_cd_ordem_producao_item.
        /// </summary>
        public void AtualizarPesagem(int codigoUsuarioInclusao, int codigoOrdemProducaoItem)
        {
            SqlHelper.ExecuteNonQuery(v_connectionstring, "pr_segmento_terceirista_atualiza_pesagem ", MinValueToNull(
               new object[] {GerarXmlPesagem(),
                    codigoUsuarioInclusao,
                    codigoOrdemProducaoItem
                }));
        }

        /// <summary>
        /// Builds xml, then dados_pesagem_envase holding new rows from both weight tables, then one
        /// dado_pesagem_hora element with the three time texts.
        /// </summary>
        protected string GerarXmlPesagem()
        {
            StringWriter w = new StringWriter();
            XmlWriter writer = new XmlTextWriter(w);
            writer.WriteStartElement("xml");
            writer.WriteStartElement("dados_pesagem_envase");

            if (v_dt_pesagem_envase_embalagem.Rows.Count > 0)
            {
                for (int r = 0; r < v_dt_pesagem_envase_embalagem.Rows.Count; r++)
                {
                    // Only rows whose key column reads "0" are written; any other key, and a
                    // DBNull key whose text is empty, leaves the row out. With rows keyed 0, 15
                    // and 0, two dado_pesagem_envase_embalagem elements are produced.
                    if (v_dt_pesagem_envase_embalagem.Rows[r]["cd_ordem_producao_item_controle_pesagem_envase"].ToString() == "0")
                    {
                        writer.WriteStartElement("dado_pesagem_envase_embalagem");
                        // The three weights are passed as raw column objects, so the table must
                        // carry nr_peso_embalagem1 to nr_peso_embalagem3, or indexing by name
                        // throws ArgumentException.
                        clsUtil.EscreverAtributo(writer, "cd_ordem_producao_item_controle_pesagem_envase", v_dt_pesagem_envase_embalagem.Rows[r]["cd_ordem_producao_item_controle_pesagem_envase"]);
                        clsUtil.EscreverAtributo(writer, "nr_peso_embalagem1", v_dt_pesagem_envase_embalagem.Rows[r]["nr_peso_embalagem1"]);
                        clsUtil.EscreverAtributo(writer, "nr_peso_embalagem2", v_dt_pesagem_envase_embalagem.Rows[r]["nr_peso_embalagem2"]);
                        clsUtil.EscreverAtributo(writer, "nr_peso_embalagem3", v_dt_pesagem_envase_embalagem.Rows[r]["nr_peso_embalagem3"]);

                        writer.WriteEndElement();
                    }
                }
            }

            if (v_dt_pesagem_envase_total.Rows.Count > 0)
            {
                for (int i = 0; i < v_dt_pesagem_envase_total.Rows.Count; i++)
                {
                    // Same key test for the total-weight table, whose columns must be
                    // nr_peso_total1 to nr_peso_total3.
                    if (v_dt_pesagem_envase_total.Rows[i]["cd_ordem_producao_item_controle_pesagem_envase"].ToString() == "0")
                    {
                        writer.WriteStartElement("dado_pesagem_envase_total");
                        clsUtil.EscreverAtributo(writer, "cd_ordem_producao_item_controle_pesagem_envase", v_dt_pesagem_envase_total.Rows[i]["cd_ordem_producao_item_controle_pesagem_envase"]);
                        clsUtil.EscreverAtributo(writer, "nr_peso_total1", v_dt_pesagem_envase_total.Rows[i]["nr_peso_total1"]);
                        clsUtil.EscreverAtributo(writer, "nr_peso_total2", v_dt_pesagem_envase_total.Rows[i]["nr_peso_total2"]);
                        clsUtil.EscreverAtributo(writer, "nr_peso_total3", v_dt_pesagem_envase_total.Rows[i]["nr_peso_total3"]);
                        writer.WriteEndElement();
                    }
                }
            }

            // Written even when both tables are empty, so the procedure receives the three time
            // values on every call, empty strings when they were never set or loaded.
            writer.WriteStartElement("dado_pesagem_hora");
            clsUtil.EscreverAtributo(writer, "ds_tempo_1", v_ds_tempo_1);
            clsUtil.EscreverAtributo(writer, "ds_tempo_2", v_ds_tempo_2);
            clsUtil.EscreverAtributo(writer, "ds_tempo_3", v_ds_tempo_3);	
            
            // Two ends close dado_pesagem_hora and dados_pesagem_envase; the root xml element is
            // left open and is completed by Close, which ends any element still open before the
            // text is read.
            writer.WriteEndElement();
            writer.WriteEndElement();
            writer.Close();
            return w.ToString();
        }

        /// <summary>
        /// Fills this instance from the select procedure. Result sets are read by position, 0 to 9,
        /// so the procedure must keep returning them in this order. Rows[0] throws when the item
        /// does not exist.
        /// </summary>
        public void Carregar(int codigoOrdemProducaoItem)
        {
            // One round trip returns all ten tables; nothing else is queried while the instance is
            // filled.
            DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona, MinValueToNull(
                new object[] {
                    codigoOrdemProducaoItem
                }));

            // Table 0 holds the single header row. The following tables feed raw materials,
            // volumes, procedures, quality items, failures, occurrences, diary entries, packing
            // weights and operations, in that order.
            DataRow dr = ds.Tables[0].Rows[0];
            // Table 1 feeds both the stored raw-material table and the
            // clsOrdemProducaoItemMateriaPrima objects built further down.
            DataTable dtMateriaPrima = ds.Tables[1];
            DataTable dtVolume = ds.Tables[2];
            DataTable dtProcedimentos = ds.Tables[3];
            DataTable dtItensQualidade = ds.Tables[4];
            DataTable dtfalha = ds.Tables[5];
            DataTable dtocorrencia = ds.Tables[6];
            DataTable dtDiario = ds.Tables[7];
            DataTable dtOperacao = ds.Tables[9];
            DataTable dtPesagem = ds.Tables[8];
            // The quality table is stored as returned, with whatever columns the procedure gives
            // it.
            ItemQualidade = dtItensQualidade;
           

            // Conversion, including what a database null becomes, is done by the inherited
            // CarregaDataRow helpers, so each field's value for a null column is decided there.
            v_cd_ordem_producao_item = CarregaDataRowInt(dr, "cd_ordem_producao_item");
            v_cd_ordem_producao = CarregaDataRowInt(dr, "cd_ordem_producao");
            v_cd_pedido_venda = CarregaDataRowInt(dr, "cd_pedido_venda");
            v_cd_produto = CarregaDataRowInt(dr, "cd_produto");
            // The lot is loaded and exposed through Lote, but GerarXml has no nr_lote attribute,
            // so Alterar does not send it.
            v_nr_lote = CarregaDataRowString(dr, "nr_lote");
            v_nr_quantidade_bombonas = CarregaDataRowInt(dr, "nr_quantidade_bombonas");
            v_ds_observacao = CarregaDataRowString(dr, "ds_observacao");
            v_dt_fabricacao = CarregaDataRowDateTime(dr, "dt_fabricacao");
            v_dt_validade = CarregaDataRowDateTime(dr, "dt_validade");
            v_nr_quantidade = CarregaDataRowDecimal(dr, "nr_quantidade");
            v_nr_quantidade_produzida = CarregaDataRowDecimal(dr, "nr_quantidade_produzida");
            v_nr_codigo_produto = CarregaDataRowString(dr, "nr_codigo_produto");
            v_ds_produto = CarregaDataRowString(dr, "ds_produto");

            // fg_finalizado is read as a byte to match Status : byte; the cast accepts any byte
            // value without checking it.
            v_fg_finalizado = (Status)CarregaDataRowByte(dr, "fg_finalizado");
            // The stage integer is cast to eEstagioProducao unchecked: a stored 7 becomes
            // AnaliseQA and an unknown number stays as an unnamed member.
            v_ind_estagio_producao = (eEstagioProducao)CarregaDataRowInt(dr, "ind_estagio_producao");
            v_dt_inicio_pesagem = CarregaDataRowDateTime(dr, "dt_inicio_pesagem");
            v_dt_termino_pesagem = CarregaDataRowDateTime(dr, "dt_termino_pesagem");
            v_cd_usuario_pesagem = CarregaDataRowInt(dr, "cd_usuario_pesagem");
            // Columns.Contains guards a column the procedure may not return, since reading a
            // missing column by name would throw. When it is absent, the field keeps the value
            // IniciarVariavel gave it.
            if(dr.Table.Columns.Contains("cd_usuario_termino_pesagem"))
            {
                 v_cd_usuario_termino_pesagem = CarregaDataRowInt(dr, "cd_usuario_termino_pesagem");
            }
           
            v_cd_usuario_conferente_pesagem = CarregaDataRowInt(dr, "cd_usuario_conferente_pesagem");
            v_dt_inicio_producao = CarregaDataRowDateTime(dr, "dt_inicio_producao");
            v_dt_termino_producao = CarregaDataRowDateTime(dr, "dt_termino_producao");
            v_cd_usuario_producao = CarregaDataRowInt(dr, "cd_usuario_producao");
            v_dt_inicio_qualidade = CarregaDataRowDateTime(dr, "dt_inicio_qualidade");
            v_dt_termino_qualidade = CarregaDataRowDateTime(dr, "dt_termino_qualidade");
            v_cd_usuario_qualidade = CarregaDataRowInt(dr, "cd_usuario_qualidade");
            v_dt_liberacao_producao = CarregaDataRowDateTime(dr, "dt_liberacao_producao");
            v_dt_termino_liberacao_producao = CarregaDataRowDateTime(dr, "dt_termino_liberacao_producao");
            v_cd_usuario_liberacao = CarregaDataRowInt(dr, "cd_usuario_liberacao");
            v_dt_inicio_envase = CarregaDataRowDateTime(dr, "dt_inicio_envase");
            v_dt_termino_envase = CarregaDataRowDateTime(dr, "dt_termino_envase");
            v_cd_usuario_envase = CarregaDataRowInt(dr, "cd_usuario_envase");
            v_dt_inicio_rotulagem = CarregaDataRowDateTime(dr, "dt_inicio_rotulagem");
            v_dt_termino_rotulagem = CarregaDataRowDateTime(dr, "dt_termino_rotulagem");
            v_cd_usuario_rotulagem = CarregaDataRowInt(dr, "cd_usuario_rotulagem");
            v_cd_funil = CarregaDataRowInt(dr, "cd_funil");
            v_cd_mangueira = CarregaDataRowInt(dr, "cd_mangueira");
            v_cd_maquina_envase = CarregaDataRowInt(dr, "cd_maquina_envase");
            v_cd_rotulagem = CarregaDataRowInt(dr, "cd_rotulagem");
            v_nr_quantidade_envasada = CarregaDataRowDecimal(dr, "nr_quantidade_envasada");
            v_nr_quantidade_embalada = CarregaDataRowDecimal(dr, "nr_quantidade_embalada");
            v_nr_quantidade_embalada_caixa = CarregaDataRowInt(dr, "nr_quantidade_embalada_caixa");
            v_ds_ph_baixo_1 = CarregaDataRowString(dr, "ds_ph_baixo_1");
            v_ds_ph_cima_1 = CarregaDataRowString(dr, "ds_ph_cima_1");
            v_ds_ph_baixo_2 = CarregaDataRowString(dr, "ds_ph_baixo_2");
            v_ds_ph_cima_2 = CarregaDataRowString(dr, "ds_ph_cima_2");
            v_ds_ph_baixo_3 = CarregaDataRowString(dr, "ds_ph_baixo_3");
            v_ds_ph_cima_3 = CarregaDataRowString(dr, "ds_ph_cima_3");
            v_ds_ph_baixo_4 = CarregaDataRowString(dr, "ds_ph_baixo_4");
            v_ds_ph_cima_4 = CarregaDataRowString(dr, "ds_ph_cima_4");
            v_ds_ph_baixo_5 = CarregaDataRowString(dr, "ds_ph_baixo_5");
            v_ds_ph_cima_5 = CarregaDataRowString(dr, "ds_ph_cima_5");
            v_ds_ph_baixo_6 = CarregaDataRowString(dr, "ds_ph_baixo_6");
            v_ds_ph_cima_6 = CarregaDataRowString(dr, "ds_ph_cima_6");
            v_ds_ph_baixo_7 = CarregaDataRowString(dr, "ds_ph_baixo_7");
            v_ds_ph_cima_7 = CarregaDataRowString(dr, "ds_ph_cima_7");
            v_ds_ph_baixo_8 = CarregaDataRowString(dr, "ds_ph_baixo_8");
            v_ds_ph_cima_8 = CarregaDataRowString(dr, "ds_ph_cima_8");
            v_ds_aspecto = CarregaDataRowString(dr, "ds_aspecto");
            v_ds_viscosidade = CarregaDataRowString(dr, "ds_viscosidade");
           
            v_nr_adicao = CarregaDataRowDecimal(dr, "nr_adicao");
            v_ds_observacao_envase = CarregaDataRowString(dr, "ds_observacao_envase");
            // When the column is absent, v_nr_quantidade_avulsas stays at decimal.MinValue.
            if (dr.Table.Columns.Contains("nr_quantidade_avulsas"))
            {
                v_nr_quantidade_avulsas = CarregaDataRowDecimal(dr, "nr_quantidade_avulsas");
            }
            // colocada a validação pois a sp pode não retornar estas colunas
            if (dr.Table.Columns.Contains("ds_tempo1"))
            {
                // The columns read here are ds_tempo1 to ds_tempo3, while GerarXmlPesagem writes
                // the values back under ds_tempo_1 to ds_tempo_3.
                v_ds_tempo_1 = CarregaDataRowString(dr, "ds_tempo1");
            }
            if (dr.Table.Columns.Contains("ds_tempo2"))
            {
                v_ds_tempo_2 = CarregaDataRowString(dr, "ds_tempo2");
            }
            if (dr.Table.Columns.Contains("ds_tempo3"))
            {
                v_ds_tempo_3 = CarregaDataRowString(dr, "ds_tempo3");
            }
            v_ds_reator = CarregaDataRowString(dr, "ds_reator");
            v_cd_reator = CarregaDataRowInt(dr, "cd_reator");
            v_ds_responsavel_selo = CarregaDataRowString(dr, "ds_responsavel_selo");
            v_ds_responsavel_lote = CarregaDataRowString(dr, "ds_responsavel_lote");
            v_ds_responsavel_retencao = CarregaDataRowString(dr, "ds_responsavel_retencao");
            v_cd_usuario_conferente = CarregaDataRowInt(dr, "cd_usuario_conferente");
            v_dt_conferencia = CarregaDataRowDateTime(dr, "dt_conferencia");
            v_ds_observacao_qualidade = CarregaDataRowString(dr, "ds_observacao_qualidade");
            v_cd_usuario_producao_termino = CarregaDataRowInt(dr, "cd_usuario_producao_termino");
            v_fg_fase_pesagem_ordem_producao = CarregaDataRowBoolean(dr, "fg_fase_pesagem_ordem_producao");
            v_fg_fase_producao_ordem_producao = CarregaDataRowBoolean(dr, "fg_fase_producao_ordem_producao");
            v_fg_fase_liberacao_producao_ordem_producao = CarregaDataRowBoolean(dr, "fg_fase_liberacao_producao_ordem_producao");
            v_fg_fase_controle_qualidade_processo_ordem_producao = CarregaDataRowBoolean(dr, "fg_fase_controle_qualidade_processo_ordem_producao");
            v_fg_fase_conferencia_embalagem_ordem_producao = CarregaDataRowBoolean(dr, "fg_fase_conferencia_embalagem_ordem_producao");
            v_fg_fase_envase_ordem_producao = CarregaDataRowBoolean(dr, "fg_fase_envase_ordem_producao");
            v_fg_fase_rotulagem_ordem_producao = CarregaDataRowBoolean(dr, "fg_fase_rotulagem_ordem_producao");
            v_fg_utiliza_producao_personalizada = CarregaDataRowBoolean(dr, "fg_utiliza_producao_personalizada");
            v_nr_perc_rendimento_obtido = CarregaDataRowDecimal(dr, "nr_perc_rendimento_obtido");
            v_ds_justificativa = CarregaDataRowString(dr, "ds_justificativa");
            v_nr_quantidade_pesada = CarregaDataRowDecimal(dr, "nr_quantidade_pesada");
            v_cd_inventario_produto = CarregaDataRowInt(dr, "cd_inventario_produto");
            v_nr_quantidade_rejeitada = CarregaDataRowDecimal(dr, "nr_quantidade_rejeitada");
            v_nr_quantidade_perda = CarregaDataRowDecimal(dr, "nr_quantidade_perda");
            v_nr_quantidade_aprovada = CarregaDataRowDecimal(dr, "nr_quantidade_aprovada");
            v_ds_observacao_adicional = CarregaDataRowString(dr, "ds_observacao_adicional");
            v_fg_utiliza_funil = CarregaDataRowBoolean(dr, "fg_utiliza_funil");
            v_fg_utiliza_mangueira = CarregaDataRowBoolean(dr, "fg_utiliza_mangueira");
            v_fg_higienizacao_maquina = CarregaDataRowBoolean(dr, "fg_higienizacao_maquina");
            v_ds_operador_higienizacao = CarregaDataRowString(dr, "ds_operador_higienizacao");
            v_ds_operador_maquina = CarregaDataRowString(dr, "ds_operador_maquina");
            v_ds_operador_pesagem = CarregaDataRowString(dr, "ds_operador_pesagem");
            v_ds_operador_fechamento = CarregaDataRowString(dr, "ds_operador_fechamento");
            v_ds_operador_rotulagem = CarregaDataRowString(dr, "ds_operador_rotulagem");
            v_ds_operador_datacao = CarregaDataRowString(dr, "ds_operador_datacao");

            v_ds_usuario_Pesagem = CarregaDataRowString(dr, "ds_usuario_Pesagem");
            v_ds_usuario_Producao = CarregaDataRowString(dr, "ds_usuario_Producao");
            v_ds_usuario_CQP = CarregaDataRowString(dr, "ds_usuario_CQP");
            v_ds_usuario_Liberacao_Producao = CarregaDataRowString(dr, "ds_usuario_Liberacao_Producao");
            v_ds_usuario_Conferencia_Embalagem = CarregaDataRowString(dr, "ds_usuario_Conferencia_Embalagem");
            v_ds_usuario_Envase = CarregaDataRowString(dr, "ds_usuario_Envase");
            v_ds_usuario_Rotulagem = CarregaDataRowString(dr, "ds_usuario_Rotulagem");
            v_ds_usuario_producao_termino = CarregaDataRowString(dr, "ds_usuario_producao_termino");
            v_ds_usuario_CQP_termino = CarregaDataRowString(dr, "ds_usuario_CQP_termino");
            v_ds_usuario_envase_termino = CarregaDataRowString(dr, "ds_usuario_envase_termino");
            v_ds_usuario_rotulagem_termino = CarregaDataRowString(dr, "ds_usuario_rotulagem_termino");
            v_cd_usuario_responsavel_pesagem = CarregaDataRowInt(dr, "cd_usuario_responsavel_pesagem");
			v_cd_balanca = CarregaDataRowInt(dr, "cd_balanca");

            // Failure, occurrence and diary tables are kept as returned, so their columns are the
            // procedure's, and GerarXml later reads them by name.
            v_dt_ordem_producao_itens_materia_prima = dtMateriaPrima;

            v_dt_falha = dtfalha;
            v_dt_ocorrencia = dtocorrencia;
            v_dt_diario = dtDiario;
            // Each of these columns is optional; a missing one leaves its field at the marker from
            // IniciarVariavel.
            if (dr.Table.Columns.Contains("nr_embalagem_defeito"))
            {
                v_nr_embalagem_defeito = CarregaDataRowDecimal(dr, "nr_embalagem_defeito");
            }
            if (dr.Table.Columns.Contains("nr_pecas_recusadas_cq"))
            {
                v_nr_pecas_recusadas_cq = CarregaDataRowDecimal(dr, "nr_pecas_recusadas_cq");
            }
            if (dr.Table.Columns.Contains("nr_pecas_retencao_anvisa"))
            {
                v_nr_pecas_retencao_anvisa = CarregaDataRowDecimal(dr, "nr_pecas_retencao_anvisa");
            }
            if (dr.Table.Columns.Contains("nr_quantidade_itens"))
            {
                v_nr_quantidade_itens = CarregaDataRowDecimal(dr, "nr_quantidade_itens");
            }
            if (dr.Table.Columns.Contains("nr_peso_maximo"))
            {
                v_nr_peso_maximo = CarregaDataRowDecimal(dr, "nr_peso_maximo");
            }
            if (dr.Table.Columns.Contains("nr_peso_minimo"))
            {
                v_nr_peso_minimo = CarregaDataRowDecimal(dr, "nr_peso_minimo");
            }

            // With no weight rows both weight tables keep their previous contents; otherwise each
            // is rebuilt from a Clone of the result, which copies the columns but no rows.
            if (dtPesagem.Rows.Count > 0)
            { 
                v_dt_pesagem_envase_embalagem = dtPesagem.Clone();
                // Select with a filter returns the rows whose nr_peso_embalagem is not null.
                // Copying ItemArray puts the values into a new row owned by the cloned table,
                // because a row that belongs to one table cannot be added to another.
                foreach (DataRow drPesagemEnvaseEmb in dtPesagem.Select("nr_peso_embalagem is not null"))
                {
                    DataRow drPesEnvaseEmb = v_dt_pesagem_envase_embalagem.NewRow();
                    drPesEnvaseEmb.ItemArray = drPesagemEnvaseEmb.ItemArray;
                    v_dt_pesagem_envase_embalagem.Rows.Add(drPesEnvaseEmb);
                }
                v_dt_pesagem_envase_total = dtPesagem.Clone();
                // A row with both nr_peso_embalagem and nr_peso_total set lands in both tables; a
                // row with neither lands in none.
                foreach (DataRow drPesagemEnvaseTot in dtPesagem.Select("nr_peso_total is not null"))
                {
                    DataRow drPesEnvaseTot = v_dt_pesagem_envase_total.NewRow();
                    drPesEnvaseTot.ItemArray = drPesagemEnvaseTot.ItemArray;
                    v_dt_pesagem_envase_total.Rows.Add(drPesEnvaseTot);
                }
            }
            // The operations table replaces the empty one from IniciarVariavel even when it has no
            // rows.
            v_dt_operacoes = dtOperacao;

            {
                // Keys start at 0 and rise by one per row, so three raw-material rows get keys 0,
                // 1 and 2; the counter is reset to 0 before each of the other two collections.
                int i = 0;
                foreach (DataRow drMateriaPrima in dtMateriaPrima.Rows)
                {
                    // Each child object builds itself from its own row. The dictionaries must be
                    // empty here, or Add throws ArgumentException on key 0.
                    v_ordem_producao_item_materia_prima.Add(i++,
                        new clsOrdemProducaoItemMateriaPrima(drMateriaPrima));
                }
                i = 0;
                foreach (DataRow drVolume in dtVolume.Rows)
                {
                    v_ordem_producao_item_volume.Add(i++,
                        new clsOrdemProducaoItemVolume(drVolume));

                }
                i = 0;
                foreach (DataRow drPrecedimento in dtProcedimentos.Rows)
                {
                    v_ordem_producao_item_procedimento.Add(i++,
                        new clsOrdemProducaoItemProcedimento(drPrecedimento));
                }
                // Disposal comes last, after every table has been read into fields or child
                // objects.
                dtPesagem.Dispose();
                dtVolume.Dispose();
                dtMateriaPrima.Dispose();
                dtfalha.Dispose();
                dtocorrencia.Dispose();
                dtDiario.Dispose();
                ds.Dispose();
            }
        }

        /// <summary>
        /// Returns the c_pr_seleciona_dados_etiqueta result for one item and volume, unprocessed
        /// and in the procedure's table layout.
        /// </summary>
        public DataSet RetornaEtiqueta( int codigoOrdemProducaoItem, int volume)
        { 
            DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona_dados_etiqueta, MinValueToNull(
                new object[] {
                    codigoOrdemProducaoItem,
                    volume
                }));

            return ds;
        }

        /// <summary>
        /// Returns ds_lote from the first row of the first table, so extra rows are ignored and an
        /// empty result makes Rows[0] throw IndexOutOfRangeException. The five values go by
        /// position: product, raw material, inventory, used quantity, order.
        /// </summary>
        public string RetornaLote( int codigoProduto, int codigoMateriaPrima, int codigoInventario, decimal quantidadeUtilizada, int codigoOrdemProducao)
        {
            DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_sugestao_lote, MinValueToNull(
                new object[] {
                    codigoProduto,
                    codigoMateriaPrima,
                    codigoInventario,
                    quantidadeUtilizada,
                    codigoOrdemProducao
                }));

            DataTable dt = ds.Tables[0];

            string retorno = CarregaDataRowString(dt.Rows[0], "ds_lote");

            return retorno;
        }

        /// <summary>
        /// Runs the procedure through ExecuteDataset and discards whatever it returns.
        /// quantidadePartilhada is an int while quantidadeSaldo is a decimal, so only whole numbers
        /// can be passed as the first quantity.
        /// </summary>
        public void PartilharOrdemProducaoItem(int codigoOrdemProducaoItem, int quantidadePartilhada, decimal quantidadeSaldo)
        {
            SqlHelper.ExecuteDataset(v_connectionstring, "pr_segmento_terceirista_ordem_producao_replica_PCP", MinValueToNull(
                new object[] {
                    codigoOrdemProducaoItem,
                    quantidadePartilhada,
                    quantidadeSaldo
                }));
           
        }

        /// <summary>
        /// Shorter overload: forwards with fgFracionamento false and FinalizadoEmpenho
        /// int.MinValue, the integer unset marker used throughout this class.
        /// </summary>
        public void Alterar(int codigoUsuario, bool utilizaModeloEnvase)
        {
            Alterar(codigoUsuario, utilizaModeloEnvase, false, int.MinValue);
        }

        /// <summary>
        /// Changes only the quantity on the server, taking the item code as a parameter rather than
        /// from the instance, so v_nr_quantidade in memory is not updated.
        /// </summary>
        public void AlterarQuantidade(decimal Quantidade, int CodigoOrdemProducaoItem, int CodigoUsuario)
        {
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_altera_quantidade, MinValueToNull(
                new object[] {
                    Quantidade,
                    CodigoOrdemProducaoItem,
					CodigoUsuario
                }));
        }

        /// <summary>
        /// Returns the c_pr_verifica_estoque_movimentacao result for an order code, not an item
        /// code, unchanged.
        /// </summary>
        public DataSet VerificaMovimentacaoEstoque(int codigoOrdemProducao)
        {
            DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_verifica_estoque_movimentacao, MinValueToNull(
              new object[] {
                    codigoOrdemProducao
                }));

            return ds;
        }

        #region IncluirQualidade
        /// <summary>
        /// Builds one item element per grid row and sends them all in one call. Cells are read by
        /// index, 0, 1, 4 and 2, so the grid's column order is part of the contract. Each row must
        /// contain an EditBox named txtResultado and a RadioButtonList named rblAprovacao; if one
        /// is missing the cast yields null and the property access throws NullReferenceException.
        /// Unlike IncluirProcedimento, the procedure is called even when the grid has no rows.
        /// </summary>
        public void IncluirQualidade(DataGrid itensGrid, int codigoUsuario)
        {
            StringWriter QUA = new StringWriter();
            XmlWriter writer = new XmlTextWriter(QUA);
            writer.WriteStartElement("xml");
            writer.WriteStartElement("dado_ordem_producao_item");
           
            foreach (DataGridItem item in itensGrid.Items)
            {
                writer.WriteStartElement("item");
                // The item code comes from the instance, so Carregar or CodigoOrdemProducaoItem
                // must have set it first; otherwise the int.MinValue marker is written on every
                // item.
                clsUtil.EscreverAtributo(writer, "cd_ordem_producao_item", v_cd_ordem_producao_item);
                clsUtil.EscreverAtributo(writer, "cd_qualidade", item.Cells[0].Text);
                clsUtil.EscreverAtributo(writer, "ds_caracteristica", item.Cells[1].Text);
                clsUtil.EscreverAtributo(writer, "ds_metodo", item.Cells[4].Text);
                clsUtil.EscreverAtributo(writer, "ds_especificacao", item.Cells[2].Text);
                // Cell.Text returns the text as rendered in the grid, so HTML-encoded characters
                // and the &nbsp; used for empty cells are saved as they appear.
                clsUtil.EscreverAtributo(writer, "ds_resultado", ((EditBox)item.FindControl("txtResultado")).Value);
                // SelectedValue is an empty string when no option is chosen, and that empty text
                // is sent as the result indicator.
                clsUtil.EscreverAtributo(writer, "ind_resultado", ((RadioButtonList)item.FindControl("rblAprovacao")).SelectedValue);
                clsUtil.EscreverAtributo(writer, "cd_usuario_inclusao", codigoUsuario);
                
                writer.WriteEndElement();

            }
            writer.WriteEndElement();
            writer.WriteEndElement();
            writer.Close();
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_ordem_producao_item_qualidade_incluir, MinValueToNull(
                new object[] {
                    QUA.ToString(),
                    codigoUsuario
                }));
        }

        /// <summary>
        /// Sends one item element per grid row whose ChkProcedimento is both checked and enabled;
        /// rows without that control, or where it is not a CheckBox, are skipped because the as
        /// cast yields null. The XML is finished before the count check, and with no selected row
        /// the method returns without calling the database. Three rows, two checked and one of
        /// those disabled, give contador 1 and one item.
        /// </summary>
        public void IncluirProcedimento(DataGrid itensGrid, int codigoUsuario)
        {
            StringWriter PRO = new StringWriter();
            XmlWriter writer = new XmlTextWriter(PRO);
            writer.WriteStartElement("xml");
            writer.WriteStartElement("dado_ordem_producao_item");
            int contador = 0;
            foreach (DataGridItem item in itensGrid.Items)
            {
                CheckBox chk = item.FindControl("ChkProcedimento") as CheckBox;
                if (chk!=null)
                {
                    if (chk.Checked==true && chk.Enabled==true)
                    { 
                        writer.WriteStartElement("item");
                        clsUtil.EscreverAtributo(writer, "cd_ordem_producao_item", v_cd_ordem_producao_item);
                        // cd_procedimento is the rendered text of cell 0, so the grid's first
                        // column must hold the procedure code.
                        clsUtil.EscreverAtributo(writer, "cd_procedimento", item.Cells[0].Text);
                        clsUtil.EscreverAtributo(writer, "cd_usuario_inclusao", codigoUsuario);
                        writer.WriteEndElement();
                        contador++;
                    }
                }
                
            }
            writer.WriteEndElement();
            writer.WriteEndElement();
            writer.Close();

            if (contador == 0)
            { return; }
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_ordem_producao_item_procedimento_incluir, MinValueToNull(
                new object[] {
                    PRO.ToString(),
                    codigoUsuario
                }));
        }
        #endregion

        /// <summary>
        /// Returns the c_pr_embalagem_ordem_producao_seleciona result for the item unchanged; the
        /// local named dt holds the whole DataSet.
        /// </summary>
        public DataSet ConsultarEmbalagensOrdemProducao(int codigoOrdemProducaoItem)
        {
            DataSet dt = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_embalagem_ordem_producao_seleciona, MinValueToNull(
                new object[] {
                    codigoOrdemProducaoItem
                }));

            return dt;
        }

        /// <summary>
        /// Runs c_pr_exclui with item and user through ExecuteDataset and discards any returned
        /// tables; the instance fields stay as they were.
        /// </summary>
        public void CancelarItem(int codigoOrdemProducaoItem, int codigoUsuario)
        {
            SqlHelper.ExecuteDataset(v_connectionstring, c_pr_exclui, MinValueToNull(
              new object[] {
                    codigoOrdemProducaoItem,
                    codigoUsuario
                }));
        }

        /// <summary>
        /// Runs the same select procedure as Carregar but keeps only header table 0, without
        /// mapping it into fields; tables 1 to 9 are discarded.
        /// </summary>
        public DataTable ItemOrdemProducao(int codigoOrdemProducaoItem)
        {
           DataTable dt = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona, MinValueToNull(
                new object[] {
                    codigoOrdemProducaoItem
                })).Tables[0];
            return dt;
        }

        /// <summary>
        /// Sends both the requested and the desired quantities, with the order code, to a procedure
        /// named inline, separate from the c_pr_altera_quantidade used by AlterarQuantidade; no
        /// instance field is read or changed.
        /// </summary>
        public void AlterarQntdItem(int codigoOrdemProducaoItem, int codigoOrdemProducao, decimal qtdSolicitada, decimal qtdDesejada, int codigoUsuario)
        {
             SqlHelper.ExecuteNonQuery(v_connectionstring, "pr_ordem_producao_item_altera_quantidade", MinValueToNull(
                new object[] {
					codigoOrdemProducaoItem,
                    codigoOrdemProducao,
                    qtdSolicitada,
                    qtdDesejada,
                    codigoUsuario
                }));
        }

        #endregion
    }
}
