/*
 * Holds one ingredient line of a development project's formula and moves it between the database,
 * a DataRow and XML. The parameterless constructor starts numeric fields at int.MinValue or
 * decimal.MinValue and strings at empty. Carregar(int, int) runs the selection stored procedure
 * through SqlHelper and copies the first returned row into the fields via Carregar(DataRow).
 * Pesquisar runs the same procedure but hands back the whole result table without touching the
 * fields. GerarXml writes most of the loaded state as attributes of a single element.
 */
using System;
using System.Web;
using System.Data;
using System.Xml;

using lormero.AcessoDados;

namespace lormero.Negocio.Segmento.Autopeca
{
    [Serializable]
    public class clsDesenvolvimentoProjetoFormulaIngrediente : clsBase, Negocio.Interfaces.IclsDesenvolvimentoProjetoFormulaIngrediente
    {
        protected int v_cd_projeto_desenvolvimento;
        protected int v_cd_materia_prima;
        protected int v_nr_ordem;
        protected string v_nr_codigo_materia_prima;
        protected decimal v_vlr_preco_venda;
        protected decimal v_nr_perc_materia_prima;
        protected decimal v_vlr_formula;
        protected int v_ind_tipo;
        protected string v_ds_procedimento;
        /// <summary>
        /// Declared decimal, but Carregar fills it from an integer column read, so it only ever
        /// holds whole numbers after loading.
        /// </summary>
        protected decimal v_ind_indexado;
        protected string v_ds_materia_prima;
        /// <summary>
        /// Kept as text of an integer flag: "0" by default, or the integer read from fg_embalagem
        /// turned into a string by Carregar.
        /// </summary>
        private string v_fg_embalagem;
        private decimal v_nr_quantidade_perda;
        private int v_cd_unidade_medida;
        protected string v_ds_unidade_medida;
        protected bool v_fg_fornecido_cliente;
        /// <summary>
        /// The one stored procedure name used by Pesquisar and Carregar(int, int); changing it
        /// changes both queries.
        /// </summary>
        protected string c_pr_seleciona = "pr_segmento_autopeca_projeto_desenvolvimento_ingrediente_seleciona";

        public string DescricaoUnidadeMedida
        {
            get { return v_ds_unidade_medida; }
            set { v_ds_unidade_medida = value; }
        }

        public int UnidadeMedida
        {
            get { return v_cd_unidade_medida; }
            set { v_cd_unidade_medida = value; }
        }

        public string NumeroCodigoMateriaPrima
        {
            get { return v_nr_codigo_materia_prima; }
            set { v_nr_codigo_materia_prima = value; }
        }

        public decimal Indexado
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

        public string DescricaoMateriaPrima
        {
            get { return v_ds_materia_prima; }
            set { v_ds_materia_prima = value; }
        }

        public decimal PrecoVenda
        {
            get { return v_vlr_preco_venda; }
            set { v_vlr_preco_venda = value; }
        }

        public decimal Porcentagem
        {
            get { return v_nr_perc_materia_prima; }
            set { v_nr_perc_materia_prima = value; }
        }

        public decimal ValornaFormula
        {
            get { return v_vlr_formula; }
            set { v_vlr_formula = value; }
        }

        /// <summary>
        /// Read-only from outside, so only the constructor default or a load can change this value.
        /// </summary>
        public string Embalagem
        {
            get { return v_fg_embalagem; }
        }

        public decimal QuantidadePerda
        {
            get { return v_nr_quantidade_perda; }
            set { v_nr_quantidade_perda = value; }
        }

        public bool FornecidoCliente
        {
            get { return v_fg_fornecido_cliente; }
            set { v_fg_fornecido_cliente = value; }
        }

        /// <summary>
        /// Numeric fields start at MinValue rather than zero, so an unfilled value stays distinct
        /// from a real zero. The flag starts false and the packaging flag starts as "0".
        /// </summary>
        public clsDesenvolvimentoProjetoFormulaIngrediente()
        {
            v_ind_tipo = int.MinValue;
            v_cd_projeto_desenvolvimento = int.MinValue;
            v_cd_materia_prima = int.MinValue;
            v_nr_ordem = int.MinValue;
            v_nr_codigo_materia_prima = string.Empty;
            v_vlr_preco_venda = decimal.MinValue;
            v_nr_perc_materia_prima = decimal.MinValue;
            v_vlr_formula = decimal.MinValue;
            v_ds_procedimento = string.Empty;
            v_ind_indexado = decimal.MinValue;
            v_ds_materia_prima = string.Empty;
            v_fg_embalagem = "0";
            v_nr_quantidade_perda = decimal.MinValue;
            v_cd_unidade_medida = int.MinValue;
            v_ds_unidade_medida = string.Empty;
            v_fg_fornecido_cliente = false;
        }

