/*
 * Declares no members, so implementing it adds no obligations to a class.
 */
namespace lormero.Negocio.Interfaces
{
    public interface IclsPropostaItem
    {
    }
}
