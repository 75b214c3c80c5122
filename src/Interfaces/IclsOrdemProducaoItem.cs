/*
 * Carregar needs four codes: order, sales order, product and item. RetornaEtiqueta returns a
 * DataSet for one item and volume.
 */
using System.Data;

namespace lormero.Negocio.Interfaces
{
    public interface IclsOrdemProducaoItem
    {
        void Inserir(int codigoUsuario);
        void Carregar(int codigoOrdemProducao, int codigoPedidoVenda, int codigoProduto, int codigoOrdemProducaoItem);
        DataSet RetornaEtiqueta(int codigoOrdemProducaoItem, int volume);
    }
}
