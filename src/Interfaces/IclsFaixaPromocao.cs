/*
 * Has the same member signatures as IclsFaixaPOS: every member is keyed by codigoSubCategoria, and
 * only Inserir returns an int.
 */
using System.Data;

namespace lormero.Negocio.Interfaces
{
    public interface IclsFaixaPromocao
    {
        int Inserir(int codigoUsuario, int codigoSubCategoria);
        void Alterar(int codigoUsuario, int codigoSubCategoria);
        void Excluir(int codigoSubCategoria);
        DataSet Pesquisar(int codigoSubCategoria);
        void Carregar(int codigoSubCategoria);
    }
}
