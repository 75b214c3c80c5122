-- Company database: banks and their accounts (clsDominioBanco), receivables and their instalments
-- (clsContaReceber, clsContaReceberVencimento), the trace of a record (clsRastreamento), the log of outside
-- services (clsSystax.RegistraLog), FEBRABAN 240 lots (clsFebraban240), supplier payment remittances
-- (clsRemessaPagamento) and statement reconciliation (clsConciliacaoExtrato). Columns are named and typed as the
-- classes read them.

DROP TABLE IF EXISTS tb_banco;
CREATE TABLE tb_banco (
  cd_banco INT AUTO_INCREMENT PRIMARY KEY,
  ds_banco VARCHAR(100) NULL,
  nr_banco VARCHAR(3) NULL,
  nr_agencia VARCHAR(20) NULL,
  nr_conta VARCHAR(30) NULL,
  nr_carteira VARCHAR(20) NULL,
  nr_cedente VARCHAR(30) NULL,
  ds_instrucoes TEXT NULL,
  ds_tipo_envio VARCHAR(20) NULL,
  nr_nosso_numero VARCHAR(30) NULL,
  nr_seguencia VARCHAR(30) NULL,
  ds_tipo_documento VARCHAR(10) NULL,
  fg_conta_poupanca_investimento TINYINT(1) NOT NULL DEFAULT 0,
  fg_utiliza_emissao_via_api TINYINT(1) NOT NULL DEFAULT 0,
  cd_transmissao_especifico VARCHAR(30) NULL,
  cd_conta_contabil INT NULL,
  cd_centro_custo INT NULL,
  ds_intermediary_banker_dolar VARCHAR(200) NULL,
  ds_intermediary_banker_euro VARCHAR(200) NULL,
  ds_swift_code_dolar VARCHAR(200) NULL,
  ds_swift_code_euro VARCHAR(200) NULL,
  ds_ABA_dolar VARCHAR(200) NULL,
  ds_ABA_euro VARCHAR(200) NULL,
  ds_account_dolar VARCHAR(200) NULL,
  ds_account_euro VARCHAR(200) NULL,
  ds_iban_dolar VARCHAR(200) NULL,
  ds_iban_euro VARCHAR(200) NULL,
  ds_beneficiary_dolar VARCHAR(200) NULL,
  ds_beneficiary_euro VARCHAR(200) NULL,
  ds_beneficiary_dolar_nacional VARCHAR(200) NULL,
  ds_beneficiary_euro_nacional VARCHAR(200) NULL,
  ds_swift_code_dolar_nacional VARCHAR(200) NULL,
  ds_swift_code_euro_nacional VARCHAR(200) NULL,
  ds_arquivo_utilizado_remessa_pagamento VARCHAR(200) NULL,
  ds_codigo_convenio_remessa_pagamento VARCHAR(200) NULL,
  fg_caixa TINYINT(1) NOT NULL DEFAULT 0,
  fg_utiliza_api_cobranca TINYINT(1) NOT NULL DEFAULT 0,
  fg_imprime_canhoto_boleto TINYINT(1) NOT NULL DEFAULT 0,
  fg_utiliza_boleto_proprio TINYINT(1) NOT NULL DEFAULT 0,
  ds_estacao TEXT NULL,
  nr_cnpj VARCHAR(20) NULL,
  nr_posto VARCHAR(10) NULL,
  cd_usuario_inclusao INT NULL,
  dt_inclusao DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  cd_usuario_alteracao INT NULL,
  dt_alteracao DATETIME NULL
);

-- Users allowed to see a bank account.
DROP TABLE IF EXISTS tb_banco_usuario;
CREATE TABLE tb_banco_usuario (
  cd_banco INT NOT NULL,
  cd_usuario INT NOT NULL,
  PRIMARY KEY (cd_banco, cd_usuario)
);

-- The string-built token update of the bank relays writes here; the API credentials are read from
-- tb_configuracao_banco, so both names are one table.
CREATE OR REPLACE VIEW tb_configuracao_sistema_banco AS SELECT * FROM tb_configuracao_banco;

