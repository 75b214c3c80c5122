using System;
using System.Data;


namespace lormero.Negocio.Segmento.Usinagem
{
    /// <summary>
    /// Classe responsável por consultar e executar operações no banco para 
    /// emitir os relarórios do usuario
    ///</summary>
    public class clsRelatorios : clsBase
    {

        #region Variaveis Globais

        private const string c_pr_seleciona_emite_orcamento = "pr_segmento_usinagem_relatorio_carta_acompanhamento_seleciona";
        private const string c_pr_seleciona_produto_producao_detalhe = "pr_segmento_usinagem_relatorio_produto_producao_detalhe";
        private const string c_pr_segmento_usinagem_relatorio_pedido_compra_detalhe = "pr_segmento_usinagem_relatorio_pedido_compra_detalhe";
        private const string c_pr_segmento_usinagem_seleciona_estoque_atual = "pr_segmento_usinagem_relatorio_estoque_atual";
        private const string c_pr_segmento_usinagem_relatorio_mapa_materia_prima = "pr_segmento_usinagem_relatorio_mapa_materia_prima";
        private const string c_pr_segmento_usinagem_relatorio_mapa_produto = "pr_segmento_usinagem_relatorio_mapa_produto";
        private const string c_pr_segmento_usinagem_relatorio_produto_markup = "pr_segmento_usinagem_relatorio_produto_markup";
        private const string c_pr_segmento_usinagem_relatorio_controle_qualidade = "pr_segmento_usinagem_relatorio_controle_qualidade";
        private const string c_pr_segmento_usinagem_relatorio_clientes_produto = "pr_segmento_usinagem_relatorio_clientes_produto";
        private const string c_pr_segmento_usinagem_relatorio_produto_formulacao = "pr_segmento_usinagem_relatorio_produto_formulacao";


        #endregion

        #region Construtor
        public clsRelatorios()
                : base()
        {
        }
        #endregion

        #region Metodos Publicos

        #region Pesquisar

        /// <summary>
        /// Retorna um objeto DataSet que possui a estrutura da tabela que
        /// retorna informações do produto producao detalhe.
        /// </summary>
        /// <param name="codigoOrdemProducao">Código da Ordem de Producao</param>
        /// <param name="codigoProduto">Código do Produto</param>
        /// <returns>DataSet com dados da Produto Producao Detalhe</returns>
        public DataSet PesquisarProdutoProducaoDetalhe(int codigoOrdemProducao, int codigoProduto)
        {
            // The values are passed without names, so their position in this list is all that ties
            // each one to a procedure parameter. The order-then-product order here must match the
            // procedure.
            return lormero.AcessoDados.SqlHelper.ExecuteDataset(
                      v_connectionstring,
                      c_pr_seleciona_produto_producao_detalhe,
                      MinValueToNull(codigoOrdemProducao, codigoProduto)
            );

        }

        /// <summary>
        /// Retorna as informações para emissão do Relatório de comunicado vendas
        /// no sistema
        /// </summary>
        /// <param name="codigoProjetoSolicitacao">Código da Solicitação</param>
        /// <param name="codigousuario">Código da Usuario que esta emitindo o relatorio</param>
        /// <param name="situacao">Situação</param>
        /// <returns>Objeto que detém lista com os dados do relatorio de envio de orçamentos</returns>
        public DataSet EmiteOrcamento(int codigoProjetoSolicitacao, int codigousuario, int situacao)
        {
            // The arguments are positional, so the request, user and situation must stay in this
            // order to line up with the procedure's parameters.
            return lormero.AcessoDados.SqlHelper.ExecuteDataset(
                      v_connectionstring,
                      c_pr_seleciona_emite_orcamento,
                      MinValueToNull(codigoProjetoSolicitacao, codigousuario, situacao)
           );
        }       

