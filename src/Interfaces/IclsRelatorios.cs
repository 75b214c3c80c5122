/*
 * Declares the business layer's report queries. Each method takes its filters as plain arguments
 * and returns a result: a DataSet in every case except PesquisarEtiquetas, which returns a
 * DataTable, and DataMatrix, which returns a string. The interface has no properties or loading
 * step, so nothing has to be set up through it before a call. No method takes pageSize or
 * pageNumber. Many filters come as adjacent start/end DateTime pairs or runs of same-typed ints
 * that are matched only by position. Several reports are overloaded, so the argument list decides
 * which query runs.
 */
using lormero.Negocio.Interfaces.Segmento;
using System;
using System.Data;
namespace lormero.Negocio.Interfaces
{
    /// <summary>
    /// Descrição resumida de IclsRelatorios
    /// </summary>
    public interface IclsRelatorios
    {
        /// <summary>
        /// Both leading codes are plain ints, so swapping codigoOrdemServico and
        /// codigoFaturamentoParcela still compiles but queries with the wrong keys.
        /// </summary>
        DataSet PesquisarNotaFiscalDetalhe(int codigoOrdemServico, int codigoFaturamentoParcela, bool reemissao, int codigoUsuario);
        DataSet PesquisarProdutoProducaoDetalhe(int codigoOrdemProducao, int codigoProduto);
        /// <summary>
        /// This is the two-code form. The overload below adds four more ints after the same two
        /// codes, ending in quantidadeOleoFormulacao, which is typed as int rather than decimal.
        /// </summary>
        DataSet PesquisarProdutoDesenvolvimentoDetalhe(int codigoProjetoSolicitacao, int codigoProjetoDesenvolvimento);
        DataSet PesquisarProdutoDesenvolvimentoDetalhe(int codigoProjetoSolicitacao, int codigoProjetoDesenvolvimento, int codigoMateriaPrima, int tipoImpressao, int codigoFormulacao, int quantidadeOleoFormulacao);
        DataSet PesquisarLaudoAnalise(int codigoOrdemProducao, int codigoProduto);
        DataSet PesquisarCartaAcompanhamento(int codigoProjetoSolicitacao, int codigoProjetoSolicitacaoBriefing, int codigoUsuario);
        DataSet MovimentacaoEstoque(int ind_tipo, DateTime datainicial, DateTime datafinal, string nr_lote, int cd_codigo, int ind_tipo_material);
        /// <summary>
        /// There are thirteen filters, and codigoMateriaPrima and codigoIngrediente are ints here.
        /// PesquisarCompraMateriaPrima takes the same two filters as strings, so a value cannot
        /// move between the calls without conversion.
        /// </summary>
        DataSet PesquisarEstoqueAtual(int filtro, int codigoMateriaPrima, int codigoIngrediente, int codigoProduto, int codigoFornecedor, int codigoTipoProduto, int codigoDescricaoOlfativa, int codigoCategoriaProduto, decimal valorUnitarioMedio, decimal valorUnitarioMedioAte, int estoque, int insumoInterno, int amostra);
        /// <summary>
        /// The four-argument overload further down ends with the same validity dates and cost range
        /// but has no type, olfactory or category codes in front.
        /// </summary>
        DataSet PesquisarEstoqueReposicao(int codigoTipoProduto, int codigoDescricaoOlfativa, int codigoCategoriaProduto, DateTime dataValidadeInicial, DateTime dataValidadeFinal, decimal valorCustoAquisicao, decimal valorCustoAquisicaoAte);
        DataSet PesquisarClienteTipoCliente(int codigoTipoCliente);
        /// <summary>
        /// Four adjacent DateTime arguments must keep their order: purchase start, purchase end,
        /// delivery-forecast start, delivery-forecast end.
        /// </summary>
        DataSet PesquisarCompraMateriaPrima(int codigoTipoProduto, int codigoDescricaoOlfativa, int codigoCategoriaProduto, bool situacao, int codigoFornecedor, DateTime dataCompraInicial, DateTime dataCompraFinal, DateTime dataPrevisaoEntregaInicial, DateTime dataPrevisaoEntregaFinal, string codigoMateriaPrima, string codigoIngrediente);
        DataSet PesquisarCartaCorrecao(int codigoFaturamento);
        DataSet PesquisarControleQualidade(int ind_tipo, string nr_lote, int cd_pedido_compra, int cd_fornecedor, int cd_pedido_venda, int cd_ordem_producao, int cd_cliente, string nr_codigo, DateTime dt_inicial_qualidade, DateTime dt_final_qualidade, DateTime dt_inicial_producao_recbto, DateTime dt_final_producao_recbto);
        /// <summary>
        /// This report takes twenty-one arguments. flagPago is an int but Antecipado is a bool,
        /// whereas PesquisarClientesReceber takes Antecipado as an int. The three date pairs run
        /// expense, due date, then payment, each start before end.
        /// </summary>
        DataSet PesquisarContasPagar(int codigoFornecedor,
            int codigoContaContabil,
            int codigoContaContabilDespesa,
            DateTime dataDespesaInicial,
            DateTime dataDespesaFinal,
            DateTime dataVencimentoInicial,
            DateTime dataVencimentoFinal,
            DateTime dataPagamentoInicial,
            DateTime dataPagamentoFinal,
            int flagPago,
            int orderBy,
            int filial,
            string numeroDocumento,
            int banco,
            int codiocentrocusto,
            int incluircomissoes,
            int tipoDocumento,
            int tipoDocumentoPagamento,
            bool Antecipado,
            int codigoUsuarioLogado,
            int relacionadoAntecipacao);

