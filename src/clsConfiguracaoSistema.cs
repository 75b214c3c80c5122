/*
 * Declares the state of one serializable object that derives from clsBase and implements
 * Interfaces.IclsConfiguracaoSistema. That state is well over a thousand private and protected
 * fields: on/off flags, integer codes paired with description strings, decimal rates and limits,
 * text identifiers, dates, one DataTable, one ArrayList and four constant routine names. Most
 * fields start at the CLR default (false, 0, null or DateTime.MinValue). The few with initializers
 * get their values on every construction, before any constructor body runs. The class is marked
 * Serializable and no field is excluded, so binary formatters write every field and restore it
 * without running those initializers.
 */
using System;
using System.Data;
using lormero.AcessoDados;
using System.Collections;

namespace lormero.Negocio
{
    [Serializable]
    public partial class clsConfiguracaoSistema : clsBase, Interfaces.IclsConfiguracaoSistema
    {
        /// <summary>
        /// Every bool declared without an initializer, starting with this one, reads false until
        /// something assigns it. An instance whose values were never filled in therefore reports
        /// each of these switches as off, and anything that reads a flag early sees the disabled
        /// case rather than an error.
        /// </summary>
        private bool v_fg_considerar_apenas_saldo_pendente_intercompany;
        private bool v_fg_aparecer_apenas_categorias_selecionadas_pv;
        private bool v_fg_utilizar_cadastro_digito_logistica_dun14_produto;
        private bool v_fg_calcula_mao_obra_sem_desconto_adicional;
        #region VARIÁVEIS PARA PAGAMENTO DE PRODUTOS
        private bool v_fg_permitir_pagamento_antecipado_fornecedor;
        private bool v_fg_utiliza_icms_compartilhado_vendas_nao_contribuinte;
        /// <summary>
        /// The explicit zero is the same value a decimal field gets by default, so it only makes
        /// the starting point visible. Decimal keeps base-ten fractions exact: 0.1m plus 0.2m
        /// equals 0.3m exactly, which binary floating point does not give.
        /// </summary>
        private decimal v_nr_perc_cobranca_icms_nao_contribuinte_destino = 0;
        private decimal v_nr_perc_cobranca_icms_nao_contribuinte_origem = 0;
        private bool v_fg_utilizar_leitor_cheques;
        /// <summary>
        /// Integer code fields start at 0 until assigned. A reader that finds 0 cannot tell, from
        /// this declaration alone, whether the field was never set or was set to a real code of 0.
        /// </summary>
        private int v_cd_tipo_documento_antecipado;
        private int v_cd_financeiro_tipo_documento_impostos;
        private bool v_fg_permitir_boleto_antecipado;
        private bool v_fg_liberar_pedido_baixa_titulo;
        private bool v_fg_ordem_producao_imprime_previsao_materiais;
        private bool v_fg_controla_kit_separado;
        private bool v_fg_segmento_terceirista_permite_semiacabado;
        #endregion
        /// <summary>
        /// Code and description pairs such as this int and the string after it are two independent
        /// fields. Nothing in the declarations ties them together, so assigning one leaves the
        /// other unchanged, and both must be updated together for them to keep matching.
        /// </summary>
        private int v_cd_cargo_envio_nfe;
        private string v_ds_cargo_envio_nfe;
        /// <summary>
        /// Percentages and monetary limits throughout the class are decimal rather than double, so
        /// stored amounts such as 2.5 or 1000.10 stay exact and sums of them do not pick up binary
        /// rounding error.
        /// </summary>
        private decimal v_nr_perc_alcada_pedido_compra;
        private int v_cd_dominio_categoria_produto;
        private int v_cd_dominio_categoria_mp_embalagem;
        /// <summary>
        /// Kept as an int, so the field can only hold whole-number indicators. Any value outside
        /// the range the reader expects is still accepted here, since nothing in the declaration
        /// restricts it.
        /// </summary>
        private int v_nr_modalidade_BC_ICMS;
        private int v_cd_situacao_tributaria;
        private string v_ds_situacao_tributaria;
        /// <summary>
        /// The two curve limits are independent decimals that both default to 0. Nothing in the
        /// declarations enforces any order between them, so a reader comparing a value against both
        /// sees every value fall on the same side until they are assigned.
        /// </summary>
        private decimal v_vlr_curva_limite_a;
        private decimal v_vlr_curva_limite_c;
        /// <summary>
        /// The account code fields from here down are plain ints, and their description strings are
        /// declared separately further down in a different order. Matching a code to its text
        /// depends on the name suffix, not on position.
        /// </summary>
        private int v_cd_conta_contabil_cliente;
        private int v_cd_conta_contabil_despesa_vendas;
        private int v_cd_conta_contabil_materia_prima;
        private int v_cd_conta_contabil_gasolina;
        private int v_cd_conta_contabil_insumo_interno;
        private int v_cd_conta_contabil_comissao;
        private int v_cd_conta_contabil_desp_operacionais;
        private int v_cd_conta_contabil_desp_vendas;
        private int v_cd_conta_contabil_desp_tributarias;
        /// <summary>
        /// These description strings start null, not empty. Code that concatenates them gets an
        /// empty piece for null, but calling a method such as Trim or Length on one before it is
        /// assigned throws NullReferenceException.
        /// </summary>
        private string v_ds_conta_contabil_desp_operacionais;
        private string v_ds_conta_contabil_desp_vendas;
        private string v_ds_conta_contabil_desp_tributarias;
        private string v_ds_conta_contabil_cliente;
        private string v_ds_conta_contabil_despesa_vendas;
        private string v_ds_conta_contabil_materia_prima;
        private string v_ds_conta_contabil_gasolina;
        private string v_ds_conta_contabil_insumo_interno;
        private string v_ds_conta_contabil_comissao;
        /// <summary>
        /// Rate fields such as commission, markup and the tax percentages default to 0. Any product
        /// with another value computed from one of them while it is still unassigned comes out as
        /// 0, and any division by one of them throws DivideByZeroException for decimal.
        /// </summary>
        private decimal v_nr_comissao;
        private decimal v_nr_markup;
        private decimal v_nr_IPI;
        private decimal v_nr_INSS;
        private decimal v_nr_ISS;
        private decimal v_nr_adicional_mao_obra;
        /// <summary>
        /// Stored as an int with a default of 0. The declaration gives no mapping from the number
        /// to a weekday, so any such mapping has to match wherever the value is read.
        /// </summary>
        private int v_cd_dia_semana_faturamento;
        private int v_nr_minimo_ingrediente;
        private int v_nr_dias_validade;
        /// <summary>
        /// The v_ind_ prefix here is declared as bool, while other v_ind_ fields further down are
        /// declared as int. The prefix alone does not tell the field's type, so check the
        /// declaration before using one.
        /// </summary>
        private bool v_ind_exclusao_parcela_debita_comissao;
        private bool v_ind_desativar_fragrancia_por_cliente;
        /// <summary>
        /// These two counts are ints that start at 0. A zero count is a valid int, so anything that
        /// loops or compares against them sees zero iterations or an immediate match until real
        /// values are set.
        /// </summary>
        private int v_nr_qtde_bloqueio;
        private int v_nr_qtde_expiracao;
        private bool v_fg_seguranca_codigo_referencia;
        private int v_nr_qtde_dias_retorno_lab;
        /// <summary>
        /// The three approval limits are separate decimals, one per document kind. Each starts at
        /// 0, so any comparison of an amount greater than zero against an unassigned limit finds
        /// the amount above it.
        /// </summary>
        private decimal v_vlr_alcada_pedido_compra;
        private decimal v_vlr_alcada_ordem_entrada;
        private decimal v_vlr_alcada_ordem_saida;
        private bool v_fg_materia_prima_fornecedor;
        /// <summary>
        /// Starting numbers like this one are int, with a maximum of 2,147,483,647. Incrementing
        /// past that in an unchecked context wraps silently to -2,147,483,648 rather than throwing.
        /// </summary>
        private int v_nr_inicial_nota_fiscal;
        private decimal v_nr_icms;
        private decimal v_nr_aliquota_imposto_simples_nacional;
        private decimal v_nr_encargos_financeiros;
        private decimal v_nr_tolerancia;
        /// <summary>
        /// The four document-type codes and their four descriptions further down follow the same
        /// suffix order (faturamento, recebimento, despesa, comissao). Keep both groups aligned
        /// when adding a new kind.
        /// </summary>
        private int v_cd_tipo_documento_faturamento;
        private int v_cd_tipo_documento_recebimento;
        private int v_cd_tipo_documento_despesa;
        private int v_cd_tipo_documento_comissao;
        private int v_cd_banco;
        private string v_ds_banco;
        private string v_ds_tipo_documento_faturamento;
        private string v_ds_tipo_documento_recebimento;
        private string v_ds_tipo_documento_despesa;
        private string v_ds_tipo_documento_comissao;
        private int v_nr_dias_pagamento_despesa;
        private int v_cd_usuario_resp_tecnico;
        private string v_ds_usuario_resp_tecnico;
        /// <summary>
        /// Company identity values, including the numeric-looking ones such as v_nr_cep, v_nr_cnpj
        /// and v_nr_ie, are strings. Leading zeros and punctuation therefore survive: a value
        /// written as 00123 stays five characters, whereas as an int it would become 123.
        /// </summary>
        private string v_ds_razao_social;
        private string v_ds_codigo_empresas_grupo;
        private string v_ds_endereco;
        private string v_ds_bairro;
        private string v_ds_cidade;
        private string v_ds_UF;
        private string v_nr_cep;
        private string v_ds_telefone;
        private string v_nr_cnpj;
        private string v_nr_ie;
        private string v_nr_classificao_fiscal_padrao;
        /// <summary>
        /// Two int codes share the v_cd_tipo_endereco_entrega stem, one with the _padrao suffix,
        /// but only the padrao one has a description string alongside it.
        /// </summary>
        private int v_cd_tipo_endereco_entrega_padrao;
        private int v_cd_tipo_endereco_entrega;
        private string v_ds_tipo_endereco_entrega_padrao;
        private int v_nr_dia_pagto_comissao;
        /// <summary>
        /// Held as an int, unlike the string identifiers above. Any leading zeros in the source
        /// value are dropped on conversion, and values above int.MaxValue cannot be stored.
        /// </summary>
        private int v_nr_crq;
        private int v_cd_produto_especial;
        private int v_cd_cargo_pedido_compra;
        private string v_ds_cargo_pedido_compra;
        private int v_cd_cargo_envio_tracking;
        private string v_ds_cargo_envio_tracking;
        /// <summary>
        /// Tare and divisor decimals come in x and y pairs that are independent. A divisor still at
        /// its default of 0 throws DivideByZeroException if something divides by it, so it has to
        /// be assigned before use.
        /// </summary>
        private decimal v_nr_tara_pic_x;
        private decimal v_nr_tara_pic_y;
        private decimal v_nr_margem_analise;
        private decimal v_nr_divisivel_pic_x;
        private decimal v_nr_divisivel_pic_y;
        private bool v_ind_restricao_produto_cliente;
        /// <summary>
        /// Fiscal-operation codes are split into separate ints for the general, purchase and
        /// suframa cases. Each defaults to 0 on its own, so setting one does not populate the
        /// others.
        /// </summary>
        private int v_cd_operacao_fiscal;
        private int v_cd_operacao_fiscal_compra;
        private int v_cd_operacao_fiscal_suframa;
        /// <summary>
        /// A day count held as int; 0 until assigned, which adds nothing when used as an offset to
        /// a DateTime via AddDays.
        /// </summary>
        private int v_nr_floating_bancario;
        /// <summary>
        /// Cost-centre codes and descriptions here are interleaved pair by pair, unlike the account
        /// fields above. Each pair is still two independent fields with no link between them.
        /// </summary>
        private int v_cd_centro_custo_faturamento;
        private int v_cd_centro_custo_materia_prima;
        private string v_ds_centro_custo_faturamento;
        private string v_ds_centro_custo_materia_prima;
        private int v_cd_centro_custo_comissao;
        private string v_ds_centro_custo_comissao;
        private int v_cd_centro_custo_lancamentos_financeiros;
        private string v_ds_centro_custo_lancamentos_financeiros;
        private int v_cd_centro_custo_pdv;
        private string v_ds_centro_custo_pdv;
        private int v_cd_centro_custo_ecommerce;
        private string v_ds_centro_custo_ecommerce;
        /// <summary>
        /// E-mail address strings start null. Several of them are single strings, so if more than
        /// one address is held in one, the separator convention is whatever the writer and the
        /// reader agree on. The type imposes none.
        /// </summary>
        private string v_ds_email_comprador;
        private string v_ds_email_envio_alerta_aviso_transferencia;
        private string v_ds_email_alerta_documentos_vencer;
        private int v_cd_conta_contabil_salario;
        private string v_ds_conta_contabil_salario;
        /// <summary>
        /// The three restriction accounts are numbered 1 to 3 in their names rather than held in an
        /// array. Adding a fourth means new fields, not a larger collection.
        /// </summary>
        private int v_cd_conta_contabil_restricao1;
        private string v_ds_conta_contabil_restricao1;
        private int v_cd_conta_contabil_restricao2;
        private string v_ds_conta_contabil_restricao2;
        private int v_cd_conta_contabil_restricao3;
        private string v_ds_conta_contabil_restricao3;
        /// <summary>
        /// PIS and COFINS rates are separate decimals. The retention rates declared much further
        /// down are distinct fields too, so changing one rate does not affect the other.
        /// </summary>
        private decimal v_nr_aliquota_pis;
        private decimal v_nr_aliquota_cofins;
        private string v_ds_complemento;
        private string v_nr_numero;
        /// <summary>
        /// Tax registration identifiers and classification codes are strings, so values with
        /// leading zeros or letters keep their exact text.
        /// </summary>
        private string v_nr_IEST;
        private string v_nr_IM;
        private string v_nr_CNAE;
        private bool v_fg_nfe_imprime_verso;
        /// <summary>
        /// Held as int, while the taxpayer identifiers above are strings. A leading zero in a
        /// municipality code would not be kept here.
        /// </summary>
        private int v_nr_codigo_municipio;
        private string v_ds_nome_fantasia;
        private bool v_fg_utiliza_formulario_seguranca;
        /// <summary>
        /// Both percentages are set to zero explicitly, which matches the decimal default. Any base
        /// reduced by a zero percentage comes out unchanged, for example 100 minus 0 percent of 100
        /// is still 100.
        /// </summary>
        private decimal v_nr_perc_reducao_base_icms = 0;
        private decimal v_nr_perc_iva = 0;
        /// <summary>
        /// v_nr_origem is an int, while the tax situation codes for IPI, COFINS and PIS right after
        /// it are strings. A code such as "01" keeps its two characters as a string but would
        /// become 1 as an int.
        /// </summary>
        private int v_nr_origem;
        private string v_nr_ST_IPI;
        private string v_nr_ST_COFINS;
        private string v_nr_ST_PIS;
        /// <summary>
        /// Unit-of-measure code and description pair; as with the other pairs, nothing links the
        /// text to the number.
        /// </summary>
        private int v_cd_unidade_medida;
        private string v_ds_unidade_medida;
        private bool v_fg_requisicao_atendida;
        private bool v_fg_calcular_lote;
        private bool v_fg_icms_diferencial_importados;
        /// <summary>
        /// This rate is independent of the flag above it and of the automatic-update flag after it.
        /// A non-zero rate is still present in the object even while the enabling flag is false.
        /// </summary>
        private decimal v_nr_aliquota_icms_diferencial_importados;
        private bool v_fg_atualiza_icms_diferencial_automatico;
        private bool v_fg_carrega_categoria;
        private bool v_fg_bloquear_faturamento_fci;
        /// <summary>
        /// Sequence counters are ints. Past 2,147,483,647 an unchecked increment wraps to a
        /// negative number, so readers that expect positive sequences would see a sudden drop.
        /// </summary>
        private int v_nr_sequencial_baixa_titulo;
        private bool v_fg_vincula_dados_fci_nfe;
        private bool v_fg_gera_conta_pagar_lancamento_nf;
        private bool v_fg_altera_condicoes_faturamento;
        private bool v_fg_utiliza_multiplas_contas_contabeis;
        private int v_cd_cargo_envio_cliente;
        private bool v_fg_permite_cotacao_geracao_pedido_compra;
        /// <summary>
        /// Three related flags for ICMS ST parcels are separate bools. Nothing in the declarations
        /// stops contradictory combinations, for example the first-due-date variant being true
        /// while the base flag is false.
        /// </summary>
        private bool v_fg_gera_parcela_icms_st;
        private bool v_fg_gera_parcela_icms_st_ipi;
        private bool v_fg_gera_parcela_icms_st_ipi_primeiro_vcto;
        /// <summary>
        /// Customer-type codes for several categories are separate ints that all start at 0. Two
        /// categories left unassigned therefore hold the same value and cannot be told apart by
        /// code.
        /// </summary>
        private int v_cd_tipo_cliente_hospital;
        private int v_cd_tipo_cliente_paciente;
        private bool v_fg_permite_integracao_edi_automatico;
        private int v_cd_tipo_cliente_intercompany;
        private bool v_fg_permite_edi_pedido_venda_faturado;
        private bool v_fg_permite_destacar_desconto_nota_fiscal;
        private bool v_fg_pedido_compra_escolha_empresa;
        private bool v_fg_pedido_compra_apresenta_lote_fornecedor;
        private bool v_fg_pedido_compra_assume_valor_qtde_recebimento;
        private bool v_fg_pedido_venda_pedido_troca;
        private bool v_fg_pedido_compra_st_sem_expurgo_icms;
        private bool v_fg_relatorio_saldo_sem_fechamento_mes;
        private bool v_fg_utiliza_boleto_proprio;
        #region VARIÁVEIS URL WEBSERVICES
        private string v_ws_cte_sefaz_CteRecepcao;
        private string v_ws_cte_sefaz_CteQrCode;
        private string v_ws_cte_sefaz_CteConsultaCT;
        private string v_ws_cte_sefaz_CteEvento;
        private string v_ws_cte_sefaz_CteStatusServico;
        /// <summary>
        /// Separate endpoint sets are kept for the sec, scan and sefaz groups, and within each
        /// group one string per operation. Switching groups means reading a different field, not
        /// changing a shared base address.
        /// </summary>
        private string v_ws_nfe_sec_envia;
        private string v_ws_nfe_sec_consulta;
        private string v_ws_nfe_scan_NfeRecepcao;
        private string v_ws_nfe_scan_NfeRetRecepcao;
        private string v_ws_nfe_scan_NfeCancelamento;
        private string v_ws_nfe_scan_NfeInutilizacao;
        private string v_ws_nfe_scan_nfeConsultaNF;
        private string v_ws_nfe_scan_NfeStatusServico;
        private string v_ws_cce_scan_RecepcaoEvento;
        private string v_ws_nfe_sefaz_NfeRecepcao;
        private string v_ws_nfe_sefaz_NfeRetRecepcao;
        private string v_ws_nfe_sefaz_NfeCancelamento;
        private string v_ws_nfe_sefaz_NfeInutilizacao;
        private string v_ws_nfe_sefaz_nfeConsultaNF;
        private string v_ws_nfe_sefaz_NfeStatusServico;
        private string v_ws_nfe_sefaz_NFeCadconsultaCadastro;
        private string v_ws_cce_sefaz_RecepcaoEvento;
        /// <summary>
        /// Municipal service endpoints and the XML header text sit beside the state ones but are
        /// distinct strings with their own values.
        /// </summary>
        private string v_ws_nfse_prefeitura_nfse_envioRPS;
        private string v_ws_nfse_prefeitura_nfse_cancelamentoRPS;
        private string v_ws_nfse_cabecalho_xml_municipio;
        private string v_ws_nfe_sefaz_NFeAutorizacao;
        private string v_ws_nfe_sefaz_NFeRetAutorizacao;
        private string v_ws_nfe_scan_NFeAutorizacao;
        private string v_ws_nfe_scan_NFeRetAutorizacao;
        /// <summary>
        /// These production endpoint fields carry a v_ds_ws_ prefix, while the ones above use
        /// v_ws_. Searches by prefix need both forms to find all endpoints.
        /// </summary>
        private string v_ds_ws_nfce_prod_sefaz_NFceAutorizacao;
        private string v_ds_ws_nfce_prod_sefaz_NFceRetAutorizacao;
        private string v_ds_ws_nfce_prod_sefaz_NfceInutilizacao;
        private string v_ds_ws_nfce_prod_sefaz_nfceConsultaNF;
        private string v_ds_ws_nfce_prod_sefaz_NfceRecepcao;
        private string v_ds_ws_nfce_prod_sefaz_NfceStatusServico;
        private string v_ds_ws_nfse_prod_prefeitura_NfseStatusServico;
        private string v_ds_ws_nfse_prod_prefeitura_NfseEnvioProducao;
        private string v_ds_ws_nfse_prod_prefeitura_NfseEnvioHomologacao;
        private string v_ds_ws_nfse_prod_prefeitura_NfseCancelamento;

