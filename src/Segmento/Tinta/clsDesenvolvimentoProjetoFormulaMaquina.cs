/*
 * Holds one machine step of a development project's formula: machine, order, setup time, machine
 * hours, costs, phase and operator count. Data comes in through Carregar(int, int), which runs the
 * procedure named in c_pr_seleciona with both codes and loads the first row returned, or through
 * the DataRow constructor directly. Pesquisar runs the same procedure but hands back the whole
 * result table instead. GerarXml writes the fields back out as attributes of one element.
 * Subclasses assign a different procedure name to c_pr_seleciona in their constructor to query
 * another segment.
 */
using System;
using lormero.AcessoDados;
using lormero.Negocio.Interfaces;
using System.Data;
using System.Xml;
namespace lormero.Negocio.Segmento.Tinta
{
    [Serializable]
    public class clsDesenvolvimentoProjetoFormulaMaquina : clsBase, IclsDesenvolvimentoProjetoFormulaIngrediente
    {

        #region Variáveis
        private int v_cd_projeto_desenvolvimento;
        /// <summary>
        /// Read from, and written to XML as, the column cd_segmento_usinagem_maquina.
        /// </summary>
        private int v_cd_segmento_tinta_maquina;
        /// <summary>
        /// Only Carregar sets this field; it has no setter and GerarXml does not write it.
        /// </summary>
        private string v_ds_maquina;
        /// <summary>
        /// Read and written as dt_setup_padrao but held as an int, and exposed through
        /// TempoSetupPadrao.
        /// </summary>
        private int v_dt_setup_padrao;
        private int v_nr_ordem;
        private int v_nr_setup_minutos;
        private decimal v_nr_quantidade_horas_maquina;
        private string v_ds_procedimento;
        private decimal v_vlr_custo_maquina;
        private decimal v_vlr_custo_setup_padrao;
        private decimal v_vlr_custo_hora_maquina;
        /// <summary>
        /// Protected, so derived classes can set the phase directly.
        /// </summary>
        protected string v_ds_fase;
        /// <summary>
        /// Loaded only when the result set has the column; otherwise it keeps its previous value.
        /// </summary>
        private int v_nr_quantidade_operadores;
        #endregion

        #region Propriedades
        public string Fase
        {
            get { return v_ds_fase; }
            set { v_ds_fase = value; }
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
        }

        public int Ordem
        {
            get { return v_nr_ordem; }
            set { v_nr_ordem = value; }
        }

        public int SetupMinutos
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

        public int QtdeOperadores
        {
            get { return v_nr_quantidade_operadores; }
            set { v_nr_quantidade_operadores = value; }
        }

        #endregion

        #region Construtores
        /// <summary>
        /// Every field starts at Int32.MinValue, Decimal.MinValue or String.Empty, the same "no
        /// value" markers Carregar uses for DBNull.
        /// </summary>
        public clsDesenvolvimentoProjetoFormulaMaquina()
        {
            c_pr_seleciona = "pr_segmento_tinta_projeto_desenvolvimento_maquina_seleciona";
            v_cd_projeto_desenvolvimento = Int32.MinValue;
            v_cd_segmento_tinta_maquina = Int32.MinValue;
            v_ds_maquina = String.Empty;
            v_nr_ordem = Int32.MinValue;
            v_nr_setup_minutos = Int32.MinValue;
            v_nr_quantidade_horas_maquina = Decimal.MinValue;
            v_ds_procedimento = String.Empty;
            v_vlr_custo_maquina = Decimal.MinValue;
            v_vlr_custo_setup_padrao = Decimal.MinValue;
            v_dt_setup_padrao = Int32.MinValue;
            v_vlr_custo_hora_maquina = Decimal.MinValue;
            v_ds_fase = String.Empty;
            v_nr_quantidade_operadores = Int32.MinValue;
        }

        /// <summary>
        /// The initializer runs before any constructor body, so instances built from a DataRow also
        /// get a procedure name; it is protected so subclasses can replace it.
        /// </summary>
        protected string c_pr_seleciona = "pr_segmento_tinta_projeto_desenvolvimento_maquina_seleciona";
        /// <summary>
        /// This does not chain to the default constructor. If the row lacks
        /// nr_quantidade_operadores, that field stays at 0 instead of Int32.MinValue.
        /// </summary>
        public clsDesenvolvimentoProjetoFormulaMaquina(DataRow dr)
        {
            this.Carregar(dr);
        }
        #endregion

