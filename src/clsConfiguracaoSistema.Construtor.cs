/*
 * Gives the configuration fields of clsConfiguracaoSistema a known starting value when an instance
 * is created. The one parameterless constructor mostly picks the value by the field's type:
 * string.Empty for text, false for flags, Int32.MinValue for integer codes and counts,
 * Decimal.MinValue for rates and amounts, DateTime.MinValue for dates, and a new empty ArrayList
 * for the sales categories. A few fields break that pattern and start at true, at 0 or at an
 * ApuracaoFiscal member. No statement reads another field or takes input, so the assignments can
 * be reordered freely.
 */
using System;

namespace lormero.Negocio {
	/// <summary>
	/// Classe de negócio para os atributos da tabela configuracao_sistema
	/// </summary>
	public partial class clsConfiguracaoSistema : clsBase, Interfaces.IclsConfiguracaoSistema {

		/// <summary>
		/// C# implicitly calls clsBase's parameterless constructor before this body runs, so any
		/// value the base leaves in one of these fields is replaced here. The body takes no
		/// arguments and only stores constants. The instance holds the values below until other
		/// code assigns new ones.
		/// </summary>
		public clsConfiguracaoSistema() {
			/// Variavéis de memoria
			this.v_arr_categorias_vendas = new System.Collections.ArrayList();
			// Text settings start as string.Empty rather than null, so Length, Trim or
			// concatenation work on a fresh instance. A test for an unset value has to look for
			// the empty string; for example, string.IsNullOrEmpty(v_ds_pasta) is true at this
			// point.
			this.v_ds_pasta = string.Empty;
			// Flags start false, so each behaviour they guard is off on a fresh instance. The two
			// flags that start true are noted where they are set.
			this.v_fg_apresenta_perda_individual_formulacao = false;
			this.v_fg_ordem_producao_dinamica = false;
			this.v_fg_orcamento_finaliza_proposta = false;
			// This index, like v_ind_ordenacao_faturamento, v_ind_expedicao and
			// v_ind_packing_selecao_produto, starts at 0 rather than at Int32.MinValue, which most
			// other v_ind_ fields use. A check that compares against Int32.MinValue would treat
			// these four as already holding a value.
			this.v_ind_ordem_producao_tipo_impressao_materiais = 0;
			this.v_fg_apresenta_gera_pre_faturamento_pedido_venda = false;
			this.v_fg_picking_quebra_linha_por_lote = false;
			this.v_fg_bonificado_total_relatorio_pedido_venda = false;
			this.v_fg_picking_imprime_codigo_barra_lote = false;
			this.v_fg_ordem_producao_imprime_previsao_materiais = false;
			this.v_fg_efetua_calculo_fiscal_pedido_venda = false;
			this.v_fg_apresenta_calculo_fiscal_produto_pedido_venda = false;
			
			// WebService NFSe
			this.v_ws_nfse_cabecalho_xml_municipio = string.Empty;
			this.v_ws_nfse_prefeitura_nfse_envioRPS = string.Empty;
			this.v_ws_nfse_prefeitura_nfse_cancelamentoRPS = string.Empty;

			// WebService SEC
			this.v_ws_nfe_sec_envia = string.Empty;
			this.v_ws_nfe_sec_consulta = string.Empty;

			// WebService SCAN
			this.v_ws_nfe_scan_NfeRecepcao = string.Empty;
			this.v_ws_nfe_scan_NfeRetRecepcao = string.Empty;
			this.v_ws_nfe_scan_NfeCancelamento = string.Empty;
			this.v_ws_nfe_scan_NfeInutilizacao = string.Empty;
			this.v_ws_nfe_scan_nfeConsultaNF = string.Empty;
			this.v_ws_nfe_scan_NfeStatusServico = string.Empty;

			// CTe Novo WebService
			this.v_ws_cte_sefaz_CteRecepcao = string.Empty;
			this.v_ws_cte_sefaz_CteQrCode = string.Empty;
			this.v_ws_cte_sefaz_CteConsultaCT = string.Empty;
			this.v_ws_cte_sefaz_CteEvento = string.Empty;
			this.v_ws_cte_sefaz_CteStatusServico = string.Empty;
			// Int32.MinValue is -2147483648. Numbering derived from it before a real value is
			// stored comes out negative: v_nr_inicial_cte + 1 gives -2147483647, and
			// v_nr_inicial_cte - 1 wraps to 2147483647 in an unchecked context or throws
			// OverflowException in a checked one.
			this.v_nr_serie_cte = Int32.MinValue;
			this.v_nr_inicial_cte = Int32.MinValue;

			// NFe Novo WebService
			this.v_ws_nfe_sefaz_NfeRecepcao = string.Empty;
			this.v_ws_nfe_sefaz_NfeRetRecepcao = string.Empty;
			this.v_ws_nfe_sefaz_NfeCancelamento = string.Empty;
			this.v_ws_nfe_sefaz_NfeInutilizacao = string.Empty;
			this.v_ws_nfe_sefaz_nfeConsultaNF = string.Empty;
			this.v_ws_nfe_sefaz_NfeStatusServico = string.Empty;
			this.v_ws_nfe_sefaz_NFeCadconsultaCadastro = string.Empty;

			// CCe NFe Novo WebService
			this.v_ws_cce_sefaz_RecepcaoEvento = string.Empty;
			this.v_ws_cce_scan_RecepcaoEvento = string.Empty;

			// One of only two flags in this constructor that start true; the other is
			// v_fg_obriga_data_recebimento. A fresh instance reports this mode as on until the
			// field is set to false.
			this.v_fg_homologacao = true;
			// Percentages and amounts of type decimal start at Decimal.MinValue, about -7.9 x
			// 10^28. Decimal arithmetic always checks for overflow, so
			// v_nr_perc_alcada_pedido_compra - 1 throws OverflowException, while multiplying it by
			// 0.5 returns a large negative number without any error.
			this.v_nr_perc_alcada_pedido_compra = Decimal.MinValue;
			this.v_fg_materia_prima_fornecedor = false;
			// Code fields start at Int32.MinValue rather than 0, so if 0 is assigned later it can
			// still be told apart from the starting value by comparing against Int32.MinValue.
			this.v_cd_dominio_categoria_produto = Int32.MinValue;
			this.v_cd_dominio_categoria_mp_embalagem = Int32.MinValue;
			this.v_nr_modalidade_BC_ICMS = Int32.MinValue;
			this.v_cd_situacao_tributaria = Int32.MinValue;
			// Code fields and their ds_ description fields start as matching pairs, Int32.MinValue
			// with string.Empty; here that is v_cd_situacao_tributaria with
			// v_ds_situacao_tributaria, and below v_cd_unidade_medida with v_ds_unidade_medida.
			this.v_ds_situacao_tributaria = string.Empty;
			this.v_ds_unidade_medida = string.Empty;
			this.v_cd_unidade_medida = Int32.MinValue;
			this.v_nr_perc_reducao_base_icms = Decimal.MinValue;
			this.v_nr_perc_iva = Decimal.MinValue;
			this.v_nr_origem = Int32.MinValue;
			// These three codes are strings, so they start as string.Empty, not Int32.MinValue
			// like v_cd_situacao_tributaria above. Because they are text, a value stored here
			// keeps its leading zeros.
			this.v_nr_ST_IPI = string.Empty;
			this.v_nr_ST_COFINS = string.Empty;
			this.v_nr_ST_PIS = string.Empty;
			this.v_fg_utiliza_formulario_seguranca = false;
			// Each cost-centre code in this block is paired with a ds_ text that starts empty:
			// comissao, lancamentos_financeiros, pdv and ecommerce.
			this.v_cd_centro_custo_comissao = Int32.MinValue;
			this.v_ds_centro_custo_comissao = string.Empty;
			this.v_cd_centro_custo_lancamentos_financeiros = Int32.MinValue;
			this.v_ds_centro_custo_lancamentos_financeiros = string.Empty;
			this.v_cd_centro_custo_pdv = Int32.MinValue;
			this.v_ds_centro_custo_pdv = string.Empty;
			this.v_cd_centro_custo_ecommerce = Int32.MinValue;
			this.v_ds_centro_custo_ecommerce = string.Empty;
			// The e-mail recipient fields start empty. Code that sends mail from them on a fresh
			// instance has no address to use.
			this.v_ds_email_comprador = string.Empty;
			this.v_ds_email_envio_alerta_aviso_transferencia = string.Empty;
			this.v_ds_email_alerta_documentos_vencer = string.Empty;
			// Integer day counts like this one start at Int32.MinValue.
			// DateTime.Today.AddDays(v_nr_floating_bancario) would throw
			// ArgumentOutOfRangeException, because the result would fall before DateTime.MinValue.
			this.v_nr_floating_bancario = Int32.MinValue;
			this.v_nr_crq = Int32.MinValue;
			this.v_ds_conta_contabil_desp_operacionais = string.Empty;
			this.v_ds_conta_contabil_desp_vendas = string.Empty;
			this.v_ds_conta_contabil_desp_tributarias = string.Empty;
			// The account codes come after their ds_ descriptions in this block, but each code
			// still has its matching text: operacionais, tributarias and vendas.
			this.v_cd_conta_contabil_desp_operacionais = Int32.MinValue;
			this.v_cd_conta_contabil_desp_tributarias = Int32.MinValue;
			this.v_cd_conta_contabil_desp_vendas = Int32.MinValue;
			this.v_nr_dia_pagto_comissao = Int32.MinValue;
			this.v_cd_conta_contabil_comissao = Int32.MinValue;
			this.v_cd_tipo_documento_comissao = Int32.MinValue;
			// While both curve limits hold Decimal.MinValue, a test such as value >
			// v_vlr_curva_limite_a is true for every decimal except Decimal.MinValue itself. So on
			// a fresh instance any classification against these limits puts every value above both
			// of them.
			this.v_vlr_curva_limite_c = Decimal.MinValue;
			this.v_vlr_curva_limite_a = Decimal.MinValue;
			this.v_cd_conta_contabil_cliente = Int32.MinValue;
			this.v_cd_conta_contabil_despesa_vendas = Int32.MinValue;
			this.v_cd_conta_contabil_materia_prima = Int32.MinValue;
			this.v_cd_conta_contabil_gasolina = Int32.MinValue;
			// Commission and markup start at Decimal.MinValue. A price worked out as cost * (1 +
			// v_nr_markup / 100) on a fresh instance would give a huge negative result, or throw
			// OverflowException once the product exceeds the decimal range.
			this.v_nr_comissao = Decimal.MinValue;
			this.v_nr_markup = Decimal.MinValue;
			// IPI, ISS and INSS start at 0, not at Decimal.MinValue like v_nr_aliquota_pis further
			// down. A tax computed from them on a fresh instance is zero, for example 1000 * 0 /
			// 100 = 0, where a rate starting at MinValue would give a huge negative figure.
			this.v_nr_IPI = 0;
			this.v_nr_ISS = 0;
			this.v_nr_INSS = 0;
			this.v_fg_retem_iss = false;
			this.v_nr_adicional_mao_obra = Decimal.MinValue;
			this.v_cd_dia_semana_faturamento = Int32.MinValue;
			this.v_nr_minimo_ingrediente = Int32.MinValue;
			// Validity and lock counts start at Int32.MinValue. Used as a day offset,
			// DateTime.Today.AddDays(v_nr_dias_validade) throws ArgumentOutOfRangeException, and a
			// count test such as tentativas >= v_nr_qtde_bloqueio is true for every int.
			this.v_nr_dias_validade = Int32.MinValue;
			this.v_ind_exclusao_parcela_debita_comissao = false;
			this.v_ind_desativar_fragrancia_por_cliente = false;
			this.v_nr_qtde_bloqueio = Int32.MinValue;
			this.v_nr_qtde_expiracao = Int32.MinValue;
			this.v_fg_seguranca_codigo_referencia = false;
			this.v_nr_qtde_dias_retorno_lab = Int32.MinValue;
			// The three approval limits start at Decimal.MinValue, so amount >
			// v_vlr_alcada_pedido_compra is true for every amount except Decimal.MinValue itself
			// while these starting values remain.
			this.v_vlr_alcada_pedido_compra = Decimal.MinValue;
			this.v_vlr_alcada_ordem_entrada = Decimal.MinValue;
			this.v_vlr_alcada_ordem_saida = Decimal.MinValue;
			// Starting document numbers use Int32.MinValue, like v_nr_inicial_cte above, so a next
			// number worked out as start + 1 on a fresh instance is -2147483647.
			this.v_nr_inicial_nota_fiscal = Int32.MinValue;
			this.v_nr_inicial_nfce = Int32.MinValue;
			// This ICMS rate, the simples_nacional rate, the financial charges and the tolerance
			// all start at 0. They belong with v_nr_IPI, ISS and INSS above in the small set of
			// numeric settings that do not start at MinValue.
			this.v_nr_icms = 0;
			this.v_nr_aliquota_imposto_simples_nacional = 0;
			this.v_nr_encargos_financeiros = 0;
			this.v_nr_tolerancia = 0;
			// Default document types, bank and payment days are integer codes starting at
			// Int32.MinValue. Their ds_ texts, where they exist, start empty a few lines below.
			this.v_cd_tipo_documento_faturamento = Int32.MinValue;
			this.v_cd_tipo_documento_recebimento = Int32.MinValue;
			this.v_cd_tipo_documento_despesa = Int32.MinValue;
			this.v_cd_banco = Int32.MinValue;
			this.v_nr_dias_pagamento_despesa = Int32.MinValue;
			this.v_cd_usuario_resp_tecnico = Int32.MinValue;
			this.v_ds_usuario_resp_tecnico = string.Empty;
			// The company's name, address and registration values start empty. v_nr_cep, v_nr_cnpj
			// and v_nr_ie are held as text rather than numbers, so any formatting in them is kept
			// as written.
			this.v_ds_razao_social = string.Empty;
			this.v_ds_codigo_empresas_grupo = string.Empty;
			this.v_ds_endereco = string.Empty;
			this.v_ds_bairro = string.Empty;
			this.v_ds_cidade = string.Empty;
			this.v_ds_UF = string.Empty;
			this.v_nr_cep = string.Empty;
			this.v_ds_telefone = string.Empty;
			this.v_nr_cnpj = string.Empty;
			this.v_nr_ie = string.Empty;
			this.v_nr_classificao_fiscal_padrao = string.Empty;
			// The three address-type codes start at Int32.MinValue. Only the default delivery type
			// has a ds_ text, set a few lines below.
			this.v_cd_tipo_endereco_entrega_padrao = Int32.MinValue;
			this.v_cd_tipo_endereco_contrato = Int32.MinValue;
			this.v_cd_tipo_endereco_entrega = Int32.MinValue;
			this.v_cd_conta_contabil_insumo_interno = Int32.MinValue;
			// The descriptions in this run start empty and pair with the codes set earlier in the
			// body: the address type, the four document types, the bank and the accounting
			// accounts.
			this.v_ds_tipo_endereco_entrega_padrao = string.Empty;
			this.v_ds_tipo_documento_faturamento = string.Empty;
			this.v_ds_tipo_documento_recebimento = string.Empty;
			this.v_ds_tipo_documento_despesa = string.Empty;
			this.v_ds_tipo_documento_comissao = string.Empty;
			this.v_ds_banco = string.Empty;
			this.v_ds_conta_contabil_cliente = string.Empty;
			this.v_ds_conta_contabil_despesa_vendas = string.Empty;
			this.v_ds_conta_contabil_materia_prima = string.Empty;
			this.v_ds_conta_contabil_gasolina = string.Empty;
			this.v_ds_conta_contabil_insumo_interno = string.Empty;
			this.v_ds_conta_contabil_comissao = string.Empty;
			// The two job-role codes start at Int32.MinValue and have no ds_ texts in this
			// constructor.
			this.v_cd_cargo_pedido_compra = Int32.MinValue;
			this.v_cd_cargo_envio_tracking = Int32.MinValue;
			// The tare and margin values are decimals starting at Decimal.MinValue. A net weight
			// computed as gross - v_nr_tara_pic_x on a fresh instance gives a huge positive number
			// for any small positive gross weight, or throws OverflowException once it passes
			// Decimal.MaxValue.
			this.v_nr_tara_pic_x = Decimal.MinValue;
			this.v_nr_tara_pic_y = Decimal.MinValue;
			this.v_nr_margem_analise = Decimal.MinValue;
			this.v_ind_restricao_produto_cliente = false;
			// The three fiscal operation codes start at Int32.MinValue; more operation codes for
			// returns, budgets and samples are set further down.
			this.v_cd_operacao_fiscal = Int32.MinValue;
			this.v_cd_operacao_fiscal_compra = Int32.MinValue;
			this.v_cd_operacao_fiscal_suframa = Int32.MinValue;
			this.v_cd_centro_custo_faturamento = Int32.MinValue;
			this.v_cd_centro_custo_materia_prima = Int32.MinValue;
			this.v_ds_centro_custo_faturamento = string.Empty;
			this.v_ds_centro_custo_materia_prima = string.Empty;
			this.v_cd_conta_contabil_salario = Int32.MinValue;
			this.v_ds_conta_contabil_salario = string.Empty;
			// The three restriction accounts, numbered 1 to 3, each start as a code at
			// Int32.MinValue with an empty ds_ text.
			this.v_cd_conta_contabil_restricao1 = Int32.MinValue;
			this.v_ds_conta_contabil_restricao1 = string.Empty;
			this.v_cd_conta_contabil_restricao2 = Int32.MinValue;
			this.v_ds_conta_contabil_restricao2 = string.Empty;
			this.v_cd_conta_contabil_restricao3 = Int32.MinValue;
			this.v_ds_conta_contabil_restricao3 = string.Empty;
			// The PIS and COFINS rates start at Decimal.MinValue, unlike v_nr_IPI and v_nr_icms,
			// which start at 0. Code that applies both kinds of rate gets very different results
			// from a fresh instance.
			this.v_nr_aliquota_pis = Decimal.MinValue;
			this.v_nr_aliquota_cofins = Decimal.MinValue;
			// The complement, number, IEST, IM and CNAE values are strings. v_nr_numero is text
			// even though its name begins with nr_, so address numbers such as "12A" fit.
			this.v_ds_complemento = string.Empty;
			this.v_nr_numero = string.Empty;
			this.v_nr_IEST = string.Empty;
			this.v_nr_IM = string.Empty;
			this.v_nr_CNAE = string.Empty;
			this.v_fg_nfe_imprime_verso = false;
			// The company's municipality code is an integer starting at Int32.MinValue, while the
			// company's address fields around it are strings.
			this.v_nr_codigo_municipio = Int32.MinValue;
			this.v_ds_nome_fantasia = string.Empty;
			this.v_ind_horas_extras_banco_horas = false;
			this.v_ind_calcula_dsr = false;
			this.v_ind_banco_horas_liquidado_mes = false;
			this.v_ind_saldo_horas_cartao_ponto = false;
			// The IOF rate starts at Decimal.MinValue, in line with the PIS and COFINS rates
			// above.
			this.v_nr_aliquota_IOF = Decimal.MinValue;
			// This is the only field in the constructor set to a named enum member,
			// ApuracaoFiscal.LucroPresumido, rather than to a MinValue, a zero or a bool. A fresh
			// instance already reports this regime.
			this.v_ind_regime_fiscal = ApuracaoFiscal.LucroPresumido;
			// This ordering index and v_ind_expedicao below start at 0, in the same zero-start
			// group as v_ind_ordem_producao_tipo_impressao_materiais above.
			this.v_ind_ordenacao_faturamento = 0;
			this.v_nr_aliquota_icms_simples = Decimal.MinValue;
			this.v_ds_email_aviso_producao = string.Empty;
			this.v_fg_backlog = false;
			this.v_fg_faturamento_automatico = false;
			this.v_fg_modelo_envase = false;
			this.v_ind_expedicao = 0;
			this.v_fg_ordena_picking_endreco_wms = false;
			this.v_fg_expedicao_codigo_barra_unitario = false;
			this.v_fg_expedicao_codigo_barra_dun14 = false;
			this.v_fg_expedicao_codigo_barra_ean_caixa = false;
			this.v_fg_contabiliza_receita_padrao_relatorio_orcamento = false;
			// The exception account follows the same pattern as the other accounting accounts: a
			// code at Int32.MinValue and an empty ds_ text.
			this.v_cd_conta_contabil_excessao = Int32.MinValue;
			this.v_ds_conta_contabil_excessao = string.Empty;
			this.v_fg_comissao_sobre_faturamento = false;
			this.v_fg_dispara_emails = false;
			this.v_fg_imprime_lotes_op_aberta = false;
			// The financial, PCP, billing and project notification addresses start empty, like the
			// other e-mail fields.
			this.v_ds_email_aviso_financeiro = string.Empty;
			this.v_ds_email_aviso_pcp = string.Empty;
			this.v_ds_email_faturamento = string.Empty;
			this.v_ds_email_coordenacao_projeto = string.Empty;
			this.v_fg_pedido_compra_codigo_barra = false;
			this.v_fg_selecao_multipla_produtos_fat = false;
			this.v_fg_contabiliza_comissao_produto = false;
			this.v_fg_vpc_por_cliente = false;
			this.v_fg_utiliza_tabela_preco_diferenciada = false;
			this.v_fg_verificar_credito_pedido_venda = false;
			this.v_fg_verificar_credito_iva = false;
			// The VPC percentage starts at Decimal.MinValue while v_fg_vpc_por_cliente just above
			// starts false, so the percentage has no usable value until it is assigned.
			this.v_nr_percentual_vpc = Decimal.MinValue;
			// The twelve v_fg_comissao_expurgar_ flags from here to
			// v_fg_comissao_expurgar_desconto_nf all start false. v_fg_comissao_expurgar_despesas
			// and v_nr_comissao_percentual_despesa are set separately at the end of the body.
			this.v_fg_comissao_expurgar_ipi = false;
			this.v_fg_comissao_expurgar_icms_st = false;
			this.v_fg_comissao_expurgar_icms = false;
			this.v_fg_comissao_expurgar_pis = false;
			this.v_fg_comissao_expurgar_cofins = false;
			this.v_fg_comissao_expurgar_frete = false;
			this.v_fg_comissao_expurgar_despesa = false;
			this.v_fg_comissao_expurgar_seguro = false;
			this.v_fg_comissao_expurgar_csll = false;
			this.v_fg_comissao_expurgar_irpj = false;
			this.v_fg_comissao_expurgar_aliquota_icms_epp_simples = false;
			this.v_fg_comissao_expurgar_desconto_nf = false;
			this.v_fg_pedido_venda_motivo_retorno = false;
			this.v_fg_modelo_danfe = false;
			this.v_fg_utiliza_pcp = false;
			this.v_fg_desabilita_calculo_automatico_danfe = false;
			this.v_fg_beneficiadora = false;
			this.v_fg_beneficiada = false;
			this.v_fg_permite_recebimento_parcial = false;
			this.v_fg_isenta_ipi = false;
			this.v_cobranca_boleto = false;
			// The boleto value is a decimal starting at Decimal.MinValue, while v_cobranca_boleto
			// just above, a flag without the fg_ prefix, starts false.
			this.v_vlr_boleto = Decimal.MinValue;
			this.v_condicao_fatutamento_automatico = Int32.MinValue;
			this.v_fg_retorna_faturamento_automatico = false;
			this.v_fg_nota_fiscal_conjugada = false;
			// The service invoice number, the IRRF and CSLL rates and the receipt number use the
			// MinValue of their own types: Int32 for the numbers and Decimal for the rates.
			this.v_nr_nota_fiscal_servico = Int32.MinValue;
			this.v_nr_aliquota_irrf = Decimal.MinValue;
			this.v_nr_aliquota_csll = Decimal.MinValue;
			this.v_nr_numero_recebimento = Int32.MinValue;
			// Despite its nr_ prefix, the sequential number is a string and starts empty, unlike
			// v_nr_numero_recebimento just above, which is an integer.
			this.v_nr_numero_sequencial = string.Empty;
			this.v_ds_suframa = string.Empty;
			// Profile and activity indices start at Int32.MinValue, unlike the v_ind_ fields that
			// start at 0.
			this.v_ind_perfil = Int32.MinValue;
			this.v_ind_atividade = Int32.MinValue;
			// The accounting contact's identity, address and contact details are strings that
			// start empty. The one exception is v_nr_codigo_municipio_contabilista, an integer
			// starting at Int32.MinValue, which matches the company's own v_nr_codigo_municipio.
			this.v_ds_nome_contabilista = string.Empty;
			this.v_nr_cpf_contabilista = string.Empty;
			this.v_nr_crc_contabilista = string.Empty;
			this.v_nr_cnpj_contabilista = string.Empty;
			this.v_ds_bairro_contabilista = string.Empty;
			this.v_nr_cep_contabilista = string.Empty;
			this.v_ds_endereco_contabilista = string.Empty;
			this.v_nr_numero_contabilista = string.Empty;
			this.v_ds_complemento_contabilista = string.Empty;
			this.v_nr_telefone_contabilista = string.Empty;
			this.v_nr_fax_contabilista = string.Empty;
			this.v_ds_email_contabilista = string.Empty;
			this.v_nr_codigo_municipio_contabilista = Int32.MinValue;
			this.v_ds_UF_contabilista = string.Empty;
			this.v_ds_cidade_contabilista = string.Empty;
			// CSOSN is an integer code starting at Int32.MinValue, while the situation codes
			// v_nr_ST_IPI, v_nr_ST_COFINS and v_nr_ST_PIS above are strings.
			this.v_nr_CSOSN = Int32.MinValue;
			// Freight-loading and fine values are decimals at Decimal.MinValue, and the protest
			// and fine day counts are integers at Int32.MinValue.
			this.v_vlr_montagem_carga = Decimal.MinValue;
			this.v_vlr_multa = Decimal.MinValue;
			this.v_nr_dias_protesto = Int32.MinValue;
			this.v_nr_financeiro_qtde_dias_multa = Int32.MinValue;
			this.v_fg_banco_por_parcela = false;
			// Version values are strings, so they start empty rather than as numbers.
			// v_nr_versao_cce, v_nr_versao_canc_nfe and v_nr_versao_nfe_2 further down follow the
			// same rule.
			this.v_nr_versao_nfe = string.Empty; 
			// Special products 2, 3 and 4 start at Int32.MinValue.
			this.v_cd_produto_especial2 = Int32.MinValue;
			this.v_cd_produto_especial3 = Int32.MinValue;
			this.v_cd_produto_especial4 = Int32.MinValue;
			this.v_fg_utiliza_servico_pedido_compra = false;
			this.v_ds_marca_padrao = string.Empty;
			this.v_fg_tipo_faturamento = false;
			this.v_fg_tipo_nfse = false;
			this.v_fg_produto_st = false;
			this.v_fg_debita_estoque_expedicao = false;
			// Both commission base indices and v_ind_apuracao_comissao below start at
			// Int32.MinValue, not at 0.
			this.v_ind_base_calculo_comissao = Int32.MinValue;
			this.v_ind_base_calculo_comissao_supervisor = Int32.MinValue;
			this.v_fg_apresenta_nome_empresa_relatorios_comissao = false;
			this.v_fg_permite_selecionar_tipo_comissao_executivo = false;
			this.v_ind_apuracao_comissao = Int32.MinValue;
			this.v_fg_comissao_supervisor = false;
			this.v_fg_gera_contas_pagar_comissao = false;
			this.v_ds_instrucao_caixa = string.Empty;
			this.v_fg_requisicao_atendida = false;
			this.v_fg_calcular_lote = false;
			this.v_fg_icms_diferencial_importados = false;
			this.v_fg_atualiza_icms_diferencial_automatico = false;
			this.v_fg_bloquear_faturamento_fci = false;
			// The differential rate for imported goods starts at Decimal.MinValue, while the two
			// flags above that control it start false.
			this.v_nr_aliquota_icms_diferencial_importados = Decimal.MinValue;
			this.v_fg_comissao_valor_sem_desconto_adicional = false;
			this.v_fg_comissao_dividida = false;
			this.v_ds_observacao_anexo_a = string.Empty;
			this.v_ds_observacao_anexo_b = string.Empty;			
			this.v_ds_clf = string.Empty;
			this.v_fg_grupoI = false;
			this.v_fg_grupoII = false;
			this.v_fg_grupoIII = false;
			this.v_fg_grupoIV = false;
			this.v_fg_grupoV = false;
			this.v_fg_grupoVI = false;
			this.v_fg_grupoVII = false;
			this.v_fg_grupoVIII = false;
			this.v_fg_grupoIX = false;
			this.v_ds_descricao_grupoIX = string.Empty;			
			this.v_ds_informacoes_complementares = string.Empty;
			this.v_ds_grupo_principal = string.Empty;
			this.v_ds_alvara = string.Empty;
			this.v_ds_certificado_vistoria = string.Empty;
			// The military region is an integer at Int32.MinValue, while the licence and
			// certificate identifiers around it are strings.
			this.v_nr_regiao_militar = Int32.MinValue;
			this.v_ds_certificado_reg_cadastral = string.Empty;
			// Dates start at DateTime.MinValue, the smallest DateTime. v_dt_validade_certificado <
			// DateTime.Today is true while it holds this value, so on a fresh instance a validity
			// check treats the certificate as already expired.
			this.v_dt_validade_certificado = DateTime.MinValue;
			// The responsible role pairs a code at Int32.MinValue with an empty ds_ text.
			this.v_cd_cargo_responsavel = Int32.MinValue;
			this.v_ds_cargo_responsavel = string.Empty;

			this.v_nr_versao_cce = string.Empty;
			this.v_nr_versao_canc_nfe = string.Empty;
			this.v_fg_gera_cod_barras_xml_nfe = false;
			this.v_fg_cd_contrato_automatico = false;
			this.v_fg_relatorio_pedido_venda_oc_cliente = false;
			this.v_fg_relatorio_pedido_venda_base_dolar = false;
			this.v_fg_relatorio_pedido_venda_forma_pagamento = false;
			this.v_fg_relatorio_pedido_venda_vencimentos = false;
			this.v_fg_relatorio_pedido_venda_informacao_kit = false;
			this.v_fg_utiliza_kit = false;
			this.v_fg_permite_pesquisa_multipla_produto_kit = false;
			this.v_fg_utiliza_programa_afiliado = false;
			this.v_fg_permite_formulacao_maior = false;
			this.v_fg_numeracao_codigo_produto = false;
			this.v_fg_autoriza_cliente_sac = false;
			this.v_fg_motivo_anvisa = false;
			// The SAC default user and technical profile codes start at Int32.MinValue. The
			// matching user name, e-mail and subject texts start empty.
			this.v_cd_usuario_padrao_sac = Int32.MinValue;
			this.v_cd_perfil_tecnico_sac = Int32.MinValue;
			this.v_ds_usuario_padrao_sac = string.Empty;
			this.v_ds_email_padrao_sac = string.Empty;
			this.v_ds_titulo_email_padrao_sac = string.Empty;
			this.v_fg_confirmacao_pagamento = false;
			this.v_fg_confirmacao_recebimento = false;
			this.v_fg_gera_orcamento_sem_itens = false;
			this.v_fg_mrp_utiliza_lote_sa_para_pa = false;
			this.v_fg_forca_venda_bloqueio_financeiro = false;
			this.v_fg_mrp_ops_semiacabadoautomatico = false;
			// The second flag in the constructor that starts true, alongside v_fg_homologacao.
			// Whatever this flag guards is on for a fresh instance until it is set to false.
			this.v_fg_obriga_data_recebimento = true;
			this.v_fg_controle_qualidade_replica_analise = false;
			this.v_fg_utiliza_cfop_especifico_por_item_pedido_compra = false;
			this.v_fg_visualizar_unidade_medida_pedido_compra = false;
			// Eight numbered observation texts, 1 to 8, start empty.
			this.v_ds_observacao1 = string.Empty;
			this.v_ds_observacao2 = string.Empty;
			this.v_ds_observacao3 = string.Empty;
			this.v_ds_observacao4 = string.Empty;
			this.v_ds_observacao5 = string.Empty;
			this.v_ds_observacao6 = string.Empty;
			this.v_ds_observacao7 = string.Empty;
			this.v_ds_observacao8 = string.Empty;
			// The purchase order numbering index starts at Int32.MinValue.
			this.v_ind_numeracao_pedido_compra = Int32.MinValue;
			this.v_fg_atualiza_preco_materia_prima = false;
			this.v_fg_atualiza_preco_materia_prima_encargos = false;
			this.v_fg_atualiza_preco_materia_prima_ipi = false;
			this.v_fg_atualiza_custo_materia_prima_pedido_compra = false;
			this.v_fg_atualiza_preco_produto_pedido_compra_icmsst = false;
			this.v_fg_carrega_categoria = false;
			this.v_fg_utiliza_fci = false;
			this.v_fg_atualiza_produto_cliente = false;
			// The sequential number for title write-offs and the consolidation index start at
			// Int32.MinValue.
			this.v_nr_sequencial_baixa_titulo = Int32.MinValue;
			this.v_ind_consolidacao = Int32.MinValue;
			this.v_fg_vincula_dados_fci_nfe = false;
			this.v_fg_gera_conta_pagar_lancamento_nf = false;
			this.v_fg_atualiza_automaticamente_origem_merc_icms_receb_pedido_compra = false;
			this.v_fg_tipo_etiqueta = false;
			this.v_fg_faturamento_parcial = false;
			this.v_fg_inventario_por_item = false;
			this.v_fg_utiliza_expedicao_personalizada = false;
			this.v_fg_utiliza_multiplas_contas_contabeis = false;
			// The forecast date index is an integer starting at Int32.MinValue; its name does not
			// make it a DateTime.
			this.v_ind_data_previsao = Int32.MinValue;
			this.v_fg_permite_visualizar_grid_mp_campo_valor_mo = false;
			this.v_fg_efetua_licenca = false;
			this.v_fg_permite_destacar_desconto_nota_fiscal = false;
			this.v_fg_pedido_compra_escolha_empresa = false;
			this.v_fg_pedido_compra_apresenta_lote_fornecedor = false;
			this.v_fg_pedido_compra_assume_valor_qtde_recebimento = false;
			this.v_fg_pedido_compra_st_sem_expurgo_icms = false;
			this.v_fg_relatorio_saldo_sem_fechamento_mes = false;
			this.v_fg_pokayoke = false;
			this.v_fg_controle_pesagem_envase = false;
			this.v_fg_producao_parcial = false;
			this.v_fg_bloqueia_pesagem_falta_estoque = false;
			this.v_fg_quantidade_perda_informada = false;
			this.v_fg_produzir_quantidade_itens = false;
			this.v_fg_utiliza_numeracao_lote = false;
			this.v_fg_utiliza_versao_relatorio_ordem_producao = false;
			// The revision date of the production order report starts at DateTime.MinValue, while
			// the version text two lines below starts empty.
			this.v_dt_revisao_relatorio_ordem_producao = DateTime.MinValue;
			// A decimal-place count starting at Int32.MinValue cannot be passed to
			// Math.Round(value, digits) as is, because Math.Round throws
			// ArgumentOutOfRangeException for a negative digits argument.
			this.v_nr_quantidade_casas_decimais_relatorio_pesagem = Int32.MinValue;
			this.v_nr_versao_relatorio_ordem_producao = string.Empty;
			this.v_fg_utiliza_versao_formula_ordem_producao = false;
			this.v_fg_utiliza_controle_rendimento = false;
			this.v_fg_verifica_ops_envase = false;
			this.v_fg_utiliza_fase_producao_personalizada = false;
			this.v_fg_controla_validade_mes = false;
			this.v_fg_reserva_ordem_producao = false;
			this.v_fg_utiliza_reserva_lote_op = false;
			this.v_fg_nome_materia_prima_romaneio_pesagem = false;
			this.v_fg_mrp_tipo_estoque_calculo = false;
			this.v_fg_mrp_considera_mrp_aberto = false;
			this.v_fg_mrp_considera_requisicoes_aberto = false;
			this.v_fg_dt_inicio_producao = false;
			this.v_fg_producao_empenho_conciliacao = false;
			// The inventory code for production commitments starts at Int32.MinValue.
			this.v_cd_producao_inventario_empenho = Int32.MinValue;
			this.v_fg_producao_racionalizar_semiacabados = false;
			this.v_fg_verifica_saida_veiculo = false;
			// The driver and weighing checker profile codes start at Int32.MinValue, with no ds_
			// texts in this constructor.
			this.v_cd_perfil_motorista = Int32.MinValue;
			this.v_cd_perfil_conferente_pesagem = Int32.MinValue;

			this.v_fg_analise_qualidade_movimentacao_parcial = false;
			this.v_fg_controle_qualidade_sac = false;
			this.v_fg_controle_qualidade_ordem_entrada = false;
			// The FTP address, user, password and folder settings all start empty, both the remote
			// folders and the local ones.
			this.v_endereco_ftp = string.Empty;
			this.v_usuario_ftp = string.Empty;
			this.v_senha_ftp = string.Empty;
			this.v_pasta_ftp_pedido = string.Empty;
			this.v_pasta_ftp_produto = string.Empty;
			this.v_pasta_local_estoque = string.Empty;
			this.v_pasta_local_pedido = string.Empty;
			this.v_pasta_local_produto = string.Empty;
			this.v_fg_controle_estoque_ecommerce = false;
			this.v_cd_seguranca_ws = string.Empty;
			this.v_fg_erp_exporta_ecommerce = false;
			// The default e-commerce sales executive is made up of index, ordering, role, region
			// and profile values. The integer parts start at Int32.MinValue and their three ds_
			// texts start empty.
			this.v_ind_executivo_venda_padrao_ecommerce = Int32.MinValue;
			this.v_ind_ordenacao_etiqueta_ecommerce = Int32.MinValue;
			this.v_cd_cargo_executivo_venda_padrao_ecommerce = Int32.MinValue;
			this.v_ds_cargo_executivo_venda_padrao_ecommerce = string.Empty;
			this.v_cd_regiao_executivo_venda_padrao_ecommerce = Int32.MinValue;
			this.v_cd_perfil_executivo_venda_padrao_ecommerce = Int32.MinValue;
			this.v_ds_perfil_executivo_venda_padrao_ecommerce = string.Empty;
			this.v_ds_regiao_executivo_venda_padrao_ecommerce = string.Empty;
			// The four merchant establishment numbers that follow are strings and start empty.
			this.v_nr_estabelecimento_matriz_cielo = string.Empty;
			this.v_nr_estabelecimento_matriz_rede_card = string.Empty;
			this.v_nr_estabelecimento_matriz_amex = string.Empty;
			this.v_nr_estabelecimento_matriz_stone = string.Empty;
			// Five default document types start at Int32.MinValue, one for each payment method
			// named in the fields.
			this.v_cd_tipo_documento_padrao_boleto = Int32.MinValue;
			this.v_cd_tipo_documento_padrao_cartao = Int32.MinValue;
			this.v_cd_tipo_documento_padrao_deposito = Int32.MinValue;
			this.v_cd_tipo_documento_padrao_cartao_debito = Int32.MinValue;
			this.v_cd_tipo_documento_padrao_debito_conta = Int32.MinValue;
			this.v_cd_condicao_faturamento_padrao_ecommerce = Int32.MinValue;
			this.v_fg_libera_filtro_pesquisa_pedido_venda_ecommerce = false;
			// The platform selector flags all start false, so a fresh instance has no platform
			// chosen. Nothing in this constructor stops more than one from being set later; more
			// selectors are set further down in the body.
			this.v_fg_tipo_plataforma_ecommerce_interno = false;
			this.v_fg_tipo_plataforma_ecommerce_magento = false;
			this.v_fg_tipo_plataforma_ecommerce_vtex = false;
			this.v_fg_tipo_plataforma_ecommerce_tray = false;
			this.v_fg_tipo_plataforma_ecommerce_tray_corp = false;
			this.v_ds_usuario_api_magento = string.Empty;
			this.v_ds_chave_api_magento = string.Empty;
			this.v_fg_banco_padrao_ecommerce = false;
			this.v_cd_banco_padrao_ecommerce = Int32.MinValue;
			// The payment day counts for the three payment services are integers at
			// Int32.MinValue. Added to a date, they would throw the same
			// ArgumentOutOfRangeException as the other day counts.
			this.v_nr_dias_pagto_pagseguro = Int32.MinValue;
			this.v_nr_dias_pagto_paypal = Int32.MinValue;
			this.v_nr_dias_pagto_bcash = Int32.MinValue;
			this.v_cd_regiao_cliente_padrao_ecommerce = Int32.MinValue;
			this.v_cd_tipo_cliente_ecommerce = Int32.MinValue;
			this.v_ds_email_envio_pedido_ecommerce = string.Empty;
			// The logins, passwords and URLs of the web services start empty, each per platform,
			// while v_cd_id_loja_tray is an integer at Int32.MinValue.
			this.v_ds_login_acesso_webservice_vtex = string.Empty;
			this.v_ds_login_acesso_webservice_tray = string.Empty;
			this.v_ds_login_acesso_webservice_tray_corp = string.Empty;
			this.v_ds_senha_acesso_webservice_vtex = string.Empty;
			this.v_ds_senha_acesso_webservice_tray = string.Empty;
			this.v_ds_senha_acesso_webservice_tray_corp = string.Empty;
			this.v_cd_id_loja_tray = Int32.MinValue;
			this.v_ds_url_webservice_interno = string.Empty;
			this.v_ds_url_webservice_magento = string.Empty;
			this.v_ds_url_webservice_vtex = string.Empty;
			this.v_ds_url_webservice_tray = string.Empty;
			this.v_ds_url_webservice_tray_corp = string.Empty;
			this.v_cd_modelo_comercial_ecommerce = Int32.MinValue;
			this.v_cd_modelo_comercial_especifico_profissional_estetica_ecommerce = Int32.MinValue;
			this.v_cd_plano_recebimento = Int32.MinValue;
			this.v_fg_utiliza_servico_integracao_ecommerce = false;
			// The service timer values start at Int32.MinValue. If one were used as a millisecond
			// delay, Thread.Sleep would reject it with ArgumentOutOfRangeException, since -1 is
			// the only negative value it accepts.
			this.v_nr_timer_servico_pedido_venda = Int32.MinValue;
			this.v_nr_timer_servico_produto = Int32.MinValue;
			this.v_nr_timer_servico_estoque = Int32.MinValue;
			this.v_cd_usuario_padrao_servico_ecommerce = Int32.MinValue;
			this.v_ds_caminho_infosuite = string.Empty;
			this.v_fg_altera_condicoes_faturamento = false;
			// The three installment flags for ICMS ST start false.
			this.v_fg_gera_parcela_icms_st = false;
			this.v_fg_gera_parcela_icms_st_ipi = false;
			this.v_fg_gera_parcela_icms_st_ipi_primeiro_vcto = false;

			// Hospitalar
			this.v_cd_tipo_cliente_hospital = Int32.MinValue;
			this.v_cd_tipo_cliente_paciente = Int32.MinValue;
			this.v_fg_calculo_markup = false;
			this.v_fg_caixa_fracionada_para_produtos = false;
			this.v_fg_utiliza_lote = false;
			this.v_fg_representante_comercial = false;
			this.v_fg_relacionar_cliente_fornecedor = false;
			this.v_fg_relacionar_produto_fornecedor = false;
			this.v_fg_classificar_produto_por_colecao = false;
			this.v_fg_define_tipo_segmento = false;
			this.v_fg_permite_inclusao_novos_produtos_orcamento = false;
			this.v_fg_permitir_aprovacao_parcial_orcamento = false;
			this.v_fg_permite_informar_oc_cliente_orcamento_aprovado = false;
			this.v_fg_libera_filtro_pesquisa_codigo_pedido_venda_orcamento = false;
			this.v_fg_libera_filtro_pesquisa_ordem_servico_orcamento = false;
			this.v_fg_libera_filtro_pesquisa_segmento_orcamento = false;
			this.v_fg_gera_automatico_ordem_servico = false;
			this.v_fg_visualizar_codigos_pv_os_oc_item = false;
			this.v_fg_libera_filtro_pesquisa_codigo_orcamento_pedido_venda = false;
			this.v_fg_libera_filtro_pesquisa_ordem_compra_pedido_venda = false;
			this.v_fg_libera_filtro_pesquisa_ordem_servico_pedido_venda = false;
			this.v_fg_visualizar_os_status_para_produto = false;
			this.v_fg_libera_filtro_pesquisa_codigo_pedido_venda_ordem_servico = false;
			this.v_fg_libera_filtro_pesquisa_codigo_orcamento_ordem_servico = false;
			this.v_fg_libera_filtro_pesquisa_codigo_desenho_cliente_ordem_servico = false;
			this.v_fg_libera_filtro_pesquisa_codigo_ordem_compra_ordem_servico = false;
			this.v_fg_libera_filtro_pesquisa_segmento_ordem_servico = false;
			this.v_fg_gera_nova_estrutura_materiais_procedimentos_produto_ordem_servico = false;
			this.v_fg_libera_filtro_pesquisa_codigo_ordem_servico_requisicao_compra = false;
			this.v_fg_libera_filtro_pesquisa_codigo_pedido_venda_requisicao_compra = false;
			this.v_fg_libera_filtro_pesquisa_periodo_requisicao_compra = false;
			this.v_fg_permite_alterar_situacao_requisicao = false;
			this.v_fg_permite_visualizar_grid_os_posicao_desc_especificacao_dimensao_valor = false;
			this.v_fg_permite_adptar_requisicao_compra_lanc_cotacao_geracao_auto_pedido_compra = false;
			this.v_fg_permite_visualizar_os_posicao_consulta_pedido_compra = false;
			this.v_fg_permite_vincular_os_posicao_recebimento = false;
			this.v_fg_controla_estoque_produto_materiaprima_os_posicao = false;
			this.v_fg_debita_estoque_estrutura = false;
			this.v_fg_controla_kit_separado = false;
			this.v_fg_segmento_terceirista_permite_semiacabado = false;
			// The company segment is text and starts empty, while the admin company code is an
			// integer at Int32.MinValue.
			this.v_ds_segmento_empresa = string.Empty;
			this.v_cd_empresa_admin = Int32.MinValue;
			this.v_fg_controla_cliente_indicou_novo_cliente = false;
			this.v_fg_define_tipo_cliente_multiplo = false;
			this.v_fg_utiliza_politica_modelo_comercial_captacao_pedido_venda = false;
			this.v_fg_utiliza_politica_plano_recebimento_captacao_pedido_venda = false;
			this.v_fg_utiliza_politica_entrega_captacao_pedido_venda = false;
			this.v_fg_utiliza_politica_programa_milha_captacao_pedido_venda = false;
			// Five scope types, for the commercial model, promotion, receipt plan, delivery policy
			// and miles programme, each pair a code at Int32.MinValue with an empty ds_ text.
			this.v_cd_tipo_abrangencia_padrao_cadastro_modelo_comercial = Int32.MinValue;
			this.v_cd_tipo_abrangencia_padrao_cadastro_promocao = Int32.MinValue;
			this.v_cd_tipo_abrangencia_padrao_cadastro_plano_recebimento = Int32.MinValue;
			this.v_cd_tipo_abrangencia_padrao_cadastro_politica_entrega = Int32.MinValue;
			this.v_cd_tipo_abrangencia_padrao_cadastro_programa_milha = Int32.MinValue;
			this.v_ds_tipo_abrangencia_padrao_cadastro_modelo_comercial = string.Empty;
			this.v_ds_tipo_abrangencia_padrao_cadastro_promocao = string.Empty;
			this.v_ds_tipo_abrangencia_padrao_cadastro_plano_recebimento = string.Empty;
			this.v_ds_tipo_abrangencia_padrao_cadastro_politica_entrega = string.Empty;
			this.v_ds_tipo_abrangencia_padrao_cadastro_programa_milha = string.Empty;
			this.v_fg_controle_abifra = false;
			this.v_fg_ordem_producao_imprime_procedimento = false;
			this.v_fg_ordem_producao_imprime_controle_qualidade = false;
			this.v_fg_ordem_producao_permite_lote_manual = false;
			// The three decimal-place counts in this block start at Int32.MinValue, like
			// v_nr_quantidade_casas_decimais_relatorio_pesagem above, and Math.Round rejects them
			// as is.
			this.v_nr_ordem_producao_quantidade_casas_decimais_formula = Int32.MinValue;
			this.v_nr_faturamento_manual_quantidade_casas_decimais = Int32.MinValue;
			this.v_fg_utiliza_casas_decimais_impressao_nfe = false;
			this.v_nr_ordem_producao_quantidade_casas_decimais_custo = Int32.MinValue;
			this.v_fg_etiqueta_transportadora_imprime_quantidade_total = false;
			this.v_fg_faturamento_imprime_lote = false;
			this.v_fg_conta_receber_gera_previsao_expedicao = false;
			this.v_fg_permite_cotacao_geracao_pedido_compra = false;
			this.v_fg_utiliza_pagamento_evento = false;
			this.v_fg_financeiro_canhoto_boleto = false;
			this.v_fg_utiliza_carga_tributaria_media_mg = false;
			this.v_fg_replica_pedido_venda_matriz = false;
			// The target base for replicated sales orders pairs an empty text with a code at
			// Int32.MinValue.
			this.v_ds_base_destino_pedido_venda_replicado = string.Empty;
			this.v_cd_base_destino_pedido_venda_replicado = Int32.MinValue;
			this.v_nr_nota_fiscal_Rps = Int32.MinValue;
			this.v_fg_permite_vincular_codigo_os_requisicao_compra = false;
			this.v_fg_permite_aumentar_linhas_paginacao_materia_prima = false;
			this.v_fg_permite_aumentar_linhas_paginacao_produto = false;
			this.v_fg_permite_qtde_dias_padrao_entrega = false;
			this.v_fg_permite_dia_semana_entrega = false;
			this.v_fg_permite_anexar_arquivos_produto = false;
			// The purchase-need window in days starts at Int32.MinValue; the flag that enables the
			// purchase-need generation, just below, starts false.
			this.v_nr_quantidade_dias_janela_necessidade_compra = Int32.MinValue;
			this.v_fg_permite_gerar_necessidade_compra = false;
			this.v_ds_email_aviso_falta_estrutura_produto = string.Empty;
			this.v_fg_permite_alerta_falta_estrutura_produto = false;
			this.v_fg_gera_contas_receber_emissao_nfs = false;
			this.v_fg_permite_inclusao_fornecedor_carga_nfe = false;
			this.v_fg_permite_inclusao_produto_carga_nfe = false;
			this.v_fg_permite_produto_interno = false;
			this.v_fg_permite_data_prazo_compra = false;
			this.v_fg_requisicao_compra_carrega_ultimo_valor = false;
			this.v_fg_assina_sincroniza_automatico_pedido_venda_pdv = false;
			this.v_fg_faturamento_automatico_pedido_venda_pdv = false;
			this.v_fg_utilizar_modelo_pdv_feira = false;

			// The conjugated invoice operation codes, state and interstate, start at
			// Int32.MinValue.
			this.v_cd_operacao_fiscal_nfe_conjugada_estadual = Int32.MinValue;
			this.v_cd_operacao_fiscal_nfe_conjugada_interestadual = Int32.MinValue;
			this.v_fg_pedido_venda_lancamento_financeiro_aprovacao = false;
			this.v_fg_pedido_venda_status_transportadora = false;
			this.v_fg_pedido_venda_aprovacao_financeira = false;

			this.v_cd_executivo_conta_orcamento = Int32.MinValue;
			this.v_fg_cubagem_produto = false;
			this.v_fg_cubagem_embalagem = false;
			this.v_nr_codigo_produto_padrao = string.Empty;
			// The cheque document types and cheque situations are integer codes at Int32.MinValue.
			this.v_cd_tipo_documento_cheque = Int32.MinValue;
			this.v_cd_financeiro_cheque_situacao_padrao = Int32.MinValue;
			this.v_cd_financeiro_cheque_situacao_uso_pagamento = Int32.MinValue;
			this.v_cd_tipo_documento_cheque_terceiros = Int32.MinValue;
			// The PIS and COFINS retention rates start at Decimal.MinValue, matching the plain PIS
			// and COFINS rates.
			this.v_nr_aliquota_pis_retencao = Decimal.MinValue;
			this.v_nr_aliquota_cofins_retencao = Decimal.MinValue;
			this.v_fg_permite_incluir_custo_por_fornecedor = false;
			this.v_fg_utiliza_preco_formulacao = false;
			this.v_fg_seleciona_fornecedor = false;
			this.v_fg_seleciona_categoria = false;
			this.v_fg_seleciona_subcategoria = false;
			this.v_fg_alerta_email_followup = false;
			this.v_fg_utiliza_tabela_preco_executivo_representante = false;
			this.v_fg_baixa_conta_automatico_pdv = false;
			this.v_ds_caminho_arquivo_anexo_pedido_compra = string.Empty;
			this.v_fg_permite_anexar_arquivos_materia_prima = false;
			this.v_fg_wms_cubagem_endereco = false;
			this.v_fg_wms_selecionar_categoria = false;
			// The WMS route type index and the default transit address start at Int32.MinValue.
			this.v_ind_wms_tipo_rota = Int32.MinValue;
			this.v_fg_usar_wms = false;
			this.v_fg_expedicao_wms = false;
			this.v_fg_apresenta_endereco_wms_produto_mp = false;
			this.v_cd_endereco_transitorio_padrao = Int32.MinValue;
			this.v_nr_versao_nfe_2 = string.Empty;
			this.v_fg_permite_informar_codigo_cliente = false;
			this.v_fg_permite_informar_codigo_fornecedor = false;
			// The e-commerce accounting account pairs a code at Int32.MinValue with an empty ds_
			// text.
			this.v_cd_conta_contabil_ecommerce = Int32.MinValue;
			this.v_ds_conta_contabil_ecommerce = string.Empty;
			this.v_fg_imprime_embalagens_impressao_op = false;
			this.v_fg_EfetuaCalculoMateriaPrimaPedidoVenda = false;
			this.v_fg_utiliza_frete = false;
			this.v_fg_utiliza_politica_promocao_produto_quantidade = false;
			this.v_fg_utiliza_politica_entrega_quantidade = false;
			this.v_fg_utiliza_politica_plano_recebimento_quantidade = false;
			this.v_fg_utiliza_politica_programa_milhas_valor = false;
			// The credit validity in days and the SAC customer type start at Int32.MinValue.
			this.v_nr_dias_validade_credito = Int32.MinValue;
			this.v_cd_tipo_cliente_sac = Int32.MinValue;
			this.v_fg_contabiliza_comissao_faixa_valores = false;
			this.v_fg_utiliza_modelo_tipo_pedido_venda = false;
			this.v_fg_permite_alerta_estoque_minimo = false;
			this.v_fg_alertar_tracking = false;
			this.v_fg_alertar_retorno_pv = false;
			// The minimum stock alert address and the custom e-mail body and subject start empty.
			this.v_ds_email_envio_alerta_estoque_minimo = string.Empty;
			this.v_ds_corpo_email_personalizado = string.Empty;
			this.v_ds_assunto_email_personalizado = string.Empty;
			this.v_fg_utiliza_inclusao_kit_ou_itens_kit_pedido_venda = false;
			this.v_fg_permite_cadastro_qtde_dias_validade_boleto = false;
			this.v_fg_utiliza_politica_jurosmulta_pagamento_boleto = false;
			this.v_fg_controla_kit_separado_faturamento = false;
			this.v_fg_controla_acessorio_kit_separado_faturamento = false;
			this.v_fg_apresenta_acessorio_embalagem_pedido_venda = false;
			// The boleto fine percentage and the early payment discount start at Decimal.MinValue.
			this.v_nr_percentual_multa_boleto = Decimal.MinValue;
			this.v_nr_financeiro_desconto_vencimento = Decimal.MinValue;
			this.v_fg_importa_lista_contato_ws_email_marketing = false;
			// The e-mail marketing user, password and URL start empty.
			this.v_ds_usuario_acesso_ws_email_marketing = string.Empty;
			this.v_ds_senha_acesso_ws_email_marketing = string.Empty;
			this.v_ds_url_ws_email_marketing = string.Empty;
			this.v_fg_controla_itens_kit_expedicao = false;
			this.v_fg_agrupa_itens_kit_expedicao = false;
			this.v_fg_controla_kit_expedicao_faturamento = false;
			this.v_fg_permite_cadastro_transportadora_a_retirar = false;
			this.v_fg_inclusao_dinamica_pedido_venda = false;
			this.v_fg_trazer_produtos_preco_nao_zerado = false;
			this.v_fg_expurga_icms_entrada_pedido_compra = false;
			this.v_fg_libera_pedido_producao = false;
			this.v_fg_permite_promocao_multipla = false;
			// Each return operation comes as a state and an interstate code, and all of them start
			// at Int32.MinValue. The same goes for the budget codes below, including their ST
			// variants.
			this.v_cd_operacao_fiscal_devolucao_mercadoria_industrializada_estadual = Int32.MinValue;
			this.v_cd_operacao_fiscal_devolucao_mercadoria_industrializada_interestadual = Int32.MinValue;
			this.v_cd_operacao_fiscal_devolucao_compras_estadual = Int32.MinValue;
			this.v_cd_operacao_fiscal_devolucao_compras_interestadual = Int32.MinValue;
			this.v_cd_operacao_fiscal_devolucao_mercadoria_nao_industrializada_estadual = Int32.MinValue;
			this.v_cd_operacao_fiscal_devolucao_mercadoria_nao_industrializada_interestadual = Int32.MinValue;
			this.v_cd_operacao_fiscal_retorno_mercadoria = Int32.MinValue;
			this.v_cd_operacao_fiscal_orcamento_estadual = Int32.MinValue;
			this.v_cd_operacao_fiscal_orcamento_interestadual = Int32.MinValue;
			this.v_cd_operacao_fiscal_orcamento_estadual_ST = Int32.MinValue;
			this.v_cd_operacao_fiscal_orcamento_interestadual_ST = Int32.MinValue;
			// The PDV order code type and the purchase order product search type are indices that
			// start at Int32.MinValue.
			this.v_ind_tipo_codigo_pedido_venda_pdv = Int32.MinValue;
			this.v_fg_utiliza_pedido_venda_vinculado_ordem_entrada = false;
			this.v_fg_permite_receber_itens_sem_nota = false;
			this.v_ind_tipo_pesquisa_produto_pedido_compra = Int32.MinValue;
			this.v_fg_utiliza_tolerancia_fornecedor = false;
			this.v_fg_utiliza_tolerancia_produto_pedido_compra = false;
			this.v_fg_utiliza_tolerancia_no_valor_do_recebimento = false;
			this.v_fg_ignora_alcada_envia_pedido_compra_aprovacao = false;
			this.v_fg_ocultar_percentual_impressao_op = false;
			this.v_fg_nao_utiliza_controle_qualidade_produto_acabado = false;
			this.v_fg_bloqueia_expedicao = false;
			this.v_fg_apresenta_embalagem_ordem_producao = false;
			this.v_fg_apresenta_embalagem_rotulagem = false;
			this.v_fg_calcula_IPI_sobre_frete = false;
			this.v_fg_imprime_numero_op_pedido_venda = false;
			this.v_fg_utiliza_orcamento_pedido_venda = false;
			this.v_fg_permite_visualizar_orcamento_aberto_ec = false;
			this.v_fg_efetivar_orcamento_itens_com_estoque = false;


			this.v_fg_considerar_rateio_frete_custo_materia_prima = false;
			this.v_fg_recebimento_expurgar_pis_custo = false;
			this.v_fg_recebimento_expurgar_cofins_custo = false;
			this.v_fg_recebimento_creditar_icmsst_custo = false;
			this.v_fg_recebimento_expurgar_icms_simples_custo = false;
			this.v_fg_imprime_marca = false;
			this.v_fg_obriga_vincular_nota_recebimento_pedido_compra = false;
			this.v_fg_permite_editar_valor_unitario_recebimento = false;
			this.v_fg_vincula_valor_unitario_recebimento = false;
			this.v_fg_imprime_acessorios_pedido_venda = false;
			this.v_fg_soma_valor_acessorio_valor_produto_pv = false;
			// The accessory raw material category starts at Int32.MinValue, as does the
			// other-state operation code two lines below.
			this.v_cd_categoria_materia_prima_acessorio = Int32.MinValue;
			this.v_fg_cobra_st_venda_consumo_nao_contribuinte = false;
			this.v_cd_operacao_fiscal_outra_uf = Int32.MinValue;
			this.v_fg_apuracao_sped_recebimento_emissao = false;
			this.v_fg_utiliza_conta_reduzida = false;
			this.v_fg_utiliza_integracao_contabil = false;
			this.v_fg_permite_fechamento_mensal_banco = false;
			// The fine, interest, discount and freight accounts pair codes at Int32.MinValue with
			// empty ds_ texts. The advance account v_cd_financeiro_conta_contabil_antecipacao has
			// no ds_ text here.
			this.v_cd_conta_contabil_multa = Int32.MinValue;
			this.v_ds_conta_contabil_multa = string.Empty;
			this.v_cd_conta_contabil_juros = Int32.MinValue;
			this.v_ds_conta_contabil_juros = string.Empty;
			this.v_cd_conta_contabil_desconto = Int32.MinValue;
			this.v_ds_conta_contabil_desconto = string.Empty;
			this.v_cd_conta_contabil_frete = Int32.MinValue;
			this.v_cd_financeiro_conta_contabil_antecipacao = Int32.MinValue;
			this.v_ds_conta_contabil_frete = string.Empty;
			this.v_fg_permite_faturamento_automatico_picking = false;
			this.v_fg_pedido_venda_lanca_frete_primeira_parcela = false;
			this.v_fg_pedido_venda_quantidade_expedida = false;
			this.v_fg_pedido_venda_faturamento_partilhado_clientes = false;
			this.v_fg_expedicao_pre_picking = false;
			this.v_fg_utiliza_reserva_pre_picking = false;
			this.v_fg_estoque_prepicking_debita_estoque = false;
			this.v_fg_picking_celular_envia_faturamento = false;
			this.v_fg_producao_relaciona_fases_padrao = false;
			this.v_fg_permite_fatura_assina_sincroniza_automatico_picking_pv_intercompany = false;
			// The intercompany destination database is text, while the unit value and transport
			// situation indices are integers at Int32.MinValue.
			this.v_ds_database_destino_intercompany = string.Empty;
			this.v_ind_valor_unitario_intercompany = Int32.MinValue;
			this.v_ind_situacao_transporte_pv = Int32.MinValue;
			this.v_fg_liberacao_automatica_margem = false;
			// While this minimum stays at Decimal.MinValue, a test such as margem >=
			// v_nr_porcentagem_minima_liberacao_pedido_automatico is true for every margin.
			this.v_nr_porcentagem_minima_liberacao_pedido_automatico = Decimal.MinValue;
			this.v_fg_permite_calcular_pedido_compra = false;
			this.v_fg_permite_incluir_pedido_compra_de_outros_pedidos = false;
			this.v_fg_permite_utilizar_conferencia_cega = false;
			this.v_fg_obriga_recebimento_conferencia_cega = false;
			this.v_fg_permite_utilizar_produto_plano = false;
			this.v_ds_email_envio_emissao_nfe = string.Empty;
			this.v_fg_imprime_inventario_etiqueta_recebimento = false;
			this.v_fg_imprime_NF_etiqueta_recebimento = false;
			this.v_fg_calcula_valor_real_producao = false;
			this.v_fg_permite_imprimir_lote_op = false;
			this.v_fg_buscar_fabricacao_semi_acabado_apontamento = false;
			this.v_fg_ultiliza_valor_produto_promocao_validade_PV = false;
			this.v_fg_apresenta_estoque_produto_pesq_PV = false;
			this.v_fg_troca_posicao_descricao_centro_custo = false;
			this.v_fg_fixar_inventario_picking = false;
			this.v_fg_fixar_inventario_producao = false;
			this.v_fg_ordem_producao_serial_number_lote = false;
			// The product category code starts at Int32.MinValue, like the other category codes
			// set further down for semi-finished, maintenance, intermediate, promotional and
			// controlled products.
			this.v_cd_categoria_produto = Int32.MinValue;
			this.v_fg_apresentar_colunas_relatorio_comissao_analitico = false;
			this.v_fg_considerar_data_despesa_ao_gerar_parcelas_cp = false;
			this.v_fg_calcula_comissao_categoria_faturamento = false;
			this.v_fg_permite_endereco_na_etiqueta_da_transportadora = false;
			this.v_fg_nao_apresentar_lote_dos_itens_nao_pesados_na_impressao_op = false;
			this.v_fg_permite_liberaracao_comercial_sem_estoque = false;
			this.v_fg_permite_enviar_producao_no_pv_n_vezes = false;
			this.v_fg_verifica_numeracao_cheque = false;
			this.v_fg_apresenta_dados_CR_romaneio = false;
			this.v_fg_bloqueia_itens_vencidos_pesagem = false;
			this.v_fg_utiliza_vlr_em_reias_fechamento_mensal = false;
			this.v_fg_carrega_obs_cliente_conta_receber = false;
			this.v_fg_permite_pesquisa_dinamica_produto_pv = false;
			this.v_cd_categoria_produto_semi_acabado = Int32.MinValue;
			this.v_cd_categoria_produto_pecas_manutencao = Int32.MinValue;
			// The sacador avalista company code starts at Int32.MinValue, and the date on the next
			// line starts at DateTime.MinValue, like the other dates.
			this.v_cd_financeiro_empresa_sacador_avalista = Int32.MinValue;
			this.v_dt_maxima_sql_server = DateTime.MinValue;
			this.v_cd_categoria_produto_intermediario = Int32.MinValue;
			this.v_cd_categoria_produto_promocional = Int32.MinValue;
			this.v_cd_tipo_producao_serial = Int32.MinValue;
			this.v_fg_apresenta_formula_custo_dolar_dia = false;
			this.v_fg_apresenta_codigo_mapa_produto = false;
			this.v_fg_utiliza_acessorios_opcionais_kit = false;
			this.v_fg_ordena_pesquisa_produto_alfanumerico = false;
			this.v_fg_produto_calcula_automatico_insumos_terceirizacao = false;
			this.v_fg_calcula_impostos_sem_desconto_pedido_venda = false;
			this.v_fg_utiliza_pedido_amostra = false;
			this.v_fg_permite_decimais_pedido_venda = false;
			this.v_fg_permite_multiplas_codicacao_faturamento_pv = false;
			this.v_fg_permite_rateio_contas_pagar_receber = false;
			this.v_fg_apresenta_inventario_produto_abrir_op = false;
			this.v_fg_apresenta_reator_abrir_op = false;
			this.v_fg_permite_conceder_desconto_boleto = false;
			this.v_fg_permite_conceder_desconto_total_pv = false;
			// The sample operation codes, state and interstate, start at Int32.MinValue, as do the
			// two affiliate programme operation codes below.
			this.v_cd_operacao_fiscal_amostra_estadual = Int32.MinValue;
			this.v_cd_operacao_fiscal_amostra_interestadual = Int32.MinValue;
			this.v_fg_seleciona_produtos_bonificados_expedicao = false;
			this.v_fg_utiliza_vencimento_nota_entrada_recebimento_pedido_compra = false;
			this.v_cd_operacao_fiscal_padrao_programa_afiliado = Int32.MinValue;
			this.v_cd_operacao_fiscal_padrao_programa_afiliado_interestadual = Int32.MinValue;
			this.v_fg_utiliza_nfc = false;
			this.v_fg_utiliza_nfc_cpf = false;
			// The token, security code, QR code endpoints and NFCe key URLs are strings and all
			// start empty.
			this.v_nr_token_codigo_seguranca_contribuinte = string.Empty;
			this.v_ds_codigo_seguranca_contribuinte = string.Empty;
			this.v_ds_webservice_homol_consulta_qrcode_nfc = string.Empty;
			this.v_ds_webservice_producao_consulta_qrcode_nfc = string.Empty;
			// The six NFCe endpoints and the four NFSe endpoints in this block start empty, like
			// the web service groups near the top.
			this.v_ds_ws_nfce_prod_sefaz_NFceAutorizacao = string.Empty;
			this.v_ds_ws_nfce_prod_sefaz_NFceRetAutorizacao = string.Empty;
			this.v_ds_ws_nfce_prod_sefaz_NfceInutilizacao = string.Empty;
			this.v_ds_ws_nfce_prod_sefaz_nfceConsultaNF = string.Empty;
			this.v_ds_ws_nfce_prod_sefaz_NfceRecepcao = string.Empty;
			this.v_ds_ws_nfce_prod_sefaz_NfceStatusServico = string.Empty;
			this.v_ds_ws_nfse_prod_prefeitura_NfseStatusServico = string.Empty;
			this.v_ds_ws_nfse_prod_prefeitura_NfseEnvioProducao = string.Empty;
			this.v_ds_ws_nfse_prod_prefeitura_NfseEnvioHomologacao = string.Empty;
			this.v_ds_ws_nfse_prod_prefeitura_NfseCancelamento = string.Empty;
			this.v_ds_url_hom_chave_nfce = string.Empty;
			this.v_ds_url_prod_chave_nfce = string.Empty;
			this.v_fg_danfe_nfc_completa = false;

			this.v_fg_calcula_PIS_COFINS_sobre_frete = false;

			this.v_fg_apresenta_formulacao_mp = false;
			this.v_fg_permite_codigo_automatico_mp = false;
			this.v_fg_utiliza_packing = false;
			this.v_fg_apresenta_folha_picking_pedido_venda = false;
			this.v_fg_apresenta_endereco_cliente_folha_picking = false;
			this.v_fg_valida_dados_picking_confirmacao = false;
			this.v_fg_apresenta_logo_romaneio = false;
			// The observation text for budgets and sales orders starts empty, and the transfer
			// cost centre code starts at Int32.MinValue.
			this.v_ds_observacao_orcamento_pedido_venda = string.Empty;
			this.v_cd_centro_custo_transferencia = Int32.MinValue;
			this.v_fg_utiliza_rateio_automatico_entrada_pedido_compra = false;
			// This flag and the six v_fg_utiliza_dez_casas_decimais_ flags below it, for sales
			// order, raw material, product, projects, stock and production order, all start false.
			this.v_fg_utiliza_dez_casas_decimais_pedido_compra = false;
			this.v_fg_projeto_calcula_st = false;
			this.v_fg_projeto_apresenta_operadores = false;
			this.v_fg_apresenta_materia_prima_pedido_compra = false;
			this.v_fg_utiliza_dez_casas_decimais_pedido_venda = false;
			this.v_fg_utiliza_dez_casas_decimais_materia_prima = false;
			this.v_fg_utiliza_dez_casas_decimais_produto = false;
			this.v_fg_utiliza_dez_casas_decimais_projetos = false;
			this.v_fg_utiliza_dez_casas_decimais_estoque = false;
			this.v_fg_utiliza_dez_casas_decimais_ordem_producao = false;
			this.v_fg_informa_tipo_loja_pesquisa_pedido_venda = false;
			this.v_fg_multiplos_ecommerce_mesma_plataforma = false;
			this.v_fg_tipo_plataforma_ecommerce_salesforce = false;
			this.v_fg_tipo_plataforma_ecommerce_woocommerce = false;
			// The credentials and URLs of the e-commerce platforms in this block are strings that
			// start empty.
			this.v_ds_url_woocommerce = string.Empty;
			this.v_ds_consumer_secret_woocommerce = string.Empty;
			this.v_ds_app_key_D_loja_virtual = string.Empty;
			this.v_ds_login_D_loja_virtual = string.Empty;
			this.v_ds_senha_D_loja_virtual = string.Empty;
			this.v_ds_url_D_loja_virtual = string.Empty;
			this.v_ds_consumer_key_woocommerce = string.Empty;
			this.v_ds_usuario_api_salesforce = string.Empty;
			this.v_ds_senha_api_salesforce = string.Empty;
			this.v_ds_token_api_salesforce = string.Empty;
			this.v_ds_url_api_salesforce = string.Empty;
			this.v_fg_efetua_expedicao_pedido_venda_relacionado = false;
			this.v_fg_logistica_montagem_carga_peso = false;
			this.v_fg_assina_sincroniza_automatico = false;
			this.v_fg_integra_pobreza_perc_difal = false;
			this.v_fg_vlr_produto_bcimcs_difal = false;
			// The default e-commerce region type starts at Int32.MinValue.
			this.v_cd_tipo_regiao_padrao_ecommerce = Int32.MinValue;
			this.v_fg_utiliza_exportacao = false;
			this.v_fg_utiliza_consignacao = false;
			this.v_fg_permite_alterar_apresentacao_imposto_recolhido_substituicao = false;
			this.v_fg_exibe_produtos_faturamento_pedido_venda = false;
			this.v_fg_informar_dados_produtos_faturamento_pedido_venda = false;
			this.v_fg_imprime_descricao_cliente_itens_retorno = false;

			this.v_fg_permite_informar_precos_itens_kit = false;
			this.v_fg_permite_informar_precos_itens_kit_por_produto = false;
			this.v_fg_permite_informar_tabela_preco_valores_itens_kit = false;

			this.v_ds_email_aviso_aprovacao_pedido_compra = string.Empty;

			this.v_fg_adiciona_numero_nota_documento_valor_adicional = false;
			this.v_fg_gera_conta_pagar_frete = false;

			this.v_fg_utiliza_gnre = false;
			this.v_fg_utiliza_check_list_ordem_producao = false;
			this.v_fg_permite_EDI_ordem_saida_ordem_entrada = false;
			this.v_ds_site = string.Empty;
			this.v_ds_email_empresa = string.Empty;

			this.v_fg_permite_gerar_codigo_produto_especificacao_tecnica = false;
			this.v_fg_utiliza_diluicao_explicito = false;
			this.v_fg_consolida_diluicao_ordem_producao = false;

			this.v_fg_permite_partilhar_ordem_producao = false;
			this.v_fg_permite_situacao_tributaria_nao_contribuinte = false;
			this.v_fg_informar_fase_op_no_procedimento = false;
			this.v_fg_utiliza_encapsulamento = false;

			this.v_fg_carregar_cliente_balcao_automatico_pdv = false;
			this.v_fg_utiliza_verificacao_fidelidade_comercial = false;

			this.v_fg_bloqueia_pv_cliente_inadimplente = false;
			this.v_fg_utiliza_verificacao_credito_cliente = false;
			this.v_fg_utiliza_liberacao_automatica_pedido_venda = false;
			this.v_fg_permite_duplicar_linha_ordem_producao=false;
			this.v_fg_calcula_st_tipo_atividade_cliente = false;
			this.v_fg_retorno_pedido_venda_ordem_producao_pendente = false;
			this.v_fg_cfop_retorno_mercadoria_conta_ordem = false;
		
			this.v_fg_pagamento_royalties = false;
			this.v_fg_atribui_comissao_tabela_preco = false;
			this.v_fg_utiliza_razao_social = false;
			// This store code is assigned Decimal.MinValue, unlike the other cd_ code fields,
			// which get Int32.MinValue. The day count next to it is an int and the remaining
			// values here are text or flags.
			this.v_cd_loja_payzen = Decimal.MinValue;
			this.v_nr_quantidade_dias_captura_payzen = Int32.MinValue;
			this.v_ds_ambiente_payzen = string.Empty;
			this.v_fg_modo_captura_payzen = false;
			this.v_ds_assunto_email_payzen = string.Empty;
			this.v_ds_corpo_email_payzen = string.Empty;
			this.v_ds_certificado_payzen = string.Empty;

			this.v_fg_apenas_inventario_cliente_retorno_mercadoria = false;
			this.v_fg_associa_todos_executivo_cliente = false;
			this.v_fg_gerar_previsao_pagamento_pedido_compra = false;
			this.v_fg_bloqueia_pedido_venda_cliente = false;
			this.v_fg_apresenta_estoque_produto_pesq_PDV = false;
			this.v_fg_imprime_codigo_cliente_itens_retorno = false;
			this.v_fg_exibir_todas_parcelas_impressao_nfe = false;

			this.v_fg_rastreamento_lote_nfe = false;

			this.v_fg_devolucao_estorno_comissao = false;
			this.v_fg_devolucao_valor = false;
			this.v_fg_devolucao_cancelamento_contas_receber = false;
			this.v_fg_devolucao_credito_posterior = false;
			this.v_fg_devolucao_troca = false;
			this.v_fg_devolucao_aprovacao = false;
			// The return stock movement index starts at Int32.MinValue, while the six return flags
			// above start false.
			this.v_ind_devolucao_movimentacao_estoque = Int32.MinValue;

			this.v_fg_gerencia_credito_cliente = false;
			this.v_fg_contabiliza_valor_por_caixa = false;
			this.v_fg_incluir_PDV_apenas_caixa_aberto = false;
			this.v_fg_utiliza_tabela_preco_comum_pdv = false;
			
			// The posting code is text and starts empty.
			this.v_nr_codigo_postagem = string.Empty;

			this.v_fg_lote_expedicao_bebida = false;

			this.v_fg_permite_transferencia_inventario_terceiros = false;

			this.v_fg_estoque_lote_prefixo_categoria = false;
			this.v_fg_estoque_inventario_cfop = false;
			this.v_fg_estoque_alerta_minimo_pv = false;

			this.v_fg_utiliza_nota_servico = false;
			this.v_fg_utiliza_checkin_checkout_rota = false;

			// The external app customer type and the intercompany customer type start at
			// Int32.MinValue.
			this.v_cd_tipo_cliente_externo_app = Int32.MinValue;
			this.v_fg_informacoes_financeiras_app = false;

			this.v_cd_tipo_cliente_intercompany = Int32.MinValue;

			this.v_fg_mostra_descricao_CQ = false;

			this.v_fg_gera_conta_pagar_xml = false;

			this.v_fg_exibe_embalagem_conferencia = false;

			this.v_fg_carrega_fci_pelo_recebimento = false;
			this.v_fg_tipo_plataforma_ecommerce_loja_integrada = false;
			this.v_fg_tipo_plataforma_ecommerce_D_loja_virtual = false;
			this.v_ds_chave_api_LojaIntegrada = string.Empty;
			// The e-commerce order import date starts at DateTime.MinValue. A filter such as date
			// > v_dt_importacao_pedido_ecommerce matches every valid date while this value
			// remains.
			this.v_dt_importacao_pedido_ecommerce = DateTime.MinValue;
			this.v_ds_categoria_integracao_ecommerce = string.Empty;
			this.v_ds_chave_aplicacao_LojaIntegrada = string.Empty;
			this.v_fg_cria_linha_mao_de_obra_automatico_tercerizacao = false;
			// The additional CNPJ for the XML is text and starts empty.
			this.v_nr_cnpj_adicional_xml = string.Empty;

			this.v_fg_apresenta_valor_cfop_observacoes_nf = false;

			this.v_fg_apresenta_descricao_adicional_produto_nf = false;

			this.v_fg_utiliza_brinde_produto_do_kit = false;

			this.v_fg_utilizar_produto_presente = false;

			this.v_fg_utiliza_cotacao_pedido_venda = false;

			this.v_fg_utiliza_calculo_ST_modificada = false;

			this.v_fg_utiliza_calculo_Difal_ST_modificado = false;

			this.v_fg_email_orcamento_pedido_compra = false;

			this.v_fg_permite_sugerir_lotes_ordem_saida = false;

			this.v_fg_bloqueia_sugestao_lote_vencido = false;

			this.v_fg_soma_frete_destinatario_total_recebimento = false;
			this.v_fg_utiliza_cookies_expedicao = false;
			this.v_fg_calcula_caixas_automaico_picking = false;
			this.v_fg_calcula_tempo_separacao_conferencia = false;
			this.v_fg_exibicao_especifica_acessorio_kit = false;
			this.v_fg_imprime_unidade_op = false;

			this.v_fg_imprime_ficha_pesagem_manual = false;

			this.v_fg_utiliza_modulo_produto_pv = false;

			this.v_fg_utiliza_multiplos_descontos_conta_receber = false;

			this.v_fg_utiliza_multiplos_descontos_conta_pagar = false;

			this.v_fg_utiliza_comissao_pelo_produto = false;

			this.v_fg_utiliza_valor_custo_para_bonificado = false;

			// The weight per box starts at Decimal.MinValue. A box count such as pesoTotal /
			// v_nr_peso_por_caixa gives a tiny negative quotient on a fresh instance.
			this.v_nr_peso_por_caixa = Decimal.MinValue;

			this.v_fg_bloqueia_condicao_faturamento_pedido = false;

			this.v_fg_permite_abertura_automatica_op_semiacabado = false;

			this.v_fg_permite_abertura_op_semiacabado_individual = false;

			this.v_fg_permite_informar_usuario_conferente_pesagem = false;

			this.v_fg_utiliza_op_para_controle_producao_terceiros = false;

			this.v_fg_utilizar_casas_decimais_no_item_do_kit = false;

			this.v_fg_gerar_creditos_cheques_recebidos_maior_que_parcela = false;
			this.v_fg_estorna_conta_receber_nf_devolucao = false;
			this.v_fg_remessa_pagamento_utiliza_alcada_aprovacao = false;
			this.v_fg_remessa_pagamento_utiliza_dupla_alcada_aprovacao = false;
			// The daily approval amount for payment remittances starts at Decimal.MinValue. A test
			// such as total > limite is true for every total while it holds this value.
			this.v_vlr_remessa_pagamento_aprovacao_diaria = Decimal.MinValue;
			this.v_fg_financeiro_canhoto_assinatura_cliente = false;
			this.v_fg_financeiro_restringe_acesso_banco = false;
			this.v_fg_financeiro_ficha_analitica_aberto = false;
			// The boleto document type starts at Int32.MinValue.
			this.v_cd_tipo_documento_emissao_boleto = Int32.MinValue;
			this.v_fg_desconto_cliente_percentual_reais = false;
			this.v_fg_exibe_quantidade_itens_categoria_pv = false;

			this.v_fg_exibe_cond_fat_form_pag_cliente_pv = false;
			this.v_retorna_pv_status_retornado = false;
			this.v_fg_permite_alterar_tabela_preco_pv = false;
			this.v_fg_vencimento_apenas_dias_uteis = false;

			this.v_fg_considerar_ordem_cronologica_cheque_conta_receber_pagar = false;
			this.v_fg_financeiro_boleto_automatico_faturamento = false;

			this.v_fg_financeiro_sacadoravalista = false;
			this.v_fg_utiliza_verificacao_credito_procob = false;
			this.v_fg_bloqueio_automatico_credito_cliente = false;
			// The credit thresholds mix integers at Int32.MinValue with decimals at
			// Decimal.MinValue. v_ind_inadimplencia_pj is the only v_ind_ field here set to
			// Decimal.MinValue, and the authentication text starts empty.
			this.v_nr_score_minimo_aprovacao_credito_pf = Int32.MinValue;
			this.v_nr_perc_score_minimo_aprovacao_credito_pf = Decimal.MinValue;
			this.v_nr_classificacao_risco_credito_pj = Int32.MinValue;
			this.v_ind_inadimplencia_pj = Decimal.MinValue;
			this.v_ds_autenticacao_procob = string.Empty;

			this.v_fg_atualiza_preco_venda_intermediario_semiacabado = false;
			this.v_fg_atualiza_preco_venda_preco_sugerido = false;

			this.v_fg_ordem_pedido_digitacao = false;

			this.v_fg_utiliza_skip_lote = false;

			this.v_fg_utiliza_retencao = false;

			// Both integration tokens start empty.
			this.v_ds_token_integracao = string.Empty;
			this.v_ds_token_enotas = string.Empty;
			this.v_fg_nao_permitir_abertura_op_sem_materiais = false;

			// The attachment type code starts at Int32.MinValue.
			this.v_cd_tipo_anexo_pipefy = Int32.MinValue;

			this.v_fg_expurga_piscofins_base_icms = false;

			this.v_fg_faturamento_bonificacao_compra = false;

			this.v_ds_observacao_pv = string.Empty;

			this.v_fg_pedido_venda_apresenta_modo_geracao_financeiro = false;

			this.v_fg_assinar_notas_separadamente = false;
			this.v_fg_quebra_linha_emissao_nfe_lote = false;
			this.v_fg_DANFe_omite_valor_produto_detalhado = false;

			this.v_fg_nao_gera_valor_frete_DANFe = false;

			this.v_fg_imprime_etiqueta_ecommerce_automaticamente_picking = false;

			this.v_fg_imprime_etiqueta_logistica_formato_zpl = false;

			this.v_fg_apresenta_etiqueta_tela = false;

			this.v_fg_utiliza_filtro_picking_list_impressa = false;
			this.v_fg_utiliza_correios_sigep = false;
			this.v_fg_nfe_informar_ciencia = false;
			this.v_fg_nfe_confirmar_operacao_automaticamente = false;
			// The notification address for invoice manifestation starts empty.
			this.v_ds_nfe_emails_notificacao_manifestacao = string.Empty;

			// The SIGEP and map-routing values are strings that start empty.
			this.v_ds_sigep_usuario_SIGEP = string.Empty;
			this.v_ds_logistica_roteirizador_chave_maps = string.Empty;
			this.v_ds_sigep_senha_SIGEP = string.Empty;
			this.v_ds_sigep_cartao_postagem = string.Empty;
			this.v_ds_sigep_numero_contrato = string.Empty;
			this.v_ds_sigep_cod_administrativo = string.Empty;
			this.v_ds_sigep_codigo_servico = string.Empty;

			this.v_fg_utiliza_WMS_expedicao = false;
			// The WMS selection type index starts at Int32.MinValue, and the digital certificate
			// password starts empty.
			this.v_ind_tipo_selecao_wms = Int32.MinValue;
			this.v_ds_senha_certificado_digital = string.Empty;
			this.v_fg_orcamento_gera_contas_receber = false;
			this.v_cd_categoria_produto_controlado = Int32.MinValue;

			this.v_fg_permite_contabilizar_comissao_executivo_representante = false;
			this.v_fg_importacao_desoneracao = false;
			this.v_fg_dados_euro_di = false;
			// The expedition tolerance and the sales order discount are integers that start at
			// Int32.MinValue. A test such as desconto <= v_nr_desconto_pedido_venda is false for
			// every int except Int32.MinValue itself.
			this.v_nr_tolerancia_maxima_permitida_expedicao = Int32.MinValue;
			this.v_nr_desconto_pedido_venda = Int32.MinValue;

			this.v_fg_envia_cobranca_automatica = false;
			// The collection e-mail texts start empty. The three days-before and two days-after
			// offsets start at Int32.MinValue.
			this.v_ds_cobranca_assunto = string.Empty;
			this.v_ds_cobranca_texto = string.Empty;
			this.v_nr_cobranca_dias_antecedencia_1 = Int32.MinValue;
			this.v_nr_cobranca_dias_antecedencia_2 = Int32.MinValue;
			this.v_nr_cobranca_dias_antecedencia_3 = Int32.MinValue;
			this.v_nr_cobranca_dias_posterior_1 = Int32.MinValue;
			this.v_nr_cobranca_dias_posterior_2 = Int32.MinValue;

			this.v_fg_apresenta_previsoes_producao_reposicao_interna = false;
			// The packing product selection index starts at 0, one of the v_ind_ fields that do
			// not start at Int32.MinValue.
			this.v_ind_packing_selecao_produto = 0;

			this.v_fg_projeto_metodo_custeio = false;
			this.v_fg_pedido_venda_abre_pdf_liberacao = false;

			this.v_fg_pedido_venda_pedido_troca = false;

			// C# assignment is right-associative and yields the value assigned, so this one
			// statement stores Int32.MinValue in all three fields, from
			// v_nr_financeiro_pagar_linhas_grid back to v_nr_alert_documentos_dias_antecedencia.
			this.v_nr_alert_documentos_dias_antecedencia =
				this.v_nr_financeiro_receber_linhas_grid =
				this.v_nr_financeiro_pagar_linhas_grid = Int32.MinValue;

			this.v_fg_financeiro_bloqueio_pedido_analise_credito = false;
			// Seven financial accounting account codes, for pis, cofins, csll, irrf, inss, iss and
			// the parent sales account, start at Int32.MinValue and have no ds_ texts.
			this.v_cd_financeiro_conta_contabil_pis = Int32.MinValue;
			this.v_cd_financeiro_conta_contabil_cofins = Int32.MinValue;
			this.v_cd_financeiro_conta_contabil_csll = Int32.MinValue;
			this.v_cd_financeiro_conta_contabil_irrf = Int32.MinValue;
			this.v_cd_financeiro_conta_contabil_inss = Int32.MinValue;
			this.v_cd_financeiro_conta_contabil_iss = Int32.MinValue;
			this.v_cd_financeiro_conta_contabil_pai_vendas = Int32.MinValue;

			this.v_fg_financeiro_boleto_destacavel = false;
			this.v_fg_wms_nao_controla_lote = false;

			this.v_fg_pedido_compra_st_pagar_individual = false;
			this.v_fg_pedido_venda_utiliza_tipo = false;

			// The chained assignment sets both security flags to false in one statement.
			this.v_fg_seguranca_manter_logado =
			this.v_fg_seguranca_senha_complexa = false;
			// The password change period and the days-to-expiry alert start at Int32.MinValue,
			// while the expiring stock e-mail list is text and starts empty.
			this.v_nr_seguranca_prazo_troca = Int32.MinValue;
			this.v_fg_seguranca_troca_senha = false;
			this.v_ds_estoque_emails_estoque_vencer = string.Empty;
			this.v_nr_estoque_alerta_qtde_dias_a_vencer = Int32.MinValue;

			this.v_fg_producao_calcula_qtde_embalada = false;
			this.v_fg_producao_utiliza_if = false;
			this.v_fg_producao_op_produto_semi_acabado = false;

			this.v_fg_compra_custos_marginais = false;

			this.v_fg_importacao_rastreabilidade = false;

			// One chained statement sets all three document flags to false.
			this.v_fg_cadastro_impressao_docs =
			this.v_fg_qualidade_impressao_docs =
			this.v_fg_cadastro_anexos_prazo_documentos = false;
			this.v_ds_corpo_email_envio_documentos = string.Empty;
			// The chained assignment sets the credit group block and both registration approval
			// flags to false.
			this.v_fg_cliente_bloqueio_credito_grupo =
			this.v_fg_cadastro_cliente_passa_aprovacao =
			this.v_fg_cadastro_fornecedor_passa_aprovacao = false;
			this.v_fg_qualidade_itens_vencidos = false;
			this.v_fg_qualidade_uso_garantia = false;
			this.v_fg_utiliza_apontamento_separado_controle_qualidade = false;

			this.v_fg_pedido_venda_multiplos = false;
			this.v_fg_pedido_venda_efetua_reserva = false;
			this.v_fg_pedido_venda_diluicao = false;

			this.v_fg_produto_ficha_seguranca = false;
			this.v_fg_produto_calculo_peso_volume = false;
			this.v_fg_cadastro_pesquisa_codigo_cliente = false;

			// Both purchase requisition flags are set to false by one chained statement.
			this.v_fg_requisicao_compra_controle_aprovacao =
			this.v_fg_requisicao_compra_apresentar_imposto = false;

			this.v_fg_req_compra_aprovacao = false;
			this.v_fg_pedido_compra_recebimento_apresentar_rastro = false;
			this.v_fg_pedido_compra_rateio_itens = false;
			this.v_fg_pedido_compra_rateio_debita_estoque = false;

			this.v_fg_conta_pagar_associa_di = false;
			this.v_fg_cadastro_controle_placa = false;
			this.v_fg_pedido_compra_custos_marginais_momento = false;

			this.v_fg_pedido_venda_importacao_calculo = false;
			// The client id, client secret and broker certificate password are strings that start
			// empty.
			this.v_ds_importacao_chave_client_id = string.Empty;
			this.v_ds_importacao_senha_client_secret = string.Empty;
			this.v_ds_senha_certificado_digital_despachante = string.Empty;
			this.v_fg_pv_selecao_itens_vendidos = false;

			// The chained assignment gives both industrialization operation codes, state and
			// interstate, the starting value Int32.MinValue.
			this.v_cd_operacao_fiscal_industrializacao =
			this.v_cd_operacao_fiscal_industrializacao_interestadual = Int32.MinValue;

			this.v_fg_comissao_expurgar_despesas = false;
			// The commission expense percentage starts at Decimal.MinValue, while its flag just
			// above starts false.
			this.v_nr_comissao_percentual_despesa = Decimal.MinValue;

			// The company apportionment flag for purchase orders starts false.
			this.v_fg_pedido_compra_rateio_empresa = false;
		}

	}
}
