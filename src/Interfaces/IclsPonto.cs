/*
 * Declares an interface with no members, so implementing it requires nothing.
 */
namespace lormero.Negocio.Interfaces
{
    public interface IclsPonto
    {
    }
}