        DataSet PesquisarClientesFaturamento(DateTime dataInicial, DateTime dataFinal, int codigoCliente, int codigoExecutivoConta, int codigoCategoriaProduto, int codigoTipoCliente, int filial, string UF, string cidade);
        DataSet PesquisarClientesFaturamentoRepresentatividade(DateTime dataInicial, DateTime dataFinal, int codigoCliente, int top, int codigoExecutivoConta, int codigoTipoCliente, int filial, int seEmpresa);
        /// <summary>
        /// This overload takes a single reference date. The next one replaces it with a start/end
        /// pair and appends codigoTipoDocumento and codigoBanco.
        /// </summary>
        DataSet PesquisarClientesInadimplentes(int codigoCliente, DateTime dateReferencia, int codigoExecutivoConta, string codigoOcorrencia, int tipoOrdenacao);
        DataSet PesquisarClientesInadimplentes(int codigoCliente, DateTime dateReferenciaInicio, DateTime dateReferenciaFim, int codigoExecutivoConta, string codigoOcorrencia, int tipoOrdenacao, int codigoTipoDocumento, int codigoBanco);
        DataSet PesquisarClientesProdutoNaoComprado(int codigoCliente, int qtdeMeses);
        /// <summary>
        /// This report takes twenty-five positional arguments. clienteRecebido, Antecipado,
        /// faturados and antecipacao are int flags, only consolidado is a bool, and Itens is a
        /// string. Adding or moving a filter means changing every caller and implementation
        /// together.
        /// </summary>
        DataSet PesquisarClientesReceber(int codigoCliente, DateTime dataDespesaInicial, DateTime dataDespesaFinal, DateTime dataVencimentoInicial, DateTime dataVencimentoFinal, DateTime dataRecebimentoInicial, DateTime dataRecebimentoFinal, int clienteRecebido, int orderBy, int filial, string numeroDocumento, int banco, int codigocentrocusto, int tipo, int codigoTipoDocumento, int Antecipado, int codigoExecutivoConta, string Itens, int TipoCliente, int codigoGrupoCliente, int codigoUsuarioLogado, bool consolidado, int faturados, int ind_aprensentacao, int antecipacao);
        DataTable PesquisarEtiquetas(string codigoProduto);
        DataSet PesquisarNotasFiscaisEmitidas(DateTime dataInicial, DateTime dataFinal, int codigoCliente, int codigoOperacaoFiscal, int tipoOrdenacao, int tipoNota, int status, int cdGrupoCliente, int tipoVenda, int tipoNF);
        DataSet PesquisarProdutoFormulacao(int codigoCliente, int codigoMateriaPrima, int codigoCategoriaProduto, int codigoTipoMateriaPrima, int codigoBenchmark, int codigoDescricaoOlfativa, decimal valorCustoInicial, decimal valorCustoFinal, bool vendido, DateTime datainicial, DateTime datafinal, string variante, int codigoProduto);
        DataSet PesquisarProdutoMarkup(int codigoCliente, string numeroCodigoProduto, DateTime dataVendaInicial, DateTime dataVendaFinal, decimal numeroMkpInicial, decimal numeroMkpFinal, int codigoCategoriaProduto, int ordenacao, int tipoordenacao);
        DataSet PesquisarProjetosPotencial(int codigoCliente, int codigoMateriaPrima, int codigoTipoProduto, int numeroPotencialKgInicial, int numeroPotencialKgFinal, decimal valorPotencialInicial, decimal valorPotencialFinal, DateTime dataInicio, DateTime DataFinal, int tipoModelo);
        DataSet PesquisarExecutivoContaVisitas(int codigoCliente, int codigoPessoaResponsavel, DateTime dataAgendamentoInicial, DateTime dataAgendamentoFinal, int codigoTipoVisita, DateTime dataAlteracaoInicial, DateTime dataAlteracaoFinal, DateTime dataRetornoDe, DateTime dataRetornoAte);
        /// <summary>
        /// Two billing date pairs with near-identical names,
        /// datainicialfaturamento/datafinalfaturamento and datainicialfat/datafinalfat, sit side by
        /// side. Swapping them compiles silently.
        /// </summary>
        DataSet PesquisarPedidoEntrega(int codigoCliente, DateTime dataPedidoInicial, DateTime dataPedidoFinal, int intOrdem, int indFaturado, DateTime datainicialfaturamento, DateTime datafinalfaturamento, DateTime datainicialfat, DateTime datafinalfat, int filial, int codigopedido, string codigoproduto, int codigoCategoria, int codigoSubCategoria, int codigoTipoProduto, string ds_uf, int tipoDetalhamento, int codigoExecutivo, int codigoOperador);
        DataSet PesquisarProjetosEstatistica(DateTime dataInicial, DateTime dataFinal, int codigoExecutivoConta, int codigoCliente);
        DataSet PesquisarCurvaABC(DateTime dataInicial, DateTime dataFinal, int codigoUsuarioLogado, int codigoExecutivoConta);
        /// <summary>
        /// Its parameter list is identical to PesquisarMapaProduto's, so only the method name
        /// chooses which map is returned.
        /// </summary>
        DataSet PesquisarMapaMateriaPrima(DateTime dataPeriodo, int codigoCliente, int codigoMateriaPrima, int codigoCategoriaProduto, int codigoTipoProduto, int meses);
        DataSet PesquisarExecutivoContaForecastResultadoDetalhado(int codigoExecutivoConta, DateTime dataInicial, DateTime dataFinal);
        DataSet PesquisarMapaProduto(DateTime dataPeriodo, int codigoCliente, int codigoMateriaPrima, int codigoCategoriaProduto, int codigoTipoProduto, int meses);
        DataSet PesquisarExecutivoContaForecastRanking(int codigoExecutivoConta, DateTime dataPeriodo);
        DataSet PesquisarExecutivoContaComissao(int codigoExecutivoConta, int codigoCliente, DateTime dataPeriodo, int status);
        DataSet PesquisarExecutivoContaAbrangencia(int executivo_conta, int tipo_cliente, int regiao, DateTime dataAtivacaoIncial, DateTime dataAtivacaoFinal, int codigoUsuarioLogado);
        /// <summary>
        /// The period arrives as separate int ano and mes rather than a DateTime. The bank-display
        /// flag is the bool named abresentaBanco.
        /// </summary>
        DataSet PesquisarCashFlow(int diario, int ano, int mes, int banco, bool abresentaBanco, int moeda, bool excluirMovimentacoes, bool fg_matriz);
        /// <summary>
        /// This takes the same arguments as PesquisarBudgetSintetico, plus tipoContaContabil and
        /// the ContaContabil string inserted after ano. Years are ints, while mesDe and mesAte are
        /// DateTime values.
        /// </summary>
        DataSet PesquisarBudgetAnalitico(int ano, int tipoContaContabil, string ContaContabil, bool MovimentacaoContas, int centroCusto, int anoFinal, DateTime mesDe, DateTime mesAte, int tipoApresentacao);
        DataSet PesquisarBudgetSintetico(int ano, bool MovimentacaoContas, int centroCusto, int anoFinal, DateTime mesDe, DateTime mesAte, int tipoApresentacao);
        DataSet PesquisarProdutoCliente(DateTime inicial, DateTime final, int cliente, int executivo_conta, int centro_custo, string codigo_produto, string ds_produto, int tipo, int saida, int analise, int tipoItens, int tipoCliente, int catProduto, int subCatProduto, int codigoTipoProduto, bool fgTelaMapaComparativoVenda, int acessorio, bool excluiipist, int tipoAgrupamento, int cdGrupoCliente, string uf, bool emissaoConsolidadaEmpresas);
        /// <summary>
        /// This is the only report here that accepts a sort expression. It sits before nomeProjeto,
        /// and the method still takes no paging arguments.
        /// </summary>
        DataSet PesquisarAcompanhamentoProjeto(DateTime dt_inicial, DateTime dt_final, int ind_houve_venda, int cliente, int projeto_solicitacao, int executivo_conta, string strSortExpression, string nomeProjeto);
        DataSet PesquisarEstoqueVencer(int filtro, int codigoMateriaPrima, int codigoIngrediente, int codigoProduto, int codigoFornecedor, DateTime datareferencia, DateTime dataValidadeInicial, DateTime dataValidadeFinal, int codigoEstoque);
        DataSet EmitePedidoCompra(int codigoPedidoVenda, int codigousuario);
        DataSet PesquisaHoraForno(int codigoCliente);
        /// <summary>
        /// Its (cliente, inicial, final) signature is shared with PesquisarDesengraxe,
        /// PesquisarExpedicao and PesquisarRetrabalho, so only the name selects the report.
        /// </summary>
        DataSet PesquisarOSAberta(int cliente, DateTime inicial, DateTime final);
        DataSet PesquisarDesengraxe(int cliente, DateTime inicial, DateTime final);
        DataSet PesquisarExpedicao(int cliente, DateTime inicial, DateTime final);
        DataSet PesquisarRetrabalho(int cliente, DateTime inicial, DateTime final);
        DataSet PesquisarListaPreco(int codigoCliente);
        DataSet PesquisarEstoqueReposicao(DateTime dataValidadeInicial, DateTime dataValidadeFinal, decimal valorCustoAquisicao, decimal valorCustoAquisicaoAte);
        /// <summary>
        /// The final bool parameter has the same name as the method, DataMatrix.
        /// </summary>
        string DataMatrix(int codigoPedidoVenda, int codigoTipoServicoPostagem, int codigoProduto, bool DataMatrix);

    }
}
