/*
 * Holds one ingredient row of a development project, keyed by project code and material code, and
 * reads it through a single select procedure. An instance is filled either by Carregar(int, int),
 * which runs the query and uses its first row, or by the DataRow constructor for a row the caller
 * already has. Both routes end in the private Carregar(DataRow), which turns each DBNull into the
 * same MinValue or empty marker the default constructor sets. GerarXml writes just this row's
 * element into a writer the caller owns, so it can be nested in a larger document. Pesquisar
 * returns the raw rows without touching the instance.
 */
using System;
using System.Xml;
using System.Data;
using lormero.AcessoDados;

namespace lormero.Negocio.Segmento.Usinagem
{
    public class clsDesenvolvimentoProjetoFormulaIngrediente : clsBase , Interfaces.IclsDesenvolvimentoProjetoFormulaIngrediente
    {
        #region <Constantes>
        /// <summary>
        /// One procedure serves both Pesquisar and Carregar, so its first result table must carry
        /// every column the private Carregar reads.
        /// </summary>
        private const string c_pr_seleciona = "pr_segmento_usinagem_projeto_desenvolvimento_ingrediente_seleciona";
        #endregion

        #region <Variaveis>
        private int v_cd_projeto_desenvolvimento;
        private int v_cd_materia_prima;
        private string v_nr_codigo_materia_prima;
        private decimal v_vlr_preco_venda;
        private decimal v_nr_quantidade_mm;
        private decimal v_nr_quantidade_kg;
        private decimal v_vlr_formula;
        private decimal v_vlr_peso_metro;
        #endregion

        #region <Propriedades>

        public int CodigoProjetoDesenvolvimento
        {
            set { this.v_cd_projeto_desenvolvimento = value; }
            get { return this.v_cd_projeto_desenvolvimento; }
        }

        public int CodigoMateriaPrima
        {
            set { this.v_cd_materia_prima = value; }
            get { return this.v_cd_materia_prima; }
        }

        /// <summary>
        /// Returns the nr_codigo_materia_prima value despite the property name. Like PrecoVenda and
        /// ValorPesoMetro, it has no setter and is filled only by loading.
        /// </summary>
        public string DescricaoMateriaPrima
        {
            get { return this.v_nr_codigo_materia_prima; }
        }

        public decimal PrecoVenda
        {
            get { return this.v_vlr_preco_venda; }
        }

        public decimal QuantidadeMM
        {
            set { this.v_nr_quantidade_mm = value; }
            get { return this.v_nr_quantidade_mm; }
        }

        public decimal QuantidadeKg
        {
            set { this.v_nr_quantidade_kg = value; }
            get { return this.v_nr_quantidade_kg; }
        }

        public decimal ValornaFormula
        {
            set { this.v_vlr_formula = value;}
            get { return this.v_vlr_formula; }
        }

        /// <summary>
        /// GerarXml still writes this value, so an instance that was never loaded sends it as
        /// decimal.MinValue.
        /// </summary>
        public decimal ValorPesoMetro
        {
            get { return this.v_vlr_peso_metro; }
        }

        #endregion

        public clsDesenvolvimentoProjetoFormulaIngrediente()
        {
            this.v_cd_projeto_desenvolvimento = int.MinValue;
            this.v_cd_materia_prima = int.MinValue;
            this.v_nr_codigo_materia_prima = string.Empty;
            this.v_vlr_preco_venda = decimal.MinValue;
            this.v_nr_quantidade_mm = decimal.MinValue;
            this.v_nr_quantidade_kg = decimal.MinValue;
            this.v_vlr_formula = decimal.MinValue;
            this.v_vlr_peso_metro = decimal.MinValue;
        }

        /// <summary>
        /// The row needs all eight columns the private Carregar reads, because a missing column
        /// makes the DataRow indexer throw ArgumentException.
        /// </summary>
        public clsDesenvolvimentoProjetoFormulaIngrediente(DataRow dr)
        {
            this.Carregar(dr);
        }

        #region <Métodos>

