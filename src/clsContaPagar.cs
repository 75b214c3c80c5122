/*
 * Models one accounts-payable record, with its due installments and its cost-centre split, and
 * moves it to and from SQL Server stored procedures. Carregar fills the fields from a multi-table
 * result. GerarXml turns the fields back into one XML string, which Inserir and Alterar send with
 * the user code, so a change always carries the full field set held in memory. int.MinValue,
 * decimal.MinValue and DateTime.MinValue mark values that are not set, the same way Carregar maps
 * database nulls. Two importers build records from a semicolon-separated file or from Pipefy
 * cards, check each entry against lookups before inserting it, and the Pipefy path then saves each
 * card's attachments to disk through DownloadAnexos.
 */
#region using default
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Xml;
using System.Web.UI.WebControls;
using lormero.AcessoDados;
using System.Net;
using lormero.Negocio.Interfaces;
using System.Collections.Generic;
using System.IO;
using System.Web;
using lormero.Negocio.IntegracaoPipefy;
#endregion

namespace lormero.Negocio
{
    /// <summary>
    /// Derives from clsBase, which supplies v_connectionstring and MinValueToNull to every database
    /// call here, and implements IclsContaPagar. One mutable instance holds one record, and the
    /// importers create a fresh instance for each entry so that values from one entry do not carry
    /// over into the next.
    /// </summary>
    [Serializable()]
    public class clsContaPagar : clsBase, IclsContaPagar
    {
        #region "Constantes"

        /// <summary>
        /// Procedure that Inserir calls with two positional values: the XML from GerarXml, then the
        /// user code.
        /// </summary>
        private const string c_pr_inclui = "pr_conta_pagar_inclui";

        /// <summary>
        /// Procedure that Alterar calls with the same two values. Because GerarXml writes every
        /// field, including unset sentinels, DownloadAnexos calls Carregar before it changes
        /// ArquivoOrigem and calls Alterar.
        /// </summary>
        private const string c_pr_altera = "pr_conta_pagar_altera";

        /// <summary>
        /// Filter procedure used by both DataTable Pesquisar overloads and by Carregar. Each sends
        /// eleven positional values in the same order, and Carregar reads four result tables from
        /// the same call.
        /// </summary>
        private const string c_pr_seleciona = "pr_conta_pagar_seleciona";

        /// <summary>
        /// Paginated search shared by both DataSet Pesquisar overloads, which send 33 positional
        /// values each, and by RetornaUltimoCodigo, which sends no values.
        /// </summary>
        private const string c_pr_seleciona_paginada = "pr_conta_pagar_seleciona_paginada";

        private const string c_pr_exclui = "pr_conta_pagar_exclui";

        /// <summary>
        /// Procedure behind both FechamentoPendente overloads; its first column in the first row is
        /// read as a bool.
        /// </summary>
        private const string c_pr_liberacao_campo_ate_fechamento = "pr_financeiro_liberacao_campo_ate_fechamento";

        /// <summary>
        /// Duplicate check used by ValidaInclusao. Both importers read its RESULTADO column and
        /// reject an entry when the value is above zero.
        /// </summary>
        private const string c_pr_conta_pagar_valida_inclusao = "pr_conta_pagar_valida_inclusao";

        /// <summary>
        /// Procedure behind PesquisarOcorrencias, called with a parcel code and a parcel number.
        /// </summary>
        private const string c_pr_seleciona_ocorrencia = "pr_conta_pagar_seleciona_ocorrencia";
        #endregion

        #region "Variaveis locais"

        /// <summary>
        /// Management-account code. It starts at int.MinValue, Carregar loads it and GerarXml
        /// writes it as cd_conta_gerencial.
        /// </summary>
        private int v_cd_conta_gerencial;

        /// <summary>
        /// Management-account description. Only Carregar fills it, there is no setter, and GerarXml
        /// does not write it, so it is for display only.
        /// </summary>
        private string v_ds_conta_gerencial;

        /// <summary>
        /// Record key, int.MinValue until Carregar runs or a caller sets it. GerarXml always writes
        /// it as cd_conta_pagar, and DownloadAnexos sets it explicitly before Alterar.
        /// </summary>
        private int v_cd_conta_pagar;

        private int v_cd_fornecedor;

        private int v_cd_conta_contabil;

        private int v_cd_transportadora;

        private int v_cd_tipo_documento;

        /// <summary>
        /// Emission date. DateTime.MinValue means not set, which is also what Carregar stores for a
        /// null column.
        /// </summary>
        private DateTime v_dt_emissao;

        /// <summary>
        /// Expense date. Both importers set it to the same value as the emission date.
        /// </summary>
        private DateTime v_dt_despesa;

        /// <summary>
        /// Total amount. The constructor starts it at decimal.MinValue, while the euro, dollar,
        /// rate and paid-rate fields are not initialised there and start at 0.
        /// </summary>
        private decimal v_vlr_total;

        private decimal v_vlr_euro;

        private decimal v_vlr_taxa_euro;

        private decimal v_vlr_dolar;

        private decimal v_vlr_taxa_dolar;

        /// <summary>
        /// Free-text note. Both importers require it to be non-empty before inserting.
        /// </summary>
        private string v_ds_observacao;

        /// <summary>
        /// Supplier name, loaded from ds_razao_social by Carregar and set by the importers.
        /// GerarXml does not write it.
        /// </summary>
        private string v_ds_nome_fornecedor;

        /// <summary>
        /// Carrier name, loaded by Carregar only. It is not set in the constructor and is not
        /// written by GerarXml.
        /// </summary>
        private string v_ds_nome_transportadora;

        /// <summary>
        /// List of clsContaPagarVencimento objects. GerarXml casts every element to that type in
        /// its foreach, so any other element type throws InvalidCastException during serialisation.
        /// </summary>
        private ArrayList v_contas_pagar_vencimento;

        /// <summary>
        /// Purchase-order key, int.MinValue when absent. It is separate from the purchase-order
        /// number text in v_nr_pedido_compra.
        /// </summary>
        private int v_cd_pedido_compra;

        private string v_nr_documento;

        private string v_ds_carga;

        private string v_ds_placa;

        /// <summary>
        /// Responsible user's code. The matching name, v_ds_nome, is loaded by Carregar and is
        /// read-only.
        /// </summary>
        private int v_cd_usuario_responsavel;

        /// <summary>
        /// Expense flag. GerarXml sends it as 0 or 1 through Convert.ToInt32, unlike the other
        /// flags, which go to the helper as bool.
        /// </summary>
        private bool v_fg_despesa;

        private string v_ds_nome;

        /// <summary>
        /// Accounting-account description. Carregar leaves it empty when the system configuration
        /// uses multiple accounting accounts.
        /// </summary>
        private string v_ds_conta_contabil;

        private string v_ds_tipo_documento;      

        /// <summary>
        /// Header cost-centre code. The per-centre split lives separately in v_dtCentroCusto.
        /// </summary>
        private int v_cd_centro_custo;

        private int v_cd_banco;

        private string v_ds_centro_custo;

        private string v_ds_banco;

        /// <summary>
        /// CNPJ or CPF text. Carregar reads it through the base-class helper, and no setter exists.
        /// </summary>
        private string v_nr_cnpjcpf;

        /// <summary>
        /// Sequential document number. The constructor does not set it, so it stays null until
        /// Carregar or V_nr_documento_seq assigns it.
        /// </summary>
        private string v_nr_documento_seq;

        private string v_ds_nome_obra;

        private string v_nr_pedido_compra;

        /// <summary>
        /// Cost-centre split table. GerarXml reads the columns cd_centro_custo, cd_conta_contabil,
        /// nr_perc_rateio and vlr_rateio from every row, and ds_observacao_rateio when that column
        /// exists. Carregar replaces it with the fourth result table.
        /// </summary>
        private DataTable v_dtCentroCusto;

        private bool v_fg_antecipado;

        private bool v_fg_pagamento_tarifa;

        private int v_cd_numerario;

        private bool v_fg_previsao_pagamento_pedido_compra;

        /// <summary>
        /// File name of the main attachment. DownloadAnexos stores the document number plus
        /// extension here, and CarregaAnexoPipefy selects records whose stored value is still null.
        /// </summary>
        private string v_ds_caminho_arquivo_origem;

        private int v_cd_financeiro_funcao;

        private string v_ds_financeiro_funcao;

        private int v_cd_financeiro_natureza;

        private string v_ds_financeiro_natureza;

        private int v_cd_financeiro_empresa;

        private string v_ds_financeiro_empresa;

        /// <summary>
        /// Nota fiscal number, written as nr_nota_fiscal. Carregar reads it only when the result
        /// has that column.
        /// </summary>
        private int v_nr_nota_fiscal;

        /// <summary>
        /// Nota fiscal entry key. It is also the last filter value that both DataTable Pesquisar
        /// overloads send.
        /// </summary>
        private int v_cd_nota_fiscal_lancamento;

        /// <summary>
        /// Paid rate. It is read only when its column exists and is left at 0 by the constructor.
        /// </summary>
        private decimal v_vlr_taxa_paga;

        /// <summary>
        /// Code written as cd_DI and loaded only when the result has that column.
        /// </summary>
        private int v_cd_DI;

        #endregion

        #region "Propriedades"
        /// <summary>
        /// Function code. The importers set it only when the entry names a function and the domain
        /// lookup finds it, and otherwise it stays int.MinValue.
        /// </summary>
        public int CodigoFinanceiroFuncao
        {
            get { return v_cd_financeiro_funcao; }
            set { v_cd_financeiro_funcao = value; }
        }

        /// <summary>
        /// Read-only description, filled only by Carregar.
        /// </summary>
        public string DescricaoFinanceiroFuncao
        {
            get { return v_ds_financeiro_funcao; }
        }

        /// <summary>
        /// Nature code, set by the importers from a domain lookup under the same rule as the
        /// function code.
        /// </summary>
        public int CodigoFinanceiroNatureza
        {
            get { return v_cd_financeiro_natureza; }
            set { v_cd_financeiro_natureza = value; }
        }

        /// <summary>
        /// Read-only nature description, filled only by Carregar.
        /// </summary>
        public string DescricaoFinanceiroNartureza
        {
            get { return v_ds_financeiro_natureza; }
        }

        /// <summary>
        /// Parses the inherited connection string with SqlConnectionStringBuilder and returns its
        /// Initial Catalog, the database name. It is computed on each read and never stored.
        /// </summary>
        public string NomeBancoDados
        {
            get {
                SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder(this.v_connectionstring);
                return builder.InitialCatalog;
            }
        }

        /// <summary>
        /// Company code. GerarXml writes it as cd_financeiro_empresa and Carregar loads it.
        /// </summary>
        public int CodigoFinanceiroEmpresa
        {
            get { return v_cd_financeiro_empresa; }
            set { v_cd_financeiro_empresa = value; }
        }

        public string DescricaoFinanceiroEmpresa
        {
            get { return v_ds_financeiro_empresa; }
            set { v_ds_financeiro_empresa = value; }
        }

        public int NotaFiscal
        {
            get { return v_nr_nota_fiscal; }
            set { v_nr_nota_fiscal = value; }
        }

        public int CodigoNotaFiscalLancamento
        {
            get { return v_cd_nota_fiscal_lancamento; }
            set { v_cd_nota_fiscal_lancamento = value; }
        }

        /// <summary>
        /// Both importers leave this at int.MinValue, and Carregar loads it from
        /// cd_conta_gerencial.
        /// </summary>
        public int CodigoContaGerencial
        {
            get { return v_cd_conta_gerencial; }
            set { v_cd_conta_gerencial = value; }
        }

        public string DescricaoContaGerencial
        {
            get { return v_ds_conta_gerencial; }
        }

        /// <summary>
        /// Read-only, filled by Carregar from the cnpjcpf column.
        /// </summary>
        public string CNPJCPF
        {
            get { return v_nr_cnpjcpf; }
        }

        /// <summary>
        /// Header cost-centre code. The importers set it from the cost-centre lookup.
        /// </summary>
        public int CentroCusto
        {
            get { return v_cd_centro_custo; }
            set { v_cd_centro_custo = value; }
        }

        public int Banco
        {
            get { return v_cd_banco; }
            set { v_cd_banco = value; }
        }

        public string DescricaoCentroCusto
        {
            get { return v_ds_centro_custo; }
            set { v_ds_centro_custo = value; }
        }

        public string DescricaoBanco
        {
            get { return v_ds_banco; }
            set { v_ds_banco = value; }
        }

        /// <summary>
        /// Read-only. It stays empty after Carregar when multiple accounting accounts are
        /// configured.
        /// </summary>
        public string DescricaoContaContabil
        {
            get { return v_ds_conta_contabil; }
        }

        /// <summary>
        /// Read-only document-type description, loaded by Carregar.
        /// </summary>
        public string DescricaoTipoDocumento
        {
            get { return v_ds_tipo_documento; }
        }
        
        /// <summary>
        /// Read-only responsible-user name, loaded by Carregar.
        /// </summary>
        public string NomeResponsavel
        {
            get { return v_ds_nome; }
        }
        
        public int CodigoUsuarioResponsavel
        {
            get { return v_cd_usuario_responsavel; }
            set { v_cd_usuario_responsavel = value; }
        }

        public bool IndicadorDespesa
        {
            get { return v_fg_despesa; }
            set { v_fg_despesa = value; }
        }

        /// <summary>
        /// Propriedade que mantém o número do documento
        /// </summary>
        public string NumeroDocumento
        {
            get { return v_nr_documento; }
            set { v_nr_documento = value; }
        }

        public string Carga
        {
            get { return v_ds_carga; }
            set { v_ds_carga = value; }
        }

        public string Placa
        {
            get { return v_ds_placa; }
            set { v_ds_placa = value; }
        }

        /// <summary>
        /// Código do Contas a Pagar
        /// </summary>
        public int CodigoContaPagar
        {
            get { return v_cd_conta_pagar; }
            set { v_cd_conta_pagar = value; }
        }

        /// <summary>
        /// Código do Fornecedor
        /// </summary>
        public int CodigoFornecedor
        {
            get { return v_cd_fornecedor; }
            set { v_cd_fornecedor = value; }
        }

        /// <summary>
        /// Código da Transportadora
        /// </summary>
        public int CodigoTransportadora
        {
            get { return v_cd_transportadora; }
            set { v_cd_transportadora = value; }
        }

        /// <summary>
        /// Código da Conta Contábil
        /// </summary>
        public int CodigoContaContabil
        {
            get { return v_cd_conta_contabil; }
            set { v_cd_conta_contabil = value; }
        }

        /// <summary>
        /// Código do Tipo de Documento
        /// </summary>
        public int CodigoTipoDocumento
        {
            get { return v_cd_tipo_documento; }
            set { v_cd_tipo_documento = value; }
        }

        /// <summary>
        /// Data de emissão
        /// </summary>
        public System.DateTime DataEmissao
        {
            get { return v_dt_emissao; }
            set { v_dt_emissao = value; }
        }

        /// <summary>
        /// Data da Despesa
        /// </summary>
        public System.DateTime DataDespesa
        {
            get { return v_dt_despesa; }
            set { v_dt_despesa = value; }
        }

        /// <summary>
        /// Valor Total
        /// </summary>
        public decimal ValorTotal
        {
            get { return v_vlr_total; }
            set { v_vlr_total = value; }
        }

        /// <summary>
        /// Valor Euro
        /// </summary>
        public decimal ValorEuro
        {
            get { return v_vlr_euro; }
            set { v_vlr_euro = value; }
        }

        /// <summary>
        /// Valor Taxa de Euro
        /// </summary>
        public decimal ValorTaxaEuro
        {
            get { return v_vlr_taxa_euro; }
            set { v_vlr_taxa_euro = value; }
        }

        /// <summary>
        /// Valor Dolar
        /// </summary>
        public decimal ValorDolar
        {
            get { return v_vlr_dolar; }
            set { v_vlr_dolar = value; }
        }

        /// <summary>
        /// Valor Taxa de Dolar
        /// </summary>
        public decimal ValorTaxaDolar
        {
            get { return v_vlr_taxa_dolar; }
            set { v_vlr_taxa_dolar = value; }
        }

        /// <summary>
        /// Observação da conta a Pagar
        /// </summary>
        public string Observacao
        {
            get { return v_ds_observacao; }
            set { v_ds_observacao = value; }
        }

        /// <summary>
        /// Nome do Fornecedor nao pertence diretamente à estrutura da tabela conta_pagar, mas utilizado 
        /// em algumas operações
        /// </summary>
        public string NomeFornecedor
        {
            get { return v_ds_nome_fornecedor; }
            set { v_ds_nome_fornecedor = value; }
        }

        /// <summary>
        /// Nome da Transportadora nao pertence diretamente à estrutura da tabela conta_pagar, mas utilizado 
        /// em algumas operações
        /// </summary>
        public string NomeTransportadora
        {
            get { return v_ds_nome_transportadora; }
            set { v_ds_nome_transportadora = value; }
        }

        /// <summary>
        /// Array que carrega os objetod das contas a pagar vencimento. Utilizado quando a intenção for 
        /// realizar a atualização da conta a pagar nas propriedades de inclusão ou alteração
        /// </summary>
        public ArrayList ContaPagarVencimento
        {
            get { return v_contas_pagar_vencimento; }
            set { v_contas_pagar_vencimento = value; }
        }

        public string NumeroPedidoCompra
        {
            get { return v_nr_pedido_compra; }
            set { v_nr_pedido_compra = value; }
        }

        /// <summary>
        /// Código do Pedido de Campra
        /// </summary>
        public int PedidoCompra
        {
            get { return v_cd_pedido_compra; }
            set { v_cd_pedido_compra = value; }
        }

        /// <summary>
        /// Exposes v_nr_documento_seq under its field-like name. GerarXml writes the value as
        /// nr_documento_seq.
        /// </summary>
        public string V_nr_documento_seq
        {
            get { return v_nr_documento_seq; }
            set { v_nr_documento_seq = value; }
        }

        public string NomeObra
        {
            get { return v_ds_nome_obra; }
            set { v_ds_nome_obra = value; }
        }

        /// <summary>
        /// Replacing this table changes the rateio section GerarXml writes. A table with no rows
        /// skips the section, and a table with rows must have the columns GerarXml reads.
        /// </summary>
        public DataTable dtCentroCusto
        {
            get { return v_dtCentroCusto; }
            set { v_dtCentroCusto = value; }
        }

        public bool Antecipado
        {
            get { return v_fg_antecipado; }
            set { v_fg_antecipado = value; }
        }

        public bool PagamentoTarifa
        {
            get { return v_fg_pagamento_tarifa; }
            set { v_fg_pagamento_tarifa = value; }
        }

        public int CodigoNumerario
        {
            get { return v_cd_numerario; }
            set { v_cd_numerario = value; }
        }

        public bool PrevisaoPagamentoPedidoCompra
        {
            get { return v_fg_previsao_pagamento_pedido_compra; }
            set { v_fg_previsao_pagamento_pedido_compra = value; }
        }

        /// <summary>
        /// Main attachment file name. DownloadAnexos sets it to the document number plus extension
        /// before Alterar.
        /// </summary>
        public string ArquivoOrigem
        {
            get { return v_ds_caminho_arquivo_origem; }
            set { v_ds_caminho_arquivo_origem = value; }
        }

        public decimal ValorTaxaPaga
        {
            get { return v_vlr_taxa_paga; }
            set { v_vlr_taxa_paga = value; }
        }

        public int CodigoDI
        {
            get { return v_cd_DI; }
            set { v_cd_DI = value; }
        }

        #endregion

        #region "Construtor"

