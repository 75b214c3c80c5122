/*
 * Holds one ingredient row of a development project's formula: raw-material keys, order,
 * percentage, kilograms, formula value and procedure text. Data comes in through
 * Carregar(DataRow), either from a row given to the constructor or from the first row that
 * Carregar(int, int) gets by running the selection procedure for a project and raw-material pair.
 * Data goes out through GerarXml as one element written into a writer the caller supplies. After
 * the parameterless constructor, numeric fields hold their type's MinValue rather than zero and
 * keep it until Carregar or a setter replaces it.
 */
using System;
using System.Data;
using System.Xml;
using lormero.AcessoDados;
using lormero.Negocio;
using lormero.Negocio.Interfaces;

namespace lormero.Negocio.Segmento.Tinta
{
	[Serializable]
    public class clsDesenvolvimentoProjetoFormulaIngrediente : clsBase, IclsDesenvolvimentoProjetoFormulaIngrediente
    {
        #region Atributos
        /// <summary>
        /// Together with v_cd_materia_prima, this forms the pair of codes that Carregar(int, int)
        /// and Pesquisar send to the selection procedure.
        /// </summary>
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
        /// Declared decimal, but Carregar reads the column as an int and widens it, so a loaded
        /// value is always a whole number (for example, 1 becomes 1m).
        /// </summary>
        protected decimal v_ind_indexado;
        protected string v_ds_materia_prima;
        protected decimal v_nr_quantidade_kg;
        /// <summary>
        /// Holds the flag as text: Carregar turns the integer column into a string ("1" for 1), and
        /// the parameterless constructor starts it at "0".
        /// </summary>
        private string v_fg_embalagem;
        private int v_cd_icms_origem_mercadoria;

        #endregion

        #region Propriedades

        public string NumeroCodigoMateriaPrima
        {
            get { return v_nr_codigo_materia_prima; }
            set { v_nr_codigo_materia_prima = value; }
        }
        
