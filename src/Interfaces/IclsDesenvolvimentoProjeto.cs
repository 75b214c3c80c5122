/*
 * Holds one Pesquisar that takes two int codes and returns a DataSet.
 */
using System.Data;

namespace lormero.Negocio.Interfaces
{
    public interface IclsDesenvolvimentoProjeto
    {
        DataSet Pesquisar(int codigoProjetoSolicitacao, int codigoSolicitacaoProjetoBriefing);
    }
}
