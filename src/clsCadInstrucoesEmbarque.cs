/*
 * Holds one shipping-instruction record tied to a sales order and moves it between its private
 * fields and a set of stored procedures. Inserir and Alterar turn every field into one XML element
 * through GeraXml and send that string together with the user code. Carregar reads the first row
 * of the select procedure back into the same fields, column by column, using the names GeraXml
 * writes as attributes. Unset numbers and dates hold their type's MinValue from the constructor,
 * and every call passes its arguments through MinValueToNull from clsBase before SqlHelper runs
 * the procedure on the inherited v_connectionstring. The query methods at the end return
 * DataTables or a single code and leave the fields alone.
 */
using System;
using lormero.AcessoDados;
using System.Data;
using System.Xml;
using System.IO;

namespace lormero.Negocio
{
    /// <summary>
    /// An instance is a mutable holder with no call-order checks: the usual path is construct, then
    /// fill it either with Carregar or through the setters, then call Inserir or Alterar. Alterar
    /// sends whatever the fields hold at that moment, so anything never set or loaded goes out with
    /// its constructor default.
    /// </summary>
    public class clsCadInstrucoesEmbarque : clsBase
    {
        #region propriedades e variaveis
        
        /// <summary>
        /// The procedure names are protected fields assigned in the constructor, and every method
        /// reads its field at call time, so a derived class can assign other names after base
        /// construction and change which procedure runs.
        /// </summary>
        protected string c_pr_inclui;
        protected string c_pr_altera;
        protected string c_pr_seleciona;
        protected string c_pr_exclui;
        protected string c_pr_seleciona_paginada;
        protected string c_pr_relatorio_instrucao_embarque;
        protected string c_pr_consulta_invoice_pedido_venda;

        /// <summary>
        /// Each field below mirrors one record column with the same name minus the v_ prefix;
        /// Carregar reads those columns and GeraXml writes the values as attributes, so a field
        /// added here also needs a line in the constructor, Carregar and GeraXml.
        /// </summary>
        private Boolean v_fg_finalizado;
        private int v_cd_cad_instrucoes_embarque;
        private int v_cd_pedido_venda;
        /// <summary>
        /// The constructor never assigns the two user codes, so they start at the int default 0
        /// rather than MinValue like the other codes, and GeraXml sends 0 unless Carregar or a
        /// setter changed them.
        /// </summary>
        private int v_cd_usuario_inclusao;
        private int v_cd_usuario_alteracao;
        private DateTime v_dt_inclusao;
        private DateTime v_dt_alteracao;
        private Boolean v_fg_excluido;
        private String v_ds_referencia_interna;
        private String v_ds_end_envio_doc;
        private String v_ds_consignatario;
        private String v_ds_notificacao;
        private String v_ds_certificado_origem;
        private String v_ds_dados_agente;
        private String v_ds_outros_detalhes;
        /// <summary>
        /// Stored as int, not bool or enum, so MinValue can stand for unset next to whatever values
        /// the column holds; nothing here checks the range.
        /// </summary>
        private int v_ind_tipo_agente;
        private int v_fg_possui_representante;
        /// <summary>
        /// Decimal.MinValue marks the percentage as unset until Carregar or the setter replaces it;
        /// no bounds are enforced before it is written to the XML.
        /// </summary>
        private decimal v_nr_perc_comissiao;
        private String v_ds_dados_representante;
        private String v_ds_dados_financeiro_cobranca;
        private String v_ds_armador;
        private String v_ds_agente_carga;
        private String v_ds_exportacao;
        private String v_ds_pais_importador;
        private String v_ds_booking;
        private String v_ds_tipo_container;
        private String v_ds_transite_time;
        private String v_ds_mercadoria;
        private String v_ds_nota_fiscal_garsadex;
        private String v_ds_terminal_operacao;
        private String v_ds_certificado_fumigacao;
        private String v_ds_courier;
        private String v_ds_emissao_bl;
        private String v_ds_taxas_tocais;
        private String v_ds_jogo_doc_importador;
        private String v_ds_tt;
        private String v_ds_cntrs;
        private String v_ds_fornecedor;
        private String v_ds_termo_estufagem;
        private String v_ds_terminal_embarque;
        /// <summary>
        /// All date fields start at DateTime.MinValue as the unset marker; Carregar overwrites them
        /// with whatever CarregaDataRowDateTime returns for each column.
        /// </summary>
        private DateTime v_dt_prontidao;
        private DateTime v_dt_retirada_vazios;
        private DateTime v_dt_ddl_draft;
        private DateTime v_dt_limite_romaneio;
        private DateTime v_dt_limite_rio;
        private DateTime v_dt_ddl_carga;
        private DateTime v_dt_bl;
        private DateTime v_dt_previsao_saida_origem;
        private DateTime v_dt_previsao_etd_destino;
        private DateTime v_dt_ddl_vgm;
        /// <summary>
        /// The hour values are plain strings kept apart from the matching date fields; this class
        /// neither parses nor validates them and GeraXml writes them as text.
        /// </summary>
        private String v_hr_ddl_draft;
        private String v_hr_ddl_carga;
        private String v_hr_ddl_vgm;       

