/*
 * Fetches report data from the database and, for two reports, writes files. Almost every public
 * method puts its filters in a fixed order, runs one stored procedure and returns the rows as a
 * DataSet, a DataTable, one DataRow or one string. There are two call paths. The SqlHelper path
 * uses the SQL connection string and passes an object array that is matched to the procedure's
 * parameters by position. The OleDb path opens its own connection with the OleDb string, adds
 * parameters one by one, fills a DataSet and closes the connection. Nearly every value on both
 * paths passes through MinValueToNull, and the class itself uses int.MinValue and
 * DateTime.MinValue to fill filters that an overload does not take. The attachment rows from one
 * procedure can be packed into a zip, and the general invoice result can be written as a
 * pipe-delimited text file.
 */
using System;
using lormero.AcessoDados;
using lormero.Negocio.Interfaces;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.IO.Packaging;

namespace lormero.Negocio
{
    /// <summary>
    /// Implements IclsRelatorios on top of clsBase, which supplies v_connectionstring,
    /// v_connectionstringOleDb and MinValueToNull, since none of them is declared here. The only
    /// instance state is the Consolidado flag. One instance can therefore serve many reports,
    /// provided that flag is set before the one call that reads it.
    /// </summary>
    public class clsRelatorios : clsBase, IclsRelatorios
    {
        #region PROCs Publicos
        /// <summary>
        /// Names of the stored procedures the methods below call. Several methods pass a procedure
        /// name as an inline literal instead. Changing a value here changes which database
        /// procedure runs. Each procedure's parameter list must keep matching the order in which
        /// its calling method sends values, because neither path binds by name.
        /// </summary>
        private const string c_pr_relatorio_tabela_preco = "pr_relatorio_tabela_preco";
        private const string c_pr_seleciona_laudo_analize = "pr_relatorio_laudo_analise_seleciona";
        private const string c_pr_seleciona_carta_acompanhamento = "pr_relatorio_carta_acompanhamento_seleciona";
        private const string c_pr_relatorio_nota_fiscal_detalhe = "pr_relatorio_nota_fiscal_detalhe";
        private const string c_pr_seleciona_produto_producao_detalhe = "pr_relatorio_produto_producao_detalhe";
        private const string c_pr_seleciona_produto_desenvolvimento_detalhe = "pr_relatorio_produto_desenvolvimento_detalhe";
        private const string c_pr_seleciona_estoque_atual = "pr_relatorio_estoque_atual";
        private const string c_pr_seleciona_estoque_reposicao = "pr_relatorio_estoque_reposicao";
        private const string c_pr_segmento_cosmetico_relatorio_estoque_reposicao = "pr_segmento_cosmetico_relatorio_estoque_reposicao";
        private const string c_pr_relatorio_cliente_tipo_cliente = "pr_relatorio_cliente_tipo_cliente";
        private const string c_pr_relatorio_compra_materia_prima = "pr_relatorio_compra_materia_prima";
        #endregion
        #region
        private const string c_pr_relatorio_contas_pagar = "pr_relatorio_contas_pagar";
        private const string c_pr_relatorio_mp_por_aplicacao = "pr_relatorio_mp_por_aplicacao";
        private const string c_pr_relatorio_clientes_faturamento = "pr_relatorio_clientes_faturamento";
        private const string c_pr_relatorio_clientes_faturamento_representatividade = "pr_relatorio_clientes_faturamento_percentual";
        private const string c_pr_relatorio_clientes_inadimplentes = "pr_relatorio_clientes_inadimplentes";
        private const string c_pr_relatorio_clientes_inadimplentes_consolidado = "pr_relatorio_clientes_inadimplentes_consolidado";
        private const string c_pr_relatorio_clientes_produto_nao_comprado = "pr_relatorio_clientes_produto_nao_comprado";
        private const string c_pr_validacao_fiscal = "pr_validacao_fiscal";
        private const string c_pr_relatorio_clientes_receber = "pr_relatorio_clientes_receber";
        private const string c_pr_relatorio_clientes_receber_consolidado = "pr_relatorio_clientes_receber_consolidado";
        private const string c_pr_relatorio_etiquetas = "pr_relatorio_etiquetas";
        private const string c_pr_relatorio_notas_fiscais_emitidas = "pr_relatorio_notas_fiscais_emitidas";
        private const string c_pr_relatorio_produto_formulacao = "pr_relatorio_produto_formulacao";
        private const string c_pr_relatorio_projetos_apresentados = "pr_relatorio_projetos_apresentados";
        private const string c_pr_relatorio_produto_markup = "pr_relatorio_produto_markup";
        private const string c_pr_relatorio_projetos_potencial = "pr_relatorio_projetos_potencial";
        private const string c_pr_relatorio_executivo_conta_visitas = "pr_relatorio_executivo_conta_visitas";
        private const string c_pr_relatorio_pedido_entrega = "pr_relatorio_pedido_entrega";
        private const string c_pr_relatorio_projetos_estatistica = "pr_relatorio_projetos_estatistica";
        private const string c_pr_relatorio_curva_ABC = "pr_relatorio_curva_ABC_novo";
        private const string c_pr_relatorio_mapa_materia_prima = "pr_relatorio_mapa_materia_prima";
        private const string c_pr_relatorio_executivo_conta_forecast_resultado_detalhado = "pr_relatorio_executivo_conta_forecast_resultado_detalhado";
        private const string c_pr_relatorio_mapa_produto = "pr_relatorio_mapa_produto";
        private const string c_pr_relatorio_executivo_conta_forecast_ranking = "pr_relatorio_executivo_conta_forecast_ranking";
        private const string c_pr_relatorio_executivo_conta_comissao = "pr_relatorio_executivo_conta_comissao";
        private const string c_pr_relatorio_executivo_conta_abrangencia = "pr_relatorio_executivo_conta_abrangencia";
        private const string c_pr_relatorio_carta_correcao = "pr_relatorio_carta_correcao";
        private const string c_pr_relatorio_pedido_venda_detalhe = "pr_relatorio_pedido_venda_detalhe";
        private const string c_pr_relatorio_pedido_venda_detalhe_servico = "pr_relatorio_pedido_venda_detalhe_servico";
        private const string c_pr_relatorio_clientes_produto = "pr_relatorio_clientes_produto";
        private const string c_pr_relatorio_cash_flow = "pr_relatorio_cash_flow";
        private const string c_pr_relatorio_budget_analitico = "pr_relatorio_budget_analitico";
        private const string c_pr_relatorio_budget_analitico_consolidado = "pr_relatorio_budget_analitico_consolidado";
        private const string c_pr_relatorio_budget_sintetico = "pr_relatorio_budget_sintetico";
        private const string c_pr_relatorio_budget_sintetico_consolidado = "pr_relatorio_budget_sintetico_consolidado";
        private const string c_pr_relatorio_estoque_movimentacao = "pr_relatorio_estoque_movimentacao";
        private const string c_pr_relatorio_controle_qualidade = "pr_relatorio_controle_qualidade";
        private const string c_pr_relatorio_acompanhamento_projetos = "pr_relatorio_projetos_acompanhamento";
        private const string c_pr_seleciona_estoque_vencido = "pr_relatorio_estoque_vencido";
        private const string c_pr_relatorio_executivo_conta_comissao_analitico = "pr_relatorio_executivo_conta_comissao_analitico";
        /// <summary>
        /// Holds the same procedure name as c_pr_relatorio_cash_flow_detalhado further down.
        /// PesquisarFluxoCaixaDetalhado calls it through OleDb with seven parameters.
        /// PesquisaCashFlowDetalhado calls the same name through SqlHelper with twelve values.
        /// </summary>
        private const string c_pr_relatorio_fluxo_caixa_detalhado = "pr_relatorio_cash_flow_detalhado";
        private const string c_pr_financeiro_cash_flow_seleciona = "pr_financeiro_cash_flow_seleciona";
        private const string c_pr_financeiro_cash_flow_atualiza = "pr_financeiro_cash_flow_atualiza";
        private const string c_pr_financeiro_cash_flow_fechamento = "pr_financeiro_cash_flow_fechamento";
        private const string c_pr_relatorio_orcamento_materia_prima = "pr_relatorio_orcamento_materia_prima";
        private const string c_pr_relatorio_custo_real = "pr_relatorio_custo_real";
        private const string c_pr_relatorio_produto_nao_comprado_por_cliente = "pr_relatorio_produto_nao_comprado_por_cliente";
        private const string c_pr_segmento_tinta_relatorio_pedido_compra_detalhe = "pr_segmento_tinta_relatorio_pedido_compra_detalhe";
        private const string c_pr_segmento_tratamentotermico_relatorio_hora_forno = "pr_segmento_tratamentotermico_relatorio_hora_forno";
        private const string c_pr_segmento_tratamentotermico_relatorio_os_aberta = "pr_segmento_tratamentotermico_relatorio_os_aberta";
        private const string c_pr_segmento_tratamentotermico_relatorio_desengraxe = "pr_segmento_tratamentotermico_relatorio_desengraxe";
        private const string c_pr_segmento_tratamentotermico_relatorio_expedicao = "pr_segmento_tratamentotermico_relatorio_expedicao";
        private const string c_pr_segmento_tratamentotermico_relatorio_retrabalho = "pr_segmento_tratamentotermico_relatorio_retrabalho";
        private const string c_pr_segmento_tratamentotermico_relatorio_listapreco = "pr_segmento_tratamentotermico_relatorio_listapreco";
        private const string c_pr_retorna_faturamento_automatico = "pr_retorna_ultima_condicao_faturamento";
        private const string c_pr_retorna_ultimo_vlr_unitario = "pr_retorna_ultimo_vlr_unitario";
        private const string c_pr_relatorio_entrada_nota_fiscal_compra = "pr_relatorio_entrada_nota_fiscal_compra";
        private const string c_pr_relatorio_saida_nota_fiscal_venda = "pr_relatorio_saida_nota_fiscal_venda";
        private const string c_pr_relatorio_entrada_produto_acabado_estoque_op = "pr_relatorio_entrada_produto_acabado_estoque_op";
        private const string c_pr_relatorio_saida_materia_prima_op = "pr_relatorio_saida_materia_prima_op";
        private const string c_pr_segmento_autopeca_relatorio_ordem_producao = "pr_segmento_autopeca_relatorio_ordem_producao";
        private const string c_pr_financeiro_cash_flow_fechamento_mes_fechamento = "pr_financeiro_cash_flow_fechamento_mes_fechamento";
        private const string c_pr_relatorio_posicao_cadastros = "pr_relatorio_posicao_cadastros";
        /// <summary>
        /// Used by RelatorioPosicaoCadastrosIdeal. That method sends the xmlDepartamentoFamilia
        /// string in the last slot and has no tipoMaterial argument, unlike
        /// RelatorioPosicaoCadastros.
        /// </summary>
        private const string c_pr_empresa_ideal_mecanica_relatorio_posicao_cadastros = "pr_empresa_ideal_mecanica_relatorio_posicao_cadastros";
        private const string c_pr_retorna_caixas_produto = "pr_relatorio_retorna_caixas_produto";
        private const string c_pr_relatorio_contas_pagar_sintetico = "pr_relatorio_contas_pagar_sintetico";
        private const string c_pr_relatorio_controle_cheque = "pr_relatorio_controle_cheque";
        private const string c_pr_relatorio_controle_cheque_consolidado = "pr_relatorio_controle_cheque_consolidado";
        private const string c_pr_segmento_terceirista_relatorio_romaneio = "pr_segmento_terceirista_relatorio_romaneio";
        private const string c_pr_relatorio_geral_nota_fiscal = "pr_relatorio_geral_nota_fiscal";
        private const string c_pr_relatorio_materiais_em_industrializacao = "pr_relatorio_materiais_em_industrializacao";
        private const string c_pr_relatorio_controle_compras = "pr_relatorio_controle_compras";
        private const string c_pr_relatorio_produto_tabela_preco = "pr_relatorio_produto_tabela_preco";
        private const string c_pr_relatorio_estoque_consulta_pedido_venda_ordem_producao = "pr_relatorio_estoque_consulta_pedido_venda_ordem_producao";
        private const string c_pr_relatorio_produto_codigo_barra = "pr_relatorio_produto_codigo_barra";
        private const string c_pr_relatorio_centro_custo_analitico = "pr_relatorio_centro_custo_analitico";
        private const string c_pr_relatorio_centro_custo_sintetico = "pr_relatorio_centro_custo_sintetico";
        /// <summary>
        /// Same procedure name as c_pr_relatorio_fluxo_caixa_detalhado. This one is used by the
        /// twelve-value SqlHelper call in PesquisaCashFlowDetalhado.
        /// </summary>
        private const string c_pr_relatorio_cash_flow_detalhado = "pr_relatorio_cash_flow_detalhado";
        private const string c_pr_relatorio_controle_saldo = "pr_relatorio_controle_saldo";
        private const string c_pr_relatorio_produto_procedimento_formulacao = "pr_relatorio_produto_procedimento_formulacao";
        private const string c_pr_financeiro_cash_flow_fechamento_itens_fechado = "pr_financeiro_cash_flow_fechamento_itens_fechado";
        private const string c_pr_relatorio_compras_detalhado = "pr_relatorio_compras_detalhado";
        private const string c_pr_relatorio_geral_agendamento = "pr_relatorio_geral_agendamento";
        private const string c_pr_relatorio_conversao_vendas = "pr_relatorio_conversao_vendas";
        private const string c_pr_relatorio_acompanhamento_correios = "pr_relatorio_acompanhamento_correios";
        private const string c_pr_relatorio_inventario_mensal = "pr_relatorio_inventario_mensal";
        private const string c_pr_relatorio_disponibilizacao_dados_vendas = "pr_relatorio_disponibilizacao_dados_vendas";
        private const string c_pr_relatorio_disponibilizacao_dados_faturamento = "pr_relatorio_disponibilizacao_dados_faturamento";
        private const string c_pr_relatorio_disponibilizacao_dados_financeiro = "pr_relatorio_disponibilizacao_dados_financeiro";
        private const string c_pr_relatorio_disponibilizacao_dados_clientes = "pr_relatorio_disponibilizacao_dados_cliente";
        private const string c_pr_relatorio_disponibilizacao_dados_estoque = "pr_relatorio_disponibilizacao_dados_estoque";
        private const string c_pr_relatorio_criterio_qualidade = "pr_relatorio_produto_criterios_qualidade";
        private const string c_pr_relatorio_formula_padrao = "pr_relatorio_produto_formula_padrao";
        /// <summary>
        /// Both RelatorioEstoqueLiquido and RelatorioEstoqueLiquidoApp call this procedure with the
        /// same three-value layout. They differ only in how the inventory code is chosen before the
        /// call.
        /// </summary>
        private const string c_pr_relatorio_estoque_liquido = "pr_segmento_terceirista_relatorio_estoque_liquido";
        private const string c_pr_exportacao_documentos = "pr_exportacao_documentos";
        private const string c_pr_relatorio_financeiro_estoque = "pr_relatorio_financeiro_estoque";
        private const string c_pr_relatorio_rentabilidade = "pr_relatorio_rentabilidade";
        private const string c_pr_relatorio_rentabilidade_consolidado = "pr_relatorio_rentabilidade_consolidado";
        private const string c_pr_relatorio_referencia_interna = "pr_relatorio_referencia_interna";
        private const string c_pr_relatorio_posicao_estoque = "pr_relatorio_estoque_posicao";
        private const string c_pr_relatorio_DRE = "pr_relatorio_dre";
        private const string c_pr_relatorio_cmv = "pr_relatorio_cmv";
        private const string c_pr_relatorio_compra_piscofins = "pr_relatorio_compra_piscofins";
        private const string c_pr_relatorio_venda_piscofins = "pr_relatorio_venda_piscofins";
        private const string c_pr_relatorio_controle_saida_faturamento = "pr_relatorio_controle_saida_faturamento";
        private const string c_pr_relatorio_faturamento_mensal = "pr_relatorio_faturamento_mensal";
        private const string c_pr_informacoes_financeiras = "pr_informacoes_financeiras";
        private const string c_pr_relatorio_anexos = "pr_relatorio_anexos";
        private const string c_pr_relatorio_pedido_venda_analise = "pr_relatorio_pedido_venda_analise";
        #endregion

        /// <summary>
        /// Chosen by PesquisarProdutoCliente when emissaoConsolidadaEmpresas is true. That flag is
        /// checked before fgTelaMapaComparativoVenda, so it wins when both are set.
        /// </summary>
        private const string c_pr_relatorio_clientes_produto_consolidado = "pr_relatorio_clientes_produto_consolidado";

        /// <summary>
        /// Chunk size in bytes for CopyStreamNF. It is declared as a long, which C# accepts as an
        /// array length, so the copy buffer is 4096 bytes.
        /// </summary>
        private const long BUFFER_SIZE = 4096L;

        /// <summary>
        /// Backing field for Consolidado. Only the eight-argument PesquisarClientesInadimplentes
        /// reads it. The other consolidated reports take that choice as a method argument instead
        /// of from the instance.
        /// </summary>
        private bool v_fg_consolidado;

        /// <summary>
        /// A new instance starts with the flag false. Until Consolidado is set, the
        /// delinquent-clients report runs the non-consolidated procedure.
        /// </summary>
        public clsRelatorios()
        {
            v_fg_consolidado = false;
        }

        /// <summary>
        /// Must be assigned before calling the eight-argument PesquisarClientesInadimplentes. The
        /// value stays on the instance and applies to every later call of that overload until it is
        /// changed. No other method in this class reacts to it.
        /// </summary>
        public bool Consolidado
        {
            get
            {
                return v_fg_consolidado;
            }
            set
            {
                v_fg_consolidado = value;
            }
        }

        /// <summary>
        /// Retorna as informações dos anexos dos documentos de nota fiscal.
        /// </summary>
        /// <param name="dtpDataDe"></param>
        /// <param name="dtpDataAte"></param>
        /// <returns></returns>
        public DataTable ExportarDocumentosNFe(DateTime dtpDataDe, DateTime dtpDataAte)
        {
            // Runs pr_exportacao_documentos_nfe_lancamento for the date range and returns only its
            // first result set. The zip overload below reads the ds_caminho_anexo column from rows
            // of this shape, so that column must stay in the result.
            var parametros = new object[] { 
                dtpDataDe,
                dtpDataAte
            };

            return SqlHelper.ExecuteDataset(v_connectionstring, "pr_exportacao_documentos_nfe_lancamento", MinValueToNull(parametros)).Tables[0];
        }

