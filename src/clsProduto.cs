/*
 * Keeps one product record as a large set of fields and moves it between those fields and the
 * database. Data comes in two ways. The DataRow constructor reads a single row. The Carregar
 * overloads read a multi-table DataSet holding the product row, raw materials, client links,
 * suppliers and optional kit parts. In both cases DBNull becomes a sentinel: Int32.MinValue, -1,
 * string.Empty or DateTime.MinValue. On the way out, GerarXml turns the fields, the packaging list
 * and the supplier table into an XML string, and Inserir, Alterar and ReplicarProduto send that
 * string with the user code through SqlHelper. The Pesquisar overloads and the other lookups pass
 * positional argument lists to selection commands whose names the constructors place in the c_pr_
 * fields.
 */
using System;
using System.Data;
using lormero.AcessoDados;
using System.Xml;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using lormero.Negocio.Interfaces;

namespace lormero.Negocio
{
    /// <summary>
    /// Product entity with one protected field and one property per column. Fields are protected
    /// and the loading, saving and query methods are virtual, so derived classes can read the
    /// fields directly and replace those steps. The connection string v_connectionstring and
    /// CodigoUsuario come from clsBase, not from this class.
    /// </summary>
    [Serializable]
    public class clsProduto : clsBase, IclsProduto
    {
        /// <summary>
        /// Each of these holds the name of the database command that one method runs. Both
        /// constructors assign the same literals to them. They are protected and writable, so a
        /// derived constructor can point a method at another command by reassigning the field after
        /// the base constructor has run.
        /// </summary>
        protected string c_pr_inclui;
        protected string c_pr_altera;
        protected string c_pr_seleciona;
        /// <summary>
        /// Unlike its neighbours this name is a compile-time constant, so a derived class cannot
        /// change it. Only PesquisarCodigoProduto uses it.
        /// </summary>
        protected const string c_pr_produto_seleciona_codigo = "pr_produto_seleciona_codigo";
        protected string c_pr_seleciona_paginada;
        protected string c_pr_exclui;
        /// <summary>
        /// Used only by ProdutoImporta, which sends the formulation XML built from an imported
        /// DataTable.
        /// </summary>
        protected string c_pr_importa_produto;
        protected string c_pr_produto_carteira_seleciona;
        /// <summary>
        /// Used by ReplicarProduto as its second step, and only when the session segment check
        /// passes.
        /// </summary>
        protected string c_pr_replica_produto;
        protected string c_pr_produto_servico_webservice_consulta_preco;
        protected string cd_pr_embalagem_seleciona;
        protected string c_pr_acessorio_seleciona;
        protected string c_pr_altera_imagem;
        protected string c_pr_seleciona_MRP_produto;
        protected string c_pr_seleciona_produto_fornecedor;

        /// <summary>
        /// Exposed read-only through UltimaEntrada. It is set only when the loaded result set has a
        /// dt_ultima_entrada column; otherwise it keeps DateTime.MinValue from the default
        /// constructor.
        /// </summary>
        protected DateTime v_dt_ultima_entrada;
        /// <summary>
        /// Filled only by Carregar(int) from cd_classificacao_servico_string. It is separate from
        /// v_cd_classificacao_servico, which GerarXml writes as an int.
        /// </summary>
        protected string v_cd_classificacao_servico_string;
        protected string v_cd_servico_string;
        /// <summary>
        /// Int32.MinValue marks "not set". The loaders store the same sentinel when the column is
        /// DBNull, and the default constructor starts from it.
        /// </summary>
        protected int v_cd_unidade_medida;
        protected string v_ds_unidade_medida;
        protected int v_cd_unidade_medida_exportacao;
        protected string v_ds_unidade_medida_exportacao;
        protected int v_cd_executivo_conta;
        protected string v_ds_executivo_conta;
        /// <summary>
        /// Primary key of the product. Carregar(int) copies it from its argument rather than from
        /// the row. Inserir(int, bool) returns the key the command produces but does not store it
        /// here.
        /// </summary>
        protected int v_cd_produto;
        protected int v_cd_projeto_desenvolvimento;
        protected string v_nr_codigo_produto;
        protected string v_ds_produto;
        protected string v_ds_registro_anvisa;
        protected string v_ds_motivo_isencao_anvisa;
        protected string v_ds_registro_mapa;
        protected string v_ds_variante;
        protected string v_nr_ST_IPI;
        protected string v_nr_ST_PIS;
        protected string v_nr_ST_COFINS;
        /// <summary>
        /// Decimal fields of this kind use -1 as their "no value" marker. The default constructor
        /// starts them at -1 and the loaders map DBNull to -1, so a real value of -1 cannot be told
        /// apart from a missing one.
        /// </summary>
        protected decimal v_nr_perc_reducao_base_icms;
        protected decimal v_nr_perc_iva;
        protected int v_cd_operacao_fiscal;
        protected string v_ds_operacao_fiscal;
        protected int v_cd_operacao_fiscal_outra_uf;
        protected string v_ds_operacao_fiscal_outra_uf;
        protected decimal v_nr_perc_diferimento;
        /// <summary>
        /// GerarXml writes this as ind_tipo, but neither Carregar overload reads it back, so it
        /// keeps its C# default of 0 unless the setter is used.
        /// </summary>
        protected int v_ind_tipo;
        protected decimal v_vlr_qtde_embalagem;
        protected bool v_fg_gera_credito_bonificacao;
        protected decimal v_peso_especifico;
        protected decimal v_peso_liquido;
        /// <summary>
        /// No constructor creates this dictionary, so QualidadeItem returns null until it is
        /// assigned. GerarXml writes only the fg_qualidade flag, not these items.
        /// </summary>
        protected Dictionary<int, clsQualidadeItem> v_qualidade_item;
        protected bool v_fg_qualidade;
        /// <summary>
        /// Loaded by both Carregar overloads from ds_observacao but not by the DataRow constructor,
        /// which leaves it null.
        /// </summary>
        private string v_ds_observacao;
        protected decimal v_vlr_base_calculo_ST;
        protected decimal v_vlr_icms_St;
        protected int v_cd_operacao_fiscal_padrao_st;
        protected string v_ds_operacao_fiscal_padrao_st;
        protected int v_cd_operacao_fiscal_padrao_st_outra_uf;
        protected string v_ds_operacao_fiscal_padrao_st_outra_uf;
        protected int v_cd_operacao_fiscal_contribuinte_outra_UF;
        /// <summary>
        /// Loaded from ds_maquinas_producao, but GerarXml writes it under the attribute name
        /// cd_dominio_categoria_produto. Renaming either side changes what the command receives.
        /// </summary>
        protected string v_ds_maquinas_producao;
        protected int v_cd_ncm;
        protected int v_cd_produto_kit;
        protected string v_ds_tecnico_produto;
        protected int v_cd_norma;
        protected string v_ds_norma;
        protected int v_cd_pais;
        /// <summary>
        /// Keys are running positions 0, 1, 2 in the order of the client-product rows Carregar
        /// receives, not database codes.
        /// </summary>
        protected Dictionary<int, clsClienteProduto> v_cliente_produto;
        /// <summary>
        /// Exposed through the property OrdemVendas, not through a property named after this field.
        /// </summary>
        protected int v_nr_ordem_interna;
        protected int v_nr_ordem_logistica;
        protected bool v_fg_excessao_fiscal;
        protected int v_cd_icms_origem_mercadoria;
        private int v_cd_colecao;
        private string v_nr_codigo_fornecedor;
        protected int v_cd_artigo;
        protected int v_cd_nomenclatura;
        protected int v_cd_acabamento;
        protected bool v_fg_excecao_ipi;
        protected bool v_fg_isento_pis_cofins;
        protected bool v_fg_excecao_pis_cofins;
        /// <summary>
        /// These four fields lack the v_ prefix used elsewhere. GerarXml writes the first two as
        /// nr_conteudo_imp_enviado and nr_conteudo_imp_atual, and the loaders read them back from
        /// those same column names.
        /// </summary>
        protected decimal cd_conteudo_imp_enviado;
        protected decimal cd_conteudo_imp_atual;
        protected string nr_numero_fci;
        protected decimal v_vlr_parcela_imp_exterior;
        protected decimal vlr_preco_venda;
        protected decimal v_vlr_preco_a_vista;
        protected bool v_fg_lote_manual;
        protected decimal v_nr_conversao;
        protected int v_ind_indexado;
        protected string v_nr_onu;
        protected int v_cd_operacao_fiscal_padrao_brinde_bonificacao_doacao_ST;
        protected string v_ds_operacao_fiscal_padrao_brinde_bonificacao_doacao_ST;
        protected int v_cd_operacao_fiscal_padrao_brinde_bonificacao_doacao_outra_UF_ST;
        protected string v_ds_operacao_fiscal_padrao_brinde_bonificacao_doacao_outra_UF_ST;
        /// <summary>
        /// Public as well as exposed through CodigoCaixaEmbalagem, so both refer to the same list.
        /// GerarXml turns each entry's ToString into one caixa_embalagem element.
        /// </summary>
        public ArrayList v_nr_cd_embalagem_caixa;
        protected int v_cd_operacao_fiscal_padrao_industrializacao_estadual;
        protected string v_ds_operacao_fiscal_padrao_industrializacao_estadual;
        protected int v_cd_operacao_fiscal_padrao_industrializacao_outra_UF;
        protected string v_ds_operacao_fiscal_padrao_industrializacao_outra_UF;
        protected int v_cd_operacao_fiscal_padrao_brinde_bonificacao_doacao;
        protected string v_ds_operacao_fiscal_padrao_brinde_bonificacao_doacao;
        protected int v_cd_operacao_fiscal_padrao_brinde_bonificacao_doacao_outra_UF;
        protected string v_ds_operacao_fiscal_padrao_brinde_bonificacao_doacao_outra_UF;
        /// <summary>
        /// Neither Carregar overload here assigns this field or the service and accounting fields
        /// below it. GerarXml writes them from whatever the setters left, or from their C#
        /// defaults.
        /// </summary>
        protected int v_nr_quantidade_ponto;
        protected int v_cd_servico;
        protected decimal v_vlr_aliquota;
        protected string v_ds_servico;
        protected int v_cd_classificacao_servico;
        protected string v_nr_CNAE;
        protected decimal v_nr_perc_aliquota_ir;
        protected bool v_fg_prestacao_servico_local;
        protected bool v_fg_prestacao_servico_retencao_federal;
        protected bool v_fg_prestacao_servico_retencao_ir;
        /// <summary>
        /// GerarXml writes the account code, but the description beside it is only readable: no
        /// member of this class assigns it.
        /// </summary>
        protected int v_cd_conta_contabil;
        protected string v_ds_conta_contabil;

        public int CodigoProdutoConsumo
        {
            get { return v_cd_produto_consumo; }
            set { v_cd_produto_consumo = value; }
        }

        public decimal ConsumoItemHora
        {
            get { return v_nr_consumo_item_hora; }
            set { v_nr_consumo_item_hora = value; }
        }

        public int CapacidadeLinha
        {
            get { return v_nr_capacidade_linha; }
            set { v_nr_capacidade_linha = value; }
        }

        public bool CheckListEnvase
        {
            get { return v_fg_check_list_envase_producao; }
            set { v_fg_check_list_envase_producao = value; }
        }

        public bool CheckListPrensa
        {
            get { return v_fg_check_list_prensa_producao; }
            set { v_fg_check_list_prensa_producao = value; }
        }

        public bool CheckListCorte
        {
            get { return v_fg_check_list_corte_producao; }
            set { v_fg_check_list_corte_producao = value; }
        }

        /// <summary>
        /// Maps to v_fg_lote_manual, which no constructor, loader or GerarXml touches in this
        /// class.
        /// </summary>
        public bool PermiteLoteManual
        {
            get { return v_fg_lote_manual; }
            set { v_fg_lote_manual = value; }
        }

        public string DescricaoOperacaoFiscalST
        {
            get { return v_ds_operacao_fiscal_padrao_st; }
            set { v_ds_operacao_fiscal_padrao_st = value; }
        }

        public string DescricaoOperacaoFiscalSTUF
        {
            get { return v_ds_operacao_fiscal_padrao_st_outra_uf; }
            set { v_ds_operacao_fiscal_padrao_st_outra_uf = value; }
        }

        public decimal ValorPrecoVenda
        {
            get { return vlr_preco_venda; }
            set { vlr_preco_venda = value; }
        }

        public decimal ValorParcelaImpostoExterior
        {
            get { return v_vlr_parcela_imp_exterior; }
            set { v_vlr_parcela_imp_exterior = value; }
        }

        public string NumeroFCI
        {
            get { return nr_numero_fci; }
            set { nr_numero_fci = value; }
        }

        public decimal ConteudoImpostoAtual
        {
            get { return cd_conteudo_imp_atual; }
            set { cd_conteudo_imp_atual = value; }
        }

        public decimal ConteudoImpostoEnviado
        {
            get { return cd_conteudo_imp_enviado; }
            set { cd_conteudo_imp_enviado = value; }
        }

        /// <summary>
        /// Shares v_vlr_preco_custo with PrecoCusto, so setting either property changes both.
        /// </summary>
        public decimal ValorPrecoCusto
        {
            get { return v_vlr_preco_custo; }
            set { v_vlr_preco_custo = value; }
        }

        /// <summary>
        /// Returns the live list rather than a copy. Adding packaging codes through it changes what
        /// the next GerarXml call writes.
        /// </summary>
        public ArrayList CodigoCaixaEmbalagem
        {
            get { return v_nr_cd_embalagem_caixa; }
            set { v_nr_cd_embalagem_caixa = value; }
        }

        public int OrigemOperacaoComercialProduto
        {
            get { return v_ind_origem_operacao_comercial_produto; }
            set { v_ind_origem_operacao_comercial_produto = value; }
        }

        /// <summary>
        /// Read-only. The value comes only from Carregar when the result set carries
        /// dt_ultima_entrada.
        /// </summary>
        public DateTime UltimaEntrada
        {
            get { return v_dt_ultima_entrada; }
        }

        /// <summary>
        /// Read-only, and no member of this class assigns the field behind it, so it stays false
        /// unless a derived class sets it.
        /// </summary>
        public bool CFOPControladoSystax
        {
            get { return v_fg_cfop_controlado_systax; }
        }

        public decimal ValorDeComissaoDoProduto
        {
            get { return v_vlr_comissao_produto; }
            set { v_vlr_comissao_produto = value; }
        }

        public bool ExcessaoFiscal
        {
            get { return v_fg_excessao_fiscal; }
            set { v_fg_excessao_fiscal = value; }
        }

        public bool GeraCreditoBonificacao
        {
            get { return v_fg_gera_credito_bonificacao; }
            set { v_fg_gera_credito_bonificacao = value; }
        }

        /// <summary>
        /// Backed by v_vlr_mao_obra, which is a different field from v_vlr_mao_de_obra behind
        /// ValorMaoDeObra. The two values are kept apart.
        /// </summary>
        public decimal VlrMaoObra
        {
            get { return v_vlr_mao_obra; }
            set { v_vlr_mao_obra = value; }
        }

        public bool ExcecaoIPI
        {
            get { return v_fg_excecao_ipi; }
            set { v_fg_excecao_ipi = value; }
        }

        public bool IsentoPisCofins
        {
            get { return v_fg_isento_pis_cofins; }
            set { v_fg_isento_pis_cofins = value; }
        }

        public bool ExcecaoPisCofins
        {
            get { return v_fg_excecao_pis_cofins; }
            set { v_fg_excecao_pis_cofins = value; }
        }

        public decimal ValorBaseCalculoST
        {
            get { return v_vlr_base_calculo_ST; }
            set { v_vlr_base_calculo_ST = value; }
        }

        /// <summary>
        /// Backed by v_nr_ordem_interna; both constructors leave it at Int32.MinValue.
        /// </summary>
        public int OrdemVendas
        {
            get { return v_nr_ordem_interna; }
            set { v_nr_ordem_interna = value; }
        }

        public int OrdemLogistica
        {
            get { return v_nr_ordem_logistica; }
            set { v_nr_ordem_logistica = value; }
        }

        public decimal ValorICMSST
        {
            get { return v_vlr_icms_St; }
            set { v_vlr_icms_St = value; }
        }

        public bool ControleQualidade
        {
            get { return v_fg_qualidade; }
            set { v_fg_qualidade = value; }
        }

        /// <summary>
        /// Null unless assigned, because no constructor creates this dictionary.
        /// </summary>
        public Dictionary<int, clsQualidadeItem> QualidadeItem
        {
            get { return v_qualidade_item; }
            set { v_qualidade_item = value; }
        }

        public decimal QtdeEmbalagem
        {
            get { return v_vlr_qtde_embalagem; }
            set { v_vlr_qtde_embalagem = value; }
        }

        public decimal PesoEspecifico
        {
            get { return v_peso_especifico; }
            set { v_peso_especifico = value; }
        }

        public decimal PesoLiquido
        {
            get { return v_peso_liquido; }
            set { v_peso_liquido = value; }
        }

