/*
 * Represents a beverage-segment product on top of the base product class. It holds the product's
 * fiscal, pricing, classification, service and e-commerce data, plus collections of client
 * entries, kit items and bonified clients, and an inherited supplier table. Data comes in through
 * Carregar, which runs a stored procedure, sends the first row to CarregarDados and puts the other
 * result tables into the collections, or through the DataRow constructor. GerarXml turns the same
 * state back into a dado_produto element, with a child element for each client entry, kit item and
 * supplier row. The constructor must run first, because it sets the procedure names and creates
 * the collections that the other methods read. The Pesquisar methods only return query results and
 * never change the instance's fields.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Xml;
using lormero.AcessoDados;
using lormero.Negocio;
using System.IO;
using lormero.Negocio.Segmento.Bebida;
using lormero.Negocio.Segmento.Tinta;
using lormero.Negocio.Interfaces;

namespace lormero.Negocio.Segmento.Bebida
{
    /// <summary>
    /// Classe para representar os dados do Produto de bebida.
    /// </summary>
    [Serializable()]
    public class clsProduto : lormero.Negocio.clsProduto, IclsProduto
    {

        #region Variaveis

        /// <summary>
        /// Minimum stock quantity, exposed by NumeroEstoqueMinimo. CarregarDados loads it from
        /// nr_estoque_minimo and GerarXml writes it back under the same attribute name.
        /// </summary>
        private decimal v_nr_estoque_minimo;
        /// <summary>
        /// NCM code and description. GerarXml writes only the code; the description is filled on
        /// load and is never serialized.
        /// </summary>
        protected int v_cd_ncm;
        protected string v_ds_ncm;
        /// <summary>
        /// ICMS origin code and description, loaded from the cd_ and ds_icms_origem_mercadoria
        /// columns. The code is written on dado_produto from this field, and again on each
        /// fornecedor element, where it comes from the supplier table row instead.
        /// </summary>
        private int v_cd_icms_origem_mercadoria;
        private String v_ds_icms_origem_mercadoria;
        /// <summary>
        /// Supplier-side code for the product. It and the four codes below it (artigo,
        /// nomenclatura, cores, acabamento) are never read by CarregarDados, so after a load they
        /// keep their defaults unless set through their properties. GerarXml still writes them on
        /// dado_produto.
        /// </summary>
        private String v_nr_codigo_fornecedor;
        private int v_cd_artigo;
        private int v_cd_nomenclatura;
        private int v_cd_cores;
        private int v_cd_acabamento;
        /// <summary>
        /// Table price, loaded from vlr_preco_tabela and written under the same name.
        /// </summary>
        protected decimal v_vlr_preco_tabela;
        protected int v_cd_unidade_medida;
        protected string v_ds_unidade_medida;
        /// <summary>
        /// Merchandise origin pair, separate from the ICMS origin pair above and loaded from cd_
        /// and ds_origem_mercadoria.
        /// </summary>
        private int v_cd_origem_mercadoria;
        private string v_ds_origem_mercadoria;
        protected decimal v_vlr_preco_venda;
        /// <summary>
        /// Supplier code and name. The name is read from the ds_nome_fantasia column and exposed
        /// through a getter only, so loading is the only way it gets a value.
        /// </summary>
        protected int v_cd_fornecedor;
        protected String v_ds_fornecedor;
        /// <summary>
        /// Average unit cost. It is loaded and exposed read-only, and GerarXml does not write it.
        /// </summary>
        protected decimal v_vlr_custo_medio_unitario;
        /// <summary>
        /// Import cost. CarregarDados reads it only when the row's table has that column, and
        /// GerarXml always writes it.
        /// </summary>
        protected decimal v_vlr_custo_importacao;
        /// <summary>
        /// Fiscal operation code, read from the column cd_operacao_Fiscal and written as the
        /// attribute cd_operacao_fiscal. The description is load-only.
        /// </summary>
        protected int v_cd_operacaoFiscal;
        protected string v_ds_codigo_operacao_fiscal;
        /// <summary>
        /// Client-specific entries, typed with the paint segment's clsProdutoCliente. Carregar(int)
        /// keys them 0, 1, 2… in result order, so the keys are positions, not client codes. Each
        /// value writes its own XML inside dado_produto.
        /// </summary>
        private Dictionary<int, lormero.Negocio.Segmento.Tinta.clsProdutoCliente> v_produto_cliente;
        protected String v_ds_caminho_arquivo;
        private string v_ds_enderecamento;
        /// <summary>
        /// Default fiscal operation for another state. Its description field is set by neither
        /// InicializaVariaveis nor CarregarDados, so it stays null until the property is assigned.
        /// </summary>
        protected int v_cd_operacao_fiscal_outra_uf;
        protected string v_ds_operacao_fiscal_outra_uf;
        /// <summary>
        /// Three default fiscal operations: ST, ST for another state, and contributor in another
        /// state. Each is loaded from, and written to, a column or attribute of the same name.
        /// </summary>
        protected int v_cd_operacao_fiscal_padrao_st;
        protected int v_cd_operacao_fiscal_padrao_st_outra_uf;
        protected int v_cd_operacao_fiscal_padrao_contribuinte_outra_uf;
        protected decimal v_nr_peso_bruto;
        /// <summary>
        /// Net weight, loaded from and written as nr_peso_liquido.
        /// </summary>
        protected decimal v_nr_pesso_liquido;
        protected decimal v_vlr_selo_ipi;
        /// <summary>
        /// IPI rate and output IPI exception rate, both loaded and written under their nr_ names.
        /// </summary>
        protected decimal v_nr_aliquota_ipi;
        protected decimal v_nr_excecao_aliquota_ipi_saida;
        /// <summary>
        /// Four classification codes with matching descriptions below. GerarXml writes only the
        /// codes; the descriptions are filled on load.
        /// </summary>
        protected int v_cd_departamento;
        protected int v_cd_familia;
        protected int v_cd_categoria;
        protected int v_cd_subcategoria;
        protected string v_ds_departamento;
        protected string v_ds_familia;
        protected string v_ds_categoria;
        protected string v_ds_subcategoria;
        /// <summary>
        /// E-commerce change date. InicializaVariaveis does not set it, so it starts at
        /// default(DateTime), which equals DateTime.MinValue. It is written under the attribute
        /// name dt_alteracao_ecommercer, which is not the column name it is loaded from.
        /// </summary>
        protected DateTime v_dt_alteracao_ecommerce;
        protected bool v_fg_disponivel_site;
        /// <summary>
        /// Kit items, keyed by load position from 0. Each value writes its own XML after the client
        /// entries.
        /// </summary>
        private Dictionary<int, clsProdutoKit> v_produto_kit;
        /// <summary>
        /// Clients of a bonified product. Carregar(int) fills it only when result table 4 has more
        /// than one column, and GerarXml does not write it.
        /// </summary>
        private Dictionary<int, clsClienteProduto> v_cliente_produto;
        /// <summary>
        /// Product type, service code, tax rate and service description. All four are loaded and
        /// serialized, including the service description.
        /// </summary>
        private int v_ind_tipo;
        private int v_cd_servico;
        private decimal v_vlr_aliquota;
        private string v_ds_servico;

        /// <summary>
        /// Propriedade para armazenar o tipo do Produto.
        /// </summary>
        public int Ind_Tipo
        {
            get { return v_ind_tipo; }
            set { v_ind_tipo = value; }
        }

        /// <summary>
        /// Backed by an inherited field. Nothing in this class initializes, loads or serializes it,
        /// so it holds only what callers assign.
        /// </summary>
        public bool GeraCreditoBonificacao
        {
            set { v_fg_gera_credito_bonificacao = value; }
            get { return v_fg_gera_credito_bonificacao; }
        }

        /// <summary>
        /// Propriedade para armazenar o Codigo do Servico.
        /// </summary>
        public int CodigoServico
        {
            get { return v_cd_servico; }
            set { v_cd_servico = value; }
        }

        /// <summary>
        /// Propriedade para armazenar a Descricao do Servico.
        /// </summary>
        public string DescricaoServico
        {
            get { return v_ds_servico; }
            set { v_ds_servico = value; }
        }

        /// <summary>
        /// Propriedade para armazenar a Aliquota de Imposto.
        /// </summary>
        public decimal ValorAliquota
        {
            get { return v_vlr_aliquota; }
            set { v_vlr_aliquota = value; }
        }

        /// <summary>
        /// Propriedade para armazenar o nome do Arquivo da Imagem do produto.
        /// </summary>
        public string NomeArquivoImagem
        {
            get { return v_ds_caminho_arquivo; }
            set { v_ds_caminho_arquivo = value; }
        }

        /// <summary>
        /// Propriedade para obter o valores de produto x cliente gerenciados na tela.
        /// </summary>
        public Dictionary<int, lormero.Negocio.Segmento.Tinta.clsProdutoCliente> ProdutoCliente
        {
            // Assigning replaces the whole dictionary. A null here would make GerarXml's foreach
            // over it throw.
            get { return v_produto_cliente; }
            set { v_produto_cliente = value; }
        }

        /// <summary>
        /// Propriedade para armazenar o codigo da Unidade da Medida do produto.
        /// </summary>
        public int CodigoUnidadeMedida
        {
            get { return v_cd_unidade_medida; }
            set { v_cd_unidade_medida = value; }
        }

        /// <summary>
        /// Propriedade para armazenar a descrição da Unidade de Medida.
        /// </summary>
        public string DescricaoUnidadeMedida
        {
            get { return v_ds_unidade_medida; }
            set { v_ds_unidade_medida = value; }
        }

        /// <summary>
        /// Propriedade para armazenar o preço de tabela deste produto
        /// </summary>
        public decimal PrecoTabela
        {
            get { return v_vlr_preco_tabela; }
            set { v_vlr_preco_tabela = value; }
        }

        /// <summary>
        /// Propriedade para armazenar o codigo da NCM do Produto.
        /// </summary>
        public int CodigoNcm
        {
            get { return v_cd_ncm; }
            set { v_cd_ncm = value; }
        }

        /// <summary>
        /// Propriedade para armazenar a descrição da NCM.
        /// </summary>
        public string DescricaoNcm
        {
            get { return v_ds_ncm; }
            set { v_ds_ncm = value; }
        }

        /// <summary>
        /// Propriedade para armazenar o codigo do ICMS de Origem da Mercadoria
        /// </summary>
        public int CodigoIcmsOrigemMercadoria
        {
            get { return v_cd_icms_origem_mercadoria; }
            set { v_cd_icms_origem_mercadoria = value; }
        }

        /// <summary>
        /// Propriedade para armazenar a descrição do ICMS de Origem da Mercadoria.
        /// </summary>
        public string DescricaoIcmsOrigemMercadoria
        {
            get { return v_ds_icms_origem_mercadoria; }
            set { v_ds_icms_origem_mercadoria = value; }
        }

        /// <summary>
        /// Collection code. CarregarDados reads it inside a try block, so a failed read leaves the
        /// earlier value in place.
        /// </summary>
        private int v_cd_colecao;

        /// <summary>
        /// Propriedade para armazenar o codigo da Colecao.
        /// </summary>
        public int CodigoColecao
        {
            get { return v_cd_colecao; }
            set { v_cd_colecao = value; }
        }


        /// <summary>
        /// Propriedade para armazenar o Nr. do Código do Fornecedor, usado na Nota de Requisição por Ordem de Compra.
        /// </summary>
        public string NrCodigoFornecedor
        {
            // Not filled by CarregarDados; per-supplier values live in the supplier table written
            // by GerarXml.
            get { return v_nr_codigo_fornecedor; }
            set { v_nr_codigo_fornecedor = value; }
        }

        /// <summary>
        /// Propriedade para armazenar o Codido do Artigo.
        /// </summary>
        public int CodigoArtigo
        {
            get { return v_cd_artigo; }
            set { v_cd_artigo = value; }
        }

        /// <summary>
        /// Propriedade para armazenar o Codigo da Nomeclatura.
        /// </summary>
        public int CodigoNomenclatura
        {
            get { return v_cd_nomenclatura; }
            set { v_cd_nomenclatura = value; }
        }

        /// <summary>
        /// Propriedade para armazenar o Codigo da Cor.
        /// </summary>
        public int CodigoCores
        {
            get { return v_cd_cores; }
            set { v_cd_cores = value; }
        }

        /// <summary>
        /// Propriedade para armazenar o Codigo do Acabamento.
        /// </summary>
        public int CodigoAcabamento
        {
            get { return v_cd_acabamento; }
            set { v_cd_acabamento = value; }
        }

        /// <summary>
        /// Propriedade para armazenar o codigo da Origem da Mercadoria
        /// </summary>
        public int CodigoOrigemMercadoria
        {
            get { return v_cd_origem_mercadoria; }
            set { v_cd_origem_mercadoria = value; }
        }

        /// <summary>
        /// Propriedade para armazenar a descrição da Origem da Mercadoria.
        /// </summary>
        public string DescricaoOrigemMercadoria
        {
            get { return v_ds_origem_mercadoria; }
            set { v_ds_origem_mercadoria = value; }
        }

        /// <summary>
        /// Propriedade para armazenar a quantidade mínima de em estoque.
        /// </summary>
        public decimal NumeroEstoqueMinimo
        {
            get { return v_nr_estoque_minimo; }
            set { v_nr_estoque_minimo = value; }
        }

        /// <summary>
        /// Propriedade para armazenar o preço de venda sugerido.
        /// </summary>
        public decimal ValorVenda
        {
            get { return v_vlr_preco_venda; }
            set { v_vlr_preco_venda = value; }
        }

        /// <summary>
        /// Propriedade para armazenar o codigo Operacao Fiscal.
        /// </summary>
        public int CodigoOperacaoFiscal
        {
            get { return v_cd_operacaoFiscal; }
            set { v_cd_operacaoFiscal = value; }
        }

        /// <summary>
        /// Propriedade para armazenar a Descrição do Codigo Operacao Fiscal.
        /// </summary>
        public string DescricaoCodigoOperacaoFiscal
        {
            get { return v_ds_codigo_operacao_fiscal; }
            set { v_ds_codigo_operacao_fiscal = value; }
        }

        /// <summary>
        /// Propriedade para armazenar o codigo do Fornecedor.
        /// </summary>
        public int CodigoFornecedor
        {
            get { return v_cd_fornecedor; }
            set { v_cd_fornecedor = value; }
        }

        /// <summary>
        /// Propriedade para armazenar a Descrição do Fornecedor.
        /// </summary>
        public string DescricaoFornecedor
        {
            // Getter only. The value is set solely by CarregarDados from the ds_nome_fantasia
            // column.
            get { return v_ds_fornecedor; }
        }

        /// <summary>
        /// Propriedade para armazenar o valor unitario Medio.
        /// </summary>
        public decimal ValorMedioUnitario
        {
            // Getter only. The value is set solely by CarregarDados and is not part of the XML.
            get { return v_vlr_custo_medio_unitario; }
        }

        public decimal ValorCustoImportacao
        {
            get { return v_vlr_custo_importacao; }
            set { v_vlr_custo_importacao = value; }
        }

        /// <summary>
        /// Propriedade para armazenar a Descrição do Enderecamento.
        /// </summary>
        public string DescricaoEnderecamento
        {
            get { return v_ds_enderecamento; }
            set { v_ds_enderecamento = value; }
        }


        public int CodigoOperacaoFiscalOutraUF
        {
            get { return v_cd_operacao_fiscal_outra_uf; }
            set { v_cd_operacao_fiscal_outra_uf = value; }
        }

        public string DescricaoOperacaoFiscalOutraUF
        {
            get { return v_ds_operacao_fiscal_outra_uf; }
            set { v_ds_operacao_fiscal_outra_uf = value; }
        }


        public int OperacaoFiscalST
        {
            get { return v_cd_operacao_fiscal_padrao_st; }
            set { v_cd_operacao_fiscal_padrao_st = value; }
        }

        public int OperacaoFiscalSTOutraUF
        {
            get { return v_cd_operacao_fiscal_padrao_st_outra_uf; }
            set { v_cd_operacao_fiscal_padrao_st_outra_uf = value; }
        }

        public int OperacaoFiscalContribuinteOutraUF
        {
            get { return v_cd_operacao_fiscal_padrao_contribuinte_outra_uf; }
            set { v_cd_operacao_fiscal_padrao_contribuinte_outra_uf = value; }
        }

        /// <summary>
        /// Propriedade para armazenar dados específicos de Produto Kit.
        /// </summary>
        public Dictionary<int, clsProdutoKit> ProdutoKit
        {
            // Assigning replaces the dictionary that GerarXml iterates, so it must not be null
            // when XML is generated.
            get { return v_produto_kit; }
            set { v_produto_kit = value; }
        }


        public decimal PesoBruto
        {
            get { return v_nr_peso_bruto; }
            set { v_nr_peso_bruto = value; }
        }

        public decimal PesoLiquido
        {
            get { return v_nr_pesso_liquido; }
            set { v_nr_pesso_liquido = value; }
        }

        public decimal SeloIPI
        {
            get { return v_vlr_selo_ipi; }
            set { v_vlr_selo_ipi = value; }
        }

        public decimal nrAliquotaIpi
        {
            get { return v_nr_aliquota_ipi; }
            set { v_nr_aliquota_ipi = value; }
        }

        public decimal nrExcecaoAliquotaIpi
        {
            get { return v_nr_excecao_aliquota_ipi_saida; }
            set { v_nr_excecao_aliquota_ipi_saida = value; }
        }

        public int CodigoDepartamento
        {
            get { return v_cd_departamento; }
            set { v_cd_departamento = value; }
        }

        public int CodigoFamilia
        {
            get { return v_cd_familia; }
            set { v_cd_familia = value; }
        }

        public int CodigoCategoria
        {
            get { return v_cd_categoria; }
            set { v_cd_categoria = value; }
        }

        public int CodigoSubcategoria
        {
            get { return v_cd_subcategoria; }
            set { v_cd_subcategoria = value; }
        }

        public string DescricaoDepartamento
        {
            get { return v_ds_departamento; }
            set { v_ds_departamento = value; }
        }

        public string DescricaoFamilia
        {
            get { return v_ds_familia; }
            set { v_ds_familia = value; }
        }

        public string DescricaoCategoria
        {
            get { return v_ds_categoria; }
            set { v_ds_categoria = value; }
        }

        public string DescricaoSubcategoria
        {
            get { return v_ds_subcategoria; }
            set { v_ds_subcategoria = value; }
        }

        public DateTime AlteracaoEcommerce
        {
            get { return v_dt_alteracao_ecommerce; }
            set { v_dt_alteracao_ecommerce = value; }
        }

        public bool DisponivelSite
        {
            get { return v_fg_disponivel_site; }
            set { v_fg_disponivel_site = value; }
        }

        /// <summary>
        /// Propriedade para armazenar  os clientes de determinado produto bonificado.
        /// </summary>
        public Dictionary<int, clsClienteProduto> ClienteProduto
        {
            // Filled by Carregar(int) from result table 4. It is neither written to XML nor used
            // elsewhere in this class.
            get { return v_cliente_produto; }
            set { v_cliente_produto = value; }
        }
        
        /// <summary>
        /// Service classification code, loaded from and written as cd_classificacao_servico.
        /// </summary>
        private int v_cd_classificacao_servico;
        /// <summary>
        /// Propriedade para armazenar a Classificacao Servico
        /// </summary>
        public int CodigoClassificacaoServico
        {
            get { return v_cd_classificacao_servico; }
            set { v_cd_classificacao_servico = value; }
        }

        #endregion Variaveis


        #region Procedures

        /// <summary>
        /// Procedure names kept in protected fields, so a subclass can point these queries at other
        /// procedures.
        /// </summary>
        protected string c_pr_produto_fornecedor_seleciona = "pr_seguimento_bebida_produto_fornecedor_seleciona";
        protected string c_pr_segmento_bebida_descricao_codigo_servico_seleciona = "pr_segmento_bebida_descricao_codigo_servico_seleciona";
        protected string c_pr_segmento_bebida_backlog_estrategico_produto_seleciona = "pr_segmento_bebida_backlog_estrategico_produto_seleciona";
        /// <summary>
        /// Private, and set only in the constructor; PesquisarMultiplo is its one reader.
        /// </summary>
        private string c_pr_seleciona_multiplo_paginada;

        #endregion Procedures


        #region Construtores

        /// <summary>
        /// Contrutor da classe.
        /// </summary>
        public clsProduto()
        {

            //Inicializa as procedures
            c_pr_inclui = "pr_segmento_bebida_produto_inclui";
            // Overwrites the inherited procedure-name fields with the beverage versions. A
            // subclass constructor runs after this one and can replace them again.
            c_pr_altera = "pr_segmento_bebida_produto_altera";
            c_pr_seleciona = "pr_segmento_bebida_produto_seleciona";
            c_pr_seleciona_paginada = "pr_segmento_bebida_produto_seleciona_paginada";
            c_pr_seleciona_multiplo_paginada = "pr_segmento_bebida_produto_multiplo_seleciona_paginada";

            // Runs after the names are set and before any load, so every field and collection has
            // a value before Carregar or GerarXml reads it.
            InicializaVariaveis();
        }

        /// <summary>
        /// Construtor que carrega DataRow de consulta e inicializa as variáveis
        /// </summary>        
        public clsProduto(DataRow dr)
            : this()
        {
            InicializaVariaveis();
            // Fills the fields from dr. Only vlr_custo_importacao is checked for presence, and
            // only cd_colecao is guarded by a catch.
            CarregarDados(dr);
        }

        /// <summary>
        /// Puts every field this class manages back to its starting value: intValorInicial or
        /// decimalValorInicial for numbers, empty strings for text, DateTime.MinValue for the two
        /// inclusion dates. It also creates new empty collections, which Carregar's Add calls and
        /// GerarXml's loops depend on.
        /// </summary>
        private void InicializaVariaveis()
        {
            v_vlr_preco_tabela = clsBase.decimalValorInicial;
            v_cd_produto = clsBase.intValorInicial;
            v_nr_codigo_produto = string.Empty;
            v_ds_produto = string.Empty;
            v_ds_atributo1 = string.Empty;
            v_ds_atributo12 = string.Empty;
            v_ds_codigo_barra = string.Empty;
            // A new product starts active, unlike the other flags, which start false.
            v_fg_ativo = true;
            v_vlr_custo_total = clsBase.decimalValorInicial;
            v_dt_inclusao_projeto_desenvolvimento = DateTime.MinValue;
            v_cd_pedido_venda = clsBase.intValorInicial;
            v_dt_inclusao_pedido_venda = DateTime.MinValue;

            v_nr_estoque_minimo = clsBase.decimalValorInicial;
            v_cd_ncm = clsBase.intValorInicial;
            v_ds_ncm = string.Empty;
            v_cd_icms_origem_mercadoria = clsBase.intValorInicial;
            v_ds_icms_origem_mercadoria = string.Empty;
            v_cd_colecao = clsBase.intValorInicial;

            v_nr_codigo_fornecedor = string.Empty;
            v_cd_artigo = clsBase.intValorInicial;
            v_cd_nomenclatura = clsBase.intValorInicial;
            v_cd_cores = clsBase.intValorInicial;
            v_cd_acabamento = clsBase.intValorInicial;
            v_cd_origem_mercadoria = clsBase.intValorInicial;
            v_ds_origem_mercadoria = string.Empty;
            v_cd_unidade_medida = clsBase.intValorInicial;
            v_ds_unidade_medida = string.Empty;
            v_vlr_preco_venda = clsBase.decimalValorInicial;
            v_vlr_custo_medio_unitario = clsBase.decimalValorInicial;
            v_vlr_custo_importacao = clsBase.decimalValorInicial;
            v_cd_fornecedor = clsBase.intValorInicial;
            v_ds_fornecedor = string.Empty;
            v_cd_operacaoFiscal = clsBase.intValorInicial;
            v_ds_codigo_operacao_fiscal = string.Empty;
            // Fresh, empty dictionaries. Carregar(int) adds keys starting at 0, so they must be
            // empty when it runs; Add throws on a key already present.
            v_produto_cliente = new Dictionary<int, lormero.Negocio.Segmento.Tinta.clsProdutoCliente>();
            v_ds_caminho_arquivo = string.Empty;
            v_ds_enderecamento = string.Empty;
            v_cd_operacao_fiscal_outra_uf = clsBase.intValorInicial;
            v_cd_operacao_fiscal_padrao_st = clsBase.intValorInicial;
            v_cd_operacao_fiscal_padrao_st_outra_uf = clsBase.intValorInicial;
            v_cd_operacao_fiscal_padrao_contribuinte_outra_uf = clsBase.intValorInicial;
            v_nr_peso_bruto = clsBase.decimalValorInicial;
            v_nr_pesso_liquido = clsBase.decimalValorInicial;
            v_vlr_selo_ipi = clsBase.decimalValorInicial;
            v_nr_excecao_aliquota_ipi_saida = clsBase.decimalValorInicial;
            v_nr_aliquota_ipi = clsBase.decimalValorInicial;
            v_cd_departamento = clsBase.intValorInicial;
            v_cd_familia = clsBase.intValorInicial;
            v_cd_categoria = clsBase.intValorInicial;
            v_cd_subcategoria = clsBase.intValorInicial;
            v_ds_departamento = string.Empty;
            v_ds_familia = string.Empty;
            // Quality flag starts false; it is loaded and serialized under fg_qualidade.
            v_fg_qualidade = false;
            v_ds_categoria = string.Empty;
            v_ds_subcategoria = string.Empty;
            v_produto_kit = new Dictionary<int, clsProdutoKit>();
            v_cliente_produto = new Dictionary<int, clsClienteProduto>();
            v_ind_tipo = clsBase.intValorInicial;
            v_cd_servico = clsBase.intValorInicial;
            v_vlr_aliquota = clsBase.decimalValorInicial;
            v_ds_servico = string.Empty;
            v_cd_classificacao_servico = clsBase.intValorInicial;
        }
        #endregion Construtores


        #region Métodos Privados

        /// <summary>
        /// Retorna o XML do objeto.
        /// </summary>
        protected override string GerarXml()
        {
            // Builds the full XML text. A root element named xml wraps the single dado_produto
            // element produced by the public overload.
            using (StringWriter textoXml = new StringWriter())
            {
                using (XmlWriter writer = new XmlTextWriter(textoXml))
                {

                    writer.WriteStartElement("xml");

                    // The public overload is virtual, so a subclass's override is what gets
                    // written here.
                    GerarXml(writer);

                    writer.WriteEndElement();
                    // Closing the writer flushes its output before ToString reads the
                    // StringWriter.
                    writer.Close();
                    return textoXml.ToString();
                }
            }

        }

        /// <summary>
        /// Writes one dado_produto element. Attributes come from this class's fields and from
        /// inherited members, then come child elements from the client entries, kit items and
        /// supplier rows. Attributes must all be written before the first child element, because an
        /// XmlWriter cannot add attributes to an element once its content has started.
        /// </summary>
        public virtual void GerarXml(XmlWriter writer)
        {
            writer.WriteStartElement("dado_produto");
            clsUtil.EscreverAtributo(writer, "cd_produto", this.v_cd_produto);
            clsUtil.EscreverAtributo(writer, "nr_codigo_produto", this.v_nr_codigo_produto);
            clsUtil.EscreverAtributo(writer, "ds_produto", this.v_ds_produto);
            clsUtil.EscreverAtributo(writer, "ds_atributo1", v_ds_atributo1);
            clsUtil.EscreverAtributo(writer, "ds_atributo12", v_ds_atributo12);
            clsUtil.EscreverAtributo(writer, "ds_codigo_barra", v_ds_codigo_barra);
            clsUtil.EscreverAtributo(writer, "fg_ativo", v_fg_ativo);
            clsUtil.EscreverAtributo(writer, "vlr_custo_total", v_vlr_custo_total);
            clsUtil.EscreverAtributo(writer, "nr_estoque_minimo", v_nr_estoque_minimo);
            clsUtil.EscreverAtributo(writer, "cd_ncm", v_cd_ncm);
            clsUtil.EscreverAtributo(writer, "cd_icms_origem_mercadoria", v_cd_icms_origem_mercadoria);
            clsUtil.EscreverAtributo(writer, "nr_codigo_fornecedor", v_nr_codigo_fornecedor);
            clsUtil.EscreverAtributo(writer, "cd_artigo", v_cd_artigo);
            clsUtil.EscreverAtributo(writer, "cd_nomenclatura", v_cd_nomenclatura);
            clsUtil.EscreverAtributo(writer, "cd_cores", v_cd_cores);
            clsUtil.EscreverAtributo(writer, "cd_acabamento", v_cd_acabamento);
            clsUtil.EscreverAtributo(writer, "cd_origem_mercadoria", v_cd_origem_mercadoria);
            clsUtil.EscreverAtributo(writer, "vlr_preco_tabela", v_vlr_preco_tabela);
            clsUtil.EscreverAtributo(writer, "cd_unidade_medida", v_cd_unidade_medida);
            clsUtil.EscreverAtributo(writer, "vlr_preco_venda", v_vlr_preco_venda);
            clsUtil.EscreverAtributo(writer, "cd_fornecedor", v_cd_fornecedor);
            clsUtil.EscreverAtributo(writer, "cd_operacao_fiscal", v_cd_operacaoFiscal);
            clsUtil.EscreverAtributo(writer, "ds_caminho_arquivo", v_ds_caminho_arquivo);
            clsUtil.EscreverAtributo(writer, "ds_enderecamento", v_ds_enderecamento);
            // ST calculation base and ICMS ST value are inherited fields. This class loads and
            // writes them but has no property for them.
            clsUtil.EscreverAtributo(writer, "vlr_base_calculo_ST", v_vlr_base_calculo_ST);
            clsUtil.EscreverAtributo(writer, "vlr_icms_St", v_vlr_icms_St);
            clsUtil.EscreverAtributo(writer, "cd_operacao_fiscal_padrao_outra_UF", v_cd_operacao_fiscal_outra_uf);
            clsUtil.EscreverAtributo(writer, "cd_operacao_fiscal_padrao_st", v_cd_operacao_fiscal_padrao_st);
            clsUtil.EscreverAtributo(writer, "cd_operacao_fiscal_padrao_st_outra_uf", v_cd_operacao_fiscal_padrao_st_outra_uf);
            clsUtil.EscreverAtributo(writer, "cd_operacao_fiscal_padrao_contribuinte_outra_uf", v_cd_operacao_fiscal_padrao_contribuinte_outra_uf);
            clsUtil.EscreverAtributo(writer, "nr_peso_bruto", v_nr_peso_bruto);
            clsUtil.EscreverAtributo(writer, "nr_peso_liquido", v_nr_pesso_liquido);
            clsUtil.EscreverAtributo(writer, "vlr_selo_ipi", v_vlr_selo_ipi);
            clsUtil.EscreverAtributo(writer, "nr_excecao_aliquota_ipi_saida", v_nr_excecao_aliquota_ipi_saida);
            clsUtil.EscreverAtributo(writer, "nr_aliquota_ipi", v_nr_aliquota_ipi);
            clsUtil.EscreverAtributo(writer, "cd_departamento", v_cd_departamento);
            clsUtil.EscreverAtributo(writer, "cd_familia", v_cd_familia);
            clsUtil.EscreverAtributo(writer, "cd_categoria", v_cd_categoria);
            clsUtil.EscreverAtributo(writer, "cd_subcategoria", v_cd_subcategoria);
            clsUtil.EscreverAtributo(writer, "dt_alteracao_ecommercer", v_dt_alteracao_ecommerce);
            clsUtil.EscreverAtributo(writer, "fg_disponivel_site", v_fg_disponivel_site);
            clsUtil.EscreverAtributo(writer, "ind_tipo", v_ind_tipo);
            clsUtil.EscreverAtributo(writer, "cd_servico", v_cd_servico);
            clsUtil.EscreverAtributo(writer, "vlr_aliquota", v_vlr_aliquota);
            clsUtil.EscreverAtributo(writer, "ds_servico", v_ds_servico);
            // These four come from inherited members and are written as nr_conteudo_imp_enviado,
            // nr_conteudo_imp_atual, nr_fci and vlr_parcela_imp_exterior.
            clsUtil.EscreverAtributo(writer, "nr_conteudo_imp_enviado", this.cd_conteudo_imp_enviado);
            clsUtil.EscreverAtributo(writer, "nr_conteudo_imp_atual", this.cd_conteudo_imp_atual);
            clsUtil.EscreverAtributo(writer, "nr_fci", this.nr_numero_fci);
            clsUtil.EscreverAtributo(writer, "vlr_parcela_imp_exterior", this.v_vlr_parcela_imp_exterior);
            // Written through the PrecoCusto property, which CarregarDados never sets in this
            // class.
            clsUtil.EscreverAtributo(writer, "vlr_preco_custo", this.PrecoCusto);
            clsUtil.EscreverAtributo(writer, "fg_excecao_ipi", this.v_fg_excecao_ipi);
            clsUtil.EscreverAtributo(writer, "fg_qualidade", this.v_fg_qualidade);
            clsUtil.EscreverAtributo(writer,"cd_colecao",v_cd_colecao);
            clsUtil.EscreverAtributo(writer,"cd_classificacao_servico", v_cd_classificacao_servico);
            clsUtil.EscreverAtributo(writer, "vlr_custo_importacao", v_vlr_custo_importacao);
			
            // First child elements: each client entry writes its own markup, in dictionary
            // enumeration order.
            foreach (KeyValuePair<int, lormero.Negocio.Segmento.Tinta.clsProdutoCliente> par in v_produto_cliente)
            {
                par.Value.GerarXml(writer);
            }


            // Kit items follow the client entries, each writing its own markup.
            foreach (KeyValuePair<int, clsProdutoKit> par in v_produto_kit)
            {
                par.Value.GerarXml(writer);
            }

           

            // One fornecedor element per row of the inherited supplier table. The table must be
            // non-null, and in this class it is assigned only by Carregar(int). Each row must have
            // all seven columns read here, or the indexer throws.
            foreach (DataRow dr in this.v_dt_fornecedor.Rows)
            {
                writer.WriteStartElement("fornecedor");
                clsUtil.EscreverAtributo(writer, "cd_fornecedor", dr["cd_fornecedor"]);
                clsUtil.EscreverAtributo(writer, "cd_icms_origem_mercadoria", dr["cd_icms_origem_mercadoria"]);
                clsUtil.EscreverAtributo(writer, "nr_codigo_fornecedor", dr["nr_codigo_fornecedor"]);
                clsUtil.EscreverAtributo(writer, "cd_artigo", dr["cd_artigo"]);
                clsUtil.EscreverAtributo(writer, "cd_nomenclatura", dr["cd_nomenclatura"]);
                clsUtil.EscreverAtributo(writer, "cd_cores", dr["cd_cores"]);
                clsUtil.EscreverAtributo(writer, "cd_acabamento", dr["cd_acabamento"]);
                writer.WriteEndElement();
            }
            // Closes dado_produto after all of its children.
            writer.WriteEndElement();
        }


        /// <summary>
        /// Carrega os dados a partir de um DataRow.
        /// </summary>
        /// <param name="dr">DataRow com os dados do Dad.</param>
        private void CarregarDados(DataRow dr)
        {
            //Nao precisa testar nullidade porque a coluna cd_produto é obrigatoria
            this.v_cd_produto = clsBase.CarregaDataRowInt(dr, "cd_produto");
            // The fields from here to the end are read without checking that the column exists,
            // except vlr_custo_importacao below.
            this.v_nr_codigo_produto = clsBase.CarregaDataRowString(dr, "nr_codigo_produto");
            v_ds_atributo1 = clsBase.CarregaDataRowString(dr, "ds_atributo1");
            v_ds_atributo12 = clsBase.CarregaDataRowString(dr, "ds_atributo12");
            this.v_ds_produto = clsBase.CarregaDataRowString(dr, "ds_produto");
            v_ds_codigo_barra = clsBase.CarregaDataRowString(dr, "ds_codigo_barra");
            v_fg_ativo = clsBase.CarregaDataRowBoolean(dr, "fg_ativo");
            v_vlr_custo_total = clsBase.CarregaDataRowDecimal(dr, "vlr_custo_total");
            v_nr_estoque_minimo = clsBase.CarregaDataRowDecimal(dr, "nr_estoque_minimo");
            v_cd_ncm = clsBase.CarregaDataRowInt(dr, "cd_ncm");
            v_ds_ncm = clsBase.CarregaDataRowString(dr, "ds_ncm");
            v_cd_icms_origem_mercadoria = clsBase.CarregaDataRowInt(dr, "cd_icms_origem_mercadoria");
            v_ds_icms_origem_mercadoria = clsBase.CarregaDataRowString(dr, "ds_icms_origem_mercadoria");
            v_cd_origem_mercadoria = clsBase.CarregaDataRowInt(dr, "cd_origem_mercadoria");
            v_ds_origem_mercadoria = clsBase.CarregaDataRowString(dr, "ds_origem_mercadoria");
            v_cd_pedido_venda = clsBase.CarregaDataRowInt(dr, "cd_pedido_venda");
            v_dt_inclusao_pedido_venda = clsBase.CarregaDataRowDateTime(dr, "dt_inclusao_pedido_venda");
            // The date is stored as text in day/month/four-digit-year form, not as a DateTime.
            v_dt_ultimo_aumento = clsBase.CarregaDataRowDateTime(dr, "dt_ultimo_aumento").ToString("dd/MM/yyyy");
            v_vlr_ultimo_preco = clsBase.CarregaDataRowDecimal(dr, "vlr_ultimo_preco");

            v_vlr_preco_tabela = clsBase.CarregaDataRowDecimal(dr, "vlr_preco_tabela");
            v_cd_unidade_medida = clsBase.CarregaDataRowInt(dr, "cd_unidade_medida");
            v_ds_unidade_medida = clsBase.CarregaDataRowString(dr, "ds_unidade_medida");
            v_vlr_preco_venda = clsBase.CarregaDataRowDecimal(dr, "vlr_preco_venda");
            v_vlr_custo_medio_unitario = clsBase.CarregaDataRowDecimal(dr, "vlr_custo_medio_unitario");
            // Only some result sets carry this column. Without it, the import cost keeps the value
            // it had before the call.
            if (dr.Table.Columns.Contains("vlr_custo_importacao"))
            {
                v_vlr_custo_importacao = clsBase.CarregaDataRowDecimal(dr, "vlr_custo_importacao");
            }
            v_cd_fornecedor = clsBase.CarregaDataRowInt(dr, "cd_fornecedor");
            // The supplier name comes from the ds_nome_fantasia column, not from a ds_fornecedor
            // column.
            v_ds_fornecedor = clsBase.CarregaDataRowString(dr, "ds_nome_fantasia");
            v_cd_operacaoFiscal = clsBase.CarregaDataRowInt(dr, "cd_operacao_Fiscal");
            v_ds_codigo_operacao_fiscal = clsBase.CarregaDataRowString(dr, "ds_codigo_operacao_fiscal");
            v_ds_caminho_arquivo = clsBase.CarregaDataRowString(dr, "ds_caminho_arquivo");
            v_ds_enderecamento = clsBase.CarregaDataRowString(dr, "ds_enderecamento");
            v_vlr_base_calculo_ST = clsBase.CarregaDataRowDecimal(dr, "vlr_base_calculo_ST");
            v_vlr_icms_St = clsBase.CarregaDataRowDecimal(dr, "vlr_icms_St");
            v_cd_operacao_fiscal_outra_uf = clsBase.CarregaDataRowInt(dr, "cd_operacao_fiscal_padrao_outra_UF");
            v_cd_operacao_fiscal_padrao_st = clsBase.CarregaDataRowInt(dr, "cd_operacao_fiscal_padrao_st");
            v_cd_operacao_fiscal_padrao_st_outra_uf = clsBase.CarregaDataRowInt(dr, "cd_operacao_fiscal_padrao_st_outra_uf");
            v_cd_operacao_fiscal_padrao_contribuinte_outra_uf = clsBase.CarregaDataRowInt(dr, "cd_operacao_fiscal_padrao_contribuinte_outra_uf");
            v_nr_peso_bruto = clsBase.CarregaDataRowDecimal(dr, "nr_peso_bruto");
            v_nr_pesso_liquido = clsBase.CarregaDataRowDecimal(dr, "nr_peso_liquido");
            v_vlr_selo_ipi = clsBase.CarregaDataRowDecimal(dr, "vlr_selo_ipi");
            v_nr_excecao_aliquota_ipi_saida = clsBase.CarregaDataRowDecimal(dr, "nr_excecao_aliquota_ipi_saida");
            v_nr_aliquota_ipi = clsBase.CarregaDataRowDecimal(dr, "nr_aliquota_ipi");
            v_cd_departamento = clsBase.CarregaDataRowInt(dr, "cd_departamento");
            v_cd_familia = clsBase.CarregaDataRowInt(dr, "cd_familia");
            v_cd_categoria = clsBase.CarregaDataRowInt(dr, "cd_categoria");
            v_cd_subcategoria = clsBase.CarregaDataRowInt(dr, "cd_subcategoria");
            v_ds_departamento = clsBase.CarregaDataRowString(dr, "ds_departamento");
            v_ds_familia = clsBase.CarregaDataRowString(dr, "ds_familia");
            v_ds_categoria = clsBase.CarregaDataRowString(dr, "ds_categoria");
            v_ds_subcategoria = clsBase.CarregaDataRowString(dr, "ds_subcategoria");
            v_dt_alteracao_ecommerce = clsBase.CarregaDataRowDateTime(dr, "dt_alteracao_ecommerce");
            v_fg_disponivel_site = clsBase.CarregaDataRowBoolean(dr, "fg_disponivel_site");
            v_ind_tipo = clsBase.CarregaDataRowInt(dr, "ind_tipo");
            v_cd_servico = clsBase.CarregaDataRowInt(dr, "cd_servico");
            v_vlr_aliquota = clsBase.CarregaDataRowDecimal(dr, "vlr_aliquota");
            v_ds_servico = clsBase.CarregaDataRowString(dr, "ds_servico");
            v_cd_classificacao_servico = clsBase.CarregaDataRowInt(dr, "cd_classificacao_servico");
            // These four are set through inherited properties, whose setters decide where the
            // values are stored.
            this.ConteudoImpostoEnviado = clsBase.CarregaDataRowDecimal(dr, "nr_conteudo_imp_enviado");
            this.ConteudoImpostoAtual = clsBase.CarregaDataRowDecimal(dr, "nr_conteudo_imp_atual");
            this.NumeroFCI = clsBase.CarregaDataRowString(dr, "nr_fci");
            this.ExcecaoIPI = clsBase.CarregaDataRowBoolean(dr, "fg_excecao_ipi");
            // Conversion factor, indexed indicator and ONU number are loaded into inherited
            // fields; GerarXml does not write them.
            v_nr_conversao = clsBase.CarregaDataRowDecimal(dr, "nr_conversao");
            v_ind_indexado = clsBase.CarregaDataRowInt(dr, "ind_indexado");
            v_nr_onu = clsBase.CarregaDataRowString(dr, "nr_onu");
            v_fg_qualidade = clsBase.CarregaDataRowBoolean(dr, "fg_qualidade");
            
            
                
            // Any exception while reading cd_colecao is swallowed, so a result set without that
            // column still loads. In that case v_cd_colecao keeps its earlier value.
            try
            {
                v_cd_colecao = clsBase.CarregaDataRowInt(dr, "cd_colecao");
            }
            catch (Exception)
            { 
                
            }
        }

        #endregion Métodos Privados


        #region Métodos Públicos

        /// <summary>
        /// Carrega Dado de Produto com todos os relacionamentos
        /// </summary>
        /// <param name="codigoProduto"></param>
        public override void Carregar(int codigoProduto)
        {

            // One procedure call returns all the product's related data. The code relies on at
            // least five result tables: 0 product, 1 client entries, 2 kit items, 3 suppliers, 4
            // bonified clients. Asking for a missing table throws.
            DataSet dsResultado = SqlHelper.ExecuteDataset
                (v_connectionstring, c_pr_seleciona, clsBase.MinValueToNull(codigoProduto));

            // Table 0 must have at least one row; an empty result throws here, before any field
            // changes.
            DataRow dr = dsResultado.Tables[0].Rows[0];

            this.CarregarDados(dr);

            int iIndice = 0;

            // Client entries get keys 0, 1, 2… in row order. For example, three rows give keys 0,
            // 1 and 2.
            foreach (DataRow R1 in dsResultado.Tables[1].Rows)
            {
                v_produto_cliente.Add(iIndice++, new lormero.Negocio.Segmento.Tinta.clsProdutoCliente(R1));
            }


            // The counter restarts, so kit keys also begin at 0, independent of how many client
            // entries were added.
            iIndice = 0;
            foreach (DataRow R2 in dsResultado.Tables[2].Rows)
            {
                v_produto_kit.Add(iIndice++, new clsProdutoKit(R2));
            }

            // The bonified-client list is read only when table 4 has more than one column. A
            // one-column table 4 leaves v_cliente_produto as it was.
            if (dsResultado.Tables[4].Columns.Count > 1)
            {
                iIndice = 0;
                foreach (DataRow R4 in dsResultado.Tables[4].Rows)
                {
                    v_cliente_produto.Add(iIndice++, new clsClienteProduto(R4));
                }
            }

            // Keeps table 3 as the supplier table that GerarXml iterates for fornecedor elements.
            this.v_dt_fornecedor = dsResultado.Tables[3];

            // Disposal comes after every table has been read and table 3 has been stored.
            dsResultado.Dispose();
        }

        /// <summary>
        /// Carrega o servico de acordo com a descricao NFSe passado pelo RPS.
        /// </summary>
        /// <param name="nr_rps"></param>
        public void Carregar(string nr_rps)
        {
            // The RPS number must be numeric text: "123" becomes 123, a non-numeric string throws
            // FormatException, and Convert.ToInt32 returns 0 for null.
            int iCodigo = Convert.ToInt32(nr_rps);
            DataSet dsResultado = SqlHelper.ExecuteDataset
                (v_connectionstring, c_pr_segmento_bebida_descricao_codigo_servico_seleciona, clsBase.MinValueToNull(iCodigo));

            // Only the first row of table 0 is used, and it must exist. The collections and
            // supplier table are left untouched.
            DataRow dr = dsResultado.Tables[0].Rows[0];

            this.CarregarDados(dr);
            dsResultado.Dispose();
        }


        /// <summary>
        /// Carrega uma lista de Dados de Produtos filtrando por propriedade
        /// </summary>
        /// <param name="codigoNumeroProduto">Valor da propriedade utilizada como filtro</param>
        /// <param name="nomeProduto">Valor da propriedade utilizada como filtro</param>
        /// <param name="valorCusto">Valor da propriedade utilizada como filtro</param>
        /// <param name="statusProduto">Valor da propriedade utilizada como filtro</param>
        /// <returns>DataTable com os registros retornados pela procedure de pesquisa</returns>
        public DataTable Pesquisar(string codigoNumeroProduto, string nomeProduto, decimal valorCusto, bool statusProduto)
        {
            // Returns only the first table. The status becomes 1 for true and 0 for false before
            // it is passed.
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona_paginada
                , clsBase.MinValueToNull(codigoNumeroProduto, nomeProduto, valorCusto, statusProduto == true ? 1 : 0)).Tables[0];
        }

        /// <summary>
        /// Carrega uma lista de Dados de Produtos filtrando por propriedade
        /// </summary>
        /// <param name="codigoProduto">Valor da propriedade utilizada como filtro</param>
        /// <param name="DataMediainicial">Data inicial utilizada como filtro</param>
        /// <param name="DataMediaFinal">Data final utilizada como filtro</param>
        /// <returns>DataTable com os registros retornados pela procedure de pesquisa</returns>
        public DataTable Pesquisar(int codigoProduto, DateTime DataMediainicial, DateTime DataMediaFinal)
        {
            // Calls the strategic backlog procedure with a product code and a date range, and
            // returns its first table.
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_segmento_bebida_backlog_estrategico_produto_seleciona
                , clsBase.MinValueToNull(codigoProduto, DataMediainicial, DataMediaFinal)).Tables[0];
        }

        /// <summary>
        /// Carrega uma lista de Dados de Produtos filtrando por propriedade
        /// </summary>
        /// <param name="codigoNumeroProduto">Valor da propriedade utilizada como filtro</param>
        /// <param name="nomeProduto">Valor da propriedade utilizada como filtro</param>
        /// <param name="valorCusto">Valor da propriedade utilizada como filtro</param>
        /// <param name="statusProduto">Valor da propriedade utilizada como filtro</param>
        /// <param name="pageSize">Numero de registros que devem ser retornados por pagina</param>
        /// <param name="pageNumber">Número da página que será retornada</param>
        /// <param name="strSortExpression">Coluna que será usada para ordenação dos registros</param>
        /// <param name="codigoOrigemMercadoria">Valor da propriedade utilizada como filtro</param>
        /// <param name="descricaoEnderecamento">Valor da propriedade utilizada como filtro</param>
        /// <param name="codigoPesquisa">Codigo que deve ser utilizado como filtro na consulta dos dados: 0-Todos/Ativos 1-Ativos/Inativos 2-Inativos</param>
        /// <returns>DataSet com os registros retornados pela procedure de pesquisa</returns>
        public DataSet Pesquisar(string codigoNumeroProduto, string nomeProduto, decimal valorCusto, bool statusProduto
            , int pageSize, int pageNumber, string strSortExpression, int codigoOrigemMercadoria, string descricaoEnderecamento, int modelo, int codigoCliente, int codigoPesquisa)
        {

            // Passes pageNumber before pageSize, the reverse of this method's parameter order. The
            // last two slots get intValorInicial, filling the collection and supplier positions
            // that the next overload supplies.
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona_paginada
                    , clsBase.MinValueToNull(codigoNumeroProduto, nomeProduto, valorCusto, statusProduto, pageNumber, pageSize, strSortExpression, codigoOrigemMercadoria, descricaoEnderecamento, modelo, codigoCliente, codigoPesquisa, clsBase.intValorInicial, clsBase.intValorInicial));
        }


        public DataSet Pesquisar(string codigoNumeroProduto, string nomeProduto, decimal valorCusto, bool statusProduto
             , int pageSize, int pageNumber, string strSortExpression, int codigoOrigemMercadoria, string descricaoEnderecamento, int modelo, int codigoCliente, int codigoPesquisa, int colecao, int codigoFornecedor)
        {

            // Same argument order as the previous overload, but with real collection and supplier
            // values in the last two slots. The whole DataSet is returned.
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona_paginada
                    , clsBase.MinValueToNull(codigoNumeroProduto, nomeProduto, valorCusto, statusProduto, pageNumber, pageSize, strSortExpression
                    , codigoOrigemMercadoria, descricaoEnderecamento, modelo, codigoCliente, codigoPesquisa, colecao, codigoFornecedor));
        }


        public DataSet Pesquisar(string codigoNumeroProduto, string nomeProduto, decimal valorCusto, bool statusProduto
             , int pageSize, int pageNumber, string strSortExpression, int codigoOrigemMercadoria, string descricaoEnderecamento, int modelo, int codigoCliente, int codigoPesquisa, int tipoProduto)
        {

            // The same procedure as the overloads above, with no collection or supplier and the
            // type in the slot after them.
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona_paginada
                    , clsBase.MinValueToNull(codigoNumeroProduto, nomeProduto, valorCusto, statusProduto, pageNumber, pageSize, strSortExpression, codigoOrigemMercadoria, descricaoEnderecamento, modelo, codigoCliente, codigoPesquisa, clsBase.intValorInicial, clsBase.intValorInicial, tipoProduto));
        }

        /// <summary>
        /// Carrega uma lista de Dados de Produtos filtrando por propriedade
        /// </summary>        
        /// <param name="pageSize">Numero de registros que devem ser retornados por pagina</param>
        /// <param name="pageNumber">Número da página que será retornada</param>
        /// <param name="strSortExpression">Coluna que será usada para ordenação dos registros</param>
        /// <param name="numeroCodigoProduto"></param>
        /// <param name="codigoCliente"></param>
        /// <returns>DataSet com os registros retornados pela procedure de pesquisa</returns>
        public virtual DataSet PesquisarMultiplo(string numeroCodigoProduto, int codigoCliente, int pageSize, int pageNumber, string strSortExpression, int codigoExecutivo, int fg_ativo, int ind_tipo)
        {

            // Uses the multiple-selection procedure set in the constructor. Again pageNumber goes
            // before pageSize. Being virtual, a subclass can change the arguments or the procedure
            // used.
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona_multiplo_paginada
                    , clsBase.MinValueToNull(numeroCodigoProduto, codigoCliente, pageNumber, pageSize, strSortExpression, codigoExecutivo, fg_ativo, ind_tipo));
        }

        public DataTable PesquisarProdutoFornecedor(int codigoProduto, int codigoFornecedor, int codigoColecao)
        {
            // Passes product, supplier and collection codes to the product-supplier procedure and
            // returns its first table.
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_produto_fornecedor_seleciona, clsBase.MinValueToNull(codigoProduto, codigoFornecedor, codigoColecao)).Tables[0];
        }


        #endregion Métodos Públicos

    }
}
