/*
 * Holds the data of e-commerce orders, customers, addresses, payments and catalogue lookups in a
 * single serializable object: strings and DataTables behind public properties, plus protected
 * properties and fields that derived classes can read. The constructor gives the order and
 * customer strings String.Empty, several integer codes int.MinValue, and two DataTables empty
 * instances, so those members start with a known value. The constant block names the stored
 * procedures the class works with. GerarXml reads TipoConsulta, picks a root element name from the
 * e_commerce enumeration, fills the element through its XmlWriter overload and returns the XML as
 * one string.
 */
using System;
using System.Data;
using System.Xml;
using System.IO;
using System.Runtime.CompilerServices;
using System.Web;

namespace lormero.Negocio
{
    [Serializable]    
    public partial class clsECommerce : clsBase
    {//os campos obrigat?rios na classe e na w_respectiva aspx.cs s?o os que nunca pode receber um valor nulo
        #region Atributos protetidos
        //informa??es do web-service
        public System.Data.DataTable DadosWebService
        {
            get { return this.v_dt_dados_webservice; }
            set { this.v_dt_dados_webservice = value; }
        }
        /// <summary>
        /// Same pattern as DadosWebService, and the constructor also creates this table empty, so
        /// the getter returns an empty table rather than null until a caller assigns another one.
        /// </summary>
        public System.Data.DataTable PlataformasEcommerce
        {
            get { return this.v_dt_plataformas; }
            set { this.v_dt_plataformas = value; }
        }
        /// <summary>
        /// Unlike the two tables above, this one and the item, total, freight, payment, sale and
        /// product tables are never set in the constructor, so each getter returns null until a
        /// caller assigns a table.
        /// </summary>
        public System.Data.DataTable ClienteEcommerce
        {
            get { return this.v_dtClienteEcommerce; }
            set { this.v_dtClienteEcommerce = value; }
        }
        public System.Data.DataTable ItemEcommerce
        {
            get { return this.v_dtItemEcommerce; }
            set { this.v_dtItemEcommerce = value; }
        }
        public System.Data.DataTable TotalEcommerce
        {
            get { return this.v_dtTotal; }
            set { this.v_dtTotal = value; }
        }
        public System.Data.DataTable FreteEcommerce
        {
            get { return this.v_dtFRETE; }
            set { this.v_dtFRETE = value; }
        }
        public System.Data.DataTable MeioPagamentoEcommerce
        {
            get { return this.v_dtMEIOPAG; }
            set { this.v_dtMEIOPAG = value; }
        }
        public System.Data.DataTable VendaEcommerce
        {
            get { return this.v_dtVendaEcommerce; }
            set { this.v_dtVendaEcommerce = value; }
        }
        public System.Data.DataTable ProdutosEcommerce
        {
            get { return this.v_dtProdutos; }
            set { this.v_dtProdutos = value; }
        }
        /// <summary>
        /// Back the public order properties CodigoCentroCusto, CodigoVendedor,
        /// ObservacaoComercialPedido and CodigoTransportadora. The constructor sets the two
        /// integers to int.MinValue and the two strings to String.Empty, so an unset code can be
        /// told apart from a real code of 0.
        /// </summary>
        private int v_cd_centro_custo;
        private string v_cd_vendedor;
        private string v_ds_observacao;
        private int v_cd_transportadoraPedido;