        /// <summary>
        /// Fills every code with int.MinValue, every date with DateTime.MinValue and the total with
        /// decimal.MinValue. These are the same values Carregar uses for null columns, so a fresh
        /// instance and one loaded from an empty row look alike.
        /// </summary>
        public clsContaPagar()
        {
            v_cd_conta_gerencial = int.MinValue;
            v_ds_conta_gerencial = string.Empty;
            v_ds_conta_contabil = string.Empty;
            v_ds_tipo_documento = string.Empty;
            v_cd_conta_pagar = int.MinValue;
            v_cd_fornecedor = int.MinValue;
            v_cd_transportadora = int.MinValue;
            v_cd_conta_contabil = int.MinValue;
            v_ds_observacao = string.Empty;
            v_ds_nome_fornecedor = string.Empty;
            v_cd_tipo_documento = int.MinValue;
            v_dt_emissao = DateTime.MinValue;
            v_dt_despesa = DateTime.MinValue;
            v_vlr_total = decimal.MinValue;
            v_ds_observacao = string.Empty;
            v_cd_pedido_compra = int.MinValue;
            // Starting with an empty list lets GerarXml loop over installments without a null
            // check and lets the importers call Clear and Add directly.
            v_contas_pagar_vencimento = new ArrayList();
            v_nr_documento = string.Empty;
            v_ds_carga = string.Empty;
            v_ds_placa = string.Empty;
            v_cd_usuario_responsavel = int.MinValue;
            v_fg_despesa = false;
            v_ds_nome = string.Empty;
            v_nr_pedido_compra = string.Empty;
            v_cd_banco = int.MinValue;
            v_cd_centro_custo = int.MinValue;
            v_ds_banco = string.Empty;
            v_ds_centro_custo = string.Empty;
            v_nr_cnpjcpf = string.Empty;
            v_ds_nome_obra = string.Empty;
            // An empty table with no columns makes GerarXml's row-count test false, so it never
            // looks up rateio columns on a fresh instance.
            v_dtCentroCusto = new DataTable();
            v_fg_antecipado = false;
            v_fg_pagamento_tarifa = false;
            v_cd_numerario = int.MinValue;
            v_fg_previsao_pagamento_pedido_compra = false;
            v_ds_caminho_arquivo_origem = string.Empty;
            v_cd_financeiro_funcao = int.MinValue;
            v_ds_financeiro_funcao = string.Empty;
            v_cd_financeiro_natureza = int.MinValue;
            v_ds_financeiro_natureza = string.Empty;
            v_cd_financeiro_empresa = int.MinValue;
            v_ds_financeiro_empresa = string.Empty;
            v_nr_nota_fiscal = int.MinValue;
            v_cd_nota_fiscal_lancamento = int.MinValue;
            v_cd_DI = int.MinValue;       
        }

        #endregion

        #region "Métodos"

        /// <summary>
        /// Runs the paginated procedure with no values and returns cd_conta_pagar_parcela from the
        /// first row. The procedure must return at least one row, because an empty first table
        /// throws on Rows[0].
        /// </summary>
        public int RetornaUltimoCodigo()
        {
            // The null array means no parameter values are supplied to the procedure.
            DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona_paginada, (object[])null);
            // A direct cast to int needs the column to hold a boxed int. A DBNull or a value of
            // another numeric type throws InvalidCastException.
            return (int)ds.Tables[0].Rows[0]["cd_conta_pagar_parcela"];
        }

