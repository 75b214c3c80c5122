/*
 * Holds one product record for the TratamentoTermico segment on top of the shared
 * lormero.Negocio.clsProduto. It adds process settings for Forno1, Forno2 and Forno4, application
 * times, prices and observation links. InicializaVariaveis starts every field it sets at a
 * sentinel: int.MinValue, decimal.MinValue, string.Empty, false, or an empty DataTable. The
 * constructors run it after setting this segment's four stored procedure names. Data comes in
 * either from a DataRow handed to the constructor or from Carregar, which runs the select
 * procedure, maps table 0 through CarregarDados and keeps tables 1 and 2 as prices and suppliers.
 * Going out, GerarXml writes the fields as attributes of one dado_produto element, with one
 * fornecedor child per supplier row.
 */
using System;
using System.Xml;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using lormero.Negocio.Interfaces;
using lormero.AcessoDados;
using System.IO;

namespace lormero.Negocio.Segmento.TratamentoTermico
{
    /// <summary>
    /// Serializable lets whole instances, including the prices DataTable, go through .NET runtime
    /// serialization. Every field declared in this class is an int, decimal, bool, string or
    /// DataTable, and that serializer accepts all of them.
    /// </summary>
    [Serializable]
    public class clsProduto : lormero.Negocio.clsProduto, IclsProduto
    {
        /// <summary>
        /// The fields below mirror the columns of the select procedure and the attributes GerarXml
        /// writes. An unset number holds int.MinValue or decimal.MinValue rather than zero, so a
        /// real 0 stays distinct from no value.
        /// </summary>
        protected decimal v_nr_estoque_minimo;
        protected int v_cd_ncm;
        protected int v_cd_icms_origem_mercadoria;
        protected string v_ds_arq_fispq;
        protected int v_cd_cliente;
        protected string v_ds_razao_social;
        protected decimal v_nr_peso_unitario;
        protected decimal v_nr_peca_por_kilo;
        protected decimal v_nr_kilo_por_metro;
        protected int v_cd_tipo_material;
        /// <summary>
        /// Furnace data comes in matched sets for Forno1, Forno2 and Forno4: widths, pieces per
        /// metre, speed, zone temperatures, production estimates and hourly values. Each of these
        /// fields appears once in InicializaVariaveis, once in GerarXml and once in CarregarDados,
        /// so adding a furnace or a field means touching all three methods.
        /// </summary>
        protected decimal v_nr_largura_forno1;
        protected decimal v_nr_largura_forno2;
        protected decimal v_nr_largura_forno4;
        protected decimal v_nr_comprimento;
        protected int v_cd_atmosfera;
        protected int v_nr_pecas_metro_forno1;
        protected int v_nr_pecas_metro_forno2;
        protected int v_nr_pecas_metro_forno4;
        protected int v_cd_tipo_aplicacao;
        /// <summary>
        /// Three application locations, each a pair of a count (int) and a time in seconds
        /// (decimal). Every method below keeps the pairs by their index 1 to 3.
        /// </summary>
        protected int v_nr_tempo_local1_qtde;
        protected decimal v_nr_tempo_local1_segundos;
        protected int v_nr_tempo_local2_qtde;
        protected decimal v_nr_tempo_local2_segundos;
        protected int v_nr_tempo_local3_qtde;
        protected decimal v_nr_tempo_local3_segundos;
        protected int v_cd_seringa;
        protected int v_cd_agulha;
        protected decimal v_nr_coeficiente;
        protected int v_nr_velocidade_forno1;
        protected int v_nr_velocidade_forno2;
        protected int v_nr_velocidade_forno4;
        /// <summary>
        /// Nine temperatures, three zones for each of Forno1, Forno2 and Forno4, held as whole
        /// numbers.
        /// </summary>
        protected int v_nr_temperatura_forno1_zona1;
        protected int v_nr_temperatura_forno1_zona2;
        protected int v_nr_temperatura_forno1_zona3;
        protected int v_nr_temperatura_forno2_zona1;
        protected int v_nr_temperatura_forno2_zona2;
        protected int v_nr_temperatura_forno2_zona3;
        protected int v_nr_temperatura_forno4_zona1;
        protected int v_nr_temperatura_forno4_zona2;
        protected int v_nr_temperatura_forno4_zona3;
        protected int v_cd_metal_adicao;
        protected decimal v_nr_quantidade_pasta;
        /// <summary>
        /// Estimated production per furnace, one value by piece and one by weight. Both are int, so
        /// a weight estimate holds no fraction, unlike the decimal hourly values further down.
        /// </summary>
        protected int v_nr_producao_peca_forno1;
        protected int v_nr_producao_peso_forno1;
        protected int v_nr_producao_peca_forno2;
        protected int v_nr_producao_peso_forno2;
        protected int v_nr_producao_peca_forno4;
        protected int v_nr_producao_peso_forno4;
        /// <summary>
        /// Single price fields of the product itself, loaded from nr_preco_peca and nr_preco_peso.
        /// They are separate from the rows held in v_dt_precos.
        /// </summary>
        protected decimal v_nr_preco_peca;
        protected decimal v_nr_preco_peso;
        protected decimal v_vlr_hora_peca_forno1;
        protected decimal v_vlr_hora_peso_forno1;
        protected decimal v_vlr_hora_peca_forno2;
        protected decimal v_vlr_hora_peso_forno2;
        protected decimal v_vlr_hora_peca_forno4;
        protected decimal v_vlr_hora_peso_forno4;
        /// <summary>
        /// The observation codes are ints, and the texts that go with them are the strings
        /// v_ds_observacao_os and v_ds_observacao_terceiro declared further down. GerarXml writes
        /// codes and texts as separate attributes.
        /// </summary>
        protected int v_cd_observacao_os;
        protected int v_cd_observacao_terceiro;
        protected string v_ds_observacao;
        protected int v_cd_processo;
        protected string v_ds_especificacoes_certificado;
        /// <summary>
        /// Price rows for the product. InicializaVariaveis sets a new empty table here, and
        /// Carregar replaces it with table 1 of the select result.
        /// </summary>
        protected DataTable v_dt_precos;
        protected int v_cd_operacao_fiscal_devolucao;
        protected string v_ds_operacao_fiscal_devolucao;
        protected string v_ds_observacao_os;
        protected string v_ds_observacao_terceiro;
        /// <summary>
        /// Read from and written to the ind_cobranca column and attribute, but exposed through the
        /// TipoEnvioPeca property.
        /// </summary>
        protected bool v_ind_cobranca;

