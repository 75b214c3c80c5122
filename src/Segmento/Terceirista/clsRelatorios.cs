/*
 * Runs this segment's report queries. Each public method sends its filter arguments, wrapped by
 * MinValueToNull, to one stored procedure and returns the DataSet that SqlHelper.ExecuteDataset
 * brings back. Besides the procedure names in its fields and the connection string inherited from
 * clsBase, the class keeps no state, so the methods can be called in any order and each call makes
 * one query. The values are passed as a list without names, so their order, not the C# parameter
 * names, decides which procedure parameter each one fills. RetornaSaldo alone works on its result,
 * turning the first row's balance into a two-decimal string.
 */
using System;
using System.Data;
using System.Data.SqlClient;
namespace lormero.Negocio.Segmento.Terceirista
{
    public class clsRelatorios : clsBase
    {
        /// <summary>
        /// Procedure names used by the methods below. They are protected, non-readonly instance
        /// fields, so a subclass or its constructor can point a method at another procedure.
        /// </summary>
        protected string c_pr_segmento_tinta_seleciona_estoque_atual = "pr_segmento_terceirista_relatorio_estoque_atual";
        protected string c_pr_segmento_tinta_relatorio_controle_qualidade = "pr_segmento_terceirista_relatorio_controle_qualidade";
        protected string c_pr_relatorio_estoque_movimentacao = "pr_segmento_terceirista_relatorio_estoque_movimentacao";
        protected string c_pr_relatorio_ficha_psicoativos = "pr_relatorio_ficha_psicoativos";
        protected string c_pr_relatorio_banco_psicoativos = "pr_relatorio_banco_psicoativos";
        protected string c_pr_seleciona_estoque_reposicao = "pr_segmento_terceirista_relatorio_estoque_reposicao";
        protected string c_pr_relatorio_compra_materia_prima = "pr_segmento_terceirista_relatorio_compra_materia_prima";
        protected string c_pr_seleciona_produto_producao_detalhe = "pr_segmento_terceirista_relatorio_produto_producao_detalhe";
        protected string c_pr_relatorio_ficha_produto = "pr_relatorio_ficha_produto";
        protected string c_pr_relatorio_romaneio_seleciona_paginada = "pr_relatorio_romaneio_seleciona_paginada";
        protected string c_pr_segmento_terceirista_ordem_producao_item_seleciona = "pr_segmento_terceirista_ordem_producao_item_seleciona";
        protected string c_pr_relatorio_pedido_entrega = "pr_segmento_terceirista_relatorio_pedido_entrega";
        protected string c_pr_relatorio_pedido_entrega_consolidado = "pr_segmento_terceirista_relatorio_pedido_entrega_consolidado";
        protected string c_pr_segmento_terceirista_relatorio_orcamento_detalhe = "pr_orcamento_ficha_relatorio";
        public clsRelatorios()
        {

        }

        /// <summary>
        /// Passes its nineteen arguments in signature order, with the two booleans last.
        /// </summary>
        public DataSet PesquisarEstoqueAtual(int filtro, int codigoMateriaPrima, int codigoProduto,
            int codigoFornecedor, decimal valorUnitarioMedio, decimal valorUnitarioMedioAte, int estoque,
            int insumo, int codigoCliente, int amostra, int situacao, int codigoInventario, int codigoCategoria,
            int CodigoSubCategoria, int CodigoTipoProduto, int codigoMarca, int codigoExecutivoConta, 
            bool apresentarLote, bool buscaConsolidadoInventario)
        {
            return AcessoDados.SqlHelper.ExecuteDataset(v_connectionstring, c_pr_segmento_tinta_seleciona_estoque_atual,
                    MinValueToNull(filtro
                    , codigoMateriaPrima
                    , codigoProduto
                    , codigoFornecedor
                    , valorUnitarioMedio
                    , valorUnitarioMedioAte
                    , estoque
                    , insumo
                    , codigoCliente
                    , amostra
                    , situacao
                    , codigoInventario
                    , codigoCategoria
                    , CodigoSubCategoria
                    , CodigoTipoProduto
                    , codigoMarca
                    , codigoExecutivoConta
                    , apresentarLote
                    , buscaConsolidadoInventario
                ));
        }

