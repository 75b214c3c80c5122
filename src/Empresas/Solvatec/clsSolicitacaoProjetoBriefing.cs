/*
 * Extends the Segmento.Tinta briefing with a competitor code, a competitor price and a product
 * code, and points selection and briefing update at their own stored procedures. A briefing is
 * filled from a DataRow, either directly through the constructor or through Carregar(int, string),
 * which runs the select procedure and copies the first row. GerarXml overrides the base writer and
 * emits the fields as one element. Absent database values are held as MinValue or as empty
 * strings.
 */
using System;
using lormero.Negocio;
using lormero.AcessoDados;
using System.Xml;
using System.Data;

namespace lormero.Negocio.Empresas.Solvatec
{
    public class clsSolicitacaoProjetoBriefing : lormero.Negocio.Segmento.Tinta.clsSolicitacaoProjetoBriefing
    {
        private string v_ds_codigo_concorrente;
        private decimal v_vlr_preco_concorrente;
        
        /// <summary>
        /// Procedure name that AtualizaBriefing runs, set by both constructors.
        /// </summary>
        protected string c_pr_atualiza_briefing;
        
        /// <summary>
        /// Filled by Carregar(DataRow) from nr_codigo_produto, falling back to
        /// nr_codigo_produto_desenvolvimento; outside code can only read it.
        /// </summary>
        protected string v_nr_codigo_produto;

        public string codigoConcorrente
        {
            get { return v_ds_codigo_concorrente; }
            set { v_ds_codigo_concorrente = value; }
        }

        public decimal PrecoConcorrente
        {
            get { return v_vlr_preco_concorrente; }
            set { v_vlr_preco_concorrente = value; }
        }

        public string CodigoProduto
        {
            get { return v_nr_codigo_produto; }
        }


        /// <summary>
        /// Sets the base and local fields to empty strings, false or MinValue. An unloaded briefing
        /// thus carries the same no-value markers that Carregar(DataRow) uses for database nulls.
        /// </summary>
        public clsSolicitacaoProjetoBriefing()
        {
            c_pr_atualiza_briefing = "pr_empresa_solvatec_projeto_solicitacao_briefing_atualiza";

            c_pr_seleciona = "pr_empresa_solvatec_projeto_solicitacao_briefing_seleciona";

            v_ds_substrato = string.Empty;

            v_fg_amostra_cliente = false;

            v_ds_secagem = string.Empty;

            v_ds_caminho_arquivo = string.Empty;

            v_ds_padrao_cor = string.Empty;

            v_cd_dominio_fator_brilho = Int32.MinValue;

            v_ds_dominio_paleta_cor = string.Empty;

            v_ds_dominio_fator_brilho = string.Empty;

            v_ds_modo_aplicacao = string.Empty;

            v_nr_codigo_cliente = string.Empty;

            v_fg_preco_restrito = false;

            v_ds_codigo_concorrente = string.Empty;

            // decimal.MinValue marks an absent competitor price, the same marker used for the
            // other decimal fields when their columns are null.
            v_vlr_preco_concorrente = decimal.MinValue;

            v_nr_codigo_produto = string.Empty;
        }

        /// <summary>
        /// Sets the same defaults as the parameterless constructor except v_ds_padrao_cor and
        /// v_cd_dominio_fator_brilho, then overwrites the fields from the row. The row must carry
        /// every column that Carregar(DataRow) indexes.
        /// </summary>
        public clsSolicitacaoProjetoBriefing(DataRow dr)
        {
            c_pr_atualiza_briefing = "pr_empresa_solvatec_projeto_solicitacao_briefing_atualiza";

            c_pr_seleciona = "pr_empresa_solvatec_projeto_solicitacao_briefing_seleciona";

            v_ds_substrato = string.Empty;

            v_fg_amostra_cliente = false;

            v_ds_secagem = string.Empty;

            v_ds_caminho_arquivo = string.Empty;

            v_ds_dominio_paleta_cor = string.Empty;

            v_ds_dominio_fator_brilho = string.Empty;

            v_ds_modo_aplicacao = string.Empty;

            v_nr_codigo_cliente = string.Empty;

            v_fg_preco_restrito = false;

            v_ds_codigo_concorrente = string.Empty;

            v_vlr_preco_concorrente = decimal.MinValue;

            v_nr_codigo_produto = string.Empty;

            // Carregar is virtual, so a subclass override runs here before that subclass's own
            // constructor body has set its fields.
            Carregar(dr);
        }
        
        /// <summary>
        /// Writes a single dado_projeto_solicitacao_briefing element with attributes only; the
        /// caller owns the writer and any enclosing elements. ds_projeto_solicitacao_briefing and
        /// the product code are loaded but not written here.
        /// </summary>
        public override void GerarXml(XmlWriter writer)
        {
            writer.WriteStartElement("dado_projeto_solicitacao_briefing");

            clsUtil.EscreverAtributo(writer, "cd_projeto_solicitacao_briefing", v_cd_projeto_solicitacao_briefing);

            clsUtil.EscreverAtributo(writer, "cd_projeto_solicitacao", v_cd_projeto_solicitacao);

            clsUtil.EscreverAtributo(writer, "vlr_preco_final", v_vlr_preco_final);

            clsUtil.EscreverAtributo(writer, "ds_notas", v_ds_notas);

            clsUtil.EscreverAtributo(writer, "ds_nome_projeto", v_ds_nome_projeto);

            clsUtil.EscreverAtributo(writer, "vlr_potencial", v_vlr_potencial);

            clsUtil.EscreverAtributo(writer, "nr_qtde_potencial", v_nr_qtde_potencial);

            // The markup value goes out under vlr_markup_categoria, the same column name that
            // Carregar(DataRow) reads it from.
            clsUtil.EscreverAtributo(writer, "vlr_markup_categoria", v_vlr_aprovacao_markup);

            // Carregar(DataRow) fills this field from the vlr_laboratorio_dolar column, so the
            // written name differs from the column it came from.
            clsUtil.EscreverAtributo(writer, "vlr_laboratorio", v_vlr_laboratorio);

            clsUtil.EscreverAtributo(writer, "nr_codigo_cliente", v_nr_codigo_cliente);

            clsUtil.EscreverAtributo(writer, "nr_quantidade", v_nr_quantidade);

            clsUtil.EscreverAtributo(writer, "ds_codigo_concorrente", v_ds_codigo_concorrente);

            clsUtil.EscreverAtributo(writer, "vlr_preco_concorrente", v_vlr_preco_concorrente);

            writer.WriteEndElement();
        }

