/*
 * Holds one category and subcategory requirement record (order, codes, descriptions, quantity and
 * operator), filled from a DataRow by Carregar and written out as a "categoria" XML element by
 * GerarXml. Every column Carregar reads has an XML attribute of the same name in GerarXml, so
 * loaded values are written back under those names. The two descriptions have no setters and
 * change only through Carregar.
 */
using System;
using System.Data;
using System.Xml;
using System.ComponentModel.Design;

namespace lormero.Negocio
{
    [Serializable]
    public class clsPromocaoRequisitoCategoria : clsBase, IclsPromocaoRequisitoCategoria
    {
        protected int v_nr_ordem;
        protected int v_cd_categoria;
        protected string v_ds_categoria_produto;
        protected int v_cd_subcategoria;
        protected string v_ds_subcategoria;
        protected int v_nr_quantidade;
        protected string v_ds_operador;

        /// <summary>
        /// Integer fields start at int.MinValue and strings at empty, marking values not yet set
        /// until Carregar or a setter replaces them.
        /// </summary>
        public clsPromocaoRequisitoCategoria()
        {
            v_nr_ordem = int.MinValue;
            v_cd_categoria = int.MinValue;
            v_ds_categoria_produto = string.Empty;
            v_cd_subcategoria = int.MinValue;
            v_ds_subcategoria = string.Empty;
            v_nr_quantidade = int.MinValue;
            v_ds_operador = string.Empty;
        }

        #region IclsPromocaoRequisitoCategoria Members

        public int Ordem
        {
            get { return v_nr_ordem; }
            set { v_nr_ordem = value; }
        }

        public int CodigoCategoria
        {
            get { return v_cd_categoria; }
            set { v_cd_categoria = value; }
        }

        /// <summary>
        /// Read-only: set only from the "ds_categoria_produto" column, so changing CodigoCategoria
        /// leaves this description unchanged until the next Carregar.
        /// </summary>
        public string DescricaoCategoria
        {
            get { return v_ds_categoria_produto; }
        }

        public int CodigoSubCategoria
        {
            get { return v_cd_subcategoria; }
            set { v_cd_subcategoria = value; }
        }

        /// <summary>
        /// Read-only: filled from the "ds_benchmark" column, not a subcategory-named one, and
        /// likewise not updated when CodigoSubCategoria changes.
        /// </summary>
        public string DescricaoSubCategoria
        {
            get { return v_ds_subcategoria; }
        }

        public int Quantidade
        {
            get { return v_nr_quantidade; }
            set { v_nr_quantidade = value; }
        }

        public string Operador
        {
            get { return v_ds_operador; }
            set { v_ds_operador = value; }
        }

        #endregion

        #region IclsBase Members

        public virtual void GerarXml(XmlWriter writer)
        {
            writer.WriteStartElement("categoria");
            clsUtil.EscreverAtributo(writer, "nr_ordem", v_nr_ordem);
            clsUtil.EscreverAtributo(writer, "cd_categoria", v_cd_categoria);
            clsUtil.EscreverAtributo(writer, "ds_categoria_produto", v_ds_categoria_produto);
            clsUtil.EscreverAtributo(writer, "cd_subcategoria", v_cd_subcategoria);
            // Uses "ds_benchmark" to match the column Carregar reads for this field, keeping the
            // XML names equal to the row names.
            clsUtil.EscreverAtributo(writer, "ds_benchmark", v_ds_subcategoria);
            clsUtil.EscreverAtributo(writer, "nr_quantidade", v_nr_quantidade);
            clsUtil.EscreverAtributo(writer, "ds_operador", v_ds_operador);
            writer.WriteEndElement();
        }

        /// <summary>
        /// Overwrites all seven fields from the row, replacing any values set earlier through the
        /// properties.
        /// </summary>
        public void Carregar(DataRow dr)
        {
            v_nr_ordem = clsBase.CarregaDataRowInt(dr, "nr_ordem");
            v_cd_categoria = clsBase.CarregaDataRowInt(dr, "cd_categoria");
            v_ds_categoria_produto = clsBase.CarregaDataRowString(dr, "ds_categoria_produto");
            v_cd_subcategoria = clsBase.CarregaDataRowInt(dr, "cd_subcategoria");
            v_ds_subcategoria = clsBase.CarregaDataRowString(dr, "ds_benchmark");
            v_nr_quantidade = clsBase.CarregaDataRowInt(dr, "nr_quantidade");
            v_ds_operador = clsBase.CarregaDataRowString(dr, "ds_operador");
        }
        #endregion

    }
}
