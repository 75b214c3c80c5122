/*
 * Holds one auto-parts briefing item of a project request, adding coating, valve and pricing
 * fields to the inherited briefing data. The item is filled from a DataRow, as the request's
 * Carregar does for each row of its briefing table, or by code through c_pr_seleciona, which maps
 * the first returned row the same way. GerarXml writes the item as a single
 * dado_projeto_solicitacao_briefing element into a writer the caller already has open. Missing
 * values are kept as sentinels: Int32.MinValue for integer codes, -1 for decimals, and empty
 * strings or false otherwise.
 */
using System;
using System.Data;
using lormero.AcessoDados;
using System.Xml;
using lormero.Negocio;
using lormero.Negocio.Interfaces;


namespace lormero.Negocio.Segmento.Autopeca
{
    /// <summary>
    /// Sumário de descrição para clsSolicitacaoProjetoBriefing
    /// </summary>
    public class clsSolicitacaoProjetoBriefing : lormero.Negocio.clsSolicitacaoProjetoBriefing, lormero.Negocio.Interfaces.IclsSolicitacaoProjetoBriefing
    {
        #region Protected

        protected String v_ds_substrato;
        protected Boolean v_fg_amostra_cliente;
        protected String v_ds_secagem;
        protected String v_ds_caminho_arquivo;
        protected String v_ds_padrao_cor;
        /// <summary>
        /// Int32.MinValue means no gloss-factor code. It comes from the parameterless constructor
        /// or from a null cd_dominio_fator_brilho column.
        /// </summary>
        protected int v_cd_dominio_fator_brilho;
        /// <summary>
        /// This description and the next are read by Carregar(DataRow) but not written by GerarXml,
        /// which sends the gloss factor only as its code.
        /// </summary>
        protected String v_ds_dominio_paleta_cor;
        protected String v_ds_dominio_fator_brilho;
        protected String v_ds_modo_aplicacao;
        protected String v_nr_codigo_cliente;
        protected Boolean v_fg_preco_restrito;
        /// <summary>
        /// Exposed as QuantidadeSolicitada. It is -1 after loading a null nr_quantidade, and 0 if
        /// no load has run, since neither constructor sets it.
        /// </summary>
        protected decimal v_nr_quantidade;
        /// <summary>
        /// Per-briefing spec table with four columns added by name only, which gives them the
        /// default string type. Neither Carregar nor GerarXml in this class touches it, so its
        /// contents arrive only through EspecTecnica.
        /// </summary>
        protected DataTable v_dt_espec_tecnica;
        protected int v_cd_especificacao_tecnica;
        /// <summary>
        /// The valve fields from here down are private, unlike the protected ones above, so
        /// subclasses reach them only through their properties.
        /// </summary>
        private string v_ds_tipo_vedacao;
        private string v_ds_material;
        private string v_ds_vazao_valvula;
        private string v_ds_medida_pescante;
        /// <summary>
        /// The decimal valve measures load as -1 when their column is null, and GerarXml writes
        /// that -1 unchanged.
        /// </summary>
        private decimal v_nr_peso_valvula;
        private decimal v_nr_diametro;
        private string v_ds_tipo_caixeta;
        private string v_ds_cor_valvula;
        /// <summary>
        /// Integer type flag, Int32.MinValue after loading a null fg_tipo and written back as
        /// fg_tipo.
        /// </summary>
        private int v_fg_tipo;


        #endregion

        #region Publics

        public decimal QuantidadeSolicitada
        {
            get
            {
                return v_nr_quantidade;
            }
            set
            {
                v_nr_quantidade = value;
            }
        }

        public String PadraoCor
        {
            get
            {
                return v_ds_padrao_cor;
            }
            set
            {
                v_ds_padrao_cor = value;
            }
        }

        public int DominioFatorBrilho
        {
            get
            {
                return v_cd_dominio_fator_brilho;
            }
            set
            {
                v_cd_dominio_fator_brilho = value;
            }
        }

        public String DescricaoDominioPaletaCor
        {
            get
            {
                return v_ds_dominio_paleta_cor;
            }
            set
            {
                v_ds_dominio_paleta_cor = value;
            }
        }

        public String DescricaoDominioFatorBrilho
        {
            get
            {
                return v_ds_dominio_fator_brilho;
            }
            set
            {
                v_ds_dominio_fator_brilho = value;
            }
        }

