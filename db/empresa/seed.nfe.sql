-- NF-e: the company's folder under appSetting lormero.caminho.fisico, where .ci/servicos puts its test certificate
-- (CERTIFICADO.pfx), and that certificate's password, encrypted with clsBase.Encrypt and clsBase's key.
UPDATE tb_configuracao_2 SET ds_pasta = 'empresa', ds_senha_certificado_digital = 'zyv56HFe48M4FFKzbMmpSw=='
WHERE cd_configuracao_2 = 1;
-- The company as the NF-e and the RPS name it (issuer in São Paulo, homologation, layout 4.00, events 1.00).
UPDATE tb_configuracao SET ds_razao_social = 'Empresa Exemplo Ltda', ds_nome_fantasia = 'Empresa Exemplo', nr_cnpj = '11.222.333/0001-81',
  nr_ie = '110.042.490.114', nr_IM = '12345678', ds_endereco = 'Rua das Flores', nr_numero = '100', ds_bairro = 'Centro',
  ds_cidade = 'São Paulo', ds_UF = 'SP', nr_cep = '01001-000', ds_telefone = '1133334444', nr_codigo_municipio = 3550308,
  nr_serie_nota_fiscal = 1, nr_serie_nota_fiscal_Rps = 1, fg_homologacao = 1, nr_versao_nfe = '4.00', nr_versao_canc_nfe = '1.00',
  nr_versao_cce = '1.00', fg_modelo_danfe = 0, ws_nfse_cabecalho_xml_municipio = 'http://www.prefeitura.sp.gov.br/nfe'
WHERE cd_configuracao = 1;
UPDATE tb_configuracao_2 SET nr_versao_nfe_2 = '4.00' WHERE cd_configuracao_2 = 1;