        /// <summary>
        /// Skips the parameterless defaults. This is still complete because Carregar(DataRow)
        /// assigns every one of the sixteen value fields from the row.
        /// </summary>
        public clsDesenvolvimentoProjetoFormulaIngrediente(DataRow dr)
        {
            Carregar(dr);
        }

        /// <summary>
        /// Writes one element into whatever position the caller's writer is at, so the caller owns
        /// the enclosing document. Eleven values become attributes. Sale price, indexing, raw
        /// material and unit descriptions, and the packaging flag are not written.
        /// </summary>
        public void GerarXml(XmlWriter writer)
        {
            writer.WriteStartElement("dado_projeto_desenvolvimento_ingrediente");
            // The numeric and boolean fields are cast to object before being passed; the string
            // fields are passed without a cast.
            clsUtil.EscreverAtributo(writer, "ind_tipo", (object)this.v_ind_tipo);
            clsUtil.EscreverAtributo(writer, "cd_projeto_desenvolvimento", (object)this.v_cd_projeto_desenvolvimento);
            clsUtil.EscreverAtributo(writer, "cd_materia_prima", (object)this.v_cd_materia_prima);
            clsUtil.EscreverAtributo(writer, "nr_ordem", (object)this.v_nr_ordem);
            clsUtil.EscreverAtributo(writer, "nr_perc_materia_prima", (object)this.v_nr_perc_materia_prima);
            clsUtil.EscreverAtributo(writer, "vlr_formula", (object)this.v_vlr_formula);
            clsUtil.EscreverAtributo(writer, "ds_procedimento", this.v_ds_procedimento);
            clsUtil.EscreverAtributo(writer, "nr_quantidade_perda", (object)v_nr_quantidade_perda);
            clsUtil.EscreverAtributo(writer, "cd_unidade_medida", (object)v_cd_unidade_medida);
            clsUtil.EscreverAtributo(writer, "nr_codigo_materia_prima", v_nr_codigo_materia_prima);
            clsUtil.EscreverAtributo(writer, "fg_fornecido_cliente", (object)v_fg_fornecido_cliente);

            writer.WriteEndElement();
        }

        /// <summary>
        /// Both codes go through MinValueToNull before reaching the procedure. The caller receives
        /// the first table of the result set, with all rows the procedure returns.
        /// </summary>
        public DataTable Pesquisar(int codigoDesenvolvimentoProjeto, int codigoMateriaPrima)
        {
            DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona,
                MinValueToNull(codigoDesenvolvimentoProjeto, codigoMateriaPrima));
            return ds.Tables[0];
        }

        /// <summary>
        /// Loads this instance in place from the first matching row.
        /// </summary>
        public void Carregar(int codigoDesenvolvimentoProjeto, int codigoMateriaPrima)
        {
            DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona,
                MinValueToNull(codigoDesenvolvimentoProjeto, codigoMateriaPrima));

            // When no row comes back, nothing is assigned, so the fields keep their constructor
            // defaults or the values from an earlier load.
            if (ds.Tables[0].Rows.Count > 0)
            {
                Carregar(ds.Tables[0].Rows[0]);
            }

            // The DataSet is released here only after its row has been copied into the fields.
            ds.Dispose();
        }
        /// <summary>
        /// Maps column names to fields one by one; each read goes through a CarregaDataRow helper
        /// matching the field's type. Sale price and the two descriptions are loaded here even
        /// though GerarXml leaves them out.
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
            // Read as an int and widened to decimal on assignment; for example, a column value of
            // 3 is stored as 3m.
            v_ind_indexado = CarregaDataRowInt(dr, "ind_indexado");
            v_ds_materia_prima = CarregaDataRowString(dr, "ds_materia_prima");
            // Converts the integer read to its decimal text; for example, 1 becomes "1".
            v_fg_embalagem = CarregaDataRowInt(dr, "fg_embalagem").ToString();
            v_nr_quantidade_perda = CarregaDataRowDecimal(dr, "nr_quantidade_perda");
            v_cd_unidade_medida = CarregaDataRowInt(dr, "cd_unidade_medida");
            v_ds_unidade_medida = CarregaDataRowString(dr, "ds_unidade_medida");
            v_fg_fornecido_cliente = CarregaDataRowBoolean(dr, "fg_fornecido_cliente");
        }
    }
}