        /// <summary>
        /// The property name differs from the data name, so ind_cobranca is what CarregarDados
        /// reads and GerarXml writes for this value.
        /// </summary>
        public bool TipoEnvioPeca { get { return v_ind_cobranca; } set { v_ind_cobranca = value; } }
        public int CodigooperacaoFiscalDevolucao { get { return v_cd_operacao_fiscal_devolucao; } set { v_cd_operacao_fiscal_devolucao = value; } }
        /// <summary>
        /// Read-only: only CarregarDados fills it, from the ds_codigo_operacao_fiscal_devolucao
        /// column. GerarXml writes just the matching code, never this text.
        /// </summary>
        public string DescricaoOperacaoFiscalDevolucao { get { return v_ds_operacao_fiscal_devolucao; } }
        /// <summary>
        /// These two texts pair with the codes behind ObservacaoOS and ObservacaoTerceiro. Setting
        /// a text does not change its code.
        /// </summary>
        public string DescricaoObservacaoOS { get { return v_ds_observacao_os; } set { v_ds_observacao_os = value; } }
        public string DescricaoObservacaoOSTerceiro { get { return v_ds_observacao_terceiro; } set { v_ds_observacao_terceiro = value; } }


        /// <summary>
        /// Returns the held DataTable itself, not a copy, so rows a caller changes are changed on
        /// this product. Before Carregar it is the empty table from InicializaVariaveis; after
        /// Carregar it is table 1 of the select result.
        /// </summary>
        public System.Data.DataTable Precos { get { return v_dt_precos; } }

        #region

