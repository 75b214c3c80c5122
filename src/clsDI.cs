/*
 * Models one import record, a DI or, when fg_duimp is set, a DUIMP, as a single business object.
 * Header values live in private fields, adições and their product lines live in two ArrayLists of
 * clsDIAdicao, and import expenses live in a DataTable. Database work goes through named stored
 * procedures: GerarXml turns the whole object into one XML document for insert and update, and the
 * three Carregar methods fill it from a result set whose first three tables are the header, the
 * adições and the product lines. CarregarViaDuimp fills the same fields from a remote DUIMP
 * service instead: it authenticates, fetches one combined JSON document, maps that onto the header
 * and the two lists, then looks each product code up in the ERP and records misses in
 * ItensNaoResolvidos. Unset values carry sentinels set by the constructor (int.MinValue, -1, empty
 * string, DateTime.MinValue), and much of the code branches on them.
 */
using System;
using System.Data;
using System.Xml;
using System.Collections;
using System.Collections.Generic;
using System.IO;

using lormero.AcessoDados;

namespace lormero.Negocio
{
    /// <summary>
    /// v_connectionstring and the CarregaDataRow*, MinValueToNull helpers are not declared here, so
    /// they come from clsBase. Every public method except ResolverCodigoItemDuimp talks either to
    /// the database or to the DUIMP service.
    /// </summary>
    public class clsDI : clsBase, Interfaces.IclsDI
    {
        #region VARIAVEIS

        /// <summary>
        /// Stored procedure names. Inserir, Alterar, Excluir, Pesquisar and the three Carregar
        /// methods each call exactly one of these, and only the name differs between the insert and
        /// update calls.
        /// </summary>
        private const string c_pr_inclui = "pr_di_inclui";
        private const string c_pr_altera = "pr_di_altera";
        private const string c_pr_seleciona = "pr_di_seleciona";
        private const string c_pr_seleciona_paginada = "pr_di_seleciona_paginada";
        private const string c_pr_exclui = "pr_di_exclui";

        /// <summary>
        /// Used only by InserirDuimp, which sends the same GerarXml document as Inserir to this
        /// procedure instead.
        /// </summary>
        private const string c_pr_inclui_duimp = "pr_duimp_inclui";
        
        /// <summary>
        /// The backing fields below start at sentinels in the constructor: int.MinValue for codes,
        /// -1 for amounts, string.Empty for text and DateTime.MinValue for dates. Code further down
        /// tests for exactly these values to tell "not filled" from a real value.
        /// </summary>
        private int v_cd_di;
        private string v_nr_DI;
        private string v_nr_referencia;
        private string v_ds_moeda_negociada;
        private DateTime v_dt_registro_di;
        private string v_ds_local_desembaraco;
        private string v_ds_uf_desembaraco;
        private DateTime v_dt_desembaraco;
        private string v_nr_codigo_exportador;
        private decimal v_vlr_frete;
        private decimal v_vlr_frete_euro;
        private decimal v_vlr_seguro;
        private ArrayList v_di_adicao;
        /// <summary>
        /// Set only by the Carregar methods from the fg_utilizada column; there is no setter, so
        /// callers can read it through Utilizada but cannot change it.
        /// </summary>
        private bool v_fg_utilizada;
        /// <summary>
        /// Exposed as QtdeTotal. ParsearEPreencherDuimp overwrites it with the summed net weight of
        /// the items when it is still -1 or 0.
        /// </summary>
        protected decimal v_nr_quantidade;
        /// <summary>
        /// Holds one clsDIAdicao per product line, kept apart from v_di_adicao. GerarXml writes
        /// these with GerarXmlProduto rather than GerarXml.
        /// </summary>
        private ArrayList v_di_adicao_produto;
        /// <summary>
        /// -1 means no rate was loaded or parsed. The TaxaMoedaEstrangeira getter hides that
        /// sentinel by reporting 1, but GerarXml writes the raw field.
        /// </summary>
        private decimal v_vlr_taxa_moeda_estrangeira;
        /// <summary>
        /// Same -1 convention as the foreign-currency rate; the TaxaDolarEuro getter reports 1 in
        /// its place.
        /// </summary>
        private decimal v_vlr_taxa_conversao_dolar_euro;
        protected decimal v_vlr_taxa_siscomex;
        protected decimal v_vlr_despesasaduaneiras;
        protected decimal v_vlr_outras_despesas;
        private int v_cd_fornecedor;
        private int v_ind_via_transporte;
        private string v_nr_cnpj_encomendante;
        private string v_cd_uf_encomendante;
        private int v_ind_intermediacao;
        private bool v_fg_di_simplificada;
        private int v_cd_inventario;
        private int v_cd_condicao_faturamento;
        private int v_cd_executivo_conta;
        private int v_cd_transportadora;
        private int v_cd_operacao_fiscal;
        private int v_cd_endereco_cliente;
        private int v_nr_nota_fiscal;
        private int v_cd_telefone;

        private decimal v_nr_peso_bruto;
        private decimal v_nr_quantidade_volume;
        private string v_ds_especie;
        private int v_cd_faturamento_di;
        /// <summary>
        /// Expense rows. GerarXml reads the ds_nome_despesa and vlr_despesa columns of each row, so
        /// any table assigned here needs both columns.
        /// </summary>
        private DataTable v_dt_despesas;
        /// <summary>
        /// The five DUIMP fields from here on are filled by ParsearEPreencherDuimp and, when the
        /// result set has the columns, by Carregar(int). They are always written to the XML,
        /// sentinel or not.
        /// </summary>
        private bool v_fg_duimp;
        private int v_nr_versao_duimp;
        private string v_ds_situacao_despacho;
        private decimal v_vlr_afrmm;
        private string v_cd_fundamento_legal;
        // Lista de itens da DUIMP não resolvidos no ERP
        private List<string> v_itens_duimp_nao_resolvidos;
        /// <summary>
        /// The list is replaced by a new instance on every ResolverCodigoItemDuimp call, so a
        /// reference taken before that call will not see the new messages; read the property again
        /// afterwards.
        /// </summary>
        public List<string> ItensNaoResolvidos
        {
            get
            {
                // The constructor already creates the list. This null check only covers the field
                // being null when the getter runs, and it keeps the property from ever returning
                // null.
                if (this.v_itens_duimp_nao_resolvidos == null)
                    this.v_itens_duimp_nao_resolvidos = new List<string>();
                return this.v_itens_duimp_nao_resolvidos;
            }
        }
        #endregion
        #region PROPRIEDADES

        public decimal OutrasDespesas
        {
            get { return v_vlr_outras_despesas; }
            set { v_vlr_outras_despesas = value; }
        }
        public decimal DespesasAduaneiras
        {
            get { return v_vlr_despesasaduaneiras; }
            set { v_vlr_despesasaduaneiras = value; }
        }
        public decimal TaxaSiscomex
        {
            get { return v_vlr_taxa_siscomex; }
            set { v_vlr_taxa_siscomex = value; }
        }
        public decimal TaxaMoedaEstrangeira
        {
            // Example: after the constructor the field is -1 and the getter returns 1; after
            // parsing "DOLAR 5,1234" it returns 5.1234. A multiplication by this property
            // therefore leaves an amount unchanged while no rate is known.
            get { if (v_vlr_taxa_moeda_estrangeira != -1) { return v_vlr_taxa_moeda_estrangeira; } else { return 1; } }
            set { v_vlr_taxa_moeda_estrangeira = value; }
        }
        public decimal TaxaDolarEuro
        {
          
            // Same rule as TaxaMoedaEstrangeira: a field still at -1 is reported as 1, any other
            // value (including 0) is returned as is.
            get {if (v_vlr_taxa_conversao_dolar_euro != -1) {  return v_vlr_taxa_conversao_dolar_euro;  } else {return 1; } }
            set { v_vlr_taxa_conversao_dolar_euro = value; }
        }
        /// <summary>
        /// Read-only view of v_fg_utilizada, which only the Carregar methods fill.
        /// </summary>
        public bool Utilizada { get { return this.v_fg_utilizada; } }
        /// <summary>
        /// GerarXml casts each element to clsDIAdicao in a foreach, so anything else placed in this
        /// ArrayList makes serialization throw InvalidCastException.
        /// </summary>
        public ArrayList Adicoes
        {
            get { return this.v_di_adicao; }
            set { this.v_di_adicao = value; }
        }
        public int IDDI
        {
            get { return this.v_cd_di; }
            set { this.v_cd_di = value; }
        }
        public string NumeroDI
        {
          get { return this.v_nr_DI; }
          set { this.v_nr_DI = value; }
        }
        public string NumeroReferencia { get { return this.v_nr_referencia; } set { this.v_nr_referencia = value; } }
        public string MoedaNegociadaNome { get { return this.v_ds_moeda_negociada; } set { this.v_ds_moeda_negociada = value; } }
        public DateTime DataRegistro { get { return this.v_dt_registro_di; } set { this.v_dt_registro_di = value; } }
        public string LocalDesembaraco { get { return this.v_ds_local_desembaraco; } set { this.v_ds_local_desembaraco = value; } }
        public string UFDesembaraco { get { return this.v_ds_uf_desembaraco; } set { this.v_ds_uf_desembaraco = value; } }
        public DateTime DataDesembaraco { get { return this.v_dt_desembaraco; } set { this.v_dt_desembaraco = value; } }
        public string CodigoExportador { get { return this.v_nr_codigo_exportador; } set { this.v_nr_codigo_exportador = value; } }
        public decimal Frete { get { return this.v_vlr_frete; } set { this.v_vlr_frete = value; } }
        public decimal FreteEuro { get { return this.v_vlr_frete_euro; } set { this.v_vlr_frete_euro = value; } }
        public decimal Seguro { get { return this.v_vlr_seguro; } set { this.v_vlr_seguro = value; } }
        public decimal QtdeTotal { get { return this.v_nr_quantidade; } set { this.v_nr_quantidade = value; } }
        /// <summary>
        /// Same typing rule as Adicoes; these elements are serialized through GerarXmlProduto, and
        /// ResolverCodigoItemDuimp walks them to fill CodigoItem.
        /// </summary>
        public ArrayList AdicoesProdutos
        {
            get { return this.v_di_adicao_produto; }
            set { this.v_di_adicao_produto = value; }
        }
        public int fornecedor 
        { 
            get { return this.v_cd_fornecedor; } 
            set { this.v_cd_fornecedor = value; } 
        }
        public int ViaTransporte
        {
            get { return this.v_ind_via_transporte; }
            set { this.v_ind_via_transporte = value; }
        }
        public string CNPJencomendante
        {
            get { return this.v_nr_cnpj_encomendante; }
            set { this.v_nr_cnpj_encomendante = value; }
        }
        public string UFencomendante
        {
            get { return this.v_cd_uf_encomendante; }
            set { this.v_cd_uf_encomendante = value; }
        }
        public int Intermediacao
        {
            get { return this.v_ind_intermediacao; }
            set { this.v_ind_intermediacao = value; }
        }
        public bool DISimplificada
        {
            get { return this.v_fg_di_simplificada; }
            set { this.v_fg_di_simplificada = value; }
        }
        /// <summary>
        /// These eight codes (inventário through telefone) are read only by CarregarChaveDI among
        /// the loaders, and GerarXml does not write them, so values set here never reach the insert
        /// or update procedures.
        /// </summary>
        public int Inventario { get { return this.v_cd_inventario; } set { this.v_cd_inventario = value; } }
        public int CondicaoFaturamento { get { return this.v_cd_condicao_faturamento; } set { this.v_cd_condicao_faturamento = value; } }
        public int ExecutivoConta { get { return this.v_cd_executivo_conta; } set { this.v_cd_executivo_conta = value; } }
        public int Transportadora { get { return this.v_cd_transportadora; } set { this.v_cd_transportadora = value; } }
        public int OperacaoFiscal { get { return this.v_cd_operacao_fiscal; } set { this.v_cd_operacao_fiscal = value; } }
        public int EnderecoCliente { get { return this.v_cd_endereco_cliente; } set { this.v_cd_endereco_cliente = value; } }
        public int NumeroNotaDI { get { return this.v_nr_nota_fiscal; } set { this.v_nr_nota_fiscal = value; } }
        public int TelefoneFornecedor { get { return this.v_cd_telefone; } set { this.v_cd_telefone = value; } }

        public decimal PesoBruto
        {
            get { return this.v_nr_peso_bruto; }
            set { this.v_nr_peso_bruto = value; }
        }

