-- Company database procedures of the commercial area: customers (clsCliente), the domain tables read through
-- clsDominioBase (pr_X_seleciona / _seleciona_paginada / _inclui / _altera / _exclui for the tables of
-- tabelas.comercial.sql), suppliers, carriers, account executives, representatives and sales routes.
DELIMITER $$
-- clsDominioBase(Tipodominio) for tb_tipo_cliente: description matched by prefix.
CREATE OR REPLACE PROCEDURE pr_tipo_cliente_seleciona(IN p_codigo INT, IN p_descricao VARCHAR(100))
BEGIN
  SELECT t.cd_tipo_cliente, t.ds_tipo_cliente FROM tb_tipo_cliente t
  WHERE (p_codigo IS NULL OR t.cd_tipo_cliente = p_codigo)
    AND (p_descricao IS NULL OR t.ds_tipo_cliente LIKE CONCAT(p_descricao, '%'))
  ORDER BY t.ds_tipo_cliente;
END$$

CREATE OR REPLACE PROCEDURE pr_tipo_cliente_seleciona_paginada(IN p_codigo INT, IN p_descricao VARCHAR(100), IN p_page INT,
  IN p_pagecount INT, IN p_sortexpression VARCHAR(100))
BEGIN
  DECLARE v_tamanho INT DEFAULT IFNULL(NULLIF(p_pagecount, 0), 1000000);
  DECLARE v_inicio INT DEFAULT (GREATEST(IFNULL(p_page, 1), 1) - 1) * v_tamanho;
  SELECT t.cd_tipo_cliente, t.ds_tipo_cliente FROM tb_tipo_cliente t
  WHERE (p_codigo IS NULL OR t.cd_tipo_cliente = p_codigo)
    AND (p_descricao IS NULL OR t.ds_tipo_cliente LIKE CONCAT(p_descricao, '%'))
  ORDER BY t.ds_tipo_cliente LIMIT v_inicio, v_tamanho;
  SELECT CAST(COUNT(*) AS SIGNED) AS nr_total FROM tb_tipo_cliente t
  WHERE (p_codigo IS NULL OR t.cd_tipo_cliente = p_codigo)
    AND (p_descricao IS NULL OR t.ds_tipo_cliente LIKE CONCAT(p_descricao, '%'));
END$$

CREATE OR REPLACE PROCEDURE pr_tipo_cliente_inclui(IN p_descricao VARCHAR(100), IN p_cd_usuario INT)
BEGIN
  INSERT INTO tb_tipo_cliente (ds_tipo_cliente, cd_usuario_inclusao) VALUES (p_descricao, p_cd_usuario);
  SELECT LAST_INSERT_ID() AS cd_tipo_cliente;
END$$

CREATE OR REPLACE PROCEDURE pr_tipo_cliente_altera(IN p_codigo INT, IN p_descricao VARCHAR(100), IN p_cd_usuario INT)
BEGIN
  UPDATE tb_tipo_cliente SET ds_tipo_cliente = p_descricao WHERE cd_tipo_cliente = p_codigo;
END$$

CREATE OR REPLACE PROCEDURE pr_tipo_cliente_exclui(IN p_codigo INT, IN p_cd_usuario INT)
BEGIN
  DELETE FROM tb_tipo_cliente WHERE cd_tipo_cliente = p_codigo;
END$$

-- clsDominioBase(Tipodominio) for tb_regiao: description matched by prefix.
CREATE OR REPLACE PROCEDURE pr_regiao_seleciona(IN p_codigo INT, IN p_descricao VARCHAR(100))
BEGIN
  SELECT t.cd_regiao, t.ds_regiao FROM tb_regiao t
  WHERE (p_codigo IS NULL OR t.cd_regiao = p_codigo)
    AND (p_descricao IS NULL OR t.ds_regiao LIKE CONCAT(p_descricao, '%'))
  ORDER BY t.ds_regiao;
END$$

CREATE OR REPLACE PROCEDURE pr_regiao_seleciona_paginada(IN p_codigo INT, IN p_descricao VARCHAR(100), IN p_page INT,
  IN p_pagecount INT, IN p_sortexpression VARCHAR(100))
BEGIN
  DECLARE v_tamanho INT DEFAULT IFNULL(NULLIF(p_pagecount, 0), 1000000);
  DECLARE v_inicio INT DEFAULT (GREATEST(IFNULL(p_page, 1), 1) - 1) * v_tamanho;
  SELECT t.cd_regiao, t.ds_regiao FROM tb_regiao t
  WHERE (p_codigo IS NULL OR t.cd_regiao = p_codigo)
    AND (p_descricao IS NULL OR t.ds_regiao LIKE CONCAT(p_descricao, '%'))
  ORDER BY t.ds_regiao LIMIT v_inicio, v_tamanho;
  SELECT CAST(COUNT(*) AS SIGNED) AS nr_total FROM tb_regiao t
  WHERE (p_codigo IS NULL OR t.cd_regiao = p_codigo)
    AND (p_descricao IS NULL OR t.ds_regiao LIKE CONCAT(p_descricao, '%'));
END$$

CREATE OR REPLACE PROCEDURE pr_regiao_inclui(IN p_descricao VARCHAR(100), IN p_cd_usuario INT)
BEGIN
  INSERT INTO tb_regiao (ds_regiao, cd_usuario_inclusao) VALUES (p_descricao, p_cd_usuario);
  SELECT LAST_INSERT_ID() AS cd_regiao;
END$$

CREATE OR REPLACE PROCEDURE pr_regiao_altera(IN p_codigo INT, IN p_descricao VARCHAR(100), IN p_cd_usuario INT)
BEGIN
  UPDATE tb_regiao SET ds_regiao = p_descricao WHERE cd_regiao = p_codigo;
END$$

CREATE OR REPLACE PROCEDURE pr_regiao_exclui(IN p_codigo INT, IN p_cd_usuario INT)
BEGIN
  DELETE FROM tb_regiao WHERE cd_regiao = p_codigo;
END$$

-- clsDominioBase(Tipodominio) for tb_condicao_faturamento: description matched by prefix; clsECommerce's listing
-- also sends a customer, whose own term it keeps (NULL: any).
CREATE OR REPLACE PROCEDURE pr_condicao_faturamento_seleciona(IN p_codigo INT, IN p_descricao VARCHAR(100), IN p_cd_cliente INT)
BEGIN
  SELECT t.cd_condicao_faturamento, t.ds_condicao_faturamento FROM tb_condicao_faturamento t
  WHERE (p_codigo IS NULL OR t.cd_condicao_faturamento = p_codigo)
    AND (p_descricao IS NULL OR t.ds_condicao_faturamento LIKE CONCAT(p_descricao, '%'))
    AND (p_cd_cliente IS NULL OR EXISTS (SELECT 1 FROM tb_cliente c WHERE c.cd_cliente = p_cd_cliente AND c.cd_condicao_faturamento = t.cd_condicao_faturamento))
  ORDER BY t.ds_condicao_faturamento;
END$$

CREATE OR REPLACE PROCEDURE pr_condicao_faturamento_seleciona_paginada(IN p_codigo INT, IN p_descricao VARCHAR(100), IN p_page INT,
  IN p_pagecount INT, IN p_sortexpression VARCHAR(100))
BEGIN
  DECLARE v_tamanho INT DEFAULT IFNULL(NULLIF(p_pagecount, 0), 1000000);
  DECLARE v_inicio INT DEFAULT (GREATEST(IFNULL(p_page, 1), 1) - 1) * v_tamanho;
  SELECT t.cd_condicao_faturamento, t.ds_condicao_faturamento FROM tb_condicao_faturamento t
  WHERE (p_codigo IS NULL OR t.cd_condicao_faturamento = p_codigo)
    AND (p_descricao IS NULL OR t.ds_condicao_faturamento LIKE CONCAT(p_descricao, '%'))
  ORDER BY t.ds_condicao_faturamento LIMIT v_inicio, v_tamanho;
  SELECT CAST(COUNT(*) AS SIGNED) AS nr_total FROM tb_condicao_faturamento t
  WHERE (p_codigo IS NULL OR t.cd_condicao_faturamento = p_codigo)
    AND (p_descricao IS NULL OR t.ds_condicao_faturamento LIKE CONCAT(p_descricao, '%'));
END$$

CREATE OR REPLACE PROCEDURE pr_condicao_faturamento_inclui(IN p_descricao VARCHAR(100), IN p_cd_usuario INT)
BEGIN
  INSERT INTO tb_condicao_faturamento (ds_condicao_faturamento, cd_usuario_inclusao) VALUES (p_descricao, p_cd_usuario);
  SELECT LAST_INSERT_ID() AS cd_condicao_faturamento;
END$$

CREATE OR REPLACE PROCEDURE pr_condicao_faturamento_altera(IN p_codigo INT, IN p_descricao VARCHAR(100), IN p_cd_usuario INT)
BEGIN
  UPDATE tb_condicao_faturamento SET ds_condicao_faturamento = p_descricao WHERE cd_condicao_faturamento = p_codigo;
END$$

CREATE OR REPLACE PROCEDURE pr_condicao_faturamento_exclui(IN p_codigo INT, IN p_cd_usuario INT)
BEGIN
  DELETE FROM tb_condicao_faturamento WHERE cd_condicao_faturamento = p_codigo;
END$$

-- clsCliente: the customer row (dado_cliente), its addresses (enderecos, through pr_xml_enderecos_grava) and its
-- account executives (executivo_conta); returns the customer's code.
CREATE OR REPLACE PROCEDURE pr_cliente_grava(IN p_xml LONGTEXT, IN p_cd_usuario INT, INOUT p_cd_cliente INT)
BEGIN
  DECLARE i INT DEFAULT 1;
  DECLARE n INT;
  IF p_cd_cliente IS NULL THEN
    INSERT INTO tb_cliente (cd_usuario_inclusao) VALUES (p_cd_usuario);
    SET p_cd_cliente = LAST_INSERT_ID();
  END IF;
  UPDATE tb_cliente c SET
    c.ds_razao_social = NULLIF(fn_xml_texto(p_xml, '/xml/dados_cliente/dado_cliente/@ds_razao_social'), ''),
    c.ds_nome_fantasia = NULLIF(fn_xml_texto(p_xml, '/xml/dados_cliente/dado_cliente/@ds_nome_fantasia'), ''),
    c.ds_web_site = NULLIF(fn_xml_texto(p_xml, '/xml/dados_cliente/dado_cliente/@ds_web_site'), ''),
    c.nr_cnpj = NULLIF(fn_xml_texto(p_xml, '/xml/dados_cliente/dado_cliente/@nr_cnpj'), ''),
    c.nr_cpf = NULLIF(fn_xml_texto(p_xml, '/xml/dados_cliente/dado_cliente/@nr_cpf'), ''),
    c.nr_inscricao_estadual = NULLIF(fn_xml_texto(p_xml, '/xml/dados_cliente/dado_cliente/@nr_inscricao_estadual'), ''),
    c.nr_inscricao_municipal = NULLIF(fn_xml_texto(p_xml, '/xml/dados_cliente/dado_cliente/@nr_inscricao_municipal'), ''),
    c.nr_inscricao_suframa = NULLIF(fn_xml_texto(p_xml, '/xml/dados_cliente/dado_cliente/@nr_inscricao_suframa'), ''),
    c.ds_observacoes = NULLIF(fn_xml_texto(p_xml, '/xml/dados_cliente/dado_cliente/@ds_observacoes'), ''),
    c.nr_fornecimento = NULLIF(fn_xml_texto(p_xml, '/xml/dados_cliente/dado_cliente/@nr_fornecimento'), ''),
    c.cd_transportadora = NULLIF(fn_xml_texto(p_xml, '/xml/dados_cliente/dado_cliente/@cd_transportadora'), ''),
    c.cd_regiao = NULLIF(fn_xml_texto(p_xml, '/xml/dados_cliente/dado_cliente/@cd_regiao'), ''),
    c.cd_tipo_cliente = NULLIF(fn_xml_texto(p_xml, '/xml/dados_cliente/dado_cliente/@cd_tipo_cliente'), ''),
    c.cd_grupo_cliente = NULLIF(fn_xml_texto(p_xml, '/xml/dados_cliente/dado_cliente/@cd_grupo_cliente'), ''),
    c.cd_condicao_faturamento = NULLIF(fn_xml_texto(p_xml, '/xml/dados_cliente/dado_cliente/@cd_condicao_faturamento'), ''),
    c.ind_tipo_dolar = NULLIF(fn_xml_texto(p_xml, '/xml/dados_cliente/dado_cliente/@ind_tipo_dolar'), ''),
    c.nr_dia_faturamento = NULLIF(fn_xml_texto(p_xml, '/xml/dados_cliente/dado_cliente/@nr_dia_faturamento'), ''),
    c.cd_banco = NULLIF(fn_xml_texto(p_xml, '/xml/dados_cliente/dado_cliente/@cd_banco'), ''),
    c.cd_pais = NULLIF(fn_xml_texto(p_xml, '/xml/dados_cliente/dado_cliente/@cd_pais'), ''),
    c.nr_cnae = NULLIF(fn_xml_texto(p_xml, '/xml/dados_cliente/dado_cliente/@nr_cnae'), ''),
    c.cd_bandeira = NULLIF(fn_xml_texto(p_xml, '/xml/dados_cliente/dado_cliente/@cd_bandeira'), ''),
    c.ind_tipo = NULLIF(fn_xml_texto(p_xml, '/xml/dados_cliente/dado_cliente/@ind_tipo'), ''),
    c.ind_indexado = NULLIF(fn_xml_texto(p_xml, '/xml/dados_cliente/dado_cliente/@ind_indexado'), ''),
    c.ind_atividade = NULLIF(fn_xml_texto(p_xml, '/xml/dados_cliente/dado_cliente/@ind_atividade'), ''),
    c.cd_conta_contabil = NULLIF(fn_xml_texto(p_xml, '/xml/dados_cliente/dado_cliente/@cd_conta_contabil'), ''),
    c.vlr_dolar = NULLIF(fn_xml_texto(p_xml, '/xml/dados_cliente/dado_cliente/@vlr_dolar'), ''),
    c.vlr_encargos = NULLIF(fn_xml_texto(p_xml, '/xml/dados_cliente/dado_cliente/@vlr_encargos'), ''),
    c.nr_perc_desconto = NULLIF(fn_xml_texto(p_xml, '/xml/dados_cliente/dado_cliente/@nr_perc_desconto'), ''),
    c.nr_perc_desconto_ate_vencimento = NULLIF(fn_xml_texto(p_xml, '/xml/dados_cliente/dado_cliente/@nr_perc_desconto_ate_vencimento'), ''),
    c.ind_apuracao_fiscal = NULLIF(fn_xml_texto(p_xml, '/xml/dados_cliente/dado_cliente/@ind_apuracao_fiscal'), ''),
    c.fg_terceirista = IFNULL(NULLIF(fn_xml_texto(p_xml, '/xml/dados_cliente/dado_cliente/@fg_terceirista'), ''), 0),
    c.fg_isento_ipi = IFNULL(NULLIF(fn_xml_texto(p_xml, '/xml/dados_cliente/dado_cliente/@fg_isento_ipi'), ''), 0),
    c.fg_isento_icms = IFNULL(NULLIF(fn_xml_texto(p_xml, '/xml/dados_cliente/dado_cliente/@fg_isento_icms'), ''), 0),
    c.fg_credito_verificado = IFNULL(NULLIF(fn_xml_texto(p_xml, '/xml/dados_cliente/dado_cliente/@fg_credito_verificado'), ''), 0),
    c.fg_credito_aprovado = IFNULL(NULLIF(fn_xml_texto(p_xml, '/xml/dados_cliente/dado_cliente/@fg_credito_aprovado'), ''), 0),
    c.fg_gera_boleto_bancario = IFNULL(NULLIF(fn_xml_texto(p_xml, '/xml/dados_cliente/dado_cliente/@fg_gera_boleto_bancario'), ''), 0),
    c.fg_utiliza_estoque_terceirista = IFNULL(NULLIF(fn_xml_texto(p_xml, '/xml/dados_cliente/dado_cliente/@fg_utiliza_estoque_terceirista'), ''), 0),
    c.fg_puxada = IFNULL(NULLIF(fn_xml_texto(p_xml, '/xml/dados_cliente/dado_cliente/@fg_puxada'), ''), 0),
    c.fg_retencao = IFNULL(NULLIF(fn_xml_texto(p_xml, '/xml/dados_cliente/dado_cliente/@fg_retencao'), ''), 0),
    c.fg_laudo = IFNULL(NULLIF(fn_xml_texto(p_xml, '/xml/dados_cliente/dado_cliente/@fg_laudo'), ''), 0),
    c.fg_pre_faturamento = IFNULL(NULLIF(fn_xml_texto(p_xml, '/xml/dados_cliente/dado_cliente/@fg_pre_faturamento'), ''), 0),
    c.fg_tipo_frete = IFNULL(NULLIF(fn_xml_texto(p_xml, '/xml/dados_cliente/dado_cliente/@fg_tipo_frete'), ''), 0),
    c.fg_venda_consumo = IFNULL(NULLIF(fn_xml_texto(p_xml, '/xml/dados_cliente/dado_cliente/@fg_venda_consumo'), ''), 0),
    c.fg_faturamento_mes_subsequente = IFNULL(NULLIF(fn_xml_texto(p_xml, '/xml/dados_cliente/dado_cliente/@fg_faturamento_mes_subsequente'), ''), 0),
    c.fg_nao_contribuinte_icms = IFNULL(NULLIF(fn_xml_texto(p_xml, '/xml/dados_cliente/dado_cliente/@fg_nao_contribuinte_icms'), ''), 0),
    c.fg_ativo = IFNULL(NULLIF(fn_xml_texto(p_xml, '/xml/dados_cliente/dado_cliente/@fg_ativo'), ''), 0),
    c.fg_efetua_desconto_st_ipi = IFNULL(NULLIF(fn_xml_texto(p_xml, '/xml/dados_cliente/dado_cliente/@fg_efetua_desconto_st_ipi'), ''), 0),
    c.fg_envia_protesto = IFNULL(NULLIF(fn_xml_texto(p_xml, '/xml/dados_cliente/dado_cliente/@fg_envia_protesto'), ''), 0),
    c.fg_utiliza_controle_b2b = IFNULL(NULLIF(fn_xml_texto(p_xml, '/xml/dados_cliente/dado_cliente/@fg_utiliza_controle_b2b'), ''), 0)
  WHERE c.cd_cliente = p_cd_cliente;
  CALL pr_xml_enderecos_grava(p_xml, '/xml/dados_cliente/enderecos/endereco', 'cliente', p_cd_cliente);
  DELETE FROM tb_cliente_executivo_conta WHERE tb_cliente_executivo_conta.cd_cliente = p_cd_cliente;
  SET n = fn_xml_texto(p_xml, 'count(/xml/dados_cliente/executivo_conta)');
  WHILE i <= n DO
    INSERT INTO tb_cliente_executivo_conta (cd_cliente, cd_executivo_conta, nr_perc_comissao)
    VALUES (p_cd_cliente, fn_xml_texto(p_xml, CONCAT('/xml/dados_cliente/executivo_conta[', i, ']/@cd_executivo_conta')),
      NULLIF(fn_xml_texto(p_xml, CONCAT('/xml/dados_cliente/executivo_conta[', i, ']/@nr_perc_comissao')), ''));
    SET i = i + 1;
  END WHILE;
END$$