        /// <summary>
        /// Emissão do relatorio de pedido de compra do módulo de usinagem
        /// </summary>
        /// <param name="codigoPedidoVenda"></param>
        /// <param name="codigousuario"></param>
        /// <returns>Objeto que detém lista com os dados para emissão do relatório de pedido pedido de compra</returns>
        public DataSet EmitePedidoCompra(int codigoPedidoVenda, int codigousuario)
        {
            // The order and user values are passed by position, and this call uses the main
            // connection string rather than the OleDb one.
            return lormero.AcessoDados.SqlHelper.ExecuteDataset(
                      v_connectionstring,
                      c_pr_segmento_usinagem_relatorio_pedido_compra_detalhe,
                      MinValueToNull(codigoPedidoVenda, codigousuario)
          );
        }

        /// <summary>
        /// Retorna as informações para emissão do Relatório de estoque atual.
        /// </summary>
        /// <param name="filtro">Combo para filtrar informações.</param>
        /// <param name="codigoMateriaPrima">Codigo da materia Prima.</param>
        /// <param name="codigoProduto">Codigo do Produto.</param>
        /// <param name="codigoFornecedor">Codigo do Fornecedor.</param>
        /// <param name="codigoTipoProduto">Codigo do tipo de produto.</param>
        /// <param name="valorUnitarioMedio">Valor Inicial do relatório.</param>
        /// <param name="valorUnitarioMedioAte">Valor Final do relatório.</param>
        /// <param name="estoque">Estoque zerado ou não(Marcado).</param>
        /// <param name="insumoInterno">Insumo Interno ou não(Marcado).</param>
        /// <param name="amostra">Amostra ou não(Marcado).</param>
        /// <returns>DataSet com os dados para emissão do Relatório.</returns>
        public DataSet PesquisarEstoqueAtual(int filtro, int codigoMateriaPrima, int codigoProduto,
                                                int codigoFornecedor, int codigoTipoProduto, decimal valorUnitarioMedio,
                                                    decimal valorUnitarioMedioAte, int estoque, int insumoInterno, int amostra)
        {
            // All ten filters are positional, so adding or reordering a procedure parameter means
            // changing this list in the same place. The two decimal values form the unit-cost
            // range and the last three are flag-style integers.
            return lormero.AcessoDados.SqlHelper.ExecuteDataset(
                      v_connectionstring,
                      c_pr_segmento_usinagem_seleciona_estoque_atual,
                      MinValueToNull(filtro, codigoMateriaPrima, codigoProduto, codigoFornecedor, codigoTipoProduto,
                                        valorUnitarioMedio, valorUnitarioMedioAte, estoque, insumoInterno, amostra));
        }