        // Quantidade de Volume
        public decimal QuantidadeVolume
        {
            get { return this.v_nr_quantidade_volume; }
            set { this.v_nr_quantidade_volume = value; }
        }

        public string Especie
        {
            get { return this.v_ds_especie; }
            set { this.v_ds_especie = value; }
        }

        // Código do faturamento gerado pela DI
        public int CodigoFaturamentoDI
        {
            // Filled only by Carregar(string) when the result has a cd_faturamento_di column;
            // GerarXml does not write it.
            get { return this.v_cd_faturamento_di; }
            set { this.v_cd_faturamento_di = value; }
        }
        // Despesas da importação
        public DataTable dtDespesas
        {
            get { return this.v_dt_despesas; }
            set { this.v_dt_despesas = value; }
        }

        // Campos específicos para DUIMP
        //            como situação do despacho na importação, taxa do
        //            AFRMM (Adicional ao Frete para Renovação da Marinha Mercante)
        //            e fundamento legal do despacho.
        public bool Duimp
        {
            get { return this.v_fg_duimp; }
            set { this.v_fg_duimp = value; }
        }
        public int VersaoDUIMP
        {
            get { return this.v_nr_versao_duimp; }
            set { this.v_nr_versao_duimp = value; }
        }
        public string SituacaoDespacho
        {
            get { return this.v_ds_situacao_despacho; }
            set { this.v_ds_situacao_despacho = value; }
        }
        /// <summary>
        /// Stays at the constructor's -1 unless Carregar(int) finds a vlr_afrmm column. GerarXml
        /// writes it without mapping -1 to 0.
        /// </summary>
        public decimal AFRMM
        {
            get { return this.v_vlr_afrmm; }
            set { this.v_vlr_afrmm = value; }
        }
        public string FundamentoLegal
        {
            get { return this.v_cd_fundamento_legal; }
            set { this.v_cd_fundamento_legal = value; }
        }
        #endregion
        #region CONSTRUTORES
        /// <summary>
        /// Leaves the object in its "nothing loaded" state: every code, amount, text and date holds
        /// its sentinel, and the collections are empty but non-null so that GerarXml and the
        /// loaders can iterate them at once.
        /// </summary>
        public clsDI()
        {
            this.v_itens_duimp_nao_resolvidos = new List<string>();
            // int.MinValue is the "no code" marker; GerarXml still writes it as cd_di, so an
            // insert with a fresh object sends that value to the procedure.
            this.v_cd_di = int.MinValue;
            this.v_nr_DI = string.Empty;
            this.v_nr_referencia = string.Empty;
            this.v_ds_moeda_negociada = string.Empty;
            this.v_dt_registro_di = DateTime.MinValue;
            this.v_ds_local_desembaraco = string.Empty;
            this.v_ds_uf_desembaraco = string.Empty;
            this.v_dt_desembaraco = DateTime.MinValue;
            this.v_nr_codigo_exportador = string.Empty;
            // Amounts start at -1. GerarXml turns -1 into 0 for frete, frete euro, seguro, taxa
            // Siscomex and the two expense totals, but writes the other -1 amounts as they are.
            this.v_vlr_frete = -1;
            this.v_vlr_frete_euro = -1;
            this.v_vlr_seguro = -1;
            // Both adição lists start empty rather than null, which keeps the foreach loops in
            // GerarXml and the Add calls in the loaders from failing.
            this.v_di_adicao = new ArrayList();
            this.v_fg_utilizada = false;
            this.v_nr_quantidade = -1;
            this.v_di_adicao_produto = new ArrayList();
            this.v_vlr_taxa_moeda_estrangeira = -1;
            this.v_vlr_taxa_conversao_dolar_euro = -1;
            this.v_vlr_taxa_siscomex = -1;
            this.v_vlr_despesasaduaneiras = -1;
            this.v_vlr_outras_despesas = -1;
            this.v_cd_fornecedor = int.MinValue;
            this.v_cd_uf_encomendante = string.Empty;
            this.v_ind_via_transporte = int.MinValue;
            this.v_nr_cnpj_encomendante = string.Empty;
            this.v_ind_intermediacao = int.MinValue;
            this.v_fg_di_simplificada = false;
            this.v_cd_inventario = int.MinValue;
            this.v_cd_condicao_faturamento = int.MinValue;
            this.v_cd_executivo_conta = int.MinValue;
            this.v_cd_transportadora = int.MinValue;
            this.v_nr_nota_fiscal = int.MinValue;
            this.v_cd_telefone = int.MinValue;
            this.v_nr_peso_bruto = -1;
            this.v_nr_quantidade_volume = -1;
            this.v_ds_especie = string.Empty;
            // An empty table with no columns; GerarXml skips the expense element while it has no
            // rows, so the missing columns are never read.
            this.v_dt_despesas = new DataTable();
            this.v_fg_duimp = false;
            this.v_nr_versao_duimp = int.MinValue;
            this.v_ds_situacao_despacho = string.Empty;
            this.v_vlr_afrmm = -1;
            this.v_cd_fundamento_legal = string.Empty;
            this.v_itens_duimp_nao_resolvidos = new List<string>();
        }
        #endregion
        #region MÉTODOS

        /// <summary>
        /// Sends the whole object as one XML string together with the user code to the insert
        /// procedure. Nothing is read back, so v_cd_di is not updated here.
        /// </summary>
        public void Inserir(int codigoUsuario)
        {
            SqlHelper.ExecuteNonQuery(this.v_connectionstring, c_pr_inclui,
                MinValueToNull(GerarXml(),
                               codigoUsuario));
        }
        