        /// <summary>
        /// Método que insere a conta a pagar
        /// </summary>
        /// <param name="codigoUsuario">Código do usuario</param>
        public void Inserir(int codigoUsuario)
        {
            // Serialises the whole instance through GerarXml and sends it with the user code.
            // Installments and rateio rows therefore travel in the same XML and must be set before
            // this call.
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_inclui, MinValueToNull(
                new object[]{this.GerarXml(),
                            codigoUsuario}));
        }

        /// <summary>
        /// Método que insere o rateio por empresas
        /// </summary>
        /// <param name="xmlRateio">xml que contém as informações do rateio</param>
        /// <param name="codigoUsuario">Código do usuario</param>
        public void InserirRateioEmpresas(string xmlRateio, int codigoUsuario)
        {
            // Sends caller-built XML unchanged, so the rateio XML shape is entirely the caller's
            // responsibility. No field of this instance is used.
            SqlHelper.ExecuteNonQuery(v_connectionstring, "pr_conta_pagar_inclui_rateio_empresas", MinValueToNull(
                new object[]{xmlRateio,
                            codigoUsuario}));
        }

        /// <summary>
        /// Método que altera a conta a pagar
        /// </summary>
        /// <param name="codigoUsuario">Código do usuario</param>
        public void Alterar(int codigoUsuario)
        {
            // Uses the same XML as Inserir. Any field still holding a sentinel is sent as such,
            // which is why DownloadAnexos loads the record with Carregar first.
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_altera, MinValueToNull(
                new object[]{this.GerarXml(),
                            codigoUsuario}
                ));
        }

        /// <summary>
        /// Gera o xml com os dados da conta a pagar.
        /// </summary>
        /// <returns>
        /// Xml com dados da conta a pagar.
        /// </returns>
        public string GerarXml()
        {
            // Builds the document <xml><dados_conta_pagar><dado_conta_pagar
            // .../></dados_conta_pagar></xml> in memory. The record fields come first through the
            // attribute helper, then each installment, then an optional rateio block, all nested
            // inside dado_conta_pagar.
            System.IO.StringWriter stringwriter = new System.IO.StringWriter();
            XmlWriter xmlWriter = new XmlTextWriter(stringwriter);

            xmlWriter.WriteStartElement("xml");
            xmlWriter.WriteStartElement("dados_conta_pagar");
            xmlWriter.WriteStartElement("dado_conta_pagar");

            // All the helper calls sit before any child element is opened. An XmlWriter only takes
            // attributes while an element's start tag is still open, so these calls must stay
            // ahead of the installment loop.
            clsUtil.EscreverAtributo(xmlWriter, "cd_conta_pagar", v_cd_conta_pagar);
            clsUtil.EscreverAtributo(xmlWriter, "cd_fornecedor", v_cd_fornecedor);
            clsUtil.EscreverAtributo(xmlWriter, "cd_transportadora", v_cd_transportadora);
            clsUtil.EscreverAtributo(xmlWriter, "cd_conta_contabil", v_cd_conta_contabil);
            clsUtil.EscreverAtributo(xmlWriter, "cd_tipo_documento", v_cd_tipo_documento);
            clsUtil.EscreverAtributo(xmlWriter, "dt_emissao", v_dt_emissao);
            clsUtil.EscreverAtributo(xmlWriter, "dt_despesa", v_dt_despesa);
            clsUtil.EscreverAtributo(xmlWriter, "vlr_total", v_vlr_total);
            clsUtil.EscreverAtributo(xmlWriter, "vlr_euro", v_vlr_euro);
            clsUtil.EscreverAtributo(xmlWriter, "vlr_taxa_euro", v_vlr_taxa_euro);
            clsUtil.EscreverAtributo(xmlWriter, "vlr_dolar", v_vlr_dolar);
            clsUtil.EscreverAtributo(xmlWriter, "vlr_taxa_dolar", v_vlr_taxa_dolar);
            clsUtil.EscreverAtributo(xmlWriter, "ds_observacao", v_ds_observacao);
            clsUtil.EscreverAtributo(xmlWriter, "cd_pedido_compra", v_cd_pedido_compra);
            clsUtil.EscreverAtributo(xmlWriter, "nr_documento", v_nr_documento);
            clsUtil.EscreverAtributo(xmlWriter, "ds_carga", v_ds_carga);
            clsUtil.EscreverAtributo(xmlWriter, "ds_placa", v_ds_placa);
            clsUtil.EscreverAtributo(xmlWriter, "cd_usuario_responsavel", v_cd_usuario_responsavel);
            // This flag goes as the integer 0 or 1. The flags further down are passed to the
            // helper as bool.
            clsUtil.EscreverAtributo(xmlWriter, "fg_despesa", Convert.ToInt32(v_fg_despesa));
            clsUtil.EscreverAtributo(xmlWriter, "cd_centro_custo", v_cd_centro_custo);
            clsUtil.EscreverAtributo(xmlWriter, "cd_banco", v_cd_banco);
            clsUtil.EscreverAtributo(xmlWriter, "nr_documento_seq", v_nr_documento_seq);
            clsUtil.EscreverAtributo(xmlWriter, "ds_nome_obra", v_ds_nome_obra);
            clsUtil.EscreverAtributo(xmlWriter, "nr_pedido_compra", v_nr_pedido_compra);
            clsUtil.EscreverAtributo(xmlWriter, "fg_antecipado", v_fg_antecipado);
            clsUtil.EscreverAtributo(xmlWriter, "fg_pagamento_tarifa", v_fg_pagamento_tarifa);
            clsUtil.EscreverAtributo(xmlWriter, "cd_numerario", v_cd_numerario);
            clsUtil.EscreverAtributo(xmlWriter, "fg_previsao_pagamento_pedido_compra", v_fg_previsao_pagamento_pedido_compra);
            clsUtil.EscreverAtributo(xmlWriter, "ds_caminho_arquivo_origem", v_ds_caminho_arquivo_origem);            
            clsUtil.EscreverAtributo(xmlWriter, "cd_conta_gerencial", v_cd_conta_gerencial);
            clsUtil.EscreverAtributo(xmlWriter, "cd_financeiro_funcao", v_cd_financeiro_funcao);
            clsUtil.EscreverAtributo(xmlWriter, "cd_financeiro_natureza", v_cd_financeiro_natureza);
            clsUtil.EscreverAtributo(xmlWriter, "cd_financeiro_empresa", v_cd_financeiro_empresa);
            clsUtil.EscreverAtributo(xmlWriter, "nr_nota_fiscal", v_nr_nota_fiscal);
            clsUtil.EscreverAtributo(xmlWriter, "cd_nota_fiscal_lancamento", v_cd_nota_fiscal_lancamento);
            clsUtil.EscreverAtributo(xmlWriter, "vlr_taxa_paga", v_vlr_taxa_paga);
            clsUtil.EscreverAtributo(xmlWriter, "cd_DI", v_cd_DI);

            // Each installment writes itself into the same writer while dado_conta_pagar is still
            // open, so its elements nest under the record.
            foreach (clsContaPagarVencimento obj in v_contas_pagar_vencimento)
            {
                obj.GerarXml(xmlWriter);
            }

            //Escreve xml centro de custo
            if (v_dtCentroCusto.Rows.Count > 0)
            {
                // The wrapper element and each row element share the name dados_centro_custo. The
                // outer one opens once, and each kept row adds a nested one.
                xmlWriter.WriteStartElement("dados_centro_custo");
                for (int y = 0; y < v_dtCentroCusto.Rows.Count; y++)
                {
                    // Rows whose cost-centre code is the int.MinValue sentinel are left out. For
                    // example, rows with codes 10 and int.MinValue produce one inner element, for
                    // centre 10. The column must hold a value in every row, because a DBNull
                    // cannot be converted to int.
                    if (Convert.ToInt32(v_dtCentroCusto.Rows[y]["cd_centro_custo"]) == int.MinValue) continue;

                    xmlWriter.WriteStartElement("dados_centro_custo");

                    clsUtil.EscreverAtributo(xmlWriter, "cd_conta_contabil", Convert.ToInt32(v_dtCentroCusto.Rows[y]["cd_conta_contabil"]));
                    clsUtil.EscreverAtributo(xmlWriter, "cd_centro_custo", Convert.ToInt32(v_dtCentroCusto.Rows[y]["cd_centro_custo"]));
                    clsUtil.EscreverAtributo(xmlWriter, "nr_perc_rateio", Convert.ToDecimal(v_dtCentroCusto.Rows[y]["nr_perc_rateio"]));
                    // The percentage and the amount are each converted from the row. Nothing here
                    // checks that the percentages add up to 100 or that the amounts match the
                    // total.
                    clsUtil.EscreverAtributo(xmlWriter, "vlr_rateio", Convert.ToDecimal(v_dtCentroCusto.Rows[y]["vlr_rateio"]));

                    // verifica se o datatable possui o campo ds_observacao_rateio
                    if (v_dtCentroCusto.Columns.Contains("ds_observacao_rateio"))
                    {
                        // verifica se o campo não é null nem está vazio
                        if (v_dtCentroCusto.Rows[y]["ds_observacao_rateio"] != DBNull.Value && Convert.ToString(v_dtCentroCusto.Rows[y]["ds_observacao_rateio"]) != String.Empty)
                        {
                            clsUtil.EscreverAtributo(xmlWriter, "ds_observacao_rateio", Convert.ToString(v_dtCentroCusto.Rows[y]["ds_observacao_rateio"]));
                        }
                    }
                    
                    xmlWriter.WriteEndElement();
                }
                xmlWriter.WriteEndElement();
            }

            // These three closes end dado_conta_pagar, dados_conta_pagar and xml, in that order.
            // The rateio block has already closed its own two levels.
            xmlWriter.WriteEndElement();
            xmlWriter.WriteEndElement();
            xmlWriter.WriteEndElement();
            // Closing flushes the writer into the StringWriter. Reading the string before this
            // could miss buffered output.
            xmlWriter.Close();
            return stringwriter.ToString();
        }

        #endregion

        #region IclsContaPagar Members

        public void Excluir(int codigoContaPagar, int codigoContaPagarParcela, int codigoUsuario)
        {
            // Deletes by record and parcel code, with the user code as the third value, all passed
            // in that order.
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_exclui,
                MinValueToNull(new object[]
                {
                    codigoContaPagar,
                    codigoContaPagarParcela,
                    codigoUsuario         
                }));
        }

        public DataTable Pesquisar(int codigoFornecedor, int codigoContaContabil, DateTime dataCadastroDe,
            DateTime dataCadastroAte, DateTime dataVencimentoDe, DateTime dataVencimentoAte, bool bContasPagas,
            string numerodocumento,int codigoNotaFiscalLancamento)
        {
            // Eleven positional values. The eighth, the record code, and the tenth are sent as
            // null, so this overload filters only by supplier, account, creation and due date
            // ranges, the paid flag, document number and nota fiscal entry. Callers pass
            // int.MinValue or DateTime.MinValue for filters they leave open.
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona,
                MinValueToNull(new object[]
                {
                    codigoFornecedor,
                    codigoContaContabil,
                    dataCadastroDe,
                    dataCadastroAte,
                    dataVencimentoDe,
                    dataVencimentoAte,
                    bContasPagas,
                    null,
                    numerodocumento,
                    null,
                    codigoNotaFiscalLancamento
                })).Tables[0];
        }

        public DataTable Pesquisar(int codigoFornecedor, int codigoContaContabil, DateTime dataCadastroDe,
            DateTime dataCadastroAte, DateTime dataVencimentoDe, DateTime dataVencimentoAte, bool bContasPagas,
            int cd_conta_pagar,
            string numerodocumento,int codigoNotaFiscalLancamento)
        {
            // The same eleven-value layout as the previous overload, with the record code filled
            // in the eighth slot. DownloadAnexos uses it when it is given an explicit record code.
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona,
                MinValueToNull(new object[]
                {
                    codigoFornecedor,
                    codigoContaContabil,
                    dataCadastroDe,
                    dataCadastroAte,
                    dataVencimentoDe,
                    dataVencimentoAte,
                    bContasPagas,
                    cd_conta_pagar,
                    numerodocumento,
                    null,
                    codigoNotaFiscalLancamento
                })).Tables[0];
        }

        public DataSet Pesquisar(int codigoTransportadora, int codigoFornecedor, int codigoContaContabil,
            DateTime dataCadastroDe, DateTime dataCadastroAte, DateTime dataVencimentoDe, 
            DateTime dataVencimentoAte, bool bContasPagas, string numerodocumento, decimal valorParcela,
            int filial, string documentoutilizado, string CodigoPedidoCompra, string NomeObraPesq, int pageSize,
            int pageNumber, string strSortExpression, bool TemRestricaoPesquisa, string numeroBanco,
            string NumeroPedidoCompra, string observacao, int codigoTipoDocumento, Boolean Antecipado, 
            Boolean RemessaPagamento, int CodigoUsuarioInclusao, 
            int codigoExecutivoConta, DateTime dataDespesaDe, 
            DateTime dataDespesaAte, string codigoBarras)
        {
            // 33 positional values. pageNumber is placed before pageSize even though the signature
            // lists pageSize first, and TemRestricaoPesquisa goes as 0 or 1. Slots 25 to 33 carry
            // CodigoUsuarioInclusao, fixed values, codigoBarras and the CodigoContaPagarParcela
            // enum value, in that order.
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona_paginada,
                    MinValueToNull(new object[]
                {
                    codigoTransportadora,
                    codigoFornecedor,
                    codigoContaContabil,
                    dataCadastroDe,
                    dataCadastroAte,
                    dataVencimentoDe,
                    dataVencimentoAte,
                    bContasPagas,
                    numerodocumento,
                    valorParcela,
                    filial,
                    documentoutilizado,
                    CodigoPedidoCompra,
                    NomeObraPesq,
                    pageNumber,
                    pageSize,
                    strSortExpression,
                    Convert.ToInt32(TemRestricaoPesquisa),
                    numeroBanco,
                    NumeroPedidoCompra,
                    observacao,
                    codigoTipoDocumento,
                    Antecipado,
                    RemessaPagamento,
                    CodigoUsuarioInclusao,
                    false,
                    int.MinValue,
                    int.MinValue,
                    int.MinValue,
                    DateTime.MinValue,
                    DateTime.MinValue,
                    codigoBarras,
                    (int)Enumeradores.RetornaCampo_Pesquisa_Select.CodigoContaPagarParcela
                }));
        }

        public DataSet Pesquisar(int codigoTransportadora, int codigoFornecedor, int codigoContaContabil,
            DateTime dataCadastroDe, DateTime dataCadastroAte, DateTime dataVencimentoDe,
            DateTime dataVencimentoAte, bool bContasPagas, string numerodocumento, decimal valorParcela,
            int filial, string documentoutilizado, string CodigoPedidoCompra, string NomeObraPesq, int pageSize,
            int pageNumber, string strSortExpression, bool TemRestricaoPesquisa, string numeroBanco,
            string NumeroPedidoCompra, string observacao, int codigoTipoDocumento, Boolean Antecipado,
            Boolean RemessaPagamento, bool consultaRestritaDescontoAdicional, int notaFiscal,
            int codigoUsuarioLogado, int codigoExecutivoConta, DateTime dataDespesaDe,
            DateTime dataDespesaAte, string codigoBarras, int relacionadoAntecipacao)
        {
            // Same 33-slot order as the other paginated overload. Here slot 25 is int.MinValue,
            // slots 26 to 31 carry the discount-restriction flag, nota fiscal, logged user,
            // account executive and expense-date range, and the last slot carries
            // relacionadoAntecipacao where the other overload sends the enum value.
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona_paginada,
                    MinValueToNull(new object[]
                {
                    codigoTransportadora,
                    codigoFornecedor,
                    codigoContaContabil,
                    dataCadastroDe,
                    dataCadastroAte,
                    dataVencimentoDe,
                    dataVencimentoAte,
                    bContasPagas,
                    numerodocumento,
                    valorParcela,
                    filial,
                    documentoutilizado,
                    CodigoPedidoCompra,
                    NomeObraPesq,
                    pageNumber,
                    pageSize,
                    strSortExpression,
                    Convert.ToInt32(TemRestricaoPesquisa),
                    numeroBanco,
                    NumeroPedidoCompra,
                    observacao,
                    codigoTipoDocumento,
                    Antecipado,
                    RemessaPagamento,
                    int.MinValue,
                    consultaRestritaDescontoAdicional,
                    notaFiscal,
                    codigoUsuarioLogado,
                    codigoExecutivoConta,
                    dataDespesaDe,
                    dataDespesaAte,
                    codigoBarras,
                    relacionadoAntecipacao
                })); 
        }

        /// <summary>
        /// Returns the first cell of the first row as a bool. An empty result throws on Rows[0].
        /// </summary>
        public bool FechamentoPendente(DateTime dt_fechamento)
        {
            DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_liberacao_campo_ate_fechamento, MinValueToNull(
                  new object[]{dt_fechamento
                                    }));

            return Convert.ToBoolean(ds.Tables[0].Rows[0][0]);
        }

        /// <summary>
        /// Same procedure with the bank code as a second positional value, for a per-bank check.
        /// </summary>
        public bool FechamentoPendente(DateTime dt_fechamento, int cd_banco)
        {
            DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_liberacao_campo_ate_fechamento, MinValueToNull(
                  new object[]{dt_fechamento,cd_banco
                                    }));

            return Convert.ToBoolean(ds.Tables[0].Rows[0][0]);
        }

        /// <summary>
        /// Returns the procedure's first table as-is. Both importers read Rows[0]["RESULTADO"] from
        /// it and treat any value above zero as an existing document for that supplier.
        /// </summary>
        public DataTable ValidaInclusao(int codigoFornecedor,string NumeroDocumento)
        {
            DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_conta_pagar_valida_inclusao,MinValueToNull(new object[]
                {
                    codigoFornecedor,
                    NumeroDocumento
                }));

            return ds.Tables[0];
        }
        #endregion

        /// <summary>
        /// Positional call with the parcel code and the parcel number text, returning the first
        /// table.
        /// </summary>
        public DataTable PesquisarOcorrencias(int codigoContaPagarParcela, string numeroParcela)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring
                                          , c_pr_seleciona_ocorrencia
                                          , MinValueToNull(new object[]
                                                {
                                                    codigoContaPagarParcela,
                                                    numeroParcela
                                                })).Tables[0];
        }

        /// <summary>
        /// Builds XML with one dado_conta_pagar_parcela element per grid item, each carrying the
        /// text of cell index 1, so that column must hold the parcel code. The XML is sent with the
        /// mode value 0.
        /// </summary>
        public DataTable VerificaCodigosDeBarras(DataGrid dtgDocumentosSelecionados)
        {
            System.IO.StringWriter stringwriter = new System.IO.StringWriter();
            XmlWriter xmlWriter = new XmlTextWriter(stringwriter);

            xmlWriter.WriteStartElement("xml");
            xmlWriter.WriteStartElement("dados_conta_pagar");
            foreach (DataGridItem i in dtgDocumentosSelecionados.Items)
            {
                xmlWriter.WriteStartElement("dado_conta_pagar_parcela");

                // Cell text is sent as it appears in the grid, without trimming or conversion to a
                // number.
                clsUtil.EscreverAtributo(xmlWriter, "cd_conta_pagar_parcela", i.Cells[1].Text);

                xmlWriter.WriteEndElement();
            }
            xmlWriter.WriteEndElement();
            xmlWriter.WriteEndElement();
            // Closing flushes the XML before the StringWriter is read for the call below.
            xmlWriter.Close();
            // The second value, 0, is the only difference from VerificaValorCodigosDeBarras, which
            // sends 1 to the same procedure.
            DataTable dt = SqlHelper.ExecuteDataset(v_connectionstring
                                              , "pr_conta_pagar_verifica_codigo_de_barras"
                                              , MinValueToNull(new object[]
                                                {
                                                    stringwriter.ToString(),
                                                    0
                                                })).Tables[0];
            return dt;
        }

        /// <summary>
        /// Same XML as VerificaCodigosDeBarras, built from cell index 1 of every grid item, but it
        /// sends mode value 1 to the same procedure.
        /// </summary>
        public DataTable VerificaValorCodigosDeBarras(DataGrid dtgDocumentosSelecionados)
        {
            System.IO.StringWriter stringwriter = new System.IO.StringWriter();
            XmlWriter xmlWriter = new XmlTextWriter(stringwriter);

            xmlWriter.WriteStartElement("xml");
            xmlWriter.WriteStartElement("dados_conta_pagar");
            foreach (DataGridItem i in dtgDocumentosSelecionados.Items)
            {
                xmlWriter.WriteStartElement("dado_conta_pagar_parcela");

                clsUtil.EscreverAtributo(xmlWriter, "cd_conta_pagar_parcela", i.Cells[1].Text);

                xmlWriter.WriteEndElement();
            }
            xmlWriter.WriteEndElement();
            xmlWriter.WriteEndElement();
            xmlWriter.Close();
            DataTable dt = SqlHelper.ExecuteDataset(v_connectionstring
                                              , "pr_conta_pagar_verifica_codigo_de_barras"
                                              , MinValueToNull(new object[]
                                                {
                                                    stringwriter.ToString(),
                                                    1
                                                })).Tables[0];
            return dt;
        }

        /// <summary>
        /// Traz a conta a pagar selecionada, bem como os seus vencimentos
        /// </summary>
        /// <param name="codigoContaPagar"></param>
        public void Carregar(int codigoContaPagar)
        {
            // The configuration is loaded first only because the accounting-account description
            // below depends on its UtilizaMultiplasContasContabeis setting.
            clsConfiguracaoSistema _class = new clsConfiguracaoSistema();
            _class.Carregar();            

            // Only the eighth of the eleven filter slots, the record code, is filled. The code
            // expects a row in the first table and reads the second, third and fourth tables
            // without checking that they exist, so a missing record throws.
            DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona, MinValueToNull(new object[]
                {
                    null,//codigo do fornecedor
                    null,//codigo da conta contábil
                    null,//data cadastro de
                    null,//data cadastro ate
                    null,//data vencimento de
                    null,//data vencimento ate
                    null,//tipo parcela à pagar
                    codigoContaPagar,
                    null,
                    null,
                    null
                }));

            // The key comes from the argument, not from the row, so it is set even before any
            // column is read.
            v_cd_conta_pagar = codigoContaPagar;
            // Each column follows the same pattern: a DBNull becomes the sentinel the constructor
            // uses (int.MinValue, decimal.MinValue, DateTime.MinValue or string.Empty), and
            // anything else is converted.
            v_cd_fornecedor = ds.Tables[0].Rows[0]["cd_fornecedor"] == Convert.DBNull ? int.MinValue :
                Convert.ToInt32(ds.Tables[0].Rows[0]["cd_fornecedor"]);
            v_cd_transportadora = ds.Tables[0].Rows[0]["cd_transportadora"] == Convert.DBNull ? int.MinValue :
                Convert.ToInt32(ds.Tables[0].Rows[0]["cd_transportadora"]);
            v_cd_conta_contabil = ds.Tables[0].Rows[0]["cd_conta_contabil"] == Convert.DBNull ? int.MinValue :
                Convert.ToInt32(ds.Tables[0].Rows[0]["cd_conta_contabil"]);
            v_ds_observacao = ds.Tables[0].Rows[0]["ds_observacao"] == Convert.DBNull ? string.Empty :
                ds.Tables[0].Rows[0]["ds_observacao"].ToString();
            v_ds_nome_fornecedor = ds.Tables[0].Rows[0]["ds_razao_social"] == Convert.DBNull ? string.Empty :
                ds.Tables[0].Rows[0]["ds_razao_social"].ToString();
            v_ds_nome_transportadora = ds.Tables[0].Rows[0]["ds_razao_social_transportadora"] == Convert.DBNull ? string.Empty :
                ds.Tables[0].Rows[0]["ds_razao_social_transportadora"].ToString();
            v_cd_tipo_documento = ds.Tables[0].Rows[0]["cd_tipo_documento"] == Convert.DBNull ? int.MinValue :
                Convert.ToInt32(ds.Tables[0].Rows[0]["cd_tipo_documento"]);
            v_dt_emissao = ds.Tables[0].Rows[0]["dt_emissao"] == Convert.DBNull ? DateTime.MinValue :
                Convert.ToDateTime(ds.Tables[0].Rows[0]["dt_emissao"]);
            v_dt_despesa = ds.Tables[0].Rows[0]["dt_despesa"] == Convert.DBNull ? DateTime.MinValue :
                Convert.ToDateTime(ds.Tables[0].Rows[0]["dt_despesa"]);
            v_vlr_total = ds.Tables[0].Rows[0]["vlr_total"] == Convert.DBNull ? decimal.MinValue : Convert.ToDecimal(ds.Tables[0].Rows[0]["vlr_total"]);
            v_vlr_euro = ds.Tables[0].Rows[0]["vlr_euro"] == Convert.DBNull ? decimal.MinValue : Convert.ToDecimal(ds.Tables[0].Rows[0]["vlr_euro"]);
            v_vlr_taxa_euro = ds.Tables[0].Rows[0]["vlr_taxa_euro"] == Convert.DBNull ? decimal.MinValue : Convert.ToDecimal(ds.Tables[0].Rows[0]["vlr_taxa_euro"]);
            v_vlr_dolar = ds.Tables[0].Rows[0]["vlr_dolar"] == Convert.DBNull ? decimal.MinValue : Convert.ToDecimal(ds.Tables[0].Rows[0]["vlr_dolar"]);
            v_vlr_taxa_dolar = ds.Tables[0].Rows[0]["vlr_taxa_dolar"] == Convert.DBNull ? decimal.MinValue : Convert.ToDecimal(ds.Tables[0].Rows[0]["vlr_taxa_dolar"]);
            v_cd_pedido_compra = ds.Tables[0].Rows[0]["cd_pedido_compra"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_pedido_compra"]);
            v_nr_pedido_compra = ds.Tables[0].Rows[0]["nr_pedido_compra"] == Convert.DBNull ? string.Empty : Convert.ToString(ds.Tables[0].Rows[0]["nr_pedido_compra"]);
            v_nr_documento = ds.Tables[0].Rows[0]["nr_documento"] == Convert.DBNull ? string.Empty : ds.Tables[0].Rows[0]["nr_documento"].ToString();
            v_ds_carga = ds.Tables[0].Rows[0]["ds_carga"] == Convert.DBNull ? string.Empty : ds.Tables[0].Rows[0]["ds_carga"].ToString();
            v_ds_placa = ds.Tables[0].Rows[0]["ds_placa"] == Convert.DBNull ? string.Empty : ds.Tables[0].Rows[0]["ds_placa"].ToString();
            v_ds_nome = ds.Tables[0].Rows[0]["ds_nome"] == Convert.DBNull ? string.Empty : ds.Tables[0].Rows[0]["ds_nome"].ToString();
            v_fg_despesa = Convert.ToBoolean(ds.Tables[0].Rows[0]["fg_despesa"]);
            v_cd_usuario_responsavel = ds.Tables[0].Rows[0]["cd_usuario_responsavel"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_usuario_responsavel"]);
            v_cd_conta_gerencial = ds.Tables[0].Rows[0]["cd_conta_gerencial"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_conta_gerencial"]);
            v_ds_conta_gerencial = ds.Tables[0].Rows[0]["ds_conta_gerencial"] == Convert.DBNull ? string.Empty : ds.Tables[0].Rows[0]["ds_conta_gerencial"].ToString();
            v_ds_tipo_documento = ds.Tables[0].Rows[0]["ds_tipo_documento"] == Convert.DBNull ? string.Empty : ds.Tables[0].Rows[0]["ds_tipo_documento"].ToString();

            // se a empresa estiver configurada para não informar o campo ds_conta_contabil quando for multiplas contas contabeis,
            // não pesquisa o valor para este campo
            if (!_class.UtilizaMultiplasContasContabeis)
            {
                v_ds_conta_contabil = ds.Tables[0].Rows[0]["ds_conta_contabil"] == Convert.DBNull ? string.Empty : ds.Tables[0].Rows[0]["ds_conta_contabil"].ToString();
            }
            
            v_cd_centro_custo = ds.Tables[0].Rows[0]["cd_centro_custo"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_centro_custo"]);
            v_cd_banco = ds.Tables[0].Rows[0]["cd_banco"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_banco"]);
            v_ds_centro_custo = ds.Tables[0].Rows[0]["ds_centro_custo"] == Convert.DBNull ? string.Empty : ds.Tables[0].Rows[0]["ds_centro_custo"].ToString();
            v_ds_banco = ds.Tables[0].Rows[0]["ds_banco"] == Convert.DBNull ? string.Empty : ds.Tables[0].Rows[0]["ds_banco"].ToString();
            v_nr_documento_seq = ds.Tables[0].Rows[0]["nr_documento_seq"] == Convert.DBNull ? string.Empty : ds.Tables[0].Rows[0]["nr_documento_seq"].ToString();
            v_nr_cnpjcpf = clsBase.CarregaDataRowString(ds.Tables[0].Rows[0], "cnpjcpf"); 
            v_ds_nome_obra = ds.Tables[0].Rows[0]["ds_nome_obra"] == Convert.DBNull ? string.Empty : ds.Tables[0].Rows[0]["ds_nome_obra"].ToString();
            // A null flag reads as false, because the && stops before Convert.ToBoolean runs.
            v_fg_pagamento_tarifa = ds.Tables[0].Rows[0]["fg_pagamento_tarifa"] != Convert.DBNull && Convert.ToBoolean(ds.Tables[0].Rows[0]["fg_pagamento_tarifa"]);

            // Optional columns are read only when the result carries them, so the same method
            // works whether or not the procedure returns these fields. Absent columns leave the
            // constructor's defaults.
            if (ds.Tables[0].Columns.Contains("ds_caminho_arquivo_origem"))
            {
                v_ds_caminho_arquivo_origem = ds.Tables[0].Rows[0]["ds_caminho_arquivo_origem"] == Convert.DBNull ? string.Empty : ds.Tables[0].Rows[0]["ds_caminho_arquivo_origem"].ToString();
            }

            v_cd_financeiro_funcao = ds.Tables[0].Rows[0]["cd_financeiro_funcao"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_financeiro_funcao"]);
            v_ds_financeiro_funcao = ds.Tables[0].Rows[0]["ds_financeiro_funcao"] == Convert.DBNull ? string.Empty : ds.Tables[0].Rows[0]["ds_financeiro_funcao"].ToString();
            v_cd_financeiro_natureza = ds.Tables[0].Rows[0]["cd_financeiro_natureza"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_financeiro_natureza"]);
            v_ds_financeiro_natureza = ds.Tables[0].Rows[0]["ds_financeiro_natureza"] == Convert.DBNull ? string.Empty : ds.Tables[0].Rows[0]["ds_financeiro_natureza"].ToString();
            v_cd_financeiro_empresa = ds.Tables[0].Rows[0]["cd_financeiro_empresa"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_financeiro_empresa"]);
            v_ds_financeiro_empresa = ds.Tables[0].Rows[0]["ds_financeiro_empresa"] == Convert.DBNull ? string.Empty : ds.Tables[0].Rows[0]["ds_financeiro_empresa"].ToString();

            if (ds.Tables[0].Columns.Contains("nr_nota_fiscal"))
            {
                v_nr_nota_fiscal = ds.Tables[0].Rows[0]["nr_nota_fiscal"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["nr_nota_fiscal"]);
            }

            if (ds.Tables[0].Columns.Contains("cd_nota_fiscal_lancamento"))
            {
                v_cd_nota_fiscal_lancamento = ds.Tables[0].Rows[0]["cd_nota_fiscal_lancamento"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_nota_fiscal_lancamento"]);
            }

            if (ds.Tables[0].Columns.Contains("vlr_taxa_paga"))
            {
                v_vlr_taxa_paga = ds.Tables[0].Rows[0]["vlr_taxa_paga"] == Convert.DBNull ? decimal.MinValue : Convert.ToDecimal(ds.Tables[0].Rows[0]["vlr_taxa_paga"]);
            }

            if (ds.Tables[0].Columns.Contains("cd_DI"))
            {
                v_cd_DI = ds.Tables[0].Rows[0]["cd_DI"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_DI"]);
            }

            // Every row of the second table becomes one installment object appended to the
            // existing list. Calling Carregar twice on one instance therefore accumulates
            // installments.
            foreach (DataRow dr in ds.Tables[1].Rows)
            {
                clsContaPagarVencimento v = new clsContaPagarVencimento(dr);

                //carregando tabela auxiliar que terá cd_conta_contabil, cd_conta_pagar_vencimento e vlr_total das parcelas
                v.ListaContasContabeis = new List<clsContaPagarVencimentoContaContabil>();
                // Each installment gets its own new list built from every row of the third table.
                foreach (DataRow dr_auxiliar in ds.Tables[2].Rows)
                {
                    clsContaPagarVencimentoContaContabil _ContasContabeisVencimento = new clsContaPagarVencimentoContaContabil(dr_auxiliar);
                    v.ListaContasContabeis.Add(_ContasContabeisVencimento);
                }

                v_contas_pagar_vencimento.Add(v);
            }

            if (ds.Tables[3].Rows.Count >= 0)
            {
                // The fourth table replaces the rateio table, so a later GerarXml writes back the
                // centres loaded here, subject to its sentinel skip.
                v_dtCentroCusto = ds.Tables[3];
            }

            ds.Dispose();
        }

        /// <summary>
        /// Imports a semicolon-separated file of payables, one entry per line after a header. It
        /// returns false only when the header does not have 17 fields. Rejections are appended to
        /// strRetorno as HTML lines ending in &lt;BR&gt;, and the summary counts are placed in
        /// front at the end. Any unexpected exception is rethrown with the file path.
        /// </summary>
        public Boolean GeracaoReciboContaPagar(int codigoBanco, int CodigoUsuario, string CaminhoArquivo, out string strRetorno)
        {
            strRetorno = string.Empty;

            //Abre o Arquivo
            StreamReader file = new StreamReader(CaminhoArquivo);

            // qtdeRegistros counts every data line read, including rejected ones, while the other
            // two counters split the outcomes.
            int qtdeRegistros = 0;
            int qtdeRegistrados = 0;
            int qtdeRejeitados = 0;

            try
            {
                string Linha = string.Empty;

                //Realiza a leitura da primeira linha - cabeçalho
                Linha = file.ReadLine();
                // Only the header's field count is checked. A data line with fewer than 17 fields
                // throws when a missing index is read, and the outer catch turns that into an
                // exception that ends the whole import.
                string[] colunas = Linha.Split(Convert.ToChar(";"));

                if (colunas.Length != 17)
                {
                    // An empty file makes ReadLine return null, so the Split above throws before
                    // this check is reached.
                    strRetorno = "Arquivo contem linha com quantidade de colunhas diferente do padrão. Verifique o arquivo: " + HttpUtility.HtmlEncode(Linha);
                    return false;
                }

                // Lines are processed in file order, and each rejection moves on to the next line
                // with continue.
                while ((Linha = file.ReadLine()) != null)
                {
                    qtdeRegistros++;
                    //Realiza a leitura da Linha
                    colunas = Linha.Split(Convert.ToChar(";"));

                    // Punctuation is stripped from the supplier document so the digit count
                    // decides the search. For example, 12.345.678/0001-90 becomes 12345678000190,
                    // 14 digits, which is searched as a CNPJ.
                    string documentoFornecedor = colunas[0].ToString().Replace(".", "").Replace("-", "").Replace(" ", "").Replace("/", "").Trim();

                    if (documentoFornecedor != string.Empty)
                    {
                        string numeroDoc = colunas[1].ToString().Trim();
                        string dataEmissao = colunas[2].ToString().Trim();
                        string dataVencimento = colunas[3].ToString().Trim();
                        // The value keeps its thousand and decimal separators here. Only R, $ and
                        // spaces are removed, so R$ 1.234,56 becomes 1.234,56.
                        string valorDoc = colunas[4].ToString().Replace("R", "").Replace("$", "").Replace(" ", "").Trim();
                        string contaContabil = colunas[5].ToString().Trim();
                        string funcao = colunas[6].ToString().Trim();
                        string natureza_financeira = colunas[7].ToString().Trim();
                        string tipodocumento = colunas[8].ToString().Trim();
                        string centrocusto = colunas[9].ToString().Trim();
                        string cdbarras = colunas[10].ToString().Trim();
                        // Fields 11 to 13 are not read. Field 14 holds the observation, 15 an
                        // optional discount and 16 the nota fiscal text.
                        string observacao = colunas[14].ToString().Trim();
                        string vlrdesconto = colunas[15].ToString().Trim();
                        string notaFiscal = colunas[16].ToString().Trim();

                        clsFornecedor fornecedor = new clsFornecedor();
                        // More than 11 digits searches by CNPJ and exactly 11 searches by CPF.
                        // Fewer than 11 rejects the line.
                        if (documentoFornecedor.Length < 11)
                        {
                            strRetorno += "Fornecedor não encontrado: " + HttpUtility.HtmlEncode(documentoFornecedor) + " Documento: " + HttpUtility.HtmlEncode(numeroDoc) + "<BR>";
                            qtdeRejeitados++;
                            continue;
                        }
                        // Only the first matching supplier row is used further down, both for the
                        // duplicate check and for the insert.
                        DataTable dtFornecedoo = fornecedor.Pesquisar(string.Empty, string.Empty, string.Empty, (documentoFornecedor.Length > 11 ? documentoFornecedor : string.Empty),
                            (documentoFornecedor.Length == 11 ? documentoFornecedor : string.Empty));

                        if (dtFornecedoo.Rows.Count == 0)
                        {
                            strRetorno += "Fornecedor não encontrado: " + HttpUtility.HtmlEncode(documentoFornecedor) + " Documento: " + HttpUtility.HtmlEncode(numeroDoc) + "<BR>";
                            qtdeRejeitados++;
                            continue;
                        }
                        if (numeroDoc == string.Empty)
                        {
                            strRetorno += "Numero do documento não encontrado: " + HttpUtility.HtmlEncode(documentoFornecedor) + " Documento: " + HttpUtility.HtmlEncode(numeroDoc) + "<BR>";
                            qtdeRejeitados++;
                            continue;
                        }

                        clsContaPagar contaPagar = new clsContaPagar();
                        // A throwaway instance runs the duplicate check. The record actually
                        // inserted is created fresh further down.
                        int resultadoConsulta = Convert.ToInt32(contaPagar.ValidaInclusao(Convert.ToInt32(dtFornecedoo.Rows[0]["cd_fornecedor"]), numeroDoc).Rows[0]["RESULTADO"]);
                        if (resultadoConsulta > 0)
                        {
                            strRetorno += "Numero do documento ja existente para o fornecedor: " + HttpUtility.HtmlEncode(documentoFornecedor) + " Documento: " + HttpUtility.HtmlEncode(numeroDoc) + "<BR>";
                            qtdeRejeitados++;
                            continue;
                        }
                        if (observacao == string.Empty)
                        {
                            strRetorno += "Campo de observação não informado: " + HttpUtility.HtmlEncode(documentoFornecedor) + " Documento: " + HttpUtility.HtmlEncode(numeroDoc) + "<BR>";
                            qtdeRejeitados++;
                            continue;
                        }
                        if (tipodocumento == string.Empty)
                        {
                            strRetorno += "Tipo de documento não encontrado: " + HttpUtility.HtmlEncode(documentoFornecedor) + " Documento: " + HttpUtility.HtmlEncode(numeroDoc) + "<BR>";
                            qtdeRejeitados++;
                            continue;
                        }

                        // The document type is looked up by description. Both an empty DataSet and
                        // an empty first table count as not found.
                        DataSet ds_tipodocumento = new clsDominioBase(clsDominioBase.Tipodominio.TipoDocumento) { Descricao = tipodocumento }.Pesquisar();
                        if (ds_tipodocumento.Tables.Count == 0)
                        {
                            strRetorno += "Tipo de documento não encontrado: " + HttpUtility.HtmlEncode(tipodocumento) + " " + HttpUtility.HtmlEncode(documentoFornecedor) + " Documento: " + HttpUtility.HtmlEncode(numeroDoc) + "<BR>";
                            qtdeRejeitados++;
                            continue;
                        }
                        if (ds_tipodocumento.Tables[0].Rows.Count == 0)
                        {
                            strRetorno += "Tipo de documento não encontrado: " + HttpUtility.HtmlEncode(tipodocumento) + " " + HttpUtility.HtmlEncode(documentoFornecedor) + " Documento: " + HttpUtility.HtmlEncode(numeroDoc) + "<BR>";
                            qtdeRejeitados++;
                            continue;
                        }
                        if (contaContabil == string.Empty)
                        {
                            strRetorno += "Conta Contabil não encontrada: " + HttpUtility.HtmlEncode(documentoFornecedor) + " Documento: " + HttpUtility.HtmlEncode(numeroDoc) + "<BR>";
                            qtdeRejeitados++;
                            continue;
                        }

                        clsContaContabil contaContabil_Classe = new clsContaContabil();
                        // The accounting account must contain a dash, because its code is taken
                        // from the part before the first dash.
                        if (contaContabil.IndexOf("-") < 0)
                        {
                            strRetorno += "Conta Contabil no formato inválido: " + HttpUtility.HtmlEncode(contaContabil) + " " + HttpUtility.HtmlEncode(documentoFornecedor) + " Documento: " + HttpUtility.HtmlEncode(numeroDoc) + "<BR>";
                            qtdeRejeitados++;
                            continue;
                        }
                        // For example, 2.1.01-Suppliers gives the code 2.1.01, which is then
                        // searched through clsContaContabil.
                        contaContabil_Classe.Codigo = contaContabil.Substring(0, contaContabil.IndexOf("-"));

                        DataSet ds_contacontabil = contaContabil_Classe.Pesquisar();
                        if (ds_contacontabil.Tables.Count == 0)
                        {
                            strRetorno += "Conta Contabil não encontrada: " + HttpUtility.HtmlEncode(contaContabil) + " " + HttpUtility.HtmlEncode(documentoFornecedor) + " Documento: " + HttpUtility.HtmlEncode(numeroDoc) + "<BR>";
                            qtdeRejeitados++;
                            continue;
                        }
                        if (ds_contacontabil.Tables[0].Rows.Count == 0)
                        {
                            strRetorno += "Conta Contabil não encontrada: " + HttpUtility.HtmlEncode(contaContabil) + " " + HttpUtility.HtmlEncode(documentoFornecedor) + " Documento: " + HttpUtility.HtmlEncode(numeroDoc) + "<BR>";
                            qtdeRejeitados++;
                            continue;
                        }
                        if (centrocusto == string.Empty)
                        {
                            strRetorno += "Centro de Custo não encontrado: " + HttpUtility.HtmlEncode(documentoFornecedor) + " Documento: " + HttpUtility.HtmlEncode(numeroDoc) + "<BR>";
                            qtdeRejeitados++;
                            continue;
                        }

                        // The cost centre is searched by description, and the first row's
                        // cd_centro_custo becomes the header cost centre.
                        DataSet ds_centrocusto_cliente = new clsCentroCusto { Descricao = centrocusto }.PesquisarCentroCusto();
                        if (ds_centrocusto_cliente.Tables.Count == 0)
                        {
                            strRetorno += "Centro de Custo não encontrado: " + HttpUtility.HtmlEncode(centrocusto) + " " + HttpUtility.HtmlEncode(documentoFornecedor) + " Documento: " + HttpUtility.HtmlEncode(numeroDoc) + "<BR>";
                            qtdeRejeitados++;
                            continue;
                        }
                        if (ds_centrocusto_cliente.Tables[0].Rows.Count == 0)
                        {
                            strRetorno += "Centro de Custo não encontrado: " + HttpUtility.HtmlEncode(centrocusto) + " " + HttpUtility.HtmlEncode(documentoFornecedor) + " Documento: " + HttpUtility.HtmlEncode(numeroDoc) + "<BR>";
                            qtdeRejeitados++;
                            continue;
                        }

                        int cd_centrocusto = Convert.ToInt32(ds_centrocusto_cliente.Tables[0].Rows[0]["cd_centro_custo"]);

                        DataSet ds_financeiroempresa = new DataSet();
                        // Function and nature are optional. A blank field skips the lookup, and
                        // their table rows are read later only when the field was given.
                        if (funcao != string.Empty)
                        {
                            ds_financeiroempresa = new clsDominioBase(clsDominioBase.Tipodominio.FinanceiroFuncao) { Descricao = funcao }.Pesquisar();
                            if (ds_financeiroempresa.Tables.Count == 0)
                            {
                                strRetorno += "Função não encontrada: " + HttpUtility.HtmlEncode(funcao) + " " + HttpUtility.HtmlEncode(documentoFornecedor) + " Documento: " + HttpUtility.HtmlEncode(numeroDoc) + "<BR>";
                                qtdeRejeitados++;
                                continue;
                            }
                            if (ds_financeiroempresa.Tables[0].Rows.Count == 0)
                            {
                                strRetorno += "Função não encontrada: " + HttpUtility.HtmlEncode(funcao) + " " + HttpUtility.HtmlEncode(documentoFornecedor) + " Documento: " + HttpUtility.HtmlEncode(numeroDoc) + "<BR>";
                                qtdeRejeitados++;
                                continue;
                            }
                        }

                        DataSet ds_financeiro_natureza = new DataSet();
                        if (natureza_financeira != string.Empty)
                        {
                            ds_financeiro_natureza = new clsDominioBase(clsDominioBase.Tipodominio.FinanceiroNatureza) { Descricao = natureza_financeira }.Pesquisar();
                            if (ds_financeiro_natureza.Tables.Count == 0)
                            {
                                strRetorno += "Natureza não encontrada: " + HttpUtility.HtmlEncode(natureza_financeira) + " " + HttpUtility.HtmlEncode(documentoFornecedor) + " Documento: " + HttpUtility.HtmlEncode(numeroDoc) + "<BR>";
                                qtdeRejeitados++;
                                continue;
                            }
                            if (ds_financeiro_natureza.Tables[0].Rows.Count == 0)
                            {
                                strRetorno += "Natureza não encontrada: " + HttpUtility.HtmlEncode(natureza_financeira) + " " + HttpUtility.HtmlEncode(documentoFornecedor) + " Documento: " + HttpUtility.HtmlEncode(numeroDoc) + "<BR>";
                                qtdeRejeitados++;
                                continue;
                            }
                        }

                        if (dataEmissao == string.Empty)
                        {
                            strRetorno += "Data de Competencia não encontrada: " + HttpUtility.HtmlEncode(documentoFornecedor) + " Documento: " + HttpUtility.HtmlEncode(numeroDoc) + "<BR>";
                            qtdeRejeitados++;
                            continue;
                        }
                        // The date is parsed with Convert.ToDateTime in the current culture purely
                        // as a check. The parsed value is discarded and parsed again when the
                        // record is built.
                        try
                        {
                            Convert.ToDateTime(colunas[2].ToString().Trim());
                        }
                        catch (Exception)
                        {
                            strRetorno += "Falha validando data de competência: " + HttpUtility.HtmlEncode(colunas[2].ToString().Trim()) + " " + HttpUtility.HtmlEncode(documentoFornecedor) + " Documento: " + HttpUtility.HtmlEncode(numeroDoc) + "<BR>";
                            qtdeRejeitados++;
                            continue;
                        }

                        if (dataVencimento == string.Empty)
                        {
                            strRetorno += "Data de Vencimento não encontrada: " + HttpUtility.HtmlEncode(documentoFornecedor) + " Documento: " + HttpUtility.HtmlEncode(numeroDoc) + "<BR>";
                            qtdeRejeitados++;
                            continue;
                        }
                        try
                        {
                            Convert.ToDateTime(colunas[3].ToString().Trim());
                        }
                        catch (Exception)
                        {
                            strRetorno += "Falha validando data de vencimento: " + HttpUtility.HtmlEncode(colunas[3].ToString().Trim()) + " " + HttpUtility.HtmlEncode(documentoFornecedor) + " Documento: " + HttpUtility.HtmlEncode(numeroDoc) + "<BR>";
                            qtdeRejeitados++;
                            continue;
                        }

                        if (valorDoc == string.Empty)
                        {
                            strRetorno += "Valor não encontrado: " + HttpUtility.HtmlEncode(documentoFornecedor) + " Documento: " + HttpUtility.HtmlEncode(numeroDoc) + "<BR>";
                            qtdeRejeitados++;
                            continue;
                        }
                        try
                        {
                            // The value check removes dots and turns commas into dots before
                            // converting. For example, R$ 50,00 becomes 50.00. The text is not
                            // modified, so the conversion further down starts again from valorDoc.
                            Convert.ToDecimal(colunas[4].ToString().Replace("R", "").Replace("$", "").Replace(" ", "").Trim().Replace(".", "").Replace(",", "."));
                        }
                        catch (Exception)
                        {
                            strRetorno += "Falha validando valor: " + HttpUtility.HtmlEncode(colunas[4].ToString().Trim()) + " " + HttpUtility.HtmlEncode(documentoFornecedor) + " Documento: " + HttpUtility.HtmlEncode(numeroDoc) + "<BR>";
                            qtdeRejeitados++;
                            continue;
                        }

                        // A discount is optional. When present, it gets the same rewrite and check
                        // as the value.
                        if (vlrdesconto != string.Empty)
                        {
                            try
                            {
                                Convert.ToDecimal(colunas[15].ToString().Replace("R", "").Replace("$", "").Replace(" ", "").Trim().Replace(".", "").Replace(",", "."));
                            }
                            catch (Exception)
                            {
                                strRetorno += "Falha validando desconto: " + HttpUtility.HtmlEncode(colunas[15].ToString().Trim()) + " " + HttpUtility.HtmlEncode(documentoFornecedor) + " Documento: " + HttpUtility.HtmlEncode(numeroDoc) + "<BR>";
                                qtdeRejeitados++;
                                continue;
                            }
                        }

                        // A fresh instance ensures that no field from an earlier line carries into
                        // this record.
                        contaPagar = new clsContaPagar();
                        contaPagar.CodigoContaContabil = Convert.ToInt32(ds_contacontabil.Tables[0].Rows[0]["cd_conta_contabil"]);
                        if (funcao != string.Empty)
                        {
                            contaPagar.CodigoFinanceiroFuncao = Convert.ToInt32(ds_financeiroempresa.Tables[0].Rows[0]["cd_financeiro_funcao"]);
                        }
                        if (natureza_financeira != string.Empty)
                        {
                            contaPagar.CodigoFinanceiroNatureza = Convert.ToInt32(ds_financeiro_natureza.Tables[0].Rows[0]["cd_financeiro_natureza"]);
                        }
                        contaPagar.CodigoTipoDocumento = Convert.ToInt32(ds_tipodocumento.Tables[0].Rows[0]["cd_tipo_documento"]);
                        contaPagar.CodigoFornecedor = Convert.ToInt32(dtFornecedoo.Rows[0]["cd_fornecedor"]);
                        contaPagar.NomeFornecedor = dtFornecedoo.Rows[0]["ds_razao_social"].ToString();
                        // The file has one date column for both emission and expense, so both
                        // fields take the same value.
                        contaPagar.DataDespesa = Convert.ToDateTime(dataEmissao);
                        contaPagar.DataEmissao = Convert.ToDateTime(dataEmissao);
                        contaPagar.Observacao = observacao;
                        contaPagar.NumeroDocumento = numeroDoc;
                        contaPagar.CentroCusto = Convert.ToInt32(cd_centrocusto);
                        // Both amounts come from valorDoc as cleaned at the top of the loop.
                        contaPagar.ValorTotal = Convert.ToDecimal(valorDoc);
                        
                        // The list from the constructor is already empty. Clearing it makes sure
                        // the record carries exactly the one installment built below.
                        contaPagar.ContaPagarVencimento.Clear();

                        clsContaPagarVencimento VencimentoClasse = new clsContaPagarVencimento();
                        // Each imported line becomes a single installment numbered 1/1, for the
                        // full value, due on the file's due date.
                        VencimentoClasse.NumeroParcela = "1/1";
                        VencimentoClasse.DataParcela = Convert.ToDateTime(dataVencimento);
                        VencimentoClasse.ValorParcela = Convert.ToDecimal(valorDoc);
                        if (vlrdesconto != string.Empty)
                        {
                            // The discount is stored as a negative amount whatever sign the file
                            // uses, so 15 and -15 both become -15.
                            VencimentoClasse.DescontoJuros = -Math.Abs(Convert.ToDecimal(vlrdesconto));
                        }
                        
                        // The file's nota fiscal text goes into the installment's
                        // DocumentoUtilizado field.
                        VencimentoClasse.DocumentoUtilizado = notaFiscal;
                        VencimentoClasse.Recebido = false;
                        VencimentoClasse.IPI = decimal.MinValue;
                        VencimentoClasse.ICMS = decimal.MinValue;
                        // Every installment of the run takes the bank passed to the method, since
                        // the file has no bank column.
                        VencimentoClasse.CodigoBanco = codigoBanco;
                        VencimentoClasse.DocumentoRecebido = false;
                        VencimentoClasse.CodigoTipoDocumento = Convert.ToInt32(ds_tipodocumento.Tables[0].Rows[0]["cd_tipo_documento"]);
                        VencimentoClasse.CodigoBarras = cdbarras;
                        contaPagar.ContaPagarVencimento.Add(VencimentoClasse);

                        try
                        {
                            // An insert failure adds its message to strRetorno but changes neither
                            // the registered nor the rejected counter.
                            contaPagar.Inserir(CodigoUsuario);
                            qtdeRegistrados++;
                        }
                        catch (Exception ex)
                        {
                            strRetorno += "Problema inserindo documento no contas a pagar: " + HttpUtility.HtmlEncode(documentoFornecedor) + " Documento: " + HttpUtility.HtmlEncode(numeroDoc) + "<BR>" + HttpUtility.HtmlEncode(ex.Message) + "<BR><BR>";
                        }
                    }
                    else
                    {
                        // A line whose first field is blank after stripping is rejected without
                        // any lookup.
                        strRetorno += "Linha com Codigo de fornecedor vazia.<BR>";
                        qtdeRejeitados++;
                    }
                }
            }
            catch (Exception ex)
            {
                // Wrapping keeps the file path in the message but replaces the exception type, and
                // the counts and rejection lines gathered so far are not returned.
                throw new Exception("Falha processando arquivo de carga de recibos: " + CaminhoArquivo + ": " + ex.Message);
            }
            finally
            {
                // The reader is closed on every path, including the early false return for a bad
                // header.
                file.Close();
            }

            // The summary lines use Environment.NewLine, while the detail lines after them use
            // <BR>.
            strRetorno = "Qtde Registros:" + qtdeRegistros.ToString() + System.Environment.NewLine + "Qtde Registrados: " + qtdeRegistrados.ToString() +
                System.Environment.NewLine + "Qtde Rejeitados: " + qtdeRejeitados.ToString() + System.Environment.NewLine + System.Environment.NewLine + strRetorno;
            return true;
        }

        /// <summary>
        /// Reads every card in a Pipefy phase, page by page, and turns each qualifying card into a
        /// payable with one installment. It creates the supplier when none matches, moves the card
        /// to another phase in production, and downloads its attachments. Each rejection is logged
        /// through the log helper and added to strRetorno. A failure outside the per-step checks
        /// rethrows and ends the run.
        /// </summary>
        public Boolean CarregaReciboPagamentoPipefy(int codigoBanco, int CodigoUsuario, int phaseID, out string strRetorno)
        {
            Field card_temp = new Field();
            // An empty cursor requests the first page of the phase. Later pages are requested with
            // the previous page's end cursor.
            Root card_Pipefy = card_temp.ConsultarCards(phaseID, "");
            bool continuar = true;
            clsSystax auxSystax = new clsSystax();
            string codCard = string.Empty;
            string document = string.Empty;
            string ai_numero = string.Empty;
            string ae_competencia = string.Empty;
            string ap_vencimento = string.Empty;
            string af_valor = string.Empty;
            string ag_contacontabil = string.Empty;
            string ah_funcao = string.Empty;
            string ai_tipodoc = string.Empty;
            string aj_centrocusto = string.Empty; 
            string al_natureza = string.Empty;
            string am_observacao = string.Empty;
            string an_codbarra = string.Empty;
            string ad_empresa_par = string.Empty;
            string aq_pagamento = string.Empty;
            string af_valor_pagamento = string.Empty; 
            string ar_cnpj_tomador = string.Empty;
            string as_prestador_terc = string.Empty;
            string at_motivo = string.Empty;
            // Holds the IDs already handled in this run, joined with " , ". A card whose ID is
            // found in it is skipped, which stops repeats across pages.
            string vetorDeVariaveis = string.Empty;
            int qtdeRegistros = 0;
            int qtdeRegistrados = 0;
            int qtdeRejeitados = 0; 
            strRetorno = string.Empty;

            while (continuar)
            {
                for (int i = 0; i < card_Pipefy.Data.Phase.Cards.Edges.Count; i++)
                {
                    // Every card field variable is reset before reading, so a field missing on
                    // this card cannot inherit the previous card's value.
                    codCard = string.Empty;
                    document = string.Empty;
                    ai_numero = string.Empty;
                    ae_competencia = string.Empty;
                    ap_vencimento = string.Empty;
                    af_valor = string.Empty;
                    ag_contacontabil = string.Empty;
                    ah_funcao = string.Empty;
                    ai_tipodoc = string.Empty;
                    aj_centrocusto = string.Empty;
                    al_natureza = string.Empty;
                    am_observacao = string.Empty;
                    an_codbarra = string.Empty;
                    ad_empresa_par = string.Empty;
                    aq_pagamento = string.Empty;
                    af_valor_pagamento = string.Empty;
                    ar_cnpj_tomador = string.Empty;
                    as_prestador_terc = string.Empty;
                    at_motivo = string.Empty;

                    codCard = card_Pipefy.Data.Phase.Cards.Edges[i].Node.Id;

                    if (!vetorDeVariaveis.Contains(codCard))
                    {
                        vetorDeVariaveis += codCard + " , ";

                        if (codCard != string.Empty)
                        {
                            // A phase ID equal to this fixed value takes the first branch. Both
                            // branches read the same field names, upper-cased with ToUpper, with
                            // the same cleanup.
                            if (phaseID == 313986381)
                            {
                                for (int j = 0; j < card_Pipefy.Data.Phase.Cards.Edges[i].Node.Fields.Count; j++)
                                {
                                    switch ((card_Pipefy.Data.Phase.Cards.Edges[i].Node.Fields[j].Name.ToUpper()))
                                    {
                                        case "CPF / CNPJ":
                                            document = card_Pipefy.Data.Phase.Cards.Edges[i].Node.Fields[j].Value;
                                            break;

                                        case "NÚMERO DO DOCUMENTO":
                                            ai_numero = card_Pipefy.Data.Phase.Cards.Edges[i].Node.Fields[j].Value;
                                            break;

                                        case "COMPETÊNCIA":
                                            ae_competencia = card_Pipefy.Data.Phase.Cards.Edges[i].Node.Fields[j].Value;
                                            break;

                                        case "DATA DE VENCIMENTO":
                                            ap_vencimento = card_Pipefy.Data.Phase.Cards.Edges[i].Node.Fields[j].Value;
                                            break;

                                        case "VALOR":
                                            af_valor = card_Pipefy.Data.Phase.Cards.Edges[i].Node.Fields[j].Value;
                                            break;

                                        case "CONTA CONTÁBIL":
                                            ag_contacontabil = card_Pipefy.Data.Phase.Cards.Edges[i].Node.Fields[j].Value;
                                            break;

                                        case "FUNÇÃO":
                                            ah_funcao = card_Pipefy.Data.Phase.Cards.Edges[i].Node.Fields[j].Value;
                                            break;

                                        case "TIPO DE DOCUMENTO":
                                            ai_tipodoc = card_Pipefy.Data.Phase.Cards.Edges[i].Node.Fields[j].Value;
                                            break;

                                        case "CENTRO DE CUSTOS":
                                            // Brackets, quotes and slashes are removed from the
                                            // list-style value. For example, ["Sales"] becomes
                                            // Sales, which is then used as the cost-centre
                                            // description.
                                            aj_centrocusto = card_Pipefy.Data.Phase.Cards.Edges[i].Node.Fields[j].Value.Replace("/", "").Replace("[", "").Replace("]", "").Replace("\"", "").Trim();
                                            break;

                                        case "NATUREZA":
                                            al_natureza = card_Pipefy.Data.Phase.Cards.Edges[i].Node.Fields[j].Value;
                                            break;

                                        case "OBSERVAÇÃO":
                                            am_observacao = card_Pipefy.Data.Phase.Cards.Edges[i].Node.Fields[j].Value;
                                            break;

                                        case "CÓDIGO DE BARRAS":
                                            an_codbarra = card_Pipefy.Data.Phase.Cards.Edges[i].Node.Fields[j].Value;
                                            break;

                                        case "VOCÊ É CLIENTE GALMETOR?":
                                            ad_empresa_par = card_Pipefy.Data.Phase.Cards.Edges[i].Node.Fields[j].Value;
                                            break;

                                        case "DATA DO PAGAMENTO":
                                            aq_pagamento = card_Pipefy.Data.Phase.Cards.Edges[i].Node.Fields[j].Value;
                                            break;

                                        case "VALOR (TRIAGEM)":
                                            af_valor_pagamento = card_Pipefy.Data.Phase.Cards.Edges[i].Node.Fields[j].Value;
                                            break;

                                        case "CNPJ DO TOMADOR DE SERVIÇO":
                                            // Dots, dashes and slashes are stripped so this value
                                            // can be compared with the configured CNPJ, which gets
                                            // the same stripping.
                                            ar_cnpj_tomador = card_Pipefy.Data.Phase.Cards.Edges[i].Node.Fields[j].Value.Replace("-", "").Replace(".", "").Replace("/", "");
                                            break;

                                        case "PRESTADOR DE SERVIÇO TERCEIRO":
                                            // The provider name loses the same punctuation as a
                                            // document number, plus brackets and quotes. It
                                            // becomes the name of a supplier created from this
                                            // card.
                                            as_prestador_terc = card_Pipefy.Data.Phase.Cards.Edges[i].Node.Fields[j].Value.Replace("-", "").Replace(".", "").Replace("/", "").Replace("[", "").Replace("]", "").Replace("\"", "").Trim();
                                            break;

                                        case "MOTIVO":
                                            // After this cleanup the reason is compared with
                                            // HONORÁRIO further down, where a match makes it the
                                            // observation.
                                            at_motivo = card_Pipefy.Data.Phase.Cards.Edges[i].Node.Fields[j].Value.Replace("-", "").Replace(".", "").Replace("/", "").Replace("[", "").Replace("]", "").Replace("\"", "").Trim();
                                            break;

                                        default:
                                            break;
                                    }
                                }
                            }
                            else
                            {
                                for (int j = 0; j < card_Pipefy.Data.Phase.Cards.Edges[i].Node.Fields.Count; j++)
                                {
                                    switch ((card_Pipefy.Data.Phase.Cards.Edges[i].Node.Fields[j].Name.ToUpper()))
                                    {
                                        case "CPF / CNPJ":
                                            document = card_Pipefy.Data.Phase.Cards.Edges[i].Node.Fields[j].Value;
                                            break;

                                        case "NÚMERO DO DOCUMENTO":
                                            ai_numero = card_Pipefy.Data.Phase.Cards.Edges[i].Node.Fields[j].Value;
                                            break;

                                        case "COMPETÊNCIA":
                                            ae_competencia = card_Pipefy.Data.Phase.Cards.Edges[i].Node.Fields[j].Value;
                                            break;

                                        case "DATA DE VENCIMENTO":
                                            ap_vencimento = card_Pipefy.Data.Phase.Cards.Edges[i].Node.Fields[j].Value;
                                            break;

                                        case "VALOR":
                                            af_valor = card_Pipefy.Data.Phase.Cards.Edges[i].Node.Fields[j].Value;
                                            break;

                                        case "CONTA CONTÁBIL":
                                            ag_contacontabil = card_Pipefy.Data.Phase.Cards.Edges[i].Node.Fields[j].Value;
                                            break;

                                        case "FUNÇÃO":
                                            ah_funcao = card_Pipefy.Data.Phase.Cards.Edges[i].Node.Fields[j].Value;
                                            break;

                                        case "TIPO DE DOCUMENTO":
                                            ai_tipodoc = card_Pipefy.Data.Phase.Cards.Edges[i].Node.Fields[j].Value;
                                            break;

                                        case "CENTRO DE CUSTOS":
                                            aj_centrocusto = card_Pipefy.Data.Phase.Cards.Edges[i].Node.Fields[j].Value.Replace("/", "").Replace("[", "").Replace("]", "").Replace("\"", "").Trim();
                                            break;

                                        case "NATUREZA":
                                            al_natureza = card_Pipefy.Data.Phase.Cards.Edges[i].Node.Fields[j].Value;
                                            break;

                                        case "OBSERVAÇÃO":
                                            am_observacao = card_Pipefy.Data.Phase.Cards.Edges[i].Node.Fields[j].Value;
                                            break;

                                        case "CÓDIGO DE BARRAS":
                                            an_codbarra = card_Pipefy.Data.Phase.Cards.Edges[i].Node.Fields[j].Value;
                                            break;

                                        case "VOCÊ É CLIENTE GALMETOR?":
                                            ad_empresa_par = card_Pipefy.Data.Phase.Cards.Edges[i].Node.Fields[j].Value;
                                            break;

                                        case "DATA DO PAGAMENTO":
                                            aq_pagamento = card_Pipefy.Data.Phase.Cards.Edges[i].Node.Fields[j].Value;
                                            break;

                                        case "VALOR (TRIAGEM)":
                                            af_valor_pagamento = card_Pipefy.Data.Phase.Cards.Edges[i].Node.Fields[j].Value;
                                            break;

                                        case "CNPJ DO TOMADOR DE SERVIÇO":
                                            ar_cnpj_tomador = card_Pipefy.Data.Phase.Cards.Edges[i].Node.Fields[j].Value.Replace("-", "").Replace(".", "").Replace("/", "");
                                            break;

                                        case "PRESTADOR DE SERVIÇO TERCEIRO":
                                            as_prestador_terc = card_Pipefy.Data.Phase.Cards.Edges[i].Node.Fields[j].Value.Replace("-", "").Replace(".", "").Replace("/", "").Replace("[", "").Replace("]", "").Replace("\"", "").Trim();
                                            break;

                                        case "MOTIVO":
                                            at_motivo = card_Pipefy.Data.Phase.Cards.Edges[i].Node.Fields[j].Value.Replace("-", "").Replace(".", "").Replace("/", "").Replace("[", "").Replace("]", "").Replace("\"", "").Trim();
                                            break;

                                        default:
                                            break;
                                    }
                                }
                            }

                            // When the yes/no client field reads exactly Sim, a second pass reads
                            // alternate field names over the first pass's values. Fields present
                            // under both names take the second pass's value, and the others keep
                            // what the first pass read.
                            if (ad_empresa_par == "Sim")
                            {
                                for (int j = 0; j < card_Pipefy.Data.Phase.Cards.Edges[i].Node.Fields.Count; j++)
                                {
                                    switch ((card_Pipefy.Data.Phase.Cards.Edges[i].Node.Fields[j].Name.ToUpper()))
                                    {
                                        // This name has two spaces before E-GESTÃO and must match
                                        // the card field exactly after upper-casing.
                                        case "CPF / CNPJ  E-GESTÃO":
                                            document = card_Pipefy.Data.Phase.Cards.Edges[i].Node.Fields[j].Value;
                                            break;

                                        case "NÚMERO DO DOCUMENTO":
                                            ai_numero = card_Pipefy.Data.Phase.Cards.Edges[i].Node.Fields[j].Value;
                                            break;

                                        case "COMPETÊNCIA":
                                            ae_competencia = card_Pipefy.Data.Phase.Cards.Edges[i].Node.Fields[j].Value;
                                            break;

                                        case "DATA DE VENCIMENTO":
                                            ap_vencimento = card_Pipefy.Data.Phase.Cards.Edges[i].Node.Fields[j].Value;
                                            break;

                                        case "VALOR":
                                            af_valor = card_Pipefy.Data.Phase.Cards.Edges[i].Node.Fields[j].Value;
                                            break;

                                        case "CONTA CONTÁBIL":
                                            ag_contacontabil = card_Pipefy.Data.Phase.Cards.Edges[i].Node.Fields[j].Value;
                                            break;

                                        case "FUNÇÃO":
                                            ah_funcao = card_Pipefy.Data.Phase.Cards.Edges[i].Node.Fields[j].Value;
                                            break;

                                        case "TIPO DE DOCUMENTO":
                                            ai_tipodoc = card_Pipefy.Data.Phase.Cards.Edges[i].Node.Fields[j].Value;
                                            break;

                                        // The singular CENTRO DE CUSTO name is read without the
                                        // bracket and quote cleanup the first pass applies.
                                        case "CENTRO DE CUSTO":
                                            aj_centrocusto = card_Pipefy.Data.Phase.Cards.Edges[i].Node.Fields[j].Value;
                                            break;

                                        case "NATUREZA":
                                            al_natureza = card_Pipefy.Data.Phase.Cards.Edges[i].Node.Fields[j].Value;
                                            break;

                                        case "OBSERVAÇÃO":
                                            am_observacao = card_Pipefy.Data.Phase.Cards.Edges[i].Node.Fields[j].Value;
                                            break;

                                        case "CÓDIGO DE BARRAS":
                                            an_codbarra = card_Pipefy.Data.Phase.Cards.Edges[i].Node.Fields[j].Value;
                                            break;

                                        case "VOCÊ É CLIENTE GALMETOR":
                                            ad_empresa_par = card_Pipefy.Data.Phase.Cards.Edges[i].Node.Fields[j].Value;
                                            break;

                                        case "DATA DE PAGAMENTO":
                                            aq_pagamento = card_Pipefy.Data.Phase.Cards.Edges[i].Node.Fields[j].Value;
                                            break;

                                        case "VALOR (TRIAGEM)":
                                            af_valor_pagamento = card_Pipefy.Data.Phase.Cards.Edges[i].Node.Fields[j].Value;
                                            break;

                                        case "CNPJ DO TOMADOR DE SERVIÇO":
                                            ar_cnpj_tomador = card_Pipefy.Data.Phase.Cards.Edges[i].Node.Fields[j].Value.ToString().Replace("-", "").Replace(".", "").Replace("/", "");
                                            break;

                                        case "PRESTADOR DE SERVIÇO TERCEIRO":
                                            as_prestador_terc = card_Pipefy.Data.Phase.Cards.Edges[i].Node.Fields[j].Value.Replace("-", "").Replace(".", "").Replace("/", "").Replace("[", "").Replace("]", "").Replace("\"", "").Trim();
                                            break;

                                        case "MOTIVO":
                                            at_motivo = card_Pipefy.Data.Phase.Cards.Edges[i].Node.Fields[j].Value.Replace("-", "").Replace(".", "").Replace("/", "").Replace("[", "").Replace("]", "").Replace("\"", "").Trim();
                                            break;

                                        default:
                                            break;
                                    }
                                }
                            }
                        }

                        // The finally block runs for every card, including rejected ones that
                        // leave through continue, so each card is followed by the pause.
                        try
                        {
                            // The configuration is reloaded for every card, and its CNPJ decides
                            // whether the card belongs to this company.
                            clsConfiguracaoSistema _class = new clsConfiguracaoSistema();
                            try
                            {
                                _class.Carregar();

                                string numeroCNPJ = _class.NumeroCnpj.Replace(".", "").Replace("/", "").Replace("-", "");

                                // Cards whose service-taker CNPJ does not contain the configured
                                // CNPJ are skipped silently. They add to no counter and get no
                                // message.
                                if (ar_cnpj_tomador.ToString().Contains(numeroCNPJ))
                                {
                                    qtdeRegistros++;

                                    // Pesquisa FORNCEDOR
                                    clsFornecedor fornecedor = new clsFornecedor();

                                    document = document.ToString().Replace(".", "").Replace("-", "").Replace(" ", "").Replace("/", "").Trim();

                                    // Only 11-digit CPFs and 14-digit CNPJs pass, after the same
                                    // punctuation stripping as the file import.
                                    if (document.Trim().Length != 11 && document.Trim().Length != 14)
                                    {
                                        strRetorno += "Documento do fornecedor inválido, favor verificar: " + HttpUtility.HtmlEncode(codCard) + "<BR>";
                                        qtdeRejeitados++;
                                        auxSystax.RegistraLog("PIPEFY", (int)LogFuncionalidade.Financeiro, DateTime.Now, "Integração Pipefy", "NOK", "Problema ao consultar o CNPJ/CPF do fornecedor", "Fornecedor não encontrado: " + codCard, "Código do Card Pipefy: " + codCard);
                                        continue;
                                    }
                                    DataTable dtFornecedoo = fornecedor.Pesquisar(string.Empty, string.Empty, string.Empty, (document.Length > 11 ? document : string.Empty),
                                        (document.Length == 11 ? document : string.Empty));
                                    // When no supplier matches, one is created from the card's
                                    // document and provider name, with placeholder address and
                                    // contact data, and the search is repeated.
                                    if (dtFornecedoo.Rows.Count == 0)
                                    {
                                        clsFornecedor fornecedorInserir = new clsFornecedor();
                                        if (document.Length > 11)
                                        {
                                            fornecedorInserir.CNPJ = document;
                                        }
                                        else
                                        {
                                            fornecedorInserir.CPF = document;
                                        }
                                        // Without a provider name the supplier cannot be named, so
                                        // the card is rejected before anything is inserted.
                                        if (string.IsNullOrEmpty(as_prestador_terc))
                                        {
                                            strRetorno += "Não foi possível cadastrar o fornecedor, não encontrada a razão social no campo: \"PRESTADOR DE SERVIÇO TERCEIRO Card\". ID: " + HttpUtility.HtmlEncode(codCard) + "<BR>";
                                            qtdeRejeitados++;
                                            auxSystax.RegistraLog("PIPEFY", (int)LogFuncionalidade.Financeiro, DateTime.Now, "Integração Pipefy", "NOK", "Problema ao cadastrar o fonecedor", "Não encontrada Razão Social, Campo no Pipefy: PRESTADOR DE SERVIÇO TERCEIRO", "Código do Card Pipefy: " + codCard);
                                            continue;
                                        }

                                        fornecedorInserir.NomeFantasia = as_prestador_terc;
                                        fornecedorInserir.RazaoSocial = as_prestador_terc;

                                        // The address, contact person and phone are fixed
                                        // placeholder values. The contact's role comes from the
                                        // configuration's CodigoCargoEnvioNFe, and the country and
                                        // supplier-type codes are fixed numbers.
                                        clsEndereco enderecoInserirFornecedor = new clsEndereco();
                                        enderecoInserirFornecedor.Endereco = "NAO INFORMADO";
                                        enderecoInserirFornecedor.TipoEndereco = 3;
                                        enderecoInserirFornecedor.Numero = "S/N";
                                        enderecoInserirFornecedor.Complemento = "NAO INFORMADO";
                                        enderecoInserirFornecedor.CEP = "00000000";
                                        enderecoInserirFornecedor.Bairro = "NAO INFORMADO";
                                        enderecoInserirFornecedor.Cidade = "NAO INFORMADO";
                                        enderecoInserirFornecedor.UF = "SP";

                                        clsPessoa pessoa = new clsPessoa();
                                        pessoa.Cargo = _class.CodigoCargoEnvioNFe;
                                        pessoa.Nome = as_prestador_terc;
                                        pessoa.email = "naoinformado@naoinformado.com.br";
                                        clsTelefone telefone = new clsTelefone();
                                        telefone.DDI = 55;
                                        telefone.DDD = 11;
                                        telefone.Telefone = "999999999";
                                        telefone.TipoTelefone = 1;
                                        pessoa.Telefones.Add(telefone);

                                        fornecedorInserir.CodigoPais = 1058;
                                        fornecedorInserir.CodigoTipoFornecedor = 0;
                                        enderecoInserirFornecedor.Pessoas.Add(pessoa);
                                        fornecedorInserir.Endereco.Add(enderecoInserirFornecedor);

                                        try
                                        {
                                            // A failed supplier insert rejects the card, and no
                                            // payable is created for it.
                                            fornecedorInserir.Inserir(CodigoUsuario);
                                        }
                                        catch (Exception ex)
                                        {
                                            strRetorno += "Não foi possível cadastrar o fornecedor: " + HttpUtility.HtmlEncode(ex.Message) + " Card ID: " + HttpUtility.HtmlEncode(codCard) + "<BR>";
                                            qtdeRejeitados++;
                                            auxSystax.RegistraLog("PIPEFY", (int)LogFuncionalidade.Financeiro, DateTime.Now, "Integração Pipefy", "NOK", "Problema ao cadastrar o fonecedor", ex.Message, "Código do Card Pipefy: " + codCard);
                                            continue;
                                        }

                                        strRetorno += "Fornecedor do card: " + HttpUtility.HtmlEncode(codCard) + " foi inserido com sucesso: " + HttpUtility.HtmlEncode(as_prestador_terc) + "/" + HttpUtility.HtmlEncode(document) + "<BR>";

                                        // The repeated search must return the new supplier. If it
                                        // returns no rows, the Rows[0] read further down throws,
                                        // and the catch around the card rethrows, ending the whole
                                        // run.
                                        dtFornecedoo = fornecedor.Pesquisar(string.Empty, string.Empty, string.Empty, (document.Length > 11 ? document : string.Empty),
                                            (document.Length == 11 ? document : string.Empty));
                                    }
                                    if (string.IsNullOrEmpty(ai_numero))
                                    {
                                        strRetorno += "Numero do documento não encontrado: " + HttpUtility.HtmlEncode(codCard) + "<BR>";
                                        qtdeRejeitados++;
                                        auxSystax.RegistraLog("PIPEFY", (int)LogFuncionalidade.Financeiro, DateTime.Now, "Integração Pipefy", "NOK", "Não foi possível encontrar o número de documento do card: " + Convert.ToString(codCard), "Numero do documento não encontrado: " + codCard, "Código do Card: " + codCard + ".");
                                        continue;
                                    }
                                    clsContaPagar contaPagar = new clsContaPagar();
                                    // The duplicate check uses the supplier's code and the card's
                                    // document number, the same test as the file import.
                                    int resultadoConsulta = Convert.ToInt32(contaPagar.ValidaInclusao(Convert.ToInt32(dtFornecedoo.Rows[0]["cd_fornecedor"]), ai_numero).Rows[0]["RESULTADO"]);
                                    if (resultadoConsulta > 0)
                                    {
                                        strRetorno += "Numero do documento ja existente para o fornecedor: " + HttpUtility.HtmlEncode(codCard) + "<BR>";
                                        qtdeRejeitados++;
                                        auxSystax.RegistraLog("PIPEFY", (int)LogFuncionalidade.Financeiro, DateTime.Now, "Integração Pipefy", "NOK", "Número do documento já foi inserido para este fornecedor.", "Numero do documento ja existente para o fornecedor: " + codCard, "Código do Card: " + codCard + ".");
                                        continue;
                                    }

                                    // A reason of HONORÁRIO, compared after upper-casing, replaces
                                    // the observation with the reason text, so such cards pass the
                                    // observation check even when that field is blank.
                                    if (at_motivo.ToUpper() == "HONORÁRIO")
                                    {
                                        am_observacao = at_motivo.ToString();
                                    }
                                    
                                    if (string.IsNullOrEmpty(am_observacao)) {
                                        strRetorno += "Campo de observação não informado: " + HttpUtility.HtmlEncode(codCard) + "<BR>";
                                        qtdeRejeitados++;
                                        auxSystax.RegistraLog("PIPEFY", (int)LogFuncionalidade.Financeiro, DateTime.Now, "Integração Pipefy", "NOK", "A Observação do Card não foi informada.", "Campo de observação não informado: " + codCard, "Código do Card: " + codCard + ".");
                                        continue;
                                    }
                                    if (string.IsNullOrEmpty(ai_tipodoc))
                                    {
                                        strRetorno += "Tipo de documento não encontrado: " + HttpUtility.HtmlEncode(codCard) + "<BR>";
                                        qtdeRejeitados++;
                                        auxSystax.RegistraLog("PIPEFY", (int)LogFuncionalidade.Financeiro, DateTime.Now, "Integração Pipefy", "NOK", "O Tipo do documento não foi informado no card.", "Tipo de documento não informada: " + document + " Documento: " + ai_numero, "Código do Card: " + codCard + ".");
                                        continue;
                                    }

                                    // Document type, accounting account and cost centre follow the
                                    // file import's lookup rules. An empty DataSet and an empty
                                    // first table both reject the card.
                                    DataSet ds_tipodocumento = new clsDominioBase(clsDominioBase.Tipodominio.TipoDocumento) { Descricao = ai_tipodoc }.Pesquisar();
                                    if (ds_tipodocumento.Tables.Count == 0)
                                    {
                                        strRetorno += "Tipo de documento não encontrado: " + HttpUtility.HtmlEncode(ai_tipodoc) + " Card ID:" + HttpUtility.HtmlEncode(codCard) + "<BR>";
                                        qtdeRejeitados++;
                                        auxSystax.RegistraLog("PIPEFY", (int)LogFuncionalidade.Financeiro, DateTime.Now, "Integração Pipefy", "NOK", "O Tipo do documento não foi encontrado.", "Tipo de documento não encontrado: " + ai_tipodoc + " Card ID" + codCard, "Código do Card: " + codCard + ".");
                                        continue;
                                    }
                                    if (ds_tipodocumento.Tables[0].Rows.Count == 0)
                                    {
                                        strRetorno += "Tipo de documento não encontrado: " + HttpUtility.HtmlEncode(ai_tipodoc) + " Card ID: " + HttpUtility.HtmlEncode(codCard) + "<BR>";
                                        qtdeRejeitados++;
                                        auxSystax.RegistraLog("PIPEFY", (int)LogFuncionalidade.Financeiro, DateTime.Now, "Integração Pipefy", "NOK", "O Tipo do documento não foi encontrado.", "Tipo de documento não encontrado: " + ai_tipodoc + " Card ID: " + codCard, "Código do Card: " + codCard + ".");
                                        continue;
                                    }
                                    if (string.IsNullOrEmpty(ag_contacontabil))
                                    {
                                        strRetorno += "Conta Contabil não encontrada: " + HttpUtility.HtmlEncode(codCard) + "<BR>";
                                        qtdeRejeitados++;
                                        auxSystax.RegistraLog("PIPEFY", (int)LogFuncionalidade.Financeiro, DateTime.Now, "Integração pipefy", "NOK", "Conta Contábil não foi informada no Card.", "Conta Contabil não informada: " + codCard, "Código do Card: " + codCard + ".");
                                        continue;
                                    }

                                    clsContaContabil contaContabil_Classe = new clsContaContabil();
                                    if (ag_contacontabil.IndexOf("-") < 0)
                                    {
                                        strRetorno += "Conta Contabil no formato inválido: " + HttpUtility.HtmlEncode(ag_contacontabil) + " Card ID: " + HttpUtility.HtmlEncode(codCard) + "<BR>";
                                        qtdeRejeitados++;
                                        auxSystax.RegistraLog("PIPEFY", (int)LogFuncionalidade.Financeiro, DateTime.Now, "Integração Pipefy", "NOK", "Conta Contábil não está no formato correto.", "Conta Contabil no formato inválido: " + ag_contacontabil + " Card ID: " + codCard, "Código do Card: " + codCard + ".");
                                        continue;
                                    }
                                    // The part before the first dash is the account code. For
                                    // example, 2.1.01-Suppliers searches for 2.1.01.
                                    contaContabil_Classe.Codigo = ag_contacontabil.Substring(0, ag_contacontabil.IndexOf("-"));

                                    DataSet ds_contacontabil = contaContabil_Classe.Pesquisar();
                                    if (ds_contacontabil.Tables.Count == 0)
                                    {
                                        strRetorno += "Conta Contabil não encontrada: " + HttpUtility.HtmlEncode(ag_contacontabil) + " Card ID:" + HttpUtility.HtmlEncode(codCard) + "<BR>";
                                        qtdeRejeitados++;
                                        auxSystax.RegistraLog("PIPEFY", (int)LogFuncionalidade.Financeiro, DateTime.Now, "Integração Pipefy", "NOK", "Conta Contábil não foi encontrada.", "Conta Contabil não encontrada: " + ag_contacontabil + " Card ID: " + codCard, "Código do Card: " + codCard + ".");
                                        continue;
                                    }
                                    if (ds_contacontabil.Tables[0].Rows.Count == 0)
                                    {
                                        strRetorno += "Conta Contabil não encontrada: " + HttpUtility.HtmlEncode(ag_contacontabil) + " Card ID: " + HttpUtility.HtmlEncode(codCard) + "<BR>";
                                        qtdeRejeitados++;
                                        auxSystax.RegistraLog("PIPEFY", (int)LogFuncionalidade.Financeiro, DateTime.Now, "Integração Pipefy", "NOK", "Conta Contábil não foi encontrada.", "Conta Contabil não encontrada: " + ag_contacontabil + " Card ID: " + codCard, "Código do Card: " + codCard + ".");
                                        continue;
                                    }
                                    if (string.IsNullOrEmpty(aj_centrocusto))
                                    {
                                        strRetorno += "Centro de Custo não encontrado: " + HttpUtility.HtmlEncode(codCard) + "<BR>";
                                        qtdeRejeitados++;
                                        auxSystax.RegistraLog("PIPEFY", (int)LogFuncionalidade.Financeiro, DateTime.Now, "Integração Pipefy", "NOK", "Centro de custo não foi encontrado.", "Centro de Custo não encontrado: " + codCard, "Código do Card: " + codCard + ".");
                                        continue;
                                    }

                                    DataSet ds_centrocusto_cliente = new clsCentroCusto { Descricao = aj_centrocusto }.PesquisarCentroCusto();
                                    if (ds_centrocusto_cliente.Tables.Count == 0)
                                    {
                                        strRetorno += "Centro de Custo não encontrado: " + HttpUtility.HtmlEncode(aj_centrocusto) + " Card ID: " + HttpUtility.HtmlEncode(codCard) + "<BR>";
                                        qtdeRejeitados++;
                                        auxSystax.RegistraLog("PIPEFY", (int)LogFuncionalidade.Financeiro, DateTime.Now, "Integração Pipefy", "NOK", "Centro de custo não foi encontrado.", "Centro de Custo não encontrado: " + codCard, "Código do Card: " + codCard + ".");
                                        continue;
                                    }
                                    if (ds_centrocusto_cliente.Tables[0].Rows.Count == 0)
                                    {
                                        strRetorno += "Centro de Custo não encontrado: " + HttpUtility.HtmlEncode(aj_centrocusto) + " Card ID: " + HttpUtility.HtmlEncode(codCard) + "<BR>";
                                        qtdeRejeitados++;
                                        auxSystax.RegistraLog("PIPEFY", (int)LogFuncionalidade.Financeiro, DateTime.Now, "Integração Pipefy", "NOK", "Centro de custo não foi encontrado.", "Centro de Custo não encontrado: " + codCard, "Código do Card: " + codCard + ".");
                                        continue;
                                    }

                                    int cd_centrocusto = Convert.ToInt32(ds_centrocusto_cliente.Tables[0].Rows[0]["cd_centro_custo"]);

                                    DataSet ds_financeiroempresa = new DataSet();
                                    // Function and nature are optional here too. When given, each
                                    // must exist in its domain table.
                                    if (!string.IsNullOrEmpty(ah_funcao))
                                    {
                                        ds_financeiroempresa = new clsDominioBase(clsDominioBase.Tipodominio.FinanceiroFuncao) { Descricao = ah_funcao }.Pesquisar();
                                        if (ds_financeiroempresa.Tables.Count == 0)
                                        {
                                            strRetorno += "Função não encontrada: " + HttpUtility.HtmlEncode(ah_funcao) + " Card ID:" + HttpUtility.HtmlEncode(codCard) + "<BR>";
                                            qtdeRejeitados++;
                                            auxSystax.RegistraLog("PIPEFY", (int)LogFuncionalidade.Financeiro, DateTime.Now, "Integração Pipefy", "NOK", "A Função não foi encontrado.", "Centro de Custo não encontrado: " + codCard, "Código do Card: " + codCard + ".");
                                            continue;
                                        }
                                        if (ds_financeiroempresa.Tables[0].Rows.Count == 0)
                                        {
                                            strRetorno += "Função não encontrada: " + HttpUtility.HtmlEncode(ah_funcao) + " Card ID: " + HttpUtility.HtmlEncode(codCard) + "<BR>";
                                            qtdeRejeitados++;
                                            auxSystax.RegistraLog("PIPEFY", (int)LogFuncionalidade.Financeiro, DateTime.Now, "Integração Pipefy", "NOK", "A Função não foi encontrado.", "Centro de Custo não encontrado: " + codCard, "Código do Card: " + codCard + ".");
                                            continue;
                                        }
                                    }
                                    DataSet ds_financeiro_natureza = new DataSet();
                                    if (!string.IsNullOrEmpty(al_natureza))
                                    {
                                        ds_financeiro_natureza = new clsDominioBase(clsDominioBase.Tipodominio.FinanceiroNatureza) { Descricao = al_natureza }.Pesquisar();
                                        if (ds_financeiro_natureza.Tables.Count == 0)
                                        {
                                            strRetorno += "Natureza não encontrada: " + HttpUtility.HtmlEncode(al_natureza) + " Card ID: " + HttpUtility.HtmlEncode(codCard) + "<BR>";
                                            qtdeRejeitados++;
                                            auxSystax.RegistraLog("PIPEFY", (int)LogFuncionalidade.Financeiro, DateTime.Now, "Integração Pipefy", "NOK", "A Natureza não foi encontrado.", "Natureza não encontrada: " + al_natureza + " Card ID:" + codCard, "Código do Card: " + codCard + ".");
                                            continue;
                                        }
                                        if (ds_financeiro_natureza.Tables[0].Rows.Count == 0)
                                        {
                                            strRetorno += "Natureza não encontrada: " + HttpUtility.HtmlEncode(al_natureza) + " Card ID: " + HttpUtility.HtmlEncode(codCard) + "<BR>";
                                            qtdeRejeitados++;
                                            auxSystax.RegistraLog("PIPEFY", (int)LogFuncionalidade.Financeiro, DateTime.Now, "Integração Pipefy", "NOK", "A Natureza não foi encontrado.", "Natureza não encontrada: " + al_natureza + " Card ID: " + codCard, "Código do Card: " + codCard + ".");
                                            continue;
                                        }
                                    }
                                    if (string.IsNullOrEmpty(ae_competencia))
                                    {
                                        strRetorno += "Data de Competencia não encontrada: " + HttpUtility.HtmlEncode(document) + " Documento: " + HttpUtility.HtmlEncode(ai_numero) + "<BR>";
                                        qtdeRejeitados++;
                                        auxSystax.RegistraLog("PIPEFY", (int)LogFuncionalidade.Financeiro, DateTime.Now, "Integração Pipefy", "NOK", "A Natureza não foi informada.", "Data de Competencia não informada: " + document + " Documento: " + ai_numero, "Código do Card: " + codCard + ".");
                                        continue;
                                    }
                                    // The card gives the date as DD/MM/YYYY, and the first two
                                    // three-character pieces are swapped to MM/DD/YYYY before the
                                    // text is parsed with the current culture. Text shorter than
                                    // ten characters throws here, outside the try, so it ends the
                                    // run instead of rejecting the card.
                                    string dataCompetenciaAux = string.Concat(ae_competencia.Substring(3, 3), ae_competencia.Substring(0, 3), ae_competencia.Substring(6, 4));

                                    try
                                    {
                                        Convert.ToDateTime(dataCompetenciaAux.ToString().Trim());
                                    }
                                    catch (Exception ex)
                                    {
                                        strRetorno += "Falha validando data de competência: " + HttpUtility.HtmlEncode(ae_competencia.ToString().Trim()) + " Card ID: " + HttpUtility.HtmlEncode(codCard) + "<BR>";
                                        qtdeRejeitados++;
                                        auxSystax.RegistraLog("PIPEFY", (int)LogFuncionalidade.Financeiro, DateTime.Now, "Integração Pipefy", "NOK", "Não foi possível converter a data da competencia.", ex.Message, "Código do Card: " + codCard + ".");
                                        continue;
                                    }

                                    // A blank due date falls back to the payment date, and the
                                    // card is rejected only when both are blank.
                                    if (string.IsNullOrEmpty(ap_vencimento))
                                    {
                                        if (string.IsNullOrEmpty(aq_pagamento))
                                        {
                                            strRetorno += "Data de Vencimento não encontrada: " + HttpUtility.HtmlEncode(codCard) + "<BR>";
                                            qtdeRejeitados++;
                                            auxSystax.RegistraLog("PIPEFY", (int)LogFuncionalidade.Financeiro, DateTime.Now, "Integração Pipefy", "NOK", "A Data de vencimento não foi informada no Card.", "Data de Vencimento não encontrada: " + codCard, "Código do Card: " + codCard + ".");
                                            continue;
                                        }
                                        ap_vencimento = aq_pagamento;
                                    }
                                    DateTime parsedDate;
                                    try
                                    {
                                        // The same DD/MM to MM/DD swap as the competence date.
                                        // Here a short string throws inside the try and rejects
                                        // the card.
                                        parsedDate = Convert.ToDateTime(string.Concat(ap_vencimento.Substring(3, 3), ap_vencimento.Substring(0, 3), ap_vencimento.Substring(6, 4)));
                                    }
                                    catch (Exception ex)
                                    {
                                        strRetorno += "Falha validando data de vencimento: " + HttpUtility.HtmlEncode(ap_vencimento.ToString().Trim()) + " Card ID: " + HttpUtility.HtmlEncode(codCard) + "<BR>";
                                        qtdeRejeitados++;
                                        auxSystax.RegistraLog("PIPEFY", (int)LogFuncionalidade.Integracao, DateTime.Now, "Integração Pipefy", "NOK", "Não foi possível converter a data de vencimento de String para DateTime.", ex.Message, "Código do Card: " + codCard + ".");
                                        continue;
                                    }

                                    // The payment date, when given, is the date that is both
                                    // checked and used as the installment date. Otherwise the due
                                    // date is used.
                                    DateTime dataPagamento;
                                    if (string.IsNullOrEmpty(aq_pagamento))
                                    {
                                        dataPagamento = parsedDate;
                                    }
                                    else
                                    {
                                        try
                                        {
                                            dataPagamento = Convert.ToDateTime(string.Concat(aq_pagamento.Substring(3, 3), aq_pagamento.Substring(0, 3), aq_pagamento.Substring(6, 4)));
                                        }
                                        catch (Exception ex)
                                        {
                                            strRetorno += "Falha validando data de vencimento: " + HttpUtility.HtmlEncode(aq_pagamento.ToString().Trim()) + " Card ID: " + HttpUtility.HtmlEncode(codCard) + "<BR>";
                                            qtdeRejeitados++;
                                            auxSystax.RegistraLog("PIPEFY", (int)LogFuncionalidade.Integracao, DateTime.Now, "Integração Pipefy", "NOK", "Não foi possível converter a data de vencimento de String para DateTime.", ex.Message, "Código do Card: " + codCard + ".");
                                            continue;
                                        }
                                    }

                                    // DateTime.Compare with today's date at midnight accepts today
                                    // and later dates. An earlier date rejects the card without
                                    // continue, because the else branch holds the rest of the
                                    // work.
                                    int result = DateTime.Compare(dataPagamento, DateTime.Now.Date);

                                    if (result < 0)
                                    {
                                        strRetorno += "A Data de Vencimento é menor do que a data atual: " + dataPagamento.ToString().Trim() + " Card ID: " + HttpUtility.HtmlEncode(codCard) + "<BR>";
                                        qtdeRejeitados++;
                                        auxSystax.RegistraLog("PIPEFY", (int)LogFuncionalidade.Integracao, DateTime.Now, "Integração Pipefy", "NOK", "A Data de Vencimento é menor do que a data atual.", "Data de vencimento inválida", "Código do Card: " + codCard + ".");
                                    }
                                    else
                                    {

                                        // A blank value falls back to VALOR (TRIAGEM), and the
                                        // card is rejected only when both are blank.
                                        if (string.IsNullOrEmpty(af_valor))
                                        {
                                            if (af_valor_pagamento == string.Empty)
                                            {
                                                strRetorno += "Valor não encontrado: " + HttpUtility.HtmlEncode(codCard) + "<BR>";
                                                qtdeRejeitados++;
                                                auxSystax.RegistraLog("PIPEFY", (int)LogFuncionalidade.Financeiro, DateTime.Now, "Integração pipefy", "NOK", "O Valor final não foi informado.", "Valor não encontrado: " + document + " Documento: " + ai_numero, "Código do Card: " + codCard + ".");
                                                continue;
                                            }
                                            af_valor = af_valor_pagamento;
                                        }
                                        try
                                        {
                                            // The check removes R, $, spaces and dots and turns
                                            // commas into dots, so R$ 50,00 becomes 50.00. Failure
                                            // rejects the card.
                                            Convert.ToDecimal(af_valor.ToString().Replace("R", "").Replace("$", "").Replace(" ", "").Trim().Replace(".", "").Replace(",", "."));
                                        }
                                        catch (Exception)
                                        {
                                            strRetorno += "Falha validando valor: " + HttpUtility.HtmlEncode(af_valor.ToString().Trim()) + " Card ID: " + HttpUtility.HtmlEncode(codCard) + "<BR>";
                                            qtdeRejeitados++;
                                            auxSystax.RegistraLog("PIPEFY", (int)LogFuncionalidade.Integracao, DateTime.Now, "Integração do pipefy", "NOK", "Falha ao validar o valor do card de string para Decimal.", "Falha validando valor: " + af_valor.ToString().Trim() + " Card ID: " + codCard, "Código do Card: " + codCard + ".");
                                            continue;
                                        }

                                        // The duplicate-check instance is replaced so that the
                                        // inserted record starts from constructor defaults.
                                        contaPagar = new clsContaPagar();

                                        contaPagar.CodigoContaContabil = Convert.ToInt32(ds_contacontabil.Tables[0].Rows[0]["cd_conta_contabil"]);
                                        if (!string.IsNullOrEmpty(ah_funcao))
                                        {
                                            contaPagar.CodigoFinanceiroFuncao = Convert.ToInt32(ds_financeiroempresa.Tables[0].Rows[0]["cd_financeiro_funcao"]);
                                        }
                                        if (al_natureza != string.Empty)
                                        {
                                            contaPagar.CodigoFinanceiroNatureza = Convert.ToInt32(ds_financeiro_natureza.Tables[0].Rows[0]["cd_financeiro_natureza"]);
                                        }
                                        contaPagar.CodigoTipoDocumento = Convert.ToInt32(ds_tipodocumento.Tables[0].Rows[0]["cd_tipo_documento"]);
                                        contaPagar.CodigoFornecedor = Convert.ToInt32(dtFornecedoo.Rows[0]["cd_fornecedor"]);
                                        contaPagar.NomeFornecedor = dtFornecedoo.Rows[0]["ds_razao_social"].ToString();
                                        // The competence date, already swapped to MM/DD/YYYY,
                                        // fills both emission and expense dates.
                                        contaPagar.DataDespesa = Convert.ToDateTime(dataCompetenciaAux);
                                        contaPagar.DataEmissao = Convert.ToDateTime(dataCompetenciaAux);
                                        contaPagar.Observacao = am_observacao;
                                        contaPagar.NumeroDocumento = ai_numero;
                                        contaPagar.CentroCusto = Convert.ToInt32(cd_centrocusto);
                                        // The stored value uses the same rewrite as the
                                        // validation and is parsed with the invariant culture,
                                        // so "1.234,56" becomes 1234.56.
                                        contaPagar.ValorTotal = Convert.ToDecimal(af_valor.Replace("R", "").Replace("$", "").Replace(" ", "").Trim().Replace(".", "").Replace(",", "."), CultureInfo.InvariantCulture);
                                        contaPagar.ContaPagarVencimento.Clear();
                                        clsContaPagarVencimento VencimentoClasse = new clsContaPagarVencimento();
                                        // As in the file import, the card becomes a single
                                        // installment numbered 1/1 for the full value.
                                        VencimentoClasse.NumeroParcela = "1/1";
                                        VencimentoClasse.DataParcela = Convert.ToDateTime(dataPagamento);
                                        VencimentoClasse.ValorParcela = Convert.ToDecimal(af_valor.Replace("R", "").Replace("$", "").Replace(" ", "").Trim().Replace(".", "").Replace(",", "."), CultureInfo.InvariantCulture);
                                        // The card ID is stored as the installment's
                                        // DocumentoUtilizado. CarregaAnexoPipefy later finds
                                        // records by the length of this field, and its value is
                                        // passed back to DownloadAnexos as the card ID.
                                        VencimentoClasse.DocumentoUtilizado = codCard;
                                        VencimentoClasse.Recebido = false;
                                        // Both taxes are left at the decimal.MinValue sentinel,
                                        // meaning not informed.
                                        VencimentoClasse.IPI = decimal.MinValue;
                                        VencimentoClasse.ICMS = decimal.MinValue;
                                        VencimentoClasse.CodigoBanco = codigoBanco;
                                        VencimentoClasse.DocumentoRecebido = false;
                                        VencimentoClasse.CodigoTipoDocumento = Convert.ToInt32(ds_tipodocumento.Tables[0].Rows[0]["cd_tipo_documento"]);
                                        VencimentoClasse.CodigoBarras = an_codbarra;
                                        contaPagar.ContaPagarVencimento.Add(VencimentoClasse);
                                        try
                                        {
                                            contaPagar.Inserir(CodigoUsuario);
                                            qtdeRegistrados++;

                                            auxSystax.RegistraLog("PIPEFY", (int)LogFuncionalidade.Geral, DateTime.Now, "Integração com pipefy", "OK", "Inclusão do card no contas a pagar foi bem sucedida.", string.Empty, "Código do Card: " + codCard + ".");
                                            // The card is moved to a fixed target phase only when
                                            // the system runs in the production environment. A
                                            // failed move is only logged and does not undo the
                                            // insert.
                                            if (clsParametrosSistema.AmbienteNFe == (int)TipoAmbiente.Producao)
                                            {
                                                try
                                                {
                                                    // Movimenta o Card de fase
                                                    card_temp.Atualizafasecard(311816729, Convert.ToInt32(codCard.ToString()));
                                                }
                                                catch (Exception ex)
                                                {
                                                    auxSystax.RegistraLog("Pipefy", (int)LogFuncionalidade.Integracao, DateTime.Now, "Falha ao Mover o Card de Fase", "NOK", "Não foi possível movimentar o Card.", ex.Message, "Código do Card: " + codCard.ToString() + ".");
                                                }
                                            }

                                        }
                                        catch (Exception ex)
                                        {
                                            // An insert failure is logged and reported, but the
                                            // rejected counter is not raised, and the attachment
                                            // download below still runs.
                                            strRetorno += "Problema inserindo documento no contas a pagar: " + HttpUtility.HtmlEncode(codCard) + "<BR>" + HttpUtility.HtmlEncode(ex.Message) + "<BR><BR>";
                                            auxSystax.RegistraLog("PIPEFY", (int)LogFuncionalidade.Integracao, DateTime.Now, "Integração com pipefy", "NOK", "Falha ao inserir o documento no contas a pagar.", ex.Message, "Código do Card: " + codCard + ".");
                                        }

                                        string paretro = string.Empty;
                                        try
                                        {
                                            // The download searches by supplier and document
                                            // number, because it gets an empty record code and 0
                                            // as the received flag, which becomes false. Its own
                                            // summary text is appended after the card ID.
                                            DownloadAnexos(Convert.ToInt32(codCard), CodigoUsuario, ai_numero, 0, string.Empty, Convert.ToInt32(dtFornecedoo.Rows[0]["cd_fornecedor"]), out paretro);
                                            strRetorno += "Card: " + HttpUtility.HtmlEncode(codCard) + " - " + paretro + "<BR>";
                                        }
                                        catch (Exception ex)
                                        {
                                            auxSystax.RegistraLog("Pipefy", (int)LogFuncionalidade.Integracao, DateTime.Now, "Ao efetuar o download", "NOK", "Falha ao efetuar o download do pipefy.", ex.Message, "Código do Card: " + codCard + ".");
                                        }
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                // This rethrow leaves the whole method, so cards after this one
                                // are not processed and the counters are lost.
                                throw new Exception("Falha processando arquivo de carga de recibos via Pipefy: " + ex.Message);
                            }
                        }
                        finally
                        {
                            // Costuma dar problema de requisição com o serviço do Pipefy
                            System.Threading.Thread.Sleep(500);
                        }
                    }
                }

                // Fetches the next page while hasNextPage is true, using the current page's end
                // cursor. Outside production, the loop stops after that fetch, so cards on the
                // fetched page are not processed.
                if (card_Pipefy.Data.Phase.Cards.PageInfo.hasNextPage)
                {
                    card_Pipefy = card_temp.ConsultarCards(phaseID, card_Pipefy.Data.Phase.Cards.PageInfo.endCursor.ToString());
                    if (clsParametrosSistema.AmbienteNFe != (int)TipoAmbiente.Producao)
                    {
                        continuar = false;
                    }
                }
                else
                {
                    continuar = false;
                }
            }
            // Same summary layout as the file import. qtdeRegistros counts only cards that passed
            // the CNPJ filter.
            strRetorno = "Qtde Registros:" + qtdeRegistros.ToString() + System.Environment.NewLine + "Qtde Registrados: " + qtdeRegistrados.ToString() +
            System.Environment.NewLine + "Qtde Rejeitados: " + qtdeRejeitados.ToString() + System.Environment.NewLine + System.Environment.NewLine + strRetorno;
            return true;
        }

        /// <summary>
        /// Carrega os anexos do contas a pagar via API do pipefy
        /// </summary>
        public Boolean CarregaAnexoPipefy(int codigoBanco, int CodigoUsuario, int phaseID, out string strRetorno)
        {
            // Downloads attachments again for existing payables. It picks records whose
            // installment document field is nine characters long and whose attachment name is
            // still null, and sends each of those document values to DownloadAnexos as a card ID.
            Field card_temp = new Field();
            string nrCartao = string.Empty;
            clsSystax auxSystax = new clsSystax();

            int codigo_card = int.MinValue;
            strRetorno = string.Empty;
            bool naoRecebido = true;

            int Count_Registros = 1;
            int Count_Registrados = 1;
            int Count_Rejeitados = 1;
            int i = 1;
            DataTable dt_conta_Pagar = new DataTable();

            DataRow[] drCorrigidos = new DataRow[0];
            // All filters are open except the paid flag, which gets true from naoRecebido.
            // DownloadAnexos later searches with that same flag.
            dt_conta_Pagar = this.Pesquisar(int.MinValue, int.MinValue, DateTime.MinValue, DateTime.MinValue, DateTime.MinValue, DateTime.MinValue, Convert.ToBoolean(naoRecebido), string.Empty, int.MinValue);

            if (dt_conta_Pagar.Rows.Count > 1)
            {
                // The select keeps rows whose nr_documento_utilizado has nine characters and whose
                // attachment name is still null. These are the records the card import created
                // whose main file was never stored.
                drCorrigidos = dt_conta_Pagar.Select("LEN(nr_documento_utilizado) = 9 and ds_caminho_arquivo_origem is null");
            }

            foreach (DataRow row in drCorrigidos)
            {

                try
                {
                    // The loop index i, which is 1, goes in as ind_recebido, so DownloadAnexos
                    // converts it to true and searches with the same paid flag used above. The
                    // row's document number and supplier code narrow that search.
                    DownloadAnexos(Convert.ToInt32(row["nr_documento_utilizado"]), CodigoUsuario, Convert.ToString(row["nr_documento"]), i, string.Empty, Convert.ToInt32(row["cd_fornecedor"]), out nrCartao);

                    strRetorno += "Card: " + codigo_card + " - " + nrCartao + "<BR>";

                    Count_Registrados += Count_Registrados;
                }
                catch (Exception ex)
                {
                    auxSystax.RegistraLog("Pipefy", (int)LogFuncionalidade.Integracao, DateTime.Now, "Ao efetuar o download", "NOK", "Falha ao efetuar o download do pipefy.", ex.Message, "Código do Card: " + codigo_card + ".");

                    Count_Rejeitados += Count_Rejeitados;
                }

                // Custa a liberar outro acesso para 
                // a API pipefy
                codigo_card = Convert.ToInt32(row["nr_documento_utilizado"]);
                // A pause of half a second follows each record whether or not its download
                // succeeded, which spaces out the calls to the Pipefy service.
                System.Threading.Thread.Sleep(500);

                Count_Registros += Count_Registros;
            }

            strRetorno = "Qtde Registros:" + Count_Registros.ToString() + System.Environment.NewLine + "Qtde Registrados: " + Count_Registrados.ToString() +
                 System.Environment.NewLine + "Qtde Rejeitados: " + Count_Rejeitados.ToString() + System.Environment.NewLine + System.Environment.NewLine + strRetorno;


            return true;
        }

        /// <summary>
        /// Efetua o download dos anexos do card do pipefy para o contas 
        /// a pagar, transferindo-os para o caminho fisico
        /// </summary>
        public void DownloadAnexos(int idCard, int CodigoUsuario, string NDoc, int ind_recebido, string cd_conta_pagar, int cd_fornecedor, out string strRetorno)
        {
            Field cardClasse = new Field();
            // The card's fields are read from the response to this one call, and no other call to
            // the service is made for the field values.
            Root card_Pipefy = cardClasse.DownloadAnexo(idCard);
            
            clsContaPagar contaPagar = new clsContaPagar();
            clsSystax auxSystax = new clsSystax();

            string n_ai_numero = string.Empty;
            string b_ak_nfsegui = string.Empty;
            string ao_boleto = string.Empty;
            string ad_empresa_par = string.Empty;

            int Count_Registrados = 0;
            int Count_Rejeitados = 0;
            strRetorno = string.Empty;

            for (int i = 0; i < 1; i++)
            {

                // The first pass reads the document number, the nota fiscal and boleto fields, and
                // the yes/no client field.
                for (int j = 0; j < card_Pipefy.Data.Card.Fields.Count; j++)
                {
                    switch (card_Pipefy.Data.Card.Fields[j].Name.ToUpper())
                    {
                        case "NÚMERO DO DOCUMENTO":
                            n_ai_numero = card_Pipefy.Data.Card.Fields[j].Value;
                            break;

                        case "NOTA FISCAL":
                            b_ak_nfsegui = card_Pipefy.Data.Card.Fields[j].Value;
                            break;

                        case "ANEXAR BOLETO":
                            ao_boleto = card_Pipefy.Data.Card.Fields[j].Value;
                            break;

                        case "VOCÊ É CLIENTE GALMETOR?":
                            ad_empresa_par = card_Pipefy.Data.Card.Fields[j].Value;
                            break;

                        default:
                            break;
                    }
                }

                // When the client field reads Sim, the alternate nota fiscal field name is read as
                // well, and its value replaces the first one when present.
                if (ad_empresa_par == "Sim")
                {
                    for (int j = 0; j < card_Pipefy.Data.Card.Fields.Count; j++)
                    {
                        switch (card_Pipefy.Data.Card.Fields[j].Name.ToUpper())
                        {
                            case "NÚMERO DO DOCUMENTO":
                                n_ai_numero = card_Pipefy.Data.Card.Fields[j].Value;
                                break;

                            case "NOTA FISCAL - GALMETOR":
                                b_ak_nfsegui = card_Pipefy.Data.Card.Fields[j].Value;
                                break;

                            case "ANEXAR BOLETO":
                                ao_boleto = card_Pipefy.Data.Card.Fields[j].Value;
                                break;

                            case "VOCÊ É CLIENTE GALMETOR":
                                ad_empresa_par = card_Pipefy.Data.Card.Fields[j].Value;
                                break;

                            default:
                                break;
                        }
                    }
                }
                // Without a document number on the card, the caller's NDoc is used.
                if (n_ai_numero == "" || n_ai_numero == string.Empty)
                {
                    n_ai_numero = NDoc;
                }
                // Characters that Windows does not allow in file names are replaced with an
                // underscore, because the number becomes part of the file name. For example,
                // NF/123 becomes NF_123.
                n_ai_numero = n_ai_numero.Replace("/", "_").Replace("\\", "_").Replace(":", "_").Replace("*", "_").Replace("?", "_").Replace("|", "_").Replace("<", "_").Replace(">", "_");

                // Without a nota fiscal the card produces no download at all, and the boleto is
                // not processed either.
                if (b_ak_nfsegui == string.Empty)
                {
                    strRetorno += "Anexo não encontrado: " + idCard + "<BR>";
                }
                else
                {
                    System.Web.UI.Page Page = new System.Web.UI.Page();
                    //Caminho Fisico
                    System.Configuration.AppSettingsReader caminho_fisico = new System.Configuration.AppSettingsReader();
                    //Tipos de anexo;
                    clsDominioBase tipoAnexo = new clsDominioBase(clsDominioBase.Tipodominio.TipoAnexo);

                    // The folder is the configured physical path, then the session's company
                    // folder with spaces removed, then conta_pagar. The session is reached through
                    // a new Page, so this needs to run inside a web request that has session
                    // state.
                    string CaminhoFisico = caminho_fisico.GetValue("lormero.caminho.fisico", typeof(string)).ToString() + Page.Session["v_admin_empresa_pasta"].ToString().Replace(" ", "") + @"\conta_pagar\";

                    if (!System.IO.Directory.Exists(CaminhoFisico))
                    {
                        System.IO.Directory.CreateDirectory(CaminhoFisico);
                    }

                    DataTable dtContaPagar = new DataTable();

                    // An empty record code makes the search use supplier and document number.
                    // Otherwise the record code is parsed as an int and searched together with the
                    // document number.
                    if (cd_conta_pagar == string.Empty)
                    {
                        dtContaPagar = this.Pesquisar(cd_fornecedor, int.MinValue, DateTime.MinValue, DateTime.MinValue, DateTime.MinValue, DateTime.MinValue, Convert.ToBoolean(ind_recebido), n_ai_numero, int.MinValue);
                    }
                    else
                    {
                        dtContaPagar = this.Pesquisar(int.MinValue, int.MinValue, DateTime.MinValue, DateTime.MinValue, DateTime.MinValue, DateTime.MinValue, Convert.ToBoolean(ind_recebido), Convert.ToInt32(cd_conta_pagar), n_ai_numero, int.MinValue);
                    }

                    // The first row of the attachment-type domain supplies the type for every
                    // attachment row inserted below, including boletos.
                    DataTable dtTipoAnexo = tipoAnexo.Pesquisar().Tables[0];
                    if (dtContaPagar.Rows.Count <= 0)
                    {
                        Count_Rejeitados++;
                        strRetorno += "Não Encontrado contas a pagar para este card: " + idCard + "<BR>";
                        auxSystax.RegistraLog("PIPEFY", (int)LogFuncionalidade.Financeiro, DateTime.Now, "Integração Pipefy", "NOK", "Falha ao encontrar Contas a Pagar.", "Não foi possível encontrar o contas a pagar vinculado a este card", "Código do Card: " + idCard + ".");
                    }
                    else
                    {
                        // The record is loaded in full before ArquivoOrigem is set, because
                        // Alterar sends every field through GerarXml. Without this load, the
                        // constructor's sentinels would be sent for everything else.
                        contaPagar.Carregar(Convert.ToInt32(dtContaPagar.Rows[0]["cd_conta_pagar"]));

                        // Brackets and braces are removed first, and then a comma tells whether
                        // the field lists more than one file.
                        b_ak_nfsegui = b_ak_nfsegui.Replace("[", "").Replace("]", "").Replace("{", "").Replace("}", "");

                        bool anexoNotaFiscalOk = true;

                        if (b_ak_nfsegui.Contains(","))
                        {
                            // Quando contém virgula é porque tem mais de uma nota anexa, caso contrário é apenas uma
                            string[] arquivos = b_ak_nfsegui.Split(',');
                            clsAnexo anexo = new clsAnexo();
                            for (int ap_i = 0; ap_i < arquivos.Length; ap_i++)
                            {
                                // Define a quantidade de caracteres em cada posição do array arquivos (notas fiscais pdf)
                                int tamanhoTexto = arquivos[ap_i].Length;

                                // Each item loses backslashes and brackets, then its last
                                // character, then one leading character for the first item or two
                                // for the later ones, since those follow a comma and a space. For
                                // example, "A", "B" splits into "A" and  "B", which become A and
                                // B.
                                if (ap_i == 0)
                                {
                                    arquivos[ap_i] = arquivos[ap_i].Replace(@"\", "");
                                    arquivos[ap_i] = arquivos[ap_i].Replace("[", "").Replace("]", "").Replace("{", "").Replace("}", "");
                                    tamanhoTexto = arquivos[ap_i].Length;
                                    arquivos[ap_i] = arquivos[ap_i].Substring(0, tamanhoTexto - 1);
                                    arquivos[ap_i] = arquivos[ap_i].Substring(1);
                                }
                                else
                                {
                                    arquivos[ap_i] = arquivos[ap_i].Replace(@"\", "");
                                    arquivos[ap_i] = arquivos[ap_i].Replace("[", "").Replace("]", "").Replace("{", "").Replace("}", "");
                                    tamanhoTexto = arquivos[ap_i].Length;
                                    arquivos[ap_i] = arquivos[ap_i].Substring(0, tamanhoTexto - 1);
                                    arquivos[ap_i] = arquivos[ap_i].Substring(2);
                                }
                                string tipoArquivo = string.Empty;

                                // The type is taken from the first of .PDF, .JPEG, .PNG or .JPG
                                // found anywhere in the text, not only at the end. Other types are
                                // rejected and the next file is tried.
                                if (arquivos[ap_i].ToUpper().Contains(".PDF"))
                                {
                                    tipoArquivo = ".pdf";
                                }
                                else if (arquivos[ap_i].ToUpper().Contains(".JPEG"))
                                {
                                    tipoArquivo = ".jpeg";
                                }
                                else if (arquivos[ap_i].ToUpper().Contains(".PNG"))
                                {
                                    tipoArquivo = ".png";
                                }
                                else if (arquivos[ap_i].ToUpper().Contains(".JPG"))
                                {
                                    tipoArquivo = ".jpg";
                                }
                                else
                                {
                                    Count_Rejeitados++;
                                    strRetorno += "Arquivo do card está em formato difenrente de .pdf/.jpeg/.png/.jpg: " + idCard + "<BR>";
                                    auxSystax.RegistraLog("PIPEFY", (int)LogFuncionalidade.Financeiro, DateTime.Now, "Integração Pipefy", "NOK", "Falha ao efetuar o download do anexo arquivo não suportado.", "Arquivo está em formato difenrente de .pdf/.jpeg/.png/.jpg", "Código do Card: " + idCard + ".");
                                    continue;
                                }

                                try
                                {
                                    if (ap_i == 0)
                                    {
                                        // The first file is saved as the record code, an
                                        // underscore, the document number and the extension. For
                                        // example, record 501 and NF_123 give 501_NF_123.pdf.
                                        string nomeArquivo = CaminhoFisico + dtContaPagar.Rows[0]["cd_conta_pagar"] + "_" + n_ai_numero + tipoArquivo;

                                        if (File.Exists(nomeArquivo))
                                            File.Delete(nomeArquivo);

                                        using (WebClient cliente = new WebClient())
                                        {
                                            cliente.DownloadFile(arquivos[ap_i], nomeArquivo);
                                        }

                                        // Only the document number and extension are stored as
                                        // ArquivoOrigem, without the record-code prefix used for
                                        // the file on disk.
                                        contaPagar.ArquivoOrigem = n_ai_numero + tipoArquivo;
                                        contaPagar.CodigoContaPagar = Convert.ToInt32(dtContaPagar.Rows[0]["cd_conta_pagar"]);
                                        contaPagar.Alterar(CodigoUsuario);
                                        Count_Registrados++;
                                    }
                                    else
                                    {
                                        // Later files add their index to the name. For example,
                                        // the second file becomes 501_1_NF_123.pdf, and the same
                                        // name without the folder is stored on the attachment row.
                                        string nomeArquivo = CaminhoFisico + dtContaPagar.Rows[0]["cd_conta_pagar"] + "_" + Convert.ToString(ap_i) + "_" + n_ai_numero + tipoArquivo;

                                        if (File.Exists(nomeArquivo))
                                            File.Delete(nomeArquivo);

                                        using (WebClient cliente = new WebClient())
                                        {
                                            cliente.DownloadFile(arquivos[ap_i], nomeArquivo);
                                        }

                                        anexo.CaminhoAnexo = dtContaPagar.Rows[0]["cd_conta_pagar"] + "_" + Convert.ToString(ap_i) + "_" + n_ai_numero + tipoArquivo;
                                        anexo.CodigoContaPagar = Convert.ToInt32(dtContaPagar.Rows[0]["cd_conta_pagar"]);
                                        anexo.CodigoTipoAnexo = Convert.ToInt32(dtTipoAnexo.Rows[0]["cd_tipo_anexo"]);
                                        anexo.CodigoUsuario = CodigoUsuario;
                                        // The same clsAnexo instance is reused for each extra
                                        // file, with its properties overwritten before each
                                        // Inserir.
                                        anexo.Inserir();
                                        Count_Registrados++;
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // A message containing 401 is reported as a server access
                                    // failure, and any other message as a download failure. Both
                                    // count as rejected.
                                    if (ex.Message.Contains(@"401"))
                                    {
                                        Count_Rejeitados++;
                                        strRetorno += "Não foi possível acessar o Servidor Pipefy: " + idCard + "<BR>";
                                        auxSystax.RegistraLog("PIPEFY", (int)LogFuncionalidade.Integracao, DateTime.Now, "Integração Pipefy", "NOK", "Falha ao efetuar o download do anexo por problema ao acessar o servidor pipefy.", ex.Message, "Código do Card: " + idCard + ".");
                                    }
                                    else
                                    {
                                        Count_Rejeitados++;
                                        strRetorno += "Não foi possível efetuar o download do Anexo: " + idCard + "<BR>";
                                        auxSystax.RegistraLog("PIPEFY", (int)LogFuncionalidade.Integracao, DateTime.Now, "Integração Pipefy", "NOK", "Falha ao tentar efetuar o download do anexo.", ex.Message, "Código do Card: " + idCard + ".");
                                    }
                                }
                            }
                        }
                        else
                        {
                            // A single file loses its first and last characters, the surrounding
                            // quotes. For example, "A" becomes A.
                            int tamanhoTexto = b_ak_nfsegui.Length;
                            b_ak_nfsegui = b_ak_nfsegui.Substring(0, tamanhoTexto - 1);
                            b_ak_nfsegui = b_ak_nfsegui.Substring(1);
                            string tipoArquivo = string.Empty;

                            if (b_ak_nfsegui.ToUpper().Contains(".PDF"))
                            {
                                tipoArquivo = ".pdf";
                            }
                            else if (b_ak_nfsegui.ToUpper().Contains(".JPEG"))
                            {
                                tipoArquivo = ".jpeg";
                            }
                            else if (b_ak_nfsegui.ToUpper().Contains(".PNG"))
                            {
                                tipoArquivo = ".png";
                            }
                            else if (b_ak_nfsegui.ToUpper().Contains(".JPG"))
                            {
                                tipoArquivo = ".jpg";
                            }
                            else
                            {
                                // An unsupported type clears anexoNotaFiscalOk, which skips both
                                // the download and the boleto step.
                                anexoNotaFiscalOk = false;
                                Count_Rejeitados++;
                                strRetorno += "Arquivo do card está em formato difenrente de .pdf/.jpeg/.png/.jpg: " + idCard + "<BR>";
                                auxSystax.RegistraLog("PIPEFY", (int)LogFuncionalidade.Financeiro, DateTime.Now, "Integração Pipefy", "NOK", "Falha ao efetuar o download do anexo arquivo não suportado.", "Arquivo está em formato difenrente de .pdf/.jpeg/.png/.jpg", "Código do Card: " + idCard + ".");
                            }

                            if (anexoNotaFiscalOk)
                            {
                                try
                                {
                                    string nomeArquivo = CaminhoFisico + dtContaPagar.Rows[0]["cd_conta_pagar"] + "_" + n_ai_numero + tipoArquivo;

                                    if (File.Exists(nomeArquivo))
                                        File.Delete(nomeArquivo);

                                    using (WebClient cliente = new WebClient())
                                    {
                                        cliente.DownloadFile(b_ak_nfsegui, nomeArquivo);
                                    }

                                    contaPagar.ArquivoOrigem = n_ai_numero + tipoArquivo;
                                    contaPagar.CodigoContaPagar = Convert.ToInt32(dtContaPagar.Rows[0]["cd_conta_pagar"]);
                                    contaPagar.Alterar(CodigoUsuario);
                                    Count_Registrados++;
                                }
                                catch (Exception ex)
                                {
                                    // A failed single-file download also clears the flag, so the
                                    // boleto is skipped for this card.
                                    anexoNotaFiscalOk = false;
                                    if (ex.Message.Contains(@"401"))
                                    {
                                        Count_Rejeitados++;
                                        strRetorno += "Não foi possível acessar o Servidor Pipefy: " + idCard + "<BR>";
                                        auxSystax.RegistraLog("PIPEFY", (int)LogFuncionalidade.Integracao, DateTime.Now, "Integração Pipefy", "NOK", "Falha ao efetuar o download do anexo por problema ao acessar o servidor pipefy.", ex.Message, "Código do Card: " + idCard + ".");
                                    }
                                    else
                                    {
                                        Count_Rejeitados++;
                                        strRetorno += "Não foi possível efetuar o download do Anexo: " + idCard + "<BR>";
                                        auxSystax.RegistraLog("PIPEFY", (int)LogFuncionalidade.Integracao, DateTime.Now, "Integração Pipefy", "NOK", "Falha ao tentar efetuar o download do anexo.", ex.Message, "Código do Card: " + idCard + ".");
                                    }
                                }
                            }
                        }

                        // Boletos are handled only when the nota fiscal step did not clear the
                        // flag and the card has a boleto field. The multi-file nota fiscal path
                        // never clears that flag.
                        if (anexoNotaFiscalOk && ao_boleto != string.Empty)
                        {
                            System.Web.UI.Page page = new System.Web.UI.Page();
                            //Caminho Fisico
                            System.Configuration.AppSettingsReader caminhoFisico = new System.Configuration.AppSettingsReader();
                            //Tipos de anexo;
                            clsDominioBase tipo = new clsDominioBase(clsDominioBase.Tipodominio.TipoAnexo);

                            // The folder and the record are resolved again in the same way as for
                            // the nota fiscal.
                            string caminhoFisicoTemp = caminhoFisico.GetValue("lormero.caminho.fisico", typeof(string)).ToString() + page.Session["v_admin_empresa_pasta"].ToString().Replace(" ", "") + @"\conta_pagar\";

                            if (!System.IO.Directory.Exists(caminhoFisicoTemp))
                            {
                                System.IO.Directory.CreateDirectory(caminhoFisicoTemp);
                            }

                            DataTable dt_conta_apagar = new DataTable();
                            if (cd_conta_pagar == string.Empty)
                            {
                                dt_conta_apagar = this.Pesquisar(cd_fornecedor, int.MinValue, DateTime.MinValue, DateTime.MinValue, DateTime.MinValue, DateTime.MinValue, Convert.ToBoolean(ind_recebido), n_ai_numero, int.MinValue);
                            }
                            else
                            {
                                dt_conta_apagar = this.Pesquisar(int.MinValue, int.MinValue, DateTime.MinValue, DateTime.MinValue, DateTime.MinValue, DateTime.MinValue, Convert.ToBoolean(ind_recebido), Convert.ToInt32(cd_conta_pagar), n_ai_numero, int.MinValue);
                            }

                            DataTable dt_tipo_anexo2 = tipo.Pesquisar().Tables[0];
                            if (dt_conta_apagar.Rows.Count <= 0)
                            {
                                Count_Rejeitados++;
                                strRetorno += "Não Encontrado contas a pagar para este card: " + idCard + "<BR>";
                                auxSystax.RegistraLog("PIPEFY", (int)LogFuncionalidade.Financeiro, DateTime.Now, "Integração Pipefy", "NOK", "Falha ao encontrar Contas a Pagar.", "Não foi possível encontrar o contas a pagar vinculado a este card", "Código do Card: " + idCard + ".");
                            }
                            else
                            {
                                ao_boleto = ao_boleto.Replace("[", "").Replace("]", "").Replace("{", "").Replace("}", "");

                                clsAnexo anexoBoleto = new clsAnexo();

                                // Boleto files follow the same list parsing, type detection and
                                // 401 handling as the nota fiscal files.
                                if (ao_boleto.Contains(","))
                                {
                                    string[] arquivos2 = ao_boleto.Split(',');
                                    for (int ap_ii = 0; ap_ii < arquivos2.Length; ap_ii++)
                                    {
                                        int tamanhoTexto = arquivos2[ap_ii].Length;
                                        if (ap_ii == 0)
                                        {
                                            arquivos2[ap_ii] = arquivos2[ap_ii].Replace(@"\", "");
                                            arquivos2[ap_ii] = arquivos2[ap_ii].Replace("[", "").Replace("]", "").Replace("{", "").Replace("}", "");
                                            arquivos2[ap_ii] = arquivos2[ap_ii].Substring(0, tamanhoTexto - 1);
                                            arquivos2[ap_ii] = arquivos2[ap_ii].Substring(1);
                                        }
                                        else
                                        {
                                            arquivos2[ap_ii] = arquivos2[ap_ii].Replace(@"\", "");
                                            arquivos2[ap_ii] = arquivos2[ap_ii].Replace("[", "").Replace("]", "").Replace("{", "").Replace("}", "");
                                            arquivos2[ap_ii] = arquivos2[ap_ii].Substring(0, tamanhoTexto - 1);
                                            arquivos2[ap_ii] = arquivos2[ap_ii].Substring(2);
                                        }
                                        string tipoArquivo = string.Empty;

                                        if (arquivos2[ap_ii].ToUpper().Contains(".PDF"))
                                        {
                                            tipoArquivo = ".pdf";
                                        }
                                        else if (arquivos2[ap_ii].ToUpper().Contains(".JPEG"))
                                        {
                                            tipoArquivo = ".jpeg";
                                        }
                                        else if (arquivos2[ap_ii].ToUpper().Contains(".PNG"))
                                        {
                                            tipoArquivo = ".png";
                                        }
                                        else if (arquivos2[ap_ii].ToUpper().Contains(".JPG"))
                                        {
                                            tipoArquivo = ".jpg";
                                        }
                                        else
                                        {
                                            Count_Rejeitados++;
                                            strRetorno += "Arquivo do card está em formato difenrente de .pdf/.jpeg/.png/.jpg: " + idCard + "<BR>";
                                            auxSystax.RegistraLog("PIPEFY", (int)LogFuncionalidade.Financeiro, DateTime.Now, "Integração Pipefy", "NOK", "Falha ao efetuar o download do anexo do boletos, arquivo não suportado.", "Arquivo está em formato difenrente de .pdf/.jpeg/.png/.jpg", "Código do Card: " + idCard + ".");
                                            continue;
                                        }

                                        try
                                        {
                                            string nomeArquivoExistente = caminhoFisicoTemp + dt_conta_apagar.Rows[0]["cd_conta_pagar"] + "_b_" + n_ai_numero + tipoArquivo;

                                            if (File.Exists(nomeArquivoExistente))
                                                File.Delete(nomeArquivoExistente);

                                            using (WebClient cliente = new WebClient())
                                            {
                                                cliente.DownloadFile(arquivos2[ap_ii], caminhoFisicoTemp + dt_conta_apagar.Rows[0]["cd_conta_pagar"] + "_b_" + Convert.ToString(ap_ii) + "_" + n_ai_numero + tipoArquivo);
                                            }

                                            // Boleto rows are named with _b_ and the file index.
                                            // For example, record 501 and NF_123 give
                                            // 501_b_1_NF_123.pdf for the second boleto.
                                            anexoBoleto.CaminhoAnexo = dt_conta_apagar.Rows[0]["cd_conta_pagar"] + "_b_" + Convert.ToString(ap_ii) + "_" + n_ai_numero + tipoArquivo;
                                            anexoBoleto.CodigoContaPagar = Convert.ToInt32(dt_conta_apagar.Rows[0]["cd_conta_pagar"]);
                                            anexoBoleto.CodigoTipoAnexo = Convert.ToInt32(dt_tipo_anexo2.Rows[0]["cd_tipo_anexo"]);
                                            anexoBoleto.CodigoUsuario = CodigoUsuario;
                                            anexoBoleto.Inserir();
                                            Count_Registrados++;
                                        }
                                        catch (Exception ex)
                                        {
                                            if (ex.Message.Contains(@"401"))
                                            {
                                                Count_Rejeitados++;
                                                strRetorno += "Não foi possível acessar o Servidor Pipefy: " + idCard + "<BR>";
                                                auxSystax.RegistraLog("PIPEFY", (int)LogFuncionalidade.Integracao, DateTime.Now, "Integração Pipefy", "NOK", "Falha ao efetuar o download do anexo por problema ao acessar o servidor pipefy.", ex.Message, "Código do Card: " + idCard + ".");
                                                continue;
                                            }
                                            Count_Rejeitados++;
                                            strRetorno += "Não foi possível efetuar o download do Anexo do boleto: " + idCard + "<BR>";
                                            auxSystax.RegistraLog("PIPEFY", (int)LogFuncionalidade.Integracao, DateTime.Now, "Integração Pipefy", "NOK", "Falha ao tentar efetuar o download do anexo.", ex.Message, "Código do Card: " + idCard + ".");
                                        }
                                    }
                                }
                                else
                                {
                                    int tamanhoTexto = ao_boleto.Length;
                                    ao_boleto = ao_boleto.Substring(0, tamanhoTexto - 1);
                                    ao_boleto = ao_boleto.Substring(1);
                                    string tipoArquivo = string.Empty;

                                    if (ao_boleto.ToUpper().Contains(".PDF"))
                                    {
                                        tipoArquivo = ".pdf";
                                    }
                                    else if (ao_boleto.ToUpper().Contains(".JPEG"))
                                    {
                                        tipoArquivo = ".jpeg";
                                    }
                                    else if (ao_boleto.ToUpper().Contains(".PNG"))
                                    {
                                        tipoArquivo = ".png";
                                    }
                                    else if (ao_boleto.ToUpper().Contains(".JPG"))
                                    {
                                        tipoArquivo = ".jpg";
                                    }
                                    else
                                    {
                                        Count_Rejeitados++;
                                        strRetorno += "Arquivo do card está em formato difenrente de .pdf/.jpeg/.png/.jpg: " + idCard + "<BR>";
                                        auxSystax.RegistraLog("PIPEFY", (int)LogFuncionalidade.Financeiro, DateTime.Now, "Integração Pipefy", "NOK", "Falha ao efetuar o download do anexo do boleto arquivo não suportado.", "Arquivo está em formato difenrente de .pdf/.jpeg/.png/.jpg", "Código do Card: " + idCard + ".");
                                    }

                                    // An empty type means the boleto was rejected above, so the
                                    // download is skipped.
                                    if (tipoArquivo != string.Empty)
                                    {
                                        try
                                        {
                                            string nomeArquivo = caminhoFisicoTemp + dt_conta_apagar.Rows[0]["cd_conta_pagar"] + "_b_" + n_ai_numero + tipoArquivo;

                                            if (File.Exists(nomeArquivo))
                                                File.Delete(nomeArquivo);

                                            using (WebClient cliente = new WebClient())
                                            {
                                                cliente.DownloadFile(ao_boleto, nomeArquivo);
                                            }

                                            // A single boleto is named without an index, for
                                            // example 501_b_NF_123.pdf, and is always inserted as
                                            // an attachment row, never as ArquivoOrigem.
                                            anexoBoleto.CaminhoAnexo = Convert.ToString(dt_conta_apagar.Rows[0]["cd_conta_pagar"]) + "_b_" + n_ai_numero + tipoArquivo;
                                            anexoBoleto.CodigoContaPagar = Convert.ToInt32(dt_conta_apagar.Rows[0]["cd_conta_pagar"]);
                                            anexoBoleto.CodigoTipoAnexo = Convert.ToInt32(dt_tipo_anexo2.Rows[0]["cd_tipo_anexo"]);
                                            anexoBoleto.CodigoUsuario = CodigoUsuario;
                                            anexoBoleto.Inserir();
                                            Count_Registrados++;
                                        }
                                        catch (Exception ex)
                                        {
                                            if (ex.Message.Contains(@"401"))
                                            {
                                                Count_Rejeitados++;
                                                strRetorno += "Não foi possível acessar o Servidor Pipefy: " + idCard + "<BR>";
                                                auxSystax.RegistraLog("PIPEFY", (int)LogFuncionalidade.Integracao, DateTime.Now, "Integração Pipefy", "NOK", "Falha ao efetuar o download do anexo do boleto por problema ao acessar o servidor pipefy.", ex.Message, "Código do Card: " + idCard + ".");
                                            }
                                            else
                                            {
                                                Count_Rejeitados++;
                                                strRetorno += "Não foi possível efetuar o download do Anexo do boleto: " + idCard + "<BR>";
                                                auxSystax.RegistraLog("PIPEFY", (int)LogFuncionalidade.Integracao, DateTime.Now, "Integração Pipefy", "NOK", "Falha ao tentar efetuar o download do anexo do boleto.", ex.Message, "Código do Card: " + idCard + ".");
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // The summary replaces strRetorno with the download and rejection counts followed
                // by the detail lines collected for this card.
                strRetorno = "Qtde de Downloads: " + Count_Registrados.ToString() + Environment.NewLine +
                             "Qtde Rejeitados: " + Count_Rejeitados.ToString() + Environment.NewLine +
                             Environment.NewLine +
                             strRetorno;
            }
        }

        /// <summary>
        /// Unlike the other paginated calls, this procedure gets pageSize before pageNumber,
        /// matching the order of this signature.
        /// </summary>
        public DataSet PesquisarContasPagarPaginada(int codigoCliente, string numeroDocumento, int pageSize,
             int pageNumber, string strSortExpression)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, "pr_conta_pagar_seleciona_paginada_vinculo_nota_lancamento",
                MinValueToNull(new object[]
                {
                        codigoCliente,
                        numeroDocumento,
                        pageSize,
                        pageNumber,
                        strSortExpression,
                }));
        }

        public int AlteraContaPagarCheque(int codigoParcela, int cdContaReceberParcela, int tipo)
        {
            // Returns the procedure's scalar result as an int. A null result becomes 0 through
            // Convert.ToInt32, while a DBNull would throw.
            return Convert.ToInt32(SqlHelper.ExecuteScalar(v_connectionstring, "pr_conta_pagar_altera_cheque"
                                           , MinValueToNull(new object[]
                                                {
                                                    codigoParcela,
                                                    cdContaReceberParcela,
                                                    tipo
                                                })));
        }
    }
}
