/*
 * Holds a client type as a numeric code and a text description, and writes both as attributes of a
 * single tipo_cliente XML element. GerarXml needs a writer positioned where a new element may
 * start.
 */
using System;
using System.Xml;
using lormero.Negocio.Interfaces;

namespace lormero.Negocio
{
    /// <summary>
    /// Tipo de cliente (código e descrição) de um cliente
    /// </summary>
    public class clsClienteTipoCliente : IclsClienteTipoCliente
    {
        /// <summary>
        /// Starts at int.MinValue until CodigoTipoCliente is set; GerarXml passes whatever value is
        /// held, set or not, to clsUtil.EscreverAtributo.
        /// </summary>
        private int v_cd_tipo_cliente = int.MinValue;
        private string v_ds_tipo_cliente = string.Empty;

        public int CodigoTipoCliente
        {
            get { return v_cd_tipo_cliente; }
            set { v_cd_tipo_cliente = value; }
        }

        public string DescricaoTipoCliente
        {
            get { return v_ds_tipo_cliente; }
            set { v_ds_tipo_cliente = value; }
        }

        public void GerarXml(XmlWriter writer)
        {
            writer.WriteStartElement("tipo_cliente");
            clsUtil.EscreverAtributo(writer, "cd_tipo_cliente", v_cd_tipo_cliente);
            clsUtil.EscreverAtributo(writer, "ds_tipo_cliente", v_ds_tipo_cliente);
            // Closes the element opened above so the writer returns to the caller's nesting level.
            writer.WriteEndElement();
        }
    }
}
