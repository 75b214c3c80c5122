/*
 * Adds no members to the shared project approval type; its only constructor calls base().
 */
namespace lormero.Negocio.Empresas.Demo
{
	public class clsSolicitacaoProjetoAprova:lormero.Negocio.clsSolicitacaoProjetoAprova,lormero.Negocio.Interfaces.IclsSolicitacaoProjetoAprova
    {
		#region Construtores
		public clsSolicitacaoProjetoAprova() : base()
		{			
		}
		#endregion
    }
}