        public decimal KiloProduto
        {
            get { return v_nr_quantidade_kg; }
            set { v_nr_quantidade_kg = value; }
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

        /// <summary>
        /// DescricaoMateriaPrima, PrecoVenda and Embalagem have no setter, so only
        /// Carregar(DataRow) can change them.
        /// </summary>
        public string DescricaoMateriaPrima
        {
            get { return v_ds_materia_prima; }
        }

        public decimal PrecoVenda
        {
            get { return v_vlr_preco_venda; }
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

        public string Embalagem
        {
            get { return v_fg_embalagem; }
        }
        public int OrigemProduto
        {
            get { return v_cd_icms_origem_mercadoria; }
            set { v_cd_icms_origem_mercadoria = value; }
        }

        #endregion

        #region Construtores

        /// <summary>
        /// Gives every field a not-set value: MinValue for numbers, empty text for strings and "0"
        /// for the packaging flag. The DataRow constructor does not run this body, so its fields
        /// come only from Carregar.
        /// </summary>
        public clsDesenvolvimentoProjetoFormulaIngrediente()
        {
            c_pr_seleciona = "pr_segmento_tinta_projeto_desenvolvimento_ingrediente_seleciona";
            v_ind_tipo = int.MinValue;
            v_cd_projeto_desenvolvimento = int.MinValue;
            v_cd_materia_prima = int.MinValue;
            v_nr_ordem = int.MinValue;
            v_nr_codigo_materia_prima = String.Empty;
            v_vlr_preco_venda = decimal.MinValue;
            v_nr_perc_materia_prima = decimal.MinValue;
            v_vlr_formula = decimal.MinValue;
            v_ds_procedimento = String.Empty;
            v_ind_indexado = decimal.MinValue;
            v_ds_materia_prima = String.Empty;
            v_fg_embalagem = "0";
            v_nr_quantidade_kg = decimal.MinValue;
            v_cd_icms_origem_mercadoria = int.MinValue;
        }

        /// <summary>
        /// The initializer runs before either constructor body, so the DataRow constructor, which
        /// skips the parameterless one, still gets the procedure name that Carregar(int, int) and
        /// Pesquisar run.
        /// </summary>
        protected string c_pr_seleciona = "pr_segmento_tinta_projeto_desenvolvimento_ingrediente_seleciona";

        /// <summary>
        /// Carregar(DataRow) assigns all fourteen backing fields, so the object is fully populated
        /// from the row.
        /// </summary>
        public clsDesenvolvimentoProjetoFormulaIngrediente(DataRow dr)
        {
            this.Carregar(dr);
        }

        #endregion

        #region Métodos

        /// <summary>
        /// Writes one element with eight attributes into the caller's writer and closes only that
        /// element, so the caller opens any parent element and keeps ownership of the writer. The
        /// material code, sale price, indexing, description, packaging and origin are not written.
        /// </summary>
        public void GerarXml(XmlWriter writer)
        {

            writer.WriteStartElement("dado_projeto_desenvolvimento_ingrediente");
            clsUtil.EscreverAtributo(writer, "ind_tipo", v_ind_tipo);
            clsUtil.EscreverAtributo(writer, "cd_projeto_desenvolvimento", v_cd_projeto_desenvolvimento);
            clsUtil.EscreverAtributo(writer, "cd_materia_prima", v_cd_materia_prima);
            clsUtil.EscreverAtributo(writer, "nr_ordem", v_nr_ordem);
            clsUtil.EscreverAtributo(writer, "nr_quantidade_kg", v_nr_quantidade_kg);
            clsUtil.EscreverAtributo(writer, "nr_perc_materia_prima", v_nr_perc_materia_prima);
            clsUtil.EscreverAtributo(writer, "vlr_formula", v_vlr_formula);            
            clsUtil.EscreverAtributo(writer, "ds_procedimento", v_ds_procedimento);
            writer.WriteEndElement();
        }

        /// <summary>
        /// Sends the project code and then the raw-material code through clsBase.MinValueToNull to
        /// the selection procedure, and returns the first result table, which may have no rows.
        /// </summary>
        public DataTable Pesquisar(int codigoDesenvolvimentoProjeto, int codigoMateriaPrima)
        {
            DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona, clsBase.MinValueToNull(codigoDesenvolvimentoProjeto, codigoMateriaPrima));
            return ds.Tables[0];
        }

        /// <summary>
        /// Runs the same query as Pesquisar but copies only the first row, if there is one, into
        /// this object. With no rows every field keeps its previous value, and any further rows are
        /// ignored.
        /// </summary>
        public void Carregar(int codigoDesenvolvimentoProjeto, int codigoMateriaPrima)
        {
            DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona, clsBase.MinValueToNull(codigoDesenvolvimentoProjeto, codigoMateriaPrima));
            if (ds.Tables[0].Rows.Count > 0)
            { 
                this.Carregar(ds.Tables[0].Rows[0]);
            }

            ds.Dispose();
        }

        protected void Carregar(DataRow dr)
        {
            v_ind_tipo = clsBase.CarregaDataRowInt(dr, "ind_tipo");
            v_cd_projeto_desenvolvimento = clsBase.CarregaDataRowInt(dr, "cd_projeto_desenvolvimento");
            v_cd_materia_prima = clsBase.CarregaDataRowInt(dr, "cd_materia_prima");
            v_nr_ordem = clsBase.CarregaDataRowInt(dr, "nr_ordem");
            v_nr_codigo_materia_prima = clsBase.CarregaDataRowString(dr, "nr_codigo_materia_prima");
            v_vlr_formula = clsBase.CarregaDataRowDecimal(dr, "vlr_formula");
            v_vlr_preco_venda = clsBase.CarregaDataRowDecimal(dr, "vlr_preco_venda");
            v_nr_quantidade_kg = clsBase.CarregaDataRowDecimal(dr, "nr_quantidade_kg");
            v_nr_perc_materia_prima = clsBase.CarregaDataRowDecimal(dr, "nr_perc_materia_prima");
            v_ds_procedimento = clsBase.CarregaDataRowString(dr, "ds_procedimento");            
            v_ind_indexado = (decimal)clsBase.CarregaDataRowInt(dr, "ind_indexado");
            v_ds_materia_prima = clsBase.CarregaDataRowString(dr, "ds_materia_prima");
            v_fg_embalagem = clsBase.CarregaDataRowInt(dr, "fg_embalagem").ToString();
            v_cd_icms_origem_mercadoria = clsBase.CarregaDataRowInt(dr, "cd_icms_origem_mercadoria");                        
        }
        #endregion
    }
}
