/*
 * Holds one reward rule of a promotion: a product line with its order, quantity, operator,
 * reward-type flag and discount percentage. Carregar copies a database row into the protected
 * fields through the clsBase helpers, and GerarXml writes the same fields back out as attributes
 * with matching names. The public setters edit the rule in between. The product number and
 * description have no setters, so only a load can change them.
 */
namespace lormero.Negocio
{
    using System;
    using System.Xml;
    using System.Data;

    /// <summary>
    /// One reward rule of a promotion, keyed by product; built from a DataRow by Carregar and written back out as
    /// one "produto" XML element.
    /// </summary>
    [Serializable]
    public class clsPromocaoPremioProduto : clsBase, IclsPromocaoPremioProduto
    {
        protected int v_nr_ordem;
        protected int v_cd_produto;
        protected string v_nr_codigo_produto;
        protected string v_ds_produto;
        protected int v_nr_quantidade;
        protected string v_ds_operador;
        protected bool v_fg_tipo_premio;
        protected decimal v_nr_percentual_desconto;

        /// <summary>
        /// Numeric fields start at their type's MinValue rather than zero, so a zero read by
        /// Carregar stays distinct from a value never set. Strings start empty. v_fg_tipo_premio
        /// keeps the bool default of false.
        /// </summary>
        public clsPromocaoPremioProduto()
        {
            v_nr_ordem = Int32.MinValue;
            v_cd_produto = Int32.MinValue;
            v_nr_codigo_produto = String.Empty;
            v_ds_produto = String.Empty;
            v_nr_quantidade = Int32.MinValue;
            v_ds_operador = String.Empty;
            v_nr_percentual_desconto = Decimal.MinValue;
        }

        #region métodos de acesso
        public int Ordem
        {
            get => v_nr_ordem;
            set => v_nr_ordem = value;
        }
        public int CodigoProduto
        {
            get => v_cd_produto;
            set => v_cd_produto = value;
        }
        /// <summary>
        /// NumeroCodigoProduto and DescricaoProduto are read-only here; only Carregar assigns them.
        /// </summary>
        public string NumeroCodigoProduto => v_nr_codigo_produto;
        public string DescricaoProduto => v_ds_produto;
        public int Quantidade
        {
            get => v_nr_quantidade;
            set => v_nr_quantidade = value;
        }
        public string Operador
        {
            get => v_ds_operador;
            set => v_ds_operador = value;
        }
        public bool TipoPremio
        {
            get => v_fg_tipo_premio;
            set => v_fg_tipo_premio = value;
        }
        public decimal PercentualDesconto
        {
            get => v_nr_percentual_desconto;
            set => v_nr_percentual_desconto = value;
        }
        #endregion

        /// <summary>
        /// Writes one complete "produto" element with all eight attributes, always in the same
        /// order. The caller owns the writer and must have it where an element may start, for
        /// example inside an open parent element. Unset MinValue fields are passed to
        /// clsUtil.EscreverAtributo unchanged.
        /// </summary>
        public virtual void GerarXml(XmlWriter writer)
        {
            writer.WriteStartElement("produto");
            clsUtil.EscreverAtributo(writer, "nr_ordem", v_nr_ordem);
            clsUtil.EscreverAtributo(writer, "cd_produto", v_cd_produto);
            clsUtil.EscreverAtributo(writer, "nr_codigo_produto", v_nr_codigo_produto);
            clsUtil.EscreverAtributo(writer, "ds_produto", v_ds_produto);
            clsUtil.EscreverAtributo(writer, "nr_quantidade", v_nr_quantidade);
            clsUtil.EscreverAtributo(writer, "ds_operador", v_ds_operador);
            clsUtil.EscreverAtributo(writer, "fg_tipo_premio", v_fg_tipo_premio);
            clsUtil.EscreverAtributo(writer, "nr_percentual_desconto", v_nr_percentual_desconto);
            writer.WriteEndElement();
        }

        /// <summary>
        /// Overwrites every field, including the read-only ones. The column names equal the
        /// attribute names in GerarXml, so loading a row and writing it out keeps the same names.
        /// What each helper returns for a null or absent column is decided in clsBase.
        /// </summary>
        public virtual void Carregar(DataRow dr)
        {
            v_nr_ordem = CarregaDataRowInt(dr, "nr_ordem");
            v_cd_produto = CarregaDataRowInt(dr, "cd_produto");
            v_nr_codigo_produto = CarregaDataRowString(dr, "nr_codigo_produto");
            v_ds_produto = CarregaDataRowString(dr, "ds_produto");
            v_nr_quantidade = CarregaDataRowInt(dr, "nr_quantidade");
            v_ds_operador = CarregaDataRowString(dr, "ds_operador");
            v_fg_tipo_premio = CarregaDataRowBoolean(dr, "fg_tipo_premio");
            v_nr_percentual_desconto = CarregaDataRowDecimal(dr, "nr_percentual_desconto");
        }
    }
}