        /// <summary>
        /// Both free-text fields start as empty strings through the chained assignment in the
        /// constructor and follow the same load and write path as the rest.
        /// </summary>
        private String v_ds_campo3;
        private string v_ds_campo_5_7;        

        public Boolean Finalizado
        {
            get { return this.v_fg_finalizado; }
            set { this.v_fg_finalizado = value; }
        }

        /// <summary>
        /// Record key. Inserir returns the new key but does not store it here, so a caller that
        /// wants to follow an insert with Alterar must set this property from that return value, or
        /// call Carregar first, because Alterar finds the row only through this value inside the
        /// XML.
        /// </summary>
        public int CodigoInstrucao
        {

            get { return this.v_cd_cad_instrucoes_embarque; }
            set { this.v_cd_cad_instrucoes_embarque = value; }
        }
        /// <summary>
        /// Links the instruction to its sales order. The query methods at the end take the order
        /// code as an argument and do not read this property.
        /// </summary>
        public int CodigoPedido
        {

            get { return this.v_cd_pedido_venda; }
            set { this.v_cd_pedido_venda = value; }
        }
        /// <summary>
        /// Inserir, Alterar and Excluir take the acting user as a separate argument; these two
        /// properties are only copied into the XML and filled by Carregar.
        /// </summary>
        public int CodigoUsuarioInclusao
        {

            get { return this.v_cd_usuario_inclusao; }
            set { this.v_cd_usuario_inclusao = value; }
        }
        public int CodigoUsuarioAlteracao
        {

            get { return this.v_cd_usuario_alteracao; }
            set { this.v_cd_usuario_alteracao = value; }
        }
        public DateTime DataInclusao
        {

            get { return this.v_dt_inclusao; }
            set { this.v_dt_inclusao = value; }
        }
        public DateTime DataAlteracao
        {

            get { return this.v_dt_alteracao; }
            set { this.v_dt_alteracao = value; }
        }
        /// <summary>
        /// Reads and writes the field loaded from and written to the fg_excluido column, so Status
        /// true means that flag is set on the record.
        /// </summary>
        public Boolean Status
        {

            get { return this.v_fg_excluido; }
            set { this.v_fg_excluido = value; }
        }
        public String ReferenciaInterna
        {

            get { return this.v_ds_referencia_interna; }
            set { this.v_ds_referencia_interna = value; }
        }
        public String EndEnvioDoc
        {

            get { return this.v_ds_end_envio_doc; }
            set { this.v_ds_end_envio_doc = value; }
        }
        public String Consgnatario
        {

            get { return this.v_ds_consignatario; }
            set { this.v_ds_consignatario = value; }
        }
        public String DsNotificacao
        {

            get { return this.v_ds_notificacao; }
            set { this.v_ds_notificacao = value; }
        }
        public String DsCertificadoOrigem
        {

            get { return this.v_ds_certificado_origem; }
            set { this.v_ds_certificado_origem = value; }
        }
        public String DadosAgente
        {

            get { return this.v_ds_dados_agente; }
            set { this.v_ds_dados_agente = value; }
        }
        public String OutrosDetalhes
        {

            get { return this.v_ds_outros_detalhes; }
            set { this.v_ds_outros_detalhes = value; }
        }
        /// <summary>
        /// Free int value with no checks; MinValue until set or loaded.
        /// </summary>
        public int TipoAgente
        {

            get { return this.v_ind_tipo_agente; }
            set { this.v_ind_tipo_agente = value; }
        }
        public int PossuiRepresentante
        {

            get { return this.v_fg_possui_representante; }
            set { this.v_fg_possui_representante = value; }
        }
        /// <summary>
        /// Passed to the XML exactly as held, with no rounding or range check; Decimal.MinValue
        /// until set or loaded.
        /// </summary>
        public decimal PercentualComissiao
        {

            get { return this.v_nr_perc_comissiao; }
            set { this.v_nr_perc_comissiao = value; }
        }
        public String DadosRepresentante
        {

            get { return this.v_ds_dados_representante; }
            set { this.v_ds_dados_representante = value; }
        }
        public String DadosFinanceiroCobranca
        {

            get { return this.v_ds_dados_financeiro_cobranca; }
            set { this.v_ds_dados_financeiro_cobranca = value; }
        }
        public String Armador
        {

            get { return this.v_ds_armador; }
            set { this.v_ds_armador = value; }
        }
        public String AgenteCarga
        {

            get { return this.v_ds_agente_carga; }
            set { this.v_ds_agente_carga = value; }
        }
        public String Exportacao
        {

            get { return this.v_ds_exportacao; }
            set { this.v_ds_exportacao = value; }
        }
        public String DsPaisImportador
        {

            get { return this.v_ds_pais_importador; }
            set { this.v_ds_pais_importador = value; }
        }
        public String Booking
        {

            get { return this.v_ds_booking; }
            set { this.v_ds_booking = value; }
        }
        public String TipoContainer
        {

            get { return this.v_ds_tipo_container; }
            set { this.v_ds_tipo_container = value; }
        }
        public String TransiteTime
        {

            get { return this.v_ds_transite_time; }
            set { this.v_ds_transite_time = value; }
        }
        public String Mercadoria
        {

            get { return this.v_ds_mercadoria; }
            set { this.v_ds_mercadoria = value; }
        }
        /// <summary>
        /// The name comes from the column ds_nota_fiscal_garsadex. Keep it as it is, because the
        /// XML attribute and the load use the same name.
        /// </summary>
        public String NotaFiscalGarsadex
        {

            get { return this.v_ds_nota_fiscal_garsadex; }
            set { this.v_ds_nota_fiscal_garsadex = value; }
        }
        public String TerminalOperacao
        {

            get { return this.v_ds_terminal_operacao; }
            set { this.v_ds_terminal_operacao = value; }
        }
        public String CertificadoFumigacao
        {

            get { return this.v_ds_certificado_fumigacao; }
            set { this.v_ds_certificado_fumigacao = value; }
        }
        public String Courier
        {

            get { return this.v_ds_courier; }
            set { this.v_ds_courier = value; }
        }
        public String DsEmissaoBl
        {

            get { return this.v_ds_emissao_bl; }
            set { this.v_ds_emissao_bl = value; }
        }
        /// <summary>
        /// The property name differs from its backing field and column name, ds_taxas_tocais; the
        /// field and column names are what Carregar and GeraXml use, so any rename must change both
        /// places together.
        /// </summary>
        public String TaxasLocais
        {

            get { return this.v_ds_taxas_tocais; }
            set { this.v_ds_taxas_tocais = value; }
        }
        public String JogoDocImportador
        {

            get { return this.v_ds_jogo_doc_importador; }
            set { this.v_ds_jogo_doc_importador = value; }
        }
        public String DsTt
        {

            get { return this.v_ds_tt; }
            set { this.v_ds_tt = value; }
        }
        public String DsCntrs
        {

            get { return this.v_ds_cntrs; }
            set { this.v_ds_cntrs = value; }
        }
        public String DsFornecedor
        {

            get { return this.v_ds_fornecedor; }
            set { this.v_ds_fornecedor = value; }
        }
        public String DsTermoEstufagem
        {

            get { return this.v_ds_termo_estufagem; }
            set { this.v_ds_termo_estufagem = value; }
        }
        public String DsTerminalEmbarque
        {

            get { return this.v_ds_terminal_embarque; }
            set { this.v_ds_terminal_embarque = value; }
        }
        public DateTime DtProntidao
        {

            get { return this.v_dt_prontidao; }
            set { this.v_dt_prontidao = value; }
        }
        public DateTime DtRetiradaVazios
        {

            get { return this.v_dt_retirada_vazios; }
            set { this.v_dt_retirada_vazios = value; }
        }
        /// <summary>
        /// Pairs with HrDdlDraft: the date and the hour of this deadline live in separate fields
        /// and are sent and loaded separately.
        /// </summary>
        public DateTime DtDllDraft
        {

            get { return this.v_dt_ddl_draft; }
            set { this.v_dt_ddl_draft = value; }
        }
        public DateTime DtLimiteRomaneio
        {

            get { return this.v_dt_limite_romaneio; }
            set { this.v_dt_limite_romaneio = value; }
        }
        public DateTime DtLimiteRio
        {

            get { return this.v_dt_limite_rio; }
            set { this.v_dt_limite_rio = value; }
        }
        public DateTime DtDdlCarga
        {

            get { return this.v_dt_ddl_carga; }
            set { this.v_dt_ddl_carga = value; }
        }
        public DateTime DtBl
        {

            get { return this.v_dt_bl; }
            set { this.v_dt_bl = value; }
        }
        public DateTime DtPrevisaoSaidaOrigem
        {

            get { return this.v_dt_previsao_saida_origem; }
            set { this.v_dt_previsao_saida_origem = value; }
        }
        public DateTime DtPrevisaoEtdDestino
        {

            get { return this.v_dt_previsao_etd_destino; }
            set { this.v_dt_previsao_etd_destino = value; }
        }
        public DateTime DtDdlVgm
        {
            get { return this.v_dt_ddl_vgm; }
            set { this.v_dt_ddl_vgm = value; }
        }
        public String HrDdlDraft
        {

            get { return this.v_hr_ddl_draft; }
            set { this.v_hr_ddl_draft = value; }
        }
        public String HrDdlCarga
        {

            get { return this.v_hr_ddl_carga; }
            set { this.v_hr_ddl_carga = value; }
        }
        public String HrDdlVgm
        {
            get { return this.v_hr_ddl_vgm; }
            set { this.v_hr_ddl_vgm = value; }
        }        
        /// <summary>
        /// Both free-text fields are stored and sent as-is with no length or format rule applied
        /// here.
        /// </summary>
        public String DsCampo3
        {

            get { return this.v_ds_campo3; }
            set { this.v_ds_campo3 = value; }
        }
        public String Campo5_7
        {

            get { return this.v_ds_campo_5_7; }
            set { this.v_ds_campo_5_7 = value; }
        }
      