        /// <summary>
        /// Salva o zip com os anexos de nota fiscal.
        /// </summary>
        /// <param name="caminhoZip"></param>
        /// <param name="caminhoBase"></param>
        /// <param name="dtAnexos"></param>
        public void ExportarDocumentosNFe(string caminhoZip, string caminhoBase, DataTable dtAnexos)
        {
            // Package.Open with FileMode.Create replaces any existing file at caminhoZip, so
            // exporting twice to the same path starts from an empty archive. Disposing the package
            // at the end of the using block is what writes its parts and content-type list to
            // disk.
            using (var zip = Package.Open(caminhoZip, FileMode.Create))
            {
                string caminhoCompleto;

                // Rows are processed in table order. Each row's ds_caminho_anexo is taken relative
                // to caminhoBase. Path.Combine returns the row value unchanged when it is already
                // an absolute path, ignoring caminhoBase.
                foreach (DataRow row in dtAnexos.Rows)
                {
                    // Para cada anexo, adiciona o anexo no zip.
                    caminhoCompleto = Path.Combine(caminhoBase, row["ds_caminho_anexo"].ToString());

                    // Rows whose file is missing on disk are skipped without an error. The archive
                    // can therefore hold fewer entries than dtAnexos has rows, and an empty table
                    // yields a package with no attachment parts.
                    if (File.Exists(caminhoCompleto))
                    {
                        AddFileToZipNF(zip, caminhoCompleto);
                    }
                }
            }
        }

        /// <summary>
        /// Salva o arquivo no zip.
        /// </summary>
        /// <param name="zip"></param>
        /// <param name="fileToAdd"></param>
        private void AddFileToZipNF(Package zip, string fileToAdd)
        {
            // Names the entry from the file name alone and drops every folder, so the part URI
            // depends only on Path.GetFileName. For example, attachments stored as 2023\nota.pdf
            // and 2024\nota.pdf both map to the same part name.
            var zipUri = "." + '\\' + Path.GetFileName(fileToAdd);
            var partUri = PackUriHelper.CreatePartUri(new Uri(zipUri, UriKind.Relative));

            // When two attachments share a file name, the part already in the package is deleted
            // and recreated here. The last row processed wins and the archive never holds the same
            // name twice. Without this step, CreatePart would throw on a URI that already exists.
            if (zip.PartExists(partUri))
            {
                zip.DeletePart(partUri);
            }

            var part = zip.CreatePart(partUri, "", CompressionOption.Normal);

            // The source is opened read-only. Both it and the part stream are disposed before
            // control returns to the loop, so no file handle stays open while the next attachment
            // is added.
            using (FileStream fileStream = new FileStream(fileToAdd, FileMode.Open, FileAccess.Read))
            {
                using (Stream dest = part.GetStream())
                {
                    CopyStreamNF(fileStream, dest);
                }
            }
        }

        /// <summary>
        /// Copia o arquivo para o zip no buffer de 4096.
        /// </summary>
        /// <param name="inputStream"></param>
        /// <param name="outputStream"></param>
        private void CopyStreamNF(FileStream inputStream, Stream outputStream)
        {
            // Copies in chunks of BUFFER_SIZE. Read returns how many bytes it filled, and only
            // that many are written, so the last short chunk is not padded. A 10,000-byte file is
            // copied as 4096, 4096 and 1808 bytes, then Read returns 0 and the loop ends. An empty
            // file writes nothing.
            byte[] buffer = new byte[BUFFER_SIZE];
            int bytesRead;
            while ((bytesRead = inputStream.Read(buffer, 0, buffer.Length)) > 0) 
            {
                outputStream.Write(buffer, 0, bytesRead);
            }
        }
        #region métodos
        #region IMPLEMENTAÇÃO DA INTERFACE
        /// <summary>
        /// Read-only access to the inherited OleDb connection string. It is the same string every
        /// OleDbDataAdapter method in this class opens.
        /// </summary>
        public string ConexaoRelatorio
        {
            get
            {
                return v_connectionstringOleDb;
            }
        }
        /// <summary>
        /// Read-only access to the inherited SqlClient connection string used by every SqlHelper
        /// call in this class.
        /// </summary>
        public string ConexaoRelatorioSQL
        {
            get
            {
                return v_connectionstring;
            }
        }

        /// <summary>
        /// The five values reach the procedure by position: the payment date pair first, then the
        /// expense date pair, then ind_tipo. RelatorioAnexos sends the same layout to a different
        /// procedure. Every result set produced is returned.
        /// </summary>
        public DataSet ExportacaoDocumentos(DateTime datainicialPagamento, DateTime datafinalPagamento, DateTime datainicialDespesa, DateTime datafinalDespesa, int ind_tipo)
        {
            var parametros = new object[] { datainicialPagamento, datafinalPagamento, datainicialDespesa, datafinalDespesa, ind_tipo };
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_exportacao_documentos, MinValueToNull(parametros));
        }

