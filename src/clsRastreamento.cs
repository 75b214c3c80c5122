/*
 * Holds one record keyed by a rastreamento code that links to many other business records, and
 * moves such records to and from the database through stored procedures. Callers fill the
 * properties and then call Inserir, which serializes the fields with GerarXml into one XML string
 * and sends it, together with a user code, to the insert procedure. Pesquisar sends 19 codes to
 * the select procedure and returns the first table of the result. Insere and
 * InsereRastreamentoImpressao pass only their own arguments to their procedures and read no
 * instance field. The connection string v_connectionstring and the MinValueToNull helper come from
 * clsBase.
 */
#region Referências de Using
using System;
using System.Data;
using System.IO;
using System.Xml;
using lormero.AcessoDados;
using System.Xml.Serialization;
using lormero.Negocio.Interfaces;


#endregion

namespace lormero.Negocio
{
    /// <summary>
    /// Summary description for clsRastreamento
    /// </summary>
    public class clsRastreamento : clsBase, IclsRastreamento
    {
        #region Constantes
        /// <summary>
        /// Select procedure used by Pesquisar, which passes its 19 int arguments as one array with
        /// no parameter names, so each value's position is what ties it to a procedure parameter;
        /// reordering Pesquisar's argument list reorders the call. The method returns Tables[0], so
        /// a procedure that returns no result set makes that index throw instead of yielding an
        /// empty table.
        /// </summary>
        private const string c_pr_seleciona = "pr_rastreamento_seleciona";
        /// <summary>
        /// Insert procedure used by Inserir, which sends two values: the whole record as the string
        /// from GerarXml() and the user code given to Inserir. A field reaches this procedure only
        /// if GerarXml() writes it. The user code comes from the argument, not from
        /// CodigoUsuarioLogado.
        /// </summary>
        private const string c_pr_inclui = "pr_rastreamento_incluiXML";
        /// <summary>
        /// Procedure used by Insere, which sends a production order code, the Conferente string and
        /// a quantity, in that order, and no instance field.
        /// </summary>
        private const string c_pr_incluir = "pr_rastreamento_inclui_conferente";
        /// <summary>
        /// Procedure used by InsereRastreamentoImpressao, which sends its five arguments in
        /// declaration order, with the bool as the last value.
        /// </summary>
        private const string c_pr_inclui_impressao = "pr_rastreamento_inclui_impressao";
        #endregion

        #region Variáveis Privadas
        /// <summary>
        /// Key of the record; it is written as the first attribute by both GerarXml overloads.
        /// </summary>
        private int v_cd_rastreamento;
        private int v_cd_tipo_rastreamento;
        private int v_cd_pedido_venda;
        private int v_cd_pedido_compra;
        private int v_cd_projeto_solicitacao;
        /// <summary>
        /// Backs CodigoUsuarioLogado; neither GerarXml overload writes it, and Inserir sends its
        /// own codigoUsuario argument instead.
        /// </summary>
        private int v_cd_usuario;
        private int v_cd_ordem_producao;
        /// <summary>
        /// GerarXml writes this field under the attribute name
        /// cd_ordem_producao_item_estrstura_procedimento, spelled exactly as here, so the name the
        /// procedure reads must match that attribute.
        /// </summary>
        private int v_cd_ordem_producao_item_estrstura_procedimento;
        private int v_cd_orcamento;
        /// <summary>
        /// Neither this date nor v_ds_tipo_rastreamento is written by either GerarXml overload, so
        /// setting DataRastreamento or DescricaoTipoRastreamento does not change what Inserir
        /// sends.
        /// </summary>
        private DateTime v_dt_rastreamento;
        private string v_ds_tipo_rastreamento;
        private string v_ds_rastreamento;
        private int v_cd_fornecedor;
        private int v_cd_requisicao_compra;
        private int v_cd_conta_receber_parcela;
        private int v_cd_conta_pagar_parcela;
        private int v_cd_ordem_servico;
        private int v_cd_remessa;
        private int v_cd_dados_ecommerce_parametrizacao;
        private int v_cd_proposta;
        private int v_cd_cheque;
        private int v_cd_simulacao_importacao;
        private int v_cd_cliente;
        /// <summary>
        /// This date and v_vlr_credito are written only by the parameterless GerarXml, so they
        /// reach the database through Inserir but are not written by GerarXml(XmlWriter).
        /// </summary>
        private DateTime v_dt_credito_verificado;        
        private decimal v_vlr_credito;
        #endregion

