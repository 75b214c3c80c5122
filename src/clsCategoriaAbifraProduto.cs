/*
 * Holds a product category's code and description, fills them from a DataRow through the base
 * class's column helpers, and writes them back out as one XML element with two attributes. The
 * code can be set directly, but the description changes only when Carregar runs.
 */
using System;
using System.Data;
using System.Xml;

namespace lormero.Negocio
{
    [Serializable()]
    public class clsCategoriaAbifraProduto : clsBase, IclsCategoriaAbifraProduto
    {
        #region Atributos da Classe

        /// <summary>
        /// Starts at Int32.MinValue rather than 0, so a new object keeps this placeholder until
        /// Carregar or the setter replaces it.
        /// </summary>
        protected int v_cd_categoria_produto;
        protected string v_ds_categoria_produto;

        #endregion

        #region Construtores

        /// <summary>
        /// função construtora
        /// </summary>
        public clsCategoriaAbifraProduto()
        {
            // inicializa os valores 
            v_cd_categoria_produto = Int32.MinValue;
            v_ds_categoria_produto = String.Empty;

        }

        #endregion

        #region Propriedades da Classe
        public int CodigoCategoriaProduto
        {
            get { return v_cd_categoria_produto; }
            set { v_cd_categoria_produto = value; }
        }

        public string DescricaoCategoriaProduto
        {
            get { return v_ds_categoria_produto; }
        }
        #endregion
        #region Funções Privadas da Classe

        public virtual void GerarXml(XmlWriter writer)
        {
            writer.WriteStartElement("categoria_produto");
            clsUtil.EscreverAtributo(writer, "cd_categoria_produto", v_cd_categoria_produto);
            clsUtil.EscreverAtributo(writer, "ds_categoria_produto", v_ds_categoria_produto);
            writer.WriteEndElement();

        }
        #endregion

        #region Funções da Classe

        /// <summary>
        /// Reads the same column names that GerarXml writes as attribute names, so a row loaded
        /// here comes back out under the same names.
        /// </summary>
        public void Carregar(DataRow dr)
        {
            v_cd_categoria_produto = CarregaDataRowInt(dr, "cd_categoria_produto");           
            v_ds_categoria_produto = CarregaDataRowString(dr, "ds_categoria_produto");
        }
        #endregion
    }
}