        public String ModoAplicacao
        {
            get
            {
                return v_ds_modo_aplicacao;
            }
            set
            {
                v_ds_modo_aplicacao = value;
            }
        }

        public String CodigoCliente
        {
            get
            {
                return v_nr_codigo_cliente;
            }
            set
            {
                v_nr_codigo_cliente = value;
            }
        }

        /// <summary>
        /// Maps to fg_preco_restrito both when loading and when writing XML.
        /// </summary>
        public Boolean PrecoRestringido
        {
            get
            {
                return v_fg_preco_restrito;
            }
            set
            {
                v_fg_preco_restrito = value;
            }
        }

        public String Substrato
        {
            get
            {
                return v_ds_substrato;
            }
            set
            {
                v_ds_substrato = value;
            }
        }



        public Boolean AmostraCliente
        {
            get
            {
                return v_fg_amostra_cliente;
            }
            set
            {
                v_fg_amostra_cliente = value;
            }
        }

        public String Secagem
        {
            get
            {
                return v_ds_secagem;
            }
            set
            {
                v_ds_secagem = value;
            }
        }

        public String CaminhoArquivo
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
        /// Reads and writes the inherited v_ds_notas, which Carregar(DataRow) loads from ds_notas
        /// and GerarXml writes under that name.
        /// </summary>
        public String Comentarios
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

        /// <summary>
        /// Replaces the whole table. Nothing in this class reads its columns, so a replacement is
        /// not checked against the four columns the constructors create.
        /// </summary>
        public DataTable EspecTecnica
        {
            get
            {
                return v_dt_espec_tecnica;
            }
            set
            {
                v_dt_espec_tecnica = value;
            }
        }

        public string Tipo_Vedacao
        {
            get
            {
                return v_ds_tipo_vedacao;
            }
            set
            {
                v_ds_tipo_vedacao = value;
            }
        }

        public string Material
        {
            get
            {
                return v_ds_material;
            }
            set
            {
                v_ds_material = value;
            }
        }

        public string Vazao_Valvula
        {
            get
            {
                return v_ds_vazao_valvula;
            }
            set
            {
                v_ds_vazao_valvula = value;
            }
        }

        public string Medida_Pescante
        {
            get
            {
                return v_ds_medida_pescante;
            }
            set
            {
                v_ds_medida_pescante = value;
            }
        }

        public decimal Peso_Valvula
        {
            get
            {
                return v_nr_peso_valvula;
            }
            set
            {
                v_nr_peso_valvula = value;
            }
        }

        public decimal Diametro
        {
            get
            {
                return v_nr_diametro;
            }
            set
            {
                v_nr_diametro = value;
            }
        }

        public string Tipo_Caixeta
        {
            get
            {
                return v_ds_tipo_caixeta;
            }
            set
            {
                v_ds_tipo_caixeta = value;
            }
        }

        public string Cor
        {
            get
            {
                return v_ds_cor_valvula;
            }
            set
            {
                v_ds_cor_valvula = value;
            }

        }

        public int Tipo
        {
            get
            {
                return v_fg_tipo;
            }
            set
            {
                v_fg_tipo = value;
            }

        }
        #endregion

        #region Construtores
        /// <summary>
        /// Procedure used only by CarregarEspecTecnica. As a field initializer it is already set
        /// before either constructor body runs.
        /// </summary>
        protected string c_pr_seleciona_projeto_briefing = "pr_segmento_autopeca_projeto_briefing_seleciona";
        /// <summary>
        /// Sets empty defaults and the procedure for loading a single briefing, which Carregar(int)
        /// uses.
        /// </summary>
        public clsSolicitacaoProjetoBriefing()
            : base()
        {
            this.c_pr_seleciona = "pr_segmento_autopeca_projeto_solicitacao_briefing_seleciona";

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
            this.v_dt_espec_tecnica = new DataTable();
            this.v_dt_espec_tecnica.Columns.Add("cd_projeto_solicitacao_briefing");
            this.v_dt_espec_tecnica.Columns.Add("cd_especificacao_tecnica");
            this.v_dt_espec_tecnica.Columns.Add("ds_especificacao_tecnica");
            this.v_dt_espec_tecnica.Columns.Add("ds_valor_padrao");
            this.v_cd_especificacao_tecnica = int.MinValue;
        }

