namespace lormero.Negocio.Segmento.Tinta
{
    public class clsProduto : lormero.Negocio.clsProduto, lormero.Negocio.Interfaces.IclsProduto
    {
    }
}
