/*
 * With no access modifier, this contract is internal; Carregar loads one person by code, and the
 * Pesquisar methods return tables filtered by address, supplier, client, role or person type.
 */
using System;
using System.Data;

namespace lormero.Negocio.Interfaces
{
    /// <summary>
    /// People (contacts of customers and suppliers, operators).
    /// </summary>
    interface IclsPessoa
    {
        void Carregar(int codigoPessoa);
        DataTable Pesquisar(int codigoEndereco, int codigoFornecedor, int codigoCliente, int codigoPessoa);
        DataTable PesquisarPorCargo(int codigoFornecedor, int codigoCliente, int codigoCargo);
        DataTable PesquisarAniversariantes(int codigoTipoPessoa);
    }
}