        /// <summary>
        /// Insere DUIMP no sistema
        /// </summary>
        /// <param name="codigoUsuario">Código do usuário que está inserindo</param>
        public void InserirDuimp(int codigoUsuario)
        {
            // Same document as Inserir; only the procedure differs. Nothing in this method sets
            // fg_duimp, so the flag sent is whatever the object holds.
            SqlHelper.ExecuteNonQuery(this.v_connectionstring, c_pr_inclui_duimp,
                MinValueToNull(GerarXml(),
                               codigoUsuario));
        }
        /// <summary>
        /// Update goes through the same GerarXml output as insert, so cd_di inside the document is
        /// what identifies the row; it must have been loaded or set before the call.
        /// </summary>
        public void Alterar(int codigoUsuario)
        {
            SqlHelper.ExecuteNonQuery(this.v_connectionstring, c_pr_altera,
                MinValueToNull(GerarXml(),
                               codigoUsuario));
        }
        /// <summary>
        /// Builds one document shaped as xml &gt; dado_di, with the header values first, then an
        /// optional expense block, then every adição and every product line written by the
        /// clsDIAdicao objects into the same writer.
        /// </summary>
        public string GerarXml()
        {
            // The XmlWriter writes into this StringWriter, whose accumulated text is returned at
            // the end.
            StringWriter w = new StringWriter();
            XmlWriter x = new XmlTextWriter(w);

            // The outer element is literally named "xml"; all data sits under its single dado_di
            // child.
            x.WriteStartElement("xml");
            x.WriteStartElement("dado_di");

            // Every header value is passed to clsUtil.EscreverAtributo on the open dado_di element
            // before any child element is started, so new header fields belong in this block and
            // not after the expense or adição output.
            clsUtil.EscreverAtributo(x, "cd_di", this.v_cd_di);
            clsUtil.EscreverAtributo(x, "nr_DI", this.v_nr_DI);
            clsUtil.EscreverAtributo(x, "nr_referencia", this.v_nr_referencia);
            clsUtil.EscreverAtributo(x, "ds_moeda_negociada", this.v_ds_moeda_negociada);
            clsUtil.EscreverAtributo(x, "dt_registro_di", this.v_dt_registro_di);
            clsUtil.EscreverAtributo(x, "ds_local_desembaraco", this.v_ds_local_desembaraco);
            clsUtil.EscreverAtributo(x, "ds_uf_desembaraco", this.v_ds_uf_desembaraco);
            clsUtil.EscreverAtributo(x, "dt_desembaraco", this.v_dt_desembaraco);
            clsUtil.EscreverAtributo(x, "nr_codigo_exportador", this.v_nr_codigo_exportador);
            // Example: a freight never set stays -1 and goes out as 0; a loaded 1234.56 goes out
            // as 1234.56. The same mapping is applied to seguro, taxa Siscomex and the two expense
            // totals below.
            clsUtil.EscreverAtributo(x, "vlr_frete", this.v_vlr_frete == -1 ? 0 : this.v_vlr_frete);
            clsUtil.EscreverAtributo(x, "vlr_frete_euro", this.v_vlr_frete_euro == -1 ? 0 : this.v_vlr_frete_euro);
            clsUtil.EscreverAtributo(x, "vlr_seguro", this.v_vlr_seguro == -1 ? 0 : this.v_vlr_seguro);
            // Quantity is written raw, so an object that was never loaded or parsed sends -1 here,
            // not 0.
            clsUtil.EscreverAtributo(x, "nr_quantidade", this.v_nr_quantidade);
            clsUtil.EscreverAtributo(x, "vlr_taxa_siscomex", this.v_vlr_taxa_siscomex == -1 ? 0 : this.v_vlr_taxa_siscomex);
            // Both exchange rates are written from the fields, not the getters, so an unset rate
            // goes out as -1 rather than the 1 the properties report.
            clsUtil.EscreverAtributo(x, "vlr_taxa_moeda_estrangeira", this.v_vlr_taxa_moeda_estrangeira);
            clsUtil.EscreverAtributo(x, "vlr_taxa_conversao_dolar_euro", this.v_vlr_taxa_conversao_dolar_euro);
            clsUtil.EscreverAtributo(x, "vlr_despesas_aduaneiras", this.v_vlr_despesasaduaneiras == -1 ? 0 : this.v_vlr_despesasaduaneiras);
            clsUtil.EscreverAtributo(x, "vlr_outras_despesas", this.v_vlr_outras_despesas == -1 ? 0 : this.v_vlr_outras_despesas);
            clsUtil.EscreverAtributo(x, "cd_fornecedor", this.v_cd_fornecedor);
            clsUtil.EscreverAtributo(x, "cd_uf_encomendante", this.v_cd_uf_encomendante);
            clsUtil.EscreverAtributo(x, "ind_via_transporte", this.v_ind_via_transporte);
            clsUtil.EscreverAtributo(x, "nr_cnpj_encomendante", this.v_nr_cnpj_encomendante);
            clsUtil.EscreverAtributo(x, "ind_intermediacao", this.v_ind_intermediacao);
            clsUtil.EscreverAtributo(x, "fg_di_simplificada", this.v_fg_di_simplificada);
            // Peso bruto, quantidade de volume, versão DUIMP and AFRMM also go out raw, sentinel
            // included.
            clsUtil.EscreverAtributo(x, "nr_peso_bruto", this.v_nr_peso_bruto);
            clsUtil.EscreverAtributo(x, "nr_quantidade_volume", this.v_nr_quantidade_volume);
            clsUtil.EscreverAtributo(x, "ds_especie", this.v_ds_especie);
            clsUtil.EscreverAtributo(x, "fg_duimp", this.v_fg_duimp);
            clsUtil.EscreverAtributo(x, "nr_versao_duimp", this.v_nr_versao_duimp);
            clsUtil.EscreverAtributo(x, "ds_situacao_despacho", this.v_ds_situacao_despacho);
            clsUtil.EscreverAtributo(x, "vlr_afrmm", this.v_vlr_afrmm);
            clsUtil.EscreverAtributo(x, "cd_fundamento_legal", this.v_cd_fundamento_legal);

            // Serializa tabela de despesas da importação para XML
            if (this.v_dt_despesas != null && this.v_dt_despesas.Rows.Count > 0)
            {
                // The wrapper element is written only when the table has at least one row; a table
                // whose rows are all filtered out still produces an empty wrapper.
                x.WriteStartElement("dados_despesas_importacao");
                for (int iDesp = 0; iDesp < this.v_dt_despesas.Rows.Count; iDesp++)
                {
                    // A row is written only when its vlr_despesa text differs from the text of
                    // decimal -1 ("-1") and its ds_nome_despesa is not empty. Example: a row
                    // ("Armazenagem", 150) is written; a row ("", 150) or ("Armazenagem", -1) is
                    // left out.
                    if (!this.v_dt_despesas.Rows[iDesp]["vlr_despesa"].ToString().Equals(((decimal)-1).ToString())
                        && !this.v_dt_despesas.Rows[iDesp]["ds_nome_despesa"].ToString().Equals(string.Empty))
                    {
                        // One child element per kept row, holding the expense name and value as
                        // passed to EscreverAtributo.
                        x.WriteStartElement("dado_despesa_importacao");
                        clsUtil.EscreverAtributo(x, "ds_nome_despesa", this.v_dt_despesas.Rows[iDesp]["ds_nome_despesa"]);
                        clsUtil.EscreverAtributo(x, "vlr_despesa", this.v_dt_despesas.Rows[iDesp]["vlr_despesa"]);
                        x.WriteEndElement();
                    }
                }
                x.WriteEndElement();
            }

            // Each adição writes its own content into the same writer, inside dado_di, after the
            // expense block.
            foreach (clsDIAdicao item in this.v_di_adicao)
            {
                item.GerarXml(x);
            }

            // Product lines follow all adições. They use GerarXmlProduto, so the same clsDIAdicao
            // type is serialized in two different shapes depending on which list holds it.
            foreach (clsDIAdicao item in this.v_di_adicao_produto)
            {
                item.GerarXmlProduto(x);
            }

            // The first call closes dado_di and the second closes the root; any element an adição
            // leaves open would shift these.
            x.WriteEndElement();
            x.WriteEndElement();
            // Closing the XmlWriter flushes pending output into the StringWriter;
            // StringWriter.ToString still returns the text after it has been closed.
            x.Close();

            // The document is returned as text, not as an XmlDocument, which is the form the three
            // write procedures receive.
            return w.ToString();
        }
        /// <summary>
        /// Deletes by the code passed in, not by v_cd_di, so the object's own state is neither used
        /// nor cleared.
        /// </summary>
        public void Excluir(int codigoDI, int codigoUsuario)
        {
            SqlHelper.ExecuteNonQuery(this.v_connectionstring, c_pr_exclui,
                MinValueToNull(codigoDI,
                               codigoUsuario));
        }
        /// <summary>
        /// Paged search. The nine arguments are passed on in their declared order, so a change to
        /// the procedure's parameter list must be matched here.
        /// </summary>
        public DataSet Pesquisar(string numeroDI,
                                 DateTime dataregistroinicial,
                                 DateTime dataregistrofinal,
                                 DateTime datadesembaracoinicial,
                                 DateTime datadesembaracofinal,
                                 string numeroReferencia,
                                 int pageSize,
                                 int pageNumber,
                                 string strSortExpression)
        {
            // The DataSet comes straight from the procedure; how its tables are laid out is up to
            // the procedure.
            return SqlHelper.ExecuteDataset(this.v_connectionstring, c_pr_seleciona_paginada,
                MinValueToNull(numeroDI, 
                               dataregistroinicial, 
                               dataregistrofinal,
                               datadesembaracoinicial,
                               datadesembaracofinal,
                               numeroReferencia, 
                               pageSize, 
                               pageNumber, 
                               strSortExpression));
        }
        /// <summary>
        /// Loads by internal code. The procedure receives three lookup values (code, number, key)
        /// and this overload fills only the first.
        /// </summary>
        public void Carregar(int codigoDI)
        {
            // The other two slots are null; Carregar(string) and CarregarChaveDI fill the second
            // and third slot respectively.
            DataSet r = SqlHelper.ExecuteDataset(this.v_connectionstring, c_pr_seleciona,
                MinValueToNull(new object[] { codigoDI, null, null }));

            // An empty first table means no match; the exception carries a fixed message and
            // nothing on the object has been changed yet.
            if (r.Tables[0].Rows.Count == 0)
            {
                throw new Exception("DI não encontrada!");
            }

            // Only the first header row is read even if the procedure returns more than one.
            DataRow l = r.Tables[0].Rows[0];

            this.v_cd_di = CarregaDataRowInt(l, "cd_di");
            this.v_nr_DI = CarregaDataRowString(l, "nr_DI");
            this.v_nr_referencia = CarregaDataRowString(l, "nr_referencia");
            // The Contains guards let the row load whether or not the procedure returns
            // ds_moeda_negociada and the DUIMP columns; a missing column leaves the field at its
            // current value.
            if (l.Table.Columns.Contains("ds_moeda_negociada"))
            {
                this.v_ds_moeda_negociada = CarregaDataRowString(l, "ds_moeda_negociada");
            }
            this.v_dt_registro_di = CarregaDataRowDateTime(l, "dt_registro_di");
            this.v_ds_local_desembaraco = CarregaDataRowString(l, "ds_local_desembaraco");
            this.v_ds_uf_desembaraco = CarregaDataRowString(l, "ds_uf_desembaraco");
            this.v_dt_desembaraco = CarregaDataRowDateTime(l, "dt_desembaraco");
            this.v_nr_codigo_exportador = CarregaDataRowString(l, "nr_codigo_exportador");
            this.v_vlr_frete = CarregaDataRowDecimal(l, "vlr_frete");
            this.v_vlr_frete_euro = CarregaDataRowDecimal(l, "vlr_frete_euro");
            this.v_vlr_seguro = CarregaDataRowDecimal(l, "vlr_seguro");
            // The only place, together with the other two loaders, where the utilizada flag gets a
            // value.
            this.v_fg_utilizada = CarregaDataRowBoolean(l, "fg_utilizada");
            this.v_nr_quantidade = CarregaDataRowDecimal(l, "nr_quantidade");
            this.v_vlr_taxa_siscomex = CarregaDataRowDecimal(l, "vlr_taxa_siscomex");
            this.v_vlr_taxa_moeda_estrangeira = CarregaDataRowDecimal(l, "vlr_taxa_moeda_estrangeira");
            this.v_vlr_taxa_conversao_dolar_euro = CarregaDataRowDecimal(l, "vlr_taxa_conversao_dolar_euro");
            this.v_vlr_despesasaduaneiras = CarregaDataRowDecimal(l, "vlr_despesas_aduaneiras");
            this.v_vlr_outras_despesas = CarregaDataRowDecimal(l, "vlr_outras_despesas");
            this.v_cd_fornecedor = CarregaDataRowInt(l, "cd_fornecedor");
            this.v_cd_uf_encomendante = CarregaDataRowString(l, "cd_uf_encomendante");
            this.v_ind_via_transporte = CarregaDataRowInt(l, "ind_via_transporte");
            this.v_nr_cnpj_encomendante = CarregaDataRowString(l, "nr_cnpj_encomendante");
            this.v_ind_intermediacao = CarregaDataRowInt(l, "ind_intermediacao");
            this.v_fg_di_simplificada = CarregaDataRowBoolean(l, "fg_di_simplificada");
            this.v_nr_peso_bruto = CarregaDataRowDecimal(l, "nr_peso_bruto");
            this.v_nr_quantidade_volume = CarregaDataRowDecimal(l, "nr_quantidade_volume");
            this.v_ds_especie = CarregaDataRowString(l, "ds_especie");
            // fg_duimp is read only when the column exists; otherwise the flag keeps its prior
            // value, false on a fresh object.
            if (l.Table.Columns.Contains("fg_duimp"))
            {
                this.v_fg_duimp = CarregaDataRowBoolean(l, "fg_duimp");
            }
            if (l.Table.Columns.Contains("fg_duimp"))
            {
                this.v_fg_duimp = CarregaDataRowBoolean(l, "fg_duimp");
            }
            // Versão, situação, AFRMM and fundamento legal are read only by this overload; the
            // number and key loaders leave them at their current values.
            if (l.Table.Columns.Contains("nr_versao_duimp"))
            {
                this.v_nr_versao_duimp = CarregaDataRowInt(l, "nr_versao_duimp");
            }
            if (l.Table.Columns.Contains("ds_situacao_despacho"))
            {
                this.v_ds_situacao_despacho = CarregaDataRowString(l, "ds_situacao_despacho");
            }
            if (l.Table.Columns.Contains("vlr_afrmm"))
            {
                this.v_vlr_afrmm = CarregaDataRowDecimal(l, "vlr_afrmm");
            }
            if (l.Table.Columns.Contains("cd_fundamento_legal"))
            {
                this.v_cd_fundamento_legal = CarregaDataRowString(l, "cd_fundamento_legal");
            }

            // Table 1 holds adições; each row goes in the first constructor argument. Add appends,
            // so loading twice into one object duplicates the entries.
            foreach (DataRow drAdicao in r.Tables[1].Rows)
            {
                clsDIAdicao item = new clsDIAdicao(drAdicao, null);
                this.v_di_adicao.Add(item);
            }

            // Table 2 holds product lines, passed as the second constructor argument, and goes
            // into the separate product list.
            foreach (DataRow drAdicaoProduto in r.Tables[2].Rows)
            {
                clsDIAdicao item = new clsDIAdicao(null, drAdicaoProduto);
                this.v_di_adicao_produto.Add(item);
            }

            // Carrega despesas da importação
            if (r.Tables.Count > 3 && r.Tables[3].Rows.Count > 0)
            {
                // The expense table is taken from a fourth result table only when it exists and
                // has rows; otherwise the existing (empty on a fresh object) table stays.
                this.v_dt_despesas = r.Tables[3];
            }

            // The DataSet is released only on the normal path; the adição objects were built from
            // its rows before this point.
            r.Dispose();
        }
        /// <summary>
        /// Loads by DI number. Besides the common fields it reads cd_faturamento_di when present,
        /// but not the DUIMP detail columns or the expense table.
        /// </summary>
        public void Carregar(string numeroDI)
        {
            // The number goes in the second lookup slot, with code and key null.
            DataSet r = SqlHelper.ExecuteDataset(this.v_connectionstring, c_pr_seleciona,
                MinValueToNull(new object[] { null, numeroDI, null }));

            if (r.Tables[0].Rows.Count == 0)
            {
                throw new Exception("DI não encontrada!");
            }

            DataRow l = r.Tables[0].Rows[0];

            this.v_cd_di = CarregaDataRowInt(l, "cd_di");
            this.v_nr_DI = CarregaDataRowString(l, "nr_DI");
            this.v_nr_referencia = CarregaDataRowString(l, "nr_referencia");
            if (l.Table.Columns.Contains("ds_moeda_negociada"))
            {
                this.v_ds_moeda_negociada = CarregaDataRowString(l, "ds_moeda_negociada");
            }
            this.v_dt_registro_di = CarregaDataRowDateTime(l, "dt_registro_di");
            this.v_ds_local_desembaraco = CarregaDataRowString(l, "ds_local_desembaraco");
            this.v_ds_uf_desembaraco = CarregaDataRowString(l, "ds_uf_desembaraco");
            this.v_dt_desembaraco = CarregaDataRowDateTime(l, "dt_desembaraco");
            this.v_nr_codigo_exportador = CarregaDataRowString(l, "nr_codigo_exportador");
            this.v_vlr_frete = CarregaDataRowDecimal(l, "vlr_frete");
            this.v_vlr_frete_euro = CarregaDataRowDecimal(l, "vlr_frete_euro");
            this.v_vlr_seguro = CarregaDataRowDecimal(l, "vlr_seguro");
            this.v_fg_utilizada = CarregaDataRowBoolean(l, "fg_utilizada");
            this.v_nr_quantidade = CarregaDataRowDecimal(l, "nr_quantidade");

            this.v_vlr_taxa_siscomex = CarregaDataRowDecimal(l, "vlr_taxa_siscomex");
            this.v_vlr_taxa_moeda_estrangeira = CarregaDataRowDecimal(l, "vlr_taxa_moeda_estrangeira");
            this.v_vlr_taxa_conversao_dolar_euro = CarregaDataRowDecimal(l, "vlr_taxa_conversao_dolar_euro");
            this.v_vlr_despesasaduaneiras = CarregaDataRowDecimal(l, "vlr_despesas_aduaneiras");
            this.v_vlr_outras_despesas = CarregaDataRowDecimal(l, "vlr_outras_despesas");
            this.v_cd_fornecedor = CarregaDataRowInt(l, "cd_fornecedor");
            this.v_cd_uf_encomendante = CarregaDataRowString(l, "cd_uf_encomendante");
            this.v_ind_via_transporte = CarregaDataRowInt(l, "ind_via_transporte");
            this.v_nr_cnpj_encomendante = CarregaDataRowString(l, "nr_cnpj_encomendante");
            this.v_ind_intermediacao = CarregaDataRowInt(l, "ind_intermediacao");
            this.v_fg_di_simplificada = CarregaDataRowBoolean(l, "fg_di_simplificada");

            this.v_nr_peso_bruto = CarregaDataRowDecimal(l, "nr_peso_bruto");
            this.v_nr_quantidade_volume = CarregaDataRowDecimal(l, "nr_quantidade_volume");
            this.v_ds_especie = CarregaDataRowString(l, "ds_especie");

            if (l.Table.Columns.Contains("fg_duimp"))
            {
                this.v_fg_duimp = CarregaDataRowBoolean(l, "fg_duimp");
            }

            // The only loader that reads the billing code.
            if (l.Table.Columns.Contains("cd_faturamento_di"))
            {
                this.v_cd_faturamento_di = CarregaDataRowInt(l, "cd_faturamento_di");
            }

            foreach (DataRow drAdicao in r.Tables[1].Rows)
            {
                clsDIAdicao item = new clsDIAdicao(drAdicao, null);
                this.v_di_adicao.Add(item);
            }

            foreach (DataRow drAdicaoProduto in r.Tables[2].Rows)
            {
                clsDIAdicao item = new clsDIAdicao(null, drAdicaoProduto);
                this.v_di_adicao_produto.Add(item);
            }

            // As in Carregar(int), tables 1 and 2 must both be present, since they are indexed
            // without a count check.
            r.Dispose();
        }
        /// <summary>
        /// Loads by reference key, placed in the third lookup slot. This overload also reads the
        /// inventory, billing, carrier, fiscal operation, address, invoice and phone codes that the
        /// other two loaders skip.
        /// </summary>
        public void CarregarChaveDI(string ChaveDI)
        {
            // Code and number slots are null; only ChaveDI selects the row.
            DataSet r = SqlHelper.ExecuteDataset(this.v_connectionstring, c_pr_seleciona,
                MinValueToNull(new object[] { null, null, ChaveDI }));

            if (r.Tables[0].Rows.Count == 0)
            {
                // Same empty-result check as the other loaders, with a message that names the
                // reference key.
                throw new Exception("Chave de referência da DI, não encontrada!");
            }

            DataRow l = r.Tables[0].Rows[0];

            this.v_cd_di = CarregaDataRowInt(l, "cd_di");
            this.v_nr_DI = CarregaDataRowString(l, "nr_DI");
            if (l.Table.Columns.Contains("ds_moeda_negociada"))
            {
                this.v_ds_moeda_negociada = CarregaDataRowString(l, "ds_moeda_negociada");
            }
            this.v_nr_referencia = CarregaDataRowString(l, "nr_referencia");
            this.v_dt_registro_di = CarregaDataRowDateTime(l, "dt_registro_di");
            this.v_ds_local_desembaraco = CarregaDataRowString(l, "ds_local_desembaraco");
            this.v_ds_uf_desembaraco = CarregaDataRowString(l, "ds_uf_desembaraco");
            this.v_dt_desembaraco = CarregaDataRowDateTime(l, "dt_desembaraco");
            this.v_nr_codigo_exportador = CarregaDataRowString(l, "nr_codigo_exportador");
            this.v_vlr_frete = CarregaDataRowDecimal(l, "vlr_frete");
            this.v_vlr_frete_euro = CarregaDataRowDecimal(l, "vlr_frete_euro");
            this.v_vlr_seguro = CarregaDataRowDecimal(l, "vlr_seguro");
            this.v_fg_utilizada = CarregaDataRowBoolean(l, "fg_utilizada");
            this.v_nr_quantidade = CarregaDataRowDecimal(l, "nr_quantidade");

            this.v_vlr_taxa_siscomex = CarregaDataRowDecimal(l, "vlr_taxa_siscomex");
            this.v_vlr_taxa_moeda_estrangeira = CarregaDataRowDecimal(l, "vlr_taxa_moeda_estrangeira");
            this.v_vlr_taxa_conversao_dolar_euro = CarregaDataRowDecimal(l, "vlr_taxa_conversao_dolar_euro");
            this.v_vlr_despesasaduaneiras = CarregaDataRowDecimal(l, "vlr_despesas_aduaneiras");
            this.v_vlr_outras_despesas = CarregaDataRowDecimal(l, "vlr_outras_despesas");
            this.v_cd_fornecedor = CarregaDataRowInt(l, "cd_fornecedor");
            this.v_cd_uf_encomendante = CarregaDataRowString(l, "cd_uf_encomendante");
            this.v_ind_via_transporte = CarregaDataRowInt(l, "ind_via_transporte");
            this.v_nr_cnpj_encomendante = CarregaDataRowString(l, "nr_cnpj_encomendante");
            this.v_ind_intermediacao = CarregaDataRowInt(l, "ind_intermediacao");
            this.v_fg_di_simplificada = CarregaDataRowBoolean(l, "fg_di_simplificada");
            // These columns are read without a Contains guard, so the procedure must return all of
            // them for this overload.
            this.v_cd_inventario = CarregaDataRowInt(l, "cd_inventario");
            this.v_cd_condicao_faturamento = CarregaDataRowInt(l, "cd_condicao_faturamento");
            this.v_cd_executivo_conta = CarregaDataRowInt(l, "cd_executivo_conta");
            this.v_cd_transportadora = CarregaDataRowInt(l, "cd_transportadora");
            this.v_cd_operacao_fiscal = CarregaDataRowInt(l, "cd_operacao_fiscal");
            this.v_cd_endereco_cliente = CarregaDataRowInt(l, "cd_endereco_cliente");
            this.v_nr_nota_fiscal = CarregaDataRowInt(l, "nr_nota_fiscal");
            this.v_cd_telefone = CarregaDataRowInt(l, "cd_telefone");
            this.v_nr_peso_bruto = CarregaDataRowDecimal(l, "nr_peso_bruto");
            this.v_nr_quantidade_volume = CarregaDataRowDecimal(l, "nr_quantidade_volume");
            this.v_ds_especie = CarregaDataRowString(l, "ds_especie");
            if (l.Table.Columns.Contains("fg_duimp"))
            {
                this.v_fg_duimp = CarregaDataRowBoolean(l, "fg_duimp");
            }

            foreach (DataRow drAdicao in r.Tables[1].Rows)
            {
                clsDIAdicao item = new clsDIAdicao(drAdicao, null);
                this.v_di_adicao.Add(item);
            }

            foreach (DataRow drAdicaoProduto in r.Tables[2].Rows)
            {
                clsDIAdicao item = new clsDIAdicao(null, drAdicaoProduto);
                this.v_di_adicao_produto.Add(item);
            }

            r.Dispose();
        }
        