        /// <summary>
        /// Writes one element and leaves the document around it to the caller. The loaded-only
        /// material code and sale price are not included.
        /// </summary>
        public void GerarXml(XmlWriter writer)
        {
            writer.WriteStartElement("dado_projeto_desenvolvimento_ingrediente");
            clsUtil.EscreverAtributo(writer, "cd_projeto_desenvolvimento", this.v_cd_projeto_desenvolvimento);
            clsUtil.EscreverAtributo(writer, "cd_materia_prima", this.v_cd_materia_prima);
            clsUtil.EscreverAtributo(writer, "nr_quantidade_mm", this.v_nr_quantidade_mm);
            clsUtil.EscreverAtributo(writer, "nr_quantidade_kg", this.v_nr_quantidade_kg);
            clsUtil.EscreverAtributo(writer, "vlr_formula", this.v_vlr_formula);
            clsUtil.EscreverAtributo(writer, "vlr_peso_metro", this.v_vlr_peso_metro);
            writer.WriteEndElement();
        }

        public DataTable Pesquisar(int codigoDesenvolvimentoProjeto, int codigoMateriaPrima)
        {
            DataSet ds = SqlHelper.ExecuteDataset(this.v_connectionstring, clsDesenvolvimentoProjetoFormulaIngrediente.c_pr_seleciona, clsBase.MinValueToNull(codigoDesenvolvimentoProjeto, codigoMateriaPrima));
            return ds.Tables[0];
        }

        public void Carregar(int codigoDesenvolvimentoProjeto, int codigoMateriaPrima)
        {
            DataSet ds = SqlHelper.ExecuteDataset(this.v_connectionstring, clsDesenvolvimentoProjetoFormulaIngrediente.c_pr_seleciona, clsBase.MinValueToNull(codigoDesenvolvimentoProjeto, codigoMateriaPrima));

            // With no matching row the fields keep whatever they held before, such as the
            // constructor's markers.
            if (ds.Tables[0].Rows.Count > 0)
            {
                this.Carregar(ds.Tables[0].Rows[0]);
            }

            ds.Dispose();
        }

        private void Carregar(DataRow dr)
        {
            // Convert.DBNull is DBNull.Value, a single instance, so the == reference comparison
            // detects database nulls. For example, a null vlr_formula loads as decimal.MinValue,
            // the same value the default constructor sets, so a null and a never-set value cannot
            // be told apart.
            this.v_cd_projeto_desenvolvimento   = dr["cd_projeto_desenvolvimento"] == System.Convert.DBNull ? int.MinValue : System.Convert.ToInt32(dr["cd_projeto_desenvolvimento"]);
            this.v_cd_materia_prima             = dr["cd_materia_prima"] == System.Convert.DBNull ? int.MinValue : System.Convert.ToInt32(dr["cd_materia_prima"]);
            this.v_nr_codigo_materia_prima      = dr["nr_codigo_materia_prima"] == System.Convert.DBNull ? string.Empty : dr["nr_codigo_materia_prima"].ToString();
            this.v_vlr_formula                  = dr["vlr_formula"] == System.Convert.DBNull ? decimal.MinValue : System.Convert.ToDecimal(dr["vlr_formula"]);
            this.v_vlr_preco_venda              = dr["vlr_preco_venda"] == System.Convert.DBNull ? decimal.MinValue : System.Convert.ToDecimal(dr["vlr_preco_venda"]);
            this.v_nr_quantidade_mm             = dr["nr_quantidade_mm"] == System.Convert.DBNull ? decimal.MinValue : System.Convert.ToDecimal(dr["nr_quantidade_mm"]);
            this.v_nr_quantidade_kg             = dr["nr_quantidade_kg"] == System.Convert.DBNull ? decimal.MinValue : System.Convert.ToDecimal(dr["nr_quantidade_kg"]);
            this.v_vlr_peso_metro               = dr["vlr_peso_metro"] == System.Convert.DBNull ? decimal.MinValue : System.Convert.ToDecimal(dr["vlr_peso_metro"]);
        }
        #endregion
    }
}
