/*
 * Alterar has a two-argument form and a four-argument form that adds fgFracionamento and
 * FinalizadoEmpenho; Carregar loads by item code.
 */
using System.Xml;

namespace lormero.Negocio.Interfaces
{
	public interface IclsOrdemProducaoItemNovo
	{
		void Alterar( int codigoUsuario , bool utilizaModeloEnvase );
        void Alterar(int codigoUsuario, bool utilizaModeloEnvase, bool fgFracionamento,int FinalizadoEmpenho);
		void Carregar( int codigoOrdemProducaoItem );
		void GerarXml( XmlWriter writer );
	}
}