        /// <summary>
        /// Same procedure as the overload above, with local added as a twentieth value at the end,
        /// so the overload chosen decides how many values the procedure receives.
        /// </summary>
        public DataSet PesquisarEstoqueAtual(int filtro, int codigoMateriaPrima, int codigoProduto,
        int codigoFornecedor, decimal valorUnitarioMedio, decimal valorUnitarioMedioAte, int estoque,
        int insumo, int codigoCliente, int amostra, int situacao, int codigoInventario, int codigoCategoria,
            int CodigoSubCategoria, int CodigoTipoProduto, int codigoMarca, int codigoExecutivoConta,
            bool apresentarLote, bool buscaConsolidadoInventario, string local)
        {
            return AcessoDados.SqlHelper.ExecuteDataset(v_connectionstring, c_pr_segmento_tinta_seleciona_estoque_atual,
                    MinValueToNull(filtro
                    , codigoMateriaPrima
                    , codigoProduto
                    , codigoFornecedor
                    , valorUnitarioMedio
                    , valorUnitarioMedioAte
                    , estoque
                    , insumo
                    , codigoCliente
                    , amostra
                    , situacao
                    , codigoInventario
                    , codigoCategoria
                    , CodigoSubCategoria
                    , CodigoTipoProduto
                    , codigoMarca
                    , codigoExecutivoConta
                    , apresentarLote
                    , buscaConsolidadoInventario
                    , local
                ));
        }

        /// <summary>
        /// After the eight key and text filters come two date pairs: the quality range first, then
        /// the production or receipt range.
        /// </summary>
        public DataSet PesquisarControleQualidade(int ind_tipo, string nr_lote, int cd_pedido_compra, int cd_fornecedor, int cd_pedido_venda,
            int cd_ordem_producao, int cd_cliente, string nr_codigo, DateTime dt_inicial_qualidade, DateTime dt_final_qualidade,
            DateTime dt_inicial_producao_recbto, DateTime dt_final_producao_recbto)
        {
            return AcessoDados.SqlHelper.ExecuteDataset(v_connectionstring, c_pr_segmento_tinta_relatorio_controle_qualidade,
                    MinValueToNull(ind_tipo, nr_lote, cd_pedido_compra, cd_fornecedor, cd_pedido_venda, cd_ordem_producao,
                        cd_cliente, nr_codigo, dt_inicial_qualidade, dt_final_qualidade, dt_inicial_producao_recbto,
                        dt_final_producao_recbto));
        }

        /// <summary>
        /// Nine values, sent in signature order; RetornaSaldo below reads one movement's balance
        /// through a separate procedure.
        /// </summary>
        public DataSet MovimentacaoEstoque(int ind_tipo, DateTime datainicial, DateTime datafinal, string nr_lote, int cd_codigo, int ind_tipo_material,
            int codigoCliente, int codigoInventario, int dsNota)
        {
            return AcessoDados.SqlHelper.ExecuteDataset(v_connectionstring, c_pr_relatorio_estoque_movimentacao,
                    MinValueToNull(ind_tipo, datainicial, datafinal, nr_lote, cd_codigo, ind_tipo_material, codigoCliente, codigoInventario, dsNota));
        }

        /// <summary>
        /// Takes the same eight arguments in the same order as BalancoPsicoativos; the two methods
        /// differ only in the procedure field they use.
        /// </summary>
        public DataSet LivroPsicoativos(DateTime datainicial, DateTime datafinal, int cd_produto, int cd_materia_prima, int codigoCliente, int codigoFornecedor, int codigoInventario, int dsNota)
        {
            return AcessoDados.SqlHelper.ExecuteDataset(v_connectionstring, c_pr_relatorio_ficha_psicoativos,
                    MinValueToNull(datainicial, datafinal, cd_produto, cd_materia_prima, codigoCliente, codigoFornecedor, codigoInventario, dsNota));
        }

        public DataSet BalancoPsicoativos(DateTime datainicial, DateTime datafinal, int cd_produto, int cd_materia_prima, int codigoCliente, int codigoFornecedor, int codigoInventario, int dsNota)
        {
            return AcessoDados.SqlHelper.ExecuteDataset(v_connectionstring, c_pr_relatorio_banco_psicoativos,
                    MinValueToNull(datainicial, datafinal, cd_produto, cd_materia_prima, codigoCliente, codigoFornecedor, codigoInventario, dsNota));
        }

        /// <summary>
        /// The bool Produto sits fifth, between the cost range and the client code, and is sent in
        /// that position.
        /// </summary>
        public DataSet PesquisarEstoqueReposicao(DateTime dataValidadeInicial, DateTime dataValidadeFinal, decimal valorCustoAquisicao,
            decimal valorCustoAquisicaoAte, bool Produto, int codigoCliente, int codigoCategoria, int codigoSubCategoria, int codigoTipoProduto, int codigoIventario)
        {
            return AcessoDados.SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona_estoque_reposicao,
                    MinValueToNull(dataValidadeInicial, dataValidadeFinal, valorCustoAquisicao
                                , valorCustoAquisicaoAte, Produto, codigoCliente, codigoCategoria, codigoSubCategoria, codigoTipoProduto, codigoIventario));
        }