        /// <summary>
        /// Retorna as informações para emissão do Relatório de Mapa de Materias Primas.
        /// </summary>
        /// <param name="dataPeriodo">Data Periodo do Relatório</param>
        /// <param name="codigoCliente">Codigo do Cliente do Relatório</param>
        /// <param name="codigoMateriaPrima">Codigo da Materia Prima do Relatório</param>
        /// <param name="codigoCategoriaProduto">Codigo da Categoria do Produto do Relatório.</param>
        /// <param name="codigoTipoProduto">Codigo do Tipo do Produto.</param>
        /// <param name="meses">Combo de exibir 12 Meses.</param>
        /// <returns>DataSet com dados para emissão do Relatório.</returns>
        public DataSet PesquisarMapaMateriaPrima(DateTime dataPeriodo, int codigoCliente, int codigoMateriaPrima,
                                                        int codigoCategoriaProduto, int codigoTipoProduto, int meses)
        {
            // Fill leaves the connection open when it was already open on entry, so the Close at
            // the end of this method is what releases it.
            System.Data.OleDb.OleDbConnection vlConectionStringOleDb = new System.Data.OleDb.OleDbConnection(v_connectionstringOleDb);
            vlConectionStringOleDb.Open();
            // The procedure name is used as the command text; the StoredProcedure command type set
            // next is what makes the provider call it rather than run it as a statement.
            System.Data.OleDb.OleDbDataAdapter vlAdapter = new System.Data.OleDb.OleDbDataAdapter(c_pr_segmento_usinagem_relatorio_mapa_materia_prima, vlConectionStringOleDb);
            vlAdapter.SelectCommand.CommandType = System.Data.CommandType.StoredProcedure;
            // OleDb binds stored procedure parameters by position, not by name, so these Add calls
            // must stay in the order the procedure declares its parameters. The "@" names only
            // label them, and reordering two values of the same type would silently swap filters.
            vlAdapter.SelectCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("@dt_periodo", MinValueToNull(dataPeriodo)));
            vlAdapter.SelectCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("@cd_cliente", MinValueToNull(codigoCliente)));
            vlAdapter.SelectCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("@cd_materia_prima", MinValueToNull(codigoMateriaPrima)));
            vlAdapter.SelectCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("@cd_categoria_produto", MinValueToNull(codigoCategoriaProduto)));
            vlAdapter.SelectCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("@cd_tipo_produto", MinValueToNull(codigoTipoProduto)));
            vlAdapter.SelectCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("@fg_12meses", MinValueToNull(meses)));
            // Fill adds one table per result set the procedure returns, named Table, Table1 and so
            // on, so callers index tables by position. An empty result still yields a table with
            // its columns and no rows.
            DataSet vlConjuntoRetorno = new DataSet();
            vlAdapter.Fill(vlConjuntoRetorno);
            vlAdapter.Dispose();
            vlConectionStringOleDb.Close();
            return vlConjuntoRetorno;
        }

        /// <summary>
        /// Retorna as informações para emissão do Relatório de Mapa de Produtos.
        /// </summary>
        /// <param name="dataPeriodo">Data Periodo do Relatório</param>
        /// <param name="codigoCliente">Codigo do Cliente do Relatório</param>
        /// <param name="codigoMateriaPrima">Codigo da Materia Prima do Relatório</param>
        /// <param name="codigoCategoriaProduto">Codigo da Categoria do Produto do Relatório.</param>
        /// <param name="codigoTipoProduto">Codigo do Tipo do Produto.</param>
        /// <param name="meses">Combo de exibir 12 Meses.</param>
        /// <returns>DataSet com dados para emissão do Relatório.</returns>
        public DataSet PesquisarMapaProduto(DateTime dataPeriodo, int codigoCliente, int codigoMateriaPrima,
                                                        int codigoCategoriaProduto, int codigoTipoProduto, int meses)
        {
            // The calls below follow the same pattern as the raw-material map but use the OleDb
            // connection string, and the Close after Fill is what releases the connection.
            System.Data.OleDb.OleDbConnection vlConectionStringOleDb = new System.Data.OleDb.OleDbConnection(v_connectionstringOleDb);
            vlConectionStringOleDb.Open();
            System.Data.OleDb.OleDbDataAdapter vlAdapter = new System.Data.OleDb.OleDbDataAdapter(c_pr_segmento_usinagem_relatorio_mapa_produto, vlConectionStringOleDb);
            vlAdapter.SelectCommand.CommandType = System.Data.CommandType.StoredProcedure;
            // The parameter order must match the procedure declaration, since OleDb binds by
            // position. The list and order here are the same as the raw-material map, so a change
            // to one procedure's signature usually means checking the other.
            vlAdapter.SelectCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("@dt_periodo", MinValueToNull(dataPeriodo)));
            vlAdapter.SelectCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("@cd_cliente", MinValueToNull(codigoCliente)));
            vlAdapter.SelectCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("@cd_materia_prima", MinValueToNull(codigoMateriaPrima)));
            vlAdapter.SelectCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("@cd_categoria_produto", MinValueToNull(codigoCategoriaProduto)));
            vlAdapter.SelectCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("@cd_tipo_produto", MinValueToNull(codigoTipoProduto)));
            vlAdapter.SelectCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("@fg_12meses", MinValueToNull(meses)));
            DataSet vlConjuntoRetorno = new DataSet();
            vlAdapter.Fill(vlConjuntoRetorno);
            vlAdapter.Dispose();
            vlConectionStringOleDb.Close();
            return vlConjuntoRetorno;
        }

       
        /// <summary>
        /// Retorna as informações para emissão do Relatório de Produto Markup.
        /// </summary>
        /// <param name="codigoCliente">codigo do Cliente do Relatório.</param>
        /// <param name="numeroCodigoProduto">Codigo do Produto.</param>
        /// <param name="dataVendaInicial">Data Venda Inicial.</param>
        /// <param name="dataVendaFinal">Data Venda Final.</param>
        /// <param name="numeroMkpInicial">Mkp Inicial.</param>
        /// <param name="numeroMkpFinal">Mkp Final.</param>
        /// <param name="codigoCategoriaProduto">Codigo da Categoria do Produto.</param>
        /// <param name="ordenacao">Ordenação do Relatório.</param>
        /// <returns>DataSet com dados para emissão do Relatório.</returns>
        public DataSet PesquisarProdutoMarkup(int codigoCliente, string numeroCodigoProduto, DateTime dataVendaInicial, DateTime dataVendaFinal,
                                                    decimal numeroMkpInicial, decimal numeroMkpFinal, int codigoCategoriaProduto, int ordenacao)
        {
            // This uses the OleDb connection, so parameters bind by position. The Add order below
            // is the contract with the procedure, not the "@" names.
            System.Data.OleDb.OleDbConnection vlConectionStringOleDb = new System.Data.OleDb.OleDbConnection(v_connectionstringOleDb);
            vlConectionStringOleDb.Open();
            System.Data.OleDb.OleDbDataAdapter vlAdapter = new System.Data.OleDb.OleDbDataAdapter(c_pr_segmento_usinagem_relatorio_produto_markup, vlConectionStringOleDb);
            vlAdapter.SelectCommand.CommandType = System.Data.CommandType.StoredProcedure;
            vlAdapter.SelectCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("@cd_cliente", MinValueToNull(codigoCliente)));
            // This is the only string parameter in this call, so the product code reaches the
            // procedure as text rather than as a numeric key.
            vlAdapter.SelectCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("@nr_codigo_produto", MinValueToNull(numeroCodigoProduto)));
            vlAdapter.SelectCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("@dt_venda_inicial", MinValueToNull(dataVendaInicial)));
            vlAdapter.SelectCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("@dt_venda_final", MinValueToNull(dataVendaFinal)));
            // The markup range is passed as two separate bounds. Whether either end is open is
            // decided by MinValueToNull and the procedure.
            vlAdapter.SelectCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("@mkp_inicial", MinValueToNull(numeroMkpInicial)));
            vlAdapter.SelectCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("@mkp_final", MinValueToNull(numeroMkpFinal)));
            vlAdapter.SelectCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("@cd_categoria_produto", MinValueToNull(codigoCategoriaProduto)));
            vlAdapter.SelectCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("@ordem", MinValueToNull(ordenacao)));
            DataSet vlConjuntoRetorno = new DataSet();
            vlAdapter.Fill(vlConjuntoRetorno);
            vlAdapter.Dispose();
            vlConectionStringOleDb.Close();
            return vlConjuntoRetorno;
        }

        /// <summary>
        /// Retorna as informações para emissão do Relatório de Controle de Qualidade.
        /// </summary>
        /// <param name="ind_tipo">Compra 1 ou Venda 2.</param>
        /// <param name="nr_lote">Número da Nota</param>
        /// <param name="cd_pedido_compra">Codigo do Pedido de Compra.</param>
        /// <param name="cd_fornecedor">Codigo do Fornecedor.</param>
        /// <param name="cd_pedido_venda">Codigo do Pedido de Venda.</param>
        /// <param name="cd_ordem_producao">Codigo da Ordem de Produção</param>
        /// <param name="cd_cliente">Codigo do Cliente.</param>
        /// <param name="nr_codigo">Codigo do Produto</param>
        /// <param name="dt_inicial_qualidade">Data Inicio da Qualidade</param>
        /// <param name="dt_final_qualidade">Data do Fim da Qualidade</param>
        /// <param name="dt_inicial_producao_recbto">Data Inicio da produção ou do Recebimento</param>
        /// <param name="dt_final_producao_recbto">Data Final da produção ou do  Recebimento.</param>
        /// <returns>DataSet com os dados para emissão do Relatório.</returns>
        public DataSet PesquisarControleQualidade(int ind_tipo, string nr_lote, int cd_pedido_compra, int cd_fornecedor,
                                                    int cd_pedido_venda, int cd_ordem_producao, int cd_cliente, string nr_codigo, DateTime dt_inicial_qualidade,
                                                        DateTime dt_final_qualidade, DateTime dt_inicial_producao_recbto, DateTime dt_final_producao_recbto)
        {
            // Twelve values are sent by position, mixing ints, strings and dates. The list must
            // follow the procedure's declaration exactly, because two adjacent values of the same
            // type would be accepted in the wrong slot without any error.
            return lormero.AcessoDados.SqlHelper.ExecuteDataset(
                      v_connectionstring,
                      c_pr_segmento_usinagem_relatorio_controle_qualidade,
                      MinValueToNull(ind_tipo, nr_lote, cd_pedido_compra, cd_fornecedor, cd_pedido_venda, cd_ordem_producao,
                                        cd_cliente, nr_codigo, dt_inicial_qualidade, dt_final_qualidade, dt_inicial_producao_recbto,
                                            dt_final_producao_recbto));
        }

        /// <summary>
        /// Retorna as informações para emissão do Relatório de Clientes por Produtos.
        /// </summary>
        /// <param name="inicial">Data Inicial.</param>
        /// <param name="final">Data Final.</param>
        /// <param name="cliente">Codigo do Cliente.</param>
        /// <param name="executivo_conta">Codigo do Executivo de Conta.</param>
        /// <param name="codigo_produto">Codigo do Produto.</param>
        /// <param name="tipo">Tipo 1. - Produtos dos Clientes.</param>
        /// <returns>DataSet com os dados para emissão do Relatório.</returns>
        public DataSet PesquisarProdutoCliente(DateTime inicial, DateTime final, int cliente, int executivo_conta, string codigo_produto, int tipo)
        {
            // This uses the OleDb connection, so the Add order must follow the procedure's
            // parameter order, and the explicit Close below is what releases the connection.
            System.Data.OleDb.OleDbConnection vlConectionStringOleDb = new System.Data.OleDb.OleDbConnection(v_connectionstringOleDb);
            vlConectionStringOleDb.Open();
            System.Data.OleDb.OleDbDataAdapter vlAdapter = new System.Data.OleDb.OleDbDataAdapter(c_pr_segmento_usinagem_relatorio_clientes_produto, vlConectionStringOleDb);
            vlAdapter.SelectCommand.CommandType = System.Data.CommandType.StoredProcedure;
            // The date range comes first and the product code is passed as text. Keep this order
            // aligned with the procedure, because OleDb binds by position.
            vlAdapter.SelectCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("@dt_inicial", MinValueToNull(inicial)));
            vlAdapter.SelectCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("@dt_final", MinValueToNull(final)));
            vlAdapter.SelectCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("@cd_cliente", MinValueToNull(cliente)));
            vlAdapter.SelectCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("@cd_executivo_conta", MinValueToNull(executivo_conta)));
            vlAdapter.SelectCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("@nr_codigo_produto", MinValueToNull(codigo_produto)));
            vlAdapter.SelectCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("@tipo", MinValueToNull(tipo)));
            DataSet vlConjuntoRetorno = new DataSet();
            vlAdapter.Fill(vlConjuntoRetorno);
            vlAdapter.Dispose();
            vlConectionStringOleDb.Close();
            return vlConjuntoRetorno;
        }

        /// <summary>
        /// Retorna as informações para emissão do Relatório de Produto por Formulação.
        /// </summary>
        /// <param name="codigoCliente">Codigo do Cliente.</param>
        /// <param name="codigoMateriaPrima">Codigo da Materia Prima.</param>
        /// <param name="codigoCategoriaProduto">Codigo da Categoria do Produto.</param>
        /// <param name="codigoTipoMateriaPrima">Codigo do Tipo da Materia Prima</param>
        /// <param name="codigoBenchmark">Codigo do Benchmark. - Nivel 0 Benchmark:</param>
        /// <param name="codigoDescricaoOlfativa">Codigo da Descrição Olfativa  - Descrição Olfativa.</param>
        /// <param name="valorCustoInicial">Valor do Custo Inicial.</param>
        /// <param name="valorCustoFinal">Valor do Custo Final.</param>
        /// <param name="vendido">Vendido (Marcado).</param>
        /// <param name="datainicial">Data Inicial do Complemento.</param>
        /// <param name="datafinal">Data Final do Complemento.</param>
        /// <returns>DataSet com os dados para emissão do Relatório.</returns>
        public DataSet PesquisarProdutoFormulacao(int codigoCliente, int codigoMateriaPrima, int codigoCategoriaProduto, int codigoTipoMateriaPrima, int codigoBenchmark, int codigoDescricaoOlfativa,
                                                    decimal valorCustoInicial, decimal valorCustoFinal, bool vendido, DateTime datainicial, DateTime datafinal)
        {
            // This uses the OleDb connection, so parameters bind by position. Each Add below must
            // keep its place relative to the procedure's declaration.
            System.Data.OleDb.OleDbConnection vlConectionStringOleDb = new System.Data.OleDb.OleDbConnection(v_connectionstringOleDb);
            vlConectionStringOleDb.Open();
            System.Data.OleDb.OleDbDataAdapter vlAdapter = new System.Data.OleDb.OleDbDataAdapter(c_pr_segmento_usinagem_relatorio_produto_formulacao, vlConectionStringOleDb);
            vlAdapter.SelectCommand.CommandType = System.Data.CommandType.StoredProcedure;
            vlAdapter.SelectCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("@cd_cliente", MinValueToNull(codigoCliente)));
            vlAdapter.SelectCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("@cd_materia_prima", MinValueToNull(codigoMateriaPrima)));
            vlAdapter.SelectCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("@cd_categoria_produto", MinValueToNull(codigoCategoriaProduto)));
            vlAdapter.SelectCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("@cd_tipo_materia_prima", MinValueToNull(codigoTipoMateriaPrima)));
            vlAdapter.SelectCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("@cd_benchmark", MinValueToNull(codigoBenchmark)));
            vlAdapter.SelectCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("@cd_descricao_olfativa", MinValueToNull(codigoDescricaoOlfativa)));
            vlAdapter.SelectCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("@vlr_custo_inicial", MinValueToNull(valorCustoInicial)));
            vlAdapter.SelectCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("@vlr_custo_final", MinValueToNull(valorCustoFinal)));
            // The bool is passed through MinValueToNull like the other values, so what the
            // procedure receives for false depends on that conversion.
            vlAdapter.SelectCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("@ind_vendido", MinValueToNull(vendido)));
            vlAdapter.SelectCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("@data_inicial", MinValueToNull(datainicial)));
            vlAdapter.SelectCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("@data_final", MinValueToNull(datafinal)));
            DataSet vlConjuntoRetorno = new DataSet();
            vlAdapter.Fill(vlConjuntoRetorno);
            vlAdapter.Dispose();
            vlConectionStringOleDb.Close();
            return vlConjuntoRetorno;
        }

        #endregion


        #endregion

    }
}
