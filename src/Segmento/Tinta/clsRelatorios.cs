namespace lormero.Negocio.Segmento.Tinta
{
    using AcessoDados;
    using System;

    using System.Data;
    using System.Data.OleDb;

    /// <summary>
    /// Classe contem as operações específicas de Relatórios de Gestão de Estoque do Segmento de Tinta
    /// </summary>
    public class clsRelatorios : clsBase
    {

        #region Constantes

        private const string c_pr_seleciona_laudo_analize = "pr_segmento_tinta_relatorio_laudo_analise_seleciona";
        private const string c_pr_seleciona_emite_orcamento = "pr_segmento_tinta_relatorio_emite_orcamento";
        private const string c_pr_seleciona_produto_producao_detalhe = "pr_segmento_tinta_relatorio_produto_producao_detalhe";
        private const string c_pr_segmento_tinta_relatorio_pedido_compra_detalhe = "pr_segmento_tinta_relatorio_pedido_compra_detalhe";
        private const string c_pr_segmento_cosmetico_relatorio_pedido_compra_detalhe = "pr_segmento_cosmetico_relatorio_pedido_compra_detalhe";
        private const string c_pr_segmento_tinta_seleciona_estoque_atual = "pr_segmento_tinta_relatorio_estoque_atual";
        private const string c_pr_segmento_tinta_relatorio_mapa_materia_prima = "pr_segmento_tinta_relatorio_mapa_materia_prima";
        private const string c_pr_segmento_tinta_relatorio_mapa_produto = "pr_segmento_tinta_relatorio_mapa_produto";
        private const string c_pr_seleciona_estoque_reposicao = "pr_segmento_tinta_relatorio_estoque_reposicao";
        private const string c_pr_segmento_usinagem_relatorio_produto_markup = "pr_segmento_usinagem_relatorio_produto_markup";
        private const string c_pr_segmento_tinta_relatorio_controle_qualidade = "pr_segmento_tinta_relatorio_controle_qualidade";
        private const string c_pr_segmento_tinta_relatorio_clientes_produto = "pr_segmento_tinta_relatorio_clientes_produto";
        private const string c_pr_segmento_tinta_relatorio_produto_formulacao = "pr_relatorio_segmento_tinta_produto_formulacao";
        private const string c_pr_seleciona_carta_acompanhamento = "pr_segmento_tinta_relatorio_carta_acompanhamento_seleciona";
        private const string c_pr_relatorio_estoque_movimentacao = "pr_segmento_tinta_relatorio_estoque_movimentacao";
        private const string c_pr_relatorio_compra_materia_prima = "pr_segmento_tinta_relatorio_compra_materia_prima";
        private const string c_pr_empresa_ideal_relatorio_compra_materia_prima = "pr_empresa_ideal_relatorio_compra_materia_prima";
        private const string c_pr_relatorio_formula = "pr_empresa_solvatec_relatorio_formulacao";
         private const string c_pr_relatorio_projetos_estatistica = "pr_segmento_tinta_relatorio_projetos_estatistica";
        private const string c_pr_segmento_bebida_relatorio_pedido_compra_detalhe = "pr_segmento_bebida_relatorio_pedido_compra_detalhe";

        #endregion Constantes

        #region Construtores

        /// <summary>
        /// Método Construtor Padrão.
        /// </summary>
        public clsRelatorios()
        {
        }

        #endregion Construtores

        #region Métodos
        /// <summary>
        /// Pesquisa Produto em Produção
        /// </summary>
        /// <param name="codigoOrdemProducao">Ordem de Produção do Produto</param>
        /// <param name="codigoProduto">Código do Produto</param>
        /// <returns>Retorna os dados da Pesquisa</returns>
        public DataSet PesquisarProdutoProducaoDetalhe(int codigoOrdemProducao, int codigoProduto)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona_produto_producao_detalhe, MinValueToNull(
                codigoOrdemProducao,
                codigoProduto));
        }

        /// <summary>
        /// Método responsavel pela emissão do Orçamento
        /// </summary>
        /// <param name="codigoProjetoSolicitacao">Código do Orçamento</param>
        /// <param name="codigousuario">Código do Usuário</param>
        /// <returns>DataSet</returns>
        public DataSet EmiteOrcamento(int codigoProjetoSolicitacao, int codigousuario)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona_emite_orcamento, MinValueToNull(
                codigoProjetoSolicitacao,
                codigousuario));
        }

        /// <summary>
        /// Método responsavel pela emissão do Pedido de Compra
        /// </summary>
        /// <param name="codigoPedidoVenda">Código do Pedido de Compra</param>
        /// <param name="codigousuario">Código do Usuário</param>
        /// <returns>DataSet</returns>
        public DataSet EmitePedidoCompra(int codigoPedidoVenda, int codigousuario)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_segmento_tinta_relatorio_pedido_compra_detalhe, MinValueToNull(
                codigoPedidoVenda,
                codigousuario));
        }


        
        /// <summary>
        /// Método responsavel pela emissão do Pedido de Compra
        /// </summary>
        /// <param name="codigoPedidoVenda">Código do Pedido de Compra</param>
        /// <param name="codigousuario">Código do Usuário</param>
        /// <returns>DataSet</returns>
        public DataSet EmitePedidoCompraCosmetico(int codigoPedidoVenda, int codigousuario)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_segmento_cosmetico_relatorio_pedido_compra_detalhe, MinValueToNull(
                codigoPedidoVenda,
                codigousuario));
        }


        /// <summary>
        /// Método responsavel pela emissão do Pedido de Compra
        /// </summary>
        /// <param name="codigoPedidoVenda">Código do Pedido de Compra</param>
        /// <param name="codigousuario">Código do Usuário</param>
        /// <returns>DataSet</returns>
        public DataSet EmitePedidoCompraBebida(int codigoPedidoVenda, int codigousuario)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_segmento_bebida_relatorio_pedido_compra_detalhe, MinValueToNull(
                codigoPedidoVenda,
                codigousuario));
        }



        /// <summary>
        /// Pesquisa os Estoques Atuais
        /// </summary>
        /// <param name="codigoMateriaPrima">Código da Matéria Prima</param>
        /// <param name="codigoProduto">Código do Produto</param>
        /// <param name="codigoFornecedor">Código do Fornecedor</param>
        /// <param name="valorUnitarioMedio">Inicio do Valor Unitário Médio</param>
        /// <param name="valorUnitarioMedioAte">Fim do Valor Unitário Médio</param>
        /// <param name="estoque">Exibir Estoque</param>
        /// <param name="insumo">Exibir Insumo</param>
        /// <param name="amostra">Exibir Amostra</param>        
        /// <param name="codigoInventario">Código do Inventário</param>
        public DataSet PesquisarEstoqueAtual(int filtro, int codigoMateriaPrima, int codigoProduto, int codigoFornecedor, decimal valorUnitarioMedio, decimal valorUnitarioMedioAte, int estoque, int insumo, int amostra, int codigoInventario, int situacao)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_segmento_tinta_seleciona_estoque_atual, MinValueToNull(
                filtro,
                codigoMateriaPrima,
                codigoProduto,
                codigoFornecedor,
                valorUnitarioMedio,
                valorUnitarioMedioAte,
                estoque,
                insumo,
                amostra,
                codigoInventario,
                situacao));
        }

        /// <summary>
        /// Método responsavel pela emissão do Laudo de Analise
        /// </summary>
        /// <param name="codigoEstoqueMovimentacao">Código do Movimenteção de Estoque</param>
        /// <param name="codigoOrdemProducao">Descrição da Ordem de Produção</param>
        /// <param name="codigoProduto">Código do Produto</param>
        /// <returns>DataSet</returns>
        public DataSet PesquisarLaudoAnalise(int codigoEstoqueMovimentacao, int codigoOrdemProducao, int codigoProduto)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona_laudo_analize, MinValueToNull(
                codigoEstoqueMovimentacao,
                codigoOrdemProducao,
                codigoProduto));
        }

        /// <summary>
        /// Pesquisar as Cartas de Acompanhamento
        /// </summary>
        /// <param name="codigoProduto">Código do Produto</param>
        /// <returns>Retorna os dados da Pesquisa</returns>
        public DataSet PesquisarCartaAcompanhamento(int codigoProduto)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona_carta_acompanhamento, MinValueToNull(
                codigoProduto));
        }

        /// <summary>
        /// Runs the raw-material map procedure over OLE DB and returns whatever result sets it
        /// produces. The connection stays open until Fill has finished and is closed before
        /// returning.
        /// </summary>
        public DataSet PesquisarMapaMateriaPrima(DateTime dataPeriodo,
                                                        int codigoCliente,
                                                        int codigoMateriaPrima,
                                                        int codigoProduto,
                                                        int codigoDominioCategoriaProduto,
                                                        int codigoLinhaProduto,
                                                        int meses)
        {
            OleDbConnection v_connection;  // Cria a conexão com o Banco de Dados.
            OleDbDataAdapter v_adapter;  // Cria o Adaptador para receber os dados.

            // Instancia a conexão.
            v_connection = new OleDbConnection(v_connectionstringOleDb);
            // abrir a conexão
            v_connection.Open();

            // Cria o Adaptador.
            v_adapter = new OleDbDataAdapter(c_pr_segmento_tinta_relatorio_mapa_materia_prima, v_connection);
            // With CommandType.StoredProcedure, the adapter's select text is treated as the
            // procedure name, so the constant must hold only the procedure name.
            v_adapter.SelectCommand.CommandType = CommandType.StoredProcedure;
            // Allows up to 180 seconds instead of the 30-second ADO.NET default, since this map
            // can take longer to build than other queries.
            v_adapter.SelectCommand.CommandTimeout = 180;

            // Preenche os parametros.
            v_adapter.SelectCommand.Parameters.Add(new OleDbParameter("@dt_periodo", MinValueToNull(dataPeriodo)));
            // The OLE DB provider binds parameters by position, not by name, so these Add calls
            // must stay in the same order as the procedure's parameter list.
            v_adapter.SelectCommand.Parameters.Add(new OleDbParameter("@cd_cliente", MinValueToNull(codigoCliente)));
            v_adapter.SelectCommand.Parameters.Add(new OleDbParameter("@cd_materia_prima", MinValueToNull(codigoMateriaPrima)));
            // The product code is sent under the semi-finished-product parameter name; since
            // binding is positional, only its place in the list decides which argument receives
            // it.
            v_adapter.SelectCommand.Parameters.Add(new OleDbParameter("@cd_semi_acabado", MinValueToNull(codigoProduto)));
            v_adapter.SelectCommand.Parameters.Add(new OleDbParameter("@cd_dominio_categoria_produto", MinValueToNull(codigoDominioCategoriaProduto)));
            v_adapter.SelectCommand.Parameters.Add(new OleDbParameter("@cd_dominio_linha", MinValueToNull(codigoLinhaProduto)));
            // The months value goes to the parameter named as a 12-month flag; whatever the caller
            // passes is forwarded unchanged through MinValueToNull.
            v_adapter.SelectCommand.Parameters.Add(new OleDbParameter("@fg_12meses", MinValueToNull(meses)));

            // Fill the DataSet.
            DataSet v_resultado = new DataSet();
            // Fill does not close a connection it did not open itself, so the explicit Open above
            // means the Close below is still needed.
            v_adapter.Fill(v_resultado);

            // Libera os objetos.
            v_adapter.Dispose();
            // Closing the connection returns it to the OLE DB pool. The filled DataSet is
            // disconnected and stays usable after this.
            v_connection.Close();

            return v_resultado;
        }

        /// <summary>
        /// Runs the product map procedure over OLE DB. It takes the same parameters in the same
        /// order as PesquisarMapaMateriaPrima, and only the procedure name differs.
        /// </summary>
        public DataSet PesquisarMapaProduto(DateTime dataPeriodo,
                                                        int codigoCliente,
                                                        int codigoMateriaPrima,
                                                        int codigoProduto,
                                                        int codigoDominioCategoriaProduto,
                                                        int codigoLinhaProduto,
                                                        int meses)
        {
            OleDbConnection v_connection;  // Cria a conexão com o Banco de Dados.
            OleDbDataAdapter v_adapter;  // Cria o Adaptador para receber os dados.

            // Instancia a conexão.
            v_connection = new OleDbConnection(v_connectionstringOleDb);
            // abrir a conexão
            v_connection.Open();

            // Cria o Adaptador.
            v_adapter = new OleDbDataAdapter(c_pr_segmento_tinta_relatorio_mapa_produto, v_connection);
            // The procedure name is used as the command text; it is resolved on the server as a
            // stored procedure.
            v_adapter.SelectCommand.CommandType = CommandType.StoredProcedure;
            // Uses the same 180-second timeout as the raw-material map, overriding the 30-second
            // default.
            v_adapter.SelectCommand.CommandTimeout = 180;

            // Preenche os parametros.
            v_adapter.SelectCommand.Parameters.Add(new OleDbParameter("@dt_periodo", MinValueToNull(dataPeriodo)));
            // Parameters are bound positionally by the OLE DB provider, so this order must match
            // the procedure declaration exactly.
            v_adapter.SelectCommand.Parameters.Add(new OleDbParameter("@cd_cliente", MinValueToNull(codigoCliente)));
            v_adapter.SelectCommand.Parameters.Add(new OleDbParameter("@cd_materia_prima", MinValueToNull(codigoMateriaPrima)));
            v_adapter.SelectCommand.Parameters.Add(new OleDbParameter("@cd_semi_acabado", MinValueToNull(codigoProduto)));
            v_adapter.SelectCommand.Parameters.Add(new OleDbParameter("@cd_dominio_categoria_produto", MinValueToNull(codigoDominioCategoriaProduto)));
            v_adapter.SelectCommand.Parameters.Add(new OleDbParameter("@cd_dominio_linha", MinValueToNull(codigoLinhaProduto)));
            // Whatever the caller passes as months is forwarded to the 12-month flag parameter.
            v_adapter.SelectCommand.Parameters.Add(new OleDbParameter("@fg_12meses", MinValueToNull(meses)));

            // Fill the DataSet.
            DataSet v_resultado = new DataSet();
            // The connection was opened explicitly, so Fill leaves it open afterwards.
            v_adapter.Fill(v_resultado);

            // Libera os objetos.
            v_adapter.Dispose();
            // Closing here, after Fill, is what releases the connection; disposing the adapter
            // does not close it.
            v_connection.Close();

            return v_resultado;
        }

        /// <summary>
        /// Pesquisa o Markup dos Produtos.
        /// </summary>
        /// <param name="codigoCliente">Código do Cliente</param>
        /// <param name="numeroCodigoProduto">Número do Código do Produto</param>
        /// <param name="dataVendaInicial">Data da Venda Inicial</param>
        /// <param name="dataVendaFinal">Data da Venda Final</param>
        /// <param name="numeroMkpInicial">Número do Markup Inicial</param>
        /// <param name="numeroMkpFinal">Número do Markup Final</param>
        /// <param name="codigoCategoriaProduto">Código da Categoria do Produto</param>
        /// <param name="ordenacao">Ordenação</param>
        /// <returns>Retorna os dados da Pesquisa</returns>
        public DataSet PesquisarProdutoMarkup(int codigoCliente,
                                                string numeroCodigoProduto,
                                                DateTime dataVendaInicial,
                                                DateTime dataVendaFinal,
                                                decimal numeroMkpInicial,
                                                decimal numeroMkpFinal,
                                                int codigoCategoriaProduto,
                                                int ordenacao)
        {
            // This method keeps the default command timeout, unlike the map reports.
            OleDbConnection v_connection;  // Cria a conexão com o Banco de Dados.
            OleDbDataAdapter v_adapter;  // Cria o Adaptador para receber os dados.

            // Instancia a conexão.
            v_connection = new OleDbConnection(v_connectionstringOleDb);
            // abrir a conexão
            v_connection.Open();

            // Cria o Adaptador.
            v_adapter = new OleDbDataAdapter(c_pr_segmento_usinagem_relatorio_produto_markup, v_connection);
            // The command text is interpreted as a stored procedure name.
            v_adapter.SelectCommand.CommandType = CommandType.StoredProcedure;

            // Preenche os parametros.
            v_adapter.SelectCommand.Parameters.Add(new OleDbParameter("@cd_cliente", MinValueToNull(codigoCliente)));
            // The product code is a string here, not an int, and is sent as the procedure's
            // product-number filter.
            v_adapter.SelectCommand.Parameters.Add(new OleDbParameter("@nr_codigo_produto", MinValueToNull(numeroCodigoProduto)));
            // The sale-date range and markup range are sent as separate lower and upper bounds, in
            // pairs; their order within each pair must follow the procedure.
            v_adapter.SelectCommand.Parameters.Add(new OleDbParameter("@dt_venda_inicial", MinValueToNull(dataVendaInicial)));
            v_adapter.SelectCommand.Parameters.Add(new OleDbParameter("@dt_venda_final", MinValueToNull(dataVendaFinal)));
            v_adapter.SelectCommand.Parameters.Add(new OleDbParameter("@mkp_inicial", MinValueToNull(numeroMkpInicial)));
            v_adapter.SelectCommand.Parameters.Add(new OleDbParameter("@mkp_final", MinValueToNull(numeroMkpFinal)));
            v_adapter.SelectCommand.Parameters.Add(new OleDbParameter("@cd_categoria_produto", MinValueToNull(codigoCategoriaProduto)));
            // The ordering selector is an int whose meaning is decided by the procedure; it is
            // passed on unchanged.
            v_adapter.SelectCommand.Parameters.Add(new OleDbParameter("@ordem", MinValueToNull(ordenacao)));

            // Fill the DataSet.
            DataSet v_result = new DataSet();
            // Fill runs on the already open connection and leaves it open.
            v_adapter.Fill(v_result);

            // Libera os objetos.
            v_adapter.Dispose();
            // The connection must be closed after Fill, because Fill does not close a connection
            // opened by the caller.
            v_connection.Close();

            return v_result;
        }

        /// <summary>
        /// Pesquisa do Controle Qualidade
        /// </summary>
        /// <param name="ind_tipo">Tipo de Busca</param>
        /// <param name="nr_lote">Número do Lote</param>
        /// <param name="cd_pedido_compra">Código do Pedido de Compra</param>
        /// <param name="cd_fornecedor">Código do Fornecedor</param>
        /// <param name="cd_pedido_venda">Código do Pedido de Venda</param>
        /// <param name="cd_ordem_producao">Código da Ordem de Produção</param>
        /// <param name="cd_cliente">Código do Cliente</param>
        /// <param name="nr_codigo">Número do Código</param>
        /// <param name="dt_inicial_qualidade">Data do Controle de Qualidade Inicial</param>
        /// <param name="dt_final_qualidade">Data do Controle de Qualidade Final</param>
        /// <param name="dt_inicial_producao_recbto">Data Inicial da Produção ou do Recebimento</param>
        /// <param name="dt_final_producao_recbto">Data Final da Produção ou do Recebimento</param>        
        /// <returns>Retorna os dados da Pesquisa</returns>
        public DataSet PesquisarControleQualidade(int ind_tipo,
                                                  string nr_lote,
                                                  int cd_pedido_compra,
                                                  int cd_fornecedor,
                                                  int cd_pedido_venda,
                                                  int cd_ordem_producao,
                                                  int cd_cliente,
                                                  string nr_codigo,
                                                  DateTime dt_inicial_qualidade,
                                                  DateTime dt_final_qualidade,
                                                  DateTime dt_inicial_producao_recbto,
                                                  DateTime dt_final_producao_recbto)
        {
            // SqlHelper.ExecuteDataset with a value list assigns the values to the procedure's
            // parameters by position, so the argument order here must match the procedure's
            // declared order.
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_segmento_tinta_relatorio_controle_qualidade, MinValueToNull(
                ind_tipo,
                nr_lote,
                cd_pedido_compra,
                cd_fornecedor,
                cd_pedido_venda,
                cd_ordem_producao,
                cd_cliente,
                nr_codigo,
                dt_inicial_qualidade,
                dt_final_qualidade,
                dt_inicial_producao_recbto,
                dt_final_producao_recbto));
        }

        /// <summary>
        /// Método responsavel pela Pesquisa de Produto por Cliente
        /// </summary>
        /// <param name="inicial">Data Inicial</param>
        /// <param name="final">Data Final</param>
        /// <returns>DataSet</returns>
        public DataSet PesquisarProdutoCliente(DateTime inicial,
                                               DateTime final,
                                               int cliente, 
                                               int executivo_conta,
                                               int produto,
                                               int tipo)
        {
            // Builds the customer-product report over OLE DB with an explicitly opened connection.
            OleDbConnection v_connection;  // Cria a conexão com o Banco de Dados.
            OleDbDataAdapter v_adapter;  // Cria o Adaptador para receber os dados.

            // Instancia a conexão.
            v_connection = new OleDbConnection(v_connectionstringOleDb);
            // abrir a conexão
            v_connection.Open();

            // Cria o Adaptador.
            v_adapter = new OleDbDataAdapter(c_pr_segmento_tinta_relatorio_clientes_produto, v_connection);
            // The command text is the procedure name, resolved on the server.
            v_adapter.SelectCommand.CommandType = CommandType.StoredProcedure;

            // Preenche os parametros.
            v_adapter.SelectCommand.Parameters.Add(new OleDbParameter("@dt_inicial", MinValueToNull(inicial)));
            // The date range is sent as two separate bounds, in the order the procedure declares
            // them.
            v_adapter.SelectCommand.Parameters.Add(new OleDbParameter("@dt_final", MinValueToNull(final)));
            v_adapter.SelectCommand.Parameters.Add(new OleDbParameter("@cd_cliente", MinValueToNull(cliente)));
            v_adapter.SelectCommand.Parameters.Add(new OleDbParameter("@cd_executivo_conta", MinValueToNull(executivo_conta)));
            v_adapter.SelectCommand.Parameters.Add(new OleDbParameter("@produto", MinValueToNull(produto)));
            // The type selector is forwarded unchanged; its values are defined by the procedure.
            v_adapter.SelectCommand.Parameters.Add(new OleDbParameter("@tipo", MinValueToNull(tipo)));

            // Fill the DataSet.
            DataSet v_result = new DataSet();
            // Fill reuses the open connection and does not close it.
            v_adapter.Fill(v_result);

            // Libera os objetos.
            v_adapter.Dispose();
            // Closing after Fill releases the connection back to the pool.
            v_connection.Close();

            return v_result;
        }

        /// <summary>
        /// Método responsavel pela Emissão dos Relatório de Movimentação de Estoque
        /// </summary>
        /// <param name="ind_tipo">Tipo de Matéria Prima (0-Totos Registro, 1-Estoque Atual, 2-Virtual) </param>
        /// <param name="datainicial">Data da Movimentação Inicial</param>
        /// <param name="datafinal">Data da Movimentação Final</param>
        /// <param name="nr_lote">Número do Lote</param>
        /// <param name="ind_tipo_material">Tipo de Material Matéria Prima(2) / Semi Acabado(1) / Produto Final(0)</param>
        /// <returns>DataSet</returns>
        public DataSet MovimentacaoEstoque(int ind_tipo, DateTime datainicial, DateTime datafinal, string nr_lote, int cd_codigo, int ind_tipo_material)
        {
            // Values are matched by position, so ind_tipo must stay first and ind_tipo_material
            // last, as the procedure expects.
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_relatorio_estoque_movimentacao, MinValueToNull(
                ind_tipo,
                datainicial,
                datafinal,
                nr_lote,
                cd_codigo,
                ind_tipo_material));
        }

        /// <summary>
        /// Realiza a pesquisa dos produtos formulaçao
        /// </summary>
        public DataSet PesquisarProdutoFormulacao(int codigoCliente,
                                               int codigoMateriaPrima,                                                 
                                               int codigoProduto,
                                               int codigoCategoriaProduto,
                                               int codigoFamiliaProduto,
                                               int codigoPaletaCor,
                                               decimal  valorCustoInicial,
                                               decimal  valorCustoFinal,                                               
                                               bool vendido,
                                               DateTime datainicial,
                                               DateTime datafinal,
                                               int codigoLinha)
        {
            // Builds the formulation report over OLE DB; the connection is opened before the
            // adapter is created.
            OleDbConnection v_connection;  // Cria a conexão com o Banco de Dados.
            OleDbDataAdapter v_adapter;  // Cria o Adaptador para receber os dados.

            // Instancia a conexão.
            v_connection = new OleDbConnection(v_connectionstringOleDb);
            // abrir a conexão
            v_connection.Open();

            // Cria o Adaptador.
            v_adapter = new OleDbDataAdapter(c_pr_segmento_tinta_relatorio_produto_formulacao, v_connection);
            // The command text is treated as the stored procedure name.
            v_adapter.SelectCommand.CommandType = CommandType.StoredProcedure;

            // Preenche os parametros.
            v_adapter.SelectCommand.Parameters.Add(new OleDbParameter("@cd_cliente", MinValueToNull(codigoCliente)));            
            // Parameters are positional under OLE DB, so the order of these twelve Add calls must
            // match the procedure.
            v_adapter.SelectCommand.Parameters.Add(new OleDbParameter("@cd_materia_prima", MinValueToNull(codigoMateriaPrima)));
            // The product code is sent under the base parameter name; only its position decides
            // binding.
            v_adapter.SelectCommand.Parameters.Add(new OleDbParameter("@cd_base", MinValueToNull(codigoProduto)));
            v_adapter.SelectCommand.Parameters.Add(new OleDbParameter("@cd_dominiocategoria_produto", MinValueToNull(codigoCategoriaProduto)));
            v_adapter.SelectCommand.Parameters.Add(new OleDbParameter("@cd_dominio_familia_produto", MinValueToNull(codigoFamiliaProduto)));
            v_adapter.SelectCommand.Parameters.Add(new OleDbParameter("@cd_dominio_paleta_cor", MinValueToNull(codigoPaletaCor)));
            // The cost range is sent as a lower and an upper bound, in that order.
            v_adapter.SelectCommand.Parameters.Add(new OleDbParameter("@vlr_custo_inicial", MinValueToNull(valorCustoInicial)));
            v_adapter.SelectCommand.Parameters.Add(new OleDbParameter("@vlr_custo_final", MinValueToNull(valorCustoFinal)));            
            // The sold flag is a bool passed through MinValueToNull, unlike the int flags used
            // elsewhere.
            v_adapter.SelectCommand.Parameters.Add(new OleDbParameter("@ind_vendido", MinValueToNull(vendido)));
            v_adapter.SelectCommand.Parameters.Add(new OleDbParameter("@data_inicial", MinValueToNull(datainicial)));
            v_adapter.SelectCommand.Parameters.Add(new OleDbParameter("@data_final", MinValueToNull(datafinal)));
            // The product line goes last, matching the procedure's final parameter.
            v_adapter.SelectCommand.Parameters.Add(new OleDbParameter("@cd_dominio_linha_produto", MinValueToNull(codigoLinha)));

            // Fill the DataSet.
            DataSet v_result = new DataSet();
            // Fill leaves the explicitly opened connection open.
            v_adapter.Fill(v_result);

            // Libera os objetos.
            v_adapter.Dispose();
            // This Close is what releases the connection after the data has been read.
            v_connection.Close();

            return v_result;
        }

        /// <summary>
        /// Método responsavel pela pesquisa do Estoque de Reposição
        /// </summary>
        /// <param name="dataValidadeInicial">Data de Validação Inicial</param>
        /// <param name="dataValidadeFinal">Data de Validade Final</param>
        /// <param name="valorCustoAquisicao">Valor de Custo de Aquisição</param>
        /// <param name="valorCustoAquisicaoAte">Valor de Custo de Aquisição Final</param>
        /// <param name="codigoMateriaPrima">Código da Matéria Prima</param>
        /// <param name="codigoProduto">Código do Produto</param>
        /// <returns>DataSet</returns>
        public DataSet PesquisarEstoqueReposicao(DateTime dataValidadeInicial, DateTime dataValidadeFinal, decimal valorCustoAquisicao, decimal valorCustoAquisicaoAte, int codigoMateriaPrima, int codigoProduto, int ind_produto)
        {
            // Values are matched positionally: validity dates first, then acquisition cost bounds,
            // then codes and the product indicator.
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona_estoque_reposicao, MinValueToNull(
                dataValidadeInicial,
                dataValidadeFinal, 
                valorCustoAquisicao,
                valorCustoAquisicaoAte,
                codigoMateriaPrima,
                codigoProduto,
                ind_produto));
        }

        /// <summary>
        /// RELATÓRIO DE COMPRAS DE MATERIAS PRIMAS EM ORDEM CRONOLÓGICA
        /// </summary>
        /// <param name="situacao">Situação</param>
        /// <param name="codigoFornecedor">Código do Fornecedor</param>
        /// <param name="dataCompraInicial">DAta de Compra Inicial</param>
        /// <param name="dataCompraFinal">Data de Compra Final</param>
        /// <param name="dataRecebimentoInicial">DAta de Recebimento Inicial</param>
        /// <param name="dataRecebimentoFinal">Data de Recebimento Final</param>
        /// <returns>DataSet</returns>
        public DataSet PesquisarCompraMateriaPrima(Boolean situacao, int codigoFornecedor,
                                                    DateTime dataCompraInicial, DateTime dataCompraFinal, 
                                                   DateTime dataPrevisaoEntregaInicial, DateTime dataPrevisaoEntregaFinal,
                                                   string codigoMateriaPrima,
                                                    DateTime dataRecebimentoInicial, DateTime dataRecebimentoFinal)
        {
            // Nine values are matched to the procedure by position; the material code is a string,
            // placed between the delivery-forecast dates and the receipt dates.
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_relatorio_compra_materia_prima, MinValueToNull(
                situacao, 
                codigoFornecedor,
                dataCompraInicial, dataCompraFinal, 
                dataPrevisaoEntregaInicial, dataPrevisaoEntregaFinal, 
                codigoMateriaPrima, 
                (dataRecebimentoInicial == DateTime.MinValue ? DateTime.MinValue : dataRecebimentoInicial), 
                (dataRecebimentoFinal == DateTime.MinValue ? DateTime.MinValue : dataRecebimentoFinal)));
        }


        /// <summary>
        /// Método responsavel pela emissão dos Relatorios de compra de Materia Prima
        /// </summary>
        public DataSet PesquisarCompraMateriaPrimaIdeal(Boolean situacao, int codigoFornecedor,
                                                    DateTime dataCompraInicial, DateTime dataCompraFinal,
                                                   DateTime dataPrevisaoEntregaInicial, DateTime dataPrevisaoEntregaFinal,
                                                   string codigoMateriaPrima,
                                                    DateTime dataRecebimentoInicial, DateTime dataRecebimentoFinal,
                                                    string xmlDepartamentoFamilia)
        {
            // Same argument order as PesquisarCompraMateriaPrima, with the department/family XML
            // string added as the last value.
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_empresa_ideal_relatorio_compra_materia_prima, MinValueToNull(
                situacao,
                codigoFornecedor,
                dataCompraInicial, dataCompraFinal,
                dataPrevisaoEntregaInicial, dataPrevisaoEntregaFinal,
                codigoMateriaPrima,
                (dataRecebimentoInicial == DateTime.MinValue ? DateTime.MinValue : dataRecebimentoInicial),
                (dataRecebimentoFinal == DateTime.MinValue ? DateTime.MinValue : dataRecebimentoFinal),
                xmlDepartamentoFamilia));
        }






        /// <summary>
        /// Runs the formulation procedure for a single product code.
        /// </summary>
        public DataSet Formula(int CodigoProduto)
        {
            // The single code is passed as the only positional value of the procedure.
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_relatorio_formula, MinValueToNull(CodigoProduto));
        }

        /// <summary>
        /// Carrega a consulta de estatística de projetos.
        /// </summary>
        /// <param name="dataInicial">data inicial de consulta</param>
        /// <param name="dataFinal">data final de consulta</param>
        /// <param name="codigoExecutivoConta">código do executivo de conta.</param>
        /// <param name="codigoCliente">código do cliente.</param>
        /// <returns>dados referentes à estatística de projetos.</returns>
        public DataSet PesquisarProjetosEstatistica(DateTime dataInicial, DateTime dataFinal, int codigoExecutivoConta, int codigoCliente)
        {
            // Builds the project statistics report over OLE DB with an explicitly opened
            // connection.
            OleDbConnection v_connection;  // Cria a conexão com o Banco de Dados.
            OleDbDataAdapter v_adapter;  // Cria o Adaptador para receber os dados.

            // Instancia a conexão.
            v_connection = new OleDbConnection(v_connectionstringOleDb);
            // The connection is opened before Fill, so Fill will not open or close it itself.
            v_connection.Open();

            // Cria o Adaptador.
            v_adapter = new OleDbDataAdapter(c_pr_relatorio_projetos_estatistica, v_connection);
            // The command text is the stored procedure name.
            v_adapter.SelectCommand.CommandType = CommandType.StoredProcedure;

            // Preenche os parametros.
            v_adapter.SelectCommand.Parameters.Add(new OleDbParameter("@dt_inicial", MinValueToNull(dataInicial)));
            // The date range is sent as two bounds, followed by the account-executive and customer
            // codes, in the procedure's declared order.
            v_adapter.SelectCommand.Parameters.Add(new OleDbParameter("@dt_final", MinValueToNull(dataFinal)));
            v_adapter.SelectCommand.Parameters.Add(new OleDbParameter("@cd_executivo_conta", MinValueToNull(codigoExecutivoConta)));
            // The customer code is the last positional parameter.
            v_adapter.SelectCommand.Parameters.Add(new OleDbParameter("@cd_cliente", MinValueToNull(codigoCliente))); 
           
            // Fill the DataSet.
            DataSet v_result = new DataSet();
            // Fill reads all result sets into the DataSet on the open connection.
            v_adapter.Fill(v_result);

            // Libera os objetos.
            v_adapter.Dispose();
            // Closing after Fill releases the connection; the returned DataSet does not depend on
            // it.
            v_connection.Close();

            return v_result;
        }
        #endregion Métodos
    }
}
