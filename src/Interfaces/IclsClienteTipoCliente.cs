namespace lormero.Negocio.Interfaces
{
    public interface IclsClienteTipoCliente
    {
        /// <summary>
        /// Writes into the caller's XmlWriter; the code and description are both settable.
        /// </summary>
        void GerarXml(System.Xml.XmlWriter writer);

        int CodigoTipoCliente { get; set; }
        string DescricaoTipoCliente { get; set; }
    }
}
