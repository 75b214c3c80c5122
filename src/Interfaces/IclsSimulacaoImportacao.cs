/*
 * Inserir and Alterar take no arguments and return an int. Excluir takes the simulation code, and
 * Pesquisar returns a paged, sorted DataSet.
 */
using System;
using System.Data;

namespace lormero.Negocio.Interfaces
{
   public interface IclsSimulacaoImportacao
    {
        int Inserir();
        int Alterar();
        DataSet Pesquisar(int codigoSimuladorImportacao,int codigoCliente,DateTime dataInclusaoDe,DateTime dataInclusaoAte,string numeroReferencia,int pageSize,int pageNumber, string strSortExpression);
        void Excluir(int codigoSimulacaoImportacao);
    }
}
