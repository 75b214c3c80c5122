-- Company database procedures of the banks (clsDominioBanco), receivables (clsContaReceber with its
-- instalments), slips, FEBRABAN 240 lots (clsFebraban240), payment remittances (clsRemessaPagamento), statement
-- reconciliation (clsConciliacaoExtrato), traces (clsRastreamento) and the outside services' log (clsSystax).
-- clsDominioBanco passes SqlParameter arrays, so its procedures' parameters carry the names it gives them;
-- the others take positional values (p_...).
DELIMITER $$

-- ---------------------------------------------------------------------------------------------------------------
-- Banks
-- ---------------------------------------------------------------------------------------------------------------

-- The attributes of /xml/dados_banco/dado_banco, its addresses (owner 'banco') and its users (dado_usuario).
CREATE OR REPLACE PROCEDURE pr_banco_grava_xml(IN p_cd_banco INT, IN p_xml LONGTEXT)
BEGIN
  DECLARE i INT DEFAULT 1;
  DECLARE n INT;
  UPDATE tb_banco b SET
    b.ds_intermediary_banker_dolar = fn_xml_valor(p_xml, '/xml/dados_banco/dado_banco/@ds_intermediary_banker_dolar'),
    b.ds_intermediary_banker_euro = fn_xml_valor(p_xml, '/xml/dados_banco/dado_banco/@ds_intermediary_banker_euro'),
    b.ds_swift_code_dolar = fn_xml_valor(p_xml, '/xml/dados_banco/dado_banco/@ds_swift_code_dolar'),
    b.ds_swift_code_euro = fn_xml_valor(p_xml, '/xml/dados_banco/dado_banco/@ds_swift_code_euro'),
    b.ds_ABA_dolar = fn_xml_valor(p_xml, '/xml/dados_banco/dado_banco/@ds_ABA_dolar'),
    b.ds_ABA_euro = fn_xml_valor(p_xml, '/xml/dados_banco/dado_banco/@ds_ABA_euro'),
    b.ds_account_dolar = fn_xml_valor(p_xml, '/xml/dados_banco/dado_banco/@ds_account_dolar'),
    b.ds_account_euro = fn_xml_valor(p_xml, '/xml/dados_banco/dado_banco/@ds_account_euro'),
    b.ds_iban_dolar = fn_xml_valor(p_xml, '/xml/dados_banco/dado_banco/@ds_iban_dolar'),
    b.ds_iban_euro = fn_xml_valor(p_xml, '/xml/dados_banco/dado_banco/@ds_iban_euro'),
    b.ds_beneficiary_dolar = fn_xml_valor(p_xml, '/xml/dados_banco/dado_banco/@ds_beneficiary_dolar'),
    b.ds_beneficiary_euro = fn_xml_valor(p_xml, '/xml/dados_banco/dado_banco/@ds_beneficiary_euro'),
    b.ds_codigo_convenio_remessa_pagamento = fn_xml_valor(p_xml, '/xml/dados_banco/dado_banco/@ds_codigo_convenio_remessa_pagamento'),
    b.ds_beneficiary_dolar_nacional = fn_xml_valor(p_xml, '/xml/dados_banco/dado_banco/@ds_beneficiary_dolar_nacional'),
    b.ds_beneficiary_euro_nacional = fn_xml_valor(p_xml, '/xml/dados_banco/dado_banco/@ds_beneficiary_euro_nacional'),
    b.ds_swift_code_dolar_nacional = fn_xml_valor(p_xml, '/xml/dados_banco/dado_banco/@ds_swift_code_dolar_nacional'),
    b.ds_swift_code_euro_nacional = fn_xml_valor(p_xml, '/xml/dados_banco/dado_banco/@ds_swift_code_euro_nacional'),
    b.fg_caixa = IFNULL(fn_xml_valor(p_xml, '/xml/dados_banco/dado_banco/@fg_caixa'), 0),
    b.fg_imprime_canhoto_boleto = IFNULL(fn_xml_valor(p_xml, '/xml/dados_banco/dado_banco/@fg_imprime_canhoto_boleto'), 0),
    b.fg_utiliza_boleto_proprio = IFNULL(fn_xml_valor(p_xml, '/xml/dados_banco/dado_banco/@fg_utiliza_boleto_proprio'), 0),
    b.ds_estacao = fn_xml_valor(p_xml, '/xml/dados_banco/dado_banco/@ds_estacao'),
    b.nr_cnpj = fn_xml_valor(p_xml, '/xml/dados_banco/dado_banco/@nr_cnpj'),
    b.nr_posto = fn_xml_valor(p_xml, '/xml/dados_banco/dado_banco/@nr_posto')
  WHERE b.cd_banco = p_cd_banco;
  CALL pr_xml_enderecos_grava(p_xml, '/xml/dados_banco/dado_banco/enderecos/endereco', 'banco', p_cd_banco);
  DELETE FROM tb_banco_usuario WHERE tb_banco_usuario.cd_banco = p_cd_banco;
  SET n = fn_xml_texto(p_xml, 'count(/xml/dados_banco/dado_usuario)');
  WHILE i <= n DO
    INSERT IGNORE INTO tb_banco_usuario (cd_banco, cd_usuario)
    VALUES (p_cd_banco, fn_xml_texto(p_xml, CONCAT('/xml/dados_banco/dado_usuario[', i, ']/@cd_usuario')));
    SET i = i + 1;
  END WHILE;
END$$

CREATE OR REPLACE PROCEDURE pr_banco_inclui(IN ds_descricao VARCHAR(100), IN nr_banco VARCHAR(3), IN nr_agencia VARCHAR(20),
  IN nr_conta VARCHAR(30), IN cd_usuario_inclusao INT, IN nr_carteira VARCHAR(20), IN nr_cedente VARCHAR(30),
  IN ds_instrucoes TEXT, IN ds_tipo_envio VARCHAR(20), IN nr_nosso_numero VARCHAR(30), IN ds_tipo_documento VARCHAR(10),
  IN fg_conta_poupanca_investimento TINYINT(1), IN cd_transmissao_especifico VARCHAR(30), IN cd_conta_contabil INT,
  IN cd_centro_custo INT, IN ds_xml_banco LONGTEXT, IN fg_utiliza_api_cobranca TINYINT(1), IN nr_cnpj VARCHAR(20),
  IN nr_posto VARCHAR(10))
BEGIN
  INSERT INTO tb_banco (ds_banco, nr_banco, nr_agencia, nr_conta, cd_usuario_inclusao, nr_carteira, nr_cedente, ds_instrucoes,
    ds_tipo_envio, nr_nosso_numero, ds_tipo_documento, fg_conta_poupanca_investimento, cd_transmissao_especifico,
    cd_conta_contabil, cd_centro_custo, fg_utiliza_api_cobranca)
  VALUES (ds_descricao, nr_banco, nr_agencia, nr_conta, cd_usuario_inclusao, nr_carteira, nr_cedente, ds_instrucoes,
    ds_tipo_envio, nr_nosso_numero, ds_tipo_documento, IFNULL(fg_conta_poupanca_investimento, 0), cd_transmissao_especifico,
    cd_conta_contabil, cd_centro_custo, IFNULL(fg_utiliza_api_cobranca, 0));
  CALL pr_banco_grava_xml(LAST_INSERT_ID(), ds_xml_banco);
END$$

CREATE OR REPLACE PROCEDURE pr_banco_altera(IN cd_codigo INT, IN ds_descricao VARCHAR(100), IN nr_banco VARCHAR(3),
  IN nr_agencia VARCHAR(20), IN nr_conta VARCHAR(30), IN cd_usuario_alteracao INT, IN nr_carteira VARCHAR(20),
  IN nr_cedente VARCHAR(30), IN ds_instrucoes TEXT, IN ds_tipo_envio VARCHAR(20), IN nr_nosso_numero VARCHAR(30),
  IN nr_seguencia VARCHAR(30), IN ds_tipo_documento VARCHAR(10), IN fg_conta_poupanca_investimento TINYINT(1),
  IN cd_transmissao_especifico VARCHAR(30), IN cd_conta_contabil INT, IN cd_centro_custo INT, IN ds_xml_banco LONGTEXT,
  IN fg_utiliza_api_cobranca TINYINT(1), IN fg_imprime_canhoto_boleto TINYINT(1), IN fg_utiliza_boleto_proprio TINYINT(1),
  IN ds_estacao TEXT, IN nr_cnpj VARCHAR(20), IN nr_posto VARCHAR(10))
BEGIN
  UPDATE tb_banco b SET b.ds_banco = ds_descricao, b.nr_banco = nr_banco, b.nr_agencia = nr_agencia, b.nr_conta = nr_conta,
    b.nr_carteira = nr_carteira, b.nr_cedente = nr_cedente, b.ds_instrucoes = ds_instrucoes, b.ds_tipo_envio = ds_tipo_envio,
    b.nr_nosso_numero = nr_nosso_numero, b.nr_seguencia = nr_seguencia, b.ds_tipo_documento = ds_tipo_documento,
    b.fg_conta_poupanca_investimento = IFNULL(fg_conta_poupanca_investimento, 0), b.cd_transmissao_especifico = cd_transmissao_especifico,
    b.cd_conta_contabil = cd_conta_contabil, b.cd_centro_custo = cd_centro_custo,
    b.fg_utiliza_api_cobranca = IFNULL(fg_utiliza_api_cobranca, 0), b.cd_usuario_alteracao = cd_usuario_alteracao, b.dt_alteracao = NOW()
  WHERE b.cd_banco = cd_codigo;
  CALL pr_banco_grava_xml(cd_codigo, ds_xml_banco);
END$$

CREATE OR REPLACE PROCEDURE pr_banco_altera_seguencia(IN cd_codigo INT, IN nr_seguencia VARCHAR(30))
BEGIN
  UPDATE tb_banco b SET b.nr_seguencia = nr_seguencia WHERE b.cd_banco = cd_codigo;
END$$

-- Excluir: the bank with its users and addresses.
CREATE OR REPLACE PROCEDURE pr_banco_exclui(IN cd_codigo INT, IN cd_usuario_alteracao INT)
BEGIN
  DELETE FROM tb_banco_usuario WHERE tb_banco_usuario.cd_banco = cd_codigo;
  DELETE FROM tb_endereco WHERE ds_dono = 'banco' AND cd_dono = cd_codigo;
  DELETE FROM tb_banco WHERE tb_banco.cd_banco = cd_codigo;
END$$

-- Banks by code, description, bank number, agency and account (empty texts do not filter); a user sees the
-- banks with no user listed and those that list him. Then their addresses and their users.
CREATE OR REPLACE PROCEDURE pr_banco_seleciona(IN cd_codigo INT, IN ds_descricao VARCHAR(100), IN nr_banco VARCHAR(3),
  IN nr_agencia VARCHAR(20), IN nr_conta VARCHAR(30), IN cd_usuario_pesq INT, IN fg_utiliza_boleto_proprio TINYINT(1))
BEGIN
  DROP TEMPORARY TABLE IF EXISTS tmp_banco;
  CREATE TEMPORARY TABLE tmp_banco AS
    SELECT b.cd_banco FROM tb_banco b
    WHERE (cd_codigo IS NULL OR b.cd_banco = cd_codigo)
      AND (NULLIF(ds_descricao, '') IS NULL OR b.ds_banco LIKE CONCAT('%', ds_descricao, '%'))
      AND (NULLIF(nr_banco, '') IS NULL OR b.nr_banco = nr_banco)
      AND (NULLIF(nr_agencia, '') IS NULL OR b.nr_agencia = nr_agencia)
      AND (NULLIF(nr_conta, '') IS NULL OR b.nr_conta = nr_conta)
      AND (fg_utiliza_boleto_proprio IS NULL OR b.fg_utiliza_boleto_proprio = fg_utiliza_boleto_proprio)
      AND (cd_usuario_pesq IS NULL OR NOT EXISTS (SELECT 1 FROM tb_banco_usuario u WHERE u.cd_banco = b.cd_banco)
           OR EXISTS (SELECT 1 FROM tb_banco_usuario u WHERE u.cd_banco = b.cd_banco AND u.cd_usuario = cd_usuario_pesq));
  SELECT b.* FROM tmp_banco x JOIN tb_banco b ON b.cd_banco = x.cd_banco ORDER BY b.ds_banco, b.cd_banco;
  SELECT e.cd_endereco, e.cd_dono AS cd_banco FROM tmp_banco x JOIN tb_endereco e ON e.ds_dono = 'banco' AND e.cd_dono = x.cd_banco
  ORDER BY e.cd_endereco;
  SELECT u.cd_banco, u.cd_usuario FROM tmp_banco x JOIN tb_banco_usuario u ON u.cd_banco = x.cd_banco ORDER BY u.cd_usuario;
END$$

CREATE OR REPLACE PROCEDURE pr_banco_seleciona_banco(IN cd_codigo INT)
BEGIN
  SELECT b.* FROM tb_banco b WHERE cd_codigo IS NULL OR b.cd_banco = cd_codigo ORDER BY b.ds_banco;
END$$

CREATE OR REPLACE PROCEDURE pr_banco_endereco_seleciona(IN p_cd_endereco INT, IN p_cd_banco INT)
BEGIN
  SELECT e.cd_endereco, e.cd_tipo_endereco, te.ds_tipo_endereco, e.ds_endereco, e.nr_numero, e.ds_complemento, e.nr_cep,
         e.ds_cidade, e.ds_uf, e.ds_bairro, e.cd_municipio
  FROM tb_endereco e LEFT JOIN tb_tipo_endereco te ON te.cd_tipo_endereco = e.cd_tipo_endereco
  WHERE e.cd_endereco = p_cd_endereco AND e.ds_dono = 'banco' AND (p_cd_banco IS NULL OR e.cd_dono = p_cd_banco);
END$$

-- The bank's next nosso número: its sequence moved on by one, kept at the same width.
CREATE OR REPLACE PROCEDURE pr_banco_seleciona_nosso_numero(IN cd_banco INT)
BEGIN
  UPDATE tb_banco b SET b.nr_nosso_numero = LPAD(CAST(IFNULL(NULLIF(b.nr_nosso_numero, ''), '0') AS UNSIGNED) + 1,
    GREATEST(LENGTH(IFNULL(b.nr_nosso_numero, '')), 1), '0')
  WHERE b.cd_banco = cd_banco;
  SELECT b.nr_nosso_numero FROM tb_banco b WHERE b.cd_banco = cd_banco;
END$$

