using System;
using System.Data.OleDb;
using System.Data;
using lormero.AcessoDados;


namespace lormero.Negocio.Segmento.Distribuicao
{
    /// <summary>
    /// Classe de controle dos Relatórios
    /// </summary>
    public class clsRelatorios : clsBase
    {
        #region Constantes
        private const string c_pr_seleciona_emite_orcamento = "pr_segmento_Distribuicao_relatorio_carta_acompanhamento_seleciona";
        private const string c_pr_seleciona_produto_producao_detalhe = "pr_segmento_Distribuicao_relatorio_produto_producao_detalhe";
        private const string c_pr_segmento_Distribuicao_relatorio_pedido_compra_detalhe = "pr_segmento_Distribuicao_relatorio_pedido_compra_detalhe";
        private const string c_pr_segmento_Distribuicao_seleciona_estoque_atual = "pr_segmento_Distribuicao_relatorio_estoque_atual";

        private const string c_pr_segmento_Distribuicao_relatorio_mapa_materia_prima = "pr_segmento_Distribuicao_relatorio_mapa_materia_prima";
        private const string c_pr_segmento_Distribuicao_relatorio_mapa_produto = "pr_segmento_Distribuicao_relatorio_mapa_produto";
        private const string c_pr_segmento_Distribuicao_relatorio_produto_markup = "pr_segmento_Distribuicao_relatorio_produto_markup";
        private const string c_pr_segmento_Distribuicao_relatorio_controle_qualidade = "pr_segmento_Distribuicao_relatorio_controle_qualidade";
        private const string c_pr_segmento_Distribuicao_relatorio_clientes_produto = "pr_segmento_Distribuicao_relatorio_clientes_produto";
        private const string c_pr_segmento_Distribuicao_relatorio_produto_formulacao = "pr_segmento_Distribuicao_relatorio_produto_formulacao";
        #endregion

        #region Construtor da Classe
        /// <summary>
        /// Construtor da classe
        /// </summary>
        public clsRelatorios()
        {

        }
        #endregion

        /// <summary>
        /// Método que gera o relatório de detalhe da produção do produto
        /// </summary>
        /// <param name="codigoOrdemProducao">Código da ordem de producao</param>
        /// <param name="codigoProduto">Código do Produto</param>
        /// <returns>Relatório de detalhe da produção do produto</returns>
        public DataSet PesquisarProdutoProducaoDetalhe(int codigoOrdemProducao, int codigoProduto)
        {
            return SqlHelper.ExecuteDataset(this.v_connectionstring, c_pr_seleciona_produto_producao_detalhe,
                        MinValueToNull(codigoOrdemProducao, codigoProduto));
        }

        /// <summary>
        /// Método que gera o relatório de emissão do orçamento
        /// </summary>
        /// <param name="codigoProjetoSolicitacao">Código do Projeto</param>
        /// <returns>Relatório de emissão do orçamento</returns>
        public DataSet EmiteOrcamento(int codigoProjetoSolicitacao, int codigousuario)
        {
            return SqlHelper.ExecuteDataset(this.v_connectionstring, c_pr_seleciona_emite_orcamento,
                        MinValueToNull(codigoProjetoSolicitacao, codigousuario));
        }
        /// <summary>
        /// Método que gera o relatório de emissão do Pedido Compra
        /// </summary>
        /// <param name="codigoPedidoVenda">Código do Pedido de Compra</param>
        /// <returns>Relatório de emissão do Pedido de Compra</returns>
        public DataSet EmitePedidoCompra(int codigoPedidoVenda, int codigousuario)
        {
            return SqlHelper.ExecuteDataset(this.v_connectionstring, c_pr_segmento_Distribuicao_relatorio_pedido_compra_detalhe,
                        MinValueToNull(codigoPedidoVenda, codigousuario));
        }

        /// <summary>
        /// This overload sends ten values; the one below adds ecommerce as an eleventh positional
        /// argument to the same procedure.
        /// </summary>
        public DataSet PesquisarEstoqueAtual(int filtro, int codigoMateriaPrima, int codigoProduto, int codigoFornecedor, int codigoTipoProduto, decimal valorUnitarioMedio, decimal valorUnitarioMedioAte, int estoque, int codigoGrupoProduto, int codigoProdutoMarca)
        {
            return SqlHelper.ExecuteDataset(this.v_connectionstring, c_pr_segmento_Distribuicao_seleciona_estoque_atual,
                        MinValueToNull(filtro, codigoMateriaPrima, codigoProduto, codigoFornecedor, codigoTipoProduto, valorUnitarioMedio, valorUnitarioMedioAte, estoque, codigoGrupoProduto, codigoProdutoMarca));
        }