        /// <summary>
        /// Carrega DUIMP diretamente via serviço
        /// Consulta o serviço ConexaoDuimp e preenche todos os campos
        /// </summary>
        /// <param name="numeroDuimp">Número da DUIMP</param>
        /// <param name="versaoDuimp">Versão da DUIMP (1, 2, 3...)</param>
        /// <param name="clientId">Client ID ECAC</param>
        /// <param name="clientSecret">Client Secret ECAC</param>
        /// <param name="pastaEmpresa">Caminho da pasta de certificados da empresa</param>
        /// <param name="senhaCertificado">Senha do certificado PFX</param>
        /// <param name="ambiente">Ambiente: "dev" ou "prd"</param>
        /// <param name="urlServico">URL do ConexaoDuimp.asmx</param>
        public void CarregarViaDuimp(
            string numeroDuimp,
            string versaoDuimp,
            string clientId,
            string clientSecret,
            string pastaEmpresa,
            string senhaCertificado,
            string ambiente,
            string urlServico)
        {
            // Passo 1: Autenticar e obter tokens de segurança
            CredenciaisDuimp credenciais = AutenticarNoServico(clientId, clientSecret, pastaEmpresa, senhaCertificado, ambiente, urlServico);

            // Passo 2: Consultar DUIMP completa (DadosGerais + Itens num único JSON)
            string jsonDuimpCompleta = ConsultarDuimpCompletaNoServico(credenciais.SetToken, credenciais.CsrfToken, numeroDuimp, versaoDuimp, ambiente, urlServico);

            // Passo 3: Preencher dados gerais da DUIMP
            ParsearEPreencherDuimp(jsonDuimpCompleta, numeroDuimp, versaoDuimp);

            // Passo 4: Resolver código de cada item no ERP
            ResolverCodigoItemDuimp();
        }

        /// <summary>
        /// First step of CarregarViaDuimp. It returns the tokens that the consult call needs, so it
        /// must run before ConsultarDuimpCompletaNoServico. Any failure is raised as an Exception
        /// carrying the service's message or a fixed text.
        /// </summary>
        private CredenciaisDuimp AutenticarNoServico(string clientId, string clientSecret, string pastaEmpresa, string senhaCertificado, string ambiente, string urlServico)
        {
            // A new service proxy is created for each call; nothing is kept between authentication
            // and consultation except the returned tokens.
            lormero.Negocio.ConexaoDuimp.ConexaoDuimp conexaoDuimp = new lormero.Negocio.ConexaoDuimp.ConexaoDuimp();

            // Autentica no ambiente de produção com o certificado da empresa
            string resultado = conexaoDuimp.AutenticarProducao(pastaEmpresa, senhaCertificado);

            // An empty or null reply is treated as failure before any parsing is attempted.
            if (string.IsNullOrEmpty(resultado))
                throw new Exception("Resposta vazia do serviço de autenticação DUIMP.");

            // Parsear resultado JSON para extrair tokens
            Hashtable autenticacao = ConverterParaHashtable(resultado);
            // The reply must be a JSON object; text that Json.NET cannot read into a Hashtable
            // gives null here.
            if (autenticacao == null)
                throw new Exception("Resposta inválida do serviço de autenticação DUIMP.");

            // Verificar se a autenticação foi bem-sucedida
            bool sucesso = false;
            // The key is looked up ignoring case, so "sucesso" and "Sucesso" both work.
            object objSucesso = ObterValorCaseInsensitive(autenticacao, "Sucesso");
            if (objSucesso != null)
            {
                // Example: a JSON true arrives as the boolean true, whose text "True" parses; "1"
                // is also accepted; "0", "false", "sim" or a missing key all leave sucesso false.
                bool.TryParse(objSucesso.ToString(), out sucesso);
                if (!sucesso && objSucesso.ToString() == "1")
                    sucesso = true;
            }

            // On failure the service's Mensagem is used when present, otherwise a fixed text.
            if (!sucesso)
            {
                string mensagemErro = SafeToString(ObterValorCaseInsensitive(autenticacao, "Mensagem"));
                if (string.IsNullOrEmpty(mensagemErro))
                    mensagemErro = "Erro desconhecido na autenticação.";
                throw new Exception("Falha na autenticação DUIMP: " + mensagemErro);
            }

            // Extrair tokens
            string setToken = SafeToString(ObterValorCaseInsensitive(autenticacao, "SetToken"));
            // SafeToString turns missing keys into empty strings, so the emptiness checks below
            // also cover absent keys.
            string csrfToken = SafeToString(ObterValorCaseInsensitive(autenticacao, "CsrfToken"));
            string bodyToken = SafeToString(ObterValorCaseInsensitive(autenticacao, "Token"));
            string csrfExpiration = SafeToString(ObterValorCaseInsensitive(autenticacao, "CsrfExpiration"));

            // Se SetToken vier vazio mas Token tiver valor, usa Token
            if (string.IsNullOrEmpty(setToken))
                setToken = bodyToken;

            // After the fallback to Token, a still-empty SetToken stops the load before any query
            // is sent.
            if (string.IsNullOrEmpty(setToken))
                throw new Exception("Token de autenticação não retornado pelo serviço DUIMP. Verifique as credenciais (ClientID / ClientSecret).");

            // The CSRF token is required as well; the consult call receives both values.
            if (string.IsNullOrEmpty(csrfToken))
                throw new Exception("O x-csrf-token não foi retornado pelo serviço DUIMP. Verifique se o ConexaoDuimp.asmx está atualizado.");

            // BodyToken and CsrfExpiration are kept in the result, but CarregarViaDuimp passes on
            // only SetToken and CsrfToken.
            return new CredenciaisDuimp
            {
                SetToken = setToken,
                CsrfToken = csrfToken,
                BodyToken = bodyToken,
                CsrfExpiration = csrfExpiration
            };
        }

