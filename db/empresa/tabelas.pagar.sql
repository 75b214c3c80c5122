-- Company database: payables (clsContaPagar with its instalments, their ledger split and the cost-centre split),
-- chart of accounts, cost centres and management accounts, financial lookups (document types, company finance
-- data, average euro rate, function and nature of a payable), receipt plans, cheques and their posting on orders,
-- expenses (approval of visit expenses, technician expenses, expense budget), Payzen log, cash advances, vouchers
-- and retentions. Columns are named as the XML attributes the classes write, so pr_xml_linha_grava (produto.sql)
-- copies an element into its row.

-- Chart of accounts. cd_tipo_conta_contabil: 1 ativo ... 6 investimentos (seed.pagar.sql).
DROP TABLE IF EXISTS tb_tipo_conta_contabil;
CREATE TABLE tb_tipo_conta_contabil (
  cd_tipo_conta_contabil INT AUTO_INCREMENT PRIMARY KEY,
  ds_tipo_conta_contabil VARCHAR(100) NOT NULL
);

DROP TABLE IF EXISTS tb_grupo_dre;
CREATE TABLE tb_grupo_dre (
  cd_grupo_dre INT AUTO_INCREMENT PRIMARY KEY,
  ds_grupo_dre VARCHAR(100) NOT NULL,
  nr_ordem INT NULL
);

DROP TABLE IF EXISTS tb_conta_contabil;
CREATE TABLE tb_conta_contabil (
  cd_conta_contabil INT AUTO_INCREMENT PRIMARY KEY,
  nr_conta_contabil VARCHAR(50) NULL,
  ds_conta_contabil VARCHAR(200) NOT NULL,
  cd_tipo_conta_contabil INT NULL,
  cd_conta_contabil_pai INT NULL,
  cd_grupo_dre INT NULL,
  nr_conta_reduzida INT NULL,
  fg_movimentacao_entre_contas TINYINT(1) NOT NULL DEFAULT 0,
  fg_ativo TINYINT(1) NOT NULL DEFAULT 1,
  cd_usuario_inclusao INT NULL,
  dt_inclusao DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  cd_usuario_alteracao INT NULL,
  dt_alteracao DATETIME NULL
);

-- Cost-centre split of an account (clsContaContabil.Alterar, xml_centro_custo).
DROP TABLE IF EXISTS tb_conta_contabil_centro_custo;
CREATE TABLE tb_conta_contabil_centro_custo (
  cd_conta_contabil INT NOT NULL,
  cd_centro_custo INT NOT NULL,
  nr_perc_rateio DECIMAL(18,4) NULL,
  vlr_rateio DECIMAL(18,4) NULL
);

DROP TABLE IF EXISTS tb_centro_custo;
CREATE TABLE tb_centro_custo (
  cd_centro_custo INT AUTO_INCREMENT PRIMARY KEY,
  ds_centro_custo VARCHAR(200) NOT NULL,
  cd_centro_custo_pai INT NULL,
  fg_ativo TINYINT(1) NOT NULL DEFAULT 1,
  cd_usuario_inclusao INT NULL,
  dt_inclusao DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  cd_usuario_alteracao INT NULL,
  dt_alteracao DATETIME NULL
);

DROP TABLE IF EXISTS tb_centro_custo_conta_gerencial;
CREATE TABLE tb_centro_custo_conta_gerencial (
  cd_centro_custo INT NOT NULL,
  cd_conta_gerencial INT NOT NULL,
  PRIMARY KEY (cd_centro_custo, cd_conta_gerencial)
);

-- Management accounts and their group, type, subtype and nature.
DROP TABLE IF EXISTS tb_conta_gerencial_grupo;
CREATE TABLE tb_conta_gerencial_grupo (cd_conta_gerencial_grupo INT AUTO_INCREMENT PRIMARY KEY, ds_conta_gerencial_grupo VARCHAR(100) NOT NULL);
DROP TABLE IF EXISTS tb_conta_gerencial_tipo;
CREATE TABLE tb_conta_gerencial_tipo (cd_conta_gerencial_tipo INT AUTO_INCREMENT PRIMARY KEY, ds_conta_gerencial_tipo VARCHAR(100) NOT NULL);
DROP TABLE IF EXISTS tb_conta_gerencial_subtipo;
CREATE TABLE tb_conta_gerencial_subtipo (cd_conta_gerencial_subtipo INT AUTO_INCREMENT PRIMARY KEY, ds_conta_gerencial_subtipo VARCHAR(100) NOT NULL);
DROP TABLE IF EXISTS tb_conta_gerencial_natureza;
CREATE TABLE tb_conta_gerencial_natureza (cd_conta_gerencial_natureza INT AUTO_INCREMENT PRIMARY KEY, ds_conta_gerencial_natureza VARCHAR(100) NOT NULL);