DROP TABLE IF EXISTS tb_conta_receber;
CREATE TABLE tb_conta_receber (
  cd_conta_receber INT AUTO_INCREMENT PRIMARY KEY,
  cd_cliente INT NULL,
  cd_fornecedor INT NULL,
  cd_conta_contabil INT NULL,
  cd_tipo_documento INT NULL,
  cd_centro_custo INT NULL,
  cd_banco INT NULL,
  cd_pedido_venda INT NULL,
  dt_emissao DATETIME NULL,
  dt_despesa DATETIME NULL,
  vlr_total DECIMAL(18,2) NULL,
  nr_documento VARCHAR(50) NULL,
  ds_observacao TEXT NULL,
  ds_tid VARCHAR(100) NULL,
  ds_link_nfse_pdf VARCHAR(500) NULL,
  ds_link_nfse_xml VARCHAR(500) NULL,
  fg_antecipado TINYINT(1) NOT NULL DEFAULT 0,
  cd_usuario_inclusao INT NULL,
  dt_inclusao DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  cd_usuario_alteracao INT NULL,
  dt_alteracao DATETIME NULL,
  KEY (cd_cliente),
  KEY (nr_documento)
);

-- Instalments: the attributes of clsContaReceberVencimento.GerarXml, plus the slip the instalment was issued
-- with (nosso número, instructions, billing address, slip discount) and the lot that sent it.
DROP TABLE IF EXISTS tb_conta_receber_parcela;
CREATE TABLE tb_conta_receber_parcela (
  cd_conta_receber_parcela INT AUTO_INCREMENT PRIMARY KEY,
  cd_conta_receber INT NOT NULL,
  cd_pedido_venda_lancamento_cheque INT NULL,
  vlr_parcela DECIMAL(18,2) NULL,
  dt_parcela DATETIME NULL,
  ind_recebido TINYINT(1) NOT NULL DEFAULT 0,
  vlr_icms DECIMAL(18,2) NULL,
  vlr_ipi DECIMAL(18,2) NULL,
  vlr_recebido DECIMAL(18,2) NULL,
  dt_recebimento DATETIME NULL,
  nr_numero VARCHAR(30) NULL,
  nr_lote_importacao INT NULL,
  dt_importacao DATETIME NULL,
  cd_banco INT NULL,
  fg_documento_recebido TINYINT(1) NOT NULL DEFAULT 0,
  fg_protesto TINYINT(1) NOT NULL DEFAULT 0,
  fg_serasa TINYINT(1) NOT NULL DEFAULT 0,
  fg_criou_parcela_p_cheque_devolvido TINYINT(1) NOT NULL DEFAULT 0,
  nr_documento_utilizado VARCHAR(100) NULL,
  ds_instrucoes TEXT NULL,
  nr_sequencial_baixa_titulo INT NULL,
  ds_historico TEXT NULL,
  vlr_desconto_juros DECIMAL(18,2) NULL,
  fg_seleciona_baixa_titulo TINYINT(1) NOT NULL DEFAULT 0,
  cd_tipo_documento_parcela INT NULL,
  fg_seleciona_titulo_factory TINYINT(1) NOT NULL DEFAULT 0,
  dt_negociacao DATETIME NULL,
  vlr_negociacao DECIMAL(18,2) NULL,
  vlr_encargo_negociacao DECIMAL(18,2) NULL,
  nr_banco VARCHAR(10) NULL,
  nr_agencia VARCHAR(20) NULL,
  nr_conta VARCHAR(30) NULL,
  ds_emitente VARCHAR(150) NULL,
  cd_situacao_cheque INT NULL,
  cd_cheque INT NULL,
  fg_titulo_renegociado TINYINT(1) NOT NULL DEFAULT 0,
  fg_novo_titulo_renegociacao TINYINT(1) NOT NULL DEFAULT 0,
  dt_renegociacao_titulo DATETIME NULL,
  nr_historico_parcela INT NULL,
  ind_arquivo INT NULL,
  vlr_parcela_usd DECIMAL(18,2) NULL,
  dt_parcela_usd DATETIME NULL,
  cd_banco_usd INT NULL,
  ind_indexado INT NULL,
  nr_taxa_cambial DECIMAL(18,6) NULL,
  ds_referencia_bancaria VARCHAR(100) NULL,
  vlr_parcela_banco_estrangeiro DECIMAL(18,2) NULL,
  vlr_recebido_usd DECIMAL(18,2) NULL,
  dt_recebimento_usd DATETIME NULL,
  vlr_desconto_acordo_comercial DECIMAL(18,2) NULL,
  vlr_desconto_abatimento DECIMAL(18,2) NULL,
  vlr_desconto_vencimento DECIMAL(18,2) NULL,
  ds_caminho_arquivo_pagamento VARCHAR(500) NULL,
  cd_conciliacao_extrato_detalhe INT NULL,
  cd_proposta_pagamento INT NULL,
  cd_tipo_evento INT NULL,
  fg_hedge TINYINT(1) NOT NULL DEFAULT 0,
  fg_spoot TINYINT(1) NOT NULL DEFAULT 0,
  vlr_hedge DECIMAL(18,2) NULL,
  vlr_spoot DECIMAL(18,2) NULL,
  dt_estimada DATETIME NULL,
  ds_comentarios TEXT NULL,
  cd_empresa_sacador_avalista INT NULL,
  fg_utilizado TINYINT(1) NOT NULL DEFAULT 0,
  nr_nosso_numero VARCHAR(30) NULL,
  ds_instrucoes_caixa TEXT NULL,
  cd_endereco_cobranca INT NULL,
  vlr_desconto_boleto DECIMAL(18,2) NULL,
  KEY (cd_conta_receber),
  KEY (cd_banco, nr_nosso_numero)
);