        /// <summary>
        /// The order identifier is kept as a string in v_id_incremento, so whatever text the caller
        /// passes is stored unchanged; it starts as String.Empty.
        /// </summary>
        public string CodigoPedidoVendaSiteMagento
        {
            get { return v_id_incremento; }
            set { v_id_incremento = value; }
        }
        /// <summary>
        /// Starts at int.MinValue from the constructor, so 0 can still be read as a real customer
        /// code.
        /// </summary>
        public int CodigoClienteSiteMagento
        {
            get { return v_id_cliente_magento; }
            set { v_id_cliente_magento = value; }
        }
        public System.Data.DataTable ItemEcommerceMagento
        {
            get { return this.v_dtItemEcommerceMagento; }
            set { this.v_dtItemEcommerceMagento = value; }
        }
        public System.Data.DataTable Parcelas
        {
            get { return this.v_dtParcelas; }
            set { this.v_dtParcelas = value; }
        }
        //PEDIDO_VENDA
        public string DataPedido
        {
            get { return this.v_dt_pedido; }
            set { this.v_dt_pedido = value; }
        }
        public string DataAtualizacao
        {
            get { return this.v_dt_atualizacao; }
            set { this.v_dt_atualizacao = value; }
        }
        public string DiasEntrega
        {
            get { return this.v_nr_dias_entrega; }
            set { this.v_nr_dias_entrega = value; }
        }
        //CLIENTE_ENDERECO
        public string TipoPessoa 
        {
            get { return this.v_tipo_pessoa; }
            set { this.v_tipo_pessoa = value; }
        }
        /// <summary>
        /// CPF and CNPJ are held twice: as strings in these e-commerce properties and as decimals
        /// in the protected NumeroCpf and NumeroCnpj further down. Setting one pair does not change
        /// the other.
        /// </summary>
        public string NumeroCpfEcommerce
        {
            get { return this.v_nr_cpf_ecommerce; }
            set { this.v_nr_cpf_ecommerce = value; }
        }
        public string NumeroCnpjEcommerce
        {
            get { return this.v_nr_cnpj_ecommerce; }
            set { this.v_nr_cnpj_ecommerce = value; }
        }
        public string RazaoSocial
        {
            get { return this.v_ds_razao_social_ecommerce; }
            set { this.v_ds_razao_social_ecommerce = value; }
        }
        public string NomeFantasia
        {
            get { return this.v_ds_nome_fantasia_ecommerce; }
            set { this.v_ds_nome_fantasia_ecommerce = value; }
        }
        public string NumeroInscricaoEstadualEcommerce
        {
            get { return this.v_nr_ie; }
            set { this.v_nr_ie = value; }
        }
        /// <summary>
        /// Address table, separate from the flat address strings that follow; the constructor does
        /// not create it, so it stays null until assigned.
        /// </summary>
        public System.Data.DataTable Endereco
        {
            get { return this.v_dtEndereco; }
            set { this.v_dtEndereco = value; }
        }
        public string DescricaoEnderecoEcommerce
        {
            get { return this.v_ds_endereco_ecommerce; }
            set { this.v_ds_endereco_ecommerce = value; }
        }
        public string NumeroCep
        {
            get { return this.v_nr_cep_ecommerce; }
            set { this.v_nr_cep_ecommerce = value; }
        }
        public string NumeroEndereco
        {
            get { return this.v_nr_numero_ecommerce ; }
            set { this.v_nr_numero_ecommerce = value; }
        }
        public string DescricaoBairro
        {
            get { return this.v_ds_bairro_ecommerce; }
            set { this.v_ds_bairro_ecommerce = value; }
        }
        public string DescricaoCidade
        {
            get { return this.v_ds_cidade_ecommerce; }
            set { this.v_ds_cidade_ecommerce = value; }
        }
        public string DescricaoComplemento
        {
            get { return this.v_ds_complemento_ecommerce; }
            set { this.v_ds_complemento_ecommerce = value; }
        }
        public string DescricaoUF
        {
            get { return this.v_ds_UF_ecommerce; }
            set { this.v_ds_UF_ecommerce = value; }
        }
        public string NumeroDDD
        {
            get { return this.v_nr_DDD_ecommerce; }
            set { this.v_nr_DDD_ecommerce = value; }
        }
        public string NumeroTelefone 
        {
            get { return this.v_nr_telefone_ecommerce; }
            set { this.v_nr_telefone_ecommerce = value; }
        }
        public string Email
        {
            get { return this.v_ds_email_ecommerce; }
            set { this.v_ds_email_ecommerce = value; }
        }
        public string NomeContato
        {
            get { return this.v_ds_nome_contato_ecommerce; }
            set { this.v_ds_nome_contato_ecommerce = value; }
        }
        /// <summary>
        /// Money values such as freight, discount and total are stored as strings, so no arithmetic
        /// or rounding takes place in these properties; each starts as String.Empty.
        /// </summary>
        public string ValorFrete
        {
            get { return this.v_vlr_taxa_frete; }
            set { this.v_vlr_taxa_frete = value; }
        }
        public string ServicoFrete
        {
            get { return this.v_tipo_servico_frete; }
            set { this.v_tipo_servico_frete = value; }
        }
        public string ValorDesconto
        {
            get { return this.v_vlr_desconto; }
            set { this.v_vlr_desconto = value; }
        }
        public string ValorTotal
        {
            get { return this.v_vlr_total; }
            set { this.v_vlr_total = value; }
        }
        public string MeioPagamento
        {
            get { return this.v_ds_meio_pagamento; }
            set { this.v_ds_meio_pagamento = value; }
        }
        /// <summary>
        /// Backed by v_ind_origem_pedido_ecommerce, which the constructor sets to int.MinValue, so
        /// a value of 0 assigned by a caller stays distinct from "never set".
        /// </summary>
        public int Ecommerce
        {
            get { return this.v_ind_origem_pedido_ecommerce; }
            set { this.v_ind_origem_pedido_ecommerce = value; }
        }
        public string DataEntrega
        {
            get { return this.v_dt_entrega; }
            set { this.v_dt_entrega = value; }
        }
        public string TipoPagamento
        {
            get { return this.v_ds_tipo_pagamento; }
            set { this.v_ds_tipo_pagamento = value; }
        }
        public string OperadoraPagamento
        {
            get { return this.v_ds_operadora_pagamento; }
            set { this.v_ds_operadora_pagamento = value; }
        }
        /// <summary>
        /// Boolean flag that the constructor sets to false explicitly, matching the default value
        /// of a bool field.
        /// </summary>
        public bool TipoClienteEcommerce
        {
            get { return this.v_fg_tipo_cliente_ecommerce; }
            set { this.v_fg_tipo_cliente_ecommerce = value; }
        }

