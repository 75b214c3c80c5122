/*
 * Holds one ingredient line of a development project's formula: a raw material with its order,
 * percentage, formula value, type and procedure. The object is filled either from a DataRow or by
 * running the selection stored procedure with a project code and a raw-material code and loading
 * the first row it returns. GerarXml then writes a subset of these fields as attributes of a
 * single XML element. Searching and loading both call the procedure named in c_pr_seleciona.
 */
using System;
using System.Data;
using System.Xml;
using lormero.AcessoDados;
using lormero.Negocio.Interfaces;

namespace lormero.Negocio.Empresas.GalraRix
{
    public class clsDesenvolvimentoProjetoFormulaIngrediente : clsBase
        , lormero.Negocio.Interfaces.IclsDesenvolvimentoProjetoFormulaIngrediente
    {
        /// <summary>
        /// Numeric fields start at their type's MinValue and strings start empty until Carregar
        /// fills them.
        /// </summary>
        protected int v_cd_projeto_desenvolvimento = int.MinValue;
        protected int v_cd_materia_prima = int.MinValue;
        protected int v_nr_ordem = int.MinValue;
        protected string v_nr_codigo_materia_prima = string.Empty;
        protected Decimal v_vlr_preco_venda = Decimal.MinValue;
        protected Decimal v_nr_perc_materia_prima = Decimal.MinValue;
        protected Decimal v_vlr_formula = Decimal.MinValue;
        protected int v_ind_tipo = int.MinValue;
        protected string v_ds_procedimento = string.Empty;
        /// <summary>
        /// Declared as Decimal, but Carregar reads ind_indexado through CarregaDataRowInt, so after
        /// a load it holds that integer widened to Decimal.
        /// </summary>
        protected Decimal v_ind_indexado = Decimal.MinValue;
        protected string v_ds_materia_prima = string.Empty;
        /// <summary>
        /// Kept as text. Carregar stores the integer fg_embalagem as its string, so a column value
        /// of 1 becomes "1". Before any load the field is "0".
        /// </summary>
        private string v_fg_embalagem = "0";

        public string NumeroCodigoMateriaPrima
        {
            get { return v_nr_codigo_materia_prima; }
            set { v_nr_codigo_materia_prima = value; }
        }

        public Decimal Indexado
        {
            get { return v_ind_indexado; }
            set { v_ind_indexado = value; }
        }

        public string Procedimento
        {
            get { return v_ds_procedimento; }
            set { v_ds_procedimento = value; }
        }

        public int Tipo
        {
            get { return v_ind_tipo; }
            set { v_ind_tipo = value; }

        }

        public int CodigoProjetoDesenvolvimento
        {
            get { return v_cd_projeto_desenvolvimento; }
            set { v_cd_projeto_desenvolvimento = value; }
        }

        public int CodigoMateriaPrima
        {
            get { return v_cd_materia_prima; }
            set { v_cd_materia_prima = value; }
        }

        public int Ordem
        {
            get { return v_nr_ordem; }
            set { v_nr_ordem = value; }
        }

        /// <summary>
        /// This property is read-only, like PrecoVenda and Embalagem, so its value comes only from
        /// Carregar(DataRow).
        /// </summary>
        public string DescricaoMateriaPrima
        {
            get { return v_ds_materia_prima; }
        }

        public Decimal PrecoVenda
        {
            get { return v_vlr_preco_venda; }
        }

        public Decimal Porcentagem
        {
            get { return v_nr_perc_materia_prima; }
            set { v_nr_perc_materia_prima = value; }
        }

        public Decimal ValornaFormula
        {
            get { return v_vlr_formula; }
            set { v_vlr_formula = value; }
        }

        public string Embalagem
        {
            get { return v_fg_embalagem; }
        }

        protected string c_pr_seleciona = "pr_segmento_tinta_projeto_desenvolvimento_ingrediente_seleciona";

        public clsDesenvolvimentoProjetoFormulaIngrediente()
        {
        }

        /// <summary>
        /// Builds the instance directly from a row that was already fetched, such as a row of the
        /// table returned by Pesquisar, without another database call.
        /// </summary>
        public clsDesenvolvimentoProjetoFormulaIngrediente(DataRow dr)
        {
            Carregar(dr);
        }

        /// <summary>
        /// Writes one dado_projeto_desenvolvimento_ingrediente element with seven attributes. The
        /// raw-material number, description, sale price, indexado and packaging flag are not
        /// written. The caller owns the writer and must have it positioned where an element is
        /// allowed.
        /// </summary>
        public void GerarXml(XmlWriter writer)
        {
            writer.WriteStartElement("dado_projeto_desenvolvimento_ingrediente");
            clsUtil.EscreverAtributo(writer, "ind_tipo", v_ind_tipo);
            clsUtil.EscreverAtributo(writer, "cd_projeto_desenvolvimento", v_cd_projeto_desenvolvimento);
            clsUtil.EscreverAtributo(writer, "cd_materia_prima", v_cd_materia_prima);
            clsUtil.EscreverAtributo(writer, "nr_ordem", v_nr_ordem);
            clsUtil.EscreverAtributo(writer, "nr_perc_materia_prima", v_nr_perc_materia_prima);
            clsUtil.EscreverAtributo(writer, "vlr_formula", v_vlr_formula);
            clsUtil.EscreverAtributo(writer, "ds_procedimento", v_ds_procedimento);
            writer.WriteEndElement();
        }

        public DataTable Pesquisar(int codigoDesenvolvimentoProjeto, int codigoMateriaPrima)
        {
            // Both codes pass through MinValueToNull before they reach the procedure, and only the
            // first result table is returned.
            DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona, MinValueToNull(codigoDesenvolvimentoProjeto,codigoMateriaPrima));
            return ds.Tables[0];
        }

        public void Carregar(int codigoDesenvolvimentoProjeto, int codigoMateriaPrima)
        {
            DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona, MinValueToNull(codigoDesenvolvimentoProjeto, codigoMateriaPrima));
            // If no row comes back, every field keeps the value it had before, so an empty lookup
            // leaves the instance unchanged.
            if (ds.Tables[0].Rows.Count > 0)
            {
                Carregar(ds.Tables[0].Rows[0]);
            }
            ds.Dispose();
        }

        /// <summary>
        /// The column names must match the procedure's result set. Every field is overwritten here,
        /// including the read-only ones that have no setter.
        /// </summary>
        protected void Carregar(DataRow dr)
        {
            v_ind_tipo = CarregaDataRowInt(dr, "ind_tipo");
            v_cd_projeto_desenvolvimento = CarregaDataRowInt(dr, "cd_projeto_desenvolvimento");
            v_cd_materia_prima = CarregaDataRowInt(dr, "cd_materia_prima");
            v_nr_ordem = CarregaDataRowInt(dr, "nr_ordem");
            v_nr_codigo_materia_prima = CarregaDataRowString(dr, "nr_codigo_materia_prima");
            v_vlr_formula = CarregaDataRowDecimal(dr, "vlr_formula");
            v_vlr_preco_venda = CarregaDataRowDecimal(dr, "vlr_preco_venda");
            v_nr_perc_materia_prima = CarregaDataRowDecimal(dr, "nr_perc_materia_prima");
            v_ds_procedimento = CarregaDataRowString(dr, "ds_procedimento");
            v_ind_indexado = CarregaDataRowInt(dr, "ind_indexado");
            v_ds_materia_prima = CarregaDataRowString(dr, "ds_materia_prima");
            v_fg_embalagem = CarregaDataRowInt(dr, "fg_embalagem").ToString();
        }
    }
}