-- PegaNossoNumero: the nosso número of a receivable instalment (by its code) or, failing that, the first one given to
-- the instalments of the receivable with that document number; one row, NULL when there is none.
CREATE OR REPLACE PROCEDURE pr_conta_receber_seleciona_nosso_numero(IN nr_documento INT)
BEGIN
  SELECT IFNULL((SELECT p.nr_nosso_numero FROM tb_conta_receber_parcela p WHERE p.cd_conta_receber_parcela = nr_documento),
    (SELECT p.nr_nosso_numero FROM tb_conta_receber_parcela p JOIN tb_conta_receber cr ON cr.cd_conta_receber = p.cd_conta_receber
     WHERE cr.nr_documento = CAST(nr_documento AS CHAR) AND IFNULL(p.nr_nosso_numero, '') <> ''
     ORDER BY p.cd_conta_receber_parcela LIMIT 1)) AS nr_nosso_numero;
END$$

-- The drawer/guarantor (sacador avalista) of a slip is a financial company (tb_financeiro_empresa): its CNPJ and name
-- (clsModeloBoleto.SelecionaEmpresaSacadorAvalista), and the bank account registered under its CNPJ, whose agency,
-- account and beneficiary code the slip then carries (clsDominioBanco.SelecionaBancoSacadorAvalista).
CREATE OR REPLACE PROCEDURE pr_financeiro_seleciona_empresa_sacador_avalista(IN p_cd_financeiro_empresa INT)
BEGIN
  SELECT e.cd_financeiro_empresa, e.nr_cnpj, e.ds_financeiro_empresa AS ds_razao_social
  FROM tb_financeiro_empresa e WHERE e.cd_financeiro_empresa = p_cd_financeiro_empresa;
END$$

CREATE OR REPLACE PROCEDURE pr_financeiro_seleciona_banco_sacador_avalista(IN p_cd_financeiro_empresa INT)
BEGIN
  SELECT b.cd_banco, b.nr_banco, b.nr_agencia, b.nr_conta, b.nr_cedente, b.nr_carteira, e.nr_cnpj, e.ds_financeiro_empresa AS ds_razao_social
  FROM tb_financeiro_empresa e JOIN tb_banco b
    ON REGEXP_REPLACE(IFNULL(b.nr_cnpj, ''), '[^0-9]', '') = REGEXP_REPLACE(IFNULL(e.nr_cnpj, ''), '[^0-9]', '') AND IFNULL(b.nr_cnpj, '') <> ''
  WHERE e.cd_financeiro_empresa = p_cd_financeiro_empresa ORDER BY b.cd_banco LIMIT 1;
END$$

-- ---------------------------------------------------------------------------------------------------------------
-- Receivables
-- ---------------------------------------------------------------------------------------------------------------

-- The instalments as clsContaReceberVencimento reads them, with their bank and the record's document number.
CREATE OR REPLACE VIEW vw_conta_receber_parcela AS
  SELECT p.*, b.ds_banco, cr.nr_documento, cr.cd_cliente, CAST(NULL AS CHAR(100)) AS ds_tipo_documento
  FROM tb_conta_receber_parcela p JOIN tb_conta_receber cr ON cr.cd_conta_receber = p.cd_conta_receber
  LEFT JOIN tb_banco b ON b.cd_banco = p.cd_banco$$

-- The record /xml/dados_conta_receber/dado_conta_receber and its instalments (dado_conta_receber_parcela): an
-- instalment with a code is changed, one without is added, and the record's instalments not sent are removed.
-- p_cd: in, the record to change (NULL adds one); out, its code.
CREATE OR REPLACE PROCEDURE pr_conta_receber_grava(IN p_xml LONGTEXT, IN p_cd_usuario INT, INOUT p_cd INT)
BEGIN
  DECLARE i INT DEFAULT 1;
  DECLARE n INT;
  DECLARE v_item VARCHAR(200);
  DECLARE v_cd_parcela INT;
  DECLARE v_lista TEXT DEFAULT '';
  IF p_cd IS NULL THEN
    INSERT INTO tb_conta_receber (cd_usuario_inclusao) VALUES (p_cd_usuario);
    SET p_cd = LAST_INSERT_ID();
  ELSE
    UPDATE tb_conta_receber SET cd_usuario_alteracao = p_cd_usuario, dt_alteracao = NOW() WHERE cd_conta_receber = p_cd;
  END IF;
  UPDATE tb_conta_receber cr SET
    cr.cd_cliente = fn_xml_valor(p_xml, '/xml/dados_conta_receber/dado_conta_receber/@cd_cliente'),
    cr.cd_fornecedor = fn_xml_valor(p_xml, '/xml/dados_conta_receber/dado_conta_receber/@cd_fornecedor'),
    cr.cd_conta_contabil = fn_xml_valor(p_xml, '/xml/dados_conta_receber/dado_conta_receber/@cd_conta_contabil'),
    cr.cd_tipo_documento = fn_xml_valor(p_xml, '/xml/dados_conta_receber/dado_conta_receber/@cd_tipo_documento'),
    cr.cd_centro_custo = fn_xml_valor(p_xml, '/xml/dados_conta_receber/dado_conta_receber/@cd_centro_custo'),
    cr.cd_banco = fn_xml_valor(p_xml, '/xml/dados_conta_receber/dado_conta_receber/@cd_banco'),
    cr.cd_pedido_venda = fn_xml_valor(p_xml, '/xml/dados_conta_receber/dado_conta_receber/@cd_pedido_venda'),
    cr.dt_emissao = fn_xml_valor(p_xml, '/xml/dados_conta_receber/dado_conta_receber/@dt_emissao'),
    cr.dt_despesa = fn_xml_valor(p_xml, '/xml/dados_conta_receber/dado_conta_receber/@dt_despesa'),
    cr.vlr_total = fn_xml_valor(p_xml, '/xml/dados_conta_receber/dado_conta_receber/@vlr_total'),
    cr.nr_documento = fn_xml_valor(p_xml, '/xml/dados_conta_receber/dado_conta_receber/@nr_documento'),
    cr.ds_observacao = fn_xml_valor(p_xml, '/xml/dados_conta_receber/dado_conta_receber/@ds_observacao'),
    cr.ds_tid = fn_xml_valor(p_xml, '/xml/dados_conta_receber/dado_conta_receber/@ds_tid'),
    cr.ds_link_nfse_pdf = fn_xml_valor(p_xml, '/xml/dados_conta_receber/dado_conta_receber/@ds_link_nfse_pdf'),
    cr.ds_link_nfse_xml = fn_xml_valor(p_xml, '/xml/dados_conta_receber/dado_conta_receber/@ds_link_nfse_xml')
  WHERE cr.cd_conta_receber = p_cd;
  SET n = fn_xml_texto(p_xml, 'count(/xml/dados_conta_receber/dado_conta_receber/dado_conta_receber_parcela)');
  WHILE i <= n DO
    SET v_item = CONCAT('/xml/dados_conta_receber/dado_conta_receber/dado_conta_receber_parcela[', i, ']');
    SET v_cd_parcela = fn_xml_valor(p_xml, CONCAT(v_item, '/@cd_conta_receber_parcela'));
    IF v_cd_parcela IS NULL OR NOT EXISTS (SELECT 1 FROM tb_conta_receber_parcela x
        WHERE x.cd_conta_receber_parcela = v_cd_parcela AND x.cd_conta_receber = p_cd) THEN
      INSERT INTO tb_conta_receber_parcela (cd_conta_receber) VALUES (p_cd);
      SET v_cd_parcela = LAST_INSERT_ID();
    END IF;
    UPDATE tb_conta_receber_parcela p SET
    p.cd_pedido_venda_lancamento_cheque = fn_xml_valor(p_xml, CONCAT(v_item, '/@cd_pedido_venda_lancamento_cheque')),
    p.vlr_parcela = fn_xml_valor(p_xml, CONCAT(v_item, '/@vlr_parcela')),
    p.dt_parcela = fn_xml_valor(p_xml, CONCAT(v_item, '/@dt_parcela')),
    p.ind_recebido = IFNULL(fn_xml_valor(p_xml, CONCAT(v_item, '/@ind_recebido')), 0),
    p.vlr_icms = fn_xml_valor(p_xml, CONCAT(v_item, '/@vlr_icms')),
    p.vlr_ipi = fn_xml_valor(p_xml, CONCAT(v_item, '/@vlr_ipi')),
    p.vlr_recebido = fn_xml_valor(p_xml, CONCAT(v_item, '/@vlr_recebido')),
    p.dt_recebimento = fn_xml_valor(p_xml, CONCAT(v_item, '/@dt_recebimento')),
    p.nr_numero = fn_xml_valor(p_xml, CONCAT(v_item, '/@nr_numero')),
    p.nr_lote_importacao = fn_xml_valor(p_xml, CONCAT(v_item, '/@nr_lote_importacao')),
    p.dt_importacao = fn_xml_valor(p_xml, CONCAT(v_item, '/@dt_importacao')),
    p.cd_banco = fn_xml_valor(p_xml, CONCAT(v_item, '/@cd_banco')),
    p.fg_documento_recebido = IFNULL(fn_xml_valor(p_xml, CONCAT(v_item, '/@fg_documento_recebido')), 0),
    p.fg_protesto = IFNULL(fn_xml_valor(p_xml, CONCAT(v_item, '/@fg_protesto')), 0),
    p.fg_serasa = IFNULL(fn_xml_valor(p_xml, CONCAT(v_item, '/@fg_serasa')), 0),
    p.fg_criou_parcela_p_cheque_devolvido = IFNULL(fn_xml_valor(p_xml, CONCAT(v_item, '/@fg_criou_parcela_p_cheque_devolvido')), 0),
    p.nr_documento_utilizado = fn_xml_valor(p_xml, CONCAT(v_item, '/@nr_documento_utilizado')),
    p.ds_instrucoes = fn_xml_valor(p_xml, CONCAT(v_item, '/@ds_instrucoes')),
    p.nr_sequencial_baixa_titulo = fn_xml_valor(p_xml, CONCAT(v_item, '/@nr_sequencial_baixa_titulo')),
    p.ds_historico = fn_xml_valor(p_xml, CONCAT(v_item, '/@ds_historico')),
    p.vlr_desconto_juros = fn_xml_valor(p_xml, CONCAT(v_item, '/@vlr_desconto_juros')),
    p.fg_seleciona_baixa_titulo = IFNULL(fn_xml_valor(p_xml, CONCAT(v_item, '/@fg_seleciona_baixa_titulo')), 0),
    p.cd_tipo_documento_parcela = fn_xml_valor(p_xml, CONCAT(v_item, '/@cd_tipo_documento_parcela')),
    p.fg_seleciona_titulo_factory = IFNULL(fn_xml_valor(p_xml, CONCAT(v_item, '/@fg_seleciona_titulo_factory')), 0),
    p.dt_negociacao = fn_xml_valor(p_xml, CONCAT(v_item, '/@dt_negociacao')),
    p.vlr_negociacao = fn_xml_valor(p_xml, CONCAT(v_item, '/@vlr_negociacao')),
    p.vlr_encargo_negociacao = fn_xml_valor(p_xml, CONCAT(v_item, '/@vlr_encargo_negociacao')),
    p.nr_banco = fn_xml_valor(p_xml, CONCAT(v_item, '/@nr_banco')),
    p.nr_agencia = fn_xml_valor(p_xml, CONCAT(v_item, '/@nr_agencia')),
    p.nr_conta = fn_xml_valor(p_xml, CONCAT(v_item, '/@nr_conta')),
    p.ds_emitente = fn_xml_valor(p_xml, CONCAT(v_item, '/@ds_emitente')),
    p.cd_situacao_cheque = fn_xml_valor(p_xml, CONCAT(v_item, '/@cd_situacao_cheque')),
    p.cd_cheque = fn_xml_valor(p_xml, CONCAT(v_item, '/@cd_cheque')),
    p.fg_titulo_renegociado = IFNULL(fn_xml_valor(p_xml, CONCAT(v_item, '/@fg_titulo_renegociado')), 0),
    p.fg_novo_titulo_renegociacao = IFNULL(fn_xml_valor(p_xml, CONCAT(v_item, '/@fg_novo_titulo_renegociacao')), 0),
    p.dt_renegociacao_titulo = fn_xml_valor(p_xml, CONCAT(v_item, '/@dt_renegociacao_titulo')),
    p.nr_historico_parcela = fn_xml_valor(p_xml, CONCAT(v_item, '/@nr_historico_parcela')),
    p.ind_arquivo = fn_xml_valor(p_xml, CONCAT(v_item, '/@ind_arquivo')),
    p.vlr_parcela_usd = fn_xml_valor(p_xml, CONCAT(v_item, '/@vlr_parcela_usd')),
    p.dt_parcela_usd = fn_xml_valor(p_xml, CONCAT(v_item, '/@dt_parcela_usd')),
    p.cd_banco_usd = fn_xml_valor(p_xml, CONCAT(v_item, '/@cd_banco_usd')),
    p.ind_indexado = fn_xml_valor(p_xml, CONCAT(v_item, '/@ind_indexado')),
    p.nr_taxa_cambial = fn_xml_valor(p_xml, CONCAT(v_item, '/@nr_taxa_cambial')),
    p.ds_referencia_bancaria = fn_xml_valor(p_xml, CONCAT(v_item, '/@ds_referencia_bancaria')),
    p.vlr_parcela_banco_estrangeiro = fn_xml_valor(p_xml, CONCAT(v_item, '/@vlr_parcela_banco_estrangeiro')),
    p.vlr_recebido_usd = fn_xml_valor(p_xml, CONCAT(v_item, '/@vlr_recebido_usd')),
    p.dt_recebimento_usd = fn_xml_valor(p_xml, CONCAT(v_item, '/@dt_recebimento_usd')),
    p.vlr_desconto_acordo_comercial = fn_xml_valor(p_xml, CONCAT(v_item, '/@vlr_desconto_acordo_comercial')),
    p.vlr_desconto_abatimento = fn_xml_valor(p_xml, CONCAT(v_item, '/@vlr_desconto_abatimento')),
    p.vlr_desconto_vencimento = fn_xml_valor(p_xml, CONCAT(v_item, '/@vlr_desconto_vencimento')),
    p.ds_caminho_arquivo_pagamento = fn_xml_valor(p_xml, CONCAT(v_item, '/@ds_caminho_arquivo_pagamento')),
    p.cd_conciliacao_extrato_detalhe = fn_xml_valor(p_xml, CONCAT(v_item, '/@cd_conciliacao_financeira_detalhe')),
    p.cd_proposta_pagamento = fn_xml_valor(p_xml, CONCAT(v_item, '/@cd_proposta_pagamento')),
    p.cd_tipo_evento = fn_xml_valor(p_xml, CONCAT(v_item, '/@cd_tipo_evento')),
    p.fg_hedge = IFNULL(fn_xml_valor(p_xml, CONCAT(v_item, '/@fg_hedge')), 0),
    p.fg_spoot = IFNULL(fn_xml_valor(p_xml, CONCAT(v_item, '/@fg_spoot')), 0),
    p.vlr_hedge = fn_xml_valor(p_xml, CONCAT(v_item, '/@vlr_hedge')),
    p.vlr_spoot = fn_xml_valor(p_xml, CONCAT(v_item, '/@vlr_spoot')),
    p.dt_estimada = fn_xml_valor(p_xml, CONCAT(v_item, '/@dt_estimada')),
    p.ds_comentarios = fn_xml_valor(p_xml, CONCAT(v_item, '/@ds_comentarios')),
    p.cd_empresa_sacador_avalista = fn_xml_valor(p_xml, CONCAT(v_item, '/@cd_empresa_sacador_avalista')),
    p.fg_utilizado = IFNULL(fn_xml_valor(p_xml, CONCAT(v_item, '/@fg_utilizado')), 0)
    WHERE p.cd_conta_receber_parcela = v_cd_parcela;
    SET v_lista = CONCAT(v_lista, ',', v_cd_parcela);
    SET i = i + 1;
  END WHILE;
  DELETE FROM tb_conta_receber_parcela WHERE cd_conta_receber = p_cd AND FIND_IN_SET(cd_conta_receber_parcela, v_lista) = 0;