        //condi??o de faturamento
        protected int v_cd_condicao_faturamento;
        /// <summary>
        /// Description paired with v_cd_condicao_faturamento; both are protected fields with public
        /// properties, so derived classes and outside callers both reach them.
        /// </summary>
        protected string v_ds_condicao_faturamento;
        public int CodigoCondicaoFaturamento
        {
            get { return this.v_cd_condicao_faturamento; }
            set { this.v_cd_condicao_faturamento = value; }
        }
        public string DescricaoCondicaoFaturamento
        {
            get { return this.v_ds_condicao_faturamento; }
            set { this.v_ds_condicao_faturamento = value; }
        }
                
        //unidade de medida
        protected int v_cd_unidade_medida;
        /// <summary>
        /// Unit of measure code and description, exposed publicly in the same way as the billing
        /// condition fields just above.
        /// </summary>
        protected string v_ds_unidade_medida;
        public int CodigoUnidadeMedida
        {
            get { return this.v_cd_unidade_medida; }
            set { this.v_cd_unidade_medida = value; }
        }
        public string DescricaoUnidadeMedida
        {
            get { return this.v_ds_unidade_medida; }
            set { this.v_ds_unidade_medida = value; }
        }
        
        //cidade
        private string v_cd_uf ;
        /// <summary>
        /// UF and municipality fields are private and only reachable through the protected
        /// properties below, so only this class and derived classes can read or set them.
        /// </summary>
        private string v_ds_municipio;
        protected string CodigoUF
        {
            get { return this.v_cd_uf; }
            set { this.v_cd_uf = value; }
        }
        protected string DescricaoMunicipio
        {
            get { return this.v_ds_municipio; }
            set { this.v_ds_municipio = value; }
        }
       
        //marca_produto
        private int v_cd_produto_marca;
        private string v_ds_produto_marca;
        /// <summary>
        /// CodigoProdutoGrupo and DescricaoProdutoGrupo use v_cd_produto_grupo and
        /// v_ds_produto_grupo, which are declared further down; field order does not matter to C#,
        /// so the properties compile as written.
        /// </summary>
        protected int CodigoProdutoGrupo
        {
            get { return this.v_cd_produto_grupo; }
            set { this.v_cd_produto_grupo = value; }
        }
        protected string DescricaoProdutoGrupo
        {
            get { return this.v_ds_produto_grupo; }
            set { this.v_ds_produto_grupo = value; }
        }
        protected int CodigoProdutoMarca
        {
            get { return this.v_cd_produto_marca; }
            set { this.v_cd_produto_marca = value; }
        }
        protected string DescricaoProdutoMarca
        {
            get { return this.v_ds_produto_marca; }
            set { this.v_ds_produto_marca = value; }
        }
        
        /// <summary>
        /// Key that GerarXml switches on to choose the root element, so it has to be set through
        /// TipoConsulta before GerarXml is called.
        /// </summary>
        protected string v_tipo_consulta;
        //produto_grupo
        private int v_cd_produto_grupo;
        private string v_ds_produto_grupo;
      
