/*
 * Holds a company-specific briefing for a paint project request, adding substrate, drying, color
 * standard, gloss domain, application mode, client code, restricted-price flag, quantity and a
 * technical-specification table to the inherited briefing fields. Carregar(int) runs the select
 * procedure, passes the first returned row to Carregar(DataRow), and that method fills every
 * field. The DataRow constructor calls the same loader directly. Empty database values become
 * sentinels: Int32.MinValue or Decimal.MinValue for numbers, an empty string for text, false for
 * flags. GerarXml writes the loaded state as attributes of one element, and CarregarEspecTecnica
 * returns a separate result set to the caller.
 */
using System;
using lormero.AcessoDados;
using System.Data;
using System.Xml;
using lormero.Negocio.Interfaces;

namespace lormero.Negocio.Empresas.GalraRix
{
    public class clsSolicitacaoProjetoBriefing : lormero.Negocio.clsSolicitacaoProjetoBriefing,
        IclsSolicitacaoProjetoBriefing
    {

        #region propriedadeClasse

        protected string v_ds_substrato;
        protected bool v_fg_amostra_cliente;
        protected string v_ds_secagem;
        protected string v_ds_caminho_arquivo;
        protected string v_ds_padrao_cor;
        /// <summary>
        /// Int32.MinValue here means no gloss domain has been set or loaded, matching the
        /// null-to-MinValue mapping used in Carregar(DataRow).
        /// </summary>
        protected int v_cd_dominio_fator_brilho;
        protected string v_ds_dominio_paleta_cor;
        protected string v_ds_dominio_fator_brilho;
        protected string v_ds_modo_aplicacao;
        protected string v_nr_codigo_cliente;
        protected bool v_fg_preco_restrito;
        protected decimal v_nr_quantidade;
        /// <summary>
        /// Set up by both constructors with four columns, but nothing in this class fills it with
        /// rows. CarregarEspecTecnica returns its DataSet instead of loading it here.
        /// </summary>
        protected DataTable v_dt_espec_tecnica;
        protected int v_cd_especificacao_tecnica;

        public decimal QuantidadeSolicitada
        {
            get { return v_nr_quantidade; }
            set { v_nr_quantidade = value; }
        }

        public string PadraoCor
        {
            get { return v_ds_padrao_cor; }
            set { v_ds_padrao_cor = value; }
        }

        public int DominioFatorBrilho
        {
            get { return v_cd_dominio_fator_brilho; }
            set { v_cd_dominio_fator_brilho = value; }
        }

        public string DescricaoDominioPaletaCor
        {
            get { return v_ds_dominio_paleta_cor; }
            set { v_ds_dominio_paleta_cor = value; }
        }

        public string DescricaoDominioFatorBrilho
        {
            get { return v_ds_dominio_fator_brilho; }
            set { v_ds_dominio_fator_brilho = value; }
        }

        public string ModoAplicacao
        {
            get { return v_ds_modo_aplicacao; }
            set { v_ds_modo_aplicacao = value; }
        }

        public string CodigoCliente
        {
            get { return v_nr_codigo_cliente; }
            set { v_nr_codigo_cliente = value; }
        }

        public bool PrecoRestringido
        {
            get { return v_fg_preco_restrito; }
            set { v_fg_preco_restrito = value; }
        }

        public string Substrato
        {
            get { return v_ds_substrato; }
            set { v_ds_substrato = value; }
        }

        public bool AmostraCliente
        {
            get { return v_fg_amostra_cliente; }
            set { v_fg_amostra_cliente = value; }
        }

        public string Secagem
        {
            get { return v_ds_secagem; }
            set { v_ds_secagem = value; }
        }

        public string CaminhoArquivo
        {
            get
            {
                return v_ds_caminho_arquivo;
            }
            set
            {
                v_ds_caminho_arquivo = value;
            }
        }

        /// <summary>
        /// Reads and writes the inherited notes field, the same value that Carregar fills from the
        /// ds_notas column and GerarXml writes as ds_notas.
        /// </summary>
        public string Comentarios
        {
            get
            {
                return v_ds_notas;
            }
            set
            {
                v_ds_notas = value;
            }
        }

        public DataTable EspecTecnica
        {
            get { return v_dt_espec_tecnica; }
            set { v_dt_espec_tecnica = value; }
        }        

        #endregion

        #region procedures

        /// <summary>
        /// Used only by CarregarEspecTecnica. The inherited c_pr_seleciona, set in the
        /// constructors, loads the briefing row itself.
        /// </summary>
        protected string c_pr_seleciona_projeto_briefing = "pr_segmento_tinta_projeto_briefing_seleciona";

        #endregion

        #region construtores

        public clsSolicitacaoProjetoBriefing()
        {
            // Replaces the inherited select procedure name, so the inherited Carregar(int) path
            // queries the paint-segment procedure for this subclass.
            c_pr_seleciona = "pr_segmento_tinta_projeto_solicitacao_briefing_seleciona";

            v_ds_substrato = String.Empty;
            v_fg_amostra_cliente = false;
            v_ds_secagem = String.Empty;
            v_ds_caminho_arquivo = string.Empty;
            v_ds_padrao_cor = string.Empty;
            // The sentinel for "no gloss domain" is Int32.MinValue, not 0. Code that tests for an
            // unset value must compare against MinValue.
            v_cd_dominio_fator_brilho = int.MinValue;
            v_ds_dominio_paleta_cor = string.Empty;
            v_ds_dominio_fator_brilho = string.Empty;
            v_ds_modo_aplicacao = string.Empty;
            v_nr_codigo_cliente = String.Empty;
            v_fg_preco_restrito = false;
            // Columns added by name only default to type string, so code that fills this table
            // gets text values even for the code columns.
            v_dt_espec_tecnica = new DataTable();
            v_dt_espec_tecnica.Columns.Add("cd_projeto_solicitacao_briefing");
            v_dt_espec_tecnica.Columns.Add("cd_especificacao_tecnica");
            v_dt_espec_tecnica.Columns.Add("ds_especificacao_tecnica");
            v_dt_espec_tecnica.Columns.Add("ds_valor_padrao");
            v_cd_especificacao_tecnica = int.MinValue;
        }

        /// <summary>
        /// Builds the object straight from a row the caller already has, for example one row of a
        /// list query, without another database call. The row must contain every column read in
        /// Carregar(DataRow).
        /// </summary>
        public clsSolicitacaoProjetoBriefing(DataRow dr)
        {
            c_pr_seleciona = "pr_segmento_tinta_projeto_solicitacao_briefing_seleciona";

            v_ds_substrato = String.Empty;
            v_fg_amostra_cliente = false;
            v_ds_secagem = String.Empty;
            v_ds_caminho_arquivo = string.Empty;
            v_ds_dominio_paleta_cor = string.Empty;
            v_ds_dominio_fator_brilho = string.Empty;
            v_ds_modo_aplicacao = string.Empty;
            v_nr_codigo_cliente = String.Empty;
            v_fg_preco_restrito = false;
            v_dt_espec_tecnica = new DataTable();
            v_dt_espec_tecnica.Columns.Add("cd_projeto_solicitacao_briefing");
            v_dt_espec_tecnica.Columns.Add("cd_especificacao_tecnica");
            v_dt_espec_tecnica.Columns.Add("ds_especificacao_tecnica");
            v_dt_espec_tecnica.Columns.Add("ds_valor_padrao");
            v_cd_especificacao_tecnica = int.MinValue;
            // Runs last, so values from the row replace the defaults set above. Carregar(DataRow)
            // is virtual, so a subclass override runs here before that subclass's own constructor
            // body.
            this.Carregar(dr);
        }

        #endregion

        #region Metodos

        /// <summary>
        /// Writes one dado_projeto_solicitacao_briefing element with the listed fields as
        /// attributes, including sentinel values exactly as stored. The sample flag, the two domain
        /// description texts and the technical-spec table are not written. Attribute names follow
        /// the row columns except vlr_laboratorio, which Carregar reads from vlr_laboratorio_dolar.
        /// </summary>
        public override void GerarXml(System.Xml.XmlWriter writer)
        {
            writer.WriteStartElement("dado_projeto_solicitacao_briefing");

            clsUtil.EscreverAtributo(writer, "cd_projeto_solicitacao_briefing", v_cd_projeto_solicitacao_briefing);
            clsUtil.EscreverAtributo(writer, "cd_projeto_solicitacao", v_cd_projeto_solicitacao);
            clsUtil.EscreverAtributo(writer, "cd_descricao_olfativa", v_cd_descricao_olfativa);
            clsUtil.EscreverAtributo(writer, "vlr_preco_final", v_vlr_preco_final);
            clsUtil.EscreverAtributo(writer, "ds_notas", v_ds_notas);
            clsUtil.EscreverAtributo(writer, "ds_nome_projeto", v_ds_nome_projeto);
            clsUtil.EscreverAtributo(writer, "vlr_potencial", v_vlr_potencial);
            clsUtil.EscreverAtributo(writer, "vlr_markup_categoria", v_vlr_aprovacao_markup);
            clsUtil.EscreverAtributo(writer, "nr_qtde_potencial", v_nr_qtde_potencial);
            clsUtil.EscreverAtributo(writer, "vlr_laboratorio", v_vlr_laboratorio);
            clsUtil.EscreverAtributo(writer, "ds_substrato", v_ds_substrato);
            clsUtil.EscreverAtributo(writer, "ds_secagem", v_ds_secagem);
            clsUtil.EscreverAtributo(writer, "ds_caminho_arquivo", v_ds_caminho_arquivo);
            clsUtil.EscreverAtributo(writer, "ds_padrao_cor", v_ds_padrao_cor);
            clsUtil.EscreverAtributo(writer, "cd_dominio_fator_brilho", v_cd_dominio_fator_brilho);
            clsUtil.EscreverAtributo(writer, "ds_modo_aplicacao", v_ds_modo_aplicacao);
            clsUtil.EscreverAtributo(writer, "nr_codigo_cliente", v_nr_codigo_cliente);
            clsUtil.EscreverAtributo(writer, "fg_preco_restrito", v_fg_preco_restrito);
            clsUtil.EscreverAtributo(writer, "nr_quantidade", v_nr_quantidade);
            writer.WriteEndElement();
        }

        /// <summary>
        /// Passes the code through MinValueToNull, so an unset code (Int32.MinValue) reaches the
        /// procedure as a null parameter instead of a huge negative number.
        /// </summary>
        public override void Carregar(int codigoSolicitacaoProjetoBriefing)
        {
            DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona,
                clsBase.MinValueToNull(codigoSolicitacaoProjetoBriefing));
            // When no row comes back, the object keeps whatever values it already had, such as the
            // constructor defaults. Callers cannot tell from this method whether a record was
            // found.
            if (ds.Tables[0].Rows.Count > 0)
            {
                this.Carregar(ds.Tables[0].Rows[0]);
            }
            // All values have already been copied into fields as strings, numbers and flags, so
            // the DataSet can be released here.
            ds.Dispose();
        }

