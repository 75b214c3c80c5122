using System;
using System.Data;
using System.Xml;

namespace lormero.Negocio
{
	/// <summary>
	/// Summary description for clsPoliticaEntregaModeloComercial.
	/// </summary>
    [Serializable]
	public class clsPoliticaEntregaModeloComercial : lormero.Negocio.clsBase, lormero.Negocio.IclsPoliticaEntregaModeloComercial
	{

        #region Variaveis

        /// <summary>
        /// int.MinValue marks "no commercial model" until Carregar or the property sets it.
        /// </summary>
        protected int v_cd_modelo_comercial = int.MinValue;

        #endregion

        #region Propriedades

        /// <summary>
        /// Retorna o codigo do modelo de comercial de acordo com a tabela tbl_modelo_comercial
        /// </summary>
        public int CodigoModeloComercial
	    {
		    get{ return v_cd_modelo_comercial;}
            set{ v_cd_modelo_comercial = value; }
	    }

        #endregion

        public clsPoliticaEntregaModeloComercial() : base()
		{
		}

        /// <summary>
        /// Método carrega o codigo do modelo comercial a partir da linha de dados
        /// </summary>
        /// <param name="dr">Linha com os dados do modelo comercial</param>
        public void Carregar(DataRow dr)
        {
            // Reads only cd_modelo_comercial, so the row must contain that column.
            v_cd_modelo_comercial = CarregaDataRowInt(dr, "cd_modelo_comercial");
        }

        /// <summary>
        /// Método reponsável por gravar no Xml o código do modelo comercial.
        /// </summary>
        /// <param name="writer">Arquivo XML para gravar as informações da estrutura comercial</param>
        public virtual void GerarXml(XmlWriter writer)
        {
              writer.WriteStartElement("modelo_comercial");
              clsUtil.EscreverAtributo(writer, "cd_modelo_comercial", v_cd_modelo_comercial);       

               writer.WriteEndElement();
        }
	}
}
