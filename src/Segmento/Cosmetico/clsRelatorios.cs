/*
 * Report queries for the cosmetics segment, built on the Terceirista report class. The constructor
 * points the inherited purchase-report procedure name at a different procedure. The two methods
 * each pass their filters positionally to one procedure and return the DataSet unchanged.
 */
using System;
using System.Data;
using System.Web.UI.WebControls;
using lormero.AcessoDados;

namespace lormero.Negocio.Segmento.Cosmetico
{
    public class clsRelatorios : Terceirista.clsRelatorios
    {
        /// <summary>
        /// Initialised at declaration, before the constructor body runs.
        /// </summary>
        protected string c_pr_relatorio_folha_entrega = "pr_relatorio_folha_entrega";
        public clsRelatorios()
        {
            // Replaces the procedure name inherited from the base class, so
            // PesquisarCompraMateriaPrima calls this procedure.
            c_pr_relatorio_compra_materia_prima = "pr_relatorio_compra_materia_prima_seleciona";
        }
        
        /// <summary>
        /// Sends the eleven filters in signature order after MinValueToNull. situacao is a plain
        /// bool and is always sent as true or false, never left unset.
        /// </summary>
        public DataSet PesquisarCompraMateriaPrima(
             int tipoProduto
            ,int descricaoOlfativa
            ,int categoriaProduto
            ,bool situacao
            ,int codigoFornecedor
            ,DateTime dataCompraInicial
            ,DateTime dataCompraFinal
            ,DateTime dataPrevisaoEntregaInicial
            ,DateTime dataPrevisaoEntregaFinal
            ,string codigoMateriaPrima
            ,string codigoProduto
            )
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_relatorio_compra_materia_prima,MinValueToNull(new object[] { 
                 tipoProduto
                , descricaoOlfativa
                , categoriaProduto
                , situacao
                , codigoFornecedor
                , dataCompraInicial
                , dataCompraFinal
                , dataPrevisaoEntregaInicial
                , dataPrevisaoEntregaFinal
                , codigoMateriaPrima
                , codigoProduto
                }
            ));

        }

        /// <summary>
        /// Returns the delivery-sheet report for one sales order code.
        /// </summary>
        public DataSet PesquisarFolhaEntrega(int codigoPedidoVenda)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_relatorio_folha_entrega, MinValueToNull(new object[] 
            { 
                 codigoPedidoVenda
              
            }
            ));
        }
    }


}
