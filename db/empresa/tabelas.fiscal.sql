-- Tax registers, tax-rule services, import (DI/DUIMP), GNRE and received invoices. Columns are named as
-- the XML attributes the classes write (pr_xml_linha_grava copies an element's attributes into the columns of the
-- same name); child tables carry an id_linha key.

-- Tax situations (CST): ICMS, IPI and the tax classifications are read-only lists (seed.fiscal.sql).
CREATE TABLE tb_situacao_tributaria (
  cd_situacao_tributaria INT AUTO_INCREMENT PRIMARY KEY,
  nr_situacao_tributaria VARCHAR(3) NOT NULL,
  ds_situacao_tributaria VARCHAR(200) NULL,
  fg_isento TINYINT(1) NOT NULL DEFAULT 0,
  fg_tributado TINYINT(1) NOT NULL DEFAULT 0,
  fg_substituicao_tributaria TINYINT(1) NOT NULL DEFAULT 0,
  fg_reducao_base TINYINT(1) NOT NULL DEFAULT 0,
  fg_icms_compra_anterior TINYINT(1) NOT NULL DEFAULT 0,
  fg_deferimento TINYINT(1) NOT NULL DEFAULT 0,
  fg_suspenso TINYINT(1) NOT NULL DEFAULT 0
);

CREATE TABLE tb_situacao_tributaria_ipi (
  cd_situacao_tributaria_ipi INT AUTO_INCREMENT PRIMARY KEY,
  nr_situacao_tributaria_ipi VARCHAR(2) NOT NULL,
  ds_situacao_tributaria_ipi VARCHAR(200) NULL
);

CREATE TABLE tb_classificacao_tributaria (
  cd_classificacao_tributaria INT AUTO_INCREMENT PRIMARY KEY,
  nr_classificacao_tributaria VARCHAR(10) NOT NULL,
  ds_classificacao_tributaria VARCHAR(300) NULL,
  fg_exige_tributacao TINYINT(1) NOT NULL DEFAULT 0,
  fg_reducao_base TINYINT(1) NOT NULL DEFAULT 0,
  fg_reducao_aliquota TINYINT(1) NOT NULL DEFAULT 0,
  fg_tranferencia_credito TINYINT(1) NOT NULL DEFAULT 0,
  fg_diferimento TINYINT(1) NOT NULL DEFAULT 0,
  fg_monofasica TINYINT(1) NOT NULL DEFAULT 0,
  fg_credito_presumido_ibs_zfm TINYINT(1) NOT NULL DEFAULT 0,
  fg_ajuste_credito TINYINT(1) NOT NULL DEFAULT 0
);

-- PIS and COFINS tax situations, keyed by the CST's number (the exceptions of an operação fiscal name them by code).
CREATE TABLE tb_situacao_tributaria_pis_cofins (
  cd_situacao_tributaria_pis_cofins INT PRIMARY KEY,
  nr_situacao_tributaria_pis_cofins VARCHAR(2) NOT NULL,
  ds_situacao_tributaria_pis_cofins VARCHAR(200) NULL
);

-- Nomenclatures (clsNomenclatura).
CREATE TABLE tb_nomenclatura (
  cd_nomenclatura INT AUTO_INCREMENT PRIMARY KEY,
  nr_codigo_nomenclatura VARCHAR(50) NULL,
  ds_nomenclatura VARCHAR(200) NULL,
  cd_fornecedor INT NULL,
  cd_colecao INT NULL,
  cd_usuario_inclusao INT NULL,
  cd_usuario_alteracao INT NULL
);

