/*
 * Holds one address point of a map area and moves it between the two formats the area uses. A
 * constructor fills the fields from a DataRow, and GerarXml writes them back out as one
 * dado_area_mapa_endereco element. Both sides use the same column and attribute names, so a loaded
 * row serializes under identical names.
 */
using System;
using System.Xml;
using System.Data;

namespace lormero.Negocio
{
    /// <summary>
    /// Um endereço (ponto com latitude e longitude) de uma área do mapa; linha da tabela 1 de
    /// pr_area_mapa_seleciona e elemento dado_area_mapa_endereco do XML de clsAreaMapa.
    /// </summary>
    public class clsAreaMapaEndereco : clsBase
    {
        private int v_cd_area_mapa_endereco;
        private int v_cd_area_mapa;
        private string v_ds_endereco;
        private decimal v_nr_latitude;
        private decimal v_nr_longitude;

        public int CodigoAreaMapaEndereco
        {
            get { return v_cd_area_mapa_endereco; }
            set { v_cd_area_mapa_endereco = value; }
        }
        public int CodigoAreaMapa
        {
            get { return v_cd_area_mapa; }
            set { v_cd_area_mapa = value; }
        }
        public string DsEndereco
        {
            get { return v_ds_endereco; }
            set { v_ds_endereco = value; }
        }
        public decimal NrLatitude
        {
            get { return v_nr_latitude; }
            set { v_nr_latitude = value; }
        }
        public decimal NrLongitude
        {
            get { return v_nr_longitude; }
            set { v_nr_longitude = value; }
        }

        /// <summary>
        /// Every field starts at its type's MinValue or at an empty string. An instance built
        /// without a row therefore carries the same sentinel values GerarXml emits for anything
        /// never set.
        /// </summary>
        public clsAreaMapaEndereco()
        {
            v_cd_area_mapa_endereco = Int32.MinValue;
            v_cd_area_mapa = Int32.MinValue;
            v_ds_endereco = String.Empty;
            v_nr_latitude = Decimal.MinValue;
            v_nr_longitude = Decimal.MinValue;
        }

        /// <summary>
        /// Chains to the parameterless constructor first so the defaults are in place, then
        /// overwrites all five fields from the row's columns of the same names.
        /// </summary>
        public clsAreaMapaEndereco(DataRow dr) : this()
        {
            v_cd_area_mapa_endereco = CarregaDataRowInt(dr, "cd_area_mapa_endereco");
            v_cd_area_mapa = CarregaDataRowInt(dr, "cd_area_mapa");
            v_ds_endereco = CarregaDataRowString(dr, "ds_endereco");
            v_nr_latitude = CarregaDataRowDecimal(dr, "nr_latitude");
            v_nr_longitude = CarregaDataRowDecimal(dr, "nr_longitude");
        }

        /// <summary>
        /// Writes and closes only this one element inside a writer the caller has already opened
        /// and positioned, so it can be called once per address within an enclosing list.
        /// </summary>
        public void GerarXml(XmlWriter writer)
        {
            writer.WriteStartElement("dado_area_mapa_endereco");
            clsUtil.EscreverAtributo(writer, "cd_area_mapa_endereco", v_cd_area_mapa_endereco);
            clsUtil.EscreverAtributo(writer, "cd_area_mapa", v_cd_area_mapa);
            clsUtil.EscreverAtributo(writer, "ds_endereco", v_ds_endereco);
            clsUtil.EscreverAtributo(writer, "nr_latitude", v_nr_latitude);
            clsUtil.EscreverAtributo(writer, "nr_longitude", v_nr_longitude);
            writer.WriteEndElement();
        }
    }
}
