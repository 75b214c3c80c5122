using System;
using System.Data;
using lormero.AcessoDados;
using MySql.Data.MySqlClient;
using lormero.Negocio.Interfaces;
using System.Xml;

namespace lormero.Negocio.Empresas.GalraRix
{
    /// <summary>
    /// Class de negocio que repesenta o objeto segmento_tinta_formula_maquinas e mapea para o banco de dados.
    /// </summary>
    public class clsDesenvolvimentoProjetoFormulaMaquina : clsBase, IclsDesenvolvimentoProjetoFormulaIngrediente
    {

        /// <summary>
        /// Stored procedure used by both Pesquisar and Carregar; it takes the project code and the
        /// machine code in that order.
        /// </summary>
        protected string c_pr_seleciona = "pr_segmento_tinta_projeto_desenvolvimento_maquina_seleciona";
        private int v_cd_projeto_desenvolvimento;
        private int v_cd_segmento_tinta_maquina;
        private string v_ds_maquina;
        /// <summary>
        /// Holds the standard setup time in minutes even though the name suggests a date; it is
        /// read and written as int.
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
        /// Chave primária da entidade DesenvolvimentoProjetoFormulaMaquina.
        /// </summary>
        public int CodigoProjetoDesenvolvimento
        {
            get { return v_cd_projeto_desenvolvimento; }
            set { v_cd_projeto_desenvolvimento = value; }
        }
        /// <summary>
        /// Chave primária, estrangeira da tabela segmento_tinta_maquina, na entidade DesenvolvimentoProjetoFormulaMaquina 
        /// clsSegmentoTintaMaquina.
        /// </summary>
        public int CodigoMaquina
        {
            get { return v_cd_segmento_tinta_maquina; }
            set { v_cd_segmento_tinta_maquina = value; }
        }
        /// <summary>
        /// Nome da entidade segmento_tinta_maquina.
        /// </summary>
        public string NomeMaquina
        {
            // Read-only because it only comes from the joined ds_maquina column during
            // Carregar(DataRow); it is never written to XML.
            get { return v_ds_maquina; }
        }
        /// <summary>
        /// Entidade que armazena a ordem da máquina.
        /// </summary>
        public int Ordem
        {
            get { return v_nr_ordem; }
            set { v_nr_ordem = value; }
        }
        /// <summary>
        /// Entidade que armazena a quantidade de minutos de setup da fórmula.
        /// </summary>
        public int SetupMinutos
        {
            get { return v_nr_setup_minutos; }
            set { v_nr_setup_minutos = value; }
        }
        /// <summary>
        /// Entidade que armazena a quantidade de horas da máquina utilizada da fórmula.
        /// </summary>
        public decimal QuantidadeHorasMaquina
        {
            get { return v_nr_quantidade_horas_maquina; }
            set { v_nr_quantidade_horas_maquina = value; }
        }
        /// <summary>
        /// Entidade que armazena o procedimento de execução da máquina na fórmula.
        /// </summary>
        public string Procedimento
        {
            get { return v_ds_procedimento; }
            set { v_ds_procedimento = value; }
        }
        /// <summary>
        /// Entidade que armazena o valor do custo da máquina.
        /// </summary>
        public decimal CustoMaquina
        {
            get { return v_vlr_custo_maquina; }
            set { v_vlr_custo_maquina = value; }
        }
        /// <summary>
        /// Entidade que armazena o valor do custo do setup da máquina.
        /// </summary>
        public decimal CustoSetupPadrao
        {
            get { return v_vlr_custo_setup_padrao; }
            set { v_vlr_custo_setup_padrao = value; }
        }
        /// <summary>
        /// Entidade que armazena o valor do custo da hora da máquina.
        /// </summary>
        public decimal CustoHoraMaquina
        {
            get { return v_vlr_custo_hora_maquina; }
            set { v_vlr_custo_hora_maquina = value; }
        }
        /// <summary>
        /// Entidade que armazena o valor do tempo em minutos do setup da máquina.
        /// </summary>
        public int TempoSetupPadrao
        {
            get { return v_dt_setup_padrao; }
            set { v_dt_setup_padrao = value; }
        }

        /// <summary>
        /// Construtor da classe que inicializa os valores default da entidade clsDesenvolvimentoProjetoFormulaMaquina.
        /// </summary>
        public clsDesenvolvimentoProjetoFormulaMaquina()
        {
            // Repeats the field initializer, which already sets the same procedure name.
            c_pr_seleciona = "pr_segmento_tinta_projeto_desenvolvimento_maquina_seleciona";
            this.v_cd_projeto_desenvolvimento = int.MinValue;
            this.v_cd_segmento_tinta_maquina = int.MinValue;
            this.v_ds_maquina = string.Empty;
            this.v_nr_ordem = int.MinValue;
            this.v_nr_setup_minutos = int.MinValue;
            this.v_nr_quantidade_horas_maquina = decimal.MinValue;
            this.v_ds_procedimento = string.Empty;
            this.v_vlr_custo_maquina = decimal.MinValue;
            this.v_vlr_custo_setup_padrao = decimal.MinValue;
            this.v_dt_setup_padrao = int.MinValue;
            this.v_vlr_custo_hora_maquina = decimal.MinValue;
        }