        /// <summary>
        /// Stock position by product, category, subcategory, type and brand codes. SqlHelper
        /// receives the values without names, so the array order must match the procedure's
        /// declared order exactly. Swapping codigoTipo and codigoMarca here would filter by the
        /// wrong column without any error.
        /// </summary>
        public DataSet PesquisarPosicaoEstoque(int codigoProduto, int codigoCategoria, int codigoSubCategoria, int codigoTipo, int codigoMarca)
        {
            var parametros = new object[] { codigoProduto, codigoCategoria, codigoSubCategoria, codigoTipo, codigoMarca };
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_relatorio_posicao_estoque, MinValueToNull(parametros));
        }

        /// <summary>
        /// Internal reference report for one reference code and period. The whole DataSet is
        /// returned, so callers can reach every result set the procedure emits.
        /// </summary>
        public DataSet PesquisarRelatorioReferenciaInterna(string codigoReferencia, DateTime dataPeriodoInicial, DateTime dataPeriodoFinal)
        {
            var parametros = new object[] { codigoReferencia, dataPeriodoInicial, dataPeriodoFinal };
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_relatorio_referencia_interna, MinValueToNull(parametros));
        }
        /// <summary>
        /// Takes the same three arguments as PesquisarRelatorioReferenciaInterna but calls a
        /// separate procedure named by a literal. Only the first result set is returned; any
        /// further tables are dropped.
        /// </summary>
        public DataTable PesquisarRelatorioReferenciaInternaExcelSFormat(string codigoReferencia, DateTime dataPeriodoInicial, DateTime dataPeriodoFinal)
        {
            var parametros = new object[] { codigoReferencia, dataPeriodoInicial, dataPeriodoFinal };
            return SqlHelper.ExecuteDataset(v_connectionstring, "pr_relatorio_referencia_interna_excel_s_format", MinValueToNull(parametros)).Tables[0];
        }
       


        /// <summary>
        /// Analytical sales report filtered by product classification and group over a period. The
        /// procedure is named by a literal rather than one of the constants above, so searching the
        /// constant list will not find it.
        /// </summary>
        public DataSet PesquisarRelatorioGerencialVendasAnalitico(int codigoProduto, int codigoCategoria, int codigoSubCategoria, int codigoTipo, int codigoGrupo, DateTime dataPeriodoInicial, DateTime dataPeriodoFinal)
        {
            var parametros = new object[] { codigoProduto, codigoCategoria, codigoSubCategoria, codigoTipo, codigoGrupo, dataPeriodoInicial, dataPeriodoFinal };
            return SqlHelper.ExecuteDataset(v_connectionstring, "pr_relatorio_gerencial_vendas_analitico", MinValueToNull(parametros));
        }

        /// <summary>
        /// Reconciliation report. Three date ranges (delivery, inclusion, due date) are sent as
        /// start/end pairs in that sequence, after the executive, client and sales-order codes.
        /// </summary>
        public DataSet PesquisarRelatorioConciliacaoMiniDistribuidores(int codigoExecutivoConta, int codigoCliente, int codigoPV, DateTime dataEntregaInicial, DateTime dataEntregaFinal, DateTime dataInclusaoInicial, DateTime dataInclusaoFinal, DateTime dataVencimentoInicial, DateTime dataVencimentoFinal)
        {
            var parametros = new object[] { codigoExecutivoConta, codigoCliente, codigoPV, dataEntregaInicial, dataEntregaFinal, dataInclusaoInicial, dataInclusaoFinal, dataVencimentoInicial, dataVencimentoFinal };
            return SqlHelper.ExecuteDataset(v_connectionstring, "pr_relatorio_conciliacao_mini_distribuidores", MinValueToNull(parametros));
        }

        /// <summary>
        /// Orders-in-portfolio report. Here the consolidated choice is a plain bool sent as the
        /// eighth value to one procedure; it does not switch procedures and does not use the
        /// Consolidado property.
        /// </summary>
        public DataSet PesquisarRelatorioPedidosCarteira(int codigoProduto, int codigoCategoria, int codigoSubCategoria, int codigoTipo, int codigoGrupo, DateTime dataPeriodoInicial, DateTime dataPeriodoFinal, bool consolidado)
        {
            var parametros = new object[] { codigoProduto, codigoCategoria, codigoSubCategoria, codigoTipo, codigoGrupo, dataPeriodoInicial, dataPeriodoFinal, consolidado };
            return SqlHelper.ExecuteDataset(v_connectionstring, "pr_relatorio_pedidos_carteira", MinValueToNull(parametros));
        }

        /// <summary>
        /// Commission report. fg_gerencia and ind_aprensenta_sem_nfe are forwarded as the fifth and
        /// sixth values with no handling here, so their effect is decided by the procedure.
        /// </summary>
        public DataSet PesquisarRelatorioComissao(DateTime dataPeriodoInicial, DateTime dataPeriodoFinal, int codigoExecutivo, int status, bool fg_gerencia, int ind_aprensenta_sem_nfe)
        {
            var parametros = new object[] { dataPeriodoInicial, dataPeriodoFinal, codigoExecutivo, status, fg_gerencia, ind_aprensenta_sem_nfe };
            return SqlHelper.ExecuteDataset(v_connectionstring, "pr_relatorio_comissao_especifico", MinValueToNull(parametros));
        }

        /// <summary>
        /// Result statement by cost center. All five period arguments (analysis type, period type,
        /// year, previous-month flag and month-year date) are sent on every call, whatever analysis
        /// type is chosen.
        /// </summary>
        public DataSet PesquisarRelatorioDRE(int codigoCentroCusto, int tipoAnalise, int tipoPeriodo, int ano, bool mesAnterior, DateTime mesAno)
        {
            var parametros = new object[] { codigoCentroCusto, tipoAnalise, tipoPeriodo, ano, mesAnterior, mesAno };
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_relatorio_DRE, MinValueToNull(parametros));
        }

        /// <summary>
        /// Cost of goods sold report. codigoFornecedor and agrupaInventario come after the two
        /// dates, not next to the product filters. A new filter must be inserted at the matching
        /// slot both here and in the procedure.
        /// </summary>
        public DataSet PesquisarRelatorioCMV(int codigoProduto, int codigoCategoria, int codigoSubCategoria, int codigoTipo, int codigoMarca, DateTime dataPeriodoInicial, DateTime dataPeriodoFinal, int codigoFornecedor, int agrupaInventario)
        {
            var parametros = new object[] { codigoProduto, codigoCategoria, codigoSubCategoria, codigoTipo, codigoMarca, dataPeriodoInicial, dataPeriodoFinal, codigoFornecedor, agrupaInventario };
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_relatorio_cmv, MinValueToNull(parametros));
        }

        /// <summary>
        /// PIS/COFINS purchases. agrupaInventario is an int flag in the sixth slot, and inventario
        /// travels as a string in the last slot.
        /// </summary>
        public DataSet PesquisarRelatorioComprasPisCofins(int codigoProduto, DateTime dataPeriodoInicial, DateTime dataPeriodoFinal, int codigoFornecedor, bool apresentaPisCofins, int agrupaInventario, string inventario)
        {
            var parametros = new object[] { codigoProduto, dataPeriodoInicial, dataPeriodoFinal, codigoFornecedor, apresentaPisCofins, agrupaInventario, inventario };
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_relatorio_compra_piscofins, MinValueToNull(parametros));
        }

        /// <summary>
        /// Sales counterpart of PesquisarRelatorioComprasPisCofins. The layout is the same, with
        /// codigoCliente in place of the supplier and an extra tipoNF as the eighth value.
        /// </summary>
        public DataSet PesquisarRelatorioVendasPisCofins(int codigoProduto, DateTime dataPeriodoInicial, DateTime dataPeriodoFinal, int codigoCliente, bool apresentaPisCofins, int agrupaInventario, string inventario, int tipoNF)
        {
            var parametros = new object[] { codigoProduto, dataPeriodoInicial, dataPeriodoFinal, codigoCliente, apresentaPisCofins, agrupaInventario, inventario, tipoNF };
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_relatorio_venda_piscofins, MinValueToNull(parametros));
        }

        /// <summary>
        /// Billing dispatch control with nine values: client, carrier, order, invoice and product
        /// codes, a lot number string, a date range, then tipoVenda last.
        /// </summary>
        public DataSet PesquisarControleSaidaFaturamento(int codigoCliente, int codigoTransportadora, int codigoPV, int numeroNF, int codigoProduto, string numeroLote, DateTime dataPeriodoInicial, DateTime dataPeriodoFinal, int tipoVenda)
        {
            var parametros = new object[] { codigoCliente, codigoTransportadora, codigoPV, numeroNF, codigoProduto, numeroLote, dataPeriodoInicial, dataPeriodoFinal, tipoVenda };
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_relatorio_controle_saida_faturamento, MinValueToNull(parametros));
        }

        /// <summary>
        /// Returns only the first row of the first result set. If the procedure yields no rows,
        /// Rows[0] throws IndexOutOfRangeException. If it yields no result set at all, Tables[0]
        /// throws first.
        /// </summary>
        public DataRow RetornaCodigoOP(int codigoOP, int codigoMovimentacao)
        {
            var parametros = new object[] { codigoOP, codigoMovimentacao };
            return SqlHelper.ExecuteDataset(v_connectionstring, "pr_relatorio_laudo_analise_nutri", MinValueToNull(parametros)).Tables[0].Rows[0];
        }

        /// <summary>
        /// Monthly billing. The type is a string sent first, followed by the start and end dates.
        /// </summary>
        public DataSet PesquisarRelatorioFaturamentoMensal(string tipo, DateTime dataInicio, DateTime dataFim)
        {
            var parametros = new object[] { tipo, dataInicio, dataFim };
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_relatorio_faturamento_mensal, MinValueToNull(parametros));
        }

        /// <summary>
        /// Stock valuation report. dataPeriodo arrives as a string rather than a DateTime, so its
        /// format is whatever the caller built and no date check happens in this class.
        /// </summary>
        public DataSet PesquisarFinanceiroEstoque(int codigoProduto, int codigoCategoria, int codigoSubCategoria, int codigoTipo, int codigoMarca, string dataPeriodo, int codigoFornecedor)
        {
            var parametros = new object[] { codigoProduto, codigoCategoria, codigoSubCategoria, codigoTipo, codigoMarca, dataPeriodo, codigoFornecedor };
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_relatorio_financeiro_estoque, MinValueToNull(parametros));
        }

        /// <summary>
        /// Profitability report with fourteen positional values. After the five classification
        /// codes come the sale date pair and the supplier code, then three more date pairs:
        /// inclusion, assembly inclusion and billing.
        /// </summary>
        public DataSet PesquisarRentabilidade(int codigoProduto, int codigoCategoria, int codigoSubCategoria, int codigoTipo, int codigoMarca, DateTime dataDe, DateTime dataAte, int codigoFornecedor, DateTime dataincluDe, DateTime dataincluAte, DateTime dataincluMontagemDe, DateTime dataincluMontagemAte, DateTime dataFaturamentoDe, DateTime dataFaturamentoAte)
        {
            var parametros = new object[] { codigoProduto, codigoCategoria, codigoSubCategoria, codigoTipo, codigoMarca, dataDe, dataAte, codigoFornecedor, dataincluDe, dataincluAte, dataincluMontagemDe, dataincluMontagemAte, dataFaturamentoDe, dataFaturamentoAte };
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_relatorio_rentabilidade, MinValueToNull(parametros));
        }

        /// <summary>
        /// Sends the same fourteen values as PesquisarRentabilidade to the consolidated procedure.
        /// When a parameter is added, both arrays must change together.
        /// </summary>
        public DataSet PesquisarRentabilidadeConsolidado(int codigoProduto, int codigoCategoria, int codigoSubCategoria, int codigoTipo, int codigoMarca, DateTime dataDe, DateTime dataAte, int codigoFornecedor, DateTime dataincluDe, DateTime dataincluAte, DateTime dataincluMontagemDe, DateTime dataincluMontagemAte, DateTime dataFaturamentoDe, DateTime dataFaturamentoAte)
        {
            var parametros = new object[] { codigoProduto, codigoCategoria, codigoSubCategoria, codigoTipo, codigoMarca, dataDe, dataAte, codigoFornecedor, dataincluDe, dataincluAte, dataincluMontagemDe, dataincluMontagemAte, dataFaturamentoDe, dataFaturamentoAte };
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_relatorio_rentabilidade_consolidado, MinValueToNull(parametros));
        }

        /// <summary>
        /// Same five arguments and order as ExportacaoDocumentos (payment pair, expense pair,
        /// ind_tipo), sent to the attachments report procedure.
        /// </summary>
        public DataSet RelatorioAnexos(DateTime datainicialPagamento, DateTime datafinalPagamento, DateTime datainicialDespesa, DateTime datafinalDespesa, int ind_tipo)
        {
            var parametros = new object[] { datainicialPagamento, datafinalPagamento, datainicialDespesa, datafinalDespesa, ind_tipo };
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_relatorio_anexos, MinValueToNull(parametros));
        }

        /// <summary>
        /// Creates and loads a clsConfiguracaoSistema on every call. Carregar must run before
        /// OrdenacaoFaturamento is read, because that value becomes the fifth argument after the
        /// service order, billing installment, reissue flag and user.
        /// </summary>
        public DataSet PesquisarNotaFiscalDetalhe(int codigoOrdemServico, int codigoFaturamentoParcela, bool reemissao, int codigoUsuario)
        {
            /* Carregando configuração inteiro para verificar a ordenação */
            clsConfiguracaoSistema objConf = new clsConfiguracaoSistema();
            objConf.Carregar();

            var parametros = new object[] { codigoOrdemServico, codigoFaturamentoParcela, reemissao, codigoUsuario, objConf.OrdenacaoFaturamento };
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_relatorio_nota_fiscal_detalhe, MinValueToNull(parametros));
        }

        /// <summary>
        /// Monthly inventory. Year and month are strings, zeraEstoque and filtro are ints, and
        /// strExpression is forwarded as the last value.
        /// </summary>
        public DataSet RelatorioInventarioMensal(string ano, string mes, int zeraEstoque, int filtro, string strExpression)
        {
            var parametros = new object[] { ano, mes, zeraEstoque, filtro, strExpression };
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_relatorio_inventario_mensal, MinValueToNull(parametros));
        }

        /// <summary>
        /// Production detail for one production order and product, in that order.
        /// </summary>
        public DataSet PesquisarProdutoProducaoDetalhe(int codigoOrdemProducao, int codigoProduto)
        {
            var parametros = new object[] { codigoOrdemProducao, codigoProduto };
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona_produto_producao_detalhe, MinValueToNull(parametros));
        }

        /// <summary>
        /// Short overload of the development detail report. It puts int.MinValue in the
        /// raw-material slot and 0 in the print-type slot. It sends four values where the full
        /// overload sends six, leaving the formulation and oil-quantity slots unsent.
        /// </summary>
        public DataSet PesquisarProdutoDesenvolvimentoDetalhe(int codigoProjetoSolicitacao, int codigoProjetoDesenvolvimento)
        {
            var parametros = new object[] { codigoProjetoSolicitacao, codigoProjetoDesenvolvimento, int.MinValue, 0 };
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona_produto_desenvolvimento_detalhe, MinValueToNull(parametros));
        }

        /// <summary>
        /// Full overload. All six arguments go to the same procedure in signature order.
        /// </summary>
        public DataSet PesquisarProdutoDesenvolvimentoDetalhe(int codigoProjetoSolicitacao, int codigoProjetoDesenvolvimento, int codigoMateriaPrima, int tipoImpressao, int codigoFormulacao, int quantidadeOleoFormulacao)
        {
            var parametros = new object[] { codigoProjetoSolicitacao, codigoProjetoDesenvolvimento, codigoMateriaPrima, tipoImpressao, codigoFormulacao, quantidadeOleoFormulacao };
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona_produto_desenvolvimento_detalhe, MinValueToNull(parametros));
        }

        /// <summary>
        /// Analysis report for a production order and product. Same two-value layout as
        /// PesquisarProdutoProducaoDetalhe, but a different procedure.
        /// </summary>
        public DataSet PesquisarLaudoAnalise(int codigoOrdemProducao, int codigoProduto)
        {
            var parametros = new object[] { codigoOrdemProducao, codigoProduto };
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona_laudo_analize, MinValueToNull(parametros));
        }

        /// <summary>
        /// Price table filtered by region code and client type code.
        /// </summary>
        public DataSet RelatorioTabelaPreco(int cd_regiao, int cd_tipo_cliente)
        {
            var parametros = new object[] { cd_regiao, cd_tipo_cliente };
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_relatorio_tabela_preco, MinValueToNull(parametros));
        }

        /// <summary>
        /// Follow-up letter for a project request and its briefing, with the user code as the third
        /// value.
        /// </summary>
        public DataSet PesquisarCartaAcompanhamento(int codigoProjetoSolicitacao, int codigoProjetoSolicitacaoBriefing, int codigoUsuario)
        {
            var parametros = new object[] { codigoProjetoSolicitacao, codigoProjetoSolicitacaoBriefing, codigoUsuario };
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona_carta_acompanhamento, MinValueToNull(parametros));
        }

        /// <summary>
        /// Stock movement report. ind_tipo comes first and ind_tipo_material last; the date pair, a
        /// lot string and a single item code sit between them.
        /// </summary>
        public DataSet MovimentacaoEstoque(int ind_tipo, DateTime datainicial, DateTime datafinal, string nr_lote, int cd_codigo, int ind_tipo_material)
        {
            var parametros = new object[] { ind_tipo, datainicial, datafinal, nr_lote, cd_codigo, ind_tipo_material };
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_relatorio_estoque_movimentacao, MinValueToNull(parametros));
        }

        /// <summary>
        /// Current stock with thirteen positional filters. The two decimals form an average unit
        /// value range in the ninth and tenth slots, followed by the stock, internal-input and
        /// sample flags.
        /// </summary>
        public DataSet PesquisarEstoqueAtual(int filtro, int codigoMateriaPrima, int codigoIngrediente, int codigoProduto, int codigoFornecedor, int codigoTipoProduto, int codigoDescricaoOlfativa, int codigoCategoriaProduto, decimal valorUnitarioMedio, decimal valorUnitarioMedioAte, int estoque, int insumoInterno, int amostra)
        {
            var parametros = new object[] { filtro, codigoMateriaPrima, codigoIngrediente, codigoProduto, codigoFornecedor, codigoTipoProduto, codigoDescricaoOlfativa, codigoCategoriaProduto, valorUnitarioMedio, valorUnitarioMedioAte, estoque, insumoInterno, amostra };
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona_estoque_atual, MinValueToNull(parametros));
        }

        /// <summary>
        /// Stock nearing expiry: a reference date, then a validity start/end pair, then the stock
        /// code in the last position.
        /// </summary>
        public DataSet PesquisarEstoqueVencer(int filtro, int codigoMateriaPrima, int codigoIngrediente, int codigoProduto, int codigoFornecedor, DateTime datareferencia, DateTime dataValidadeInicial, DateTime dataValidadeFinal, int codigoEstoque)
        {
            var parametros = new object[] { filtro, codigoMateriaPrima, codigoIngrediente, codigoProduto, codigoFornecedor, datareferencia, dataValidadeInicial, dataValidadeFinal, codigoEstoque };
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona_estoque_vencido, MinValueToNull(parametros));
        }

        /// <summary>
        /// Replenishment report with three classification codes. The four-argument overload below
        /// calls a different, segment-specific procedure, so which procedure runs depends only on
        /// which overload the caller uses.
        /// </summary>
        public DataSet PesquisarEstoqueReposicao(int codigoTipoProduto, int codigoDescricaoOlfativa, int codigoCategoriaProduto, DateTime dataValidadeInicial, DateTime dataValidadeFinal, decimal valorCustoAquisicao, decimal valorCustoAquisicaoAte)
        {
            var parametros = new object[] { codigoTipoProduto, codigoDescricaoOlfativa, codigoCategoriaProduto, dataValidadeInicial, dataValidadeFinal, valorCustoAquisicao, valorCustoAquisicaoAte };
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona_estoque_reposicao, MinValueToNull(parametros));
        }

        /// <summary>
        /// Cosmetic-segment replenishment. It drops the three classification codes and keeps only
        /// the validity dates and the acquisition cost bounds.
        /// </summary>
        public DataSet PesquisarEstoqueReposicao(DateTime dataValidadeInicial, DateTime dataValidadeFinal, decimal valorCustoAquisicao, decimal valorCustoAquisicaoAte)
        {
            var parametros = new object[] { dataValidadeInicial, dataValidadeFinal, valorCustoAquisicao, valorCustoAquisicaoAte };
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_segmento_cosmetico_relatorio_estoque_reposicao, MinValueToNull(parametros));
        }

        /// <summary>
        /// Clients of one client type, sent as a single-value array.
        /// </summary>
        public DataSet PesquisarClienteTipoCliente(int codigoTipoCliente)
        {
            var parametros = new object[] { codigoTipoCliente };
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_relatorio_cliente_tipo_cliente, MinValueToNull(parametros));
        }

        /// <summary>
        /// Raw material purchases with eleven values. codigoMateriaPrima and codigoIngrediente are
        /// strings here, sent last, although other methods take similar codes as ints.
        /// </summary>
        public DataSet PesquisarCompraMateriaPrima(int codigoTipoProduto,
                                                    int codigoDescricaoOlfativa,
                                                    int codigoCategoriaProduto,
                                                    bool situacao,
                                                    int codigoFornecedor,
                                                    DateTime dataCompraInicial,
                                                    DateTime dataCompraFinal,
                                                    DateTime dataPrevisaoEntregaInicial,
                                                    DateTime dataPrevisaoEntregaFinal,
                                                    string codigoMateriaPrima,
                                                    string codigoIngrediente)
        {
            var parametros = new object[] {   codigoTipoProduto,
                                           codigoDescricaoOlfativa,
                                           codigoCategoriaProduto,
                                           situacao,
                                           codigoFornecedor,
                                           dataCompraInicial,
                                           dataCompraFinal,
                                           dataPrevisaoEntregaInicial,
                                           dataPrevisaoEntregaFinal,
                                           codigoMateriaPrima,
                                           codigoIngrediente
                                       };
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_relatorio_compra_materia_prima, MinValueToNull(parametros));
        }

        /// <summary>
        /// Correction letter for one billing record.
        /// </summary>
        public DataSet PesquisarCartaCorrecao(int codigoFaturamento)
        {
            var parametros = new object[] { codigoFaturamento };
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_relatorio_carta_correcao, MinValueToNull(parametros));
        }

        /// <summary>
        /// Despite the parameter name codigoPedidoVenda, this code is sent to the purchase-order
        /// detail procedure of the tinta segment, with the user code second.
        /// </summary>
        public DataSet EmitePedidoCompra(int codigoPedidoVenda, int codigousuario)
        {
            var parametros = new object[] { codigoPedidoVenda, codigousuario };
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_segmento_tinta_relatorio_pedido_compra_detalhe, MinValueToNull(parametros));
        }

        /// <summary>
        /// Sales order printout: the order code first, then the requesting user.
        /// </summary>
        public DataSet EmitePedidoVenda(int codigoPedidoVenda, int codigousuario)
        {
            var parametros = new object[] { codigoPedidoVenda, codigousuario };
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_relatorio_pedido_venda_detalhe, MinValueToNull(parametros));
        }

        /// <summary>
        /// Converts the order code before calling. Convert.ToInt32 turns "123" into 123 and a null
        /// string into 0. It throws FormatException for non-numeric text and OverflowException
        /// beyond the int range, so a bad code fails before any database work.
        /// </summary>
        public DataSet EmitePedidoVendaServico(string codigoPedidoVenda, int codigousuario)
        {
            var codigo = Convert.ToInt32(codigoPedidoVenda);
            var parametros = new object[] { codigo, codigousuario };
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_relatorio_pedido_venda_detalhe_servico, MinValueToNull(parametros));
        }

        /// <summary>
        /// Single-value lookup keyed by client code. The whole DataSet is returned for the caller
        /// to read.
        /// </summary>
        public DataSet RetornaFaturamentoAutomatico(int codigoCliente)
        {
            var parametros = new object[] { codigoCliente };
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_retorna_faturamento_automatico, MinValueToNull(parametros));
        }

        /// <summary>
        /// Last unit value for a product, client and CFOP combination, sent in that order.
        /// </summary>
        public DataSet RetornaUltimoValorUnitario(int codigoProduto, int codigoCliente, int codigoCfop)
        {
            var parametros = new object[] { codigoProduto, codigoCliente, codigoCfop };
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_retorna_ultimo_vlr_unitario, MinValueToNull(parametros));
        }

        /// <summary>
        /// Registration position report. The five integer filters are sent in signature order.
        /// </summary>
        public DataSet RelatorioPosicaoCadastros(int codigoMateriaPrima, int codigoProduto, int filtro, int tipoMaterial, int situacao)
        {

            var parametros = new object[] { codigoMateriaPrima, codigoProduto, filtro, tipoMaterial, situacao };
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_relatorio_posicao_cadastros, MinValueToNull(parametros));
        }

        /// <summary>
        /// Calls a different procedure for the same report. xmlDepartamentoFamilia is forwarded as
        /// a plain string, so the caller builds the XML text and nothing here parses it.
        /// </summary>
        public DataSet RelatorioPosicaoCadastrosIdeal(int codigoMateriaPrima, int codigoProduto, int filtro, int situacao, string xmlDepartamentoFamilia)
        {

            var parametros = new object[] { codigoMateriaPrima, codigoProduto, filtro, situacao, xmlDepartamentoFamilia };
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_empresa_ideal_mecanica_relatorio_posicao_cadastros, MinValueToNull(parametros));
        }

        /// <summary>
        /// Returns only the first table of the product-boxes result for one product code.
        /// </summary>
        public DataTable RetornaCaixasProduto(int codigoProduto)
        {
            var parametros = new object[] { codigoProduto };
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_retorna_caixas_produto, MinValueToNull(parametros)).Tables[0];
        }

        /// <summary>
        /// Quality control with twelve filters. Identifiers and codes come first, then the quality
        /// date pair, then the production/receipt date pair.
        /// </summary>
        public DataSet PesquisarControleQualidade(int ind_tipo, string nr_lote, int cd_pedido_compra, int cd_fornecedor, int cd_pedido_venda, int cd_ordem_producao, int cd_cliente, string nr_codigo, DateTime dt_inicial_qualidade, DateTime dt_final_qualidade, DateTime dt_inicial_producao_recbto, DateTime dt_final_producao_recbto)
        {
            var parametros = new object[] { ind_tipo, nr_lote, cd_pedido_compra, cd_fornecedor, cd_pedido_venda, cd_ordem_producao, cd_cliente, nr_codigo, dt_inicial_qualidade, dt_final_qualidade, dt_inicial_producao_recbto, dt_final_producao_recbto };
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_relatorio_controle_qualidade, MinValueToNull(parametros));
        }

        /// <summary>
        /// Accounts payable report through OleDb. Each method on this path opens its own
        /// connection, so separate calls never share one.
        /// </summary>
        public DataSet PesquisarContasPagar(int codigoFornecedor, int codigoContaContabil, int codigoContaContabilDespesa, DateTime dataDespesaInicial, DateTime dataDespesaFinal, DateTime dataVencimentoInicial, DateTime dataVencimentoFinal, DateTime dataPagamentoInicial, DateTime dataPagamentoFinal, int flagPago, int orderBy, int filial, string numeroDocumento, int banco, int centroCusto, int incluircomissoes, int tipoDocumento, int tipoDocumentoPagamento, bool Antecipado, int codigoUsuarioLogado, int relacionadoAntecipacao)
        {
            var v_conn = new OleDbConnection(v_connectionstringOleDb);
            v_conn.Open();

            var command = new OleDbDataAdapter(c_pr_relatorio_contas_pagar, v_conn);
            // Setting CommandType to StoredProcedure makes the adapter call the name as a
            // procedure instead of running it as SQL text. OleDb binds procedure parameters by
            // position, not by name, so the Add calls below must follow the procedure's parameter
            // order; the names only label them.
            command.SelectCommand.CommandType = CommandType.StoredProcedure;
            command.SelectCommand.Parameters.Add(new OleDbParameter("@cd_fornecedor", MinValueToNull(codigoFornecedor)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@cd_conta_contabil", MinValueToNull(codigoContaContabil)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@cd_conta_contabil_despesa", MinValueToNull(codigoContaContabilDespesa)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@dt_despesa_inicial", MinValueToNull(dataDespesaInicial)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@dt_despesa_final", MinValueToNull(dataDespesaFinal)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@dt_vencimento_inicial", MinValueToNull(dataVencimentoInicial)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@dt_vencimento_final", MinValueToNull(dataVencimentoFinal)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@dt_pagamento_inicial", MinValueToNull(dataPagamentoInicial)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@dt_pagamento_final", MinValueToNull(dataPagamentoFinal)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@ind_pago", MinValueToNull(flagPago)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@orderBy", MinValueToNull(orderBy)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@fg_filial", MinValueToNull(filial)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@nr_documento", MinValueToNull(numeroDocumento)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@nr_banco", MinValueToNull(banco)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@cd_centro_custo", MinValueToNull(centroCusto)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@fg_incluir_comissoes", MinValueToNull(incluircomissoes)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@cd_tipo_documento", MinValueToNull(tipoDocumento)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@cd_tipo_documento_parcela", MinValueToNull(tipoDocumentoPagamento)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@fg_antecipado", MinValueToNull(Antecipado)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@cd_usuario_logado", MinValueToNull(codigoUsuarioLogado)));
            // Passed without MinValueToNull, unlike the other values. Whatever the caller gives
            // for relacionadoAntecipacao, int.MinValue included, reaches the procedure as is.
            command.SelectCommand.Parameters.Add(new OleDbParameter("@fg_relacionado_antecipacao", relacionadoAntecipacao));

            var retorno = new DataSet();
            // Fill runs the procedure and adds one DataTable per result set it returns. Because
            // the connection was already open, Fill leaves it open, which is why Close follows.
            command.Fill(retorno);
            command.Dispose();
            v_conn.Close();

            return retorno;
        }

        /// <summary>
        /// Raw materials by application with three filters. The parameter labels start with a
        /// double @, which does not affect binding because OleDb matches them by position.
        /// </summary>
        public DataSet PesquisarMateriaPrimaPorAplicacao(int codigoMateriaPrima, int categoriaMateriaPrima, int tipoMateriaPrima)
        {
            var v_conn = new OleDbConnection(v_connectionstringOleDb);
            v_conn.Open();

            var command = new OleDbDataAdapter(c_pr_relatorio_mp_por_aplicacao, v_conn);
            command.SelectCommand.CommandType = CommandType.StoredProcedure;
            command.SelectCommand.Parameters.Add(new OleDbParameter("@@cd_materia_prima", MinValueToNull(codigoMateriaPrima)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@@cd_categoria_mp", MinValueToNull(categoriaMateriaPrima)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@@cd_tipo_mp", MinValueToNull(tipoMateriaPrima)));

            var retorno = new DataSet();
            command.Fill(retorno);
            command.Dispose();
            v_conn.Close();

            return retorno;
        }


        /// <summary>
        /// Summary variant of PesquisarContasPagar. It keeps the same first fifteen parameters and
        /// order, drops the commission, document-type and advance filters, and ends with the logged
        /// user and the unconverted relacionadoAntecipacao value.
        /// </summary>
        public DataSet PesquisarContasPagarSintetico(int codigoFornecedor, int codigoContaContabil, int codigoContaContabilDespesa, DateTime dataDespesaInicial, DateTime dataDespesaFinal, DateTime dataVencimentoInicial, DateTime dataVencimentoFinal, DateTime dataPagamentoInicial, DateTime dataPagamentoFinal, int flagPago, int orderBy, int filial, string numeroDocumento, int banco, int centroCusto, int codigoUsuarioLogado, int relacionadoAntecipacao)
        {
            var v_conn = new OleDbConnection(v_connectionstringOleDb);
            v_conn.Open();

            var command = new OleDbDataAdapter(c_pr_relatorio_contas_pagar_sintetico, v_conn);
            command.SelectCommand.CommandType = CommandType.StoredProcedure;
            command.SelectCommand.Parameters.Add(new OleDbParameter("@cd_fornecedor", MinValueToNull(codigoFornecedor)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@cd_conta_contabil", MinValueToNull(codigoContaContabil)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@cd_conta_contabil_despesa", MinValueToNull(codigoContaContabilDespesa)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@dt_despesa_inicial", MinValueToNull(dataDespesaInicial)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@dt_despesa_final", MinValueToNull(dataDespesaFinal)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@dt_vencimento_inicial", MinValueToNull(dataVencimentoInicial)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@dt_vencimento_final", MinValueToNull(dataVencimentoFinal)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@dt_pagamento_inicial", MinValueToNull(dataPagamentoInicial)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@dt_pagamento_final", MinValueToNull(dataPagamentoFinal)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@ind_pago", MinValueToNull(flagPago)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@orderBy", MinValueToNull(orderBy)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@fg_filial", MinValueToNull(filial)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@nr_documento", MinValueToNull(numeroDocumento)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@nr_banco", MinValueToNull(banco)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@cd_centro_custo", MinValueToNull(centroCusto)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@cd_usuario_logado", MinValueToNull(codigoUsuarioLogado)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@fg_relacionado_antecipacao", relacionadoAntecipacao));

            var retorno = new DataSet();
            command.Fill(retorno);
            command.Dispose();
            v_conn.Close();

            return retorno;
        }

        /// <summary>
        /// Client billing report. State and city are strings sent last, after the branch flag.
        /// </summary>
        public DataSet PesquisarClientesFaturamento(DateTime dataInicial, DateTime dataFinal, int codigoCliente, int codigoExecutivoConta, int codigoCategoriaProduto, int codigoTipoCliente, int filial, string UF, string cidade)
        {
            var v_conn = new OleDbConnection(v_connectionstringOleDb);
            v_conn.Open();

            var command = new OleDbDataAdapter(c_pr_relatorio_clientes_faturamento, v_conn);
            command.SelectCommand.CommandType = CommandType.StoredProcedure;
            command.SelectCommand.Parameters.Add(new OleDbParameter("@dt_inicial", MinValueToNull(dataInicial)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@dt_final", MinValueToNull(dataFinal)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@cd_cliente", MinValueToNull(codigoCliente)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@cd_executivo_conta", MinValueToNull(codigoExecutivoConta)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@cd_categoria_produto", MinValueToNull(codigoCategoriaProduto)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@cd_tipo_cliente", MinValueToNull(codigoTipoCliente)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@fg_filial", MinValueToNull(filial)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@ds_UF", MinValueToNull(UF)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@ds_cidade", MinValueToNull(cidade)));

            var retorno = new DataSet();
            command.Fill(retorno);
            command.Dispose();
            v_conn.Close();

            return retorno;
        }

        /// <summary>
        /// Billing representativeness. The top count sits in fourth position, between client and
        /// executive, and seEmpresa is the last of eight values.
        /// </summary>
        public DataSet PesquisarClientesFaturamentoRepresentatividade(DateTime dataInicial, DateTime dataFinal, int codigoCliente, int top, int codigoExecutivoConta, int codigoTipoCliente, int filial, int seEmpresa)
        {
            var v_conn = new OleDbConnection(v_connectionstringOleDb);
            v_conn.Open();

            var command = new OleDbDataAdapter(c_pr_relatorio_clientes_faturamento_representatividade, v_conn);
            command.SelectCommand.CommandType = CommandType.StoredProcedure;
            command.SelectCommand.Parameters.Add(new OleDbParameter("@dt_inicial", MinValueToNull(dataInicial)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@dt_final", MinValueToNull(dataFinal)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@cd_cliente", MinValueToNull(codigoCliente)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@TOP", MinValueToNull(top)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@cd_executivo_conta", MinValueToNull(codigoExecutivoConta)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@cd_tipo_cliente", MinValueToNull(codigoTipoCliente)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@fg_filial", MinValueToNull(filial)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@seEmpresa", MinValueToNull(seEmpresa)));

            var retorno = new DataSet();
            command.Fill(retorno);
            command.Dispose();
            v_conn.Close();

            return retorno;
        }

        /// <summary>
        /// Delinquent clients; this is the only method that reads the Consolidado property.
        /// </summary>
        public DataSet PesquisarClientesInadimplentes(int codigoCliente, DateTime dateReferenciaInicio, DateTime dateReferenciaFim, int codigoExecutivoConta, string codigoOcorrencia, int tipoOrdenacao, int codigoTipoDocumento, int codigoBanco)
        {
            var v_conn = new OleDbConnection(v_connectionstringOleDb);
            v_conn.Open();
            OleDbDataAdapter command = null;

            // When Consolidado is true the consolidated procedure runs, otherwise the regular one.
            // Both receive the same eight parameters in the same order, so adding a filter means
            // changing both procedures.
            if (v_fg_consolidado)
            {
                command = new OleDbDataAdapter(c_pr_relatorio_clientes_inadimplentes_consolidado, v_conn);
            }
            else
            {
                command = new OleDbDataAdapter(c_pr_relatorio_clientes_inadimplentes, v_conn);
            }
            
            command.SelectCommand.CommandType = CommandType.StoredProcedure;
            command.SelectCommand.Parameters.Add(new OleDbParameter("@cd_cliente", MinValueToNull(codigoCliente)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@dt_referencia_inicio", MinValueToNull(dateReferenciaInicio)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@dt_referencia_fim", MinValueToNull(dateReferenciaFim)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@cd_executivo_conta", MinValueToNull(codigoExecutivoConta)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@cd_ocorrencia", MinValueToNull(codigoOcorrencia)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@tipo_ordenacao", MinValueToNull(tipoOrdenacao)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@cd_tipo_documento", MinValueToNull(codigoTipoDocumento)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@cd_banco", MinValueToNull(codigoBanco)));

            var retorno = new DataSet();
            command.Fill(retorno);
            command.Dispose();
            v_conn.Close();

            return retorno;
        }

        /// <summary>
        /// Five-argument form. It always runs the non-consolidated procedure whatever Consolidado
        /// holds, and sends six parameters, leaving out the document type and bank.
        /// </summary>
        public DataSet PesquisarClientesInadimplentes(int codigoCliente, DateTime dateReferencia, int codigoExecutivoConta, string codigoOcorrencia, int tipoOrdenacao)
        {
            var v_conn = new OleDbConnection(v_connectionstringOleDb);
            v_conn.Open();

            var command = new OleDbDataAdapter(c_pr_relatorio_clientes_inadimplentes, v_conn);
            command.SelectCommand.CommandType = CommandType.StoredProcedure;
            command.SelectCommand.Parameters.Add(new OleDbParameter("@cd_cliente", MinValueToNull(codigoCliente)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@dt_referencia_inicio", MinValueToNull(dateReferencia)));
            // DateTime.MinValue is the same not-given marker used elsewhere in this class, so only
            // dateReferencia is supplied as a real date.
            command.SelectCommand.Parameters.Add(new OleDbParameter("@dt_referencia_fim", MinValueToNull(DateTime.MinValue)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@cd_executivo_conta", MinValueToNull(codigoExecutivoConta)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@cd_ocorrencia", MinValueToNull(codigoOcorrencia)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@tipo_ordenacao", MinValueToNull(tipoOrdenacao)));

            var retorno = new DataSet();
            command.Fill(retorno);
            command.Dispose();
            v_conn.Close();

            return retorno;
        }

        /// <summary>
        /// Fiscal validation through SqlHelper. codigoProduto and numeroDI are strings, errados is
        /// a bool, and the rest are ints, all in signature order.
        /// </summary>
        public DataSet PesquisarValidacaoFiscal(int tipopesq, string codigoProduto, int pedidoCliente, int codigoFaturamento, Boolean errados, string numeroDI, int tipoValidacao, int cd_endereco, int cd_operacao_fiscal_entrada)
        {
            var parametros = new object[] { tipopesq, codigoProduto, pedidoCliente, codigoFaturamento, errados, numeroDI, tipoValidacao, cd_endereco, cd_operacao_fiscal_entrada };
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_validacao_fiscal, MinValueToNull(parametros));
        }

        /// <summary>
        /// Products a client has not bought. qtdeMeses is a month count forwarded unchanged.
        /// </summary>
        public DataSet PesquisarClientesProdutoNaoComprado(int codigoCliente, int qtdeMeses)
        {
            var v_conn = new OleDbConnection(v_connectionstringOleDb);
            v_conn.Open();

            var command = new OleDbDataAdapter(c_pr_relatorio_clientes_produto_nao_comprado, v_conn);
            command.SelectCommand.CommandType = CommandType.StoredProcedure;
            command.SelectCommand.Parameters.Add(new OleDbParameter("@cd_cliente", MinValueToNull(codigoCliente)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@qtde_meses", MinValueToNull(qtdeMeses)));

            var retorno = new DataSet();
            command.Fill(retorno);
            command.Dispose();
            v_conn.Close();

            return retorno;
        }

        /// <summary>
        /// Receivables report with seventeen caller filters, sent as nineteen parameters.
        /// </summary>
        public DataSet PesquisarClientesReceber(int codigoCliente, DateTime dataDespesaInicial, DateTime dataDespesaFinal, DateTime dataVencimentoInicial, DateTime dataVencimentoFinal, DateTime dataRecebimentoInicial, DateTime dataRecebimentoFinal, int clienteRecebido, int orderBy, int filial, string numeroDocumento, int banco, int centroCusto, int tipo, int tipoCliente, int codigoUsuarioLogado, int antecipacao)
        {
            var v_conn = new OleDbConnection(v_connectionstringOleDb);
            v_conn.Open();

            var command = new OleDbDataAdapter(c_pr_relatorio_clientes_receber, v_conn);
            command.SelectCommand.CommandType = CommandType.StoredProcedure;
            command.SelectCommand.Parameters.Add(new OleDbParameter("@cd_cliente", MinValueToNull(codigoCliente)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@dt_despesa_inicial", MinValueToNull(dataDespesaInicial)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@dt_despesa_final", MinValueToNull(dataDespesaFinal)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@dt_vencimento_inicial", MinValueToNull(dataVencimentoInicial)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@dt_vencimento_final", MinValueToNull(dataVencimentoFinal)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@dt_recebimento_inicial", MinValueToNull(dataRecebimentoInicial)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@dt_recebimento_final", MinValueToNull(dataRecebimentoFinal)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@ind_recebido", MinValueToNull(clienteRecebido)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@orderBy", MinValueToNull(orderBy)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@fg_filial", MinValueToNull(filial)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@nr_documento", MinValueToNull(numeroDocumento)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@nr_banco", MinValueToNull(banco)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@cd_centro_custo", MinValueToNull(centroCusto)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@tipo", MinValueToNull(tipo)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@TipoCliente", MinValueToNull(tipoCliente)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@cd_usuario_logado", MinValueToNull(codigoUsuarioLogado)));
            // These two parameters are built with the OleDbType constructor overload, so they hold
            // a type and no assigned value. They take the seventeenth and eighteenth positions,
            // which puts @ind_antecipacao in the nineteenth.
            command.SelectCommand.Parameters.Add(new OleDbParameter("@fg_faturado", OleDbType.Empty));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@ind_apresentacao", OleDbType.Empty));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@ind_antecipacao", antecipacao));

            var retorno = new DataSet();
            command.Fill(retorno);
            command.Dispose();
            v_conn.Close();

            return retorno;
        }

        /// <summary>
        /// Fuller receivables overload with twenty-three parameters. The last three ints are sent
        /// without MinValueToNull.
        /// </summary>
        public DataSet PesquisarClientesReceber(int codigoCliente, DateTime dataDespesaInicial, DateTime dataDespesaFinal, DateTime dataVencimentoInicial, DateTime dataVencimentoFinal, DateTime dataRecebimentoInicial, DateTime dataRecebimentoFinal, int clienteRecebido, int orderBy, int filial, string numeroDocumento, int banco, int centroCusto, int tipo, int codigoTipoDocumento, int Antecipado, int codigoExecutivoConta, string Itens, int tipoCliente, int codigoGrupoCliente, int codigoUsuarioLogado, bool consolidado, int faturados, int ind_apresentacao, int antecipacao)
        {
            var v_conn = new OleDbConnection(v_connectionstringOleDb);
            v_conn.Open();

            OleDbDataAdapter command;
            // The consolidado argument picks between the consolidated and regular procedures. Both
            // receive the same parameter list in the same order.
            if (consolidado)
                command = new OleDbDataAdapter(c_pr_relatorio_clientes_receber_consolidado, v_conn);
            else
                command = new OleDbDataAdapter(c_pr_relatorio_clientes_receber, v_conn);

            command.SelectCommand.CommandType = CommandType.StoredProcedure;
            command.SelectCommand.Parameters.Add(new OleDbParameter("@cd_cliente", MinValueToNull(codigoCliente)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@dt_despesa_inicial", MinValueToNull(dataDespesaInicial)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@dt_despesa_final", MinValueToNull(dataDespesaFinal)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@dt_vencimento_inicial", MinValueToNull(dataVencimentoInicial)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@dt_vencimento_final", MinValueToNull(dataVencimentoFinal)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@dt_recebimento_inicial", MinValueToNull(dataRecebimentoInicial)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@dt_recebimento_final", MinValueToNull(dataRecebimentoFinal)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@ind_recebido", MinValueToNull(clienteRecebido)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@orderBy", MinValueToNull(orderBy)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@fg_filial", MinValueToNull(filial)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@nr_documento", MinValueToNull(numeroDocumento)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@nr_banco", MinValueToNull(banco)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@cd_centro_custo", MinValueToNull(centroCusto)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@tipo", MinValueToNull(tipo)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@cd_tipo_documento", MinValueToNull(codigoTipoDocumento)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@fg_antecipado", MinValueToNull(Antecipado)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@cd_executivo_conta", MinValueToNull(codigoExecutivoConta)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@itens", MinValueToNull(Itens)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@TipoCliente", MinValueToNull(tipoCliente)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@CodigoGrupoCliente", MinValueToNull(codigoGrupoCliente)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@cd_usuario_logado", MinValueToNull(codigoUsuarioLogado)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@fg_faturado", faturados));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@ind_apresentacao", ind_apresentacao));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@ind_antecipacao", antecipacao));
            var retorno = new DataSet();
            command.Fill(retorno);
            command.Dispose();
            v_conn.Close();

            return retorno;
        }

        /// <summary>
        /// Cheque overview with nineteen parameters.
        /// </summary>
        public DataSet PesquisarVisaoCheques(int tipo, string DescricaoEmitente, int CodigoBanco, string NumeroCheque, int CodigoSituacao, DateTime DataVencimentoInicial, DateTime DataVencimentoFinal, DateTime DataLiquidacaoInicial, DateTime DataLiquidacaoFinal, int codigoPedido, int codigoCliente, DateTime DataLancamentoInicial, DateTime DataLancamentoFinal, int diasCompensacaoInicio, int diasCompensacaoFim, int utilizacao, int codigoGrupoCliente, bool resumido, bool consolidado)
        {
            var v_conn = new OleDbConnection(v_connectionstringOleDb);
            v_conn.Open();
            var sp = string.Empty;
            // The flag picks the procedure here and is also sent again as the final @consolidado
            // value, so both procedures see it.
            if (consolidado)
                sp = "pr_relatorio_visao_cheque_consolidado";
            else
                sp = "pr_relatorio_visao_cheque";

            var command = new OleDbDataAdapter(sp, v_conn);
            command.SelectCommand.CommandType = CommandType.StoredProcedure;
            command.SelectCommand.Parameters.Add(new OleDbParameter("@fg_tipo", MinValueToNull(tipo)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@ds_emitente", MinValueToNull(DescricaoEmitente)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@cd_banco", MinValueToNull(CodigoBanco)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@nr_cheque", MinValueToNull(NumeroCheque)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@cd_situacao", MinValueToNull(CodigoSituacao)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@dt_vencimento_inicial", MinValueToNull(DataVencimentoInicial)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@dt_vencimento_final", MinValueToNull(DataVencimentoFinal)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@dt_liquidacao_inicial", MinValueToNull(DataLiquidacaoInicial)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@dt_liquidacao_final", MinValueToNull(DataLiquidacaoFinal)));
            // The Add order does not follow the signature. @cd_pedido and the two launch dates
            // come before @cd_cliente, and binding is positional, so this order rather than the
            // argument order must match the procedure.
            command.SelectCommand.Parameters.Add(new OleDbParameter("@cd_pedido", MinValueToNull(codigoPedido)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@dt_lancamento_inicial", MinValueToNull(DataLancamentoInicial)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@dt_lancamento_final", MinValueToNull(DataLancamentoFinal)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@cd_cliente", MinValueToNull(codigoCliente)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@nr_dias_compensacao_inicio", MinValueToNull(diasCompensacaoInicio)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@nr_dias_compensacao_fim", MinValueToNull(diasCompensacaoFim)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@fg_utilizacao", MinValueToNull(utilizacao)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@cd_grupo_cliente", MinValueToNull(codigoGrupoCliente)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@resumido", MinValueToNull(resumido)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@consolidado", MinValueToNull(consolidado)));

            var retorno = new DataSet();
            command.Fill(retorno);
            command.Dispose();
            v_conn.Close();

            return retorno;
        }

        public DataSet PesquisarControleChequeConsolidado(int tipo, string DescricaoEmitente, int CodigoBanco, string NumeroCheque, int CodigoSituacao, DateTime DataVencimentoInicial, DateTime DataVencimentoFinal, DateTime DataLiquidacaoInicial, DateTime DataLiquidacaoFinal, int codigoPedido, int codigoCliente, DateTime DataLancamentoInicial, DateTime DataLancamentoFinal, int diasCompensacaoInicio, int diasCompensacaoFim, int utilizacao, int codigoGrupoCliente, bool resumido)
        {
            var v_conn = new OleDbConnection(v_connectionstringOleDb);
            v_conn.Open();

            var command = new OleDbDataAdapter(c_pr_relatorio_controle_cheque_consolidado, v_conn);
            command.SelectCommand.CommandType = CommandType.StoredProcedure;
            command.SelectCommand.Parameters.Add(new OleDbParameter("@fg_tipo", MinValueToNull(tipo)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@ds_emitente", MinValueToNull(DescricaoEmitente)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@cd_banco", MinValueToNull(CodigoBanco)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@nr_cheque", MinValueToNull(NumeroCheque)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@cd_situacao", MinValueToNull(CodigoSituacao)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@dt_vencimento_inicial", MinValueToNull(DataVencimentoInicial)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@dt_vencimento_final", MinValueToNull(DataVencimentoFinal)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@dt_liquidacao_inicial", MinValueToNull(DataLiquidacaoInicial)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@dt_liquidacao_final", MinValueToNull(DataLiquidacaoFinal)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@cd_pedido", MinValueToNull(codigoPedido)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@dt_lancamento_inicial", MinValueToNull(DataLancamentoInicial)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@dt_lancamento_final", MinValueToNull(DataLancamentoFinal)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@cd_cliente", MinValueToNull(codigoCliente)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@nr_dias_compensacao_inicio", MinValueToNull(diasCompensacaoInicio)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@nr_dias_compensacao_fim", MinValueToNull(diasCompensacaoFim)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@fg_utilizacao", MinValueToNull(utilizacao)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@cd_grupo_cliente", MinValueToNull(codigoGrupoCliente)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@resumido", MinValueToNull(resumido)));

            var retorno = new DataSet();
            command.Fill(retorno);
            command.Dispose();
            v_conn.Close();

            return retorno;
        }

        public DataSet PesquisarControleCheque(int tipo, string DescricaoEmitente, int CodigoBanco, string NumeroCheque, int CodigoSituacao, DateTime DataVencimentoInicial, DateTime DataVencimentoFinal, DateTime DataLiquidacaoInicial, DateTime DataLiquidacaoFinal, int codigoPedido, int codigoCliente, DateTime DataLancamentoInicial, DateTime DataLancamentoFinal, int diasCompensacaoInicio, int diasCompensacaoFim, int utilizacao, int codigoGrupoCliente, bool resumido)
        {
            var v_conn = new OleDbConnection(v_connectionstringOleDb);
            v_conn.Open();

            var command = new OleDbDataAdapter(c_pr_relatorio_controle_cheque, v_conn);
            command.SelectCommand.CommandType = CommandType.StoredProcedure;
            command.SelectCommand.Parameters.Add(new OleDbParameter("@fg_tipo", MinValueToNull(tipo)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@ds_emitente", MinValueToNull(DescricaoEmitente)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@cd_banco", MinValueToNull(CodigoBanco)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@nr_cheque", MinValueToNull(NumeroCheque)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@cd_situacao", MinValueToNull(CodigoSituacao)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@dt_vencimento_inicial", MinValueToNull(DataVencimentoInicial)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@dt_vencimento_final", MinValueToNull(DataVencimentoFinal)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@dt_liquidacao_inicial", MinValueToNull(DataLiquidacaoInicial)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@dt_liquidacao_final", MinValueToNull(DataLiquidacaoFinal)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@cd_pedido", MinValueToNull(codigoPedido)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@dt_lancamento_inicial", MinValueToNull(DataLancamentoInicial)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@dt_lancamento_final", MinValueToNull(DataLancamentoFinal)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@cd_cliente", MinValueToNull(codigoCliente)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@nr_dias_compensacao_inicio", MinValueToNull(diasCompensacaoInicio)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@nr_dias_compensacao_fim", MinValueToNull(diasCompensacaoFim)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@fg_utilizacao", MinValueToNull(utilizacao)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@cd_grupo_cliente", MinValueToNull(codigoGrupoCliente)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@resumido", MinValueToNull(resumido)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@consolidado", MinValueToNull(false)));

            var retorno = new DataSet();
            command.Fill(retorno);
            command.Dispose();
            v_conn.Close();

            return retorno;
        }

        /// <summary>
        /// Label data for one product code string. Only the first result set is returned, and
        /// Tables[0] throws if the procedure produces none.
        /// </summary>
        public DataTable PesquisarEtiquetas(string codigoProduto)
        {
            var v_conn = new OleDbConnection(v_connectionstringOleDb);
            v_conn.Open();

            var command = new OleDbDataAdapter(c_pr_relatorio_etiquetas, v_conn);
            command.SelectCommand.CommandType = CommandType.StoredProcedure;
            command.SelectCommand.Parameters.Add(new OleDbParameter("@nr_codigo_produto", MinValueToNull(codigoProduto)));

            var retorno = new DataSet();
            command.Fill(retorno);
            command.Dispose();
            v_conn.Close();

            return retorno.Tables[0];
        }

        public DataSet PesquisarNotasFiscaisEmitidas(DateTime dataInicial, DateTime dataFinal, int codigoCliente, int codigoOperacaoFiscal, int tipoOrdenacao, int tipoNota, int status, int cdGrupoCliente, int tipoVenda, int tipoNF)
        {
            var v_conn = new OleDbConnection(v_connectionstringOleDb);
            v_conn.Open();

            var command = new OleDbDataAdapter(c_pr_relatorio_notas_fiscais_emitidas, v_conn);
            command.SelectCommand.CommandType = CommandType.StoredProcedure;
            // A 120-second timeout replaces the 30-second default, so a wide date range can run
            // for up to two minutes before the command fails.
            command.SelectCommand.CommandTimeout = 120;
            command.SelectCommand.Parameters.Add(new OleDbParameter("@dt_inicial", MinValueToNull(dataInicial)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@dt_final", MinValueToNull(dataFinal)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@cd_cliente", MinValueToNull(codigoCliente)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@cd_operacao_fiscal", MinValueToNull(codigoOperacaoFiscal)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@tipoOrdenacao", MinValueToNull(tipoOrdenacao)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@tipoNota", MinValueToNull(tipoNota)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@status", MinValueToNull(status)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@cd_grupo_cliente", MinValueToNull(cdGrupoCliente)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@tipoVenda", MinValueToNull(tipoVenda)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@tipoNF", MinValueToNull(tipoNF)));


            var retorno = new DataSet();
            command.Fill(retorno);
            command.Dispose();
            v_conn.Close();

            return retorno;
        }

        /// <summary>
        /// Formulation report with thirteen values. The two decimal cost bounds and the vendido
        /// flag sit between the classification codes and the date range; variante and the product
        /// code come last.
        /// </summary>
        public DataSet PesquisarProdutoFormulacao(int codigoCliente, int codigoMateriaPrima, int codigoCategoriaProduto, int codigoTipoMateriaPrima, int codigoBenchmark, int codigoDescricaoOlfativa, decimal valorCustoInicial, decimal valorCustoFinal, bool vendido, DateTime datainicial, DateTime datafinal, string variante, int codigoProduto)
        {
            var v_conn = new OleDbConnection(v_connectionstringOleDb);
            v_conn.Open();

            var command = new OleDbDataAdapter(c_pr_relatorio_produto_formulacao, v_conn);
            command.SelectCommand.CommandType = CommandType.StoredProcedure;
            command.SelectCommand.Parameters.Add(new OleDbParameter("@cd_cliente", MinValueToNull(codigoCliente)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@cd_materia_prima", MinValueToNull(codigoMateriaPrima)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@cd_categoria_produto", MinValueToNull(codigoCategoriaProduto)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@cd_tipo_materia_prima", MinValueToNull(codigoTipoMateriaPrima)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@cd_benchmark", MinValueToNull(codigoBenchmark)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@cd_descricao_olfativa", MinValueToNull(codigoDescricaoOlfativa)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@vlr_custo_inicial", MinValueToNull(valorCustoInicial)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@vlr_custo_final", MinValueToNull(valorCustoFinal)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@ind_vendido", MinValueToNull(vendido)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@data_inicial", MinValueToNull(datainicial)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@data_final", MinValueToNull(datafinal)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@variante", MinValueToNull(variante)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@cd_produto", MinValueToNull(codigoProduto)));

            var retorno = new DataSet();
            command.Fill(retorno);
            command.Dispose();
            v_conn.Close();

            return retorno;
        }

        /// <summary>
        /// Projects presented, filtered by client, executive and a date range.
        /// </summary>
        public DataSet PesquisarProjetosApresentados(int codigoCliente, int codigoExecutivoConta, DateTime datainicial, DateTime datafinal)
        {
            var v_conn = new OleDbConnection(v_connectionstringOleDb);
            v_conn.Open();

            var command = new OleDbDataAdapter(c_pr_relatorio_projetos_apresentados, v_conn);
            command.SelectCommand.CommandType = CommandType.StoredProcedure;
            command.SelectCommand.Parameters.Add(new OleDbParameter("@cd_cliente", MinValueToNull(codigoCliente)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@cd_executivo_conta", MinValueToNull(codigoExecutivoConta)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@data_inicial", MinValueToNull(datainicial)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@data_final", MinValueToNull(datafinal)));

            var retorno = new DataSet();
            command.Fill(retorno);
            command.Dispose();
            v_conn.Close();

            return retorno;
        }

        public DataSet PesquisarProdutoMarkup(int codigoCliente, string numeroCodigoProduto, DateTime dataVendaInicial, DateTime dataVendaFinal, decimal numeroMkpInicial, decimal numeroMkpFinal, int codigoCategoriaProduto, int ordenacao, int tipoordenacao)
        {
            var v_conn = new OleDbConnection(v_connectionstringOleDb);
            v_conn.Open();

            var command = new OleDbDataAdapter(c_pr_relatorio_produto_markup, v_conn);
            command.SelectCommand.CommandType = CommandType.StoredProcedure;
            command.SelectCommand.Parameters.Add(new OleDbParameter("@cd_cliente", MinValueToNull(codigoCliente)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@nr_codigo_produto", MinValueToNull(numeroCodigoProduto)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@dt_venda_inicial", MinValueToNull(dataVendaInicial)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@dt_venda_final", MinValueToNull(dataVendaFinal)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@mkp_inicial", MinValueToNull(numeroMkpInicial)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@mkp_final", MinValueToNull(numeroMkpFinal)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@cd_categoria_produto", MinValueToNull(codigoCategoriaProduto)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@ordem", MinValueToNull(ordenacao)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@tipoordem", MinValueToNull(tipoordenacao)));

            var retorno = new DataSet();
            command.Fill(retorno);
            command.Dispose();
            v_conn.Close();

            return retorno;
        }

        /// <summary>
        /// Project potential. A kg range as ints and a value range as decimals come before the
        /// creation date pair and the model code.
        /// </summary>
        public DataSet PesquisarProjetosPotencial(int codigoCliente, int codigoMateriaPrima, int codigoTipoProduto, int numeroPotencialKgInicial, int numeroPotencialKgFinal, decimal valorPotencialInicial, decimal valorPotencialFinal, DateTime dataInicial, DateTime dataFinal, int codigoModelo)
        {
            var v_conn = new OleDbConnection(v_connectionstringOleDb);
            v_conn.Open();

            var command = new OleDbDataAdapter(c_pr_relatorio_projetos_potencial, v_conn);
            command.SelectCommand.CommandType = CommandType.StoredProcedure;
            command.SelectCommand.Parameters.Add(new OleDbParameter("@cd_cliente", MinValueToNull(codigoCliente)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@cd_materia_prima", MinValueToNull(codigoMateriaPrima)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@cd_tipo_produto", MinValueToNull(codigoTipoProduto)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@nr_potencial_kg_inicial", MinValueToNull(numeroPotencialKgInicial)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@nr_potencial_kg_final", MinValueToNull(numeroPotencialKgFinal)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@vlr_potencial_inicial", MinValueToNull(valorPotencialInicial)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@vlr_potencial_final", MinValueToNull(valorPotencialFinal)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@dt_criacao_inicial", MinValueToNull(dataInicial)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@dt_criacao_final", MinValueToNull(dataFinal)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@cd_modelo_projeto", MinValueToNull(codigoModelo)));

            var retorno = new DataSet();
            command.Fill(retorno);
            command.Dispose();
            v_conn.Close();

            return retorno;
        }

        /// <summary>
        /// Visits report with three date ranges (scheduling, change and return) around the visit
        /// type code.
        /// </summary>
        public DataSet PesquisarExecutivoContaVisitas(int codigoCliente, int codigoPessoaResponsavel, DateTime dataAgendamentoInicial, DateTime dataAgendamentoFinal, int codigoTipoVisita, DateTime dataAlteracaoInicial, DateTime dataAlteracaoFinal, DateTime dataRetornoDe, DateTime dataRetornoAte)
        {
            var v_conn = new OleDbConnection(v_connectionstringOleDb);
            v_conn.Open();

            var command = new OleDbDataAdapter(c_pr_relatorio_executivo_conta_visitas, v_conn);
            command.SelectCommand.CommandType = CommandType.StoredProcedure;
            command.SelectCommand.Parameters.Add(new OleDbParameter("@cd_cliente", MinValueToNull(codigoCliente)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@cd_pessoa_responsavel", MinValueToNull(codigoPessoaResponsavel)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@dt_agendamento_inicial", MinValueToNull(dataAgendamentoInicial)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@dt_agendamento_final", MinValueToNull(dataAgendamentoFinal)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@cd_tipo_visita", MinValueToNull(codigoTipoVisita)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@dt_alteracao_inicial", MinValueToNull(dataAlteracaoInicial)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@dt_alteracao_final", MinValueToNull(dataAlteracaoFinal)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@dt_retorno_de", MinValueToNull(dataRetornoDe)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@dt_retorno_ate", MinValueToNull(dataRetornoAte)));

            var retorno = new DataSet();
            command.Fill(retorno);
            command.Dispose();
            v_conn.Close();

            return retorno;
        }

        /// <summary>
        /// Delivery orders with nineteen parameters.
        /// </summary>
        public DataSet PesquisarPedidoEntrega(int codigoCliente, DateTime dataPedidoInicial, DateTime dataPedidoFinal, int intOrdem, int indFaturado, DateTime datainicialFaturamento, DateTime datafinalFaturamento, DateTime datainicialFat, DateTime datafinalFat, int filial, int codigoPedido, string codigoProduto, int codigoCategoria, int codigoSubCategoria, int codigoTipoProduto, string dsUF, int tipoDetalhamento, int codigoExecutivo, int codigoOperador)
        {
            var v_conn = new OleDbConnection(v_connectionstringOleDb);
            v_conn.Open();

            var command = new OleDbDataAdapter(c_pr_relatorio_pedido_entrega, v_conn);
            command.SelectCommand.CommandType = CommandType.StoredProcedure;
            command.SelectCommand.Parameters.Add(new OleDbParameter("@cd_cliente", MinValueToNull(codigoCliente)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@dt_pedido_inicial", MinValueToNull(dataPedidoInicial)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@dt_pedido_final", MinValueToNull(dataPedidoFinal)));
            // From here the Add order departs from the signature. @ordem is fourth, both billing
            // date pairs follow, and only then @ind_faturado. This order is what the procedure
            // receives positionally.
            command.SelectCommand.Parameters.Add(new OleDbParameter("@ordem", MinValueToNull(intOrdem)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@dt_pedido_inicialFat", MinValueToNull(datainicialFaturamento)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@dt_pedido_finalFat", MinValueToNull(datafinalFaturamento)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@dt_inicialFat", MinValueToNull(datainicialFat)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@dt_finalFat", MinValueToNull(datafinalFat)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@ind_faturado", MinValueToNull(indFaturado)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@fg_filial", MinValueToNull(filial)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@cd_pedido_venda", MinValueToNull(codigoPedido)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@nr_codigo_produto", MinValueToNull(codigoProduto)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@cd_categoria_produto", MinValueToNull(codigoCategoria)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@cd_subcategoria_produto", MinValueToNull(codigoSubCategoria)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@cd_tipo_produto", MinValueToNull(codigoTipoProduto)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@ds_uf", MinValueToNull(dsUF)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@ind_tipo_detalhamento", MinValueToNull(tipoDetalhamento)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@cd_executivo_conta", MinValueToNull(codigoExecutivo)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@cd_operador", MinValueToNull(codigoOperador)));

            var retorno = new DataSet();
            command.Fill(retorno);
            command.Dispose();
            v_conn.Close();

            return retorno;
        }

        /// <summary>
        /// Materials held in industrialization. It fills a DataTable directly, so only the first
        /// result set of the procedure is kept.
        /// </summary>
        public DataTable PesquisarMateriaPrimaComCliente(int codigoCliente, int codigoMateriaPrima, int codigoProduto)
        {
            var v_conn = new OleDbConnection(v_connectionstringOleDb);
            v_conn.Open();

            var command = new OleDbDataAdapter(c_pr_relatorio_materiais_em_industrializacao, v_conn);
            command.SelectCommand.CommandType = CommandType.StoredProcedure;
            command.SelectCommand.Parameters.Add(new OleDbParameter("@cd_cliente", MinValueToNull(codigoCliente)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@cd_materia_prima", MinValueToNull(codigoMateriaPrima)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@cd_produto", MinValueToNull(codigoProduto)));

            var retorno = new DataTable();
            command.Fill(retorno);
            command.Dispose();
            v_conn.Close();

            return retorno;
        }

        /// <summary>
        /// Project statistics for a period, executive and client.
        /// </summary>
        public DataSet PesquisarProjetosEstatistica(DateTime dataInicial, DateTime dataFinal, int codigoExecutivoConta, int codigoCliente)
        {
            var v_conn = new OleDbConnection(v_connectionstringOleDb);
            v_conn.Open();

            var command = new OleDbDataAdapter(c_pr_relatorio_projetos_estatistica, v_conn);
            command.SelectCommand.CommandType = CommandType.StoredProcedure;
            command.SelectCommand.Parameters.Add(new OleDbParameter("@dt_inicial", MinValueToNull(dataInicial)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@dt_final", MinValueToNull(dataFinal)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@cd_executivo_conta", MinValueToNull(codigoExecutivoConta)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@cd_cliente", MinValueToNull(codigoCliente)));
            var retorno = new DataSet();
            command.Fill(retorno);
            command.Dispose();
            v_conn.Close();

            return retorno;
        }

        public DataSet PesquisarCurvaABC(DateTime dataInicial, DateTime dataFinal, int codigoUsuarioLogado, int codigoExecutivoConta)
        {
            var v_conn = new OleDbConnection(v_connectionstringOleDb);
            v_conn.Open();

            // The four values are bound by position in this sequence: start date, end date, logged
            // user code, executive code.
            var command = new OleDbDataAdapter(c_pr_relatorio_curva_ABC, v_conn);
            command.SelectCommand.CommandType = CommandType.StoredProcedure;
            command.SelectCommand.Parameters.Add(new OleDbParameter("@dt_inicial", MinValueToNull(dataInicial)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@dt_final", MinValueToNull(dataFinal)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@cd_usuario_logado", MinValueToNull(codigoUsuarioLogado)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@cd_usuario_logado", MinValueToNull(codigoExecutivoConta)));

            var retorno = new DataSet();
            command.Fill(retorno);
            command.Dispose();
            v_conn.Close();

            return retorno;
        }

        public DataSet PesquisarMapaMateriaPrima(DateTime dataPeriodo, int codigoCliente, int codigoMateriaPrima, int codigoCategoriaProduto, int codigoTipoProduto, int meses)
        {
            var v_conn = new OleDbConnection(v_connectionstringOleDb);
            v_conn.Open();

            var command = new OleDbDataAdapter(c_pr_relatorio_mapa_materia_prima, v_conn);
            command.SelectCommand.CommandType = CommandType.StoredProcedure;
            // Raw material map with a 120-second timeout. The meses int is sent to @fg_12meses, so
            // the caller's value acts as that flag.
            command.SelectCommand.CommandTimeout = 120;
            command.SelectCommand.Parameters.Add(new OleDbParameter("@dt_periodo", MinValueToNull(dataPeriodo)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@cd_cliente", MinValueToNull(codigoCliente)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@cd_materia_prima", MinValueToNull(codigoMateriaPrima)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@cd_categoria_produto", MinValueToNull(codigoCategoriaProduto)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@cd_tipo_produto", MinValueToNull(codigoTipoProduto)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@fg_12meses", MinValueToNull(meses)));

            var retorno = new DataSet();
            command.Fill(retorno);
            command.Dispose();
            v_conn.Close();

            return retorno;
        }

        /// <summary>
        /// Forecast versus result detail for one executive over a date range.
        /// </summary>
        public DataSet PesquisarExecutivoContaForecastResultadoDetalhado(int codigoExecutivoConta, DateTime dataInicial, DateTime dataFinal)
        {
            var v_conn = new OleDbConnection(v_connectionstringOleDb);
            v_conn.Open();

            var command = new OleDbDataAdapter(c_pr_relatorio_executivo_conta_forecast_resultado_detalhado, v_conn);
            command.SelectCommand.CommandType = CommandType.StoredProcedure;
            command.SelectCommand.Parameters.Add(new OleDbParameter("@cd_executivo_conta", MinValueToNull(codigoExecutivoConta)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@dt_inicial", MinValueToNull(dataInicial)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@dt_final", MinValueToNull(dataFinal)));

            var retorno = new DataSet();
            command.Fill(retorno);
            command.Dispose();
            v_conn.Close();

            return retorno;
        }

        /// <summary>
        /// Product map. It uses the same six parameters and order as PesquisarMapaMateriaPrima but
        /// keeps the default command timeout.
        /// </summary>
        public DataSet PesquisarMapaProduto(DateTime dataPeriodo, int codigoCliente, int codigoMateriaPrima, int codigoCategoriaProduto, int codigoTipoProduto, int meses)
        {
            var v_conn = new OleDbConnection(v_connectionstringOleDb);
            v_conn.Open();

            var command = new OleDbDataAdapter(c_pr_relatorio_mapa_produto, v_conn);
            command.SelectCommand.CommandType = CommandType.StoredProcedure;
            command.SelectCommand.Parameters.Add(new OleDbParameter("@dt_periodo", MinValueToNull(dataPeriodo)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@cd_cliente", MinValueToNull(codigoCliente)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@cd_materia_prima", MinValueToNull(codigoMateriaPrima)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@cd_categoria_produto", MinValueToNull(codigoCategoriaProduto)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@cd_tipo_produto", MinValueToNull(codigoTipoProduto)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@fg_12meses", MinValueToNull(meses)));

            var retorno = new DataSet();
            command.Fill(retorno);
            command.Dispose();
            v_conn.Close();

            return retorno;
        }

        /// <summary>
        /// Forecast ranking for one executive and a reference period.
        /// </summary>
        public DataSet PesquisarExecutivoContaForecastRanking(int codigoExecutivoConta, DateTime dataPeriodo)
        {
            var v_conn = new OleDbConnection(v_connectionstringOleDb);
            v_conn.Open();

            var command = new OleDbDataAdapter(c_pr_relatorio_executivo_conta_forecast_ranking, v_conn);
            command.SelectCommand.CommandType = CommandType.StoredProcedure;
            command.SelectCommand.Parameters.Add(new OleDbParameter("@cd_executivo_conta", MinValueToNull(codigoExecutivoConta)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@dt_periodo", MinValueToNull(dataPeriodo)));

            var retorno = new DataSet();
            command.Fill(retorno);
            command.Dispose();
            v_conn.Close();

            return retorno;
        }

        /// <summary>
        /// Commission by executive, client, period and status, in that order.
        /// </summary>
        public DataSet PesquisarExecutivoContaComissao(int codigoExecutivoConta, int codigoCliente, DateTime dataPeriodo, int status)
        {
            var v_conn = new OleDbConnection(v_connectionstringOleDb);
            v_conn.Open();

            var command = new OleDbDataAdapter(c_pr_relatorio_executivo_conta_comissao, v_conn);
            command.SelectCommand.CommandType = CommandType.StoredProcedure;
            command.SelectCommand.Parameters.Add(new OleDbParameter("@cd_executivo_conta", MinValueToNull(codigoExecutivoConta)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@cd_cliente", MinValueToNull(codigoCliente)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@dt_periodo", MinValueToNull(dataPeriodo)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@status", MinValueToNull(status)));

            var retorno = new DataSet();
            command.Fill(retorno);
            command.Dispose();
            v_conn.Close();

            return retorno;
        }

        public DataSet PesquisarExecutivoContaAbrangencia(int executivo_conta, int tipo_cliente, int regiao, DateTime dataAtivacaoIncial, DateTime dataAtivacaoFinal, int codigoUsuarioLogado)
        {
            var v_conn = new OleDbConnection(v_connectionstringOleDb);
            v_conn.Open();

            var command = new OleDbDataAdapter(c_pr_relatorio_executivo_conta_abrangencia, v_conn);
            command.SelectCommand.CommandType = CommandType.StoredProcedure;
            // Coverage report with a 120-second timeout. The logged user code goes last, after the
            // activation date pair.
            command.SelectCommand.CommandTimeout = 120;
            command.SelectCommand.Parameters.Add(new OleDbParameter("@cd_executivo_conta", MinValueToNull(executivo_conta)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@cd_tipo_cliente", MinValueToNull(tipo_cliente)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@cd_regiao", MinValueToNull(regiao)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@data_ativo_inicial", MinValueToNull(dataAtivacaoIncial)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@data_ativo_final", MinValueToNull(dataAtivacaoFinal)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@cd_usuario_logado", MinValueToNull(codigoUsuarioLogado)));
            var retorno = new DataSet();
            command.Fill(retorno);
            command.Dispose();
            v_conn.Close();

            return retorno;
        }

        /// <summary>
        /// Cash flow. The daily indicator, year and month come first. The remaining values are the
        /// bank, the show-bank flag, the currency, the flag for excluding transfers between
        /// accounts and fg_matriz, all by position.
        /// </summary>
        public DataSet PesquisarCashFlow(int diario, int ano, int mes, int banco, bool abresentaBanco, int moeda, bool excluirMovimentacoes, bool fg_matriz)
        {
            var v_conn = new OleDbConnection(v_connectionstringOleDb);
            v_conn.Open();

            var command = new OleDbDataAdapter(c_pr_relatorio_cash_flow, v_conn);
            command.SelectCommand.CommandType = CommandType.StoredProcedure;
            command.SelectCommand.Parameters.Add(new OleDbParameter("@ind_diario", MinValueToNull(diario)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@nr_ano", MinValueToNull(ano)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@nr_mes", MinValueToNull(mes)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@cd_banco", MinValueToNull(banco)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@fg_apresenta_banco", MinValueToNull(abresentaBanco)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@moeda", MinValueToNull(moeda)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@fg_excluir_movimentacoes_entre_contas", MinValueToNull(excluirMovimentacoes)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@fg_matriz", MinValueToNull(fg_matriz)));

            var retorno = new DataSet();
            command.Fill(retorno);
            command.Dispose();
            v_conn.Close();

            return retorno;
        }

        public DataSet PesquisarBudgetAnalitico(int ano, int tipoContaContabil, string ContaContabil, bool MovimentacaoContas, int centroCusto, int anoFinal, DateTime mesDe, DateTime mesAte, int tipoApresentacao)
        {
            var v_conn = new OleDbConnection(v_connectionstringOleDb);
            v_conn.Open();

            var command = new OleDbDataAdapter(c_pr_relatorio_budget_analitico, v_conn);
            command.SelectCommand.CommandType = CommandType.StoredProcedure;
            command.SelectCommand.Parameters.Add(new OleDbParameter("@nr_ano", MinValueToNull(ano)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@cd_tipo_conta_contabil", MinValueToNull(tipoContaContabil)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@nr_conta_contabil", MinValueToNull(ContaContabil)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@fg_movimentacao_entre_contas", MinValueToNull(MovimentacaoContas)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@cd_centro_custo", MinValueToNull(centroCusto)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@nr_ano_final", MinValueToNull(anoFinal)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@dt_mes_de", MinValueToNull(mesDe)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@dt_mes_ate", MinValueToNull(mesAte)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@tipo", MinValueToNull(tipoApresentacao)));

            var retorno = new DataSet();
            command.Fill(retorno);
            command.Dispose();
            v_conn.Close();

            return retorno;
        }

        public DataSet PesquisarBudgetAnaliticoConsolidado(int ano, int tipoContaContabil, string ContaContabil, bool MovimentacaoContas, int centroCusto, int anoFinal, DateTime mesDe, DateTime mesAte, int tipoApresentacao)
        {
            var v_conn = new OleDbConnection(v_connectionstringOleDb);
            v_conn.Open();

            var command = new OleDbDataAdapter(c_pr_relatorio_budget_analitico_consolidado, v_conn);
            command.SelectCommand.CommandType = CommandType.StoredProcedure;
            // The consolidated analytical budget gets 180 seconds, more than any other method
            // except PesquisarProdutoCliente.
            command.SelectCommand.CommandTimeout = 180;           
            command.SelectCommand.Parameters.Add(new OleDbParameter("@nr_ano", MinValueToNull(ano)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@cd_tipo_conta_contabil", MinValueToNull(tipoContaContabil)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@nr_conta_contabil", MinValueToNull(ContaContabil)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@fg_movimentacao_entre_contas", MinValueToNull(MovimentacaoContas)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@cd_centro_custo", MinValueToNull(centroCusto)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@nr_ano_final", MinValueToNull(anoFinal)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@dt_mes_de", MinValueToNull(mesDe)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@dt_mes_ate", MinValueToNull(mesAte)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@tipo", MinValueToNull(tipoApresentacao)));

            var retorno = new DataSet();
            command.Fill(retorno);
            command.Dispose();
            v_conn.Close();

            return retorno;
        }

        /// <summary>
        /// Synthetic budget. It drops the account type and account number filters and sends seven
        /// values.
        /// </summary>
        public DataSet PesquisarBudgetSintetico(int ano, bool MovimentacaoContas, int centroCusto, int anoFinal, DateTime mesDe, DateTime mesAte, int tipoApresentacao)
        {
            var v_conn = new OleDbConnection(v_connectionstringOleDb);
            v_conn.Open();

            var command = new OleDbDataAdapter(c_pr_relatorio_budget_sintetico, v_conn);
            command.SelectCommand.CommandType = CommandType.StoredProcedure;
            command.SelectCommand.Parameters.Add(new OleDbParameter("@nr_ano", MinValueToNull(ano)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@fg_movimentacao_entre_contas", MinValueToNull(MovimentacaoContas)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@cd_centro_custo", MinValueToNull(centroCusto)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@nr_ano_final", MinValueToNull(anoFinal)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@dt_mes_de", MinValueToNull(mesDe)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@dt_mes_ate", MinValueToNull(mesAte)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@tipo", MinValueToNull(tipoApresentacao)));

            var retorno = new DataSet();
            command.Fill(retorno);
            command.Dispose();
            v_conn.Close();

            return retorno;
        }

        /// <summary>
        /// Consolidated synthetic budget. Same seven values as PesquisarBudgetSintetico, with the
        /// default timeout.
        /// </summary>
        public DataSet PesquisarBudgetSinteticoConsolidado(int ano, bool MovimentacaoContas, int centroCusto, int anoFinal, DateTime mesDe, DateTime mesAte, int tipoApresentacao)
        {
            var v_conn = new OleDbConnection(v_connectionstringOleDb);
            v_conn.Open();

            var command = new OleDbDataAdapter(c_pr_relatorio_budget_sintetico_consolidado, v_conn);
            command.SelectCommand.CommandType = CommandType.StoredProcedure;
            command.SelectCommand.Parameters.Add(new OleDbParameter("@nr_ano", MinValueToNull(ano)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@fg_movimentacao_entre_contas", MinValueToNull(MovimentacaoContas)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@cd_centro_custo", MinValueToNull(centroCusto)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@nr_ano_final", MinValueToNull(anoFinal)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@dt_mes_de", MinValueToNull(mesDe)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@dt_mes_ate", MinValueToNull(mesAte)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@tipo", MinValueToNull(tipoApresentacao)));

            var retorno = new DataSet();
            command.Fill(retorno);
            command.Dispose();
            v_conn.Close();

            return retorno;
        }

        /// <summary>
        /// Client-product sales report that can run one of three procedures, with the longest
        /// timeout in this class.
        /// </summary>
        public DataSet PesquisarProdutoCliente(DateTime inicial,
                                                DateTime final,
                                                int cliente,
                                                int executivo_conta,
                                                int centro_custo,
                                                string codigo_produto,
                                                string ds_produto,
                                                int tipo,
                                                int saida,
                                                int analise,
                                                int tipoItens,
                                                int tipoCliente,
                                                int catProduto,
                                                int subCatProduto,
                                                int codigoTipoProduto,
                                                bool fgTelaMapaComparativoVenda,
                                                int acessorio,
                                                Boolean excluiipist,
                                                int tipoAgrupamento,
                                                int cdGrupoCliente,
                                                string uf, 
                                                Boolean emissaoConsolidadaEmpresas)
        {
            var v_conn = new OleDbConnection(v_connectionstringOleDb);
            v_conn.Open();
            OleDbDataAdapter command;
            // Precedence: emissaoConsolidadaEmpresas wins first, then fgTelaMapaComparativoVenda
            // selects pr_relatorio_clientes_produto2, and otherwise the regular procedure runs.
            if (emissaoConsolidadaEmpresas)
            {
                command = new OleDbDataAdapter(c_pr_relatorio_clientes_produto_consolidado, v_conn);
            }
            else if (fgTelaMapaComparativoVenda)
            {
                command = new OleDbDataAdapter("pr_relatorio_clientes_produto2", v_conn);
            }
            else
            {
                command = new OleDbDataAdapter(c_pr_relatorio_clientes_produto, v_conn);
            }

            command.SelectCommand.CommandType = CommandType.StoredProcedure;
            // 600 seconds, ten minutes, before the command gives up.
            command.SelectCommand.CommandTimeout = 600;
            command.SelectCommand.Parameters.Add(new OleDbParameter("@dt_inicial", MinValueToNull(inicial)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@dt_final", MinValueToNull(final)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@cd_cliente", MinValueToNull(cliente)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@cd_executivo_conta", MinValueToNull(executivo_conta)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@cd_centro_custo", MinValueToNull(centro_custo)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@nr_codigo_produto", MinValueToNull(codigo_produto)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@ds_produto", MinValueToNull(ds_produto)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@tipo", MinValueToNull(tipo)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@saida", MinValueToNull(saida)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@analise", MinValueToNull(analise)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@tipoItens", MinValueToNull(tipoItens)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@tipoCliente", MinValueToNull(tipoCliente)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@catProduto", MinValueToNull(catProduto)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@subCatProduto", MinValueToNull(subCatProduto)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@cd_tipo_produto", MinValueToNull(codigoTipoProduto)));
            // Added only when fgTelaMapaComparativoVenda is true, regardless of which procedure
            // was chosen. Because OleDb binds by position, its presence shifts the last five
            // values one slot, so the command sends twenty-one parameters instead of twenty.
            if (fgTelaMapaComparativoVenda)
                command.SelectCommand.Parameters.Add(new OleDbParameter("@fgTelaMapaComparativoVenda", fgTelaMapaComparativoVenda));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@acessorio", MinValueToNull(acessorio)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@fg_exclui_ipi_st", MinValueToNull(excluiipist)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@tipo_agrupamento", MinValueToNull(tipoAgrupamento)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@cd_grupo_cliente", MinValueToNull(cdGrupoCliente)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@uf", MinValueToNull(uf)));

            var retorno = new DataSet();
            command.Fill(retorno);
            command.Dispose();
            v_conn.Close();

            return retorno;
        }

        /// <summary>
        /// Prefixes exec and runs the string as a text batch. comando must be a procedure name
        /// followed by its arguments written as T-SQL, and the caller is responsible for formatting
        /// those values.
        /// </summary>
        public DataSet PesquisarExecutivoContaComissaoAnalitico(string comando)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, CommandType.Text, "exec " + comando);
        }

        /// <summary>
        /// Runs comando exactly as given, without the exec prefix, and returns its first result
        /// set.
        /// </summary>
        public DataTable ExecutarComandoStringSemProc(string comando)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, CommandType.Text, comando).Tables[0];
        }

        /// <summary>
        /// Runs comando as text for its side effects only; no rows are returned to the caller.
        /// </summary>
        public void ExecutarComandoStringSemProcSemRetorno(string comando)
        {
            SqlHelper.ExecuteNonQuery(v_connectionstring, CommandType.Text, comando);
        }

        /// <summary>
        /// Adds exec like the string overload of PesquisarExecutivoContaComissaoAnalitico, but
        /// returns only the first table.
        /// </summary>
        public DataTable ExecutarComandoString(string comando)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, CommandType.Text, "exec " + comando).Tables[0];
        }

        /// <summary>
        /// Same as ExecutarComandoString but returns the whole DataSet.
        /// </summary>
        public DataSet ExecutarComandoStrng(string comando)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, CommandType.Text, "exec " + comando);
        }

        /// <summary>
        /// Project follow-up. strSortExpression is forwarded as a string in seventh place, before
        /// the project name.
        /// </summary>
        public DataSet PesquisarAcompanhamentoProjeto(DateTime dt_inicial, DateTime dt_final, int ind_houve_venda, int cliente, int projeto_solicitacao, int executivo_conta, string strSortExpression, string nomeProjeto)
        {
            var parametros = new object[] { dt_inicial, dt_final, ind_houve_venda, cliente, projeto_solicitacao, executivo_conta, strSortExpression, nomeProjeto };
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_relatorio_acompanhamento_projetos, MinValueToNull(parametros));
        }

        /// <summary>
        /// OleDb overload of the analytical commission report. The two dates are sent first,
        /// although the signature lists executive and client first.
        /// </summary>
        public DataSet PesquisarExecutivoContaComissaoAnalitico(int codigoExecutivoConta, int codigoCliente, DateTime datainicial, DateTime datafinal, int NotaFiscal)
        {
            var v_conn = new OleDbConnection(v_connectionstringOleDb);
            v_conn.Open();

            var command = new OleDbDataAdapter(c_pr_relatorio_executivo_conta_comissao_analitico, v_conn);
            command.SelectCommand.CommandType = CommandType.StoredProcedure;
            command.SelectCommand.Parameters.Add(new OleDbParameter("@dt_inicial", MinValueToNull(datainicial)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@dt_final", MinValueToNull(datafinal)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@cd_executivo_conta", MinValueToNull(codigoExecutivoConta)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@cd_cliente", MinValueToNull(codigoCliente)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@nr_nota_fiscal", MinValueToNull(NotaFiscal)));

            var retorno = new DataSet();
            command.Fill(retorno);
            command.Dispose();
            v_conn.Close();

            return retorno;
        }

        /// <summary>
        /// Detailed cash flow through OleDb with seven parameters. PesquisaCashFlowDetalhado sends
        /// twelve values through SqlHelper to the same procedure name.
        /// </summary>
        public DataSet PesquisarFluxoCaixaDetalhado(int nr_ano, int nr_mes, int ind_previsao, int cd_banco, DateTime inicial, DateTime final, bool fg_matriz)
        {
            var v_conn = new OleDbConnection(v_connectionstringOleDb);
            v_conn.Open();

            var command = new OleDbDataAdapter(c_pr_relatorio_fluxo_caixa_detalhado, v_conn);
            command.SelectCommand.CommandType = CommandType.StoredProcedure;
            command.SelectCommand.Parameters.Add(new OleDbParameter("@nr_ano", MinValueToNull(nr_ano)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@nr_mes", MinValueToNull(nr_mes)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@ind_previsao", MinValueToNull(ind_previsao)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@cd_banco", MinValueToNull(cd_banco)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@dt_inicial", MinValueToNull(inicial)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@dt_final", MinValueToNull(final)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@fg_matriz", MinValueToNull(fg_matriz)));

            var retorno = new DataSet();
            command.Fill(retorno);
            command.Dispose();
            v_conn.Close();

            return retorno;
        }

        /// <summary>
        /// Reads the cash-flow note for a receivable/payable pair. It returns ds_observacao of the
        /// first row as text and throws when no row comes back.
        /// </summary>
        public string PesquisarFluxoCaixaObservacao(int cd_conta_receber, int cd_conta_pagar)
        {
            var v_conn = new OleDbConnection(v_connectionstringOleDb);
            v_conn.Open();

            var command = new OleDbDataAdapter(c_pr_financeiro_cash_flow_seleciona, v_conn);
            command.SelectCommand.CommandType = CommandType.StoredProcedure;
            command.SelectCommand.Parameters.Add(new OleDbParameter("@cd_conta_receber", MinValueToNull(cd_conta_receber)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@cd_conta_pagar", MinValueToNull(cd_conta_pagar)));

            var retorno = new DataSet();
            command.Fill(retorno);
            command.Dispose();
            v_conn.Close();

            return retorno.Tables[0].Rows[0]["ds_observacao"].ToString();
        }

        /// <summary>
        /// Saves the note. The array puts observacao before the two codes, unlike the method
        /// signature, because SqlHelper matches values by position.
        /// </summary>
        public void FluxoCaixaObservacaoAtualiza(int cd_conta_receber, int cd_conta_pagar, string observacao)
        {
            var parametros = new object[] { observacao, cd_conta_receber, cd_conta_pagar };
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_financeiro_cash_flow_atualiza, MinValueToNull(parametros));
        }

        /// <summary>
        /// Runs as a non-query, so nothing is returned. Completing without an exception is the only
        /// sign the month was processed for the bank and the two flags.
        /// </summary>
        public void FluxoCaixaFechamento(int nr_ano, int nr_mes, int codigoBanco, bool FecharInventario, bool FecharComissao, int codigoUsuarioLogado)
        {
            var parametros = new object[] { nr_ano, nr_mes, codigoBanco, FecharInventario, FecharComissao, codigoUsuarioLogado };
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_financeiro_cash_flow_fechamento, MinValueToNull(parametros));
        }

        /// <summary>
        /// Raw material budget for one material over a date range.
        /// </summary>
        public DataSet OrcamentoMateriaPrima(int codigoMateriaPrima, DateTime datainicial, DateTime datafinal)
        {
            var parametros = new object[] { codigoMateriaPrima, datainicial, datafinal };
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_relatorio_orcamento_materia_prima, MinValueToNull(parametros));
        }

        /// <summary>
        /// Production order printout. The order code is a string and the item code an int, sent
        /// last.
        /// </summary>
        public DataSet OrdemProducao(string codigoOrdemProducao, int tipo, int modelo, int codigoOrdemProducaoItem)
        {
            var parametros = new object[] { codigoOrdemProducao, tipo, modelo, codigoOrdemProducaoItem };
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_segmento_autopeca_relatorio_ordem_producao, MinValueToNull(parametros));
        }

        /// <summary>
        /// Real cost for a period, with client, executive, fiscal operation and invoice number
        /// filters.
        /// </summary>
        public DataSet PesquisarCustoReal(DateTime dataInicial, DateTime dataFinal, int codigoCliente, int codigoExecutivoConta, int codigoOperacaoFiscal, int numeroNotaFiscal)
        {
            var v_conn = new OleDbConnection(v_connectionstringOleDb);
            v_conn.Open();

            var command = new OleDbDataAdapter(c_pr_relatorio_custo_real, v_conn);
            command.SelectCommand.CommandType = CommandType.StoredProcedure;
            command.SelectCommand.Parameters.Add(new OleDbParameter("@dt_inicial", MinValueToNull(dataInicial)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@dt_final", MinValueToNull(dataFinal)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@cd_cliente", MinValueToNull(codigoCliente)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@cd_executivo_conta", MinValueToNull(codigoExecutivoConta)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@cd_operacao_fiscal", MinValueToNull(codigoOperacaoFiscal)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@nr_nota_fiscal", MinValueToNull(numeroNotaFiscal)));

            var retorno = new DataSet();
            command.Fill(retorno);
            command.Dispose();
            v_conn.Close();

            return retorno;
        }

        /// <summary>
        /// Products not bought, by client or client type over a date range. This differs from
        /// PesquisarClientesProdutoNaoComprado, which takes a month count instead.
        /// </summary>
        public DataSet PesquisarProdutoNaoCompradoPorCliente(int codigoCliente, int codigoTipoCliente, DateTime dataInicial, DateTime dataFinal)
        {
            var v_conn = new OleDbConnection(v_connectionstringOleDb);
            v_conn.Open();

            var command = new OleDbDataAdapter(c_pr_relatorio_produto_nao_comprado_por_cliente, v_conn);
            command.SelectCommand.CommandType = CommandType.StoredProcedure;
            command.SelectCommand.Parameters.Add(new OleDbParameter("@cd_cliente", MinValueToNull(codigoCliente)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@cd_tipo_cliente", MinValueToNull(codigoTipoCliente)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@dt_inicial", MinValueToNull(dataInicial)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@dt_final", MinValueToNull(dataFinal)));

            var retorno = new DataSet();
            command.Fill(retorno);
            command.Dispose();
            v_conn.Close();

            return retorno;
        }

        public DataSet EntradaNotaFiscalCompra(string notaFiscal, string item, DateTime datarecebimentoinicial, DateTime datarecebimentofinal,
                                                                DateTime dataemissaoinicial,
                                                                DateTime dataemissaofinal)
        {
            var v_conn = new OleDbConnection(v_connectionstringOleDb);
            v_conn.Open();

            var command = new OleDbDataAdapter(c_pr_relatorio_entrada_nota_fiscal_compra, v_conn);
            command.SelectCommand.CommandType = CommandType.StoredProcedure;
            command.SelectCommand.Parameters.Add(new OleDbParameter("@ds_nf", MinValueToNull(notaFiscal)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@dt_recebimento_inicial", MinValueToNull(datarecebimentoinicial)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@dt_recebimento_final", MinValueToNull(datarecebimentofinal)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@dt_emissao_inicial", MinValueToNull(dataemissaoinicial)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@dt_emissao_final", MinValueToNull(dataemissaofinal)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@nr_codigo_materia_prima", MinValueToNull(item)));

            var retorno = new DataSet();
            command.Fill(retorno);
            command.Dispose();
            v_conn.Close();

            return retorno;
        }

        /// <summary>
        /// Sales invoice exits. Invoice, item and lot strings come before the emission date range.
        /// </summary>
        public DataSet SaidaNotaFiscalVenda(string notaFiscal, string item, string lote, DateTime dataEmissaoInicial, DateTime dataEmissaoFinal)
        {
            var v_conn = new OleDbConnection(v_connectionstringOleDb);
            v_conn.Open();

            var command = new OleDbDataAdapter(c_pr_relatorio_saida_nota_fiscal_venda, v_conn);
            command.SelectCommand.CommandType = CommandType.StoredProcedure;
            command.SelectCommand.Parameters.Add(new OleDbParameter("@ds_nf", MinValueToNull(notaFiscal)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@nr_codigo_item", MinValueToNull(item)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@nr_lote", MinValueToNull(lote)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@dt_emissao_inicial", MinValueToNull(dataEmissaoInicial)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@dt_emissao_final", MinValueToNull(dataEmissaoFinal)));

            var retorno = new DataSet();
            command.Fill(retorno);
            command.Dispose();
            v_conn.Close();

            return retorno;
        }

        /// <summary>
        /// Takes no filters and returns the RetornoData column of the first row as text. An empty
        /// result throws on Rows[0].
        /// </summary>
        public string PesquisaUltimoMesFerchamento()
        {
            var data = SqlHelper.ExecuteDataset(v_connectionstring, CommandType.StoredProcedure, c_pr_financeiro_cash_flow_fechamento_mes_fechamento).Tables[0];
            return data.Rows[0]["RetornoData"].ToString();
        }

        /// <summary>
        /// Raw material issued for one production order, given as a string.
        /// </summary>
        public DataSet SaidaNotaMateriaPrimaOP(string op)
        {
            var v_conn = new OleDbConnection(v_connectionstringOleDb);
            v_conn.Open();

            var command = new OleDbDataAdapter(c_pr_relatorio_saida_materia_prima_op, v_conn);
            command.SelectCommand.CommandType = CommandType.StoredProcedure;
            command.SelectCommand.Parameters.Add(new OleDbParameter("@OP", MinValueToNull(op)));

            var retorno = new DataSet();
            command.Fill(retorno);
            command.Dispose();
            v_conn.Close();

            return retorno;
        }

        public DataSet EntradaProdutoAcabadoEstoqueOP(string lote, string item, DateTime dataBaixaInicial, DateTime dataBaixaFinal,
                                                                DateTime dataProducaoInicial,
                                                                DateTime dataProducaoFinal)
        {
            var v_conn = new OleDbConnection(v_connectionstringOleDb);
            v_conn.Open();

            var command = new OleDbDataAdapter(c_pr_relatorio_entrada_produto_acabado_estoque_op, v_conn);
            command.SelectCommand.CommandType = CommandType.StoredProcedure;
            command.SelectCommand.Parameters.Add(new OleDbParameter("@nr_lote", MinValueToNull(lote)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@nr_codigo_produto", MinValueToNull(item)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@dt_saida_inicial", MinValueToNull(dataBaixaInicial)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@dt_saida_final", MinValueToNull(dataBaixaFinal)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@dt_fabricacao_inicial", MinValueToNull(dataProducaoInicial)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@dt_fabricacao_final", MinValueToNull(dataProducaoFinal)));

            var retorno = new DataSet();
            command.Fill(retorno);
            command.Dispose();
            v_conn.Close();

            return retorno;
        }

        /// <summary>
        /// Oven hours for one client, as a single parameter.
        /// </summary>
        public DataSet PesquisaHoraForno(int codigoCliente)
        {
            var v_conn = new OleDbConnection(v_connectionstringOleDb);
            v_conn.Open();

            var command = new OleDbDataAdapter(c_pr_segmento_tratamentotermico_relatorio_hora_forno, v_conn);
            command.SelectCommand.CommandType = CommandType.StoredProcedure;
            command.SelectCommand.Parameters.Add(new OleDbParameter("@cd_cliente", MinValueToNull(codigoCliente)));

            var retorno = new DataSet();
            command.Fill(retorno);
            command.Dispose();
            v_conn.Close();

            return retorno;
        }

        /// <summary>
        /// Open service orders for a client and date range. PesquisarDesengraxe, PesquisarExpedicao
        /// and PesquisarRetrabalho use this exact three-parameter shape with different procedures.
        /// </summary>
        public DataSet PesquisarOSAberta(int codigoCliente, DateTime dataInicial, DateTime dataFinal)
        {
            var v_conn = new OleDbConnection(v_connectionstringOleDb);
            v_conn.Open();

            var command = new OleDbDataAdapter(c_pr_segmento_tratamentotermico_relatorio_os_aberta, v_conn);
            command.SelectCommand.CommandType = CommandType.StoredProcedure;
            command.SelectCommand.Parameters.Add(new OleDbParameter("@cd_cliente", MinValueToNull(codigoCliente)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@dt_inicial", MinValueToNull(dataInicial)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@dt_final", MinValueToNull(dataFinal)));

            var retorno = new DataSet();
            command.Fill(retorno);
            command.Dispose();
            v_conn.Close();

            return retorno;
        }

        /// <summary>
        /// Degreasing report: client, start date, end date.
        /// </summary>
        public DataSet PesquisarDesengraxe(int codigoCliente, DateTime dataInicial, DateTime dataFinal)
        {
            var v_conn = new OleDbConnection(v_connectionstringOleDb);
            v_conn.Open();

            var command = new OleDbDataAdapter(c_pr_segmento_tratamentotermico_relatorio_desengraxe, v_conn);
            command.SelectCommand.CommandType = CommandType.StoredProcedure;
            command.SelectCommand.Parameters.Add(new OleDbParameter("@cd_cliente", MinValueToNull(codigoCliente)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@dt_inicial", MinValueToNull(dataInicial)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@dt_final", MinValueToNull(dataFinal)));

            var retorno = new DataSet();
            command.Fill(retorno);
            command.Dispose();
            v_conn.Close();

            return retorno;
        }

        /// <summary>
        /// Dispatch report: client, start date, end date.
        /// </summary>
        public DataSet PesquisarExpedicao(int codigoCliente, DateTime dataInicial, DateTime dataFinal)
        {
            var v_conn = new OleDbConnection(v_connectionstringOleDb);
            v_conn.Open();

            var command = new OleDbDataAdapter(c_pr_segmento_tratamentotermico_relatorio_expedicao, v_conn);
            command.SelectCommand.CommandType = CommandType.StoredProcedure;
            command.SelectCommand.Parameters.Add(new OleDbParameter("@cd_cliente", MinValueToNull(codigoCliente)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@dt_inicial", MinValueToNull(dataInicial)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@dt_final", MinValueToNull(dataFinal)));

            var retorno = new DataSet();
            command.Fill(retorno);
            command.Dispose();
            v_conn.Close();

            return retorno;
        }

        /// <summary>
        /// Rework report: client, start date, end date.
        /// </summary>
        public DataSet PesquisarRetrabalho(int codigoCliente, DateTime dataInicial, DateTime dataFinal)
        {
            var v_conn = new OleDbConnection(v_connectionstringOleDb);
            v_conn.Open();

            var command = new OleDbDataAdapter(c_pr_segmento_tratamentotermico_relatorio_retrabalho, v_conn);
            command.SelectCommand.CommandType = CommandType.StoredProcedure;
            command.SelectCommand.Parameters.Add(new OleDbParameter("@cd_cliente", MinValueToNull(codigoCliente)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@dt_inicial", MinValueToNull(dataInicial)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@dt_final", MinValueToNull(dataFinal)));

            var retorno = new DataSet();
            command.Fill(retorno);
            command.Dispose();
            v_conn.Close();

            return retorno;
        }

        /// <summary>
        /// Price list for one client.
        /// </summary>
        public DataSet PesquisarListaPreco(int codigoCliente)
        {
            var v_conn = new OleDbConnection(v_connectionstringOleDb);
            v_conn.Open();

            var command = new OleDbDataAdapter(c_pr_segmento_tratamentotermico_relatorio_listapreco, v_conn);
            command.SelectCommand.CommandType = CommandType.StoredProcedure;
            command.SelectCommand.Parameters.Add(new OleDbParameter("@cd_cliente", MinValueToNull(codigoCliente)));

            var retorno = new DataSet();
            command.Fill(retorno);
            command.Dispose();
            v_conn.Close();

            return retorno;
        }

        /// <summary>
        /// The shorter overload sends 0, not int.MinValue, as the last-dispatch value, so that slot
        /// always carries an explicit number.
        /// </summary>
        public DataSet Romaneio(int codigoPedidoVenda)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_segmento_terceirista_relatorio_romaneio, MinValueToNull(new object[] { codigoPedidoVenda, 0 }));
        }

        /// <summary>
        /// Passes ultimaExpedicao through as the caller gives it.
        /// </summary>
        public DataSet Romaneio(int codigoPedidoVenda, int ultimaExpedicao)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_segmento_terceirista_relatorio_romaneio, MinValueToNull(new object[] { codigoPedidoVenda, ultimaExpedicao }));
        }

        /// <summary>
        /// Runs the general invoice procedure, then writes every row of every result set to
        /// GERALNOTAFISCAL.TXT inside path. The query runs before the directory check, so a missing
        /// directory still costs a full query before the exception.
        /// </summary>
        public void GeraNotaFiscalGeral(string path, int codigoCliente, int codigoProduto, int codigoExecutivo, DateTime dtEmissaoDe, DateTime dtEmissaoAte, DateTime dtInclusaoDe, DateTime dtInclusaoAte)
        {
            string finalfile = "GERALNOTAFISCAL.TXT";
            DataSet dto = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_relatorio_geral_nota_fiscal, MinValueToNull(new object[] { codigoCliente, codigoProduto, codigoExecutivo, dtEmissaoDe, dtEmissaoAte, dtInclusaoDe, dtInclusaoAte }));
            if (Directory.Exists(path))
            {
                // path and the file name are joined by plain concatenation, so path must end with
                // a directory separator. C:\saida\ gives C:\saida\GERALNOTAFISCAL.TXT, while
                // C:\saida gives a file named saidaGERALNOTAFISCAL.TXT in C:\.
                if (File.Exists(path + finalfile))
                {
                    File.Delete(path + finalfile);
                }
                // A StreamWriter built from only a path writes UTF-8 without a byte order mark.
                // The using block closes the file even if writing a later row throws.
                using (StreamWriter writer = new StreamWriter(path + finalfile))
                {
                    // Result sets are written one after another with no separator line. Only the
                    // column count of each line shows where one table ends and the next begins.
                    for (int i = 0; i < dto.Tables.Count; i++)
                    {
                        for (int j = 0; j < dto.Tables[i].Rows.Count; j++)
                        {
                            string col = "";
                            for (int k = 0; k < dto.Tables[i].Columns.Count; k++)
                            {
                                // Each value is preceded by a pipe, and the line gets one more
                                // closing pipe. A row holding 10 and ABC becomes |10|ABC|, and a
                                // DBNull value leaves nothing between its two pipes.
                                col = col + "|" + dto.Tables[i].Rows[j][k].ToString();
                            }
                            writer.WriteLine(col + "|");
                        }
                    }
                }
            }
            else
            {
                // Thrown only when path is not an existing directory. No file is created or
                // deleted in that case.
                throw new Exception("Diretório de saída não encontrado.");
            }
        }

        /// <summary>
        /// Purchase control with six values. tipoPesquisa comes first, followed by the date pair
        /// and the order, product and raw material codes.
        /// </summary>
        public DataSet ControleCompras(int tipoPesquisa, DateTime dataInicial, DateTime dataFinal, int codigoPedido, int codigoProduto, int codigoMatPrima)
        {
            var v_conn = new OleDbConnection(v_connectionstringOleDb);
            v_conn.Open();

            var command = new OleDbDataAdapter(c_pr_relatorio_controle_compras, v_conn);
            command.SelectCommand.CommandType = CommandType.StoredProcedure;
            command.SelectCommand.Parameters.Add(new OleDbParameter("@ind_tipo_pesquisa", MinValueToNull(tipoPesquisa)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@dt_inicial", MinValueToNull(dataInicial)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@dt_final", MinValueToNull(dataFinal)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@cd_pedido_compra", MinValueToNull(codigoPedido)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@cd_produto", MinValueToNull(codigoProduto)));
            command.SelectCommand.Parameters.Add(new OleDbParameter("@cd_materia_prima", MinValueToNull(codigoMatPrima)));

            var retorno = new DataSet();
            command.Fill(retorno);
            command.Dispose();
            v_conn.Close();

            return retorno;
        }

        /// <summary>
        /// Product price table by product, client, client type, region, state and user, in that
        /// order.
        /// </summary>
        public DataSet ProdutoTabelaPreco(int codProdutod, int codCliente, int codTipoCliente, int codRegiao, string uf, int usuario)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_relatorio_produto_tabela_preco, MinValueToNull(new object[] { codProdutod, codCliente, codTipoCliente, codRegiao, uf, usuario }));
        }

        /// <summary>
        /// The single-argument overload fills the order range with int.MinValue and the delivery
        /// range with DateTime.MinValue, and returns the whole DataSet.
        /// </summary>
        public DataSet PesquisarEstoquePainelOrdemProducao(int codigoMp)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_relatorio_estoque_consulta_pedido_venda_ordem_producao, MinValueToNull(new object[] { codigoMp, int.MinValue, int.MinValue, DateTime.MinValue, DateTime.MinValue }));
        }
        /// <summary>
        /// The full overload calls the same procedure with real ranges and returns only the first
        /// table.
        /// </summary>
        public DataTable PesquisarEstoquePainelOrdemProducao(int codigoMp, int codigoPedidoDe, int codigoPedidoAte,
        DateTime dataEntregaDe, DateTime dataEntregaAte)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_relatorio_estoque_consulta_pedido_venda_ordem_producao, MinValueToNull(new object[] { codigoMp, codigoPedidoDe, codigoPedidoAte, dataEntregaDe, dataEntregaAte })).Tables[0];
        }
         

        /// <summary>
        /// Barcode report with eleven values. int.MinValue fills the sixth and eighth slots, so the
        /// caller's arguments land in positions 1 to 5, 7, 9, 10 and 11.
        /// </summary>
        public DataSet ProdutoCodigoBarra(int codigoProduto, Boolean situacao, int categoria, int subCategoria, int tipoProduto, Boolean MateriaPrima, int tipoSelo, int formato, string dsCodigoBarra)
        {
            var retorno = new DataSet();
            retorno = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_relatorio_produto_codigo_barra, MinValueToNull(new object[] { codigoProduto, situacao, categoria, subCategoria, tipoProduto, int.MinValue, MateriaPrima, int.MinValue, tipoSelo, formato, dsCodigoBarra }));
            return retorno;
        }

        /// <summary>
        /// Formulation procedures report with the situation flag and four classification filters.
        /// </summary>
        public DataSet ProdutoProcedimentos(int codigoProduto, Boolean situacao, int categoria, int subCategoria, int tipoProduto)
        {
            var retorno = new DataSet();
            retorno = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_relatorio_produto_procedimento_formulacao, MinValueToNull(new object[] { codigoProduto, situacao, categoria, subCategoria, tipoProduto }));
            return retorno;
        }

        /// <summary>
        /// Analytical cost center report over a payment date range.
        /// </summary>
        public DataSet CentroCustoAnalitico(int centroCusto, DateTime dataPagamentoInicial, DateTime dataPagamentoFinal)
        {
            var retorno = new DataSet();
            retorno = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_relatorio_centro_custo_analitico, MinValueToNull(new object[] { centroCusto, dataPagamentoInicial, dataPagamentoFinal }));
            return retorno;
        }
        /// <summary>
        /// Synthetic cost center report with the same three values.
        /// </summary>
        public DataSet CentroCustoSintetico(int centroCusto, DateTime dataPagamentoInicial, DateTime dataPagamentoFinal)
        {
            var retorno = new DataSet();
            retorno = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_relatorio_centro_custo_sintetico, MinValueToNull(new object[] { centroCusto, dataPagamentoInicial, dataPagamentoFinal }));
            return retorno;
        }
        /// <summary>
        /// Detailed cash flow through SqlHelper with twelve values. resumido is an int here, while
        /// the flags around it are bools.
        /// </summary>
        public DataSet PesquisaCashFlowDetalhado(int ano, int mes, int previsao, int banco, DateTime dataInicial, DateTime dataFinal, bool float_bancario, bool popanca_invest, int moeda, int resumido, bool excluirMovimentacaoContas, bool matriz)
        {
            var retorno = new DataSet();
            retorno = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_relatorio_cash_flow_detalhado, MinValueToNull(new object[] { ano, mes, previsao, banco, dataInicial, dataFinal, float_bancario, popanca_invest, moeda, resumido, excluirMovimentacaoContas, matriz }));
            return retorno;
        }
        /// <summary>
        /// Balance control for one year and month.
        /// </summary>
        public DataSet PesquisaControleSaldo(int ano, int mes)
        {
            var retorno = new DataSet();
            retorno = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_relatorio_controle_saldo, MinValueToNull(new object[] { ano, mes }));
            return retorno;
        }
        /// <summary>
        /// No-parameter call that returns the first table of the closed monthly items.
        /// </summary>
        public DataTable PesquisaItensFechamentoMensalFechados()
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, CommandType.StoredProcedure, c_pr_financeiro_cash_flow_fechamento_itens_fechado).Tables[0];
        }
        /// <summary>
        /// Detailed purchases, first table only. consolidado and inventario are ints here, and
        /// negativo is a bool.
        /// </summary>
        public DataTable PesquisaComprasDetalhado(int tipo, int categoria, int consolidado, int inventario, bool negativo, DateTime dataemissao, DateTime datafinal, DateTime dataPeriodoInicial, DateTime dataPeriodoFinal)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_relatorio_compras_detalhado, MinValueToNull(new object[] { tipo, categoria, consolidado, inventario, negativo, dataemissao, datafinal, dataPeriodoInicial, dataPeriodoFinal })).Tables[0];
        }

        /// <summary>
        /// Targets a second database by rewriting the connection string: every occurrence of
        /// ds_pasta becomes ds_pasta followed by _BI. With ds_pasta loja, a catalog named loja
        /// becomes loja_BI, and any other spot where that text appears is rewritten too.
        /// string.Replace throws when ds_pasta is null or empty. pageNumber and pageCount go last.
        /// </summary>
        public DataTable RelatorioDisponibilizacaoDadosVendasBI(string Cpf, string Cnpj, DateTime? DataPedidoVendaDe, DateTime? DataPedidoVendaAte, string CodigoProduto, string CodigoPVSite, string StatusPV, int pageNumber, int pageCount, string ds_pasta)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring.Replace(ds_pasta, ds_pasta + "_BI"), c_pr_relatorio_disponibilizacao_dados_vendas, MinValueToNull(new object[] { Cpf, Cnpj, DataPedidoVendaDe, DataPedidoVendaAte, CodigoProduto, CodigoPVSite, StatusPV, pageNumber, pageCount })).Tables[0];
        }
        /// <summary>
        /// Billing export with the same connection rewrite and paging pair as the sales export.
        /// </summary>
        public DataTable RelatorioDisponibilizacaoDadosFaturamentoBI(string Cpf, string Cnpj, DateTime? DataEmissaoDe, DateTime? DataEmissaoAte, string CodigoProduto, string CodigoPVSite, string TipoMovimentacao, int pageNumber, int pageCount, string ds_pasta)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring.Replace(ds_pasta, ds_pasta + "_BI"), c_pr_relatorio_disponibilizacao_dados_faturamento, MinValueToNull(new object[] { Cpf, Cnpj, DataEmissaoDe, DataEmissaoAte, CodigoProduto, CodigoPVSite, TipoMovimentacao, pageNumber, pageCount })).Tables[0];
        }
        /// <summary>
        /// Financial export with four nullable date ranges and nullable order codes. All sixteen
        /// values are positional, ending with the paging pair.
        /// </summary>
        public DataTable RelatorioDisponibilizacaoDadosFinanceiroBI(string Cpf, string Cnpj, DateTime? DataEmissaoDe, DateTime? DataEmissaoAte, DateTime? DataPrevistaDe, DateTime? DataPrevistaAte, DateTime? DataRealizadaDe, DateTime? DataRealizadaAte, DateTime? DataDespesaDe, DateTime? DataDespesaAte, string FormaPagamento, int? CodigoPV, int? CodigoPC, string Tipo, int pageNumber, int pageCount, string ds_pasta)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring.Replace(ds_pasta, ds_pasta + "_BI"), c_pr_relatorio_disponibilizacao_dados_financeiro, MinValueToNull(new object[] { Cpf, Cnpj, DataEmissaoDe, DataEmissaoAte, DataPrevistaDe, DataPrevistaAte, DataRealizadaDe, DataRealizadaAte, DataDespesaDe, DataDespesaAte, FormaPagamento, CodigoPV, CodigoPC, Tipo, pageNumber, pageCount })).Tables[0];
        }
        /// <summary>
        /// Unlike the other exports, this one keeps the connection string unchanged, has no
        /// ds_pasta argument and returns the whole DataSet.
        /// </summary>
        public DataSet RelatorioDisponibilizacaoDadosClientesBI(string RazaoSocial, string NomeFantasia, string Cpf, string Cnpj, DateTime? DataCadastroDe, DateTime? DataCadastroAte, string TipoCliente, string GrupoCliente, string Pais, bool? Ativo, int? CodigoCliente, string ApuracaoFiscal, string RegiaoCliente, int pageNumber, int pageCount)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_relatorio_disponibilizacao_dados_clientes, MinValueToNull(new object[] { RazaoSocial, NomeFantasia, Cpf, Cnpj, DataCadastroDe, DataCadastroAte, TipoCliente, GrupoCliente, Pais, Ativo, CodigoCliente, ApuracaoFiscal, RegiaoCliente, pageNumber, pageCount }));
        }
        /// <summary>
        /// Stock export. Every filter is a string, followed by the paging pair, with the same
        /// connection rewrite as the sales export.
        /// </summary>
        public DataTable RelatorioDisponibilizacaoDadosEstoqueBI(string CodigoProduto, string TipoProduto, string MarcaProduto, string CategoriaProduto, string TipoRegistro, string Inventario, int pageNumber, int pageCount, string ds_pasta)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring.Replace(ds_pasta, ds_pasta + "_BI"), c_pr_relatorio_disponibilizacao_dados_estoque, MinValueToNull(new object[] { CodigoProduto, TipoProduto, MarcaProduto, CategoriaProduto, TipoRegistro, Inventario, pageNumber, pageCount })).Tables[0];
        }

        /// <summary>
        /// General scheduling report with an attendance date range and a scheduling date range;
        /// first table only.
        /// </summary>
        public DataTable PesquisaGeralAgendamento(DateTime dt_atendimento_ini, DateTime dt_atendimento_fim, int cd_usuario_inclusao, int cd_cliente, int cd_produto, DateTime dt_agendamento_ini, DateTime dt_agendamento_fim)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_relatorio_geral_agendamento, MinValueToNull(new object[] { dt_atendimento_ini, dt_atendimento_fim, cd_usuario_inclusao, cd_cliente, cd_produto, dt_agendamento_ini, dt_agendamento_fim })).Tables[0];
        }
        /// <summary>
        /// Sales conversion for a reference date and two user codes; first table only.
        /// </summary>
        public DataTable PesquisaConversao(DateTime dt_referencia, int cd_usuario_chefe, int cd_usuario)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_relatorio_conversao_vendas, MinValueToNull(new object[] { dt_referencia, cd_usuario_chefe, cd_usuario })).Tables[0];
        }
        /// <summary>
        /// Postal tracking report. Eleven values in signature order, with three date pairs last;
        /// first table only.
        /// </summary>
        public DataTable PesquisarAcompanhamentoCorreios(int codigoCliente, int pedidoDotz, int nroNF, int cdCentroDeCusto, string nroRastreio, DateTime dtPostagemInicial, DateTime dtPostagemFinal, DateTime dtLimiteInicial, DateTime dtLimiteFinal, DateTime dtEntregaInicial, DateTime dtEntregaFinal)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_relatorio_acompanhamento_correios, MinValueToNull(new object[] {
                codigoCliente,
                pedidoDotz,
                nroNF,
                cdCentroDeCusto,
                nroRastreio,
                dtPostagemInicial,
                dtPostagemFinal,
                dtLimiteInicial,
                dtLimiteFinal,
                dtEntregaInicial,
                dtEntregaFinal
            })).Tables[0];
        }

        /// <summary>
        /// Like the other exec helpers, it takes a ready-made procedure call, prefixes exec and
        /// returns every result set.
        /// </summary>
        public DataSet PesquisarFaturamentoDetalhado(string comando)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, CommandType.Text, "exec " + comando);
        }
        /// <summary>
        /// Same exec-prefix pattern, whole DataSet.
        /// </summary>
        public DataSet PedidosemAberto(string comando)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, CommandType.Text, "exec " + comando);
        }
        /// <summary>
        /// Same exec-prefix pattern, whole DataSet.
        /// </summary>
        public DataSet PesquisarEstruturaProduto(string comando)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, CommandType.Text, "exec " + comando);
        }
        /// <summary>
        /// Same exec-prefix pattern, whole DataSet.
        /// </summary>
        public DataSet PesquisarLancamentoNFs(string comando)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, CommandType.Text, "exec " + comando);
        }
        /// <summary>
        /// Launch entries for one production order item, using a literal procedure name.
        /// </summary>
        public DataSet OrdemProducaoLancamentos(int cdOrdemProducaoItem)
        {
            var retorno = new DataSet();
            retorno = SqlHelper.ExecuteDataset(v_connectionstring, "pr_ordem_producao_item_seleciona_lancamentos", MinValueToNull(new object[] { cdOrdemProducaoItem }));
            return retorno;
        }

        /// <summary>
        /// Quality criteria for a product and development project; first table only.
        /// </summary>
        public DataTable RelatorioCriterioQualidade(int CodigoProduto, int CodigoProjetoDesenvolvimento)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_relatorio_criterio_qualidade, MinValueToNull(new object[] { CodigoProduto, CodigoProjetoDesenvolvimento })).Tables[0];
        }

        /// <summary>
        /// Standard formula with the same two keys, whole DataSet.
        /// </summary>
        public DataSet RelatorioFormulaPadrao(int CodigoProduto, int CodigoProjetoDesenvolvimento)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_relatorio_formula_padrao, MinValueToNull(new object[] { CodigoProduto, CodigoProjetoDesenvolvimento }));
        }

        /// <summary>
        /// Liquid stock with the inventory code used as given.
        /// </summary>
        public DataSet RelatorioEstoqueLiquido(int CodigoProduto, int codigoSituacao, int CodigoInventario)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_relatorio_estoque_liquido, MinValueToNull(new object[] { CodigoProduto, codigoSituacao, CodigoInventario }));
        }

        /// <summary>
        /// App variant that fills in a missing inventory code before calling the same procedure as
        /// RelatorioEstoqueLiquido.
        /// </summary>
        public DataSet RelatorioEstoqueLiquidoApp(int CodigoProduto, int codigoSituacao, int CodigoInventario)
        {
            clsConfiguracaoSistema objConfiguracao = new clsConfiguracaoSistema();
            objConfiguracao.Carregar();

            // Only a caller value of int.MinValue is replaced, here by the inventory from
            // configuration. A code the caller supplies is never changed.
            if (CodigoInventario == int.MinValue)
            {
                CodigoInventario = objConfiguracao.CodigoInventario;
            }

            int codigoEmpresa = objConfiguracao.CodigoEmpresa;
            // Applies only if the configured inventory was itself int.MinValue and the configured
            // company code equals 607; then the inventory becomes 3.
            if (codigoEmpresa.Equals(607) && CodigoInventario == int.MinValue)
                CodigoInventario = 3;


            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_relatorio_estoque_liquido, MinValueToNull(new object[] { CodigoProduto, codigoSituacao, CodigoInventario }));
        }
        /// <summary>
        /// Financial information for a date range and a document string.
        /// </summary>
        public DataSet InformacoesFinanceiras(DateTime DataInicial, DateTime DataFinal, string Documento)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_informacoes_financeiras, MinValueToNull(new object[] { DataInicial, DataFinal, Documento }));
        }
        /// <summary>
        /// Sales order analysis. The order code, then the order and billing date pairs, then
        /// client, executive and client group.
        /// </summary>
        public DataSet RelatorioPedidoVendaAnalise(int CodigoPedidoVenda, DateTime DataInicialPedido, DateTime DataFinalPedido, DateTime DataInicialFat, DateTime DataFinalFat, int CodigoCliente, int CodigoExecutivoConta, int CodigoGrupoCliente)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_relatorio_pedido_venda_analise, MinValueToNull(new object[] { CodigoPedidoVenda, DataInicialPedido, DataFinalPedido, DataInicialFat, DataFinalFat, CodigoCliente, CodigoExecutivoConta, CodigoGrupoCliente }));
        }

        /// <summary>
        /// Accounting movement report with ten values and a literal procedure name. CodigoEmpresa
        /// comes from the caller here, not from configuration.
        /// </summary>
        public DataSet RelatorioMovimentacaoContabilidade(DateTime DataInicial, DateTime DataFinal, int CodigoCentroCusto, int ContaContabil, int CodigoFuncao, int CodigoNatureza, int CodigoEmpresa, int Tipo, int TipoOperacao, int TipoReceber)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, "pr_relatorio_movimentacao_contabilidade", MinValueToNull(new object[] { DataInicial, DataFinal, CodigoCentroCusto, ContaContabil, CodigoFuncao, CodigoNatureza, CodigoEmpresa, Tipo, TipoOperacao, TipoReceber }));
        }
        /// <summary>
        /// PCP sales order report. Delivery and inclusion date pairs, with TipoRelatorio sent last.
        /// </summary>
        public DataSet RelatorioPedidoVendaPCP(int CodigoPedidoVenda, DateTime DataEntregaInicial, DateTime DataEntregaFinal, DateTime DataInclusaoInicial, DateTime DataInclusaoFinal, int CodigoCliente, int SituacaoPedido, int TipoRelatorio)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, "pr_relatorio_pedido_venda_pcp", MinValueToNull(new object[] { CodigoPedidoVenda, DataEntregaInicial, DataEntregaFinal, DataInclusaoInicial, DataInclusaoFinal, CodigoCliente, SituacaoPedido, TipoRelatorio }));
        }

        /// <summary>
        /// Consolidated quality report for an invoice string and a type.
        /// </summary>
        public DataSet RelatorioConsolidadoQualidade(String NotaFiscal, int Tipo)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, "pr_segmento_terceirista_relatorio_consolidado_qualidade", MinValueToNull(new object[] { NotaFiscal, Tipo }));
        }

        /// <summary>
        /// Returns ds_data_matrix from the first row of the postage label result. The bool argument
        /// is the fourth value, and an empty result throws on Rows[0].
        /// </summary>
        public string DataMatrix(int codigoPedidoVenda, int codigoTipoServicoPostagem, int codigoProduto, Boolean DataMatrix)
        {
            var data = SqlHelper.ExecuteDataset(v_connectionstring, "pr_relatorio_etiqueta_postagem ", MinValueToNull(new object[] { codigoPedidoVenda, codigoTipoServicoPostagem, codigoProduto, DataMatrix })).Tables[0];
            return data.Rows[0]["ds_data_matrix"].ToString();
        }

        #endregion
        #endregion
    }
}