        #region Construtor

        #region clsRastreamento()
        /// <summary>
        /// Construtor da classe clsRastreamento
        /// </summary>
        public clsRastreamento()
        {
            // int.MinValue is the starting value for codes and DateTime.MinValue for the date, so
            // an unset code can be told apart from a real code such as 0; strings start empty
            // rather than null.
            v_cd_rastreamento = int.MinValue;
            v_cd_tipo_rastreamento = int.MinValue;
            v_cd_pedido_venda = int.MinValue;
            v_ds_tipo_rastreamento = string.Empty;
            v_cd_projeto_solicitacao = int.MinValue;
            v_cd_pedido_compra = int.MinValue;
            v_cd_usuario = int.MinValue;
            v_dt_rastreamento = DateTime.MinValue;
            v_ds_rastreamento = string.Empty;
            v_cd_ordem_producao = int.MinValue;
            v_cd_orcamento = int.MinValue;
            v_cd_fornecedor = int.MinValue;
            v_cd_requisicao_compra = int.MinValue;
            v_cd_remessa = int.MinValue;
            v_cd_dados_ecommerce_parametrizacao = int.MinValue;
            v_cd_proposta = int.MinValue;
            v_cd_cheque = int.MinValue;
            // Fields not assigned above keep the CLR defaults. These are the procedure-step,
            // receivable and payable instalment, service order and client codes, which stay at 0,
            // the credit value, which stays at 0m, and the credit date, which stays at
            // DateTime.MinValue. Unless a caller sets them, GerarXml writes 0 for these codes
            // rather than int.MinValue.
            v_cd_simulacao_importacao = int.MinValue;

        }
        #endregion
 
        #endregion

        #region Propriedades
        /// <summary>
        ///  Código da remessa
        /// </summary>
        public int CodigoRemessa
        {
            // The remittance code is written by both GerarXml overloads, at a different position
            // in each.
            get { return v_cd_remessa; }
            set { v_cd_remessa = value; }
        }

        /// <summary>
        /// Descrição rastreamento
        /// </summary>
        public string DescricaoRastreamento
        {
            get { return v_ds_rastreamento; }
            set { v_ds_rastreamento = value; }
        }

        /// <summary>
        /// Código ordem produção
        /// </summary>
        public int CodigoOrdemProducao
        {
            get { return v_cd_ordem_producao; }
            set { v_cd_ordem_producao = value; }
        }

        /// <summary>
        /// Código Ordem Produção Item Estrutura Procedimento
        /// </summary>
        public int CodigoOrdemProducaoProcedimento
        {
            // Sets the field that is written under the attribute name containing "estrstura", not
            // under a name built from this property's name.
            get { return v_cd_ordem_producao_item_estrstura_procedimento; }
            set { v_cd_ordem_producao_item_estrstura_procedimento = value; }
        }

        /// <summary>
        /// Código Rastreamento
        /// </summary>
        public int CodigoRastreamento
        {
            // The InsereRastreamentoImpressao parameter of the same name hides this property, so
            // that method never reads it.
            get { return v_cd_rastreamento; }
            set { v_cd_rastreamento = value; }
        }

        /// <summary>
        /// Código Tipo Rastreamento
        /// </summary>
        public int CodigoTipoRastreamento
        {
            get { return v_cd_tipo_rastreamento; }
            set { v_cd_tipo_rastreamento = value; }
        }

