-- Billing and NF-e: billings with their lines, instalments and orders; the NF-e queue with its lots;
-- correction letters; documents found in the national environment (DF-e by NSU) and inbound CT-e.

CREATE TABLE tb_faturamento (
  cd_faturamento INT AUTO_INCREMENT PRIMARY KEY,
  cd_cliente INT NULL,
  cd_fornecedor INT NULL,
  cd_executivo_conta INT NULL,
  cd_condicao_faturamento INT NULL,
  cd_operacao_fiscal INT NULL,
  cd_endereco INT NULL,
  cd_transportadora INT NULL,
  cd_montagem_carga INT NULL,
  cd_inventario INT NULL,
  nr_nota_fiscal INT NULL,
  nr_serie INT NULL,
  nr_rps INT NULL,
  nr_chave VARCHAR(50) NULL,
  ind_status_nfe INT NULL,
  ind_movimentacao INT NOT NULL DEFAULT 1,
  ind_frete INT NULL,
  ind_tipo_faturamento INT NULL,
  ind_dolar_faturamento INT NOT NULL DEFAULT 0,
  vlr_dolar_faturamento DECIMAL(18,4) NULL,
  dt_emissao DATETIME NULL,
  dt_saida_entrada DATETIME NULL,
  ds_natureza_operacao VARCHAR(60) NULL,
  ds_cliente VARCHAR(200) NULL,
  ds_cliente_fone VARCHAR(50) NULL,
  ds_placa VARCHAR(20) NULL,
  ds_uf_placa VARCHAR(2) NULL,
  nr_quantidade DECIMAL(18,4) NULL,
  ds_especie VARCHAR(60) NULL,
  ds_marca VARCHAR(60) NULL,
  ds_numero VARCHAR(60) NULL,
  nr_peso_liquido DECIMAL(18,4) NULL,
  nr_peso_bruto DECIMAL(18,4) NULL,
  vlr_base_icms DECIMAL(18,4) NULL,
  vlr_icms DECIMAL(18,4) NULL,
  vlr_base_icms_substituicao DECIMAL(18,4) NULL,
  vlr_icms_substituicao DECIMAL(18,4) NULL,
  vlr_total_prod DECIMAL(18,4) NULL,
  vlr_frete DECIMAL(18,4) NULL,
  vlr_seguro DECIMAL(18,4) NULL,
  vlr_despesas DECIMAL(18,4) NULL,
  vlr_total_desconto DECIMAL(18,4) NULL,
  vlr_ipi DECIMAL(18,4) NULL,
  vlr_PIS DECIMAL(18,4) NULL,
  vlr_COFINS DECIMAL(18,4) NULL,
  vlr_II DECIMAL(18,4) NULL,
  vlr_total_nf DECIMAL(18,4) NULL,
  nr_aliquota_iss DECIMAL(18,4) NULL,
  ds_observacao TEXT NULL,
  ds_observacao_operao_fiscal TEXT NULL,
  nr_referencia VARCHAR(60) NULL,
  nr_codigo_requisicao_compra VARCHAR(60) NULL,
  ds_transportador_razao_social VARCHAR(200) NULL,
  ds_transportadora_cnpj VARCHAR(20) NULL,
  fg_faturado TINYINT(1) NOT NULL DEFAULT 1,
  fg_cancelado TINYINT(1) NOT NULL DEFAULT 0,
  fg_complementar TINYINT(1) NOT NULL DEFAULT 0,
  fg_espelho TINYINT(1) NOT NULL DEFAULT 0,
  fg_presente TINYINT(1) NOT NULL DEFAULT 0,
  fg_nfc TINYINT(1) NOT NULL DEFAULT 0,
  fg_carga_nfe_nota_cliente TINYINT(1) NOT NULL DEFAULT 0,
  fg_nfe_manual TINYINT(1) NOT NULL DEFAULT 0,
  cd_usuario_inclusao INT NULL,
  dt_inclusao DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  cd_usuario_alteracao INT NULL,
  dt_alteracao DATETIME NULL,
  KEY (nr_nota_fiscal),
  KEY (nr_chave)
);

