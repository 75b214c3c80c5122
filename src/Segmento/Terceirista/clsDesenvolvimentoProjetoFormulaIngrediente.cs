/*
 * Holds one ingredient line of a project-development formula: which raw material, its order,
 * percentage, phase, loss and value in the formula. An instance is filled either from a DataRow or
 * by Carregar, which runs the select procedure and copies the first row through the private
 * Carregar(DataRow). GerarXml writes only the editable fields as attributes of one element, into a
 * writer owned by the caller, so a parent object can nest several ingredients inside its own XML.
 * Read-only properties such as PrecoVenda, CustoTotal and Embalagem are filled only from loaded
 * rows.
 */
using lormero.AcessoDados;
using lormero.Negocio.Interfaces;
using System;
using System.Data;
using System.Xml;

namespace lormero.Negocio.Segmento.Terceirista
{
    [Serializable()]
    public class clsDesenvolvimentoProjetoFormulaIngrediente : clsBase
        , lormero.Negocio.Interfaces.IclsDesenvolvimentoProjetoFormulaIngrediente
    {
        #region Constantes

        /// <summary>
        /// Shared by Pesquisar and Carregar; both pass the project-development code and then the
        /// raw-material code, in that order.
        /// </summary>
        private const string c_pr_seleciona = "pr_segmento_terceirista_projeto_desenvolvimento_ingrediente_seleciona";
        #endregion

        #region Variaveis

        int v_cd_projeto_desenvolvimento;
        int v_cd_materia_prima;
        int v_nr_ordem;
        string v_nr_codigo_materia_prima;
        decimal v_vlr_preco_venda;
        decimal v_nr_perc_materia_prima;
        decimal v_vlr_formula;
        int v_ind_tipo;
        string v_ds_fase;
        string v_fg_embalagem;
        int v_ind_indexado;
        string v_ds_materia_prima;
        decimal v_vlr_custo_total;
        decimal v_nr_quantidade_perda;
        /// <summary>
        /// These three fields are filled only when the loaded result set has the matching column;
        /// see Carregar(DataRow).
        /// </summary>
        string v_nr_codigo_materia_prima_correto;
        DateTime v_dt_ultima_entrada;
        bool v_padrao_anvisa;
        #endregion

        #region Propriedades

        public decimal PercentualPerda
        {
            get { return v_nr_quantidade_perda; }
            set { v_nr_quantidade_perda = value; }
        }

        /// <summary>
        /// Returns the ds_materia_prima column; the default constructor never assigns this field,
        /// so a new, unloaded instance returns null here.
        /// </summary>
        public string DescricaoMateriaPrimaNovo
        {
            get { return v_ds_materia_prima; }
        }

        public int Indexado
        {
            get { return v_ind_indexado; }
        }

        public string Embalagem
        {
            get { return v_fg_embalagem; }
        }

        public string Fase
        {
            get { return v_ds_fase; }
            set { v_ds_fase = value; }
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
            get { return v_nr_codigo_materia_prima; }
        }

        public decimal PrecoVenda
        {
            get { return v_vlr_preco_venda; }
        }

        public decimal CustoTotal
        {
            get { return v_vlr_custo_total; }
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

        public string NrCodigoMP
        {
            get { return v_nr_codigo_materia_prima_correto; }
        }

        public DateTime UltimaEntrada 
        {
            get{ return v_dt_ultima_entrada; }
        }

        public bool PadraoAnvisa
        {
            get { return v_padrao_anvisa; }
            set { v_padrao_anvisa = value; }
        }
        #endregion

        /// <summary>
        /// Numeric and date fields start at their type's MinValue to mean not set, and strings
        /// start empty; the packaging flag starts at "0", indexado at 0, and v_ds_materia_prima is
        /// left null.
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
            v_ds_fase = string.Empty;
            v_fg_embalagem = "0";
            v_ind_indexado = 0;
            v_vlr_custo_total = decimal.MinValue;
            v_nr_quantidade_perda = decimal.MinValue;
            v_nr_codigo_materia_prima_correto = string.Empty;
            v_dt_ultima_entrada = DateTime.MinValue;
            v_padrao_anvisa = false;
        }

        /// <summary>
        /// Skips the default initialisation, so fields that Carregar(DataRow) does not reach keep
        /// CLR defaults: with no nr_codigo_materia_prima_correto column, for example, NrCodigoMP
        /// returns null rather than an empty string.
        /// </summary>
        public clsDesenvolvimentoProjetoFormulaIngrediente(DataRow dr)
        {
            Carregar(dr);
        }

        /// <summary>
        /// Writes a single dado_projeto_desenvolvimento_ingrediente element with nine attributes
        /// and leaves the writer open, so the caller controls the enclosing elements and can write
        /// sibling ingredients after it.
        /// </summary>
        public void GerarXml(System.Xml.XmlWriter writer)
        {

            writer.WriteStartElement("dado_projeto_desenvolvimento_ingrediente");
            clsUtil.EscreverAtributo(writer, "ind_tipo", v_ind_tipo);
            clsUtil.EscreverAtributo(writer, "cd_projeto_desenvolvimento", v_cd_projeto_desenvolvimento);
            clsUtil.EscreverAtributo(writer, "cd_materia_prima", v_cd_materia_prima);
            clsUtil.EscreverAtributo(writer, "nr_ordem", v_nr_ordem);
            clsUtil.EscreverAtributo(writer, "nr_perc_materia_prima", v_nr_perc_materia_prima);
            clsUtil.EscreverAtributo(writer, "vlr_formula", v_vlr_formula);
            clsUtil.EscreverAtributo(writer, "ds_fase", v_ds_fase);
            clsUtil.EscreverAtributo(writer, "nr_quantidade_perda", v_nr_quantidade_perda);
            clsUtil.EscreverAtributo(writer, "fg_padrao_anvisa", v_padrao_anvisa);
            writer.WriteEndElement();
        }

        #region Metodos

        /// <summary>
        /// Returns the first table of the select procedure as is, for listing ingredients; it does
        /// not read or change this instance's fields.
        /// </summary>
        public DataTable Pesquisar(int codigoDesenvolvimentoProjeto, int codigoMateriaPrima)
        {
            DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona
                                                                    , MinValueToNull(codigoDesenvolvimentoProjeto, codigoMateriaPrima));
            
            return ds.Tables[0];
        }