        /// <summary>
        /// Codigo, NumeroProduto, Descricao, Ativo and DescricaoUnidade read and write fields that
        /// are not declared in this class. They give those fields the same property names the
        /// segment's other values use.
        /// </summary>
        public int Codigo { get { return this.v_cd_produto; ; } set { this.v_cd_produto = value; } }
        public string NumeroProduto { get { return this.v_nr_codigo_produto; } set { this.v_nr_codigo_produto = value; } }
        public string Descricao { get { return this.v_ds_produto; } set { this.v_ds_produto = value; } }
        public bool Ativo { get { return v_fg_ativo; } set { this.v_fg_ativo = value; } }
        public decimal EstoqueMinimo { get { return v_nr_estoque_minimo; } set { this.v_nr_estoque_minimo = value; } }
        public int NCM { get { return v_cd_ncm; } set { this.v_cd_ncm = value; } }
        public string DescricaoUnidade { get { return this.v_ds_unidade_medida; } set { this.v_ds_unidade_medida = value; } }
        /// <summary>
        /// NomeImagem is backed by v_ds_arq_fispq, which CarregarDados loads from ds_arq_fispq and
        /// GerarXml writes under that same name.
        /// </summary>
        public string NomeImagem { get { return this.v_ds_arq_fispq; } set { this.v_ds_arq_fispq = value; } }
        public int CodigoCliente { get { return this.v_cd_cliente; } set { this.v_cd_cliente = value; } }
        public string RazaoSocial { get { return this.v_ds_razao_social; } set { this.v_ds_razao_social = value; } }
        public decimal PesoUnitario { get { return this.v_nr_peso_unitario; } set { this.v_nr_peso_unitario = value; } }
        /// <summary>
        /// QtdePecaPorKilo and KiloPorMetro are decimal, while the PecasPorMetro values per furnace
        /// below are int, so only the latter drop fractions.
        /// </summary>
        public decimal QtdePecaPorKilo { get { return this.v_nr_peca_por_kilo; } set { this.v_nr_peca_por_kilo = value; } }
        public decimal KiloPorMetro { get { return this.v_nr_kilo_por_metro; } set { this.v_nr_kilo_por_metro = value; } }
        public int CodigoTipoMaterial { get { return this.v_cd_tipo_material; } set { this.v_cd_tipo_material = value; } }
        public decimal LarguraForno1 { get { return this.v_nr_largura_forno1; } set { this.v_nr_largura_forno1 = value; } }
        public decimal LarguraForno2 { get { return this.v_nr_largura_forno2; } set { this.v_nr_largura_forno2 = value; } }
        public decimal LarguraForno4 { get { return this.v_nr_largura_forno4; } set { this.v_nr_largura_forno4 = value; } }
        public decimal ComprimentoPeca { get { return this.v_nr_comprimento; } set { this.v_nr_comprimento = value; } }
        public int CodigoAtmosfera { get { return this.v_cd_atmosfera; } set { this.v_cd_atmosfera = value; } }
        public int PecasPorMetroForno1 { get { return this.v_nr_pecas_metro_forno1; } set { this.v_nr_pecas_metro_forno1 = value; } }
        public int PecasPorMetroForno2 { get { return this.v_nr_pecas_metro_forno2; } set { this.v_nr_pecas_metro_forno2 = value; } }
        public int PecasPorMetroForno4 { get { return this.v_nr_pecas_metro_forno4; } set { this.v_nr_pecas_metro_forno4 = value; } }
        public int CodigoTipoaplicacao { get { return this.v_cd_tipo_aplicacao; } set { this.v_cd_tipo_aplicacao = value; } }
        public int AplicacaoLocal1Quantidade { get { return this.v_nr_tempo_local1_qtde; } set { this.v_nr_tempo_local1_qtde = value; } }
        public decimal AplicacaoLocal1Segundos { get { return this.v_nr_tempo_local1_segundos; } set { this.v_nr_tempo_local1_segundos = value; } }
        public int AplicacaoLocal2Quantidade { get { return this.v_nr_tempo_local2_qtde; } set { this.v_nr_tempo_local2_qtde = value; } }
        public decimal AplicacaoLocal2Segundos { get { return this.v_nr_tempo_local2_segundos; } set { this.v_nr_tempo_local2_segundos = value; } }
        public int AplicacaoLocal3Quantidade { get { return this.v_nr_tempo_local3_qtde; } set { this.v_nr_tempo_local3_qtde = value; } }
        public decimal AplicacaoLocal3Segundos { get { return this.v_nr_tempo_local3_segundos; } set { this.v_nr_tempo_local3_segundos = value; } }
        public int CodigoSeringa { get { return this.v_cd_seringa; } set { this.v_cd_seringa = value; } }
        public int CodigoAgulha { get { return this.v_cd_agulha; } set { this.v_cd_agulha = value; } }
        public decimal Coeficiente { get { return this.v_nr_coeficiente; } set { this.v_nr_coeficiente = value; } }
        public int VelocidadeForno1 { get { return this.v_nr_velocidade_forno1; } set { this.v_nr_velocidade_forno1 = value; } }
        public int VelocidadeForno2 { get { return this.v_nr_velocidade_forno2; } set { this.v_nr_velocidade_forno2 = value; } }
        public int VelocidadeForno4 { get { return this.v_nr_velocidade_forno4; } set { this.v_nr_velocidade_forno4 = value; } }
        public int Forno1TemperaturaZona1 { get { return this.v_nr_temperatura_forno1_zona1; } set { this.v_nr_temperatura_forno1_zona1 = value; } }
        public int Forno1TemperaturaZona2 { get { return this.v_nr_temperatura_forno1_zona2; } set { this.v_nr_temperatura_forno1_zona2 = value; } }
        public int Forno1TemperaturaZona3 { get { return this.v_nr_temperatura_forno1_zona3; } set { this.v_nr_temperatura_forno1_zona3 = value; } }
        public int Forno2TemperaturaZona1 { get { return this.v_nr_temperatura_forno2_zona1; } set { this.v_nr_temperatura_forno2_zona1 = value; } }
        public int Forno2TemperaturaZona2 { get { return this.v_nr_temperatura_forno2_zona2; } set { this.v_nr_temperatura_forno2_zona2 = value; } }
        public int Forno2TemperaturaZona3 { get { return this.v_nr_temperatura_forno2_zona3; } set { this.v_nr_temperatura_forno2_zona3 = value; } }
        public int Forno4TemperaturaZona1 { get { return this.v_nr_temperatura_forno4_zona1; } set { this.v_nr_temperatura_forno4_zona1 = value; } }
        public int Forno4TemperaturaZona2 { get { return this.v_nr_temperatura_forno4_zona2; } set { this.v_nr_temperatura_forno4_zona2 = value; } }
        public int Forno4TemperaturaZona3 { get { return this.v_nr_temperatura_forno4_zona3; } set { this.v_nr_temperatura_forno4_zona3 = value; } }
        public int CodigoMetalAdicao { get { return this.v_cd_metal_adicao; } set { this.v_cd_metal_adicao = value; } }
        public decimal QuantidadePasta { get { return this.v_nr_quantidade_pasta; } set { this.v_nr_quantidade_pasta = value; } }
        /// <summary>
        /// ProducaoEstimada values are int, while the ValorHora values further down are decimal, so
        /// production estimates and hourly amounts differ in precision.
        /// </summary>
        public int ProducaoEstimadaForno1Peca { get { return this.v_nr_producao_peca_forno1; } set { this.v_nr_producao_peca_forno1 = value; } }
        public int ProducaoEstimadaForno1Peso { get { return this.v_nr_producao_peso_forno1; } set { this.v_nr_producao_peso_forno1 = value; } }
        public int ProducaoEstimadaForno2Peca { get { return this.v_nr_producao_peca_forno2; } set { this.v_nr_producao_peca_forno2 = value; } }
        public int ProducaoEstimadaForno2Peso { get { return this.v_nr_producao_peso_forno2; } set { this.v_nr_producao_peso_forno2 = value; } }
        public int ProducaoEstimadaForno4Peca { get { return this.v_nr_producao_peca_forno4; } set { this.v_nr_producao_peca_forno4 = value; } }
        public int ProducaoEstimadaForno4Peso { get { return this.v_nr_producao_peso_forno4; } set { this.v_nr_producao_peso_forno4 = value; } }
        public decimal PrecoPeca { get { return this.v_nr_preco_peca; } set { this.v_nr_preco_peca = value; } }
        public decimal PrecoPeso { get { return this.v_nr_preco_peso; } set { this.v_nr_preco_peso = value; } }
        public decimal Forno1ValorHoraPeca { get { return this.v_vlr_hora_peca_forno1; } set { this.v_vlr_hora_peca_forno1 = value; } }
        public decimal Forno1ValorHoraPeso { get { return this.v_vlr_hora_peso_forno1; } set { this.v_vlr_hora_peso_forno1 = value; } }
        public decimal Forno2ValorHoraPeca { get { return this.v_vlr_hora_peca_forno2; } set { this.v_vlr_hora_peca_forno2 = value; } }
        public decimal Forno2ValorHoraPeso { get { return this.v_vlr_hora_peso_forno2; } set { this.v_vlr_hora_peso_forno2 = value; } }
        public decimal Forno4ValorHoraPeca { get { return this.v_vlr_hora_peca_forno4; } set { this.v_vlr_hora_peca_forno4 = value; } }
        public decimal Forno4ValorHoraPeso { get { return this.v_vlr_hora_peso_forno4; } set { this.v_vlr_hora_peso_forno4 = value; } }
        /// <summary>
        /// ObservacaoOS and ObservacaoTerceiro are the int codes cd_observacao_os and
        /// cd_observacao_terceiro. The texts are DescricaoObservacaoOS and
        /// DescricaoObservacaoOSTerceiro.
        /// </summary>
        public int ObservacaoOS { get { return this.v_cd_observacao_os; } set { this.v_cd_observacao_os = value; } }
        public int ObservacaoTerceiro { get { return this.v_cd_observacao_terceiro; } set { this.v_cd_observacao_terceiro = value; } }
        public string Observacao { get { return this.v_ds_observacao; } set { this.v_ds_observacao = value; } }
        public int CodigoProcesso { get { return this.v_cd_processo; } set { this.v_cd_processo = value; } }
        public string EspecificacoesCertificado { get { return v_ds_especificacoes_certificado; } set { this.v_ds_especificacoes_certificado = value; } }
        /// <summary>
        /// This is the product-level cd_icms_origem_mercadoria. Each supplier row written by
        /// GerarXml carries its own value under the same attribute name, inside its fornecedor
        /// element.
        /// </summary>
        public int CodigoOrigemMercadoria { get { return this.v_cd_icms_origem_mercadoria; } set { this.v_cd_icms_origem_mercadoria = value; } }

        #endregion

        /// <summary>
        /// Both constructors come through here. The procedure names are assigned after base(), so
        /// they replace whatever the base constructor left in those fields; Carregar later runs
        /// c_pr_seleciona from them.
        /// </summary>
        public clsProduto()
            : base()
        {
            // The four names differ only in their last part: inclui, altera, seleciona,
            // seleciona_paginada. Each carries the segment's
            // pr_segmento_tratamentotermico_produto_ prefix.
            this.c_pr_inclui = "pr_segmento_tratamentotermico_produto_inclui";
            this.c_pr_altera = "pr_segmento_tratamentotermico_produto_altera";
            this.c_pr_seleciona = "pr_segmento_tratamentotermico_produto_seleciona";
            this.c_pr_seleciona_paginada = "pr_segmento_tratamentotermico_produto_seleciona_paginada";

            // Runs after base(), so the sentinels set here win over any values the base
            // constructor gave the shared fields that InicializaVariaveis also sets.
            this.InicializaVariaveis();
        }