        /// <summary>
        /// Builds a briefing from one result row, as the request's Carregar does. Defaults set
        /// before the call survive only for fields that Carregar(DataRow) does not assign, such as
        /// the spec table. Because Carregar is virtual, a subclass override runs here before that
        /// subclass's own constructor body.
        /// </summary>
        public clsSolicitacaoProjetoBriefing(DataRow dr)
            : base()
        {
            this.c_pr_seleciona = "pr_segmento_autopeca_projeto_solicitacao_briefing_seleciona";

            this.v_ds_substrato = string.Empty;
            this.v_fg_amostra_cliente = false;
            this.v_ds_secagem = string.Empty;
            this.v_ds_caminho_arquivo = string.Empty;
            this.v_ds_dominio_paleta_cor = string.Empty;
            this.v_ds_dominio_fator_brilho = string.Empty;
            this.v_ds_modo_aplicacao = string.Empty;
            this.v_nr_codigo_cliente = string.Empty;
            this.v_fg_preco_restrito = false;
            this.v_dt_espec_tecnica = new DataTable();
            this.v_dt_espec_tecnica.Columns.Add("cd_projeto_solicitacao_briefing");
            this.v_dt_espec_tecnica.Columns.Add("cd_especificacao_tecnica");
            this.v_dt_espec_tecnica.Columns.Add("ds_especificacao_tecnica");
            this.v_dt_espec_tecnica.Columns.Add("ds_valor_padrao");
            this.v_cd_especificacao_tecnica = int.MinValue;

            this.Carregar(dr);
        }
        #endregion
        #region Métodos Publicos


        /// <summary>
        /// Writes this briefing as one element carrying only values, then closes it. The writer is
        /// left at the position the caller had, and the caller must already have an element open,
        /// as the request's GerarXml does.
        /// </summary>
        public override void GerarXml(XmlWriter writer)
        {
            writer.WriteStartElement("dado_projeto_solicitacao_briefing");
            clsUtil.EscreverAtributo(writer, "cd_projeto_solicitacao_briefing", this.v_cd_projeto_solicitacao_briefing);
            clsUtil.EscreverAtributo(writer, "cd_projeto_solicitacao", this.v_cd_projeto_solicitacao);
            clsUtil.EscreverAtributo(writer, "cd_descricao_olfativa", this.v_cd_descricao_olfativa);
            // Sentinels go out as loaded; for example, a null vlr_preco_final read as -1 is
            // written as -1.
            clsUtil.EscreverAtributo(writer, "vlr_preco_final", this.v_vlr_preco_final);
            clsUtil.EscreverAtributo(writer, "ds_notas", this.v_ds_notas);
            clsUtil.EscreverAtributo(writer, "ds_nome_projeto", this.v_ds_nome_projeto);
            clsUtil.EscreverAtributo(writer, "vlr_potencial", this.v_vlr_potencial);
            // The attribute name vlr_markup_categoria matches the column that Carregar(DataRow)
            // reads into v_vlr_aprovacao_markup.
            clsUtil.EscreverAtributo(writer, "vlr_markup_categoria", this.v_vlr_aprovacao_markup);
            clsUtil.EscreverAtributo(writer, "nr_qtde_potencial", this.v_nr_qtde_potencial);
            clsUtil.EscreverAtributo(writer, "vlr_laboratorio", this.v_vlr_laboratorio);
            clsUtil.EscreverAtributo(writer, "ds_substrato", this.v_ds_substrato);
            clsUtil.EscreverAtributo(writer, "ds_secagem", this.v_ds_secagem);
            clsUtil.EscreverAtributo(writer, "ds_caminho_arquivo", this.v_ds_caminho_arquivo);
            clsUtil.EscreverAtributo(writer, "ds_padrao_cor", this.v_ds_padrao_cor);
            clsUtil.EscreverAtributo(writer, "cd_dominio_fator_brilho", this.v_cd_dominio_fator_brilho);
            clsUtil.EscreverAtributo(writer, "ds_modo_aplicacao", this.v_ds_modo_aplicacao);
            clsUtil.EscreverAtributo(writer, "nr_codigo_cliente", this.v_nr_codigo_cliente);
            clsUtil.EscreverAtributo(writer, "fg_preco_restrito", this.v_fg_preco_restrito);
            clsUtil.EscreverAtributo(writer, "nr_quantidade", this.v_nr_quantidade);

            clsUtil.EscreverAtributo(writer, "ds_tipo_vedacao", this.v_ds_tipo_vedacao);
            clsUtil.EscreverAtributo(writer, "ds_material", this.v_ds_material);
            clsUtil.EscreverAtributo(writer, "ds_vazao_valvula", this.v_ds_vazao_valvula);
            clsUtil.EscreverAtributo(writer, "ds_medida_pescante", this.v_ds_medida_pescante);
            clsUtil.EscreverAtributo(writer, "nr_peso_valvula", this.v_nr_peso_valvula);
            clsUtil.EscreverAtributo(writer, "nr_diametro", this.v_nr_diametro);
            clsUtil.EscreverAtributo(writer, "ds_tipo_caixeta", this.v_ds_tipo_caixeta);
            clsUtil.EscreverAtributo(writer, "ds_cor_valvula", this.v_ds_cor_valvula);
            // v_fg_tipo is written as an integer; after a null load it is -2147483648.
            clsUtil.EscreverAtributo(writer, "fg_tipo", this.v_fg_tipo);
            writer.WriteEndElement();
        }