        /// <summary>
        /// Second name for v_vlr_preco_custo; ValorPrecoCusto reads and writes the same field.
        /// </summary>
        public decimal PrecoCusto
        {
            get { return v_vlr_preco_custo; }
            set { v_vlr_preco_custo = value; }
        }

        public decimal PercentualDiferimento
        {
            get { return v_nr_perc_diferimento; }
            set { v_nr_perc_diferimento = value; }
        }

        public int CodigoOperacaoFiscal
        {
            get { return v_cd_operacao_fiscal; }
            set { v_cd_operacao_fiscal = value; }
        }

        public string DescricaoOperacaoFiscal
        {
            get { return v_ds_operacao_fiscal; }
            set { v_ds_operacao_fiscal = value; }
        }

        public int CodigoIcmsOrigemMercadoria
        {
            get { return v_cd_icms_origem_mercadoria; }
            set { v_cd_icms_origem_mercadoria = value; }
        }

        public string NrCodigoFornecedor
        {
            get { return v_nr_codigo_fornecedor; }
            set { v_nr_codigo_fornecedor = value; }
        }

        public int CodigoArtigo
        {
            get { return v_cd_artigo; }
            set { v_cd_artigo = value; }
        }

        public int CodigoNomenclatura
        {
            get { return v_cd_nomenclatura; }
            set { v_cd_nomenclatura = value; }
        }

        /// <summary>
        /// Shares v_cd_cores with CodigoCor.
        /// </summary>
        public int CodigoCores
        {
            get { return v_cd_cores; }
            set { v_cd_cores = value; }
        }