        /// <summary>
        /// Single-key lookup: one value, the code, wrapped by the same MinValueToNull call as the
        /// longer lists.
        /// </summary>
        public DataSet EmiteOrcamento(int codigoOrcamento)
        {
            return AcessoDados.SqlHelper.ExecuteDataset(v_connectionstring, c_pr_segmento_terceirista_relatorio_orcamento_detalhe,
                    MinValueToNull(codigoOrcamento));
        }

        /// <summary>
        /// Thirteen values. codigoMateriaPrima and codigoProduto are strings here, unlike the int
        /// codes in the stock reports, and go to the procedure as text.
        /// </summary>
        public DataSet PesquisarCompraMateriaPrima(int situacao, int codigoFornecedor, DateTime dataCompraInicial, DateTime dataCompraFinal,
            DateTime dataPrevisaoEntregaInicial, DateTime dataPrevisaoEntregaFinal, string codigoMateriaPrima, int codigoCliente,
            string codigoProduto, int tipoPesquisa, int ordem, int codigoCategoria, bool simplificado)
        {
            return AcessoDados.SqlHelper.ExecuteDataset(v_connectionstring, c_pr_relatorio_compra_materia_prima,
                    MinValueToNull(situacao, codigoFornecedor, dataCompraInicial, dataCompraFinal, dataPrevisaoEntregaInicial,
                        dataPrevisaoEntregaFinal, codigoMateriaPrima, codigoCliente, codigoProduto, tipoPesquisa, ordem, codigoCategoria, simplificado));
        }

