/*
 * Atualiza takes an order code, a coleta string, two dates, a name and the user code. Pesquisar
 * filters by several values and a date range and returns a DataSet.
 */
namespace lormero.Negocio.Interfaces
{
    public interface IclsColeta
    {

        void Atualiza(int pedidovenda, string coleta, System.DateTime datacoleta,
            string nomeResp, int codigoUsuario, System.DateTime dataEntrega);

        System.Data.DataSet Pesquisar(int cliente, int pedido_venda, string nota_fiscal, bool coletado, System.DateTime dtpDe, System.DateTime dtpAte);
    }
}
