/*
 * Keeps one receivable record in memory and moves it to and from stored procedures through
 * SqlHelper and the connection string v_connectionstring. Each method names one procedure constant
 * and passes its arguments positionally through MinValueToNull. Inserir and Alterar send the whole
 * object as one XML string built by GerarXml, so whatever sits in the fields and the instalment
 * list at that moment is what gets written. Carregar fills those fields and the list from the same
 * selection procedure that the short Pesquisar uses, and the two calls differ only in which
 * argument slots are null. The other searches and the slip methods read no field at all: they pass
 * their arguments straight through and return or write what the procedure handles.
 */
using System;
using System.Collections;
using System.Data;
using System.Xml;
using lormero.AcessoDados;
using lormero.Negocio.Interfaces;

namespace lormero.Negocio
{
    /// <summary>
    /// Conta a receber: the record part (fields, properties, writes, searches and the slip
    /// updates) that the other parts of the class call. Like the payables, the whole record and
    /// its instalments go to the procedures as one XML.
    /// </summary>
    public partial class clsContaReceber : clsBase, IclsContaReceber
    {
        #region Constantes

        /// <summary>
        /// Each name is the stored procedure run by one method, except c_pr_seleciona, which serves
        /// both the short Pesquisar and Carregar.
        /// </summary>
        private const string c_pr_inclui = "pr_conta_receber_inclui";
        private const string c_pr_altera = "pr_conta_receber_altera";
        private const string c_pr_exclui = "pr_conta_receber_exclui";
        private const string c_pr_seleciona = "pr_conta_receber_seleciona";
        private const string c_pr_seleciona_paginada = "pr_conta_receber_seleciona_paginada";
        private const string c_pr_liberacao_campo_ate_fechamento = "pr_financeiro_liberacao_campo_ate_fechamento";
        private const string c_pr_seleciona_dados_boleto_reemissao = "pr_conta_receber_seleciona_dados_boleto_reemissao";
        private const string c_pr_seleciona_dados_cliente = "pr_conta_receber_seleciona_dados_cliente";
        private const string c_pr_atualiza_status = "pr_conta_receber_atualiza_status";
        private const string c_pr_atualiza_boleto_individual = "pr_conta_receber_atualiza_boleto_individual";
        private const string c_pr_altera_dados_importacao_arquivo = "pr_conta_receber_altera_dados_importacao_arquivo";

        #endregion

        #region Atributos Privados

        /// <summary>
        /// The record key stays int.MinValue on a new object until Carregar or the property sets
        /// it, and GerarXml writes it as cd_conta_receber, which Alterar relies on to name the row.
        /// </summary>
        private int v_cd_conta_receber;
        private int v_cd_cliente;
        private int v_cd_fornecedor;
        private int v_cd_conta_contabil;
        private int v_cd_tipo_documento;
        private int v_cd_centro_custo;
        private int v_cd_banco;
        private int v_cd_pedido_venda;
        private DateTime v_dt_emissao;
        private DateTime v_dt_despesa;
        private decimal v_vlr_total;
        private string v_nr_documento;
        private string v_ds_observacao;
        private string v_ds_tid;
        private string v_ds_link_nfse_pdf;
        private string v_ds_link_nfse_xml;
        /// <summary>
        /// An untyped list: GerarXml casts every item to clsContaReceberVencimento, so adding any
        /// other type makes the next Inserir or Alterar throw InvalidCastException.
        /// </summary>
        private ArrayList v_contas_receber_vencimento;

        #endregion

        #region Propriedades