DROP TABLE IF EXISTS tb_conta_gerencial;
CREATE TABLE tb_conta_gerencial (
  cd_conta_gerencial INT AUTO_INCREMENT PRIMARY KEY,
  nr_conta_gerencial INT NULL,
  ds_conta_gerencial VARCHAR(200) NOT NULL,
  cd_conta_gerencial_grupo INT NULL,
  cd_conta_gerencial_tipo INT NULL,
  cd_conta_gerencial_subtipo INT NULL,
  cd_conta_gerencial_natureza INT NULL,
  fg_ativo TINYINT(1) NOT NULL DEFAULT 1,
  cd_usuario_inclusao INT NULL,
  dt_inclusao DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  cd_usuario_alteracao INT NULL,
  dt_alteracao DATETIME NULL
);

-- Financial lookups. tb_tipo_documento is also read through clsDominioBase(TipoDocumento).
DROP TABLE IF EXISTS tb_tipo_documento;
CREATE TABLE tb_tipo_documento (
  cd_tipo_documento INT AUTO_INCREMENT PRIMARY KEY,
  ds_tipo_documento VARCHAR(100) NOT NULL,
  nr_float_bancario INT NULL,
  nr_cnpj_credenciadora VARCHAR(20) NULL,
  ds_bandeira_cartao VARCHAR(50) NULL,
  ind_tipo_documento_pagamento INT NULL,
  nr_tipo_servico VARCHAR(10) NULL,
  nr_forma_lancamento VARCHAR(10) NULL,
  nr_finalidade_doc VARCHAR(10) NULL,
  nr_finalidade_ted VARCHAR(10) NULL,
  nr_finalidade_complementar VARCHAR(10) NULL,
  cd_camara_compensacao VARCHAR(10) NULL,
  cd_historico_credito VARCHAR(10) NULL,
  fg_considera_credito TINYINT(1) NOT NULL DEFAULT 0,
  nr_codigo_tipo_pagamento_nf VARCHAR(10) NULL,
  cd_usuario_inclusao INT NULL,
  dt_inclusao DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

DROP TABLE IF EXISTS tb_financeiro_empresa;
CREATE TABLE tb_financeiro_empresa (
  cd_financeiro_empresa INT AUTO_INCREMENT PRIMARY KEY,
  ds_financeiro_empresa VARCHAR(100) NOT NULL,
  nr_cnpj VARCHAR(20) NULL,
  cd_usuario_inclusao INT NULL,
  dt_inclusao DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

-- clsDominioBase(FinanceiroFuncao / FinanceiroNatureza): function and nature of a payable.
DROP TABLE IF EXISTS tb_financeiro_funcao;
CREATE TABLE tb_financeiro_funcao (
  cd_financeiro_funcao INT AUTO_INCREMENT PRIMARY KEY,
  ds_financeiro_funcao VARCHAR(100) NOT NULL,
  cd_usuario_inclusao INT NULL,
  dt_inclusao DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);
DROP TABLE IF EXISTS tb_financeiro_natureza;
CREATE TABLE tb_financeiro_natureza (
  cd_financeiro_natureza INT AUTO_INCREMENT PRIMARY KEY,
  ds_financeiro_natureza VARCHAR(100) NOT NULL,
  cd_usuario_inclusao INT NULL,
  dt_inclusao DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

-- One average euro rate a day.
DROP TABLE IF EXISTS tb_euro_medio;
CREATE TABLE tb_euro_medio (
  dt_data DATETIME NOT NULL PRIMARY KEY,
  vlr_euro_medio DOUBLE NULL,
  cd_usuario_inclusao INT NULL,
  cd_usuario_alteracao INT NULL
);

-- Receipt plans with interest and fine by delay band.
DROP TABLE IF EXISTS tb_plano_recebimento;
CREATE TABLE tb_plano_recebimento (
  cd_plano_recebimento INT AUTO_INCREMENT PRIMARY KEY,
  nr_codigo_plano_recebimento VARCHAR(50) NULL,
  ds_plano_recebimento VARCHAR(200) NULL,
  cd_abrangencia INT NULL,
  cd_tipo_documento INT NULL,
  cd_condicao_faturamento INT NULL,
  vlr_minino_recebimento DECIMAL(18,4) NULL,
  nr_quantidade_dia_validade_boleto INT NULL,
  fg_plano_liberado_cliente_inadimplente TINYINT(1) NOT NULL DEFAULT 0,
  fg_ativo TINYINT(1) NOT NULL DEFAULT 1,
  vlr_maximo_recebimento DECIMAL(18,4) NULL,
  cd_conta_contabil INT NULL,
  nr_qtde_maximo_recebimento DECIMAL(18,4) NULL,
  nr_qtde_minimo_recebimento DECIMAL(18,4) NULL,
  vlr_desconto_avista DECIMAL(18,4) NULL,
  cd_usuario_inclusao INT NULL,
  dt_inclusao DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

DROP TABLE IF EXISTS tb_plano_recebimento_juro_multa;
CREATE TABLE tb_plano_recebimento_juro_multa (
  id_linha INT AUTO_INCREMENT PRIMARY KEY,
  cd_plano_recebimento INT NOT NULL,
  nr_ordem INT NULL,
  nr_periodo_atraso_inicial INT NULL,
  nr_periodo_atraso_final INT NULL,
  nr_percentual_multa DECIMAL(18,4) NULL,
  nr_percentual_juro DECIMAL(18,4) NULL
);

-- Payables: the payable, its instalments, each instalment's ledger split and the cost-centre split.
DROP TABLE IF EXISTS tb_conta_pagar;
CREATE TABLE tb_conta_pagar (
  cd_conta_pagar INT AUTO_INCREMENT PRIMARY KEY,
  cd_fornecedor INT NULL,
  cd_transportadora INT NULL,
  cd_conta_contabil INT NULL,
  cd_tipo_documento INT NULL,
  dt_emissao DATETIME NULL,
  dt_despesa DATETIME NULL,
  vlr_total DECIMAL(18,4) NULL,
  vlr_euro DECIMAL(18,4) NULL,
  vlr_taxa_euro DECIMAL(18,4) NULL,
  vlr_dolar DECIMAL(18,4) NULL,
  vlr_taxa_dolar DECIMAL(18,4) NULL,
  ds_observacao VARCHAR(4000) NULL,
  cd_pedido_compra INT NULL,
  nr_documento VARCHAR(100) NULL,
  ds_carga VARCHAR(100) NULL,
  ds_placa VARCHAR(20) NULL,
  cd_usuario_responsavel INT NULL,
  fg_despesa TINYINT(1) NOT NULL DEFAULT 0,
  cd_centro_custo INT NULL,
  cd_banco INT NULL,
  nr_documento_seq VARCHAR(50) NULL,
  ds_nome_obra VARCHAR(200) NULL,
  nr_pedido_compra VARCHAR(50) NULL,
  fg_antecipado TINYINT(1) NOT NULL DEFAULT 0,
  fg_pagamento_tarifa TINYINT(1) NOT NULL DEFAULT 0,
  cd_numerario INT NULL,
  fg_previsao_pagamento_pedido_compra TINYINT(1) NOT NULL DEFAULT 0,
  ds_caminho_arquivo_origem VARCHAR(500) NULL,
  cd_conta_gerencial INT NULL,
  cd_financeiro_funcao INT NULL,
  cd_financeiro_natureza INT NULL,
  cd_financeiro_empresa INT NULL,
  nr_nota_fiscal INT NULL,
  cd_nota_fiscal_lancamento INT NULL,
  vlr_taxa_paga DECIMAL(18,4) NULL,
  cd_DI INT NULL,
  cd_usuario_inclusao INT NULL,
  dt_inclusao DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  cd_usuario_alteracao INT NULL,
  dt_alteracao DATETIME NULL
);

DROP TABLE IF EXISTS tb_conta_pagar_parcela;
CREATE TABLE tb_conta_pagar_parcela (
  cd_conta_pagar_parcela INT AUTO_INCREMENT PRIMARY KEY,
  cd_conta_pagar INT NOT NULL,
  nr_numero VARCHAR(20) NULL,
  vlr_parcela DECIMAL(18,4) NULL,
  dt_parcela DATETIME NULL,
  ind_recebido TINYINT(1) NOT NULL DEFAULT 0,
  vlr_icms DECIMAL(18,4) NULL,
  vlr_ipi DECIMAL(18,4) NULL,
  vlr_pago DECIMAL(18,4) NULL,
  dt_pagamento DATETIME NULL,
  cd_banco INT NULL,
  fg_documento_recebido TINYINT(1) NOT NULL DEFAULT 0,
  nr_documento_utilizado VARCHAR(100) NULL,
  ds_instrucoes VARCHAR(1000) NULL,
  nr_sequencial_baixa_titulo INT NULL,
  ds_historico VARCHAR(1000) NULL,
  vlr_desconto_juros DECIMAL(18,4) NULL,
  fg_seleciona_baixa_titulo TINYINT(1) NOT NULL DEFAULT 0,
  cd_tipo_documento_parcela INT NULL,
  nr_banco VARCHAR(10) NULL,
  nr_agencia VARCHAR(20) NULL,
  nr_conta VARCHAR(30) NULL,
  ds_emitente VARCHAR(200) NULL,
  cd_situacao_cheque INT NULL,
  nr_historico_parcela INT NULL,
  vlr_desconto_acordo_comercial DECIMAL(18,4) NULL,
  vlr_desconto_abatimento DECIMAL(18,4) NULL,
  vlr_desconto_vencimento DECIMAL(18,4) NULL,
  ds_caminho_arquivo_pagamento VARCHAR(500) NULL,
  cd_conta_receber_parcela_cheque INT NULL,
  cd_cheque INT NULL,
  ds_autentificacao_pagamento VARCHAR(200) NULL,
  ds_protocolo_pagamento VARCHAR(200) NULL,
  nr_nosso_numero VARCHAR(50) NULL,
  ds_codigo_barras VARCHAR(100) NULL,
  ind_arquivo INT NULL,
  nr_codigo_receita VARCHAR(20) NULL,
  nr_numero_referencia VARCHAR(50) NULL,
  dt_periodo_competencia DATETIME NULL,
  vlr_receita_bruta DECIMAL(18,4) NULL,
  nr_perc_receira_bruta DECIMAL(18,4) NULL,
  cd_conciliacao_financeira_detalhe INT NULL,
  vlr_darf_outras_entidades DECIMAL(18,4) NULL,
  vlr_darf_multa_juros DECIMAL(18,4) NULL,
  vlr_multa DECIMAL(18,4) NULL,
  vlr_juros DECIMAL(18,4) NULL,
  vlr_darf_juros DECIMAL(18,4) NULL,
  KEY (cd_conta_pagar)
);

DROP TABLE IF EXISTS tb_conta_pagar_parcela_conta_contabil;
CREATE TABLE tb_conta_pagar_parcela_conta_contabil (
  id_linha INT AUTO_INCREMENT PRIMARY KEY,
  cd_conta_pagar_parcela INT NOT NULL,
  cd_conta_contabil INT NULL,
  nr_valor_conta_contabil DECIMAL(18,4) NULL,
  nr_parcela INT NULL
);

DROP TABLE IF EXISTS tb_conta_pagar_centro_custo;
CREATE TABLE tb_conta_pagar_centro_custo (
  id_linha INT AUTO_INCREMENT PRIMARY KEY,
  cd_conta_pagar INT NOT NULL,
  cd_conta_contabil INT NULL,
  cd_centro_custo INT NULL,
  nr_perc_rateio DECIMAL(18,4) NULL,
  vlr_rateio DECIMAL(18,4) NULL,
  ds_observacao_rateio VARCHAR(1000) NULL
);

-- The payable's split among the financial companies (clsContaPagar.InserirRateioEmpresas).
DROP TABLE IF EXISTS tb_conta_pagar_rateio_empresa;
CREATE TABLE tb_conta_pagar_rateio_empresa (
  id_linha INT AUTO_INCREMENT PRIMARY KEY,
  cd_conta_pagar INT NOT NULL,
  cd_financeiro_empresa INT NULL,
  vlr_rateio DECIMAL(18,4) NULL,
  nr_perc_rateio DECIMAL(18,4) NULL,
  cd_usuario_inclusao INT NULL,
  KEY (cd_conta_pagar)
);

-- Financial closing: nothing dated up to dt_fechamento (of a bank, or of every bank when cd_banco is NULL) may change.
DROP TABLE IF EXISTS tb_financeiro_fechamento;
CREATE TABLE tb_financeiro_fechamento (
  cd_financeiro_fechamento INT AUTO_INCREMENT PRIMARY KEY,
  dt_fechamento DATETIME NOT NULL,
  cd_banco INT NULL
);

-- Cheques and their posting on sales and purchase orders.
DROP TABLE IF EXISTS tb_cheque;
CREATE TABLE tb_cheque (
  cd_cheque INT AUTO_INCREMENT PRIMARY KEY,
  nr_banco VARCHAR(10) NULL,
  nr_agencia VARCHAR(20) NULL,
  nr_conta VARCHAR(30) NULL,
  ds_emitente VARCHAR(200) NULL,
  ds_observacoes VARCHAR(1000) NULL,
  nr_cheque VARCHAR(30) NULL,
  cd_situacao_cheque INT NULL,
  vlr_cheque DECIMAL(18,4) NULL,
  dt_cheque DATETIME NULL,
  ind_tipo_cheque INT NULL,
  nr_cpf VARCHAR(20) NULL,
  nr_cnpj VARCHAR(20) NULL,
  cd_banco INT NULL,
  cd_usuario_inclusao INT NULL,
  dt_inclusao DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

DROP TABLE IF EXISTS tb_pedido_venda_lancamento_cheque;
CREATE TABLE tb_pedido_venda_lancamento_cheque (
  cd_pedido_venda_lancamento_cheque INT AUTO_INCREMENT PRIMARY KEY,
  cd_pedido_venda INT NOT NULL,
  cd_cheque INT NOT NULL,
  ds_documento_utilizado VARCHAR(100) NULL,
  fg_antecipado TINYINT(1) NOT NULL DEFAULT 0,
  fg_valor_lancado_excede_pedido TINYINT(1) NOT NULL DEFAULT 0,
  vlr_excedente_lancamento DECIMAL(18,4) NULL,
  cd_usuario_inclusao INT NULL,
  dt_inclusao DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

DROP TABLE IF EXISTS tb_pedido_venda_lancamento_cartao;
CREATE TABLE tb_pedido_venda_lancamento_cartao (
  cd_pedido_venda_lancamento_cartao INT AUTO_INCREMENT PRIMARY KEY,
  cd_pedido_venda INT NOT NULL,
  nr_codigo_autorizacao VARCHAR(50) NULL,
  nr_tid VARCHAR(50) NULL,
  nr_nsu VARCHAR(50) NULL,
  cd_tipo_doc INT NULL,
  cd_cond_fat INT NULL,
  dt_pagamento DATETIME NULL,
  vlr_pago DECIMAL(18,4) NULL,
  cd_conta_receber INT NULL
);

DROP TABLE IF EXISTS tb_pedido_compra_lancamento_cheque;
CREATE TABLE tb_pedido_compra_lancamento_cheque (
  cd_pedido_compra_lancamento_cheque INT AUTO_INCREMENT PRIMARY KEY,
  cd_pedido_compra INT NOT NULL,
  cd_cheque INT NOT NULL,
  ds_status_pedido_compra VARCHAR(50) NULL,
  vlr_excedente_lancamento DECIMAL(18,4) NULL,
  cd_conta_contabil INT NULL,
  cd_centro_custo INT NULL,
  cd_banco INT NULL,
  cd_usuario_inclusao INT NULL,
  dt_inclusao DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

-- Expenses: approval of the visit expenses of tb_followup_despesa, technician expenses (day rows with
-- times in minutes, daily allowances) and the expense budget per account, year and cost centre.
DROP TABLE IF EXISTS tb_despesa_aprovacao;
CREATE TABLE tb_despesa_aprovacao (
  cd_despesa_followup INT NOT NULL PRIMARY KEY,
  ds_dados_pagamento VARCHAR(1000) NULL,
  cd_usuario_aprovacao INT NULL,
  dt_aprovacao DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

DROP TABLE IF EXISTS tb_despesa_tecnico;
CREATE TABLE tb_despesa_tecnico (
  cd_despesa_tecnico INT AUTO_INCREMENT PRIMARY KEY,
  cd_orcamento INT NULL,
  nr_ordem INT NULL,
  ds_nome VARCHAR(200) NULL,
  ds_nome_funcionario_citrix VARCHAR(200) NULL,
  ds_folha_ponto VARCHAR(200) NULL,
  nr_horas_jornada INT NULL,
  cd_cliente INT NULL,
  vlr_taxa_moeda DECIMAL(18,4) NULL,
  ds_solicitante VARCHAR(200) NULL,
  ds_tipo VARCHAR(100) NULL,
  ind_tipo_moeda INT NULL,
  cd_usuario_inclusao INT NULL,
  dt_inclusao DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  cd_usuario_alteracao INT NULL,
  dt_alteracao DATETIME NULL
);

DROP TABLE IF EXISTS tb_despesa_tecnico_dia;
CREATE TABLE tb_despesa_tecnico_dia (
  id_linha INT AUTO_INCREMENT PRIMARY KEY,
  cd_despesa_tecnico INT NOT NULL,
  ds_dia_semana VARCHAR(20) NULL, ds_data_formatada VARCHAR(20) NULL,
  ds_de1 INT NULL, ds_para1 INT NULL, ds_de2 INT NULL, ds_para2 INT NULL, ds_de3 INT NULL, ds_para3 INT NULL,
  ds_de4 INT NULL, ds_para4 INT NULL, ds_de5 INT NULL, ds_para5 INT NULL, ds_de6 INT NULL, ds_para6 INT NULL,
  ds_de7 INT NULL, ds_para7 INT NULL, ds_de8 INT NULL, ds_para8 INT NULL,
  ds_viagem INT NULL, ds_normal INT NULL, ds_total INT NULL, ds_horasadicionais INT NULL,
  ds_cliente VARCHAR(200) NULL, ds_numerodeserie VARCHAR(100) NULL, ds_numerodaordemdeservico VARCHAR(100) NULL,
  ds_tipo VARCHAR(100) NULL, ds_localizacao VARCHAR(200) NULL, ds_comentarios VARCHAR(1000) NULL,
  ds_diarias VARCHAR(50) NULL, ds_hotel VARCHAR(50) NULL, ds_voo VARCHAR(50) NULL, ds_onibus VARCHAR(50) NULL,
  ds_taxi VARCHAR(50) NULL, ds_outros VARCHAR(50) NULL, ds_kmrodado VARCHAR(50) NULL, ds_caminho VARCHAR(500) NULL,
  ds_variaveis VARCHAR(1000) NULL
);

DROP TABLE IF EXISTS tb_despesa_tecnico_diaria;
CREATE TABLE tb_despesa_tecnico_diaria (
  id_linha INT AUTO_INCREMENT PRIMARY KEY,
  cd_despesa_tecnico INT NOT NULL,
  cd_tipo_diaria INT NULL,
  vlr_diaria DECIMAL(18,4) NULL
);

-- A technician expense's products: quantity served and the purchase order each went to.
DROP TABLE IF EXISTS tb_despesa_tecnico_item;
CREATE TABLE tb_despesa_tecnico_item (
  id_linha INT AUTO_INCREMENT PRIMARY KEY,
  cd_despesa_tecnico INT NOT NULL,
  cd_produto INT NULL,
  nr_codigo_produto VARCHAR(50) NULL,
  ds_produto VARCHAR(200) NULL,
  cd_pedido_compra INT NULL,
  nr_quantidade DECIMAL(18,4) NULL,
  nr_quantidade_atendida DECIMAL(18,4) NULL,
  vlr_unitario DECIMAL(18,4) NULL,
  vlr_total DECIMAL(18,4) NULL,
  cd_usuario_alteracao INT NULL,
  dt_alteracao DATETIME NULL,
  KEY (cd_despesa_tecnico)
);

DROP TABLE IF EXISTS tb_previsao_despesa;
CREATE TABLE tb_previsao_despesa (
  cd_previsao_despesa INT AUTO_INCREMENT PRIMARY KEY,
  cd_conta_contabil INT NOT NULL,
  nr_ano INT NOT NULL,
  cd_centro_custo INT NULL,
  vlr_previsto_jan DECIMAL(18,4) NULL, vlr_previsto_fev DECIMAL(18,4) NULL, vlr_previsto_mar DECIMAL(18,4) NULL,
  vlr_previsto_abr DECIMAL(18,4) NULL, vlr_previsto_mai DECIMAL(18,4) NULL, vlr_previsto_jun DECIMAL(18,4) NULL,
  vlr_previsto_jul DECIMAL(18,4) NULL, vlr_previsto_ago DECIMAL(18,4) NULL, vlr_previsto_set DECIMAL(18,4) NULL,
  vlr_previsto_out DECIMAL(18,4) NULL, vlr_previsto_nov DECIMAL(18,4) NULL, vlr_previsto_dez DECIMAL(18,4) NULL,
  cd_usuario_alteracao INT NULL,
  dt_alteracao DATETIME NULL
);

-- Payzen answers.
DROP TABLE IF EXISTS tb_log_payzen;
CREATE TABLE tb_log_payzen (
  cd_log INT AUTO_INCREMENT PRIMARY KEY,
  ds_xml_resposta LONGTEXT NULL,
  ds_mensagem_erro VARCHAR(4000) NULL,
  cd_usuario_inclusao INT NULL,
  dt_inclusao DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

-- Cash advances with the sales orders they cover and their items.
DROP TABLE IF EXISTS tb_numerario;
CREATE TABLE tb_numerario (
  cd_numerario INT AUTO_INCREMENT PRIMARY KEY,
  nr_numerario VARCHAR(50) NULL,
  vlr_lancado DECIMAL(18,4) NULL,
  ds_numerario VARCHAR(500) NULL,
  cd_fornecedor INT NULL,
  dt_honorario DATETIME NULL,
  vlr_honorario DECIMAL(18,4) NULL,
  cd_usuario_inclusao INT NULL,
  dt_inclusao DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);
DROP TABLE IF EXISTS tb_numerario_pedido_venda;
CREATE TABLE tb_numerario_pedido_venda (
  id_linha INT AUTO_INCREMENT PRIMARY KEY,
  cd_numerario INT NOT NULL,
  cd_pedido_venda INT NULL
);
DROP TABLE IF EXISTS tb_numerario_item;
CREATE TABLE tb_numerario_item (
  id_linha INT AUTO_INCREMENT PRIMARY KEY,
  cd_numerario INT NOT NULL,
  ds_descricao VARCHAR(500) NULL,
  nr_total_metro_quadrado DECIMAL(18,4) NULL,
  vlr_preco_metro_quadrado DECIMAL(18,4) NULL,
  vlr_taxa_cambio DECIMAL(18,4) NULL,
  vlr_preco_metro_quadrao_cambio DECIMAL(18,4) NULL,
  vlr_total_nf DECIMAL(18,4) NULL,
  vlr_solicitado DECIMAL(18,4) NULL,
  nr_nota VARCHAR(50) NULL,
  vlr_final DECIMAL(18,4) NULL
);

-- Vouchers: a credit per CPF; fg_utilizado once spent.
DROP TABLE IF EXISTS tb_voucher;
CREATE TABLE tb_voucher (
  cd_voucher INT AUTO_INCREMENT PRIMARY KEY,
  nr_cpf VARCHAR(20) NOT NULL,
  vlr_credito DECIMAL(18,4) NULL,
  fg_utilizado TINYINT(1) NOT NULL DEFAULT 0,
  dt_inclusao DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

-- Raw-material retentions of a purchase order (clsOrdemProducaoRetencao).
DROP TABLE IF EXISTS tb_retencao;
CREATE TABLE tb_retencao (
  cd_retencao INT AUTO_INCREMENT PRIMARY KEY,
  cd_materia_prima INT NULL,
  cd_pedido_compra INT NULL,
  nr_volume DECIMAL(18,4) NULL,
  nr_quantidade DECIMAL(18,4) NULL,
  ind_aprovado_retencao INT NULL,
  fg_retencao TINYINT(1) NOT NULL DEFAULT 0,
  cd_usuario_inclusao INT NULL,
  dt_inclusao DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);