        #endregion

        #region construtores
        
        /// <summary>
        /// Assigns the procedure names, then seeds the record: MinValue for codes, numbers and
        /// dates, empty strings for text, false for the finished flag. The excluded flag and both
        /// user codes are left at their language defaults, false and 0.
        /// </summary>
        public clsCadInstrucoesEmbarque()
        {
            c_pr_inclui = "pr_cad_instrucao_embarque_inclui";
            c_pr_altera = "pr_cad_instrucao_embarque_altera";
            c_pr_seleciona = "pr_cad_instrucao_embarque_seleciona";
            c_pr_exclui = "pr_instrucoes_embarque_exclui";
            c_pr_seleciona_paginada = "pr_cad_instrucao_embarque_seleciona_paginada";
            c_pr_relatorio_instrucao_embarque = "pr_relatorio_instrucao_embarque";
            c_pr_consulta_invoice_pedido_venda = "pr_consulta_invoice_pedido_venda";

            v_fg_finalizado = false;
            // MinValue is the unset marker for key and order code; ConsultaInvoicePedidoVenda
            // returns the same marker, so callers compare against Int32.MinValue to tell "no
            // value".
            v_cd_cad_instrucoes_embarque = System.Int32.MinValue;
            v_cd_pedido_venda = System.Int32.MinValue;
            v_dt_inclusao = System.DateTime.MinValue;
            v_dt_alteracao = System.DateTime.MinValue;
            v_ds_referencia_interna = String.Empty;
            v_ds_end_envio_doc = String.Empty;
            v_ds_consignatario = String.Empty;
            v_ds_notificacao = String.Empty;
            v_ds_certificado_origem = String.Empty;
            v_ds_dados_agente = String.Empty;
            v_ds_outros_detalhes = String.Empty;
            v_ind_tipo_agente = System.Int32.MinValue;
            v_fg_possui_representante = System.Int32.MinValue;
            v_nr_perc_comissiao = System.Decimal.MinValue;
            v_ds_dados_representante = String.Empty;
            v_ds_dados_financeiro_cobranca = String.Empty;
            v_ds_armador = String.Empty;
            v_ds_agente_carga = String.Empty;
            v_ds_exportacao = String.Empty;
            v_ds_pais_importador = String.Empty;
            v_ds_booking = String.Empty;
            v_ds_tipo_container = String.Empty;
            v_ds_transite_time = String.Empty;
            v_ds_mercadoria = String.Empty;
            v_ds_nota_fiscal_garsadex = String.Empty;
            v_ds_terminal_operacao = String.Empty;
            v_ds_certificado_fumigacao = String.Empty;
            v_ds_courier = String.Empty;
            v_ds_emissao_bl = String.Empty;
            v_ds_taxas_tocais = String.Empty;
            v_ds_jogo_doc_importador = String.Empty;
            v_ds_tt = String.Empty;
            v_ds_cntrs = String.Empty;
            v_ds_fornecedor = String.Empty;
            v_ds_termo_estufagem = String.Empty;           
            v_dt_prontidao = System.DateTime.MinValue;
            v_dt_retirada_vazios = System.DateTime.MinValue;
            v_dt_ddl_draft = System.DateTime.MinValue;
            v_dt_limite_romaneio = System.DateTime.MinValue;
            v_dt_limite_rio = System.DateTime.MinValue;
            v_dt_ddl_carga = System.DateTime.MinValue;
            v_dt_bl = System.DateTime.MinValue;
            v_dt_previsao_saida_origem = System.DateTime.MinValue;
            v_dt_previsao_etd_destino = System.DateTime.MinValue;
            v_ds_terminal_embarque = string.Empty;            
            v_dt_ddl_vgm = System.DateTime.MinValue;
            v_hr_ddl_draft = String.Empty;
            v_hr_ddl_carga = String.Empty;
            v_hr_ddl_vgm = String.Empty;            

            // The chained assignment sets v_ds_campo3 first and then v_ds_campo_5_7 to the same
            // empty string.
            v_ds_campo_5_7= v_ds_campo3 = string.Empty;

        }

