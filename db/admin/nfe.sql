-- Admin database procedures of the NF-e.
DELIMITER $$

-- clsConfiguracaoSistema.CarregarParametrosNFe: the company's database, NF-e environment and SEFAZ/prefecture
-- addresses (first table), and its contingency (SCAN, SVC-RS) and DPEC addresses (second table).
CREATE OR REPLACE PROCEDURE pr_admin_carrega_parametros_nfe(IN p_cd_empresa_admin INT)
BEGIN
  SELECT e.ds_banco, n.fg_ambiente_nfe, n.ds_url_hom_chave_nfce, n.ds_url_prod_chave_nfce, n.ds_ws_cte_homol_sefaz_CteConsultaCT, n.ds_ws_cte_homol_sefaz_CteEvento, n.ds_ws_cte_homol_sefaz_CteQrCode, n.ds_ws_cte_homol_sefaz_CteRecepcao, n.ds_ws_cte_homol_sefaz_CteStatusServico, n.ds_ws_cte_prod_sefaz_CteConsultaCT, n.ds_ws_cte_prod_sefaz_CteEvento, n.ds_ws_cte_prod_sefaz_CteQrCode, n.ds_ws_cte_prod_sefaz_CteRecepcao, n.ds_ws_cte_prod_sefaz_CteStatusServico, n.ds_ws_nfce_homol_sefaz_NFceAutorizacao, n.ds_ws_nfce_homol_sefaz_NFceRetAutorizacao, n.ds_ws_nfce_homol_sefaz_NfceInutilizacao, n.ds_ws_nfce_homol_sefaz_NfceRecepcao, n.ds_ws_nfce_homol_sefaz_NfceStatusServico, n.ds_ws_nfce_homol_sefaz_nfceConsultaNF, n.ds_ws_nfce_prod_sefaz_NFceAutorizacao, n.ds_ws_nfce_prod_sefaz_NFceRetAutorizacao, n.ds_ws_nfce_prod_sefaz_NfceInutilizacao, n.ds_ws_nfce_prod_sefaz_NfceRecepcao, n.ds_ws_nfce_prod_sefaz_NfceStatusServico, n.ds_ws_nfce_prod_sefaz_nfceConsultaNF, n.ds_ws_nfe_homol_sefaz_NFeAutorizacao, n.ds_ws_nfe_homol_sefaz_NFeCadconsultaCadastro, n.ds_ws_nfe_homol_sefaz_NFeRecepcaoEvento, n.ds_ws_nfe_homol_sefaz_NFeRetAutorizacao, n.ds_ws_nfe_homol_sefaz_NfeCancelamento, n.ds_ws_nfe_homol_sefaz_NfeInutilizacao, n.ds_ws_nfe_homol_sefaz_NfeRecepcao, n.ds_ws_nfe_homol_sefaz_NfeRetRecepcao, n.ds_ws_nfe_homol_sefaz_NfeStatusServico, n.ds_ws_nfe_homol_sefaz_nfeConsultaNF, n.ds_ws_nfe_prod_sefaz_NFeAutorizacao, n.ds_ws_nfe_prod_sefaz_NFeCadconsultaCadastro, n.ds_ws_nfe_prod_sefaz_NFeRecepcaoEvento, n.ds_ws_nfe_prod_sefaz_NFeRetAutorizacao, n.ds_ws_nfe_prod_sefaz_NfeCancelamento, n.ds_ws_nfe_prod_sefaz_NfeInutilizacao, n.ds_ws_nfe_prod_sefaz_NfeRecepcao, n.ds_ws_nfe_prod_sefaz_NfeRetRecepcao, n.ds_ws_nfe_prod_sefaz_NfeStatusServico, n.ds_ws_nfe_prod_sefaz_nfeConsultaNF, n.ds_ws_nfse_cabecalho_xml_municipio, n.ds_ws_nfse_homol_prefeitura_nfse_cancelamentoRPS, n.ds_ws_nfse_homol_prefeitura_nfse_envioRPS, n.ds_ws_nfse_prod_prefeitura_NfseCancelamento, n.ds_ws_nfse_prod_prefeitura_NfseEnvioHomologacao, n.ds_ws_nfse_prod_prefeitura_NfseEnvioProducao, n.ds_ws_nfse_prod_prefeitura_NfseStatusServico, n.ds_ws_nfse_prod_prefeitura_nfse_cancelamentoRPS, n.ds_ws_nfse_prod_prefeitura_nfse_envioRPS
  FROM tb_empresa_admin e JOIN tb_empresa_admin_nfe n ON n.cd_empresa_admin = e.cd_empresa_admin
  WHERE e.cd_empresa_admin = p_cd_empresa_admin;
  SELECT n.ds_ws_nfe_homol_scan_NFeAutorizacao, n.ds_ws_nfe_homol_scan_NFeRecepcaoEvento, n.ds_ws_nfe_homol_scan_NFeRetAutorizacao, n.ds_ws_nfe_homol_scan_NfeRecepcao, n.ds_ws_nfe_homol_scan_NfeRetRecepcao, n.ds_ws_nfe_homol_scan_NfeStatusServico, n.ds_ws_nfe_homol_scan_nfeConsultaNF, n.ds_ws_nfe_homol_sec_consulta, n.ds_ws_nfe_homol_sec_envia, n.ds_ws_nfe_homol_svcrs_NFeAutorizacao, n.ds_ws_nfe_homol_svcrs_NFeRecepcaoEvento, n.ds_ws_nfe_homol_svcrs_NFeRetAutorizacao, n.ds_ws_nfe_homol_svcrs_NfeRecepcao, n.ds_ws_nfe_homol_svcrs_NfeRetRecepcao, n.ds_ws_nfe_homol_svcrs_NfeStatusServico, n.ds_ws_nfe_homol_svcrs_nfeConsultaNF, n.ds_ws_nfe_prod_scan_NFeAutoriza, n.ds_ws_nfe_prod_scan_NFeRecepcaoEvento, n.ds_ws_nfe_prod_scan_NFeRetAutorizacao, n.ds_ws_nfe_prod_scan_NfeRecepcao, n.ds_ws_nfe_prod_scan_NfeRetRecepcao, n.ds_ws_nfe_prod_scan_NfeStatusServico, n.ds_ws_nfe_prod_scan_nfeConsultaNF, n.ds_ws_nfe_prod_sec_consulta, n.ds_ws_nfe_prod_sec_envia, n.ds_ws_nfe_prod_svcrs_NFeAutorizacao, n.ds_ws_nfe_prod_svcrs_NFeRecepcaoEvento, n.ds_ws_nfe_prod_svcrs_NFeRetAutorizacao, n.ds_ws_nfe_prod_svcrs_NfeRecepcao, n.ds_ws_nfe_prod_svcrs_NfeRetRecepcao, n.ds_ws_nfe_prod_svcrs_NfeStatusServico, n.ds_ws_nfe_prod_svcrs_nfeConsultaNF
  FROM tb_empresa_admin_nfe n WHERE n.cd_empresa_admin = p_cd_empresa_admin;