        /// <summary>
        /// Builds a product straight from a row already read, for example one line of a list. It
        /// sets this segment's procedure names and fills the fields from that row.
        /// </summary>
        public clsProduto(System.Data.DataRow dr)
            : this()
        {
            // Fields start from their sentinels, then CarregarDados assigns each one from dr.
            // Neither table is loaded on this path, so Precos stays the empty table and
            // v_dt_fornecedor keeps whatever the base class gave it.
            this.InicializaVariaveis();
            this.CarregarDados(dr);
        }

        #region privados

        /// <summary>
        /// Sets the fields listed below to their no-value markers: int.MinValue for codes and
        /// counts, decimal.MinValue for amounts, string.Empty for text, false for flags, and a new
        /// empty DataTable for prices. Base members such as v_fg_qualidade, v_nr_perc_diferimento,
        /// v_dt_fornecedor, the import content values and the cost and sale prices are not set
        /// here. They keep their base-class values until CarregarDados or Carregar assigns them.
        /// </summary>
        private void InicializaVariaveis()
        {
            v_cd_unidade_medida = int.MinValue;
            v_ds_unidade_medida = string.Empty;

            this.v_cd_produto = int.MinValue;
            this.v_nr_codigo_produto = string.Empty;
            this.v_ds_produto = string.Empty;
            this.v_ds_codigo_barra = string.Empty;
            // Ativo starts as false, so a new product goes out with fg_ativo false unless the flag
            // is set before GerarXml.
            this.v_fg_ativo = false;
            this.v_nr_estoque_minimo = decimal.MinValue;
            this.v_cd_ncm = int.MinValue;
            this.v_cd_icms_origem_mercadoria = int.MinValue;
            this.v_ds_arq_fispq = string.Empty;
            this.v_cd_cliente = int.MinValue;
            this.v_ds_razao_social = string.Empty;
            this.v_nr_peso_unitario = decimal.MinValue;
            this.v_nr_peca_por_kilo = decimal.MinValue;
            this.v_nr_kilo_por_metro = decimal.MinValue; ;
            this.v_cd_tipo_material = int.MinValue;
            this.v_nr_largura_forno1 = decimal.MinValue;
            this.v_nr_largura_forno2 = decimal.MinValue;
            this.v_nr_largura_forno4 = decimal.MinValue;
            this.v_nr_comprimento = decimal.MinValue;
            this.v_cd_atmosfera = int.MinValue;
            this.v_nr_pecas_metro_forno1 = int.MinValue;
            this.v_nr_pecas_metro_forno2 = int.MinValue;
            this.v_nr_pecas_metro_forno4 = int.MinValue;
            this.v_cd_tipo_aplicacao = int.MinValue;
            this.v_nr_tempo_local1_qtde = int.MinValue;
            this.v_nr_tempo_local1_segundos = decimal.MinValue;
            this.v_nr_tempo_local2_qtde = int.MinValue;
            this.v_nr_tempo_local2_segundos = decimal.MinValue;
            this.v_nr_tempo_local3_qtde = int.MinValue;
            this.v_nr_tempo_local3_segundos = decimal.MinValue;
            this.v_cd_seringa = int.MinValue;
            this.v_cd_agulha = int.MinValue;
            this.v_nr_coeficiente = decimal.MinValue;
            this.v_nr_velocidade_forno1 = int.MinValue;
            this.v_nr_velocidade_forno2 = int.MinValue;
            this.v_nr_velocidade_forno4 = int.MinValue;
            this.v_nr_temperatura_forno1_zona1 = int.MinValue;
            this.v_nr_temperatura_forno1_zona2 = int.MinValue;
            this.v_nr_temperatura_forno1_zona3 = int.MinValue;
            this.v_nr_temperatura_forno2_zona1 = int.MinValue;
            this.v_nr_temperatura_forno2_zona2 = int.MinValue;
            this.v_nr_temperatura_forno2_zona3 = int.MinValue;
            this.v_nr_temperatura_forno4_zona1 = int.MinValue;
            this.v_nr_temperatura_forno4_zona2 = int.MinValue;
            this.v_nr_temperatura_forno4_zona3 = int.MinValue;
            this.v_cd_metal_adicao = int.MinValue;
            this.v_nr_quantidade_pasta = decimal.MinValue;
            this.v_nr_producao_peca_forno1 = int.MinValue;
            this.v_nr_producao_peso_forno1 = int.MinValue;
            this.v_nr_producao_peca_forno2 = int.MinValue;
            this.v_nr_producao_peso_forno2 = int.MinValue;
            this.v_nr_producao_peca_forno4 = int.MinValue;
            this.v_nr_producao_peso_forno4 = int.MinValue;
            this.v_nr_preco_peca = decimal.MinValue;
            this.v_nr_preco_peso = decimal.MinValue;
            this.v_vlr_hora_peca_forno1 = decimal.MinValue;
            this.v_vlr_hora_peso_forno1 = decimal.MinValue;
            this.v_vlr_hora_peca_forno2 = decimal.MinValue;
            this.v_vlr_hora_peso_forno2 = decimal.MinValue;
            this.v_vlr_hora_peca_forno4 = decimal.MinValue;
            this.v_vlr_hora_peso_forno4 = decimal.MinValue;
            this.v_cd_observacao_os = int.MinValue;
            this.v_cd_observacao_terceiro = int.MinValue;
            this.v_ds_observacao = string.Empty;
            this.v_cd_processo = int.MinValue;
            this.v_ds_especificacoes_certificado = string.Empty;
            // A new empty table rather than null keeps Precos usable before Carregar. Carregar
            // swaps in the table from the database instead of filling this one.
            this.v_dt_precos = new System.Data.DataTable();
            // The fiscal operation code and its text are base fields, reset here together with the
            // devolucao pair declared in this class.
            this.v_cd_operacao_fiscal = int.MinValue;
            this.v_ds_operacao_fiscal = string.Empty;
            this.v_cd_operacao_fiscal_devolucao = int.MinValue;
            this.v_ds_operacao_fiscal_devolucao = string.Empty;
            this.v_ds_observacao_os = string.Empty;
            this.v_ds_observacao_terceiro = string.Empty;
            this.v_ind_cobranca = false;
        }

        #endregion

