-- Admin database: what clsECommerce and clsTipoServicoEtiqueta read across companies. Each company's bank VAN
-- (the banks' file exchange: statements, collection, payments) with its mailbox and credentials, and the companies
-- that use the Correios posting integration service.
DROP TABLE IF EXISTS tb_empresa_admin_van;
CREATE TABLE tb_empresa_admin_van (
  cd_empresa_admin INT NOT NULL PRIMARY KEY,
  ds_caixa_postal VARCHAR(100) NULL,
  ds_login_van VARCHAR(100) NULL,
  ds_senha_van VARCHAR(200) NULL,
  fg_extrato TINYINT(1) NOT NULL DEFAULT 0,
  fg_cobranca TINYINT(1) NOT NULL DEFAULT 0,
  fg_pagamento TINYINT(1) NOT NULL DEFAULT 0
);

DROP TABLE IF EXISTS tb_empresa_admin_servico_integracao;
CREATE TABLE tb_empresa_admin_servico_integracao (
  cd_empresa_admin INT NOT NULL PRIMARY KEY,
  fg_integracao_postagem TINYINT(1) NOT NULL DEFAULT 0,
  dt_inclusao DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);