-- NCM (clsNcm) keyed by its code, with its ICMS rows per state pair, CNAE MVAs, customer MVAs, products and ICMS
-- rates by origin of the goods.
CREATE TABLE tb_ncm (
  cd_ncm INT PRIMARY KEY,
  ds_ncm VARCHAR(300) NULL,
  fg_ativo TINYINT(1) NOT NULL DEFAULT 1,
  cd_unidade_medida INT NULL,
  cd_unidade_medida_exportacao INT NULL,
  ds_mensagem_legal VARCHAR(500) NULL,
  nr_aliquota_ii DECIMAL(18,4) NULL,
  fg_controle_exercito TINYINT(1) NULL,
  fg_controle_policia_civil TINYINT(1) NULL,
  fg_controle_policia_federal TINYINT(1) NULL,
  nr_concentracao_policia_federal DECIMAL(18,4) NULL,
  nr_concentracao_policia_civil DECIMAL(18,4) NULL,
  nr_concentracao_exercito DECIMAL(18,4) NULL,
  nr_aliquota_ipi DECIMAL(18,4) NULL,
  nr_aliquota_cofins DECIMAL(18,4) NULL,
  nr_aliquota_pis DECIMAL(18,4) NULL,
  nr_aliquota_cbs DECIMAL(18,4) NULL,
  nr_aliquota_ibs DECIMAL(18,4) NULL,
  nr_aliquota_is DECIMAL(18,4) NULL,
  nr_aliquota_ipi_entrada DECIMAL(18,4) NULL,
  nr_aliquota_cofins_entrada DECIMAL(18,4) NULL,
  nr_aliquota_pis_entrada DECIMAL(18,4) NULL,
  cd_genero_item INT NULL,
  nr_excecao_aliquota_ipi_saida DECIMAL(18,4) NULL,
  nr_excecao_aliquota_ipi_entrada DECIMAL(18,4) NULL,
  nr_codigo_especificacao_st VARCHAR(20) NULL,
  nr_codigo_excessao_especificacao_st VARCHAR(20) NULL,
  nr_portaria_cat VARCHAR(50) NULL,
  ds_systax_ipi_dispositivo_legal TEXT NULL,
  ds_systax_ipi_observacoes TEXT NULL,
  ds_systax_ipi_informacoes_adicionais TEXT NULL,
  ds_systax_pis_dispositivo_legal TEXT NULL,
  ds_systax_pis_observacoes TEXT NULL,
  ds_systax_pis_informacoes_adicionais TEXT NULL,
  ds_systax_cofins_dispositivo_legal TEXT NULL,
  ds_systax_cofins_observacoes TEXT NULL,
  ds_systax_cofins_informacoes_adicionais TEXT NULL,
  cd_usuario_inclusao INT NULL,
  cd_usuario_alteracao INT NULL
);

CREATE TABLE tb_ncm_icms (
  id_linha INT AUTO_INCREMENT PRIMARY KEY,
  cd_ncm INT NOT NULL,
  ds_uf_origem VARCHAR(2) NULL,
  ds_uf_destino VARCHAR(2) NULL,
  cd_situacao_tributaria INT NULL,
  cd_icms_modalidade_base_calculo_substituicao INT NULL,
  cd_icms_modalidade_base_calculo INT NULL,
  nr_aliquota_icms DECIMAL(18,4) NULL,
  nr_aliquota_mva DECIMAL(18,4) NULL,
  nr_aliquota_reducao_base DECIMAL(18,4) NULL,
  nr_aliquota_reducao_base_ibs_cbs DECIMAL(18,4) NULL,
  nr_inscricao_estadual_ST VARCHAR(30) NULL,
  nr_aliquota_ST_outra_uf DECIMAL(18,4) NULL,
  nr_aliquota_icms_frete DECIMAL(18,4) NULL,
  nr_aliquota_adicao_base DECIMAL(18,4) NULL,
  dt_validade_iva DATETIME NULL,
  nr_perc_icms_nao_contribuinte DECIMAL(18,4) NULL,
  fg_convenio_icms_ST TINYINT(1) NULL,
  nr_aliquota_icms_diferencia_ST DECIMAL(18,4) NULL,
  fg_entrada TINYINT(1) NULL,
  fg_saida TINYINT(1) NULL,
  nr_aliquota_mva_excessao DECIMAL(18,4) NULL,
  nr_aliquota_reducao_base_icms_st DECIMAL(18,4) NULL,
  nr_aliquota_iva_excecao_simples_nacional DECIMAL(18,4) NULL,
  nr_aliquota_iva_simples_nacional DECIMAL(18,4) NULL,
  nr_perc_fundo_pobreza DECIMAL(18,4) NULL,
  fg_controlado_systax TINYINT(1) NULL,
  ds_base_legal VARCHAR(500) NULL,
  ds_systax_dispositivo_legal TEXT NULL,
  ds_systax_observacoes TEXT NULL,
  ds_systax_informacoes_adicionais TEXT NULL
);

CREATE TABLE tb_ncm_cnae (
  id_linha INT AUTO_INCREMENT PRIMARY KEY,
  cd_ncm INT NOT NULL,
  ds_uf_destino VARCHAR(2) NULL,
  nr_aliquota_iva DECIMAL(18,4) NULL,
  nr_cnae INT NULL
);

