/*
 * Declares no members, so any class can implement it without adding code.
 */
namespace lormero.Negocio.Interfaces
{
    public interface IclsPedidoCompra
    {
    }
}