        #endregion

        #region metodos

        /// <summary>
        /// Builds the XML from the current fields and passes it with the user code as the
        /// procedure's argument list; SqlHelper assigns argument values by position, so the XML
        /// must stay first. The procedure's first result set must have a row with
        /// cd_cad_instrucoes_embarque: with no row Rows[0] throws IndexOutOfRangeException, and a
        /// DBNull value makes Convert.ToInt32 throw InvalidCastException. Example: the procedure
        /// returns 42, the method returns 42, and CodigoInstrucao still holds its earlier value.
        /// </summary>
        public int Inserir(int _codigoUsuario)
        {
            return Convert.ToInt32(SqlHelper.ExecuteDataset(v_connectionstring, c_pr_inclui,
                 MinValueToNull(GeraXml(), _codigoUsuario)).Tables[0].Rows[0]["cd_cad_instrucoes_embarque"]);
        }

        /// <summary>
        /// Sends the same XML as Inserir, so the row to change is chosen by the key carried inside
        /// it, not by an argument; ExecuteNonQuery discards any rows the procedure returns.
        /// </summary>
        public void Alterar(int _codigoUsuario)
        {
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_altera,
                MinValueToNull(GeraXml(), _codigoUsuario));
        }

        /// <summary>
        /// Overwrites every field, key included, from the first row of the first result set; extra
        /// rows are ignored. With no row the first Rows[0] access throws before any assignment, so
        /// the object keeps all its previous values.
        /// </summary>
        public void Carregar(int _codigoInstrucoesEmbarque)
        {
            DataSet _ds = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona,
                MinValueToNull(_codigoInstrucoesEmbarque));

