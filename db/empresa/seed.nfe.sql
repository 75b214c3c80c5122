-- NF-e: the company's folder under appSetting lormero.caminho.fisico, where .ci/servicos puts its test certificate
-- (CERTIFICADO.pfx), and that certificate's password, encrypted with clsBase.Encrypt and clsBase's key.
UPDATE tb_configuracao_2 SET ds_pasta = 'empresa', ds_senha_certificado_digital = 'zyv56HFe48M4FFKzbMmpSw=='
WHERE cd_configuracao_2 = 1;
