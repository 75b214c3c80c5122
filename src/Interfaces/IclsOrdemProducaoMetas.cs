/*
 * Exists takes a DateTime and returns a Boolean, Pesquisar pages by an annual DateTime, and the
 * writes take no arguments.
 */
using System;
using System.Data;

namespace lormero.Negocio.Interfaces
{
    public interface IclsOrdemProducaoMetas
    {
        DataSet Pesquisar(DateTime dataMetaAnual, int pageSize, int pageNumber, string strSortExpression);
        Boolean Exists(DateTime dataMetaMensal);
        void Inserir();
        void Alterar();
        void Excluir();
    }
}