        public DataSet PesquisarEstoqueAtual(int filtro, int codigoMateriaPrima, int codigoProduto,
                                             int codigoFornecedor, int codigoTipoProduto,
                                             decimal valorUnitarioMedio, decimal valorUnitarioMedioAte,
                                             int estoque, int codigoGrupoProduto, int codigoProdutoMarca,
                                             int ecommerce)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_segmento_Distribuicao_seleciona_estoque_atual,
                        MinValueToNull(filtro, codigoMateriaPrima, codigoProduto, codigoFornecedor, codigoTipoProduto, valorUnitarioMedio, valorUnitarioMedioAte, estoque, codigoGrupoProduto, codigoProdutoMarca, ecommerce));
        }

        /// <summary>
        /// Método que retorna os dados do relatorio de mapa matéria prima
        /// </summary>
        /// <param name="dataPeriodo">Periodo do Mapa</param>
        /// <param name="codigoCliente">Código do Cliente</param>
        /// <param name="codigoMateriaPrima">Código da Matéria Prima</param>
        /// <param name="codigoCategoriaProduto">Código da Categoria do Produto</param>
        /// <param name="codigoTipoProduto">Código do Tipo do Produto</param>
        /// <param name="meses">Meses</param>
        /// <returns></returns>
        public DataSet PesquisarMapaMateriaPrima(DateTime dataPeriodo, int codigoCliente, int codigoMateriaPrima,
                                          int codigoCategoriaProduto, int codigoTipoProduto, int meses)
        {
            // Report queries in this class that use OleDb open a connection on the OleDb
            // connection string and bind named parameters in the procedure's order. If Fill
            // throws, the adapter and connection are not disposed or closed here.
            OleDbConnection dtConexao = new OleDbConnection(v_connectionstringOleDb);
            dtConexao.Open();

            OleDbDataAdapter dtadpIndicador = new OleDbDataAdapter(c_pr_segmento_Distribuicao_relatorio_mapa_materia_prima, dtConexao);
            dtadpIndicador.SelectCommand.CommandType = CommandType.StoredProcedure;
            dtadpIndicador.SelectCommand.Parameters.Add(new OleDbParameter("@dt_periodo", clsBase.MinValueToNull(dataPeriodo)));
            dtadpIndicador.SelectCommand.Parameters.Add(new OleDbParameter("@cd_cliente", clsBase.MinValueToNull(codigoCliente)));
            dtadpIndicador.SelectCommand.Parameters.Add(new OleDbParameter("@cd_materia_prima", clsBase.MinValueToNull(codigoMateriaPrima)));
            dtadpIndicador.SelectCommand.Parameters.Add(new OleDbParameter("@cd_categoria_produto", clsBase.MinValueToNull(codigoCategoriaProduto)));
            dtadpIndicador.SelectCommand.Parameters.Add(new OleDbParameter("@cd_tipo_produto", clsBase.MinValueToNull(codigoTipoProduto)));
            // The @fg_12meses parameter receives the meses value as it is, after only the
            // MinValue-to-NULL conversion.
            dtadpIndicador.SelectCommand.Parameters.Add(new OleDbParameter("@fg_12meses", clsBase.MinValueToNull(meses)));

            DataSet dsIndicador = new DataSet();
            dtadpIndicador.Fill(dsIndicador);
            dtadpIndicador.Dispose();
            dtConexao.Close();

            return dsIndicador;
        }

        /// <summary>
        /// Método que retorna os dados do relatorio de mapa produto
        /// </summary>
        /// <param name="dataPeriodo">Periodo do Mapa</param>
        /// <param name="codigoCliente">Código do Cliente</param>
        /// <param name="codigoMateriaPrima">Código da Matéria Prima</param>
        /// <param name="codigoCategoriaProduto">Código da Categoria do Produto</param>
        /// <param name="codigoTipoProduto">Código do Tipo do Produto</param>
        /// <param name="meses">Meses</param>
        /// <returns></returns>
        public DataSet PesquisarMapaProduto(DateTime dataPeriodo, int codigoCliente, int codigoMateriaPrima,
                                          int codigoCategoriaProduto, int codigoTipoProduto, int meses)
        {
            // Same flow and parameter list as PesquisarMapaMateriaPrima; only the procedure
            // differs.
            OleDbConnection dtConexao = new OleDbConnection(v_connectionstringOleDb);
            dtConexao.Open();

            OleDbDataAdapter dtadpIndicador = new OleDbDataAdapter(c_pr_segmento_Distribuicao_relatorio_mapa_produto, dtConexao);
            dtadpIndicador.SelectCommand.CommandType = CommandType.StoredProcedure;
            dtadpIndicador.SelectCommand.Parameters.Add(new OleDbParameter("@dt_periodo", clsBase.MinValueToNull(dataPeriodo)));
            dtadpIndicador.SelectCommand.Parameters.Add(new OleDbParameter("@cd_cliente", clsBase.MinValueToNull(codigoCliente)));
            dtadpIndicador.SelectCommand.Parameters.Add(new OleDbParameter("@cd_materia_prima", clsBase.MinValueToNull(codigoMateriaPrima)));
            dtadpIndicador.SelectCommand.Parameters.Add(new OleDbParameter("@cd_categoria_produto", clsBase.MinValueToNull(codigoCategoriaProduto)));
            dtadpIndicador.SelectCommand.Parameters.Add(new OleDbParameter("@cd_tipo_produto", clsBase.MinValueToNull(codigoTipoProduto)));
            dtadpIndicador.SelectCommand.Parameters.Add(new OleDbParameter("@fg_12meses", clsBase.MinValueToNull(meses)));

            DataSet dsIndicador = new DataSet();
            dtadpIndicador.Fill(dsIndicador);
            dtadpIndicador.Dispose();
            dtConexao.Close();

            return dsIndicador;
        }

        /// <summary>
        /// Método que retorna os dados do relatorio de produto markup
        /// </summary>
        /// <param name="codigoCliente">Código do Cliente</param>
        /// <param name="numeroCodigoProduto">Número do código do produto</param>
        /// <param name="dataVendaInicial">Data da venda inicial</param>
        /// <param name="dataVendaFinal">Data da venda final</param>
        /// <param name="numeroMkpInicial">Número do markup inicial</param>
        /// <param name="numeroMkpFinal">Número do markup final</param>
        /// <param name="codigoCategoriaProduto">Código da categoria do produto</param>
        /// <param name="ordenacao">Ordem</param>
        /// <returns></returns>
        public DataSet PesquisarProdutoMarkup(int codigoCliente, string numeroCodigoProduto, DateTime dataVendaInicial,
                                              DateTime dataVendaFinal, decimal numeroMkpInicial, decimal numeroMkpFinal,
                                              int codigoCategoriaProduto, int ordenacao)
        {
            // Markup ranges are sent as decimals, and a bound set to decimal.MinValue is passed as
            // NULL. For example, an upper bound of decimal.MinValue with a lower bound of 1.5
            // sends only @mkp_inicial.
            OleDbConnection dtConexao = new OleDbConnection(v_connectionstringOleDb);
            dtConexao.Open();

            OleDbDataAdapter dtadpIndicador = new OleDbDataAdapter(c_pr_segmento_Distribuicao_relatorio_produto_markup, dtConexao);
            dtadpIndicador.SelectCommand.CommandType = CommandType.StoredProcedure;
            dtadpIndicador.SelectCommand.Parameters.Add(new OleDbParameter("@cd_cliente", clsBase.MinValueToNull(codigoCliente)));
            dtadpIndicador.SelectCommand.Parameters.Add(new OleDbParameter("@nr_codigo_produto", clsBase.MinValueToNull(numeroCodigoProduto)));
            dtadpIndicador.SelectCommand.Parameters.Add(new OleDbParameter("@dt_venda_inicial", clsBase.MinValueToNull(dataVendaInicial)));
            dtadpIndicador.SelectCommand.Parameters.Add(new OleDbParameter("@dt_venda_final", clsBase.MinValueToNull(dataVendaFinal)));
            dtadpIndicador.SelectCommand.Parameters.Add(new OleDbParameter("@mkp_inicial", clsBase.MinValueToNull(numeroMkpInicial)));
            dtadpIndicador.SelectCommand.Parameters.Add(new OleDbParameter("@mkp_final", clsBase.MinValueToNull(numeroMkpFinal)));
            dtadpIndicador.SelectCommand.Parameters.Add(new OleDbParameter("@cd_categoria_produto", clsBase.MinValueToNull(codigoCategoriaProduto)));
            // Only the integer ordem code is sent; the procedure decides how each value sorts.
            dtadpIndicador.SelectCommand.Parameters.Add(new OleDbParameter("@ordem", clsBase.MinValueToNull(ordenacao)));

            DataSet dsIndicador = new DataSet();
            dtadpIndicador.Fill(dsIndicador);
            dtadpIndicador.Dispose();
            dtConexao.Close();

            return dsIndicador;
        }

        /// <summary>
        /// Método que retorna os dados do relatorio de controle de qualidade
        /// </summary>
        /// <param name="ind_tipo">Tipo do relatório</param>
        /// <param name="nr_lote">Número do lote</param>
        /// <param name="cd_pedido_compra">Código do pedido de compra</param>
        /// <param name="cd_fornecedor">Código do fornecedor</param>
        /// <param name="cd_pedido_venda">Código do pedido de venda</param>
        /// <param name="cd_ordem_producao">Código da ordem de produção</param>
        /// <param name="cd_cliente">Código do cliente</param>
        /// <param name="nr_codigo">Número do código do produto</param>
        /// <param name="dt_inicial_qualidade">Data inicial da qualidade</param>
        /// <param name="dt_final_qualidade">Data final da qualidade</param>
        /// <param name="dt_inicial_producao_recbto">Data inicial da produção ou recebimento</param>
        /// <param name="dt_final_producao_recbto">Data final da produção ou recebimento</param>
        public DataSet PesquisarControleQualidade(int ind_tipo, string nr_lote, int cd_pedido_compra, int cd_fornecedor, int cd_pedido_venda, int cd_ordem_producao, int cd_cliente, string nr_codigo,
                                                        DateTime dt_inicial_qualidade, DateTime dt_final_qualidade, DateTime dt_inicial_producao_recbto, DateTime dt_final_producao_recbto)
        {
            // Arguments are positional, so their order must match the procedure's parameter list
            // exactly.
            return SqlHelper.ExecuteDataset(this.v_connectionstring, c_pr_segmento_Distribuicao_relatorio_controle_qualidade,
                        MinValueToNull(ind_tipo, nr_lote, cd_pedido_compra, cd_fornecedor, cd_pedido_venda, cd_ordem_producao, cd_cliente, nr_codigo,
                        dt_inicial_qualidade, dt_final_qualidade, dt_inicial_producao_recbto, dt_final_producao_recbto));
        }
        /// <summary>
        /// Metodo que carrega os dados do relatorio de ClientesProduto
        /// </summary>
        /// <param name="inicial">data do inicio</param>
        /// <param name="final">data do fim</param>
        /// <param name="cliente">cliente</param>
        /// <param name="executivo_conta">Executivo de conta</param>
        /// <param name="codigo_produto">Código do produto</param>
        /// <param name="tipo">Código do tipo</param>
        /// <returns></returns>
        public DataSet PesquisarProdutoCliente(DateTime inicial, DateTime final, int cliente, int executivo_conta,
                                               string codigo_produto, int tipo)
        {
            // Dates set to DateTime.MinValue go as NULL, so callers pass DateTime.MinValue to
            // leave a date bound open.
            OleDbConnection dtConexao = new OleDbConnection(v_connectionstringOleDb);
            dtConexao.Open();

            OleDbDataAdapter dtadpIndicador = new OleDbDataAdapter(c_pr_segmento_Distribuicao_relatorio_clientes_produto, dtConexao);
            dtadpIndicador.SelectCommand.CommandType = CommandType.StoredProcedure;
            dtadpIndicador.SelectCommand.Parameters.Add(new OleDbParameter("@dt_inicial", clsBase.MinValueToNull(inicial)));
            dtadpIndicador.SelectCommand.Parameters.Add(new OleDbParameter("@dt_final", clsBase.MinValueToNull(final)));
            dtadpIndicador.SelectCommand.Parameters.Add(new OleDbParameter("@cd_cliente", clsBase.MinValueToNull(cliente)));
            dtadpIndicador.SelectCommand.Parameters.Add(new OleDbParameter("@cd_executivo_conta", clsBase.MinValueToNull(executivo_conta)));
            dtadpIndicador.SelectCommand.Parameters.Add(new OleDbParameter("@nr_codigo_produto", clsBase.MinValueToNull(codigo_produto)));
            dtadpIndicador.SelectCommand.Parameters.Add(new OleDbParameter("@tipo", clsBase.MinValueToNull(tipo)));

            DataSet dsIndicador = new DataSet();
            dtadpIndicador.Fill(dsIndicador);
            dtadpIndicador.Dispose();
            dtConexao.Close();

            return dsIndicador;
        }

        /// <summary>
        /// Metodo que carrega os dados do relatorio de ProdutoFormulação
        /// </summary>
        /// <param name="codigoCliente">Código do Cliente</param>
        /// <param name="codigoMateriaPrima">Código da Matéria Prima</param>
        /// <param name="codigoCategoriaProduto">Código da Categoria do Produto</param>
        /// <param name="codigoTipoMateriaPrima">Código do Tipo do Produto</param>
        /// <param name="codigoBenchmark">Código do Tipo do Benchmark</param>
        /// <param name="codigoDescricaoOlfativa">Código do Tipo da Descrição Olfativa</param>
        /// <param name="valorCustoInicial">Custo Inicial do Produto</param>
        /// <param name="valorCustoFinal">Custo Final do Produto</param>
        /// <param name="vendido">Produto Vendido</param>
        /// <param name="datainicial">Data Inicial da Formulação</param>
        /// <param name="datafinal">Data Final da Formulação</param>
        /// <returns></returns>
        public DataSet PesquisarProdutoFormulacao(int codigoCliente, int codigoMateriaPrima,
                                                  int codigoCategoriaProduto, int codigoTipoMateriaPrima, int codigoBenchmark,
                                                  int codigoDescricaoOlfativa, decimal valorCustoInicial, decimal valorCustoFinal,
                                                  bool vendido, DateTime datainicial, DateTime datafinal)
        {
            OleDbConnection dtConexao = new OleDbConnection(v_connectionstringOleDb);
            dtConexao.Open();

            OleDbDataAdapter dtadpIndicador = new OleDbDataAdapter(c_pr_segmento_Distribuicao_relatorio_produto_formulacao, dtConexao);
            dtadpIndicador.SelectCommand.CommandType = CommandType.StoredProcedure;
            dtadpIndicador.SelectCommand.Parameters.Add(new OleDbParameter("@cd_cliente", clsBase.MinValueToNull(codigoCliente)));
            dtadpIndicador.SelectCommand.Parameters.Add(new OleDbParameter("@cd_materia_prima", clsBase.MinValueToNull(codigoMateriaPrima)));
            dtadpIndicador.SelectCommand.Parameters.Add(new OleDbParameter("@cd_categoria_produto", clsBase.MinValueToNull(codigoCategoriaProduto)));
            dtadpIndicador.SelectCommand.Parameters.Add(new OleDbParameter("@cd_tipo_materia_prima", clsBase.MinValueToNull(codigoTipoMateriaPrima)));
            dtadpIndicador.SelectCommand.Parameters.Add(new OleDbParameter("@cd_benchmark", clsBase.MinValueToNull(codigoBenchmark)));
            dtadpIndicador.SelectCommand.Parameters.Add(new OleDbParameter("@cd_descricao_olfativa", clsBase.MinValueToNull(codigoDescricaoOlfativa)));
            dtadpIndicador.SelectCommand.Parameters.Add(new OleDbParameter("@vlr_custo_inicial", clsBase.MinValueToNull(valorCustoInicial)));
            dtadpIndicador.SelectCommand.Parameters.Add(new OleDbParameter("@vlr_custo_final", clsBase.MinValueToNull(valorCustoFinal)));
            // The bool is sent as is; MinValueToNull has no minimum sentinel for a bool, so false
            // is a real filter value here.
            dtadpIndicador.SelectCommand.Parameters.Add(new OleDbParameter("@ind_vendido", clsBase.MinValueToNull(vendido)));
            dtadpIndicador.SelectCommand.Parameters.Add(new OleDbParameter("@data_inicial", clsBase.MinValueToNull(datainicial)));
            dtadpIndicador.SelectCommand.Parameters.Add(new OleDbParameter("@data_final", clsBase.MinValueToNull(datafinal)));

            DataSet dsIndicador = new DataSet();
            dtadpIndicador.Fill(dsIndicador);
            dtadpIndicador.Dispose();
            dtConexao.Close();

            return dsIndicador;
        }
    }
}
