/*
 * A paint-segment briefing for a project request that extends the base briefing with substrate,
 * drying, colour standard, gloss, application mode, client code, a restricted-price flag, quantity
 * and a technical-specification table. Data comes in through Carregar, either by running the
 * select procedure for an id or directly from a DataRow. It goes out through GerarXml as one
 * dado_projeto_solicitacao_briefing element. CarregarEspecTecnica fetches the technical
 * specifications separately; Carregar does not load them and GerarXml does not write them. Missing
 * values are held as Int32.MinValue, decimal.MinValue, empty strings or false.
 */
using System;
using System.Data;
using System.Xml;

using lormero.Negocio.Interfaces;
using lormero.AcessoDados;

namespace lormero.Negocio.Segmento.Tinta
{
    public class clsSolicitacaoProjetoBriefing : lormero.Negocio.clsSolicitacaoProjetoBriefing, IclsSolicitacaoProjetoBriefing
    {
        protected string v_ds_substrato;
        protected bool v_fg_amostra_cliente;
        protected string v_ds_secagem;
        protected string v_ds_caminho_arquivo;
        protected string v_ds_padrao_cor;
        protected int v_cd_dominio_fator_brilho;
        protected string v_ds_dominio_paleta_cor;
        protected string v_ds_dominio_fator_brilho;
        protected string v_ds_modo_aplicacao;
        protected string v_nr_codigo_cliente;
        protected bool v_fg_preco_restrito;
        protected decimal v_nr_quantidade;
        /// <summary>
        /// Initialised at declaration, before either constructor body runs, and used only by
        /// CarregarEspecTecnica.
        /// </summary>
        protected string c_pr_seleciona_projeto_briefing = "pr_segmento_tinta_projeto_briefing_seleciona";
        /// <summary>
        /// Both constructors create this table empty with four columns added by name only, so every
        /// column is of type string. Nothing in this class fills it.
        /// </summary>
        protected DataTable v_dt_espec_tecnica;
        protected int v_cd_especificacao_tecnica;

        /// <summary>
        /// Exposes v_nr_quantidade, which stays decimal.MinValue until it is set or loaded, so a
        /// caller doing arithmetic has to test for that marker first.
        /// </summary>
        public decimal QuantidadeSolicitada
        {
            get { return this.v_nr_quantidade; }
            set { this.v_nr_quantidade = value; }
        }
        public string PadraoCor
        {
            get { return this.v_ds_padrao_cor; }
            set { this.v_ds_padrao_cor = value; }
        }
        public int DominioFatorBrilho
        {
            get { return this.v_cd_dominio_fator_brilho; }
            set { this.v_cd_dominio_fator_brilho = value; }
        }
        public string DescricaoDominioPaletaCor
        {
            get { return this.v_ds_dominio_paleta_cor; }
            set { this.v_ds_dominio_paleta_cor = value; }
        }
        public string DescricaoDominioFatorBrilho
        {
            get { return this.v_ds_dominio_fator_brilho; }
            set { this.v_ds_dominio_fator_brilho = value; }
        }
        public string ModoAplicacao
        {
            get { return this.v_ds_modo_aplicacao; }
            set { this.v_ds_modo_aplicacao = value; }
        }
        /// <summary>
        /// Held as a string, so leading zeros or letters survive. It is loaded from
        /// nr_codigo_cliente.
        /// </summary>
        public string CodigoCliente
        {
            get { return this.v_nr_codigo_cliente; }
            set { this.v_nr_codigo_cliente = value; }
        }
        public bool PrecoRestringido
        {
            get { return this.v_fg_preco_restrito; }
            set { this.v_fg_preco_restrito = value; }
        }
        public string Substrato
        {
            get { return this.v_ds_substrato; }
            set { this.v_ds_substrato = value; }
        }

        public bool AmostraCliente
        {
            get { return this.v_fg_amostra_cliente; }
            set { this.v_fg_amostra_cliente = value; }
        }

        public string Secagem
        {
            get { return this.v_ds_secagem; }
            set { this.v_ds_secagem = value; }
        }

        public string CaminhoArquivo
        {
            get { return this.v_ds_caminho_arquivo; }
            set { this.v_ds_caminho_arquivo = value; }
        }