        public int CodigoAcabamento
        {
            get { return v_cd_acabamento; }
            set { v_cd_acabamento = value; }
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

        public int ModalidadeBCIcms
        {
            get { return v_nr_modalidade_BC_ICMS; }
            set { v_nr_modalidade_BC_ICMS = value; }
        }

        public decimal PercentualReducaoBaseICMS
        {
            get { return v_nr_perc_reducao_base_icms; }
            set { v_nr_perc_reducao_base_icms = value; }
        }

        public decimal PercentualIVA
        {
            get { return v_nr_perc_iva; }
            set { v_nr_perc_iva = value; }
        }

        public string SituacaoTributariaIPI
        {
            get { return v_nr_ST_IPI; }
            set { v_nr_ST_IPI = value; }
        }

        public string SituacaoTributariaPIS
        {
            get { return v_nr_ST_PIS; }
            set { v_nr_ST_PIS = value; }
        }

        public string SituacaoTributariaCOFINS
        {
            get { return v_nr_ST_COFINS; }
            set { v_nr_ST_COFINS = value; }
        }

        public string ClassificacaoFiscal
        {
            get { return v_ds_classificacao_fiscal; }
            set { v_ds_classificacao_fiscal = value; }
        }

        public int CodigoSituacaoTributaria
        {
            get { return v_cd_situacao_tributaria; }
            set { v_cd_situacao_tributaria = value; }
        }

        public decimal UltimoValor
        {
            get { return v_vlr_ultimo_preco; }
            set { v_vlr_ultimo_preco = value; }
        }

        /// <summary>
        /// Read-only string, not a DateTime. Carregar formats the date as day, month and four-digit
        /// year separated by slashes, or stores an empty string on DBNull. Before any Carregar it
        /// is null, because neither constructor sets it.
        /// </summary>
        public string DataUltimoAumento
        {
            get { return v_dt_ultimo_aumento; }
        }

        public decimal DensidadeMaxima
        {
            get { return v_nr_analise_densidade_maxima; }
            set { v_nr_analise_densidade_maxima = value; }
        }

        public decimal DensidadeMinima
        {
            get { return v_nr_analise_densidade_minima; }
            set { v_nr_analise_densidade_minima = value; }
        }

        public decimal RefracaoMinima
        {
            get { return v_nr_analise_refracao_minima; }
            set { v_nr_analise_refracao_minima = value; }
        }

        public decimal RefracaoMaxima
        {
            get { return v_nr_analise_refracao_maxima; }
            set { v_nr_analise_refracao_maxima = value; }
        }

        public string Variante
        {
            get { return v_ds_variante; }
            set { v_ds_variante = value; }
        }

        public int ExecutivoConta
        {
            get { return v_cd_executivo_conta; }
            set { v_cd_executivo_conta = value; }
        }

        public string DescricaoExecutivoConta
        {
            get { return v_ds_executivo_conta; }
            set { v_ds_executivo_conta = value; }
        }

        /// <summary>
        /// Read-only. The default constructor starts it as an empty table and the DataRow
        /// constructor leaves it null. Carregar replaces it with the second result table only when
        /// that table has rows.
        /// </summary>
        public DataTable MateriasPrimas
        {
            get { return v_dt_materias_primas; }
        }

        /// <summary>
        /// Starts at Int32.MinValue in both constructors when cd_produto is DBNull, and Excluir and
        /// the lookups take the code as a parameter rather than reading this property.
        /// </summary>
        public int CodigoProduto
        {
            get { return v_cd_produto; }
            set { v_cd_produto = value; }
        }

        public int CodigoProjetoDesenvolvimento
        {
            get { return v_cd_projeto_desenvolvimento; }
            set { v_cd_projeto_desenvolvimento = value; }
        }

        public string NumeroCodigoProduto
        {
            get { return v_nr_codigo_produto; }
            set { v_nr_codigo_produto = value; }
        }

        public string NomeProduto
        {
            get { return v_ds_produto; }
            set { v_ds_produto = value; }
        }
        /// <summary>
        /// GerarXml does not write the ANVISA and MAPA fields, so they travel only from the
        /// database into the object.
        /// </summary>
        public string RegistroAnvisa
        {
            get { return v_ds_registro_anvisa; }
            set { v_ds_registro_anvisa = value; }
        }
        /// <summary>
        /// Set only when the loaded table has a dt_validade_registro_anvisa column; otherwise it
        /// keeps its earlier value.
        /// </summary>
        public DateTime DataValidadeRegistroAnvisa
        {
            get { return v_dt_validade_registro_anvisa; }
            set { v_dt_validade_registro_anvisa = value; }
        }
        public string MotivoIsencaoAnvisa
        {
            get { return v_ds_motivo_isencao_anvisa; }
            set { v_ds_motivo_isencao_anvisa = value; }
        }
        public string RegistroMapa
        {
            get { return v_ds_registro_mapa; }
            set { v_ds_registro_mapa = value; }
        }

        public string CodigoBarras
        {
            get { return v_ds_codigo_barra; }
            set { v_ds_codigo_barra = value; }
        }

        private decimal v_vlr_preco_custo;
        protected string v_ds_codigo_barra;
        protected bool v_fg_ativo;
        protected decimal v_vlr_custo_materia_prima;
        protected decimal v_vlr_custo_total;
        protected int v_cd_cores;
        protected string v_ds_cores;
        protected int v_nr_qtde_dosagem;
        protected decimal v_nr_dosagem_obtida;
        protected decimal v_vlr_icms;
        protected decimal v_nr_perc_markup;
        protected DateTime v_dt_inclusao_projeto_desenvolvimento;
        protected int v_cd_pedido_venda;
        protected DateTime v_dt_inclusao_pedido_venda;
        protected DateTime v_dt_validade_registro_anvisa;
        protected DataTable v_dt_materias_primas;
        protected DataTable v_dt_fornecedor;

        /// <summary>
        /// Defaults to true in the default constructor, and the loaders also map DBNull in fg_ativo
        /// to true.
        /// </summary>
        public bool Ativo
        {
            get { return v_fg_ativo; }
            set { v_fg_ativo = value; }
        }

        public decimal ValorCustoMateriaPrima
        {
            get { return v_vlr_custo_materia_prima; }
            set { v_vlr_custo_materia_prima = value; }
        }

        public decimal ValorCustoTotal
        {
            get { return v_vlr_custo_total; }
            set { v_vlr_custo_total = value; }
        }

        /// <summary>
        /// Second name for v_cd_cores, shared with CodigoCores. DescricaoCor is loaded from
        /// ds_cores but GerarXml does not write it.
        /// </summary>
        public int CodigoCor
        {
            get { return v_cd_cores; }
            set { v_cd_cores = value; }
        }

        public string DescricaoCor
        {
            get { return v_ds_cores; }
            set { v_ds_cores = value; }
        }

        public int QuantidadeDosagem
        {
            get { return v_nr_qtde_dosagem; }
            set { v_nr_qtde_dosagem = value; }
        }

        public decimal DosagemObtida
        {
            get { return v_nr_dosagem_obtida; }
            set { v_nr_dosagem_obtida = value; }
        }

        public decimal ValorIcms
        {
            get { return v_vlr_icms; }
            set { v_vlr_icms = value; }
        }
        protected decimal v_nr_analise_densidade_maxima;
        protected decimal v_nr_analise_densidade_minima;
        protected decimal v_nr_analise_refracao_minima;
        protected decimal v_nr_analise_refracao_maxima;
        protected decimal v_vlr_ultimo_preco;
        protected string v_dt_ultimo_aumento;

        /// <summary>
        /// Starts at -1 and is loaded from nr_perc_markup, with DBNull also giving -1.
        /// </summary>
        public decimal PordentagemMarkup
        {
            get { return v_nr_perc_markup; }
            set { v_nr_perc_markup = value; }
        }

        public DateTime DataInclusaoProjetoDesenvolvimento
        {
            get { return v_dt_inclusao_projeto_desenvolvimento; }
            set { v_dt_inclusao_projeto_desenvolvimento = value; }
        }

        public int CodigoPedidoVenda
        {
            get { return v_cd_pedido_venda; }
            set { v_cd_pedido_venda = value; }
        }

        public DateTime DataInclusaoPedidoVenda
        {
            get { return v_dt_inclusao_pedido_venda; }
            set { v_dt_inclusao_pedido_venda = value; }
        }

        protected string v_ds_classificacao_fiscal;
        protected decimal v_nr_ipi;
        protected int v_cd_situacao_tributaria;
        /// <summary>
        /// -1 marks "no value", both from the default constructor and from DBNull in nr_ipi.
        /// </summary>
        public decimal Ipi
        {
            get { return v_nr_ipi; }
            set { v_nr_ipi = value; }
        }
        public int CodigoUnidadeMedida
        {
            get { return v_cd_unidade_medida; }
            set { v_cd_unidade_medida = value; }
        }

        public int CodigoNorma
        {
            get { return v_cd_norma; }
            set { v_cd_norma = value; }
        }

        public string DescricaoNorma
        {
            get { return v_ds_norma; }
            set { v_ds_norma = value; }
        }

        public string DescricaoUnidadeMedida
        {
            get { return v_ds_unidade_medida; }
            set { v_ds_unidade_medida = value; }
        }

        public int CodigoUnidadeMedidaExportacao
        {
            get { return v_cd_unidade_medida_exportacao; }
            set { v_cd_unidade_medida_exportacao = value; }
        }

        public string DescricaoUnidadeMedidaExportacao
        {
            get { return v_ds_unidade_medida_exportacao; }
            set { v_ds_unidade_medida_exportacao = value; }
        }

        protected int v_nr_modalidade_BC_ICMS;

        public int Ind_Tipo
        {
            get { return v_ind_tipo; }
            set { v_ind_tipo = value; }
        }

        public string Observacoes
        {
            get { return v_ds_observacao; }
            set { v_ds_observacao = value; }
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
            get { return v_cd_operacao_fiscal_contribuinte_outra_UF; }
            set { v_cd_operacao_fiscal_contribuinte_outra_UF = value; }
        }

        /// <summary>
        /// These export, consignment and demonstration operation codes are neither loaded nor
        /// written by this class's methods; only the properties move them.
        /// </summary>
        public int OperacaoFiscalExportacao
        {
            get { return v_cd_operacao_fiscal_exportacao; }
            set { v_cd_operacao_fiscal_exportacao = value; }
        }

        public int OperacaoFiscalExportacaoBonificacao
        {
            get { return v_cd_operacao_fiscal_exportacao_bonificacao; }
            set { v_cd_operacao_fiscal_exportacao_bonificacao = value; }
        }

        public int OperacaoFiscalConsignado
        {
            get { return v_cd_operacao_fiscal_consignado; }
            set { v_cd_operacao_fiscal_consignado = value; }
        }

        public int OperacaoFiscalConsignadoInterestadual
        {
            get { return v_cd_operacao_fiscal_consignado_interestadual; }
            set { v_cd_operacao_fiscal_consignado_interestadual = value; }
        }

        public int OperacaoFiscalDemonstracao
        {
            get { return v_cd_operacao_fiscal_demonstracao; }
            set { v_cd_operacao_fiscal_demonstracao = value; }
        }

        public int OperacaoFiscalDemonstracaoInterestadual
        {
            get { return v_cd_operacao_fiscal_demonstracao_interestadual; }
            set { v_cd_operacao_fiscal_demonstracao_interestadual = value; }
        }

        /// <summary>
        /// GerarXml expects each row here to have cd_fornecedor and cd_icms_origem_mercadoria
        /// columns. Carregar(int) also reads cd_operacao_fiscal and cd_operacao_fiscal_outra_uf
        /// from its first row. A caller that supplies its own table must provide those columns.
        /// </summary>
        public DataTable Fornecedor
        {
            get { return v_dt_fornecedor; }
            set { v_dt_fornecedor = value; }
        }

        public string MaquinasProducao
        {
            get { return v_ds_maquinas_producao; }
            set { v_ds_maquinas_producao = value; }
        }

        public int CodigoNcm
        {
            get { return v_cd_ncm; }
            set { v_cd_ncm = value; }
        }

        /// <summary>
        /// Filled by Carregar from the third result table. Keys are positions, so a caller that
        /// adds entries must pick keys that are not already used.
        /// </summary>
        public Dictionary<int, clsClienteProduto> ClienteProduto
        {
            get { return v_cliente_produto; }
            set { v_cliente_produto = value; }
        }

        public string DescricaoTecnico
        {
            get { return v_ds_tecnico_produto; }
            set { v_ds_tecnico_produto = value; }
        }

        /// <summary>
        /// The industrialisation and gift/bonus/donation operation fields have properties only;
        /// GerarXml writes none of them and Carregar does not read them.
        /// </summary>
        public int CodigoOperacaoFiscalPadraoIndustrializacaoEstadual
        {
            get { return v_cd_operacao_fiscal_padrao_industrializacao_estadual; }
            set { v_cd_operacao_fiscal_padrao_industrializacao_estadual = value; }
        }

        public string DescricaoOperacaoFiscalPadraoIndustrializacaoEstadual
        {
            get { return v_ds_operacao_fiscal_padrao_industrializacao_estadual; }
            set { v_ds_operacao_fiscal_padrao_industrializacao_estadual = value; }
        }

        public int CodigoOperacaoFiscalPadraoIndustrializacaoOutraUF
        {
            get { return v_cd_operacao_fiscal_padrao_industrializacao_outra_UF; }
            set { v_cd_operacao_fiscal_padrao_industrializacao_outra_UF = value; }
        }

        public string DescricaoOperacaoFiscalPadraoIndustrializacaoOutraUF
        {
            get { return v_ds_operacao_fiscal_padrao_industrializacao_outra_UF; }
            set { v_ds_operacao_fiscal_padrao_industrializacao_outra_UF = value; }
        }

        public int CodigoOperacaoFiscalPadraoBrindeBonificacaoDoacao
        {
            get { return v_cd_operacao_fiscal_padrao_brinde_bonificacao_doacao; }
            set { v_cd_operacao_fiscal_padrao_brinde_bonificacao_doacao = value; }
        }

        public string DecricaoOperacaoFiscalPadraoBrindeBonificacaoDoacao
        {
            get { return v_ds_operacao_fiscal_padrao_brinde_bonificacao_doacao; }
            set { v_ds_operacao_fiscal_padrao_brinde_bonificacao_doacao = value; }
        }

        public int CodigoOperacaoFiscalPadraoBrindeBonificacaodoacaoOutraUF
        {
            get { return v_cd_operacao_fiscal_padrao_brinde_bonificacao_doacao_outra_UF; }
            set { v_cd_operacao_fiscal_padrao_brinde_bonificacao_doacao_outra_UF = value; }
        }

        public string DescricaoOperacaoFiscalPadraoBrindeBonificacaoDoacaoOutraUF
        {
            get { return v_ds_operacao_fiscal_padrao_brinde_bonificacao_doacao_outra_UF; }
            set { v_ds_operacao_fiscal_padrao_brinde_bonificacao_doacao_outra_UF = value; }
        }

        public int CodigoOperacaoFiscalPadraoBrindeBonificacaoDoacaoST
        {
            get { return v_cd_operacao_fiscal_padrao_brinde_bonificacao_doacao_ST; }
            set { v_cd_operacao_fiscal_padrao_brinde_bonificacao_doacao_ST = value; }
        }

        public string DecricaoOperacaoFiscalPadraoBrindeBonificacaoDoacaoST
        {
            get { return v_ds_operacao_fiscal_padrao_brinde_bonificacao_doacao_ST; }
            set { v_ds_operacao_fiscal_padrao_brinde_bonificacao_doacao_ST = value; }
        }

        public int CodigoOperacaoFiscalPadraoBrindeBonificacaodoacaoOutraUFST
        {
            get { return v_cd_operacao_fiscal_padrao_brinde_bonificacao_doacao_outra_UF_ST; }
            set { v_cd_operacao_fiscal_padrao_brinde_bonificacao_doacao_outra_UF_ST = value; }
        }

        public string DescricaoOperacaoFiscalPadraoBrindeBonificacaoDoacaoOutraUFST
        {
            get { return v_ds_operacao_fiscal_padrao_brinde_bonificacao_doacao_outra_UF_ST; }
            set { v_ds_operacao_fiscal_padrao_brinde_bonificacao_doacao_outra_UF_ST = value; }
        }

        public int NumeroQuantidadePonto
        {
            get { return v_nr_quantidade_ponto; }
            set { v_nr_quantidade_ponto = value; }
        }

        public string NumeroOnu
        {
            get { return v_nr_onu; }
            set { v_nr_onu = value; }
        }

        private decimal v_vlr_preco_minimo;
        public decimal PrecoMinimo
        {
            get { return v_vlr_preco_minimo; }
            set { v_vlr_preco_minimo = value; }
        }

        private decimal v_nr_perc_markup_minimo;
        public decimal MarkupMinimo
        {
            get { return v_nr_perc_markup_minimo; }
            set { v_nr_perc_markup_minimo = value; }
        }

        public decimal Conversao
        {
            get { return v_nr_conversao; }
            set { v_nr_conversao = value; }
        }

        public int Indexado
        {
            get { return v_ind_indexado; }
            set { v_ind_indexado = value; }
        }

        /// <summary>
        /// An int code kept apart from the ProdutoKit flag below. Carregar never assigns this
        /// field.
        /// </summary>
        public int CodigoProdutoKit
        {
            get { return v_cd_produto_kit; }
            set { v_cd_produto_kit = value; }
        }

        /// <summary>
        /// True when the product is a kit (fg_produto_kit); its parts are in ProdutoKitVarios, both filled
        /// by Carregar(int).
        /// </summary>
        public bool ProdutoKit
        {
            get { return v_fg_produto_kit; }
        }

        /// <summary>
        /// Created at field initialisation, so it is never null. Carregar(int) clears it and
        /// refills it with keys 0..n-1 in the order of the fifth result table. Carregar(string)
        /// leaves it as it was.
        /// </summary>
        public Dictionary<int, Segmento.Autopeca.clsProdutoKit> ProdutoKitVarios
        {
            get { return v_produto_kit_varios; }
        }
        protected bool v_fg_produto_kit;
        /// <summary>
        /// The initializer runs before either constructor body, so both construction paths start
        /// with an empty dictionary.
        /// </summary>
        protected Dictionary<int, Segmento.Autopeca.clsProdutoKit> v_produto_kit_varios = new Dictionary<int, Segmento.Autopeca.clsProdutoKit>();

        public decimal PrecoVista
        {
            get { return v_vlr_preco_a_vista; }
            set { v_vlr_preco_a_vista = value; }
        }

        public int CodigoServico
        {
            get { return v_cd_servico; }
            set { v_cd_servico = value; }
        }

        public string CodigoServicoString
        {
            get { return v_cd_servico_string; }
            set { v_cd_servico_string = value; }
        }

        public string CodigoClassificacaoServicoString
        {
            get { return v_cd_classificacao_servico_string; }
            set { v_cd_classificacao_servico_string = value; }
        }

        public decimal ValorAliquota
        {
            get { return v_vlr_aliquota; }
            set { v_vlr_aliquota = value; }
        }

        public string DescricaoServico
        {
            get { return v_ds_servico; }
            set { v_ds_servico = value; }
        }

        public decimal ValorAliquotaIR
        {
            get { return v_nr_perc_aliquota_ir; }
            set { v_nr_perc_aliquota_ir = value; }
        }

        public bool PrestacaoServicoLocal
        {
            get { return v_fg_prestacao_servico_local; }
            set { v_fg_prestacao_servico_local = value; }
        }

        public bool PrestacaoServicoRetencaoImpostosFederal
        {
            get { return v_fg_prestacao_servico_retencao_federal; }
            set { v_fg_prestacao_servico_retencao_federal = value; }
        }

        public bool PrestacaoServicoRetencaoIR
        {
            get { return v_fg_prestacao_servico_retencao_ir; }
            set { v_fg_prestacao_servico_retencao_ir = value; }
        }

        public int CodigoClassificacaoServico
        {
            get { return v_cd_classificacao_servico; }
            set { v_cd_classificacao_servico = value; }
        }

        public int CodigoContaContabil
        {
            get { return v_cd_conta_contabil; }
            set { v_cd_conta_contabil = value; }
        }

        /// <summary>
        /// Read-only, and no member of this class assigns v_ds_conta_contabil, so the value stays
        /// null unless a derived class sets it.
        /// </summary>
        public string DescricaoContaContabil
        {
            get { return v_ds_conta_contabil; }
        }

        public string CNAE
        {
            get { return v_nr_CNAE; }
            set { v_nr_CNAE = value; }
        }
        /// <summary>
        /// The thirty free-text attributes are moved only through their properties. Neither
        /// Carregar nor GerarXml in this class reads or writes them.
        /// </summary>
        protected string v_ds_atributo1;
        protected string v_ds_atributo2;
        protected string v_ds_atributo3;
        protected string v_ds_atributo4;
        protected string v_ds_atributo5;
        protected string v_ds_atributo6;
        protected string v_ds_atributo7;
        protected string v_ds_atributo8;
        protected string v_ds_atributo9;
        protected string v_ds_atributo10;
        protected string v_ds_atributo11;
        protected string v_ds_atributo12;
        protected string v_ds_atributo13;
        protected string v_ds_atributo14;
        protected string v_ds_atributo15;
        protected string v_ds_atributo16;
        protected string v_ds_atributo17;
        protected string v_ds_atributo18;
        protected string v_ds_atributo19;
        protected string v_ds_atributo20;
        protected string v_ds_atributo21;
        protected string v_ds_atributo22;
        protected string v_ds_atributo23;
        protected string v_ds_atributo24;
        protected string v_ds_atributo25;
        protected string v_ds_atributo26;
        protected string v_ds_atributo27;
        protected string v_ds_atributo28;
        protected string v_ds_atributo29;
        protected string v_ds_atributo30;

        public string Atributo1
        {
            get { return v_ds_atributo1; }
            set { v_ds_atributo1 = value; }
        }

        public string Atributo2
        {
            get { return v_ds_atributo2; }
            set { v_ds_atributo2 = value; }
        }

        public string Atributo3
        {
            get { return v_ds_atributo3; }
            set { v_ds_atributo3 = value; }
        }

        public string Atributo4
        {
            get { return v_ds_atributo4; }
            set { v_ds_atributo4 = value; }
        }

        public string Atributo5
        {
            get { return v_ds_atributo5; }
            set { v_ds_atributo5 = value; }
        }
        public string Atributo6
        {
            get { return v_ds_atributo6; }
            set { v_ds_atributo6 = value; }
        }

        public string Atributo7
        {
            get { return v_ds_atributo7; }
            set { v_ds_atributo7 = value; }
        }

        public string Atributo8
        {
            get { return v_ds_atributo8; }
            set { v_ds_atributo8 = value; }
        }

        public string Atributo9
        {
            get { return v_ds_atributo9; }
            set { v_ds_atributo9 = value; }
        }

        public string Atributo10
        {
            get { return v_ds_atributo10; }
            set { v_ds_atributo10 = value; }
        }
        public string Atributo11
        {
            get { return v_ds_atributo11; }
            set { v_ds_atributo11 = value; }
        }

        public string Atributo12
        {
            get { return v_ds_atributo12; }
            set { v_ds_atributo12 = value; }
        }

        public string Atributo13
        {
            get { return v_ds_atributo13; }
            set { v_ds_atributo13 = value; }
        }

        public string Atributo14
        {
            get { return v_ds_atributo14; }
            set { v_ds_atributo14 = value; }
        }

        public string Atributo15
        {
            get { return v_ds_atributo15; }
            set { v_ds_atributo15 = value; }
        }
        public string Atributo16
        {
            get { return v_ds_atributo16; }
            set { v_ds_atributo16 = value; }
        }

        public string Atributo17
        {
            get { return v_ds_atributo17; }
            set { v_ds_atributo17 = value; }
        }

        public string Atributo18
        {
            get { return v_ds_atributo18; }
            set { v_ds_atributo18 = value; }
        }

        public string Atributo19
        {
            get { return v_ds_atributo19; }
            set { v_ds_atributo19 = value; }
        }

        public string Atributo20
        {
            get { return v_ds_atributo20; }
            set { v_ds_atributo20 = value; }
        }
        public string Atributo21
        {
            get { return v_ds_atributo21; }
            set { v_ds_atributo21 = value; }
        }

        public string Atributo22
        {
            get { return v_ds_atributo22; }
            set { v_ds_atributo22 = value; }
        }
        public string Atributo24
        {
            get { return v_ds_atributo24; }
            set { v_ds_atributo24 = value; }
        }

        public string Atributo23
        {
            get { return v_ds_atributo23; }
            set { v_ds_atributo23 = value; }
        }

        public string Atributo25
        {
            get { return v_ds_atributo25; }
            set { v_ds_atributo25 = value; }
        }

        public string Atributo26
        {
            get { return v_ds_atributo26; }
            set { v_ds_atributo26 = value; }
        }

        public string Atributo27
        {
            get { return v_ds_atributo27; }
            set { v_ds_atributo27 = value; }
        }
        public string Atributo28
        {
            get { return v_ds_atributo28; }
            set { v_ds_atributo28 = value; }
        }

        public string Atributo29
        {
            get { return v_ds_atributo29; }
            set { v_ds_atributo29 = value; }
        }

        public string Atributo30
        {
            get { return v_ds_atributo30; }
            set { v_ds_atributo30 = value; }
        }

        protected decimal v_vlr_mao_obra;   
        /// <summary>
        /// The English and Spanish descriptions start as empty strings in the default constructor
        /// and are not loaded or written by this class's methods.
        /// </summary>
        protected string v_ds_descricao_produto_ingles;
        public string DescEspanhol
        {
            get { return v_ds_descricao_produto_espanhol; }
            set { v_ds_descricao_produto_espanhol = value; }
        }
        protected string v_ds_descricao_produto_espanhol;

        public string DescIngles
        {
            get { return v_ds_descricao_produto_ingles; }
            set { v_ds_descricao_produto_ingles = value; }
        }

        protected bool v_fg_check_list_corte_producao;
        protected bool v_fg_check_list_prensa_producao;
        protected bool v_fg_check_list_envase_producao;
        protected int v_nr_capacidade_linha;
        protected decimal v_nr_consumo_item_hora;
        protected int v_cd_produto_consumo;
        /// <summary>
        /// The DataRow constructor gives this an empty table; the default constructor leaves it
        /// null.
        /// </summary>
        protected DataTable v_dt_maquina_item;
        protected decimal v_vlr_insumos;
        protected decimal v_vlr_mao_de_obra;
        protected int v_cd_st_mao_de_obra;
        protected int v_nr_tempo_separacao;
        protected int v_nr_tempo_conferencia;
        protected int v_nr_multiplo_venda;
        protected decimal v_vlr_comissao_produto;

        /// <summary>
        /// Returns the stored table itself, which is null for an object made by the default
        /// constructor unless a table is set first.
        /// </summary>
        public DataTable dtMaquinaItem
        {
            get { return v_dt_maquina_item; }
            set { v_dt_maquina_item = value; }
        }

        public decimal ValorInsumos
        {
            get { return v_vlr_insumos; }
            set { v_vlr_insumos = value; }
        }

        public decimal ValorMaoDeObra
        {
            get { return v_vlr_mao_de_obra; }
            set { v_vlr_mao_de_obra = value; }
        }

        public int CodigoSTMaoDeObra
        {
            get { return v_cd_st_mao_de_obra; }
            set { v_cd_st_mao_de_obra = value; }
        }
        public int TempoSeparacao
        {
            get { return v_nr_tempo_separacao; }
            set { v_nr_tempo_separacao = value; }
        }

        public int TempoConferencia
        {
            get { return v_nr_tempo_conferencia; }
            set { v_nr_tempo_conferencia = value; }
        }
        public int MultiploVenda
        {
            get { return v_nr_multiplo_venda; }
            set { v_nr_multiplo_venda = value; }
        }
        /// <summary>
        /// Stays false; no member of this class assigns it, and CFOPControladoSystax only reads it.
        /// </summary>
        protected bool v_fg_cfop_controlado_systax;
        protected int v_ind_origem_operacao_comercial_produto;
        protected int v_cd_operacao_fiscal_exportacao;
        protected int v_cd_operacao_fiscal_exportacao_bonificacao;
        protected int v_cd_operacao_fiscal_consignado;
        protected int v_cd_operacao_fiscal_consignado_interestadual;
        protected int v_cd_operacao_fiscal_demonstracao;
        protected int v_cd_operacao_fiscal_demonstracao_interestadual;
        protected string v_nr_maximo_produzido;

        /// <summary>
        /// Kept as a string. Carregar(int) loads it only when nr_quantidade_maxima_producao is
        /// present, and GerarXml writes it back under that same name.
        /// </summary>
        public string QuantidadeMaximaProducao
        {
            get { return v_nr_maximo_produzido; }
            set { v_nr_maximo_produzido = value; }
        }

        /// <summary>
        /// Image 1 is written both by GerarXml and by GerarXmlImagem as ds_caminho_arquivo. Images
        /// 2 to 10 are written only by GerarXmlImagem, so AlterarImagem is the only save path for
        /// them.
        /// </summary>
        public string NomeArquivoImagem1
        {
            get { return v_ds_caminho_arquivo; }
            set { v_ds_caminho_arquivo = value; }
        }
        protected string v_ds_caminho_arquivo;

        public string NomeArquivoImagem2
        {
            get { return v_ds_caminho_arquivo2; }
            set { v_ds_caminho_arquivo2 = value; }
        }

        public string NomeArquivoImagem3
        {
            get { return v_ds_caminho_arquivo3; }
            set { v_ds_caminho_arquivo3 = value; }
        }

        public string NomeArquivoImagem4
        {
            get { return v_ds_caminho_arquivo4; }
            set { v_ds_caminho_arquivo4 = value; }
        }

        public string NomeArquivoImagem5
        {
            get { return v_ds_caminho_arquivo5; }
            set { v_ds_caminho_arquivo5 = value; }
        }

        public string NomeArquivoImagem6
        {
            get { return v_ds_caminho_arquivo6; }
            set { v_ds_caminho_arquivo6 = value; }
        }

        public string NomeArquivoImagem7
        {
            get { return v_ds_caminho_arquivo7; }
            set { v_ds_caminho_arquivo7 = value; }
        }

        public string NomeArquivoImagem8
        {
            get { return v_ds_caminho_arquivo8; }
            set { v_ds_caminho_arquivo8 = value; }
        }

        public string NomeArquivoImagem9
        {
            get { return v_ds_caminho_arquivo9; }
            set { v_ds_caminho_arquivo9 = value; }
        }

        public string NomeArquivoImagem10
        {
            get { return v_ds_caminho_arquivo10; }
            set { v_ds_caminho_arquivo10 = value; }
        }

        protected string v_ds_caminho_arquivo2;
        protected string v_ds_caminho_arquivo3;
        protected string v_ds_caminho_arquivo4;
        protected string v_ds_caminho_arquivo5;
        protected string v_ds_caminho_arquivo6;
        protected string v_ds_caminho_arquivo7;
        protected string v_ds_caminho_arquivo8;
        protected string v_ds_caminho_arquivo9;
        protected string v_ds_caminho_arquivo10;

        public int CodigoPais
        {
            get { return v_cd_pais; }
            set { v_cd_pais = value; }
        }

        /// <summary>
        /// Loaded by Carregar(int) only when fg_intermediario exists, with DBNull giving false.
        /// GerarXml does not write it.
        /// </summary>
        protected bool v_fg_intermediario;
        public bool Intermediario
        {
            get { return v_fg_intermediario; }
            set { v_fg_intermediario = value; }
        }

        /// <summary>
        /// The IS and IBS/CBS classification codes start at Int32.MinValue. Carregar(int) fills
        /// them only when both columns are present, and GerarXml writes both.
        /// </summary>
        protected int v_cd_classificacao_tributaria_is;
        public int CodigoSituacaoTributariaIS
        {
            get { return v_cd_classificacao_tributaria_is; }
            set { v_cd_classificacao_tributaria_is = value; }
        }
        protected int v_cd_classificacao_tributaria_ibs_cbs;
        public int CodigoSituacaoTributariaIBSCBS
        {
            get { return v_cd_classificacao_tributaria_ibs_cbs; }
            set { v_cd_classificacao_tributaria_ibs_cbs = value; }
        }

        /// <summary>
        /// Sets every command name, then puts sentinels into most fields: Int32.MinValue for codes,
        /// -1 for decimals, empty strings and DateTime.MinValue. It also creates the packaging
        /// list, supplier table, raw-material table and client dictionary. Fields not assigned here
        /// keep C# defaults: 0 for v_cd_ncm and v_ind_tipo, false for flags, and null for
        /// v_ds_observacao and v_qualidade_item.
        /// </summary>
        public clsProduto()
        {
            c_pr_inclui = "pr_produto_inclui";
            c_pr_altera = "pr_produto_altera";
            c_pr_seleciona = "pr_produto_seleciona";
            c_pr_seleciona_paginada = "pr_produto_seleciona_paginada";
            c_pr_exclui = "pr_produto_exclui";
            c_pr_importa_produto = "pr_segmento_fragrancia_importa_produto";
            c_pr_produto_carteira_seleciona = "pr_produto_carteira_seleciona";
            c_pr_produto_servico_webservice_consulta_preco = "pr_produto_servico_webservice_consulta_preco";
            c_pr_replica_produto = "pr_segmento_terceirista_produto_replica_formulacao";
            cd_pr_embalagem_seleciona = "pr_produto_embalagem_seleciona";
            c_pr_acessorio_seleciona = "pr_produto_acessorio_seleciona";
            c_pr_altera_imagem = "pr_produto_altera_imagens";
            c_pr_seleciona_MRP_produto = "pr_seleciona_MRP_produto";
            c_pr_seleciona_produto_fornecedor = "pr_produto_seleciona_fornecedor";
            v_nr_cd_embalagem_caixa = new ArrayList();
            v_dt_ultima_entrada = DateTime.MinValue;
            v_cd_unidade_medida = Int32.MinValue;
            v_ds_unidade_medida = string.Empty;
            v_cd_unidade_medida_exportacao = Int32.MinValue;
            v_ds_unidade_medida_exportacao = string.Empty;
            // The two ICMS percentages start at -1, the same marker the loaders use for DBNull.
            v_nr_perc_reducao_base_icms = new Decimal(-1);
            v_nr_perc_iva = new Decimal(-1);
            v_dt_fornecedor = new DataTable();
            v_nr_ST_IPI = String.Empty;
            v_nr_ST_PIS = String.Empty;
            v_nr_ST_COFINS = String.Empty;
            v_ds_variante = string.Empty;
            v_cd_executivo_conta = Int32.MinValue;
            v_ds_executivo_conta = string.Empty;
            v_cd_produto = Int32.MinValue;
            v_cd_projeto_desenvolvimento = Int32.MinValue;
            v_nr_codigo_produto = string.Empty;
            v_ds_produto = string.Empty;
            v_ds_registro_anvisa = string.Empty;
            v_ds_motivo_isencao_anvisa = string.Empty;
            v_ds_codigo_barra = string.Empty;
            // A new product starts active.
            v_fg_ativo = true;
            v_vlr_custo_materia_prima = new Decimal(-1);
            v_vlr_custo_total = new Decimal(-1);
            v_cd_cores = Int32.MinValue;
            v_ds_cores = string.Empty;
            v_nr_qtde_dosagem = Int32.MinValue;
            v_nr_dosagem_obtida = new Decimal(-1);
            v_vlr_icms = new Decimal(-1);
            v_nr_perc_markup = new Decimal(-1);
            v_dt_inclusao_projeto_desenvolvimento = DateTime.MinValue;
            v_cd_pedido_venda = Int32.MinValue;
            v_dt_inclusao_pedido_venda = DateTime.MinValue;
            v_dt_validade_registro_anvisa = DateTime.MinValue;
            v_dt_materias_primas = new DataTable();
            v_nr_analise_densidade_maxima = new Decimal(-1);
            v_nr_analise_densidade_minima = new Decimal(-1);
            v_nr_analise_refracao_minima = new Decimal(-1);
            v_nr_analise_refracao_maxima = new Decimal(-1);
            v_ds_classificacao_fiscal = string.Empty;
            v_nr_ipi = new Decimal(-1);
            v_cd_situacao_tributaria = Int32.MinValue;
            v_nr_modalidade_BC_ICMS = Int32.MinValue;
            v_cd_operacao_fiscal = Int32.MinValue;
            v_cd_operacao_fiscal_outra_uf = Int32.MinValue;
            v_ds_operacao_fiscal = string.Empty;
            v_ds_operacao_fiscal_outra_uf = string.Empty;
            v_nr_perc_diferimento = new Decimal(-1);
            v_vlr_icms_St = new Decimal(-1);
            v_vlr_base_calculo_ST = new Decimal(-1);
            v_cd_operacao_fiscal_padrao_st = Int32.MinValue;
            v_cd_operacao_fiscal_padrao_st_outra_uf = Int32.MinValue;
            v_cd_operacao_fiscal_contribuinte_outra_UF = Int32.MinValue;
            v_ds_maquinas_producao = string.Empty;
            // Created here so Carregar can clear it and add to it without a null check.
            v_cliente_produto = new Dictionary<int, clsClienteProduto>();
            v_nr_ordem_interna = Int32.MinValue;
            v_nr_ordem_logistica = Int32.MinValue;
            v_cd_icms_origem_mercadoria = Int32.MinValue;
            v_fg_excecao_ipi = false;
            v_fg_isento_pis_cofins = false;
            cd_conteudo_imp_enviado = new Decimal(-1);
            cd_conteudo_imp_atual = new Decimal(-1);
            nr_numero_fci = String.Empty;
            v_vlr_parcela_imp_exterior = new Decimal(-1);
            vlr_preco_venda = new Decimal(-1);
            v_ds_operacao_fiscal_padrao_st = String.Empty;
            v_ds_operacao_fiscal_padrao_st_outra_uf = String.Empty;
            v_nr_cd_embalagem_caixa = new ArrayList();
            v_nr_codigo_fornecedor = String.Empty;
            v_cd_artigo = Int32.MinValue;
            v_cd_nomenclatura = Int32.MinValue;
            v_cd_cores = Int32.MinValue;
            v_cd_acabamento = Int32.MinValue;
            v_cd_operacao_fiscal_padrao_industrializacao_estadual = Int32.MinValue;
            v_ds_operacao_fiscal_padrao_industrializacao_estadual = String.Empty;
            v_cd_operacao_fiscal_padrao_industrializacao_outra_UF = Int32.MinValue;
            v_ds_operacao_fiscal_padrao_industrializacao_outra_UF = String.Empty;
            v_cd_operacao_fiscal_padrao_brinde_bonificacao_doacao = Int32.MinValue;
            v_ds_operacao_fiscal_padrao_brinde_bonificacao_doacao = String.Empty;
            v_cd_operacao_fiscal_padrao_brinde_bonificacao_doacao_outra_UF = Int32.MinValue;
            v_ds_operacao_fiscal_padrao_brinde_bonificacao_doacao_outra_UF = String.Empty;
            v_nr_quantidade_ponto = Int32.MinValue;
            v_nr_conversao = new Decimal(-1);
            v_ind_indexado = Int32.MinValue;
            v_nr_onu = String.Empty;
            v_vlr_preco_minimo = new Decimal(-1);
            v_nr_perc_markup_minimo = new Decimal(-1);
            v_ds_descricao_produto_ingles = String.Empty;
            v_ds_descricao_produto_espanhol = String.Empty;
            v_fg_check_list_corte_producao = false;
            v_fg_check_list_prensa_producao = false;
            v_fg_check_list_envase_producao = false;
            v_nr_capacidade_linha = Int32.MinValue;
            v_nr_consumo_item_hora = new Decimal(-1);
            v_cd_produto_consumo = Int32.MinValue;
            v_vlr_insumos = new Decimal(-1);
            v_vlr_mao_de_obra = new Decimal(-1);
            v_cd_st_mao_de_obra = Int32.MinValue;
            v_nr_tempo_separacao = Int32.MinValue;
            v_nr_tempo_conferencia = Int32.MinValue;
            v_nr_multiplo_venda = Int32.MinValue;
            v_cd_classificacao_tributaria_ibs_cbs = Int32.MinValue;
            v_cd_classificacao_tributaria_is = Int32.MinValue;
        }

        /// <summary>
        /// Builds a product from one row of a product listing. Every column read without a Contains
        /// check must exist in the row's table, because DataRow's string indexer throws
        /// ArgumentException for an unknown column. It fills only a subset of fields. The supplier
        /// table, raw-material table and client dictionary stay null, and image, operation and
        /// service fields keep their C# defaults.
        /// </summary>
        public clsProduto(DataRow dr)
        {
            c_pr_inclui = "pr_produto_inclui";
            c_pr_altera = "pr_produto_altera";
            c_pr_seleciona = "pr_produto_seleciona";
            c_pr_seleciona_paginada = "pr_produto_seleciona_paginada";
            c_pr_exclui = "pr_produto_exclui";
            c_pr_importa_produto = "pr_segmento_fragrancia_importa_produto";
            c_pr_produto_carteira_seleciona = "pr_produto_carteira_seleciona";
            c_pr_produto_servico_webservice_consulta_preco = "pr_produto_servico_webservice_consulta_preco";
            c_pr_replica_produto = "pr_segmento_terceirista_produto_replica_formulacao";
            cd_pr_embalagem_seleciona = "pr_produto_embalagem_seleciona";
            c_pr_acessorio_seleciona = "pr_produto_acessorio_seleciona";
            c_pr_altera_imagem = "pr_produto_altera_imagens";
            c_pr_seleciona_MRP_produto = "pr_seleciona_MRP_produto";
            c_pr_seleciona_produto_fornecedor = "pr_produto_seleciona_fornecedor";
            // The packaging list is created so GerarXml can loop over it for objects built from a
            // row.
            v_nr_cd_embalagem_caixa = new ArrayList();
            v_ds_variante = dr["ds_variante"] == System.Convert.DBNull ? string.Empty : dr["ds_variante"].ToString();
            v_cd_produto = dr["cd_produto"] == System.Convert.DBNull ? Int32.MinValue : System.Convert.ToInt32(dr["cd_produto"]);
            v_cd_projeto_desenvolvimento = dr["cd_projeto_desenvolvimento"] == System.Convert.DBNull ? Int32.MinValue : System.Convert.ToInt32(dr["cd_projeto_desenvolvimento"]);
            v_nr_codigo_produto = dr["nr_codigo_produto"] == System.Convert.DBNull ? string.Empty : dr["nr_codigo_produto"].ToString();
            v_ds_produto = dr["ds_produto"] == System.Convert.DBNull ? string.Empty : dr["ds_produto"].ToString();
            v_ds_codigo_barra = dr["ds_codigo_barra"] == System.Convert.DBNull ? string.Empty : dr["ds_codigo_barra"].ToString();
            // DBNull in fg_ativo gives true, matching the default constructor.
            v_fg_ativo = dr["fg_ativo"] == System.Convert.DBNull ? true : System.Convert.ToBoolean(dr["fg_ativo"]);
            v_vlr_custo_materia_prima = dr["vlr_custo_materia_prima"] == System.Convert.DBNull ? new Decimal(-1) : System.Convert.ToDecimal(dr["vlr_custo_materia_prima"]);
            v_vlr_custo_total = dr["vlr_custo_total"] == System.Convert.DBNull ? new Decimal(-1) : System.Convert.ToDecimal(dr["vlr_custo_total"]);
            // cd_cores goes through ToString before ToInt32, so a numeric string column converts
            // the same way as a numeric one.
            v_cd_cores = dr["cd_cores"] == System.Convert.DBNull ? Int32.MinValue : System.Convert.ToInt32(dr["cd_cores"].ToString());
            v_ds_cores = dr["ds_cores"] == System.Convert.DBNull ? string.Empty : dr["ds_cores"].ToString();
            v_nr_qtde_dosagem = dr["nr_qtde_dosagem"] == System.Convert.DBNull ? Int32.MinValue : System.Convert.ToInt32(dr["nr_qtde_dosagem"]);
            v_nr_dosagem_obtida = dr["nr_dosagem_obtida"] == System.Convert.DBNull ? new Decimal(-1) : System.Convert.ToDecimal(dr["nr_dosagem_obtida"]);
            v_vlr_icms = dr["vlr_icms"] == System.Convert.DBNull ? new Decimal(-1) : System.Convert.ToDecimal(dr["vlr_icms"]);
            v_nr_perc_markup = dr["nr_perc_markup"] == System.Convert.DBNull ? new Decimal(-1) : System.Convert.ToDecimal(dr["nr_perc_markup"]);
            // The column name is read as ds_classificao_fiscal, while GerarXml writes
            // ds_classificacao_fiscal, so the read name and the write name differ.
            v_ds_classificacao_fiscal = dr["ds_classificao_fiscal"] == System.Convert.DBNull ? string.Empty : dr["ds_classificao_fiscal"].ToString();
            v_ds_classificacao_fiscal = dr["ds_classificao_fiscal"] == System.Convert.DBNull ? string.Empty : dr["ds_classificao_fiscal"].ToString();
            v_nr_ipi = dr["nr_ipi"] == System.Convert.DBNull ? new Decimal(-1) : System.Convert.ToDecimal(dr["nr_ipi"]);
            v_cd_situacao_tributaria = dr["cd_situacao_tributaria"] == System.Convert.DBNull ? Int32.MinValue : System.Convert.ToInt32(dr["cd_situacao_tributaria"]);
            v_nr_modalidade_BC_ICMS = dr["nr_modalidade_BC_ICMS"] == System.Convert.DBNull ? Int32.MinValue : System.Convert.ToInt32(dr["nr_modalidade_BC_ICMS"]);
            v_nr_ST_PIS = dr["nr_ST_PIS"] == System.Convert.DBNull ? string.Empty : dr["nr_ST_PIS"].ToString();
            v_nr_ST_IPI = dr["nr_ST_IPI"] == System.Convert.DBNull ? string.Empty : dr["nr_ST_IPI"].ToString();
            v_nr_ST_COFINS = dr["nr_ST_COFINS"] == System.Convert.DBNull ? string.Empty : dr["nr_ST_COFINS"].ToString();
            v_nr_perc_reducao_base_icms = dr["nr_perc_reducao_base_icms"] == System.Convert.DBNull ? new Decimal(-1) : System.Convert.ToDecimal(dr["nr_perc_reducao_base_icms"]);
            v_nr_perc_iva = dr["nr_perc_iva"] == System.Convert.DBNull ? new Decimal(-1) : System.Convert.ToDecimal(dr["nr_perc_iva"]);
            v_cd_unidade_medida = dr["cd_unidade_medida"] == System.Convert.DBNull ? Int32.MinValue : System.Convert.ToInt32(dr["cd_unidade_medida"]); ;
            v_ds_unidade_medida = dr["ds_unidade_medida"] == System.Convert.DBNull ? string.Empty : dr["ds_unidade_medida"].ToString();
            v_cd_unidade_medida_exportacao = dr["cd_unidade_medida_exportacao"] == System.Convert.DBNull ? Int32.MinValue : System.Convert.ToInt32(dr["cd_unidade_medida_exportacao"]); ;
            v_ds_unidade_medida_exportacao = dr["ds_unidade_medida_exportacao"] == System.Convert.DBNull ? string.Empty : dr["ds_unidade_medida_exportacao"].ToString();

            // Goes through the inherited helper CarregaDataRowDecimal instead of the inline DBNull
            // test used on the other lines.
            v_nr_perc_diferimento = CarregaDataRowDecimal(dr, "nr_perc_diferimento");
            
            v_ds_maquinas_producao = dr["ds_maquinas_producao"] == System.Convert.DBNull ? string.Empty : dr["ds_maquinas_producao"].ToString();
            v_cd_ncm = dr["cd_ncm"] == System.Convert.DBNull ? Int32.MinValue : Convert.ToInt32(dr["cd_ncm"].ToString());
            // DBNull in fg_excecao_ipi gives true, whereas DBNull in fg_isento_pis_cofins just
            // below gives false.
            v_fg_excecao_ipi = dr["fg_excecao_ipi"] == System.Convert.DBNull ? true : System.Convert.ToBoolean(dr["fg_excecao_ipi"]);
            // fg_isento_pis_cofins is optional. When the column is absent the field keeps false
            // from its C# default.
            if (dr.Table.Columns.Contains("fg_isento_pis_cofins"))
            {
                v_fg_isento_pis_cofins = dr["fg_isento_pis_cofins"] == System.Convert.DBNull ? false : System.Convert.ToBoolean(dr["fg_isento_pis_cofins"]);
            }

            v_cd_icms_origem_mercadoria = dr["cd_icms_origem_mercadoria"] == System.Convert.DBNull ? Int32.MinValue : System.Convert.ToInt32(dr["cd_icms_origem_mercadoria"]);

            // Gives row-built products an empty machine-item table rather than null.
            v_dt_maquina_item = new DataTable();
        }

        /// <summary>
        /// Saves a new product by sending the XML from GerarXml() and the user code to the insert
        /// command on the inherited connection. Because GerarXml() calls the virtual
        /// GerarXml(XmlWriter), an override in a derived class changes what this sends.
        /// </summary>
        public virtual void Inserir(int codigoUsuario)
        {
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_inclui, clsBase.MinValueToNull(GerarXml(),
                                    codigoUsuario));
        }

