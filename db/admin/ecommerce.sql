-- Admin database procedures of the e-commerce and marketplace classes that run on the admin connection.
DELIMITER $$

-- clsECommerce.ConsultaEmpresasVAN: the active companies with a bank VAN (one company or all), with its credentials;
-- each flag given true keeps those that exchange that file (statements, collection, payments).
CREATE OR REPLACE PROCEDURE pr_admin_seleciona_van(IN p_cd_empresa_admin INT, IN p_fg_extrato TINYINT(1), IN p_fg_cobranca TINYINT(1),
  IN p_fg_pagamento TINYINT(1))
BEGIN
  SELECT e.cd_empresa_admin, e.nm_empresa, e.ds_banco, v.ds_caixa_postal, v.ds_login_van, v.ds_senha_van, v.fg_extrato, v.fg_cobranca,
    v.fg_pagamento
  FROM tb_empresa_admin_van v JOIN tb_empresa_admin e ON e.cd_empresa_admin = v.cd_empresa_admin
  WHERE e.fg_ativo = 1 AND (p_cd_empresa_admin IS NULL OR e.cd_empresa_admin = p_cd_empresa_admin)
    AND (IFNULL(p_fg_extrato, 0) = 0 OR v.fg_extrato = 1) AND (IFNULL(p_fg_cobranca, 0) = 0 OR v.fg_cobranca = 1)
    AND (IFNULL(p_fg_pagamento, 0) = 0 OR v.fg_pagamento = 1)
  ORDER BY e.cd_empresa_admin;
END$$

-- clsECommerce.PesquisarStringConexao: an active company's connection string (encrypted, as the login keeps it), for
-- the card reconciliation run against that company's database.
CREATE OR REPLACE PROCEDURE pr_conciliacao_cartao_credito_string_conexao_seleciona(IN cd_empresa INT)
BEGIN
  SELECT e.cd_empresa_admin, e.nm_empresa, e.ds_banco FROM tb_empresa_admin e
  WHERE e.cd_empresa_admin = cd_empresa AND e.fg_ativo = 1;
END$$

-- clsTipoServicoEtiqueta.PesquisarEmpresasIntegracao: the active companies that use the Correios posting integration.
CREATE OR REPLACE PROCEDURE pr_seleciona_empresas_servico_integracao_postagem()
BEGIN
  SELECT e.cd_empresa_admin, e.nm_empresa, e.ds_banco, e.ds_pasta
  FROM tb_empresa_admin_servico_integracao s JOIN tb_empresa_admin e ON e.cd_empresa_admin = s.cd_empresa_admin
  WHERE e.fg_ativo = 1 AND s.fg_integracao_postagem = 1
  ORDER BY e.cd_empresa_admin;
END$$

DELIMITER ;