        /// <summary>
        /// Copies only the first returned row into this instance; when no row comes back every
        /// field keeps its current value, so on a fresh instance CodigoMateriaPrima stays
        /// int.MinValue after a miss.
        /// </summary>
        public void Carregar(int codigoDesenvolvimentoProjeto, int codigoMateriaPrima)
        {
            DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona
                                                                    , MinValueToNull(codigoDesenvolvimentoProjeto, codigoMateriaPrima));

            if (ds.Tables[0].Rows.Count > 0)
            {
                Carregar(ds.Tables[0].Rows[0]);
            }

            ds.Dispose();
        }

        /// <summary>
        /// Columns read without a Contains check must exist in every result set passed in; the
        /// three checked below are optional and leave their field unchanged when absent.
        /// </summary>
        private void Carregar(DataRow dr)
        {
            v_cd_projeto_desenvolvimento = CarregaDataRowInt(dr, "cd_projeto_desenvolvimento");
            v_cd_materia_prima = CarregaDataRowInt(dr, "cd_materia_prima");
            v_nr_ordem = CarregaDataRowInt(dr, "nr_ordem");
            v_nr_codigo_materia_prima = CarregaDataRowString(dr, "nr_codigo_materia_prima");
            v_vlr_formula = CarregaDataRowDecimal(dr, "vlr_formula");
            v_vlr_preco_venda = CarregaDataRowDecimal(dr, "vlr_preco_venda");
            v_nr_perc_materia_prima = CarregaDataRowDecimal(dr, "nr_perc_materia_prima");
            v_ds_fase = CarregaDataRowString(dr, "ds_fase");
            // The integer column is stored as text, so a value of 1 becomes "1", which is what
            // Embalagem returns.
            v_fg_embalagem = CarregaDataRowInt(dr, "fg_embalagem").ToString();
            v_ind_indexado = CarregaDataRowInt(dr, "ind_indexado");
            v_ds_materia_prima = CarregaDataRowString(dr, "ds_materia_prima");
            v_ind_tipo = CarregaDataRowInt(dr, "ind_tipo");
            v_vlr_custo_total = CarregaDataRowDecimal(dr, "vlr_custo_total");
            v_nr_quantidade_perda = CarregaDataRowDecimal(dr, "nr_quantidade_perda");

            if (dr.Table.Columns.Contains("nr_codigo_materia_prima_correto"))
            {
                v_nr_codigo_materia_prima_correto = CarregaDataRowString(dr, "nr_codigo_materia_prima_correto");
            }

            if (dr.Table.Columns.Contains("dt_ultima_entrada"))
            {
                v_dt_ultima_entrada = CarregaDataRowDateTime(dr, "dt_ultima_entrada");
            }

            if(dr.Table.Columns.Contains("fg_padrao_anvisa"))
            {
                v_padrao_anvisa = CarregaDataRowBoolean(dr, "fg_padrao_anvisa");
            }
        }
        #endregion
    }
}