        //cliente
        private int v_cd_cliente;
        /// <summary>
        /// Customer master fields are private and not set in the constructor, so strings start as
        /// null and numbers as 0 until they are assigned through the protected properties below.
        /// </summary>
        private string v_ds_razao_social;
        private string v_ds_nome_fantasia;
        private string v_ds_endereco;
        private string v_ds_web_site;
        private decimal v_vlr_dolar;
        private int v_nr_tempo_empresa;
        private string v_nr_inscricao_estadual;
        private decimal v_nr_cpf;
        private decimal v_nr_cnpj;
        private int v_cd_transportadora;
        private decimal v_vlr_encargos;
        private int v_cd_dia_semana_faturamento;
        private string v_ds_observacoes;
        private decimal v_vlr_credito;
        private int v_nr_inscricao_suframa;
        private int v_nr_dia_mes_faturamento;
        private int v_cd_banco;
        private decimal v_nr_perc_desconto;
        private string v_ds_nome_motorista;
        private decimal v_nr_percentual_vpc;
        private int v_nr_caixa1;
        private int v_nr_caixa2;
        private int v_nr_caixa3;
        private decimal v_vlr_taxa_minima;
        private decimal v_vlr_item_individual;
        private int v_nr_codigo_fornecimento;
        /// <summary>
        /// Protected accessors for the customer fields; they are not public, so only this class and
        /// its subclasses can fill a customer record this way.
        /// </summary>
        protected int CodigoCliente
        {
            get { return this.v_cd_cliente; }
            set { this.v_cd_cliente = value; }
        }
        protected string DescricaoRazaoSocial
        {
            get { return this.v_ds_razao_social; }
            set { this.v_ds_razao_social = value; }
        }
        protected string DescricaoNomeFantasia
        {
            get { return this.v_ds_nome_fantasia; }
            set { this.v_ds_nome_fantasia = value; }
        }
        protected string DescricaoEndereco
        {
            get { return this.v_ds_endereco; }
            set { this.v_ds_endereco = value; }
        }
        protected string DescricaoWebSite
        {
            get { return this.v_ds_web_site; }
            set { this.v_ds_web_site = value; }
        }
        protected decimal ValorDolar
        {
            get { return this.v_vlr_dolar; }
            set { this.v_vlr_dolar = value; }
        }
        protected int NumeroTempoEmpresa
        {
            get { return this.v_nr_tempo_empresa; }
            set { this.v_nr_tempo_empresa = value; }
        }
        protected string NumeroInscricaoEstadual
        {
            get { return this.v_nr_inscricao_estadual; }
            set { this.v_nr_inscricao_estadual = value; }
        }
        /// <summary>
        /// Decimal form of the CPF; it is separate from the string NumeroCpfEcommerce, and neither
        /// property converts from or to the other.
        /// </summary>
        protected decimal NumeroCpf
        {
            get { return this.v_nr_cpf; }
            set { this.v_nr_cpf = value; }
        }
        protected decimal NumeroCnpj
        {
            get { return this.v_nr_cnpj; }
            set { this.v_nr_cnpj = value; }
        }
        