        /// <summary>
        /// Second step. It checks the reply's Sucesso flag the same way as authentication and
        /// returns the raw JSON text unchanged, so the body is parsed again by
        /// ParsearEPreencherDuimp.
        /// </summary>
        private string ConsultarDuimpCompletaNoServico(string setToken, string csrfToken, string numeroDuimp, string versaoDuimp, string ambiente, string urlServico)
        {
            lormero.Negocio.ConexaoDuimp.ConexaoDuimp conexaoDuimp = new lormero.Negocio.ConexaoDuimp.ConexaoDuimp();

            // Consulta a DUIMP completa, que retorna JSON combinado (DadosGerais + Itens)
            string resultado = conexaoDuimp.ConsultarDuimpCompleta(setToken, csrfToken, numeroDuimp, versaoDuimp, ambiente);

            // An empty reply fails here, so the parser below is never called with empty text from
            // this path.
            if (string.IsNullOrEmpty(resultado))
                throw new Exception("Resposta vazia do serviço de consulta DUIMP.");

            // Verificar se o resultado indica sucesso
            Hashtable resposta = ConverterParaHashtable(resultado);
            if (resposta == null)
                throw new Exception("Resposta inválida do serviço de consulta DUIMP.");

            // Same success rule as authentication: a boolean true, the text "True"/"true", or "1".
            bool sucesso = false;
            object objSucesso = ObterValorCaseInsensitive(resposta, "Sucesso");
            if (objSucesso != null)
            {
                bool.TryParse(objSucesso.ToString(), out sucesso);
                if (!sucesso && objSucesso.ToString() == "1")
                    sucesso = true;
            }

            if (!sucesso)
            {
                string mensagemErro = SafeToString(ObterValorCaseInsensitive(resposta, "Mensagem"));
                if (string.IsNullOrEmpty(mensagemErro))
                    mensagemErro = "Erro desconhecido na consulta da DUIMP.";
                throw new Exception("Falha ao consultar DUIMP: " + mensagemErro);
            }

            // Retorna o JSON completo da resposta
            return resultado;
        }

