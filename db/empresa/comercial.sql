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

-- clsDominioBase(Tipodominio) for tb_condicao_faturamento: description matched by prefix.
CREATE OR REPLACE PROCEDURE pr_condicao_faturamento_seleciona(IN p_codigo INT, IN p_descricao VARCHAR(100))
BEGIN
  SELECT t.cd_condicao_faturamento, t.ds_condicao_faturamento FROM tb_condicao_faturamento t
  WHERE (p_codigo IS NULL OR t.cd_condicao_faturamento = p_codigo)
    AND (p_descricao IS NULL OR t.ds_condicao_faturamento LIKE CONCAT(p_descricao, '%'))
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
    c.ds_razao_social = NULLIF(ExtractValue(p_xml, '/xml/dados_cliente/dado_cliente/@ds_razao_social'), ''),
    c.ds_nome_fantasia = NULLIF(ExtractValue(p_xml, '/xml/dados_cliente/dado_cliente/@ds_nome_fantasia'), ''),
    c.ds_web_site = NULLIF(ExtractValue(p_xml, '/xml/dados_cliente/dado_cliente/@ds_web_site'), ''),
    c.nr_cnpj = NULLIF(ExtractValue(p_xml, '/xml/dados_cliente/dado_cliente/@nr_cnpj'), ''),
    c.nr_cpf = NULLIF(ExtractValue(p_xml, '/xml/dados_cliente/dado_cliente/@nr_cpf'), ''),
    c.nr_inscricao_estadual = NULLIF(ExtractValue(p_xml, '/xml/dados_cliente/dado_cliente/@nr_inscricao_estadual'), ''),
    c.nr_inscricao_municipal = NULLIF(ExtractValue(p_xml, '/xml/dados_cliente/dado_cliente/@nr_inscricao_municipal'), ''),
    c.nr_inscricao_suframa = NULLIF(ExtractValue(p_xml, '/xml/dados_cliente/dado_cliente/@nr_inscricao_suframa'), ''),
    c.ds_observacoes = NULLIF(ExtractValue(p_xml, '/xml/dados_cliente/dado_cliente/@ds_observacoes'), ''),
    c.nr_fornecimento = NULLIF(ExtractValue(p_xml, '/xml/dados_cliente/dado_cliente/@nr_fornecimento'), ''),
    c.cd_transportadora = NULLIF(ExtractValue(p_xml, '/xml/dados_cliente/dado_cliente/@cd_transportadora'), ''),
    c.cd_regiao = NULLIF(ExtractValue(p_xml, '/xml/dados_cliente/dado_cliente/@cd_regiao'), ''),
    c.cd_tipo_cliente = NULLIF(ExtractValue(p_xml, '/xml/dados_cliente/dado_cliente/@cd_tipo_cliente'), ''),
    c.cd_grupo_cliente = NULLIF(ExtractValue(p_xml, '/xml/dados_cliente/dado_cliente/@cd_grupo_cliente'), ''),
    c.cd_condicao_faturamento = NULLIF(ExtractValue(p_xml, '/xml/dados_cliente/dado_cliente/@cd_condicao_faturamento'), ''),
    c.ind_tipo_dolar = NULLIF(ExtractValue(p_xml, '/xml/dados_cliente/dado_cliente/@ind_tipo_dolar'), ''),
    c.nr_dia_faturamento = NULLIF(ExtractValue(p_xml, '/xml/dados_cliente/dado_cliente/@nr_dia_faturamento'), ''),
    c.cd_banco = NULLIF(ExtractValue(p_xml, '/xml/dados_cliente/dado_cliente/@cd_banco'), ''),
    c.cd_pais = NULLIF(ExtractValue(p_xml, '/xml/dados_cliente/dado_cliente/@cd_pais'), ''),
    c.nr_cnae = NULLIF(ExtractValue(p_xml, '/xml/dados_cliente/dado_cliente/@nr_cnae'), ''),
    c.cd_bandeira = NULLIF(ExtractValue(p_xml, '/xml/dados_cliente/dado_cliente/@cd_bandeira'), ''),
    c.ind_tipo = NULLIF(ExtractValue(p_xml, '/xml/dados_cliente/dado_cliente/@ind_tipo'), ''),
    c.ind_indexado = NULLIF(ExtractValue(p_xml, '/xml/dados_cliente/dado_cliente/@ind_indexado'), ''),
    c.ind_atividade = NULLIF(ExtractValue(p_xml, '/xml/dados_cliente/dado_cliente/@ind_atividade'), ''),
    c.cd_conta_contabil = NULLIF(ExtractValue(p_xml, '/xml/dados_cliente/dado_cliente/@cd_conta_contabil'), ''),
    c.vlr_dolar = NULLIF(ExtractValue(p_xml, '/xml/dados_cliente/dado_cliente/@vlr_dolar'), ''),
    c.vlr_encargos = NULLIF(ExtractValue(p_xml, '/xml/dados_cliente/dado_cliente/@vlr_encargos'), ''),
    c.nr_perc_desconto = NULLIF(ExtractValue(p_xml, '/xml/dados_cliente/dado_cliente/@nr_perc_desconto'), ''),
    c.nr_perc_desconto_ate_vencimento = NULLIF(ExtractValue(p_xml, '/xml/dados_cliente/dado_cliente/@nr_perc_desconto_ate_vencimento'), ''),
    c.ind_apuracao_fiscal = NULLIF(ExtractValue(p_xml, '/xml/dados_cliente/dado_cliente/@ind_apuracao_fiscal'), ''),
    c.fg_terceirista = IFNULL(NULLIF(ExtractValue(p_xml, '/xml/dados_cliente/dado_cliente/@fg_terceirista'), ''), 0),
    c.fg_isento_ipi = IFNULL(NULLIF(ExtractValue(p_xml, '/xml/dados_cliente/dado_cliente/@fg_isento_ipi'), ''), 0),
    c.fg_isento_icms = IFNULL(NULLIF(ExtractValue(p_xml, '/xml/dados_cliente/dado_cliente/@fg_isento_icms'), ''), 0),
    c.fg_credito_verificado = IFNULL(NULLIF(ExtractValue(p_xml, '/xml/dados_cliente/dado_cliente/@fg_credito_verificado'), ''), 0),
    c.fg_credito_aprovado = IFNULL(NULLIF(ExtractValue(p_xml, '/xml/dados_cliente/dado_cliente/@fg_credito_aprovado'), ''), 0),
    c.fg_gera_boleto_bancario = IFNULL(NULLIF(ExtractValue(p_xml, '/xml/dados_cliente/dado_cliente/@fg_gera_boleto_bancario'), ''), 0),
    c.fg_utiliza_estoque_terceirista = IFNULL(NULLIF(ExtractValue(p_xml, '/xml/dados_cliente/dado_cliente/@fg_utiliza_estoque_terceirista'), ''), 0),
    c.fg_puxada = IFNULL(NULLIF(ExtractValue(p_xml, '/xml/dados_cliente/dado_cliente/@fg_puxada'), ''), 0),
    c.fg_retencao = IFNULL(NULLIF(ExtractValue(p_xml, '/xml/dados_cliente/dado_cliente/@fg_retencao'), ''), 0),
    c.fg_laudo = IFNULL(NULLIF(ExtractValue(p_xml, '/xml/dados_cliente/dado_cliente/@fg_laudo'), ''), 0),
    c.fg_pre_faturamento = IFNULL(NULLIF(ExtractValue(p_xml, '/xml/dados_cliente/dado_cliente/@fg_pre_faturamento'), ''), 0),
    c.fg_tipo_frete = IFNULL(NULLIF(ExtractValue(p_xml, '/xml/dados_cliente/dado_cliente/@fg_tipo_frete'), ''), 0),
    c.fg_venda_consumo = IFNULL(NULLIF(ExtractValue(p_xml, '/xml/dados_cliente/dado_cliente/@fg_venda_consumo'), ''), 0),
    c.fg_faturamento_mes_subsequente = IFNULL(NULLIF(ExtractValue(p_xml, '/xml/dados_cliente/dado_cliente/@fg_faturamento_mes_subsequente'), ''), 0),
    c.fg_nao_contribuinte_icms = IFNULL(NULLIF(ExtractValue(p_xml, '/xml/dados_cliente/dado_cliente/@fg_nao_contribuinte_icms'), ''), 0),
    c.fg_ativo = IFNULL(NULLIF(ExtractValue(p_xml, '/xml/dados_cliente/dado_cliente/@fg_ativo'), ''), 0),
    c.fg_efetua_desconto_st_ipi = IFNULL(NULLIF(ExtractValue(p_xml, '/xml/dados_cliente/dado_cliente/@fg_efetua_desconto_st_ipi'), ''), 0),
    c.fg_envia_protesto = IFNULL(NULLIF(ExtractValue(p_xml, '/xml/dados_cliente/dado_cliente/@fg_envia_protesto'), ''), 0),
    c.fg_utiliza_controle_b2b = IFNULL(NULLIF(ExtractValue(p_xml, '/xml/dados_cliente/dado_cliente/@fg_utiliza_controle_b2b'), ''), 0)
  WHERE c.cd_cliente = p_cd_cliente;
  CALL pr_xml_enderecos_grava(p_xml, '/xml/dados_cliente/enderecos/endereco', 'cliente', p_cd_cliente);
  DELETE FROM tb_cliente_executivo_conta WHERE tb_cliente_executivo_conta.cd_cliente = p_cd_cliente;
  SET n = ExtractValue(p_xml, 'count(/xml/dados_cliente/executivo_conta)');
  WHILE i <= n DO
    INSERT INTO tb_cliente_executivo_conta (cd_cliente, cd_executivo_conta, nr_perc_comissao)
    VALUES (p_cd_cliente, ExtractValue(p_xml, CONCAT('/xml/dados_cliente/executivo_conta[', i, ']/@cd_executivo_conta')),
      NULLIF(ExtractValue(p_xml, CONCAT('/xml/dados_cliente/executivo_conta[', i, ']/@nr_perc_comissao')), ''));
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
  DECLARE v_cd INT DEFAULT NULLIF(ExtractValue(p_xml, '/xml/dados_cliente/dado_cliente/@cd_cliente'), '');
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
    c.ds_razao_social = NULLIF(ExtractValue(p_xml, '/xml/dados_transportadora/dado_transportadora/@ds_razao_social'), ''),
    c.ds_nome_fantasia = NULLIF(ExtractValue(p_xml, '/xml/dados_transportadora/dado_transportadora/@ds_nome_fantasia'), ''),
    c.nr_inscricao_estadual = NULLIF(ExtractValue(p_xml, '/xml/dados_transportadora/dado_transportadora/@nr_inscricao_estadual'), ''),
    c.nr_cnpj = NULLIF(ExtractValue(p_xml, '/xml/dados_transportadora/dado_transportadora/@nr_cnpj'), ''),
    c.nr_cpf = NULLIF(ExtractValue(p_xml, '/xml/dados_transportadora/dado_transportadora/@nr_cpf'), ''),
    c.nr_ddd_1 = NULLIF(ExtractValue(p_xml, '/xml/dados_transportadora/dado_transportadora/@nr_ddd_1'), ''),
    c.nr_ddd_2 = NULLIF(ExtractValue(p_xml, '/xml/dados_transportadora/dado_transportadora/@nr_ddd_2'), ''),
    c.nr_telefone_1 = NULLIF(ExtractValue(p_xml, '/xml/dados_transportadora/dado_transportadora/@nr_telefone_1'), ''),
    c.nr_telefone_2 = NULLIF(ExtractValue(p_xml, '/xml/dados_transportadora/dado_transportadora/@nr_telefone_2'), ''),
    c.ds_nome_contato = NULLIF(ExtractValue(p_xml, '/xml/dados_transportadora/dado_transportadora/@ds_nome_contato'), ''),
    c.nr_rntc = NULLIF(ExtractValue(p_xml, '/xml/dados_transportadora/dado_transportadora/@nr_rntc'), ''),
    c.cd_pais = NULLIF(ExtractValue(p_xml, '/xml/dados_transportadora/dado_transportadora/@cd_pais'), ''),
    c.fg_caminhao = IFNULL(NULLIF(ExtractValue(p_xml, '/xml/dados_transportadora/dado_transportadora/@fg_caminhao'), ''), 0),
    c.ds_placa = NULLIF(ExtractValue(p_xml, '/xml/dados_transportadora/dado_transportadora/@ds_placa'), ''),
    c.ds_placa_uf = NULLIF(ExtractValue(p_xml, '/xml/dados_transportadora/dado_transportadora/@ds_placa_uf'), ''),
    c.ds_email = NULLIF(ExtractValue(p_xml, '/xml/dados_transportadora/dado_transportadora/@ds_email'), ''),
    c.ds_observacao = NULLIF(ExtractValue(p_xml, '/xml/dados_transportadora/dado_transportadora/@ds_observacao'), ''),
    c.nr_cubagem_comprimento = NULLIF(ExtractValue(p_xml, '/xml/dados_transportadora/dado_transportadora/@nr_cubagem_comprimento'), ''),
    c.nr_cubagem_largura = NULLIF(ExtractValue(p_xml, '/xml/dados_transportadora/dado_transportadora/@nr_cubagem_largura'), ''),
    c.nr_cubagem_altura = NULLIF(ExtractValue(p_xml, '/xml/dados_transportadora/dado_transportadora/@nr_cubagem_altura'), ''),
    c.nr_carga_maxima = NULLIF(ExtractValue(p_xml, '/xml/dados_transportadora/dado_transportadora/@nr_carga_maxima'), ''),
    c.ds_licenca_policia_civil = NULLIF(ExtractValue(p_xml, '/xml/dados_transportadora/dado_transportadora/@ds_licenca_policia_civil'), ''),
    c.ds_licenca_policia_federal = NULLIF(ExtractValue(p_xml, '/xml/dados_transportadora/dado_transportadora/@ds_licenca_policia_federal'), ''),
    c.ds_licenca_exercito = NULLIF(ExtractValue(p_xml, '/xml/dados_transportadora/dado_transportadora/@ds_licenca_exercito'), ''),
    c.dt_validade_licenca_policia_civil = NULLIF(ExtractValue(p_xml, '/xml/dados_transportadora/dado_transportadora/@dt_validade_licenca_policia_civil'), ''),
    c.dt_validade_licenca_policia_federal = NULLIF(ExtractValue(p_xml, '/xml/dados_transportadora/dado_transportadora/@dt_validade_licenca_policia_federal'), ''),
    c.dt_validade_licenca_exercito = NULLIF(ExtractValue(p_xml, '/xml/dados_transportadora/dado_transportadora/@dt_validade_licenca_exercito'), '')
  WHERE c.cd_transportadora = p_cd;
  CALL pr_xml_enderecos_grava(p_xml, '/xml/dados_transportadora/enderecos/endereco', 'transportadora', p_cd);
  DELETE FROM tb_transportadora_frete WHERE tb_transportadora_frete.cd_transportadora = p_cd;
  SET i = 1;
  SET n = ExtractValue(p_xml, 'count(/xml/dados_transportadora/dados_transportadora_frete/dado_transportadora_frete)');
  WHILE i <= n DO
    INSERT INTO tb_transportadora_frete (cd_transportadora, cd_regiao, ind_tipo_modal, vlr_fator_cubagem, nr_faixa_cep_inicial, nr_faixa_cep_final, vlr_frete_peso, vlr_frete_cubado) VALUES (p_cd, NULLIF(ExtractValue(p_xml, CONCAT('/xml/dados_transportadora/dados_transportadora_frete/dado_transportadora_frete[', i, ']/@cd_regiao')), ''), NULLIF(ExtractValue(p_xml, CONCAT('/xml/dados_transportadora/dados_transportadora_frete/dado_transportadora_frete[', i, ']/@ind_tipo_modal')), ''), NULLIF(ExtractValue(p_xml, CONCAT('/xml/dados_transportadora/dados_transportadora_frete/dado_transportadora_frete[', i, ']/@vlr_fator_cubagem')), ''), NULLIF(ExtractValue(p_xml, CONCAT('/xml/dados_transportadora/dados_transportadora_frete/dado_transportadora_frete[', i, ']/@nr_faixa_cep_inicial')), ''), NULLIF(ExtractValue(p_xml, CONCAT('/xml/dados_transportadora/dados_transportadora_frete/dado_transportadora_frete[', i, ']/@nr_faixa_cep_final')), ''), NULLIF(ExtractValue(p_xml, CONCAT('/xml/dados_transportadora/dados_transportadora_frete/dado_transportadora_frete[', i, ']/@vlr_frete_peso')), ''), NULLIF(ExtractValue(p_xml, CONCAT('/xml/dados_transportadora/dados_transportadora_frete/dado_transportadora_frete[', i, ']/@vlr_frete_cubado')), ''));
    SET i = i + 1;
  END WHILE;
  DELETE FROM tb_transportadora_placa WHERE tb_transportadora_placa.cd_transportadora = p_cd;
  SET i = 1;
  SET n = ExtractValue(p_xml, 'count(/xml/dados_transportadora/dados_placa)');
  WHILE i <= n DO
    INSERT INTO tb_transportadora_placa (cd_transportadora, ds_placa, ds_uf, nr_rntc) VALUES (p_cd, NULLIF(ExtractValue(p_xml, CONCAT('/xml/dados_transportadora/dados_placa[', i, ']/@ds_placa')), ''), NULLIF(ExtractValue(p_xml, CONCAT('/xml/dados_transportadora/dados_placa[', i, ']/@ds_uf')), ''), NULLIF(ExtractValue(p_xml, CONCAT('/xml/dados_transportadora/dados_placa[', i, ']/@nr_rntc')), ''));
    SET i = i + 1;
  END WHILE;
  DELETE FROM tb_transportadora_motorista WHERE tb_transportadora_motorista.cd_transportadora = p_cd;
  SET i = 1;
  SET n = ExtractValue(p_xml, 'count(/xml/dados_transportadora/dados_motoristas)');
  WHILE i <= n DO
    INSERT INTO tb_transportadora_motorista (cd_transportadora, ds_nome_motorista, ds_email, nr_ddd_1, nr_telefone_1, nr_ddd_2, nr_telefone_2) VALUES (p_cd, NULLIF(ExtractValue(p_xml, CONCAT('/xml/dados_transportadora/dados_motoristas[', i, ']/@ds_nome_motorista')), ''), NULLIF(ExtractValue(p_xml, CONCAT('/xml/dados_transportadora/dados_motoristas[', i, ']/@ds_email')), ''), NULLIF(ExtractValue(p_xml, CONCAT('/xml/dados_transportadora/dados_motoristas[', i, ']/@nr_ddd_1')), ''), NULLIF(ExtractValue(p_xml, CONCAT('/xml/dados_transportadora/dados_motoristas[', i, ']/@nr_telefone_1')), ''), NULLIF(ExtractValue(p_xml, CONCAT('/xml/dados_transportadora/dados_motoristas[', i, ']/@nr_ddd_2')), ''), NULLIF(ExtractValue(p_xml, CONCAT('/xml/dados_transportadora/dados_motoristas[', i, ']/@nr_telefone_2')), ''));
    SET i = i + 1;
  END WHILE;
  DELETE FROM tb_transportadora_ncm WHERE tb_transportadora_ncm.cd_transportadora = p_cd;
  SET i = 1;
  SET n = ExtractValue(p_xml, 'count(/xml/dados_transportadora/dados_transportadora_ncm)');
  WHILE i <= n DO
    INSERT INTO tb_transportadora_ncm (cd_transportadora, cd_ncm, ds_ncm) VALUES (p_cd, NULLIF(ExtractValue(p_xml, CONCAT('/xml/dados_transportadora/dados_transportadora_ncm[', i, ']/@cd_ncm')), ''), NULLIF(ExtractValue(p_xml, CONCAT('/xml/dados_transportadora/dados_transportadora_ncm[', i, ']/@ds_ncm')), ''));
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
  DECLARE v_cd INT DEFAULT NULLIF(ExtractValue(p_xml, '/xml/dados_transportadora/dado_transportadora/@cd_transportadora'), '');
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
