-- Company database: people, addresses, phones (shared by users, customers, suppliers, ...), users, profiles,
-- holidays. An address belongs to an owner named by ds_dono ('cliente', 'fornecedor', 'usuario', ...) and cd_dono;
-- people belong to an address (cd_endereco) or stand alone (a user's person); phones belong to a person.
-- The procedures pr_xml_enderecos_grava / pr_xml_pessoa_grava / pr_xml_telefones_grava (sistema.sql) save the
-- enderecos/endereco/pessoa/telefone XML that clsEndereco, clsPessoa and clsTelefone write.
DROP TABLE IF EXISTS tb_endereco;
CREATE TABLE tb_endereco (
  cd_endereco INT AUTO_INCREMENT PRIMARY KEY,
  ds_dono VARCHAR(30) NULL,
  cd_dono INT NULL,
  cd_tipo_endereco INT NULL,
  ds_endereco VARCHAR(200) NULL,
  nr_numero VARCHAR(20) NULL,
  ds_complemento VARCHAR(100) NULL,
  ds_bairro VARCHAR(100) NULL,
  nr_cep VARCHAR(10) NULL,
  ds_cidade VARCHAR(100) NULL,
  ds_uf VARCHAR(2) NULL,
  cd_municipio INT NULL,
  cd_usuario_inclusao INT NULL,
  dt_inclusao DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  KEY (ds_dono, cd_dono)
);

DROP TABLE IF EXISTS tb_tipo_endereco;
CREATE TABLE tb_tipo_endereco (
  cd_tipo_endereco INT PRIMARY KEY,
  ds_tipo_endereco VARCHAR(50) NOT NULL
);

DROP TABLE IF EXISTS tb_pessoa;
CREATE TABLE tb_pessoa (
  cd_pessoa INT AUTO_INCREMENT PRIMARY KEY,
  cd_endereco INT NULL,
  ds_nome VARCHAR(150) NULL,
  ds_email VARCHAR(150) NULL,
  ds_cpf VARCHAR(20) NULL,
  ds_rg VARCHAR(20) NULL,
  dt_aniversario DATETIME NULL,
  cd_cargo INT NULL,
  fg_sexo TINYINT(1) NOT NULL DEFAULT 0,
  ds_nome_pai VARCHAR(150) NULL,
  ds_nome_mae VARCHAR(150) NULL,
  ds_profissao VARCHAR(100) NULL,
  ds_responsavel VARCHAR(150) NULL,
  ind_estado_civil INT NULL,
  KEY (cd_endereco)
);

DROP TABLE IF EXISTS tb_cargo;
CREATE TABLE tb_cargo (
  cd_cargo INT AUTO_INCREMENT PRIMARY KEY,
  ds_cargo VARCHAR(100) NOT NULL
);

DROP TABLE IF EXISTS tb_telefone;
CREATE TABLE tb_telefone (
  cd_telefone INT AUTO_INCREMENT PRIMARY KEY,
  cd_pessoa INT NULL,
  cd_tipo_telefone INT NULL,
  nr_ddi INT NULL,
  nr_ddd INT NULL,
  nr_telefone VARCHAR(30) NULL,
  nr_ramal INT NULL,
  nr_id_nextel VARCHAR(30) NULL,
  nr_0800 VARCHAR(30) NULL,
  KEY (cd_pessoa)
);

DROP TABLE IF EXISTS tb_tipo_telefone;
CREATE TABLE tb_tipo_telefone (
  cd_tipo_telefone INT PRIMARY KEY,
  ds_tipo_telefone VARCHAR(50) NOT NULL
);

DROP TABLE IF EXISTS tb_usuario;
CREATE TABLE tb_usuario (
  cd_usuario INT AUTO_INCREMENT PRIMARY KEY,
  cd_pessoa INT NOT NULL,
  ds_email VARCHAR(150) NOT NULL,
  ds_senha VARCHAR(100) NULL,
  ds_lembrete_senha VARCHAR(200) NULL,
  cd_perfil INT NULL,
  ds_orgao_emissor VARCHAR(30) NULL,
  ds_uf VARCHAR(2) NULL,
  ds_codigo_funcionario VARCHAR(30) NULL,
  cd_usuario_chefe INT NULL,
  ind_bloqueado TINYINT(1) NOT NULL DEFAULT 0,
  ind_logado TINYINT(1) NOT NULL DEFAULT 0,
  fg_email_cde TINYINT(1) NOT NULL DEFAULT 1,
  cd_usuario_inclusao INT NULL,
  dt_inclusao DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  KEY (ds_email)
);

DROP TABLE IF EXISTS tb_perfil;
CREATE TABLE tb_perfil (
  cd_perfil INT AUTO_INCREMENT PRIMARY KEY,
  ds_perfil VARCHAR(100) NOT NULL,
  cd_usuario_inclusao INT NULL,
  cd_usuario_alteracao INT NULL
);

DROP TABLE IF EXISTS tb_funcionalidade;
CREATE TABLE tb_funcionalidade (
  cd_funcionalidade INT PRIMARY KEY,
  ds_funcionalidade VARCHAR(100) NOT NULL,
  ds_modulo VARCHAR(50) NULL
);

DROP TABLE IF EXISTS tb_perfil_funcionalidade;
CREATE TABLE tb_perfil_funcionalidade (
  cd_perfil INT NOT NULL,
  cd_funcionalidade INT NOT NULL,
  PRIMARY KEY (cd_perfil, cd_funcionalidade)
);

DROP TABLE IF EXISTS tb_feriado;
CREATE TABLE tb_feriado (
  cd_feriado INT AUTO_INCREMENT PRIMARY KEY,
  ds_descricao VARCHAR(100) NOT NULL,
  dt_feriado DATETIME NOT NULL,
  cd_usuario_inclusao INT NULL,
  cd_usuario_alteracao INT NULL,
  KEY (dt_feriado)
);

-- The companies of the group (head office and branches, by their admin code, with the name of their database on
-- this server) and which of them each user may use.
DROP TABLE IF EXISTS tb_empresa_grupo;
CREATE TABLE tb_empresa_grupo (
  cd_empresa_admin INT PRIMARY KEY,
  nm_empresa VARCHAR(150) NOT NULL,
  fg_matriz TINYINT(1) NOT NULL DEFAULT 0,
  ds_database_name VARCHAR(64) NULL
);

DROP TABLE IF EXISTS tb_usuario_empresa_grupo;
CREATE TABLE tb_usuario_empresa_grupo (
  ds_email VARCHAR(150) NOT NULL,
  cd_empresa_admin INT NOT NULL,
  PRIMARY KEY (ds_email, cd_empresa_admin)
);

-- The municipalities by their IBGE code, with the IBGE code of their state (tb_uf.nr_codigo_ibge) (clsEndereco).
DROP TABLE IF EXISTS tb_municipio;
CREATE TABLE tb_municipio (
  cd_municipio INT PRIMARY KEY,
  ds_municipio VARCHAR(100) NOT NULL,
  nr_codigo_ibge_uf INT NOT NULL,
  KEY (nr_codigo_ibge_uf, ds_municipio)
);