        #endregion

        /// <summary>
        /// Two key URLs, one per environment, plus a bool right after them. Which URL applies
        /// depends on how the flag is read; both strings are held regardless of its value.
        /// </summary>
        private string v_ds_url_prod_chave_nfce;
        private string v_ds_url_hom_chave_nfce;
        /// <summary>
        /// Defaults to false, so a freshly built object reports the non-homologation state until
        /// the flag is assigned.
        /// </summary>
        private bool v_fg_homologacao;
        private decimal v_nr_perc_extra_venda;
        private int v_cd_inventario;
        private string v_ds_inventario;
        private int v_nr_dias_bloqueio_cliente;
        private decimal v_nr_perc_juros;
        private bool v_fg_retem_iss;
        private bool v_fg_cd_contrato_automatico;
        /// <summary>
        /// The four hour-bank and DSR switches are independent bools. Any combination of them,
        /// including ones that exclude each other in practice, can be held.
        /// </summary>
        private bool v_ind_horas_extras_banco_horas;
        private bool v_ind_calcula_dsr;
        private bool v_ind_banco_horas_liquidado_mes;
        private bool v_ind_saldo_horas_cartao_ponto;
        /// <summary>
        /// A DataTable reference, null until assigned. A memberwise copy of the object shares the
        /// same table instance. Because DataTable is itself serializable, binary serialization
        /// writes the table's rows along with the object.
        /// </summary>
        private DataTable v_dt_api_banco;
        private decimal v_nr_aliquota_IOF;
        /// <summary>
        /// Typed as ApuracaoFiscal and never initialized here, so it holds that type's default
        /// value until assigned.
        /// </summary>
        private ApuracaoFiscal v_ind_regime_fiscal;
        private decimal v_nr_aliquota_icms_simples;
        private bool v_fg_backlog;
        private string v_ds_email_aviso_producao;
        private bool v_fg_faturamento_automatico;
        private bool v_fg_modelo_envase;
        private bool v_fg_contabiliza_receita_padrao_relatorio_orcamento;
        private int v_cd_conta_contabil_excessao;
        private string v_ds_conta_contabil_excessao;
        /// <summary>
        /// Commission and e-mail dispatch switches start false like the rest. The e-mail address
        /// strings that follow start null independently of whether dispatch is enabled.
        /// </summary>
        private bool v_fg_comissao_sobre_faturamento;
        private bool v_fg_dispara_emails;
        private bool v_fg_imprime_lotes_op_aberta;
        private string v_ds_email_aviso_financeiro;
        private string v_ds_email_aviso_pcp;
        private string v_ds_email_faturamento;
        private string v_ds_email_coordenacao_projeto;
        private string v_ds_email_pedido_venda_edi;
        private string v_ds_email_pedido_compra_edi;
        private bool v_fg_pedido_compra_codigo_barra;
        private bool v_fg_selecao_multipla_produtos_fat;
        private bool v_fg_contabiliza_comissao_produto;
        private bool v_fg_vpc_por_cliente;
        private bool v_fg_verificar_credito_pedido_venda;
        private bool v_fg_verificar_credito_iva;
        /// <summary>
        /// Explicit zero, identical to the default. A percentage applied while still zero yields
        /// zero, for example 0 percent of 5,000 is 0.
        /// </summary>
        private decimal v_nr_percentual_vpc = 0;
        /// <summary>
        /// Each expurgation flag covers a single item (IPI, ICMS ST, ICMS, PIS, COFINS, freight,
        /// expense, insurance, CSLL, IRPJ, the Simples rate, NF discount). Each is read on its own,
        /// and any subset can be true at the same time.
        /// </summary>
        private bool v_fg_comissao_expurgar_ipi;
        private bool v_fg_comissao_expurgar_icms_st;
        private bool v_fg_comissao_expurgar_icms;
        private bool v_fg_comissao_expurgar_pis;
        private bool v_fg_comissao_expurgar_cofins;
        private bool v_fg_comissao_expurgar_frete;
        private bool v_fg_comissao_expurgar_despesa;
        private bool v_fg_comissao_expurgar_seguro;
        private bool v_fg_comissao_expurgar_csll;
        private bool v_fg_comissao_expurgar_irpj;
        private bool v_fg_comissao_expurgar_aliquota_icms_epp_simples;
        private bool v_fg_comissao_expurgar_desconto_nf;
        private bool v_fg_pedido_venda_motivo_retorno;
        private bool v_fg_modelo_danfe;
        private bool v_fg_utiliza_pcp;
        private bool v_fg_desabilita_calculo_automatico_danfe;
        private bool v_fg_beneficiadora;
        private bool v_fg_beneficiada;
        private bool v_fg_isenta_ipi;
        private bool v_fg_permite_recebimento_parcial;
        /// <summary>
        /// The v_ind_ ints here and below hold indicator numbers whose meaning is not given by the
        /// declaration. Any int is accepted, including values no reader handles.
        /// </summary>
        private int v_ind_ordenacao_faturamento;
        /// <summary>
        /// This bool has no fg_ prefix, unlike the other flags; it is still an ordinary bool
        /// defaulting to false.
        /// </summary>
        private bool v_cobranca_boleto;
        private decimal v_vlr_boleto;
        /// <summary>
        /// Series and starting numbers for each document kind are separate ints, so the NF, NFC-e
        /// and RPS sequences never share a counter through these fields.
        /// </summary>
        private int v_nr_serie_nota_fiscal;
        private int v_nr_serie_nfce;
        private int v_nr_inicial_nfce;
        private int v_nr_serie_nota_fiscal_Rps;
        /// <summary>
        /// The field name spells fatutamento; use it exactly as written, since references elsewhere
        /// must match the identifier.
        /// </summary>
        private int v_condicao_fatutamento_automatico;
        private bool v_fg_retorna_faturamento_automatico;
        private bool v_fg_nota_fiscal_conjugada;
        private int v_nr_nota_fiscal_servico;
        private decimal v_nr_aliquota_irrf;
        private decimal v_nr_aliquota_csll;
        private string v_ds_suframa;
        private int v_ind_perfil;
        private int v_ind_atividade;
        /// <summary>
        /// The receipt number is an int, while the sequential number on the next line is a string.
        /// They cannot be compared directly without converting one of them.
        /// </summary>
        private int v_nr_numero_recebimento;
        private string v_nr_numero_sequencial;
        private bool v_fg_confirmacao_pagamento;
        private bool v_fg_confirmacao_recebimento;
        /// <summary>
        /// Accounts-receivable and exchange-rate switches are independent bools with the usual
        /// false default.
        /// </summary>
        private bool v_fg_conta_receber_arredonda_valor_parcela;
        private bool v_fg_conta_receber_filtro_filial;
        private bool v_fg_utiliza_cotacao_dolar_dia;
        private int v_nr_nota_fiscal_Rps;
        private bool v_fg_desconto_cliente_percentual_reais;
        private bool v_fg_permite_contabilizar_comissao_executivo_representante;
        private bool v_fg_importacao_desoneracao;
        private bool v_fg_dados_euro_di;
        private bool v_fg_controle_qualidade_replica_analise;
        private bool v_fg_analise_qualidade_movimentacao_parcial;
        private bool v_fg_controle_qualidade_sac;
        private bool v_fg_controle_qualidade_ordem_entrada;
        private bool v_fg_utiliza_skip_lote;
        private bool v_fg_verifica_saida_veiculo;
        private bool v_fg_utiliza_reserva_produto_folha_picking;
        /// <summary>
        /// A decimal percentage for the picking gross-weight calculation. At 0 it contributes
        /// nothing to any weight it is applied to.
        /// </summary>
        private decimal v_nr_perc_calculo_peso_bruto_picking;
        private bool v_fg_carrega_disponibilidade;
        /// <summary>
        /// Profile codes for driver and weighing checker are ints starting at 0, so both read the
        /// same value until assigned.
        /// </summary>
        private int v_cd_perfil_motorista;
        private int v_cd_perfil_conferente_pesagem;