-- Due-date changes of an instalment (AlteracaoTitulo).
DROP TABLE IF EXISTS tb_conta_receber_parcela_alteracao;
CREATE TABLE tb_conta_receber_parcela_alteracao (
  cd_conta_receber_parcela_alteracao INT AUTO_INCREMENT PRIMARY KEY,
  cd_conta_receber_parcela INT NOT NULL,
  dt_parcela_anterior DATETIME NULL,
  dt_parcela DATETIME NULL,
  cd_usuario_inclusao INT NULL,
  dt_inclusao DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

DROP TABLE IF EXISTS tb_rastreamento;
CREATE TABLE tb_rastreamento (
  cd_rastreamento INT AUTO_INCREMENT PRIMARY KEY,
  cd_tipo_rastreamento INT NULL,
  cd_pedido_venda INT NULL,
  cd_pedido_compra INT NULL,
  cd_ordem_producao INT NULL,
  cd_projeto_solicitacao INT NULL,
  cd_orcamento INT NULL,
  ds_rastreamento TEXT NULL,
  cd_ordem_producao_item_estrstura_procedimento INT NULL,
  cd_fornecedor INT NULL,
  cd_requisicao_compra INT NULL,
  cd_conta_receber_parcela INT NULL,
  cd_conta_pagar_parcela INT NULL,
  cd_ordem_servico INT NULL,
  cd_remessa INT NULL,
  cd_dados_ecommerce_parametrizacao INT NULL,
  cd_proposta INT NULL,
  cd_cheque INT NULL,
  cd_simulacao_importacao INT NULL,
  cd_cliente INT NULL,
  dt_credito_verificado DATETIME NULL,
  vlr_credito DECIMAL(18,2) NULL,
  cd_usuario_inclusao INT NULL,
  dt_inclusao DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

-- FEBRABAN 240 lots: the receivable instalments sent in each (ind_conta_pagar_receber 1: receivables).
DROP TABLE IF EXISTS tb_febraban_240_lote;
CREATE TABLE tb_febraban_240_lote (
  nr_lote INT AUTO_INCREMENT PRIMARY KEY,
  ind_conta_pagar_receber INT NOT NULL,
  ind_acao_geracao_importacao INT NOT NULL DEFAULT 1,
  cd_usuario_inclusao INT NULL,
  dt_geracao DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  fg_arquivo_gerado TINYINT(1) NOT NULL DEFAULT 0
);
DROP TABLE IF EXISTS tb_febraban_240_lote_parcela;
CREATE TABLE tb_febraban_240_lote_parcela (
  nr_lote INT NOT NULL,
  cd_conta_receber_parcela INT NOT NULL,
  PRIMARY KEY (nr_lote, cd_conta_receber_parcela)
);

-- Bank statements (CNAB 240 segment E or OFX) and their entries, each reconciled with an instalment.
DROP TABLE IF EXISTS tb_conciliacao_extrato;
CREATE TABLE tb_conciliacao_extrato (
  cd_conciliacao_extrato INT AUTO_INCREMENT PRIMARY KEY,
  cd_banco INT NULL,
  dt_carga_arquivo DATETIME NULL,
  dt_data_referencia DATETIME NULL,
  dt_saldo_inicial DATETIME NULL,
  vlr_saldo_inicial DECIMAL(18,2) NULL,
  ind_situacao_saldo_inicial VARCHAR(1) NULL,
  ind_posicao_saldo_inicial VARCHAR(1) NULL,
  dt_saldo_final DATETIME NULL,
  vlr_saldo_final DECIMAL(18,2) NULL,
  ind_situacao_saldo_final VARCHAR(1) NULL,
  ind_posicao_saldo_final VARCHAR(1) NULL,
  vlr_total_debitos DECIMAL(18,2) NULL,
  vlr_total_creditos DECIMAL(18,2) NULL,
  vlr_saldo_bloqueado_mais_24horas DECIMAL(18,2) NULL,
  vlr_saldo_bloqueado_menos_24horas DECIMAL(18,2) NULL,
  vlr_limite DECIMAL(18,2) NULL,
  cd_usuario_inclusao INT NULL,
  dt_inclusao DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);
DROP TABLE IF EXISTS tb_conciliacao_financeira_detalhe;
CREATE TABLE tb_conciliacao_financeira_detalhe (
  cd_conciliacao_financeira_detalhe INT AUTO_INCREMENT PRIMARY KEY,
  cd_conciliacao_extrato INT NOT NULL,
  ind_natureza_lancamento VARCHAR(3) NULL,
  ind_tipo_complemento VARCHAR(2) NULL,
  ind_isencao_cpmf VARCHAR(1) NULL,
  dt_contabil DATETIME NULL,
  dt_lancamento DATETIME NULL,
  vlr_lancamento DECIMAL(18,2) NULL,
  ind_tipo_lancamento VARCHAR(1) NULL,
  ind_categoria_lancamento INT NULL,
  ds_codigo_historico VARCHAR(10) NULL,
  ds_historico VARCHAR(200) NULL,
  ds_complemento_historico VARCHAR(200) NULL,
  nr_documento VARCHAR(20) NULL,
  dt_conciliacao DATETIME NULL,
  cd_usuario_conciliacao INT NULL,
  cd_conta_pagar_parcela INT NULL,
  cd_conta_receber_parcela INT NULL,
  fg_conciliado TINYINT(1) NOT NULL DEFAULT 0,
  ind_tipo_conciliacao INT NULL,
  cd_empresa_admin INT NULL,
  KEY (cd_conciliacao_extrato)
);

-- Supplier payment remittances: the payable instalments each sends, and what the bank's return said of them.
DROP TABLE IF EXISTS tb_remessa_pagamento;
CREATE TABLE tb_remessa_pagamento (
  cd_remessa_pagamento INT AUTO_INCREMENT PRIMARY KEY,
  ind_status_remessa_pagamento INT NOT NULL DEFAULT 1,
  dt_criacao DATETIME NULL,
  dt_alteracao DATETIME NULL,
  dt_aprovacao_inicial DATETIME NULL,
  dt_aprovacao_final DATETIME NULL,
  fg_envia_aprovacao TINYINT(1) NOT NULL DEFAULT 0,
  cd_usuario_inclusao INT NULL,
  dt_inclusao DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);
DROP TABLE IF EXISTS tb_remessa_pagamento_documento;
CREATE TABLE tb_remessa_pagamento_documento (
  cd_remessa_pagamento INT NOT NULL,
  cd_conta_pagar INT NULL,
  cd_conta_pagar_parcela INT NOT NULL,
  ds_segmento VARCHAR(1) NULL,
  dt_liquidacao DATETIME NULL,
  vlr_liquidacao DECIMAL(18,2) NULL,
  ds_autenticacao VARCHAR(100) NULL,
  ds_protocolo VARCHAR(50) NULL,
  ds_ocorrencias VARCHAR(50) NULL,
  fg_liberado TINYINT(1) NOT NULL DEFAULT 0,
  ds_justificativa_liberacao VARCHAR(500) NULL,
  dt_liberacao DATETIME NULL,
  cd_usuario_liberacao INT NULL,
  PRIMARY KEY (cd_remessa_pagamento, cd_conta_pagar_parcela)
);

-- How each bank pays each document type (SISPAG service, entry form, DOC/TED purposes).
DROP TABLE IF EXISTS tb_banco_documento_pagamento;
CREATE TABLE tb_banco_documento_pagamento (
  cd_banco INT NOT NULL,
  cd_tipo_documento INT NOT NULL,
  cd_remessa INT NULL,
  ind_tipo_documento_pagamento INT NULL,
  nr_tipo_servico VARCHAR(2) NULL,
  nr_forma_lancamento VARCHAR(2) NULL,
  nr_finalidade_doc VARCHAR(2) NULL,
  nr_finalidade_ted VARCHAR(5) NULL,
  nr_finalidade_complementar VARCHAR(2) NULL,
  cd_camara_compensacao VARCHAR(3) NULL,
  cd_historico_credito VARCHAR(4) NULL,
  cd_usuario_inclusao INT NULL,
  PRIMARY KEY (cd_banco, cd_tipo_documento)
);
