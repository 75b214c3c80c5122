-- Bank accounts of the slips: Itaú (341) and Banco do Brasil (001) on the system's own slip, registered
-- through the relays; Bradesco (237) on CobreBemX. The relays' API credentials (homologation) per bank.
INSERT INTO tb_banco (cd_banco, ds_banco, nr_banco, nr_agencia, nr_conta, nr_carteira, nr_cedente, nr_nosso_numero,
  ds_tipo_documento, fg_utiliza_boleto_proprio, fg_utiliza_emissao_via_api, ds_instrucoes) VALUES
  (1, 'Itaú cobrança', '341', '0057', '12345-7', '109', '12345', '00000001', 'DM', 1, 1, 'Não receber após 30 dias do vencimento.'),
  (2, 'Banco do Brasil cobrança', '001', '3333', '123456-0', '17', '1234567', '0000000001', 'DM', 1, 1, NULL),
  (3, 'Bradesco cobrança', '237', '1234', '0123456-7', '09', '0123456', '00000000001', 'DM', 0, 0, NULL);
INSERT INTO tb_configuracao_banco (cd_banco, nr_convenio, ds_client_id_homologacao, ds_client_secret_homologacao,
  ds_client_app_key_homologacao) VALUES
  (1, '12345', 'itau-cliente', 'itau-segredo', 'itau-chave'),
  (2, '1234567', 'bb-cliente', 'bb-segredo', 'bb-chave');
-- The company's key at the NFS-e gateway.
UPDATE tb_configuracao_2 SET ds_token_enotas = 'chave-nfse-empresa' WHERE cd_configuracao_2 = 1;