        #region CONTADOR
        private string v_ds_nome_contabilista;
        private string v_nr_cpf_contabilista;
        private string v_nr_crc_contabilista;
        private string v_nr_cnpj_contabilista;
        private string v_ds_bairro_contabilista;
        private string v_nr_cep_contabilista;
        private string v_ds_endereco_contabilista;
        private string v_nr_numero_contabilista;
        private string v_ds_complemento_contabilista;
        private string v_nr_telefone_contabilista;
        private string v_nr_fax_contabilista;
        private string v_ds_email_contabilista;
        private int v_nr_codigo_municipio_contabilista;
        private string v_ds_UF_contabilista;
        private string v_ds_cidade_contabilista;
        #endregion
        /// <summary>
        /// An int code, so any leading digits that are zero are not kept, unlike the string tax
        /// situation codes declared earlier.
        /// </summary>
        private int v_nr_CSOSN;
        /// <summary>
        /// Both zeros are explicit but equal to the decimal default. A fee or fine added while
        /// still zero leaves the total unchanged.
        /// </summary>
        private decimal v_vlr_montagem_carga = 0;
        private decimal v_vlr_multa = 0;
        private bool v_fg_banco_por_parcela;
        /// <summary>
        /// Initialized to 5, so a new instance reports 5 days even if nothing ever assigns it.
        /// After binary deserialization the stored value is used instead, because initializers do
        /// not run then.
        /// </summary>
        private int v_nr_dias_protesto = 5;
        private int v_nr_financeiro_qtde_dias_multa;
        /// <summary>
        /// Version values are strings. Comparing them as text is character by character, so "4.00"
        /// and "4.0" are not equal even if they denote the same version.
        /// </summary>
        private string v_nr_versao_nfe;
        /// <summary>
        /// Special product codes 2 to 4 follow the unnumbered v_cd_produto_especial declared
        /// earlier. They are four separate ints, not an array.
        /// </summary>
        private int v_cd_produto_especial2;
        private int v_cd_produto_especial3;
        private int v_cd_produto_especial4;
        private int v_cd_tipo_endereco_contrato;
        private string v_ds_marca_padrao;
        /// <summary>
        /// Protected rather than private, so derived classes can read and write these fields
        /// directly. The explicit false equals the default.
        /// </summary>
        protected bool v_fg_tipo_faturamento = false;
        protected bool v_fg_tipo_nfse = false;
        private bool v_fg_produto_st = false;
        private bool v_fg_debita_estoque_expedicao = false;
        private bool v_fg_imprime_lote_nf = false;
        private bool v_fg_fiscal_carga_automatica_notas = false;
        /// <summary>
        /// Starts at 1 rather than 0, so a new instance's first CT-e number is 1 before any value
        /// is assigned.
        /// </summary>
        private int v_nr_inicial_cte = 1;
        private int v_nr_serie_cte;
        /// <summary>
        /// NSU values are held as strings. Text comparison orders them by character, so "9" sorts
        /// after "10" unless both are padded to the same length, such as "09" and "10".
        /// </summary>
        private string v_nr_maximo_nsu;
        private string v_nr_ultimo_nsu;
        private string v_nr_maximo_nsu_cte;
        private string v_nr_ultimo_nsu_cte;
        /// <summary>
        /// The enum member is cast to int at initialization, so the field holds the underlying
        /// number. Readers must cast back to enBaseCalculoComissao. Any int fits, including numbers
        /// that match no defined member.
        /// </summary>
        protected int v_ind_base_calculo_comissao = (int)enBaseCalculoComissao.ItemNota;
        protected int v_ind_base_calculo_comissao_supervisor = (int)enBaseCalculoComissao.ItemNota;
        protected bool v_fg_apresenta_nome_empresa_relatorios_comissao = false;
        protected bool v_fg_permite_selecionar_tipo_comissao_executivo = false;
        /// <summary>
        /// Same pattern as the commission base: holds (int)enApuracaoComissao.Geral until assigned,
        /// and any other int value can replace it.
        /// </summary>
        protected int v_ind_apuracao_comissao = (int)enApuracaoComissao.Geral;
        protected bool v_fg_comissao_supervisor = false;
        /// <summary>
        /// The remaining protected commission switches start false explicitly, which matches the
        /// default.
        /// </summary>
        protected bool v_fg_gera_contas_pagar_comissao = false;
        private string v_ds_instrucao_caixa;
        private int v_cd_inventario_site;
        /// <summary>
        /// A single string. Its content and format are not checked by the declaration, and it is
        /// null until assigned.
        /// </summary>
        private string v_ds_conexao;
        private int v_ind_tipo_integracao;
        private int v_cd_executivo_conta;
        private int v_cd_endereco_entrega_site;
        private string v_ds_endereco_informado_site;
        private bool v_fg_comissao_valor_sem_desconto_adicional;
        /// <summary>
        /// The explicit false matches the default. Unlike the protected flags above, this one is
        /// private, so derived classes cannot touch it.
        /// </summary>
        private bool v_fg_comissao_dividida = false;
        private int v_cd_inventario_externo;
        private int v_cd_inventario_feira;
        private int v_cd_logistica_pedido_logistica_inventario;
        private string v_ds_observacao_anexo_a;
        private string v_ds_observacao_anexo_b;
        private string v_ds_clf;
        private bool v_fg_grupoI;
        private bool v_fg_grupoII;
        private bool v_fg_grupoIII;
        private bool v_fg_grupoIV;
        private bool v_fg_grupoV;
        private bool v_fg_grupoVI;
        private bool v_fg_grupoVII;
        private bool v_fg_grupoVIII;
        private bool v_fg_grupoIX;
        private string v_ds_descricao_grupoIX;
        private string v_ds_informacoes_complementares;
        private string v_ds_grupo_principal;
        private string v_ds_alvara;
        private string v_ds_certificado_vistoria;
        private int v_nr_regiao_militar;
        private string v_ds_certificado_reg_cadastral;
        /// <summary>
        /// DateTime fields default to DateTime.MinValue, year 1. That is below the lower bound of
        /// SQL Server's datetime type, so an unassigned value passed to such a column unchanged is
        /// rejected by the server.
        /// </summary>
        private DateTime v_dt_validade_certificado;
        private int v_cd_cargo_responsavel;
        private string v_ds_cargo_responsavel;
        private bool v_fg_efetua_licenca;
        private int v_cd_categoria_produto_controlado;
        /// <summary>
        /// CC-e and cancellation versions are strings, kept apart from the NF-e version field; each
        /// compares only as text.
        /// </summary>
        private string v_nr_versao_cce;
        private string v_nr_versao_canc_nfe;
        private bool v_fg_gera_cod_barras_xml_nfe;
        private bool v_fg_inventario_pedido_venda;
        private bool v_fg_inventario_faturamento;
        private bool v_fg_relatorio_pedido_venda_oc_cliente;
        private bool v_fg_relatorio_pedido_venda_base_dolar;
        private bool v_fg_relatorio_pedido_venda_forma_pagamento;
        private bool v_fg_relatorio_pedido_venda_vencimentos;
        private bool v_fg_relatorio_pedido_venda_informacao_kit;
        /// <summary>
        /// Partial-billing, per-item inventory and the printing switches that follow are all
        /// independent bools starting false.
        /// </summary>
        private bool v_fg_faturamento_parcial;
        private bool v_fg_inventario_por_item;
        private bool v_fg_utiliza_expedicao_personalizada;
        private bool v_fg_desconto_adicional_relatorio_romaneio;
        private bool v_fg_imprime_cabecalho_picking_todas_paginas;
        private bool v_fg_imprime_cabecalho_pedido_venda_todas_paginas;
        private bool v_fg_imprime_codigo_barra_picking;
        private bool v_fg_apresenta_endereco_entrega_romaneio;
        private bool v_fg_bonificado_total_relatorio_pedido_venda;
        private bool v_fg_permite_ordem_producao_parcial_no_pedido_venda;
        private bool v_fg_bloqueia_pedido_venda_produto_sem_estoque;
        private bool v_fg_replica_endereco_faturamento;
        private bool v_fg_ordem_pedido_digitacao;
        #region RECEBIMENTO
        private decimal v_nr_tolerancia_maxima_permitida_expedicao;
        private decimal v_nr_desconto_pedido_venda;
        private bool v_fg_obriga_data_recebimento;
        private bool v_fg_utiliza_cfop_especifico_por_item_pedido_compra;
        private bool v_fg_visualizar_unidade_medida_pedido_compra;
        /// <summary>
        /// Eight observation strings are numbered 1 to 8 rather than held in a collection; each is
        /// null until assigned.
        /// </summary>
        private string v_ds_observacao1;
        private string v_ds_observacao2;
        private string v_ds_observacao3;
        private string v_ds_observacao4;
        private string v_ds_observacao5;
        private string v_ds_observacao6;
        private string v_ds_observacao7;
        private string v_ds_observacao8;
        /// <summary>
        /// Receiving tolerance is a decimal separate from the expedition tolerance above. At 0, any
        /// difference at all exceeds it.
        /// </summary>
        private decimal v_nr_tolerancia_maxima_permitida_recebimento;
        private bool v_fg_permite_tolerancia_recebimento;
        private int v_ind_numeracao_pedido_compra;
        private bool v_fg_atualiza_preco_materia_prima;
        private bool v_fg_atualiza_preco_materia_prima_encargos;
        private bool v_fg_atualiza_preco_materia_prima_ipi;
        private bool v_fg_atualiza_custo_materia_prima_pedido_compra;
        private bool v_fg_atualiza_preco_produto_pedido_compra_icmsst;
        private bool v_fg_utiliza_servico_pedido_compra;
        private bool v_fg_utiliza_fci;
        private int v_ind_consolidacao;
        private int v_ind_expedicao;
        private bool v_fg_ordena_picking_endreco_wms;
        private bool v_fg_expedicao_codigo_barra_unitario;
        private bool v_fg_expedicao_codigo_barra_dun14;
        private bool v_fg_expedicao_codigo_barra_ean_caixa;
        private bool v_fg_atualiza_automaticamente_origem_merc_icms_receb_pedido_compra;
        /// <summary>
        /// Explicit zero for the coefficient, equal to the decimal default. Any product computed
        /// with it while unassigned is 0.
        /// </summary>
        private decimal v_coeficiente_fci = 0;
        private bool v_fg_tipo_etiqueta;
        /// <summary>
        /// This field lacks the v_ prefix used everywhere else, but it is an ordinary private bool
        /// defaulting to false. Refer to it exactly as named.
        /// </summary>
        private bool fg_calcula_automaticamente_valor_saida_mercadoria_para_fci;
        private bool v_fg_caixa_fracionada_para_produtos;
        private int v_ind_data_previsao;
        private bool v_fg_permite_visualizar_grid_mp_campo_valor_mo;
        private bool v_fg_utiliza_valor_mao_de_obra_produto;
        private bool v_fg_utiliza_tolerancia_no_valor_do_recebimento;
        private bool v_fg_utiliza_tolerancia_fornecedor;
        private bool v_fg_utiliza_tolerancia_produto_pedido_compra;
        private bool v_fg_permite_receber_itens_sem_nota;
        /// <summary>
        /// An int indicator for the purchase-order product search type, 0 until assigned.
        /// </summary>
        private int v_ind_tipo_pesquisa_produto_pedido_compra;
        #endregion
        private bool v_fg_pedido_compra_rateio_empresa;
        private bool v_fg_gera_orcamento_sem_itens;
        private bool v_fg_mrp_utiliza_lote_sa_para_pa;
        private bool v_fg_mrp_ops_semiacabadoautomatico;
        private bool v_fg_forca_venda_bloqueio_financeiro;
        private bool v_fg_utiliza_kit;
        private bool v_fg_permite_pesquisa_multipla_produto_kit;
        private bool v_fg_numeracao_codigo_produto;
        private bool v_fg_utiliza_prefixo_produto;
        private bool v_fg_pesquisa_palavra_chave_produto;
        private bool v_fg_utiliza_prefixo_materia_prima;
        private bool v_fg_apresenta_formulacao_mp;
        private bool v_fg_permite_codigo_automatico_mp;
        private bool v_fg_utiliza_programa_afiliado;
        private bool v_fg_permite_formulacao_maior;
        private bool v_fg_autoriza_cliente_sac;
        private bool v_fg_motivo_anvisa;
        private int v_cd_usuario_padrao_sac;
        private int v_cd_perfil_tecnico_sac;
        private string v_ds_usuario_padrao_sac;
        private string v_ds_email_padrao_sac;
        private string v_ds_titulo_email_padrao_sac;
        private bool v_fg_atualiza_produto_cliente;
        private bool v_fg_utiliza_tabela_preco_diferenciada;
        private bool v_fg_repete_data_entrega;

