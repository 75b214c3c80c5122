/*
 * Sends data for a sales order to one stored procedure and queries the same data through another,
 * both through SqlHelper on the connection string from clsBase. Each method passes its arguments
 * through MinValueToNull first, and no state is kept between calls.
 */
using System;
using lormero.AcessoDados;
using System.Data;
using lormero.Negocio.Interfaces;
using System.Data.SqlClient;

namespace lormero.Negocio
{
    public class clsColeta : clsBase, IclsColeta 
    {
        private const string c_pr_atualiza = "pr_coleta_atualiza";
        private const string c_pr_consulta = "pr_coleta_seleciona";
        /// <summary>
        /// No parameter names are given, so the argument order here must match the order the
        /// procedure expects. Pesquisar depends on the same rule.
        /// </summary>
        public void Atualiza(int pedidovenda, string coleta, DateTime datacoleta, string nomeResp, int codigoUsuario, DateTime dataEntrega)
        {
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_atualiza, 
                MinValueToNull(pedidovenda, coleta, datacoleta, nomeResp, codigoUsuario, dataEntrega));
        }
        public DataSet Pesquisar(int cliente, int pedido_venda, string nota_fiscal, bool coletado, DateTime dtpDe, DateTime dtpAte) 
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_consulta, 
                MinValueToNull(cliente, pedido_venda, nota_fiscal, coletado, dtpDe, dtpAte));
        }
    }
}
