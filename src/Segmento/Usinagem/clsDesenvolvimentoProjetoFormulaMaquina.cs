/*
 * Holds one machine entry of a development project: its project and machine codes, order, setup
 * minutes, machine hours, procedure text and cost figures. Data arrives either from a DataRow or
 * by calling one stored procedure with a project code and a machine code, and it leaves as XML
 * attributes through GerarXml. Numeric fields use int.MinValue or decimal.MinValue as the "no
 * value" marker, which both the parameterless constructor and the DBNull handling in Carregar
 * produce. Query arguments go through MinValueToNull before being sent.
 */
using System;
using System.Data;
using System.Xml;

namespace lormero.Negocio.Segmento.Usinagem
{

    public class clsDesenvolvimentoProjetoFormulaMaquina : clsBase,
        Negocio.Interfaces.IclsDesenvolvimentoProjetoFormulaIngrediente
    {
        /// <summary>
        /// Pesquisar and Carregar both call this procedure with the same two arguments, project
        /// code first and machine code second.
        /// </summary>
        private const string c_pr_seleciona = "pr_segmento_usinagem_projeto_desenvolvimento_maquina_seleciona";

        private int v_cd_projeto_desenvolvimento;
        private int v_cd_segmento_usinagem_maquina;
        private string v_ds_maquina;
        /// <summary>
        /// Typed as int despite the dt_ prefix; it is read with Convert.ToInt32 and exposed as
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

        public int CodigoProjetoDesenvolvimento { get { return v_cd_projeto_desenvolvimento; } set { v_cd_projeto_desenvolvimento = value; } }
        public int CodigoMaquina { get { return v_cd_segmento_usinagem_maquina; } set { v_cd_segmento_usinagem_maquina = value; } }
        /// <summary>
        /// Has no setter, so the machine name is only filled by Carregar from a row; GerarXml does
        /// not write it.
        /// </summary>
        public string NomeMaquina { get { return v_ds_maquina; } }
        public int Ordem { get { return v_nr_ordem; } set { v_nr_ordem = value; } }
        public int SetupMinutos { get { return v_nr_setup_minutos; } set { v_nr_setup_minutos = value; } }
        public decimal QuantidadeHorasMaquina { get { return v_nr_quantidade_horas_maquina; } set { v_nr_quantidade_horas_maquina = value; } }
        public string Procedimento { get { return v_ds_procedimento; } set { v_ds_procedimento = value; } }
        public decimal CustoMaquina { get { return v_vlr_custo_maquina; } set { v_vlr_custo_maquina = value; } }
        public decimal CustoSetupPadrao { get { return v_vlr_custo_setup_padrao; } set { v_vlr_custo_setup_padrao = value; } }
        public decimal CustoHoraMaquina { get { return v_vlr_custo_hora_maquina; } set { v_vlr_custo_hora_maquina = value; } }

        public int TempoSetupPadrao { get { return v_dt_setup_padrao; } set { v_dt_setup_padrao = value; } }


        #region Construtores

        public clsDesenvolvimentoProjetoFormulaMaquina()
            : base()
        {
            // These markers match what Carregar stores for DBNull columns, so a field never loaded
            // and a field loaded as NULL hold the same value.
            v_cd_projeto_desenvolvimento = int.MinValue;
            v_cd_segmento_usinagem_maquina = int.MinValue;
            v_ds_maquina = string.Empty;
            v_nr_ordem = int.MinValue;
            v_nr_setup_minutos = int.MinValue;
            v_nr_quantidade_horas_maquina = decimal.MinValue;
            v_ds_procedimento = string.Empty;
            v_vlr_custo_maquina = decimal.MinValue;
            v_vlr_custo_setup_padrao = decimal.MinValue;
            v_dt_setup_padrao = int.MinValue;
            v_vlr_custo_hora_maquina = decimal.MinValue;
        }

        /// <summary>
        /// The row must contain every column Carregar reads; the DataRow indexer throws
        /// ArgumentException for a missing column name, so a narrower query result cannot be passed
        /// here.
        /// </summary>
        public clsDesenvolvimentoProjetoFormulaMaquina(DataRow dr)
            : base()
        {
            Carregar(dr);
        }

        #endregion



        public void GerarXml(XmlWriter writer)
        {
            // Writes a single element and leaves the writer open; the caller supplies the writer
            // and any enclosing document structure.
            writer.WriteStartElement("dado_projeto_desenvolvimento_maquina");

            clsUtil.EscreverAtributo(writer, "cd_projeto_desenvolvimento", v_cd_projeto_desenvolvimento);
            clsUtil.EscreverAtributo(writer, "cd_segmento_usinagem_maquina", v_cd_segmento_usinagem_maquina);
            clsUtil.EscreverAtributo(writer, "nr_ordem", v_nr_ordem);
            clsUtil.EscreverAtributo(writer, "nr_setup_minutos", v_nr_setup_minutos);
            clsUtil.EscreverAtributo(writer, "nr_quantidade_horas_maquina", v_nr_quantidade_horas_maquina);
            clsUtil.EscreverAtributo(writer, "ds_procedimento", v_ds_procedimento);
            clsUtil.EscreverAtributo(writer, "vlr_custo_maquina", v_vlr_custo_maquina);
            // The attribute name here matches the column name read in Carregar.
            clsUtil.EscreverAtributo(writer, "vlr_custo_setup_padrao", v_vlr_custo_setup_padrao);
            // Written as an integer attribute, matching the int field loaded from the column of
            // the same name.
            clsUtil.EscreverAtributo(writer, "dt_setup_padrao", v_dt_setup_padrao);
            clsUtil.EscreverAtributo(writer, "vlr_custo_hora_maquina", v_vlr_custo_hora_maquina);

            writer.WriteEndElement();
        }

        public DataTable Pesquisar(int codigoDesenvolvimentoProjeto, int codigoMaquina)
        {
            // Returns every row the procedure yields for the two codes, which may be an empty
            // table; the table stays attached to its DataSet.
            DataSet objds = AcessoDados.SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona, MinValueToNull(new object[] { codigoDesenvolvimentoProjeto, codigoMaquina }));

            return objds.Tables[0];
        }