CREATE TABLE tb_faturamento_linha (
  cd_faturamento_linha INT AUTO_INCREMENT PRIMARY KEY,
  cd_faturamento INT NOT NULL,
  cd_produto INT NULL,
  cd_materia_prima INT NULL,
  nr_codigo_item VARCHAR(60) NULL,
  ds_descricao_item VARCHAR(200) NULL,
  ds_clasificao_fiscal VARCHAR(20) NULL,
  ds_situacao_tributaria VARCHAR(5) NULL,
  ds_unidade VARCHAR(10) NULL,
  ds_codigo_barras VARCHAR(20) NULL,
  nr_codigo_cfop INT NULL,
  nr_origem_mercadoria INT NULL,
  ind_tipo INT NULL,
  nr_quantidade DECIMAL(18,4) NULL,
  vlr_unitario DECIMAL(18,6) NULL,
  vlr_total DECIMAL(18,4) NULL,
  vlr_base_calculo_icms DECIMAL(18,4) NULL,
  nr_perc_icms DECIMAL(18,4) NULL,
  vlr_icms DECIMAL(18,4) NULL,
  ds_situacao_tributaria_IPI VARCHAR(5) NULL,
  vlr_base_calculo_ipi DECIMAL(18,4) NULL,
  nr_perc_ipi DECIMAL(18,4) NULL,
  vlr_ipi DECIMAL(18,4) NULL,
  ds_situacao_tributaria_PIS VARCHAR(5) NULL,
  vlr_base_calculo_PIS DECIMAL(18,4) NULL,
  nr_aliquota_PIS DECIMAL(18,4) NULL,
  vlr_PIS DECIMAL(18,4) NULL,
  ds_situacao_tributaria_COFINS VARCHAR(5) NULL,
  vlr_base_calculo_COFINS DECIMAL(18,4) NULL,
  nr_aliquota_COFINS DECIMAL(18,4) NULL,
  vlr_COFINS DECIMAL(18,4) NULL,
  ds_informacao_adicional_produto VARCHAR(500) NULL,
  cd_ordem_servico INT NULL,
  KEY (cd_faturamento)
);

CREATE TABLE tb_faturamento_parcela (
  cd_faturamento_parcela INT AUTO_INCREMENT PRIMARY KEY,
  cd_faturamento INT NOT NULL,
  vlr_parcela DECIMAL(18,4) NULL,
  dt_parcela DATETIME NULL,
  nr_nota_fiscal VARCHAR(20) NULL,
  KEY (cd_faturamento)
);

CREATE TABLE tb_faturamento_pedido_venda (
  cd_faturamento INT NOT NULL,
  cd_pedido_venda INT NOT NULL,
  PRIMARY KEY (cd_faturamento, cd_pedido_venda)
);

-- A billing shared between a customer and a customer group (clsFaturamento.IncluiClienteGrupo).
CREATE TABLE tb_faturamento_cliente_grupo (
  cd_faturamento_cliente_grupo INT AUTO_INCREMENT PRIMARY KEY,
  cd_faturamento INT NULL,
  cd_cliente INT NULL,
  cd_grupo_cliente INT NULL,
  ds_faturamento_cliente VARCHAR(200) NULL,
  ds_faturamento_grupo VARCHAR(200) NULL,
  cd_usuario_inclusao INT NULL,
  dt_inclusao DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  KEY (cd_faturamento)
);

-- Billing-condition bands (clsFaixaCondicaoFaturamento): a band is its value; one row per condition tied to it (a band
-- with none keeps one row without a condition).
CREATE TABLE tb_condicao_faturamento_faixa (
  id_linha INT AUTO_INCREMENT PRIMARY KEY,
  vlr_faixa DECIMAL(18,2) NOT NULL,
  cd_condicao_faturamento INT NULL,
  cd_usuario_inclusao INT NULL,
  dt_inclusao DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  KEY (vlr_faixa)
);

-- The NF-e queue: one row a document (NF-e, event, voiding, RPS), its XML and SEFAZ's answer kept as bytes.
CREATE TABLE tb_nota_fiscal_eletronica (
  cd_nota_fiscal_eletronica INT AUTO_INCREMENT PRIMARY KEY,
  cd_empresa_admin INT NULL,
  cd_nota_fiscal_eletronica_lote INT NULL,
  cd_nota_fiscal_eletronica_tipo INT NULL,
  cd_nota_fiscal_eletronica_situacao INT NULL,
  cd_nota_fiscal_eletronica_contingenciada INT NULL,
  ds_xml LONGBLOB NULL,
  ds_xml_resposta LONGBLOB NULL,
  fg_xml_assinado TINYINT(1) NOT NULL DEFAULT 0,
  fg_danf_gerada TINYINT(1) NOT NULL DEFAULT 0,
  fg_email_enviado TINYINT(1) NOT NULL DEFAULT 0,
  fg_entrada TINYINT(1) NOT NULL DEFAULT 0,
  fg_cancela_contingenciado TINYINT(1) NOT NULL DEFAULT 0,
  fg_selecionado TINYINT(1) NOT NULL DEFAULT 0,
  nr_chave VARCHAR(60) NULL,
  nr_nota_fiscal_eletronica INT NULL,
  nr_rps INT NULL,
  nr_tpemissao INT NULL,
  nr_protocolo VARCHAR(20) NULL,
  nr_protocolo_autorizacao VARCHAR(20) NULL,
  nr_codigo_retorno INT NULL,
  ds_retorno VARCHAR(3000) NULL,
  ds_email_destinatario VARCHAR(500) NULL,
  cd_status_cancelamento INT NULL,
  dt_emissao DATETIME NULL,
  dt_resposta DATETIME NULL,
  cd_usuario_inclusao INT NULL,
  dt_inclusao DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  cd_usuario_alteracao INT NULL,
  dt_alteracao DATETIME NULL,
  KEY (nr_chave),
  KEY (nr_nota_fiscal_eletronica)
);