        #region Métodos
        public void GerarXml(XmlWriter writer)
        {
            writer.WriteStartElement("dado_projeto_desenvolvimento_maquina");

            clsUtil.EscreverAtributo(writer, "cd_projeto_desenvolvimento", v_cd_projeto_desenvolvimento);
            // The attribute name matches the column Carregar reads, so XML and load use the same
            // key.
            clsUtil.EscreverAtributo(writer, "cd_segmento_usinagem_maquina", v_cd_segmento_tinta_maquina);
            clsUtil.EscreverAtributo(writer, "nr_ordem", v_nr_ordem);
            clsUtil.EscreverAtributo(writer, "nr_setup_minutos", v_nr_setup_minutos);
            clsUtil.EscreverAtributo(writer, "nr_quantidade_horas_maquina", v_nr_quantidade_horas_maquina);
            clsUtil.EscreverAtributo(writer, "ds_procedimento", v_ds_procedimento);
            clsUtil.EscreverAtributo(writer, "vlr_custo_maquina", v_vlr_custo_maquina);
            clsUtil.EscreverAtributo(writer, "vlr_custo_setup_padrao", v_vlr_custo_setup_padrao);
            clsUtil.EscreverAtributo(writer, "dt_setup_padrao", v_dt_setup_padrao);
            clsUtil.EscreverAtributo(writer, "vlr_custo_hora_maquina", v_vlr_custo_hora_maquina);
            clsUtil.EscreverAtributo(writer, "ds_fase", v_ds_fase);
            clsUtil.EscreverAtributo(writer, "nr_quantidade_operadores", v_nr_quantidade_operadores);
            writer.WriteEndElement();
        }

        /// <summary>
        /// Codes pass through MinValueToNull, so Int32.MinValue can stand for "no filter"; only the
        /// first result table is returned.
        /// </summary>
        public DataTable Pesquisar(int codigoDesenvolvimentoProjeto, int codigoMaquina)
        {
            DataSet ds = SqlHelper.ExecuteDataset(this.v_connectionstring, c_pr_seleciona,
                MinValueToNull(new object[] { codigoDesenvolvimentoProjeto, codigoMaquina }));
            return ds.Tables[0];
        }

        public void Carregar(int codigoDesenvolvimentoProjeto, int codigoMaquina)
        {
            DataSet ds = SqlHelper.ExecuteDataset(this.v_connectionstring, c_pr_seleciona,
                MinValueToNull(new object[] { codigoDesenvolvimentoProjeto, codigoMaquina }));
            // With no rows, no field is touched and the object keeps its earlier values.
            if (ds.Tables[0].Rows.Count > 0)
            {
                this.Carregar(ds.Tables[0].Rows[0]);
            }
            ds.Dispose();
        }

        /// <summary>
        /// Every column read without a Contains check must exist in the row's table, or the DataRow
        /// indexer throws; DBNull values become the type's MinValue or String.Empty.
        /// </summary>
        protected void Carregar(DataRow dr)
        {
            v_cd_projeto_desenvolvimento = dr["cd_projeto_desenvolvimento"] == System.DBNull.Value ? Int32.MinValue : Convert.ToInt32(dr["cd_projeto_desenvolvimento"]);
            v_cd_segmento_tinta_maquina = dr["cd_segmento_usinagem_maquina"] == System.DBNull.Value ? Int32.MinValue : Convert.ToInt32(dr["cd_segmento_usinagem_maquina"]);
            v_ds_maquina = dr["ds_maquina"] == System.DBNull.Value ? String.Empty : dr["ds_maquina"].ToString();
            v_nr_ordem = dr["nr_ordem"] == System.DBNull.Value ? Int32.MinValue : Convert.ToInt32(dr["nr_ordem"]);
            v_nr_setup_minutos = dr["nr_setup_minutos"] == System.DBNull.Value ? Int32.MinValue : Convert.ToInt32(dr["nr_setup_minutos"]);
            v_nr_quantidade_horas_maquina = dr["nr_quantidade_horas_maquina"] == System.DBNull.Value ? Decimal.MinValue : Convert.ToDecimal(dr["nr_quantidade_horas_maquina"]);
            v_ds_procedimento = dr["ds_procedimento"] == System.DBNull.Value ? String.Empty : dr["ds_procedimento"].ToString();
            v_vlr_custo_maquina = dr["vlr_custo_maquina"] == System.DBNull.Value ? Decimal.MinValue : Convert.ToDecimal(dr["vlr_custo_maquina"]);
            v_vlr_custo_setup_padrao = dr["vlr_custo_setup_padrao"] == System.DBNull.Value ? Decimal.MinValue : Convert.ToDecimal(dr["vlr_custo_setup_padrao"]);
            v_dt_setup_padrao = dr["dt_setup_padrao"] == System.DBNull.Value ? Int32.MinValue : Convert.ToInt32(dr["dt_setup_padrao"]);
            v_vlr_custo_hora_maquina = dr["vlr_custo_hora_maquina"] == System.DBNull.Value ? Decimal.MinValue : Convert.ToDecimal(dr["vlr_custo_hora_maquina"]);
            v_ds_fase = dr["ds_fase"] == System.DBNull.Value ? String.Empty : dr["ds_fase"].ToString();

            // This column is optional, so result sets from procedures that do not return it still
            // load.
            if (dr.Table.Columns.Contains("nr_quantidade_operadores"))
            {
                v_nr_quantidade_operadores = dr["nr_quantidade_operadores"] == System.DBNull.Value ? Int32.MinValue : Convert.ToInt32(dr["nr_quantidade_operadores"]);
            }
        }
        #endregion

    }
}