        /// <summary>
        /// Loads one briefing by code. If the procedure returns no row, every field keeps its
        /// constructor default. For example, QuantidadeSolicitada stays 0, whereas a returned row
        /// with a null nr_quantidade would make it -1.
        /// </summary>
        public override void Carregar(int codigoSolicitacaoProjetoBriefing)
        {
            DataSet ds = SqlHelper.ExecuteDataset(this.v_connectionstring, c_pr_seleciona, clsBase.MinValueToNull(codigoSolicitacaoProjetoBriefing));
            // Only the first returned row is mapped; any further rows are ignored.
            if (ds.Tables[0].Rows.Count > 0)
                this.Carregar(ds.Tables[0].Rows[0]);
            ds.Dispose();
        }

        /// <summary>
        /// Maps one row onto the fields. Every named column must exist in the row's table, or the
        /// DataRow indexer throws, even when its value would be null. Null values become sentinels:
        /// a null vlr_potencial gives -1 and a null nr_qtde_potencial gives Int32.MinValue.
        /// Non-null values go through Convert and throw if they cannot be converted.
        /// </summary>
        protected virtual void Carregar(DataRow dr)
        {
            this.v_cd_projeto_solicitacao_briefing = (dr["cd_projeto_solicitacao_briefing"] == DBNull.Value ? Int32.MinValue : System.Convert.ToInt32(dr["cd_projeto_solicitacao_briefing"]));
            this.v_cd_projeto_solicitacao = (dr["cd_projeto_solicitacao"] == DBNull.Value ? Int32.MinValue : System.Convert.ToInt32(dr["cd_projeto_solicitacao"]));
            this.v_vlr_preco_final = (dr["vlr_preco_final"] == DBNull.Value ? -1 : System.Convert.ToDecimal(dr["vlr_preco_final"]));
            this.v_ds_nome_projeto = (dr["ds_nome_projeto"] == DBNull.Value ? string.Empty : dr["ds_nome_projeto"].ToString());
            this.v_ds_projeto_solicitacao_briefing = (dr["ds_projeto_solicitacao_briefing"] == DBNull.Value ? string.Empty : dr["ds_projeto_solicitacao_briefing"].ToString());
            this.v_vlr_potencial = (dr["vlr_potencial"] == DBNull.Value ? -1 : System.Convert.ToDecimal(dr["vlr_potencial"]));
            this.v_nr_qtde_potencial = (dr["nr_qtde_potencial"] == DBNull.Value ? Int32.MinValue : System.Convert.ToInt32(dr["nr_qtde_potencial"]));
            this.v_vlr_aprovacao_markup = (dr["vlr_markup_categoria"] == DBNull.Value ? -1 : System.Convert.ToDecimal(dr["vlr_markup_categoria"]));
            // The lab value is read from vlr_laboratorio_dolar, but GerarXml writes it under the
            // name vlr_laboratorio.
            this.v_vlr_laboratorio = (dr["vlr_laboratorio_dolar"] == DBNull.Value ? -1 : System.Convert.ToDecimal(dr["vlr_laboratorio_dolar"]));
            this.v_ds_substrato = (dr["ds_substrato"] == DBNull.Value ? string.Empty : dr["ds_substrato"].ToString());
            this.v_fg_amostra_cliente = (dr["fg_amostra_cliente"] == DBNull.Value ? false : System.Convert.ToBoolean(dr["fg_amostra_cliente"]));
            this.v_ds_secagem = (dr["ds_secagem"] == DBNull.Value ? string.Empty : dr["ds_secagem"].ToString());
            this.v_ds_caminho_arquivo = (dr["ds_caminho_arquivo"] == DBNull.Value ? string.Empty : dr["ds_caminho_arquivo"].ToString());
            this.v_ds_padrao_cor = (dr["ds_padrao_cor"] == DBNull.Value ? string.Empty : dr["ds_padrao_cor"].ToString());
            this.v_cd_dominio_fator_brilho = (dr["cd_dominio_fator_brilho"] == DBNull.Value ? Int32.MinValue : System.Convert.ToInt32(dr["cd_dominio_fator_brilho"]));
            this.v_ds_dominio_paleta_cor = (dr["ds_dominio_paleta_cor"] == DBNull.Value ? string.Empty : dr["ds_dominio_paleta_cor"].ToString());
            this.v_ds_dominio_fator_brilho = (dr["ds_dominio_fator_brilho"] == DBNull.Value ? string.Empty : dr["ds_dominio_fator_brilho"].ToString());
            this.v_ds_modo_aplicacao = (dr["ds_modo_aplicacao"] == DBNull.Value ? string.Empty : dr["ds_modo_aplicacao"].ToString());
            this.v_fg_preco_restrito = (dr["fg_preco_restrito"] == DBNull.Value ? false : System.Convert.ToBoolean(dr["fg_preco_restrito"]));
            this.v_nr_codigo_cliente = (dr["nr_codigo_cliente"] == DBNull.Value ? string.Empty : dr["nr_codigo_cliente"].ToString());
            this.v_nr_quantidade = (dr["nr_quantidade"] == DBNull.Value ? -1 : System.Convert.ToDecimal(dr["nr_quantidade"]));
            this.v_ds_notas = (dr["ds_notas"] == DBNull.Value ? string.Empty : dr["ds_notas"].ToString());
            this.v_nr_codigo_cliente = (dr["nr_codigo_cliente"] == DBNull.Value ? string.Empty : dr["nr_codigo_cliente"].ToString());
            this.v_ds_tipo_vedacao = (dr["ds_tipo_vedacao"] == DBNull.Value ? string.Empty : dr["ds_tipo_vedacao"].ToString());
            this.v_ds_material = (dr["ds_material"] == DBNull.Value ? string.Empty : dr["ds_material"].ToString());
            this.v_ds_vazao_valvula = (dr["ds_vazao_valvula"] == DBNull.Value ? string.Empty : dr["ds_vazao_valvula"].ToString());
            this.v_ds_medida_pescante = (dr["ds_medida_pescante"] == DBNull.Value ? string.Empty : dr["ds_medida_pescante"].ToString());
            this.v_nr_peso_valvula = (dr["nr_peso_valvula"] == DBNull.Value ? -1 : System.Convert.ToDecimal(dr["nr_peso_valvula"]));
            this.v_nr_diametro = (dr["nr_diametro"] == DBNull.Value ? -1 : System.Convert.ToDecimal(dr["nr_diametro"]));
            this.v_ds_tipo_caixeta = (dr["ds_tipo_caixeta"] == DBNull.Value ? string.Empty : dr["ds_tipo_caixeta"].ToString());
            this.v_ds_cor_valvula = (dr["ds_cor_valvula"] == DBNull.Value ? string.Empty : dr["ds_cor_valvula"].ToString());
            // A null fg_tipo gives Int32.MinValue, the same sentinel used for the integer codes
            // above.
            this.v_fg_tipo = (dr["fg_tipo"] == DBNull.Value ? Int32.MinValue : System.Convert.ToInt32(dr["fg_tipo"]));
        }

        /// <summary>
        /// Returns the raw DataSet from c_pr_seleciona_projeto_briefing and copies nothing into
        /// EspecTecnica, so the caller owns the result and its disposal. The code passes through
        /// the same clsBase.MinValueToNull call that Carregar uses.
        /// </summary>
        public DataSet CarregarEspecTecnica(int codigoSolicitacaoProjetoBriefing)
        {
            return SqlHelper.ExecuteDataset(this.v_connectionstring, c_pr_seleciona_projeto_briefing, clsBase.MinValueToNull(codigoSolicitacaoProjetoBriefing));
        }
        #endregion
    }
}