        public int CodigoContaReceber { get { return v_cd_conta_receber; } set { v_cd_conta_receber = value; } }
        public int CodigoCliente { get { return v_cd_cliente; } set { v_cd_cliente = value; } }
        public int CodigoFornecedor { get { return v_cd_fornecedor; } set { v_cd_fornecedor = value; } }
        public int CodigoContaContabil { get { return v_cd_conta_contabil; } set { v_cd_conta_contabil = value; } }
        public int CodigoTipoDocumento { get { return v_cd_tipo_documento; } set { v_cd_tipo_documento = value; } }
        public int CentroCusto { get { return v_cd_centro_custo; } set { v_cd_centro_custo = value; } }
        public int Banco { get { return v_cd_banco; } set { v_cd_banco = value; } }
        public int PedidoVenda { get { return v_cd_pedido_venda; } set { v_cd_pedido_venda = value; } }
        public DateTime DataEmissao { get { return v_dt_emissao; } set { v_dt_emissao = value; } }
        public DateTime DataDespesa { get { return v_dt_despesa; } set { v_dt_despesa = value; } }
        public decimal ValorTotal { get { return v_vlr_total; } set { v_vlr_total = value; } }
        public string NumeroDocumento { get { return v_nr_documento; } set { v_nr_documento = value; } }
        public string Observacao { get { return v_ds_observacao; } set { v_ds_observacao = value; } }
        /// <summary>Identifier of the service invoice at the NFS-e gateway.</summary>
        public string TID { get { return v_ds_tid; } set { v_ds_tid = value; } }
        public string LinkNFSePdf { get { return v_ds_link_nfse_pdf; } set { v_ds_link_nfse_pdf = value; } }
        public string LinkNFSeXml { get { return v_ds_link_nfse_xml; } set { v_ds_link_nfse_xml = value; } }
        /// <summary>The instalments, as clsContaReceberVencimento.</summary>
        public ArrayList ContaReceberVencimento { get { return v_contas_receber_vencimento; } }

        #endregion

        #region Construtor

        /// <summary>
        /// Codes, dates and the total start at MinValue and texts empty, so an unset value is
        /// left out of the XML.
        /// </summary>
        public clsContaReceber()
        {
            v_cd_conta_receber = int.MinValue;
            v_cd_cliente = int.MinValue;
            v_cd_fornecedor = int.MinValue;
            v_cd_conta_contabil = int.MinValue;
            v_cd_tipo_documento = int.MinValue;
            v_cd_centro_custo = int.MinValue;
            v_cd_banco = int.MinValue;
            v_cd_pedido_venda = int.MinValue;
            v_dt_emissao = DateTime.MinValue;
            v_dt_despesa = DateTime.MinValue;
            v_vlr_total = decimal.MinValue;
            v_nr_documento = string.Empty;
            v_ds_observacao = string.Empty;
            v_ds_tid = string.Empty;
            v_ds_link_nfse_pdf = string.Empty;
            v_ds_link_nfse_xml = string.Empty;
            // The list is created here and never replaced, so the list handed out by
            // ContaReceberVencimento is the same one GerarXml reads, and callers add instalments
            // to it directly.
            v_contas_receber_vencimento = new ArrayList();
        }

        #endregion

        #region IclsContaReceber Members

        public void Inserir(int codigoUsuario)
        {
            // Sends the XML first and the user code second; with an empty instalment list the XML
            // carries only the record element.
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_inclui, MinValueToNull(this.GerarXml(), codigoUsuario));
        }

