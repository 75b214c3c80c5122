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