END$$
-- clsSystax.GravaCredenciais (admin connection): the company's user, password and code at the tax-rule service.
CREATE OR REPLACE PROCEDURE pr_admin_empresa_credenciais_systax(IN p_cd_empresa_admin INT, IN p_ds_usuario_systax VARCHAR(100),
  IN p_ds_senha_systax VARCHAR(100), IN p_cd_empresa_systax VARCHAR(50))
BEGIN
  INSERT INTO tb_empresa_admin_systax (cd_empresa_admin, ds_usuario_systax, ds_senha_systax, cd_empresa_systax)
  VALUES (p_cd_empresa_admin, p_ds_usuario_systax, p_ds_senha_systax, p_cd_empresa_systax)
  ON DUPLICATE KEY UPDATE ds_usuario_systax = p_ds_usuario_systax, ds_senha_systax = p_ds_senha_systax,
    cd_empresa_systax = p_cd_empresa_systax, dt_alteracao = NOW();
END$$

-- clsSystax.CarregaEmpresasSystax (admin connection): the companies with a tax-rule service account (the given one, or
-- all when none), with their database and credentials.
CREATE OR REPLACE PROCEDURE pr_admin_seleciona_systax(IN p_cd_empresa_admin INT)
BEGIN
  SELECT e.cd_empresa_admin, e.nm_empresa, e.ds_banco, s.ds_usuario_systax, s.ds_senha_systax, s.cd_empresa_systax
  FROM tb_empresa_admin e JOIN tb_empresa_admin_systax s ON s.cd_empresa_admin = e.cd_empresa_admin
  WHERE e.fg_ativo = 1 AND (p_cd_empresa_admin IS NULL OR e.cd_empresa_admin = p_cd_empresa_admin)
  ORDER BY e.cd_empresa_admin;
END$$
DELIMITER ;