        public void Carregar(int codigoDesenvolvimentoProjeto, int codigoMaquina)
        {
            DataSet objds = AcessoDados.SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona, MinValueToNull(new object[] { codigoDesenvolvimentoProjeto, codigoMaquina }));

            // With no rows the fields keep whatever they held before, either the constructor
            // markers or an earlier load. With several rows, only the first row is used.
            if (objds.Tables[0].Rows.Count > 0)
            {
                Carregar(objds.Tables[0].Rows[0]);
            }
            // The DataSet is disposed here because Carregar copies the values it needs into fields
            // and keeps no reference to the table.
            objds.Dispose();
        }

        private void Carregar(System.Data.DataRow dr)
        {
            // Each column maps DBNull to the field's marker; other values go through Convert,
            // which rounds fractional numbers to the nearest even integer (2.5 becomes 2) and
            // throws on values outside the int range.
            v_cd_projeto_desenvolvimento = dr["cd_projeto_desenvolvimento"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(dr["cd_projeto_desenvolvimento"]);
            v_cd_segmento_usinagem_maquina = dr["cd_segmento_usinagem_maquina"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(dr["cd_segmento_usinagem_maquina"]);
            v_ds_maquina = dr["ds_maquina"] == Convert.DBNull ? string.Empty : dr["ds_maquina"].ToString();
            v_nr_ordem = dr["nr_ordem"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(dr["nr_ordem"]);
            v_nr_setup_minutos = dr["nr_setup_minutos"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(dr["nr_setup_minutos"]);
            v_nr_quantidade_horas_maquina = dr["nr_quantidade_horas_maquina"] == Convert.DBNull ? decimal.MinValue : Convert.ToDecimal(dr["nr_quantidade_horas_maquina"]);
            v_ds_procedimento = dr["ds_procedimento"] == Convert.DBNull ? string.Empty : dr["ds_procedimento"].ToString();
            v_vlr_custo_maquina = dr["vlr_custo_maquina"] == Convert.DBNull ? decimal.MinValue : Convert.ToDecimal(dr["vlr_custo_maquina"]);
            v_vlr_custo_setup_padrao = dr["vlr_custo_setup_padrao"] == Convert.DBNull ? decimal.MinValue : Convert.ToDecimal(dr["vlr_custo_setup_padrao"]);
            // Read as an integer, so this column must hold a numeric value rather than a date.
            v_dt_setup_padrao = dr["dt_setup_padrao"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(dr["dt_setup_padrao"]);
            v_vlr_custo_hora_maquina = dr["vlr_custo_hora_maquina"] == Convert.DBNull ? decimal.MinValue : Convert.ToDecimal(dr["vlr_custo_hora_maquina"]);
        }
    }
}
