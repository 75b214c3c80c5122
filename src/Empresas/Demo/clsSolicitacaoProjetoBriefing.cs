/*
 * Reuses the shared briefing-request class and its interface under this namespace, adding no
 * members.
 */
namespace lormero.Negocio.Empresas.Demo
{
    public class clsSolicitacaoProjetoBriefing : lormero.Negocio.clsSolicitacaoProjetoBriefing, lormero.Negocio.Interfaces.IclsSolicitacaoProjetoBriefing
    {
        public clsSolicitacaoProjetoBriefing()
        {
        }
    }
}