        /// <summary>
        /// Builds the full XML text as a root element named xml, containing one dado_produto
        /// element whose children are fornecedor elements. The public overload writes the
        /// dado_produto part into the same writer, and the method returns the text collected in
        /// strWriter.
        /// </summary>
        protected override string GerarXml()
        {
            StringWriter strWriter = new StringWriter();
            // XmlTextWriter with default settings writes no indentation. WriteStartDocument is
            // never called, so the text has no XML declaration.
            XmlWriter xmlWriter = new XmlTextWriter(strWriter);

            xmlWriter.WriteStartElement("xml");
            GerarXml(xmlWriter);
            xmlWriter.WriteEndElement();
            // Closing the writer flushes its buffer into strWriter; reading strWriter before this
            // could return incomplete text.
            xmlWriter.Close();

            return strWriter.ToString();
        }

        /// <summary>
        /// Writes one dado_produto element into the caller's writer, so the caller decides the
        /// surrounding document. Attribute names follow the column names CarregarDados reads, even
        /// where the field name differs: cd_conteudo_imp_enviado goes out as
        /// nr_conteudo_imp_enviado and nr_numero_fci as nr_fci. Some loaded values are not written:
        /// v_nr_conversao, v_ind_indexado, v_nr_onu and both fiscal operation texts.
        /// </summary>
        public override void GerarXml(XmlWriter writer)
        {
            writer.WriteStartElement("dado_produto");

            // Each call receives the raw field value, so sentinels such as int.MinValue,
            // decimal.MinValue and string.Empty reach clsUtil.EscreverAtributo unchanged. How they
            // appear in the output is left to that helper.
            clsUtil.EscreverAtributo(writer, "cd_unidade_medida", v_cd_unidade_medida);
            clsUtil.EscreverAtributo(writer, "ds_unidade_medida", v_ds_unidade_medida);

            clsUtil.EscreverAtributo(writer, "cd_produto", this.v_cd_produto);
            clsUtil.EscreverAtributo(writer, "nr_codigo_produto", this.v_nr_codigo_produto);
            clsUtil.EscreverAtributo(writer, "ds_produto", this.v_ds_produto);
            clsUtil.EscreverAtributo(writer, "ds_codigo_barra", this.v_ds_codigo_barra);
            clsUtil.EscreverAtributo(writer, "fg_ativo", this.v_fg_ativo);
            clsUtil.EscreverAtributo(writer, "nr_estoque_minimo", this.v_nr_estoque_minimo);
            clsUtil.EscreverAtributo(writer, "cd_ncm", this.v_cd_ncm);
            clsUtil.EscreverAtributo(writer, "cd_icms_origem_mercadoria", this.v_cd_icms_origem_mercadoria);
            clsUtil.EscreverAtributo(writer, "ds_arq_fispq", this.v_ds_arq_fispq);
            clsUtil.EscreverAtributo(writer, "cd_cliente", this.v_cd_cliente);
            clsUtil.EscreverAtributo(writer, "ds_razao_social", this.v_ds_razao_social);
            clsUtil.EscreverAtributo(writer, "nr_peso_unitario", this.v_nr_peso_unitario);
            clsUtil.EscreverAtributo(writer, "nr_peca_por_kilo", this.v_nr_peca_por_kilo);
            clsUtil.EscreverAtributo(writer, "nr_kilo_por_metro", this.v_nr_kilo_por_metro);
            clsUtil.EscreverAtributo(writer, "cd_tipo_material", this.v_cd_tipo_material);
            clsUtil.EscreverAtributo(writer, "nr_largura_forno1", this.v_nr_largura_forno1);
            clsUtil.EscreverAtributo(writer, "nr_largura_forno2", this.v_nr_largura_forno2);
            clsUtil.EscreverAtributo(writer, "nr_largura_forno4", this.v_nr_largura_forno4);
            clsUtil.EscreverAtributo(writer, "nr_comprimento", this.v_nr_comprimento);
            clsUtil.EscreverAtributo(writer, "cd_atmosfera", this.v_cd_atmosfera);
            clsUtil.EscreverAtributo(writer, "nr_pecas_metro_forno1", this.v_nr_pecas_metro_forno1);
            clsUtil.EscreverAtributo(writer, "nr_pecas_metro_forno2", this.v_nr_pecas_metro_forno2);
            clsUtil.EscreverAtributo(writer, "nr_pecas_metro_forno4", this.v_nr_pecas_metro_forno4);
            clsUtil.EscreverAtributo(writer, "cd_tipo_aplicacao", this.v_cd_tipo_aplicacao);
            clsUtil.EscreverAtributo(writer, "nr_tempo_local1_qtde", this.v_nr_tempo_local1_qtde);
            clsUtil.EscreverAtributo(writer, "nr_tempo_local1_segundos", this.v_nr_tempo_local1_segundos);
            clsUtil.EscreverAtributo(writer, "nr_tempo_local2_qtde", this.v_nr_tempo_local2_qtde);
            clsUtil.EscreverAtributo(writer, "nr_tempo_local2_segundos", this.v_nr_tempo_local2_segundos);
            clsUtil.EscreverAtributo(writer, "nr_tempo_local3_qtde", this.v_nr_tempo_local3_qtde);
            clsUtil.EscreverAtributo(writer, "nr_tempo_local3_segundos", this.v_nr_tempo_local3_segundos);
            clsUtil.EscreverAtributo(writer, "cd_seringa", this.v_cd_seringa);
            clsUtil.EscreverAtributo(writer, "cd_agulha", this.v_cd_agulha);
            clsUtil.EscreverAtributo(writer, "nr_coeficiente", this.v_nr_coeficiente);
            clsUtil.EscreverAtributo(writer, "nr_velocidade_forno1", this.v_nr_velocidade_forno1);
            clsUtil.EscreverAtributo(writer, "nr_velocidade_forno2", this.v_nr_velocidade_forno2);
            clsUtil.EscreverAtributo(writer, "nr_velocidade_forno4", this.v_nr_velocidade_forno4);
            clsUtil.EscreverAtributo(writer, "nr_temperatura_forno1_zona1", this.v_nr_temperatura_forno1_zona1);
            clsUtil.EscreverAtributo(writer, "nr_temperatura_forno1_zona2", this.v_nr_temperatura_forno1_zona2);
            clsUtil.EscreverAtributo(writer, "nr_temperatura_forno1_zona3", this.v_nr_temperatura_forno1_zona3);
            clsUtil.EscreverAtributo(writer, "nr_temperatura_forno2_zona1", this.v_nr_temperatura_forno2_zona1);
            clsUtil.EscreverAtributo(writer, "nr_temperatura_forno2_zona2", this.v_nr_temperatura_forno2_zona2);
            clsUtil.EscreverAtributo(writer, "nr_temperatura_forno2_zona3", this.v_nr_temperatura_forno2_zona3);
            clsUtil.EscreverAtributo(writer, "nr_temperatura_forno4_zona1", this.v_nr_temperatura_forno4_zona1);
            clsUtil.EscreverAtributo(writer, "nr_temperatura_forno4_zona2", this.v_nr_temperatura_forno4_zona2);
            clsUtil.EscreverAtributo(writer, "nr_temperatura_forno4_zona3", this.v_nr_temperatura_forno4_zona3);
            clsUtil.EscreverAtributo(writer, "cd_metal_adicao", this.v_cd_metal_adicao);
            clsUtil.EscreverAtributo(writer, "nr_quantidade_pasta", this.v_nr_quantidade_pasta);
            clsUtil.EscreverAtributo(writer, "nr_producao_peca_forno1", this.v_nr_producao_peca_forno1);
            clsUtil.EscreverAtributo(writer, "nr_producao_peso_forno1", this.v_nr_producao_peso_forno1);
            clsUtil.EscreverAtributo(writer, "nr_producao_peca_forno2", this.v_nr_producao_peca_forno2);
            clsUtil.EscreverAtributo(writer, "nr_producao_peso_forno2", this.v_nr_producao_peso_forno2);
            clsUtil.EscreverAtributo(writer, "nr_producao_peca_forno4", this.v_nr_producao_peca_forno4);
            clsUtil.EscreverAtributo(writer, "nr_producao_peso_forno4", this.v_nr_producao_peso_forno4);
            clsUtil.EscreverAtributo(writer, "nr_preco_peca", this.v_nr_preco_peca);
            clsUtil.EscreverAtributo(writer, "nr_preco_peso", this.v_nr_preco_peso);
            clsUtil.EscreverAtributo(writer, "vlr_hora_peca_forno1", this.v_vlr_hora_peca_forno1);
            clsUtil.EscreverAtributo(writer, "vlr_hora_peso_forno1", this.v_vlr_hora_peso_forno1);
            clsUtil.EscreverAtributo(writer, "vlr_hora_peca_forno2", this.v_vlr_hora_peca_forno2);
            clsUtil.EscreverAtributo(writer, "vlr_hora_peso_forno2", this.v_vlr_hora_peso_forno2);
            clsUtil.EscreverAtributo(writer, "vlr_hora_peca_forno4", this.v_vlr_hora_peca_forno4);
            clsUtil.EscreverAtributo(writer, "vlr_hora_peso_forno4", this.v_vlr_hora_peso_forno4);
            clsUtil.EscreverAtributo(writer, "cd_observacao_os", this.v_cd_observacao_os);
            clsUtil.EscreverAtributo(writer, "cd_observacao_terceiro", this.v_cd_observacao_terceiro);
            clsUtil.EscreverAtributo(writer, "ds_observacao", this.v_ds_observacao);
            clsUtil.EscreverAtributo(writer, "cd_processo", this.v_cd_processo);
            clsUtil.EscreverAtributo(writer, "ds_especificacoes_certificado", this.v_ds_especificacoes_certificado);
            // fg_qualidade, cd_operacao_fiscal, nr_perc_diferimento and the import content, FCI
            // and price attributes come from base-class members. PrecoCusto and ValorPrecoVenda
            // are read through properties rather than fields.
            clsUtil.EscreverAtributo(writer, "fg_qualidade", this.v_fg_qualidade);
            clsUtil.EscreverAtributo(writer, "cd_operacao_fiscal", this.v_cd_operacao_fiscal);
            clsUtil.EscreverAtributo(writer, "cd_operacao_fiscal_devolucao", this.v_cd_operacao_fiscal_devolucao);
            clsUtil.EscreverAtributo(writer, "ds_observacao_os", this.v_ds_observacao_os);
            clsUtil.EscreverAtributo(writer, "ds_observacao_terceiro", this.v_ds_observacao_terceiro);
            clsUtil.EscreverAtributo(writer, "nr_perc_diferimento", this.v_nr_perc_diferimento);
            clsUtil.EscreverAtributo(writer, "ind_cobranca", this.v_ind_cobranca);
            clsUtil.EscreverAtributo(writer, "nr_conteudo_imp_enviado", this.cd_conteudo_imp_enviado);
            clsUtil.EscreverAtributo(writer, "nr_conteudo_imp_atual", this.cd_conteudo_imp_atual);
            clsUtil.EscreverAtributo(writer, "nr_fci", this.nr_numero_fci);
            clsUtil.EscreverAtributo(writer, "vlr_parcela_imp_exterior", this.v_vlr_parcela_imp_exterior);
            clsUtil.EscreverAtributo(writer, "vlr_preco_custo", this.PrecoCusto);
            clsUtil.EscreverAtributo(writer, "vlr_preco_venda", this.ValorPrecoVenda);

            #region Fornecedor

            // All attributes of dado_produto have to be written before this loop, because once a
            // child element starts the writer no longer accepts attributes on the parent. Each row
            // of v_dt_fornecedor becomes one fornecedor element, so two supplier rows give two
            // fornecedor children. The DataRow string indexer throws ArgumentException when a
            // column is missing, so each row needs cd_fornecedor and cd_icms_origem_mercadoria.
            // This class assigns v_dt_fornecedor only in Carregar.
            foreach (System.Data.DataRow Linha in v_dt_fornecedor.Rows)
            {
                writer.WriteStartElement("fornecedor");
                // Row values are passed as object, so a DBNull or the column's own type reaches
                // EscreverAtributo as stored in the table.
                clsUtil.EscreverAtributo(writer, "cd_fornecedor", Linha["cd_fornecedor"]);
                clsUtil.EscreverAtributo(writer, "cd_icms_origem_mercadoria", Linha["cd_icms_origem_mercadoria"]);
                writer.WriteEndElement();
            }

            #endregion

            // Closes dado_produto only. Closing any root element is left to the caller, as
            // GerarXml() does with its xml root.
            writer.WriteEndElement();
        }

