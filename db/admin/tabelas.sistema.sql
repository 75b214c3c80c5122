-- Admin database: companies (with the marketplaces they sell on: clsECommerce's Mercado Livre and Shopee runs),
-- users and their access to companies, error log (clsUsuario, clsUtil).
DROP TABLE IF EXISTS tb_empresa_admin;
CREATE TABLE tb_empresa_admin (
  cd_empresa_admin INT AUTO_INCREMENT PRIMARY KEY,
  nm_empresa VARCHAR(150) NOT NULL,
  ds_banco TEXT NOT NULL,
  nr_maximo_usuario INT NOT NULL,
  ds_pasta VARCHAR(100) NULL,
  ds_segmento_pasta VARCHAR(100) NULL,
  ds_atividade VARCHAR(100) NULL,
  fg_ativo TINYINT(1) NOT NULL DEFAULT 1,
  fg_mercado_livre TINYINT(1) NOT NULL DEFAULT 0,
  fg_shopee TINYINT(1) NOT NULL DEFAULT 0
);

DROP TABLE IF EXISTS tb_usuario_admin;
CREATE TABLE tb_usuario_admin (
  cd_usuario_admin INT AUTO_INCREMENT PRIMARY KEY,
  ds_email VARCHAR(150) NOT NULL UNIQUE,
  ds_senha VARCHAR(100) NOT NULL,
  ds_lembrete_senha VARCHAR(200) NULL,
  ind_troca_senha TINYINT(1) NOT NULL DEFAULT 0,
  ind_bloqueado TINYINT(1) NOT NULL DEFAULT 0,
  nr_tentativas INT NOT NULL DEFAULT 0,
  ind_logado TINYINT(1) NOT NULL DEFAULT 0,
  ds_sessao VARCHAR(100) NULL,
  nr_ip VARCHAR(50) NULL,
  ds_host_name VARCHAR(100) NULL,
  dt_ultimo_acesso DATETIME NULL,
  dt_inclusao DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  cd_usuario_admin_inclusao INT NULL
);

DROP TABLE IF EXISTS tb_usuario_empresa_admin;
CREATE TABLE tb_usuario_empresa_admin (
  cd_usuario_admin INT NOT NULL,
  cd_empresa_admin INT NOT NULL,
  cd_perfil INT NULL,
  PRIMARY KEY (cd_usuario_admin, cd_empresa_admin)
);

DROP TABLE IF EXISTS tb_log_erro;
CREATE TABLE tb_log_erro (
  cd_log_erro INT AUTO_INCREMENT PRIMARY KEY,
  dt_ocorrencia DATETIME NULL,
  ds_pagina_erro TEXT NULL,
  ds_msg_erro TEXT NULL,
  cd_usuario INT NULL,
  ds_login_usuario VARCHAR(150) NULL,
  nr_ip VARCHAR(50) NULL,
  ds_trace_erro TEXT NULL,
  ds_ambiente VARCHAR(100) NULL
);