        /// <summary>
        /// Passes the briefing code and then the product code to the select procedure. When no row
        /// comes back, the fields keep their current values and are not reset.
        /// </summary>
        public void Carregar(int codigoSolicitacaoProjetoBriefing, string codigoProduto)
        {
            DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona,
                clsBase.MinValueToNull(codigoSolicitacaoProjetoBriefing, codigoProduto)
            );

            if (ds.Tables[0].Rows.Count > 0)
            {
                Carregar(ds.Tables[0].Rows[0]);
            }

            ds.Dispose();
        }

        /// <summary>
        /// Maps each column to its field and turns DBNull into Int32.MinValue, decimal.MinValue or
        /// an empty string. For example, a null vlr_potencial leaves v_vlr_potencial at
        /// decimal.MinValue. A missing column makes the row indexer throw.
        /// </summary>
        protected override void Carregar(DataRow dr)
        {
            v_cd_projeto_solicitacao_briefing = dr["cd_projeto_solicitacao_briefing"] != DBNull.Value ? Convert.ToInt32(dr["cd_projeto_solicitacao_briefing"]) : Int32.MinValue;

            v_cd_projeto_solicitacao = dr["cd_projeto_solicitacao"] != DBNull.Value ? Convert.ToInt32(dr["cd_projeto_solicitacao"]) : Int32.MinValue;

            v_vlr_preco_final = dr["vlr_preco_final"] != DBNull.Value ? Convert.ToDecimal(dr["vlr_preco_final"]) : decimal.MinValue;

            v_ds_nome_projeto = dr["ds_nome_projeto"] != DBNull.Value ? dr["ds_nome_projeto"].ToString() : string.Empty;

            v_ds_projeto_solicitacao_briefing = dr["ds_projeto_solicitacao_briefing"] != DBNull.Value ? dr["ds_projeto_solicitacao_briefing"].ToString() : string.Empty;

            v_vlr_potencial = dr["vlr_potencial"] != DBNull.Value ? Convert.ToDecimal(dr["vlr_potencial"]) : decimal.MinValue;

            v_nr_qtde_potencial = dr["nr_qtde_potencial"] != DBNull.Value ? Convert.ToInt32(dr["nr_qtde_potencial"]) : Int32.MinValue;

            v_vlr_aprovacao_markup = dr["vlr_markup_categoria"] != DBNull.Value ? Convert.ToDecimal(dr["vlr_markup_categoria"]) : decimal.MinValue;

            v_vlr_laboratorio = dr["vlr_laboratorio_dolar"] != DBNull.Value ? Convert.ToDecimal(dr["vlr_laboratorio_dolar"]) : decimal.MinValue;

            // nr_quantidade is converted to decimal, unlike nr_qtde_potencial, which is read as an
            // integer.
            v_nr_quantidade = dr["nr_quantidade"] != DBNull.Value ? Convert.ToDecimal(dr["nr_quantidade"]) : decimal.MinValue;

            v_ds_notas = dr["ds_notas"] != DBNull.Value ? dr["ds_notas"].ToString() : string.Empty;

            v_nr_codigo_cliente = dr["nr_codigo_cliente"] != DBNull.Value ? dr["nr_codigo_cliente"].ToString() : string.Empty;

            v_ds_codigo_concorrente = clsBase.CarregaDataRowString(dr, "ds_codigo_concorrente");

            v_vlr_preco_concorrente = clsBase.CarregaDataRowDecimal(dr, "vlr_preco_concorrente");

            // nr_codigo_produto takes precedence, and nr_codigo_produto_desenvolvimento is only
            // indexed when it is null. If both are null, the field keeps whatever it held before,
            // which is the empty string right after construction.
            if (dr["nr_codigo_produto"] != System.DBNull.Value)
            {
                v_nr_codigo_produto = clsBase.CarregaDataRowString(dr, "nr_codigo_produto");
            }
            else if (dr["nr_codigo_produto_desenvolvimento"] != System.DBNull.Value)
            {
                v_nr_codigo_produto = clsBase.CarregaDataRowString(dr, "nr_codigo_produto_desenvolvimento");
            }

        }
        
        /// <summary>
        /// Runs the briefing update procedure with only the briefing code and the project code
        /// string. It neither uses GerarXml nor the loaded fields, and it is virtual so subclasses
        /// can replace it.
        /// </summary>
        public virtual void AtualizaBriefing(int codigoSolicitacaoProjetoBriefing, string codigoProjeto)
        {
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_atualiza_briefing,
                clsBase.MinValueToNull(codigoSolicitacaoProjetoBriefing, codigoProjeto)
            );
        }
    }
}
