namespace lormero.Negocio
{
    /// <summary>
    /// The e-commerce platforms' codes (cd_plataforma_ecommerce) as the Shopee authorisation names them.
    /// </summary>
    public enum EnumPlataformasECommerce
    {
        eShopeeAPI = 14
    }
}