        /// <summary>
        /// Third step. It maps the combined JSON onto this object: header values from DadosGerais,
        /// one clsDIAdicao per adição, one product clsDIAdicao per active item, then per-adição
        /// totals. Fields the JSON does not cover keep their current values.
        /// </summary>
        private void ParsearEPreencherDuimp(string jsonCompleto, string numeroDuimp, string versaoDuimp)
        {
            // The guards here repeat the consult checks because this method can also be reached
            // with text that did not come from that call.
            if (string.IsNullOrEmpty(jsonCompleto))
                throw new Exception("JSON vazio na consulta da DUIMP.");

            // The top level must be an object holding DadosGerais and Itens.
            Hashtable dados = ConverterParaHashtable(jsonCompleto);
            if (dados == null)
                throw new Exception("Não foi possível interpretar o JSON retornado pela consulta DUIMP.");

            // ===== PARTE 1: Dados Gerais da DUIMP =====
            // O JSON retornado tem o formato:
            // {
            //   "Sucesso": true,
            //   "DadosGerais": { ... },
            //   "Itens": [ ... ]  (pode ser null)
            // }
            object dadosGerais = ObterValorCaseInsensitive(dados, "DadosGerais");
            // DadosGerais is mandatory; Itens may be missing or null.
            if (dadosGerais == null)
            {
                throw new Exception("Dados gerais da DUIMP não retornados pelo serviço.");
            }

            // Nested objects come back from Json.NET as JSON tokens, not Hashtables, so
            // ConverterParaHashtable re-parses their text.
            Hashtable infoGerais = ConverterParaHashtable(dadosGerais);
            if (infoGerais == null)
                throw new Exception("Não foi possível interpretar os dados gerais da DUIMP.");

            // Itens da DUIMP
            object itensFormal = ObterValorCaseInsensitive(dados, "Itens");
            // Despite the variable name, this is the list of items, not of adições; null when
            // Itens is missing or not an array.
            ArrayList listaAdicoes = ConverterParaLista(itensFormal);

            // Campos obrigatórios / identificação
            Hashtable identificacao = ConverterParaHashtable(ObterValorCaseInsensitive(infoGerais, "identificacao"));

            // The DUIMP number comes from the argument, not from the JSON, and the object is
            // marked as a DUIMP regardless of what the service returns.
            this.v_nr_DI = numeroDuimp;
            // Example: "" gives version 1, "3" gives 3, and "v3" gives int.MinValue because the
            // string overload of SafeToInt fails to parse it.
            this.v_nr_versao_duimp = string.IsNullOrEmpty(versaoDuimp) ? 1 : SafeToInt(versaoDuimp);
            this.v_fg_duimp = true;

            // Without an identificacao block, the registration date and every value parsed from
            // the complementary text keep their current values.
            if (identificacao != null)
            {
                // An unparseable or missing dataRegistro becomes DateTime.MinValue.
                this.v_dt_registro_di = SafeToDate(ObterValorCaseInsensitive(identificacao, "dataRegistro"));

                // Extrai taxa de câmbio da informacaoComplementar
                string infoComplementar = SafeToString(ObterValorCaseInsensitive(identificacao, "informacaoComplementar"));
                if (!string.IsNullOrEmpty(infoComplementar))
                {
                    // The extractor returns a positive rate or -1, so a failed parse never
                    // overwrites a rate already held.
                    decimal taxaCambio = ExtrairTaxaCambioDeInfoComplementar(infoComplementar);
                    if (taxaCambio != -1)
                    {
                        this.v_vlr_taxa_moeda_estrangeira = taxaCambio;
                    }

                    // Extrai frete em reais da informacaoComplementar
                    decimal valorFrete = ExtrairFreteDeInfoComplementar(infoComplementar);
                    // Freight is taken only when the text yields a positive BRL amount; otherwise
                    // the field keeps -1 or its previous value.
                    if (valorFrete != -1 && valorFrete > 0)
                    {
                        this.v_vlr_frete = valorFrete;
                    }

                    // Extrai taxa do Siscomex da informacaoComplementar
                    decimal taxaSiscomex = ExtrairTaxaSiscomexDeInfoComplementar(infoComplementar);
                    // Unlike freight, a Siscomex fee of 0 is accepted and stored.
                    if (taxaSiscomex != -1)
                    {
                        this.v_vlr_taxa_siscomex = taxaSiscomex;
                    }

                    // Extrai peso bruto da informacaoComplementar
                    decimal pesoBruto = ExtrairPesoBrutoDeInfoComplementar(infoComplementar);
                    // Only a positive gross weight replaces the current value.
                    if (pesoBruto != -1 && pesoBruto > 0)
                    {
                        this.v_nr_peso_bruto = pesoBruto;
                    }

                    // Extrai quantidade/volume da informacaoComplementar
                    int quantidadeVolume = ExtrairQuantidadeVolumeDeInfoComplementar(infoComplementar);
                    // The extractor yields an int; it is stored in the decimal volume field, so
                    // 3690 becomes 3690m.
                    if (quantidadeVolume != int.MinValue)
                    {
                        this.v_nr_quantidade_volume = quantidadeVolume;
                    }

                    // Extrai espécie da informacaoComplementar (ex: "VOLUMES", "GRANEL")
                    string especie = ExtrairEspecieDeInfoComplementar(infoComplementar);
                    // The species is the text after the box count on the same line; an empty
                    // result leaves ds_especie untouched.
                    if (!string.IsNullOrEmpty(especie))
                    {
                        this.v_ds_especie = especie;
                    }
                }
            }

            // situacao is optional; without it the despacho status keeps its current value.
            Hashtable situacao = ConverterParaHashtable(ObterValorCaseInsensitive(infoGerais, "situacao"));
            if (situacao != null)
            {
                // The status text is copied as sent; a missing situacaoDuimp key stores an empty
                // string.
                this.v_ds_situacao_despacho = SafeToString(ObterValorCaseInsensitive(situacao, "situacaoDuimp"));
            }

            // Dados de carga/seguro do cabeçalho (DadosGerais)
            Hashtable carga = ConverterParaHashtable(ObterValorCaseInsensitive(infoGerais, "carga"));
            if (carga != null)
            {
                Hashtable seguro = ConverterParaHashtable(ObterValorCaseInsensitive(carga, "seguro"));
                if (seguro != null)
                {
                    // The insurance value is read from carga.seguro.valorMoedaNegociada;
                    // SafeToDecimal returns -1 for absent or unparseable values, which are
                    // skipped.
                    decimal valorSeguro = SafeToDecimal(ObterValorCaseInsensitive(seguro, "valorMoedaNegociada"));
                    if (valorSeguro != -1)
                    {
                        this.v_vlr_seguro = valorSeguro;
                    }
                }
            }

            // ===== PARTE 2: Adições e Itens =====
            // Cada adição (DadosGerais.adicoes[]) traz seu número e os números dos itens que a compõem.
            // Os itens completos (produto, mercadoria, tributos) vêm em "Itens".

            // Mapeia o número de cada item para o número da sua adição
            Hashtable mapItemParaAdicao = new Hashtable(); // número item → numeroAdicao
            // adicoes lists each adição with the numbers of its items; it may be absent, in which
            // case every item falls into adição 1 below.
            ArrayList adicoesGerais = ConverterParaLista(ObterValorCaseInsensitive(infoGerais, "adicoes"));
            if (adicoesGerais != null)
            {
                foreach (object objAdicao in adicoesGerais)
                {
                    Hashtable adicao = ConverterParaHashtable(objAdicao);
                    if (adicao == null)
                        continue;

                    // An adição without a numeric numero gets int.MinValue here; its items are
                    // still mapped, but that adição is skipped when the DI adições are built.
                    int numeroAdicao = SafeToInt(ObterValorCaseInsensitive(adicao, "numero"));
                    ArrayList idsItens = ConverterParaLista(ObterValorCaseInsensitive(adicao, "itens"));
                    if (idsItens == null)
                        continue;

                    foreach (object objIdItem in idsItens)
                    {
                        // Non-numeric item ids are ignored. If an item id appears in two adições,
                        // the later one wins.
                        int idItem = SafeToInt(objIdItem);
                        if (idItem != int.MinValue)
                            mapItemParaAdicao[idItem] = numeroAdicao;
                    }
                }
            }

            // Monta as adições da DI (uma única adição quando a DUIMP não as informa)
            this.v_di_adicao.Clear();
            // The list was just cleared, so adições loaded earlier by a Carregar method are
            // replaced, not merged.
            if (adicoesGerais != null && adicoesGerais.Count > 0)
            {
                foreach (object objAdicao in adicoesGerais)
                {
                    Hashtable adicao = ConverterParaHashtable(objAdicao);
                    if (adicao == null)
                        continue;

                    // Only adições with a numeric number become DI adições.
                    int numeroAdicao = SafeToInt(ObterValorCaseInsensitive(adicao, "numero"));
                    if (numeroAdicao == int.MinValue)
                        continue;

                    // NumeroSequenciaAdicao mirrors the adição number. QtdeAdicao -1 and Incoterms
                    // int.MinValue mark them as unset so the completion loop below can fill them.
                    clsDIAdicao novaAdicao = new clsDIAdicao();
                    novaAdicao.NumeroAdicao = numeroAdicao;
                    novaAdicao.NumeroSequenciaAdicao = numeroAdicao;
                    // The exporter code may still be empty at this point; the completion loop
                    // copies it again once an item has supplied one.
                    novaAdicao.CodigoFabricante = this.v_nr_codigo_exportador;
                    novaAdicao.QtdeAdicao = -1;
                    novaAdicao.Incoterms = int.MinValue;
                    this.v_di_adicao.Add(novaAdicao);
                }
            }
            else
            {
                // Fallback when the DUIMP lists no adições: a single adição numbered 1, matching
                // the default adição number that unmapped items receive.
                clsDIAdicao adicaoUnica = new clsDIAdicao();
                adicaoUnica.NumeroAdicao = 1;
                adicaoUnica.NumeroSequenciaAdicao = 1;
                adicaoUnica.CodigoFabricante = this.v_nr_codigo_exportador;
                adicaoUnica.QtdeAdicao = -1;
                adicaoUnica.Incoterms = int.MinValue;
                this.v_di_adicao.Add(adicaoUnica);
            }

            // Product lines are rebuilt from scratch on every parse.
            this.v_di_adicao_produto.Clear();
            // With no items the method stops here, so the adições keep QtdeAdicao -1 and the DI
            // quantity total is not derived.
            if (listaAdicoes == null || listaAdicoes.Count == 0)
                return;

            // Both maps are keyed by adição number and filled while walking the items; the loop
            // after this one copies them onto the DI adições.
            Hashtable pesoPorAdicao = new Hashtable();     // numeroAdicao → soma do peso líquido
            Hashtable incotermPorAdicao = new Hashtable(); // numeroAdicao → incoterm do primeiro item

            // Each JSON item becomes one product clsDIAdicao unless it is skipped for an
            // unreadable entry or a non-active status.
            foreach (object objItem in listaAdicoes)
            {
                Hashtable itemDuimp = ConverterParaHashtable(objItem);
                if (itemDuimp == null)
                    continue;

                // Considera apenas itens ativos (ou sem status informado)
                string status = SafeToString(ObterValorCaseInsensitive(itemDuimp, "status"));
                // Status is compared in upper case: "ativo" and "ATIVO" are kept, "CANCELADO" is
                // skipped, and an item with no status is kept.
                if (!string.IsNullOrEmpty(status) && status.ToUpper() != "ATIVO")
                    continue;

                clsDIAdicao produto = new clsDIAdicao();

                Hashtable identificacaoItem = ConverterParaHashtable(ObterValorCaseInsensitive(itemDuimp, "identificacao"));
                int numeroItem = int.MinValue;
                if (identificacaoItem != null)
                {
                    numeroItem = SafeToInt(ObterValorCaseInsensitive(identificacaoItem, "numeroItem"));
                }

                // Default adição 1 applies when the item has no numeric number or is absent from
                // the adição map.
                int numeroAdicaoItem = 1;
                if (numeroItem != int.MinValue && mapItemParaAdicao.ContainsKey(numeroItem))
                {
                    // Example: adições [{numero 2, itens [5, 6]}] map item 6 to adição 2, so this
                    // product line gets NumeroAdicaoItem 2.
                    numeroAdicaoItem = (int)mapItemParaAdicao[numeroItem];
                }
                produto.NumeroAdicaoItem = numeroAdicaoItem;

                // Only the NCM is taken from the produto block.
                Hashtable dadosProduto = ConverterParaHashtable(ObterValorCaseInsensitive(itemDuimp, "produto"));
                if (dadosProduto != null)
                {
                    string ncm = SafeToString(ObterValorCaseInsensitive(dadosProduto, "ncm"));
                    if (!string.IsNullOrEmpty(ncm))
                    {
                        // Only the digits are kept, so an NCM sent with separators ("3926.90.90") is read as
                        // 39269090; one without digits is left int.MinValue, as when no NCM is sent.
                        produto.CodigoNcm = SafeToInt(System.Text.RegularExpressions.Regex.Replace(ncm, "[^0-9]", ""));
                    }
                }

                Hashtable mercadoria = ConverterParaHashtable(ObterValorCaseInsensitive(itemDuimp, "mercadoria"));
                if (mercadoria != null)
                {
                    // Quantity, net weight and unit price come from mercadoria; each missing or
                    // unreadable value becomes -1.
                    produto.QtdeAdicaoItem = SafeToDecimal(ObterValorCaseInsensitive(mercadoria, "quantidadeComercial"));
                    produto.PesoItem = SafeToDecimal(ObterValorCaseInsensitive(mercadoria, "pesoLiquido"));
                    produto.ValorUnitarioItem = SafeToDecimal(ObterValorCaseInsensitive(mercadoria, "valorUnitarioMoedaNegociada"));

                    // The unit is trimmed; when it is missing, UnidadeMedida keeps the clsDIAdicao
                    // value.
                    string unidade = SafeToString(ObterValorCaseInsensitive(mercadoria, "unidadeComercial"));
                    if (!string.IsNullOrEmpty(unidade))
                    {
                        produto.UnidadeMedida = unidade.Trim();
                    }

                    // A descrição vem no formato "#CODIGO - DESCRICAO"
                    string descricao = SafeToString(ObterValorCaseInsensitive(mercadoria, "descricao"));
                    string codigoItem = string.Empty;
                    string descricaoItem = descricao;
                    if (!string.IsNullOrEmpty(descricao))
                    {
                        // Example: "#ABC123 - Parafuso M6" splits at the first " - " into code
                        // "ABC123" (the "#" removed) and description "Parafuso M6". Without the
                        // separator the code stays empty and the full text becomes the
                        // description.
                        int posSeparador = descricao.IndexOf(" - ");
                        if (posSeparador >= 0)
                        {
                            codigoItem = descricao.Substring(0, posSeparador).Replace("#", "").Trim();
                            descricaoItem = descricao.Substring(posSeparador + 3).Trim();
                        }
                    }
                    // An empty NumeroCodigoItem is what ResolverCodigoItemDuimp reports as "código
                    // não identificado".
                    produto.NumeroCodigoItem = codigoItem;
                    produto.DescricaoItem = descricaoItem;
                }

                Hashtable condicaoVenda = ConverterParaHashtable(ObterValorCaseInsensitive(itemDuimp, "condicaoVenda"));
                if (condicaoVenda != null)
                {
                    // The incoterm code sits in condicaoVenda.incoterm.codigo and is turned into
                    // the numeric index used by Incoterms.
                    Hashtable incoterm = ConverterParaHashtable(ObterValorCaseInsensitive(condicaoVenda, "incoterm"));
                    if (incoterm != null)
                    {
                        string codigoIncoterm = SafeToString(ObterValorCaseInsensitive(incoterm, "codigo"));
                        if (!string.IsNullOrEmpty(codigoIncoterm))
                        {
                            produto.Incoterms = ConverterIncotermParaIndice(codigoIncoterm);
                        }
                    }
                }

                // The first item of each adição with a recognized incoterm sets that adição's
                // incoterm; later items with other codes do not change it.
                if (produto.Incoterms != int.MinValue && !incotermPorAdicao.ContainsKey(numeroAdicaoItem))
                {
                    incotermPorAdicao[numeroAdicaoItem] = produto.Incoterms;
                }

                Hashtable tributos = ConverterParaHashtable(ObterValorCaseInsensitive(itemDuimp, "tributos"));
                if (tributos != null)
                {
                    Hashtable tributosMercadoria = ConverterParaHashtable(ObterValorCaseInsensitive(tributos, "mercadoria"));
                    if (tributosMercadoria != null)
                    {
                        // The customs value in reais is read from
                        // tributos.mercadoria.valorAduaneiroBRL.
                        produto.ValorAduaneiro = SafeToDecimal(ObterValorCaseInsensitive(tributosMercadoria, "valorAduaneiroBRL"));
                    }

                    // Each calculated tax contributes its valoresBRL.calculado. Only II, IPI, PIS
                    // and COFINS are mapped; other types are ignored, and a repeated type
                    // overwrites the earlier value.
                    ArrayList tributosCalculados = ConverterParaLista(ObterValorCaseInsensitive(tributos, "tributosCalculados"));
                    if (tributosCalculados != null)
                    {
                        foreach (object objTributo in tributosCalculados)
                        {
                            Hashtable tributo = ConverterParaHashtable(objTributo);
                            if (tributo == null)
                                continue;

                            string tipo = SafeToString(ObterValorCaseInsensitive(tributo, "tipo"));
                            Hashtable valoresBRL = ConverterParaHashtable(ObterValorCaseInsensitive(tributo, "valoresBRL"));
                            if (valoresBRL == null)
                                continue;

                            decimal valorCalculado = SafeToDecimal(ObterValorCaseInsensitive(valoresBRL, "calculado"));
                            // tipo is never null here because SafeToString returns an empty string
                            // for missing keys, so ToUpper is safe to call.
                            switch (tipo.ToUpper())
                            {
                                case "II":
                                    produto.ValorII = valorCalculado;
                                    break;
                                case "IPI":
                                    produto.ValorIPI = valorCalculado;
                                    break;
                                case "PIS":
                                    produto.ValorPIS = valorCalculado;
                                    break;
                                case "COFINS":
                                    produto.ValorCOFINS = valorCalculado;
                                    break;
                            }
                        }
                    }
                }

                // Exportador do item preenche o código do exportador da DI, se ainda vazio
                Hashtable exportador = ConverterParaHashtable(ObterValorCaseInsensitive(itemDuimp, "exportador"));
                // Only the first item with a non-empty niOperador supplies the exporter code, and
                // only if none was held before the parse.
                if (exportador != null && string.IsNullOrEmpty(this.v_nr_codigo_exportador))
                {
                    string niOperador = SafeToString(ObterValorCaseInsensitive(exportador, "niOperador"));
                    if (!string.IsNullOrEmpty(niOperador))
                    {
                        this.v_nr_codigo_exportador = niOperador;
                    }
                }

                // Atributos do item: lote, data de fabricação e data de validade
                ArrayList atributos = ConverterParaLista(ObterValorCaseInsensitive(itemDuimp, "atributosDuimp"));
                if (atributos != null)
                {
                    foreach (object objAtributo in atributos)
                    {
                        Hashtable atributo = ConverterParaHashtable(objAtributo);
                        if (atributo == null)
                            continue;

                        // Codes are matched by substring in upper case, and the checks run in
                        // order, so a code containing both LOTE and VALIDADE sets only Lote.
                        string codigoAtributo = SafeToString(ObterValorCaseInsensitive(atributo, "codigo")).ToUpper();
                        string valorAtributo = SafeToString(ObterValorCaseInsensitive(atributo, "valor"));
                        if (string.IsNullOrEmpty(valorAtributo))
                            continue;

                        // Example: code "LOTE_PRODUTO" with value "A12" sets Lote "A12"; code
                        // "DATA_VALIDADE" with value "2030-01-31" sets DataValidade through
                        // SafeToDate.
                        if (codigoAtributo.Contains("LOTE"))
                        {
                            produto.Lote = valorAtributo;
                        }
                        else if (codigoAtributo.Contains("FABRICACAO") || codigoAtributo.Contains("FABRICA"))
                        {
                            produto.DataFabricacao = SafeToDate(valorAtributo);
                        }
                        else if (codigoAtributo.Contains("VALIDADE") || codigoAtributo.Contains("VENCIMENTO"))
                        {
                            produto.DataValidade = SafeToDate(valorAtributo);
                        }
                    }
                }

                // Items from the DUIMP start flagged as products; BuscarEPreencherCodigoItem
                // clears the flag when the code is found only among matérias-primas.
                produto.FlagProduto = true;

                // Only positive weights are added. Example: items of 12.5 and 7.5 in adição 2 give
                // pesoPorAdicao[2] = 20.
                if (produto.PesoItem != -1 && produto.PesoItem > 0)
                {
                    decimal pesoAcumulado = pesoPorAdicao.ContainsKey(numeroAdicaoItem) ? (decimal)pesoPorAdicao[numeroAdicaoItem] : 0;
                    pesoPorAdicao[numeroAdicaoItem] = pesoAcumulado + produto.PesoItem;
                }

                // Only items that passed the status filter reach the product list.
                this.v_di_adicao_produto.Add(produto);
            }

            // Completa as adições com o peso somado, o exportador e o incoterm dos itens
            foreach (object objAdicaoDI in this.v_di_adicao)
            {
                // The as-cast skips any element that is not a clsDIAdicao instead of throwing.
                clsDIAdicao adicaoDI = objAdicaoDI as clsDIAdicao;
                if (adicaoDI == null)
                    continue;

                // The adição's quantity becomes the summed net weight of its items; adições with
                // no weighed items keep -1.
                if (pesoPorAdicao.ContainsKey(adicaoDI.NumeroAdicao))
                {
                    adicaoDI.QtdeAdicao = (decimal)pesoPorAdicao[adicaoDI.NumeroAdicao];
                }
                // Adições created while the exporter code was still empty get the code found in
                // the items.
                if (string.IsNullOrEmpty(adicaoDI.CodigoFabricante))
                {
                    adicaoDI.CodigoFabricante = this.v_nr_codigo_exportador;
                }
                // The incoterm is filled only while still int.MinValue, which holds for every
                // adição built above.
                if (adicaoDI.Incoterms == int.MinValue && incotermPorAdicao.ContainsKey(adicaoDI.NumeroAdicao))
                {
                    adicaoDI.Incoterms = (int)incotermPorAdicao[adicaoDI.NumeroAdicao];
                }
            }

            // Quantidade total da DI a partir da soma das adições, quando não informada
            if (this.v_nr_quantidade == -1 || this.v_nr_quantidade == 0)
            {
                // Sums every adição weight, including weights keyed to adição numbers that have no
                // DI adição. Example: 20 in adição 2 and 5 in adição 1 give a quantity total of
                // 25.
                decimal pesoTotal = 0;
                foreach (object pesoAdicao in pesoPorAdicao.Values)
                {
                    pesoTotal += (decimal)pesoAdicao;
                }
                // A zero total leaves the quantity as it was (-1 or 0).
                if (pesoTotal > 0)
                {
                    this.v_nr_quantidade = pesoTotal;
                }
            }
        }

        // ===== MÉTODOS AUXILIARES DE CONVERSÃO =====

