/*
 * Declares parameterless Inserir, Alterar and Excluir, Pesquisar overloads that are unfiltered, by
 * cdFornecedor, or paged and sorted, and the settable properties Data and MostraCotacaoDiaria.
 */
using System;
using System.Data;

namespace lormero.Negocio.Interfaces
{
    public interface IclsEuroMedio
    {
        void Inserir();
        void Alterar();
        void Excluir();
        DataSet Pesquisar();
        DataSet Pesquisar(int cdFornecedor);
        DataSet Pesquisar(int pageSize, int pageNumber, string strSortExpression);

        DateTime Data { get; set; }
        Boolean MostraCotacaoDiaria { get; set; }

    }
}