        protected decimal ValorEncargos
        {
            get { return this.v_vlr_encargos; }
            set { this.v_vlr_encargos = value; }
        }
        protected int CodigoDiaSemanaFaturamento
        {
            get { return this.v_cd_dia_semana_faturamento; }
            set { this.v_cd_dia_semana_faturamento = value; }
        }
        protected string DescricaoObservacoes
        {
            get { return this.v_ds_observacoes; }
            set { this.v_ds_observacoes = value; }
        }
        protected decimal ValorCredito
        {
            get { return this.v_vlr_credito; }
            set { this.v_vlr_credito = value; }
        }
        protected int NumeroInscricaoSuframa
        {
            get { return this.v_nr_inscricao_suframa; }
            set { this.v_nr_inscricao_suframa = value; }
        }
        protected int NumeroDiaMesFaturamento
        {
            get { return this.v_nr_dia_mes_faturamento; }
            set { this.v_nr_dia_mes_faturamento = value; }
        }
        protected int CodigoBanco
        {
            get { return this.v_cd_banco; }
            set { this.v_cd_banco = value; }
        }
        protected decimal NumeroPercDesconto
        {
            get { return this.v_nr_perc_desconto; }
            set { this.v_nr_perc_desconto = value; }
        }
        protected string DescricaoNomeMotorista
        {
            get { return this.v_ds_nome_motorista; }
            set { this.v_ds_nome_motorista = value; }
        }
        protected decimal NumeroPercentualVpc
        {
            get { return this.v_nr_percentual_vpc; }
            set { this.v_nr_percentual_vpc = value; }
        }
        protected int NumeroCaixa1
        {
            get { return this.v_nr_caixa1; }
            set { this.v_nr_caixa1 = value; }
        }
        protected int NumeroCaixa2
        {
            get { return this.v_nr_caixa2; }
            set { this.v_nr_caixa2 = value; }
        }
        protected int NumeroCaixa3
        {
            get { return this.v_nr_caixa3; }
            set { this.v_nr_caixa3 = value; }
        }
        protected decimal ValorTaxaMinima
        {
            get { return this.v_vlr_taxa_minima; }
            set { this.v_vlr_taxa_minima = value; }
        }
        protected decimal ValorItemIndividual
        {
            get { return this.v_vlr_item_individual; }
            set { this.v_vlr_item_individual = value; }
        }
        protected int NumeroCodigoFornecimento
        {
            get { return this.v_nr_codigo_fornecimento; }
            set { this.v_nr_codigo_fornecimento = value; }
        }
        /// <summary>
        /// Public entry for v_tipo_consulta; the values GerarXml recognises are
        /// condicao_faturamento, unidade_medida, uf_cidade, marca_produto, grupo_produto, produto,
        /// estoqueconsulta and statuspedido.
        /// </summary>
        public string TipoConsulta
        {
            get { return this.v_tipo_consulta; }
            set { this.v_tipo_consulta = value; }
        }
        /// <summary>
        /// Product or service fields exposed as strings over protected backing fields declared in
        /// the service section below.
        /// </summary>
        public string NrCodigoProdutoServico
        {
            get { return this.v_nr_codigo_produto; }
            set { this.v_nr_codigo_produto = value; }
        }
        public string ObservacaoServico
        {
            get { return this.v_ds_observacao_produto; }
            set { this.v_ds_observacao_produto = value; }
        }
        public string DescricaoProdutoServico
        {
            get { return this.v_ds_produto; }
            set { this.v_ds_produto = value; }
        }
        public int CodigoCentroCusto
        {
            get { return this.v_cd_centro_custo; }
            set { this.v_cd_centro_custo = value; }
        }
        public string CodigoVendedor
        {
            get { return this.v_cd_vendedor; }
            set { this.v_cd_vendedor = value; }
        }
        public string ObservacaoComercialPedido
        {
            get { return this.v_ds_observacao; }
            set { this.v_ds_observacao = value; }
        }
        /// <summary>
        /// Uses v_cd_transportadoraPedido, which is separate from the customer field
        /// v_cd_transportadora, so setting the carrier on an order does not change the carrier
        /// stored for the customer.
        /// </summary>
        public int CodigoTransportadora
        {
            get { return this.v_cd_transportadoraPedido; }
            set { this.v_cd_transportadoraPedido = value; }
        }
        //produto
        protected int v_cd_produto;
        /// <summary>
        /// Product fields are protected and have no properties in this class, so only members of
        /// this class or derived classes can read or set them.
        /// </summary>
        protected int v_cd_situacao_tributaria;
        protected decimal v_vlr_custo_total;
        protected decimal v_nr_perc_markup;
        protected DateTime v_dt_inclusao;
        protected DateTime v_dt_alteracao;
        protected string v_ds_classificao_fiscal;
        protected int v_cd_executivo_conta;
        protected string v_ds_codigo_barra;
        protected decimal v_vlr_ultimo_preco;
        protected DateTime v_dt_ultimo_aumento;
        protected int v_nr_estoque_minimo;
        protected decimal v_nr_ipi;
        protected decimal v_vlr_preco_venda;
        protected decimal v_vlr_preco_venda_prazo;
        protected int v_nr_situacao_tributaria_substituicao;
        protected decimal v_nr_perc_markup_prazo;
        protected int v_nr_ST_PIS;
        protected int v_nr_ST_COFINS;
        protected int v_nr_ST_IPI;
        protected int v_nr_origem;
        protected decimal v_nr_perc_iva;
        protected decimal v_nr_perc_reducao_base_icms;
        protected int v_nr_modalidade_BC_ICMS;
        protected int v_cd_ncm;
        protected int v_cd_operacao_fiscal;
        protected int v_cd_operacao_fiscal_outra_uf;
        protected decimal v_nr_perc_diferimento;
        protected int v_nr_qtde_embalagem;
        protected decimal v_nr_peso_produto;
        //servi?o
        protected string v_nr_codigo_produto;
        protected string v_ds_observacao_produto;
        protected string v_ds_produto;
        protected string v_nr_numero;
        protected string v_ds_complemento;
        protected string v_ds_bairro;
        protected decimal v_nr_cep;
        protected string v_ds_cidade;
        protected string v_ds_UF;

        //telefone
        protected int v_nr_DDI;
        /// <summary>
        /// Phone parts are integers here, while the e-commerce DDD and telephone properties hold
        /// strings.
        /// </summary>
        protected int v_nr_DDD;
        protected int v_nr_telefone;

        //contato
        protected string v_ds_nome;
        protected string v_ds_email;
        protected string v_ds_cargo;
        /// <summary>
        /// Backing tables for the public DataTable properties; of the DataTable fields, only
        /// v_dt_dados_webservice and v_dt_plataformas are created in the constructor, so every
        /// other table field starts as null.
        /// </summary>
        private System.Data.DataTable v_dtVendaEcommerce;
        private System.Data.DataTable v_dtClienteEcommerce;
        private System.Data.DataTable v_dtItemEcommerce;
        private System.Data.DataTable v_dtMEIOPAG;
        private System.Data.DataTable v_dtFRETE;
        private System.Data.DataTable v_dtTotal;

