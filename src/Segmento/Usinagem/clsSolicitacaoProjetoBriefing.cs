/*
 * Holds a project request briefing for the machining segment: the inherited briefing fields plus
 * hardness, conductivity, quantity, client code, supply-contract, restricted-price, sample, visit,
 * physical-space and file-path values. Either constructor stores the selection procedure name in
 * c_pr_seleciona. Carregar(int) runs that procedure and passes the first returned row to
 * Carregar(DataRow), which fills inherited and local fields. GerarXml then writes those fields as
 * attributes of one element. A database null becomes int.MinValue or decimal.MinValue for numbers,
 * an empty string for text and false for flags.
 */
using System;
using System.Data;
using System.Xml;
using lormero.AcessoDados;
using lormero.Negocio;
using lormero.Negocio.Interfaces;

namespace lormero.Negocio.Segmento.Usinagem
{
    public class clsSolicitacaoProjetoBriefing
        : lormero.Negocio.clsSolicitacaoProjetoBriefing, IclsSolicitacaoProjetoBriefing
    {
        /// <summary>
        /// Extra fields for this segment. Both constructors set the strings to empty and the flags
        /// to false before any row is read, so a briefing that was never loaded holds no null
        /// strings here.
        /// </summary>
        private string v_ds_espaco_fisico;
        private bool v_fg_amostra_cliente;
        private bool v_fg_visita_tecnica;
        private string v_ds_caminho_arquivo;
        /// <summary>
        /// Reads and writes v_nr_quantidade, which is declared further down. int.MinValue means no
        /// quantity was set or loaded.
        /// </summary>
        public int QuantidadeSolicitada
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
        /// <summary>
        /// int.MinValue stands for no value, set by the default constructor or by a null nr_dureza
        /// column. That number (-2147483648) is also what GerarXml writes for it.
        /// </summary>
        private int v_nr_dureza;
		public int DurezaSolicitada
		{
			get
			{
                return v_nr_dureza;
			}
			set
			{
                v_nr_dureza = value;
			}
		}
        /// <summary>
        /// Uses the same int.MinValue no-value convention as hardness, read from the
        /// nr_condutividade column.
        /// </summary>
        private int v_nr_condutividade;
        public int CondutividadeSolicitada
        {
            get
            {
                return v_nr_condutividade;
            }
            set
            {
                v_nr_condutividade = value;
            }
        }
        private bool v_fg_contrato_fornecimento;
		public bool ContratoFornecimento
		{
			get
			{
				return v_fg_contrato_fornecimento;
			}
			set
			{
				v_fg_contrato_fornecimento = value;
			}
		}
        /// <summary>
        /// Holds text despite its nr prefix: Carregar stores the column through ToString, and a
        /// null column gives an empty string.
        /// </summary>
        private string v_nr_codigo_cliente;
        public string CodigoCliente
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
        private bool v_fg_preco_restrito;
        public bool PrecoRestringido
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
        /// <summary>
        /// Backing field for QuantidadeSolicitada. C# allows a field to be declared after the
        /// property that uses it.
        /// </summary>
        private int v_nr_quantidade;
        public string EspacoFisico
        {
            get 
			{ 
                return v_ds_espaco_fisico; 
            }
            set 
			{ 
                v_ds_espaco_fisico = value; 
            }
        }

        public bool AmostraCliente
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

        public bool Visita
        {
            get 
			{ 
                return v_fg_visita_tecnica; 
            }
            set 
			{ 
                v_fg_visita_tecnica = value; 
            }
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
        /// Reads and writes the inherited v_ds_notas, the same value GerarXml writes as the
        /// ds_notas attribute.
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

        /// <summary>
        /// Builds an empty briefing: the procedure name plus sentinel or empty defaults for every
        /// local field, ready for Carregar(int).
        /// </summary>
        public clsSolicitacaoProjetoBriefing()
        {
            c_pr_seleciona = "pr_segmento_usinagem_projeto_solicitacao_briefing_seleciona";
            v_ds_espaco_fisico = string.Empty;
            v_fg_amostra_cliente = false;
            v_fg_visita_tecnica = false;
            v_ds_caminho_arquivo = string.Empty;

            // The numeric fields start at int.MinValue so they follow the same no-value convention
            // that Carregar(DataRow) uses for null columns.
            v_nr_dureza = int.MinValue;
            v_nr_condutividade = int.MinValue;
            v_fg_contrato_fornecimento = false;
            v_nr_codigo_cliente = string.Empty;
            v_fg_preco_restrito = false;
            v_nr_quantidade = int.MinValue;
        }

        /// <summary>
        /// Sets only some local defaults, because Carregar(dr) assigns every local field from the
        /// row right after. A row without one of the expected columns makes the DataRow indexer
        /// throw ArgumentException.
        /// </summary>
        public clsSolicitacaoProjetoBriefing(DataRow dr)
        {
            c_pr_seleciona = "pr_segmento_usinagem_projeto_solicitacao_briefing_seleciona";
            v_ds_espaco_fisico = string.Empty;
            v_fg_amostra_cliente = false;
            v_fg_visita_tecnica = false;
            v_ds_caminho_arquivo = string.Empty;
            v_nr_quantidade = int.MinValue;
            Carregar(dr);
        }

        /// <summary>
        /// Writes one dado_projeto_solicitacao_briefing element holding every attribute, inherited
        /// fields first and then this segment's fields. Each value goes to clsUtil.EscreverAtributo
        /// as it is, sentinels included.
        /// </summary>
        public override void GerarXml(XmlWriter writer)
        {
            writer.WriteStartElement("dado_projeto_solicitacao_briefing");

            clsUtil.EscreverAtributo(writer, "cd_projeto_solicitacao_briefing", v_cd_projeto_solicitacao_briefing);
            clsUtil.EscreverAtributo(writer, "cd_projeto_solicitacao", v_cd_projeto_solicitacao);
            clsUtil.EscreverAtributo(writer, "cd_descricao_olfativa", v_cd_descricao_olfativa);
            clsUtil.EscreverAtributo(writer, "cd_categoria_produto", v_cd_categoria_produto);
            clsUtil.EscreverAtributo(writer, "cd_benchmark", v_cd_benchmark);
            clsUtil.EscreverAtributo(writer, "nr_qtde_dosagem", v_nr_qtde_dosagem);
            clsUtil.EscreverAtributo(writer, "nr_sugestoes", v_nr_sugestoes);
            clsUtil.EscreverAtributo(writer, "vlr_preco_final", v_vlr_preco_final);
            clsUtil.EscreverAtributo(writer, "ds_notas", v_ds_notas);
            clsUtil.EscreverAtributo(writer, "nr_qtde_oleo", v_nr_qtde_oleo);
            // v_ind_base_aplicacao is converted with Convert.ToInt32 before it is written, so the
            // attribute holds an integer form of the value.
            clsUtil.EscreverAtributo(writer, "ind_base_aplicacao", Convert.ToInt32(v_ind_base_aplicacao));
            clsUtil.EscreverAtributo(writer, "ds_nome_projeto", v_ds_nome_projeto);
            clsUtil.EscreverAtributo(writer, "vlr_potencial", v_vlr_potencial);
            // The attribute name comes from the database column vlr_markup_categoria, while the
            // value comes from v_vlr_aprovacao_markup, the field Carregar fills from that column.
            clsUtil.EscreverAtributo(writer, "vlr_markup_categoria", v_vlr_aprovacao_markup);
            clsUtil.EscreverAtributo(writer, "nr_qtde_potencial", v_nr_qtde_potencial);
            clsUtil.EscreverAtributo(writer, "ds_base_cliente", v_ds_base_cliente);
            clsUtil.EscreverAtributo(writer, "vlr_laboratorio", v_vlr_laboratorio);
            // The segment fields are written with the same names as their database columns. This
            // keeps loading from a row and writing to XML in step.
            clsUtil.EscreverAtributo(writer, "ds_espaco_fisico", v_ds_espaco_fisico);
            clsUtil.EscreverAtributo(writer, "fg_amostra_cliente", v_fg_amostra_cliente);
            clsUtil.EscreverAtributo(writer, "fg_visita_tecnica", v_fg_visita_tecnica);
            clsUtil.EscreverAtributo(writer, "ds_caminho_arquivo", v_ds_caminho_arquivo);
            clsUtil.EscreverAtributo(writer, "nr_dureza", v_nr_dureza);
            clsUtil.EscreverAtributo(writer, "nr_condutividade", v_nr_condutividade);
            clsUtil.EscreverAtributo(writer, "fg_contrato_fornecimento", v_fg_contrato_fornecimento);
            clsUtil.EscreverAtributo(writer, "nr_codigo_cliente", v_nr_codigo_cliente);
            clsUtil.EscreverAtributo(writer, "fg_preco_restrito", v_fg_preco_restrito);
            clsUtil.EscreverAtributo(writer, "nr_quantidade", v_nr_quantidade);
            
            writer.WriteEndElement();
        }

        /// <summary>
        /// Runs the selection procedure with the briefing code as its only parameter, after passing
        /// the code through clsBase.MinValueToNull.
        /// </summary>
        public override void Carregar(int codigoSolicitacaoProjetoBriefing)
        {
            DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona,
                clsBase.MinValueToNull(codigoSolicitacaoProjetoBriefing));

            // When the procedure returns no row, the fields stay as they were, for example the
            // defaults from the constructor. Only the first row is used even if more come back.
            if (ds.Tables[0].Rows.Count > 0)
            {
                Carregar(ds.Tables[0].Rows[0]);
            }
            // The dataset is released once the row's values have been copied into fields, so
            // nothing read later depends on it.
            ds.Dispose();
        }

        /// <summary>
        /// Copies one row into the fields, column by column. A null column gives int.MinValue,
        /// decimal.MinValue or an empty string. This overload is protected, so outside callers
        /// reach it through the DataRow constructor or Carregar(int).
        /// </summary>
        protected void Carregar(DataRow dr)
        {
            v_cd_projeto_solicitacao_briefing = dr["cd_projeto_solicitacao_briefing"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(dr["cd_projeto_solicitacao_briefing"]);
            v_cd_projeto_solicitacao = dr["cd_projeto_solicitacao"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(dr["cd_projeto_solicitacao"]);
            v_cd_categoria_produto = dr["cd_categoria_produto"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(dr["cd_categoria_produto"]);
            v_ds_categoria_produto = dr["ds_categoria_produto"] == Convert.DBNull ? string.Empty : dr["ds_categoria_produto"].ToString();
            v_vlr_preco_final = dr["vlr_preco_final"] == Convert.DBNull ? decimal.MinValue : Convert.ToDecimal(dr["vlr_preco_final"]);
            v_ds_nome_projeto = dr["ds_nome_projeto"] == Convert.DBNull ? string.Empty : dr["ds_nome_projeto"].ToString();
            v_ds_projeto_solicitacao_briefing = dr["ds_projeto_solicitacao_briefing"] == Convert.DBNull ? string.Empty : dr["ds_projeto_solicitacao_briefing"].ToString();
            v_vlr_potencial = dr["vlr_potencial"] == Convert.DBNull ? decimal.MinValue : Convert.ToDecimal(dr["vlr_potencial"]); ;
            v_nr_qtde_potencial = dr["nr_qtde_potencial"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(dr["nr_qtde_potencial"]);
            v_vlr_aprovacao_markup = dr["vlr_markup_categoria"] == Convert.DBNull ? decimal.MinValue : Convert.ToDecimal(dr["vlr_markup_categoria"]);
            // Reads the column vlr_laboratorio_dolar into v_vlr_laboratorio, which GerarXml writes
            // under the shorter name vlr_laboratorio.
            v_vlr_laboratorio = dr["vlr_laboratorio_dolar"] == Convert.DBNull ? decimal.MinValue : Convert.ToDecimal(dr["vlr_laboratorio_dolar"]);
            v_ds_espaco_fisico = dr["ds_espaco_fisico"] == Convert.DBNull ? String.Empty : dr["ds_espaco_fisico"].ToString();
            // The && short-circuits: a DBNull column gives false without calling
            // Convert.ToBoolean, and otherwise the stored value decides. The other three flags
            // below follow the same pattern.
            v_fg_amostra_cliente = dr["fg_amostra_cliente"] != Convert.DBNull && Convert.ToBoolean(dr["fg_amostra_cliente"]);
            v_fg_visita_tecnica = dr["fg_visita_tecnica"] != Convert.DBNull && Convert.ToBoolean(dr["fg_visita_tecnica"]);
            v_ds_caminho_arquivo = dr["ds_caminho_arquivo"] == Convert.DBNull ? String.Empty : dr["ds_caminho_arquivo"].ToString();
            v_nr_dureza = dr["nr_dureza"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(dr["nr_dureza"]);
            v_nr_condutividade = dr["nr_condutividade"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(dr["nr_condutividade"]);
            v_fg_contrato_fornecimento = dr["fg_contrato_fornecimento"] != Convert.DBNull && Convert.ToBoolean(dr["fg_contrato_fornecimento"]);
            v_fg_preco_restrito = dr["fg_preco_restrito"] != Convert.DBNull && Convert.ToBoolean(dr["fg_preco_restrito"]);
            v_nr_codigo_cliente = dr["nr_codigo_cliente"] == Convert.DBNull ? string.Empty : dr["nr_codigo_cliente"].ToString();
            // A null nr_quantidade gives int.MinValue, the same no-value marker the default
            // constructor uses, so QuantidadeSolicitada reads the same whether the briefing was
            // loaded or not.
            v_nr_quantidade = dr["nr_quantidade"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(dr["nr_quantidade"]);
        }
    }
}