        /// <summary>
        /// Synchronization type, FTP endpoint, credentials and folder paths are plain strings, null
        /// until assigned. Nothing in the declarations validates the paths.
        /// </summary>
        private string v_tipo_sincronizacao;
        private string v_endereco_ftp;
        private string v_usuario_ftp;
        private string v_senha_ftp;
        private string v_pasta_ftp_pedido;
        private string v_pasta_ftp_produto;
        private string v_pasta_local_estoque;
        private string v_pasta_local_produto;
        private string v_pasta_local_pedido;
        #region E-COMMERCE
        private bool v_fg_controle_estoque_ecommerce;
        private string v_cd_seguranca_ws;
        private bool v_fg_erp_exporta_ecommerce;
        private int v_ind_executivo_venda_padrao_ecommerce;
        private int v_ind_ordenacao_etiqueta_ecommerce;
        private int v_cd_cargo_executivo_venda_padrao_ecommerce;
        private string v_ds_cargo_executivo_venda_padrao_ecommerce;
        private int v_cd_perfil_executivo_venda_padrao_ecommerce;
        private int v_cd_regiao_executivo_venda_padrao_ecommerce;
        private string v_ds_perfil_executivo_venda_padrao_ecommerce;
        private string v_ds_regiao_executivo_venda_padrao_ecommerce;
        /// <summary>
        /// Merchant establishment numbers are strings, one per acquirer, so leading zeros in them
        /// are preserved.
        /// </summary>
        private string v_nr_estabelecimento_matriz_cielo;
        private string v_nr_estabelecimento_matriz_rede_card;
        private string v_nr_estabelecimento_matriz_amex;
        private string v_nr_estabelecimento_matriz_stone;
        /// <summary>
        /// Default document-type codes per payment method are separate ints, each 0 until assigned.
        /// </summary>
        private int v_cd_tipo_documento_padrao_boleto;
        private int v_cd_tipo_documento_padrao_cartao;
        private int v_cd_tipo_documento_padrao_deposito;
        private int v_cd_tipo_documento_padrao_cartao_debito;
        private int v_cd_tipo_documento_padrao_debito_conta;
        /// <summary>
        /// Each platform switch in this region is an independent bool. Nothing in the declarations
        /// makes them mutually exclusive, so several can be true at once, and every reader has to
        /// decide which one takes precedence.
        /// </summary>
        private bool v_fg_multiplos_ecommerce_mesma_plataforma;
        private bool v_fg_tipo_plataforma_ecommerce_salesforce;
        private string v_ds_usuario_api_salesforce;
        private string v_ds_senha_api_salesforce;
        private string v_ds_token_api_salesforce;
        private string v_ds_url_api_salesforce;
        private int v_cd_tipo_regiao_padrao_ecommerce;
        private bool v_fg_tipo_plataforma_ecommerce_woocommerce;
        private string v_ds_consumer_key_woocommerce;
        private string v_ds_consumer_secret_woocommerce;
        /// <summary>
        /// The D_loja_virtual fields keep the mixed-case identifier as written; use them exactly so
        /// references match.
        /// </summary>
        private string v_ds_app_key_D_loja_virtual;
        private string v_ds_login_D_loja_virtual;
        private string v_ds_senha_D_loja_virtual;
        private string v_ds_url_D_loja_virtual;
        private string v_ds_url_woocommerce;
        /// <summary>
        /// The last-import date defaults to DateTime.MinValue until assigned, so a filter using it
        /// as a lower bound matches every date.
        /// </summary>
        private DateTime v_dt_importacao_pedido_ecommerce;
        private string v_ds_categoria_integracao_ecommerce;
        private int v_cd_condicao_faturamento_padrao_ecommerce;
        private bool v_fg_libera_filtro_pesquisa_pedido_venda_ecommerce;
        private bool v_fg_tipo_plataforma_ecommerce_interno;
        private bool v_fg_tipo_plataforma_ecommerce_magento;
        private bool v_fg_tipo_plataforma_ecommerce_vtex;
        private bool v_fg_tipo_plataforma_ecommerce_tray;
        private bool v_fg_tipo_plataforma_ecommerce_loja_integrada;
        private bool v_fg_tipo_plataforma_ecommerce_D_loja_virtual;
        private bool v_fg_tipo_plataforma_ecommerce_tray_corp;
        private string v_ds_chave_api_LojaIntegrada;
        private string v_ds_chave_aplicacao_LojaIntegrada;
        private string v_ds_usuario_api_magento;
        private string v_ds_chave_api_magento;
        private int v_cd_banco_padrao_ecommerce;
        private bool v_fg_banco_padrao_ecommerce;
        /// <summary>
        /// Payment-day offsets per payment service are ints; at 0 they add no days.
        /// </summary>
        private int v_nr_dias_pagto_pagseguro;
        private int v_nr_dias_pagto_paypal;
        private int v_nr_dias_pagto_bcash;
        private int v_cd_tipo_cliente_ecommerce;
        private int v_cd_regiao_cliente_padrao_ecommerce;
        private string v_ds_email_envio_pedido_ecommerce;
        private string v_ds_login_acesso_webservice_vtex;
        private string v_ds_login_acesso_webservice_tray;
        private string v_ds_login_acesso_webservice_tray_corp;
        private string v_ds_senha_acesso_webservice_vtex;
        private string v_ds_senha_acesso_webservice_tray;
        private string v_ds_senha_acesso_webservice_tray_corp;
        private int v_cd_id_loja_tray;
        private string v_ds_url_webservice_interno;
        private string v_ds_url_webservice_magento;
        private string v_ds_url_webservice_vtex;
        private string v_ds_url_webservice_tray;
        private string v_ds_url_webservice_tray_corp;
        /// <summary>
        /// Three service timer values are ints that start at 0. The declaration states no unit.
        /// </summary>
        private int v_nr_timer_servico_pedido_venda;
        private int v_nr_timer_servico_produto;
        private int v_nr_timer_servico_estoque;
        private int v_cd_usuario_padrao_servico_ecommerce;
        private string v_ds_caminho_infosuite;
        private bool v_fg_pokayoke;
        private bool v_fg_controle_pesagem_envase;
        private bool v_fg_producao_parcial;
        private bool v_fg_bloqueia_pesagem_falta_estoque;
        private bool v_fg_inventario_ordem_producao;
        private bool v_fg_quantidade_perda_informada;
        private bool v_fg_produzir_quantidade_itens;
        private bool v_fg_utiliza_numeracao_lote;
        /// <summary>
        /// Report version handling uses a bool, a DateTime defaulting to MinValue and a version
        /// string; the three are independent.
        /// </summary>
        private bool v_fg_utiliza_versao_relatorio_ordem_producao;
        private DateTime v_dt_revisao_relatorio_ordem_producao;
        private string v_nr_versao_relatorio_ordem_producao;
        private bool v_fg_utiliza_versao_formula_ordem_producao;
        private bool v_fg_utiliza_controle_rendimento;
        private bool v_fg_verifica_ops_envase;
        private bool v_fg_utiliza_fase_producao_personalizada;
        private bool v_fg_controla_validade_mes;
        private bool v_fg_reserva_ordem_producao;
        private bool v_fg_utiliza_reserva_lote_op;
        private bool v_fg_nome_materia_prima_romaneio_pesagem;
        private bool v_fg_utiliza_retencao;
        /// <summary>
        /// Three MRP switches are protected, so derived classes see them, and they are explicitly
        /// false.
        /// </summary>
        protected bool v_fg_mrp_tipo_estoque_calculo = false;
        protected bool v_fg_mrp_considera_mrp_aberto = false;
        protected bool v_fg_mrp_considera_requisicoes_aberto = false;
        private bool v_fg_dt_inicio_producao;
        #endregion
        private bool v_fg_producao_empenho_conciliacao;
        private int v_cd_producao_inventario_empenho;
        private bool v_fg_producao_racionalizar_semiacabados;
        private bool v_fg_modelo_calculo_preco_sugerido_venda;
        private bool v_fg_calculo_markup;
        private bool v_fg_atualiza_preco_venda_preco_sugerido;
        private bool v_fg_atualiza_preco_venda_intermediario_semiacabado;
        private bool v_fg_utiliza_caixa_fracionada_para_produtos;
        private bool v_fg_utiliza_lote;
        private bool v_fg_representante_comercial;
        private bool v_fg_relacionar_cliente_fornecedor;
        private bool v_fg_relacionar_produto_fornecedor;
        private bool v_fg_classificar_produto_por_colecao;
        private bool v_fg_define_tipo_segmento;
        private bool v_fg_permite_inclusao_novos_produtos_orcamento;
        private bool v_fg_permitir_aprovacao_parcial_orcamento;
        private bool v_fg_permite_informar_oc_cliente_orcamento_aprovado;
        private bool v_fg_libera_filtro_pesquisa_codigo_pedido_venda_orcamento;
        private bool v_fg_libera_filtro_pesquisa_ordem_servico_orcamento;
        private bool v_fg_libera_filtro_pesquisa_segmento_orcamento;
        private bool v_fg_gera_automatico_ordem_servico;
        private bool v_fg_visualizar_codigos_pv_os_oc_item;
        private bool v_fg_libera_filtro_pesquisa_codigo_orcamento_pedido_venda;
        private bool v_fg_libera_filtro_pesquisa_ordem_compra_pedido_venda;
        private bool v_fg_libera_filtro_pesquisa_ordem_servico_pedido_venda;
        private bool v_fg_visualizar_os_status_para_produto;
        private bool v_fg_libera_filtro_pesquisa_codigo_pedido_venda_ordem_servico;
        private bool v_fg_libera_filtro_pesquisa_codigo_orcamento_ordem_servico;
        private bool v_fg_libera_filtro_pesquisa_codigo_desenho_cliente_ordem_servico;
        private bool v_fg_libera_filtro_pesquisa_codigo_ordem_compra_ordem_servico;
        private bool v_fg_libera_filtro_pesquisa_segmento_ordem_servico;
        private bool v_fg_gera_nova_estrutura_materiais_procedimentos_produto_ordem_servico;
        private bool v_fg_libera_filtro_pesquisa_codigo_ordem_servico_requisicao_compra;
        private bool v_fg_libera_filtro_pesquisa_codigo_pedido_venda_requisicao_compra;
        private bool v_fg_libera_filtro_pesquisa_periodo_requisicao_compra;
        private bool v_fg_permite_alterar_situacao_requisicao;
        private bool v_fg_permite_visualizar_grid_os_posicao_desc_especificacao_dimensao_valor;
        private bool v_fg_permite_adptar_requisicao_compra_lanc_cotacao_geracao_auto_pedido_compra;
        private bool v_fg_permite_visualizar_os_posicao_consulta_pedido_compra;
        private bool v_fg_permite_vincular_os_posicao_recebimento;
        private bool v_fg_controla_estoque_produto_materiaprima_os_posicao;
        private bool v_fg_debita_estoque_estrutura;
        private string v_ds_segmento_empresa;
        private bool v_fg_efetua_calculo_fiscal_pedido_venda;
        private bool v_fg_apresenta_calculo_fiscal_produto_pedido_venda;
        private int v_cd_empresa_admin;
        private bool v_fg_controla_cliente_indicou_novo_cliente;
        private bool v_fg_define_tipo_cliente_multiplo;
        private bool v_fg_utiliza_politica_modelo_comercial_captacao_pedido_venda;
        private bool v_fg_utiliza_politica_promocao_captacao_pedido_venda;
        private bool v_fg_utiliza_politica_plano_recebimento_captacao_pedido_venda;
        private bool v_fg_utiliza_politica_entrega_captacao_pedido_venda;
        private bool v_fg_utiliza_politica_programa_milha_captacao_pedido_venda;
        private int v_cd_tipo_abrangencia_padrao_cadastro_modelo_comercial;
        private int v_cd_tipo_abrangencia_padrao_cadastro_promocao;
        private int v_cd_tipo_abrangencia_padrao_cadastro_plano_recebimento;
        private int v_cd_tipo_abrangencia_padrao_cadastro_politica_entrega;
        private int v_cd_tipo_abrangencia_padrao_cadastro_programa_milha;
        private string v_ds_tipo_abrangencia_padrao_cadastro_modelo_comercial;
        private string v_ds_tipo_abrangencia_padrao_cadastro_promocao;
        private string v_ds_tipo_abrangencia_padrao_cadastro_plano_recebimento;
        private string v_ds_tipo_abrangencia_padrao_cadastro_politica_entrega;
        private string v_ds_tipo_abrangencia_padrao_cadastro_programa_milha;
        /// <summary>
        /// The production-order print and manual-lot switches are protected and explicitly false.
        /// </summary>
        protected bool v_fg_ordem_producao_imprime_procedimento = false;
        protected bool v_fg_ordem_producao_imprime_controle_qualidade = false;
        protected bool v_fg_ordem_producao_permite_lote_manual = false;
        /// <summary>
        /// Decimal-place counts default to 2, 10 and 2. System.Decimal supports scales up to 28, so
        /// all three are within range.
        /// </summary>
        protected int v_nr_ordem_producao_quantidade_casas_decimais_formula = 2;
        protected int v_nr_faturamento_manual_quantidade_casas_decimais = 10;
        protected bool v_fg_utiliza_casas_decimais_impressao_nfe = false;
        protected int v_nr_ordem_producao_quantidade_casas_decimais_custo = 2;
        /// <summary>
        /// Protected bools without an initializer still start false, exactly like the explicit ones
        /// above.
        /// </summary>
        protected bool v_fg_etiqueta_transportadora_imprime_quantidade_total;
        protected bool v_fg_controle_abifra;
        protected bool v_fg_faturamento_imprime_lote;
        private bool v_fg_conta_receber_gera_previsao_expedicao;
        private int v_ind_ordem_producao_tipo_impressao_materiais;
        private bool v_fg_apresenta_gera_pre_faturamento_pedido_venda;
        private bool v_fg_picking_quebra_linha_por_lote;
        private bool v_fg_picking_imprime_codigo_barra_lote;
        private bool v_fg_orcamento_finaliza_proposta;
        private bool v_fg_utiliza_pagamento_evento;
        private bool v_fg_financeiro_canhoto_boleto;
        private bool v_fg_utiliza_carga_tributaria_media_mg;
        private bool v_fg_replica_pedido_venda_matriz;
        private string v_ds_base_destino_pedido_venda_replicado;
        /// <summary>
        /// Replication target is held as both a string and an int code. Setting one does not update
        /// the other.
        /// </summary>
        private int v_cd_base_destino_pedido_venda_replicado;
        private bool v_fg_permite_vincular_codigo_os_requisicao_compra;
        private bool v_fg_permite_aumentar_linhas_paginacao_materia_prima;
        private bool v_fg_permite_aumentar_linhas_paginacao_produto;
        private bool v_fg_permite_qtde_dias_padrao_entrega;
        private bool v_fg_permite_dia_semana_entrega;
        private bool v_fg_permite_anexar_arquivos_produto;
        private int v_nr_quantidade_dias_janela_necessidade_compra;
        private bool v_fg_permite_gerar_necessidade_compra;
        private bool v_fg_permite_alerta_falta_estrutura_produto;
        private string v_ds_email_aviso_falta_estrutura_produto;
        private bool v_fg_gera_contas_receber_emissao_nfs;
        private bool v_fg_permite_inclusao_fornecedor_carga_nfe;
        private bool v_fg_permite_inclusao_produto_carga_nfe;
        private bool v_fg_permite_produto_interno;
        private bool v_fg_permite_data_prazo_compra;
        private bool v_fg_requisicao_compra_carrega_ultimo_valor;
        private bool v_fg_assina_sincroniza_automatico_pedido_venda_pdv;
        private bool v_fg_faturamento_automatico_pedido_venda_pdv;
        private bool v_fg_utilizar_modelo_pdv_feira;
        /// <summary>
        /// The three explicit zeros match the int default; a code of 0 is what readers see before
        /// assignment.
        /// </summary>
        private int v_cd_inventario_padrao_pdv = 0;
        private int v_cd_operacao_fiscal_nfe_conjugada_estadual = 0;
        private int v_cd_operacao_fiscal_nfe_conjugada_interestadual = 0;
        private bool v_fg_pedido_venda_lancamento_financeiro_aprovacao;
        private bool v_fg_pedido_venda_status_transportadora;
        private bool v_fg_pedido_venda_aprovacao_financeira;
        private int v_cd_executivo_conta_orcamento;
        private bool v_fg_cubagem_produto;
        private bool v_fg_cubagem_embalagem;
        private string v_nr_codigo_produto_padrao;
        private int v_cd_tipo_documento_cheque;
        private int v_cd_financeiro_cheque_situacao_padrao;
        private int v_cd_financeiro_cheque_situacao_uso_pagamento;
        private int v_cd_tipo_documento_cheque_terceiros;
        private decimal v_nr_aliquota_pis_retencao;
        private decimal v_nr_aliquota_cofins_retencao;
        private bool v_fg_permite_incluir_custo_por_fornecedor;
        private bool v_fg_utiliza_preco_formulacao;
        private bool v_fg_seleciona_categoria;
        private bool v_fg_seleciona_fornecedor;
        private bool v_fg_alerta_email_followup;
        private bool v_fg_utiliza_tabela_preco_executivo_representante;
        private bool v_fg_seleciona_subcategoria;
        private bool v_fg_baixa_conta_automatico_pdv;
        private string v_ds_caminho_arquivo_anexo_pedido_compra;
        private bool v_fg_permite_anexar_arquivos_materia_prima;
        private bool v_fg_projeto_metodo_custeio;
        private bool v_fg_wms_selecionar_categoria;
        private bool v_fg_wms_cubagem_endereco;
        private bool v_fg_apresenta_endereco_wms_produto_mp;
        private bool v_fg_usar_wms;
        private bool v_fg_expedicao_wms;
        private int v_cd_endereco_transitorio_padrao;
        private string v_nr_versao_nfe_2;
        private int v_ind_wms_tipo_rota;
        private bool v_fg_permite_informar_codigo_cliente;
        private bool v_fg_permite_informar_codigo_fornecedor;
        private int v_cd_conta_contabil_ecommerce;
        private string v_ds_conta_contabil_ecommerce;
        private bool v_fg_imprime_embalagens_impressao_op;
        private bool v_fg_EfetuaCalculoMateriaPrimaPedidoVenda;
        private bool v_fg_utiliza_frete;
        private bool v_fg_utiliza_politica_promocao_produto_quantidade;
        private bool v_fg_utiliza_politica_entrega_quantidade;
        private bool v_fg_utiliza_politica_plano_recebimento_quantidade;
        private bool v_fg_utiliza_politica_programa_milhas_valor;
        private int v_nr_dias_validade_credito;
        private int v_cd_tipo_cliente_sac;
        private bool v_fg_contabiliza_comissao_faixa_valores;
        private bool v_fg_utiliza_modelo_tipo_pedido_venda;
        private bool v_fg_permite_alerta_estoque_minimo;
        private string v_ds_email_envio_alerta_estoque_minimo;
        private string v_ds_corpo_email_personalizado;
        private string v_ds_assunto_email_personalizado;
        private bool v_fg_utiliza_inclusao_kit_ou_itens_kit_pedido_venda;
        private bool v_fg_permite_cadastro_qtde_dias_validade_boleto;
        private bool v_fg_utiliza_politica_jurosmulta_pagamento_boleto;
        private bool v_fg_alertar_tracking;
        private bool v_fg_alertar_retorno_pv;
        private bool v_fg_controla_kit_separado_faturamento;
        private bool v_fg_controla_acessorio_kit_separado_faturamento;
        private bool v_fg_apresenta_acessorio_embalagem_pedido_venda;
        /// <summary>
        /// Explicit zero boleto fine percentage; the discount decimal after it has no initializer
        /// but also starts at 0.
        /// </summary>
        private decimal v_nr_percentual_multa_boleto = 0;
        private decimal v_nr_financeiro_desconto_vencimento;
        private bool v_fg_importa_lista_contato_ws_email_marketing;
        private string v_ds_url_ws_email_marketing;
        private string v_ds_usuario_acesso_ws_email_marketing;
        private string v_ds_senha_acesso_ws_email_marketing;