        private decimal ExtrairTaxaCambioDeInfoComplementar(string infoComplementar)
        {
            // Returns the first positive rate found, or -1 when none is found.
            if (string.IsNullOrEmpty(infoComplementar))
                return -1;

            // Lines are split on '\n' only; the Trim below removes a trailing '\r' when the text
            // uses CRLF line ends.
            string[] linhas = infoComplementar.Split(new char[] { '\n' });

            foreach (string linhaRaw in linhas)
            {
                string linha = linhaRaw.Trim();

                // The prefix test is case-sensitive and applied after trimming, so a line must
                // begin with "FOB" or "FRETE" and also contain "DOLAR".
                if (linha.StartsWith("FOB") || linha.StartsWith("FRETE"))
                {
                    // Procura "DOLAR" na linha
                    if (linha.Contains("DOLAR"))
                    {
                        // O último valor numérico da linha é a taxa de conversão
                        string[] tokens = linha.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                        if (tokens.Length > 0)
                        {
                            // Example: "FRETE USD 1500,00 DOLAR 5,1234" gives the last token
                            // "5,1234", read as "5.1234", so the rate is 5.1234.
                            string ultimoValor = tokens[tokens.Length - 1].Replace(",", ".");
                            decimal taxa;
                            if (decimal.TryParse(ultimoValor, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out taxa))
                            {
                                // A zero or negative last token does not end the search; the next
                                // matching line is tried.
                                if (taxa > 0)
                                    return taxa;
                            }
                        }
                    }
                }
            }

            return -1;
        }

        /// <summary>
        /// Converte a modalidade de transporte em índice numérico
        /// </summary>
        private int ConverterModalidadeParaIndice(string modalidade)
        {
            // Maps a transport mode name or its number to an index from 1 to 12; empty input gives
            // int.MinValue.
            if (string.IsNullOrEmpty(modalidade))
                return int.MinValue;

            // Matching is on the lower-cased, trimmed text, so "Marítima" and " MARITIMA " both
            // give 1, with and without the accent.
            switch (modalidade.ToLower().Trim())
            {
                case "1": case "maritima": case "marítima":
                    return 1;
                case "2": case "fluvial":
                    return 2;
                case "3": case "lacustre":
                    return 3;
                case "4": case "aerea": case "aérea":
                    return 4;
                case "5": case "postal":
                    return 5;
                case "6": case "ferroviaria": case "ferroviária":
                    return 6;
                case "7": case "rodoviaria": case "rodoviária":
                    return 7;
                case "8": case "conduto":
                    return 8;
                case "9": case "proprios": case "próprios":
                    return 9;
                case "10": case "ficta":
                    return 10;
                case "11": case "courier":
                    return 11;
                // Both spellings listed here give 12.
                case "12": case "hardcarry": case "handcarry":
                    return 12;
                default:
                    // Tentar converter diretamente se for número
                    int indice;
                    // Unlisted numeric text is returned as its number, so "15" gives 15; any other
                    // text gives int.MinValue.
                    if (int.TryParse(modalidade, out indice))
                        return indice;
                    return int.MinValue;
            }
        }

        /// <summary>
        /// Converte código de incoterm em número
        /// </summary>
        private int ConverterIncotermParaIndice(string incoterm)
        {
            // Missing codes give int.MinValue, which the callers treat as "no incoterm".
            if (string.IsNullOrEmpty(incoterm))
                return int.MinValue;

            // Matching uses the upper-cased, trimmed code, so " cif" gives 5.
            switch (incoterm.ToUpper().Trim())
            {
                case "EXW": return 0;
                case "FAS": return 1;
                case "FOB": return 2;
                case "FCA": return 3;
                case "CFR": return 4;
                case "CIF": return 5;
                case "CPT": return 6;
                case "CIP": return 7;
                case "DAF": return 8;
                case "DES": return 9;
                case "DEQ": return 10;
                case "DDU": return 11;
                case "DDP": return 12;
                case "DAP": return 13;
                // Codes outside these fourteen give int.MinValue, so the product and its adição
                // keep no incoterm.
                default: return int.MinValue;
            }
        }

        /// <summary>
        /// Converte JSON string ou objeto em Hashtable
        /// </summary>
        private Hashtable ConverterParaHashtable(object obj)
        {
            // Accepts a Hashtable, JSON text, or any value whose text is a JSON object, such as a
            // nested object left as a JSON token by Json.NET. It returns null for null, blank or
            // unparseable input and never throws.
            if (obj == null) return null;

            // Se já é Hashtable, retorna direto
            if (obj is Hashtable) return (Hashtable)obj;

            // Senão, tenta parsear o texto como JSON
            string json = obj.ToString().Trim();
            // Whitespace-only text counts as empty.
            if (string.IsNullOrEmpty(json)) return null;

            try
            {
                // Only the top level becomes a Hashtable; nested objects and arrays remain JSON
                // tokens, which is why callers pass them back through this method or
                // ConverterParaLista.
                return (Hashtable)Newtonsoft.Json.JsonConvert.DeserializeObject(json, typeof(Hashtable));
            }
            catch
            {
                // Any parse failure, including a JSON array passed where an object is expected,
                // ends as null.
                return null;
            }
        }

