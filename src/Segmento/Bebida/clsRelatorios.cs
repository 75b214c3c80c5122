/*
 * Runs report stored procedures and returns each result as a DataSet. Every public method makes a
 * single SqlHelper.ExecuteDataset call. Each call passes v_connectionstring, one of the
 * procedure-name constants below, and what MinValueToNull returns for the method's arguments. The
 * class keeps no state of its own, so the calls can be made in any order.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using lormero.AcessoDados;

namespace lormero.Negocio.Segmento.Bebida
{
    public class clsRelatorios: clsBase
    {
        // Stored Procedures de Relatório
        private const string c_pr_segmento_bebida_relatorio_pedido_compra_detalhe = "pr_segmento_bebida_relatorio_pedido_compra_detalhe";
        private const string c_pr_segmento_bebida_relatorio_pedido_venda_detalhe = "pr_segmento_bebida_relatorio_pedido_Venda_detalhe";
        private const string c_pr_segmento_bebida_relatorio_orcamento_detalhe = "pr_segmento_bebida_relatorio_orcamento_detalhe";
        private const string c_pr_segmento_bebida_relatorio_pedido_orcamento_detalhe = "pr_segmento_bebida_relatorio_pedido_orcamento_detalhe";
        /// <summary>
        /// This name and the expedição one lack the segmento_bebida prefix that the other five
        /// procedure names carry.
        /// </summary>
        private const string c_pr_relatorio_pedido_orcamento_cotacao_detalhe = "pr_relatorio_pedido_orcamento_cotacao_detalhe";
        /// <summary>
        /// The constant's name differs from the procedure it names; PesquisarEstoqueReposicao uses
        /// it for the stock replenishment report.
        /// </summary>
        private const string c_pr_seleciona_estoque_reposicao = "pr_segmento_bebida_relatorio_estoque_reposicao";
        private const string c_pr_relatorio_expedicao_seleciona_paginada = "pr_relatorio_expedicao_seleciona_paginada";


        #region Construtor

        public clsRelatorios()
            : base()
        {

        }

        #endregion

        #region Method

        /// <summary>
        /// Método para imprmir informações do pedido para visualização
        /// </summary>
        public DataSet EmitePedidoVenda(int codigoPedidoVenda, int codigousuario)
        {
            // The values reach the procedure without parameter names, so their order here must
            // match the procedure's parameter order.
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_segmento_bebida_relatorio_pedido_venda_detalhe, MinValueToNull(codigoPedidoVenda, codigousuario));
        }

        public DataSet EmiteOrcamento(int codigoOrcamento, int codigousuario)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_segmento_bebida_relatorio_orcamento_detalhe, MinValueToNull(codigoOrcamento, codigousuario));
        }

        public DataSet EmitePedidoOrcamento(int codigoOrcamento, int codigousuario)
        {
            // Takes the same arguments as EmiteOrcamento; only the stored procedure called is
            // different.
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_segmento_bebida_relatorio_pedido_orcamento_detalhe, MinValueToNull(codigoOrcamento, codigousuario));
        }

        public DataSet EmitePedidoOrcamentoCotacao(int codigoOrcamento, int codigousuario)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_relatorio_pedido_orcamento_cotacao_detalhe, MinValueToNull(codigoOrcamento, codigousuario));
        }

        public DataSet EmitePedidoCompra(int codigoPedidoVenda, int codigousuario)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_segmento_bebida_relatorio_pedido_compra_detalhe, MinValueToNull(codigoPedidoVenda, codigousuario));
        }

        public DataSet PesquisarEstoqueReposicao(string produto, int codigoFornecedor)
        {
            // The product text goes first and the supplier code second, matching the order the
            // procedure expects.
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona_estoque_reposicao, MinValueToNull(produto, codigoFornecedor));
        }

        public DataSet PesquisarRelatorioExpedicao(int codigoPedidoVenda, int cliente, DateTime dataInicial, DateTime dataFinal, bool flagImpresso,
                                                    int codigoProduto, int pageSize, int pageCount, string SortExpression)
        {
            // Paging and sorting are not done here: all nine values, including pageSize, pageCount
            // and SortExpression, are passed on in their declared order.
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_relatorio_expedicao_seleciona_paginada,
                MinValueToNull(codigoPedidoVenda,cliente,dataInicial,dataFinal,flagImpresso,codigoProduto,pageSize,
                pageCount,SortExpression));

        }

        #endregion
    }
}