        /// <summary>
        /// Two keys, order first and product second, matching the procedure's parameter order.
        /// </summary>
        public DataSet PesquisarProdutoProducaoDetalhe(int codigoOrdemProducao, int codigoProduto)
        {
            return AcessoDados.SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona_produto_producao_detalhe,
                    MinValueToNull(codigoOrdemProducao, codigoProduto));
        }

        public DataSet PesquisarFichaProduto(int codigoProduto, int situacao, int codigoCategoria, int codigoSubCategoria, int codigoTipo)
        {
            return AcessoDados.SqlHelper.ExecuteDataset(v_connectionstring, c_pr_relatorio_ficha_produto,
                    MinValueToNull(codigoProduto, situacao, codigoCategoria, codigoSubCategoria, codigoTipo));
        }

        /// <summary>
        /// Paging and sorting are left to the procedure: pageSize, pageCount and SortExpression are
        /// passed unchanged as the last three values.
        /// </summary>
        public DataSet PesquisarRelatorioRomaneio(int codigoPedidoVenda, int cliente, bool flagImpresso, int pageSize, int pageCount, string SortExpression)
        {
            return AcessoDados.SqlHelper.ExecuteDataset(v_connectionstring, c_pr_relatorio_romaneio_seleciona_paginada,
                    MinValueToNull(codigoPedidoVenda, cliente, flagImpresso, pageSize, pageCount, SortExpression));
        }

        /// <summary>
        /// One value, the order item code, in a list of its own.
        /// </summary>
        public DataSet PesquisarTodosItensOrdemProducao(int codigoOrdemProducaoItem)
        {
            return AcessoDados.SqlHelper.ExecuteDataset(v_connectionstring, c_pr_segmento_terceirista_ordem_producao_item_seleciona,
                    MinValueToNull(codigoOrdemProducaoItem));
        }

        /// <summary>
        /// The value order here does not follow the signature. indFaturado is the fifth parameter
        /// but goes ninth, after the four faturamento dates: codigoCliente, dataPedidoInicial,
        /// dataPedidoFinal, intOrdem, datainicialFaturamento, datafinalFaturamento, datainicialFat,
        /// datafinalFat, indFaturado, filial, and so on. Reordering this list changes which
        /// procedure parameter each value lands in.
        /// </summary>
        public DataSet PesquisarPedidoEntrega(int codigoCliente, DateTime dataPedidoInicial, DateTime dataPedidoFinal, int intOrdem,
            int indFaturado, DateTime datainicialFaturamento, DateTime datafinalFaturamento, DateTime datainicialFat, DateTime datafinalFat,
            int filial, int codigoPedido, string codigoProduto, int codigoCategoria, int codigoSubCategoria, int codigoTipoProduto, string dsUF,
            int tipoDetalhamento, int codigoExecutivo, bool PedidoAmostra, bool Mapa)
        {
            return AcessoDados.SqlHelper.ExecuteDataset(v_connectionstring, c_pr_relatorio_pedido_entrega,
                 MinValueToNull(codigoCliente, dataPedidoInicial, dataPedidoFinal, intOrdem, datainicialFaturamento, datafinalFaturamento,
                datainicialFat, datafinalFat, indFaturado, filial, codigoPedido,
                codigoProduto, codigoCategoria, codigoSubCategoria, codigoTipoProduto, dsUF, tipoDetalhamento, codigoExecutivo, PedidoAmostra, Mapa));
        }

        /// <summary>
        /// Same list as PesquisarPedidoEntrega, with indFaturado moved the same way, but without
        /// Mapa, so nineteen values reach the consolidated procedure.
        /// </summary>
        public DataSet PesquisarPedidoEntregaConsolidado(int codigoCliente, DateTime dataPedidoInicial, DateTime dataPedidoFinal, int intOrdem,
            int indFaturado, DateTime datainicialFaturamento, DateTime datafinalFaturamento, DateTime datainicialFat, DateTime datafinalFat,
            int filial, int codigoPedido, string codigoProduto, int codigoCategoria, int codigoSubCategoria, int codigoTipoProduto, string dsUF,
            int tipoDetalhamento, int codigoExecutivo, bool PedidoAmostra)
        {
            return AcessoDados.SqlHelper.ExecuteDataset(v_connectionstring, c_pr_relatorio_pedido_entrega_consolidado,
                 MinValueToNull(codigoCliente, dataPedidoInicial, dataPedidoFinal, intOrdem, datainicialFaturamento, datafinalFaturamento,
                datainicialFat, datafinalFat,
                 indFaturado, filial, codigoPedido, codigoProduto, codigoCategoria, codigoSubCategoria, codigoTipoProduto,
                  dsUF, tipoDetalhamento, codigoExecutivo, PedidoAmostra));
        }

        /// <summary>
        /// Uses a literal procedure name instead of a field, so the protected fields cannot
        /// redirect it. Its twenty values follow the same order as PesquisarPedidoEntrega.
        /// </summary>
        public DataSet PesquisarPedidoEntregaDetalhe(int codigoCliente, DateTime dataPedidoInicial, DateTime dataPedidoFinal, int intOrdem,
            int indFaturado, DateTime datainicialFaturamento, DateTime datafinalFaturamento, DateTime datainicialFat, DateTime datafinalFat,
            int filial, int codigoPedido, string codigoProduto, int codigoCategoria, int codigoSubCategoria, int codigoTipoProduto, string dsUF,
            int tipoDetalhamento, int codigoExecutivo, bool PedidoAmostra, bool Mapa)
        {
            return AcessoDados.SqlHelper.ExecuteDataset(v_connectionstring, "pr_segmento_terceirista_relatorio_pedido_entrega_detalhe",
                 MinValueToNull(codigoCliente, dataPedidoInicial, dataPedidoFinal, intOrdem, datainicialFaturamento, datafinalFaturamento,
                datainicialFat, datafinalFat, indFaturado, filial, codigoPedido,
                codigoProduto, codigoCategoria, codigoSubCategoria, codigoTipoProduto, dsUF, tipoDetalhamento, codigoExecutivo, PedidoAmostra, Mapa));
        }

        /// <summary>
        /// Returns a movement's balance as text with two decimals. It returns an empty string when
        /// the procedure gives no table, no row, or an empty nr_saldo.
        /// </summary>
        public string RetornaSaldo(int codigoEstoqueMovimentacao, int tipoOperacao)
        {
            DataSet dsEstoqueMov = lormero.AcessoDados.SqlHelper.ExecuteDataset(v_connectionstring,
                "pr_segmento_terceirista_relatorio_estoque_movimentacao_retorna_saldo", MinValueToNull(codigoEstoqueMovimentacao
                    , tipoOperacao));

            // Both counts are checked before Rows[0] is indexed, since indexing an empty result
            // would throw.
            if (dsEstoqueMov.Tables.Count > 0 && dsEstoqueMov.Tables[0].Rows.Count > 0)
            {
                // A database NULL turns into an empty string through DBNull.ToString, so this test
                // also catches a missing balance.
                if (dsEstoqueMov.Tables[0].Rows[0]["nr_saldo"].ToString() != string.Empty)
                {
                    // Parsing and formatting both use the current culture. For example, a stored
                    // 12.5 comes back as 12.50 and 3.456 as 3.46, each with that culture's decimal
                    // separator. Text that is not a number makes decimal.Parse throw a
                    // FormatException.
                    return decimal.Parse(dsEstoqueMov.Tables[0].Rows[0]["nr_saldo"].ToString()).ToString("F2");
                }
                else return string.Empty;
            }
            else return string.Empty;
        }
    }
}