END$$

CREATE OR REPLACE PROCEDURE pr_conta_receber_inclui(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE v_cd INT DEFAULT NULL;
  CALL pr_conta_receber_grava(p_xml, p_cd_usuario, v_cd);
  SELECT v_cd AS cd_conta_receber;
END$$

-- p_fg_recebido marks every instalment of the record received.
CREATE OR REPLACE PROCEDURE pr_conta_receber_altera(IN p_xml LONGTEXT, IN p_cd_usuario INT, IN p_fg_recebido TINYINT(1))
BEGIN
  DECLARE v_cd INT DEFAULT fn_xml_valor(p_xml, '/xml/dados_conta_receber/dado_conta_receber/@cd_conta_receber');
  CALL pr_conta_receber_grava(p_xml, p_cd_usuario, v_cd);
  IF p_fg_recebido = 1 THEN
    UPDATE tb_conta_receber_parcela SET ind_recebido = 1, dt_recebimento = IFNULL(dt_recebimento, NOW()),
      vlr_recebido = IFNULL(vlr_recebido, vlr_parcela)
    WHERE cd_conta_receber = v_cd;
  END IF;
END$$

-- Excluir: one instalment when its code is given (the receivable goes with its last one), otherwise the receivable.
CREATE OR REPLACE PROCEDURE pr_conta_receber_exclui(IN p_cd_conta_receber INT, IN p_cd_conta_receber_parcela INT, IN p_cd_usuario INT)
BEGIN
  DELETE FROM tb_conta_receber_parcela
  WHERE cd_conta_receber = p_cd_conta_receber AND (p_cd_conta_receber_parcela IS NULL OR cd_conta_receber_parcela = p_cd_conta_receber_parcela);
  IF NOT EXISTS (SELECT 1 FROM tb_conta_receber_parcela WHERE cd_conta_receber = p_cd_conta_receber) THEN
    DELETE FROM tb_conta_receber WHERE cd_conta_receber = p_cd_conta_receber;
  END IF;
END$$

-- AlterarDadosImportacaoArquivo: the collection file written for the bank (its sequence number kept as the bank's)
-- sent the instalments of the nosso números listed (/xml/dados_conta_receber/dado_conta_receber_parcela).
CREATE OR REPLACE PROCEDURE pr_conta_receber_altera_dados_importacao_arquivo(IN p_xml LONGTEXT, IN p_nr_seguencia INT, IN p_cd_banco INT)
BEGIN
  DECLARE i INT DEFAULT 1;
  DECLARE n INT DEFAULT IFNULL(fn_xml_texto(p_xml, 'count(/xml/dados_conta_receber/dado_conta_receber_parcela)'), 0);
  UPDATE tb_banco b SET b.nr_seguencia = LPAD(p_nr_seguencia, GREATEST(LENGTH(IFNULL(b.nr_seguencia, '')), 1), '0')
  WHERE b.cd_banco = p_cd_banco AND p_nr_seguencia IS NOT NULL;
  WHILE i <= n DO
    UPDATE tb_conta_receber_parcela p SET p.ind_arquivo = 2
    WHERE IFNULL(p.cd_banco, (SELECT cr.cd_banco FROM tb_conta_receber cr WHERE cr.cd_conta_receber = p.cd_conta_receber)) = p_cd_banco
      AND p.nr_nosso_numero = fn_xml_valor(p_xml, CONCAT('/xml/dados_conta_receber/dado_conta_receber_parcela[', i, ']/@nr_nosso_numero'));
    SET i = i + 1;
  END WHILE;
END$$

-- Records by customer, cost centre, entry period, instalment due period, received or not (p_fg_recebidas 0 keeps
-- those with an instalment still open), document number or code; then their instalments.
CREATE OR REPLACE PROCEDURE pr_conta_receber_seleciona(IN p_cd_cliente INT, IN p_cd_centro_custo INT, IN p_dt_cadastro_de DATETIME,
  IN p_dt_cadastro_ate DATETIME, IN p_dt_vencimento_de DATETIME, IN p_dt_vencimento_ate DATETIME, IN p_fg_recebidas TINYINT(1),
  IN p_nr_documento VARCHAR(50), IN p_cd_conta_receber INT)
BEGIN
  DROP TEMPORARY TABLE IF EXISTS tmp_conta_receber;
  CREATE TEMPORARY TABLE tmp_conta_receber AS
    SELECT cr.cd_conta_receber FROM tb_conta_receber cr
    WHERE (p_cd_conta_receber IS NULL OR cr.cd_conta_receber = p_cd_conta_receber)
      AND (p_cd_cliente IS NULL OR cr.cd_cliente = p_cd_cliente)
      AND (p_cd_centro_custo IS NULL OR cr.cd_centro_custo = p_cd_centro_custo)
      AND (p_dt_cadastro_de IS NULL OR cr.dt_inclusao >= DATE(p_dt_cadastro_de))
      AND (p_dt_cadastro_ate IS NULL OR cr.dt_inclusao < DATE(p_dt_cadastro_ate) + INTERVAL 1 DAY)
      AND (NULLIF(p_nr_documento, '') IS NULL OR cr.nr_documento = p_nr_documento)
      AND (p_cd_conta_receber IS NOT NULL OR p_fg_recebidas IS NULL OR p_fg_recebidas = 1
           OR EXISTS (SELECT 1 FROM tb_conta_receber_parcela p WHERE p.cd_conta_receber = cr.cd_conta_receber AND p.ind_recebido = 0))
      AND ((p_dt_vencimento_de IS NULL AND p_dt_vencimento_ate IS NULL)
           OR EXISTS (SELECT 1 FROM tb_conta_receber_parcela p WHERE p.cd_conta_receber = cr.cd_conta_receber
                      AND (p_dt_vencimento_de IS NULL OR p.dt_parcela >= DATE(p_dt_vencimento_de))
                      AND (p_dt_vencimento_ate IS NULL OR p.dt_parcela < DATE(p_dt_vencimento_ate) + INTERVAL 1 DAY)));
  SELECT cr.*, c.ds_razao_social, b.ds_banco
  FROM tmp_conta_receber x JOIN tb_conta_receber cr ON cr.cd_conta_receber = x.cd_conta_receber
  LEFT JOIN tb_cliente c ON c.cd_cliente = cr.cd_cliente LEFT JOIN tb_banco b ON b.cd_banco = cr.cd_banco
  ORDER BY cr.cd_conta_receber;
  SELECT p.* FROM tmp_conta_receber x JOIN vw_conta_receber_parcela p ON p.cd_conta_receber = x.cd_conta_receber
  ORDER BY p.cd_conta_receber, p.dt_parcela, p.cd_conta_receber_parcela;
END$$

-- Instalments page by page, filtered by the arguments that name a customer, ledger account, entry / due /
-- issue period, received or not, document, value, document used, order, document type, nosso número, bank,
-- prepaid or billing; the others are taken and do not filter. Then the count and the sum of the instalments found.
CREATE OR REPLACE PROCEDURE pr_conta_receber_seleciona_paginada(IN p_cd_cliente INT, IN p_cd_conta_contabil INT,
  IN p_dt_cadastro_de DATETIME, IN p_dt_cadastro_ate DATETIME, IN p_dt_vencimento_de DATETIME, IN p_dt_vencimento_ate DATETIME,
  IN p_dt_emissao_de DATETIME, IN p_dt_emissao_ate DATETIME, IN p_fg_contas_recebidas TINYINT(1), IN p_fg_contas_factory TINYINT(1),
  IN p_nr_documento VARCHAR(50), IN p_vlr_parcela DECIMAL(18,2), IN p_cd_filial INT, IN p_nr_documento_utilizado VARCHAR(100),
  IN p_nr_tamanho_pagina INT, IN p_nr_pagina INT, IN p_ds_ordenacao VARCHAR(100), IN p_cd_pedido_venda INT,
  IN p_cd_acao_cobranca INT, IN p_dt_reagendamento_de DATETIME, IN p_dt_reagendamento_ate DATETIME,
  IN p_fg_conta_renegociada TINYINT(1), IN p_fg_acao_iniciada TINYINT(1), IN p_ds_observacao VARCHAR(200),
  IN p_cd_tipo_documento INT, IN p_nr_nosso_numero VARCHAR(30), IN p_fg_antecipado TINYINT(1), IN p_fg_consulta_restrita TINYINT(1),
  IN p_fg_consulta_restrita_desconto TINYINT(1), IN p_cd_grupo_cliente INT, IN p_cd_proposta_comercial INT,
  IN p_cd_dominio_categoria_produto INT, IN p_cd_evento INT, IN p_dt_emissao_proposta_de DATETIME,
  IN p_dt_emissao_proposta_ate DATETIME, IN p_cd_faturamento INT, IN p_fg_somente_cheques TINYINT(1), IN p_cd_banco INT,
  IN p_cd_usuario_logado INT, IN p_cd_situacao_cheque INT, IN p_cd_montagem_carga INT)
BEGIN
  DECLARE v_tamanho INT DEFAULT IFNULL(p_nr_tamanho_pagina, 2147483647);
  DECLARE v_inicio INT DEFAULT (GREATEST(IFNULL(p_nr_pagina, 1), 1) - 1) * IFNULL(p_nr_tamanho_pagina, 0);
  DROP TEMPORARY TABLE IF EXISTS tmp_conta_receber_parcela;
  CREATE TEMPORARY TABLE tmp_conta_receber_parcela AS
    SELECT p.cd_conta_receber_parcela FROM tb_conta_receber_parcela p JOIN tb_conta_receber cr ON cr.cd_conta_receber = p.cd_conta_receber
    WHERE (p_cd_cliente IS NULL OR cr.cd_cliente = p_cd_cliente)
      AND (p_cd_conta_contabil IS NULL OR cr.cd_conta_contabil = p_cd_conta_contabil)
      AND (p_dt_cadastro_de IS NULL OR cr.dt_inclusao >= DATE(p_dt_cadastro_de))
      AND (p_dt_cadastro_ate IS NULL OR cr.dt_inclusao < DATE(p_dt_cadastro_ate) + INTERVAL 1 DAY)
      AND (p_dt_vencimento_de IS NULL OR p.dt_parcela >= DATE(p_dt_vencimento_de))
      AND (p_dt_vencimento_ate IS NULL OR p.dt_parcela < DATE(p_dt_vencimento_ate) + INTERVAL 1 DAY)
      AND (p_dt_emissao_de IS NULL OR cr.dt_emissao >= DATE(p_dt_emissao_de))
      AND (p_dt_emissao_ate IS NULL OR cr.dt_emissao < DATE(p_dt_emissao_ate) + INTERVAL 1 DAY)
      AND (p_fg_contas_recebidas IS NULL OR p_fg_contas_recebidas = 1 OR p_nr_nosso_numero <> '' OR p.ind_recebido = 0)
      AND (NULLIF(p_nr_documento, '') IS NULL OR cr.nr_documento = p_nr_documento)
      AND (p_vlr_parcela IS NULL OR p_vlr_parcela < 0 OR p.vlr_parcela = p_vlr_parcela)
      AND (NULLIF(p_nr_documento_utilizado, '') IS NULL OR p.nr_documento_utilizado = p_nr_documento_utilizado)
      AND (p_cd_pedido_venda IS NULL OR cr.cd_pedido_venda = p_cd_pedido_venda)
      AND (NULLIF(p_ds_observacao, '') IS NULL OR cr.ds_observacao LIKE CONCAT('%', p_ds_observacao, '%'))
      AND (p_cd_tipo_documento IS NULL OR cr.cd_tipo_documento = p_cd_tipo_documento)
      AND (NULLIF(p_nr_nosso_numero, '') IS NULL OR p.nr_nosso_numero = p_nr_nosso_numero)
      AND (p_fg_antecipado IS NULL OR p_fg_antecipado = 0 OR cr.fg_antecipado = 1)
      AND (p_cd_banco IS NULL OR p.cd_banco = p_cd_banco);
  SELECT p.*, c.ds_razao_social, cr.dt_emissao, cr.vlr_total, cr.ds_observacao
  FROM tmp_conta_receber_parcela x JOIN vw_conta_receber_parcela p ON p.cd_conta_receber_parcela = x.cd_conta_receber_parcela
  JOIN tb_conta_receber cr ON cr.cd_conta_receber = p.cd_conta_receber LEFT JOIN tb_cliente c ON c.cd_cliente = cr.cd_cliente
  ORDER BY p.dt_parcela, p.cd_conta_receber_parcela
  LIMIT v_inicio, v_tamanho;
  SELECT CAST(COUNT(*) AS INT) AS nr_registros, IFNULL(SUM(p.vlr_parcela), 0) AS vlr_total
  FROM tmp_conta_receber_parcela x JOIN tb_conta_receber_parcela p ON p.cd_conta_receber_parcela = x.cd_conta_receber_parcela;
END$$

-- Prepayment: the selected instalments are settled on the negotiation date, less the interest of the rate
-- (per month, pro rata of the days each was still to run), and one new prepaid record (dados_conta_nova) is
-- opened for the net amount, due that day.
CREATE OR REPLACE PROCEDURE pr_conta_receber_realiza_antecipacao(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE i INT DEFAULT 1;
  DECLARE n INT DEFAULT fn_xml_texto(p_xml, 'count(/xml/codigos_conta_receber_parcela/codigo_conta_receber_parcela)');
  DECLARE v_data DATETIME DEFAULT IFNULL(fn_xml_valor(p_xml, '/xml/dados_conta_nova/@dt_negociacao'), CURDATE());
  DECLARE v_taxa DECIMAL(18,6) DEFAULT IFNULL(fn_xml_valor(p_xml, '/xml/dados_conta_nova/@vlr_taxa_juros'), 0);
  DECLARE v_cd INT;
  DECLARE v_liquido DECIMAL(18,2);
  DROP TEMPORARY TABLE IF EXISTS tmp_antecipacao;
  CREATE TEMPORARY TABLE tmp_antecipacao (cd_conta_receber_parcela INT PRIMARY KEY);
  WHILE i <= n DO
    INSERT IGNORE INTO tmp_antecipacao VALUES (fn_xml_texto(p_xml,
      CONCAT('/xml/codigos_conta_receber_parcela/codigo_conta_receber_parcela[', i, ']/@cd_conta_receber_parcela')));
    SET i = i + 1;
  END WHILE;
  UPDATE tb_conta_receber_parcela p JOIN tmp_antecipacao x ON x.cd_conta_receber_parcela = p.cd_conta_receber_parcela SET
    p.dt_negociacao = v_data,
    p.vlr_encargo_negociacao = ROUND(p.vlr_parcela * v_taxa / 100 * GREATEST(DATEDIFF(p.dt_parcela, v_data), 0) / 30, 2),
    p.vlr_negociacao = p.vlr_parcela - ROUND(p.vlr_parcela * v_taxa / 100 * GREATEST(DATEDIFF(p.dt_parcela, v_data), 0) / 30, 2),
    p.ind_recebido = 1, p.dt_recebimento = v_data, p.vlr_recebido = p.vlr_parcela
  WHERE p.ind_recebido = 0;
  SELECT IFNULL(SUM(p.vlr_negociacao), 0) INTO v_liquido
  FROM tb_conta_receber_parcela p JOIN tmp_antecipacao x ON x.cd_conta_receber_parcela = p.cd_conta_receber_parcela
  WHERE p.dt_negociacao = v_data;
  INSERT INTO tb_conta_receber (cd_cliente, cd_fornecedor, cd_conta_contabil, cd_centro_custo, cd_tipo_documento, cd_banco,
    nr_documento, dt_emissao, dt_despesa, vlr_total, fg_antecipado, cd_usuario_inclusao)
  VALUES (fn_xml_valor(p_xml, '/xml/dados_conta_nova/@cd_cliente'), fn_xml_valor(p_xml, '/xml/dados_conta_nova/@cd_fornecedor'),
    fn_xml_valor(p_xml, '/xml/dados_conta_nova/@cd_conta_contabil'), fn_xml_valor(p_xml, '/xml/dados_conta_nova/@cd_centro_custo'),
    fn_xml_valor(p_xml, '/xml/dados_conta_nova/@cd_tipo_documento'), fn_xml_valor(p_xml, '/xml/dados_conta_nova/@cd_banco'),
    fn_xml_valor(p_xml, '/xml/dados_conta_nova/@nr_documento'), v_data, v_data, v_liquido, 1, p_cd_usuario);
  SET v_cd = LAST_INSERT_ID();
  INSERT INTO tb_conta_receber_parcela (cd_conta_receber, vlr_parcela, dt_parcela, cd_banco, nr_numero, ind_arquivo)
  VALUES (v_cd, v_liquido, v_data, fn_xml_valor(p_xml, '/xml/dados_conta_nova/@cd_banco'), '1/1', 0);
END$$

-- New due date of an instalment, with the change kept in tb_conta_receber_parcela_alteracao.
CREATE OR REPLACE PROCEDURE pr_conta_receber_alteracao_titulo(IN p_cd_conta_receber_parcela INT, IN p_dt_vencimento DATETIME, IN p_cd_usuario INT)
BEGIN
  INSERT INTO tb_conta_receber_parcela_alteracao (cd_conta_receber_parcela, dt_parcela_anterior, dt_parcela, cd_usuario_inclusao)
  SELECT p.cd_conta_receber_parcela, p.dt_parcela, p_dt_vencimento, p_cd_usuario
  FROM tb_conta_receber_parcela p WHERE p.cd_conta_receber_parcela = p_cd_conta_receber_parcela;
  UPDATE tb_conta_receber_parcela SET dt_parcela = IFNULL(p_dt_vencimento, dt_parcela)
  WHERE cd_conta_receber_parcela = p_cd_conta_receber_parcela;
END$$

-- ---------------------------------------------------------------------------------------------------------------
-- Slips
-- ---------------------------------------------------------------------------------------------------------------

-- The slip of an instalment: bank, customer, due date, value, discount, nosso número, instructions, and the
-- document number with the instalment's number (nr_documento_Reemissao, "document-1/2").
CREATE OR REPLACE PROCEDURE pr_conta_receber_seleciona_dados_boleto_reemissao(IN p_cd_conta_receber_parcela INT, IN p_cd_usuario INT)
BEGIN
  SELECT p.cd_conta_receber_parcela, p.cd_conta_receber, IFNULL(p.cd_banco, cr.cd_banco) AS cd_banco, cr.cd_cliente, p.dt_parcela,
    cr.nr_documento, CONCAT(IFNULL(cr.nr_documento, ''), '-', IFNULL(p.nr_numero, '1/1')) AS nr_documento_Reemissao,
    IFNULL(p.nr_nosso_numero, '') AS nr_nosso_numero, p.vlr_parcela, IFNULL(p.vlr_desconto_boleto, 0) AS vlr_desconto_boleto,
    p.ds_instrucoes, p.ds_instrucoes_caixa
  FROM tb_conta_receber_parcela p JOIN tb_conta_receber cr ON cr.cd_conta_receber = p.cd_conta_receber
  WHERE p.cd_conta_receber_parcela = p_cd_conta_receber_parcela;
END$$

-- The payer of an instalment's slip: the customer with its billing address (the one stored with the slip, else
-- the customer's billing address, else its first address).
CREATE OR REPLACE PROCEDURE pr_conta_receber_seleciona_dados_cliente(IN p_cd_conta_receber_parcela INT, IN p_fg_endereco_cobranca TINYINT(1),
  IN p_cd_usuario INT)
BEGIN
  SELECT c.cd_cliente, c.ds_razao_social AS ds_cliente_razao_social, IFNULL(NULLIF(c.nr_cnpj, ''), c.nr_cpf) AS ds_cliente_cnpj,
    e.ds_endereco AS ds_cliente_endereco, e.nr_numero AS ds_cliente_endereco_numero, e.ds_bairro AS ds_cliente_bairro,
    e.ds_cidade AS ds_cliente_municipio, e.ds_uf AS ds_cliente_uf, e.nr_cep AS ds_cliente_CEP, c.fg_envia_protesto AS fg_envio_protesto
  FROM tb_conta_receber_parcela p JOIN tb_conta_receber cr ON cr.cd_conta_receber = p.cd_conta_receber
  JOIN tb_cliente c ON c.cd_cliente = cr.cd_cliente
  LEFT JOIN tb_endereco e ON e.cd_endereco = IFNULL(p.cd_endereco_cobranca,
    (SELECT e2.cd_endereco FROM tb_endereco e2 WHERE e2.ds_dono = 'cliente' AND e2.cd_dono = c.cd_cliente
     ORDER BY (e2.cd_tipo_endereco = 2) DESC, e2.cd_endereco LIMIT 1))
  WHERE p.cd_conta_receber_parcela = p_cd_conta_receber_parcela;
END$$

-- The sending situation of the bank's instalments with this nosso número (compared as a number, without the
-- hyphen of its check digit); a date and value record the payment.
CREATE OR REPLACE PROCEDURE pr_conta_receber_atualiza_status(IN p_cd_banco INT, IN p_nr_nosso_numero VARCHAR(30), IN p_ind_arquivo INT,
  IN p_dt_recebimento DATETIME, IN p_vlr_recebido DECIMAL(18,2), IN p_cd_usuario INT)
BEGIN
  UPDATE tb_conta_receber_parcela p SET p.ind_arquivo = p_ind_arquivo,
    p.dt_recebimento = IFNULL(p_dt_recebimento, p.dt_recebimento),
    p.vlr_recebido = IF(p_vlr_recebido IS NULL OR p_vlr_recebido = -1000, p.vlr_recebido, p_vlr_recebido),
    p.ind_recebido = IF(p_dt_recebimento IS NULL, p.ind_recebido, 1)
  WHERE p.cd_banco = p_cd_banco
    AND CAST(REPLACE(p.nr_nosso_numero, '-', '') AS UNSIGNED) = CAST(REPLACE(p_nr_nosso_numero, '-', '') AS UNSIGNED);
END$$

CREATE OR REPLACE PROCEDURE pr_conta_receber_atualiza_boleto_individual(IN p_cd_conta_receber_parcela INT, IN p_dt_parcela DATETIME,
  IN p_cd_banco INT, IN p_nr_nosso_numero VARCHAR(30), IN p_cd_endereco INT, IN p_ds_instrucoes TEXT, IN p_cd_usuario INT)
BEGIN
  UPDATE tb_conta_receber_parcela p SET p.dt_parcela = IFNULL(p_dt_parcela, p.dt_parcela), p.cd_banco = p_cd_banco,
    p.nr_nosso_numero = p_nr_nosso_numero, p.cd_endereco_cobranca = IFNULL(p_cd_endereco, p.cd_endereco_cobranca),
    p.ds_instrucoes_caixa = IFNULL(p_ds_instrucoes, p.ds_instrucoes_caixa)
  WHERE p.cd_conta_receber_parcela = p_cd_conta_receber_parcela;
END$$

-- ---------------------------------------------------------------------------------------------------------------
-- Traces and the outside services' log
-- ---------------------------------------------------------------------------------------------------------------

CREATE OR REPLACE PROCEDURE pr_rastreamento_incluiXML(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  INSERT INTO tb_rastreamento (cd_tipo_rastreamento, cd_pedido_venda, cd_pedido_compra, cd_ordem_producao, cd_projeto_solicitacao,
    cd_orcamento, ds_rastreamento, cd_ordem_producao_item_estrstura_procedimento, cd_fornecedor, cd_requisicao_compra,
    cd_conta_receber_parcela, cd_conta_pagar_parcela, cd_ordem_servico, cd_remessa, cd_dados_ecommerce_parametrizacao, cd_proposta, cd_cheque,
    cd_simulacao_importacao, cd_cliente, dt_credito_verificado, vlr_credito, cd_usuario_inclusao)
  SELECT fn_xml_valor(p_xml, '/xml/dado_rastreamento/@cd_tipo_rastreamento'), fn_xml_valor(p_xml, '/xml/dado_rastreamento/@cd_pedido_venda'),
    fn_xml_valor(p_xml, '/xml/dado_rastreamento/@cd_pedido_compra'), fn_xml_valor(p_xml, '/xml/dado_rastreamento/@cd_ordem_producao'),
    fn_xml_valor(p_xml, '/xml/dado_rastreamento/@cd_projeto_solicitacao'), fn_xml_valor(p_xml, '/xml/dado_rastreamento/@cd_orcamento'),
    fn_xml_valor(p_xml, '/xml/dado_rastreamento/@ds_rastreamento'),
    fn_xml_valor(p_xml, '/xml/dado_rastreamento/@cd_ordem_producao_item_estrstura_procedimento'),
    fn_xml_valor(p_xml, '/xml/dado_rastreamento/@cd_fornecedor'), fn_xml_valor(p_xml, '/xml/dado_rastreamento/@cd_requisicao_compra'),
    fn_xml_valor(p_xml, '/xml/dado_rastreamento/@cd_conta_receber_parcela'), fn_xml_valor(p_xml, '/xml/dado_rastreamento/@cd_conta_pagar_parcela'),
    fn_xml_valor(p_xml, '/xml/dado_rastreamento/@cd_ordem_servico'), fn_xml_valor(p_xml, '/xml/dado_rastreamento/@cd_remessa'),
    fn_xml_valor(p_xml, '/xml/dado_rastreamento/@cd_dados_ecommerce_parametrizacao'),
    fn_xml_valor(p_xml, '/xml/dado_rastreamento/@cd_proposta'), fn_xml_valor(p_xml, '/xml/dado_rastreamento/@cd_cheque'),
    fn_xml_valor(p_xml, '/xml/dado_rastreamento/@cd_simulacao_importacao'), fn_xml_valor(p_xml, '/xml/dado_rastreamento/@cd_cliente'),
    fn_xml_valor(p_xml, '/xml/dado_rastreamento/@dt_credito_verificado'), fn_xml_valor(p_xml, '/xml/dado_rastreamento/@vlr_credito'),
    p_cd_usuario;
END$$

-- ---------------------------------------------------------------------------------------------------------------
-- FEBRABAN 240 (collection remittance, version 087 / lot 045)
-- ---------------------------------------------------------------------------------------------------------------

-- A number's digits, right-aligned in n positions with zeros; a text left-aligned in n positions with spaces.
CREATE OR REPLACE FUNCTION fn_cnab_numero(p_valor VARCHAR(200), p_n INT) RETURNS VARCHAR(200) DETERMINISTIC
RETURN RIGHT(LPAD(REGEXP_REPLACE(IFNULL(p_valor, ''), '[^0-9]', ''), p_n, '0'), p_n)$$
CREATE OR REPLACE FUNCTION fn_cnab_texto(p_valor VARCHAR(500), p_n INT) RETURNS VARCHAR(500) DETERMINISTIC
RETURN RPAD(LEFT(UPPER(IFNULL(p_valor, '')), p_n), p_n, ' ')$$

-- A new lot of the receivable instalments with a slip (nosso número) not received and not sent yet; its number.
CREATE OR REPLACE PROCEDURE pr_febraban_240_gera_lote(IN p_ind_conta_pagar_receber INT)
BEGIN
  DECLARE v_lote INT;
  INSERT INTO tb_febraban_240_lote (ind_conta_pagar_receber) VALUES (p_ind_conta_pagar_receber);
  SET v_lote = LAST_INSERT_ID();
  IF p_ind_conta_pagar_receber = 1 THEN
    INSERT INTO tb_febraban_240_lote_parcela (nr_lote, cd_conta_receber_parcela)
    SELECT v_lote, p.cd_conta_receber_parcela FROM tb_conta_receber_parcela p
    WHERE p.ind_recebido = 0 AND IFNULL(p.nr_nosso_numero, '') <> '' AND p.cd_banco IS NOT NULL AND IFNULL(p.ind_arquivo, 0) IN (0, 1)
      AND NOT EXISTS (SELECT 1 FROM tb_febraban_240_lote_parcela lp WHERE lp.cd_conta_receber_parcela = p.cd_conta_receber_parcela);
    UPDATE tb_conta_receber_parcela p JOIN tb_febraban_240_lote_parcela lp ON lp.cd_conta_receber_parcela = p.cd_conta_receber_parcela
    SET p.ind_arquivo = 1 WHERE lp.nr_lote = v_lote;
  END IF;
  SELECT v_lote AS nr_lote;
END$$

-- A lot of a return file imported (acao 2, the lots generated being acao 1); its number.
CREATE OR REPLACE PROCEDURE pr_febraban_240_importa_lote(IN p_ind_conta_pagar_receber INT, IN p_cd_usuario INT)
BEGIN
  INSERT INTO tb_febraban_240_lote (ind_conta_pagar_receber, ind_acao_geracao_importacao, cd_usuario_inclusao)
  VALUES (p_ind_conta_pagar_receber, 2, p_cd_usuario);
  SELECT LAST_INSERT_ID() AS nr_lote;
END$$

-- Pesquisar: the lots of the period (by date), of payables or receivables and generated (1) or imported (2), page by
-- page, with their instalments' count and value; then the total.
CREATE OR REPLACE PROCEDURE pr_febraban_240_seleciona_paginada(IN p_dt_de DATETIME, IN p_dt_ate DATETIME, IN p_ind_conta_pagar_receber INT,
  IN p_ind_acao_geracao_importacao INT, IN p_page INT, IN p_pagecount INT, IN p_sortexpression VARCHAR(100))
BEGIN
  DECLARE v_tamanho INT DEFAULT IFNULL(NULLIF(p_pagecount, 0), 1000000);
  DECLARE v_inicio INT DEFAULT (GREATEST(IFNULL(p_page, 1), 1) - 1) * v_tamanho;
  DROP TEMPORARY TABLE IF EXISTS tmp_febraban_lote;
  CREATE TEMPORARY TABLE tmp_febraban_lote AS
    SELECT l.nr_lote, l.ind_conta_pagar_receber, l.ind_acao_geracao_importacao, l.dt_geracao, l.fg_arquivo_gerado, l.cd_usuario_inclusao,
      CAST((SELECT COUNT(*) FROM tb_febraban_240_lote_parcela lp WHERE lp.nr_lote = l.nr_lote) AS INT) AS nr_titulos,
      (SELECT SUM(p.vlr_parcela) FROM tb_febraban_240_lote_parcela lp JOIN tb_conta_receber_parcela p
       ON p.cd_conta_receber_parcela = lp.cd_conta_receber_parcela WHERE lp.nr_lote = l.nr_lote) AS vlr_titulos
    FROM tb_febraban_240_lote l
    WHERE (p_dt_de IS NULL OR l.dt_geracao >= DATE(p_dt_de)) AND (p_dt_ate IS NULL OR l.dt_geracao < DATE(p_dt_ate) + INTERVAL 1 DAY)
      AND (p_ind_conta_pagar_receber IS NULL OR l.ind_conta_pagar_receber = p_ind_conta_pagar_receber)
      AND (p_ind_acao_geracao_importacao IS NULL OR l.ind_acao_geracao_importacao = p_ind_acao_geracao_importacao);
  SELECT * FROM tmp_febraban_lote ORDER BY nr_lote DESC LIMIT v_inicio, v_tamanho;
  SELECT CAST(COUNT(*) AS INT) AS nr_total FROM tmp_febraban_lote;
END$$

-- The records of the last lot, one file per bank: 0 file header, 1 lot header, 2 segments P, 3 segments Q,
-- 4 lot trailer, 5 file trailer, 6 the file's sequence (the lot). Each row's columns, joined, are one record
-- of 240 positions; the lot's instalments are then marked sent.
CREATE OR REPLACE PROCEDURE pr_febraban_240_seleciona_lote(IN p_ind_conta_pagar_receber INT)
BEGIN
  DECLARE v_lote INT DEFAULT (SELECT MAX(l.nr_lote) FROM tb_febraban_240_lote l WHERE l.ind_conta_pagar_receber = p_ind_conta_pagar_receber);
  DECLARE v_cnpj VARCHAR(20) DEFAULT (SELECT c.nr_cnpj FROM tb_configuracao c ORDER BY c.cd_configuracao LIMIT 1);
  DECLARE v_empresa VARCHAR(200) DEFAULT (SELECT c.ds_razao_social FROM tb_configuracao c ORDER BY c.cd_configuracao LIMIT 1);
  DROP TEMPORARY TABLE IF EXISTS tmp_febraban;
  CREATE TEMPORARY TABLE tmp_febraban AS
    SELECT b.nr_banco, p.cd_conta_receber_parcela, p.cd_conta_receber, p.nr_nosso_numero, p.dt_parcela, p.vlr_parcela, cr.dt_emissao,
      ROW_NUMBER() OVER (PARTITION BY b.nr_banco ORDER BY p.cd_conta_receber_parcela) AS nr_item,
      c.nr_cnpj, c.nr_cpf, c.ds_razao_social, e.ds_endereco, e.nr_numero, e.ds_bairro, e.nr_cep, e.ds_cidade, e.ds_uf
    FROM tb_febraban_240_lote_parcela lp JOIN tb_conta_receber_parcela p ON p.cd_conta_receber_parcela = lp.cd_conta_receber_parcela
    JOIN tb_conta_receber cr ON cr.cd_conta_receber = p.cd_conta_receber JOIN tb_banco b ON b.cd_banco = p.cd_banco
    LEFT JOIN tb_cliente c ON c.cd_cliente = cr.cd_cliente
    LEFT JOIN tb_endereco e ON e.cd_endereco = IFNULL(p.cd_endereco_cobranca,
      (SELECT e2.cd_endereco FROM tb_endereco e2 WHERE e2.ds_dono = 'cliente' AND e2.cd_dono = c.cd_cliente
       ORDER BY (e2.cd_tipo_endereco = 2) DESC, e2.cd_endereco LIMIT 1))
    WHERE lp.nr_lote = v_lote;
  DROP TEMPORARY TABLE IF EXISTS tmp_febraban_conta;
  CREATE TEMPORARY TABLE tmp_febraban_conta AS
    SELECT f.nr_banco, COUNT(*) AS nr_titulos, SUM(f.vlr_parcela) AS vlr_titulos,
      (SELECT b.cd_banco FROM tb_banco b WHERE b.nr_banco = f.nr_banco ORDER BY b.cd_banco LIMIT 1) AS cd_banco
    FROM tmp_febraban f GROUP BY f.nr_banco;
  DROP TEMPORARY TABLE IF EXISTS tmp_febraban_conta2;
  CREATE TEMPORARY TABLE tmp_febraban_conta2 AS
    SELECT t.nr_banco, t.nr_titulos, t.vlr_titulos, fn_cnab_numero(b.nr_cedente, 20) AS ds_convenio,
      fn_cnab_numero(b.nr_agencia, 5) AS nr_agencia, fn_cnab_numero(SUBSTRING_INDEX(b.nr_conta, '-', 1), 12) AS nr_conta,
      IF(LOCATE('-', b.nr_conta) > 0, RIGHT(b.nr_conta, 1), ' ') AS nr_digito_conta, fn_cnab_texto(b.ds_banco, 30) AS ds_banco
    FROM tmp_febraban_conta t JOIN tb_banco b ON b.cd_banco = t.cd_banco;
  SELECT t.nr_banco AS nr_codigo_banco, CONCAT('0000', '0', SPACE(9), '2', fn_cnab_numero(v_cnpj, 14), RPAD(t.ds_convenio, 20, ' '),
    t.nr_agencia, ' ', t.nr_conta, t.nr_digito_conta, ' ', fn_cnab_texto(v_empresa, 30), t.ds_banco, SPACE(10), '1',
    DATE_FORMAT(NOW(), '%d%m%Y%H%i%s'), LPAD(v_lote, 6, '0'), '087', '00000', SPACE(69)) AS ds_registro
  FROM tmp_febraban_conta2 t ORDER BY t.nr_banco;
  SELECT t.nr_banco AS nr_codigo_banco, '0001' AS nr_codigo_lote, CONCAT('1', 'R', '01', SPACE(2), '045', ' ', '2', fn_cnab_numero(v_cnpj, 15),
    RPAD(t.ds_convenio, 20, ' '), t.nr_agencia, ' ', t.nr_conta, t.nr_digito_conta, ' ', fn_cnab_texto(v_empresa, 30), SPACE(80),
    LPAD(v_lote, 8, '0'), DATE_FORMAT(NOW(), '%d%m%Y'), '00000000', SPACE(33)) AS ds_registro
  FROM tmp_febraban_conta2 t ORDER BY t.nr_banco;
  SELECT f.nr_banco AS nr_codigo_banco, '0001' AS nr_codigo_lote, CONCAT('3', LPAD(f.nr_item * 2 - 1, 5, '0'), 'P', ' ', '01', t.nr_agencia, ' ',
    t.nr_conta, t.nr_digito_conta, ' ', fn_cnab_texto(REPLACE(f.nr_nosso_numero, '-', ''), 20), '1', '1', '1', '2', '2',
    fn_cnab_numero(f.cd_conta_receber, 15), DATE_FORMAT(f.dt_parcela, '%d%m%Y'), fn_cnab_numero(ROUND(f.vlr_parcela * 100), 15), '00000', ' ',
    '02', 'N', DATE_FORMAT(IFNULL(f.dt_emissao, NOW()), '%d%m%Y'), '3', REPEAT('0', 23), '0', REPEAT('0', 53),
    fn_cnab_texto(f.cd_conta_receber_parcela, 25), '3', '00', '0', '000', '09', REPEAT('0', 10), ' ') AS ds_registro
  FROM tmp_febraban f JOIN tmp_febraban_conta2 t ON t.nr_banco = f.nr_banco ORDER BY f.nr_banco, f.nr_item;
  SELECT f.nr_banco AS nr_codigo_banco, '0001' AS nr_codigo_lote, CONCAT('3', LPAD(f.nr_item * 2, 5, '0'), 'Q', ' ', '01',
    IF(IFNULL(f.nr_cnpj, '') <> '', '2', '1'), fn_cnab_numero(IFNULL(NULLIF(f.nr_cnpj, ''), f.nr_cpf), 15), fn_cnab_texto(f.ds_razao_social, 40),
    fn_cnab_texto(CONCAT_WS(', ', f.ds_endereco, f.nr_numero), 40), fn_cnab_texto(f.ds_bairro, 15), fn_cnab_numero(f.nr_cep, 8),
    fn_cnab_texto(f.ds_cidade, 15), fn_cnab_texto(f.ds_uf, 2), '0', REPEAT('0', 15), SPACE(40), '000', SPACE(28)) AS ds_registro
  FROM tmp_febraban f ORDER BY f.nr_banco, f.nr_item;
  SELECT t.nr_banco AS nr_codigo_banco, '0001' AS nr_codigo_lote, CONCAT('5', SPACE(9), LPAD(t.nr_titulos * 2 + 2, 6, '0'), LPAD(t.nr_titulos, 6, '0'),
    fn_cnab_numero(ROUND(t.vlr_titulos * 100), 17), REPEAT('0', 69), SPACE(125)) AS ds_registro
  FROM tmp_febraban_conta2 t ORDER BY t.nr_banco;
  SELECT t.nr_banco AS nr_codigo_banco, CONCAT('9999', '9', SPACE(9), '000001', LPAD(t.nr_titulos * 2 + 4, 6, '0'), '000000', SPACE(205)) AS ds_registro
  FROM tmp_febraban_conta2 t ORDER BY t.nr_banco;
  SELECT LPAD(v_lote, 6, '0') AS nr_sequencial_arquivo;
  UPDATE tb_febraban_240_lote SET fg_arquivo_gerado = 1 WHERE nr_lote = v_lote;
  UPDATE tb_conta_receber_parcela p JOIN tb_febraban_240_lote_parcela lp ON lp.cd_conta_receber_parcela = p.cd_conta_receber_parcela
  SET p.ind_arquivo = 2 WHERE lp.nr_lote = v_lote;
END$$

-- ---------------------------------------------------------------------------------------------------------------
-- Statement reconciliation
-- ---------------------------------------------------------------------------------------------------------------

-- A statement (/xml/dados_conciliacao_extrato/dado_conciliacao) and its entries (dado_conciliacao_detalhe).
CREATE OR REPLACE PROCEDURE pr_conciliacao_extrato_inclui(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE i INT DEFAULT 1;
  DECLARE n INT DEFAULT fn_xml_texto(p_xml, 'count(/xml/dados_conciliacao_extrato/dado_conciliacao/dado_conciliacao_detalhe)');
  DECLARE v_item VARCHAR(200);
  DECLARE v_cd INT;
  INSERT INTO tb_conciliacao_extrato (cd_banco, dt_carga_arquivo, dt_saldo_inicial, vlr_saldo_inicial, ind_situacao_saldo_inicial, ind_posicao_saldo_inicial, dt_saldo_final, vlr_saldo_final, ind_situacao_saldo_final, ind_posicao_saldo_final, vlr_total_debitos, vlr_total_creditos, vlr_saldo_bloqueado_mais_24horas, vlr_saldo_bloqueado_menos_24horas, vlr_limite, dt_data_referencia, cd_usuario_inclusao)
  SELECT fn_xml_valor(p_xml, '/xml/dados_conciliacao_extrato/dado_conciliacao/@cd_banco'),
    fn_xml_valor(p_xml, '/xml/dados_conciliacao_extrato/dado_conciliacao/@dt_carga_arquivo'),
    fn_xml_valor(p_xml, '/xml/dados_conciliacao_extrato/dado_conciliacao/@dt_saldo_inicial'),
    fn_xml_valor(p_xml, '/xml/dados_conciliacao_extrato/dado_conciliacao/@vlr_saldo_inicial'),
    fn_xml_valor(p_xml, '/xml/dados_conciliacao_extrato/dado_conciliacao/@ind_situacao_saldo_inicial'),
    fn_xml_valor(p_xml, '/xml/dados_conciliacao_extrato/dado_conciliacao/@ind_posicao_saldo_inicial'),
    fn_xml_valor(p_xml, '/xml/dados_conciliacao_extrato/dado_conciliacao/@dt_saldo_final'),
    fn_xml_valor(p_xml, '/xml/dados_conciliacao_extrato/dado_conciliacao/@vlr_saldo_final'),
    fn_xml_valor(p_xml, '/xml/dados_conciliacao_extrato/dado_conciliacao/@ind_situacao_saldo_final'),
    fn_xml_valor(p_xml, '/xml/dados_conciliacao_extrato/dado_conciliacao/@ind_posicao_saldo_final'),
    fn_xml_valor(p_xml, '/xml/dados_conciliacao_extrato/dado_conciliacao/@vlr_total_debitos'),
    fn_xml_valor(p_xml, '/xml/dados_conciliacao_extrato/dado_conciliacao/@vlr_total_creditos'),
    fn_xml_valor(p_xml, '/xml/dados_conciliacao_extrato/dado_conciliacao/@vlr_saldo_bloqueado_mais_24horas'),
    fn_xml_valor(p_xml, '/xml/dados_conciliacao_extrato/dado_conciliacao/@vlr_saldo_bloqueado_menos_24horas'),
    fn_xml_valor(p_xml, '/xml/dados_conciliacao_extrato/dado_conciliacao/@vlr_limite'),
    fn_xml_valor(p_xml, '/xml/dados_conciliacao_extrato/dado_conciliacao/@dt_data_referencia'), p_cd_usuario;
  SET v_cd = LAST_INSERT_ID();
  WHILE i <= n DO
    SET v_item = CONCAT('/xml/dados_conciliacao_extrato/dado_conciliacao/dado_conciliacao_detalhe[', i, ']');
    INSERT INTO tb_conciliacao_financeira_detalhe (cd_conciliacao_extrato, ind_natureza_lancamento, ind_tipo_complemento, ind_isencao_cpmf, dt_contabil, dt_lancamento, vlr_lancamento, ind_tipo_lancamento, ind_categoria_lancamento, ds_codigo_historico, ds_historico, ds_complemento_historico, nr_documento, dt_conciliacao, cd_usuario_conciliacao, cd_conta_pagar_parcela, cd_conta_receber_parcela, fg_conciliado, ind_tipo_conciliacao)
    SELECT v_cd, fn_xml_valor(p_xml, CONCAT(v_item, '/@ind_natureza_lancamento')),
      fn_xml_valor(p_xml, CONCAT(v_item, '/@ind_tipo_complemento')),
      fn_xml_valor(p_xml, CONCAT(v_item, '/@ind_isencao_cpmf')),
      fn_xml_valor(p_xml, CONCAT(v_item, '/@dt_contabil')),
      fn_xml_valor(p_xml, CONCAT(v_item, '/@dt_lancamento')),
      fn_xml_valor(p_xml, CONCAT(v_item, '/@vlr_lancamento')),
      fn_xml_valor(p_xml, CONCAT(v_item, '/@ind_tipo_lancamento')),
      fn_xml_valor(p_xml, CONCAT(v_item, '/@ind_categoria_lancamento')),
      fn_xml_valor(p_xml, CONCAT(v_item, '/@ds_codigo_historico')),
      fn_xml_valor(p_xml, CONCAT(v_item, '/@ds_historico')),
      fn_xml_valor(p_xml, CONCAT(v_item, '/@ds_complemento_historico')),
      fn_xml_valor(p_xml, CONCAT(v_item, '/@nr_documento')),
      fn_xml_valor(p_xml, CONCAT(v_item, '/@dt_conciliacao')),
      fn_xml_valor(p_xml, CONCAT(v_item, '/@cd_usuario_conciliacao')),
      fn_xml_valor(p_xml, CONCAT(v_item, '/@cd_conta_pagar_parcela')),
      fn_xml_valor(p_xml, CONCAT(v_item, '/@cd_conta_receber_parcela')),
      IFNULL(fn_xml_valor(p_xml, CONCAT(v_item, '/@fg_conciliado')), 0),
      fn_xml_valor(p_xml, CONCAT(v_item, '/@ind_tipo_conciliacao'));
    SET i = i + 1;
  END WHILE;
END$$

-- The reconciliation of the entries sent (by their code): the instalment each is matched with (an entry matched
-- with one is reconciled); a receivable instalment reconciled with a credit is received on the entry's date for
-- the entry's value.
CREATE OR REPLACE PROCEDURE pr_conciliacao_extrato_altera(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE i INT DEFAULT 1;
  DECLARE n INT DEFAULT fn_xml_texto(p_xml, 'count(/xml/dados_conciliacao_extrato/dado_conciliacao/dado_conciliacao_detalhe)');
  DECLARE v_item VARCHAR(200);
  DECLARE v_cd INT;
  WHILE i <= n DO
    SET v_item = CONCAT('/xml/dados_conciliacao_extrato/dado_conciliacao/dado_conciliacao_detalhe[', i, ']');
    SET v_cd = fn_xml_valor(p_xml, CONCAT(v_item, '/@cd_conciliacao_financeira_detalhe'));
    UPDATE tb_conciliacao_financeira_detalhe d SET
      d.fg_conciliado = IF(fn_xml_valor(p_xml, CONCAT(v_item, '/@cd_conta_receber_parcela')) IS NOT NULL
        OR fn_xml_valor(p_xml, CONCAT(v_item, '/@cd_conta_pagar_parcela')) IS NOT NULL, 1, IFNULL(fn_xml_valor(p_xml, CONCAT(v_item, '/@fg_conciliado')), 0)),
      d.dt_conciliacao = IFNULL(fn_xml_valor(p_xml, CONCAT(v_item, '/@dt_conciliacao')), NOW()),
      d.cd_usuario_conciliacao = IFNULL(fn_xml_valor(p_xml, CONCAT(v_item, '/@cd_usuario_conciliacao')), p_cd_usuario),
      d.cd_conta_pagar_parcela = fn_xml_valor(p_xml, CONCAT(v_item, '/@cd_conta_pagar_parcela')),
      d.cd_conta_receber_parcela = fn_xml_valor(p_xml, CONCAT(v_item, '/@cd_conta_receber_parcela')),
      d.ind_tipo_conciliacao = fn_xml_valor(p_xml, CONCAT(v_item, '/@ind_tipo_conciliacao'))
    WHERE d.cd_conciliacao_financeira_detalhe = v_cd;
    UPDATE tb_conta_receber_parcela p JOIN tb_conciliacao_financeira_detalhe d ON d.cd_conta_receber_parcela = p.cd_conta_receber_parcela
    SET p.cd_conciliacao_extrato_detalhe = d.cd_conciliacao_financeira_detalhe, p.ind_recebido = 1,
      p.dt_recebimento = IFNULL(p.dt_recebimento, d.dt_lancamento), p.vlr_recebido = IFNULL(p.vlr_recebido, d.vlr_lancamento)
    WHERE d.cd_conciliacao_financeira_detalhe = v_cd AND d.fg_conciliado = 1 AND d.ind_tipo_lancamento = 'C';
    SET i = i + 1;
  END WHILE;
END$$

-- The bank's statement entries not reconciled yet, with their statement's dates.
CREATE OR REPLACE PROCEDURE pr_conciliacao_extrato_consulta_pendentes(IN p_cd_banco INT)
BEGIN
  SELECT d.*, e.cd_banco, e.dt_data_referencia, e.dt_carga_arquivo
  FROM tb_conciliacao_financeira_detalhe d JOIN tb_conciliacao_extrato e ON e.cd_conciliacao_extrato = d.cd_conciliacao_extrato
  WHERE d.fg_conciliado = 0 AND (p_cd_banco IS NULL OR e.cd_banco = p_cd_banco)
  ORDER BY d.dt_lancamento, d.cd_conciliacao_financeira_detalhe;
END$$

-- The entry, then the open receivable instalments of its value (for a credit) that it may settle, those of
-- its bank first.
CREATE OR REPLACE PROCEDURE pr_conciliacao_extrato_seleciona(IN p_cd_conciliacao_financeira_detalhe INT)
BEGIN
  SELECT d.*, e.cd_banco FROM tb_conciliacao_financeira_detalhe d JOIN tb_conciliacao_extrato e ON e.cd_conciliacao_extrato = d.cd_conciliacao_extrato
  WHERE d.cd_conciliacao_financeira_detalhe = p_cd_conciliacao_financeira_detalhe;
  SELECT p.cd_conta_receber_parcela, p.cd_conta_receber, cr.nr_documento, p.nr_numero, p.dt_parcela, p.vlr_parcela, p.nr_nosso_numero,
    c.ds_razao_social
  FROM tb_conciliacao_financeira_detalhe d JOIN tb_conciliacao_extrato e ON e.cd_conciliacao_extrato = d.cd_conciliacao_extrato
  JOIN tb_conta_receber_parcela p ON p.vlr_parcela = d.vlr_lancamento AND p.ind_recebido = 0
  JOIN tb_conta_receber cr ON cr.cd_conta_receber = p.cd_conta_receber LEFT JOIN tb_cliente c ON c.cd_cliente = cr.cd_cliente
  WHERE d.cd_conciliacao_financeira_detalhe = p_cd_conciliacao_financeira_detalhe AND d.ind_tipo_lancamento = 'C'
  ORDER BY (p.cd_banco = e.cd_banco) DESC, ABS(DATEDIFF(p.dt_parcela, d.dt_lancamento)), p.cd_conta_receber_parcela;
END$$

-- clsConciliacaoExtratoDetalhe.AtualizaCodigoEmpresa: the statement entry belongs to the logged company (admin code).
CREATE OR REPLACE PROCEDURE pr_conciliacao_atualiza_codigo_empresa(IN p_cd_empresa_admin INT, IN p_cd_conciliacao_financeira_detalhe INT)
BEGIN
  UPDATE tb_conciliacao_financeira_detalhe SET cd_empresa_admin = p_cd_empresa_admin
  WHERE cd_conciliacao_financeira_detalhe = p_cd_conciliacao_financeira_detalhe;
END$$

-- ---------------------------------------------------------------------------------------------------------------
-- Supplier payment remittances (the payable instalments are those of tb_conta_pagar_parcela)
-- ---------------------------------------------------------------------------------------------------------------

CREATE OR REPLACE PROCEDURE pr_banco_documento_pagamento_inclui(IN p_cd_banco INT, IN p_cd_tipo_documento INT, IN p_cd_remessa INT,
  IN p_cd_usuario INT, IN p_ind_tipo_documento_pagamento INT, IN p_nr_tipo_servico VARCHAR(2), IN p_nr_forma_lancamento VARCHAR(2),
  IN p_nr_finalidade_doc VARCHAR(2), IN p_nr_finalidade_ted VARCHAR(5), IN p_nr_finalidade_complementar VARCHAR(2),
  IN p_cd_camara_compensacao VARCHAR(3), IN p_cd_historico_credito VARCHAR(4))
BEGIN
  REPLACE INTO tb_banco_documento_pagamento (cd_banco, cd_tipo_documento, cd_remessa, ind_tipo_documento_pagamento, nr_tipo_servico,
    nr_forma_lancamento, nr_finalidade_doc, nr_finalidade_ted, nr_finalidade_complementar, cd_camara_compensacao, cd_historico_credito,
    cd_usuario_inclusao)
  VALUES (p_cd_banco, p_cd_tipo_documento, p_cd_remessa, p_ind_tipo_documento_pagamento, p_nr_tipo_servico, p_nr_forma_lancamento,
    p_nr_finalidade_doc, p_nr_finalidade_ted, p_nr_finalidade_complementar, p_cd_camara_compensacao, p_cd_historico_credito, p_cd_usuario);
END$$

CREATE OR REPLACE PROCEDURE pr_banco_documento_pagamento_altera(IN p_cd_banco INT, IN p_cd_tipo_documento INT, IN p_cd_remessa INT,
  IN p_cd_usuario INT, IN p_ind_tipo_documento_pagamento INT, IN p_nr_tipo_servico VARCHAR(2), IN p_nr_forma_lancamento VARCHAR(2),
  IN p_nr_finalidade_doc VARCHAR(2), IN p_nr_finalidade_ted VARCHAR(5), IN p_nr_finalidade_complementar VARCHAR(2),
  IN p_cd_camara_compensacao VARCHAR(3), IN p_cd_historico_credito VARCHAR(4))
BEGIN
  UPDATE tb_banco_documento_pagamento SET cd_remessa = p_cd_remessa, ind_tipo_documento_pagamento = p_ind_tipo_documento_pagamento,
    nr_tipo_servico = p_nr_tipo_servico, nr_forma_lancamento = p_nr_forma_lancamento, nr_finalidade_doc = p_nr_finalidade_doc,
    nr_finalidade_ted = p_nr_finalidade_ted, nr_finalidade_complementar = p_nr_finalidade_complementar,
    cd_camara_compensacao = p_cd_camara_compensacao, cd_historico_credito = p_cd_historico_credito
  WHERE cd_banco = p_cd_banco AND cd_tipo_documento = p_cd_tipo_documento;
END$$

-- Excluir: every document type mapped for the bank.
CREATE OR REPLACE PROCEDURE pr_banco_documento_pagamento_exclui(IN p_cd_banco INT, IN p_cd_usuario INT)
BEGIN
  DELETE FROM tb_banco_documento_pagamento WHERE cd_banco = p_cd_banco;
END$$

-- PesquisarBancoDocumento: how the bank pays each document type (every bank's when NULL).
CREATE OR REPLACE PROCEDURE pr_banco_documento_pagamento_seleciona(IN p_cd_banco INT)
BEGIN
  SELECT bd.*, td.ds_tipo_documento, b.ds_banco, b.nr_banco
  FROM tb_banco_documento_pagamento bd LEFT JOIN tb_tipo_documento td ON td.cd_tipo_documento = bd.cd_tipo_documento
  LEFT JOIN tb_banco b ON b.cd_banco = bd.cd_banco
  WHERE p_cd_banco IS NULL OR bd.cd_banco = p_cd_banco ORDER BY bd.cd_banco, td.ds_tipo_documento;
END$$

-- A remittance (/xml/dados_remessa_pagamento) and its documents (dado_documentos_selecionados); its code.
CREATE OR REPLACE PROCEDURE pr_remessa_pagamento_inclui(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE i INT DEFAULT 1;
  DECLARE n INT DEFAULT fn_xml_texto(p_xml, 'count(/xml/dados_remessa_pagamento/dado_documentos_selecionados)');
  DECLARE v_cd INT;
  INSERT INTO tb_remessa_pagamento (dt_criacao, dt_alteracao, dt_aprovacao_inicial, dt_aprovacao_final, fg_envia_aprovacao, cd_usuario_inclusao)
  VALUES (IFNULL(fn_xml_valor(p_xml, '/xml/dados_remessa_pagamento/@dt_criacao'), NOW()), fn_xml_valor(p_xml, '/xml/dados_remessa_pagamento/@dt_alteracao'),
    fn_xml_valor(p_xml, '/xml/dados_remessa_pagamento/@dt_aprovacao_inicial'), fn_xml_valor(p_xml, '/xml/dados_remessa_pagamento/@dt_aprovacao_final'),
    IFNULL(fn_xml_valor(p_xml, '/xml/dados_remessa_pagamento/@fg_envia_aprovacao'), 0), p_cd_usuario);
  SET v_cd = LAST_INSERT_ID();
  WHILE i <= n DO
    INSERT IGNORE INTO tb_remessa_pagamento_documento (cd_remessa_pagamento, cd_conta_pagar, cd_conta_pagar_parcela)
    VALUES (v_cd, fn_xml_valor(p_xml, CONCAT('/xml/dados_remessa_pagamento/dado_documentos_selecionados[', i, ']/@cd_conta_pagar')),
      fn_xml_valor(p_xml, CONCAT('/xml/dados_remessa_pagamento/dado_documentos_selecionados[', i, ']/@cd_conta_pagar_parcela')));
    SET i = i + 1;
  END WHILE;
  SELECT v_cd AS cd_remessa_pagamento;
END$$

-- Alterar: the remittance's dates and flag and its documents: those sent stay (with what the bank returned of them),
-- new ones are added, the others leave it.
CREATE OR REPLACE PROCEDURE pr_remessa_pagamento_altera(IN p_cd_remessa_pagamento INT, IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE i INT DEFAULT 1;
  DECLARE n INT DEFAULT IFNULL(fn_xml_texto(p_xml, 'count(/xml/dados_remessa_pagamento/dado_documentos_selecionados)'), 0);
  DECLARE v_mantidos TEXT DEFAULT '';
  DECLARE v_parcela INT;
  UPDATE tb_remessa_pagamento SET dt_alteracao = IFNULL(fn_xml_valor(p_xml, '/xml/dados_remessa_pagamento/@dt_alteracao'), NOW()),
    dt_criacao = IFNULL(fn_xml_valor(p_xml, '/xml/dados_remessa_pagamento/@dt_criacao'), dt_criacao),
    dt_aprovacao_inicial = fn_xml_valor(p_xml, '/xml/dados_remessa_pagamento/@dt_aprovacao_inicial'),
    dt_aprovacao_final = fn_xml_valor(p_xml, '/xml/dados_remessa_pagamento/@dt_aprovacao_final'),
    fg_envia_aprovacao = IFNULL(fn_xml_valor(p_xml, '/xml/dados_remessa_pagamento/@fg_envia_aprovacao'), 0)
  WHERE cd_remessa_pagamento = p_cd_remessa_pagamento;
  WHILE i <= n DO
    SET v_parcela = fn_xml_valor(p_xml, CONCAT('/xml/dados_remessa_pagamento/dado_documentos_selecionados[', i, ']/@cd_conta_pagar_parcela'));
    INSERT IGNORE INTO tb_remessa_pagamento_documento (cd_remessa_pagamento, cd_conta_pagar, cd_conta_pagar_parcela)
    VALUES (p_cd_remessa_pagamento, fn_xml_valor(p_xml, CONCAT('/xml/dados_remessa_pagamento/dado_documentos_selecionados[', i, ']/@cd_conta_pagar')),
      v_parcela);
    SET v_mantidos = CONCAT(v_mantidos, ',', v_parcela);
    SET i = i + 1;
  END WHILE;
  DELETE FROM tb_remessa_pagamento_documento
  WHERE cd_remessa_pagamento = p_cd_remessa_pagamento AND FIND_IN_SET(cd_conta_pagar_parcela, v_mantidos) = 0;
END$$

CREATE OR REPLACE PROCEDURE pr_remessa_pagamento_exclui(IN p_cd_remessa_pagamento INT, IN p_cd_usuario INT)
BEGIN
  DELETE FROM tb_remessa_pagamento_documento WHERE cd_remessa_pagamento = p_cd_remessa_pagamento;
  DELETE FROM tb_remessa_pagamento WHERE cd_remessa_pagamento = p_cd_remessa_pagamento;
END$$

-- Pesquisar: the remittances created in the period, in the situation given (ind_status_remessa_pagamento: 1 open,
-- 2 file data generated) and approval situation (0 not sent to approval, 1 awaiting the final approval, 2 approved),
-- with their documents' count and value; then the total. p_cd_usuario is the logged user (every user sees them all).
CREATE OR REPLACE PROCEDURE pr_remessa_pagamento_seleciona_paginada(IN p_dt_criacao_de DATETIME, IN p_dt_criacao_ate DATETIME,
  IN p_ind_situacao INT, IN p_ind_situacao_aprovacao INT, IN p_cd_usuario INT)
BEGIN
  DROP TEMPORARY TABLE IF EXISTS tmp_remessa_pagamento;
  CREATE TEMPORARY TABLE tmp_remessa_pagamento AS
    SELECT r.*, IF(r.dt_aprovacao_final IS NOT NULL, 2, IF(r.fg_envia_aprovacao = 1, 1, 0)) AS ind_situacao_aprovacao,
      CAST((SELECT COUNT(*) FROM tb_remessa_pagamento_documento d WHERE d.cd_remessa_pagamento = r.cd_remessa_pagamento) AS INT) AS nr_documentos,
      (SELECT SUM(pa.vlr_parcela) FROM tb_remessa_pagamento_documento d JOIN tb_conta_pagar_parcela pa
       ON pa.cd_conta_pagar_parcela = d.cd_conta_pagar_parcela WHERE d.cd_remessa_pagamento = r.cd_remessa_pagamento) AS vlr_documentos
    FROM tb_remessa_pagamento r
    WHERE (p_dt_criacao_de IS NULL OR r.dt_criacao >= DATE(p_dt_criacao_de))
      AND (p_dt_criacao_ate IS NULL OR r.dt_criacao < DATE(p_dt_criacao_ate) + INTERVAL 1 DAY)
      AND (p_ind_situacao IS NULL OR r.ind_status_remessa_pagamento = p_ind_situacao);
  SELECT * FROM tmp_remessa_pagamento
  WHERE p_ind_situacao_aprovacao IS NULL OR ind_situacao_aprovacao = p_ind_situacao_aprovacao ORDER BY cd_remessa_pagamento DESC;
  SELECT CAST(COUNT(*) AS INT) AS nr_total FROM tmp_remessa_pagamento
  WHERE p_ind_situacao_aprovacao IS NULL OR ind_situacao_aprovacao = p_ind_situacao_aprovacao;
END$$

-- LiberacaoTitulo: the instalment leaves the remittances it is in (released, with the justification), so a new one
-- can send it.
CREATE OR REPLACE PROCEDURE pr_remessa_pagamento_libera_titulo(IN p_cd_conta_pagar_parcela INT, IN p_ds_justificativa VARCHAR(500),
  IN p_cd_usuario INT)
BEGIN
  UPDATE tb_remessa_pagamento_documento SET fg_liberado = 1, ds_justificativa_liberacao = p_ds_justificativa, dt_liberacao = NOW(),
    cd_usuario_liberacao = p_cd_usuario
  WHERE cd_conta_pagar_parcela = p_cd_conta_pagar_parcela AND fg_liberado = 0;
END$$

-- LiberacaoTituloNaoRegistrado: a document the bank did not register (its return has no nosso número) is released from
-- the remittance: it is the payable instalment sent as document number, or else the remittance's document of the
-- supplier with that CNPJ/CPF.
CREATE OR REPLACE PROCEDURE pr_remessa_pagamento_libera_titulo_nao_registrado(IN p_cd_remessa_pagamento INT, IN p_nr_documento VARCHAR(30),
  IN p_nr_documento_fornecedor VARCHAR(20), IN p_ds_justificativa VARCHAR(500), IN p_cd_usuario INT)
BEGIN
  DECLARE v_documento BIGINT DEFAULT CAST(NULLIF(REGEXP_REPLACE(IFNULL(p_nr_documento, ''), '[^0-9]', ''), '') AS UNSIGNED);
  DECLARE v_fornecedor BIGINT DEFAULT CAST(NULLIF(REGEXP_REPLACE(IFNULL(p_nr_documento_fornecedor, ''), '[^0-9]', ''), '') AS UNSIGNED);
  DECLARE v_parcela INT DEFAULT (SELECT d.cd_conta_pagar_parcela FROM tb_remessa_pagamento_documento d
    JOIN tb_conta_pagar_parcela pa ON pa.cd_conta_pagar_parcela = d.cd_conta_pagar_parcela
    JOIN tb_conta_pagar cp ON cp.cd_conta_pagar = pa.cd_conta_pagar LEFT JOIN tb_fornecedor f ON f.cd_fornecedor = cp.cd_fornecedor
    WHERE d.cd_remessa_pagamento = p_cd_remessa_pagamento
      AND (d.cd_conta_pagar_parcela = v_documento
           OR CAST(NULLIF(REGEXP_REPLACE(IFNULL(IFNULL(NULLIF(f.nr_cnpj, ''), f.nr_cpf), ''), '[^0-9]', ''), '') AS UNSIGNED) = v_fornecedor)
    ORDER BY d.cd_conta_pagar_parcela = v_documento DESC, d.cd_conta_pagar_parcela LIMIT 1);
  IF v_parcela IS NULL THEN
    SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = 'Documento do retorno não pertence à remessa.';
  END IF;
  UPDATE tb_remessa_pagamento_documento SET fg_liberado = 1, ds_justificativa_liberacao = p_ds_justificativa, dt_liberacao = NOW(),
    cd_usuario_liberacao = p_cd_usuario
  WHERE cd_remessa_pagamento = p_cd_remessa_pagamento AND cd_conta_pagar_parcela = v_parcela;
END$$

-- ValidaDocumentoCompetencia: 1 when the payable's competence (its expense date, else its issue date) falls after the
-- last financial closing of every bank, so it may go in a remittance; 0 otherwise.
CREATE OR REPLACE PROCEDURE pr_remessa_pagamento_valida_documento(IN p_cd_conta_pagar INT)
BEGIN
  SELECT CAST(IFNULL(MAX(IFNULL(cp.dt_despesa, cp.dt_emissao) > IFNULL((SELECT MAX(f.dt_fechamento) FROM tb_financeiro_fechamento f
    WHERE f.cd_banco IS NULL), '1900-01-01')), 0) AS INT) AS fg_valido
  FROM tb_conta_pagar cp WHERE cp.cd_conta_pagar = p_cd_conta_pagar;
END$$

-- The remittance, then its documents with the payable instalments and their suppliers.
CREATE OR REPLACE PROCEDURE pr_remessa_pagamento_seleciona(IN p_cd_remessa_pagamento INT)
BEGIN
  SELECT r.* FROM tb_remessa_pagamento r WHERE r.cd_remessa_pagamento = p_cd_remessa_pagamento;
  SELECT d.*, cp.nr_documento, cp.cd_fornecedor, f.ds_razao_social, pa.vlr_parcela, pa.dt_parcela, pa.ind_recebido, pa.vlr_pago, pa.dt_pagamento
  FROM tb_remessa_pagamento_documento d JOIN tb_conta_pagar_parcela pa ON pa.cd_conta_pagar_parcela = d.cd_conta_pagar_parcela
  JOIN tb_conta_pagar cp ON cp.cd_conta_pagar = pa.cd_conta_pagar LEFT JOIN tb_fornecedor f ON f.cd_fornecedor = cp.cd_fornecedor
  WHERE d.cd_remessa_pagamento = p_cd_remessa_pagamento ORDER BY pa.dt_parcela, d.cd_conta_pagar_parcela;
END$$

-- The data of Itaú's payment file (SISPAG): the paying account and company (file and lot headers, the file's
-- sequence being the remittance), then one row a document: a slip with a bar code is paid by segment J, any
-- other by a credit to the supplier's account (segment A), each as its document type is mapped for the bank;
-- the document number sent is the payable instalment.
CREATE OR REPLACE PROCEDURE pr_dados_remessa_pagamento_itau(IN p_cd_remessa_pagamento INT, IN p_cd_usuario INT)
BEGIN
  DECLARE v_cd_banco INT DEFAULT (SELECT b.cd_banco FROM tb_banco b WHERE b.nr_banco = '341' ORDER BY b.cd_banco LIMIT 1);
  SELECT '341' AS nr_banco, '0000' AS nr_lote_servico_arquivo, '0' AS nr_tipo_registro, '2' AS nr_tipo_inscricao,
    fn_cnab_numero((SELECT c.nr_cnpj FROM tb_configuracao c ORDER BY c.cd_configuracao LIMIT 1), 14) AS nr_inscricao,
    fn_cnab_numero(b.nr_agencia, 5) AS nr_agencia, fn_cnab_numero(SUBSTRING_INDEX(b.nr_conta, '-', 1), 12) AS nr_conta,
    IF(LOCATE('-', b.nr_conta) > 0, RIGHT(b.nr_conta, 1), ' ') AS nr_digito_agencia_conta,
    fn_cnab_texto((SELECT c.ds_razao_social FROM tb_configuracao c ORDER BY c.cd_configuracao LIMIT 1), 30) AS ds_nome_empresa,
    fn_cnab_texto(b.ds_banco, 30) AS ds_nome_banco, DATE_FORMAT(NOW(), '%d%m%Y') AS dt_geracao_arquivo,
    DATE_FORMAT(NOW(), '%H%i%s') AS nr_hora_geracao_arquivo, LPAD(p_cd_remessa_pagamento, 6, '0') AS nr_sequencial_arquivo,
    '080' AS nr_versao_layout, '00000' AS nr_densidade_geracao_arquivo
  FROM tb_banco b WHERE b.cd_banco = v_cd_banco;
  SELECT d.cd_conta_pagar_parcela, IF(IFNULL(pa.ds_codigo_barras, '') <> '', 'J', 'A') AS cd_segmento_registro, '000' AS nr_tipo_movimento,
    IFNULL(bd.nr_tipo_servico, '20') AS nr_tipo_servico,
    IFNULL(bd.nr_forma_lancamento, IF(IFNULL(pa.ds_codigo_barras, '') <> '', IF(LEFT(pa.ds_codigo_barras, 3) = '341', '30', '31'), '41')) AS nr_forma_lancamento,
    IFNULL(bd.cd_camara_compensacao, IF(f.nr_banco = '341', '000', '018')) AS cd_camara_compensacao,
    fn_cnab_numero(f.nr_banco, 3) AS nr_banco_favorecido, fn_cnab_numero(f.nr_agencia, 5) AS nr_agencia_favorecido,
    fn_cnab_numero(SUBSTRING_INDEX(f.nr_conta, '-', 1), 12) AS nr_conta_favorecido,
    IF(LOCATE('-', f.nr_conta) > 0, RIGHT(f.nr_conta, 1), ' ') AS nr_digito_conta_favorecido,
    fn_cnab_texto(f.ds_razao_social, 30) AS ds_nome_favorecido, fn_cnab_numero(IFNULL(NULLIF(f.nr_cnpj, ''), f.nr_cpf), 14) AS nr_inscricao_favorecido,
    fn_cnab_texto(d.cd_conta_pagar_parcela, 20) AS nr_documento, DATE_FORMAT(pa.dt_parcela, '%d%m%Y') AS dt_pagamento,
    'REA' AS nr_tipo_moeda, fn_cnab_numero(ROUND(pa.vlr_parcela * 100), 15) AS vlr_pagamento, IFNULL(pa.ds_codigo_barras, '') AS ds_codigo_barras,
    IFNULL(bd.nr_finalidade_doc, '') AS nr_finalidade_doc, IFNULL(bd.nr_finalidade_ted, '') AS nr_finalidade_ted,
    IFNULL(bd.nr_finalidade_complementar, '') AS nr_finalidade_complementar
  FROM tb_remessa_pagamento_documento d JOIN tb_conta_pagar_parcela pa ON pa.cd_conta_pagar_parcela = d.cd_conta_pagar_parcela
  JOIN tb_conta_pagar cp ON cp.cd_conta_pagar = pa.cd_conta_pagar LEFT JOIN tb_fornecedor f ON f.cd_fornecedor = cp.cd_fornecedor
  LEFT JOIN tb_banco_documento_pagamento bd ON bd.cd_banco = v_cd_banco AND bd.cd_tipo_documento = cp.cd_tipo_documento
  WHERE d.cd_remessa_pagamento = p_cd_remessa_pagamento AND d.fg_liberado = 0
  ORDER BY cd_segmento_registro, pa.dt_parcela, d.cd_conta_pagar_parcela;
  UPDATE tb_remessa_pagamento SET ind_status_remessa_pagamento = 2, dt_alteracao = NOW() WHERE cd_remessa_pagamento = p_cd_remessa_pagamento;
END$$

-- The data of the FEBRABAN 240 payment file of the other banks, as Itaú's above: Tables[0] the paying account and
-- company (file and lot headers: the bank's payment agreement, agency and account with their digits apart, the
-- layout versions the bank publishes; the file's sequence is the remittance), Tables[1] one row a document (segment J
-- for a slip with a bar code, A for a credit; the forms, purposes, clearing house and credit history of the bank's
-- mapping of the document type, else FEBRABAN's: 30 slip of the bank, 31 of another, 01 credit at the bank, 41 TED).
CREATE OR REPLACE PROCEDURE pr_dados_remessa_pagamento_banco(IN p_cd_remessa_pagamento INT, IN p_nr_banco VARCHAR(3),
  IN p_nr_versao_layout VARCHAR(3), IN p_nr_versao_lote VARCHAR(3), IN p_nr_densidade VARCHAR(5))
BEGIN
  DECLARE v_cd_banco INT DEFAULT (SELECT b.cd_banco FROM tb_banco b WHERE b.nr_banco = p_nr_banco ORDER BY b.cd_banco LIMIT 1);
  SELECT p_nr_banco AS nr_banco, '0000' AS nr_lote_servico_arquivo, '0' AS nr_tipo_registro, SPACE(9) AS filler, '2' AS nr_tipo_inscricao,
    fn_cnab_numero((SELECT c.nr_cnpj FROM tb_configuracao c ORDER BY c.cd_configuracao LIMIT 1), 14) AS nr_inscricao,
    fn_cnab_texto(b.ds_codigo_convenio_remessa_pagamento, 20) AS nr_convenio_banco,
    fn_cnab_numero(SUBSTRING_INDEX(b.nr_agencia, '-', 1), 5) AS nr_agencia,
    IF(LOCATE('-', b.nr_agencia) > 0, RIGHT(b.nr_agencia, 1), ' ') AS nr_digito_agencia,
    fn_cnab_numero(SUBSTRING_INDEX(b.nr_conta, '-', 1), 12) AS nr_conta,
    IF(LOCATE('-', b.nr_conta) > 0, RIGHT(b.nr_conta, 1), ' ') AS nr_digito_conta, ' ' AS nr_digito_agencia_conta,
    fn_cnab_texto((SELECT c.ds_razao_social FROM tb_configuracao c ORDER BY c.cd_configuracao LIMIT 1), 30) AS ds_nome_empresa,
    fn_cnab_texto(b.ds_banco, 30) AS ds_nome_banco, '1' AS nr_codigo_remessa, DATE_FORMAT(NOW(), '%d%m%Y') AS dt_geracao_arquivo,
    DATE_FORMAT(NOW(), '%H%i%s') AS nr_hora_geracao_arquivo, LPAD(p_cd_remessa_pagamento, 6, '0') AS nr_sequencial_arquivo,
    p_nr_versao_layout AS nr_versao_layout, p_nr_densidade AS nr_densidade_geracao_arquivo, SPACE(20) AS uso_reservado_banco,
    SPACE(20) AS uso_reservado_empresa, 'C' AS nr_tipo_operacao, p_nr_versao_lote AS nr_versao_lote
  FROM tb_banco b WHERE b.cd_banco = v_cd_banco;
  SELECT d.cd_conta_pagar_parcela, IF(IFNULL(pa.ds_codigo_barras, '') <> '', 'J', 'A') AS cd_segmento_registro, '0' AS nr_tipo_movimento,
    '00' AS cd_instrucao_movimento, IFNULL(bd.nr_tipo_servico, '20') AS nr_tipo_servico,
    IFNULL(bd.nr_forma_lancamento, IF(IFNULL(pa.ds_codigo_barras, '') <> '', IF(LEFT(pa.ds_codigo_barras, 3) = p_nr_banco, '30', '31'),
      IF(f.nr_banco = p_nr_banco, '01', '41'))) AS nr_forma_lancamento,
    IFNULL(bd.cd_camara_compensacao, IF(f.nr_banco = p_nr_banco, '000', '018')) AS cd_camara_compensacao,
    fn_cnab_numero(f.nr_banco, 3) AS nr_banco_favorecido, fn_cnab_numero(SUBSTRING_INDEX(f.nr_agencia, '-', 1), 5) AS nr_agencia_favorecido,
    IF(LOCATE('-', f.nr_agencia) > 0, RIGHT(f.nr_agencia, 1), ' ') AS nr_digito_agencia_favorecido,
    fn_cnab_numero(SUBSTRING_INDEX(f.nr_conta, '-', 1), 12) AS nr_conta_favorecido,
    IF(LOCATE('-', f.nr_conta) > 0, RIGHT(f.nr_conta, 1), ' ') AS nr_digito_conta_favorecido, ' ' AS nr_digito_agencia_conta_favorecido,
    fn_cnab_texto(f.ds_razao_social, 30) AS ds_nome_favorecido, IF(IFNULL(f.nr_cnpj, '') <> '', '2', '1') AS nr_tipo_inscricao_favorecido,
    fn_cnab_numero(IFNULL(NULLIF(f.nr_cnpj, ''), f.nr_cpf), 14) AS nr_inscricao_favorecido,
    fn_cnab_texto(d.cd_conta_pagar_parcela, 20) AS nr_documento, DATE_FORMAT(pa.dt_parcela, '%d%m%Y') AS dt_pagamento,
    'BRL' AS nr_tipo_moeda, REPEAT('0', 15) AS nr_quantidade_moeda, fn_cnab_numero(ROUND(pa.vlr_parcela * 100), 15) AS vlr_pagamento,
    IFNULL(pa.ds_codigo_barras, '') AS ds_codigo_barras, IFNULL(bd.nr_finalidade_doc, '') AS nr_finalidade_doc,
    IFNULL(bd.nr_finalidade_ted, '') AS nr_finalidade_ted, IFNULL(bd.nr_finalidade_complementar, '') AS nr_finalidade_complementar,
    IFNULL(bd.cd_historico_credito, '') AS cd_historico_credito, '0' AS ds_emissao_aviso_favorecido
  FROM tb_remessa_pagamento_documento d JOIN tb_conta_pagar_parcela pa ON pa.cd_conta_pagar_parcela = d.cd_conta_pagar_parcela
  JOIN tb_conta_pagar cp ON cp.cd_conta_pagar = pa.cd_conta_pagar LEFT JOIN tb_fornecedor f ON f.cd_fornecedor = cp.cd_fornecedor
  LEFT JOIN tb_banco_documento_pagamento bd ON bd.cd_banco = v_cd_banco AND bd.cd_tipo_documento = cp.cd_tipo_documento
  WHERE d.cd_remessa_pagamento = p_cd_remessa_pagamento AND d.fg_liberado = 0
  ORDER BY cd_segmento_registro, pa.dt_parcela, d.cd_conta_pagar_parcela;
  UPDATE tb_remessa_pagamento SET ind_status_remessa_pagamento = 2, dt_alteracao = NOW() WHERE cd_remessa_pagamento = p_cd_remessa_pagamento;
END$$

-- clsRemessaPagamento.GeraDadosRemessa, one procedure a bank: Santander (033, this one), Banco do Brasil, Bradesco
-- (Multipag), BTG Pactual (208) and Banco Inter (077), each with the file and lot layout versions of its manual.
CREATE OR REPLACE PROCEDURE pr_dados_remessa_pagamento(IN p_cd_remessa_pagamento INT, IN p_cd_usuario INT)
BEGIN
  CALL pr_dados_remessa_pagamento_banco(p_cd_remessa_pagamento, '033', '060', '031', '00000');
END$$

CREATE OR REPLACE PROCEDURE pr_dados_remessa_pagamento_bb(IN p_cd_remessa_pagamento INT, IN p_cd_usuario INT)
BEGIN
  CALL pr_dados_remessa_pagamento_banco(p_cd_remessa_pagamento, '001', '030', '031', '00000');
END$$

CREATE OR REPLACE PROCEDURE pr_dados_remessa_pagamento_bradesco(IN p_cd_remessa_pagamento INT, IN p_cd_usuario INT)
BEGIN
  CALL pr_dados_remessa_pagamento_banco(p_cd_remessa_pagamento, '237', '089', '045', '01600');
END$$

CREATE OR REPLACE PROCEDURE pr_dados_remessa_pagamento_btg(IN p_cd_remessa_pagamento INT, IN p_cd_usuario INT)
BEGIN
  CALL pr_dados_remessa_pagamento_banco(p_cd_remessa_pagamento, '208', '089', '045', '00000');
END$$

CREATE OR REPLACE PROCEDURE pr_dados_remessa_pagamento_banco_inter(IN p_cd_remessa_pagamento INT, IN p_cd_usuario INT)
BEGIN
  CALL pr_dados_remessa_pagamento_banco(p_cd_remessa_pagamento, '077', '107', '046', '01600');
END$$

-- One document of the bank's return: what it said is kept with the remittance's document (the payable instalment
-- sent as document number, or the one whose bar code was paid); an occurrence starting "00" (paid) settles the
-- instalment with the date, value, authentication and protocol returned.
CREATE OR REPLACE PROCEDURE pr_dados_remessa_pagamento_liquidacao(IN p_cd_remessa_pagamento INT, IN p_ds_segmento VARCHAR(1),
  IN p_nr_inscricao_destinatario VARCHAR(20), IN p_nr_documento VARCHAR(30), IN p_nr_nosso_numero VARCHAR(30), IN p_dt_pagamento DATETIME,
  IN p_vlr_pagamento DECIMAL(18,2), IN p_ds_codigo_barras VARCHAR(60), IN p_ds_autenticacao VARCHAR(100), IN p_ds_protocolo VARCHAR(50),
  IN p_ds_ocorrencias VARCHAR(50), IN p_cd_usuario INT)
BEGIN
  DECLARE v_parcela INT DEFAULT (SELECT d.cd_conta_pagar_parcela FROM tb_remessa_pagamento_documento d
    JOIN tb_conta_pagar_parcela pa ON pa.cd_conta_pagar_parcela = d.cd_conta_pagar_parcela
    WHERE d.cd_remessa_pagamento = p_cd_remessa_pagamento
      AND (d.cd_conta_pagar_parcela = CAST(NULLIF(REGEXP_REPLACE(IFNULL(p_nr_documento, ''), '[^0-9]', ''), '') AS UNSIGNED)
           OR (IFNULL(p_ds_codigo_barras, '') <> '' AND pa.ds_codigo_barras = p_ds_codigo_barras))
    ORDER BY d.cd_conta_pagar_parcela LIMIT 1);
  IF v_parcela IS NULL THEN
    SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = 'Documento do retorno não pertence à remessa.';
  END IF;
  UPDATE tb_remessa_pagamento_documento SET ds_segmento = p_ds_segmento, dt_liquidacao = p_dt_pagamento,
    vlr_liquidacao = IF(p_vlr_pagamento < 0, NULL, p_vlr_pagamento), ds_autenticacao = p_ds_autenticacao, ds_protocolo = p_ds_protocolo,
    ds_ocorrencias = p_ds_ocorrencias
  WHERE cd_remessa_pagamento = p_cd_remessa_pagamento AND cd_conta_pagar_parcela = v_parcela;
  IF LEFT(IFNULL(p_ds_ocorrencias, ''), 2) = '00' THEN
    UPDATE tb_conta_pagar_parcela SET ind_recebido = 1, dt_pagamento = p_dt_pagamento,
      vlr_pago = IF(p_vlr_pagamento < 0, vlr_parcela, p_vlr_pagamento), ds_autentificacao_pagamento = p_ds_autenticacao,
      ds_protocolo_pagamento = p_ds_protocolo, nr_nosso_numero = IFNULL(NULLIF(p_nr_nosso_numero, ''), nr_nosso_numero)
    WHERE cd_conta_pagar_parcela = v_parcela;
  END IF;
END$$

DELIMITER ;