        private System.Data.DataTable v_dtProdutos;
        /// <summary>
        /// String-typed order and customer fields that the constructor sets to String.Empty, so
        /// reading them before they are assigned returns an empty string rather than null.
        /// </summary>
        private string v_id_incremento;
        private int v_id_cliente_magento;
        protected string v_dt_pedido;
        protected string v_dt_atualizacao;
        protected string v_vlr_total;
        protected string v_vlr_taxa_frete;
        private string v_tipo_servico_frete;
        protected string v_vlr_desconto;
        protected string v_nr_dias_entrega;
        protected string v_tipo_pessoa;
        protected string v_nr_cpf_ecommerce;
        protected string v_nr_cnpj_ecommerce;
        protected string v_ds_razao_social_ecommerce;
        protected string v_ds_nome_fantasia_ecommerce;
        protected string v_nr_cep_ecommerce;
        protected string v_ds_endereco_ecommerce;
        protected string v_nr_numero_ecommerce;
        protected string v_ds_bairro_ecommerce;
        protected string v_ds_cidade_ecommerce;
        protected string v_ds_complemento_ecommerce;
        protected string v_ds_UF_ecommerce;
        protected string v_nr_DDD_ecommerce;
        protected string v_nr_telefone_ecommerce;
        protected string v_ds_email_ecommerce;
        private string v_ds_nome_contato_ecommerce;
        protected string v_nr_ie;
        private System.Data.DataTable v_dtItemEcommerceMagento;
        private System.Data.DataTable v_dtEndereco;
        protected string v_ds_meio_pagamento;
        private int v_ind_origem_pedido_ecommerce;
        private string v_dt_entrega;
        private System.Data.DataTable v_dtParcelas;
        private string v_ds_tipo_pagamento;
        private string v_ds_operadora_pagamento;
        private System.Data.DataTable v_dt_dados_webservice;
        private System.Data.DataTable v_dt_plataformas;
        private bool v_fg_tipo_cliente_ecommerce;
        #endregion
        #region Constantes
        /// <summary>
        /// Stored procedure names. Most are instance fields that can be reassigned on an object,
        /// while the const entries are fixed at compile time and are read through the class name.
        /// </summary>
        protected string c_pr_ecommerce_lista_condicao_faturamento = "pr_condicao_faturamento_seleciona";
        protected string c_pr_ecommerce_lista_unidade_medida = "pr_unidade_medida_seleciona";
        protected string c_pr_ecommerce_lista_uf_cidade      = "pr_uf_cidade_seleciona";
        protected string c_pr_ecommerce_lista_marca_produto  = "pr_marca_produto_seleciona";
        protected string c_pr_ecommerce_lista_grupo_produto  = "pr_grupo_produto_seleciona";
        protected string c_pr_ecommerce_lista_clientes       = "pr_clientes_seleciona";
        protected string c_pr_ecommerce_lista_produto        = "pr_produto_seleciona";
        protected string c_pr_ecommerce_lista_endereco       = "pr_ecommerce_endereco_seleciona";
        protected string c_pr_ecommerce_lista_telefone       = "pr_ecommerce_telefone_seleciona";
        protected string c_pr_ecommerce_lista_contato        = "pr_ecommerce_contato_seleciona";
        /// <summary>
        /// Declared const, unlike its neighbours, so it cannot be changed per instance and is also
        /// reachable as clsECommerce.c_pr_pedido_venda_webservice_inclui.
        /// </summary>
        protected const string c_pr_pedido_venda_webservice_magento_inclui = "pr_ecommerce_pedido_venda_webservice_magento_inclui";
        protected string c_pr_ecommerce_inclui_cliente        = "pr_cliente_inclui";
        protected string c_pr_ecommerce_altera_cliente        = "pr_cliente_altera";
        protected string c_pr_ecommerce_altera_endereco_cliente        = "pr_endereco_cliente_altera";
        protected string c_pr_ecommerce_estoque_consulta      = "pr_ecommerce_estoque_consulta";
        protected string c_pr_ecommerce_retorna_status_pedido = "pr_ecommerce_retorna_status_pedido";
        protected string c_pr_ecommerce_pedido_venda_inclui   = "pr_pedido_venda_site_ftp_inclui";
        protected string c_pr_ecommerce_estoque_saldo         = "pr_ecommerce_estoque_saldo";
        protected string c_pr_ecommerce_produto_inclui        = "pr_produto_site_ftp_inclui";
        