        /// <summary>
        /// Código Pedido Venda
        /// </summary>
        public int CodigoPedidoVenda
        {
            get { return v_cd_pedido_venda; }
            set { v_cd_pedido_venda = value; }
        }

        /// <summary>
        /// Código Proposta
        /// </summary>
        public int CodigoProposta
        {
            get { return v_cd_proposta; }
            set { v_cd_proposta = value; }
        }

        /// <summary>
        /// Código Cheque
        /// </summary>
        public int CodigoCheque
        {
            get { return v_cd_cheque; }
            set { v_cd_cheque = value; }
        }

        /// <summary>
        /// Código Simulação Importação
        /// </summary>
        public int CodigoSimulacaoImportacao
        {
            get { return v_cd_simulacao_importacao; }
            set { v_cd_simulacao_importacao = value; }
        }

        /// <summary>
        /// Descrição tipo rastreamento
        /// </summary>
        public string DescricaoTipoRastreamento
        {
            get { return v_ds_tipo_rastreamento; }
            set { v_ds_tipo_rastreamento = value; }
        }

        /// <summary>
        /// Código projeto solicitação
        /// </summary>
        public int CodigoProjetoSolicitacao
        {
            get { return v_cd_projeto_solicitacao; }
            set { v_cd_projeto_solicitacao = value; }
        }

        /// <summary>
        /// Data rastreamento
        /// </summary>
        public DateTime DataRastreamento
        {
            get { return v_dt_rastreamento; }
            set { v_dt_rastreamento = value; }
        }

        /// <summary>
        /// Código Pedido Compra.
        /// </summary>
        public int CodigoPedidoCompra
        {
            get { return v_cd_pedido_compra; }
            set { v_cd_pedido_compra = value; }
        }

        /// <summary>
        /// Propriedade que grava o código do usuário logado no momento do cadastro
        /// </summary>
        public int CodigoUsuarioLogado
        {
            // Neither GerarXml overload writes this value and Inserir does not read it, so Inserir
            // takes the user from its argument.
            get { return v_cd_usuario; }
            set { v_cd_usuario = value; }
        }

        /// <summary>
        /// Código Orçamento.
        /// </summary>
        public int CodigoOrcamento
        {
            get { return v_cd_orcamento; }
            set { v_cd_orcamento = value; }
        }

        /// <summary>
        /// Código Fornecedor
        /// </summary>
        public int CodigoFornecedor
        {
            get { return v_cd_fornecedor; }
            set { v_cd_fornecedor = value; }
        }

        /// <summary>
        /// Código requisição compra
        /// </summary>
        public int CodigoRequisicaoCompra
        {
            get { return v_cd_requisicao_compra; }
            set { v_cd_requisicao_compra = value; }
        }

        /// <summary>
        /// Código Conta Receber Parcela
        /// </summary>
        public int CodigoContaReceberParcela
        {
            // Written only by the parameterless GerarXml, not by the overload that takes a writer.
            get { return v_cd_conta_receber_parcela; }
            set { v_cd_conta_receber_parcela = value; }
        }

        /// <summary>
        /// Código Conta Pagar Parcela
        /// </summary>
        public int CodigoContaPagarParcela
        {
            get { return v_cd_conta_pagar_parcela; }
            set { v_cd_conta_pagar_parcela = value; }
        }

        /// <summary>
        /// Código Ordem Serviço
        /// </summary>
        public int CodigoOrdemServico
        {
            // Like the receivable instalment code, this value is written only by the parameterless
            // GerarXml.
            get { return v_cd_ordem_servico; }
            set { v_cd_ordem_servico = value; }
        }

        /// <summary>
        /// Código Dados Ecommerce Parametrização
        /// </summary>
        public int CodigoDadosEcommerceParametrizacao
        {
            // Written only by the parameterless GerarXml; the constructor gives it int.MinValue.
            get { return v_cd_dados_ecommerce_parametrizacao; }
            set { v_cd_dados_ecommerce_parametrizacao = value; }
        }

