/*
 * Holds one machine step of a development project's formula: its codes, order, setup time, machine
 * hours, procedure text and cost figures. Objects are filled either by Carregar(int,int) or
 * straight from a DataRow. Carregar(int,int) runs the selection procedure named by c_pr_seleciona
 * and copies the first returned row, while Pesquisar returns the raw table of the same query.
 * Unset values are marked with sentinels (int.MinValue, -1 or an empty string), both in the
 * parameterless constructor and when a column is null. GerarXml adds the editable values as one
 * element to an XML document the caller is already writing.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Xml;
using lormero.AcessoDados;

namespace lormero.Negocio.Segmento.Autopeca
{
    /// <summary>
    /// Marked serializable so instances can pass through the standard .NET serializers together
    /// with their loaded values.
    /// </summary>
    [Serializable()]
    public class clsDesenvolvimentoProjetoFormulaMaquina : clsBase, lormero.Negocio.Interfaces.IclsDesenvolvimentoProjetoFormulaIngrediente
    {
        /// <summary>
        /// Holds the machine code. Carregar fills it from the column cd_segmento_usinagem_maquina,
        /// and GerarXml writes it under that same name.
        /// </summary>
        private int v_cd_projeto_desenvolvimento;
        private int v_cd_segmento_tinta_maquina;
        private string v_ds_maquina;
        private int v_dt_setup_padrao;
        private int v_nr_ordem;
        private decimal v_nr_setup_minutos;
        private decimal v_nr_quantidade_horas_maquina;
        private string v_ds_procedimento;
        private decimal v_vlr_custo_maquina;
        private decimal v_vlr_custo_setup_padrao;
        private decimal v_vlr_custo_hora_maquina;
        /// <summary>
        /// These three protected fields have only getters here, so inside this class they change
        /// after construction only through Carregar(DataRow).
        /// </summary>
        protected string v_ds_maquina_completa;
        protected int v_cd_projeto_desenvolvimento_operacoes_formagem;
        protected int v_cd_projeto_desenvolvimento_operacoes_tapecaria;

        /// <summary>
        /// Read-only code filled by Carregar(DataRow) from the column of the same name, or
        /// int.MinValue when none was loaded.
        /// </summary>
        public int CodigoProjetoDesenvolvimentoFormagem
        {
            get { return v_cd_projeto_desenvolvimento_operacoes_formagem; }
        }

        public int CodigoProjetoDesenvolvimentoTapecaria
        {
            get { return v_cd_projeto_desenvolvimento_operacoes_tapecaria; }
        }

        public string DescricaoMaquinaCompleta
        {
            get { return v_ds_maquina_completa; }
        }

        public int CodigoProjetoDesenvolvimento
        {
            get { return v_cd_projeto_desenvolvimento; }
            set { v_cd_projeto_desenvolvimento = value; }
        }

        public int CodigoMaquina
        {
            get { return v_cd_segmento_tinta_maquina; }
            set { v_cd_segmento_tinta_maquina = value; }
        }

        public string NomeMaquina
        {
            get { return v_ds_maquina; }
            set { v_ds_maquina = value; }
        }

        public int Ordem
        {
            get { return v_nr_ordem; }
            set { v_nr_ordem = value; }
        }

        public decimal SetupMinutos
        {
            get { return v_nr_setup_minutos; }
            set { v_nr_setup_minutos = value; }
        }

        public decimal QuantidadeHorasMaquina
        {
            get { return v_nr_quantidade_horas_maquina; }
            set { v_nr_quantidade_horas_maquina = value; }
        }

        public string Procedimento
        {
            get { return v_ds_procedimento; }
            set { v_ds_procedimento = value; }
        }

        public decimal CustoMaquina
        {
            get { return v_vlr_custo_maquina; }
            set { v_vlr_custo_maquina = value; }
        }

        public decimal CustoSetupPadrao
        {
            get { return v_vlr_custo_setup_padrao; }
            set { v_vlr_custo_setup_padrao = value; }
        }

        public decimal CustoHoraMaquina
        {
            get { return v_vlr_custo_hora_maquina; }
            set { v_vlr_custo_hora_maquina = value; }
        }

        public int TempoSetupPadrao
        {
            get { return v_dt_setup_padrao; }
            set { v_dt_setup_padrao = value; }
        }

        /// <summary>
        /// Sets every field to its not-set sentinel, so an object that never reaches Carregar can
        /// be told apart from one loaded with real values.
        /// </summary>
        public clsDesenvolvimentoProjetoFormulaMaquina()
        {
            c_pr_seleciona = "pr_segmento_tinta_projeto_desenvolvimento_maquina_seleciona";
            v_cd_projeto_desenvolvimento = int.MinValue;
            v_cd_segmento_tinta_maquina = int.MinValue;
            v_ds_maquina = string.Empty;
            v_nr_ordem = int.MinValue;
            // Decimal amounts use -1 as their not-set marker, while codes, order and
            // TempoSetupPadrao use int.MinValue.
            v_nr_setup_minutos = -1;
            v_nr_quantidade_horas_maquina = -1;
            v_ds_procedimento = string.Empty;
            v_vlr_custo_maquina = -1;
            v_vlr_custo_setup_padrao = -1;
            v_dt_setup_padrao = int.MinValue;
            v_vlr_custo_hora_maquina = -1;
            v_ds_maquina_completa = string.Empty;
            v_cd_projeto_desenvolvimento_operacoes_formagem = int.MinValue;
            v_cd_projeto_desenvolvimento_operacoes_tapecaria = int.MinValue;
        }

        /// <summary>
        /// Stored Procedure que pesquisa os dados na tabela.
        /// </summary>
        protected string c_pr_seleciona = "pr_segmento_tinta_projeto_desenvolvimento_maquina_seleciona";
        /// <summary>
        /// Construtor que carrega os dados a partir de um DataRow.
        /// </summary>
        /// <param name="dr">DataRow com os dados da tabela.</param>
        public clsDesenvolvimentoProjetoFormulaMaquina(System.Data.DataRow dr)
        {
            // No sentinel setup is needed here because Carregar(DataRow) assigns all fourteen
            // fields. The field initializer for c_pr_seleciona still runs before this body.
            Carregar(dr);
        }

        /// <summary>
        /// Método que gera um trecho de XML a partir dos dados do objeto.
        /// </summary>
        /// <param name="writer">XmlWriter que escreve os dados no XML.</param>
        public void GerarXml(System.Xml.XmlWriter writer)
        {
            // Writes into the caller's writer without starting or ending the document, so the
            // caller must already have an open parent element. The machine name, the full
            // description and the formagem and tapecaria codes are not written.
            writer.WriteStartElement("dado_projeto_desenvolvimento_maquina");
            clsUtil.EscreverAtributo(writer, "cd_projeto_desenvolvimento", v_cd_projeto_desenvolvimento);
            clsUtil.EscreverAtributo(writer, "cd_segmento_usinagem_maquina", v_cd_segmento_tinta_maquina);
            clsUtil.EscreverAtributo(writer, "nr_ordem", v_nr_ordem);
            clsUtil.EscreverAtributo(writer, "nr_setup_minutos", v_nr_setup_minutos);
            clsUtil.EscreverAtributo(writer, "nr_quantidade_horas_maquina", v_nr_quantidade_horas_maquina);
            clsUtil.EscreverAtributo(writer, "ds_procedimento", v_ds_procedimento);
            clsUtil.EscreverAtributo(writer, "vlr_custo_maquina", v_vlr_custo_maquina);
            clsUtil.EscreverAtributo(writer, "vlr_custo_setup_padrao ", v_vlr_custo_setup_padrao);
            clsUtil.EscreverAtributo(writer, "dt_setup_padrao", v_dt_setup_padrao);
            clsUtil.EscreverAtributo(writer, "vlr_custo_hora_maquina", v_vlr_custo_hora_maquina);
            writer.WriteEndElement();
        }

        /// <summary>
        /// Passes both codes to the selection procedure and returns its first table with every
        /// matching row. Unlike Carregar, it leaves this object unchanged.
        /// </summary>
        public System.Data.DataTable Pesquisar(int codigoDesenvolvimentoProjeto, int codigoMaquina)
        {
            DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona, MinValueToNull(codigoDesenvolvimentoProjeto, codigoMaquina));
            return ds.Tables[0];
        }

        /// <summary>
        /// Loads only the first returned row. If the procedure returns no rows, the fields keep the
        /// values they already had, which are the sentinels on a fresh object.
        /// </summary>
        public void Carregar(int codigoDesenvolvimentoProjeto, int codigoMaquina)
        {
            DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona, MinValueToNull(codigoDesenvolvimentoProjeto, codigoMaquina));
            if (ds.Tables[0].Rows.Count > 0)
            {
                Carregar(ds.Tables[0].Rows[0]);
            }
            ds.Dispose();
        }

        /// <summary>
        /// Método que carrega os dados do DataRow passado como parâmetro nas propriedades da classe.
        /// </summary>
        /// <param name="dr">DataRow com os dados da tabela.</param>
        protected void Carregar(DataRow dr)
        {
            // Each column is read with a null check: integers become int.MinValue, decimals -1 and
            // strings empty, except nr_setup_minutos, whose null also becomes int.MinValue. A
            // column missing from the result makes the DataRow indexer throw, so the procedure
            // must return all of these columns.
            v_cd_projeto_desenvolvimento = dr["cd_projeto_desenvolvimento"] == DBNull.Value ? int.MinValue : Convert.ToInt32(dr["cd_projeto_desenvolvimento"]);
            v_cd_segmento_tinta_maquina = dr["cd_segmento_usinagem_maquina"] == DBNull.Value ? int.MinValue : Convert.ToInt32(dr["cd_segmento_usinagem_maquina"]);
            v_ds_maquina = dr["ds_nome"] == DBNull.Value ? string.Empty : dr["ds_nome"].ToString();
            v_nr_ordem = dr["nr_ordem"] == DBNull.Value ? int.MinValue : Convert.ToInt32(dr["nr_ordem"]);
            v_nr_setup_minutos = dr["nr_setup_minutos"] == DBNull.Value ? int.MinValue : Convert.ToDecimal(dr["nr_setup_minutos"]);
            v_nr_quantidade_horas_maquina = dr["nr_quantidade_horas_maquina"] == DBNull.Value ? -1 : Convert.ToDecimal(dr["nr_quantidade_horas_maquina"]);
            v_ds_procedimento = dr["ds_procedimento"] == DBNull.Value ? string.Empty : dr["ds_procedimento"].ToString();
            v_vlr_custo_maquina = dr["vlr_custo_maquina"] == DBNull.Value ? -1 : Convert.ToDecimal(dr["vlr_custo_maquina"]);
            v_vlr_custo_setup_padrao = dr["vlr_custo_setup_padrao"] == DBNull.Value ? -1 : Convert.ToDecimal(dr["vlr_custo_setup_padrao"]);
            v_dt_setup_padrao = dr["dt_setup_padrao"] == DBNull.Value ? int.MinValue : Convert.ToInt32(dr["dt_setup_padrao"]);
            v_vlr_custo_hora_maquina = dr["vlr_custo_hora_maquina"] == DBNull.Value ? -1 : Convert.ToDecimal(dr["vlr_custo_hora_maquina"]);
            v_ds_maquina_completa = dr["ds_maquina_completa"] == DBNull.Value ? string.Empty : dr["ds_maquina_completa"].ToString();
            // The last two codes go through the base helper CarregaDataRowInt instead of the
            // inline null test used above.
            v_cd_projeto_desenvolvimento_operacoes_formagem = CarregaDataRowInt(dr, "cd_projeto_desenvolvimento_operacoes_formagem");
            v_cd_projeto_desenvolvimento_operacoes_tapecaria = CarregaDataRowInt(dr, "cd_projeto_desenvolvimento_operacoes_tapecaria");
        }
    }
}
