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
-- The tax authorities' and the prefecture's addresses the company's settings give: the stand-ins (stubs/servicos).
UPDATE tb_configuracao SET ws_cte_sefaz_CteRecepcao = 'http://127.0.0.1:8090/Sefaz/CteRecepcao.asmx',
  ws_cte_sefaz_CteQrCode = 'http://127.0.0.1:8090/Sefaz/CteQrCode.asmx',
  ws_cte_sefaz_CteConsultaCT = 'http://127.0.0.1:8090/Sefaz/CteConsultaCT.asmx',
  ws_cte_sefaz_CteEvento = 'http://127.0.0.1:8090/Sefaz/CteEvento.asmx',
  ws_cte_sefaz_CteStatusServico = 'http://127.0.0.1:8090/Sefaz/CteStatusServico.asmx',
  ws_nfe_sec_envia = 'http://127.0.0.1:8090/Sefaz/envia.asmx',
  ws_nfe_sec_consulta = 'http://127.0.0.1:8090/Sefaz/consulta.asmx',
  ws_nfe_scan_NfeRecepcao = 'http://127.0.0.1:8090/Sefaz/NfeRecepcao.asmx',
  ws_nfe_scan_NfeRetRecepcao = 'http://127.0.0.1:8090/Sefaz/NfeRetRecepcao.asmx',
  ws_nfe_scan_NfeCancelamento = 'http://127.0.0.1:8090/Sefaz/NfeCancelamento.asmx',
  ws_nfe_scan_NfeInutilizacao = 'http://127.0.0.1:8090/Sefaz/NfeInutilizacao.asmx',
  ws_nfe_scan_nfeConsultaNF = 'http://127.0.0.1:8090/Sefaz/NfeConsulta2.asmx',
  ws_nfe_scan_NfeStatusServico = 'http://127.0.0.1:8090/Sefaz/NfeStatusServico.asmx',
  ws_cce_scan_RecepcaoEvento = 'http://127.0.0.1:8090/Sefaz/RecepcaoEvento.asmx',
  ws_nfe_sefaz_NfeRecepcao = 'http://127.0.0.1:8090/Sefaz/NfeRecepcao.asmx',
  ws_nfe_sefaz_NfeRetRecepcao = 'http://127.0.0.1:8090/Sefaz/NfeRetRecepcao.asmx',
  ws_nfe_sefaz_NfeCancelamento = 'http://127.0.0.1:8090/Sefaz/NfeCancelamento.asmx',
  ws_nfe_sefaz_NfeInutilizacao = 'http://127.0.0.1:8090/Sefaz/NfeInutilizacao.asmx',
  ws_nfe_sefaz_nfeConsultaNF = 'http://127.0.0.1:8090/Sefaz/NfeConsulta2.asmx',
  ws_nfe_sefaz_NfeStatusServico = 'http://127.0.0.1:8090/Sefaz/NfeStatusServico.asmx',
  ws_nfe_sefaz_NFeCadconsultaCadastro = 'http://127.0.0.1:8090/Sefaz/NFeCadconsultaCadastro.asmx',
  ws_cce_sefaz_RecepcaoEvento = 'http://127.0.0.1:8090/Sefaz/RecepcaoEvento.asmx',
  ws_nfse_prefeitura_nfse_envioRPS = 'http://127.0.0.1:8090/NFeServico/LoteNFe.asmx',
  ws_nfse_prefeitura_nfse_cancelamentoRPS = 'http://127.0.0.1:8090/NFeServico/LoteNFe.asmx',
  ws_nfe_sefaz_NFeAutorizacao = 'http://127.0.0.1:8090/Sefaz/NFeAutorizacao.asmx',
  ws_nfe_sefaz_NFeRetAutorizacao = 'http://127.0.0.1:8090/Sefaz/NFeRetAutorizacao.asmx',
  ws_nfe_scan_NFeAutorizacao = 'http://127.0.0.1:8090/Sefaz/NFeAutorizacao.asmx',
  ws_nfe_scan_NFeRetAutorizacao = 'http://127.0.0.1:8090/Sefaz/NFeRetAutorizacao.asmx'
WHERE cd_configuracao = 1;