CREATE OR REPLACE PROCEDURE pr_cliente_inclui(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE v_cd INT DEFAULT NULL;
  CALL pr_cliente_grava(p_xml, p_cd_usuario, v_cd);
  SELECT v_cd AS cd_cliente;
END$$

CREATE OR REPLACE PROCEDURE pr_cliente_altera(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE v_cd INT DEFAULT NULLIF(fn_xml_texto(p_xml, '/xml/dados_cliente/dado_cliente/@cd_cliente'), '');
  CALL pr_cliente_grava(p_xml, p_cd_usuario, v_cd);
END$$

CREATE OR REPLACE PROCEDURE pr_cliente_exclui(IN p_cd_cliente INT, IN p_cd_usuario INT)
BEGIN
  CALL pr_xml_enderecos_grava('<xml/>', '/xml/endereco', 'cliente', p_cd_cliente);
  DELETE FROM tb_cliente_executivo_conta WHERE tb_cliente_executivo_conta.cd_cliente = p_cd_cliente;
  DELETE FROM tb_cliente WHERE tb_cliente.cd_cliente = p_cd_cliente;
END$$

-- Customers matching the filters (Tables[0], cd_cliente first), their addresses (Tables[1]) and account
-- executives (Tables[2]). Texts match by part; a false terceirista flag filters nothing.
CREATE OR REPLACE PROCEDURE pr_cliente_seleciona(IN p_cd_cliente INT, IN p_ds_razao_social VARCHAR(200),
  IN p_ds_nome_fantasia VARCHAR(200), IN p_ds_nome_contato VARCHAR(200), IN p_nr_cpf VARCHAR(200), IN p_nr_cnpj VARCHAR(200),
  IN p_cd_tipo_cliente INT, IN p_ind_terceirista TINYINT(1), IN p_cd_executivo_conta INT)
BEGIN
  DROP TEMPORARY TABLE IF EXISTS tmp_cliente;
  CREATE TEMPORARY TABLE tmp_cliente AS
    SELECT c.cd_cliente FROM tb_cliente c
    WHERE (p_cd_cliente IS NULL OR c.cd_cliente = p_cd_cliente)
      AND (p_ds_razao_social IS NULL OR c.ds_razao_social LIKE CONCAT('%', p_ds_razao_social, '%'))
      AND (p_ds_nome_fantasia IS NULL OR c.ds_nome_fantasia LIKE CONCAT('%', p_ds_nome_fantasia, '%'))
      AND (p_ds_nome_contato IS NULL OR EXISTS (SELECT 1 FROM tb_endereco e JOIN tb_pessoa p ON p.cd_endereco = e.cd_endereco
           WHERE e.ds_dono = 'cliente' AND e.cd_dono = c.cd_cliente AND p.ds_nome LIKE CONCAT('%', p_ds_nome_contato, '%')))
      AND (p_nr_cpf IS NULL OR c.nr_cpf = p_nr_cpf)
      AND (p_nr_cnpj IS NULL OR c.nr_cnpj = p_nr_cnpj)
      AND (p_cd_tipo_cliente IS NULL OR c.cd_tipo_cliente = p_cd_tipo_cliente)
      AND (IFNULL(p_ind_terceirista, 0) = 0 OR c.fg_terceirista = 1)
      AND (p_cd_executivo_conta IS NULL OR EXISTS (SELECT 1 FROM tb_cliente_executivo_conta ce
           WHERE ce.cd_cliente = c.cd_cliente AND ce.cd_executivo_conta = p_cd_executivo_conta));
  SELECT c.*, tc.ds_tipo_cliente, gc.ds_grupo_cliente, r.ds_regiao, cf.ds_condicao_faturamento
  FROM tmp_cliente x JOIN tb_cliente c ON c.cd_cliente = x.cd_cliente
  LEFT JOIN tb_tipo_cliente tc ON tc.cd_tipo_cliente = c.cd_tipo_cliente
  LEFT JOIN tb_grupo_cliente gc ON gc.cd_grupo_cliente = c.cd_grupo_cliente
  LEFT JOIN tb_regiao r ON r.cd_regiao = c.cd_regiao
  LEFT JOIN tb_condicao_faturamento cf ON cf.cd_condicao_faturamento = c.cd_condicao_faturamento
  ORDER BY c.cd_cliente;
  SELECT e.cd_endereco, e.cd_dono AS cd_cliente FROM tmp_cliente x
  JOIN tb_endereco e ON e.ds_dono = 'cliente' AND e.cd_dono = x.cd_cliente ORDER BY e.cd_endereco;
  SELECT ce.cd_cliente, ce.cd_executivo_conta, p.ds_nome AS ds_nome_executivo_conta, ce.nr_perc_comissao
  FROM tmp_cliente x JOIN tb_cliente_executivo_conta ce ON ce.cd_cliente = x.cd_cliente
  LEFT JOIN tb_usuario u ON u.cd_usuario = ce.cd_executivo_conta LEFT JOIN tb_pessoa p ON p.cd_pessoa = u.cd_pessoa;
END$$

-- Paged search (the interface's three paged overloads share this parameter list).
CREATE OR REPLACE PROCEDURE pr_cliente_seleciona_paginada(IN p_ds_razao_social VARCHAR(200), IN p_ds_nome_fantasia VARCHAR(200),
  IN p_ds_nome_contato VARCHAR(200), IN p_nr_cpf VARCHAR(200), IN p_nr_cnpj VARCHAR(200), IN p_cd_tipo_cliente INT,
  IN p_ind_terceirista TINYINT(1), IN p_cd_executivo_conta INT, IN p_fg_ativo TINYINT(1), IN p_cd_cliente INT, IN p_ind_tipo INT,
  IN p_ds_rg VARCHAR(50), IN p_cd_cliente_de INT, IN p_cd_cliente_ate INT, IN p_ds_identificacao VARCHAR(200), IN p_page INT,
  IN p_pagecount INT, IN p_sortexpression VARCHAR(100))
BEGIN
  DECLARE v_tamanho INT DEFAULT IFNULL(NULLIF(p_pagecount, 0), 1000000);
  DECLARE v_inicio INT DEFAULT (GREATEST(IFNULL(p_page, 1), 1) - 1) * v_tamanho;
  DROP TEMPORARY TABLE IF EXISTS tmp_cliente_pagina;
  CREATE TEMPORARY TABLE tmp_cliente_pagina AS
    SELECT c.cd_cliente, c.ds_razao_social, c.ds_nome_fantasia, c.nr_cnpj, c.nr_cpf, c.nr_inscricao_estadual,
           c.cd_tipo_cliente, tc.ds_tipo_cliente, c.fg_ativo
    FROM tb_cliente c LEFT JOIN tb_tipo_cliente tc ON tc.cd_tipo_cliente = c.cd_tipo_cliente
    WHERE (p_cd_cliente IS NULL OR c.cd_cliente = p_cd_cliente)
      AND (p_cd_cliente_de IS NULL OR c.cd_cliente >= p_cd_cliente_de)
      AND (p_cd_cliente_ate IS NULL OR c.cd_cliente <= p_cd_cliente_ate)
      AND (p_ds_razao_social IS NULL OR c.ds_razao_social LIKE CONCAT('%', p_ds_razao_social, '%'))
      AND (p_ds_nome_fantasia IS NULL OR c.ds_nome_fantasia LIKE CONCAT('%', p_ds_nome_fantasia, '%'))
      AND (p_ds_identificacao IS NULL OR c.ds_razao_social LIKE CONCAT('%', p_ds_identificacao, '%')
           OR c.ds_nome_fantasia LIKE CONCAT('%', p_ds_identificacao, '%') OR c.nr_cnpj = p_ds_identificacao OR c.nr_cpf = p_ds_identificacao)
      AND (p_ds_nome_contato IS NULL OR EXISTS (SELECT 1 FROM tb_endereco e JOIN tb_pessoa p ON p.cd_endereco = e.cd_endereco
           WHERE e.ds_dono = 'cliente' AND e.cd_dono = c.cd_cliente AND p.ds_nome LIKE CONCAT('%', p_ds_nome_contato, '%')))
      AND (p_ds_rg IS NULL OR EXISTS (SELECT 1 FROM tb_endereco e JOIN tb_pessoa p ON p.cd_endereco = e.cd_endereco
           WHERE e.ds_dono = 'cliente' AND e.cd_dono = c.cd_cliente AND p.ds_rg = p_ds_rg))
      AND (p_nr_cpf IS NULL OR c.nr_cpf = p_nr_cpf)
      AND (p_nr_cnpj IS NULL OR c.nr_cnpj = p_nr_cnpj)
      AND (p_cd_tipo_cliente IS NULL OR c.cd_tipo_cliente = p_cd_tipo_cliente)
      AND (IFNULL(p_ind_terceirista, 0) = 0 OR c.fg_terceirista = 1)
      AND (p_fg_ativo IS NULL OR c.fg_ativo = p_fg_ativo)
      AND (p_ind_tipo IS NULL OR c.ind_tipo = p_ind_tipo)
      AND (p_cd_executivo_conta IS NULL OR EXISTS (SELECT 1 FROM tb_cliente_executivo_conta ce
           WHERE ce.cd_cliente = c.cd_cliente AND ce.cd_executivo_conta = p_cd_executivo_conta));
  SELECT * FROM tmp_cliente_pagina ORDER BY ds_razao_social, cd_cliente LIMIT v_inicio, v_tamanho;
  SELECT CAST(COUNT(*) AS SIGNED) AS nr_total FROM tmp_cliente_pagina;
END$$

-- Customers of the logged user's account (when the flag is set), else all.
CREATE OR REPLACE PROCEDURE pr_cliente_executivo_seleciona(IN p_bit_filtra_executivo TINYINT(1), IN p_cd_usuario INT)
BEGIN
  SELECT c.cd_cliente, c.ds_razao_social, c.ds_nome_fantasia FROM tb_cliente c
  WHERE IFNULL(p_bit_filtra_executivo, 0) = 0 OR EXISTS (SELECT 1 FROM tb_cliente_executivo_conta ce
        WHERE ce.cd_cliente = c.cd_cliente AND ce.cd_executivo_conta = p_cd_usuario)
  ORDER BY c.ds_razao_social;
END$$


-- clsTransportadora: the carrier row, its addresses (owner 'transportadora'), freight rows, plates, drivers and
-- goods codes (each list replaced by the one sent).
CREATE OR REPLACE PROCEDURE pr_transportadora_grava(IN p_xml LONGTEXT, IN p_cd_usuario INT, INOUT p_cd INT)
BEGIN
  DECLARE i INT DEFAULT 1;
  DECLARE n INT;
  IF p_cd IS NULL THEN
    INSERT INTO tb_transportadora (cd_usuario_inclusao) VALUES (p_cd_usuario);
    SET p_cd = LAST_INSERT_ID();
  END IF;
  UPDATE tb_transportadora c SET
    c.ds_razao_social = NULLIF(fn_xml_texto(p_xml, '/xml/dados_transportadora/dado_transportadora/@ds_razao_social'), ''),
    c.ds_nome_fantasia = NULLIF(fn_xml_texto(p_xml, '/xml/dados_transportadora/dado_transportadora/@ds_nome_fantasia'), ''),
    c.nr_inscricao_estadual = NULLIF(fn_xml_texto(p_xml, '/xml/dados_transportadora/dado_transportadora/@nr_inscricao_estadual'), ''),
    c.nr_cnpj = NULLIF(fn_xml_texto(p_xml, '/xml/dados_transportadora/dado_transportadora/@nr_cnpj'), ''),
    c.nr_cpf = NULLIF(fn_xml_texto(p_xml, '/xml/dados_transportadora/dado_transportadora/@nr_cpf'), ''),
    c.nr_ddd_1 = NULLIF(fn_xml_texto(p_xml, '/xml/dados_transportadora/dado_transportadora/@nr_ddd_1'), ''),
    c.nr_ddd_2 = NULLIF(fn_xml_texto(p_xml, '/xml/dados_transportadora/dado_transportadora/@nr_ddd_2'), ''),
    c.nr_telefone_1 = NULLIF(fn_xml_texto(p_xml, '/xml/dados_transportadora/dado_transportadora/@nr_telefone_1'), ''),
    c.nr_telefone_2 = NULLIF(fn_xml_texto(p_xml, '/xml/dados_transportadora/dado_transportadora/@nr_telefone_2'), ''),
    c.ds_nome_contato = NULLIF(fn_xml_texto(p_xml, '/xml/dados_transportadora/dado_transportadora/@ds_nome_contato'), ''),
    c.nr_rntc = NULLIF(fn_xml_texto(p_xml, '/xml/dados_transportadora/dado_transportadora/@nr_rntc'), ''),
    c.cd_pais = NULLIF(fn_xml_texto(p_xml, '/xml/dados_transportadora/dado_transportadora/@cd_pais'), ''),
    c.fg_caminhao = IFNULL(NULLIF(fn_xml_texto(p_xml, '/xml/dados_transportadora/dado_transportadora/@fg_caminhao'), ''), 0),
    c.ds_placa = NULLIF(fn_xml_texto(p_xml, '/xml/dados_transportadora/dado_transportadora/@ds_placa'), ''),
    c.ds_placa_uf = NULLIF(fn_xml_texto(p_xml, '/xml/dados_transportadora/dado_transportadora/@ds_placa_uf'), ''),
    c.ds_email = NULLIF(fn_xml_texto(p_xml, '/xml/dados_transportadora/dado_transportadora/@ds_email'), ''),
    c.ds_observacao = NULLIF(fn_xml_texto(p_xml, '/xml/dados_transportadora/dado_transportadora/@ds_observacao'), ''),
    c.nr_cubagem_comprimento = NULLIF(fn_xml_texto(p_xml, '/xml/dados_transportadora/dado_transportadora/@nr_cubagem_comprimento'), ''),
    c.nr_cubagem_largura = NULLIF(fn_xml_texto(p_xml, '/xml/dados_transportadora/dado_transportadora/@nr_cubagem_largura'), ''),
    c.nr_cubagem_altura = NULLIF(fn_xml_texto(p_xml, '/xml/dados_transportadora/dado_transportadora/@nr_cubagem_altura'), ''),
    c.nr_carga_maxima = NULLIF(fn_xml_texto(p_xml, '/xml/dados_transportadora/dado_transportadora/@nr_carga_maxima'), ''),
    c.ds_licenca_policia_civil = NULLIF(fn_xml_texto(p_xml, '/xml/dados_transportadora/dado_transportadora/@ds_licenca_policia_civil'), ''),
    c.ds_licenca_policia_federal = NULLIF(fn_xml_texto(p_xml, '/xml/dados_transportadora/dado_transportadora/@ds_licenca_policia_federal'), ''),
    c.ds_licenca_exercito = NULLIF(fn_xml_texto(p_xml, '/xml/dados_transportadora/dado_transportadora/@ds_licenca_exercito'), ''),
    c.dt_validade_licenca_policia_civil = NULLIF(fn_xml_texto(p_xml, '/xml/dados_transportadora/dado_transportadora/@dt_validade_licenca_policia_civil'), ''),
    c.dt_validade_licenca_policia_federal = NULLIF(fn_xml_texto(p_xml, '/xml/dados_transportadora/dado_transportadora/@dt_validade_licenca_policia_federal'), ''),
    c.dt_validade_licenca_exercito = NULLIF(fn_xml_texto(p_xml, '/xml/dados_transportadora/dado_transportadora/@dt_validade_licenca_exercito'), '')
  WHERE c.cd_transportadora = p_cd;
  CALL pr_xml_enderecos_grava(p_xml, '/xml/dados_transportadora/enderecos/endereco', 'transportadora', p_cd);
  DELETE FROM tb_transportadora_frete WHERE tb_transportadora_frete.cd_transportadora = p_cd;
  SET i = 1;
  SET n = fn_xml_texto(p_xml, 'count(/xml/dados_transportadora/dados_transportadora_frete/dado_transportadora_frete)');
  WHILE i <= n DO
    INSERT INTO tb_transportadora_frete (cd_transportadora, cd_regiao, ind_tipo_modal, vlr_fator_cubagem, nr_faixa_cep_inicial, nr_faixa_cep_final, vlr_frete_peso, vlr_frete_cubado) VALUES (p_cd, NULLIF(fn_xml_texto(p_xml, CONCAT('/xml/dados_transportadora/dados_transportadora_frete/dado_transportadora_frete[', i, ']/@cd_regiao')), ''), NULLIF(fn_xml_texto(p_xml, CONCAT('/xml/dados_transportadora/dados_transportadora_frete/dado_transportadora_frete[', i, ']/@ind_tipo_modal')), ''), NULLIF(fn_xml_texto(p_xml, CONCAT('/xml/dados_transportadora/dados_transportadora_frete/dado_transportadora_frete[', i, ']/@vlr_fator_cubagem')), ''), NULLIF(fn_xml_texto(p_xml, CONCAT('/xml/dados_transportadora/dados_transportadora_frete/dado_transportadora_frete[', i, ']/@nr_faixa_cep_inicial')), ''), NULLIF(fn_xml_texto(p_xml, CONCAT('/xml/dados_transportadora/dados_transportadora_frete/dado_transportadora_frete[', i, ']/@nr_faixa_cep_final')), ''), NULLIF(fn_xml_texto(p_xml, CONCAT('/xml/dados_transportadora/dados_transportadora_frete/dado_transportadora_frete[', i, ']/@vlr_frete_peso')), ''), NULLIF(fn_xml_texto(p_xml, CONCAT('/xml/dados_transportadora/dados_transportadora_frete/dado_transportadora_frete[', i, ']/@vlr_frete_cubado')), ''));
    SET i = i + 1;
  END WHILE;
  DELETE FROM tb_transportadora_placa WHERE tb_transportadora_placa.cd_transportadora = p_cd;
  SET i = 1;
  SET n = fn_xml_texto(p_xml, 'count(/xml/dados_transportadora/dados_placa)');
  WHILE i <= n DO
    INSERT INTO tb_transportadora_placa (cd_transportadora, ds_placa, ds_uf, nr_rntc) VALUES (p_cd, NULLIF(fn_xml_texto(p_xml, CONCAT('/xml/dados_transportadora/dados_placa[', i, ']/@ds_placa')), ''), NULLIF(fn_xml_texto(p_xml, CONCAT('/xml/dados_transportadora/dados_placa[', i, ']/@ds_uf')), ''), NULLIF(fn_xml_texto(p_xml, CONCAT('/xml/dados_transportadora/dados_placa[', i, ']/@nr_rntc')), ''));
    SET i = i + 1;
  END WHILE;
  DELETE FROM tb_transportadora_motorista WHERE tb_transportadora_motorista.cd_transportadora = p_cd;
  SET i = 1;
  SET n = fn_xml_texto(p_xml, 'count(/xml/dados_transportadora/dados_motoristas)');
  WHILE i <= n DO
    INSERT INTO tb_transportadora_motorista (cd_transportadora, ds_nome_motorista, ds_email, nr_ddd_1, nr_telefone_1, nr_ddd_2, nr_telefone_2) VALUES (p_cd, NULLIF(fn_xml_texto(p_xml, CONCAT('/xml/dados_transportadora/dados_motoristas[', i, ']/@ds_nome_motorista')), ''), NULLIF(fn_xml_texto(p_xml, CONCAT('/xml/dados_transportadora/dados_motoristas[', i, ']/@ds_email')), ''), NULLIF(fn_xml_texto(p_xml, CONCAT('/xml/dados_transportadora/dados_motoristas[', i, ']/@nr_ddd_1')), ''), NULLIF(fn_xml_texto(p_xml, CONCAT('/xml/dados_transportadora/dados_motoristas[', i, ']/@nr_telefone_1')), ''), NULLIF(fn_xml_texto(p_xml, CONCAT('/xml/dados_transportadora/dados_motoristas[', i, ']/@nr_ddd_2')), ''), NULLIF(fn_xml_texto(p_xml, CONCAT('/xml/dados_transportadora/dados_motoristas[', i, ']/@nr_telefone_2')), ''));
    SET i = i + 1;
  END WHILE;
  DELETE FROM tb_transportadora_ncm WHERE tb_transportadora_ncm.cd_transportadora = p_cd;
  SET i = 1;
  SET n = fn_xml_texto(p_xml, 'count(/xml/dados_transportadora/dados_transportadora_ncm)');
  WHILE i <= n DO
    INSERT INTO tb_transportadora_ncm (cd_transportadora, cd_ncm, ds_ncm) VALUES (p_cd, NULLIF(fn_xml_texto(p_xml, CONCAT('/xml/dados_transportadora/dados_transportadora_ncm[', i, ']/@cd_ncm')), ''), NULLIF(fn_xml_texto(p_xml, CONCAT('/xml/dados_transportadora/dados_transportadora_ncm[', i, ']/@ds_ncm')), ''));
    SET i = i + 1;
  END WHILE;
END$$

CREATE OR REPLACE PROCEDURE pr_transportadora_inclui(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE v_cd INT DEFAULT NULL;
  CALL pr_transportadora_grava(p_xml, p_cd_usuario, v_cd);
  SELECT v_cd AS cd_transportadora;
END$$

CREATE OR REPLACE PROCEDURE pr_transportadora_altera(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE v_cd INT DEFAULT NULLIF(fn_xml_texto(p_xml, '/xml/dados_transportadora/dado_transportadora/@cd_transportadora'), '');
  CALL pr_transportadora_grava(p_xml, p_cd_usuario, v_cd);
END$$

CREATE OR REPLACE PROCEDURE pr_transportadora_exclui(IN p_cd_transportadora INT, IN p_cd_usuario INT)
BEGIN
  CALL pr_xml_enderecos_grava('<xml/>', '/xml/endereco', 'transportadora', p_cd_transportadora);
  DELETE FROM tb_transportadora_frete WHERE tb_transportadora_frete.cd_transportadora = p_cd_transportadora;
  DELETE FROM tb_transportadora_placa WHERE tb_transportadora_placa.cd_transportadora = p_cd_transportadora;
  DELETE FROM tb_transportadora_motorista WHERE tb_transportadora_motorista.cd_transportadora = p_cd_transportadora;
  DELETE FROM tb_transportadora_ncm WHERE tb_transportadora_ncm.cd_transportadora = p_cd_transportadora;
  DELETE FROM tb_transportadora WHERE tb_transportadora.cd_transportadora = p_cd_transportadora;
END$$

-- Carriers matching the filters; Tables[1..5]: their addresses, freight rows, plates, goods codes, drivers.
CREATE OR REPLACE PROCEDURE pr_transportadora_seleciona(IN p_ds_razao_social VARCHAR(200), IN p_ds_nome_fantasia VARCHAR(200),
  IN p_nr_cnpj VARCHAR(200), IN p_nr_cpf VARCHAR(200), IN p_cd_transportadora INT)
BEGIN
  DROP TEMPORARY TABLE IF EXISTS tmp_transportadora;
  CREATE TEMPORARY TABLE tmp_transportadora AS
    SELECT t.cd_transportadora FROM tb_transportadora t
    WHERE (p_cd_transportadora IS NULL OR t.cd_transportadora = p_cd_transportadora)
      AND (p_ds_razao_social IS NULL OR t.ds_razao_social LIKE CONCAT('%', p_ds_razao_social, '%'))
      AND (p_ds_nome_fantasia IS NULL OR t.ds_nome_fantasia LIKE CONCAT('%', p_ds_nome_fantasia, '%'))
      AND (p_nr_cnpj IS NULL OR t.nr_cnpj = p_nr_cnpj)
      AND (p_nr_cpf IS NULL OR t.nr_cpf = p_nr_cpf);
  SELECT t.* FROM tmp_transportadora x JOIN tb_transportadora t ON t.cd_transportadora = x.cd_transportadora ORDER BY t.ds_razao_social;
  SELECT e.cd_endereco FROM tmp_transportadora x JOIN tb_endereco e ON e.ds_dono = 'transportadora' AND e.cd_dono = x.cd_transportadora;
  SELECT f.* FROM tmp_transportadora x JOIN tb_transportadora_frete f ON f.cd_transportadora = x.cd_transportadora ORDER BY f.cd_transportadora_frete;
  SELECT p.ds_placa, p.ds_uf, p.nr_rntc FROM tmp_transportadora x JOIN tb_transportadora_placa p ON p.cd_transportadora = x.cd_transportadora;
  SELECT n.cd_ncm, n.ds_ncm FROM tmp_transportadora x JOIN tb_transportadora_ncm n ON n.cd_transportadora = x.cd_transportadora;
  SELECT m.ds_nome_motorista, m.ds_email, m.nr_ddd_1, m.nr_telefone_1, m.nr_ddd_2, m.nr_telefone_2
  FROM tmp_transportadora x JOIN tb_transportadora_motorista m ON m.cd_transportadora = x.cd_transportadora;
END$$

CREATE OR REPLACE PROCEDURE pr_transportadora_seleciona_paginada(IN p_ds_razao_social VARCHAR(200), IN p_ds_nome_fantasia VARCHAR(200),
  IN p_nr_cnpj VARCHAR(200), IN p_nr_cpf VARCHAR(200), IN p_page INT, IN p_pagecount INT, IN p_sortexpression VARCHAR(100),
  IN p_cd_transportadora VARCHAR(20))
BEGIN
  DECLARE v_tamanho INT DEFAULT IFNULL(NULLIF(p_pagecount, 0), 1000000);
  DECLARE v_inicio INT DEFAULT (GREATEST(IFNULL(p_page, 1), 1) - 1) * v_tamanho;
  SELECT t.cd_transportadora, t.ds_razao_social, t.ds_nome_fantasia, t.nr_cnpj, t.nr_cpf, t.nr_inscricao_estadual
  FROM tb_transportadora t
  WHERE (NULLIF(p_cd_transportadora, '') IS NULL OR t.cd_transportadora = p_cd_transportadora)
    AND (p_ds_razao_social IS NULL OR t.ds_razao_social LIKE CONCAT('%', p_ds_razao_social, '%'))
    AND (p_ds_nome_fantasia IS NULL OR t.ds_nome_fantasia LIKE CONCAT('%', p_ds_nome_fantasia, '%'))
    AND (p_nr_cnpj IS NULL OR t.nr_cnpj = p_nr_cnpj)
    AND (p_nr_cpf IS NULL OR t.nr_cpf = p_nr_cpf)
  ORDER BY t.ds_razao_social LIMIT v_inicio, v_tamanho;
END$$

CREATE OR REPLACE PROCEDURE pr_transportadora_placa_seleciona(IN p_cd_transportadora INT)
BEGIN
  SELECT p.ds_placa, p.ds_uf, p.nr_rntc FROM tb_transportadora_placa p WHERE p.cd_transportadora = p_cd_transportadora;
END$$
DELIMITER ;

DELIMITER $$
-- The text of an XML document's attribute or element by its XPath, as SQL Server's XML reading gives it: MariaDB's
-- ExtractValue keeps the entities that the writer put in (&amp; &lt; &gt; &quot; &apos;, line breaks); decoded here.
CREATE OR REPLACE FUNCTION fn_xml_texto(p_xml LONGTEXT, p_caminho VARCHAR(500)) RETURNS LONGTEXT DETERMINISTIC
RETURN REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(ExtractValue(p_xml, p_caminho),
  '&lt;', '<'), '&gt;', '>'), '&quot;', '"'), '&apos;', ''''), '&#xD;', '\r'), '&#xA;', '\n'), '&#x9;', '\t'), '&amp;', '&')$$

-- An attribute or element value of an XML document by its XPath; NULL when absent or empty.
CREATE OR REPLACE FUNCTION fn_xml_valor(p_xml LONGTEXT, p_caminho VARCHAR(500)) RETURNS LONGTEXT DETERMINISTIC
RETURN NULLIF(fn_xml_texto(p_xml, p_caminho), '')$$

-- ---------------------------------------------------------------------------------------------------------------
-- clsFornecedor: the supplier row (dado_fornecedor), its addresses, products, raw materials and tariff codes (each
-- list replaced by the one sent). p_cd: in, the code to change (NULL adds a supplier); out, its code.
-- ---------------------------------------------------------------------------------------------------------------
CREATE OR REPLACE PROCEDURE pr_fornecedor_grava(IN p_xml LONGTEXT, IN p_cd_usuario INT, INOUT p_cd INT)
BEGIN
  DECLARE d VARCHAR(60) DEFAULT '/xml/dados_fornecedor/dado_fornecedor/@';
  DECLARE l VARCHAR(200);
  DECLARE i INT DEFAULT 1;
  DECLARE n INT;
  IF p_cd IS NULL THEN
    INSERT INTO tb_fornecedor (cd_usuario_inclusao) VALUES (p_cd_usuario);
    SET p_cd = LAST_INSERT_ID();
  END IF;
  UPDATE tb_fornecedor f SET
    f.nr_codigo_fornecedor_edi = fn_xml_valor(p_xml, CONCAT(d, 'nr_codigo_fornecedor_edi')),
    f.ds_razao_social = fn_xml_valor(p_xml, CONCAT(d, 'ds_razao_social')),
    f.ds_nome_fantasia = fn_xml_valor(p_xml, CONCAT(d, 'ds_nome_fantasia')),
    f.ds_web_site = fn_xml_valor(p_xml, CONCAT(d, 'ds_web_site')),
    f.cd_conta_contabil = fn_xml_valor(p_xml, CONCAT(d, 'cd_conta_contabil')),
    f.nr_inscricao_estadual = fn_xml_valor(p_xml, CONCAT(d, 'nr_inscricao_estadual')),
    f.nr_cnpj = fn_xml_valor(p_xml, CONCAT(d, 'nr_cnpj')),
    f.nr_cpf = fn_xml_valor(p_xml, CONCAT(d, 'nr_cpf')),
    f.nr_perc_dolar = fn_xml_valor(p_xml, CONCAT(d, 'nr_perc_dolar')),
    f.ds_observacoes = fn_xml_valor(p_xml, CONCAT(d, 'ds_observacoes')),
    f.ind_apuracao_fiscal = fn_xml_valor(p_xml, CONCAT(d, 'ind_apuracao_fiscal')),
    f.cd_condicao_faturamento = fn_xml_valor(p_xml, CONCAT(d, 'cd_condicao_faturamento')),
    f.ind_transporte = fn_xml_valor(p_xml, CONCAT(d, 'ind_transporte')),
    f.fg_qualidade_assegurada = IFNULL(fn_xml_valor(p_xml, CONCAT(d, 'fg_qualidade_assegurada')), 0),
    f.cd_conta_contabil_antecipacao_fornecedor = fn_xml_valor(p_xml, CONCAT(d, 'cd_conta_contabil_antecipacao_fornecedor')),
    f.cd_pais = fn_xml_valor(p_xml, CONCAT(d, 'cd_pais')),
    f.ind_atividade = fn_xml_valor(p_xml, CONCAT(d, 'ind_atividade')),
    f.nr_banco = fn_xml_valor(p_xml, CONCAT(d, 'nr_banco')),
    f.nr_agencia = fn_xml_valor(p_xml, CONCAT(d, 'nr_agencia')),
    f.nr_conta = fn_xml_valor(p_xml, CONCAT(d, 'nr_conta')),
    f.fg_tipo_fornecedor = fn_xml_valor(p_xml, CONCAT(d, 'fg_tipo_fornecedor')),
    f.fg_isento_ipi = IFNULL(fn_xml_valor(p_xml, CONCAT(d, 'fg_isento_ipi')), 0),
    f.nr_certificado_reg_cadastral = fn_xml_valor(p_xml, CONCAT(d, 'nr_certificado_reg_cadastral')),
    f.nr_tolerancia_maxima_permitida_recebimento = fn_xml_valor(p_xml, CONCAT(d, 'nr_tolerancia_maxima_permitida_recebimento')),
    f.fg_invoice = IFNULL(fn_xml_valor(p_xml, CONCAT(d, 'fg_invoice')), 0),
    f.fg_aceita_pix = IFNULL(fn_xml_valor(p_xml, CONCAT(d, 'fg_aceita_pix')), 0),
    f.nr_codigo_empresa_fornecedor = fn_xml_valor(p_xml, CONCAT(d, 'nr_codigo_empresa_fornecedor')),
    f.cd_dia_semana_recebimento = fn_xml_valor(p_xml, CONCAT(d, 'cd_dia_semana_recebimento')),
    f.nr_quantidade_dias_recebimento = fn_xml_valor(p_xml, CONCAT(d, 'nr_quantidade_dias_recebimento')),
    f.nr_dias_janela_PSD = fn_xml_valor(p_xml, CONCAT(d, 'nr_dias_janela_PSD')),
    f.nr_vat_number = fn_xml_valor(p_xml, CONCAT(d, 'nr_vat_number')),
    f.cd_tipo_fornecedor = fn_xml_valor(p_xml, CONCAT(d, 'cd_tipo_fornecedor')),
    f.nr_banco1 = fn_xml_valor(p_xml, CONCAT(d, 'nr_banco1')),
    f.nr_agencia1 = fn_xml_valor(p_xml, CONCAT(d, 'nr_agencia1')),
    f.nr_conta1 = fn_xml_valor(p_xml, CONCAT(d, 'nr_conta1')),
    f.nr_banco2 = fn_xml_valor(p_xml, CONCAT(d, 'nr_banco2')),
    f.nr_agencia2 = fn_xml_valor(p_xml, CONCAT(d, 'nr_agencia2')),
    f.nr_conta2 = fn_xml_valor(p_xml, CONCAT(d, 'nr_conta2')),
    f.cd_dia_semana_faturamento = fn_xml_valor(p_xml, CONCAT(d, 'cd_dia_semana_faturamento')),
    f.nr_perc_recebimento = fn_xml_valor(p_xml, CONCAT(d, 'nr_perc_recebimento')),
    f.cd_centro_custo = fn_xml_valor(p_xml, CONCAT(d, 'cd_centro_custo')),
    f.dt_inicio_contrato = fn_xml_valor(p_xml, CONCAT(d, 'dt_inicio_contrato')),
    f.dt_termino = fn_xml_valor(p_xml, CONCAT(d, 'dt_termino')),
    f.vlr_mensal_contrato = fn_xml_valor(p_xml, CONCAT(d, 'vlr_mensal_contrato')),
    f.cd_banco = fn_xml_valor(p_xml, CONCAT(d, 'cd_banco')),
    f.ind_status_fornecedor = fn_xml_valor(p_xml, CONCAT(d, 'ind_status_fornecedor')),
    f.ds_observacao_qualidade = fn_xml_valor(p_xml, CONCAT(d, 'ds_observacao_qualidade')),
    f.cd_tipo_certificacao = fn_xml_valor(p_xml, CONCAT(d, 'cd_tipo_certificacao')),
    f.ds_licenca_policia_civil = fn_xml_valor(p_xml, CONCAT(d, 'ds_licenca_policia_civil')),
    f.ds_licenca_policia_federal = fn_xml_valor(p_xml, CONCAT(d, 'ds_licenca_policia_federal')),
    f.ds_licenca_exercito = fn_xml_valor(p_xml, CONCAT(d, 'ds_licenca_exercito')),
    f.dt_validade_licenca_policia_civil = fn_xml_valor(p_xml, CONCAT(d, 'dt_validade_licenca_policia_civil')),
    f.dt_validade_licenca_policia_federal = fn_xml_valor(p_xml, CONCAT(d, 'dt_validade_licenca_policia_federal')),
    f.dt_validade_licenca_exercito = fn_xml_valor(p_xml, CONCAT(d, 'dt_validade_licenca_exercito')),
    f.ind_tipo_pix = fn_xml_valor(p_xml, CONCAT(d, 'ind_tipo_pix')),
    f.ds_chave_pix = fn_xml_valor(p_xml, CONCAT(d, 'ds_chave_pix')),
    f.dt_validade_qualificacao = fn_xml_valor(p_xml, CONCAT(d, 'dt_validade_qualificacao')),
    f.cd_qualificacao_fornecedor = fn_xml_valor(p_xml, CONCAT(d, 'cd_qualificacao_fornecedor')),
    f.ind_aprovacao_fornecedor = fn_xml_valor(p_xml, CONCAT(d, 'ind_aprovacao_fornecedor')),
    f.fg_localizacao_fornecedor = IFNULL(fn_xml_valor(p_xml, CONCAT(d, 'fg_localizacao_fornecedor')), 0),
    f.fg_inss_patronal = IFNULL(fn_xml_valor(p_xml, CONCAT(d, 'fg_inss_patronal')), 0),
    f.nr_perc_patronal = fn_xml_valor(p_xml, CONCAT(d, 'nr_perc_patronal'))
  WHERE f.cd_fornecedor = p_cd;
  CALL pr_xml_enderecos_grava(p_xml, '/xml/dados_fornecedor/enderecos/endereco', 'fornecedor', p_cd);
  DELETE FROM tb_produto_fornecedor WHERE tb_produto_fornecedor.cd_fornecedor = p_cd;
  SET n = fn_xml_texto(p_xml, 'count(/xml/dados_fornecedor/dados_produto_fornecedor)');
  WHILE i <= n DO
    SET l = CONCAT('/xml/dados_fornecedor/dados_produto_fornecedor[', i, ']/@');
    INSERT INTO tb_produto_fornecedor (cd_fornecedor, cd_produto, ds_descricao, vlr_produto, cd_icms_origem_mercadoria,
      ind_indexado_fornecedor, dt_referencia, nr_codigo_produto_fornecedor, vlr_custo_fornecedor)
    VALUES (p_cd, fn_xml_valor(p_xml, CONCAT(l, 'cd_produto')), fn_xml_valor(p_xml, CONCAT(l, 'ds_descricao')),
      fn_xml_valor(p_xml, CONCAT(l, 'vlr_produto')), fn_xml_valor(p_xml, CONCAT(l, 'cd_icms_origem_mercadoria')),
      fn_xml_valor(p_xml, CONCAT(l, 'ind_indexado_fornecedor')), fn_xml_valor(p_xml, CONCAT(l, 'dt_referencia')),
      fn_xml_valor(p_xml, CONCAT(l, 'nr_codigo_produto_fornecedor')), fn_xml_valor(p_xml, CONCAT(l, 'vlr_custo_fornecedor')));
    SET i = i + 1;
  END WHILE;
  DELETE FROM tb_materia_prima_fornecedor WHERE tb_materia_prima_fornecedor.cd_fornecedor = p_cd;
  SET i = 1;
  SET n = fn_xml_texto(p_xml, 'count(/xml/dados_fornecedor/dados_materia_prima_fornecedor)');
  WHILE i <= n DO
    SET l = CONCAT('/xml/dados_fornecedor/dados_materia_prima_fornecedor[', i, ']/@');
    INSERT INTO tb_materia_prima_fornecedor (cd_fornecedor, cd_materia_prima, ds_descricao, vlr_materia_prima,
      cd_icms_origem_mercadoria, dt_referencia, nr_codigo_materia_prima_fornecedor)
    VALUES (p_cd, fn_xml_valor(p_xml, CONCAT(l, 'cd_materia_prima')), fn_xml_valor(p_xml, CONCAT(l, 'ds_descricao')),
      fn_xml_valor(p_xml, CONCAT(l, 'vlr_materia_prima')), fn_xml_valor(p_xml, CONCAT(l, 'cd_icms_origem_mercadoria')),
      fn_xml_valor(p_xml, CONCAT(l, 'dt_referencia')), fn_xml_valor(p_xml, CONCAT(l, 'nr_codigo_materia_prima_fornecedor')));
    SET i = i + 1;
  END WHILE;
  DELETE FROM tb_fornecedor_ncm WHERE tb_fornecedor_ncm.cd_fornecedor = p_cd;
  SET i = 1;
  SET n = fn_xml_texto(p_xml, 'count(/xml/dados_fornecedor/dados_fornecedor_ncm)');
  WHILE i <= n DO
    SET l = CONCAT('/xml/dados_fornecedor/dados_fornecedor_ncm[', i, ']/@');
    INSERT INTO tb_fornecedor_ncm (cd_fornecedor, cd_ncm, ds_ncm)
    VALUES (p_cd, fn_xml_valor(p_xml, CONCAT(l, 'cd_ncm')), fn_xml_valor(p_xml, CONCAT(l, 'ds_ncm')));
    SET i = i + 1;
  END WHILE;
END$$

CREATE OR REPLACE PROCEDURE pr_fornecedor_inclui(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE v_cd INT DEFAULT NULL;
  CALL pr_fornecedor_grava(p_xml, p_cd_usuario, v_cd);
  SELECT v_cd AS cd_fornecedor;
END$$

CREATE OR REPLACE PROCEDURE pr_fornecedor_altera(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE v_cd INT DEFAULT fn_xml_valor(p_xml, '/xml/dados_fornecedor/dado_fornecedor/@cd_fornecedor');
  CALL pr_fornecedor_grava(p_xml, p_cd_usuario, v_cd);
END$$

CREATE OR REPLACE PROCEDURE pr_fornecedor_exclui(IN p_cd_fornecedor INT, IN p_cd_usuario INT)
BEGIN
  CALL pr_xml_enderecos_grava('<xml/>', '/xml/endereco', 'fornecedor', p_cd_fornecedor);
  DELETE FROM tb_produto_fornecedor WHERE tb_produto_fornecedor.cd_fornecedor = p_cd_fornecedor;
  DELETE FROM tb_materia_prima_fornecedor WHERE tb_materia_prima_fornecedor.cd_fornecedor = p_cd_fornecedor;
  DELETE FROM tb_fornecedor_ncm WHERE tb_fornecedor_ncm.cd_fornecedor = p_cd_fornecedor;
  DELETE FROM tb_fornecedor WHERE tb_fornecedor.cd_fornecedor = p_cd_fornecedor;
END$$

-- Suppliers matching the filters (texts by part, documents exact, contact = a person at one of its addresses);
-- Tables[1..4]: their addresses, raw materials, products and tariff codes.
CREATE OR REPLACE PROCEDURE pr_fornecedor_seleciona(IN p_ds_razao_social VARCHAR(200), IN p_ds_nome_fantasia VARCHAR(200),
  IN p_ds_nome_contato VARCHAR(200), IN p_nr_cnpj VARCHAR(20), IN p_nr_cpf VARCHAR(20), IN p_cd_fornecedor INT)
BEGIN
  DROP TEMPORARY TABLE IF EXISTS tmp_fornecedor;
  CREATE TEMPORARY TABLE tmp_fornecedor AS
    SELECT f.cd_fornecedor FROM tb_fornecedor f
    WHERE (p_cd_fornecedor IS NULL OR f.cd_fornecedor = p_cd_fornecedor)
      AND (p_ds_razao_social IS NULL OR f.ds_razao_social LIKE CONCAT('%', p_ds_razao_social, '%'))
      AND (p_ds_nome_fantasia IS NULL OR f.ds_nome_fantasia LIKE CONCAT('%', p_ds_nome_fantasia, '%'))
      AND (p_ds_nome_contato IS NULL OR EXISTS (SELECT 1 FROM tb_endereco e JOIN tb_pessoa p ON p.cd_endereco = e.cd_endereco
           WHERE e.ds_dono = 'fornecedor' AND e.cd_dono = f.cd_fornecedor AND p.ds_nome LIKE CONCAT('%', p_ds_nome_contato, '%')))
      AND (p_nr_cnpj IS NULL OR f.nr_cnpj = p_nr_cnpj)
      AND (p_nr_cpf IS NULL OR f.nr_cpf = p_nr_cpf);
  SELECT f.*, cf.ds_condicao_faturamento, CAST(NULL AS CHAR(200)) AS ds_conta_contabil
  FROM tmp_fornecedor x JOIN tb_fornecedor f ON f.cd_fornecedor = x.cd_fornecedor
  LEFT JOIN tb_condicao_faturamento cf ON cf.cd_condicao_faturamento = f.cd_condicao_faturamento
  ORDER BY f.ds_razao_social, f.cd_fornecedor;
  SELECT e.cd_endereco, e.cd_dono AS cd_fornecedor FROM tmp_fornecedor x
  JOIN tb_endereco e ON e.ds_dono = 'fornecedor' AND e.cd_dono = x.cd_fornecedor ORDER BY e.cd_endereco;
  SELECT m.cd_fornecedor, m.cd_materia_prima, m.ds_descricao AS materia_prima, m.vlr_materia_prima, m.cd_icms_origem_mercadoria,
         m.dt_referencia, m.nr_codigo_materia_prima_fornecedor
  FROM tmp_fornecedor x JOIN tb_materia_prima_fornecedor m ON m.cd_fornecedor = x.cd_fornecedor;
  SELECT p.cd_fornecedor, p.cd_produto, p.ds_descricao AS ds_produto, p.vlr_produto, p.cd_icms_origem_mercadoria,
         p.ind_indexado_fornecedor, p.dt_referencia, p.nr_codigo_produto_fornecedor, p.vlr_custo_fornecedor
  FROM tmp_fornecedor x JOIN tb_produto_fornecedor p ON p.cd_fornecedor = x.cd_fornecedor;
  SELECT n.cd_fornecedor, n.cd_ncm, n.ds_ncm FROM tmp_fornecedor x JOIN tb_fornecedor_ncm n ON n.cd_fornecedor = x.cd_fornecedor;
END$$

-- Paged search: p_fg_tipo_fornecedor, a customer with a credit link, the state of an address, the ledger
-- account and the supplier type filter when given. Tables[1]: the total.
CREATE OR REPLACE PROCEDURE pr_fornecedor_seleciona_paginada(IN p_cd_fornecedor INT, IN p_ds_razao_social VARCHAR(200),
  IN p_ds_nome_fantasia VARCHAR(200), IN p_nr_cnpj VARCHAR(20), IN p_nr_cpf VARCHAR(20), IN p_page INT, IN p_pagecount INT,
  IN p_sortexpression VARCHAR(100), IN p_fg_tipo_fornecedor INT, IN p_cd_cliente INT, IN p_ds_uf VARCHAR(2),
  IN p_cd_conta_contabil INT, IN p_cd_tipo_fornecedor INT)
BEGIN
  DECLARE v_tamanho INT DEFAULT IFNULL(NULLIF(p_pagecount, 0), 1000000);
  DECLARE v_inicio INT DEFAULT (GREATEST(IFNULL(p_page, 1), 1) - 1) * v_tamanho;
  DROP TEMPORARY TABLE IF EXISTS tmp_fornecedor_pagina;
  CREATE TEMPORARY TABLE tmp_fornecedor_pagina AS
    SELECT f.cd_fornecedor, f.ds_razao_social, f.ds_nome_fantasia, f.nr_cnpj, f.nr_cpf, f.nr_inscricao_estadual,
           f.fg_tipo_fornecedor, f.cd_tipo_fornecedor
    FROM tb_fornecedor f
    WHERE (p_cd_fornecedor IS NULL OR f.cd_fornecedor = p_cd_fornecedor)
      AND (p_ds_razao_social IS NULL OR f.ds_razao_social LIKE CONCAT('%', p_ds_razao_social, '%'))
      AND (p_ds_nome_fantasia IS NULL OR f.ds_nome_fantasia LIKE CONCAT('%', p_ds_nome_fantasia, '%'))
      AND (p_nr_cnpj IS NULL OR f.nr_cnpj = p_nr_cnpj)
      AND (p_nr_cpf IS NULL OR f.nr_cpf = p_nr_cpf)
      AND (p_fg_tipo_fornecedor IS NULL OR f.fg_tipo_fornecedor = p_fg_tipo_fornecedor)
      AND (p_cd_cliente IS NULL OR EXISTS (SELECT 1 FROM tb_cliente_fornecedor cf
           WHERE cf.cd_fornecedor = f.cd_fornecedor AND cf.cd_cliente = p_cd_cliente))
      AND (p_ds_uf IS NULL OR EXISTS (SELECT 1 FROM tb_endereco e
           WHERE e.ds_dono = 'fornecedor' AND e.cd_dono = f.cd_fornecedor AND e.ds_uf = p_ds_uf))
      AND (p_cd_conta_contabil IS NULL OR f.cd_conta_contabil = p_cd_conta_contabil)
      AND (p_cd_tipo_fornecedor IS NULL OR f.cd_tipo_fornecedor = p_cd_tipo_fornecedor);
  SELECT * FROM tmp_fornecedor_pagina ORDER BY ds_razao_social, cd_fornecedor LIMIT v_inicio, v_tamanho;
  SELECT CAST(COUNT(*) AS SIGNED) AS nr_total FROM tmp_fornecedor_pagina;
END$$

-- Pesquisar(bool): the supplier list for a selection; the caller sends no user to filter by, so all come back.
CREATE OR REPLACE PROCEDURE pr_fornecedor_executivo_seleciona(IN p_bit_filtra_executivo TINYINT(1))
BEGIN
  SELECT f.cd_fornecedor, f.ds_razao_social, f.ds_nome_fantasia FROM tb_fornecedor f ORDER BY f.ds_razao_social;
END$$

-- ---------------------------------------------------------------------------------------------------------------
-- clsConcorrente (parameters by name) and clsClienteFornecedor (credit limit of a customer with a supplier)
-- ---------------------------------------------------------------------------------------------------------------
CREATE OR REPLACE PROCEDURE pr_concorrente_grava(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE d VARCHAR(60) DEFAULT '/xml/dados_concorrente/dado_concorrente/@';
  DECLARE v_cd INT DEFAULT fn_xml_valor(p_xml, CONCAT(d, 'cd_concorrente'));
  IF v_cd IS NULL THEN
    INSERT INTO tb_concorrente (cd_usuario_inclusao) VALUES (p_cd_usuario);
    SET v_cd = LAST_INSERT_ID();
  END IF;
  UPDATE tb_concorrente c SET
    c.ds_razao_social = fn_xml_valor(p_xml, CONCAT(d, 'ds_razao_social')),
    c.ds_nome_fantasia = fn_xml_valor(p_xml, CONCAT(d, 'ds_nome_fantasia')),
    c.ds_web_site = fn_xml_valor(p_xml, CONCAT(d, 'ds_web_site')),
    c.nr_cnpj = fn_xml_valor(p_xml, CONCAT(d, 'nr_cnpj'))
  WHERE c.cd_concorrente = v_cd;
  CALL pr_xml_enderecos_grava(p_xml, '/xml/dados_concorrente/enderecos/endereco', 'concorrente', v_cd);
END$$

CREATE OR REPLACE PROCEDURE pr_concorrente_inclui(IN xml_dados_concorrente LONGTEXT, IN cd_usuario_inclusao INT)
BEGIN
  CALL pr_concorrente_grava(xml_dados_concorrente, cd_usuario_inclusao);
END$$

CREATE OR REPLACE PROCEDURE pr_concorrente_altera(IN xml_dados_concorrente LONGTEXT, IN cd_usuario_alteracao INT)
BEGIN
  CALL pr_concorrente_grava(xml_dados_concorrente, cd_usuario_alteracao);
END$$

CREATE OR REPLACE PROCEDURE pr_concorrente_exclui(IN cd_concorrente INT, IN cd_usuario_alteracao INT)
BEGIN
  CALL pr_xml_enderecos_grava('<xml/>', '/xml/endereco', 'concorrente', cd_concorrente);
  DELETE FROM tb_concorrente WHERE tb_concorrente.cd_concorrente = cd_concorrente;
END$$

-- Competitors by code, names (by part) and site; Tables[1]: their addresses.
CREATE OR REPLACE PROCEDURE pr_concorrente_seleciona(IN ds_razao_social VARCHAR(200), IN ds_nome_fantasia VARCHAR(200),
  IN ds_web_site VARCHAR(200), IN cd_concorrente INT)
BEGIN
  DROP TEMPORARY TABLE IF EXISTS tmp_concorrente;
  CREATE TEMPORARY TABLE tmp_concorrente AS
    SELECT c.cd_concorrente FROM tb_concorrente c
    WHERE (cd_concorrente IS NULL OR c.cd_concorrente = cd_concorrente)
      AND (ds_razao_social IS NULL OR c.ds_razao_social LIKE CONCAT('%', ds_razao_social, '%'))
      AND (ds_nome_fantasia IS NULL OR c.ds_nome_fantasia LIKE CONCAT('%', ds_nome_fantasia, '%'))
      AND (ds_web_site IS NULL OR c.ds_web_site LIKE CONCAT('%', ds_web_site, '%'));
  SELECT c.cd_concorrente, c.ds_razao_social, c.ds_nome_fantasia, c.ds_web_site, c.nr_cnpj
  FROM tmp_concorrente x JOIN tb_concorrente c ON c.cd_concorrente = x.cd_concorrente ORDER BY c.ds_razao_social;
  SELECT e.cd_endereco, e.cd_dono AS cd_concorrente FROM tmp_concorrente x
  JOIN tb_endereco e ON e.ds_dono = 'concorrente' AND e.cd_dono = x.cd_concorrente ORDER BY e.cd_endereco;
END$$

CREATE OR REPLACE PROCEDURE pr_concorrente_seleciona_paginada(IN p_ds_razao_social VARCHAR(200), IN p_ds_nome_fantasia VARCHAR(200),
  IN p_page INT, IN p_pagecount INT, IN p_sortexpression VARCHAR(100))
BEGIN
  DECLARE v_tamanho INT DEFAULT IFNULL(NULLIF(p_pagecount, 0), 1000000);
  DECLARE v_inicio INT DEFAULT (GREATEST(IFNULL(p_page, 1), 1) - 1) * v_tamanho;
  SELECT c.cd_concorrente, c.ds_razao_social, c.ds_nome_fantasia, c.ds_web_site, c.nr_cnpj FROM tb_concorrente c
  WHERE (p_ds_razao_social IS NULL OR c.ds_razao_social LIKE CONCAT('%', p_ds_razao_social, '%'))
    AND (p_ds_nome_fantasia IS NULL OR c.ds_nome_fantasia LIKE CONCAT('%', p_ds_nome_fantasia, '%'))
  ORDER BY c.ds_razao_social, c.cd_concorrente LIMIT v_inicio, v_tamanho;
  SELECT CAST(COUNT(*) AS SIGNED) AS nr_total FROM tb_concorrente c
  WHERE (p_ds_razao_social IS NULL OR c.ds_razao_social LIKE CONCAT('%', p_ds_razao_social, '%'))
    AND (p_ds_nome_fantasia IS NULL OR c.ds_nome_fantasia LIKE CONCAT('%', p_ds_nome_fantasia, '%'));
END$$

CREATE OR REPLACE PROCEDURE pr_cliente_fornecedor_inclui(IN cd_cliente INT, IN cd_fornecedor INT, IN vlr_limite_credito DECIMAL(18,2),
  IN cd_usuario_inclusao INT)
BEGIN
  INSERT INTO tb_cliente_fornecedor (cd_cliente, cd_fornecedor, vlr_limite_credito, cd_usuario_inclusao)
  VALUES (cd_cliente, cd_fornecedor, vlr_limite_credito, cd_usuario_inclusao);
END$$

CREATE OR REPLACE PROCEDURE pr_cliente_fornecedor_altera(IN cd_cliente INT, IN cd_fornecedor INT, IN vlr_limite_credito DECIMAL(18,2),
  IN cd_usuario_alteracao INT)
BEGIN
  UPDATE tb_cliente_fornecedor cf SET cf.vlr_limite_credito = vlr_limite_credito
  WHERE cf.cd_cliente = cd_cliente AND cf.cd_fornecedor = cd_fornecedor;
END$$

CREATE OR REPLACE PROCEDURE pr_cliente_fornecedor_exclui(IN cd_cliente INT, IN cd_fornecedor INT, IN cd_usuario_alteracao INT)
BEGIN
  DELETE FROM tb_cliente_fornecedor WHERE tb_cliente_fornecedor.cd_cliente = cd_cliente AND tb_cliente_fornecedor.cd_fornecedor = cd_fornecedor;
END$$

-- Links by customer, supplier and limit, with both names.
CREATE OR REPLACE PROCEDURE pr_cliente_fornecedor_seleciona(IN cd_cliente INT, IN cd_fornecedor INT, IN vlr_limite_credito DECIMAL(18,2))
BEGIN
  SELECT cf.cd_cliente, c.ds_razao_social AS ds_razao_social_cliente, cf.cd_fornecedor, f.ds_razao_social AS ds_razao_social_fornecedor,
         cf.vlr_limite_credito
  FROM tb_cliente_fornecedor cf
  LEFT JOIN tb_cliente c ON c.cd_cliente = cf.cd_cliente LEFT JOIN tb_fornecedor f ON f.cd_fornecedor = cf.cd_fornecedor
  WHERE (cd_cliente IS NULL OR cf.cd_cliente = cd_cliente) AND (cd_fornecedor IS NULL OR cf.cd_fornecedor = cd_fornecedor)
    AND (vlr_limite_credito IS NULL OR cf.vlr_limite_credito = vlr_limite_credito)
  ORDER BY c.ds_razao_social, f.ds_razao_social;
END$$

CREATE OR REPLACE PROCEDURE pr_cliente_fornecedor_seleciona_paginada(IN cd_cliente INT, IN cd_fornecedor INT,
  IN vlr_limite_credito DECIMAL(18,2), IN PAGE VARCHAR(10), IN PAGECOUNT VARCHAR(10))
BEGIN
  DECLARE v_tamanho INT DEFAULT IFNULL(NULLIF(PAGECOUNT, 0), 1000000);
  DECLARE v_inicio INT DEFAULT (GREATEST(IFNULL(PAGE, 1), 1) - 1) * v_tamanho;
  SELECT cf.cd_cliente, c.ds_razao_social AS ds_razao_social_cliente, cf.cd_fornecedor, f.ds_razao_social AS ds_razao_social_fornecedor,
         cf.vlr_limite_credito
  FROM tb_cliente_fornecedor cf
  LEFT JOIN tb_cliente c ON c.cd_cliente = cf.cd_cliente LEFT JOIN tb_fornecedor f ON f.cd_fornecedor = cf.cd_fornecedor
  WHERE (cd_cliente IS NULL OR cf.cd_cliente = cd_cliente) AND (cd_fornecedor IS NULL OR cf.cd_fornecedor = cd_fornecedor)
    AND (vlr_limite_credito IS NULL OR cf.vlr_limite_credito = vlr_limite_credito)
  ORDER BY c.ds_razao_social, f.ds_razao_social LIMIT v_inicio, v_tamanho;
END$$
DELIMITER ;

DELIMITER $$
-- ---------------------------------------------------------------------------------------------------------------
-- Sales force: the lists an executive or a representative carries (p_base: '/xml/dados_executivo_conta' or
-- '/xml/dados_representante'); each list is replaced by the one sent.
-- ---------------------------------------------------------------------------------------------------------------
CREATE OR REPLACE PROCEDURE pr_xml_vendedor_listas_grava(IN p_xml LONGTEXT, IN p_base VARCHAR(100), IN p_ds_dono VARCHAR(20), IN p_cd_dono INT)
BEGIN
  DECLARE i INT;
  DECLARE n INT;
  DECLARE l VARCHAR(200);
  DELETE FROM tb_vendedor_regiao WHERE tb_vendedor_regiao.ds_dono = p_ds_dono AND tb_vendedor_regiao.cd_dono = p_cd_dono;
  DELETE FROM tb_vendedor_fornecedor WHERE tb_vendedor_fornecedor.ds_dono = p_ds_dono AND tb_vendedor_fornecedor.cd_dono = p_cd_dono;
  DELETE FROM tb_vendedor_categoria_produto WHERE tb_vendedor_categoria_produto.ds_dono = p_ds_dono AND tb_vendedor_categoria_produto.cd_dono = p_cd_dono;
  DELETE FROM tb_vendedor_tabela_preco WHERE tb_vendedor_tabela_preco.ds_dono = p_ds_dono AND tb_vendedor_tabela_preco.cd_dono = p_cd_dono;
  DELETE FROM tb_vendedor_faixa_valores WHERE tb_vendedor_faixa_valores.ds_dono = p_ds_dono AND tb_vendedor_faixa_valores.cd_dono = p_cd_dono;
  SET i = 1, n = fn_xml_texto(p_xml, CONCAT('count(', p_base, '/regiao)'));
  WHILE i <= n DO
    INSERT INTO tb_vendedor_regiao (ds_dono, cd_dono, cd_regiao)
    SELECT p_ds_dono, p_cd_dono, v.x FROM (SELECT fn_xml_valor(p_xml, CONCAT(p_base, '/regiao[', i, ']/@cd_regiao')) AS x) v WHERE v.x IS NOT NULL;
    SET i = i + 1;
  END WHILE;
  SET i = 1, n = fn_xml_texto(p_xml, CONCAT('count(', p_base, '/fornecedores)'));
  WHILE i <= n DO
    INSERT INTO tb_vendedor_fornecedor (ds_dono, cd_dono, cd_fornecedor)
    SELECT p_ds_dono, p_cd_dono, v.x FROM (SELECT fn_xml_valor(p_xml, CONCAT(p_base, '/fornecedores[', i, ']/@cd_fornecedor')) AS x) v WHERE v.x IS NOT NULL;
    SET i = i + 1;
  END WHILE;
  SET i = 1, n = fn_xml_texto(p_xml, CONCAT('count(', p_base, '/categoria_produto)'));
  WHILE i <= n DO
    INSERT INTO tb_vendedor_categoria_produto (ds_dono, cd_dono, cd_categoria_produto)
    SELECT p_ds_dono, p_cd_dono, v.x FROM (SELECT fn_xml_valor(p_xml, CONCAT(p_base, '/categoria_produto[', i, ']/@cd_categoria_produto')) AS x) v WHERE v.x IS NOT NULL;
    SET i = i + 1;
  END WHILE;
  SET i = 1, n = fn_xml_texto(p_xml, CONCAT('count(', p_base, '/tabela_preco)'));
  WHILE i <= n DO
    INSERT INTO tb_vendedor_tabela_preco (ds_dono, cd_dono, cd_preco)
    SELECT p_ds_dono, p_cd_dono, v.x FROM (SELECT fn_xml_valor(p_xml, CONCAT(p_base, '/tabela_preco[', i, ']/@cd_preco')) AS x) v WHERE v.x IS NOT NULL;
    SET i = i + 1;
  END WHILE;
  SET i = 1, n = fn_xml_texto(p_xml, CONCAT('count(', p_base, '/faixa_valores)'));
  WHILE i <= n DO
    SET l = CONCAT(p_base, '/faixa_valores[', i, ']/@');
    INSERT INTO tb_vendedor_faixa_valores (ds_dono, cd_dono, vlr_faixa_inicial, vlr_faixa_final, nr_comissao)
    VALUES (p_ds_dono, p_cd_dono, fn_xml_valor(p_xml, CONCAT(l, 'vlr_faixa_inicial')), fn_xml_valor(p_xml, CONCAT(l, 'vlr_faixa_final')),
      fn_xml_valor(p_xml, CONCAT(l, 'nr_comissao')));
    SET i = i + 1;
  END WHILE;
END$$

-- The regions of the executives / representatives listed in tmp_vendedor (cd_dono).
CREATE OR REPLACE PROCEDURE pr_vendedor_regioes_seleciona(IN p_ds_dono VARCHAR(20))
BEGIN
  SELECT v.cd_dono, v.cd_regiao, r.ds_regiao FROM tmp_vendedor x
  JOIN tb_vendedor_regiao v ON v.ds_dono = p_ds_dono AND v.cd_dono = x.cd_dono LEFT JOIN tb_regiao r ON r.cd_regiao = v.cd_regiao;
END$$

-- Their suppliers, product categories, commission ranges and price tables (four result sets, in that order).
CREATE OR REPLACE PROCEDURE pr_vendedor_listas_seleciona(IN p_ds_dono VARCHAR(20))
BEGIN
  SELECT v.cd_dono, v.cd_fornecedor, f.ds_razao_social FROM tmp_vendedor x
  JOIN tb_vendedor_fornecedor v ON v.ds_dono = p_ds_dono AND v.cd_dono = x.cd_dono LEFT JOIN tb_fornecedor f ON f.cd_fornecedor = v.cd_fornecedor;
  SELECT v.cd_dono, v.cd_categoria_produto FROM tmp_vendedor x
  JOIN tb_vendedor_categoria_produto v ON v.ds_dono = p_ds_dono AND v.cd_dono = x.cd_dono;
  SELECT v.cd_dono, v.vlr_faixa_inicial, v.vlr_faixa_final, v.nr_comissao FROM tmp_vendedor x
  JOIN tb_vendedor_faixa_valores v ON v.ds_dono = p_ds_dono AND v.cd_dono = x.cd_dono ORDER BY v.vlr_faixa_inicial;
  SELECT v.cd_dono, v.cd_preco FROM tmp_vendedor x JOIN tb_vendedor_tabela_preco v ON v.ds_dono = p_ds_dono AND v.cd_dono = x.cd_dono;
END$$

-- ---------------------------------------------------------------------------------------------------------------
-- clsExecutivoConta: the executive (cd_executivo_conta = a user's code), its customers (tb_cliente_executivo_conta;
-- p_fg_excluir_outros takes them from other executives) and lists.
-- ---------------------------------------------------------------------------------------------------------------
CREATE OR REPLACE PROCEDURE pr_executivo_conta_grava(IN p_xml LONGTEXT, IN p_cd_usuario INT, IN p_fg_excluir_outros TINYINT(1))
BEGIN
  DECLARE d VARCHAR(60) DEFAULT '/xml/dados_executivo_conta/dado_executivo_conta/@';
  DECLARE v_cd INT DEFAULT fn_xml_valor(p_xml, '/xml/dados_executivo_conta/dado_executivo_conta/@cd_executivo_conta');
  DECLARE i INT DEFAULT 1;
  DECLARE n INT;
  DECLARE l VARCHAR(200);
  IF NOT EXISTS (SELECT 1 FROM tb_executivo_conta e WHERE e.cd_executivo_conta = v_cd) THEN
    INSERT INTO tb_executivo_conta (cd_executivo_conta, cd_usuario_inclusao) VALUES (v_cd, p_cd_usuario);
  END IF;
  UPDATE tb_executivo_conta e SET
    e.ds_email = fn_xml_valor(p_xml, CONCAT(d, 'ds_email')),
    e.vlr_fixo = fn_xml_valor(p_xml, CONCAT(d, 'vlr_fixo')),
    e.vlr_comissao = fn_xml_valor(p_xml, CONCAT(d, 'vlr_comissao')),
    e.ds_observacao = fn_xml_valor(p_xml, CONCAT(d, 'ds_observacao')),
    e.cd_avaliador = fn_xml_valor(p_xml, CONCAT(d, 'cd_avaliador')),
    e.cd_banco = fn_xml_valor(p_xml, CONCAT(d, 'cd_banco')),
    e.nr_agencia_banco = fn_xml_valor(p_xml, CONCAT(d, 'nr_agencia_banco')),
    e.nr_conta_banco = fn_xml_valor(p_xml, CONCAT(d, 'nr_conta_banco')),
    e.vlr_comissao_supervisor = fn_xml_valor(p_xml, CONCAT(d, 'vlr_comissao_supervisor')),
    e.fg_utiliza_selos_especiais = IFNULL(fn_xml_valor(p_xml, CONCAT(d, 'fg_utiliza_selos_especiais')), 0),
    e.fg_cadastro_executivo_visualizar_cliente = IFNULL(fn_xml_valor(p_xml, CONCAT(d, 'fg_cadastro_executivo_visualizar_cliente')), 0),
    e.cd_tipo_executivo_conta = fn_xml_valor(p_xml, CONCAT(d, 'cd_tipo_executivo_conta')),
    e.fg_permite_incluir_pv_outros_executivos = IFNULL(fn_xml_valor(p_xml, CONCAT(d, 'fg_permite_incluir_pv_outros_executivos')), 0),
    e.ind_tipo_base_comissao = IFNULL(fn_xml_valor(p_xml, CONCAT(d, 'ind_tipo_base_comissao')), 0),
    e.fg_ativo = IFNULL(fn_xml_valor(p_xml, CONCAT(d, 'ind_ativo')), 0),
    e.ind_apuracao_fiscal = fn_xml_valor(p_xml, CONCAT(d, 'ind_apuracao_fiscal'))
  WHERE e.cd_executivo_conta = v_cd;
  DELETE FROM tb_cliente_executivo_conta WHERE tb_cliente_executivo_conta.cd_executivo_conta = v_cd;
  SET n = fn_xml_texto(p_xml, 'count(/xml/dados_executivo_conta/cliente)');
  WHILE i <= n DO
    SET l = CONCAT('/xml/dados_executivo_conta/cliente[', i, ']/@');
    IF IFNULL(p_fg_excluir_outros, 0) = 1 THEN
      DELETE FROM tb_cliente_executivo_conta WHERE tb_cliente_executivo_conta.cd_cliente = fn_xml_valor(p_xml, CONCAT(l, 'cd_cliente'));
    END IF;
    INSERT INTO tb_cliente_executivo_conta (cd_cliente, cd_executivo_conta, nr_perc_comissao)
    VALUES (fn_xml_valor(p_xml, CONCAT(l, 'cd_cliente')), v_cd, fn_xml_valor(p_xml, CONCAT(l, 'nr_perc_comissao')));
    SET i = i + 1;
  END WHILE;
  CALL pr_xml_vendedor_listas_grava(p_xml, '/xml/dados_executivo_conta', 'executivo', v_cd);
END$$

CREATE OR REPLACE PROCEDURE pr_executivo_conta_inclui(IN p_xml LONGTEXT, IN p_cd_usuario INT, IN p_fg_excluir_outros TINYINT(1))
BEGIN
  CALL pr_executivo_conta_grava(p_xml, p_cd_usuario, p_fg_excluir_outros);
END$$

CREATE OR REPLACE PROCEDURE pr_executivo_conta_altera(IN p_xml LONGTEXT, IN p_cd_usuario INT, IN p_fg_excluir_outros TINYINT(1))
BEGIN
  CALL pr_executivo_conta_grava(p_xml, p_cd_usuario, p_fg_excluir_outros);
END$$

CREATE OR REPLACE PROCEDURE pr_executivo_conta_exclui(IN p_cd_executivo_conta INT, IN p_cd_usuario INT)
BEGIN
  CALL pr_xml_vendedor_listas_grava('<xml/>', '/xml', 'executivo', p_cd_executivo_conta);
  DELETE FROM tb_cliente_executivo_conta WHERE tb_cliente_executivo_conta.cd_executivo_conta = p_cd_executivo_conta;
  DELETE FROM tb_executivo_conta WHERE tb_executivo_conta.cd_executivo_conta = p_cd_executivo_conta;
END$$

-- Executives by code, name and e-mail (by part), with their user's person and chief; Tables[1..6]: regions,
-- customers, suppliers, product categories, commission ranges, price tables.
CREATE OR REPLACE PROCEDURE pr_executivo_conta_seleciona(IN p_cd_executivo_conta INT, IN p_ds_nome VARCHAR(150), IN p_ds_email VARCHAR(150))
BEGIN
  DROP TEMPORARY TABLE IF EXISTS tmp_vendedor;
  CREATE TEMPORARY TABLE tmp_vendedor AS
    SELECT e.cd_executivo_conta AS cd_dono FROM tb_executivo_conta e
    LEFT JOIN tb_usuario u ON u.cd_usuario = e.cd_executivo_conta LEFT JOIN tb_pessoa p ON p.cd_pessoa = u.cd_pessoa
    WHERE (p_cd_executivo_conta IS NULL OR e.cd_executivo_conta = p_cd_executivo_conta)
      AND (p_ds_nome IS NULL OR p.ds_nome LIKE CONCAT('%', p_ds_nome, '%'))
      AND (p_ds_email IS NULL OR e.ds_email LIKE CONCAT('%', p_ds_email, '%'));
  SELECT e.*, p.ds_nome, p.ds_cpf, p.ds_rg, u.cd_usuario_chefe, pa.ds_nome AS ds_avaliador
  FROM tmp_vendedor x JOIN tb_executivo_conta e ON e.cd_executivo_conta = x.cd_dono
  LEFT JOIN tb_usuario u ON u.cd_usuario = e.cd_executivo_conta LEFT JOIN tb_pessoa p ON p.cd_pessoa = u.cd_pessoa
  LEFT JOIN tb_usuario ua ON ua.cd_usuario = e.cd_avaliador LEFT JOIN tb_pessoa pa ON pa.cd_pessoa = ua.cd_pessoa
  ORDER BY p.ds_nome;
  CALL pr_vendedor_regioes_seleciona('executivo');
  SELECT ce.cd_executivo_conta, ce.cd_cliente, c.ds_razao_social, c.ds_nome_fantasia, ce.nr_perc_comissao
  FROM tmp_vendedor x JOIN tb_cliente_executivo_conta ce ON ce.cd_executivo_conta = x.cd_dono
  LEFT JOIN tb_cliente c ON c.cd_cliente = ce.cd_cliente ORDER BY c.ds_razao_social;
  CALL pr_vendedor_listas_seleciona('executivo');
END$$

-- Paged search; p_status filters active (1) or inactive (0). Tables[1]: the total.
CREATE OR REPLACE PROCEDURE pr_executivo_conta_seleciona_paginada(IN p_ds_nome VARCHAR(150), IN p_ds_email VARCHAR(150), IN p_status INT,
  IN p_pagecount INT, IN p_page INT, IN p_sortexpression VARCHAR(100))
BEGIN
  DECLARE v_tamanho INT DEFAULT IFNULL(NULLIF(p_pagecount, 0), 1000000);
  DECLARE v_inicio INT DEFAULT (GREATEST(IFNULL(p_page, 1), 1) - 1) * v_tamanho;
  DROP TEMPORARY TABLE IF EXISTS tmp_executivo_pagina;
  CREATE TEMPORARY TABLE tmp_executivo_pagina AS
    SELECT e.cd_executivo_conta, p.ds_nome, e.ds_email, e.vlr_comissao, e.fg_ativo FROM tb_executivo_conta e
    LEFT JOIN tb_usuario u ON u.cd_usuario = e.cd_executivo_conta LEFT JOIN tb_pessoa p ON p.cd_pessoa = u.cd_pessoa
    WHERE (p_ds_nome IS NULL OR p.ds_nome LIKE CONCAT('%', p_ds_nome, '%'))
      AND (p_ds_email IS NULL OR e.ds_email LIKE CONCAT('%', p_ds_email, '%'))
      AND (p_status IS NULL OR e.fg_ativo = p_status);
  SELECT * FROM tmp_executivo_pagina ORDER BY ds_nome, cd_executivo_conta LIMIT v_inicio, v_tamanho;
  SELECT CAST(COUNT(*) AS SIGNED) AS nr_total FROM tmp_executivo_pagina;
END$$

CREATE OR REPLACE PROCEDURE pr_executivo_conta_seleciona_cliente(IN p_cd_executivo_conta INT)
BEGIN
  SELECT ce.cd_cliente, c.ds_razao_social, c.ds_nome_fantasia, ce.nr_perc_comissao
  FROM tb_cliente_executivo_conta ce LEFT JOIN tb_cliente c ON c.cd_cliente = ce.cd_cliente
  WHERE ce.cd_executivo_conta = p_cd_executivo_conta ORDER BY c.ds_razao_social;
END$$

CREATE OR REPLACE PROCEDURE pr_executivo_conta_seleciona_categoria_produto(IN p_cd_executivo_conta INT)
BEGIN
  SELECT v.cd_categoria_produto FROM tb_vendedor_categoria_produto v WHERE v.ds_dono = 'executivo' AND v.cd_dono = p_cd_executivo_conta;
END$$

-- Executives and representatives together (ds_tipo 'E' / 'R'), by customer, chief user and region. The orders
-- filter (p_pedidos) needs the sales orders, which are not part of this area: it filters nothing here.
CREATE OR REPLACE PROCEDURE pr_executivo_conta_seleciona_todos(IN p_cd_cliente INT, IN p_cd_usuario_chefe INT, IN p_cd_regiao INT, IN p_pedidos INT)
BEGIN
  SELECT e.cd_executivo_conta, p.ds_nome AS ds_nome_executivo_conta, 'E' AS ds_tipo, e.vlr_comissao
  FROM tb_executivo_conta e LEFT JOIN tb_usuario u ON u.cd_usuario = e.cd_executivo_conta LEFT JOIN tb_pessoa p ON p.cd_pessoa = u.cd_pessoa
  WHERE (p_cd_cliente IS NULL OR EXISTS (SELECT 1 FROM tb_cliente_executivo_conta ce WHERE ce.cd_executivo_conta = e.cd_executivo_conta AND ce.cd_cliente = p_cd_cliente))
    AND (p_cd_usuario_chefe IS NULL OR u.cd_usuario_chefe = p_cd_usuario_chefe)
    AND (p_cd_regiao IS NULL OR EXISTS (SELECT 1 FROM tb_vendedor_regiao v WHERE v.ds_dono = 'executivo' AND v.cd_dono = e.cd_executivo_conta AND v.cd_regiao = p_cd_regiao))
  UNION ALL
  SELECT r.cd_representante, r.ds_razao_social, 'R', r.vlr_comissao FROM tb_representante r
  WHERE (p_cd_cliente IS NULL OR EXISTS (SELECT 1 FROM tb_cliente_representante cr WHERE cr.cd_representante = r.cd_representante AND cr.cd_cliente = p_cd_cliente))
    AND (p_cd_usuario_chefe IS NULL OR r.cd_usuario_chefe = p_cd_usuario_chefe)
    AND (p_cd_regiao IS NULL OR EXISTS (SELECT 1 FROM tb_vendedor_regiao v WHERE v.ds_dono = 'representante' AND v.cd_dono = r.cd_representante AND v.cd_regiao = p_cd_regiao))
  ORDER BY 2;
END$$

-- Supervisors: users that are some user's chief.
CREATE OR REPLACE PROCEDURE pr_seleciona_supervisor(IN p_cd_supervisor INT, IN p_ds_supervisor VARCHAR(150))
BEGIN
  SELECT u.cd_usuario AS cd_supervisor, p.ds_nome AS ds_supervisor FROM tb_usuario u JOIN tb_pessoa p ON p.cd_pessoa = u.cd_pessoa
  WHERE EXISTS (SELECT 1 FROM tb_usuario s WHERE s.cd_usuario_chefe = u.cd_usuario)
    AND (p_cd_supervisor IS NULL OR u.cd_usuario = p_cd_supervisor)
    AND (p_ds_supervisor IS NULL OR p.ds_nome LIKE CONCAT('%', p_ds_supervisor, '%'))
  ORDER BY p.ds_nome;
END$$

-- The user's immediate chief.
CREATE OR REPLACE PROCEDURE pr_executivo_conta_seleciona_superior_imediato(IN p_cd_usuario INT)
BEGIN
  SELECT c.cd_usuario, p.ds_nome, c.ds_email FROM tb_usuario u JOIN tb_usuario c ON c.cd_usuario = u.cd_usuario_chefe
  JOIN tb_pessoa p ON p.cd_pessoa = c.cd_pessoa WHERE u.cd_usuario = p_cd_usuario;
END$$

-- The users of an executive: the executive's own user and the users it is chief of (optionally one of them).
CREATE OR REPLACE PROCEDURE pr_seleciona_usuario_por_executivo_conta(IN p_cd_executivo_conta INT, IN p_cd_usuario INT)
BEGIN
  SELECT u.cd_usuario, p.ds_nome, u.ds_email FROM tb_usuario u JOIN tb_pessoa p ON p.cd_pessoa = u.cd_pessoa
  WHERE (u.cd_usuario = p_cd_executivo_conta OR u.cd_usuario_chefe = p_cd_executivo_conta)
    AND (p_cd_usuario IS NULL OR u.cd_usuario = p_cd_usuario)
  ORDER BY p.ds_nome;
END$$

-- The executives a user works with: its own executive record and those of the users it is chief of.
CREATE OR REPLACE PROCEDURE pr_usuario_executivos_conta_seleciona(IN p_cd_usuario INT)
BEGIN
  SELECT e.cd_executivo_conta, p.ds_nome AS ds_nome_executivo_conta FROM tb_executivo_conta e
  JOIN tb_usuario u ON u.cd_usuario = e.cd_executivo_conta JOIN tb_pessoa p ON p.cd_pessoa = u.cd_pessoa
  WHERE u.cd_usuario = p_cd_usuario OR u.cd_usuario_chefe = p_cd_usuario
  ORDER BY p.ds_nome;
END$$

-- ---------------------------------------------------------------------------------------------------------------
-- clsRepresentante: the representative, its addresses (owner 'representante'), customers and lists.
-- ---------------------------------------------------------------------------------------------------------------
CREATE OR REPLACE PROCEDURE pr_representante_grava(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE d VARCHAR(60) DEFAULT '/xml/dados_representante/dado_representante/@';
  DECLARE v_cd INT DEFAULT fn_xml_valor(p_xml, '/xml/dados_representante/dado_representante/@cd_representante');
  DECLARE i INT DEFAULT 1;
  DECLARE n INT;
  DECLARE l VARCHAR(200);
  IF v_cd IS NULL THEN
    INSERT INTO tb_representante (cd_usuario_inclusao) VALUES (p_cd_usuario);
    SET v_cd = LAST_INSERT_ID();
  END IF;
  UPDATE tb_representante r SET
    r.ds_razao_social = fn_xml_valor(p_xml, CONCAT(d, 'ds_razao_social')),
    r.ds_nome_fantasia = fn_xml_valor(p_xml, CONCAT(d, 'ds_nome_fantasia')),
    r.ds_email = fn_xml_valor(p_xml, CONCAT(d, 'ds_email')),
    r.nr_cpf = fn_xml_valor(p_xml, CONCAT(d, 'nr_cpf')),
    r.nr_cnpj = fn_xml_valor(p_xml, CONCAT(d, 'nr_cnpj')),
    r.nr_inscricao_estadual = fn_xml_valor(p_xml, CONCAT(d, 'nr_inscricao_estadual')),
    r.ds_web_site = fn_xml_valor(p_xml, CONCAT(d, 'ds_web_site')),
    r.nr_agencia_banco = fn_xml_valor(p_xml, CONCAT(d, 'nr_agencia_banco')),
    r.nr_conta_banco = fn_xml_valor(p_xml, CONCAT(d, 'nr_conta_banco')),
    r.cd_banco = fn_xml_valor(p_xml, CONCAT(d, 'cd_banco')),
    r.ind_apuracao_fiscal = fn_xml_valor(p_xml, CONCAT(d, 'ind_apuracao_fiscal')),
    r.fg_cadastro_executivo_visualizar_cliente = IFNULL(fn_xml_valor(p_xml, CONCAT(d, 'fg_cadastro_executivo_visualizar_cliente')), 0),
    r.vlr_comissao = fn_xml_valor(p_xml, CONCAT(d, 'vlr_comissao')),
    r.ds_observacao = fn_xml_valor(p_xml, CONCAT(d, 'ds_observacao')),
    r.cd_avaliador = fn_xml_valor(p_xml, CONCAT(d, 'cd_avaliador')),
    r.vlr_comissao_supervisor = fn_xml_valor(p_xml, CONCAT(d, 'vlr_comissao_supervisor')),
    r.ind_tipo = IFNULL(fn_xml_valor(p_xml, CONCAT(d, 'ind_tipo')), 0),
    r.cd_tipo_executivo_conta = fn_xml_valor(p_xml, CONCAT(d, 'cd_tipo_executivo_conta')),
    r.ind_tipo_base_comissao = IFNULL(fn_xml_valor(p_xml, CONCAT(d, 'ind_tipo_base_comissao')), 0),
    r.fg_ativo = IFNULL(fn_xml_valor(p_xml, CONCAT(d, 'ind_ativo')), 0)
  WHERE r.cd_representante = v_cd;
  DELETE FROM tb_cliente_representante WHERE tb_cliente_representante.cd_representante = v_cd;
  SET n = fn_xml_texto(p_xml, 'count(/xml/dados_representante/cliente)');
  WHILE i <= n DO
    SET l = CONCAT('/xml/dados_representante/cliente[', i, ']/@');
    INSERT INTO tb_cliente_representante (cd_cliente, cd_representante, nr_perc_comissao)
    VALUES (fn_xml_valor(p_xml, CONCAT(l, 'cd_cliente')), v_cd, fn_xml_valor(p_xml, CONCAT(l, 'nr_perc_comissao')));
    SET i = i + 1;
  END WHILE;
  CALL pr_xml_vendedor_listas_grava(p_xml, '/xml/dados_representante', 'representante', v_cd);
  CALL pr_xml_enderecos_grava(p_xml, '/xml/dados_representante/enderecos/endereco', 'representante', v_cd);
END$$

CREATE OR REPLACE PROCEDURE pr_representante_inclui(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  CALL pr_representante_grava(p_xml, p_cd_usuario);
END$$

CREATE OR REPLACE PROCEDURE pr_representante_altera(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  CALL pr_representante_grava(p_xml, p_cd_usuario);
END$$

CREATE OR REPLACE PROCEDURE pr_representante_exclui(IN p_cd_representante INT, IN p_cd_usuario INT)
BEGIN
  CALL pr_xml_enderecos_grava('<xml/>', '/xml/endereco', 'representante', p_cd_representante);
  CALL pr_xml_vendedor_listas_grava('<xml/>', '/xml', 'representante', p_cd_representante);
  DELETE FROM tb_cliente_representante WHERE tb_cliente_representante.cd_representante = p_cd_representante;
  DELETE FROM tb_representante WHERE tb_representante.cd_representante = p_cd_representante;
END$$

-- Representatives by code, names (by part), contact (a person at one of its addresses) and documents;
-- Tables[1..7]: addresses, regions, customers, suppliers, product categories, commission ranges, price tables.
CREATE OR REPLACE PROCEDURE pr_representante_seleciona(IN p_cd_representante INT, IN p_ds_razao_social VARCHAR(200),
  IN p_ds_nome_fantasia VARCHAR(200), IN p_ds_nome_contato VARCHAR(200), IN p_nr_cnpj VARCHAR(20), IN p_nr_cpf VARCHAR(20))
BEGIN
  DROP TEMPORARY TABLE IF EXISTS tmp_vendedor;
  CREATE TEMPORARY TABLE tmp_vendedor AS
    SELECT r.cd_representante AS cd_dono FROM tb_representante r
    WHERE (p_cd_representante IS NULL OR r.cd_representante = p_cd_representante)
      AND (p_ds_razao_social IS NULL OR r.ds_razao_social LIKE CONCAT('%', p_ds_razao_social, '%'))
      AND (p_ds_nome_fantasia IS NULL OR r.ds_nome_fantasia LIKE CONCAT('%', p_ds_nome_fantasia, '%'))
      AND (p_ds_nome_contato IS NULL OR EXISTS (SELECT 1 FROM tb_endereco e JOIN tb_pessoa p ON p.cd_endereco = e.cd_endereco
           WHERE e.ds_dono = 'representante' AND e.cd_dono = r.cd_representante AND p.ds_nome LIKE CONCAT('%', p_ds_nome_contato, '%')))
      AND (p_nr_cnpj IS NULL OR r.nr_cnpj = p_nr_cnpj)
      AND (p_nr_cpf IS NULL OR r.nr_cpf = p_nr_cpf);
  SELECT r.*, pa.ds_nome AS ds_avaliador
  FROM tmp_vendedor x JOIN tb_representante r ON r.cd_representante = x.cd_dono
  LEFT JOIN tb_usuario ua ON ua.cd_usuario = r.cd_avaliador LEFT JOIN tb_pessoa pa ON pa.cd_pessoa = ua.cd_pessoa
  ORDER BY r.ds_razao_social;
  SELECT e.cd_endereco, e.cd_dono AS cd_representante FROM tmp_vendedor x
  JOIN tb_endereco e ON e.ds_dono = 'representante' AND e.cd_dono = x.cd_dono ORDER BY e.cd_endereco;
  CALL pr_vendedor_regioes_seleciona('representante');
  SELECT cr.cd_representante, cr.cd_cliente, c.ds_razao_social, c.ds_nome_fantasia, cr.nr_perc_comissao
  FROM tmp_vendedor x JOIN tb_cliente_representante cr ON cr.cd_representante = x.cd_dono
  LEFT JOIN tb_cliente c ON c.cd_cliente = cr.cd_cliente ORDER BY c.ds_razao_social;
  CALL pr_vendedor_listas_seleciona('representante');
END$$

CREATE OR REPLACE PROCEDURE pr_representante_seleciona_paginada(IN p_ds_razao_social VARCHAR(200), IN p_ds_nome_fantasia VARCHAR(200),
  IN p_ds_nome_contato VARCHAR(200), IN p_nr_cnpj VARCHAR(20), IN p_nr_cpf VARCHAR(20), IN p_status INT, IN p_page INT,
  IN p_pagecount INT, IN p_sortexpression VARCHAR(100))
BEGIN
  DECLARE v_tamanho INT DEFAULT IFNULL(NULLIF(p_pagecount, 0), 1000000);
  DECLARE v_inicio INT DEFAULT (GREATEST(IFNULL(p_page, 1), 1) - 1) * v_tamanho;
  DROP TEMPORARY TABLE IF EXISTS tmp_representante_pagina;
  CREATE TEMPORARY TABLE tmp_representante_pagina AS
    SELECT r.cd_representante, r.ds_razao_social, r.ds_nome_fantasia, r.nr_cnpj, r.nr_cpf, r.ds_email, r.fg_ativo
    FROM tb_representante r
    WHERE (p_ds_razao_social IS NULL OR r.ds_razao_social LIKE CONCAT('%', p_ds_razao_social, '%'))
      AND (p_ds_nome_fantasia IS NULL OR r.ds_nome_fantasia LIKE CONCAT('%', p_ds_nome_fantasia, '%'))
      AND (p_ds_nome_contato IS NULL OR EXISTS (SELECT 1 FROM tb_endereco e JOIN tb_pessoa p ON p.cd_endereco = e.cd_endereco
           WHERE e.ds_dono = 'representante' AND e.cd_dono = r.cd_representante AND p.ds_nome LIKE CONCAT('%', p_ds_nome_contato, '%')))
      AND (p_nr_cnpj IS NULL OR r.nr_cnpj = p_nr_cnpj)
      AND (p_nr_cpf IS NULL OR r.nr_cpf = p_nr_cpf)
      AND (p_status IS NULL OR r.fg_ativo = p_status);
  SELECT * FROM tmp_representante_pagina ORDER BY ds_razao_social, cd_representante LIMIT v_inicio, v_tamanho;
  SELECT CAST(COUNT(*) AS SIGNED) AS nr_total FROM tmp_representante_pagina;
END$$
DELIMITER ;

DELIMITER $$
-- ---------------------------------------------------------------------------------------------------------------
-- clsTipoExecutivo: the type with its commission rows (replaced by the ones sent).
-- ---------------------------------------------------------------------------------------------------------------
CREATE OR REPLACE PROCEDURE pr_tipo_executivo_conta_grava(IN p_xml LONGTEXT, INOUT p_cd INT)
BEGIN
  DECLARE d VARCHAR(80) DEFAULT '/xml/dados_tipo_executivo_conta/dado_tipo_executivo_conta/@';
  DECLARE l VARCHAR(200);
  DECLARE i INT DEFAULT 1;
  DECLARE n INT;
  IF p_cd IS NULL THEN
    INSERT INTO tb_tipo_executivo_conta (ds_tipo_executivo_conta) VALUES (NULL);
    SET p_cd = LAST_INSERT_ID();
  END IF;
  UPDATE tb_tipo_executivo_conta t SET
    t.ds_tipo_executivo_conta = fn_xml_valor(p_xml, CONCAT(d, 'ds_tipo_executivo_conta')),
    t.ind_tipo_apuracao = fn_xml_valor(p_xml, CONCAT(d, 'ind_tipo_apuracao')),
    t.fg_excecao_tipo_cliente = IFNULL(fn_xml_valor(p_xml, CONCAT(d, 'fg_excecao_tipo_cliente')), 0)
  WHERE t.cd_tipo_executivo_conta = p_cd;
  DELETE FROM tb_tipo_executivo_conta_comissao WHERE tb_tipo_executivo_conta_comissao.cd_tipo_executivo_conta = p_cd;
  SET n = fn_xml_texto(p_xml, 'count(/xml/dados_tipo_executivo_conta/dados_tipo_executivo_conta_comissao/dado_tipo_executivo_conta_comissao)');
  WHILE i <= n DO
    SET l = CONCAT('/xml/dados_tipo_executivo_conta/dados_tipo_executivo_conta_comissao/dado_tipo_executivo_conta_comissao[', i, ']/@');
    INSERT INTO tb_tipo_executivo_conta_comissao (cd_tipo_executivo_conta, nr_perc_comissao_ativo, nr_perc_comissao_recuperado, nr_perc_comissao_novo)
    VALUES (p_cd, fn_xml_valor(p_xml, CONCAT(l, 'nr_perc_comissao_ativo')), fn_xml_valor(p_xml, CONCAT(l, 'nr_perc_comissao_recuperado')),
      fn_xml_valor(p_xml, CONCAT(l, 'nr_perc_comissao_novo')));
    SET i = i + 1;
  END WHILE;
END$$

CREATE OR REPLACE PROCEDURE pr_tipo_executivo_conta_inclui(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE v_cd INT DEFAULT NULL;
  CALL pr_tipo_executivo_conta_grava(p_xml, v_cd);
  SELECT v_cd AS cd_tipo_executivo_conta;
END$$

CREATE OR REPLACE PROCEDURE pr_tipo_executivo_conta_altera(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE v_cd INT DEFAULT fn_xml_valor(p_xml, '/xml/dados_tipo_executivo_conta/dado_tipo_executivo_conta/@cd_tipo_executivo_conta');
  CALL pr_tipo_executivo_conta_grava(p_xml, v_cd);
END$$

CREATE OR REPLACE PROCEDURE pr_tipo_executivo_conta_exclui(IN p_cd_tipo_executivo_conta INT, IN p_cd_usuario INT)
BEGIN
  DELETE FROM tb_tipo_executivo_conta_comissao WHERE tb_tipo_executivo_conta_comissao.cd_tipo_executivo_conta = p_cd_tipo_executivo_conta;
  DELETE FROM tb_tipo_executivo_conta WHERE tb_tipo_executivo_conta.cd_tipo_executivo_conta = p_cd_tipo_executivo_conta;
END$$

CREATE OR REPLACE PROCEDURE pr_tipo_executivo_conta_seleciona(IN p_cd_tipo_executivo_conta INT)
BEGIN
  SELECT t.cd_tipo_executivo_conta, t.ds_tipo_executivo_conta, t.ind_tipo_apuracao, t.fg_excecao_tipo_cliente
  FROM tb_tipo_executivo_conta t WHERE t.cd_tipo_executivo_conta = p_cd_tipo_executivo_conta;
  SELECT c.nr_perc_comissao_ativo, c.nr_perc_comissao_recuperado, c.nr_perc_comissao_novo
  FROM tb_tipo_executivo_conta_comissao c WHERE c.cd_tipo_executivo_conta = p_cd_tipo_executivo_conta;
END$$

CREATE OR REPLACE PROCEDURE pr_tipo_executivo_conta_seleciona_paginada(IN p_cd_tipo_executivo_conta INT, IN p_ds_tipo_executivo_conta VARCHAR(100),
  IN p_page INT, IN p_pagecount INT)
BEGIN
  DECLARE v_tamanho INT DEFAULT IFNULL(NULLIF(p_pagecount, 0), 1000000);
  DECLARE v_inicio INT DEFAULT (GREATEST(IFNULL(p_page, 1), 1) - 1) * v_tamanho;
  SELECT t.cd_tipo_executivo_conta, t.ds_tipo_executivo_conta, t.ind_tipo_apuracao, t.fg_excecao_tipo_cliente FROM tb_tipo_executivo_conta t
  WHERE (p_cd_tipo_executivo_conta IS NULL OR t.cd_tipo_executivo_conta = p_cd_tipo_executivo_conta)
    AND (p_ds_tipo_executivo_conta IS NULL OR t.ds_tipo_executivo_conta LIKE CONCAT('%', p_ds_tipo_executivo_conta, '%'))
  ORDER BY t.ds_tipo_executivo_conta LIMIT v_inicio, v_tamanho;
END$$

-- ---------------------------------------------------------------------------------------------------------------
-- clsFaixaBonificacao (parameters by name): a band is identified by its amount.
-- ---------------------------------------------------------------------------------------------------------------
CREATE OR REPLACE PROCEDURE pr_faixa_bonificacao_inclui(IN vlr_faixa_bonificacao DECIMAL(18,2), IN nr_perc_bonificacao DECIMAL(18,4),
  IN cd_usuario_inclusao INT)
BEGIN
  INSERT INTO tb_faixa_bonificacao (vlr_faixa_bonificacao, nr_perc_bonificacao, cd_usuario_inclusao)
  VALUES (vlr_faixa_bonificacao, nr_perc_bonificacao, cd_usuario_inclusao);
END$$

CREATE OR REPLACE PROCEDURE pr_faixa_bonificacao_altera(IN vlr_faixa_bonificacao DECIMAL(18,2), IN nr_perc_bonificacao DECIMAL(18,4),
  IN cd_usuario_alteracao INT)
BEGIN
  UPDATE tb_faixa_bonificacao f SET f.nr_perc_bonificacao = nr_perc_bonificacao WHERE f.vlr_faixa_bonificacao = vlr_faixa_bonificacao;
END$$

CREATE OR REPLACE PROCEDURE pr_faixa_bonificacao_exclui(IN vlr_faixa DECIMAL(18,2))
BEGIN
  DELETE FROM tb_faixa_bonificacao WHERE tb_faixa_bonificacao.vlr_faixa_bonificacao = vlr_faixa;
END$$

CREATE OR REPLACE PROCEDURE pr_faixa_bonificacao_seleciona(IN vlr_faixa DECIMAL(18,2))
BEGIN
  SELECT f.vlr_faixa_bonificacao, f.nr_perc_bonificacao FROM tb_faixa_bonificacao f
  WHERE vlr_faixa IS NULL OR f.vlr_faixa_bonificacao = vlr_faixa ORDER BY f.vlr_faixa_bonificacao;
END$$

-- Bands whose amount lies between the two values (either may be absent) with the given percentage.
CREATE OR REPLACE PROCEDURE pr_faixa_bonificacao_seleciona_paginada(IN p_vlr_min DECIMAL(18,2), IN p_vlr_max DECIMAL(18,2), IN p_nr_perc DECIMAL(18,4))
BEGIN
  SELECT f.vlr_faixa_bonificacao, f.nr_perc_bonificacao FROM tb_faixa_bonificacao f
  WHERE (p_vlr_min IS NULL OR f.vlr_faixa_bonificacao >= p_vlr_min) AND (p_vlr_max IS NULL OR f.vlr_faixa_bonificacao <= p_vlr_max)
    AND (p_nr_perc IS NULL OR f.nr_perc_bonificacao = p_nr_perc)
  ORDER BY f.vlr_faixa_bonificacao;
END$$

-- ---------------------------------------------------------------------------------------------------------------
-- clsAreaMapa: the area and its points (dado_area_mapa_endereco inside dado_area_mapa, replaced by the ones sent).
-- ---------------------------------------------------------------------------------------------------------------
CREATE OR REPLACE PROCEDURE pr_area_mapa_grava(IN p_xml LONGTEXT, IN p_cd_usuario INT, INOUT p_cd INT)
BEGIN
  DECLARE d VARCHAR(60) DEFAULT '/xml/dados_area_mapa/dado_area_mapa';
  DECLARE l VARCHAR(200);
  DECLARE i INT DEFAULT 1;
  DECLARE n INT;
  IF p_cd IS NULL THEN
    INSERT INTO tb_area_mapa (cd_usuario_inclusao) VALUES (p_cd_usuario);
    SET p_cd = LAST_INSERT_ID();
  END IF;
  UPDATE tb_area_mapa a SET
    a.ds_area_mapa = fn_xml_valor(p_xml, CONCAT(d, '/@ds_area_mapa')),
    a.cd_cargo = fn_xml_valor(p_xml, CONCAT(d, '/@cd_cargo'))
  WHERE a.cd_area_mapa = p_cd;
  DELETE FROM tb_area_mapa_endereco WHERE tb_area_mapa_endereco.cd_area_mapa = p_cd;
  SET n = fn_xml_texto(p_xml, CONCAT('count(', d, '/dado_area_mapa_endereco)'));
  WHILE i <= n DO
    SET l = CONCAT(d, '/dado_area_mapa_endereco[', i, ']/@');
    INSERT INTO tb_area_mapa_endereco (cd_area_mapa, ds_endereco, nr_latitude, nr_longitude)
    VALUES (p_cd, fn_xml_valor(p_xml, CONCAT(l, 'ds_endereco')), fn_xml_valor(p_xml, CONCAT(l, 'nr_latitude')),
      fn_xml_valor(p_xml, CONCAT(l, 'nr_longitude')));
    SET i = i + 1;
  END WHILE;
END$$

CREATE OR REPLACE PROCEDURE pr_area_mapa_inclui(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE v_cd INT DEFAULT NULL;
  CALL pr_area_mapa_grava(p_xml, p_cd_usuario, v_cd);
  SELECT v_cd AS cd_area_mapa;
END$$

CREATE OR REPLACE PROCEDURE pr_area_mapa_altera(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE v_cd INT DEFAULT fn_xml_valor(p_xml, '/xml/dados_area_mapa/dado_area_mapa/@cd_area_mapa');
  CALL pr_area_mapa_grava(p_xml, p_cd_usuario, v_cd);
END$$

CREATE OR REPLACE PROCEDURE pr_area_mapa_exclui(IN p_cd_area_mapa INT, IN p_cd_usuario INT)
BEGIN
  DELETE FROM tb_area_mapa_endereco WHERE tb_area_mapa_endereco.cd_area_mapa = p_cd_area_mapa;
  DELETE FROM tb_area_mapa WHERE tb_area_mapa.cd_area_mapa = p_cd_area_mapa;
END$$

CREATE OR REPLACE PROCEDURE pr_area_mapa_seleciona(IN p_cd_area_mapa INT)
BEGIN
  SELECT a.cd_area_mapa, a.ds_area_mapa, a.cd_cargo FROM tb_area_mapa a WHERE a.cd_area_mapa = p_cd_area_mapa;
  SELECT e.cd_area_mapa_endereco, e.cd_area_mapa, e.ds_endereco, e.nr_latitude, e.nr_longitude
  FROM tb_area_mapa_endereco e WHERE e.cd_area_mapa = p_cd_area_mapa ORDER BY e.cd_area_mapa_endereco;
END$$

CREATE OR REPLACE PROCEDURE pr_area_mapa_seleciona_paginada(IN p_cd_area_mapa INT, IN p_ds_area_mapa VARCHAR(200), IN p_page INT, IN p_pagecount INT)
BEGIN
  DECLARE v_tamanho INT DEFAULT IFNULL(NULLIF(p_pagecount, 0), 1000000);
  DECLARE v_inicio INT DEFAULT (GREATEST(IFNULL(p_page, 1), 1) - 1) * v_tamanho;
  SELECT a.cd_area_mapa, a.ds_area_mapa, a.cd_cargo, c.ds_cargo FROM tb_area_mapa a LEFT JOIN tb_cargo c ON c.cd_cargo = a.cd_cargo
  WHERE (p_cd_area_mapa IS NULL OR a.cd_area_mapa = p_cd_area_mapa)
    AND (p_ds_area_mapa IS NULL OR a.ds_area_mapa LIKE CONCAT('%', p_ds_area_mapa, '%'))
  ORDER BY a.ds_area_mapa LIMIT v_inicio, v_tamanho;
END$$

-- ---------------------------------------------------------------------------------------------------------------
-- clsRotaVendas: the route and its customers (replaced by the ones sent); both return the route's code.
-- ---------------------------------------------------------------------------------------------------------------
CREATE OR REPLACE PROCEDURE pr_rota_vendas_grava(IN p_xml LONGTEXT, IN p_cd_usuario INT, INOUT p_cd INT)
BEGIN
  DECLARE d VARCHAR(60) DEFAULT '/xml/dados_rota_vendas/dado_rota_vendas/@';
  DECLARE i INT DEFAULT 1;
  DECLARE n INT;
  IF p_cd IS NULL THEN
    INSERT INTO tb_rota_vendas (cd_usuario_inclusao) VALUES (p_cd_usuario);
    SET p_cd = LAST_INSERT_ID();
  END IF;
  UPDATE tb_rota_vendas r SET
    r.cd_executivo_conta = fn_xml_valor(p_xml, CONCAT(d, 'cd_executivo_conta')),
    r.dt_definicao = fn_xml_valor(p_xml, CONCAT(d, 'dt_definicao'))
  WHERE r.cd_rota_vendas = p_cd;
  DELETE FROM tb_rota_vendas_cliente WHERE tb_rota_vendas_cliente.cd_rota_vendas = p_cd;
  SET n = fn_xml_texto(p_xml, 'count(/xml/dados_rota_vendas/dados_clientes/dado_cliente)');
  WHILE i <= n DO
    INSERT INTO tb_rota_vendas_cliente (cd_rota_vendas, cd_cliente)
    VALUES (p_cd, fn_xml_valor(p_xml, CONCAT('/xml/dados_rota_vendas/dados_clientes/dado_cliente[', i, ']/@cd_cliente')));
    SET i = i + 1;
  END WHILE;
END$$

CREATE OR REPLACE PROCEDURE pr_rota_vendas_inclui(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE v_cd INT DEFAULT NULL;
  CALL pr_rota_vendas_grava(p_xml, p_cd_usuario, v_cd);
  SELECT v_cd AS cd_rota_vendas;
END$$

CREATE OR REPLACE PROCEDURE pr_rota_vendas_altera(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE v_cd INT DEFAULT fn_xml_valor(p_xml, '/xml/dados_rota_vendas/dado_rota_vendas/@cd_rota_vendas');
  CALL pr_rota_vendas_grava(p_xml, p_cd_usuario, v_cd);
  SELECT v_cd AS cd_rota_vendas;
END$$

CREATE OR REPLACE PROCEDURE pr_rota_vendas_exclui(IN p_cd_rota_vendas INT, IN p_cd_usuario INT)
BEGIN
  DELETE FROM tb_rota_vendas_cliente WHERE tb_rota_vendas_cliente.cd_rota_vendas = p_cd_rota_vendas;
  DELETE FROM tb_rota_vendas WHERE tb_rota_vendas.cd_rota_vendas = p_cd_rota_vendas;
END$$

-- The route; Tables[1]: its customers; Tables[2]: the executive's customers not in it.
CREATE OR REPLACE PROCEDURE pr_rota_vendas_seleciona(IN p_cd_rota_vendas INT)
BEGIN
  SELECT r.cd_rota_vendas, r.cd_executivo_conta, p.ds_nome AS ds_nome_executivo_conta, r.dt_definicao
  FROM tb_rota_vendas r LEFT JOIN tb_usuario u ON u.cd_usuario = r.cd_executivo_conta LEFT JOIN tb_pessoa p ON p.cd_pessoa = u.cd_pessoa
  WHERE r.cd_rota_vendas = p_cd_rota_vendas;
  SELECT rc.cd_cliente, c.ds_razao_social, c.ds_nome_fantasia
  FROM tb_rota_vendas_cliente rc LEFT JOIN tb_cliente c ON c.cd_cliente = rc.cd_cliente
  WHERE rc.cd_rota_vendas = p_cd_rota_vendas ORDER BY c.ds_razao_social;
  SELECT ce.cd_cliente, c.ds_razao_social, c.ds_nome_fantasia
  FROM tb_rota_vendas r JOIN tb_cliente_executivo_conta ce ON ce.cd_executivo_conta = r.cd_executivo_conta
  LEFT JOIN tb_cliente c ON c.cd_cliente = ce.cd_cliente
  WHERE r.cd_rota_vendas = p_cd_rota_vendas
    AND NOT EXISTS (SELECT 1 FROM tb_rota_vendas_cliente rc WHERE rc.cd_rota_vendas = r.cd_rota_vendas AND rc.cd_cliente = ce.cd_cliente)
  ORDER BY c.ds_razao_social;
END$$

-- Routes by customer, executive and definition date range. Tables[1]: the total.
CREATE OR REPLACE PROCEDURE pr_rota_vendas_seleciona_paginada(IN p_cd_cliente INT, IN p_cd_executivo_conta INT, IN p_dt_de DATETIME,
  IN p_dt_ate DATETIME, IN p_pagecount INT, IN p_page INT, IN p_sortexpression VARCHAR(100))
BEGIN
  DECLARE v_tamanho INT DEFAULT IFNULL(NULLIF(p_pagecount, 0), 1000000);
  DECLARE v_inicio INT DEFAULT (GREATEST(IFNULL(p_page, 1), 1) - 1) * v_tamanho;
  DROP TEMPORARY TABLE IF EXISTS tmp_rota_pagina;
  CREATE TEMPORARY TABLE tmp_rota_pagina AS
    SELECT r.cd_rota_vendas, r.cd_executivo_conta, p.ds_nome AS ds_nome_executivo_conta, r.dt_definicao
    FROM tb_rota_vendas r LEFT JOIN tb_usuario u ON u.cd_usuario = r.cd_executivo_conta LEFT JOIN tb_pessoa p ON p.cd_pessoa = u.cd_pessoa
    WHERE (p_cd_executivo_conta IS NULL OR r.cd_executivo_conta = p_cd_executivo_conta)
      AND (p_dt_de IS NULL OR r.dt_definicao >= p_dt_de) AND (p_dt_ate IS NULL OR r.dt_definicao <= p_dt_ate)
      AND (p_cd_cliente IS NULL OR EXISTS (SELECT 1 FROM tb_rota_vendas_cliente rc WHERE rc.cd_rota_vendas = r.cd_rota_vendas AND rc.cd_cliente = p_cd_cliente));
  SELECT * FROM tmp_rota_pagina ORDER BY dt_definicao DESC, cd_rota_vendas LIMIT v_inicio, v_tamanho;
  SELECT CAST(COUNT(*) AS SIGNED) AS nr_total FROM tmp_rota_pagina;
END$$

-- ---------------------------------------------------------------------------------------------------------------
-- clsPDV: the visit rows of promoters' forms. A form is a promoter's (cd_usuario) month. The row values are
-- the page's texts in the application's culture (pt-BR): dates dd/MM/yyyy HH:mm:ss, decimals with a comma,
-- flags True/False.
-- ---------------------------------------------------------------------------------------------------------------
CREATE OR REPLACE FUNCTION fn_pdv_data(p_texto VARCHAR(40)) RETURNS DATETIME DETERMINISTIC
RETURN STR_TO_DATE(NULLIF(p_texto, ''), IF(LENGTH(p_texto) > 10, '%d/%m/%Y %H:%i:%s', '%d/%m/%Y'))$$

-- Adds the rows sent; with p_substitui the rows of the same promoters and months are replaced. p_cd: the first
-- new row's code.
CREATE OR REPLACE PROCEDURE pr_pdv_formulario_grava(IN p_xml LONGTEXT, IN p_cd_usuario INT, IN p_substitui TINYINT(1), OUT p_cd INT)
BEGIN
  DECLARE l VARCHAR(200);
  DECLARE i INT DEFAULT 1;
  DECLARE n INT DEFAULT fn_xml_texto(p_xml, 'count(/xml/dados_formulario/dado_formulario)');
  WHILE p_substitui = 1 AND i <= n DO
    SET l = CONCAT('/xml/dados_formulario/dado_formulario[', i, ']/@');
    DELETE FROM tb_pdv_formulario WHERE tb_pdv_formulario.cd_usuario = fn_xml_valor(p_xml, CONCAT(l, 'cd_usuario'))
      AND DATE_FORMAT(tb_pdv_formulario.dt_data, '%Y%m') = DATE_FORMAT(fn_pdv_data(fn_xml_valor(p_xml, CONCAT(l, 'dt_data'))), '%Y%m');
    SET i = i + 1;
  END WHILE;
  SET i = 1;
  WHILE i <= n DO
    SET l = CONCAT('/xml/dados_formulario/dado_formulario[', i, ']/@');
    INSERT INTO tb_pdv_formulario (ds_dia_semana, dt_data, cd_executivo_conta, cd_usuario, cd_cliente_previsto, cd_cliente_real,
      dt_hora_entrada, dt_hora_saida, nr_quantidade_vendida, fg_aprovado, cd_usuario_inclusao)
    VALUES (fn_xml_valor(p_xml, CONCAT(l, 'ds_dia_semana')), fn_pdv_data(fn_xml_valor(p_xml, CONCAT(l, 'dt_data'))),
      fn_xml_valor(p_xml, CONCAT(l, 'cd_executivo_conta')), fn_xml_valor(p_xml, CONCAT(l, 'cd_usuario')),
      fn_xml_valor(p_xml, CONCAT(l, 'cd_cliente_previsto')), fn_xml_valor(p_xml, CONCAT(l, 'cd_cliente_real')),
      fn_pdv_data(fn_xml_valor(p_xml, CONCAT(l, 'dt_hora_entrada'))), fn_pdv_data(fn_xml_valor(p_xml, CONCAT(l, 'dt_hora_saida'))),
      REPLACE(fn_xml_valor(p_xml, CONCAT(l, 'nr_quantidade_vendida')), ',', '.'),
      IF(fn_xml_valor(p_xml, CONCAT(l, 'fg_aprovado')) IN ('True', '1'), 1, 0), p_cd_usuario);
    IF i = 1 THEN
      SET p_cd = LAST_INSERT_ID();
    END IF;
    SET i = i + 1;
  END WHILE;
END$$

CREATE OR REPLACE PROCEDURE pr_pdv_formulario_inclui(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE v_cd INT;
  CALL pr_pdv_formulario_grava(p_xml, p_cd_usuario, 0, v_cd);
  SELECT v_cd AS cd_pdv_formulario;
END$$

CREATE OR REPLACE PROCEDURE pr_pdv_formulario_altera(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE v_cd INT;
  CALL pr_pdv_formulario_grava(p_xml, p_cd_usuario, 1, v_cd);
END$$

CREATE OR REPLACE PROCEDURE pr_pdv_formulario_exclui(IN p_cd_usuario_promotor INT, IN p_dt_mes_ano DATETIME, IN p_cd_usuario INT)
BEGIN
  DELETE FROM tb_pdv_formulario WHERE tb_pdv_formulario.cd_usuario = p_cd_usuario_promotor
    AND DATE_FORMAT(tb_pdv_formulario.dt_data, '%Y%m') = DATE_FORMAT(p_dt_mes_ano, '%Y%m');
END$$

-- A promoter's form rows (of one month when given), with the promoter's name; Tables[1]: the months it has.
CREATE OR REPLACE PROCEDURE pr_pdv_formulario_seleciona(IN p_cd_usuario INT, IN p_dt_mes DATETIME)
BEGIN
  SELECT f.cd_pdv_formulario, f.ds_dia_semana, f.dt_data, f.cd_executivo_conta, f.cd_usuario, p.ds_nome, f.cd_cliente_previsto,
         cp.ds_razao_social AS ds_nome_cliente_previsto, f.cd_cliente_real, cr.ds_razao_social AS ds_nome_cliente_real,
         f.dt_hora_entrada, f.dt_hora_saida, f.nr_quantidade_vendida, f.fg_aprovado
  FROM tb_pdv_formulario f LEFT JOIN tb_usuario u ON u.cd_usuario = f.cd_usuario LEFT JOIN tb_pessoa p ON p.cd_pessoa = u.cd_pessoa
  LEFT JOIN tb_cliente cp ON cp.cd_cliente = f.cd_cliente_previsto LEFT JOIN tb_cliente cr ON cr.cd_cliente = f.cd_cliente_real
  WHERE f.cd_usuario = p_cd_usuario AND (p_dt_mes IS NULL OR DATE_FORMAT(f.dt_data, '%Y%m') = DATE_FORMAT(p_dt_mes, '%Y%m'))
  ORDER BY f.dt_data, f.cd_pdv_formulario;
  SELECT DISTINCT CAST(DATE_FORMAT(f.dt_data, '%Y-%m-01') AS DATETIME) AS dt_mes_ano FROM tb_pdv_formulario f
  WHERE f.cd_usuario = p_cd_usuario ORDER BY 1;
END$$

-- Forms (promoter and month) by executive, promoter, customer (planned or real), date range and approval.
CREATE OR REPLACE PROCEDURE pr_pdv_formulario_seleciona_paginada(IN p_cd_executivo_conta INT, IN p_cd_usuario INT, IN p_cd_cliente INT,
  IN p_dt_de DATETIME, IN p_dt_ate DATETIME, IN p_fg_aprovado INT, IN p_page INT, IN p_pagecount INT, IN p_sortexpression VARCHAR(100))
BEGIN
  DECLARE v_tamanho INT DEFAULT IFNULL(NULLIF(p_pagecount, 0), 1000000);
  DECLARE v_inicio INT DEFAULT (GREATEST(IFNULL(p_page, 1), 1) - 1) * v_tamanho;
  DROP TEMPORARY TABLE IF EXISTS tmp_pdv_pagina;
  CREATE TEMPORARY TABLE tmp_pdv_pagina AS
    SELECT f.cd_usuario, MAX(p.ds_nome) AS ds_nome, MAX(f.cd_executivo_conta) AS cd_executivo_conta,
           CAST(DATE_FORMAT(f.dt_data, '%Y-%m-01') AS DATETIME) AS dt_mes_ano, CAST(MIN(f.fg_aprovado) AS SIGNED) AS fg_aprovado,
           CAST(COUNT(*) AS SIGNED) AS nr_visitas
    FROM tb_pdv_formulario f LEFT JOIN tb_usuario u ON u.cd_usuario = f.cd_usuario LEFT JOIN tb_pessoa p ON p.cd_pessoa = u.cd_pessoa
    WHERE (p_cd_executivo_conta IS NULL OR f.cd_executivo_conta = p_cd_executivo_conta)
      AND (p_cd_usuario IS NULL OR f.cd_usuario = p_cd_usuario)
      AND (p_cd_cliente IS NULL OR f.cd_cliente_previsto = p_cd_cliente OR f.cd_cliente_real = p_cd_cliente)
      AND (p_dt_de IS NULL OR f.dt_data >= p_dt_de) AND (p_dt_ate IS NULL OR f.dt_data <= p_dt_ate)
      AND (p_fg_aprovado IS NULL OR f.fg_aprovado = p_fg_aprovado)
    GROUP BY f.cd_usuario, DATE_FORMAT(f.dt_data, '%Y-%m-01');
  SELECT * FROM tmp_pdv_pagina ORDER BY dt_mes_ano DESC, ds_nome LIMIT v_inicio, v_tamanho;
  SELECT CAST(COUNT(*) AS SIGNED) AS nr_total FROM tmp_pdv_pagina;
END$$

-- ---------------------------------------------------------------------------------------------------------------
-- clsFollowUp: the appointment and its expenses (an expense with cd_despesa_followup is kept and changed, one
-- without is added, the others are removed).
-- ---------------------------------------------------------------------------------------------------------------
CREATE OR REPLACE PROCEDURE pr_followup_compromisso_grava(IN p_xml LONGTEXT, IN p_cd_usuario INT, INOUT p_cd INT)
BEGIN
  DECLARE d VARCHAR(60) DEFAULT '/xml/dados_followup/dado_followup/@';
  DECLARE l VARCHAR(200);
  DECLARE i INT DEFAULT 1;
  DECLARE n INT;
  DECLARE v_despesa INT;
  DECLARE v_lista TEXT DEFAULT '';
  IF p_cd IS NULL THEN
    INSERT INTO tb_followup (cd_usuario_inclusao) VALUES (p_cd_usuario);
    SET p_cd = LAST_INSERT_ID();
  END IF;
  UPDATE tb_followup f SET
    f.dt_agendado = fn_xml_valor(p_xml, CONCAT(d, 'dt_agendado')),
    f.dt_retorno = fn_xml_valor(p_xml, CONCAT(d, 'dt_retorno')),
    f.cd_tipo_visita = fn_xml_valor(p_xml, CONCAT(d, 'cd_tipo_visita')),
    f.cd_tipo_resultado_visita = fn_xml_valor(p_xml, CONCAT(d, 'cd_tipo_resultado_visita')),
    f.cd_pessoa = fn_xml_valor(p_xml, CONCAT(d, 'cd_pessoa')),
    f.cd_telefone = fn_xml_valor(p_xml, CONCAT(d, 'cd_telefone')),
    f.cd_responsavel = fn_xml_valor(p_xml, CONCAT(d, 'cd_usuario')),
    f.ds_descricao = fn_xml_valor(p_xml, CONCAT(d, 'ds_descricao')),
    f.cd_cliente = fn_xml_valor(p_xml, CONCAT(d, 'cd_cliente')),
    f.cd_fornecedor = fn_xml_valor(p_xml, CONCAT(d, 'cd_fornecedor')),
    f.cd_produto = fn_xml_valor(p_xml, CONCAT(d, 'cd_produto')),
    f.cd_roteiro_endereco = fn_xml_valor(p_xml, CONCAT(d, 'cd_roteiro_endereco')),
    f.nr_min_total_visita = fn_xml_valor(p_xml, CONCAT(d, 'nr_min_total_visita')),
    f.cd_conta_receber_parcela_followup = fn_xml_valor(p_xml, CONCAT(d, 'cd_conta_receber_parcela_followup')),
    f.cd_acao_cobranca = fn_xml_valor(p_xml, CONCAT(d, 'cd_acao_cobranca')),
    f.fg_acao_iniciada = IFNULL(fn_xml_valor(p_xml, CONCAT(d, 'fg_acao_iniciada')), 0),
    f.fg_visitou = IFNULL(fn_xml_valor(p_xml, CONCAT(d, 'fg_visitou')), 0)
  WHERE f.cd_followup = p_cd;
  SET n = fn_xml_texto(p_xml, 'count(/xml/dados_followup/despesa)');
  WHILE i <= n DO
    SET l = CONCAT('/xml/dados_followup/despesa[', i, ']/@');
    SET v_despesa = fn_xml_valor(p_xml, CONCAT(l, 'cd_despesa_followup'));
    IF v_despesa IS NULL THEN
      INSERT INTO tb_followup_despesa (cd_followup) VALUES (p_cd);
      SET v_despesa = LAST_INSERT_ID();
    END IF;
    UPDATE tb_followup_despesa x SET
      x.cd_conta_contabil = fn_xml_valor(p_xml, CONCAT(l, 'cd_conta_contabil')),
      x.ds_despesa = fn_xml_valor(p_xml, CONCAT(l, 'ds_despesa')),
      x.vlr_despesa = fn_xml_valor(p_xml, CONCAT(l, 'vlr_despesa')),
      x.nr_litros = fn_xml_valor(p_xml, CONCAT(l, 'nr_litros')),
      x.nr_km = fn_xml_valor(p_xml, CONCAT(l, 'nr_km'))
    WHERE x.cd_despesa_followup = v_despesa AND x.cd_followup = p_cd;
    SET v_lista = CONCAT(v_lista, ',', v_despesa);
    SET i = i + 1;
  END WHILE;
  DELETE FROM tb_followup_despesa WHERE tb_followup_despesa.cd_followup = p_cd AND FIND_IN_SET(tb_followup_despesa.cd_despesa_followup, v_lista) = 0;
END$$

CREATE OR REPLACE PROCEDURE pr_followup_compromisso_inclui(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE v_cd INT DEFAULT NULL;
  CALL pr_followup_compromisso_grava(p_xml, p_cd_usuario, v_cd);
  SELECT v_cd AS cd_ultimo_followup;
END$$

CREATE OR REPLACE PROCEDURE pr_followup_compromisso_altera(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE v_cd INT DEFAULT fn_xml_valor(p_xml, '/xml/dados_followup/dado_followup/@cd_followup');
  CALL pr_followup_compromisso_grava(p_xml, p_cd_usuario, v_cd);
END$$

CREATE OR REPLACE PROCEDURE pr_followup_compromisso_exclui(IN p_cd_followup INT)
BEGIN
  DELETE FROM tb_followup_despesa WHERE tb_followup_despesa.cd_followup = p_cd_followup;
  DELETE FROM tb_followup WHERE tb_followup.cd_followup = p_cd_followup;
END$$

-- The appointments of a filter with the names the pages show (tmp_followup holds the codes).
CREATE OR REPLACE PROCEDURE pr_followup_lista_seleciona()
BEGIN
  SELECT f.cd_followup, f.dt_agendado, f.dt_retorno, f.cd_tipo_visita, tv.ds_tipo_visita, f.cd_tipo_resultado_visita,
         tr.ds_tipo_resultado_visita, f.cd_pessoa, pc.ds_nome AS ds_nome_pessoa, f.cd_telefone,
         CONCAT_WS(' ', t.nr_ddd, t.nr_telefone) AS ds_telefone, f.cd_responsavel, pr.ds_nome AS ds_nome_responsavel,
         f.ds_descricao, f.cd_cliente, c.ds_razao_social AS ds_nome_cliente, f.cd_fornecedor, fo.ds_razao_social AS ds_nome_fornecedor,
         f.cd_produto, CAST(NULL AS CHAR(50)) AS nr_codigo_produto, f.cd_roteiro_endereco, f.nr_min_total_visita,
         f.cd_conta_receber_parcela_followup, f.cd_acao_cobranca, f.fg_acao_iniciada, f.fg_visitou
  FROM tmp_followup x JOIN tb_followup f ON f.cd_followup = x.cd_followup
  LEFT JOIN tb_tipo_visita tv ON tv.cd_tipo_visita = f.cd_tipo_visita
  LEFT JOIN tb_tipo_resultado_visita tr ON tr.cd_tipo_resultado_visita = f.cd_tipo_resultado_visita
  LEFT JOIN tb_pessoa pc ON pc.cd_pessoa = f.cd_pessoa LEFT JOIN tb_telefone t ON t.cd_telefone = f.cd_telefone
  LEFT JOIN tb_usuario u ON u.cd_usuario = f.cd_responsavel LEFT JOIN tb_pessoa pr ON pr.cd_pessoa = u.cd_pessoa
  LEFT JOIN tb_cliente c ON c.cd_cliente = f.cd_cliente LEFT JOIN tb_fornecedor fo ON fo.cd_fornecedor = f.cd_fornecedor
  ORDER BY f.dt_agendado, f.cd_followup;
END$$

-- One appointment; Tables[1]: its expenses.
CREATE OR REPLACE PROCEDURE pr_followup_compromisso_seleciona(IN p_cd_followup INT)
BEGIN
  DROP TEMPORARY TABLE IF EXISTS tmp_followup;
  CREATE TEMPORARY TABLE tmp_followup AS SELECT f.cd_followup FROM tb_followup f WHERE f.cd_followup = p_cd_followup;
  CALL pr_followup_lista_seleciona();
  SELECT d.cd_despesa_followup, d.cd_conta_contabil, d.ds_despesa, d.vlr_despesa, d.nr_litros, d.nr_km
  FROM tb_followup_despesa d WHERE d.cd_followup = p_cd_followup ORDER BY d.cd_despesa_followup;
END$$

-- Appointments of an executive (the responsible user), customer or supplier between two dates. tipoPesquisa 1
-- keeps the visited ones, 2 the ones not visited; any other value keeps all.
CREATE OR REPLACE PROCEDURE pr_followup_seleciona(IN p_cd_executivo_conta INT, IN p_cd_cliente INT, IN p_cd_fornecedor INT,
  IN p_dt_inicial DATETIME, IN p_dt_final DATETIME, IN p_tipo_pesquisa INT)
BEGIN
  DROP TEMPORARY TABLE IF EXISTS tmp_followup;
  CREATE TEMPORARY TABLE tmp_followup AS
    SELECT f.cd_followup FROM tb_followup f
    WHERE (p_cd_executivo_conta IS NULL OR f.cd_responsavel = p_cd_executivo_conta)
      AND (p_cd_cliente IS NULL OR f.cd_cliente = p_cd_cliente)
      AND (p_cd_fornecedor IS NULL OR f.cd_fornecedor = p_cd_fornecedor)
      AND (p_dt_inicial IS NULL OR f.dt_agendado >= p_dt_inicial)
      AND (p_dt_final IS NULL OR f.dt_agendado < DATE_ADD(DATE(p_dt_final), INTERVAL 1 DAY))
      AND (IFNULL(p_tipo_pesquisa, 0) NOT IN (1, 2) OR f.fg_visitou = IF(p_tipo_pesquisa = 1, 1, 0));
  CALL pr_followup_lista_seleciona();
END$$

-- The appointments of the month of dataReferencia.
CREATE OR REPLACE PROCEDURE pr_followup_calendario_seleciona(IN p_dt_referencia DATETIME, IN p_cd_cliente INT, IN p_cd_executivo_conta INT,
  IN p_cd_fornecedor INT)
BEGIN
  DROP TEMPORARY TABLE IF EXISTS tmp_followup;
  CREATE TEMPORARY TABLE tmp_followup AS
    SELECT f.cd_followup FROM tb_followup f
    WHERE DATE_FORMAT(f.dt_agendado, '%Y%m') = DATE_FORMAT(p_dt_referencia, '%Y%m')
      AND (p_cd_cliente IS NULL OR f.cd_cliente = p_cd_cliente)
      AND (p_cd_executivo_conta IS NULL OR f.cd_responsavel = p_cd_executivo_conta)
      AND (p_cd_fornecedor IS NULL OR f.cd_fornecedor = p_cd_fornecedor);
  CALL pr_followup_lista_seleciona();
END$$

CREATE OR REPLACE PROCEDURE pr_followup_renegociacao_seleciona(IN p_cd_conta_receber_parcela_followup INT)
BEGIN
  DROP TEMPORARY TABLE IF EXISTS tmp_followup;
  CREATE TEMPORARY TABLE tmp_followup AS
    SELECT f.cd_followup FROM tb_followup f WHERE f.cd_conta_receber_parcela_followup = p_cd_conta_receber_parcela_followup;
  CALL pr_followup_lista_seleciona();
END$$
-- cls0800.RetornaTelefoneEmail: the e-mails and phones of a customer's contacts (the people at its addresses).
CREATE OR REPLACE PROCEDURE pr_seleciona_dados_cliente(IN p_cd_cliente INT)
BEGIN
  SELECT c.cd_cliente, c.ds_razao_social, pe.cd_pessoa, pe.ds_nome, pe.ds_email, t.cd_telefone, t.nr_ddd, t.nr_telefone, t.nr_ramal
    FROM tb_cliente c JOIN tb_endereco e ON e.ds_dono = 'cliente' AND e.cd_dono = c.cd_cliente
    JOIN tb_pessoa pe ON pe.cd_endereco = e.cd_endereco LEFT JOIN tb_telefone t ON t.cd_pessoa = pe.cd_pessoa
   WHERE c.cd_cliente = p_cd_cliente ORDER BY e.cd_endereco, pe.cd_pessoa, t.cd_telefone;
END$$

-- clsCliente.PesquisarPedidoProjeto: the customer's sales orders under project control, by the order's date;
-- tipoPesquisa 1 the projects still open, 2 the closed ones, any other all.
CREATE OR REPLACE PROCEDURE pr_cliente_pedido_projeto_seleciona(IN p_cd_cliente INT, IN p_dt_inicial DATETIME, IN p_dt_final DATETIME,
  IN p_ind_tipo_pesquisa INT)
BEGIN
  SELECT cp.cd_controle_projeto, cp.cd_pedido_venda, pv.dt_inclusao AS dt_pedido_venda, IFNULL(cp.cd_cliente, pv.cd_cliente) AS cd_cliente,
         cp.nr_projeto, cp.ind_status_projeto, cp.cd_usuario_projetista, pp.ds_nome AS ds_projetista, cp.dt_previsao_entrega_projeto,
         cp.dt_fechamento_projeto, cp.ds_observacao_projeto, cp.cd_produto, p.nr_codigo_produto, p.ds_produto, cp.nr_ordem_projeto
    FROM tb_controle_projeto_pedido_venda cp LEFT JOIN tb_pedido_venda pv ON pv.cd_pedido_venda = cp.cd_pedido_venda
    LEFT JOIN tb_produto p ON p.cd_produto = cp.cd_produto
    LEFT JOIN tb_usuario u ON u.cd_usuario = cp.cd_usuario_projetista LEFT JOIN tb_pessoa pp ON pp.cd_pessoa = u.cd_pessoa
   WHERE (p_cd_cliente IS NULL OR IFNULL(cp.cd_cliente, pv.cd_cliente) = p_cd_cliente)
     AND (p_dt_inicial IS NULL OR pv.dt_inclusao >= p_dt_inicial) AND (p_dt_final IS NULL OR pv.dt_inclusao < p_dt_final + INTERVAL 1 DAY)
     AND (IFNULL(p_ind_tipo_pesquisa, 0) NOT IN (1, 2) OR (p_ind_tipo_pesquisa = 1) = (cp.dt_fechamento_projeto IS NULL))
   ORDER BY pv.dt_inclusao DESC, cp.cd_pedido_venda, cp.nr_ordem_projeto;
END$$

-- clsExecutivoConta.Indicador: an executive's figures (customers, this month's and this year's orders and their
-- value, the part billed, open quotes). The consolidated form adds the users the executive is chief of.
CREATE OR REPLACE PROCEDURE pr_executivo_conta_indicador_calcula(IN p_cd_executivo_conta INT, IN p_fg_consolidado TINYINT(1))
BEGIN
  SELECT p_cd_executivo_conta AS cd_executivo_conta, pe.ds_nome,
         (SELECT CAST(COUNT(DISTINCT ce.cd_cliente) AS INT) FROM tb_cliente_executivo_conta ce JOIN tb_usuario x ON x.cd_usuario = ce.cd_executivo_conta
           WHERE x.cd_usuario = p_cd_executivo_conta OR (p_fg_consolidado = 1 AND x.cd_usuario_chefe = p_cd_executivo_conta)) AS nr_quantidade_clientes,
         CAST(IFNULL(SUM(pv.dt_inclusao >= DATE_FORMAT(CURDATE(), '%Y-%m-01')), 0) AS INT) AS nr_pedidos_mes,
         CAST(IFNULL(SUM(IF(pv.dt_inclusao >= DATE_FORMAT(CURDATE(), '%Y-%m-01'), pv.vlr_total, 0)), 0) AS DECIMAL(18,4)) AS vlr_pedidos_mes,
         CAST(COUNT(pv.cd_pedido_venda) AS INT) AS nr_pedidos_ano,
         CAST(IFNULL(SUM(pv.vlr_total), 0) AS DECIMAL(18,4)) AS vlr_pedidos_ano,
         CAST(IFNULL(SUM(IF(pv.ind_status_pedido_venda = 3, pv.vlr_total, 0)), 0) AS DECIMAL(18,4)) AS vlr_faturado_ano,
         (SELECT CAST(COUNT(*) AS INT) FROM tb_orcamento o JOIN tb_usuario x ON x.cd_usuario = o.cd_executivo_conta
           WHERE IFNULL(o.ind_status_orcamento, 0) = 0
             AND (x.cd_usuario = p_cd_executivo_conta OR (p_fg_consolidado = 1 AND x.cd_usuario_chefe = p_cd_executivo_conta))) AS nr_orcamentos_abertos
    FROM tb_usuario u LEFT JOIN tb_pessoa pe ON pe.cd_pessoa = u.cd_pessoa
    LEFT JOIN tb_pedido_venda pv ON pv.dt_inclusao >= DATE_FORMAT(CURDATE(), '%Y-01-01')
      AND pv.cd_executivo_conta IN (SELECT x.cd_usuario FROM tb_usuario x
            WHERE x.cd_usuario = p_cd_executivo_conta OR (p_fg_consolidado = 1 AND x.cd_usuario_chefe = p_cd_executivo_conta))
   WHERE u.cd_usuario = p_cd_executivo_conta
   GROUP BY u.cd_usuario, pe.ds_nome;
END$$

CREATE OR REPLACE PROCEDURE pr_executivo_conta_indicador(IN p_cd_executivo_conta INT)
BEGIN
  CALL pr_executivo_conta_indicador_calcula(p_cd_executivo_conta, 0);
END$$

CREATE OR REPLACE PROCEDURE pr_executivo_conta_indicador_consolidado(IN p_cd_executivo_conta INT)
BEGIN
  CALL pr_executivo_conta_indicador_calcula(p_cd_executivo_conta, 1);
END$$

-- clsRotaVendas names these two beside its own (copied from clsProposta, which calls them; the route never does):
-- the proposal's served quantity and purchase-order items, under the route's names.
CREATE OR REPLACE PROCEDURE pr_rota_vendas_atualiza_quantidade_atendida(IN p_nr_quantidade DECIMAL(18,4), IN p_cd_proposta_comercial INT,
  IN p_cd_produto INT, IN p_cd_usuario INT)
BEGIN
  CALL pr_proposta_atualiza_quantidade_atendida(p_nr_quantidade, p_cd_proposta_comercial, p_cd_produto, p_cd_usuario);
END$$

CREATE OR REPLACE PROCEDURE pr_rota_vendas_altera_itens_pedido_compra(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  CALL pr_proposta_altera_itens_pedido_compra(p_xml, p_cd_usuario);
END$$

DELIMITER ;
