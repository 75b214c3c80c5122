namespace lormero.Paginas
{
    /// <summary>
    /// Base of the web project's register pages (not in this repository); the business layer reads its Session.
    /// </summary>
    public class IPadraoPaginaCadastro : Ipadraopagina
    {
    }
}