        /// <summary>
        /// Código cliente
        /// </summary>
        public int CodigoCliente
        {
            // Written only by the parameterless GerarXml; it is not assigned in the constructor,
            // so it starts at 0.
            get { return v_cd_cliente; }
            set { v_cd_cliente = value; }
        }

        /// <summary>
        /// Exposes the credit date, which is written to the XML only by the parameterless GerarXml.
        /// </summary>
        public DateTime DataCreditoVerificado
        {
            get { return v_dt_credito_verificado; }
            set { v_dt_credito_verificado = value; }
        }

        /// <summary>
        /// Exposes the decimal credit value, which starts at 0m and is written only by the
        /// parameterless GerarXml.
        /// </summary>
        public decimal ValorCredito
        {
            get { return v_vlr_credito; }
            set { v_vlr_credito = value; }
        }
        #endregion

        #region Métodos

        #region Pesquisar()
        /// <summary>
        /// Método que efetua a consulta na tabela de rastreamento.
        /// </summary>
        /// <param name="codigoPedidoVenda">Código Pedido Venda.</param>
        /// <param name="codigoPedidoCompra"></param>
        /// <param name="codigoProjetoSolicitacao"></param>
        /// <param name="codigoRastreamento"></param>
        /// <param name="codigoFaturamento"></param>
        /// <param name="codigoOrdemProducao"></param>
        /// <param name="codigoOrcamento"></param>
        /// <param name="codigoOrdemProducaoProcedimento"></param>
        /// <param name="codigoFornecedor"></param>
        /// <param name="codigoRequisicaoCompra"></param>
        /// <param name="codigoContaReceber">Código Conta Receber.</param>
        /// <param name="CodigoContaPagar"></param>
        /// <param name="codigoOrdemServico"></param>
        /// <param name="CodigoRemessa"></param>
        /// <param name="CodigoParametrizacaoEcommerce"></param>
        /// <param name="CodigoPropostaComercial"></param>
        /// <param name="codigoCheque"></param>
        /// <param name="codigoSimulacaoImportacao"></param>
        /// <param name="codigoCliente"></param>
        /// <returns>DataTable</returns>
        public DataTable Pesquisar(int codigoPedidoVenda, int codigoPedidoCompra, int codigoProjetoSolicitacao, int codigoRastreamento,
            int codigoFaturamento, int codigoOrdemProducao, int codigoOrcamento, int codigoOrdemProducaoProcedimento,
            int codigoFornecedor, int codigoRequisicaoCompra, int codigoContaReceber, int CodigoContaPagar, int codigoOrdemServico, int CodigoRemessa,
            int CodigoParametrizacaoEcommerce, int CodigoPropostaComercial, int codigoCheque, int codigoSimulacaoImportacao, int codigoCliente)
        {

            //************* Executa a Procedure *************
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona
                , MinValueToNull(new object[] { codigoPedidoVenda, codigoPedidoCompra, codigoProjetoSolicitacao, codigoRastreamento, 
                                                codigoFaturamento, codigoOrdemProducao, codigoOrcamento, codigoOrdemProducaoProcedimento, 
                                                codigoFornecedor, codigoRequisicaoCompra, codigoContaReceber, CodigoContaPagar, codigoOrdemServico, 
                                                CodigoRemessa, CodigoParametrizacaoEcommerce, CodigoPropostaComercial, codigoCheque, codigoSimulacaoImportacao, codigoCliente })
                ).Tables[0];
            //***********************************************
        }
        #endregion

