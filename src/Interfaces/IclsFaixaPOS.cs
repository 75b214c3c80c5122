/*
 * Every member is keyed by codigoSubCategoria. Only Inserir returns an int; Alterar, Excluir and
 * Carregar return void.
 */
using System.Data;

namespace lormero.Negocio.Interfaces
{
    public interface IclsFaixaPOS
    {
        int Inserir(int codigoUsuario, int codigoSubCategoria);
        void Alterar(int codigoUsuario, int codigoSubCategoria);
        void Excluir(int codigoSubCategoria);
        DataSet Pesquisar(int codigoSubCategoria);
        void Carregar(int codigoSubCategoria);
    }
}
