/*
 * Inserir returns an int and Alterar returns void; both take codigoUsuario. Pesquisar adds the
 * bComCartaCorrecao flag to its client, date, executive and invoice filters, and is paged.
 */
using System;
using System.Data;

namespace lormero.Negocio.Interfaces
{
    public interface IclsFaturamentoCartaCorrecao
    {
        int Inserir(int codigoUsuario);
        DataSet Pesquisar(int codigoCliente, DateTime dataParcelaDe, DateTime dataParcelaAte, Boolean bComCartaCorrecao, int executivo, int numeroNF, int pageSize, int pageNumber, string strSortExpression);
        void Alterar(int codigoUsuario);
        void Carregar(int codigoFaturamento);
    }
}