        private bool v_fg_controla_itens_kit_expedicao;
        private bool v_fg_agrupa_itens_kit_expedicao;
        private bool v_fg_controla_kit_expedicao_faturamento;
        private bool v_fg_permite_cadastro_transportadora_a_retirar;
        private bool v_fg_inclusao_dinamica_pedido_venda;
        private bool v_fg_trazer_produtos_preco_nao_zerado;
        private bool v_fg_expurga_icms_entrada_pedido_compra;
        private bool v_fg_libera_pedido_producao;
        private bool v_fg_permite_promocao_multipla;

        /// <summary>
        /// Return and devolution operation codes come in estadual and interestadual pairs. Each
        /// side of a pair is its own int, so assigning one leaves the other at 0.
        /// </summary>
        private int v_cd_operacao_fiscal_devolucao_mercadoria_industrializada_estadual;
        private int v_cd_operacao_fiscal_devolucao_mercadoria_industrializada_interestadual;
        private int v_cd_operacao_fiscal_devolucao_compras_estadual;
        private int v_cd_operacao_fiscal_devolucao_compras_interestadual;
        private int v_cd_operacao_fiscal_devolucao_mercadoria_nao_industrializada_estadual;
        private int v_cd_operacao_fiscal_devolucao_mercadoria_nao_industrializada_interestadual;
        private int v_cd_operacao_fiscal_retorno_mercadoria;
        private int v_ind_tipo_codigo_pedido_venda_pdv;
        private bool v_fg_utiliza_pedido_venda_vinculado_ordem_entrada;
        private bool v_fg_ignora_alcada_envia_pedido_compra_aprovacao;
        private bool v_fg_nao_utiliza_controle_qualidade_produto_acabado;
        private bool v_fg_bloqueia_expedicao;
        private bool v_fg_apresenta_embalagem_ordem_producao;
        private bool v_fg_apresenta_embalagem_rotulagem;
        private bool v_fg_ocultar_percentual_impressao_op;
        private bool v_fg_calcula_IPI_sobre_frete;
        private int v_cd_modelo_comercial_ecommerce;
        private int v_nr_codigo_identificador_categoria_padrao_vtex;
        private int v_cd_modelo_comercial_especifico_profissional_estetica_ecommerce;
        private bool v_fg_utiliza_servico_integracao_ecommerce;
        private int v_cd_plano_recebimento;
        private bool v_fg_considerar_rateio_frete_custo_materia_prima;
        private bool v_fg_recebimento_expurgar_icms_simples_custo;
        private bool v_fg_recebimento_expurgar_pis_custo;
        private bool v_fg_recebimento_expurgar_cofins_custo;
        private bool v_fg_recebimento_creditar_icmsst_custo;
        private bool v_fg_imprime_marca;
        private bool v_fg_obriga_vincular_nota_recebimento_pedido_compra;
        private bool v_fg_permite_editar_valor_unitario_recebimento;
        private bool v_fg_vincula_valor_unitario_recebimento;
        private bool v_fg_imprime_acessorios_pedido_venda;
        private bool v_fg_soma_valor_acessorio_valor_produto_pv;
        private bool v_fg_imprime_numero_op_pedido_venda;
        private bool v_fg_utiliza_orcamento_pedido_venda;
        private bool v_fg_permite_visualizar_orcamento_aberto_ec;
        private bool v_fg_efetivar_orcamento_itens_com_estoque;
        /// <summary>
        /// Category and operation codes here are ints starting at 0, alongside independent PDV and
        /// printing switches.
        /// </summary>
        private int v_cd_categoria_materia_prima_acessorio;
        private bool v_fg_cobra_st_venda_consumo_nao_contribuinte;
        private int v_cd_operacao_fiscal_outra_uf;
        private bool v_fg_permite_utilizar_tabela_preco_PDV;
        private int v_cd_tipo_documento_cartao_credito;
        private bool v_fg_permite_observacao_comercial_pdv;
        private bool v_fg_imprime_icms_st_ipi_pv;
        private bool v_fg_permite_debitar_de_varios_lotes_na_pesagem;
        private bool v_fg_apresenta_reator_abrir_op;
        private bool v_fg_apresenta_inventario_produto_abrir_op;
        private bool v_fg_carregar_lote_sugerido_pesagem;
        private bool v_fg_permite_sugerir_lote_por_inventario_pesagem;
        private bool v_fg_permite_informar_quantidade_decimal_rotulagem;
        private int v_nr_quantidade_casas_decimais_relatorio_pesagem;
        private bool v_fg_nao_imprimi_criterios_qualidade_microbiologico_laudo_analise;
        private bool v_fg_apuracao_sped_recebimento_emissao;
        private bool v_fg_permitir_consulta_pv_mes;
        private bool v_fg_utiliza_conta_reduzida;
        private bool v_fg_utiliza_integracao_contabil;
        private bool v_fg_permite_fechamento_mensal_banco;
        /// <summary>
        /// Multa, juros, desconto and frete accounts repeat the code and description pairing,
        /// declared as four codes followed by four descriptions. Antecipação has a code but no
        /// matching description.
        /// </summary>
        private int v_cd_conta_contabil_multa;
        private int v_cd_conta_contabil_juros;
        private int v_cd_conta_contabil_desconto;
        private int v_cd_conta_contabil_frete;
        private int v_cd_financeiro_conta_contabil_antecipacao;
        private string v_ds_conta_contabil_multa;
        private string v_ds_conta_contabil_juros;
        private string v_ds_conta_contabil_desconto;
        private string v_ds_conta_contabil_frete;
        private string v_ds_email_envio_emissao_nfe;
        private bool v_fg_imprime_inventario_etiqueta_recebimento;
        private bool v_fg_imprime_NF_etiqueta_recebimento;
        private bool v_fg_calcula_valor_real_producao;
        private bool v_fg_permite_imprimir_lote_op;
        private bool v_fg_buscar_fabricacao_semi_acabado_apontamento;
        private bool v_fg_ultiliza_valor_produto_promocao_validade_PV;
        private bool v_fg_apresenta_estoque_produto_pesq_PV;
        private bool v_fg_troca_posicao_descricao_centro_custo;
        private bool v_fg_fixar_inventario_picking;
        private bool v_fg_fixar_inventario_producao;
        private bool v_fg_ordem_producao_serial_number_lote;
        private bool v_fg_apresentar_colunas_relatorio_comissao_analitico;
        private bool v_fg_considerar_data_despesa_ao_gerar_parcelas_cp;
        private bool v_fg_permite_endereco_na_etiqueta_da_transportadora;
        private bool v_fg_nao_apresentar_lote_dos_itens_nao_pesados_na_impressao_op;
        private bool v_fg_permite_liberaracao_comercial_sem_estoque;
        private bool v_fg_permite_enviar_producao_no_pv_n_vezes;
        private bool v_fg_verifica_numeracao_cheque;
        private bool v_fg_apresenta_dados_CR_romaneio;
        private bool v_fg_bloqueia_itens_vencidos_pesagem;
        private bool v_fg_utiliza_vlr_em_reias_fechamento_mensal;
        private bool v_fg_carrega_obs_cliente_conta_receber;
        private bool v_fg_permite_pesquisa_dinamica_produto_pv;
        private int v_cd_categoria_produto_semi_acabado;
        private int v_cd_categoria_produto_pecas_manutencao;
        private int v_cd_financeiro_empresa_sacador_avalista;
        private int v_cd_categoria_produto_intermediario;
        private int v_cd_categoria_produto_promocional;
        private int v_cd_tipo_producao_serial;
        private bool v_fg_apresenta_formula_custo_dolar_dia;
        private bool v_fg_apresenta_codigo_mapa_produto;
        private bool v_fg_utiliza_acessorios_opcionais_kit;
        private bool v_fg_ordena_pesquisa_produto_alfanumerico;
        private bool v_fg_produto_calcula_automatico_insumos_terceirizacao;
        /// <summary>
        /// Initialized to the upper limit of SQL Server's smalldatetime type, so it can serve as a
        /// ceiling that such a column will accept. It is serialized and restored like any other
        /// field.
        /// </summary>
        private DateTime v_dt_maxima_sql_server = new DateTime(2079, 06, 06);
        private int v_cd_categoria_produto;
        private bool v_fg_calcula_comissao_categoria_faturamento;
        private bool v_fg_permite_faturamento_automatico_picking;
        private bool v_fg_pedido_venda_lanca_frete_primeira_parcela;
        private bool v_fg_pedido_venda_quantidade_expedida;
        private bool v_fg_pedido_venda_faturamento_partilhado_clientes;
        private bool v_fg_expedicao_pre_picking;
        private bool v_fg_utiliza_reserva_pre_picking;
        private bool v_fg_estoque_prepicking_debita_estoque;
        private bool v_fg_picking_celular_envia_faturamento;
        private bool v_fg_producao_relaciona_fases_padrao;
        private bool v_fg_permite_fatura_assina_sincroniza_automatico_picking_pv_intercompany;
        private string v_ds_database_destino_intercompany;
        /// <summary>
        /// An int indicator for the intercompany unit value, 0 until assigned.
        /// </summary>
        private int v_ind_valor_unitario_intercompany;
        private bool v_fg_liberacao_automatica_margem;
        /// <summary>
        /// A decimal percentage threshold; at its default of 0, any margin at or above zero meets
        /// it.
        /// </summary>
        private decimal v_nr_porcentagem_minima_liberacao_pedido_automatico;
        private int v_ind_situacao_transporte_pv;
        private bool v_fg_permitir_caixa_fracianada_pedido_compra;
        private bool v_fg_permite_calcular_pedido_compra;
        private bool v_fg_permite_incluir_pedido_compra_de_outros_pedidos;
        private bool v_fg_considerar_desconto_pedido_compra_valor_custo;
        private bool v_fg_permite_utilizar_conferencia_cega;
        private bool v_fg_obriga_recebimento_conferencia_cega;
        private bool v_fg_permite_utilizar_produto_plano;
        private bool v_fg_bloqueia_pagamento_cheque_situacao_paga;
        /// <summary>
        /// The returned and paid cheque situation codes are separate ints. Both start at 0, so they
        /// are equal until assigned.
        /// </summary>
        private int v_cd_situacao_cheque_devolvido;
        private int v_cd_situacao_cheque_pago;
        private bool v_fg_calcula_impostos_sem_desconto_pedido_venda;
        private bool v_fg_utiliza_pedido_amostra;
        private bool v_fg_permite_decimais_pedido_venda;
        private bool v_fg_permite_multiplas_codicacao_faturamento_pv;
        private bool v_fg_permite_rateio_contas_pagar_receber;
        private bool v_fg_permite_conceder_desconto_boleto;
        private bool v_fg_permite_conceder_desconto_total_pv;
        private int v_cd_operacao_fiscal_amostra_estadual;
        private int v_cd_operacao_fiscal_amostra_interestadual;
        private bool v_fg_seleciona_produtos_bonificados_expedicao;
        private bool v_fg_utiliza_vencimento_nota_entrada_recebimento_pedido_compra;
        private int v_cd_operacao_fiscal_padrao_programa_afiliado;
        private int v_cd_operacao_fiscal_padrao_programa_afiliado_interestadual;
        private bool v_fg_utiliza_nfc;
        private string v_nr_token_codigo_seguranca_contribuinte;
        private string v_ds_codigo_seguranca_contribuinte;
        private bool v_fg_utiliza_nfc_cpf;
        private string v_ds_webservice_homol_consulta_qrcode_nfc;
        private string v_ds_webservice_producao_consulta_qrcode_nfc;
        private bool v_fg_danfe_nfc_completa;
        private bool v_fg_calcula_PIS_COFINS_sobre_frete;
        private bool v_fg_utiliza_packing;
        private bool v_fg_apresenta_folha_picking_pedido_venda;
        private bool v_fg_apresenta_endereco_cliente_folha_picking;
        private bool v_fg_valida_dados_picking_confirmacao;
        private bool v_fg_apresenta_logo_romaneio;
        private string v_ds_observacao_orcamento_pedido_venda;
        private int v_cd_centro_custo_transferencia;
        private bool v_fg_utiliza_rateio_automatico_entrada_pedido_compra;
        /// <summary>
        /// The ten-decimal-place switches are one bool per area (purchase order, sales order, raw
        /// material, product, projects, stock, production order), each read independently.
        /// </summary>
        private bool v_fg_utiliza_dez_casas_decimais_pedido_compra;
        private bool v_fg_projeto_calcula_st;
        private bool v_fg_projeto_apresenta_operadores;
        private bool v_fg_apresenta_materia_prima_pedido_compra;
        private bool v_fg_utiliza_dez_casas_decimais_pedido_venda;
        private bool v_fg_utiliza_dez_casas_decimais_materia_prima;
        private bool v_fg_utiliza_dez_casas_decimais_produto;
        private bool v_fg_utiliza_dez_casas_decimais_projetos;
        private bool v_fg_utiliza_dez_casas_decimais_estoque;
        private bool v_fg_utiliza_dez_casas_decimais_ordem_producao;
        private bool v_fg_informa_tipo_loja_pesquisa_pedido_venda;
        private bool v_fg_efetua_expedicao_pedido_venda_relacionado;
        private bool v_fg_logistica_montagem_carga_peso;
        private bool v_fg_assina_sincroniza_automatico;
        private bool v_fg_integra_pobreza_perc_difal;
        private bool v_fg_vlr_produto_bcimcs_difal;
        private bool v_fg_utiliza_exportacao;
        private bool v_fg_utiliza_consignacao;
        private bool v_fg_permite_alterar_apresentacao_imposto_recolhido_substituicao;
        private bool v_fg_exibe_produtos_faturamento_pedido_venda;
        private bool v_fg_informar_dados_produtos_faturamento_pedido_venda;
        private bool v_fg_imprime_descricao_cliente_itens_retorno;
        private bool v_fg_permite_informar_precos_itens_kit;
        private bool v_fg_permite_informar_precos_itens_kit_por_produto;
        private bool v_fg_permite_informar_tabela_preco_valores_itens_kit;
        private string v_ds_email_aviso_aprovacao_pedido_compra;
        private bool v_fg_adiciona_numero_nota_documento_valor_adicional;
        private bool v_fg_gera_conta_pagar_frete;
        private bool v_fg_utiliza_gnre;
        private bool v_fg_utiliza_check_list_ordem_producao;
        private bool v_fg_permite_EDI_ordem_saida_ordem_entrada;
        private string v_ds_site;
        private string v_ds_email_empresa;
        private bool v_fg_permite_gerar_codigo_produto_especificacao_tecnica;
        private bool v_fg_utiliza_diluicao_explicito;
        private bool v_fg_consolida_diluicao_ordem_producao;
        private bool v_fg_permite_partilhar_ordem_producao;
        private bool v_fg_permite_situacao_tributaria_nao_contribuinte;
        private bool v_fg_utiliza_encapsulamento;
        private bool v_fg_carregar_cliente_balcao_automatico_pdv;
        private bool v_fg_utiliza_verificacao_fidelidade_comercial;
        private bool v_fg_bloqueia_pv_cliente_inadimplente;
        private bool v_fg_utiliza_verificacao_credito_cliente;
        private bool v_fg_utiliza_liberacao_automatica_pedido_venda;
        private bool v_fg_permite_duplicar_linha_ordem_producao;
        private bool v_fg_calcula_st_tipo_atividade_cliente;
        private bool v_fg_retorno_pedido_venda_ordem_producao_pendente;
        private bool v_fg_cfop_retorno_mercadoria_conta_ordem;
        private bool v_fg_pagamento_royalties;
        private bool v_fg_atribui_comissao_tabela_preco;
        private bool v_fg_utiliza_razao_social;
        /// <summary>
        /// This store code is declared as decimal, not int or string. Integer-looking values are
        /// kept exactly, but fractional values are accepted too.
        /// </summary>
        private decimal v_cd_loja_payzen;
        private string v_ds_ambiente_payzen;
        private bool v_fg_modo_captura_payzen;
        private string v_ds_assunto_email_payzen;
        private string v_ds_corpo_email_payzen;
        private int v_nr_quantidade_dias_captura_payzen;
        private string v_ds_certificado_payzen;
        private bool v_fg_apenas_inventario_cliente_retorno_mercadoria;
        private bool v_fg_associa_todos_executivo_cliente;
        private bool v_fg_gerar_previsao_pagamento_pedido_compra;
        private bool v_fg_bloqueia_pedido_venda_cliente;
        private bool v_fg_apresenta_estoque_produto_pesq_PDV;
        private bool v_fg_imprime_codigo_cliente_itens_retorno;
        private bool v_fg_exibir_todas_parcelas_impressao_nfe;
        private bool v_fg_rastreamento_lote_nfe;
        private bool v_fg_devolucao_estorno_comissao;
        private bool v_fg_devolucao_valor;
        private bool v_fg_devolucao_cancelamento_contas_receber;
        private bool v_fg_devolucao_credito_posterior;
        private bool v_fg_devolucao_troca;
        private bool v_fg_devolucao_aprovacao;
        private int v_ind_devolucao_movimentacao_estoque;
        private bool v_fg_gerencia_credito_cliente;
        private bool v_fg_contabiliza_valor_por_caixa;
        private bool v_fg_incluir_PDV_apenas_caixa_aberto;
        private bool v_fg_utiliza_tabela_preco_comum_pdv;
        private string v_nr_codigo_postagem;
        private bool v_fg_lote_expedicao_bebida;
        private bool v_fg_permite_transferencia_inventario_terceiros;
        private bool v_fg_estoque_lote_prefixo_categoria;
        private bool v_fg_estoque_inventario_cfop;
        private bool v_fg_estoque_alerta_minimo_pv;
        private bool v_fg_utiliza_nota_servico;
        private bool v_fg_mostra_descricao_CQ;
        private bool v_fg_gera_conta_pagar_xml;
        private bool v_fg_exibe_embalagem_conferencia;
        private bool v_fg_carrega_fci_pelo_recebimento;
        private bool v_fg_informar_fase_op_no_procedimento;
        private bool v_fg_cria_linha_mao_de_obra_automatico_tercerizacao;
        private string v_nr_cnpj_adicional_xml;
        private bool v_fg_apresenta_valor_cfop_observacoes_nf;
        private bool v_fg_apresenta_descricao_adicional_produto_nf;
        private bool v_fg_utiliza_brinde_produto_do_kit;
        private bool v_fg_email_orcamento_pedido_compra;
        private bool v_fg_permite_sugerir_lotes_ordem_saida;
        private bool v_fg_bloqueia_sugestao_lote_vencido;
        private bool v_fg_soma_frete_destinatario_total_recebimento;
        private bool v_fg_utiliza_cookies_expedicao;
        private bool v_fg_calcula_caixas_automaico_picking;
        private bool v_fg_calcula_tempo_separacao_conferencia;
        private bool v_fg_exibicao_especifica_acessorio_kit;
        private bool v_fg_imprime_unidade_op;
        private bool v_fg_imprime_ficha_pesagem_manual;
        private bool v_fg_utiliza_modulo_produto_pv;
        private bool v_fg_utiliza_multiplos_descontos_conta_receber;
        private decimal v_nr_peso_por_caixa = 0;
        private bool v_fg_bloqueia_condicao_faturamento_pedido;
        private bool v_fg_permite_abertura_automatica_op_semiacabado;
        private bool v_fg_permite_abertura_op_semiacabado_individual;
        private bool v_fg_permite_informar_usuario_conferente_pesagem;
        private bool v_fg_utiliza_op_para_controle_producao_terceiros;
        private bool v_fg_utilizar_casas_decimais_no_item_do_kit;
        private int v_cd_tipo_documento_emissao_boleto;
        private bool v_fg_utiliza_multiplos_descontos_conta_pagar;
        private bool v_fg_exibe_quantidade_itens_categoria_pv;
        private bool v_fg_exibe_cond_fat_form_pag_cliente_pv;
        private bool v_retorna_pv_status_retornado;
        private bool v_fg_permite_alterar_tabela_preco_pv;
        private bool v_fg_vencimento_apenas_dias_uteis;
        private bool v_fg_considerar_ordem_cronologica_cheque_conta_receber_pagar;
        private bool v_fg_financeiro_boleto_automatico_faturamento;
        private bool v_fg_financeiro_sacadoravalista;
        private bool v_fg_utiliza_verificacao_credito_procob;
        private bool v_fg_bloqueio_automatico_credito_cliente;
        /// <summary>
        /// The PF score minimum is an int initialized to 750, while the next field is a decimal
        /// also set to 750. Assigning an int literal to a decimal is exact, so both read as exactly
        /// 750 until changed.
        /// </summary>
        private int v_nr_score_minimo_aprovacao_credito_pf = 750;
        private decimal v_nr_perc_score_minimo_aprovacao_credito_pf = 750;
        /// <summary>
        /// Initialized to 13 and 750 respectively. A new instance reports these values until they
        /// are overwritten, and after binary deserialization the stored values take their place.
        /// </summary>
        private int v_nr_classificacao_risco_credito_pj = 13;
        private decimal v_ind_inadimplencia_pj = 750;
        private string v_ds_autenticacao_procob;
        private bool v_fg_utiliza_checkin_checkout_rota;
        private int v_cd_tipo_cliente_externo_app;
        private bool v_fg_informacoes_financeiras_app;
        private bool v_fg_utilizar_produto_presente;
        private int v_cd_operacao_fiscal_presente_estadual;
        private int v_cd_operacao_fiscal_presente_interestadual;
        private bool v_fg_utiliza_cotacao_pedido_venda;
        private bool v_fg_utiliza_calculo_ST_modificada;
        private bool v_fg_utiliza_calculo_Difal_ST_modificado;
        private bool v_fg_utiliza_comissao_pelo_produto;
        private bool v_fg_utiliza_valor_custo_para_bonificado;
        private bool v_fg_gerar_creditos_cheques_recebidos_maior_que_parcela;
        private bool v_fg_estorna_conta_receber_nf_devolucao;
        /// <summary>
        /// The single and double approval switches are independent, so both can be true. The daily
        /// approval amount is a decimal starting at 0.
        /// </summary>
        private bool v_fg_remessa_pagamento_utiliza_alcada_aprovacao;
        private bool v_fg_remessa_pagamento_utiliza_dupla_alcada_aprovacao;
        private decimal v_vlr_remessa_pagamento_aprovacao_diaria;
        private bool v_fg_financeiro_canhoto_assinatura_cliente;
        private bool v_fg_financeiro_restringe_acesso_banco;
        private bool v_fg_financeiro_ficha_analitica_aberto;
        private string v_ds_token_integracao;