CREATE TABLE tb_ncm_cliente (
  id_linha INT AUTO_INCREMENT PRIMARY KEY,
  cd_ncm INT NOT NULL,
  cd_cliente INT NULL,
  nr_aliquota_iva DECIMAL(18,4) NULL
);

CREATE TABLE tb_ncm_produto (
  id_linha INT AUTO_INCREMENT PRIMARY KEY,
  cd_ncm INT NOT NULL,
  cd_produto INT NULL,
  cd_cliente INT NULL,
  cd_situacao_tributaria INT NULL
);

CREATE TABLE tb_ncm_origem_mercadoria (
  id_linha INT AUTO_INCREMENT PRIMARY KEY,
  cd_ncm INT NOT NULL,
  ds_uf_destino VARCHAR(2) NULL,
  cd_icms_origem_mercadoria INT NULL,
  nr_aliquota_icms DECIMAL(18,4) NULL,
  cd_cliente INT NULL
);

-- Operação fiscal (CFOP) with its ICMS, IPI, PIS and COFINS exceptions by NCM and its product exceptions.
-- The S/N flags are text, as the class keeps them.
CREATE TABLE tb_operacao_fiscal (
  cd_operacao_fiscal INT AUTO_INCREMENT PRIMARY KEY,
  ds_operacao_fiscal VARCHAR(200) NULL,
  ds_codigo_operacao_fiscal VARCHAR(10) NULL,
  nr_codigo_rt_class_trib VARCHAR(20) NULL,
  fg_comissao VARCHAR(1) NULL,
  fg_estoque VARCHAR(1) NULL,
  fg_icms VARCHAR(1) NULL,
  fg_nota VARCHAR(1) NULL,
  fg_conta_pagar VARCHAR(1) NULL,
  fg_conta_receber VARCHAR(1) NULL,
  fg_substituicao_tributaria VARCHAR(1) NULL,
  fg_venda_consumo VARCHAR(1) NULL,
  ds_mensagem_nota_fiscal VARCHAR(1000) NULL,
  fg_conta_receber_mercadoria TINYINT(1) NULL,
  fg_conta_receber_servico TINYINT(1) NULL,
  cd_situacao_tributaria INT NULL,
  cd_situacao_tributaria_ipi_entrada INT NULL,
  cd_situacao_tributaria_ipi_saida INT NULL,
  cd_situacao_tributaria_pis VARCHAR(2) NULL,
  cd_situacao_tributaria_cofins VARCHAR(2) NULL,
  ind_calculo_custo_medio INT NULL,
  fg_gera_estoque_terceiros TINYINT(1) NULL,
  ind_aliquota_simples_nacional INT NULL,
  nr_codigo_enquadramento INT NULL,
  cd_situacao_tributaria_nao_contribuinte INT NULL,
  nr_codigo_beneficiario VARCHAR(20) NULL,
  nr_credito_presumido_beneficiario_fiscal VARCHAR(20) NULL,
  cd_classificacao_tributaria_is INT NULL,
  cd_classificacao_tributaria_ibs_cbs INT NULL,
  fg_excluido TINYINT(1) NOT NULL DEFAULT 0,
  cd_usuario_inclusao INT NULL,
  cd_usuario_alteracao INT NULL
);

CREATE TABLE tb_operacao_fiscal_excessao_icms (
  id_linha INT AUTO_INCREMENT PRIMARY KEY,
  cd_operacao_fiscal INT NOT NULL,
  cd_ncm INT NULL,
  cd_situacao_tributaria INT NULL,
  ds_regime_tributario VARCHAR(50) NULL,
  ds_tipo_atividade VARCHAR(50) NULL,
  fg_reduz_bcicms_independente_cst TINYINT(1) NULL
);

CREATE TABLE tb_operacao_fiscal_excessao_ipi (
  id_linha INT AUTO_INCREMENT PRIMARY KEY,
  cd_operacao_fiscal INT NOT NULL,
  cd_ncm INT NULL,
  cd_situacao_tributaria_ipi INT NULL,
  nr_codigo_enquadramento_ipi INT NULL,
  cd_icms_origem_mercadoria INT NULL,
  ds_uf VARCHAR(2) NULL,
  fg_excecao TINYINT(1) NULL,
  fg_excecao_mao_de_obra TINYINT(1) NULL,
  nr_aliquota DECIMAL(18,4) NULL
);

