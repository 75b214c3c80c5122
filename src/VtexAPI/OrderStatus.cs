/*
 * Asks the VTEX connection to move an order to handling status, and records the start, success or
 * failure of that call through clsSystax logging.
 */
namespace lormero.Negocio.VtexAPI
{
    using lormero.Negocio.ConexaovTex;
    using Newtonsoft.Json;
    using System;
    using System.Linq;

    public class OrderStatus
    {
        /// <summary>
        /// The call counts as successful only when the returned text contains "Sucesso". Any other
        /// text is thrown, logged with 2 as the second logging argument instead of 0, and rethrown
        /// with the same message. The method therefore either returns true or throws.
        /// </summary>
        public bool AtualizaStatusPedidoManuseio(string urlAuth, string chaveApi, string token, string CodigoPedidoVtex)
        {
            clsSystax oSystax = new clsSystax();
            oSystax.RegistraLog("VTEX", 0, DateTime.Now, "Inicio da atualização de status de manuseio do pedido VTEX", "OK", "Atualização de Status de Manuseio", "Inicio do processo de atualização de status de manuseio do pedido na VTEX.", "Código do Pedido VTEX: " + CodigoPedidoVtex);

            try
            {
                ConexaovTex oVtexCon = new ConexaovTex();
                string saida = oVtexCon.UpdateStatusOrder(urlAuth, chaveApi, token, CodigoPedidoVtex);
                if (saida.Contains("Sucesso"))
                {
                    oSystax.RegistraLog("VTEX", 0, DateTime.Now, "Atualização de Status de Manuseio", "OK", "Atualização de Status de Manuseio", "Atualização de Status de Manuseio do pedido realizada com sucesso", "Código do Pedido VTEX: " + CodigoPedidoVtex);
                    
                    return true;
                }
                throw new Exception(saida);
            }
            catch (Exception e)
            {
                oSystax.RegistraLog("VTEX", 2, DateTime.Now, "Fim da atualização de status de manuseio do pedido", "NOK", "Erro ao atualizar o staus do pedido na plataforma", e.Message, "Código do Pedido VTEX: " + CodigoPedidoVtex);
                throw new Exception(e.Message);
            }
        }
    }
}