        private string v_ds_token_enotas;

        private bool v_fg_instituicao_ensino;
        private bool v_fg_utiliza_api_cobranca;

        private string v_ds_secret_key_enotas;
        private string v_ds_secret_key_salesforce;
        private string v_ds_senha_certificado_digital;
        private bool v_fg_nao_permitir_abertura_op_sem_materiais;
        private int v_cd_tipo_anexo_pipefy;
        private bool v_fg_expurga_piscofins_base_icms;
        private bool v_fg_faturamento_bonificacao_compra;
        private string v_ds_observacao_pv;
        private bool v_fg_pedido_venda_apresenta_modo_geracao_financeiro;
        private bool v_fg_assinar_notas_separadamente;
        private bool v_fg_quebra_linha_emissao_nfe_lote;
        private bool v_fg_DANFe_omite_valor_produto_detalhado;
        private bool v_fg_nao_gera_valor_frete_DANFe;
        private bool v_fg_imprime_etiqueta_ecommerce_automaticamente_picking;
        private bool v_fg_imprime_etiqueta_logistica_formato_zpl;
        private bool v_fg_apresenta_etiqueta_tela;
        private bool v_fg_nfe_informar_ciencia;
        private bool v_fg_nfe_confirmar_operacao_automaticamente;
        private string v_ds_nfe_emails_notificacao_manifestacao;
        private bool v_fg_utiliza_correios_sigep;
        private string v_ds_sigep_usuario_SIGEP;
        private string v_ds_logistica_roteirizador_chave_maps;
        private string v_ds_logistica_email_google_maps;
        private string v_ds_sigep_senha_SIGEP;
        private string v_ds_sigep_cartao_postagem;
        private string v_ds_sigep_numero_contrato;
        private string v_ds_sigep_cod_administrativo;
        private string v_ds_sigep_codigo_servico;
        private bool v_fg_apresenta_perda_individual_formulacao;
        private bool v_fg_ordem_producao_dinamica;
        private bool v_fg_utiliza_filtro_picking_list_impressa;
        private bool v_fg_utiliza_WMS_expedicao;
        private int v_ind_tipo_selecao_wms;
        private string v_ds_pasta;
        private int v_cd_operacao_fiscal_orcamento_estadual;
        private int v_cd_operacao_fiscal_orcamento_interestadual;
        private int v_cd_operacao_fiscal_orcamento_estadual_ST;
        private int v_cd_operacao_fiscal_orcamento_interestadual_ST;
        private bool v_fg_orcamento_gera_contas_receber;
        private bool v_fg_envia_cobranca_automatica;
        private string v_ds_cobranca_assunto;
        private string v_ds_cobranca_texto;
        /// <summary>
        /// Reminder offsets are five separate ints, three before and two after the due date. Each
        /// starts at 0 and none is held in an array.
        /// </summary>
        private int v_nr_cobranca_dias_antecedencia_1;
        private int v_nr_cobranca_dias_antecedencia_2;
        private int v_nr_cobranca_dias_antecedencia_3;
        private int v_nr_cobranca_dias_posterior_1;
        private int v_nr_cobranca_dias_posterior_2;
        private bool v_fg_apresenta_previsoes_producao_reposicao_interna;
        private bool v_fg_pedido_venda_abre_pdf_liberacao;
        private int v_ind_packing_selecao_produto;
        /// <summary>
        /// Grid line counts default to 0 like every int; anything that pages with them gets zero
        /// rows per page until they are assigned.
        /// </summary>
        private int v_nr_financeiro_receber_linhas_grid;
        private int v_nr_alert_documentos_dias_antecedencia;
        private int v_nr_financeiro_pagar_linhas_grid;
        private bool v_fg_financeiro_bloqueio_pedido_analise_credito;
        private int v_cd_financeiro_conta_contabil_pis;
        private int v_cd_financeiro_conta_contabil_cofins;
        private int v_cd_financeiro_conta_contabil_csll;
        private int v_cd_financeiro_conta_contabil_irrf;
        private int v_cd_financeiro_conta_contabil_inss;
        private int v_cd_financeiro_conta_contabil_iss;
        private int v_cd_financeiro_conta_contabil_pai_vendas;
        private bool v_fg_wms_nao_controla_lote;
        private bool v_fg_financeiro_boleto_destacavel;
        private bool v_fg_pedido_compra_st_pagar_individual;
        private int v_nr_linhas_materia_prima;
        private bool v_fg_pedido_venda_utiliza_tipo;
        private bool v_fg_seguranca_manter_logado;
        private bool v_fg_seguranca_senha_complexa;
        /// <summary>
        /// The password change interval is an int that starts at 0, independent of the switches on
        /// either side of it.
        /// </summary>
        private int v_nr_seguranca_prazo_troca;
        private bool v_fg_seguranca_troca_senha;
        private string v_ds_estoque_emails_estoque_vencer;
        private int v_nr_estoque_alerta_qtde_dias_a_vencer;
        private bool v_fg_producao_calcula_qtde_embalada;
        private bool v_fg_producao_utiliza_if;
        private bool v_fg_producao_op_produto_semi_acabado;
        private bool v_fg_compra_custos_marginais;
        private bool v_fg_forca_venda_apresenta_tabela_preco;
        private bool v_fg_importacao_rastreabilidade;
        private bool v_fg_cadastro_impressao_docs;
        private bool v_fg_qualidade_impressao_docs;
        private bool v_fg_cadastro_anexos_prazo_documentos;
        private string v_ds_corpo_email_envio_documentos;
        private bool v_fg_cadastro_cliente_passa_aprovacao;
        private bool v_fg_cliente_bloqueio_credito_grupo;
        private bool v_fg_cadastro_fornecedor_passa_aprovacao;
        private bool v_fg_qualidade_itens_vencidos;
        private bool v_fg_qualidade_uso_garantia;
        private bool v_fg_utiliza_apontamento_separado_controle_qualidade;
        private bool v_fg_pedido_venda_multiplos;
        private bool v_fg_pedido_venda_efetua_reserva;
        private bool v_fg_pedido_venda_diluicao;
        private bool v_fg_produto_ficha_seguranca;
        private bool v_fg_produto_calculo_peso_volume;
        private bool v_fg_cadastro_pesquisa_codigo_cliente;
        private bool v_fg_requisicao_compra_controle_aprovacao;
        private bool v_fg_requisicao_compra_apresentar_imposto;
        private bool v_fg_req_compra_aprovacao;
        private bool v_fg_pedido_compra_recebimento_apresentar_rastro;
        private bool v_fg_pedido_compra_rateio_itens;
        private bool v_fg_pedido_compra_rateio_debita_estoque;
        /// <summary>
        /// An untyped ArrayList, null until assigned. Items come out as object and must be cast by
        /// readers, and serializing the object only succeeds if every item in the list is
        /// serializable.
        /// </summary>
        private ArrayList v_arr_categorias_vendas;
        private bool v_fg_conta_pagar_associa_di;
        private bool v_fg_cadastro_controle_placa;
        private bool v_fg_pedido_compra_custos_marginais_momento;
        private bool v_fg_pedido_venda_importacao_calculo;
        private string v_ds_importacao_chave_client_id;
        private string v_ds_importacao_senha_client_secret;
        private string v_ds_senha_certificado_digital_despachante;
        private bool v_fg_pv_selecao_itens_vendidos;
        /// <summary>
        /// Industrialization operation codes are explicitly 0 for both the estadual and
        /// interestadual cases, matching the int default.
        /// </summary>
        private int v_cd_operacao_fiscal_industrializacao = 0;
        private int v_cd_operacao_fiscal_industrializacao_interestadual = 0;

        /// <summary>
        /// The expense-expurgation switch and its decimal percentage are independent. A non-zero
        /// percentage is still held when the switch is false.
        /// </summary>
        private bool v_fg_comissao_expurgar_despesas;
        private decimal v_nr_comissao_percentual_despesa;

        /// <summary>
        /// Constant routine names. Being const, the text is inlined at compile time wherever it is
        /// used, so renaming the routine requires changing and recompiling this value.
        /// </summary>
        private const string c_pr_carregar = "pr_configuracao_seleciona";
        private const string c_pr_gravar = "pr_configuracao_grava";
        /// <summary>
        /// A separate routine name from the general load above, held in its own constant so the two
        /// reads stay distinct.
        /// </summary>
        private const string c_pr_carregar_nfe = "pr_admin_carrega_parametros_nfe";
        private const string c_pr_configuracao_atualiza_numero_nfs = "pr_configuracao_atualiza_numero_nfs";////Rotina para realizar a atualização sequencial das nfs
    }
}