        /// <summary>
        /// Same XML as Inserir; cd_conta_receber inside it names the record. chkRecebido marks
        /// every instalment received.
        /// </summary>
        public void Alterar(int codigoUsuario, bool chkRecebido)
        {
            // The XML comes from the current fields, so an object loaded with Carregar and then
            // edited sends its full instalment list back, with chkRecebido as the third argument
            // after the user code.
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_altera, MinValueToNull(this.GerarXml(), codigoUsuario, chkRecebido));
        }

        public void Excluir(int codigoContaReceber, int codigoContaReceberParcela, int codigoUsuario)
        {
            // Three values in this order: record code, instalment code, user code; no field is
            // read, so no Carregar is needed first.
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_exclui, MinValueToNull(codigoContaReceber, codigoContaReceberParcela, codigoUsuario));
        }

        public DataTable Pesquisar(int codigoCliente, int codigoCentroCusto, DateTime dataCadastroDe, DateTime dataCadastroAte,
            DateTime dataVencimentoDe, DateTime dataVencimentoAte, bool bContasPagas, string numerodocumento)
        {
            // Nine positional arguments, where the trailing null fills the record-code slot that
            // Carregar uses, so this call runs as a filtered list; only the first table is
            // returned.
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona, MinValueToNull(codigoCliente, codigoCentroCusto,
                dataCadastroDe, dataCadastroAte, dataVencimentoDe, dataVencimentoAte, bContasPagas, numerodocumento, null)).Tables[0];
        }

        /// <summary>
        /// Paged search, one row an instalment; the second table holds the count of rows and the
        /// sum of their values. The arguments go in the order they are declared.
        /// </summary>
        public DataSet Pesquisar(int codigoCliente, int codigoContaContabil, DateTime dataCadastroDe, DateTime dataCadastroAte,
            DateTime dataVencimentoDe, DateTime dataVencimentoAte, DateTime dataEmissaoDe, DateTime dataEmissaoAte,
            bool bContasPagas, bool ContasFactory, string numerodocumento, decimal valorParcela, int filial, string documentoutilizado,
            int pageSize, int pageNumber, string strSortExpression, int pedidoVenda, int codigoAcaoCobranca,
            DateTime dtpReagendamentoDe, DateTime dtpReagendamentoAte, bool contaRenegociada, bool acaoIniciada, string observacao,
            int codigoTipoDocumento, string nossoNumero, bool Antecipado, bool consultaRestrita, bool consultaRestritaDescontoAdicional,
            int cdGrupoCliente, int cdPropostaComercial, int cdDominioCategoriaProduto, int cdEvento,
            DateTime dtpEmissaoPropostaDe, DateTime dtpEmissaoPropostaAte, int codigoFaturamento, bool somenteCheques, int codigoBanco,
            int codigoUsuarioLogado, int cdSituacaoCheque, int codigoMontagemCarga)
        {
            // Every filter, paging and sorting value goes in declaration order, so a new parameter
            // must sit at the same position in both the signature and this list, or later values
            // shift into the wrong procedure parameters.
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona_paginada, MinValueToNull(codigoCliente, codigoContaContabil,
                dataCadastroDe, dataCadastroAte, dataVencimentoDe, dataVencimentoAte, dataEmissaoDe, dataEmissaoAte, bContasPagas,
                ContasFactory, numerodocumento, valorParcela, filial, documentoutilizado, pageSize, pageNumber, strSortExpression,
                pedidoVenda, codigoAcaoCobranca, dtpReagendamentoDe, dtpReagendamentoAte, contaRenegociada, acaoIniciada, observacao,
                codigoTipoDocumento, nossoNumero, Antecipado, consultaRestrita, consultaRestritaDescontoAdicional, cdGrupoCliente,
                cdPropostaComercial, cdDominioCategoriaProduto, cdEvento, dtpEmissaoPropostaDe, dtpEmissaoPropostaAte,
                codigoFaturamento, somenteCheques, codigoBanco, codigoUsuarioLogado, cdSituacaoCheque, codigoMontagemCarga));
        }

        /// <summary>
        /// Loads the record from the first table and its instalments from the second. Calling it
        /// twice on one object appends the instalments twice, as in the payables.
        /// </summary>
        public void Carregar(int codigoContaReceber)
        {
            // Eight nulls in the filter slots and the code in the ninth select a single record;
            // for example, Carregar(42) sends eight nulls and then 42.
            DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona, MinValueToNull(null, null, null, null, null, null,
                null, null, codigoContaReceber));
            // A code with no record leaves Tables[0] empty, and Rows[0] then throws
            // IndexOutOfRangeException before any field has changed.
            DataRow dr = ds.Tables[0].Rows[0];

            // The key is taken from the argument, not from the row.
            v_cd_conta_receber = codigoContaReceber;
            v_cd_cliente = CarregaDataRowInt(dr, "cd_cliente");
            v_cd_fornecedor = CarregaDataRowInt(dr, "cd_fornecedor");
            v_cd_conta_contabil = CarregaDataRowInt(dr, "cd_conta_contabil");
            v_cd_tipo_documento = CarregaDataRowInt(dr, "cd_tipo_documento");
            v_cd_centro_custo = CarregaDataRowInt(dr, "cd_centro_custo");
            v_cd_banco = CarregaDataRowInt(dr, "cd_banco");
            v_cd_pedido_venda = CarregaDataRowInt(dr, "cd_pedido_venda");
            v_dt_emissao = CarregaDataRowDateTime(dr, "dt_emissao");
            v_dt_despesa = CarregaDataRowDateTime(dr, "dt_despesa");
            v_vlr_total = CarregaDataRowDecimal(dr, "vlr_total");
            v_nr_documento = CarregaDataRowString(dr, "nr_documento");
            v_ds_observacao = CarregaDataRowString(dr, "ds_observacao");
            v_ds_tid = CarregaDataRowString(dr, "ds_tid");
            v_ds_link_nfse_pdf = CarregaDataRowString(dr, "ds_link_nfse_pdf");
            v_ds_link_nfse_xml = CarregaDataRowString(dr, "ds_link_nfse_xml");

            // Each instalment row builds its own clsContaReceberVencimento; a result without a
            // second table makes Tables[1] throw after the record fields are already overwritten.
            foreach (DataRow drParcela in ds.Tables[1].Rows)
            {
                v_contas_receber_vencimento.Add(new clsContaReceberVencimento(drParcela));
            }
            ds.Dispose();
        }

        /// <summary>
        /// The first column of the first row tells whether the period up to the date is still
        /// open for the bank.
        /// </summary>
        public bool FechamentoPendente(DateTime dt_fechamento, int cd_banco)
        {
            DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_liberacao_campo_ate_fechamento, MinValueToNull(dt_fechamento, cd_banco));
            // Convert.ToBoolean turns a bit or a number into a flag, with any nonzero value giving
            // true; a DBNull here throws InvalidCastException.
            return Convert.ToBoolean(ds.Tables[0].Rows[0][0]);
        }

        #endregion

        #region Boleto

        /// <summary>
        /// The instalment's slip data: bank, customer, due date, document numbers, nosso número,
        /// value, slip discount and instructions.
        /// </summary>
        public DataSet PesquisarDadosBoletoReemissao(int codigoContaReceberParcela, int codigoUsuario)
        {
            // Reads no field of this object; both codes pass positionally and the DataSet is
            // returned as the procedure produced it.
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona_dados_boleto_reemissao, MinValueToNull(codigoContaReceberParcela, codigoUsuario));
        }

        /// <summary>
        /// The payer of the instalment's slip: name, CNPJ/CPF and address, from the billing
        /// address when enderecoCobranca is set.
        /// </summary>
        public DataSet PesquisarDadosCliente(int codigoContaReceberParcela, bool enderecoCobranca, int codigoUsuario)
        {
            // enderecoCobranca travels as the second argument, between the instalment code and the
            // user code.
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona_dados_cliente, MinValueToNull(codigoContaReceberParcela, enderecoCobranca, codigoUsuario));
        }

        /// <summary>
        /// Sets the sending situation (clsContaReceberVencimento.EnvioArquivo) of the instalments
        /// of the bank with this nosso número; a date and value, when given, record the payment.
        /// </summary>
        public void AtualizaStatus(int codigoBanco, string nossoNumero, int situacao, DateTime data, decimal valor, int codigoUsuario)
        {
            // Six positional values and no field read, so the object need not be loaded first; the
            // date and value sit fourth and fifth.
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_atualiza_status, MinValueToNull(codigoBanco, nossoNumero, situacao, data, valor, codigoUsuario));
        }

        /// <summary>
        /// Stores the slip issued for one instalment: due date, bank, nosso número, billing address
        /// and instructions.
        /// </summary>
        public void AtualizaBoletoIndividual(int codigoContaReceberParcela, DateTime dataVencimento, int codigoBanco, string nossoNumero,
            int codigoEndereco, string instrucao, int codigoUsuario)
        {
            // Seven positional values in declaration order, keyed by the instalment code; the
            // loaded record fields play no part.
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_atualiza_boleto_individual, MinValueToNull(codigoContaReceberParcela,
                dataVencimento, codigoBanco, nossoNumero, codigoEndereco, instrucao, codigoUsuario));
        }

        #endregion

        #region Métodos Privados

        /// <summary>
        /// Writes no XML declaration, because WriteStartDocument is never called, and nests xml,
        /// dados_conta_receber and dado_conta_receber, putting the record values on the innermost
        /// element.
        /// </summary>
        private string GerarXml()
        {
            System.IO.StringWriter stringwriter = new System.IO.StringWriter();
            XmlWriter xmlWriter = new XmlTextWriter(stringwriter);

            xmlWriter.WriteStartElement("xml");
            xmlWriter.WriteStartElement("dados_conta_receber");
            xmlWriter.WriteStartElement("dado_conta_receber");

            clsUtil.EscreverAtributo(xmlWriter, "cd_conta_receber", v_cd_conta_receber);
            clsUtil.EscreverAtributo(xmlWriter, "cd_cliente", v_cd_cliente);
            clsUtil.EscreverAtributo(xmlWriter, "cd_fornecedor", v_cd_fornecedor);
            clsUtil.EscreverAtributo(xmlWriter, "cd_conta_contabil", v_cd_conta_contabil);
            clsUtil.EscreverAtributo(xmlWriter, "cd_tipo_documento", v_cd_tipo_documento);
            clsUtil.EscreverAtributo(xmlWriter, "cd_centro_custo", v_cd_centro_custo);
            clsUtil.EscreverAtributo(xmlWriter, "cd_banco", v_cd_banco);
            clsUtil.EscreverAtributo(xmlWriter, "cd_pedido_venda", v_cd_pedido_venda);
            clsUtil.EscreverAtributo(xmlWriter, "dt_emissao", v_dt_emissao);
            clsUtil.EscreverAtributo(xmlWriter, "dt_despesa", v_dt_despesa);
            clsUtil.EscreverAtributo(xmlWriter, "vlr_total", v_vlr_total);
            clsUtil.EscreverAtributo(xmlWriter, "nr_documento", v_nr_documento);
            clsUtil.EscreverAtributo(xmlWriter, "ds_observacao", v_ds_observacao);
            clsUtil.EscreverAtributo(xmlWriter, "ds_tid", v_ds_tid);
            clsUtil.EscreverAtributo(xmlWriter, "ds_link_nfse_pdf", v_ds_link_nfse_pdf);
            clsUtil.EscreverAtributo(xmlWriter, "ds_link_nfse_xml", v_ds_link_nfse_xml);

            // Each instalment writes itself into the still open dado_conta_receber, so its output
            // follows the record values inside that element, and this loop must stay after the
            // field writes.
            foreach (clsContaReceberVencimento obj in v_contas_receber_vencimento)
            {
                obj.GerarXml(xmlWriter);
            }

            // The three closes match the three opens in reverse order: dado_conta_receber, then
            // dados_conta_receber, then xml.
            xmlWriter.WriteEndElement();
            xmlWriter.WriteEndElement();
            xmlWriter.WriteEndElement();
            // Close flushes the writer into the StringWriter; reading the string before this could
            // return incomplete text.
            xmlWriter.Close();
            return stringwriter.ToString();
        }

        #endregion
    }
}