        #region Inserir()
        /// <summary>
        /// Esse método inclui um rastreameto de acordo com o XML gerado a partir das propriedades da classe.
        /// </summary>
        public void Inserir(int codigoUsuario)
        {

            //************* Executa a Procedure *************
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_inclui
          , MinValueToNull(new object[] { GerarXml(), codigoUsuario })
          );
            //***********************************************
        }
        #endregion

        #region Insere
        /// <summary>
        /// Método Inseri
        /// </summary>
        /// <param name="ordemProducao"></param>
        /// <param name="Conferente"></param>
        /// <param name="quantidade"></param>
        public void Insere(int ordemProducao, string Conferente, int quantidade)
        {

            //************* Executa a Procedure *************
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_incluir
          , MinValueToNull(new object[] { ordemProducao, Conferente, quantidade })
          );
            //***********************************************
        }
        #endregion

        #region InsereRastreamentoImpressao

        /// <summary>
        /// Sends its five arguments straight to the print procedure and ignores the instance
        /// fields. Its CodigoRastreamento parameter hides the property of that name, so the
        /// record's own code is used only if the caller passes it.
        /// </summary>
        public void InsereRastreamentoImpressao(int CodigoRastreamento, int codigoUsuario, int ordemProducao,
            string descricao, bool fgCancelaOp)
        {

            //************* Executa a Procedure *************
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_inclui_impressao
          , MinValueToNull(new object[] { CodigoRastreamento, codigoUsuario, ordemProducao,
                                          descricao, fgCancelaOp })
          );
            //***********************************************

        }

        #endregion

        #region GerarXml()
        /// <summary>
        /// Retorna a tag das propriedades dos itens para incluir.
        /// </summary>
        /// <returns>String</returns>
        public string GerarXml()
        {

            // The StringWriter collects the text. WriteStartDocument is never called, so the
            // XmlTextWriter emits no XML declaration before the root.
            StringWriter stringWriter = new StringWriter();
            XmlWriter writer = new XmlTextWriter(stringWriter);

            // A root element named xml wraps exactly one dado_rastreamento element, giving the
            // form <xml><dado_rastreamento …/></xml> that Inserir sends.
            writer.WriteStartElement("xml");

            writer.WriteStartElement("dado_rastreamento");

            // Each call passes the writer, a name and one field, covering ints, a string, a
            // DateTime and a decimal. This overload makes 22 such calls, against 16 in the
            // overload that takes a writer.
            clsUtil.EscreverAtributo(writer, "cd_rastreamento", v_cd_rastreamento);
            clsUtil.EscreverAtributo(writer, "cd_tipo_rastreamento", v_cd_tipo_rastreamento);
            clsUtil.EscreverAtributo(writer, "cd_pedido_venda", v_cd_pedido_venda);
            clsUtil.EscreverAtributo(writer, "cd_pedido_compra", v_cd_pedido_compra);
            clsUtil.EscreverAtributo(writer, "cd_ordem_producao", v_cd_ordem_producao);
            clsUtil.EscreverAtributo(writer, "cd_projeto_solicitacao", v_cd_projeto_solicitacao);
            clsUtil.EscreverAtributo(writer, "cd_orcamento", v_cd_orcamento);
            clsUtil.EscreverAtributo(writer, "ds_rastreamento", v_ds_rastreamento);
            clsUtil.EscreverAtributo(writer, "cd_ordem_producao_item_estrstura_procedimento", v_cd_ordem_producao_item_estrstura_procedimento);
            clsUtil.EscreverAtributo(writer, "cd_fornecedor", v_cd_fornecedor);
            clsUtil.EscreverAtributo(writer, "cd_requisicao_compra", v_cd_requisicao_compra);
            clsUtil.EscreverAtributo(writer, "cd_conta_receber_parcela", v_cd_conta_receber_parcela);
            clsUtil.EscreverAtributo(writer, "cd_conta_pagar_parcela", v_cd_conta_pagar_parcela);
            clsUtil.EscreverAtributo(writer, "cd_ordem_servico", v_cd_ordem_servico);
            clsUtil.EscreverAtributo(writer, "cd_remessa", v_cd_remessa);
            clsUtil.EscreverAtributo(writer, "cd_dados_ecommerce_parametrizacao", v_cd_dados_ecommerce_parametrizacao);
            clsUtil.EscreverAtributo(writer, "cd_proposta", v_cd_proposta);
            clsUtil.EscreverAtributo(writer, "cd_cheque", v_cd_cheque);
            clsUtil.EscreverAtributo(writer, "cd_simulacao_importacao", v_cd_simulacao_importacao);
            clsUtil.EscreverAtributo(writer, "cd_cliente", v_cd_cliente);
            // Only this overload sends the credit date and value. Using this. refers to the same
            // fields as the unqualified names above.
            clsUtil.EscreverAtributo(writer, "dt_credito_verificado", this.v_dt_credito_verificado);
            clsUtil.EscreverAtributo(writer, "vlr_credito", this.v_vlr_credito);

            // The first WriteEndElement closes dado_rastreamento and the second closes the xml
            // root. Dropping either one leaves an element unclosed in the returned text.
            writer.WriteEndElement();
            writer.WriteEndElement();
            // Close flushes the XmlTextWriter into the StringWriter, so the ToString below must
            // come after it or buffered text may be missing.
            writer.Close();


            // The text of the document is built fresh on each call, so later property changes
            // require calling GerarXml again.
            return stringWriter.ToString();
        }
        #endregion

        #region GerarXml()
        /// <summary>
        /// Gero um XML no objeto XmlWriter passado como parâmetro com as propriedades da classe
        /// </summary>
        /// <param name="writer">Objeto XmlWriter</param>
        public void GerarXml(XmlWriter writer)
        {
            // Writes one dado_rastreamento element into a writer owned by the caller. It adds no
            // root and does not close the writer, so several records can be written into one
            // document. The caller must have the writer at a point where an element may start, for
            // example inside an open root, and must end the document and close the writer.
            writer.WriteStartElement("dado_rastreamento");

            clsUtil.EscreverAtributo(writer, "cd_rastreamento", v_cd_rastreamento);
            clsUtil.EscreverAtributo(writer, "cd_tipo_rastreamento", v_cd_tipo_rastreamento);
            clsUtil.EscreverAtributo(writer, "cd_pedido_venda", v_cd_pedido_venda);
            clsUtil.EscreverAtributo(writer, "cd_pedido_compra", v_cd_pedido_compra);
            clsUtil.EscreverAtributo(writer, "cd_ordem_producao", v_cd_ordem_producao);
            clsUtil.EscreverAtributo(writer, "cd_projeto_solicitacao", v_cd_projeto_solicitacao);
            clsUtil.EscreverAtributo(writer, "cd_orcamento", v_cd_orcamento);
            clsUtil.EscreverAtributo(writer, "ds_rastreamento", v_ds_rastreamento);
            clsUtil.EscreverAtributo(writer, "cd_ordem_producao_item_estrstura_procedimento", v_cd_ordem_producao_item_estrstura_procedimento);
            clsUtil.EscreverAtributo(writer, "cd_fornecedor", v_cd_fornecedor);
            clsUtil.EscreverAtributo(writer, "cd_requisicao_compra", v_cd_requisicao_compra);
            // This overload writes 16 attributes. It omits cd_conta_receber_parcela,
            // cd_ordem_servico, cd_dados_ecommerce_parametrizacao, cd_cliente,
            // dt_credito_verificado and vlr_credito, and it writes cd_remessa before
            // cd_conta_pagar_parcela, the reverse of the other overload.
            clsUtil.EscreverAtributo(writer, "cd_remessa", v_cd_remessa);
            clsUtil.EscreverAtributo(writer, "cd_conta_pagar_parcela", v_cd_conta_pagar_parcela);
            clsUtil.EscreverAtributo(writer, "cd_proposta", v_cd_proposta);
            clsUtil.EscreverAtributo(writer, "cd_cheque", v_cd_cheque);
            clsUtil.EscreverAtributo(writer, "cd_simulacao_importacao", v_cd_simulacao_importacao);

            // Closes only the dado_rastreamento element opened above and leaves any enclosing
            // elements and the writer to the caller.
            writer.WriteEndElement();
        }
        #endregion
        #endregion
    }
}
