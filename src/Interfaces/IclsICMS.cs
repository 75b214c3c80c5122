/*
 * Has the same write and Pesquisar shape as IclsHorarioTrabalho, plus PesquisarEnderecoICMS, which
 * returns a Decimal for an address code.
 */
using System;
using System.Data;

namespace lormero.Negocio.Interfaces
{
    public interface IclsICMS
    {
        void Inserir();
        void Alterar();
        void Excluir();
        DataSet Pesquisar();
        DataSet Pesquisar(int pageSize, int pageNumber, string strSortExpression);

        Decimal PesquisarEnderecoICMS(int codigoEndereco);
    }
}