        protected string c_pr_produto_servico_webservice_seleciona          = "pr_produto_servico_webservice_seleciona";
        /// <summary>
        /// Also const; a derived class reads it as a fixed name and cannot assign a different value
        /// to it.
        /// </summary>
        protected const string c_pr_pedido_venda_consulta         = "pr_pedido_venda_ecommerce_consulta";
        protected string c_pr_pedido_venda_webservice_altera = "pr_pedido_venda_webservice_altera";
        protected string c_pr_ecommerce_pedido_venda_webservice_inclui = "pr_ecommerce_pedido_venda_webservice_inclui";
        protected string c_pr_pedido_venda_webservice_retorna_status = "pr_pedido_venda_webservice_retorna_status";
        protected string c_pr_cliente_salesforce_conta_receber   = "pr_cliente_salesforce_conta_receber";
        protected string c_pr_exportar_pedido_salesforce   = "pr_exportar_pedido_salesforce";
        /// <summary>
        /// Another const procedure name, fixed at compile time like the other const entries in this
        /// block.
        /// </summary>
        protected const string c_pr_carregar = "pr_configuracao_seleciona";
        protected string c_pr_exportar_pedido_venda_tray_corp = "pr_exportar_pedido_venda_tray_corp";
        protected string c_pr_string_conexao_seleciona = "pr_conciliacao_cartao_credito_string_conexao_seleciona";
        protected string c_pr_empresa_admin_seleciona = "pr_empresa_admin_seleciona";
        protected string c_pr_produto_consulta = "pr_produto_servico_webservice_consulta";
        protected string c_pr_empresa_pnr_ecommerce_pedido_venda_webservice_inclui = "pr_empresa_pnr_ecommerce_pedido_venda_webservice_inclui";
        protected string c_pr_log_ecommerce_inclui = "pr_log_ecommerce_inclui";
        protected string c_pr_log_ecommerce_altera = "pr_log_ecommerce_altera";
        protected string c_pr_dados_webservice_ecommerce_seleciona = "pr_dados_webservice_ecommerce_seleciona";
        protected string c_pr_plataforma_ecommerce_seleciona = "pr_plataforma_ecommerce_seleciona";
        protected string c_pr_produto_id_ecommerce_inclui = "pr_produto_id_ecommerce_inclui";
        protected string c_pr_ecommerce_estoque_saldo_woocommerce = "pr_ecommerce_estoque_saldo_woocommerce";
        protected string c_pr_ecommerce_estoque_saldo_d_loja_integrada = "pr_ecommerce_estoque_saldo_d_loja_integrada";
        protected string c_pr_atualizacao_publicacao = "pr_ecommerce_atualiza_status_publicacao";
        protected string c_pr_ecommerce_seleciona_publicacoes = "pr_ecommerce_seleciona_publicacoes";
        /// <summary>
        /// Const name of the procedure for the order log, kept apart from the instance fields
        /// c_pr_log_ecommerce_inclui and c_pr_log_ecommerce_altera above.
        /// </summary>
        protected const string c_registra_log = "pr_log_pedido_venda_ecommerce";
        protected string c_pr_admin_seleciona_van = "pr_admin_seleciona_van";
        #endregion
        /// <summary>
        /// Each instance gets its own DataSet when it is created, so objects do not share query
        /// results held in this field.
        /// </summary>
        private DataSet ds = new DataSet();
        /// <summary>
        /// Starts as true, while the integer helpers below start at 0.
        /// </summary>
        protected bool v_aux_endereco = true;
        protected int v_aux_cliente;
        protected int a;
        /// <summary>
        /// GerarXml stores here the row count of the first table returned by Pesquisar.
        /// </summary>
        protected int v_aux;
        protected int v_codigoPedidoVenda;
        private int v_nr_quantidade_atual;
        //status do pedido de venda
        int v_cd_pedido_venda;
        /// <summary>
        /// These status fields have no access modifier, so C# makes them private to this class.
        /// </summary>
        int v_ind_status_pedido_venda;
        string v_ds_status_pedido_venda;