CREATE TABLE tb_nota_fiscal_eletronica_lote (
  cd_nota_fiscal_eletronica_lote INT AUTO_INCREMENT PRIMARY KEY,
  cd_empresa_admin INT NULL,
  nr_protocolo VARCHAR(20) NULL,
  cd_nota_fiscal_eletronica_situacao INT NULL,
  nr_codigo_retorno INT NULL,
  ds_retorno VARCHAR(3000) NULL,
  ds_xml_resposta LONGBLOB NULL,
  dt_resposta DATETIME NULL,
  cd_usuario_inclusao INT NULL,
  dt_inclusao DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

CREATE TABLE tb_carta_correcao_eletronica (
  cd_carta_correcao_eletronica INT AUTO_INCREMENT PRIMARY KEY,
  cd_faturamento INT NULL,
  fg_cte TINYINT(1) NOT NULL DEFAULT 0,
  nr_nota_fiscal INT NULL,
  nr_chave VARCHAR(60) NULL,
  nr_sequencia INT NULL,
  ds_correcao TEXT NULL,
  cd_status INT NULL,
  nr_protocolo VARCHAR(20) NULL,
  dt_registro_sefaz DATETIME NULL,
  cd_usuario_inclusao INT NULL,
  dt_inclusao DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  cd_usuario_alteracao INT NULL,
  dt_alteracao DATETIME NULL,
  KEY (nr_chave)
);

-- The corrections of a CT-e's letter: group, field, new value and item of each.
CREATE TABLE tb_carta_correcao_eletronica_cte (
  id_linha INT AUTO_INCREMENT PRIMARY KEY,
  cd_carta_correcao_eletronica INT NOT NULL,
  ds_grupo VARCHAR(100) NULL,
  ds_campo VARCHAR(100) NULL,
  ds_novo_valor VARCHAR(1000) NULL,
  ds_numero_item INT NULL,
  KEY (cd_carta_correcao_eletronica)
);

CREATE TABLE tb_nsu (
  nr_nsu VARCHAR(20) NOT NULL PRIMARY KEY,
  fg_processado TINYINT(1) NOT NULL DEFAULT 0,
  dt_inclusao DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

-- Documents found for the company in the national environment (summaries and whole NF-e/CT-e), with the recipient's
-- manifest.
CREATE TABLE tb_nota_fiscal_eletronica_busca (
  cd_nota_fiscal_eletronica_busca INT AUTO_INCREMENT PRIMARY KEY,
  nr_chave VARCHAR(60) NOT NULL,
  nr_cnpj VARCHAR(20) NULL,
  nr_inscricao_estadual_emitente VARCHAR(20) NULL,
  nr_protocolo VARCHAR(20) NULL,
  nr_nota_fiscal_eletronica INT NULL,
  nr_serie INT NULL,
  ds_emitente VARCHAR(200) NULL,
  ds_uf_origem VARCHAR(2) NULL,
  nr_valor_total_nf DECIMAL(18,4) NULL,
  dt_emissao DATETIME NULL,
  dt_autorizacao DATETIME NULL,
  dt_realizacao_ciencia DATETIME NULL,
  ind_status_manifestacao INT NULL,
  tipo_xml INT NULL,
  fg_xml_completo TINYINT(1) NOT NULL DEFAULT 0,
  fg_manifestacao_conclusiva TINYINT(1) NOT NULL DEFAULT 0,
  ds_xml LONGBLOB NULL,
  cd_usuario_alteracao INT NULL,
  dt_inclusao DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  UNIQUE KEY (nr_chave)
);

CREATE TABLE tb_cte (
  cd_cte INT AUTO_INCREMENT PRIMARY KEY,
  nr_chave VARCHAR(60) NULL,
  nr_cte INT NULL,
  nr_serie INT NULL,
  nr_cnpj_emitente VARCHAR(20) NULL,
  ds_emitente VARCHAR(200) NULL,
  vlr_total DECIMAL(18,4) NULL,
  dt_emissao DATETIME NULL,
  ds_xml LONGTEXT NULL,
  cd_usuario_inclusao INT NULL,
  dt_inclusao DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  KEY (nr_chave)
);
