-- Admin database procedures of customer service: an outside intake reads a company's connection string
-- (encrypted, as the login keeps it) to write its tickets' messages and log into that company's database.
DELIMITER $$
CREATE OR REPLACE PROCEDURE pr_sac_string_conexao_seleciona(IN cd_empresa INT)
BEGIN
  SELECT e.cd_empresa_admin, e.nm_empresa, e.ds_banco FROM tb_empresa_admin e
   WHERE e.cd_empresa_admin = cd_empresa AND e.fg_ativo = 1;
END$$
DELIMITER ;