        /// <summary>
        /// Another name for the inherited notes field, which is loaded from ds_notas and written
        /// back under that same attribute.
        /// </summary>
        public string Comentarios
        {
            get { return this.v_ds_notas; }
            set { this.v_ds_notas = value; }
        }

        public DataTable EspecTecnica
        {
            get { return this.v_dt_espec_tecnica; }
            set { this.v_dt_espec_tecnica = value; }
        }

        /// <summary>
        /// The base constructor runs first, so the Tinta select procedure name set here replaces
        /// the inherited one. Every added field then gets its "not set" value.
        /// </summary>
        public clsSolicitacaoProjetoBriefing()
        {
            this.c_pr_seleciona = "pr_segmento_tinta_projeto_solicitacao_briefing_seleciona";
            this.v_ds_substrato = string.Empty;
            this.v_fg_amostra_cliente = false;
            this.v_ds_secagem = string.Empty;
            this.v_ds_caminho_arquivo = string.Empty;
            this.v_ds_padrao_cor = string.Empty;
            this.v_cd_dominio_fator_brilho = Int32.MinValue;
            this.v_ds_dominio_paleta_cor = string.Empty;
            this.v_ds_dominio_fator_brilho = string.Empty;
            this.v_ds_modo_aplicacao = string.Empty;
            this.v_nr_codigo_cliente = string.Empty;
            this.v_fg_preco_restrito = false;
            this.v_nr_quantidade = decimal.MinValue;
            this.v_dt_espec_tecnica = new DataTable();
            this.v_dt_espec_tecnica.Columns.Add("cd_projeto_solicitacao_briefing");
            this.v_dt_espec_tecnica.Columns.Add("cd_especificacao_tecnica");
            this.v_dt_espec_tecnica.Columns.Add("ds_especificacao_tecnica");
            this.v_dt_espec_tecnica.Columns.Add("ds_valor_padrao");
            this.v_cd_especificacao_tecnica = Int32.MinValue;
        }

        /// <summary>
        /// Skips the defaults for colour standard, gloss code and quantity because Carregar(dr)
        /// assigns every one of them. Carregar is virtual, so a subclass override runs here before
        /// that subclass's own constructor body.
        /// </summary>
        public clsSolicitacaoProjetoBriefing(DataRow dr)
        {
            c_pr_seleciona = "pr_segmento_tinta_projeto_solicitacao_briefing_seleciona";
            v_ds_substrato = string.Empty;
            v_fg_amostra_cliente = false;
            v_ds_secagem = string.Empty;
            v_ds_caminho_arquivo = string.Empty;
            v_ds_dominio_paleta_cor = string.Empty;
            v_ds_dominio_fator_brilho = string.Empty;
            v_ds_modo_aplicacao = string.Empty;
            v_nr_codigo_cliente = string.Empty;
            v_fg_preco_restrito = false;
            this.v_dt_espec_tecnica = new DataTable();
            this.v_dt_espec_tecnica.Columns.Add("cd_projeto_solicitacao_briefing");
            this.v_dt_espec_tecnica.Columns.Add("cd_especificacao_tecnica");
            this.v_dt_espec_tecnica.Columns.Add("ds_especificacao_tecnica");
            this.v_dt_espec_tecnica.Columns.Add("ds_valor_padrao");
            this.v_cd_especificacao_tecnica = Int32.MinValue;
            Carregar(dr);
        }