        /// <summary>
        /// Same insert as Inserir(int), but reads the result set and returns cd_produto from the
        /// first row of the first table. The command must return that row, or the indexing throws.
        /// The returned key is not stored in v_cd_produto.
        /// </summary>
        public int Inserir(int codigoUsuario, bool retornaValor)
        {
            DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_inclui, clsBase.MinValueToNull(GerarXml(),
                                    codigoUsuario));
            return Convert.ToInt32(ds.Tables[0].Rows[0]["cd_produto"]);
        }

        /// <summary>
        /// Same as Inserir(int) but on the connection string passed in, so the caller can target
        /// another database.
        /// </summary>
        public virtual void Inserir(int codigoUsuario, string conexao)
        {
            SqlHelper.ExecuteNonQuery(conexao, c_pr_inclui, clsBase.MinValueToNull(GerarXml(),
                                    codigoUsuario));
        }

        /// <summary>
        /// Updates through the alter command with the same XML payload as Inserir. The XML carries
        /// cd_produto taken from v_cd_produto.
        /// </summary>
        public void Alterar(int codigoUsuario)
        {
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_altera, clsBase.MinValueToNull(GerarXml(),
                                    codigoUsuario));
        }

        /// <summary>
        /// Alterar on a caller-supplied connection string instead of v_connectionstring.
        /// </summary>
        public void Alterar(int codigoUsuario, string conexao)
        {
            SqlHelper.ExecuteNonQuery(conexao, c_pr_altera, clsBase.MinValueToNull(GerarXml(),
                                    codigoUsuario));
        }

        /// <summary>
        /// Wraps the product element in xml &gt; dados_produto and returns the text. The layout is
        /// xml, then dados_produto, then one dado_produto element with attributes and child
        /// caixa_embalagem and fornecedor elements.
        /// </summary>
        protected virtual string GerarXml()
        {
            StringWriter strWriter = new StringWriter();
            XmlWriter writer = new XmlTextWriter(strWriter);

            writer.WriteStartElement("xml");
            writer.WriteStartElement("dados_produto");

            // Calls the virtual overload, so a derived class that adds attributes there changes
            // the payload of every save method here.
            GerarXml(writer);

            writer.WriteEndElement();
            writer.WriteEndElement();
            // Closes the writer before the string is read, so everything written has reached the
            // StringWriter.
            writer.Close();

            return strWriter.ToString();
        }

        /// <summary>
        /// Writes one dado_produto element holding every persisted field as an attribute through
        /// clsUtil.EscreverAtributo. It adds one child per packaging entry and one per supplier
        /// row. A derived override can call this and add more attributes, or can write a different
        /// element.
        /// </summary>
        public virtual void GerarXml(XmlWriter writer)
        {
            writer.WriteStartElement("dado_produto");
            clsUtil.EscreverAtributo(writer, "cd_produto", v_cd_produto);
            clsUtil.EscreverAtributo(writer, "cd_projeto_desenvolvimento", v_cd_projeto_desenvolvimento);
            clsUtil.EscreverAtributo(writer, "nr_codigo_produto", v_nr_codigo_produto);
            clsUtil.EscreverAtributo(writer, "ds_produto", v_ds_produto);
            clsUtil.EscreverAtributo(writer, "ds_variante", v_ds_variante);
            clsUtil.EscreverAtributo(writer, "ds_codigo_barra", v_ds_codigo_barra);
            clsUtil.EscreverAtributo(writer, "fg_ativo", v_fg_ativo);
            clsUtil.EscreverAtributo(writer, "vlr_custo_materia_prima", v_vlr_custo_materia_prima);
            clsUtil.EscreverAtributo(writer, "vlr_custo_total", v_vlr_custo_total);
            clsUtil.EscreverAtributo(writer, "cd_cores", v_cd_cores);
            clsUtil.EscreverAtributo(writer, "nr_qtde_dosagem", v_nr_qtde_dosagem);
            clsUtil.EscreverAtributo(writer, "nr_dosagem_obtida", v_nr_dosagem_obtida);
            clsUtil.EscreverAtributo(writer, "vlr_icms", v_vlr_icms);
            clsUtil.EscreverAtributo(writer, "nr_perc_markup", v_nr_perc_markup);
            clsUtil.EscreverAtributo(writer, "cd_executivo_conta", v_cd_executivo_conta);
            clsUtil.EscreverAtributo(writer, "nr_analise_densidade_maxima", Convert.ToDecimal(v_nr_analise_densidade_maxima));
            clsUtil.EscreverAtributo(writer, "nr_analise_densidade_minima", Convert.ToDecimal(v_nr_analise_densidade_minima));
            clsUtil.EscreverAtributo(writer, "nr_analise_refracao_minima", Convert.ToDecimal(v_nr_analise_refracao_minima));
            clsUtil.EscreverAtributo(writer, "nr_analise_refracao_maxima", Convert.ToDecimal(v_nr_analise_refracao_maxima));
            clsUtil.EscreverAtributo(writer, "ds_classificacao_fiscal", v_ds_classificacao_fiscal);
            clsUtil.EscreverAtributo(writer, "nr_ipi", v_nr_ipi);
            clsUtil.EscreverAtributo(writer, "cd_situacao_tributaria", v_cd_situacao_tributaria);
            clsUtil.EscreverAtributo(writer, "nr_ST_COFINS", v_nr_ST_COFINS);
            clsUtil.EscreverAtributo(writer, "nr_ST_IPI", v_nr_ST_IPI);
            clsUtil.EscreverAtributo(writer, "nr_ST_PIS", v_nr_ST_PIS);
            clsUtil.EscreverAtributo(writer, "cd_icms_origem_mercadoria", v_cd_icms_origem_mercadoria);
            clsUtil.EscreverAtributo(writer, "nr_perc_reducao_base_icms", v_nr_perc_reducao_base_icms);
            clsUtil.EscreverAtributo(writer, "nr_perc_iva", v_nr_perc_iva);
            clsUtil.EscreverAtributo(writer, "nr_modalidade_BC_ICMS", v_nr_modalidade_BC_ICMS);
            clsUtil.EscreverAtributo(writer, "cd_unidade_medida", v_cd_unidade_medida);
            clsUtil.EscreverAtributo(writer, "cd_unidade_medida_exportacao", v_cd_unidade_medida_exportacao);
            clsUtil.EscreverAtributo(writer, "nr_perc_diferimento", v_nr_perc_diferimento);
            clsUtil.EscreverAtributo(writer, "ind_tipo", v_ind_tipo);
            clsUtil.EscreverAtributo(writer, "ds_observacao", v_ds_observacao);
            // v_ds_maquinas_producao is written under the attribute name
            // cd_dominio_categoria_produto. Whatever reads the XML receives it under that name.
            clsUtil.EscreverAtributo(writer, "cd_dominio_categoria_produto", v_ds_maquinas_producao);
            clsUtil.EscreverAtributo(writer, "cd_ncm", v_cd_ncm);
            clsUtil.EscreverAtributo(writer, "fg_excecao_ipi", v_fg_excecao_ipi);
            clsUtil.EscreverAtributo(writer, "fg_isento_pis_cofins", v_fg_isento_pis_cofins);
            clsUtil.EscreverAtributo(writer, "fg_qualidade", v_fg_qualidade);
            clsUtil.EscreverAtributo(writer, "nr_conteudo_imp_enviado", cd_conteudo_imp_enviado);
            clsUtil.EscreverAtributo(writer, "nr_conteudo_imp_atual", cd_conteudo_imp_atual);
            clsUtil.EscreverAtributo(writer, "nr_fci", nr_numero_fci);
            clsUtil.EscreverAtributo(writer, "vlr_parcela_imp_exterior", v_vlr_parcela_imp_exterior);
            // Price fields are written straight from their backing fields; values still at -1 go
            // out as -1 unless EscreverAtributo treats them specially.
            clsUtil.EscreverAtributo(writer, "vlr_preco_custo", v_vlr_preco_custo);
            clsUtil.EscreverAtributo(writer, "vlr_preco_venda", vlr_preco_venda);
            clsUtil.EscreverAtributo(writer, "nr_onu", v_nr_onu);
            clsUtil.EscreverAtributo(writer, "vlr_preco_minimo", v_vlr_preco_minimo);
            clsUtil.EscreverAtributo(writer, "nr_perc_markup_minimo", v_nr_perc_markup_minimo);
            clsUtil.EscreverAtributo(writer, "cd_operacao_fiscal", v_cd_operacao_fiscal);
            clsUtil.EscreverAtributo(writer, "cd_operacao_fiscal_outra_uf", v_cd_operacao_fiscal_outra_uf);
            clsUtil.EscreverAtributo(writer, "cd_operacao_fiscal_padrao_st", v_cd_operacao_fiscal_padrao_st);
            clsUtil.EscreverAtributo(writer, "cd_operacao_fiscal_padrao_st_outra_uf", v_cd_operacao_fiscal_padrao_st_outra_uf);
            clsUtil.EscreverAtributo(writer, "ds_tecnico_produto", v_ds_tecnico_produto);
            clsUtil.EscreverAtributo(writer, "ds_caminho_arquivo", v_ds_caminho_arquivo);
            clsUtil.EscreverAtributo(writer, "nr_quantidade_maxima_producao", v_nr_maximo_produzido);
            // The service block is written from fields that neither Carregar overload loads, so
            // after a Carregar they hold whatever the setters or C# defaults left.
            clsUtil.EscreverAtributo(writer, "cd_servico", v_cd_servico);
            clsUtil.EscreverAtributo(writer, "ds_servico", v_ds_servico);
            clsUtil.EscreverAtributo(writer, "vlr_aliquota", v_vlr_aliquota);
            clsUtil.EscreverAtributo(writer, "cd_classificacao_servico", v_cd_classificacao_servico);
            clsUtil.EscreverAtributo(writer, "nr_cnae", v_nr_CNAE);
            clsUtil.EscreverAtributo(writer, "cd_pais", v_cd_pais);
            clsUtil.EscreverAtributo(writer, "nr_aliquota_ir", v_nr_perc_aliquota_ir);
            clsUtil.EscreverAtributo(writer, "fg_prestacao_servico_local", v_fg_prestacao_servico_local);
            clsUtil.EscreverAtributo(writer, "fg_prestacao_servico_retencao_federal", v_fg_prestacao_servico_retencao_federal);
            clsUtil.EscreverAtributo(writer, "fg_prestacao_servico_retencao_ir", v_fg_prestacao_servico_retencao_ir);
            clsUtil.EscreverAtributo(writer, "cd_conta_contabil", v_cd_conta_contabil);
            clsUtil.EscreverAtributo(writer, "cd_classificacao_tributaria_is", v_cd_classificacao_tributaria_is);
            clsUtil.EscreverAtributo(writer, "cd_classificacao_tributaria_ibs_cbs", v_cd_classificacao_tributaria_ibs_cbs);

            //embalagens
            for (int i = 0; i < v_nr_cd_embalagem_caixa.Count; i++)
            {
                // Any exception while writing one packaging entry is caught and discarded, and the
                // loop goes on with the next entry.
                try
                {
                    writer.WriteStartElement("caixa_embalagem");
                    clsUtil.EscreverAtributo(writer, "cd_embalagem", v_nr_cd_embalagem_caixa[i].ToString());
                    // Each packaging element carries the inherited CodigoUsuario, not the
                    // codigoUsuario argument that the save methods pass separately.
                    clsUtil.EscreverAtributo(writer, "cd_usuario_inclusao", this.CodigoUsuario.ToString());
                    writer.WriteEndElement();
                }
                catch
                {
                }
            }
            //fornecedor do produto
            if (v_dt_fornecedor != null)
            {
                // Every row becomes one fornecedor element with the row's cd_fornecedor and
                // cd_icms_origem_mercadoria values written as they are.
                foreach (DataRow drFornecedor in v_dt_fornecedor.Rows)
                {
                    writer.WriteStartElement("fornecedor");
                    clsUtil.EscreverAtributo(writer, "cd_fornecedor", drFornecedor["cd_fornecedor"]);
                    clsUtil.EscreverAtributo(writer, "cd_icms_origem_mercadoria", drFornecedor["cd_icms_origem_mercadoria"]);
                    writer.WriteEndElement();
                }
            }

            // Closes dado_produto; the caller closes the outer elements.
            writer.WriteEndElement();
        }

        /// <summary>
        /// Builds a bare dado_produto element with the product key and the ten image paths, with no
        /// xml or dados_produto wrapper. Only AlterarImagem uses this.
        /// </summary>
        public virtual string GerarXmlImagem()
        {
            StringWriter strWriter = new StringWriter();
            XmlWriter writer = new XmlTextWriter(strWriter);
            writer.WriteStartElement("dado_produto");
            clsUtil.EscreverAtributo(writer, "cd_produto", v_cd_produto);
            clsUtil.EscreverAtributo(writer, "ds_caminho_arquivo", v_ds_caminho_arquivo);
            clsUtil.EscreverAtributo(writer, "ds_caminho_arquivo2", v_ds_caminho_arquivo2);
            clsUtil.EscreverAtributo(writer, "ds_caminho_arquivo3", v_ds_caminho_arquivo3);
            clsUtil.EscreverAtributo(writer, "ds_caminho_arquivo4", v_ds_caminho_arquivo4);
            clsUtil.EscreverAtributo(writer, "ds_caminho_arquivo5", v_ds_caminho_arquivo5);
            clsUtil.EscreverAtributo(writer, "ds_caminho_arquivo6", v_ds_caminho_arquivo6);
            clsUtil.EscreverAtributo(writer, "ds_caminho_arquivo7", v_ds_caminho_arquivo7);
            clsUtil.EscreverAtributo(writer, "ds_caminho_arquivo8", v_ds_caminho_arquivo8);
            clsUtil.EscreverAtributo(writer, "ds_caminho_arquivo9", v_ds_caminho_arquivo9);
            clsUtil.EscreverAtributo(writer, "ds_caminho_arquivo10", v_ds_caminho_arquivo10);
            writer.WriteEndElement();

            return strWriter.ToString();
        }

        /// <summary>
        /// Same wrapper as GerarXml(), but the inner content comes from GeraXmlProdutoImporta over
        /// an imported table instead of the object's fields.
        /// </summary>
        protected virtual string GerarXmlProdutoFormula(DataTable dt)
        {
            StringWriter strWriter = new StringWriter();
            XmlWriter writer = new XmlTextWriter(strWriter);

            writer.WriteStartElement("xml");
            writer.WriteStartElement("dados_produto");

            GeraXmlProdutoImporta(writer, dt);

            writer.WriteEndElement();
            writer.WriteEndElement();
            writer.Close();

            return strWriter.ToString();
        }

        /// <summary>
        /// Writes one dados_produto_formulacao element per row of the table. The table must have
        /// all seven named columns. The three numeric columns have commas turned into dots, so a
        /// cell "12,5" is written as "12.5". Values go through ToString, so DBNull cells become
        /// empty strings.
        /// </summary>
        public virtual void GeraXmlProdutoImporta(XmlWriter writer, DataTable dt)
        {
            //escreve o xml
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                writer.WriteStartElement("dados_produto_formulacao");
                clsUtil.EscreverAtributo(writer, "nr_codigo_produto", dt.Rows[i]["nr_codigo_produto"].ToString());
                clsUtil.EscreverAtributo(writer, "ds_produto", dt.Rows[i]["ds_produto"].ToString());
                clsUtil.EscreverAtributo(writer, "nr_codigo_item_formulacao", dt.Rows[i]["nr_codigo_item_formulacao"].ToString());
                clsUtil.EscreverAtributo(writer, "ind_tipo_composicao", dt.Rows[i]["ind_tipo_composicao"].ToString());
                clsUtil.EscreverAtributo(writer, "nr_perc_formulacao", dt.Rows[i]["nr_perc_formulacao"].ToString().Replace(",", "."));
                clsUtil.EscreverAtributo(writer, "ds_diluicao", dt.Rows[i]["ds_diluicao"].ToString().Replace(",", "."));
                clsUtil.EscreverAtributo(writer, "nr_perc_diluicao", dt.Rows[i]["nr_perc_diluicao"].ToString().Replace(",", "."));
                writer.WriteEndElement();
            }
        }

        /// <summary>
        /// Deletes by the codes passed in, not by this object's v_cd_produto.
        /// </summary>
        public void Excluir(Int32 codigoProduto, Int32 codigoUsuario)
        {
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_exclui, clsBase.MinValueToNull(
                                        codigoProduto, codigoUsuario)
           );
        }

        /// <summary>
        /// Saves only the image paths, sending GerarXmlImagem's output and the user code to the
        /// image-alter command.
        /// </summary>
        public void AlterarImagem(int codigoUsuario)
        {
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_altera_imagem, clsBase.MinValueToNull(this.GerarXmlImagem(),
                                                                                                        codigoUsuario)
                                                                                                         );
        }

        /// <summary>
        /// Runs the selection command with nine positional arguments: code, name, cost, status as 1
        /// or 0, client, two nulls, account executive, and Int32.MinValue in the supplier slot. It
        /// returns the first table. PesquisarFornecedor uses the same layout with a real supplier
        /// code in that last slot.
        /// </summary>
        public virtual DataTable Pesquisar(string codigoNumeroProduto, string nomeProduto, decimal valorCusto, bool statusProduto, int codigoCliente, int codigoExecutivoConta)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, this.c_pr_seleciona, clsBase.MinValueToNull(
                                                                codigoNumeroProduto,
                                                                nomeProduto,
                                                                valorCusto,
                                                                statusProduto == true ? 1 : 0, codigoCliente, null, null, codigoExecutivoConta, Int32.MinValue)).Tables[0];
        }

        /// <summary>
        /// Uses the nine-slot layout with only the seventh slot filled, the production order code,
        /// and returns the whole DataSet.
        /// </summary>
        public virtual DataSet Pesquisar(int codigoOrdemProducao)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, this.c_pr_seleciona, MinValueToNull(null, null, null, null, null, null, codigoOrdemProducao, null, null));
        }

        /// <summary>
        /// Paged search. Page number goes before page size and is followed by the sort expression.
        /// Two nulls, a 0 and Int32.MinValue fill the remaining slots, and status is sent as 1 or
        /// 0.
        /// </summary>
        public virtual DataSet Pesquisar(string codigoNumeroProduto, string nomeProduto, decimal valorCusto, bool statusProduto, int pageSize, int pageNumber, string strSortExpression)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, this.c_pr_seleciona_paginada, clsBase.MinValueToNull(
                                                        codigoNumeroProduto,
                                                        nomeProduto,
                                                        valorCusto,
                                                        statusProduto == true ? 1 : 0,
                                                        pageNumber,
                                                        pageSize,
                                                        strSortExpression, null, null, 0,
                                                        Int32.MinValue));
        }

        /// <summary>
        /// Same call as the first Pesquisar, except the ninth slot carries codigoFornecedor instead
        /// of Int32.MinValue.
        /// </summary>
        public virtual DataTable PesquisarFornecedor(string codigoNumeroProduto, string nomeProduto, decimal valorCusto, bool statusProduto, int codigoCliente, int codigoExecutivoConta, int codigoFornecedor)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, this.c_pr_seleciona, clsBase.MinValueToNull(
                                                                codigoNumeroProduto,
                                                                nomeProduto,
                                                                valorCusto,
                                                                statusProduto == true ? 1 : 0, codigoCliente, null, null, codigoExecutivoConta, codigoFornecedor)).Tables[0];
        }

        /// <summary>
        /// Paged search with a cost range. It sends eleven arguments with status as 1 or 0, then
        /// page number before page size, then sort, account executive, client and type.
        /// </summary>
        public DataSet Pesquisar(string codigoNumeroProduto, string nomeProduto, decimal valorCustoDe, decimal valorCustoAte, bool statusProduto, int pageSize, int pageNumber, string strSortExpression, int codigoExecutivoConta, int codigoCliente, int tipo)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, this.c_pr_seleciona_paginada, clsBase.MinValueToNull(
                                                        codigoNumeroProduto,
                                                        nomeProduto,
                                                        valorCustoDe,
                                                        valorCustoAte,
                                                        statusProduto == true ? 1 : 0,
                                                        pageNumber,
                                                        pageSize,
                                                        strSortExpression,
                                                        codigoExecutivoConta,
                                                        codigoCliente,
                                                        tipo));
        }

        /// <summary>
        /// Here status is already an int and is passed unchanged. The client goes before status,
        /// not after the paging arguments.
        /// </summary>
        public DataSet Pesquisar(string codigoNumeroProduto, string nomeProduto, decimal valorCustoDe, decimal valorCustoAte, int codigoCliente, int statusProduto, int pageSize, int pageNumber, string strSortExpression)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, this.c_pr_seleciona_paginada, clsBase.MinValueToNull(
                                                        codigoNumeroProduto,
                                                        nomeProduto,
                                                        valorCustoDe,
                                                        valorCustoAte,
                                                        codigoCliente,
                                                        statusProduto,
                                                        pageNumber,
                                                        pageSize,
                                                        strSortExpression));
        }

        /// <summary>
        /// Unlike the overloads above, this one passes statusProduto as a bool instead of
        /// converting it to 1 or 0. The ninth slot is an empty string.
        /// </summary>
        public virtual DataSet Pesquisar(string codigoNumeroProduto, string nomeProduto, decimal valorCusto, bool statusProduto, int pageSize, int pageNumber, string strSortExpression, int codigoOrigemMercadoria)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, this.c_pr_seleciona_paginada, clsBase.MinValueToNull(
                                                        codigoNumeroProduto,
                                                        nomeProduto,
                                                        valorCusto,
                                                        statusProduto,
                                                        pageNumber,
                                                        pageSize,
                                                        strSortExpression,
                                                        codigoOrigemMercadoria,
                                                        String.Empty));
        }

        /// <summary>
        /// Same as the previous overload but with a real addressing description and a model code in
        /// the last two slots.
        /// </summary>
        public virtual DataSet Pesquisar(string codigoNumeroProduto, string nomeProduto, decimal valorCusto, bool statusProduto, int pageSize, int pageNumber, string strSortExpression, int codigoOrigemMercadoria, string descricaoEnderecamento, int modelo)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, this.c_pr_seleciona_paginada, clsBase.MinValueToNull(
                                                        codigoNumeroProduto,
                                                        nomeProduto,
                                                        valorCusto,
                                                        statusProduto,
                                                        pageNumber,
                                                        pageSize,
                                                        strSortExpression,
                                                        codigoOrigemMercadoria,
                                                        descricaoEnderecamento,
                                                        modelo));
        }

        /// <summary>
        /// Returns the portfolio rows for one product code.
        /// </summary>
        public virtual DataSet PesquisarProdutoCarteira(int codigoProduto)
        {
            return SqlHelper.ExecuteDataset(this.v_connectionstring, this.c_pr_produto_carteira_seleciona, clsBase.MinValueToNull(
                                                                                                                                    codigoProduto
                )
            );
        }

        /// <summary>
        /// Fills this object from the selection command. The code goes in the sixth of nine slots.
        /// The result must have at least four tables and the first must have at least one row,
        /// because those are indexed without checks. A fifth table, when present, holds kit parts.
        /// Optional columns are read only when Columns.Contains finds them, so older result shapes
        /// still load.
        /// </summary>
        public virtual void Carregar(int codigoProduto)
        {
            DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring, this.c_pr_seleciona, clsBase.MinValueToNull(null, null, null, null, null, codigoProduto, null, null, null));

            // The key comes from the argument, not from the row.
            this.v_cd_produto = codigoProduto;
            this.v_cd_projeto_desenvolvimento = ds.Tables[0].Rows[0]["cd_projeto_desenvolvimento"] == System.Convert.DBNull ? Int32.MinValue : System.Convert.ToInt32(ds.Tables[0].Rows[0]["cd_projeto_desenvolvimento"]);
            this.v_nr_codigo_produto = ds.Tables[0].Rows[0]["nr_codigo_produto"] == System.Convert.DBNull ? string.Empty : ds.Tables[0].Rows[0]["nr_codigo_produto"].ToString();
            this.v_ds_produto = ds.Tables[0].Rows[0]["ds_produto"] == System.Convert.DBNull ? string.Empty : ds.Tables[0].Rows[0]["ds_produto"].ToString();
            this.v_ds_codigo_barra = ds.Tables[0].Rows[0]["ds_codigo_barra"] == System.Convert.DBNull ? string.Empty : ds.Tables[0].Rows[0]["ds_codigo_barra"].ToString();
            this.v_fg_ativo = ds.Tables[0].Rows[0]["fg_ativo"] == System.Convert.DBNull ? true : System.Convert.ToBoolean(ds.Tables[0].Rows[0]["fg_ativo"]);
            this.v_vlr_custo_materia_prima = ds.Tables[0].Rows[0]["vlr_custo_materia_prima"] == System.Convert.DBNull ? new Decimal(-1) : System.Convert.ToDecimal(ds.Tables[0].Rows[0]["vlr_custo_materia_prima"]);
            this.v_vlr_custo_total = ds.Tables[0].Rows[0]["vlr_custo_total"] == System.Convert.DBNull ? new Decimal(-1) : System.Convert.ToDecimal(ds.Tables[0].Rows[0]["vlr_custo_total"]);
            this.v_cd_cores = ds.Tables[0].Rows[0]["cd_cores"] == System.Convert.DBNull ? Int32.MinValue : System.Convert.ToInt32(ds.Tables[0].Rows[0]["cd_cores"].ToString());
            this.v_ds_cores = ds.Tables[0].Rows[0]["ds_cores"] == System.Convert.DBNull ? string.Empty : ds.Tables[0].Rows[0]["ds_cores"].ToString();
            this.v_nr_qtde_dosagem = ds.Tables[0].Rows[0]["nr_qtde_dosagem"] == System.Convert.DBNull ? Int32.MinValue : System.Convert.ToInt32(ds.Tables[0].Rows[0]["nr_qtde_dosagem"]);
            this.v_nr_dosagem_obtida = ds.Tables[0].Rows[0]["nr_dosagem_obtida"] == System.Convert.DBNull ? new Decimal(-1) : System.Convert.ToDecimal(ds.Tables[0].Rows[0]["nr_dosagem_obtida"]);
            this.v_vlr_icms = ds.Tables[0].Rows[0]["vlr_icms"] == System.Convert.DBNull ? new Decimal(-1) : System.Convert.ToDecimal(ds.Tables[0].Rows[0]["vlr_icms"]);
            this.v_cd_icms_origem_mercadoria = ds.Tables[0].Rows[0]["cd_icms_origem_mercadoria"] == System.Convert.DBNull ? Int32.MinValue : System.Convert.ToInt32(ds.Tables[0].Rows[0]["cd_icms_origem_mercadoria"]);
            this.v_nr_perc_markup = ds.Tables[0].Rows[0]["nr_perc_markup"] == System.Convert.DBNull ? new Decimal(-1) : System.Convert.ToDecimal(ds.Tables[0].Rows[0]["nr_perc_markup"]);
            this.v_dt_inclusao_projeto_desenvolvimento = ds.Tables[0].Rows[0]["dt_inclusao_projeto_desenvolvimento"] == System.Convert.DBNull ? DateTime.MinValue : System.Convert.ToDateTime(ds.Tables[0].Rows[0]["dt_inclusao_projeto_desenvolvimento"]);
            this.v_cd_pedido_venda = ds.Tables[0].Rows[0]["cd_pedido_venda"] == System.Convert.DBNull ? Int32.MinValue : System.Convert.ToInt32(ds.Tables[0].Rows[0]["cd_pedido_venda"]);
            this.v_dt_inclusao_pedido_venda = ds.Tables[0].Rows[0]["dt_inclusao_pedido_venda"] == System.Convert.DBNull ? DateTime.MinValue : System.Convert.ToDateTime(ds.Tables[0].Rows[0]["dt_inclusao_pedido_venda"]);
            // Optional column: when it is absent the validity date keeps its current value.
            if (ds.Tables[0].Columns.Contains("dt_validade_registro_anvisa")) {
                this.v_dt_validade_registro_anvisa = ds.Tables[0].Rows[0]["dt_validade_registro_anvisa"] == System.Convert.DBNull ? DateTime.MinValue : System.Convert.ToDateTime(ds.Tables[0].Rows[0]["dt_validade_registro_anvisa"]);
            }
            this.v_cd_executivo_conta = ds.Tables[0].Rows[0]["cd_executivo_conta"] == System.Convert.DBNull ? Int32.MinValue : System.Convert.ToInt32(ds.Tables[0].Rows[0]["cd_executivo_conta"]);
            this.v_ds_executivo_conta = ds.Tables[0].Rows[0]["ds_executivo_conta"] == System.Convert.DBNull ? string.Empty : ds.Tables[0].Rows[0]["ds_executivo_conta"].ToString();
            this.v_ds_variante = ds.Tables[0].Rows[0]["ds_variante"] == System.Convert.DBNull ? string.Empty : ds.Tables[0].Rows[0]["ds_variante"].ToString();
            this.v_nr_analise_densidade_maxima = ds.Tables[0].Rows[0]["nr_analise_densidade_maxima"] == System.Convert.DBNull ? new Decimal(-1) : System.Convert.ToDecimal(ds.Tables[0].Rows[0]["nr_analise_densidade_maxima"]);
            this.v_nr_analise_densidade_minima = ds.Tables[0].Rows[0]["nr_analise_densidade_minima"] == System.Convert.DBNull ? new Decimal(-1) : System.Convert.ToDecimal(ds.Tables[0].Rows[0]["nr_analise_densidade_minima"]);
            this.v_nr_analise_refracao_minima = ds.Tables[0].Rows[0]["nr_analise_refracao_minima"] == System.Convert.DBNull ? new Decimal(-1) : System.Convert.ToDecimal(ds.Tables[0].Rows[0]["nr_analise_refracao_minima"]);
            this.v_nr_analise_refracao_maxima = ds.Tables[0].Rows[0]["nr_analise_refracao_maxima"] == System.Convert.DBNull ? new Decimal(-1) : System.Convert.ToDecimal(ds.Tables[0].Rows[0]["nr_analise_refracao_maxima"]);
            this.v_ds_classificacao_fiscal = ds.Tables[0].Rows[0]["ds_classificao_fiscal"] == System.Convert.DBNull ? string.Empty : ds.Tables[0].Rows[0]["ds_classificao_fiscal"].ToString();
            this.v_cd_situacao_tributaria = ds.Tables[0].Rows[0]["cd_situacao_tributaria"] == System.Convert.DBNull ? Int32.MinValue : System.Convert.ToInt32(ds.Tables[0].Rows[0]["cd_situacao_tributaria"]);
            this.v_nr_ST_PIS = ds.Tables[0].Rows[0]["nr_ST_PIS"] == System.Convert.DBNull ? string.Empty : ds.Tables[0].Rows[0]["nr_ST_PIS"].ToString();
            this.v_nr_ST_IPI = ds.Tables[0].Rows[0]["nr_ST_IPI"] == System.Convert.DBNull ? string.Empty : ds.Tables[0].Rows[0]["nr_ST_IPI"].ToString();
            this.v_nr_ST_COFINS = ds.Tables[0].Rows[0]["nr_ST_COFINS"] == System.Convert.DBNull ? string.Empty : ds.Tables[0].Rows[0]["nr_ST_COFINS"].ToString();
            // Stores a formatted day/month/year string, or an empty string on DBNull, because
            // DataUltimoAumento exposes text.
            this.v_dt_ultimo_aumento = ds.Tables[0].Rows[0]["dt_ultimo_aumento"] == System.Convert.DBNull ? string.Empty : System.Convert.ToDateTime(ds.Tables[0].Rows[0]["dt_ultimo_aumento"]).ToString("dd/MM/yyyy");
            this.v_vlr_ultimo_preco = ds.Tables[0].Rows[0]["vlr_ultimo_preco"] == System.Convert.DBNull ? new Decimal(-1) : System.Convert.ToDecimal(ds.Tables[0].Rows[0]["vlr_ultimo_preco"]);
            this.v_nr_ipi = ds.Tables[0].Rows[0]["nr_ipi"] == System.Convert.DBNull ? new Decimal(-1) : System.Convert.ToDecimal(ds.Tables[0].Rows[0]["nr_ipi"]);
            this.v_nr_perc_reducao_base_icms = ds.Tables[0].Rows[0]["nr_perc_reducao_base_icms"] == System.Convert.DBNull ? new Decimal(-1) : System.Convert.ToDecimal(ds.Tables[0].Rows[0]["nr_perc_reducao_base_icms"]);
            this.v_nr_perc_iva = ds.Tables[0].Rows[0]["nr_perc_iva"] == System.Convert.DBNull ? new Decimal(-1) : System.Convert.ToDecimal(ds.Tables[0].Rows[0]["nr_perc_iva"]);
            this.v_nr_modalidade_BC_ICMS = ds.Tables[0].Rows[0]["nr_modalidade_BC_ICMS"] == System.Convert.DBNull ? Int32.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["nr_modalidade_BC_ICMS"]);
            this.v_cd_unidade_medida = ds.Tables[0].Rows[0]["cd_unidade_medida"] == System.Convert.DBNull ? Int32.MinValue : System.Convert.ToInt32(ds.Tables[0].Rows[0]["cd_unidade_medida"]);
            this.v_ds_unidade_medida = ds.Tables[0].Rows[0]["ds_unidade_medida"] == System.Convert.DBNull ? string.Empty : ds.Tables[0].Rows[0]["ds_unidade_medida"].ToString();
            this.v_cd_unidade_medida_exportacao = ds.Tables[0].Rows[0]["cd_unidade_medida_exportacao"] == System.Convert.DBNull ? Int32.MinValue : System.Convert.ToInt32(ds.Tables[0].Rows[0]["cd_unidade_medida_exportacao"]);
            this.v_ds_unidade_medida_exportacao = ds.Tables[0].Rows[0]["ds_unidade_medida_exportacao"] == System.Convert.DBNull ? string.Empty : ds.Tables[0].Rows[0]["ds_unidade_medida_exportacao"].ToString();

            this.v_nr_perc_diferimento = CarregaDataRowDecimal(ds.Tables[0].Rows[0],"nr_perc_diferimento");
            
            this.v_ds_observacao = ds.Tables[0].Rows[0]["ds_observacao"] == System.Convert.DBNull ? string.Empty : ds.Tables[0].Rows[0]["ds_observacao"].ToString();
            this.v_ds_maquinas_producao = ds.Tables[0].Rows[0]["ds_maquinas_producao"] == System.Convert.DBNull ? string.Empty : ds.Tables[0].Rows[0]["ds_maquinas_producao"].ToString();
            this.v_cd_ncm = ds.Tables[0].Rows[0]["cd_ncm"] == System.Convert.DBNull ? Int32.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_ncm"].ToString());
            // DBNull gives true for both the IPI exception flag and the quality flag.
            this.v_fg_excecao_ipi = ds.Tables[0].Rows[0]["fg_excecao_ipi"] == System.Convert.DBNull ? true : System.Convert.ToBoolean(ds.Tables[0].Rows[0]["fg_excecao_ipi"]);
            this.v_fg_qualidade = ds.Tables[0].Rows[0]["fg_qualidade"] == System.Convert.DBNull ? true : System.Convert.ToBoolean(ds.Tables[0].Rows[0]["fg_qualidade"]);
            // ind_indexado is read only by this overload, not by Carregar(string).
            this.v_ind_indexado = ds.Tables[0].Rows[0]["ind_indexado"] == System.Convert.DBNull ? Int32.MinValue : System.Convert.ToInt32(ds.Tables[0].Rows[0]["ind_indexado"].ToString());
            if (ds.Tables[0].Columns.Contains("fg_isento_pis_cofins"))
            {
                this.v_fg_isento_pis_cofins = ds.Tables[0].Rows[0]["fg_isento_pis_cofins"] == System.Convert.DBNull ? false : System.Convert.ToBoolean(ds.Tables[0].Rows[0]["fg_isento_pis_cofins"]);
            }
            // The exception flag is read from fg_excecao_pis_e_cofins, a different column name
            // from the fg_excecao_pis_cofins field name.
            if (ds.Tables[0].Columns.Contains("fg_excecao_pis_e_cofins"))
            {
                this.v_fg_excecao_pis_cofins = ds.Tables[0].Rows[0]["fg_excecao_pis_e_cofins"] == System.Convert.DBNull ? false : System.Convert.ToBoolean(ds.Tables[0].Rows[0]["fg_excecao_pis_e_cofins"]);
            }
            if (ds.Tables[0].Columns.Contains("dt_ultima_entrada"))
            {
                this.v_dt_ultima_entrada = CarregaDataRowDateTime(ds.Tables[0].Rows[0], "dt_ultima_entrada");
            }

            this.cd_conteudo_imp_enviado = ds.Tables[0].Rows[0]["nr_conteudo_imp_enviado"] == System.Convert.DBNull ? new Decimal(-1) : System.Convert.ToDecimal(ds.Tables[0].Rows[0]["nr_conteudo_imp_enviado"]);
            this.cd_conteudo_imp_atual = ds.Tables[0].Rows[0]["nr_conteudo_imp_atual"] == System.Convert.DBNull ? new Decimal(-1) : System.Convert.ToDecimal(ds.Tables[0].Rows[0]["nr_conteudo_imp_atual"]);
            this.nr_numero_fci = ds.Tables[0].Rows[0]["nr_fci"] == System.Convert.DBNull ? string.Empty : System.Convert.ToString(ds.Tables[0].Rows[0]["nr_fci"]);

            this.v_vlr_parcela_imp_exterior = ds.Tables[0].Rows[0]["vlr_parcela_imp_exterior"] == System.Convert.DBNull ? new Decimal(-1) : System.Convert.ToDecimal(ds.Tables[0].Rows[0]["vlr_parcela_imp_exterior"]);
            this.v_vlr_preco_custo = ds.Tables[0].Rows[0]["vlr_preco_custo"] == System.Convert.DBNull ? new Decimal(-1) : System.Convert.ToDecimal(ds.Tables[0].Rows[0]["vlr_preco_custo"]);
            this.vlr_preco_venda = ds.Tables[0].Rows[0]["vlr_preco_venda"] == System.Convert.DBNull ? new Decimal(-1) : System.Convert.ToDecimal(ds.Tables[0].Rows[0]["vlr_preco_venda"]);
            this.v_nr_onu = ds.Tables[0].Rows[0]["nr_onu"] == System.Convert.DBNull ? String.Empty : ds.Tables[0].Rows[0]["nr_onu"].ToString();
            this.v_nr_cd_embalagem_caixa = this.CodigoCaixaEmbalagem;
            // These operation codes come from the product row, but the supplier block further down
            // overwrites the first two when the supplier table has rows.
            this.v_cd_operacao_fiscal = ds.Tables[0].Rows[0]["cd_operacao_fiscal"] == System.Convert.DBNull ? Int32.MinValue : System.Convert.ToInt32(ds.Tables[0].Rows[0]["cd_operacao_fiscal"]);
            this.v_cd_operacao_fiscal_outra_uf = ds.Tables[0].Rows[0]["cd_operacao_fiscal_outra_uf"] == System.Convert.DBNull ? Int32.MinValue : System.Convert.ToInt32(ds.Tables[0].Rows[0]["cd_operacao_fiscal_outra_uf"]);
            this.v_cd_operacao_fiscal_padrao_st = ds.Tables[0].Rows[0]["cd_operacao_fiscal_padrao_st"] == System.Convert.DBNull ? Int32.MinValue : System.Convert.ToInt32(ds.Tables[0].Rows[0]["cd_operacao_fiscal_padrao_st"]);
            this.v_cd_operacao_fiscal_padrao_st_outra_uf = ds.Tables[0].Rows[0]["cd_operacao_fiscal_padrao_st_outra_uf"] == System.Convert.DBNull ? Int32.MinValue : System.Convert.ToInt32(ds.Tables[0].Rows[0]["cd_operacao_fiscal_padrao_st_outra_uf"]);
            this.v_ds_unidade_medida_exportacao = ds.Tables[0].Rows[0]["ds_unidade_medida_exportacao"] == System.Convert.DBNull ? string.Empty : ds.Tables[0].Rows[0]["ds_unidade_medida_exportacao"].ToString();
            // Only Carregar(int) reads this string classification; Carregar(string) leaves it
            // untouched.
            this.v_cd_classificacao_servico_string = ds.Tables[0].Rows[0]["cd_classificacao_servico_string"] == System.Convert.DBNull ? string.Empty : ds.Tables[0].Rows[0]["cd_classificacao_servico_string"].ToString();

            if (ds.Tables[0].Columns.Contains("nr_quantidade_maxima_producao"))
            {
                this.v_nr_maximo_produzido = ds.Tables[0].Rows[0]["nr_quantidade_maxima_producao"] == System.Convert.DBNull ? String.Empty : ds.Tables[0].Rows[0]["nr_quantidade_maxima_producao"].ToString();
            }

            if (ds.Tables[0].Columns.Contains("fg_intermediario"))
            {
                this.v_fg_intermediario = ds.Tables[0].Rows[0]["fg_intermediario"] == System.Convert.DBNull ? false : System.Convert.ToBoolean(ds.Tables[0].Rows[0]["fg_intermediario"]);
            }

            // The second table replaces the raw-material table only when it has rows. An empty
            // second table keeps whatever was there, which is the empty table from the default
            // constructor.
            if (ds.Tables[1].Rows.Count > 0)
            {
                this.v_dt_materias_primas = ds.Tables[1];
            }

            // The two tax classification codes are loaded together, and only when both columns
            // exist.
            if (ds.Tables[0].Columns.Contains("cd_classificacao_tributaria_is") && ds.Tables[0].Columns.Contains("cd_classificacao_tributaria_ibs_cbs"))
            {
                this.v_cd_classificacao_tributaria_is = ds.Tables[0].Rows[0]["cd_classificacao_tributaria_is"] == System.Convert.DBNull ? Int32.MinValue : System.Convert.ToInt32(ds.Tables[0].Rows[0]["cd_classificacao_tributaria_is"]);
                this.v_cd_classificacao_tributaria_ibs_cbs = ds.Tables[0].Rows[0]["cd_classificacao_tributaria_ibs_cbs"] == System.Convert.DBNull ? Int32.MinValue : System.Convert.ToInt32(ds.Tables[0].Rows[0]["cd_classificacao_tributaria_ibs_cbs"]);
            }
            

            // A third table with one column or fewer counts as having no client data. Otherwise
            // the dictionary is cleared and refilled with keys 0, 1, 2 in row order.
            if (ds.Tables[2].Columns.Count > 1)
            {
                this.v_cliente_produto.Clear();

                int indextable = 0;
                foreach (DataRow dr in ds.Tables[2].Rows)
                {
                    this.v_cliente_produto.Add(indextable++, new clsClienteProduto(dr));
                }
            }

            // The fourth table replaces the supplier table only when it has more than one column.
            if (ds.Tables[3].Columns.Count > 1)
            {
                this.v_dt_fornecedor = ds.Tables[3];
            }

            // When suppliers exist, the first supplier row sets the operation codes, which
            // overrides the values read from the product row. For example, a product row with
            // operation 10 and a first supplier row with 20 leaves 20. Convert.ToInt32 throws on
            // DBNull, so those supplier columns must be filled.
            if (this.v_dt_fornecedor.Rows.Count > 0)
            {
                this.v_cd_operacao_fiscal = Convert.ToInt32(this.v_dt_fornecedor.Rows[0]["cd_operacao_fiscal"]);
                this.v_cd_operacao_fiscal_outra_uf = Convert.ToInt32(this.v_dt_fornecedor.Rows[0]["cd_operacao_fiscal_outra_uf"]);
            }

            // Country code is optional in the result shape; when it is absent v_cd_pais keeps its
            // current value.
            if (ds.Tables[0].Columns.Contains("cd_pais"))
            {
                v_cd_pais = ds.Tables[0].Rows[0]["cd_pais"] == System.Convert.DBNull ? Int32.MinValue : System.Convert.ToInt32(ds.Tables[0].Rows[0]["cd_pais"]);
            }

            // Kit flag and, in a fifth table when the procedure returns one, the kit's parts.
            if (ds.Tables[0].Columns.Contains("fg_produto_kit"))
            {
                this.v_fg_produto_kit = ds.Tables[0].Rows[0]["fg_produto_kit"] == System.Convert.DBNull ? false : System.Convert.ToBoolean(ds.Tables[0].Rows[0]["fg_produto_kit"]);
            }
            // Cleared on every load, so a product whose result has no fifth table ends up with no
            // kit parts.
            this.v_produto_kit_varios.Clear();
            if (ds.Tables.Count > 4)
            {
                foreach (DataRow drKit in ds.Tables[4].Rows)
                {
                    // The key is the count before adding, giving 0 for the first part, 1 for the
                    // second, and so on.
                    this.v_produto_kit_varios.Add(this.v_produto_kit_varios.Count, new Segmento.Autopeca.clsProdutoKit(drKit));
                }
            }

            // The tables kept in fields stay referenced after the DataSet is disposed.
            ds.Dispose();
        }

        /// <summary>
        /// Loads by product number, passed in the first of nine slots. The result must have at
        /// least four tables and a first row. It reads a narrower set of columns than
        /// Carregar(int): indexing, the PIS/COFINS exception, the ONU number, operation codes,
        /// country, kit data and the tax classification codes are not read, so they keep their
        /// previous values.
        /// </summary>
        public virtual void Carregar(string NumeroCodigoProduto)
        {
            DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring, this.c_pr_seleciona, clsBase.MinValueToNull(NumeroCodigoProduto, null, null, null, null, null, null, null, null));

            // The numeric key comes from the row, because only the product number was supplied.
            this.v_cd_produto = ds.Tables[0].Rows[0]["cd_produto"] == System.Convert.DBNull ? Int32.MinValue : System.Convert.ToInt32(ds.Tables[0].Rows[0]["cd_produto"]);
            this.v_cd_projeto_desenvolvimento = ds.Tables[0].Rows[0]["cd_projeto_desenvolvimento"] == System.Convert.DBNull ? Int32.MinValue : System.Convert.ToInt32(ds.Tables[0].Rows[0]["cd_projeto_desenvolvimento"]);
            // The product number is taken from the argument rather than from the row.
            this.v_nr_codigo_produto = NumeroCodigoProduto;
            this.v_ds_produto = ds.Tables[0].Rows[0]["ds_produto"] == System.Convert.DBNull ? string.Empty : ds.Tables[0].Rows[0]["ds_produto"].ToString();
            this.v_ds_codigo_barra = ds.Tables[0].Rows[0]["ds_codigo_barra"] == System.Convert.DBNull ? string.Empty : ds.Tables[0].Rows[0]["ds_codigo_barra"].ToString();
            this.v_fg_ativo = ds.Tables[0].Rows[0]["fg_ativo"] == System.Convert.DBNull ? true : System.Convert.ToBoolean(ds.Tables[0].Rows[0]["fg_ativo"]);
            this.v_vlr_custo_materia_prima = ds.Tables[0].Rows[0]["vlr_custo_materia_prima"] == System.Convert.DBNull ? new Decimal(-1) : System.Convert.ToDecimal(ds.Tables[0].Rows[0]["vlr_custo_materia_prima"]);
            this.v_vlr_custo_total = ds.Tables[0].Rows[0]["vlr_custo_total"] == System.Convert.DBNull ? new Decimal(-1) : System.Convert.ToDecimal(ds.Tables[0].Rows[0]["vlr_custo_total"]);
            this.v_cd_cores = ds.Tables[0].Rows[0]["cd_cores"] == System.Convert.DBNull ? Int32.MinValue : System.Convert.ToInt32(ds.Tables[0].Rows[0]["cd_cores"].ToString());
            this.v_ds_cores = ds.Tables[0].Rows[0]["ds_cores"] == System.Convert.DBNull ? string.Empty : ds.Tables[0].Rows[0]["ds_cores"].ToString();
            this.v_nr_qtde_dosagem = ds.Tables[0].Rows[0]["nr_qtde_dosagem"] == System.Convert.DBNull ? Int32.MinValue : System.Convert.ToInt32(ds.Tables[0].Rows[0]["nr_qtde_dosagem"]);
            this.v_nr_dosagem_obtida = ds.Tables[0].Rows[0]["nr_dosagem_obtida"] == System.Convert.DBNull ? new Decimal(-1) : System.Convert.ToDecimal(ds.Tables[0].Rows[0]["nr_dosagem_obtida"]);
            this.v_vlr_icms = ds.Tables[0].Rows[0]["vlr_icms"] == System.Convert.DBNull ? new Decimal(-1) : System.Convert.ToDecimal(ds.Tables[0].Rows[0]["vlr_icms"]);
            this.v_cd_icms_origem_mercadoria = ds.Tables[0].Rows[0]["cd_icms_origem_mercadoria"] == System.Convert.DBNull ? Int32.MinValue : System.Convert.ToInt32(ds.Tables[0].Rows[0]["cd_icms_origem_mercadoria"]);
            this.v_nr_perc_markup = ds.Tables[0].Rows[0]["nr_perc_markup"] == System.Convert.DBNull ? new Decimal(-1) : System.Convert.ToDecimal(ds.Tables[0].Rows[0]["nr_perc_markup"]);
            this.v_dt_inclusao_projeto_desenvolvimento = ds.Tables[0].Rows[0]["dt_inclusao_projeto_desenvolvimento"] == System.Convert.DBNull ? DateTime.MinValue : System.Convert.ToDateTime(ds.Tables[0].Rows[0]["dt_inclusao_projeto_desenvolvimento"]);
            this.v_cd_pedido_venda = ds.Tables[0].Rows[0]["cd_pedido_venda"] == System.Convert.DBNull ? Int32.MinValue : System.Convert.ToInt32(ds.Tables[0].Rows[0]["cd_pedido_venda"]);
            this.v_dt_inclusao_pedido_venda = ds.Tables[0].Rows[0]["dt_inclusao_pedido_venda"] == System.Convert.DBNull ? DateTime.MinValue : System.Convert.ToDateTime(ds.Tables[0].Rows[0]["dt_inclusao_pedido_venda"]);
            if (ds.Tables[0].Columns.Contains("dt_validade_registro_anvisa")) {
                this.v_dt_validade_registro_anvisa = ds.Tables[0].Rows[0]["dt_validade_registro_anvisa"] == System.Convert.DBNull ? DateTime.MinValue : System.Convert.ToDateTime(ds.Tables[0].Rows[0]["dt_validade_registro_anvisa"]);
            }
            this.v_cd_executivo_conta = ds.Tables[0].Rows[0]["cd_executivo_conta"] == System.Convert.DBNull ? Int32.MinValue : System.Convert.ToInt32(ds.Tables[0].Rows[0]["cd_executivo_conta"]);
            this.v_ds_executivo_conta = ds.Tables[0].Rows[0]["ds_executivo_conta"] == System.Convert.DBNull ? string.Empty : ds.Tables[0].Rows[0]["ds_executivo_conta"].ToString();
            this.v_ds_variante = ds.Tables[0].Rows[0]["ds_variante"] == System.Convert.DBNull ? string.Empty : ds.Tables[0].Rows[0]["ds_variante"].ToString();
            this.v_nr_analise_densidade_maxima = ds.Tables[0].Rows[0]["nr_analise_densidade_maxima"] == System.Convert.DBNull ? new Decimal(-1) : System.Convert.ToDecimal(ds.Tables[0].Rows[0]["nr_analise_densidade_maxima"]);
            this.v_nr_analise_densidade_minima = ds.Tables[0].Rows[0]["nr_analise_densidade_minima"] == System.Convert.DBNull ? new Decimal(-1) : System.Convert.ToDecimal(ds.Tables[0].Rows[0]["nr_analise_densidade_minima"]);
            this.v_nr_analise_refracao_minima = ds.Tables[0].Rows[0]["nr_analise_refracao_minima"] == System.Convert.DBNull ? new Decimal(-1) : System.Convert.ToDecimal(ds.Tables[0].Rows[0]["nr_analise_refracao_minima"]);
            this.v_nr_analise_refracao_maxima = ds.Tables[0].Rows[0]["nr_analise_refracao_maxima"] == System.Convert.DBNull ? new Decimal(-1) : System.Convert.ToDecimal(ds.Tables[0].Rows[0]["nr_analise_refracao_maxima"]);
            this.v_ds_classificacao_fiscal = ds.Tables[0].Rows[0]["ds_classificao_fiscal"] == System.Convert.DBNull ? string.Empty : ds.Tables[0].Rows[0]["ds_classificao_fiscal"].ToString();
            this.v_cd_situacao_tributaria = ds.Tables[0].Rows[0]["cd_situacao_tributaria"] == System.Convert.DBNull ? Int32.MinValue : System.Convert.ToInt32(ds.Tables[0].Rows[0]["cd_situacao_tributaria"]);
            this.v_nr_ST_PIS = ds.Tables[0].Rows[0]["nr_ST_PIS"] == System.Convert.DBNull ? string.Empty : ds.Tables[0].Rows[0]["nr_ST_PIS"].ToString();
            this.v_nr_ST_IPI = ds.Tables[0].Rows[0]["nr_ST_IPI"] == System.Convert.DBNull ? string.Empty : ds.Tables[0].Rows[0]["nr_ST_IPI"].ToString();
            this.v_nr_ST_COFINS = ds.Tables[0].Rows[0]["nr_ST_COFINS"] == System.Convert.DBNull ? string.Empty : ds.Tables[0].Rows[0]["nr_ST_COFINS"].ToString();
            this.v_dt_ultimo_aumento = ds.Tables[0].Rows[0]["dt_ultimo_aumento"] == System.Convert.DBNull ? string.Empty : System.Convert.ToDateTime(ds.Tables[0].Rows[0]["dt_ultimo_aumento"]).ToString("dd/MM/yyyy");
            this.v_vlr_ultimo_preco = ds.Tables[0].Rows[0]["vlr_ultimo_preco"] == System.Convert.DBNull ? new Decimal(-1) : System.Convert.ToDecimal(ds.Tables[0].Rows[0]["vlr_ultimo_preco"]);
            this.v_nr_ipi = ds.Tables[0].Rows[0]["nr_ipi"] == System.Convert.DBNull ? new Decimal(-1) : System.Convert.ToDecimal(ds.Tables[0].Rows[0]["nr_ipi"]);
            this.v_nr_perc_reducao_base_icms = ds.Tables[0].Rows[0]["nr_perc_reducao_base_icms"] == System.Convert.DBNull ? new Decimal(-1) : System.Convert.ToDecimal(ds.Tables[0].Rows[0]["nr_perc_reducao_base_icms"]);
            this.v_nr_perc_iva = ds.Tables[0].Rows[0]["nr_perc_iva"] == System.Convert.DBNull ? new Decimal(-1) : System.Convert.ToDecimal(ds.Tables[0].Rows[0]["nr_perc_iva"]);
            this.v_nr_modalidade_BC_ICMS = ds.Tables[0].Rows[0]["nr_modalidade_BC_ICMS"] == System.Convert.DBNull ? Int32.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["nr_modalidade_BC_ICMS"]);
            this.v_cd_unidade_medida = ds.Tables[0].Rows[0]["cd_unidade_medida"] == System.Convert.DBNull ? Int32.MinValue : System.Convert.ToInt32(ds.Tables[0].Rows[0]["cd_unidade_medida"]);
            this.v_ds_unidade_medida = ds.Tables[0].Rows[0]["ds_unidade_medida"] == System.Convert.DBNull ? string.Empty : ds.Tables[0].Rows[0]["ds_unidade_medida"].ToString();
            this.v_cd_unidade_medida_exportacao = ds.Tables[0].Rows[0]["cd_unidade_medida_exportacao"] == System.Convert.DBNull ? Int32.MinValue : System.Convert.ToInt32(ds.Tables[0].Rows[0]["cd_unidade_medida_exportacao"]);
            this.v_ds_unidade_medida_exportacao = ds.Tables[0].Rows[0]["ds_unidade_medida_exportacao"] == System.Convert.DBNull ? string.Empty : ds.Tables[0].Rows[0]["ds_unidade_medida_exportacao"].ToString();

            this.v_nr_perc_diferimento = CarregaDataRowDecimal(ds.Tables[0].Rows[0], "nr_perc_diferimento");
           
            this.v_ds_observacao = ds.Tables[0].Rows[0]["ds_observacao"] == System.Convert.DBNull ? string.Empty : ds.Tables[0].Rows[0]["ds_observacao"].ToString();
            this.v_ds_maquinas_producao = ds.Tables[0].Rows[0]["ds_maquinas_producao"] == System.Convert.DBNull ? string.Empty : ds.Tables[0].Rows[0]["ds_maquinas_producao"].ToString();
            this.v_cd_ncm = ds.Tables[0].Rows[0]["cd_ncm"] == System.Convert.DBNull ? Int32.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_ncm"].ToString());
            this.v_fg_excecao_ipi = ds.Tables[0].Rows[0]["fg_excecao_ipi"] == System.Convert.DBNull ? true : System.Convert.ToBoolean(ds.Tables[0].Rows[0]["fg_excecao_ipi"]);
            this.v_fg_qualidade = ds.Tables[0].Rows[0]["fg_qualidade"] == System.Convert.DBNull ? true : System.Convert.ToBoolean(ds.Tables[0].Rows[0]["fg_qualidade"]);
            if (ds.Tables[0].Columns.Contains("fg_isento_pis_cofins"))
            {
                this.v_fg_isento_pis_cofins = ds.Tables[0].Rows[0]["fg_isento_pis_cofins"] == System.Convert.DBNull ? false : System.Convert.ToBoolean(ds.Tables[0].Rows[0]["fg_isento_pis_cofins"]);
            }
            if (ds.Tables[0].Columns.Contains("dt_ultima_entrada"))
            {
                this.v_dt_ultima_entrada = CarregaDataRowDateTime(ds.Tables[0].Rows[0], "dt_ultima_entrada");
            }

            this.cd_conteudo_imp_enviado = ds.Tables[0].Rows[0]["nr_conteudo_imp_enviado"] == System.Convert.DBNull ? new Decimal(-1) : System.Convert.ToDecimal(ds.Tables[0].Rows[0]["nr_conteudo_imp_enviado"]);
            this.cd_conteudo_imp_atual = ds.Tables[0].Rows[0]["nr_conteudo_imp_atual"] == System.Convert.DBNull ? new Decimal(-1) : System.Convert.ToDecimal(ds.Tables[0].Rows[0]["nr_conteudo_imp_atual"]);
            this.nr_numero_fci = ds.Tables[0].Rows[0]["nr_fci"] == System.Convert.DBNull ? string.Empty : System.Convert.ToString(ds.Tables[0].Rows[0]["nr_fci"]);

            this.v_vlr_parcela_imp_exterior = ds.Tables[0].Rows[0]["vlr_parcela_imp_exterior"] == System.Convert.DBNull ? new Decimal(-1) : System.Convert.ToDecimal(ds.Tables[0].Rows[0]["vlr_parcela_imp_exterior"]);
            this.v_vlr_preco_custo = ds.Tables[0].Rows[0]["vlr_preco_custo"] == System.Convert.DBNull ? new Decimal(-1) : System.Convert.ToDecimal(ds.Tables[0].Rows[0]["vlr_preco_custo"]);
            this.vlr_preco_venda = ds.Tables[0].Rows[0]["vlr_preco_venda"] == System.Convert.DBNull ? new Decimal(-1) : System.Convert.ToDecimal(ds.Tables[0].Rows[0]["vlr_preco_venda"]);
            this.v_nr_cd_embalagem_caixa = this.CodigoCaixaEmbalagem;

            if (ds.Tables[1].Rows.Count > 0)
            {
                this.v_dt_materias_primas = ds.Tables[1];
            }

            // Client links are added with keys starting at 0 onto whatever the dictionary already
            // holds.
            if (ds.Tables[2].Columns.Count > 1)
            {
                int indextable = 0;
                foreach (DataRow dr in ds.Tables[2].Rows)
                {
                    this.v_cliente_produto.Add(indextable++, new clsClienteProduto(dr));
                }
            }

            if (ds.Tables[3].Columns.Count > 1)
            {
                this.v_dt_fornecedor = ds.Tables[3];
            }
            ds.Dispose();
        }

        /// <summary>
        /// Paged search by line, category and family codes, with page number before page size.
        /// </summary>
        public virtual DataSet Pesquisar(string codigoNumeroProduto, string nomeProduto, int codigoLinha, int codigoCategoria, int codigoFamilia, int pageSize, int pageNumber, string strSortExpression)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, this.c_pr_seleciona_paginada, clsBase.MinValueToNull(
                                                        codigoNumeroProduto,
                                                        nomeProduto,
                                                        codigoLinha,
                                                        codigoCategoria,
                                                        codigoFamilia,
                                                        pageNumber,
                                                        pageSize,
                                                        strSortExpression));
        }

        /// <summary>
        /// Sends ten positional arguments: code, name, cost, status as 1 or 0, page number, page
        /// size, sort, two Int32.MinValue values and a 0.
        /// </summary>
        public DataSet Pesquisar(string codigoNumeroProduto, string codigoNumeroProdutoCliente, string nomeProduto, decimal valorCusto, int codigoCliente, bool statusProduto, int tipo, int pageSize, int pageNumber, string strSortExpression)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, this.c_pr_seleciona_paginada, clsBase.MinValueToNull(
                                                        codigoNumeroProduto,
                                                        nomeProduto,
                                                        valorCusto,
                                                        statusProduto == true ? 1 : 0,
                                                        pageNumber,
                                                        pageSize,
                                                        strSortExpression, Int32.MinValue, Int32.MinValue, 0
                                                        ));
        }

        /// <summary>
        /// The addressing search from above, with the client code added as an eleventh slot.
        /// </summary>
        public virtual DataSet Pesquisar(string codigoNumeroProduto, string nomeProduto, decimal valorCusto, bool statusProduto, int pageSize, int pageNumber, string strSortExpression, int codigoOrigemMercadoria, string descricaoEnderecamento, int modelo, int codigoCliente)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, this.c_pr_seleciona_paginada, clsBase.MinValueToNull(
                                                        codigoNumeroProduto,
                                                        nomeProduto,
                                                        valorCusto,
                                                        statusProduto,
                                                        pageNumber,
                                                        pageSize,
                                                        strSortExpression,
                                                        codigoOrigemMercadoria,
                                                        descricaoEnderecamento,
                                                        modelo,
                                                        codigoCliente));
        }

        /// <summary>
        /// Adds a type code as a twelfth slot to the previous overload.
        /// </summary>
        public virtual DataSet Pesquisar(string codigoNumeroProduto, string nomeProduto, decimal valorCusto, bool statusProduto, int pageSize, int pageNumber, string strSortExpression, int codigoOrigemMercadoria, string descricaoEnderecamento, int modelo, int codigoCliente, int tipo)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, this.c_pr_seleciona_paginada, clsBase.MinValueToNull(
                                                        codigoNumeroProduto,
                                                        nomeProduto,
                                                        valorCusto,
                                                        statusProduto,
                                                        pageNumber,
                                                        pageSize,
                                                        strSortExpression,
                                                        codigoOrigemMercadoria,
                                                        descricaoEnderecamento,
                                                        modelo,
                                                        codigoCliente,
                                                        tipo));
        }

        /// <summary>
        /// Returns the first table of the price lookup for a product and a client type.
        /// </summary>
        public DataTable PesquisaPrecoProduto(int CodigoProduto, int CodigoTipoCliente)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, this.c_pr_produto_servico_webservice_consulta_preco, clsBase.MinValueToNull(
                CodigoProduto,
                CodigoTipoCliente
                )).Tables[0];
        }

        /// <summary>
        /// Copies the current product by running the insert command with this object's XML. It
        /// expects a first cell of pipe-separated pieces. In the contract-manufacturing segment,
        /// named TERCEIRISTA in the session, it also copies the formulation, taking the new
        /// product's code from the fourth piece.
        /// </summary>
        public void ReplicarProduto(int codigoUsuario)
        {
            DataTable dt = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_inclui, clsBase.MinValueToNull(GerarXml(),
                                    codigoUsuario)).Tables[0];
            // Splits the returned text on '|'. A value such as "a|b|c|42" gives four pieces, and
            // the fourth, "42", is used below.
            string[] strUrlRetorno = dt.Rows[0][0].ToString().Split('|');

            lormero.Paginas.Ipadraopagina objMasterPage = new lormero.Paginas.Ipadraopagina();
            // The segment comes from the session value v_admin_empresa_segmento_pasta, read
            // through a new page instance and compared in upper case.
            if (objMasterPage.Session["v_admin_empresa_segmento_pasta"].ToString().ToUpper() == "TERCEIRISTA")
            {
                // Fewer than four pieces means no code for the copy. The exception comes after the
                // insert has already run, so the new product remains without a formulation.
                if (strUrlRetorno.Length < 4)
                {
                    throw new Exception("Produto foi replicado mas houve falha ao replicar a formulação");
                }

                // Passes the new code, this object's CodigoProduto as the source product, and the
                // user to the formulation copy command.
                SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_replica_produto, clsBase.MinValueToNull(Convert.ToInt32(strUrlRetorno[3]), this.CodigoProduto, codigoUsuario));
            }
        }

        /// <summary>
        /// Looks up the numeric key for a product number. It returns cd_produto from the first row,
        /// or 0 when the result is null or has no table or no row.
        /// </summary>
        public virtual int PesquisarCodigoProduto(string nrCodigoProduto)
        {
            DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_produto_seleciona_codigo, clsBase.MinValueToNull(nrCodigoProduto));
            if(ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                return Convert.ToInt32(ds.Tables[0].Rows[0]["cd_produto"]);
            }

            return 0;
        }

        /// <summary>
        /// Sends the formulation XML built from the imported table. It reads the first cell of the
        /// first result table, stores it in qnt and returns the same number.
        /// </summary>
        public virtual int ProdutoImporta(int codigoUsuario, DataTable dt, out int qnt)
        {
            DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring, this.c_pr_importa_produto, clsBase.MinValueToNull(this.GerarXmlProdutoFormula(dt),
                                            codigoUsuario));
            qnt = Convert.ToInt32(ds.Tables[0].Rows[0][0]);

            return qnt;
        }

        /// <summary>
        /// Returns the packaging rows for the given product code.
        /// </summary>
        public virtual DataSet CarregaProdutoEmbalagem(int cd_produto)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, this.cd_pr_embalagem_seleciona, clsBase.MinValueToNull(
                                                                                                                        cd_produto
                )
            );
        }

        /// <summary>
        /// Returns the accessory rows for the given product code.
        /// </summary>
        public DataSet CarregaProdutoAcessorio(int cd_produto)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, this.c_pr_acessorio_seleciona, clsBase.MinValueToNull(
                                                                                                                        cd_produto
                )
            );
        }

        /// <summary>
        /// Runs the MRP selection for a product number and returns the whole DataSet.
        /// </summary>
        public DataSet ProdutoMRP(string nrCodigoProduto)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, this.c_pr_seleciona_MRP_produto, clsBase.MinValueToNull(nrCodigoProduto));
        }

        /// <summary>
        /// Returns the first table of the product-supplier lookup for a product number and a
        /// supplier code.
        /// </summary>
        public DataTable PesquisarProdutoFornecedor(string nr_codigo_produto, int cd_fornecedor)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, this.c_pr_seleciona_produto_fornecedor, MinValueToNull
                (
                    nr_codigo_produto, cd_fornecedor
            )).Tables[0];
        }
    }
}