        /// <summary>
        /// Converte JSON string ou objeto em ArrayList
        /// </summary>
        private ArrayList ConverterParaLista(object obj)
        {
            // The array counterpart of ConverterParaHashtable; a JSON null gives null, which
            // callers treat as "no entries".
            if (obj == null) return null;

            // Se já é ArrayList, retorna direto
            if (obj is ArrayList) return (ArrayList)obj;

            // Senão, tenta parsear o texto como JSON
            string json = obj.ToString().Trim();
            // Blank text gives null rather than an empty list.
            if (string.IsNullOrEmpty(json)) return null;

            try
            {
                // Elements that are objects stay as JSON tokens and are converted one by one by
                // the callers.
                return (ArrayList)Newtonsoft.Json.JsonConvert.DeserializeObject(json, typeof(ArrayList));
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Obtém valor de uma Hashtable do JSON de forma case-insensitive
        /// </summary>
        private object ObterValorCaseInsensitive(Hashtable tabela, string chave)
        {
            // A null table or key gives null, so lookups can be chained on results that may be
            // missing.
            if (tabela == null || chave == null) return null;

            foreach (DictionaryEntry de in tabela)
            {
                // Linear scan comparing lower-cased keys. Example: a lookup for "DadosGerais"
                // matches "dadosGerais" or "DADOSGERAIS"; when keys differ only by case, whichever
                // the Hashtable enumerates first wins.
                if (de.Key != null && de.Key.ToString().ToLower() == chave.ToLower())
                {
                    return de.Value;
                }
            }

            return null;
        }

        /// <summary>
        /// Converte objeto para string de forma segura
        /// </summary>
        private string SafeToString(object obj)
        {
            // Null gives string.Empty, so callers can call ToUpper or Contains on the result
            // without a null check.
            return obj == null ? string.Empty : obj.ToString();
        }

        /// <summary>
        /// Converte objeto para int de forma segura
        /// </summary>
        private int SafeToInt(object obj)
        {
            // Used for JSON values; null or text that is not a plain integer gives int.MinValue.
            // Example: a JSON number 2 gives 2, and "2a" gives int.MinValue.
            if (obj == null) return int.MinValue;
            int val;
            return int.TryParse(obj.ToString(), out val) ? val : int.MinValue;
        }

        /// <summary>
        /// Converte string para int de forma segura
        /// </summary>
        private int SafeToInt(string valor)
        {
            // The string overload is chosen when the argument is typed as string, as for the DUIMP
            // version and the digits-only NCM.
            if (string.IsNullOrEmpty(valor)) return int.MinValue;
            int val;
            return int.TryParse(valor, out val) ? val : int.MinValue;
        }

        /// <summary>
        /// Converte objeto para decimal de forma segura
        /// </summary>
        private decimal SafeToDecimal(object obj)
        {
            if (obj == null) return -1;
            // Null or text that neither parse accepts gives -1, so a genuine -1 in the JSON cannot
            // be told apart from a missing value. Example: 1234.56 gives 1234.56, "abc" gives -1.
            decimal val;
            // Tenta o formato invariante (ponto) e depois o formato da cultura corrente
            return decimal.TryParse(Convert.ToString(obj, System.Globalization.CultureInfo.InvariantCulture), System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out val) ? val : (decimal.TryParse(obj.ToString(), out val) ? val : -1);
        }

        /// <summary>
        /// Converte objeto para DateTime de forma segura
        /// </summary>
        private DateTime SafeToDate(object obj)
        {
            // Missing or unparseable values give DateTime.MinValue, the same sentinel the
            // constructor uses.
            if (obj == null) return DateTime.MinValue;
            DateTime val;
            // Parsing uses the current culture. Example: "2030-01-31" parses in any culture, while
            // "31/01/2030" depends on it.
            return DateTime.TryParse(obj.ToString(), out val) ? val : DateTime.MinValue;
        }

        /// <summary>
        /// Extrai o valor do frete em reais da informacao complementar.
        /// Procura a linha que contém "FRETE" e "BRL" e lê o valor logo após "BRL".
        /// </summary>
        private decimal ExtrairFreteDeInfoComplementar(string infoComplementar)
        {
            // Returns the first positive amount found, or -1.
            if (string.IsNullOrEmpty(infoComplementar))
                return -1;

            // Split on '\n' with Trim per line, as in the other extractors.
            string[] linhas = infoComplementar.Split(new char[] { '\n' });

            foreach (string linhaRaw in linhas)
            {
                string linha = linhaRaw.Trim();
                // Both words are matched ignoring case anywhere in the line, so the FOB/FRETE
                // exchange line can match too if it contains BRL.
                if (linha.IndexOf("FRETE", StringComparison.OrdinalIgnoreCase) >= 0 && linha.IndexOf("BRL", StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    // Reads the first token after the first "BRL" in the line.
                    int pos = linha.IndexOf("BRL", StringComparison.OrdinalIgnoreCase);
                    string restante = linha.Substring(pos + 3).Trim();
                    string[] partes = restante.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                    if (partes.Length > 0)
                    {
                        // Brazilian format: dots removed as thousands separators, comma turned
                        // into a decimal point. Example: "FRETE: BRL 1.234,56" gives "1234.56", so
                        // 1234.56.
                        string valorStr = partes[0].Replace(".", "").Replace(",", ".");
                        decimal valor;
                        if (decimal.TryParse(valorStr, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out valor))
                        {
                            if (valor > 0)
                                return valor;
                        }
                    }
                }
            }

            return -1;
        }

        /// <summary>
        /// Extrai taxa do Siscomex da informacao complementar
        /// Formato: "TAXA SISCOMEX: R$ 212,87"
        /// </summary>
        private decimal ExtrairTaxaSiscomexDeInfoComplementar(string infoComplementar)
        {
            // Returns the first non-negative fee found, or -1.
            if (string.IsNullOrEmpty(infoComplementar))
                return -1;

            string[] linhas = infoComplementar.Split(new char[] { '\n' });

            foreach (string linhaRaw in linhas)
            {
                string linha = linhaRaw.Trim();
                // Any line containing SISCOMEX, ignoring case, is examined; lines without "R$" are
                // skipped.
                if (linha.IndexOf("SISCOMEX", StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    // Procura "R$" + valor
                    int posCifrao = linha.IndexOf("R$", StringComparison.OrdinalIgnoreCase);
                    if (posCifrao >= 0)
                    {
                        // Example: "TAXA SISCOMEX: R$ 212,87" leaves "212,87" after the symbol,
                        // which becomes 212.87.
                        string restante = linha.Substring(posCifrao + 2).Trim();
                        string[] partes = restante.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                        if (partes.Length > 0)
                        {
                            // The same dot-removal and comma-to-point rule as freight: "R$
                            // 1.212,87" gives 1212.87.
                            string valorStr = partes[0].Replace(".", "").Replace(",", ".");
                            decimal valor;
                            if (decimal.TryParse(valorStr, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out valor))
                            {
                                // Zero is accepted here, unlike freight and gross weight.
                                if (valor >= 0)
                                    return valor;
                            }
                        }
                    }
                }
            }

            return -1;
        }

        /// <summary>
        /// Extrai peso bruto da informacao complementar
        /// Formato: "PESO BRUTO: 11,760" ou "PESO BRUTO: 11760"
        /// </summary>
        private decimal ExtrairPesoBrutoDeInfoComplementar(string infoComplementar)
        {
            // Returns the first positive weight found, or -1.
            if (string.IsNullOrEmpty(infoComplementar))
                return -1;

            string[] linhas = infoComplementar.Split(new char[] { '\n' });

            foreach (string linhaRaw in linhas)
            {
                string linha = linhaRaw.Trim();
                if (linha.IndexOf("PESO BRUTO", StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    // Procura "PESO BRUTO:" e extrai o número depois dos dois pontos
                    int posDoisPontos = linha.IndexOf(':');
                    // Uses the first colon in the line; a matching line without a colon is
                    // skipped.
                    if (posDoisPontos >= 0)
                    {
                        string restante = linha.Substring(posDoisPontos + 1).Trim();
                        string[] partes = restante.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                        if (partes.Length > 0)
                        {
                            // Example: "PESO BRUTO: 11,760" gives "11.760" and therefore 11.76,
                            // while "PESO BRUTO: 11.760" loses its dot and gives 11760.
                            string valorStr = partes[0].Replace(".", "").Replace(",", ".");
                            decimal valor;
                            if (decimal.TryParse(valorStr, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out valor))
                            {
                                if (valor > 0)
                                    return valor;
                            }
                        }
                    }
                }
            }

            return -1;
        }

        /// <summary>
        /// Extrai quantidade/volume da informacao complementar
        /// Formato: "TOTAL DE CAIXAS: 3690" → extrai 3690 (inteiro)
        /// </summary>
        private int ExtrairQuantidadeVolumeDeInfoComplementar(string infoComplementar)
        {
            // Returns the first positive whole count after the colon on a "TOTAL DE CAIXAS" line,
            // or 0 when no line yields one.
            if (string.IsNullOrEmpty(infoComplementar))
                return int.MinValue;

            string[] linhas = infoComplementar.Split(new char[] { '\n' });

            foreach (string linhaRaw in linhas)
            {
                string linha = linhaRaw.Trim();
                // Both extractors that read this line search it ignoring case.
                if (linha.IndexOf("TOTAL DE CAIXAS", StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    // Procura "TOTAL DE CAIXAS:" e extrai o número depois dos dois pontos
                    int posDoisPontos = linha.IndexOf(':');
                    if (posDoisPontos >= 0)
                    {
                        string restante = linha.Substring(posDoisPontos + 1).Trim();
                        string[] partes = restante.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                        int quantidade;
                        // The token must be a plain integer: "3690" gives 3690, while "3.690"
                        // fails and the search moves on to the next line.
                        if (partes.Length > 0 && int.TryParse(partes[0], out quantidade) && quantidade > 0)
                            return quantidade;
                    }
                }
            }

            // The not-found result is 0, not int.MinValue.
            return 0;
        }

        /// <summary>
        /// Extrai espécie (embalagem) da informacao complementar.
        /// Formato: "TOTAL DE CAIXAS: 3690 VOLUMES" → extrai "VOLUMES"
        /// Retorna o texto após o número de caixas na mesma linha.
        /// </summary>
        private string ExtrairEspecieDeInfoComplementar(string infoComplementar)
        {
            // Reads the same "TOTAL DE CAIXAS" line as the volume extractor and returns the words
            // after the first token, or an empty string.
            if (string.IsNullOrEmpty(infoComplementar))
                return string.Empty;

            string[] linhas = infoComplementar.Split(new char[] { '\n' });

            foreach (string linhaRaw in linhas)
            {
                string linha = linhaRaw.Trim();
                // The first matching line with at least two tokens after the colon decides the
                // result.
                if (linha.IndexOf("TOTAL DE CAIXAS", StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    // Procura "TOTAL DE CAIXAS:" e extrai o texto após o número
                    int posDoisPontos = linha.IndexOf(':');
                    if (posDoisPontos >= 0)
                    {
                        string restante = linha.Substring(posDoisPontos + 1).Trim();
                        string[] partes = restante.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                        // O texto após o número é a espécie/embalagem
                        if (partes.Length >= 2)
                        {
                            // Example: "TOTAL DE CAIXAS: 3690 VOLUMES DE PAPELAO" gives "VOLUMES
                            // DE PAPELAO". The first token is dropped without checking that it is
                            // a number.
                            string especie = string.Join(" ", partes, 1, partes.Length - 1).Trim();
                            if (!string.IsNullOrEmpty(especie))
                                return especie;
                        }
                    }
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// Resolve o código de cada item da DUIMP no ERP, buscando pelo código
        /// extraído da descrição do item.
        /// Se o código não for encontrado, o item é marcado como não resolvido.
        /// </summary>
        public void ResolverCodigoItemDuimp()
        {
            // Messages from an earlier run are discarded, so the list always reflects only the
            // last resolution pass.
            this.v_itens_duimp_nao_resolvidos = new List<string>();

            // With no product lines the list stays empty, which callers can read as "nothing
            // unresolved".
            if (this.v_di_adicao_produto == null || this.v_di_adicao_produto.Count == 0)
                return;

            foreach (object item in this.v_di_adicao_produto)
            {
                // Elements that are not clsDIAdicao are skipped without a message.
                clsDIAdicao adicaoProduto = item as clsDIAdicao;
                if (adicaoProduto == null)
                    continue;

                // Já tem código resolvido
                if (adicaoProduto.CodigoItem != int.MinValue && adicaoProduto.CodigoItem > 0)
                    continue;

                // Sem código para buscar
                if (string.IsNullOrEmpty(adicaoProduto.NumeroCodigoItem))
                {
                    // Items whose description had no "#CODIGO - " prefix end up here and are not
                    // searched in the ERP.
                    this.v_itens_duimp_nao_resolvidos.Add(
                        string.Format("Item {0}: código não identificado na descrição '{1}'",
                        adicaoProduto.NumeroAdicaoItem, adicaoProduto.DescricaoItem));
                    continue;
                }

                // The trimmed code is also the text quoted in the messages below.
                string codigoBarraBusca = adicaoProduto.NumeroCodigoItem.Trim();

                try
                {
                    // Lookup failures are caught so that one bad item does not stop the others.
                    BuscarEPreencherCodigoItem(adicaoProduto, codigoBarraBusca);
                }
                catch (Exception ex)
                {
                    // The exception text is recorded. When the item is still unresolved, the check
                    // below adds a second message, so one item can produce two entries.
                    this.v_itens_duimp_nao_resolvidos.Add(
                        string.Format("Item {0} (código: {1}): erro ao buscar no ERP — {2}",
                        adicaoProduto.NumeroAdicaoItem, codigoBarraBusca, ex.Message));
                }

                // Não resolvido? Registra
                if (adicaoProduto.CodigoItem == int.MinValue || adicaoProduto.CodigoItem <= 0)
                {
                    // Any code that is still int.MinValue or not positive after the lookup counts
                    // as not registered; the message quotes the code and the description.
                    this.v_itens_duimp_nao_resolvidos.Add(
                        string.Format("Item {0} (código: {1}): produto não cadastrado no ERP — {2}",
                        adicaoProduto.NumeroAdicaoItem, codigoBarraBusca, adicaoProduto.DescricaoItem));
                }
            }
        }

        /// <summary>
        /// Busca o item no ERP pelo código e atualiza as propriedades do clsDIAdicao.
        /// Procura em produtos, depois em produtos desativados e por fim em matérias-primas.
        /// </summary>
        private void BuscarEPreencherCodigoItem(clsDIAdicao item, string codigoBusca)
        {
            // 1. Busca em produtos
            lormero.Negocio.Segmento.Terceirista.clsProduto clsProd = new lormero.Negocio.Segmento.Terceirista.clsProduto();
            // First search: products, taking up to 100 rows from page 1 in the given order. Only
            // the first row is used.
            DataSet dsProduto = clsProd.Pesquisar(codigoBusca,
                string.Empty, string.Empty, -1,
                int.MinValue, int.MinValue,
                int.MinValue, int.MinValue,
                true, 0, false, 100, 1,
                "ISNULL(tb_produto.nr_ordem_interna, 99999), tb_produto.nr_codigo_produto",
                int.MinValue, string.Empty, false);

            // A null DataSet, no tables or no rows all mean "not found here", and the search moves
            // on.
            if (dsProduto != null && dsProduto.Tables.Count > 0 && dsProduto.Tables[0].Rows.Count > 0)
            {
                DataRow drProduto = dsProduto.Tables[0].Rows[0];
                // Convert.ToInt32 throws on a DBNull code; ResolverCodigoItemDuimp catches that
                // and records it as an error.
                item.CodigoItem = Convert.ToInt32(drProduto["cd_produto"]);
                // The description parsed from the DUIMP is kept; the ERP description fills it only
                // when the parsed one is empty.
                item.DescricaoItem = string.IsNullOrEmpty(item.DescricaoItem)
                    ? Convert.ToString(drProduto["ds_produto"])
                    : item.DescricaoItem;
                // Returning here stops the search at the first source that matches, so products
                // take precedence over matérias-primas.
                item.FlagProduto = true;
                return;
            }

            // 2. Busca em produto desativado
            dsProduto = clsProd.Pesquisar(codigoBusca,
                string.Empty, string.Empty, -1,
                int.MinValue, int.MinValue,
                int.MinValue, int.MinValue,
                true, 0, true, 100, 1,
                "ISNULL(tb_produto.nr_ordem_interna, 99999), tb_produto.nr_codigo_produto",
                int.MinValue, string.Empty, false);

            // Second search: the same call with one boolean argument flipped, which the step
            // comment ties to deactivated products; a match is handled exactly as in the first
            // search.
            if (dsProduto != null && dsProduto.Tables.Count > 0 && dsProduto.Tables[0].Rows.Count > 0)
            {
                DataRow drProduto = dsProduto.Tables[0].Rows[0];
                item.CodigoItem = Convert.ToInt32(drProduto["cd_produto"]);
                item.DescricaoItem = string.IsNullOrEmpty(item.DescricaoItem)
                    ? Convert.ToString(drProduto["ds_produto"])
                    : item.DescricaoItem;
                item.FlagProduto = true;
                return;
            }

            // 3. Busca em matéria-prima do terceirista
            lormero.Negocio.Segmento.Terceirista.clsMateriaPrima clsMateriaPrima =
                new lormero.Negocio.Segmento.Terceirista.clsMateriaPrima();

            // Third search, in the terceirista matéria-prima catalogue, again using only the first
            // row.
            DataSet dsMateriaPrima = clsMateriaPrima.PesquisarTerceirista(codigoBusca,
                string.Empty, string.Empty,
                int.MinValue, int.MinValue,
                -1, -1,
                int.MinValue, int.MinValue, int.MinValue,
                string.Empty, int.MinValue, 100, 1, string.Empty);

            // When no source matches, the item is left untouched and the caller records it as
            // unresolved.
            if (dsMateriaPrima != null && dsMateriaPrima.Tables.Count > 0 && dsMateriaPrima.Tables[0].Rows.Count > 0)
            {
                DataRow drMateria = dsMateriaPrima.Tables[0].Rows[0];
                // A matéria-prima match stores its own code in CodigoItem, so the item code space
                // depends on FlagProduto.
                item.CodigoItem = Convert.ToInt32(drMateria["cd_materia_prima"]);
                item.DescricaoItem = string.IsNullOrEmpty(item.DescricaoItem)
                    ? Convert.ToString(drMateria["ds_materia_prima"])
                    : item.DescricaoItem;
                // Clears the flag set during parsing so that later code can tell a matéria-prima
                // from a product.
                item.FlagProduto = false;
            }
        }
        #endregion
        #region CLASSES INTERNAS

        /// <summary>
        /// Armazena credenciais de autenticação para consulta da DUIMP via serviço
        /// </summary>
        private class CredenciaisDuimp
        {
            /// <summary>
            /// Plain holder for the four values taken from the authentication reply; no checks are
            /// done in the setters.
            /// </summary>
            private string v_set_token;
            private string v_csrf_token;
            private string v_body_token;
            private string v_csrf_expiration;

            /// <summary>
            /// Always non-empty when built by AutenticarNoServico, either from SetToken or from the
            /// Token fallback.
            /// </summary>
            public string SetToken
            {
                get { return this.v_set_token; }
                set { this.v_set_token = value; }
            }
            /// <summary>
            /// Also non-empty when built by AutenticarNoServico, since an empty value makes it
            /// throw first.
            /// </summary>
            public string CsrfToken
            {
                get { return this.v_csrf_token; }
                set { this.v_csrf_token = value; }
            }
            /// <summary>
            /// The raw Token value, kept even when it was already used as the SetToken fallback.
            /// </summary>
            public string BodyToken
            {
                get { return this.v_body_token; }
                set { this.v_body_token = value; }
            }
            /// <summary>
            /// Stored as the service's text without being parsed into a date.
            /// </summary>
            public string CsrfExpiration
            {
                get { return this.v_csrf_expiration; }
                set { this.v_csrf_expiration = value; }
            }
        }

        #endregion
    }
}