        // armazena um no.
        System.Xml.XmlNode xmlnode;
        // Variaveis para controlar o caminho e nome do arquivo XML.
        System.Xml.XmlDocument xmldoc;
        //construtor
        public clsECommerce()
        {
            // Sets the defaults described above: String.Empty for text, int.MinValue for integer
            // codes, false for the flag and empty tables for the web-service and platform data.
            v_id_incremento = String.Empty; 
            // int.MinValue keeps an unset customer code apart from any real code, including 0.
            v_id_cliente_magento = int.MinValue;
            v_dt_pedido= String.Empty;
            v_dt_atualizacao = String.Empty;
            v_vlr_total = String.Empty;
            v_vlr_taxa_frete = String.Empty;
            v_vlr_desconto = String.Empty;
            v_nr_dias_entrega = String.Empty;
            v_tipo_pessoa = String.Empty;
            v_nr_cpf_ecommerce = String.Empty;
            v_nr_cnpj_ecommerce = String.Empty;
            v_ds_razao_social_ecommerce = String.Empty;
            v_ds_nome_fantasia_ecommerce = String.Empty;
            v_nr_cep_ecommerce = String.Empty;
            v_ds_endereco_ecommerce = String.Empty;
            v_nr_numero_ecommerce = String.Empty;
            v_ds_bairro_ecommerce = String.Empty;
            v_ds_cidade_ecommerce = String.Empty;
            v_ds_complemento_ecommerce = String.Empty;
            v_ds_UF_ecommerce = String.Empty;
            v_nr_DDD_ecommerce = String.Empty;
            v_nr_telefone_ecommerce = String.Empty;
            v_ds_email_ecommerce = String.Empty;
            v_nr_ie = String.Empty;
            v_ds_meio_pagamento = String.Empty;
            v_ind_origem_pedido_ecommerce = int.MinValue;
            v_dt_entrega = String.Empty;
            v_ds_tipo_pagamento = String.Empty;
            v_ds_operadora_pagamento = String.Empty;
            v_tipo_servico_frete = String.Empty;
            v_fg_tipo_cliente_ecommerce = false;
            // Creating both tables here means DadosWebService and PlataformasEcommerce never
            // return null unless a caller assigns null to them.
            v_dt_dados_webservice = new System.Data.DataTable();
            v_dt_plataformas = new System.Data.DataTable();
            // Order-level code and carrier also start at int.MinValue, the same rule used for the
            // Magento customer code and the order origin.
            v_cd_centro_custo = int.MinValue;
            v_cd_vendedor = String.Empty;
            v_ds_observacao = String.Empty;
            v_cd_transportadoraPedido = int.MinValue;
            v_ds_nome_contato_ecommerce = String.Empty;
        }
        /// <summary>
        /// Builds the XML in memory. It opens a root element chosen by TipoConsulta, lets the
        /// XmlWriter overload write the content, closes the root and returns the text. No
        /// WriteStartDocument call is made, so the string starts directly with the root tag, for
        /// example &lt;unidades_medida&gt;…&lt;/unidades_medida&gt; when TipoConsulta is
        /// "unidade_medida".
        /// </summary>
        public virtual string GerarXml()
        {
            //StringWriter -> classe que permite ler e gravar dados (nesse caso gravar usando WriteLine).
            StringWriter sWrite = new StringWriter();
            //TextWriter -> Esta classe tem a capacidade de representar um escritor, que pode escrever uma seqer do caracteres como pode ser usado como uma base para os escritores que escrevem caracteres codificados em uma corrente de bytes(Stream) especifico.
            //XmlWriter -> representa uma classe do writer, que que usa classe de base quando implementar classes especializadas do writer
            //comp.: XmlWriter xw = XmlTextWriter.Create(TextWriter w)
            System.Xml.XmlWriter xw = new System.Xml.XmlTextWriter(sWrite);

            // Runs Pesquisar before any XML is written and keeps the row count of its first table;
            // Tables[0] requires the returned DataSet to hold at least one table.
            v_aux = Pesquisar().Tables[0].Rows.Count;
            // Enum ToString returns the member name, so "condicao_faturamento" gives the root
            // element condicoes_faturamento and "uf_cidade" gives uf_cidades.
            switch (TipoConsulta)
            {
                case "condicao_faturamento":
                    xw.WriteStartElement(clsECommerce.e_commerce.condicoes_faturamento.ToString()); //escreve o in?cio do elemento.
                    break;
                case "unidade_medida":
                    xw.WriteStartElement(clsECommerce.e_commerce.unidades_medida.ToString());
                    break;
                case "uf_cidade":
                    xw.WriteStartElement(clsECommerce.e_commerce.uf_cidades.ToString());
                    break;
                case "marca_produto":
                    xw.WriteStartElement(clsECommerce.e_commerce.marcas_produto.ToString());
                    break;
                case "grupo_produto":
                    xw.WriteStartElement(clsECommerce.e_commerce.grupos_produto.ToString());
                    break;
                case "produto":
                    xw.WriteStartElement(clsECommerce.e_commerce.produtos.ToString());
                    break;
                case "estoqueconsulta":
                    xw.WriteStartElement(clsECommerce.e_commerce.quantidade_produtos.ToString());
                    break;
                // Uses the same root element, quantidade_produtos, as estoqueconsulta, so the two
                // query types cannot be told apart by their root name.
                case "statuspedido":
                    xw.WriteStartElement(clsECommerce.e_commerce.quantidade_produtos.ToString());
                    break;
         
            }

            // The overload receives the writer while the root element is still open, so everything
            // it writes ends up nested inside that root.
            GerarXml(xw);

            // Closes the element opened by the switch; it must run after the overload so the
            // overload's content stays inside the root.
            xw.WriteEndElement();//escreve o fim do elemento.
            // Closing flushes any buffered output into the StringWriter; reading the text before
            // this call could miss the end of the document.
            xw.Close();//close -> Fecha o TextWriter e libera quaisquer recursos do sistema associados com os escritores.
            // Returns the full XML text gathered by the StringWriter after the writer has been
            // closed.
            return (sWrite.ToString());//torna o output do string
        }//GerarXml
    }
}
