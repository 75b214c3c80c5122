-- Company database: the domain registers of clsDominioBase that no other area's tables hold (dominio.sql).
-- The ICMS base-calculation modalities keep the NF-e codes (modBC, modBCST), given rather than counted.
DROP TABLE IF EXISTS tb_icms_modalidade_base_calculo;
CREATE TABLE tb_icms_modalidade_base_calculo (
  cd_icms_modalidade_base_calculo INT PRIMARY KEY,
  ds_icms_modalidade_base_calculo VARCHAR(100) NOT NULL,
  cd_usuario_inclusao INT NULL,
  dt_inclusao DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

DROP TABLE IF EXISTS tb_icms_modalidade_base_calculo_substituicao;
CREATE TABLE tb_icms_modalidade_base_calculo_substituicao (
  cd_icms_modalidade_base_calculo_substituicao INT PRIMARY KEY,
  ds_icms_modalidade_base_calculo_substituicao VARCHAR(100) NOT NULL,
  cd_usuario_inclusao INT NULL,
  dt_inclusao DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

-- The states: cd_uf is the two-letter code the NF-e code looks a state up by (and turns into its IBGE code);
-- nr_codigo_ibge is the number clsDominioBase's Codigo names a state by (a state added there gets the next).
-- The NF-e consultation (clsNotaFiscalEletronica) reads the state's web service addresses.
DROP TABLE IF EXISTS tb_uf;
CREATE TABLE tb_uf (
  cd_uf CHAR(2) NOT NULL PRIMARY KEY,
  nr_codigo_ibge INT NOT NULL AUTO_INCREMENT UNIQUE,
  ds_uf VARCHAR(50) NOT NULL,
  ds_web_service_consulta VARCHAR(500) NULL,
  ds_web_service_consulta_cadastro VARCHAR(500) NULL,
  cd_usuario_inclusao INT NULL,
  dt_inclusao DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);