CREATE TABLE tb_operacao_fiscal_excessao_pis (
  id_linha INT AUTO_INCREMENT PRIMARY KEY,
  cd_operacao_fiscal INT NOT NULL,
  cd_ncm INT NULL,
  cd_situacao_tributaria_pis INT NULL,
  cd_icms_origem_mercadoria INT NULL,
  ds_uf VARCHAR(2) NULL,
  fg_excecao TINYINT(1) NULL,
  fg_excecao_mao_de_obra TINYINT(1) NULL,
  nr_aliquota DECIMAL(18,4) NULL
);

CREATE TABLE tb_operacao_fiscal_excessao_cofins (
  id_linha INT AUTO_INCREMENT PRIMARY KEY,
  cd_operacao_fiscal INT NOT NULL,
  cd_ncm INT NULL,
  cd_situacao_tributaria_cofins INT NULL,
  cd_icms_origem_mercadoria INT NULL,
  ds_uf VARCHAR(2) NULL,
  fg_excecao TINYINT(1) NULL,
  fg_excecao_mao_de_obra TINYINT(1) NULL,
  nr_aliquota DECIMAL(18,4) NULL
);

CREATE TABLE tb_operacao_fiscal_excecao_produto (
  id_linha INT AUTO_INCREMENT PRIMARY KEY,
  cd_operacao_fiscal INT NOT NULL,
  cd_situacao_tributaria_ipi_saida INT NULL,
  cd_produto INT NULL
);

CREATE TABLE tb_operacao_fiscal_excecao_pis_cofins_produto (
  id_linha INT AUTO_INCREMENT PRIMARY KEY,
  cd_operacao_fiscal INT NOT NULL,
  cd_produto INT NULL,
  cd_situacao_tributaria_pis INT NULL,
  cd_situacao_tributaria_cofins INT NULL,
  ds_situacao_tributaria_cofins VARCHAR(200) NULL
);

-- IBPT approximate tax table (clsIBPT) and the tax-rule service's log and product map (clsSystax).
CREATE TABLE tb_ibpt (
  cd_ibpt INT AUTO_INCREMENT PRIMARY KEY,
  cd_ncm INT NULL,
  ds_descricao VARCHAR(500) NULL,
  nr_excecao INT NULL,
  ind_tipo INT NULL,
  nr_aliquota_ibpt_nacional DECIMAL(18,4) NULL,
  nr_aliquota_ibpt_importado DECIMAL(18,4) NULL,
  nr_aliquota_ibpt_estadual DECIMAL(18,4) NULL,
  nr_aliquota_ibpt_municipal DECIMAL(18,4) NULL,
  dt_vigencia_inicio DATETIME NULL,
  dt_vigencia_fim DATETIME NULL,
  nr_chave VARCHAR(20) NULL,
  nr_versao VARCHAR(20) NULL,
  ds_fonte VARCHAR(100) NULL
);

CREATE TABLE tb_log_servico (
  cd_log_servico INT AUTO_INCREMENT PRIMARY KEY,
  ds_nome_servico VARCHAR(100) NULL,
  ind_tipo INT NULL,
  dt_registro DATETIME NULL,
  ds_titulo_log VARCHAR(300) NULL,
  cd_retorno VARCHAR(50) NULL,
  ds_retorno TEXT NULL,
  ds_log_detalhado TEXT NULL,
  cd_item VARCHAR(300) NULL
);

