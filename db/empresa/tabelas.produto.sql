-- Catalogue lookups (PRD12): colours.
CREATE TABLE IF NOT EXISTS tb_cores (
  cd_cores INT AUTO_INCREMENT PRIMARY KEY,
  ds_cores VARCHAR(100),
  cd_fornecedor INT NULL,
  nr_codigo_cores VARCHAR(50) NULL,
  cd_usuario_inclusao INT NULL,
  dt_inclusao DATETIME NULL,
  cd_usuario_alteracao INT NULL,
  dt_alteracao DATETIME NULL
);