        /// <summary>
            /// Construtor da classe que recebe como parâmetro o DataRow que contém algumas/todas as colunas da tabela 
            /// segmento_tinta_formula_maquina, que será carregada com os valores do DataRow.
        /// </summary>
        public clsDesenvolvimentoProjetoFormulaMaquina(DataRow dr)
        {
            Carregar(dr);
        }

        /// <summary>
        /// Método responsável por pegar as propriedades da entidade clsDesenvolvimentoProjetoFormulaMaquina e escrever o xml no writer.
        /// </summary>
        public void GerarXml(XmlWriter writer)
        {
            writer.WriteStartElement("dado_projeto_desenvolvimento_maquina");

            clsUtil.EscreverAtributo(writer, "cd_projeto_desenvolvimento", v_cd_projeto_desenvolvimento);
            // The XML attribute and the source column use the usinagem name, while the field and
            // property keep the tinta name.
            clsUtil.EscreverAtributo(writer, "cd_segmento_usinagem_maquina", v_cd_segmento_tinta_maquina);
            clsUtil.EscreverAtributo(writer, "nr_ordem", v_nr_ordem);
            clsUtil.EscreverAtributo(writer, "nr_setup_minutos", v_nr_setup_minutos);
            clsUtil.EscreverAtributo(writer, "nr_quantidade_horas_maquina", v_nr_quantidade_horas_maquina);
            clsUtil.EscreverAtributo(writer, "ds_procedimento", v_ds_procedimento);
            clsUtil.EscreverAtributo(writer, "vlr_custo_maquina", v_vlr_custo_maquina);
            clsUtil.EscreverAtributo(writer, "vlr_custo_setup_padrao", v_vlr_custo_setup_padrao);
            clsUtil.EscreverAtributo(writer, "dt_setup_padrao", v_dt_setup_padrao);
            clsUtil.EscreverAtributo(writer, "vlr_custo_hora_maquina", v_vlr_custo_hora_maquina);

            writer.WriteEndElement();
        }

        /// <summary>
        /// Método responsável por pesquisar as máquinas do projeto de desenvolvimento.
        /// </summary>
        public DataTable Pesquisar(int codigoDesenvolvimentoProjeto, int codigoMaquina)
        {
            DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona, clsBase.MinValueToNull(new object[] { codigoDesenvolvimentoProjeto, codigoMaquina }));
            return ds.Tables[0];
        }

        /// <summary>
        /// Método responsável por carregar as propriedades do objeto a partir do banco de dados.
        /// </summary>
        public void Carregar(int codigoDesenvolvimentoProjeto, int codigoMaquina)
        {
            DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona, clsBase.MinValueToNull(new object[] { codigoDesenvolvimentoProjeto, codigoMaquina }));
            if (ds.Tables[0].Rows.Count > 0)
            {
                // Only the first row is loaded when the filter returns several.
                Carregar(ds.Tables[0].Rows[0]);
            }
            ds.Dispose();
        }

        /// <summary>
        /// Método responsável por carregar as propriedades do objeto com os valores do DataRow.
        /// </summary>
        protected void Carregar(DataRow dr)
        {
            // Each null column falls back to int.MinValue, decimal.MinValue or an empty string,
            // the same markers the default constructor uses.
            v_cd_projeto_desenvolvimento = (dr["cd_projeto_desenvolvimento"] == DBNull.Value ? int.MinValue : Convert.ToInt32(dr["cd_projeto_desenvolvimento"]));
            v_cd_segmento_tinta_maquina = (dr["cd_segmento_usinagem_maquina"] == DBNull.Value ? int.MinValue : Convert.ToInt32(dr["cd_segmento_usinagem_maquina"]));
            v_ds_maquina = (dr["ds_maquina"] == DBNull.Value ? string.Empty : dr["ds_maquina"].ToString());
            v_nr_ordem = (dr["nr_ordem"] == DBNull.Value ? int.MinValue : Convert.ToInt32(dr["nr_ordem"]));
            v_nr_setup_minutos = (dr["nr_setup_minutos"] == DBNull.Value ? int.MinValue : Convert.ToInt32(dr["nr_setup_minutos"]));
            v_nr_quantidade_horas_maquina = (dr["nr_quantidade_horas_maquina"] == DBNull.Value ? decimal.MinValue : Convert.ToDecimal(dr["nr_quantidade_horas_maquina"]));
            v_ds_procedimento = (dr["ds_procedimento"] == DBNull.Value ? string.Empty : dr["ds_procedimento"].ToString());
            v_vlr_custo_maquina = (dr["vlr_custo_maquina"] == DBNull.Value ? decimal.MinValue : Convert.ToDecimal(dr["vlr_custo_maquina"]));
            v_vlr_custo_setup_padrao = (dr["vlr_custo_setup_padrao"] == DBNull.Value ? decimal.MinValue : Convert.ToDecimal(dr["vlr_custo_setup_padrao"]));
            v_dt_setup_padrao = (dr["dt_setup_padrao"] == DBNull.Value ? int.MinValue : Convert.ToInt32(dr["dt_setup_padrao"]));
            v_vlr_custo_hora_maquina = (dr["vlr_custo_hora_maquina"] == DBNull.Value ? decimal.MinValue : Convert.ToDecimal(dr["vlr_custo_hora_maquina"]));
        }
    }
}