CREATE TABLE tb_systax_mapa_produto (
  cd_mapa_systax_produto INT AUTO_INCREMENT PRIMARY KEY,
  nr_codigo_produto VARCHAR(50) NULL,
  nr_codigo_materia_prima VARCHAR(50) NULL,
  ds_cenario VARCHAR(100) NULL,
  dt_enviado_systax DATETIME NULL,
  dt_retorno_systax DATETIME NULL,
  cd_usuario_admin INT NULL,
  dt_inclusao DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

-- The products as the tax-rule service (Systax) knows them: one row a product, with its last sending and answer.
CREATE TABLE tb_systax_produto (
  cd_systax_produto INT AUTO_INCREMENT PRIMARY KEY,
  cd_produto INT NOT NULL,
  fg_ativar TINYINT(1) NOT NULL DEFAULT 1,
  fg_desativar TINYINT(1) NOT NULL DEFAULT 0,
  dt_envio_systax DATETIME NULL,
  dt_retorno_systax DATETIME NULL,
  cd_retorno VARCHAR(50) NULL,
  ds_retorno TEXT NULL,
  cd_usuario_alteracao INT NULL,
  dt_inclusao DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  UNIQUE KEY (cd_produto)
);

-- The service's tax scenarios (clsSystax.GravaRegraFiscal, xml/dado_cenario) with the pointer each answers to.
CREATE TABLE tb_systax_cenario (
  id_cenario VARCHAR(100) NOT NULL PRIMARY KEY,
  cd_empresa_admin INT NULL,
  ds_ponteiro VARCHAR(300) NULL,
  ds_cenario VARCHAR(300) NULL,
  dt_inclusao DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

-- Import declarations (DI and DUIMP): additions, their items and the import expenses.
CREATE TABLE tb_di (
  cd_di INT AUTO_INCREMENT PRIMARY KEY,
  nr_DI VARCHAR(30) NULL,
  nr_referencia VARCHAR(50) NULL,
  ds_moeda_negociada VARCHAR(50) NULL,
  dt_registro_di DATETIME NULL,
  ds_local_desembaraco VARCHAR(200) NULL,
  ds_uf_desembaraco VARCHAR(2) NULL,
  dt_desembaraco DATETIME NULL,
  nr_codigo_exportador VARCHAR(60) NULL,
  vlr_frete DECIMAL(18,4) NULL,
  vlr_frete_euro DECIMAL(18,4) NULL,
  vlr_seguro DECIMAL(18,4) NULL,
  fg_utilizada TINYINT(1) NOT NULL DEFAULT 0,
  nr_quantidade DECIMAL(18,4) NULL,
  vlr_taxa_siscomex DECIMAL(18,4) NULL,
  vlr_taxa_moeda_estrangeira DECIMAL(18,6) NULL,
  vlr_taxa_conversao_dolar_euro DECIMAL(18,6) NULL,
  vlr_despesas_aduaneiras DECIMAL(18,4) NULL,
  vlr_outras_despesas DECIMAL(18,4) NULL,
  cd_fornecedor INT NULL,
  cd_uf_encomendante VARCHAR(2) NULL,
  ind_via_transporte INT NULL,
  nr_cnpj_encomendante VARCHAR(20) NULL,
  ind_intermediacao INT NULL,
  fg_di_simplificada TINYINT(1) NULL,
  nr_peso_bruto DECIMAL(18,4) NULL,
  nr_quantidade_volume DECIMAL(18,4) NULL,
  ds_especie VARCHAR(50) NULL,
  fg_duimp TINYINT(1) NOT NULL DEFAULT 0,
  nr_versao_duimp INT NULL,
  ds_situacao_despacho VARCHAR(100) NULL,
  vlr_afrmm DECIMAL(18,4) NULL,
  cd_fundamento_legal VARCHAR(20) NULL,
  cd_inventario INT NULL,
  cd_condicao_faturamento INT NULL,
  cd_executivo_conta INT NULL,
  cd_transportadora INT NULL,
  cd_operacao_fiscal INT NULL,
  cd_endereco_cliente INT NULL,
  nr_nota_fiscal INT NULL,
  cd_telefone INT NULL,
  cd_usuario_inclusao INT NULL,
  dt_inclusao DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

CREATE TABLE tb_di_adicao (
  id_linha INT AUTO_INCREMENT PRIMARY KEY,
  cd_di INT NOT NULL,
  nr_adicao INT NULL,
  nr_seq_adicao INT NULL,
  nr_codigo_fabricante VARCHAR(60) NULL,
  ind_incoterms INT NULL,
  nr_quantidade DECIMAL(18,4) NULL
);

CREATE TABLE tb_di_adicao_item (
  id_linha INT AUTO_INCREMENT PRIMARY KEY,
  cd_di INT NOT NULL,
  nr_adicao INT NULL,
  cd_item INT NULL,
  nr_quantidade DECIMAL(18,4) NULL,
  vlr_unitario DECIMAL(18,6) NULL,
  vlr_unitario_euro DECIMAL(18,6) NULL,
  vlr_peso DECIMAL(18,4) NULL,
  fg_produto TINYINT(1) NULL,
  cd_ncm INT NULL,
  nr_lote VARCHAR(50) NULL,
  dt_fabricacao DATETIME NULL,
  dt_validade DATETIME NULL,
  nr_item_duimp INT NULL,
  vlr_aduaneiro DECIMAL(18,4) NULL,
  cd_fundamento_legal VARCHAR(20) NULL,
  ds_incoterm VARCHAR(10) NULL,
  vlr_frete_item DECIMAL(18,4) NULL,
  vlr_seguro_item DECIMAL(18,4) NULL,
  vlr_ii DECIMAL(18,4) NULL,
  vlr_ipi DECIMAL(18,4) NULL,
  vlr_pis DECIMAL(18,4) NULL,
  vlr_cofins DECIMAL(18,4) NULL
);

-- Import expenses of a DI (cd_di) or of an import simulation (cd_simulacao_importacao).
CREATE TABLE tb_despesa_importacao (
  id_linha INT AUTO_INCREMENT PRIMARY KEY,
  cd_di INT NULL,
  cd_simulacao_importacao INT NULL,
  ds_nome_despesa VARCHAR(100) NULL,
  vlr_despesa DECIMAL(18,4) NULL
);

-- Import processes (clsProcessoImportacao) and their products.
CREATE TABLE tb_processo_importacao (
  cd_processo_importacao INT AUTO_INCREMENT PRIMARY KEY,
  nr_processo VARCHAR(50) NULL,
  cd_fornecedor INT NULL,
  cd_modalidade INT NULL,
  nr_proforma VARCHAR(50) NULL,
  ds_arquivo_proforma VARCHAR(300) NULL,
  cd_modal INT NULL,
  nr_contrato_cambio VARCHAR(50) NULL,
  ds_data_fechamento_cambio VARCHAR(20) NULL,
  dt_previsao_embarque DATETIME NULL,
  nr_documento VARCHAR(50) NULL,
  dt_prev_chegada_zona_alfandegaria DATETIME NULL,
  ind_remocao INT NULL,
  ind_documento_original INT NULL,
  nr_di VARCHAR(30) NULL,
  cd_canal_parametrizacao INT NULL,
  dt_ci DATETIME NULL,
  dt_prev_chegada_armazenagem DATETIME NULL,
  ds_despachante VARCHAR(200) NULL,
  ds_observacao TEXT NULL,
  ds_arquivo_documento VARCHAR(300) NULL,
  ds_arquivo_invoice VARCHAR(300) NULL,
  ds_arquivo_packing_list VARCHAR(300) NULL,
  ds_arquivo_di VARCHAR(300) NULL,
  ds_arquivo_contrato_cambio VARCHAR(300) NULL,
  nr_contrato_cambio2 VARCHAR(50) NULL,
  ds_data_fechamento_cambio2 VARCHAR(20) NULL,
  fg_numerario_enviado TINYINT(1) NULL,
  dt_numerario DATETIME NULL,
  cd_usuario_inclusao INT NULL,
  dt_inclusao DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

CREATE TABLE tb_processo_importacao_produto (
  id_linha INT AUTO_INCREMENT PRIMARY KEY,
  cd_processo_importacao INT NOT NULL,
  cd_produto INT NULL
);

-- Import-cost simulations (clsSimulacaoImportacao and the Terceirista one): the header, the import data, the
-- calculation rows, the items of the invoice (expenses go to tb_despesa_importacao).
CREATE TABLE tb_simulacao_importacao (
  cd_simulacao_importacao INT AUTO_INCREMENT PRIMARY KEY,
  cd_cliente INT NULL,
  cd_endereco_faturamento INT NULL,
  cd_pessoa INT NULL,
  cd_telefone INT NULL,
  vlr_icms DECIMAL(18,4) NULL,
  vlr_ipi DECIMAL(18,4) NULL,
  vlr_icmsst DECIMAL(18,4) NULL,
  vlr_pis DECIMAL(18,4) NULL,
  vlr_cofins DECIMAL(18,4) NULL,
  vlr_total_produtos DECIMAL(18,4) NULL,
  vlr_total_geral DECIMAL(18,4) NULL,
  nr_referencia_DI VARCHAR(50) NULL,
  nr_referencia VARCHAR(50) NULL,
  nr_DI VARCHAR(30) NULL,
  ds_descricao VARCHAR(500) NULL,
  cd_usuario_inclusao INT NULL,
  dt_inclusao DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

CREATE TABLE tb_simulacao_importacao_dado (
  id_linha INT AUTO_INCREMENT PRIMARY KEY,
  cd_simulacao_importacao INT NOT NULL,
  nr_acrescimos DECIMAL(18,4) NULL,
  cd_modalidade_transporte INT NULL,
  cd_modalidade_importacao INT NULL,
  vlr_fob DECIMAL(18,4) NULL,
  ds_procedencia VARCHAR(100) NULL,
  vlr_frete_internacional DECIMAL(18,4) NULL,
  cd_operacao_fiscal INT NULL,
  vlr_seguro_internacional DECIMAL(18,4) NULL,
  cd_incoterm INT NULL,
  vlr_preco_unitario_medio DECIMAL(18,4) NULL,
  ds_moeda_negociada VARCHAR(50) NULL,
  ds_container VARCHAR(50) NULL,
  vlr_taxa_moeda DECIMAL(18,6) NULL,
  vlr_peso_total DECIMAL(18,4) NULL,
  vlr_armazenagem DECIMAL(18,4) NULL,
  vlr_desembaraco_aduaneiro DECIMAL(18,4) NULL,
  vlr_tarifa_unica_cambio DECIMAL(18,4) NULL,
  vlr_remessa_documentos DECIMAL(18,4) NULL,
  vlr_representacao_comercial DECIMAL(18,4) NULL,
  vlr_afrmm DECIMAL(18,4) NULL,
  vlr_trading_service DECIMAL(18,4) NULL,
  vlr_despesas_locais DECIMAL(18,4) NULL,
  vlr_taxa_siscomex DECIMAL(18,4) NULL,
  vlr_margem_lucro DECIMAL(18,4) NULL,
  fg_informou_fob_total TINYINT(1) NULL
);

CREATE TABLE tb_simulacao_importacao_calculo (
  id_linha INT AUTO_INCREMENT PRIMARY KEY,
  cd_simulacao_importacao INT NOT NULL,
  nr_index INT NULL, cd_ncm INT NULL, cd_operacao_fiscal INT NULL, nr_quantidade DECIMAL(18,4) NULL,
  vlr_fob_unitario DECIMAL(18,4) NULL, vlr_fob_total DECIMAL(18,4) NULL, vlr_frete_internacional DECIMAL(18,4) NULL,
  vlr_seguro_internacional DECIMAL(18,4) NULL, vlr_acrescimos DECIMAL(18,4) NULL, vlr_aduaneiro DECIMAL(18,4) NULL,
  vlr_ii DECIMAL(18,4) NULL, vlr_ipi_entrada DECIMAL(18,4) NULL, vlr_pis_entrada DECIMAL(18,4) NULL,
  vlr_cofins_entrada DECIMAL(18,4) NULL, vlr_resumo_impostos_entrada DECIMAL(18,4) NULL, vlr_despesas_locais DECIMAL(18,4) NULL,
  vlr_margem_lucro DECIMAL(18,4) NULL, nr_aliquotas_calculo DECIMAL(18,6) NULL, nr_icms_saida DECIMAL(18,4) NULL,
  nr_ipi_saida DECIMAL(18,4) NULL, vlr_icms_saida DECIMAL(18,4) NULL, vlr_ipi_saida DECIMAL(18,4) NULL,
  vlr_total_operacao DECIMAL(18,4) NULL, vlr_produto_ii DECIMAL(18,4) NULL, vlr_v_a DECIMAL(18,4) NULL, vlr_bc DECIMAL(18,4) NULL,
  nr_cofins_saida DECIMAL(18,4) NULL, nr_pis_saida DECIMAL(18,4) NULL, vlr_bc_icms_saida DECIMAL(18,4) NULL,
  vlr_bc_icms_st_saida DECIMAL(18,4) NULL, vlr_pis_saida DECIMAL(18,4) NULL, vlr_cofins_saida DECIMAL(18,4) NULL,
  vlr_total_produtos DECIMAL(18,4) NULL, vlr_faturamento DECIMAL(18,4) NULL, nr_ii_entrada DECIMAL(18,4) NULL,
  nr_ipi_entrada DECIMAL(18,4) NULL, nr_pis_entrada DECIMAL(18,4) NULL, nr_cofins_entrada DECIMAL(18,4) NULL
);

CREATE TABLE tb_simulacao_importacao_item (
  id_linha INT AUTO_INCREMENT PRIMARY KEY,
  cd_simulacao_importacao INT NOT NULL,
  nr_index INT NULL,
  cd_ncm INT NULL,
  cd_operacao_fiscal INT NULL,
  vlr_unitario DECIMAL(18,4) NULL,
  nr_quantidade DECIMAL(18,4) NULL,
  ds_descricao VARCHAR(300) NULL,
  vlr_total DECIMAL(18,4) NULL,
  vlr_unitario_pis DECIMAL(18,4) NULL,
  vlr_unitario_ipi DECIMAL(18,4) NULL,
  vlr_unitario_icms DECIMAL(18,4) NULL,
  vlr_unitario_st DECIMAL(18,4) NULL,
  vlr_unitario_cofins DECIMAL(18,4) NULL,
  vlr_unitario_ipi_st DECIMAL(18,4) NULL,
  vlr_unitario_euro DECIMAL(18,4) NULL,
  nr_peso DECIMAL(18,4) NULL
);

-- GNRE: revenue codes by state (seed.fiscal.sql) and the slips sent, with the bank slip returned.
CREATE TABLE tb_gnre_receita (
  cd_gnre_receita INT AUTO_INCREMENT PRIMARY KEY,
  ds_uf VARCHAR(2) NOT NULL,
  nr_codigo_receita INT NOT NULL,
  ds_receita VARCHAR(200) NULL
);

CREATE TABLE tb_gnre (
  cd_gnre INT AUTO_INCREMENT PRIMARY KEY,
  cd_nota_fiscal_eletronica INT NULL,
  cd_faturamento INT NULL,
  nr_nota_fiscal INT NULL,
  ind_tipo_gnre INT NULL,
  ds_cliente_uf VARCHAR(2) NULL,
  nr_codigo_receita INT NULL,
  vlr_gnre DECIMAL(18,2) NULL,
  dt_vencimento DATETIME NULL,
  nr_mes_referencia VARCHAR(2) NULL,
  nr_ano_referencia VARCHAR(4) NULL,
  ds_retorno TEXT NULL,
  xml_gnre LONGTEXT NULL,
  xml_gnre_boleto LONGTEXT NULL,
  nr_codigo_barras VARCHAR(60) NULL,
  ind_status INT NULL,
  fg_guia_gerada TINYINT(1) NOT NULL DEFAULT 0,
  cd_usuario_inclusao INT NULL,
  dt_inclusao DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

-- Received invoices entered by hand (clsNotaFiscalLancamento).
CREATE TABLE tb_nota_fiscal_lancamento (
  cd_nota_fiscal_lancamento INT AUTO_INCREMENT PRIMARY KEY,
  cd_modelo INT NULL,
  ds_modelo VARCHAR(100) NULL,
  cd_servico_ibpt INT NULL,
  cd_fornecedor INT NULL,
  ds_nome_fornecedor VARCHAR(200) NULL,
  cd_transportadora INT NULL,
  cd_operacao_fiscal INT NULL,
  ds_operacao_fiscal VARCHAR(200) NULL,
  dt_emissao DATETIME NULL,
  dt_entrada DATETIME NULL,
  ds_serie VARCHAR(10) NULL,
  ds_sub_serie VARCHAR(10) NULL,
  ds_numero_nf VARCHAR(20) NULL,
  vlr_percentual_icms DECIMAL(18,4) NULL,
  vlr_base_calculo_icms DECIMAL(18,2) NULL,
  vlr_icms DECIMAL(18,2) NULL,
  vlr_base_calculo_icms_subst DECIMAL(18,2) NULL,
  vlr_icms_subst DECIMAL(18,2) NULL,
  vlr_total_produtos DECIMAL(18,2) NULL,
  vlr_frete DECIMAL(18,2) NULL,
  vlr_seguro DECIMAL(18,2) NULL,
  vlr_outras_despesas DECIMAL(18,2) NULL,
  vlr_base_calculo_ipi DECIMAL(18,2) NULL,
  vlr_ipi DECIMAL(18,2) NULL,
  vlr_total_nf DECIMAL(18,2) NULL,
  ds_observacao TEXT NULL,
  ind_tipo_cte INT NULL,
  nr_chave_cte VARCHAR(44) NULL,
  ind_tipo_emitente INT NULL,
  cd_centro_custo INT NULL,
  cd_conta_contabil INT NULL,
  cd_tipo_documento INT NULL,
  cd_banco INT NULL,
  cd_condicao_faturamento INT NULL,
  cd_conta_pagar VARCHAR(20) NULL,
  vlr_inss DECIMAL(18,2) NULL,
  vlr_csll DECIMAL(18,2) NULL,
  vlr_issqn DECIMAL(18,2) NULL,
  vlr_irrf DECIMAL(18,2) NULL,
  nr_conhecimento VARCHAR(50) NULL,
  vlr_pis DECIMAL(18,2) NULL,
  vlr_cofins DECIMAL(18,2) NULL,
  ds_caminho_arquivo_origem VARCHAR(300) NULL,
  ds_codigo_barras VARCHAR(60) NULL,
  fg_conta_xml VARCHAR(1) NULL,
  cd_usuario_inclusao INT NULL,
  cd_usuario_alteracao INT NULL
);