        /// <summary>
        /// Copies one row into the fields through the clsBase loaders, choosing the Int, Decimal,
        /// String or Boolean loader to match each field's type. The column names are fixed strings,
        /// so a row meant for this method has to use them, as table 0 of the select procedure does.
        /// It also sets base-class members: unit, fiscal operation, v_nr_perc_diferimento,
        /// v_fg_qualidade, v_nr_conversao, v_ind_indexado, v_nr_onu, import content, FCI, cost and
        /// sale price. A row-built product therefore carries those values without a later Carregar.
        /// </summary>
        protected void CarregarDados(System.Data.DataRow dr)
        {
            this.v_cd_produto = clsBase.CarregaDataRowInt(dr, "cd_produto");
            v_cd_unidade_medida = clsBase.CarregaDataRowInt(dr, "cd_unidade_medida");
            v_ds_unidade_medida = clsBase.CarregaDataRowString(dr, "ds_unidade_medida");
            this.v_cd_produto = clsBase.CarregaDataRowInt(dr, "cd_produto");
            this.v_nr_codigo_produto = clsBase.CarregaDataRowString(dr, "nr_codigo_produto");
            this.v_ds_produto = clsBase.CarregaDataRowString(dr, "ds_produto");
            this.v_ds_codigo_barra = clsBase.CarregaDataRowString(dr, "ds_codigo_barra");
            // Flags use the Boolean loader, so fg_ativo, fg_qualidade and ind_cobranca come back
            // as bool, unlike ind_indexado, which uses the Int loader.
            this.v_fg_ativo = clsBase.CarregaDataRowBoolean(dr, "fg_ativo");
            this.v_nr_estoque_minimo = clsBase.CarregaDataRowDecimal(dr, "nr_estoque_minimo");
            this.v_cd_ncm = clsBase.CarregaDataRowInt(dr, "cd_ncm");
            this.v_cd_icms_origem_mercadoria = clsBase.CarregaDataRowInt(dr, "cd_icms_origem_mercadoria");
            this.v_ds_arq_fispq = clsBase.CarregaDataRowString(dr, "ds_arq_fispq");
            this.v_cd_cliente = clsBase.CarregaDataRowInt(dr, "cd_cliente");
            this.v_ds_razao_social = clsBase.CarregaDataRowString(dr, "ds_razao_social");
            this.v_nr_peso_unitario = clsBase.CarregaDataRowDecimal(dr, "nr_peso_unitario");
            this.v_nr_peca_por_kilo = clsBase.CarregaDataRowDecimal(dr, "nr_peca_por_kilo");
            this.v_nr_kilo_por_metro = clsBase.CarregaDataRowDecimal(dr, "nr_kilo_por_metro"); ;
            this.v_cd_tipo_material = clsBase.CarregaDataRowInt(dr, "cd_tipo_material");
            this.v_nr_largura_forno1 = clsBase.CarregaDataRowDecimal(dr, "nr_largura_forno1");
            this.v_nr_largura_forno2 = clsBase.CarregaDataRowDecimal(dr, "nr_largura_forno2");
            this.v_nr_largura_forno4 = clsBase.CarregaDataRowDecimal(dr, "nr_largura_forno4");
            this.v_nr_comprimento = clsBase.CarregaDataRowDecimal(dr, "nr_comprimento");
            this.v_cd_atmosfera = clsBase.CarregaDataRowInt(dr, "cd_atmosfera");
            this.v_nr_pecas_metro_forno1 = clsBase.CarregaDataRowInt(dr, "nr_pecas_metro_forno1");
            this.v_nr_pecas_metro_forno2 = clsBase.CarregaDataRowInt(dr, "nr_pecas_metro_forno2");
            this.v_nr_pecas_metro_forno4 = clsBase.CarregaDataRowInt(dr, "nr_pecas_metro_forno4");
            this.v_cd_tipo_aplicacao = clsBase.CarregaDataRowInt(dr, "cd_tipo_aplicacao");
            this.v_nr_tempo_local1_qtde = clsBase.CarregaDataRowInt(dr, "nr_tempo_local1_qtde");
            this.v_nr_tempo_local1_segundos = clsBase.CarregaDataRowDecimal(dr, "nr_tempo_local1_segundos");
            this.v_nr_tempo_local2_qtde = clsBase.CarregaDataRowInt(dr, "nr_tempo_local2_qtde");
            this.v_nr_tempo_local2_segundos = clsBase.CarregaDataRowDecimal(dr, "nr_tempo_local2_segundos");
            this.v_nr_tempo_local3_qtde = clsBase.CarregaDataRowInt(dr, "nr_tempo_local3_qtde");
            this.v_nr_tempo_local3_segundos = clsBase.CarregaDataRowDecimal(dr, "nr_tempo_local3_segundos");
            this.v_cd_seringa = clsBase.CarregaDataRowInt(dr, "cd_seringa");
            this.v_cd_agulha = clsBase.CarregaDataRowInt(dr, "cd_agulha");
            this.v_nr_coeficiente = clsBase.CarregaDataRowDecimal(dr, "nr_coeficiente");
            this.v_nr_velocidade_forno1 = clsBase.CarregaDataRowInt(dr, "nr_velocidade_forno1");
            this.v_nr_velocidade_forno2 = clsBase.CarregaDataRowInt(dr, "nr_velocidade_forno2");
            this.v_nr_velocidade_forno4 = clsBase.CarregaDataRowInt(dr, "nr_velocidade_forno4");
            this.v_nr_temperatura_forno1_zona1 = clsBase.CarregaDataRowInt(dr, "nr_temperatura_forno1_zona1");
            this.v_nr_temperatura_forno1_zona2 = clsBase.CarregaDataRowInt(dr, "nr_temperatura_forno1_zona2");
            this.v_nr_temperatura_forno1_zona3 = clsBase.CarregaDataRowInt(dr, "nr_temperatura_forno1_zona3");
            this.v_nr_temperatura_forno2_zona1 = clsBase.CarregaDataRowInt(dr, "nr_temperatura_forno2_zona1");
            this.v_nr_temperatura_forno2_zona2 = clsBase.CarregaDataRowInt(dr, "nr_temperatura_forno2_zona2");
            this.v_nr_temperatura_forno2_zona3 = clsBase.CarregaDataRowInt(dr, "nr_temperatura_forno2_zona3");
            this.v_nr_temperatura_forno4_zona1 = clsBase.CarregaDataRowInt(dr, "nr_temperatura_forno4_zona1");
            this.v_nr_temperatura_forno4_zona2 = clsBase.CarregaDataRowInt(dr, "nr_temperatura_forno4_zona2");
            this.v_nr_temperatura_forno4_zona3 = clsBase.CarregaDataRowInt(dr, "nr_temperatura_forno4_zona3");
            this.v_cd_metal_adicao = clsBase.CarregaDataRowInt(dr, "cd_metal_adicao");
            this.v_nr_quantidade_pasta = clsBase.CarregaDataRowDecimal(dr, "nr_quantidade_pasta");
            this.v_nr_producao_peca_forno1 = clsBase.CarregaDataRowInt(dr, "nr_producao_peca_forno1");
            this.v_nr_producao_peso_forno1 = clsBase.CarregaDataRowInt(dr, "nr_producao_peso_forno1");
            this.v_nr_producao_peca_forno2 = clsBase.CarregaDataRowInt(dr, "nr_producao_peca_forno2");
            this.v_nr_producao_peso_forno2 = clsBase.CarregaDataRowInt(dr, "nr_producao_peso_forno2");
            this.v_nr_producao_peca_forno4 = clsBase.CarregaDataRowInt(dr, "nr_producao_peca_forno4");
            this.v_nr_producao_peso_forno4 = clsBase.CarregaDataRowInt(dr, "nr_producao_peso_forno4");
            this.v_nr_preco_peca = clsBase.CarregaDataRowDecimal(dr, "nr_preco_peca");
            this.v_nr_preco_peso = clsBase.CarregaDataRowDecimal(dr, "nr_preco_peso");
            this.v_vlr_hora_peca_forno1 = clsBase.CarregaDataRowDecimal(dr, "vlr_hora_peca_forno1");
            this.v_vlr_hora_peso_forno1 = clsBase.CarregaDataRowDecimal(dr, "vlr_hora_peso_forno1");
            this.v_vlr_hora_peca_forno2 = clsBase.CarregaDataRowDecimal(dr, "vlr_hora_peca_forno2");
            this.v_vlr_hora_peso_forno2 = clsBase.CarregaDataRowDecimal(dr, "vlr_hora_peso_forno2");
            this.v_vlr_hora_peca_forno4 = clsBase.CarregaDataRowDecimal(dr, "vlr_hora_peca_forno4");
            this.v_vlr_hora_peso_forno4 = clsBase.CarregaDataRowDecimal(dr, "vlr_hora_peso_forno4");
            this.v_cd_observacao_os = clsBase.CarregaDataRowInt(dr, "cd_observacao_os");
            this.v_cd_observacao_terceiro = clsBase.CarregaDataRowInt(dr, "cd_observacao_terceiro");
            this.v_ds_observacao = clsBase.CarregaDataRowString(dr, "ds_observacao");
            this.v_cd_processo = clsBase.CarregaDataRowInt(dr, "cd_processo");
            this.v_ds_especificacoes_certificado = clsBase.CarregaDataRowString(dr, "ds_especificacoes_certificado");
            this.v_cd_operacao_fiscal = clsBase.CarregaDataRowInt(dr, "cd_operacao_fiscal");
            // The description columns carry a ds_codigo_ prefix in the row, unlike their field
            // names. This holds for both the fiscal operation and its devolucao counterpart.
            this.v_ds_operacao_fiscal = clsBase.CarregaDataRowString(dr, "ds_codigo_operacao_fiscal");
            this.v_cd_operacao_fiscal_devolucao = clsBase.CarregaDataRowInt(dr, "cd_operacao_fiscal_devolucao");
            this.v_ds_operacao_fiscal_devolucao = clsBase.CarregaDataRowString(dr, "ds_codigo_operacao_fiscal_devolucao");
            this.v_ds_observacao_os = clsBase.CarregaDataRowString(dr, "ds_observacao_os");
            this.v_ds_observacao_terceiro = clsBase.CarregaDataRowString(dr, "ds_observacao_terceiro");
            this.v_nr_perc_diferimento = clsBase.CarregaDataRowDecimal(dr, "nr_perc_diferimento");
            this.v_fg_qualidade = clsBase.CarregaDataRowBoolean(dr, "fg_qualidade");
            this.v_ind_cobranca = clsBase.CarregaDataRowBoolean(dr, "ind_cobranca");
            this.v_nr_conversao = clsBase.CarregaDataRowDecimal(dr, "nr_conversao");
            this.v_ind_indexado = clsBase.CarregaDataRowInt(dr, "ind_indexado");
            this.v_nr_onu = clsBase.CarregaDataRowString(dr, "nr_onu");
            // These two import content values land in fields named cd_ but come from columns named
            // nr_, and GerarXml writes them back under the nr_ names.
            this.cd_conteudo_imp_enviado = clsBase.CarregaDataRowDecimal(dr, "nr_conteudo_imp_enviado");
            this.cd_conteudo_imp_atual = clsBase.CarregaDataRowDecimal(dr, "nr_conteudo_imp_atual");
            this.nr_numero_fci = clsBase.CarregaDataRowString(dr, "nr_fci");
            this.v_vlr_parcela_imp_exterior = clsBase.CarregaDataRowDecimal(dr, "vlr_parcela_imp_exterior");
            // PrecoCusto and ValorPrecoVenda are assigned through their property setters, so
            // whatever those setters do runs during the load.
            this.PrecoCusto = clsBase.CarregaDataRowDecimal(dr, "vlr_preco_custo");
            this.ValorPrecoVenda = clsBase.CarregaDataRowDecimal(dr, "vlr_preco_venda");
        }