        /// <summary>
        /// Attribute names must match what the save procedure parses. The palette and gloss
        /// descriptions, and the briefing description are loaded but never written here.
        /// </summary>
        public override void GerarXml(XmlWriter writer)
        {
            // The names do not always match the fields: v_vlr_aprovacao_markup goes out as
            // vlr_markup_categoria. "Not set" markers, such as Int32.MinValue in
            // cd_dominio_fator_brilho, are handed to clsUtil.EscreverAtributo unchanged.
            writer.WriteStartElement("dado_projeto_solicitacao_briefing");

            clsUtil.EscreverAtributo(writer, "cd_projeto_solicitacao_briefing", this.v_cd_projeto_solicitacao_briefing);
            clsUtil.EscreverAtributo(writer, "cd_projeto_solicitacao", this.v_cd_projeto_solicitacao);
            // Carregar does not set v_cd_descricao_olfativa, so the value written is whatever the
            // inherited field holds.
            clsUtil.EscreverAtributo(writer, "cd_descricao_olfativa", this.v_cd_descricao_olfativa);
            clsUtil.EscreverAtributo(writer, "vlr_preco_final", this.v_vlr_preco_final);
            clsUtil.EscreverAtributo(writer, "ds_notas", this.v_ds_notas);
            clsUtil.EscreverAtributo(writer, "ds_nome_projeto", this.v_ds_nome_projeto);
            clsUtil.EscreverAtributo(writer, "vlr_potencial", this.v_vlr_potencial);
            clsUtil.EscreverAtributo(writer, "vlr_markup_categoria", this.v_vlr_aprovacao_markup);
            clsUtil.EscreverAtributo(writer, "nr_qtde_potencial", this.v_nr_qtde_potencial);
            clsUtil.EscreverAtributo(writer, "vlr_laboratorio", this.v_vlr_laboratorio);
            clsUtil.EscreverAtributo(writer, "ds_substrato", this.v_ds_substrato);
            clsUtil.EscreverAtributo(writer, "fg_amostra_cliente", this.v_fg_amostra_cliente);
            clsUtil.EscreverAtributo(writer, "ds_secagem", this.v_ds_secagem);
            clsUtil.EscreverAtributo(writer, "ds_caminho_arquivo", this.v_ds_caminho_arquivo);
            clsUtil.EscreverAtributo(writer, "ds_padrao_cor", this.v_ds_padrao_cor);
            clsUtil.EscreverAtributo(writer, "cd_dominio_fator_brilho", this.v_cd_dominio_fator_brilho);
            clsUtil.EscreverAtributo(writer, "ds_modo_aplicacao", this.v_ds_modo_aplicacao);
            clsUtil.EscreverAtributo(writer, "nr_codigo_cliente", this.v_nr_codigo_cliente);
            clsUtil.EscreverAtributo(writer, "fg_preco_restrito", this.v_fg_preco_restrito);
            // decimal.MinValue here means no quantity was loaded or set.
            clsUtil.EscreverAtributo(writer, "nr_quantidade", this.v_nr_quantidade);
            
            writer.WriteEndElement();
        }
        public override void Carregar(int codigoSolicitacaoProjetoBriefing)
        {
            DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona, clsBase.MinValueToNull(new object[] { codigoSolicitacaoProjetoBriefing }));
            // Only the first row is used. With no rows the object keeps its current values, so
            // reusing an instance for an unknown id leaves the previous briefing's data in place.
            if (ds.Tables[0].Rows.Count > 0)
            {
                this.Carregar(ds.Tables[0].Rows[0]);
            }
            // Disposed once the row has been copied into fields; the copied values no longer
            // depend on the DataSet.
            ds.Dispose();
        }
        /// <summary>
        /// Every column read here must exist in the row's table, or the DataRow indexer throws
        /// ArgumentException, so any query feeding this method must return all of them. DBNull
        /// becomes int.MinValue, decimal.MinValue, string.Empty or false. For example, a row with
        /// nr_quantidade NULL and fg_preco_restrito true yields v_nr_quantidade = decimal.MinValue
        /// and v_fg_preco_restrito = true.
        /// </summary>
        protected virtual void Carregar(DataRow dr)
        {
            v_cd_projeto_solicitacao_briefing = (dr["cd_projeto_solicitacao_briefing"] == DBNull.Value ? int.MinValue : Convert.ToInt32(dr["cd_projeto_solicitacao_briefing"]));
            v_cd_projeto_solicitacao = (dr["cd_projeto_solicitacao"] == DBNull.Value ? int.MinValue : Convert.ToInt32(dr["cd_projeto_solicitacao"]));
            v_vlr_preco_final = (dr["vlr_preco_final"] == DBNull.Value ? decimal.MinValue : Convert.ToDecimal(dr["vlr_preco_final"]));
            v_ds_nome_projeto = (dr["ds_nome_projeto"] == DBNull.Value ? string.Empty : dr["ds_nome_projeto"].ToString());
            v_ds_projeto_solicitacao_briefing = (dr["ds_projeto_solicitacao_briefing"] == DBNull.Value ? string.Empty : dr["ds_projeto_solicitacao_briefing"].ToString());
            v_vlr_potencial = (dr["vlr_potencial"] == DBNull.Value ? decimal.MinValue : Convert.ToDecimal(dr["vlr_potencial"]));
            v_nr_qtde_potencial = (dr["nr_qtde_potencial"] == DBNull.Value ? Int32.MinValue : Convert.ToInt32(dr["nr_qtde_potencial"]));
            v_vlr_aprovacao_markup = (dr["vlr_markup_categoria"] == DBNull.Value ? decimal.MinValue : Convert.ToDecimal(dr["vlr_markup_categoria"]));
            // Reads the dollar laboratory column into v_vlr_laboratorio, which GerarXml writes
            // back under the name vlr_laboratorio.
            v_vlr_laboratorio = (dr["vlr_laboratorio_dolar"] == DBNull.Value ? decimal.MinValue : Convert.ToDecimal(dr["vlr_laboratorio_dolar"]));
            v_ds_substrato = (dr["ds_substrato"] == DBNull.Value ? string.Empty : dr["ds_substrato"].ToString());
            // The DBNull test comes first and && short-circuits, so Convert.ToBoolean never sees
            // DBNull.Value and a NULL flag reads as false.
            v_fg_amostra_cliente = (dr["fg_amostra_cliente"] != DBNull.Value && Convert.ToBoolean(dr["fg_amostra_cliente"]));
            v_ds_secagem = (dr["ds_secagem"] == DBNull.Value ? string.Empty : dr["ds_secagem"].ToString());
            v_ds_caminho_arquivo = (dr["ds_caminho_arquivo"] == DBNull.Value ? string.Empty : dr["ds_caminho_arquivo"].ToString());
            v_ds_padrao_cor = (dr["ds_padrao_cor"] == DBNull.Value ? string.Empty : Convert.ToString(dr["ds_padrao_cor"]));
            v_cd_dominio_fator_brilho = (dr["cd_dominio_fator_brilho"] == DBNull.Value ? int.MinValue : Convert.ToInt32(dr["cd_dominio_fator_brilho"]));
            v_ds_dominio_paleta_cor = (dr["ds_dominio_paleta_cor"] == DBNull.Value ? string.Empty : dr["ds_dominio_paleta_cor"].ToString());
            v_ds_dominio_fator_brilho = (dr["ds_dominio_fator_brilho"] == DBNull.Value ? string.Empty : dr["ds_dominio_fator_brilho"].ToString());
            v_ds_modo_aplicacao = (dr["ds_modo_aplicacao"] == DBNull.Value ? string.Empty : dr["ds_modo_aplicacao"].ToString());
            v_fg_preco_restrito = (dr["fg_preco_restrito"] != DBNull.Value && Convert.ToBoolean(dr["fg_preco_restrito"]));
            v_nr_codigo_cliente = (dr["nr_codigo_cliente"] == DBNull.Value ? string.Empty : dr["nr_codigo_cliente"].ToString());
            v_nr_quantidade = (dr["nr_quantidade"] == DBNull.Value ? decimal.MinValue : Convert.ToDecimal(dr["nr_quantidade"]));
            v_ds_notas = (dr["ds_notas"] == DBNull.Value ? string.Empty : dr["ds_notas"].ToString());
            v_nr_codigo_cliente = (dr["nr_codigo_cliente"] == DBNull.Value ? string.Empty : dr["nr_codigo_cliente"].ToString());
        }
        /// <summary>
        /// Returns the whole DataSet from c_pr_seleciona_projeto_briefing without copying it into
        /// EspecTecnica. The caller reads its tables and is responsible for disposing it.
        /// </summary>
        public DataSet CarregarEspecTecnica(int codigoSolicitacaoProjetoBriefing)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona_projeto_briefing, clsBase.MinValueToNull(new object[] { codigoSolicitacaoProjetoBriefing }));
        }
    }
}
