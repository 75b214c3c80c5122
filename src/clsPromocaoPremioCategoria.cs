/*
 * Represents one category entry of a promotion prize, with an order number. It holds a category
 * and a subcategory with their descriptions, a quantity with an operator string, and a discount
 * percentage. Carregar fills the fields from a DataRow, and GerarXml emits them as attributes of a
 * categoria element, using matching names on both sides. The two descriptions have no setters, so
 * they only change through Carregar.
 */
namespace lormero.Negocio
{
    using System;
    using System.Xml;
    using System.Data;

    [Serializable]
    public class clsPromocaoPremioCategoria : clsBase, IclsPromocaoPremioCategoria
    {
        protected int v_nr_ordem;
        protected int v_cd_categoria;
        protected string v_ds_categoria_produto;
        protected int v_cd_subcategoria;
        protected string v_ds_subcategoria;
        protected int v_nr_quantidade;
        protected string v_ds_operador;
        protected decimal v_nr_percentual_desconto;

        public clsPromocaoPremioCategoria()
        {
            // Numeric fields start at MinValue and strings at empty, so an entry built here and
            // written before loading carries those values rather than zero or null.
            v_nr_ordem = Int32.MinValue;
            v_cd_categoria = Int32.MinValue;
            v_ds_categoria_produto = String.Empty;
            v_cd_subcategoria = Int32.MinValue;
            v_ds_subcategoria = String.Empty;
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

        public int CodigoCategoria
        {
            get => v_cd_categoria;
            set => v_cd_categoria = value;
        }

        public string DescricaoCategoria => v_ds_categoria_produto;

        public int CodigoSubCategoria
        {
            get => v_cd_subcategoria;
            set => v_cd_subcategoria = value;
        }

        public string DescricaoSubCategoria => v_ds_subcategoria;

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

        public decimal PercentualDesconto
        {
            get => v_nr_percentual_desconto;
            set => v_nr_percentual_desconto = value;
        }
        #endregion

        public virtual void GerarXml(XmlWriter writer)
        {
            writer.WriteStartElement("categoria");
            clsUtil.EscreverAtributo(writer, "nr_ordem", v_nr_ordem);
            clsUtil.EscreverAtributo(writer, "cd_categoria", v_cd_categoria);
            clsUtil.EscreverAtributo(writer, "ds_categoria_produto", v_ds_categoria_produto);
            clsUtil.EscreverAtributo(writer, "cd_subcategoria", v_cd_subcategoria);
            // The subcategory description is written under the attribute name ds_benchmark, the
            // same name Carregar reads it from, so renaming it on one side alone breaks the round
            // trip between row and XML.
            clsUtil.EscreverAtributo(writer, "ds_benchmark", v_ds_subcategoria);
            clsUtil.EscreverAtributo(writer, "nr_quantidade", v_nr_quantidade);
            clsUtil.EscreverAtributo(writer, "ds_operador", v_ds_operador);
            clsUtil.EscreverAtributo(writer, "nr_percentual_desconto", v_nr_percentual_desconto);
            writer.WriteEndElement();
        }

        /// <summary>
        /// Replaces all eight fields from dr, including the two descriptions that have no setters.
        /// Types follow the helper used: nr_percentual_desconto is read as decimal, while the
        /// order, codes and quantity are read as int.
        /// </summary>
        public virtual void Carregar(DataRow dr)
        {
            v_nr_ordem = CarregaDataRowInt(dr, "nr_ordem");
            v_cd_categoria = CarregaDataRowInt(dr, "cd_categoria");
            v_ds_categoria_produto = CarregaDataRowString(dr, "ds_categoria_produto");
            v_cd_subcategoria= CarregaDataRowInt(dr, "cd_subcategoria");
            v_ds_subcategoria= CarregaDataRowString(dr, "ds_benchmark");
            v_nr_quantidade= CarregaDataRowInt(dr, "nr_quantidade");
            v_ds_operador = CarregaDataRowString(dr, "ds_operador");
            v_nr_percentual_desconto = CarregaDataRowDecimal(dr, "nr_percentual_desconto");
        }
    }
}
