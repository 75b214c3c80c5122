/*
 * Declared with no access modifier, so the interface is internal and visible only inside its own
 * assembly. It has three Pesquisar overloads and parameterless writes.
 */
using System;
using System.Data;

namespace lormero.Negocio.Interfaces
{
    interface IclsFeriado
    {
        DataSet Pesquisar(int codigo, string descricao);
        DataSet Pesquisar(int codigo, string descricao, DateTime inicial, DateTime final);
        void Inserir();
        void Alterar();
        void Excluir();

        DataSet Pesquisar(int codigo, string descricao, DateTime feriadoInicial, DateTime feriadoFinal, int pageSize, int pageNumber, string strSortExpression);
    }
}
