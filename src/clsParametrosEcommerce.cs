/*
 * Keeps one set of e-commerce integration parameters in memory, fills it from a stored procedure
 * keyed by a platform code, and saves it by serializing the fields into one XML string for another
 * stored procedure. A typical round trip is to construct the object, which puts every code, text
 * and flag at its "no value" default, then call Carregar, change values through the properties,
 * and call Gravar with the user's code. Description properties are read-only and only Carregar
 * fills them, while Gravar mostly sends codes and flags. Separately, envioEmail sends an SMTP
 * message whose server, port and credentials come from application settings through the shared
 * static reader.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Xml;
using System.IO;
using lormero.AcessoDados;
using System.Net.Mail;
using System.Web;
using System.Configuration;
using System.Text;

namespace lormero.Negocio
{
    /// <summary>
    /// Derives from clsBase, whose connection string field and the MinValueToNull and
    /// CarregaDataRowBoolean helpers are used here without being declared in this class. Instances
    /// hold no connection or open resource between calls, so one object can be loaded, edited and
    /// saved in sequence.
    /// </summary>
    public class clsParametrosEcommerce : clsBase
    {
        #region Atributos

        /// <summary>
        /// Name of the stored procedure Gravar runs. It receives the whole parameter set as one XML
        /// document instead of one SQL parameter per field.
        /// </summary>
        private const string c_pr_gravar    = "pr_dados_ecommerce_parametrizacao_incluir";
        /// <summary>
        /// Name of the stored procedure Carregar runs with a single integer platform parameter. Its
        /// first result row must expose every column name that Carregar reads.
        /// </summary>
        private const string c_pr_carregar  = "pr_dados_ecommerce_parametrizacao_seleciona";

        /// <summary>
        /// Integer codes in this block use int.MinValue to mean "not set", text fields use
        /// string.Empty and flags use false. The constructor sets these, and Carregar maps a
        /// database NULL to the same values.
        /// </summary>
        private int      v_cd_dados_ecommerce_parametrizacao;
        private int      v_cd_dados_integracao_ecommerce;
        private string   v_ds_dados_integracao_ecommerce;
        private int      v_cd_centro_custo;
        private string   v_ds_centro_custo;
        private string   v_ds_centro_custo_frete;
        private int      v_cd_conta_contabil;
        private string   v_ds_conta_contabil;
        /// <summary>
        /// Serialized and read under the name cd_frete_conta_contabil, not under a name built from
        /// this field's word order.
        /// </summary>
        private int      v_cd_conta_contabil_frete;
        /// <summary>
        /// The constructor does not assign this field, so contaContabilFreteDescricao returns null,
        /// not an empty string, until Carregar has found a row.
        /// </summary>
        private string   v_ds_conta_contabil_frete;
        private int      v_cd_frete_centro_custo;
        private string   v_ds_frete_centro_custo;
        private bool     v_fg_centro_custo_relacionado_integracao;
        private bool     v_fg_info_loja_origem;
        private int      v_cd_centro_custo_pai;
        private string   v_ds_centro_custo_pai;
        private bool     v_fg_controla_estoque_erp;
        private int      v_cd_inventario;
        private string   v_ds_inventario;
        private bool     v_fg_atualiza_estoque_auto;
        private bool     v_fg_expedicao_faturamento;
        private bool     v_fg_entrada_inventario;
        private int      v_cd_executivo_vendas;
        private string   v_ds_executivo_vendas;
        private int      v_cd_tipo_endereco_entrega;
        private string   v_ds_tipo_endereco_entrega;
        private int      v_cd_tipo_endereco_faturamento;
        private string   v_ds_tipo_endereco_faturamento;
        private int      v_cd_tipo_cliente;
        private string   v_ds_tipo_cliente;
        private int      v_cd_regiao_cliente;
        private string   v_ds_regiao_cliente;       
        private bool     v_fg_cria_tipo_documento;
        private int      v_cd_tipo_documento_ecommerce;
        private string   v_ds_tipo_documento_ecommerce;
        private int      v_cd_tipo_documento_lormero;
        private string   v_ds_tipo_documento_lormero;
        private bool     v_fg_frete_contas_pagar;
        private bool     v_fg_atualiza_status_integracao;
        private int      v_cd_status_integracao;
        private string   v_ds_status_integracao;
        private bool     v_fg_atualiza_status_expedicao;
        private int      v_cd_status_expedicao;
        private string   v_ds_status_expedicao;
        private bool     v_fg_atualiza_status_faturamento;
        private int      v_cd_status_faturamento;
        private string   v_ds_status_faturamento;
        private bool     v_fg_atualiza_status_coleta;
        private int      v_cd_status_coleta;
        private string   v_ds_status_coleta;
        private bool     v_fg_libera_pedido_integracao;
        private int      v_cd_status_pedido;
        private string   v_ds_status_pedido;
        private bool     v_fg_email_integracao;        
        private bool     v_fg_atualiza_info_nfe;
        private bool     v_fg_atualiza_fotos;
        private bool     v_fg_atualiza_site_cd_rastreio;
        /// <summary>
        /// Travels to and from the database as cd_status_ecommerce. It is a separate value from
        /// v_cd_status_pedido, which uses the cd_status_pedido name.
        /// </summary>
        private int      v_cd_status_pedido_integracao;
        private string   v_ds_status_pedido_integracao;       
        private string   v_ds_chave_webservice;      
        private string   v_ds_login_webservice;        
        private string   v_ds_url_webservice;  
        private string   v_ds_identificador_webservice;
        private int      v_cd_plataforma_ecommerce;
        private string   v_ds_email_disparo;
        private string   v_ds_id_vendedor_ecommerce;
        private bool     v_fg_contas_receber_liquidado;
        private bool     v_fg_conta_receber_lancado_integracao;
        private bool     v_fg_considera_uf_como_regiao;
        private bool     v_fg_utiliza_qtde_reservada_estoque;
        /// <summary>
        /// The constructor does not set this field either, so it starts at 0 rather than
        /// int.MinValue, unlike the other integer codes.
        /// </summary>
        private int      v_nr_qtde_estoque_reserva_erp;
        private int      v_cd_condicao_faturamento;
        private string   v_ds_condicao_faturamento;
        private bool     v_fg_emite_danfe_simplificada;
        private bool     v_fg_frete_lancamento_liquidado;
        private int      v_cd_tipo_documento_frete;
        /// <summary>
        /// Day counts are held as plain ints with no range check. int.MinValue means unset, and any
        /// value the caller assigns, including a negative one, is sent as is.
        /// </summary>
        private int      v_nr_quantidade_dias_calculo_entrega;
        private int      v_cd_banco_conta_receber;
        private int      v_cd_banco_frete;
        private int      v_cd_tipo_telefone;
        private int      v_nr_quantidade_dias_consulta_pedidos;
        private string   v_ds_documento_frete;
        private string   v_ds_banco_receber;
        private string   v_ds_banco_frete;
        private string   v_ds_tipo_telefone;
        /// <summary>
        /// The three tariff codes are written and read under the names cd_tarifa_tipo_documento,
        /// cd_tarifa_centro_custo and cd_tarifa_conta_contabil, with the word order reversed from
        /// these field names.
        /// </summary>
        private int      v_cd_tipo_documento_tarifa;
        private int      v_cd_centro_custo_tarifa;
        private int      v_cd_conta_contabil_tarifa;
        private bool     v_fg_tarifa_lancar_liquidada;
        private bool     v_fg_tarifa_lancar_automatico;
        /// <summary>
        /// Despite its general name, this field holds the tariff document type description that
        /// Carregar reads from ds_tarifa_tipo_documento.
        /// </summary>
        private string   v_ds_tipo_documento;
        private string   v_ds_centro_custo_tarifa;
        private string   v_ds_conta_contabil_tarifa;
        private bool    v_fg_atualiza_estoque_estorno_pedido_compra;
        private int v_cd_fornecedor;
        /// <summary>
        /// A bool despite its ind_ prefix. Carregar turns the column into true or false with the
        /// same null test used for the fg_ flags.
        /// </summary>
        private bool    v_ind_tipo_atualizacao_ecommerce;

        /// <summary>
        /// One reader shared by every instance and by the static configuration properties below.
        /// Each property call performs a fresh lookup, so settings are not cached in this class.
        /// </summary>
        public static AppSettingsReader _appConfig = new AppSettingsReader();

        #endregion

        #region Propriedades

        /// <summary>
        /// Code of the supplier, sent by Gravar as cd_fornecedor and loaded by Carregar.
        /// int.MinValue means no supplier has been set.
        /// </summary>
        public int codigoFornecedor
        {
            get { return v_cd_fornecedor; }
            set { v_cd_fornecedor = value; }
        }

        /// <summary>
        /// Read-only text for the tariff document type. It is filled only by Carregar, and setting
        /// tipoDocumentoTarifa does not update it.
        /// </summary>
        public string dsTipoDocumento
        {
            get { return v_ds_tipo_documento; }
        }

        public string dsCentroCustoTarifa
        {
            get { return v_ds_centro_custo_tarifa; }
        }

        public string dsContaContabilTarifa
        {
            get { return v_ds_conta_contabil_tarifa; }
        }

        /// <summary>
        /// Tariff document type code. It pairs with dsTipoDocumento, which holds the matching text
        /// once Carregar has run.
        /// </summary>
        public int tipoDocumentoTarifa
        {
            get { return v_cd_tipo_documento_tarifa; }
            set { v_cd_tipo_documento_tarifa = value; }
        }

        public int centroCustoTarifa
        {
            get { return v_cd_centro_custo_tarifa; }
            set { v_cd_centro_custo_tarifa = value; }
        }

        public int contaContabilTarifa
        {
            get { return v_cd_conta_contabil_tarifa; }
            set { v_cd_conta_contabil_tarifa = value; }
        }

        /// <summary>
        /// Maps to fg_tarifa_lancar_automatico in both directions, so renaming the property does
        /// not change the stored column.
        /// </summary>
        public bool LancarTarifaContaPagarAutomatico
        {
            get { return v_fg_tarifa_lancar_automatico; }
            set { v_fg_tarifa_lancar_automatico = value; }
        }

        /// <summary>
        /// Maps to fg_tarifa_lancar_liquidada. Carregar reads it through CarregaDataRowBoolean
        /// rather than the inline null test used for most other flags.
        /// </summary>
        public bool LancarTarifaLiquidada
        {
            get { return v_fg_tarifa_lancar_liquidada; }
            set { v_fg_tarifa_lancar_liquidada = value; }
        }

        /// <summary>
        /// Read-only text filled from ds_banco_conta_receber. Changing bancoContaReceber leaves it
        /// unchanged until the next load.
        /// </summary>
        public string dsBancoContaReceber
        {
            get { return v_ds_banco_receber; }
        }

        public string dsBancoFrete
        {
            get { return v_ds_banco_frete; }
        }

        public string dsTipoTelefone
        {
            get { return v_ds_tipo_telefone; }
        }

        /// <summary>
        /// Read-only text from ds_tipo_documento_frete. It is the description for the code in
        /// tipoDocumentoFrete.
        /// </summary>
        public string tipoDsDocumentoFrete
        {
            get { return v_ds_documento_frete; }
        }

        public int tipoDocumentoFrete
        {
            get { return v_cd_tipo_documento_frete; }
            set { v_cd_tipo_documento_frete = value; }
        }

        /// <summary>
        /// Sent as nr_quantidade_dias_calculo_entrega. It stays at int.MinValue when the column is
        /// NULL or nothing has been loaded.
        /// </summary>
        public int quantidadeDiasCalculoEntrega
        {
            get { return v_nr_quantidade_dias_calculo_entrega; }
            set { v_nr_quantidade_dias_calculo_entrega = value; }
        }

        public int bancoContaReceber
        {
            get { return v_cd_banco_conta_receber; }
            set { v_cd_banco_conta_receber = value; }
        }

        public int bancoFrete
        {
            get { return v_cd_banco_frete; }
            set { v_cd_banco_frete = value; }
        }

        public int tipoTelefone
        {
            get { return v_cd_tipo_telefone; }
            set { v_cd_tipo_telefone = value; }
        }

        /// <summary>
        /// Sent as nr_quantidade_dias_consulta_pedidos, with the same int.MinValue rule for a
        /// missing value as the other day count.
        /// </summary>
        public int quantidadeDiasConsultaPedidos
        {
            get { return v_nr_quantidade_dias_consulta_pedidos; }
            set { v_nr_quantidade_dias_consulta_pedidos = value; }
        }

        public bool emiteDANFeSimplificada
        {
            get { return v_fg_emite_danfe_simplificada; }
            set { v_fg_emite_danfe_simplificada = value; }
        }

        public bool utilizaFreteLancamentoLiquidado
        {
            get { return v_fg_frete_lancamento_liquidado; }
            set { v_fg_frete_lancamento_liquidado = value; }
        }

        /// <summary>
        /// Billing condition code. The constructor sets it before the other fields, and its text is
        /// exposed separately through tipoDsCondicaoFaturamento.
        /// </summary>
        public int tipoCondicaoFaturamento
        {
            get { return v_cd_condicao_faturamento; }
            set { v_cd_condicao_faturamento = value; }
        }

        public string tipoDsCondicaoFaturamento
        {
            get { return v_ds_condicao_faturamento; }
        }

        /// <summary>
        /// Reads 0 on a fresh object because the constructor leaves the field alone. After Carregar
        /// it reads int.MinValue when the column is NULL.
        /// </summary>
        public int qtdeEstoqueReservaErp
        {
            get { return v_nr_qtde_estoque_reserva_erp; }
            set { v_nr_qtde_estoque_reserva_erp = value; }
        }

        /// <summary>
        /// Flag sent as fg_utiliza_qtde_reservada_estoque. It is grouped here with
        /// qtdeEstoqueReservaErp, the quantity it refers to.
        /// </summary>
        public bool utilizaQtdeReservadaEstoque
        {
            get { return v_fg_utiliza_qtde_reservada_estoque; }
            set { v_fg_utiliza_qtde_reservada_estoque = value; }
        }

        public bool consideraUfRegiao
        {
            get { return v_fg_considera_uf_como_regiao; }
            set { v_fg_considera_uf_como_regiao = value; }
        }

        public bool contasReceberLiquidado
        {
            get { return v_fg_contas_receber_liquidado; }
            set { v_fg_contas_receber_liquidado = value; }
        }

        public bool contaReceberLancadoIntegracao
        {
            get { return v_fg_conta_receber_lancado_integracao; }
            set { v_fg_conta_receber_lancado_integracao = value; }
        }


        /// <summary>
        /// Written as the first XML attribute, cd_dados_ecommerce_parametrizacao. Carregar does not
        /// fill it, so it keeps the constructor's int.MinValue or whatever the caller assigned.
        /// </summary>
        public int codigoParametrizacao
        {
            get { return v_cd_dados_ecommerce_parametrizacao; }
            set { v_cd_dados_ecommerce_parametrizacao = value; }
        }

        /// <summary>
        /// Integration record code. Carregar fills it from cd_dados_integracao_ecommerce, and
        /// Gravar sends it back under the same name.
        /// </summary>
        public int integracaoEcommerce
        {
            get { return v_cd_dados_integracao_ecommerce; }
            set { v_cd_dados_integracao_ecommerce = value; }
        }

        public string dsIntegracaoEcommerce
        {
            get { return v_ds_dados_integracao_ecommerce; }
        }

        /// <summary>
        /// Cost centre code. Its description, centroCustoDescricao, is read-only and comes only
        /// from the ds_centro_custo column.
        /// </summary>
        public int centroCustoCodigo
        {
            get { return v_cd_centro_custo; }
            set { v_cd_centro_custo = value; }
        }

        /// <summary>
        /// Read-only text. Assigning a new code through centroCustoCodigo leaves this showing the
        /// previously loaded description.
        /// </summary>
        public string centroCustoDescricao
        {
            get { return v_ds_centro_custo; }
        }

        public int contaContabilCodigo
        {
            get { return v_cd_conta_contabil; }
            set { v_cd_conta_contabil = value; }
        }

        public string contaContabilDescricao
        {
            get { return v_ds_conta_contabil; }
        }

        /// <summary>
        /// Freight ledger account code. Its XML and column name is cd_frete_conta_contabil.
        /// </summary>
        public int contaContabilFreteCodigo
        {
            get { return v_cd_conta_contabil_frete; }
            set { v_cd_conta_contabil_frete = value; }
        }

        public string contaContabilFreteDescricao
        {
            get { return v_ds_conta_contabil_frete; }
        }

        public int freteCentroCustoCodigo
        {
            get { return v_cd_frete_centro_custo; }
            set { v_cd_frete_centro_custo = value; }
        }

        public string freteCentroCustoDescricao
        {
            get { return v_ds_frete_centro_custo; }
        }

        /// <summary>
        /// Flag sent as fg_centro_custo_relacionado_integracao. NULL in the database loads as
        /// false.
        /// </summary>
        public bool relacionaCentroCustoIntegracaoFlag
        {
            get { return v_fg_centro_custo_relacionado_integracao; }
            set { v_fg_centro_custo_relacionado_integracao = value; }
        }

        public bool infoLojaOrigemFlag
        {
            get { return v_fg_info_loja_origem; }
            set { v_fg_info_loja_origem = value; }
        }

        /// <summary>
        /// Parent cost centre code, sent as cd_centro_custo_pai, with the matching text in
        /// centroCustoPaiDescricao after a load.
        /// </summary>
        public int centroCustoPaiCodigo
        {
            get { return v_cd_centro_custo_pai; }
            set { v_cd_centro_custo_pai = value; }
        }

        public string centroCustoPaiDescricao
        {
            get { return v_ds_centro_custo_pai; }
        }

        public bool controlaEstoqueERPFlag
        {
            get { return v_fg_controla_estoque_erp; }
            set { v_fg_controla_estoque_erp = value; }
        }

        /// <summary>
        /// Inventory code, sent as cd_inventario. int.MinValue means none is selected.
        /// </summary>
        public int inventarioCodigo
        {
            get { return v_cd_inventario; }
            set { v_cd_inventario = value; }
        }

        public string inventarioDescricao
        {
            get { return v_ds_inventario; }
        }

        /// <summary>
        /// Backed by the fg_atualiza_estoque_auto column, which has a different name from this
        /// property.
        /// </summary>
        public bool atualizaEstoqueFlag
        {
            get { return v_fg_atualiza_estoque_auto; }
            set { v_fg_atualiza_estoque_auto = value; }
        }

        public bool expedicaoFaturamentoFlag
        {
            get { return v_fg_expedicao_faturamento; }
            set { v_fg_expedicao_faturamento = value; }
        }

        public bool entradaInventarioFlag
        {
            get { return v_fg_entrada_inventario; }
            set { v_fg_entrada_inventario = value; }
        }

        public int executivoVendasCodigo
        {
            get { return v_cd_executivo_vendas; }
            set { v_cd_executivo_vendas = value; }
        }

        public string executivoVendasDescricao
        {
            get { return v_ds_executivo_vendas; }
        }

        public int tipoEnderecoEntregaCodigo
        {
            get { return v_cd_tipo_endereco_entrega; }
            set { v_cd_tipo_endereco_entrega = value; }
        }

        public string tipoEnderecoEntregaDescricao
        {
            get { return v_ds_tipo_endereco_entrega; }
        }

        public int tipoEnderecoFaturamentoCodigo
        {
            get { return v_cd_tipo_endereco_faturamento; }
            set { v_cd_tipo_endereco_faturamento = value; }
        }

        public string tipoEnderecoFaturamentoDescricao
        {
            get { return v_ds_tipo_endereco_faturamento; }
        }

        public int tipoClienteCodigo
        {
            get { return v_cd_tipo_cliente; }
            set { v_cd_tipo_cliente = value; }
        }

        public string tipoClienteDescricao
        {
            get { return v_ds_tipo_cliente; }
        }

        public int regiaoClienteCodigo
        {
            get { return v_cd_regiao_cliente; }
            set { v_cd_regiao_cliente = value; }
        }

        public string regiaoClienteDescricao
        {
            get { return v_ds_regiao_cliente; }
        }

        /// <summary>
        /// Flag sent as fg_cria_tipo_documento alongside the two document type codes below.
        /// </summary>
        public bool criaTipoDocumentoFlag
        {
            get { return v_fg_cria_tipo_documento; }
            set { v_fg_cria_tipo_documento = value; }
        }

        public int tipoDocumentoEcommerceCodigo
        {
            get { return v_cd_tipo_documento_ecommerce; }
            set { v_cd_tipo_documento_ecommerce = value; }
        }

        public string tipoDocumentoEcommerceDescricao
        {
            get { return v_ds_tipo_documento_ecommerce; }
        }

        /// <summary>
        /// Document type code under the lormero name. It is read and written as
        /// cd_tipo_documento_lormero.
        /// </summary>
        public int tipoDocumentoLormeroCodigo
        {
            get { return v_cd_tipo_documento_lormero; }
            set { v_cd_tipo_documento_lormero = value; }
        }

        public string tipoDocumentoLormeroDescricao
        {
            get { return v_ds_tipo_documento_lormero; }
        }

        public bool freteContasPagarFlag
        {
            get { return v_fg_frete_contas_pagar; }
            set { v_fg_frete_contas_pagar = value; }
        }

        /// <summary>
        /// Each status group below is a flag, a code and a description. Unlike most descriptions in
        /// this class, these descriptions have setters and Gravar sends them as ds_ attributes.
        /// </summary>
        public bool atualizaStatusIntegracaoFlag
        {
            get { return v_fg_atualiza_status_integracao; }
            set { v_fg_atualiza_status_integracao = value; }
        }

        public int statusIntegracaoCodigo
        {
            get { return v_cd_status_integracao; }
            set { v_cd_status_integracao = value; }
        }

        /// <summary>
        /// Settable and sent by Gravar as ds_status_integracao. A value assigned here is
        /// overwritten by the next Carregar that finds a row.
        /// </summary>
        public string statusIntegracaoDescricao
        {
            get { return v_ds_status_integracao; }
            set { v_ds_status_integracao = value; }
        }

        public bool atualizaStatusExpedicaoFlag
        {
            get { return v_fg_atualiza_status_expedicao; }
            set { v_fg_atualiza_status_expedicao = value; }
        }

        public int statusExpedicaoCodigo
        {
            get { return v_cd_status_expedicao; }
            set { v_cd_status_expedicao = value; }
        }

        public string statusExpedicaoDescricao
        {
            get { return v_ds_status_expedicao; }
            set { v_ds_status_expedicao = value; }
        }

        public bool atualizaStatusFaturamentoFlag
        {
            get { return v_fg_atualiza_status_faturamento; }
            set { v_fg_atualiza_status_faturamento = value; }
        }

        public int statusFaturamentoCodigo
        {
            get { return v_cd_status_faturamento; }
            set { v_cd_status_faturamento = value; }
        }

        public string statusFaturamentoDescricao
        {
            get { return v_ds_status_faturamento; }
            set { v_ds_status_faturamento = value; }
        }

        public bool atualizaStatusColetaFlag
        {
            get { return v_fg_atualiza_status_coleta; }
            set { v_fg_atualiza_status_coleta = value; }
        }

        public int statusColetaCodigo
        {
            get { return v_cd_status_coleta; }
            set { v_cd_status_coleta = value; }
        }

        public string statusColetaDescricao
        {
            get { return v_ds_status_coleta; }
            set { v_ds_status_coleta = value; }
        }

        /// <summary>
        /// Flag sent as fg_libera_pedido_integracao, next to the status code in statusPedidoCodigo.
        /// </summary>
        public bool liberaPedidoIntegracaoFlag
        {
            get { return v_fg_libera_pedido_integracao; }
            set { v_fg_libera_pedido_integracao = value; }
        }

        public int statusPedidoCodigo
        {
            get { return v_cd_status_pedido; }
            set { v_cd_status_pedido = value; }
        }

        public string statusPedidoDescricao
        {
            get { return v_ds_status_pedido_integracao; }
            set { v_ds_status_pedido_integracao = value; }
        }

        public bool emailIntegracaoFlag
        {
            get { return v_fg_email_integracao; }
            set { v_fg_email_integracao = value; }
        }

        public bool atualizaInfoNFeFlag
        {
            get { return v_fg_atualiza_info_nfe; }
            set { v_fg_atualiza_info_nfe = value; }
        }

        public bool atualizaFotosFlag
        {
            get { return v_fg_atualiza_fotos; }
            set { v_fg_atualiza_fotos = value; }
        }

        public bool atualizaSiteCodigoRastreioFlag
        {
            get { return v_fg_atualiza_site_cd_rastreio; }
            set { v_fg_atualiza_site_cd_rastreio = value; }
        }

        /// <summary>
        /// Sent and loaded as cd_status_ecommerce, not under a status_pedido name.
        /// </summary>
        public int statusPedidoIntegracaoCodigo
        {
            get { return v_cd_status_pedido_integracao; }
            set { v_cd_status_pedido_integracao = value; }
        }

        /// <summary>
        /// Sent and loaded as ds_status_ecommerce.
        /// </summary>
        public string statusPedidoIntegracaoDescricao
        {
            get { return v_ds_status_pedido_integracao; }
            set { v_ds_status_pedido_integracao = value; }
        }

        public string chaveWebservice
        {
            get { return v_ds_chave_webservice; }
            set { v_ds_chave_webservice = value; }
        }

        public string loginWebservice
        {
            get { return v_ds_login_webservice; }
            set { v_ds_login_webservice = value; }
        }

        public string identificadorWebservice
        {
            get { return v_ds_identificador_webservice; }
            set { v_ds_identificador_webservice = value; }
        }

        public string urlWebservice
        {
            get { return v_ds_url_webservice; }
            set { v_ds_url_webservice = value; }
        }

        /// <summary>
        /// Stored as cd_platforma_ecommerce in the saved row. Carregar takes its platform code as
        /// an argument instead of reading this property.
        /// </summary>
        public int plataformaEcommerce
        {
            get { return v_cd_plataforma_ecommerce; }
            set { v_cd_plataforma_ecommerce = value; }
        }

        /// <summary>
        /// Sender address text, sent as ds_email_disparo. envioEmail does not read it and takes its
        /// sender from its own from argument.
        /// </summary>
        public string emailDisparoDescricao
        {
            get { return v_ds_email_disparo; }
            set { v_ds_email_disparo = value; }
        }


        // Configurações Servidor SMTP de E-mail API versão Web

        public static string webConfigEmailSmtpServer
        {
            
            // Looks up lormero.email.SMTPServer on every access. AppSettingsReader.GetValue throws
            // InvalidOperationException when the key is absent, so a missing setting fails the
            // mail send before any connection is made.
            get
            {
                
                return _appConfig.GetValue("lormero.email.SMTPServer", typeof(System.String)).ToString();
                
            }
            
        }
        
        /// <summary>
        /// Port for the SMTP client, read from lormero.email.port.
        /// </summary>
        public static int webConfigEmailPort
        {
            
            get
            {
                
                // GetValue with typeof(int) parses the setting text, so "25" becomes 25. Text that
                // is not a number makes GetValue throw before Convert.ToInt32 runs.
                return Convert.ToInt32(_appConfig.GetValue("lormero.email.port", typeof(int)));
                
            }
            
        }
        
        /// <summary>
        /// Each access re-reads the setting. envioEmail reads it twice, once for the empty check
        /// and once for the credential.
        /// </summary>
        public static string webConfigEmailCredencialUsuario
        {
            
            get
            {
                
                // The user and password are read from the lormero.nfe.Credentials keys, not the
                // lormero.email keys. Both pairs must be kept in the config for e-mail to
                // authenticate.
                return _appConfig.GetValue("lormero.nfe.Credentials.user", typeof(System.String)).ToString();
                
            }
            
        }
        
        /// <summary>
        /// Read only when the user setting is not empty. A missing key then throws from GetValue.
        /// </summary>
        public static string webConfigEmailCredencialSenha
        {
            
            get
            {
                
                return _appConfig.GetValue("lormero.nfe.Credentials.password", typeof(System.String)).ToString();
                
            }
            
        }

        /// <summary>
        /// Free-text seller identifier, sent and loaded as ds_id_vendedor_ecommerce. An empty
        /// string is its unset value.
        /// </summary>
        public string descricaoIdVendedorEcommerce
        {
            get { return v_ds_id_vendedor_ecommerce; }
            set { v_ds_id_vendedor_ecommerce = value; }
        }

        /// <summary>
        /// Flag sent and loaded as fg_atualiza_estoque_estorno_pedido_compra.
        /// </summary>
        public bool AtualizaEstoqueEstornoPedidoCompra
        {
            get { return v_fg_atualiza_estoque_estorno_pedido_compra; }
            set { v_fg_atualiza_estoque_estorno_pedido_compra = value; }
        }

        /// <summary>
        /// Sent and loaded as ind_tipo_atualizacao_ecommerce. false is both the default and the
        /// value for NULL.
        /// </summary>
        public bool TipoAtualizacaoEcommerce
        {
            get { return v_ind_tipo_atualizacao_ecommerce; }
            set { v_ind_tipo_atualizacao_ecommerce = value; }
        }
        #endregion

        #region Construtores

        /// <summary>
        /// Sets the "no value" defaults that Gravar later serializes: int.MinValue for codes,
        /// string.Empty for texts and false for flags. A saved fresh object therefore sends those
        /// defaults for every field the caller did not assign.
        /// </summary>
        public clsParametrosEcommerce()
        {
            // int.MinValue is the marker for "no code". The save path hands the serialized values
            // to MinValueToNull, and Carregar writes int.MinValue back when a column is NULL.
            v_cd_condicao_faturamento = int.MinValue;
            v_ds_condicao_faturamento = string.Empty;

            v_cd_dados_ecommerce_parametrizacao = int.MinValue;
            v_cd_dados_integracao_ecommerce = int.MinValue;
            v_ds_dados_integracao_ecommerce = string.Empty;
            v_cd_centro_custo = int.MinValue;
            v_ds_centro_custo = string.Empty;
            v_cd_conta_contabil = int.MinValue;
            v_ds_conta_contabil = string.Empty;
            v_cd_frete_centro_custo = int.MinValue;
            v_ds_frete_centro_custo = string.Empty;
            // These false assignments repeat the bool default, but they keep every field's
            // starting value visible in one place.
            v_fg_centro_custo_relacionado_integracao = false;
            v_fg_info_loja_origem = false;
            v_cd_centro_custo_pai = int.MinValue;
            v_ds_centro_custo_pai = string.Empty;
            v_fg_controla_estoque_erp = false;
            v_cd_inventario = int.MinValue;
            v_ds_inventario = string.Empty;
            v_fg_atualiza_estoque_auto = false;
            v_fg_expedicao_faturamento = false;
            v_fg_entrada_inventario = false;
            v_cd_executivo_vendas = int.MinValue;
            v_ds_executivo_vendas = string.Empty;
            v_cd_tipo_endereco_entrega = int.MinValue;
            v_ds_tipo_endereco_entrega = string.Empty;
            v_cd_tipo_endereco_faturamento = int.MinValue;
            v_ds_tipo_endereco_faturamento = string.Empty;
            v_cd_tipo_cliente = int.MinValue;
            v_ds_tipo_cliente = string.Empty;
            v_cd_regiao_cliente = int.MinValue;
            v_ds_regiao_cliente = string.Empty;
            v_fg_cria_tipo_documento = false;
            v_cd_tipo_documento_ecommerce = int.MinValue;
            v_ds_tipo_documento_ecommerce = string.Empty;
            v_cd_tipo_documento_lormero = int.MinValue;
            v_ds_tipo_documento_lormero = string.Empty;
            v_fg_frete_contas_pagar = false;
            v_fg_atualiza_status_integracao = false;
            v_cd_status_integracao = int.MinValue;
            v_ds_status_integracao = string.Empty;
            v_fg_atualiza_status_expedicao = false;
            v_cd_status_expedicao = int.MinValue;
            v_ds_status_expedicao = string.Empty;
            v_fg_atualiza_status_faturamento = false;
            v_cd_status_faturamento = int.MinValue;
            v_ds_status_faturamento = string.Empty;
            v_fg_atualiza_status_coleta = false;
            v_cd_status_coleta = int.MinValue;
            v_ds_status_coleta = string.Empty;
            v_fg_libera_pedido_integracao = false;
            v_cd_status_pedido = int.MinValue;
            v_ds_status_pedido = string.Empty;
            v_fg_email_integracao = false;            
            v_fg_atualiza_info_nfe = false;  
            v_fg_atualiza_fotos = false;
            v_fg_atualiza_site_cd_rastreio = false;  
            v_cd_status_pedido_integracao = int.MinValue;      
            v_ds_status_pedido_integracao = string.Empty;
            v_cd_conta_contabil_frete = int.MinValue;
            v_ds_chave_webservice = string.Empty;           
            v_ds_login_webservice = string.Empty;            
            v_ds_identificador_webservice = string.Empty;            
            v_ds_url_webservice = string.Empty;
            v_cd_plataforma_ecommerce = int.MinValue;
            v_ds_email_disparo = string.Empty;
            
            v_ds_id_vendedor_ecommerce = string.Empty;
            
            v_fg_contas_receber_liquidado = false;
            v_fg_conta_receber_lancado_integracao = false;
            v_fg_emite_danfe_simplificada = false;
            v_fg_frete_lancamento_liquidado = false;
            v_cd_tipo_documento_frete = int.MinValue;
            // A day count starts as int.MinValue, not 0, so "not configured" can be told apart
            // from zero days.
            v_nr_quantidade_dias_calculo_entrega = int.MinValue;
            v_cd_banco_conta_receber = int.MinValue;
            v_cd_banco_frete = int.MinValue;
            v_cd_tipo_telefone = int.MinValue;
            v_nr_quantidade_dias_consulta_pedidos = int.MinValue;
            v_ds_documento_frete = string.Empty;
            v_ds_banco_receber = string.Empty;
            v_ds_banco_frete = string.Empty;
            v_ds_tipo_telefone = string.Empty;
            v_cd_tipo_documento_tarifa = int.MinValue;
            v_cd_centro_custo_tarifa = int.MinValue;
            v_cd_conta_contabil_tarifa = int.MinValue;
            v_fg_tarifa_lancar_liquidada = false;
            v_fg_tarifa_lancar_automatico = false;
            v_ds_tipo_documento = string.Empty;
            v_ds_centro_custo_tarifa = string.Empty;
            v_ds_conta_contabil_tarifa = string.Empty;
            // Supplier code starts unset, matching what Carregar writes for a NULL cd_fornecedor.
            v_cd_fornecedor = int.MinValue;
            v_fg_atualiza_estoque_estorno_pedido_compra = false;
            v_ind_tipo_atualizacao_ecommerce = false;
        }

        #endregion

        #region Métodos

        /// <summary>
        /// Builds one XML element whose attributes hold the current field values, then runs the
        /// save procedure with that text and the user's code. The object is left unchanged, and any
        /// value the procedure returns is not read back.
        /// </summary>
        public void Gravar(int codigoUsuario)
        {
            // The XmlTextWriter writes into this in-memory buffer, whose text becomes the
            // procedure argument.
            StringWriter sw = new StringWriter();

            XmlWriter xtw = new XmlTextWriter(sw);

            // The outer element is named xml, and it wraps a single parametros_ecommerce element,
            // so the procedure sees one record per call.
            xtw.WriteStartElement("xml");

            xtw.WriteStartElement("parametros_ecommerce");

            // Each attribute name must match what the procedure reads. Carregar reads columns with
            // the same names, so a rename has to change the procedure, this list and Carregar
            // together.
            clsUtil.EscreverAtributo(xtw, "cd_dados_ecommerce_parametrizacao", v_cd_dados_ecommerce_parametrizacao);
            clsUtil.EscreverAtributo(xtw, "cd_dados_integracao_ecommerce", v_cd_dados_integracao_ecommerce);
            clsUtil.EscreverAtributo(xtw, "cd_centro_custo", v_cd_centro_custo);
            clsUtil.EscreverAtributo(xtw, "cd_conta_contabil", v_cd_conta_contabil);
            // The freight ledger account field is written under cd_frete_conta_contabil, the same
            // name Carregar reads.
            clsUtil.EscreverAtributo(xtw, "cd_frete_conta_contabil", v_cd_conta_contabil_frete);
            clsUtil.EscreverAtributo(xtw, "cd_frete_centro_custo", v_cd_frete_centro_custo);
            clsUtil.EscreverAtributo(xtw, "fg_centro_custo_relacionado_integracao", v_fg_centro_custo_relacionado_integracao);
            clsUtil.EscreverAtributo(xtw, "fg_info_loja_origem", v_fg_info_loja_origem);
            clsUtil.EscreverAtributo(xtw, "cd_centro_custo_pai", v_cd_centro_custo_pai);
            clsUtil.EscreverAtributo(xtw, "fg_controla_estoque_erp", v_fg_controla_estoque_erp);
            clsUtil.EscreverAtributo(xtw, "cd_inventario", v_cd_inventario);
            clsUtil.EscreverAtributo(xtw, "fg_atualiza_estoque_auto", v_fg_atualiza_estoque_auto);
            clsUtil.EscreverAtributo(xtw, "fg_expedicao_faturamento", v_fg_expedicao_faturamento);
            clsUtil.EscreverAtributo(xtw, "fg_entrada_inventario", v_fg_entrada_inventario);
            clsUtil.EscreverAtributo(xtw, "cd_executivo_vendas", v_cd_executivo_vendas);
            clsUtil.EscreverAtributo(xtw, "cd_tipo_endereco_entrega", v_cd_tipo_endereco_entrega);
            clsUtil.EscreverAtributo(xtw, "cd_tipo_endereco_faturamento", v_cd_tipo_endereco_faturamento);
            clsUtil.EscreverAtributo(xtw, "cd_tipo_cliente", v_cd_tipo_cliente);
            clsUtil.EscreverAtributo(xtw, "cd_regiao_cliente", v_cd_regiao_cliente);
            clsUtil.EscreverAtributo(xtw, "fg_cria_tipo_documento", v_fg_cria_tipo_documento);
            clsUtil.EscreverAtributo(xtw, "cd_tipo_documento_ecommerce", v_cd_tipo_documento_ecommerce);
            clsUtil.EscreverAtributo(xtw, "cd_tipo_documento_lormero", v_cd_tipo_documento_lormero);
            clsUtil.EscreverAtributo(xtw, "fg_frete_contas_pagar", v_fg_frete_contas_pagar);
            clsUtil.EscreverAtributo(xtw, "fg_atualiza_status_integracao", v_fg_atualiza_status_integracao);
            clsUtil.EscreverAtributo(xtw, "cd_status_integracao", v_cd_status_integracao);
            // Status descriptions are sent along with their codes, so the text held in memory is
            // stored too.
            clsUtil.EscreverAtributo(xtw, "ds_status_integracao", v_ds_status_integracao);
            clsUtil.EscreverAtributo(xtw, "fg_atualiza_status_expedicao", v_fg_atualiza_status_expedicao);
            clsUtil.EscreverAtributo(xtw, "cd_status_expedicao", v_cd_status_expedicao);
            clsUtil.EscreverAtributo(xtw, "ds_status_expedicao", v_ds_status_expedicao);
            clsUtil.EscreverAtributo(xtw, "fg_atualiza_status_faturamento", v_fg_atualiza_status_faturamento);
            clsUtil.EscreverAtributo(xtw, "cd_status_faturamento", v_cd_status_faturamento);
            clsUtil.EscreverAtributo(xtw, "ds_status_faturamento", v_ds_status_faturamento);
            clsUtil.EscreverAtributo(xtw, "fg_atualiza_status_coleta", v_fg_atualiza_status_coleta);
            clsUtil.EscreverAtributo(xtw, "cd_status_coleta", v_cd_status_coleta);
            clsUtil.EscreverAtributo(xtw, "ds_status_coleta", v_ds_status_coleta);
            clsUtil.EscreverAtributo(xtw, "fg_libera_pedido_integracao", v_fg_libera_pedido_integracao);
            clsUtil.EscreverAtributo(xtw, "cd_status_pedido", v_cd_status_pedido);
            clsUtil.EscreverAtributo(xtw, "ds_status_pedido", v_ds_status_pedido);
            clsUtil.EscreverAtributo(xtw, "fg_email_integracao", v_fg_email_integracao);
            clsUtil.EscreverAtributo(xtw, "fg_atualiza_info_nfe", v_fg_atualiza_info_nfe);
            clsUtil.EscreverAtributo(xtw, "fg_atualiza_fotos", v_fg_atualiza_fotos);
            clsUtil.EscreverAtributo(xtw, "fg_atualiza_site_cd_rastreio", v_fg_atualiza_site_cd_rastreio);
            // The order status code for the integration goes out as cd_status_ecommerce, and its
            // text follows as ds_status_ecommerce.
            clsUtil.EscreverAtributo(xtw, "cd_status_ecommerce", v_cd_status_pedido_integracao);
            clsUtil.EscreverAtributo(xtw, "ds_status_ecommerce", v_ds_status_pedido_integracao);
            clsUtil.EscreverAtributo(xtw, "cd_plataforma_ecommerce", v_cd_plataforma_ecommerce);
            clsUtil.EscreverAtributo(xtw, "ds_email_disparo", v_ds_email_disparo);
            clsUtil.EscreverAtributo(xtw, "ds_id_vendedor_ecommerce", v_ds_id_vendedor_ecommerce);
            clsUtil.EscreverAtributo(xtw, "fg_contas_receber_liquidado", v_fg_contas_receber_liquidado);
            clsUtil.EscreverAtributo(xtw, "fg_conta_receber_lancado_integracao", v_fg_conta_receber_lancado_integracao);
            clsUtil.EscreverAtributo(xtw, "fg_considera_uf_como_regiao", v_fg_considera_uf_como_regiao);
             clsUtil.EscreverAtributo(xtw , "fg_utiliza_qtde_reservada_estoque", v_fg_utiliza_qtde_reservada_estoque);
            clsUtil.EscreverAtributo(xtw, "nr_qtde_estoque_reserva_erp", v_nr_qtde_estoque_reserva_erp);
            clsUtil.EscreverAtributo(xtw, "cd_condicao_faturamento", v_cd_condicao_faturamento);
            clsUtil.EscreverAtributo(xtw, "fg_emite_danfe_simplificada", v_fg_emite_danfe_simplificada);
            clsUtil.EscreverAtributo(xtw, "fg_frete_lancamento_liquidado", v_fg_frete_lancamento_liquidado);
            clsUtil.EscreverAtributo(xtw, "cd_tipo_documento_frete", v_cd_tipo_documento_frete);
            clsUtil.EscreverAtributo(xtw, "nr_quantidade_dias_calculo_entrega", v_nr_quantidade_dias_calculo_entrega);
            clsUtil.EscreverAtributo(xtw, "cd_banco_conta_receber", v_cd_banco_conta_receber);
            clsUtil.EscreverAtributo(xtw, "cd_banco_frete", v_cd_banco_frete);
            clsUtil.EscreverAtributo(xtw, "cd_tipo_telefone", v_cd_tipo_telefone);
            clsUtil.EscreverAtributo(xtw, "nr_quantidade_dias_consulta_pedidos", v_nr_quantidade_dias_consulta_pedidos);
            // Tariff fields are written with the cd_tarifa_ and fg_tarifa_ names Carregar expects.
            clsUtil.EscreverAtributo(xtw, "cd_tarifa_tipo_documento", v_cd_tipo_documento_tarifa);
            clsUtil.EscreverAtributo(xtw, "cd_tarifa_centro_custo", v_cd_centro_custo_tarifa);
            clsUtil.EscreverAtributo(xtw, "cd_tarifa_conta_contabil", v_cd_conta_contabil_tarifa);
            clsUtil.EscreverAtributo(xtw, "fg_tarifa_lancar_liquidada", v_fg_tarifa_lancar_liquidada);
            clsUtil.EscreverAtributo(xtw, "fg_tarifa_lancar_automatico", v_fg_tarifa_lancar_automatico);
            clsUtil.EscreverAtributo(xtw, "cd_fornecedor", v_cd_fornecedor);
            clsUtil.EscreverAtributo(xtw, "fg_atualiza_estoque_estorno_pedido_compra", v_fg_atualiza_estoque_estorno_pedido_compra);
            clsUtil.EscreverAtributo(xtw, "ind_tipo_atualizacao_ecommerce", v_ind_tipo_atualizacao_ecommerce);
            
            // Closes parametros_ecommerce, then the next call closes the outer xml element, so the
            // document is well formed.
            xtw.WriteEndElement();

            xtw.WriteEndElement();

            // Close flushes the writer into the StringWriter. Without it sw.ToString() could
            // return an incomplete document. A StringWriter still returns its text after being
            // closed.
            xtw.Close();
	
            // The XML text and the user code pass through MinValueToNull, and its result supplies
            // the argument values for the procedure, in that order.
            SqlHelper.ExecuteNonQuery(base.v_connectionstring, c_pr_gravar, MinValueToNull(sw.ToString(),codigoUsuario));

        }

        /// <summary>
        /// Loads the parameters for one platform code from the first row of the first result table.
        /// With no result, no table or no row, every field keeps its earlier value, whether from
        /// the constructor or a previous load.
        /// </summary>
        public void Carregar(int codigoPlataforma)
        {

            SqlParameter param = new SqlParameter();
            // The platform code is sent as @cd_plataforma_integracao, typed as SQL int.
            param = new SqlParameter("@cd_plataforma_integracao", SqlDbType.Int);
            param.Value = codigoPlataforma;

            // Uses the v_connectionstring inherited from clsBase, the same one Gravar uses.
            DataSet dsParametros = SqlHelper.ExecuteDataset(v_connectionstring, CommandType.StoredProcedure, c_pr_carregar, param);

            // Guards against a null DataSet, an empty table list and an empty table. Only Rows[0]
            // is read, so any further rows are ignored.
            if (dsParametros != null && dsParametros.Tables.Count > 0 && dsParametros.Tables[0].Rows.Count > 0)
            {
                // Integer pattern: a NULL column becomes int.MinValue, otherwise Convert.ToInt32
                // is applied. A value of 12 loads as 12. If the result has no column with this
                // name, the DataRow indexer throws ArgumentException and the remaining fields are
                // not loaded.
                v_cd_fornecedor = Convert.IsDBNull(dsParametros.Tables[0].Rows[0]["cd_fornecedor"]) ? Int32.MinValue : Convert.ToInt32(dsParametros.Tables[0].Rows[0]["cd_fornecedor"]);

                v_cd_tipo_documento_tarifa = Convert.IsDBNull(dsParametros.Tables[0].Rows[0]["cd_tarifa_tipo_documento"]) ? Int32.MinValue : Convert.ToInt32(dsParametros.Tables[0].Rows[0]["cd_tarifa_tipo_documento"]);
                v_cd_centro_custo_tarifa = Convert.IsDBNull(dsParametros.Tables[0].Rows[0]["cd_tarifa_centro_custo"]) ? Int32.MinValue : Convert.ToInt32(dsParametros.Tables[0].Rows[0]["cd_tarifa_centro_custo"]);
                v_cd_conta_contabil_tarifa = Convert.IsDBNull(dsParametros.Tables[0].Rows[0]["cd_tarifa_conta_contabil"]) ? Int32.MinValue : Convert.ToInt32(dsParametros.Tables[0].Rows[0]["cd_tarifa_conta_contabil"]);
                // Text pattern: NULL becomes string.Empty, otherwise the value's ToString() is
                // stored. This column fills v_ds_tipo_documento, the field behind dsTipoDocumento.
                v_ds_tipo_documento = (Convert.IsDBNull(dsParametros.Tables[0].Rows[0]["ds_tarifa_tipo_documento"]) ? string.Empty : dsParametros.Tables[0].Rows[0]["ds_tarifa_tipo_documento"].ToString());
                v_ds_centro_custo_tarifa = (Convert.IsDBNull(dsParametros.Tables[0].Rows[0]["ds_tarifa_centro_custo"]) ? string.Empty : dsParametros.Tables[0].Rows[0]["ds_tarifa_centro_custo"].ToString());
                v_ds_conta_contabil_tarifa = (Convert.IsDBNull(dsParametros.Tables[0].Rows[0]["ds_tarifa_conta_contabil"]) ? string.Empty : dsParametros.Tables[0].Rows[0]["ds_tarifa_conta_contabil"].ToString());
                v_fg_tarifa_lancar_liquidada = CarregaDataRowBoolean(dsParametros.Tables[0].Rows[0], "fg_tarifa_lancar_liquidada");
                v_fg_tarifa_lancar_automatico = CarregaDataRowBoolean(dsParametros.Tables[0].Rows[0], "fg_tarifa_lancar_automatico");
                v_fg_emite_danfe_simplificada = CarregaDataRowBoolean(dsParametros.Tables[0].Rows[0], "fg_emite_danfe_simplificada");
                v_fg_frete_lancamento_liquidado = CarregaDataRowBoolean(dsParametros.Tables[0].Rows[0], "fg_frete_lancamento_liquidado");
                v_cd_tipo_documento_frete = Convert.IsDBNull(dsParametros.Tables[0].Rows[0]["cd_tipo_documento_frete"]) ? Int32.MinValue : Convert.ToInt32(dsParametros.Tables[0].Rows[0]["cd_tipo_documento_frete"]);
                v_ds_documento_frete = (Convert.IsDBNull(dsParametros.Tables[0].Rows[0]["ds_tipo_documento_frete"]) ? string.Empty : dsParametros.Tables[0].Rows[0]["ds_tipo_documento_frete"].ToString());
                v_nr_quantidade_dias_calculo_entrega = Convert.IsDBNull(dsParametros.Tables[0].Rows[0]["nr_quantidade_dias_calculo_entrega"]) ? Int32.MinValue : Convert.ToInt32(dsParametros.Tables[0].Rows[0]["nr_quantidade_dias_calculo_entrega"]);
                v_cd_banco_conta_receber = Convert.IsDBNull(dsParametros.Tables[0].Rows[0]["cd_banco_conta_receber"]) ? Int32.MinValue : Convert.ToInt32(dsParametros.Tables[0].Rows[0]["cd_banco_conta_receber"]);
                v_ds_banco_receber = (Convert.IsDBNull(dsParametros.Tables[0].Rows[0]["ds_banco_conta_receber"]) ? string.Empty : dsParametros.Tables[0].Rows[0]["ds_banco_conta_receber"].ToString());
                v_cd_banco_frete = Convert.IsDBNull(dsParametros.Tables[0].Rows[0]["cd_banco_frete"]) ? Int32.MinValue : Convert.ToInt32(dsParametros.Tables[0].Rows[0]["cd_banco_frete"]);
                v_ds_banco_frete = (Convert.IsDBNull(dsParametros.Tables[0].Rows[0]["ds_banco_frete"]) ? string.Empty : dsParametros.Tables[0].Rows[0]["ds_banco_frete"].ToString());
                v_cd_tipo_telefone = Convert.IsDBNull(dsParametros.Tables[0].Rows[0]["cd_tipo_telefone"]) ? Int32.MinValue : Convert.ToInt32(dsParametros.Tables[0].Rows[0]["cd_tipo_telefone"]);
                v_ds_tipo_telefone = (Convert.IsDBNull(dsParametros.Tables[0].Rows[0]["ds_tipo_telefone"]) ? string.Empty : dsParametros.Tables[0].Rows[0]["ds_tipo_telefone"].ToString());
                v_nr_quantidade_dias_consulta_pedidos = Convert.IsDBNull(dsParametros.Tables[0].Rows[0]["nr_quantidade_dias_consulta_pedidos"]) ? Int32.MinValue : Convert.ToInt32(dsParametros.Tables[0].Rows[0]["nr_quantidade_dias_consulta_pedidos"]);

                v_cd_condicao_faturamento = Convert.ToInt32(Convert.IsDBNull(dsParametros.Tables[0].Rows[0]["cd_condicao_faturamento"]) ? int.MinValue : dsParametros.Tables[0].Rows[0]["cd_condicao_faturamento"]);
                v_ds_condicao_faturamento = (Convert.IsDBNull(dsParametros.Tables[0].Rows[0]["ds_condicao_faturamento"]) ? string.Empty : dsParametros.Tables[0].Rows[0]["ds_condicao_faturamento"].ToString());
                v_nr_qtde_estoque_reserva_erp = Convert.ToInt32(Convert.IsDBNull(dsParametros.Tables[0].Rows[0]["nr_qtde_estoque_reserva_erp"]) ? int.MinValue : dsParametros.Tables[0].Rows[0]["nr_qtde_estoque_reserva_erp"]);
                // Flag pattern: the result is true only when the column is not NULL and
                // Convert.ToBoolean gives true. NULL becomes false, stored false becomes false,
                // stored true becomes true. The IsDBNull test runs first, so Convert.ToBoolean is
                // never called on DBNull.
                v_fg_utiliza_qtde_reservada_estoque = ((Convert.IsDBNull(dsParametros.Tables[0].Rows[0]["fg_utiliza_qtde_reservada_estoque"])) || (false == (Convert.ToBoolean(dsParametros.Tables[0].Rows[0]["fg_utiliza_qtde_reservada_estoque"]))) ? false : true);
                v_fg_considera_uf_como_regiao = ((Convert.IsDBNull(dsParametros.Tables[0].Rows[0]["fg_considera_uf_como_regiao"])) || (false == (Convert.ToBoolean(dsParametros.Tables[0].Rows[0]["fg_considera_uf_como_regiao"]))) ? false : true);
                v_fg_contas_receber_liquidado = ((Convert.IsDBNull(dsParametros.Tables[0].Rows[0]["fg_contas_receber_liquidado"])) || (false == (Convert.ToBoolean(dsParametros.Tables[0].Rows[0]["fg_contas_receber_liquidado"]))) ? false : true);
                v_fg_conta_receber_lancado_integracao = ((Convert.IsDBNull(dsParametros.Tables[0].Rows[0]["fg_conta_receber_lancado_integracao"])) || (false == (Convert.ToBoolean(dsParametros.Tables[0].Rows[0]["fg_conta_receber_lancado_integracao"]))) ? false : true);

                v_cd_dados_integracao_ecommerce = Convert.ToInt32(Convert.IsDBNull(dsParametros.Tables[0].Rows[0]["cd_dados_integracao_ecommerce"]) ? int.MinValue : dsParametros.Tables[0].Rows[0]["cd_dados_integracao_ecommerce"]);
                v_cd_centro_custo = Convert.ToInt32(Convert.IsDBNull(dsParametros.Tables[0].Rows[0]["cd_centro_custo"]) ? int.MinValue : dsParametros.Tables[0].Rows[0]["cd_centro_custo"]);
                v_ds_centro_custo = (Convert.IsDBNull(dsParametros.Tables[0].Rows[0]["ds_centro_custo"]) ? string.Empty : dsParametros.Tables[0].Rows[0]["ds_centro_custo"].ToString());
                v_cd_conta_contabil = Convert.ToInt32(Convert.IsDBNull(dsParametros.Tables[0].Rows[0]["cd_conta_contabil"]) ? int.MinValue : dsParametros.Tables[0].Rows[0]["cd_conta_contabil"]);
                v_ds_conta_contabil = (Convert.IsDBNull(dsParametros.Tables[0].Rows[0]["ds_conta_contabil"]) ? string.Empty : dsParametros.Tables[0].Rows[0]["ds_conta_contabil"].ToString());
                // The freight account code and text come from the cd_frete_conta_contabil and
                // ds_frete_conta_contabil columns.
                v_cd_conta_contabil_frete = Convert.ToInt32(Convert.IsDBNull(dsParametros.Tables[0].Rows[0]["cd_frete_conta_contabil"]) ? int.MinValue : dsParametros.Tables[0].Rows[0]["cd_frete_conta_contabil"]);
                v_ds_conta_contabil_frete = (Convert.IsDBNull(dsParametros.Tables[0].Rows[0]["ds_frete_conta_contabil"]) ? string.Empty : dsParametros.Tables[0].Rows[0]["ds_frete_conta_contabil"].ToString());
                v_cd_frete_centro_custo = Convert.ToInt32(Convert.IsDBNull(dsParametros.Tables[0].Rows[0]["cd_frete_centro_custo"]) ? int.MinValue : dsParametros.Tables[0].Rows[0]["cd_frete_centro_custo"]);
                v_ds_frete_centro_custo = (Convert.IsDBNull(dsParametros.Tables[0].Rows[0]["ds_frete_centro_custo"]) ? string.Empty : dsParametros.Tables[0].Rows[0]["ds_frete_centro_custo"].ToString());
                v_fg_centro_custo_relacionado_integracao = ((Convert.IsDBNull(dsParametros.Tables[0].Rows[0]["fg_centro_custo_relacionado_integracao"])) || (false == (Convert.ToBoolean(dsParametros.Tables[0].Rows[0]["fg_centro_custo_relacionado_integracao"]))) ? false : true);
                v_fg_info_loja_origem = ((Convert.IsDBNull(dsParametros.Tables[0].Rows[0]["fg_info_loja_origem"])) || (false == (Convert.ToBoolean(dsParametros.Tables[0].Rows[0]["fg_info_loja_origem"]))) ? false : true);
                v_cd_centro_custo_pai = Convert.ToInt32(Convert.IsDBNull(dsParametros.Tables[0].Rows[0]["cd_centro_custo_pai"]) ? int.MinValue : dsParametros.Tables[0].Rows[0]["cd_centro_custo_pai"]);
                v_ds_centro_custo_pai = (Convert.IsDBNull(dsParametros.Tables[0].Rows[0]["ds_centro_custo_pai"]) ? string.Empty : dsParametros.Tables[0].Rows[0]["ds_centro_custo_pai"].ToString());
                v_fg_controla_estoque_erp = ((Convert.IsDBNull(dsParametros.Tables[0].Rows[0]["fg_controla_estoque_erp"])) || (false == (Convert.ToBoolean(dsParametros.Tables[0].Rows[0]["fg_controla_estoque_erp"]))) ? false : true);
                v_cd_inventario = Convert.ToInt32(Convert.IsDBNull(dsParametros.Tables[0].Rows[0]["cd_inventario"]) ? int.MinValue : dsParametros.Tables[0].Rows[0]["cd_inventario"]);
                v_ds_inventario = (Convert.IsDBNull(dsParametros.Tables[0].Rows[0]["ds_inventario"]) ? string.Empty : dsParametros.Tables[0].Rows[0]["ds_inventario"].ToString());
                v_fg_atualiza_estoque_auto = ((Convert.IsDBNull(dsParametros.Tables[0].Rows[0]["fg_atualiza_estoque_auto"])) || (false == (Convert.ToBoolean(dsParametros.Tables[0].Rows[0]["fg_atualiza_estoque_auto"]))) ? false : true);
                v_fg_expedicao_faturamento = ((Convert.IsDBNull(dsParametros.Tables[0].Rows[0]["fg_expedicao_faturamento"])) || (false == (Convert.ToBoolean(dsParametros.Tables[0].Rows[0]["fg_expedicao_faturamento"]))) ? false : true);
                v_fg_entrada_inventario = ((Convert.IsDBNull(dsParametros.Tables[0].Rows[0]["fg_entrada_inventario"])) || (false == (Convert.ToBoolean(dsParametros.Tables[0].Rows[0]["fg_entrada_inventario"]))) ? false : true);
                v_cd_executivo_vendas = Convert.ToInt32(Convert.IsDBNull(dsParametros.Tables[0].Rows[0]["cd_executivo_vendas"]) ? int.MinValue : dsParametros.Tables[0].Rows[0]["cd_executivo_vendas"]);
                v_ds_executivo_vendas = (Convert.IsDBNull(dsParametros.Tables[0].Rows[0]["ds_executivo_vendas"]) ? string.Empty : dsParametros.Tables[0].Rows[0]["ds_executivo_vendas"].ToString());
                v_cd_tipo_endereco_entrega = Convert.ToInt32(Convert.IsDBNull(dsParametros.Tables[0].Rows[0]["cd_tipo_endereco_entrega"]) ? int.MinValue : dsParametros.Tables[0].Rows[0]["cd_tipo_endereco_entrega"]);
                v_ds_tipo_endereco_entrega = (Convert.IsDBNull(dsParametros.Tables[0].Rows[0]["ds_tipo_endereco_entrega"]) ? string.Empty : dsParametros.Tables[0].Rows[0]["ds_tipo_endereco_entrega"].ToString());
                v_cd_tipo_endereco_faturamento = Convert.ToInt32(Convert.IsDBNull(dsParametros.Tables[0].Rows[0]["cd_tipo_endereco_faturamento"]) ? int.MinValue : dsParametros.Tables[0].Rows[0]["cd_tipo_endereco_faturamento"]);
                v_ds_tipo_endereco_faturamento = (Convert.IsDBNull(dsParametros.Tables[0].Rows[0]["ds_tipo_endereco_faturamento"]) ? string.Empty : dsParametros.Tables[0].Rows[0]["ds_tipo_endereco_faturamento"].ToString());
                v_cd_tipo_cliente = Convert.ToInt32(Convert.IsDBNull(dsParametros.Tables[0].Rows[0]["cd_tipo_cliente"]) ? int.MinValue : dsParametros.Tables[0].Rows[0]["cd_tipo_cliente"]);
                v_ds_tipo_cliente = (Convert.IsDBNull(dsParametros.Tables[0].Rows[0]["ds_tipo_cliente"]) ? string.Empty : dsParametros.Tables[0].Rows[0]["ds_tipo_cliente"].ToString());
                v_cd_regiao_cliente = Convert.ToInt32(Convert.IsDBNull(dsParametros.Tables[0].Rows[0]["cd_regiao_cliente"]) ? int.MinValue : dsParametros.Tables[0].Rows[0]["cd_regiao_cliente"]);
                v_ds_regiao_cliente = (Convert.IsDBNull(dsParametros.Tables[0].Rows[0]["ds_regiao_cliente"]) ? string.Empty : dsParametros.Tables[0].Rows[0]["ds_regiao_cliente"].ToString());
                v_fg_cria_tipo_documento = ((Convert.IsDBNull(dsParametros.Tables[0].Rows[0]["fg_cria_tipo_documento"])) || (false == (Convert.ToBoolean(dsParametros.Tables[0].Rows[0]["fg_cria_tipo_documento"]))) ? false : true);
                v_cd_tipo_documento_ecommerce = Convert.ToInt32(Convert.IsDBNull(dsParametros.Tables[0].Rows[0]["cd_tipo_documento_ecommerce"]) ? int.MinValue : dsParametros.Tables[0].Rows[0]["cd_tipo_documento_ecommerce"]);
                v_ds_tipo_documento_ecommerce = (Convert.IsDBNull(dsParametros.Tables[0].Rows[0]["ds_tipo_documento_ecommerce"]) ? string.Empty : dsParametros.Tables[0].Rows[0]["ds_tipo_documento_ecommerce"].ToString());
                v_cd_tipo_documento_lormero = Convert.ToInt32(Convert.IsDBNull(dsParametros.Tables[0].Rows[0]["cd_tipo_documento_lormero"]) ? int.MinValue : dsParametros.Tables[0].Rows[0]["cd_tipo_documento_lormero"]);
                v_ds_tipo_documento_lormero = (Convert.IsDBNull(dsParametros.Tables[0].Rows[0]["ds_tipo_documento_lormero"]) ? string.Empty : dsParametros.Tables[0].Rows[0]["ds_tipo_documento_lormero"].ToString());
                v_fg_frete_contas_pagar = ((Convert.IsDBNull(dsParametros.Tables[0].Rows[0]["fg_frete_contas_pagar"])) || (false == (Convert.ToBoolean(dsParametros.Tables[0].Rows[0]["fg_frete_contas_pagar"]))) ? false : true);
                v_fg_atualiza_status_integracao = ((Convert.IsDBNull(dsParametros.Tables[0].Rows[0]["fg_atualiza_status_integracao"])) || (false == (Convert.ToBoolean(dsParametros.Tables[0].Rows[0]["fg_atualiza_status_integracao"]))) ? false : true);
                v_cd_status_integracao = Convert.ToInt32(Convert.IsDBNull(dsParametros.Tables[0].Rows[0]["cd_status_integracao"]) ? int.MinValue : dsParametros.Tables[0].Rows[0]["cd_status_integracao"]);
                v_ds_status_integracao = (Convert.IsDBNull(dsParametros.Tables[0].Rows[0]["ds_status_integracao"]) ? string.Empty : dsParametros.Tables[0].Rows[0]["ds_status_integracao"].ToString());
                v_fg_atualiza_status_expedicao = ((Convert.IsDBNull(dsParametros.Tables[0].Rows[0]["fg_atualiza_status_expedicao"])) || (false == (Convert.ToBoolean(dsParametros.Tables[0].Rows[0]["fg_atualiza_status_expedicao"]))) ? false : true);
                v_cd_status_expedicao = Convert.ToInt32(Convert.IsDBNull(dsParametros.Tables[0].Rows[0]["cd_status_expedicao"]) ? int.MinValue : dsParametros.Tables[0].Rows[0]["cd_status_expedicao"]);
                v_ds_status_expedicao = (Convert.IsDBNull(dsParametros.Tables[0].Rows[0]["ds_status_expedicao"]) ? string.Empty : dsParametros.Tables[0].Rows[0]["ds_status_expedicao"].ToString());
                v_fg_atualiza_status_faturamento = ((Convert.IsDBNull(dsParametros.Tables[0].Rows[0]["fg_atualiza_status_faturamento"])) || (false == (Convert.ToBoolean(dsParametros.Tables[0].Rows[0]["fg_atualiza_status_faturamento"]))) ? false : true);
                v_cd_status_faturamento = Convert.ToInt32(Convert.IsDBNull(dsParametros.Tables[0].Rows[0]["cd_status_faturamento"]) ? int.MinValue : dsParametros.Tables[0].Rows[0]["cd_status_faturamento"]);
                v_ds_status_faturamento = (Convert.IsDBNull(dsParametros.Tables[0].Rows[0]["ds_status_faturamento"]) ? string.Empty : dsParametros.Tables[0].Rows[0]["ds_status_faturamento"].ToString());
                v_fg_atualiza_status_coleta = ((Convert.IsDBNull(dsParametros.Tables[0].Rows[0]["fg_atualiza_status_coleta"])) || (false == (Convert.ToBoolean(dsParametros.Tables[0].Rows[0]["fg_atualiza_status_coleta"]))) ? false : true);
                v_cd_status_coleta = Convert.ToInt32(Convert.IsDBNull(dsParametros.Tables[0].Rows[0]["cd_status_coleta"]) ? int.MinValue : dsParametros.Tables[0].Rows[0]["cd_status_coleta"]);
                v_ds_status_coleta = (Convert.IsDBNull(dsParametros.Tables[0].Rows[0]["ds_status_coleta"]) ? string.Empty : dsParametros.Tables[0].Rows[0]["ds_status_coleta"].ToString());
                v_fg_libera_pedido_integracao = ((Convert.IsDBNull(dsParametros.Tables[0].Rows[0]["fg_libera_pedido_integracao"])) || (false == (Convert.ToBoolean(dsParametros.Tables[0].Rows[0]["fg_libera_pedido_integracao"]))) ? false : true);
                v_cd_status_pedido = Convert.ToInt32(Convert.IsDBNull(dsParametros.Tables[0].Rows[0]["cd_status_pedido"]) ? int.MinValue : dsParametros.Tables[0].Rows[0]["cd_status_pedido"]);
                // The ecommerce status column fills v_cd_status_pedido_integracao, the same field
                // Gravar writes back as cd_status_ecommerce.
                v_cd_status_pedido_integracao = Convert.ToInt32(Convert.IsDBNull(dsParametros.Tables[0].Rows[0]["cd_status_ecommerce"]) ? int.MinValue : dsParametros.Tables[0].Rows[0]["cd_status_ecommerce"]);
                v_ds_status_pedido = (Convert.IsDBNull(dsParametros.Tables[0].Rows[0]["ds_status_pedido"]) ? string.Empty : dsParametros.Tables[0].Rows[0]["ds_status_pedido"].ToString());
                v_ds_status_pedido_integracao = (Convert.IsDBNull(dsParametros.Tables[0].Rows[0]["ds_status_ecommerce"]) ? string.Empty : dsParametros.Tables[0].Rows[0]["ds_status_ecommerce"].ToString());
                v_fg_email_integracao = ((Convert.IsDBNull(dsParametros.Tables[0].Rows[0]["fg_email_integracao"])) || (false == (Convert.ToBoolean(dsParametros.Tables[0].Rows[0]["fg_email_integracao"]))) ? false : true);
                v_fg_atualiza_info_nfe = ((Convert.IsDBNull(dsParametros.Tables[0].Rows[0]["fg_atualiza_info_nfe"])) || (false == (Convert.ToBoolean(dsParametros.Tables[0].Rows[0]["fg_atualiza_info_nfe"]))) ? false : true);
                v_fg_atualiza_fotos = ((Convert.IsDBNull(dsParametros.Tables[0].Rows[0]["fg_atualiza_fotos"])) || (false == (Convert.ToBoolean(dsParametros.Tables[0].Rows[0]["fg_atualiza_fotos"]))) ? false : true);
                v_fg_atualiza_site_cd_rastreio = ((Convert.IsDBNull(dsParametros.Tables[0].Rows[0]["fg_atualiza_site_cd_rastreio"])) || (false == (Convert.ToBoolean(dsParametros.Tables[0].Rows[0]["fg_atualiza_site_cd_rastreio"]))) ? false : true);
                v_cd_plataforma_ecommerce = Convert.ToInt32(Convert.IsDBNull(dsParametros.Tables[0].Rows[0]["cd_plataforma_ecommerce"]) ? int.MinValue : dsParametros.Tables[0].Rows[0]["cd_plataforma_ecommerce"]);
                v_ds_email_disparo = (Convert.IsDBNull(dsParametros.Tables[0].Rows[0]["ds_email_disparo"]) ? string.Empty : dsParametros.Tables[0].Rows[0]["ds_email_disparo"].ToString());
                v_ds_id_vendedor_ecommerce = (Convert.IsDBNull(dsParametros.Tables[0].Rows[0]["ds_id_vendedor_ecommerce"]) ? string.Empty : dsParametros.Tables[0].Rows[0]["ds_id_vendedor_ecommerce"].ToString());

                
                // These two flags use the same null-to-false rule as the other inline flags.
                v_fg_atualiza_estoque_estorno_pedido_compra = ((Convert.IsDBNull(dsParametros.Tables[0].Rows[0]["fg_atualiza_estoque_estorno_pedido_compra"])) || (false == (Convert.ToBoolean(dsParametros.Tables[0].Rows[0]["fg_atualiza_estoque_estorno_pedido_compra"]))) ? false : true);
                v_ind_tipo_atualizacao_ecommerce = ((Convert.IsDBNull(dsParametros.Tables[0].Rows[0]["ind_tipo_atualizacao_ecommerce"])) || (false == (Convert.ToBoolean(dsParametros.Tables[0].Rows[0]["ind_tipo_atualizacao_ecommerce"]))) ? false : true);
            }
        }

        /// <summary>
        /// Envio de mensagem pelo protocolo SMTP.
        /// </summary>
        /// <param name="from">E-mail do remetente</param>
        /// <param name="to">E-mail do destinatário</param>
        /// <param name="subject">Assunto da mensagem.</param>
        /// <param name="body">Conteúdo da mensagem</param>
        /// <param name="html">Informa se o conteúdo tem padrão HTML</param>
        public void envioEmail(string from, string to, string subject, string body, bool html)
        {
            AppSettingsReader reader = new AppSettingsReader();

            // One client and one message are built per call, so no mail state is kept on the
            // instance between sends.
            MailMessage message = new MailMessage();
            SmtpClient client = new SmtpClient();

            // Each of these property reads goes back to the application settings through the
            // static reader.
            client.Host = webConfigEmailSmtpServer;               // Host SMTP
            client.Port = webConfigEmailPort;                     // Porta Smtp

            // Credentials are attached only when a user is configured. With an empty user the
            // client connects without authentication. The configured user and password are given
            // to NetworkCredential.
            if (webConfigEmailCredencialUsuario != "")
            {
                client.Credentials = new System.Net.NetworkCredential(webConfigEmailCredencialUsuario, webConfigEmailCredencialSenha);
            }

            // MailAddress rejects an empty sender with an ArgumentException and a badly formed
            // address with a FormatException, before any recipient is added.
            message.From = new MailAddress(from);                      // E-mail do remetente

            // Only the body encoding is set to UTF-8. The subject is left to the MailMessage
            // default.
            message.BodyEncoding = System.Text.Encoding.UTF8;
            message.IsBodyHtml = html;

            message.Subject = subject;  // Assunto do email passado no 3° parametro 
            message.Body = body;        // Conteúdo do email passado no 4° parametro
            
                            
            #region Recipiente

            // An empty to ends the method here, without sending and before the message is
            // disposed.
            if (to != "")
            {
                string[] lst_Emails = (to).Split(Convert.ToChar(";"));
                
                for (int i = 0; i < lst_Emails.Length; i++)
                {
                    // Empty entries and entries that are only spaces are skipped, so trailing or
                    // doubled semicolons are harmless.
                    if (!(string.IsNullOrEmpty(lst_Emails[i])) && !(string.IsNullOrWhiteSpace(lst_Emails[i])))
                    {
                        // MailAddressCollection.Add parses the text and throws FormatException for
                        // an invalid address. An entry that contains commas is read as several
                        // addresses.
                        message.To.Add(lst_Emails[i].ToString().Replace(";", ""));
                    }
                }
            }
            else
            {
                return;
            }

            #endregion Recipiente

            // SmtpClient.Send throws InvalidOperationException when there are no recipients, so a
            // list made only of blank entries skips sending instead.
            if (message.To.Count > 0)
            {
                // Send runs synchronously. An SmtpException or other failure propagates to the
                // caller, which also skips the Dispose below.
                client.Send(message);
            }

            // Dispose releases the message's resources after a send, or after no send when every
            // recipient entry was blank.
            message.Dispose();
            message = null;
        }

        #endregion

    }
}