        /// <summary>
        /// Each indexer lookup throws ArgumentException if the row lacks that column, so the select
        /// procedure and any row passed to the constructor must return all of these names. DBNull
        /// maps to the type's sentinel. For example, a null nr_quantidade becomes Decimal.MinValue,
        /// and a null fg_preco_restrito becomes false.
        /// </summary>
        protected virtual void Carregar(DataRow dr)
        {
            v_cd_projeto_solicitacao_briefing = dr["cd_projeto_solicitacao_briefing"] == DBNull.Value ? Int32.MinValue : Convert.ToInt32(dr["cd_projeto_solicitacao_briefing"]);
            v_cd_projeto_solicitacao = dr["cd_projeto_solicitacao"] == DBNull.Value ? Int32.MinValue : Convert.ToInt32(dr["cd_projeto_solicitacao"]);
            v_vlr_preco_final = dr["vlr_preco_final"] == DBNull.Value ? Decimal.MinValue : Convert.ToDecimal(dr["vlr_preco_final"]);
            v_ds_nome_projeto = dr["ds_nome_projeto"] == DBNull.Value ? string.Empty : dr["ds_nome_projeto"].ToString();
            v_ds_projeto_solicitacao_briefing = dr["ds_projeto_solicitacao_briefing"] == DBNull.Value ? string.Empty : dr["ds_projeto_solicitacao_briefing"].ToString();
            v_vlr_potencial = dr["vlr_potencial"] == DBNull.Value ? Decimal.MinValue : Convert.ToDecimal(dr["vlr_potencial"]);
            v_nr_qtde_potencial = dr["nr_qtde_potencial"] == DBNull.Value ? Int32.MinValue : Convert.ToInt32(dr["nr_qtde_potencial"]);
            // The markup column vlr_markup_categoria fills the inherited approval-markup field,
            // and GerarXml writes it back under the same column name.
            v_vlr_aprovacao_markup = dr["vlr_markup_categoria"] == DBNull.Value ? Decimal.MinValue : Convert.ToDecimal(dr["vlr_markup_categoria"]);
            // The lab value comes from the dollar column vlr_laboratorio_dolar but is stored in
            // the generic v_vlr_laboratorio field.
            v_vlr_laboratorio = dr["vlr_laboratorio_dolar"] == DBNull.Value ? Decimal.MinValue : Convert.ToDecimal(dr["vlr_laboratorio_dolar"]);
            v_ds_substrato = dr["ds_substrato"] == DBNull.Value ? string.Empty : dr["ds_substrato"].ToString();
            // Unlike the other fields, the flags test for a non-null value first. A null still
            // ends as false, so a missing flag cannot be told apart from an explicit false.
            v_fg_amostra_cliente = dr["fg_amostra_cliente"] != DBNull.Value ? Convert.ToBoolean(dr["fg_amostra_cliente"]) : false;
            v_ds_secagem = dr["ds_secagem"] == DBNull.Value ? string.Empty : dr["ds_secagem"].ToString();
            v_ds_caminho_arquivo = dr["ds_caminho_arquivo"] == DBNull.Value ? string.Empty : dr["ds_caminho_arquivo"].ToString();
            v_ds_padrao_cor = dr["ds_padrao_cor"] == DBNull.Value ? string.Empty : Convert.ToString(dr["ds_padrao_cor"]);
            v_cd_dominio_fator_brilho = dr["cd_dominio_fator_brilho"] == DBNull.Value ? Int32.MinValue : Convert.ToInt32(dr["cd_dominio_fator_brilho"]);
            v_ds_dominio_paleta_cor = dr["ds_dominio_paleta_cor"] == DBNull.Value ? string.Empty : dr["ds_dominio_paleta_cor"].ToString();
            v_ds_dominio_fator_brilho = dr["ds_dominio_fator_brilho"] == DBNull.Value ? string.Empty : dr["ds_dominio_fator_brilho"].ToString();
            v_ds_modo_aplicacao = dr["ds_modo_aplicacao"] == DBNull.Value ? string.Empty : dr["ds_modo_aplicacao"].ToString();
            v_fg_preco_restrito = dr["fg_preco_restrito"] != DBNull.Value ? Convert.ToBoolean(dr["fg_preco_restrito"]) : false;
            v_nr_codigo_cliente = dr["nr_codigo_cliente"] == DBNull.Value ? string.Empty : dr["nr_codigo_cliente"].ToString();
            v_nr_quantidade = dr["nr_quantidade"] == DBNull.Value ? Decimal.MinValue : Convert.ToDecimal(dr["nr_quantidade"]);
            v_ds_notas = dr["ds_notas"] == DBNull.Value ? string.Empty : dr["ds_notas"].ToString();
            v_nr_codigo_cliente = dr["nr_codigo_cliente"] == DBNull.Value ? string.Empty : dr["nr_codigo_cliente"].ToString();
        }

        /// <summary>
        /// Runs the briefing procedure and returns the raw DataSet without touching EspecTecnica or
        /// any field. The caller owns the result and must dispose of it. An Int32.MinValue code is
        /// sent as null.
        /// </summary>
        public DataSet CarregarEspecTecnica(int codigoSolicitacaoProjetoBriefing)
        {
            DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona_projeto_briefing,
                clsBase.MinValueToNull(codigoSolicitacaoProjetoBriefing));
            return ds;
        }

        #endregion
    }
}
