/*
 * Contract for billing objects: a settable client code, a query for a sales order's billing rows,
 * a call that links a client and a group to a billing, and outsourced invoice generation.
 */
using System;
using System.Data;
namespace lormero.Negocio.Interfaces
{
    public partial interface IclsFaturamento
    {

        #region Membros de dados


        Int32 CodigoCliente { get; set; }
        #endregion
        DataTable RetornaFaturamentoPedidoVenda(Int32 pedidoVenda);

        void IncluiClienteGrupo(Int32 CodFaturamento, Int32 CodCliente, Int32 CodGrupo, String FatCliente, String FatGrupo, Int32 CodUsuario);

        DataRow FaturarTerceirizacao(string body, Int32 CodigoUsuarioLogado, Int32 CodigoCliente, Int32 CodigoPedidoVenda);

    }
}