            // Each assignment below reads the column of the field's own name; the order of these
            // lines has no effect, since each touches a different field.
            v_fg_finalizado = CarregaDataRowBoolean(_ds.Tables[0].Rows[0], "fg_finalizado");
            v_cd_cad_instrucoes_embarque = CarregaDataRowInt(_ds.Tables[0].Rows[0], "cd_cad_instrucoes_embarque");
            v_cd_pedido_venda = CarregaDataRowInt(_ds.Tables[0].Rows[0], "cd_pedido_venda");
            v_cd_usuario_inclusao = CarregaDataRowInt(_ds.Tables[0].Rows[0], "cd_usuario_inclusao");
            v_cd_usuario_alteracao = CarregaDataRowInt(_ds.Tables[0].Rows[0], "cd_usuario_alteracao");
            v_dt_inclusao = CarregaDataRowDateTime(_ds.Tables[0].Rows[0], "dt_inclusao");
            v_dt_alteracao = CarregaDataRowDateTime(_ds.Tables[0].Rows[0], "dt_alteracao");
            v_fg_excluido = CarregaDataRowBoolean(_ds.Tables[0].Rows[0], "fg_excluido");
            v_ds_referencia_interna = CarregaDataRowString(_ds.Tables[0].Rows[0], "ds_referencia_interna");
            v_ds_end_envio_doc = CarregaDataRowString(_ds.Tables[0].Rows[0], "ds_end_envio_doc");
            v_ds_consignatario = CarregaDataRowString(_ds.Tables[0].Rows[0], "ds_consignatario");
            v_ds_notificacao = CarregaDataRowString(_ds.Tables[0].Rows[0], "ds_notificacao");
            v_ds_certificado_origem = CarregaDataRowString(_ds.Tables[0].Rows[0], "ds_certificado_origem");
            v_ds_dados_agente = CarregaDataRowString(_ds.Tables[0].Rows[0], "ds_dados_agente");
            v_ds_outros_detalhes = CarregaDataRowString(_ds.Tables[0].Rows[0], "ds_outros_detalhes");
            v_ind_tipo_agente = CarregaDataRowInt(_ds.Tables[0].Rows[0], "ind_tipo_agente");
            v_fg_possui_representante = CarregaDataRowInt(_ds.Tables[0].Rows[0], "fg_possui_representante");
            v_nr_perc_comissiao = CarregaDataRowDecimal(_ds.Tables[0].Rows[0], "nr_perc_comissiao");
            v_ds_dados_representante = CarregaDataRowString(_ds.Tables[0].Rows[0], "ds_dados_representante");
            v_ds_dados_financeiro_cobranca = CarregaDataRowString(_ds.Tables[0].Rows[0], "ds_dados_financeiro_cobranca");
            v_ds_armador = CarregaDataRowString(_ds.Tables[0].Rows[0], "ds_armador");
            v_ds_agente_carga = CarregaDataRowString(_ds.Tables[0].Rows[0], "ds_agente_carga");
            v_ds_exportacao = CarregaDataRowString(_ds.Tables[0].Rows[0], "ds_exportacao");
            v_ds_pais_importador = CarregaDataRowString(_ds.Tables[0].Rows[0], "ds_pais_importador");
            v_ds_booking = CarregaDataRowString(_ds.Tables[0].Rows[0], "ds_booking");
            v_ds_tipo_container = CarregaDataRowString(_ds.Tables[0].Rows[0], "ds_tipo_container");
            v_ds_transite_time = CarregaDataRowString(_ds.Tables[0].Rows[0], "ds_transite_time");
            v_ds_mercadoria = CarregaDataRowString(_ds.Tables[0].Rows[0], "ds_mercadoria");
            v_ds_nota_fiscal_garsadex = CarregaDataRowString(_ds.Tables[0].Rows[0], "ds_nota_fiscal_garsadex");
            v_ds_terminal_operacao = CarregaDataRowString(_ds.Tables[0].Rows[0], "ds_terminal_operacao");
            v_ds_certificado_fumigacao = CarregaDataRowString(_ds.Tables[0].Rows[0], "ds_certificado_fumigacao");
            v_ds_courier = CarregaDataRowString(_ds.Tables[0].Rows[0], "ds_courier");
            v_ds_emissao_bl = CarregaDataRowString(_ds.Tables[0].Rows[0], "ds_emissao_bl");
            v_ds_taxas_tocais = CarregaDataRowString(_ds.Tables[0].Rows[0], "ds_taxas_tocais");
            v_ds_jogo_doc_importador = CarregaDataRowString(_ds.Tables[0].Rows[0], "ds_jogo_doc_importador");
            v_ds_terminal_embarque = CarregaDataRowString(_ds.Tables[0].Rows[0], "ds_terminal_embarque");
            v_ds_tt = CarregaDataRowString(_ds.Tables[0].Rows[0], "ds_tt");
            v_ds_cntrs = CarregaDataRowString(_ds.Tables[0].Rows[0], "ds_cntrs");
            v_ds_fornecedor = CarregaDataRowString(_ds.Tables[0].Rows[0], "ds_fornecedor");
            v_ds_termo_estufagem = CarregaDataRowString(_ds.Tables[0].Rows[0], "ds_termo_estufagem");           
            v_dt_prontidao = CarregaDataRowDateTime(_ds.Tables[0].Rows[0], "dt_prontidao");
            v_dt_retirada_vazios = CarregaDataRowDateTime(_ds.Tables[0].Rows[0], "dt_retirada_vazios");
            v_dt_ddl_draft = CarregaDataRowDateTime(_ds.Tables[0].Rows[0], "dt_ddl_draft");
            v_dt_limite_romaneio = CarregaDataRowDateTime(_ds.Tables[0].Rows[0], "dt_limite_romaneio");
            v_dt_limite_rio = CarregaDataRowDateTime(_ds.Tables[0].Rows[0], "dt_limite_rio");
            v_dt_ddl_carga = CarregaDataRowDateTime(_ds.Tables[0].Rows[0], "dt_ddl_carga");
            v_dt_bl = CarregaDataRowDateTime(_ds.Tables[0].Rows[0], "dt_bl");
            v_dt_previsao_saida_origem = CarregaDataRowDateTime(_ds.Tables[0].Rows[0], "dt_previsao_saida_origem");
            v_dt_previsao_etd_destino = CarregaDataRowDateTime(_ds.Tables[0].Rows[0], "dt_previsao_etd_destino");
            v_dt_ddl_vgm = CarregaDataRowDateTime(_ds.Tables[0].Rows[0], "dt_ddl_vgm");
            v_hr_ddl_draft = CarregaDataRowString(_ds.Tables[0].Rows[0], "hr_ddl_draft");
            v_hr_ddl_carga = CarregaDataRowString(_ds.Tables[0].Rows[0], "hr_ddl_carga");
            v_hr_ddl_vgm = CarregaDataRowString(_ds.Tables[0].Rows[0], "hr_ddl_vgm");            
            v_ds_campo3 = CarregaDataRowString(_ds.Tables[0].Rows[0], "ds_campo3");
            v_ds_campo_5_7 = CarregaDataRowString(_ds.Tables[0].Rows[0], "ds_campo_5_7");
        }

        /// <summary>
        /// Works only from its two arguments, key then user, in that positional order; it does not
        /// read or reset this object's fields, so after a delete the instance still holds the old
        /// record.
        /// </summary>
        public void Excluir(int _codigoInstrucoesEmbarque, int _codigoUsuario)
        {
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_exclui,
                MinValueToNull(_codigoInstrucoesEmbarque,  _codigoUsuario));
        }        
        
        /// <summary>
        /// Builds the single-record XML sent by Inserir and Alterar. WriteStartDocument is never
        /// called, so the string has no XML declaration; value formatting is left to the
        /// clsUtil.EscreverAtributo overload chosen by each field's static type: bool, int,
        /// decimal, DateTime or string.
        /// </summary>
        private String GeraXml()
        {
            // gera o xml de acordo com os dados da tabela
            StringWriter _stringWriter = new StringWriter();
            XmlWriter _xmlWriter = new XmlTextWriter(_stringWriter);

            // Opens three nested elements, xml, then dados_cad_instrucao_embarque, then
            // dado_cad_instrucao_embarque; every field goes as an attribute of the innermost one.
            _xmlWriter.WriteStartElement("xml");
            _xmlWriter.WriteStartElement("dados_cad_instrucao_embarque");


            _xmlWriter.WriteStartElement("dado_cad_instrucao_embarque");

            // All attributes must be written right after the innermost start element and before it
            // is closed, since an XmlWriter accepts attributes only while the start tag is still
            // open; attribute names match the columns Carregar reads.
            clsUtil.EscreverAtributo(_xmlWriter, "fg_finalizado", this.v_fg_finalizado);
            clsUtil.EscreverAtributo(_xmlWriter, "cd_cad_instrucoes_embarque", this.v_cd_cad_instrucoes_embarque);
            clsUtil.EscreverAtributo(_xmlWriter, "cd_pedido_venda", v_cd_pedido_venda);
            clsUtil.EscreverAtributo(_xmlWriter, "cd_usuario_inclusao", v_cd_usuario_inclusao);
            clsUtil.EscreverAtributo(_xmlWriter, "cd_usuario_alteracao", v_cd_usuario_alteracao);
            clsUtil.EscreverAtributo(_xmlWriter, "dt_inclusao", v_dt_inclusao);
            clsUtil.EscreverAtributo(_xmlWriter, "dt_alteracao", v_dt_alteracao);
            clsUtil.EscreverAtributo(_xmlWriter, "fg_excluido", v_fg_excluido);
            clsUtil.EscreverAtributo(_xmlWriter, "ds_referencia_interna", v_ds_referencia_interna);
            clsUtil.EscreverAtributo(_xmlWriter, "ds_end_envio_doc", v_ds_end_envio_doc);
            clsUtil.EscreverAtributo(_xmlWriter, "ds_consignatario", v_ds_consignatario);
            clsUtil.EscreverAtributo(_xmlWriter, "ds_notificacao", v_ds_notificacao);
            clsUtil.EscreverAtributo(_xmlWriter, "ds_certificado_origem", v_ds_certificado_origem);
            clsUtil.EscreverAtributo(_xmlWriter, "ds_dados_agente", v_ds_dados_agente);
            clsUtil.EscreverAtributo(_xmlWriter, "ds_outros_detalhes", v_ds_outros_detalhes);
            clsUtil.EscreverAtributo(_xmlWriter, "ind_tipo_agente", v_ind_tipo_agente);
            clsUtil.EscreverAtributo(_xmlWriter, "fg_possui_representante", v_fg_possui_representante);
            clsUtil.EscreverAtributo(_xmlWriter, "nr_perc_comissiao", v_nr_perc_comissiao);            
            clsUtil.EscreverAtributo(_xmlWriter, "ds_dados_representante", v_ds_dados_representante);
            clsUtil.EscreverAtributo(_xmlWriter, "ds_dados_financeiro_cobranca", v_ds_dados_financeiro_cobranca);
            clsUtil.EscreverAtributo(_xmlWriter, "ds_armador", v_ds_armador);
            clsUtil.EscreverAtributo(_xmlWriter, "ds_agente_carga", v_ds_agente_carga);
            clsUtil.EscreverAtributo(_xmlWriter, "ds_exportacao", v_ds_exportacao);
            clsUtil.EscreverAtributo(_xmlWriter, "ds_pais_importador", v_ds_pais_importador);
            clsUtil.EscreverAtributo(_xmlWriter, "ds_booking", v_ds_booking);
            clsUtil.EscreverAtributo(_xmlWriter, "ds_tipo_container", v_ds_tipo_container);
            clsUtil.EscreverAtributo(_xmlWriter, "ds_transite_time", v_ds_transite_time);
            clsUtil.EscreverAtributo(_xmlWriter, "ds_mercadoria", v_ds_mercadoria);
            clsUtil.EscreverAtributo(_xmlWriter, "ds_nota_fiscal_garsadex", v_ds_nota_fiscal_garsadex);
            clsUtil.EscreverAtributo(_xmlWriter, "ds_terminal_operacao", v_ds_terminal_operacao);
            clsUtil.EscreverAtributo(_xmlWriter, "ds_certificado_fumigacao", v_ds_certificado_fumigacao);
            clsUtil.EscreverAtributo(_xmlWriter, "ds_courier", v_ds_courier);
            clsUtil.EscreverAtributo(_xmlWriter, "ds_emissao_bl", v_ds_emissao_bl);
            clsUtil.EscreverAtributo(_xmlWriter, "ds_taxas_tocais", v_ds_taxas_tocais);
            clsUtil.EscreverAtributo(_xmlWriter, "ds_jogo_doc_importador  ", v_ds_jogo_doc_importador);
            clsUtil.EscreverAtributo(_xmlWriter, "ds_terminal_embarque", v_ds_terminal_embarque);
            clsUtil.EscreverAtributo(_xmlWriter, "ds_tt", v_ds_tt);
            clsUtil.EscreverAtributo(_xmlWriter, "ds_cntrs", v_ds_cntrs);
            clsUtil.EscreverAtributo(_xmlWriter, "ds_fornecedor", v_ds_fornecedor);
            clsUtil.EscreverAtributo(_xmlWriter, "ds_termo_estufagem", v_ds_termo_estufagem);
            clsUtil.EscreverAtributo(_xmlWriter, "dt_prontidao", v_dt_prontidao);
            clsUtil.EscreverAtributo(_xmlWriter, "dt_retirada_vazios", v_dt_retirada_vazios);
            clsUtil.EscreverAtributo(_xmlWriter, "dt_ddl_draft", v_dt_ddl_draft);
            clsUtil.EscreverAtributo(_xmlWriter, "dt_limite_romaneio", v_dt_limite_romaneio);
            clsUtil.EscreverAtributo(_xmlWriter, "dt_limite_rio", v_dt_limite_rio);
            clsUtil.EscreverAtributo(_xmlWriter, "dt_ddl_carga", v_dt_ddl_carga);
            clsUtil.EscreverAtributo(_xmlWriter, "dt_bl", v_dt_bl);
            clsUtil.EscreverAtributo(_xmlWriter, "dt_previsao_saida_origem", v_dt_previsao_saida_origem);
            clsUtil.EscreverAtributo(_xmlWriter, "dt_previsao_etd_destino", v_dt_previsao_etd_destino);
            clsUtil.EscreverAtributo(_xmlWriter, "dt_ddl_vgm", v_dt_ddl_vgm);
            clsUtil.EscreverAtributo(_xmlWriter, "hr_ddl_draft", v_hr_ddl_draft);
            clsUtil.EscreverAtributo(_xmlWriter, "hr_ddl_carga", v_hr_ddl_carga);
            clsUtil.EscreverAtributo(_xmlWriter, "hr_ddl_vgm", v_hr_ddl_vgm);            
            clsUtil.EscreverAtributo(_xmlWriter, "ds_campo3", v_ds_campo3);
            clsUtil.EscreverAtributo(_xmlWriter, "ds_campo_5_7", v_ds_campo_5_7);           
         
            // Each WriteEndElement closes the most recently opened element, innermost first; all
            // three are needed for the returned string to hold complete markup.
            _xmlWriter.WriteEndElement();

            _xmlWriter.WriteEndElement();
            _xmlWriter.WriteEndElement();

            // Returns the text gathered in the StringWriter; the XmlTextWriter wrote into it, so
            // the string is the whole document built above.
            return _stringWriter.ToString();
        }

        /// <summary>
        /// Passes order code then instruction code and returns the first table of the result as-is;
        /// both arguments pass through MinValueToNull like every other call, and the fields of this
        /// object are not read or changed.
        /// </summary>
        public DataTable ConsultaInstrucoesPaginada(int codigoPedidoVenda, int codigoInstrucao)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona_paginada,
                MinValueToNull(codigoPedidoVenda, codigoInstrucao)).Tables[0];
        }

        /// <summary>
        /// Only the order code varies; the first two arguments are always the fixed values
        /// string.Empty and 0, and their meaning is set by the procedure's parameter order. Returns
        /// the first result table unchanged.
        /// </summary>
        public DataTable CarregaCabecalho(int codigoPedidoVenda)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_relatorio_instrucao_embarque,
                MinValueToNull(string.Empty, 0, codigoPedidoVenda)).Tables[0];
        }

        /// <summary>
        /// Returns cd_faturamento from the first row for the given order, read through the static
        /// clsBase.CarregaDataRowInt helper.
        /// </summary>
        public int ConsultaInvoicePedidoVenda(int codigoPedidoVenda)
        {
            DataTable _dt = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_consulta_invoice_pedido_venda,
                MinValueToNull(codigoPedidoVenda)).Tables[0];

            // Example: an order with no matching row gives an empty table, so the method returns
            // Int32.MinValue, -2147483648, the same unset marker used for codes in this class;
            // with one or more rows only the first row's cd_faturamento is returned.
            if (_dt.Rows.Count == 0)
                return System.Int32.MinValue;

            return clsBase.CarregaDataRowInt(_dt.Rows[0], "cd_faturamento");
        }
        #endregion
    }
}
