-- Company database: customers (clsCliente) with their account executives, and the domain tables of this area

-- read through clsDominioBase (tb_X with cd_X, ds_X). Addresses/people/phones are in tabelas.sistema.sql

-- (owner ds_dono = 'cliente').

DROP TABLE IF EXISTS tb_tipo_cliente;
CREATE TABLE tb_tipo_cliente (
  cd_tipo_cliente INT AUTO_INCREMENT PRIMARY KEY,
  ds_tipo_cliente VARCHAR(100) NOT NULL,
  cd_usuario_inclusao INT NULL,
  dt_inclusao DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

DROP TABLE IF EXISTS tb_regiao;
CREATE TABLE tb_regiao (
  cd_regiao INT AUTO_INCREMENT PRIMARY KEY,
  ds_regiao VARCHAR(100) NOT NULL,
  cd_usuario_inclusao INT NULL,
  dt_inclusao DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

DROP TABLE IF EXISTS tb_condicao_faturamento;
CREATE TABLE tb_condicao_faturamento (
  cd_condicao_faturamento INT AUTO_INCREMENT PRIMARY KEY,
  ds_condicao_faturamento VARCHAR(100) NOT NULL,
  cd_usuario_inclusao INT NULL,
  dt_inclusao DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

DROP TABLE IF EXISTS tb_grupo_cliente;
CREATE TABLE tb_grupo_cliente (
  cd_grupo_cliente INT AUTO_INCREMENT PRIMARY KEY,
  ds_grupo_cliente VARCHAR(100) NOT NULL,
  cd_usuario_inclusao INT NULL,
  dt_inclusao DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

DROP TABLE IF EXISTS tb_cliente;
CREATE TABLE tb_cliente (
  cd_cliente INT AUTO_INCREMENT PRIMARY KEY,
  ds_razao_social VARCHAR(200) NULL,
  ds_nome_fantasia VARCHAR(200) NULL,
  ds_web_site VARCHAR(200) NULL,
  nr_cnpj VARCHAR(200) NULL,
  nr_cpf VARCHAR(200) NULL,
  nr_inscricao_estadual VARCHAR(200) NULL,
  nr_inscricao_municipal VARCHAR(200) NULL,
  nr_inscricao_suframa VARCHAR(200) NULL,
  ds_observacoes VARCHAR(200) NULL,
  nr_fornecimento VARCHAR(200) NULL,
  cd_transportadora INT NULL,
  cd_regiao INT NULL,
  cd_tipo_cliente INT NULL,
  cd_grupo_cliente INT NULL,
  cd_condicao_faturamento INT NULL,
  ind_tipo_dolar INT NULL,
  nr_dia_faturamento INT NULL,
  cd_banco INT NULL,
  cd_pais INT NULL,
  nr_cnae INT NULL,
  cd_bandeira INT NULL,
  ind_tipo INT NULL,
  ind_indexado INT NULL,
  ind_atividade INT NULL,
  cd_conta_contabil INT NULL,
  vlr_dolar DOUBLE NULL,
  vlr_encargos DECIMAL(18,4) NULL,
  nr_perc_desconto DECIMAL(18,4) NULL,
  nr_perc_desconto_ate_vencimento DECIMAL(18,4) NULL,
  ind_apuracao_fiscal INT NULL,
  fg_terceirista TINYINT(1) NOT NULL DEFAULT 0,
  fg_isento_ipi TINYINT(1) NOT NULL DEFAULT 0,
  fg_isento_icms TINYINT(1) NOT NULL DEFAULT 0,
  fg_credito_verificado TINYINT(1) NOT NULL DEFAULT 0,
  fg_credito_aprovado TINYINT(1) NOT NULL DEFAULT 0,
  fg_gera_boleto_bancario TINYINT(1) NOT NULL DEFAULT 0,
  fg_utiliza_estoque_terceirista TINYINT(1) NOT NULL DEFAULT 0,
  fg_puxada TINYINT(1) NOT NULL DEFAULT 0,
  fg_retencao TINYINT(1) NOT NULL DEFAULT 0,
  fg_laudo TINYINT(1) NOT NULL DEFAULT 0,
  fg_pre_faturamento TINYINT(1) NOT NULL DEFAULT 0,
  fg_tipo_frete TINYINT(1) NOT NULL DEFAULT 0,
  fg_venda_consumo TINYINT(1) NOT NULL DEFAULT 0,
  fg_faturamento_mes_subsequente TINYINT(1) NOT NULL DEFAULT 0,
  fg_nao_contribuinte_icms TINYINT(1) NOT NULL DEFAULT 0,
  fg_ativo TINYINT(1) NOT NULL DEFAULT 1,
  fg_efetua_desconto_st_ipi TINYINT(1) NOT NULL DEFAULT 0,
  fg_envia_protesto TINYINT(1) NOT NULL DEFAULT 0,
  fg_utiliza_controle_b2b TINYINT(1) NOT NULL DEFAULT 0,
  cd_usuario_inclusao INT NULL,
  dt_inclusao DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  KEY (nr_cnpj),
  KEY (nr_cpf)
);

DROP TABLE IF EXISTS tb_cliente_executivo_conta;
CREATE TABLE tb_cliente_executivo_conta (
  cd_cliente INT NOT NULL,
  cd_executivo_conta INT NOT NULL,
  nr_perc_comissao DECIMAL(18,4) NULL,
  PRIMARY KEY (cd_cliente, cd_executivo_conta)
);

DROP TABLE IF EXISTS tb_transportadora;
CREATE TABLE tb_transportadora (
  cd_transportadora INT AUTO_INCREMENT PRIMARY KEY,
  ds_razao_social VARCHAR(200) NULL,
  ds_nome_fantasia VARCHAR(200) NULL,
  nr_inscricao_estadual VARCHAR(200) NULL,
  nr_cnpj VARCHAR(200) NULL,
  nr_cpf VARCHAR(200) NULL,
  nr_ddd_1 INT NULL,
  nr_ddd_2 INT NULL,
  nr_telefone_1 VARCHAR(200) NULL,
  nr_telefone_2 VARCHAR(200) NULL,
  ds_nome_contato VARCHAR(200) NULL,
  nr_rntc VARCHAR(200) NULL,
  cd_pais INT NULL,
  fg_caminhao TINYINT(1) NOT NULL DEFAULT 0,
  ds_placa VARCHAR(200) NULL,
  ds_placa_uf VARCHAR(200) NULL,
  ds_email VARCHAR(200) NULL,
  ds_observacao VARCHAR(200) NULL,
  nr_cubagem_comprimento DECIMAL(18,4) NULL,
  nr_cubagem_largura DECIMAL(18,4) NULL,
  nr_cubagem_altura DECIMAL(18,4) NULL,
  nr_carga_maxima DECIMAL(18,4) NULL,
  ds_licenca_policia_civil VARCHAR(200) NULL,
  ds_licenca_policia_federal VARCHAR(200) NULL,
  ds_licenca_exercito VARCHAR(200) NULL,
  dt_validade_licenca_policia_civil DATETIME NULL,
  dt_validade_licenca_policia_federal DATETIME NULL,
  dt_validade_licenca_exercito DATETIME NULL,
  cd_usuario_inclusao INT NULL,
  dt_inclusao DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

DROP TABLE IF EXISTS tb_transportadora_frete;
CREATE TABLE tb_transportadora_frete (
  cd_transportadora_frete INT AUTO_INCREMENT PRIMARY KEY,
  cd_transportadora INT NOT NULL,
  cd_regiao INT NULL,
  ind_tipo_modal INT NULL,
  vlr_fator_cubagem DECIMAL(18,4) NULL,
  nr_faixa_cep_inicial VARCHAR(200) NULL,
  nr_faixa_cep_final VARCHAR(200) NULL,
  vlr_frete_peso DECIMAL(18,4) NULL,
  vlr_frete_cubado DECIMAL(18,4) NULL
);

DROP TABLE IF EXISTS tb_transportadora_placa;
CREATE TABLE tb_transportadora_placa (
  cd_transportadora INT NOT NULL,
  ds_placa VARCHAR(10) NULL,
  ds_uf VARCHAR(2) NULL,
  nr_rntc VARCHAR(20) NULL
);

DROP TABLE IF EXISTS tb_transportadora_motorista;
CREATE TABLE tb_transportadora_motorista (
  cd_transportadora INT NOT NULL,
  ds_nome_motorista VARCHAR(100) NULL,
  ds_email VARCHAR(150) NULL,
  nr_ddd_1 VARCHAR(5) NULL,
  nr_telefone_1 VARCHAR(20) NULL,
  nr_ddd_2 VARCHAR(5) NULL,
  nr_telefone_2 VARCHAR(20) NULL
);

DROP TABLE IF EXISTS tb_transportadora_ncm;
CREATE TABLE tb_transportadora_ncm (
  cd_transportadora INT NOT NULL,
  cd_ncm INT NULL,
  ds_ncm VARCHAR(200) NULL
);

-- Suppliers (clsFornecedor) with their products, raw materials and tariff codes; addresses are owner 'fornecedor'.
DROP TABLE IF EXISTS tb_fornecedor;
CREATE TABLE tb_fornecedor (
  cd_fornecedor INT AUTO_INCREMENT PRIMARY KEY,
  nr_codigo_fornecedor_edi INT NULL,
  ds_razao_social VARCHAR(200) NULL,
  ds_nome_fantasia VARCHAR(200) NULL,
  ds_web_site VARCHAR(200) NULL,
  cd_conta_contabil INT NULL,
  nr_inscricao_estadual VARCHAR(50) NULL,
  nr_cnpj VARCHAR(20) NULL,
  nr_cpf VARCHAR(20) NULL,
  nr_perc_dolar DECIMAL(18,4) NULL,
  ds_observacoes VARCHAR(2000) NULL,
  ind_apuracao_fiscal INT NULL,
  cd_condicao_faturamento INT NULL,
  ind_transporte INT NULL,
  fg_qualidade_assegurada TINYINT(1) NOT NULL DEFAULT 0,
  cd_conta_contabil_antecipacao_fornecedor INT NULL,
  cd_pais INT NULL,
  ind_atividade INT NULL,
  nr_banco VARCHAR(20) NULL,
  nr_agencia VARCHAR(20) NULL,
  nr_conta VARCHAR(30) NULL,
  fg_tipo_fornecedor INT NULL,
  fg_isento_ipi TINYINT(1) NOT NULL DEFAULT 0,
  nr_certificado_reg_cadastral VARCHAR(50) NULL,
  nr_tolerancia_maxima_permitida_recebimento DECIMAL(18,4) NULL,
  fg_invoice TINYINT(1) NOT NULL DEFAULT 0,
  fg_aceita_pix TINYINT(1) NOT NULL DEFAULT 0,
  nr_codigo_empresa_fornecedor VARCHAR(50) NULL,
  cd_dia_semana_recebimento INT NULL,
  nr_quantidade_dias_recebimento INT NULL,
  nr_dias_janela_PSD INT NULL,
  nr_vat_number VARCHAR(50) NULL,
  cd_tipo_fornecedor INT NULL,
  nr_banco1 VARCHAR(20) NULL,
  nr_agencia1 VARCHAR(20) NULL,
  nr_conta1 VARCHAR(30) NULL,
  nr_banco2 VARCHAR(20) NULL,
  nr_agencia2 VARCHAR(20) NULL,
  nr_conta2 VARCHAR(30) NULL,
  cd_dia_semana_faturamento INT NULL,
  nr_perc_recebimento DECIMAL(18,4) NULL,
  cd_centro_custo INT NULL,
  dt_inicio_contrato DATETIME NULL,
  dt_termino DATETIME NULL,
  vlr_mensal_contrato DECIMAL(18,4) NULL,
  cd_banco INT NULL,
  ind_status_fornecedor INT NULL,
  ds_observacao_qualidade VARCHAR(2000) NULL,
  cd_tipo_certificacao INT NULL,
  ds_licenca_policia_civil VARCHAR(50) NULL,
  ds_licenca_policia_federal VARCHAR(50) NULL,
  ds_licenca_exercito VARCHAR(50) NULL,
  dt_validade_licenca_policia_civil DATETIME NULL,
  dt_validade_licenca_policia_federal DATETIME NULL,
  dt_validade_licenca_exercito DATETIME NULL,
  ind_tipo_pix INT NULL,
  ds_chave_pix VARCHAR(100) NULL,
  dt_validade_qualificacao DATETIME NULL,
  cd_qualificacao_fornecedor INT NULL,
  ind_aprovacao_fornecedor INT NULL,
  fg_localizacao_fornecedor TINYINT(1) NOT NULL DEFAULT 0,
  fg_inss_patronal TINYINT(1) NOT NULL DEFAULT 0,
  nr_perc_patronal DECIMAL(18,4) NULL,
  cd_usuario_inclusao INT NULL,
  dt_inclusao DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  KEY (nr_cnpj),
  KEY (nr_cpf)
);

DROP TABLE IF EXISTS tb_fornecedor_ncm;
CREATE TABLE tb_fornecedor_ncm (
  cd_fornecedor INT NOT NULL,
  cd_ncm INT NULL,
  ds_ncm VARCHAR(200) NULL
);

-- Competitors (clsConcorrente); addresses are owner 'concorrente'.
DROP TABLE IF EXISTS tb_concorrente;
CREATE TABLE tb_concorrente (
  cd_concorrente INT AUTO_INCREMENT PRIMARY KEY,
  ds_razao_social VARCHAR(200) NULL,
  ds_nome_fantasia VARCHAR(200) NULL,
  ds_web_site VARCHAR(200) NULL,
  nr_cnpj VARCHAR(20) NULL,
  cd_usuario_inclusao INT NULL,
  dt_inclusao DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

-- Credit limit of a customer with a supplier (clsClienteFornecedor).
DROP TABLE IF EXISTS tb_cliente_fornecedor;
CREATE TABLE tb_cliente_fornecedor (
  cd_cliente INT NOT NULL,
  cd_fornecedor INT NOT NULL,
  vlr_limite_credito DECIMAL(18,2) NULL,
  cd_usuario_inclusao INT NULL,
  PRIMARY KEY (cd_cliente, cd_fornecedor)
);

-- Sales force. An account executive (clsExecutivoConta) is a user: cd_executivo_conta is the user's code, its
-- name/CPF/RG are the user's person. Its customers are tb_cliente_executivo_conta. A representative
-- (clsRepresentante) is a company or person of its own (addresses owner 'representante'). The lists both
-- carry (regions, suppliers, product categories, price tables, commission ranges) are tb_vendedor_* rows of
-- owner ds_dono 'executivo' / 'representante' and cd_dono.
DROP TABLE IF EXISTS tb_executivo_conta;
CREATE TABLE tb_executivo_conta (
  cd_executivo_conta INT NOT NULL PRIMARY KEY,
  ds_email VARCHAR(150) NULL,
  vlr_fixo DOUBLE NULL,
  vlr_comissao DOUBLE NULL,
  ds_observacao VARCHAR(2000) NULL,
  cd_avaliador INT NULL,
  cd_banco INT NULL,
  nr_agencia_banco VARCHAR(20) NULL,
  nr_conta_banco VARCHAR(30) NULL,
  vlr_comissao_supervisor DECIMAL(18,4) NULL,
  fg_utiliza_selos_especiais TINYINT(1) NOT NULL DEFAULT 0,
  fg_cadastro_executivo_visualizar_cliente TINYINT(1) NOT NULL DEFAULT 0,
  cd_tipo_executivo_conta INT NULL,
  fg_permite_incluir_pv_outros_executivos TINYINT(1) NOT NULL DEFAULT 0,
  ind_tipo_base_comissao TINYINT(1) NOT NULL DEFAULT 0,
  fg_ativo TINYINT(1) NOT NULL DEFAULT 0,
  ind_apuracao_fiscal INT NULL,
  cd_usuario_inclusao INT NULL,
  dt_inclusao DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

DROP TABLE IF EXISTS tb_representante;
CREATE TABLE tb_representante (
  cd_representante INT AUTO_INCREMENT PRIMARY KEY,
  ds_razao_social VARCHAR(200) NULL,
  ds_nome_fantasia VARCHAR(200) NULL,
  ds_email VARCHAR(150) NULL,
  nr_cpf VARCHAR(20) NULL,
  nr_cnpj VARCHAR(20) NULL,
  nr_inscricao_estadual VARCHAR(50) NULL,
  ds_web_site VARCHAR(200) NULL,
  cd_banco INT NULL,
  nr_agencia_banco VARCHAR(20) NULL,
  nr_conta_banco VARCHAR(30) NULL,
  ind_apuracao_fiscal INT NULL,
  fg_cadastro_executivo_visualizar_cliente TINYINT(1) NOT NULL DEFAULT 0,
  vlr_comissao DOUBLE NULL,
  ds_observacao VARCHAR(2000) NULL,
  cd_avaliador INT NULL,
  vlr_comissao_supervisor DOUBLE NULL,
  ind_tipo TINYINT(1) NOT NULL DEFAULT 0,
  cd_tipo_executivo_conta INT NULL,
  ind_tipo_base_comissao TINYINT(1) NOT NULL DEFAULT 0,
  fg_ativo TINYINT(1) NOT NULL DEFAULT 0,
  cd_usuario_chefe INT NULL,
  cd_usuario_inclusao INT NULL,
  dt_cadastro DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

DROP TABLE IF EXISTS tb_cliente_representante;
CREATE TABLE tb_cliente_representante (
  cd_cliente INT NOT NULL,
  cd_representante INT NOT NULL,
  nr_perc_comissao DECIMAL(18,4) NULL,
  PRIMARY KEY (cd_cliente, cd_representante)
);

DROP TABLE IF EXISTS tb_vendedor_regiao;
CREATE TABLE tb_vendedor_regiao (ds_dono VARCHAR(20) NOT NULL, cd_dono INT NOT NULL, cd_regiao INT NOT NULL);
DROP TABLE IF EXISTS tb_vendedor_fornecedor;
CREATE TABLE tb_vendedor_fornecedor (ds_dono VARCHAR(20) NOT NULL, cd_dono INT NOT NULL, cd_fornecedor INT NOT NULL);
DROP TABLE IF EXISTS tb_vendedor_categoria_produto;
CREATE TABLE tb_vendedor_categoria_produto (ds_dono VARCHAR(20) NOT NULL, cd_dono INT NOT NULL, cd_categoria_produto INT NOT NULL);
DROP TABLE IF EXISTS tb_vendedor_tabela_preco;
CREATE TABLE tb_vendedor_tabela_preco (ds_dono VARCHAR(20) NOT NULL, cd_dono INT NOT NULL, cd_preco INT NOT NULL);
DROP TABLE IF EXISTS tb_vendedor_faixa_valores;
CREATE TABLE tb_vendedor_faixa_valores (
  ds_dono VARCHAR(20) NOT NULL,
  cd_dono INT NOT NULL,
  vlr_faixa_inicial DECIMAL(18,4) NULL,
  vlr_faixa_final DECIMAL(18,4) NULL,
  nr_comissao DECIMAL(18,4) NULL
);

-- Executive types (clsTipoExecutivo) with their commission by customer situation.
DROP TABLE IF EXISTS tb_tipo_executivo_conta;
CREATE TABLE tb_tipo_executivo_conta (
  cd_tipo_executivo_conta INT AUTO_INCREMENT PRIMARY KEY,
  ds_tipo_executivo_conta VARCHAR(100) NULL,
  ind_tipo_apuracao INT NULL,
  fg_excecao_tipo_cliente TINYINT(1) NOT NULL DEFAULT 0
);

DROP TABLE IF EXISTS tb_tipo_executivo_conta_comissao;
CREATE TABLE tb_tipo_executivo_conta_comissao (
  cd_tipo_executivo_conta INT NOT NULL,
  nr_perc_comissao_ativo DECIMAL(18,4) NULL,
  nr_perc_comissao_recuperado DECIMAL(18,4) NULL,
  nr_perc_comissao_novo DECIMAL(18,4) NULL
);

-- Bonus bands (clsFaixaBonificacao): a band is its amount.
DROP TABLE IF EXISTS tb_faixa_bonificacao;
CREATE TABLE tb_faixa_bonificacao (
  vlr_faixa_bonificacao DECIMAL(18,2) NOT NULL PRIMARY KEY,
  nr_perc_bonificacao DECIMAL(18,4) NULL,
  cd_usuario_inclusao INT NULL
);

-- Map areas (clsAreaMapa) and their points (clsAreaMapaEndereco).
DROP TABLE IF EXISTS tb_area_mapa;
CREATE TABLE tb_area_mapa (
  cd_area_mapa INT AUTO_INCREMENT PRIMARY KEY,
  ds_area_mapa VARCHAR(200) NULL,
  cd_cargo INT NULL,
  cd_usuario_inclusao INT NULL
);

DROP TABLE IF EXISTS tb_area_mapa_endereco;
CREATE TABLE tb_area_mapa_endereco (
  cd_area_mapa_endereco INT AUTO_INCREMENT PRIMARY KEY,
  cd_area_mapa INT NOT NULL,
  ds_endereco VARCHAR(300) NULL,
  nr_latitude DECIMAL(18,8) NULL,
  nr_longitude DECIMAL(18,8) NULL
);

-- Sales routes (clsRotaVendas): an executive's customers to visit from a date.
DROP TABLE IF EXISTS tb_rota_vendas;
CREATE TABLE tb_rota_vendas (
  cd_rota_vendas INT AUTO_INCREMENT PRIMARY KEY,
  cd_executivo_conta INT NULL,
  dt_definicao DATETIME NULL,
  cd_usuario_inclusao INT NULL
);

DROP TABLE IF EXISTS tb_rota_vendas_cliente;
CREATE TABLE tb_rota_vendas_cliente (
  cd_rota_vendas INT NOT NULL,
  cd_cliente INT NOT NULL
);

-- Promoter PDV visit forms (clsPDV): one row a visit; a form is a promoter's month.
DROP TABLE IF EXISTS tb_pdv_formulario;
CREATE TABLE tb_pdv_formulario (
  cd_pdv_formulario INT AUTO_INCREMENT PRIMARY KEY,
  ds_dia_semana VARCHAR(30) NULL,
  dt_data DATETIME NULL,
  cd_executivo_conta INT NULL,
  cd_usuario INT NULL,
  cd_cliente_previsto INT NULL,
  cd_cliente_real INT NULL,
  dt_hora_entrada DATETIME NULL,
  dt_hora_saida DATETIME NULL,
  nr_quantidade_vendida DECIMAL(18,4) NULL,
  fg_aprovado TINYINT(1) NOT NULL DEFAULT 0,
  cd_usuario_inclusao INT NULL,
  dt_inclusao DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

-- Follow-up appointments (clsFollowUp) with their expenses, and the visit types they name.
DROP TABLE IF EXISTS tb_followup;
CREATE TABLE tb_followup (
  cd_followup INT AUTO_INCREMENT PRIMARY KEY,
  dt_agendado DATETIME NULL,
  dt_retorno DATETIME NULL,
  cd_tipo_visita INT NULL,
  cd_tipo_resultado_visita INT NULL,
  cd_pessoa INT NULL,
  cd_telefone INT NULL,
  cd_responsavel INT NULL,
  ds_descricao VARCHAR(4000) NULL,
  cd_cliente INT NULL,
  cd_fornecedor INT NULL,
  cd_produto INT NULL,
  cd_roteiro_endereco INT NULL,
  nr_min_total_visita INT NULL,
  cd_conta_receber_parcela_followup INT NULL,
  cd_acao_cobranca INT NULL,
  fg_acao_iniciada TINYINT(1) NOT NULL DEFAULT 0,
  fg_visitou TINYINT(1) NOT NULL DEFAULT 0,
  cd_usuario_inclusao INT NULL,
  dt_inclusao DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

DROP TABLE IF EXISTS tb_followup_despesa;
CREATE TABLE tb_followup_despesa (
  cd_despesa_followup INT AUTO_INCREMENT PRIMARY KEY,
  cd_followup INT NOT NULL,
  cd_conta_contabil INT NULL,
  ds_despesa VARCHAR(200) NULL,
  vlr_despesa DOUBLE NULL,
  nr_litros DECIMAL(18,4) NULL,
  nr_km DECIMAL(18,4) NULL
);

DROP TABLE IF EXISTS tb_tipo_visita;
CREATE TABLE tb_tipo_visita (cd_tipo_visita INT AUTO_INCREMENT PRIMARY KEY, ds_tipo_visita VARCHAR(100) NOT NULL);
DROP TABLE IF EXISTS tb_tipo_resultado_visita;
CREATE TABLE tb_tipo_resultado_visita (cd_tipo_resultado_visita INT AUTO_INCREMENT PRIMARY KEY, ds_tipo_resultado_visita VARCHAR(100) NOT NULL);
