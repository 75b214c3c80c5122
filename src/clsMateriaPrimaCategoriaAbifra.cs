/*
 * Holds a category code, description and percentage, filled from a DataRow by Carregar and written
 * back out as one XML element by GerarXml. The description travels only inward: it is loaded from
 * data but never written to XML.
 */
using System;
using System.Data;
using System.Xml;
using System.Xml.XPath;


namespace lormero.Negocio
{
    [Serializable]
    public class clsMateriaPrimaCategoriaAbifra : clsBase, IclsMateriaPrimaCategoriaAbifra
    {
        protected int v_cd_categoria_abifra;
        protected string v_ds_categoria_abifra;
        protected decimal v_nr_percentual;

        #region Construtores
        public clsMateriaPrimaCategoriaAbifra()
        {

            // The MinValue sentinels mark code and percentage as not yet loaded or assigned, as
            // distinct from a real zero.
            v_cd_categoria_abifra = int.MinValue;
            v_ds_categoria_abifra = string.Empty;
            v_nr_percentual = decimal.MinValue;
        }
        #endregion


        #region Accessors
        public int CodigoCategoriaAbifra
        {
            get { return v_cd_categoria_abifra; }
            set { v_cd_categoria_abifra = value; }
        }
        /// <summary>
        /// With no setter, Carregar is the only way this value changes after construction.
        /// </summary>
        public string DescricaoCategoriaAbifra
        {
            get { return v_ds_categoria_abifra; }
        }
        public decimal Percentual
        {
            get { return v_nr_percentual; }
            set { v_nr_percentual = value; }
        }
        #endregion



        #region Métodos Publicos
        
        public virtual void GerarXml(XmlWriter writer)
        {
            // Only code and percentage become attributes; the description is left out.
            writer.WriteStartElement("categoria_abifra");
            clsUtil.EscreverAtributo(writer, "cd_categoria_abifra", v_cd_categoria_abifra);
            clsUtil.EscreverAtributo(writer, "nr_percentual", v_nr_percentual);
            writer.WriteEndElement();
        }
        #endregion

        public void Carregar(DataRow dr)
        {
            // Each column is read through base-class helpers, so the row must expose these three
            // column names.
            v_cd_categoria_abifra = CarregaDataRowInt(dr, "cd_categoria_abifra");
            v_ds_categoria_abifra = CarregaDataRowString(dr, "ds_categoria_abifra");
            v_nr_percentual = CarregaDataRowDecimal(dr, "nr_percentual");
        }
    }
}