        /// <summary>
        /// Loads a product by code in one round trip. The select procedure returns a DataSet whose
        /// table 0 holds the product row, table 1 the prices and table 2 the suppliers. The product
        /// row is mapped first, then tables 2 and 1 are taken over as they are. With no product
        /// row, Rows[0] throws IndexOutOfRangeException before any field changes. With fewer than
        /// three tables, Tables[2] throws the same exception after the fields are already loaded
        /// but before either table is replaced.
        /// </summary>
        public override void Carregar(int codigoProduto)
        {
            // The code passes through clsBase.MinValueToNull, matching the int.MinValue sentinel
            // used for unset codes. SqlHelper.ExecuteDataset, given a procedure name and values,
            // matches the values to the procedure's parameters by position, so this single value
            // goes to the procedure's first parameter.
            DataSet dsProdutos = SqlHelper.ExecuteDataset(v_connectionstring, this.c_pr_seleciona, clsBase.MinValueToNull(codigoProduto));
            System.Data.DataRow dr = dsProdutos.Tables[0].Rows[0];
            this.CarregarDados(dr);
            // Table 2 feeds the fornecedor elements of GerarXml and table 1 becomes Precos. Both
            // keep the DataSet's own table objects, so a change made through Precos changes that
            // table.
            this.v_dt_fornecedor = dsProdutos.Tables[2];
            this.v_dt_precos = dsProdutos.Tables[1];
        }
    }
}
