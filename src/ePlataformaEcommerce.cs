namespace lormero.Negocio
{
    /// <summary>
    /// Store platforms (cd_plataforma_ecommerce) that an authorised NF-e is sent on to, with the codes the
    /// billing return compares clsParametrosEcommerce.plataformaEcommerce with.
    /// </summary>
    public enum ePlataformaEcommerce
    {
        VTEX = 3,
        Tray = 10,
        MercadoLivre = 11,
        Jet = 13,
        Shopee = 14,
        NuvemShop = 17
    }
}
