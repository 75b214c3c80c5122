-- Company database procedures of the finance area (tables in tabelas.pagar.sql). Procedures called with
-- SqlParameter arrays name their parameters as the C# does (without '@'); positional ones use p_ names.
-- Paged selects return the page and then its total count.
DELIMITER $$

-- ===================================================================== chart of accounts (clsContaContabil)

-- Inserir: the parent may come by code or by number; the account takes the parent's type when it has none.
CREATE OR REPLACE PROCEDURE pr_conta_contabil_inclui(ds_conta_contabil VARCHAR(200), cd_tipo_conta_contabil INT,
  cd_conta_contabil_pai INT, cd_usuario_inclusao INT, fg_movimentacao_entre_contas TINYINT(1), nr_conta_reduzida INT,
  nr_conta_contabil VARCHAR(50), nr_conta_contabil_pai VARCHAR(50), cd_grupo_dre INT)
BEGIN
  DECLARE v_pai INT DEFAULT cd_conta_contabil_pai;
  IF v_pai IS NULL AND NULLIF(nr_conta_contabil_pai, '') IS NOT NULL THEN
    SELECT MIN(c.cd_conta_contabil) INTO v_pai FROM tb_conta_contabil c WHERE c.nr_conta_contabil = nr_conta_contabil_pai;
  END IF;
  INSERT INTO tb_conta_contabil (ds_conta_contabil, cd_tipo_conta_contabil, cd_conta_contabil_pai, cd_usuario_inclusao,
    fg_movimentacao_entre_contas, nr_conta_reduzida, nr_conta_contabil, cd_grupo_dre)
  VALUES (ds_conta_contabil, IFNULL(cd_tipo_conta_contabil, (SELECT p.cd_tipo_conta_contabil FROM tb_conta_contabil p WHERE p.cd_conta_contabil = v_pai)),
    v_pai, cd_usuario_inclusao, IFNULL(fg_movimentacao_entre_contas, 0), nr_conta_reduzida, NULLIF(nr_conta_contabil, ''), cd_grupo_dre);
  SELECT LAST_INSERT_ID() AS cd_conta_contabil;
END$$

-- Alterar: the cost-centre split (xml_centro_custo, /xml/dados_centro_custo/dados_centro_custo) replaces the old one
-- when sent.
CREATE OR REPLACE PROCEDURE pr_conta_contabil_altera(cd_conta_contabil INT, ds_conta_contabil VARCHAR(200),
  cd_usuario_alteracao INT, fg_movimentacao_entre_contas TINYINT(1), nr_conta_reduzida INT, xml_centro_custo LONGTEXT,
  cd_conta_contabil_pai INT, cd_grupo_dre INT)
BEGIN
  DECLARE i INT DEFAULT 1;
  DECLARE n INT DEFAULT IFNULL(fn_xml_texto(xml_centro_custo, 'count(/xml/dados_centro_custo/dados_centro_custo)'), 0);
  DECLARE l VARCHAR(100);
  UPDATE tb_conta_contabil c SET c.ds_conta_contabil = ds_conta_contabil, c.cd_usuario_alteracao = cd_usuario_alteracao,
    c.dt_alteracao = NOW(), c.fg_movimentacao_entre_contas = IFNULL(fg_movimentacao_entre_contas, 0),
    c.nr_conta_reduzida = nr_conta_reduzida, c.cd_conta_contabil_pai = cd_conta_contabil_pai, c.cd_grupo_dre = cd_grupo_dre
  WHERE c.cd_conta_contabil = cd_conta_contabil;
  IF NULLIF(xml_centro_custo, '') IS NOT NULL THEN
    DELETE FROM tb_conta_contabil_centro_custo WHERE tb_conta_contabil_centro_custo.cd_conta_contabil = cd_conta_contabil;
    WHILE i <= n DO
      SET l = CONCAT('/xml/dados_centro_custo/dados_centro_custo[', i, ']/@');
      INSERT INTO tb_conta_contabil_centro_custo (cd_conta_contabil, cd_centro_custo, nr_perc_rateio, vlr_rateio)
      VALUES (cd_conta_contabil, fn_xml_valor(xml_centro_custo, CONCAT(l, 'cd_centro_custo')),
        fn_xml_valor(xml_centro_custo, CONCAT(l, 'nr_perc_rateio')), fn_xml_valor(xml_centro_custo, CONCAT(l, 'vlr_rateio')));
      SET i = i + 1;
    END WHILE;
  END IF;
END$$

CREATE OR REPLACE PROCEDURE pr_conta_contabil_exclui(cd_conta_contabil INT, cd_usuario_alteracao INT)
BEGIN
  DELETE FROM tb_conta_contabil_centro_custo WHERE tb_conta_contabil_centro_custo.cd_conta_contabil = cd_conta_contabil;
  DELETE FROM tb_conta_contabil WHERE tb_conta_contabil.cd_conta_contabil = cd_conta_contabil;
END$$

-- Accounts matching the filters (number exact, description by part); with fg_apresenta_contas_pai = 0 only the
-- accounts without children. Tables[1]: the cost-centre split of the accounts found.
CREATE OR REPLACE PROCEDURE pr_conta_contabil_seleciona(cd_conta_contabil INT, nr_conta_contabil VARCHAR(50),
  ds_conta_contabil VARCHAR(200), cd_tipo_conta_contabil INT, cd_conta_contabil_pai INT,
  fg_movimentacao_entre_contas TINYINT(1), fg_apresenta_contas_pai TINYINT(1), cd_grupo_dre INT)
BEGIN
  DROP TEMPORARY TABLE IF EXISTS tmp_conta_contabil;
  CREATE TEMPORARY TABLE tmp_conta_contabil AS
    SELECT c.cd_conta_contabil FROM tb_conta_contabil c
    WHERE (cd_conta_contabil IS NULL OR c.cd_conta_contabil = cd_conta_contabil)
      AND (NULLIF(TRIM(nr_conta_contabil), '') IS NULL OR c.nr_conta_contabil = TRIM(nr_conta_contabil))
      AND (NULLIF(ds_conta_contabil, '') IS NULL OR c.ds_conta_contabil LIKE CONCAT('%', ds_conta_contabil, '%'))
      AND (cd_tipo_conta_contabil IS NULL OR c.cd_tipo_conta_contabil = cd_tipo_conta_contabil)
      AND (cd_conta_contabil_pai IS NULL OR c.cd_conta_contabil_pai = cd_conta_contabil_pai)
      AND (IFNULL(fg_movimentacao_entre_contas, 0) = 0 OR c.fg_movimentacao_entre_contas = 1)
      AND (IFNULL(fg_apresenta_contas_pai, 1) = 1
           OR NOT EXISTS (SELECT 1 FROM tb_conta_contabil f WHERE f.cd_conta_contabil_pai = c.cd_conta_contabil))
      AND (cd_grupo_dre IS NULL OR c.cd_grupo_dre = cd_grupo_dre);
  SELECT c.cd_conta_contabil, c.nr_conta_contabil, c.ds_conta_contabil, c.cd_tipo_conta_contabil, t.ds_tipo_conta_contabil,
    c.cd_conta_contabil_pai, p.nr_conta_contabil AS nr_conta_contabil_pai, c.cd_grupo_dre, g.ds_grupo_dre, c.nr_conta_reduzida,
    c.fg_movimentacao_entre_contas, CONCAT(IFNULL(c.nr_conta_contabil, ''), ' - ', c.ds_conta_contabil) AS ds_nome
  FROM tmp_conta_contabil x JOIN tb_conta_contabil c ON c.cd_conta_contabil = x.cd_conta_contabil
  LEFT JOIN tb_tipo_conta_contabil t ON t.cd_tipo_conta_contabil = c.cd_tipo_conta_contabil
  LEFT JOIN tb_conta_contabil p ON p.cd_conta_contabil = c.cd_conta_contabil_pai
  LEFT JOIN tb_grupo_dre g ON g.cd_grupo_dre = c.cd_grupo_dre
  ORDER BY c.nr_conta_contabil, c.cd_conta_contabil;
  SELECT r.cd_conta_contabil, r.cd_centro_custo, cc.ds_centro_custo, r.nr_perc_rateio, r.vlr_rateio
  FROM tmp_conta_contabil x JOIN tb_conta_contabil_centro_custo r ON r.cd_conta_contabil = x.cd_conta_contabil
  LEFT JOIN tb_centro_custo cc ON cc.cd_centro_custo = r.cd_centro_custo;
END$$

-- PesquisarOrcamento: the same accounts for the budget screens.
CREATE OR REPLACE PROCEDURE pr_conta_contabil_seleciona_orcamento(cd_conta_contabil INT, nr_conta_contabil VARCHAR(50),
  ds_conta_contabil VARCHAR(200), cd_tipo_conta_contabil INT, cd_conta_contabil_pai INT, fg_movimentacao_entre_contas TINYINT(1))
BEGIN
  CALL pr_conta_contabil_seleciona(cd_conta_contabil, nr_conta_contabil, ds_conta_contabil, cd_tipo_conta_contabil,
    cd_conta_contabil_pai, fg_movimentacao_entre_contas, 1, NULL);
END$$

CREATE OR REPLACE PROCEDURE pr_conta_contabil_seleciona_paginada(IN p_nr_conta_contabil VARCHAR(50), IN p_ds_conta_contabil VARCHAR(200),
  IN p_cd_tipo_conta_contabil INT, IN p_cd_conta_contabil_pai INT, IN p_page INT, IN p_pagecount INT, IN p_sortexpression VARCHAR(100),
  IN p_fg_movimentacao_entre_contas TINYINT(1), IN p_nr_conta_reduzida INT, IN p_cd_grupo_dre INT)
BEGIN
  DECLARE v_tamanho INT DEFAULT IFNULL(NULLIF(p_pagecount, 0), 1000000);
  DECLARE v_inicio INT DEFAULT (GREATEST(IFNULL(p_page, 1), 1) - 1) * v_tamanho;
  DROP TEMPORARY TABLE IF EXISTS tmp_conta_contabil_pagina;
  CREATE TEMPORARY TABLE tmp_conta_contabil_pagina AS
    SELECT c.cd_conta_contabil, c.nr_conta_contabil, c.ds_conta_contabil, c.cd_tipo_conta_contabil, t.ds_tipo_conta_contabil,
      c.cd_conta_contabil_pai, c.cd_grupo_dre, c.nr_conta_reduzida, c.fg_movimentacao_entre_contas,
      CONCAT(IFNULL(c.nr_conta_contabil, ''), ' - ', c.ds_conta_contabil) AS ds_nome
    FROM tb_conta_contabil c LEFT JOIN tb_tipo_conta_contabil t ON t.cd_tipo_conta_contabil = c.cd_tipo_conta_contabil
    WHERE (NULLIF(p_nr_conta_contabil, '') IS NULL OR c.nr_conta_contabil LIKE CONCAT(p_nr_conta_contabil, '%'))
      AND (NULLIF(p_ds_conta_contabil, '') IS NULL OR c.ds_conta_contabil LIKE CONCAT('%', p_ds_conta_contabil, '%'))
      AND (p_cd_tipo_conta_contabil IS NULL OR c.cd_tipo_conta_contabil = p_cd_tipo_conta_contabil)
      AND (p_cd_conta_contabil_pai IS NULL OR c.cd_conta_contabil_pai = p_cd_conta_contabil_pai)
      AND (IFNULL(p_fg_movimentacao_entre_contas, 0) = 0 OR c.fg_movimentacao_entre_contas = 1)
      AND (p_nr_conta_reduzida IS NULL OR c.nr_conta_reduzida = p_nr_conta_reduzida)
      AND (p_cd_grupo_dre IS NULL OR c.cd_grupo_dre = p_cd_grupo_dre);
  SELECT * FROM tmp_conta_contabil_pagina ORDER BY nr_conta_contabil, cd_conta_contabil LIMIT v_inicio, v_tamanho;
  SELECT CAST(COUNT(*) AS SIGNED) AS nr_total FROM tmp_conta_contabil_pagina;
END$$

CREATE OR REPLACE PROCEDURE pr_grupo_dre_seleciona_paginada(IN p_page INT, IN p_pagecount INT, IN p_sortexpression VARCHAR(100))
BEGIN
  DECLARE v_tamanho INT DEFAULT IFNULL(NULLIF(p_pagecount, 0), 1000000);
  DECLARE v_inicio INT DEFAULT (GREATEST(IFNULL(p_page, 1), 1) - 1) * v_tamanho;
  SELECT g.cd_grupo_dre, g.ds_grupo_dre, g.nr_ordem FROM tb_grupo_dre g ORDER BY g.nr_ordem, g.cd_grupo_dre LIMIT v_inicio, v_tamanho;
  SELECT CAST(COUNT(*) AS SIGNED) AS nr_total FROM tb_grupo_dre;
END$$

CREATE OR REPLACE PROCEDURE pr_tipo_conta_contabil_seleciona_paginada()
BEGIN
  SELECT t.cd_tipo_conta_contabil, t.ds_tipo_conta_contabil FROM tb_tipo_conta_contabil t ORDER BY t.cd_tipo_conta_contabil;
END$$

-- ===================================================================== cost centres (clsCentroCusto)

CREATE OR REPLACE PROCEDURE pr_centro_custo_inclui(ds_centro_custo VARCHAR(200), cd_centro_custo_pai INT, cd_usuario_inclusao INT)
BEGIN
  INSERT INTO tb_centro_custo (ds_centro_custo, cd_centro_custo_pai, cd_usuario_inclusao)
  VALUES (ds_centro_custo, cd_centro_custo_pai, cd_usuario_inclusao);
END$$

CREATE OR REPLACE PROCEDURE pr_centro_custo_altera(cd_centro_custo INT, ds_centro_custo VARCHAR(200), cd_usuario_alteracao INT)
BEGIN
  UPDATE tb_centro_custo c SET c.ds_centro_custo = ds_centro_custo, c.cd_usuario_alteracao = cd_usuario_alteracao, c.dt_alteracao = NOW()
  WHERE c.cd_centro_custo = cd_centro_custo;
END$$

CREATE OR REPLACE PROCEDURE pr_centro_custo_exclui(cd_centro_custo INT, cd_usuario_alteracao INT)
BEGIN
  DELETE FROM tb_centro_custo_conta_gerencial WHERE tb_centro_custo_conta_gerencial.cd_centro_custo = cd_centro_custo;
  DELETE FROM tb_centro_custo WHERE tb_centro_custo.cd_centro_custo = cd_centro_custo;
END$$

-- Description matched by part.
CREATE OR REPLACE PROCEDURE pr_centro_custo_seleciona(cd_centro_custo INT, ds_centro_custo VARCHAR(200), cd_centro_custo_pai INT)
BEGIN
  SELECT c.cd_centro_custo, c.ds_centro_custo, c.cd_centro_custo_pai, p.ds_centro_custo AS ds_centro_custo_pai
  FROM tb_centro_custo c LEFT JOIN tb_centro_custo p ON p.cd_centro_custo = c.cd_centro_custo_pai
  WHERE (cd_centro_custo IS NULL OR c.cd_centro_custo = cd_centro_custo)
    AND (NULLIF(ds_centro_custo, '') IS NULL OR c.ds_centro_custo LIKE CONCAT('%', ds_centro_custo, '%'))
    AND (cd_centro_custo_pai IS NULL OR c.cd_centro_custo_pai = cd_centro_custo_pai)
  ORDER BY c.ds_centro_custo;
END$$

CREATE OR REPLACE PROCEDURE pr_centro_custo_seleciona_paginada(IN p_ds_centro_custo VARCHAR(200), IN p_cd_centro_custo_pai INT,
  IN p_page INT, IN p_pagecount INT, IN p_sortexpression VARCHAR(100))
BEGIN
  DECLARE v_tamanho INT DEFAULT IFNULL(NULLIF(p_pagecount, 0), 1000000);
  DECLARE v_inicio INT DEFAULT (GREATEST(IFNULL(p_page, 1), 1) - 1) * v_tamanho;
  SELECT c.cd_centro_custo, c.ds_centro_custo, c.cd_centro_custo_pai FROM tb_centro_custo c
  WHERE (NULLIF(p_ds_centro_custo, '') IS NULL OR c.ds_centro_custo LIKE CONCAT('%', p_ds_centro_custo, '%'))
    AND (p_cd_centro_custo_pai IS NULL OR c.cd_centro_custo_pai = p_cd_centro_custo_pai)
  ORDER BY c.ds_centro_custo LIMIT v_inicio, v_tamanho;
  SELECT CAST(COUNT(*) AS SIGNED) AS nr_total FROM tb_centro_custo c
  WHERE (NULLIF(p_ds_centro_custo, '') IS NULL OR c.ds_centro_custo LIKE CONCAT('%', p_ds_centro_custo, '%'))
    AND (p_cd_centro_custo_pai IS NULL OR c.cd_centro_custo_pai = p_cd_centro_custo_pai);
END$$

-- The cost centres without children.
CREATE OR REPLACE PROCEDURE pr_centro_custo_seleciona_somente_menor_nivel()
BEGIN
  SELECT c.cd_centro_custo, c.ds_centro_custo, c.cd_centro_custo_pai FROM tb_centro_custo c
  WHERE NOT EXISTS (SELECT 1 FROM tb_centro_custo f WHERE f.cd_centro_custo_pai = c.cd_centro_custo)
  ORDER BY c.ds_centro_custo;
END$$

CREATE OR REPLACE PROCEDURE pr_centro_custo_conta_gerencial_seleciona(IN p_cd_centro_custo INT)
BEGIN
  SELECT a.cd_centro_custo, a.cd_conta_gerencial, g.nr_conta_gerencial, g.ds_conta_gerencial
  FROM tb_centro_custo_conta_gerencial a JOIN tb_conta_gerencial g ON g.cd_conta_gerencial = a.cd_conta_gerencial
  WHERE a.cd_centro_custo = p_cd_centro_custo ORDER BY g.nr_conta_gerencial;
END$$

-- GravaAssociacoes: the management accounts sent (/xml/dados/dado_associacao) replace those of the cost centre.
CREATE OR REPLACE PROCEDURE pr_centro_custo_associa_conta_gerencial(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE i INT DEFAULT 1;
  DECLARE n INT DEFAULT IFNULL(fn_xml_texto(p_xml, 'count(/xml/dados/dado_associacao)'), 0);
  DECLARE v_cc INT DEFAULT fn_xml_valor(p_xml, '/xml/dados/dado_associacao[1]/@cd_centro_custo');
  DELETE FROM tb_centro_custo_conta_gerencial WHERE cd_centro_custo = v_cc;
  WHILE i <= n DO
    INSERT IGNORE INTO tb_centro_custo_conta_gerencial (cd_centro_custo, cd_conta_gerencial)
    VALUES (fn_xml_valor(p_xml, CONCAT('/xml/dados/dado_associacao[', i, ']/@cd_centro_custo')),
            fn_xml_valor(p_xml, CONCAT('/xml/dados/dado_associacao[', i, ']/@cd_conta_gerencial')));
    SET i = i + 1;
  END WHILE;
END$$

-- ===================================================================== management accounts (clsContaGerencial)

CREATE OR REPLACE PROCEDURE pr_conta_Gerencial_inclui(ds_conta_Gerencial VARCHAR(200), nr_conta_Gerencial INT,
  cd_conta_gerencial_grupo INT, cd_conta_gerencial_tipo INT, cd_conta_gerencial_subtipo INT, cd_conta_gerencial_natureza INT,
  cd_usuario_inclusao INT)
BEGIN
  INSERT INTO tb_conta_gerencial (ds_conta_gerencial, nr_conta_gerencial, cd_conta_gerencial_grupo, cd_conta_gerencial_tipo,
    cd_conta_gerencial_subtipo, cd_conta_gerencial_natureza, cd_usuario_inclusao)
  VALUES (ds_conta_Gerencial, nr_conta_Gerencial, cd_conta_gerencial_grupo, cd_conta_gerencial_tipo, cd_conta_gerencial_subtipo,
    cd_conta_gerencial_natureza, cd_usuario_inclusao);
END$$

CREATE OR REPLACE PROCEDURE pr_conta_Gerencial_altera(cd_conta_Gerencial INT, ds_conta_Gerencial VARCHAR(200), nr_conta_Gerencial INT,
  cd_conta_gerencial_grupo INT, cd_conta_gerencial_tipo INT, cd_conta_gerencial_subtipo INT, cd_conta_gerencial_natureza INT,
  cd_usuario_alteracao INT, fg_ativo TINYINT(1))
BEGIN
  UPDATE tb_conta_gerencial g SET g.ds_conta_gerencial = ds_conta_Gerencial, g.nr_conta_gerencial = nr_conta_Gerencial,
    g.cd_conta_gerencial_grupo = cd_conta_gerencial_grupo, g.cd_conta_gerencial_tipo = cd_conta_gerencial_tipo,
    g.cd_conta_gerencial_subtipo = cd_conta_gerencial_subtipo, g.cd_conta_gerencial_natureza = cd_conta_gerencial_natureza,
    g.fg_ativo = IFNULL(fg_ativo, 1), g.cd_usuario_alteracao = cd_usuario_alteracao, g.dt_alteracao = NOW()
  WHERE g.cd_conta_gerencial = cd_conta_Gerencial;
END$$

CREATE OR REPLACE PROCEDURE pr_conta_Gerencial_exclui(cd_conta_Gerencial INT, cd_usuario_alteracao INT)
BEGIN
  DELETE FROM tb_centro_custo_conta_gerencial WHERE tb_centro_custo_conta_gerencial.cd_conta_gerencial = cd_conta_Gerencial;
  DELETE FROM tb_conta_gerencial WHERE tb_conta_gerencial.cd_conta_gerencial = cd_conta_Gerencial;
END$$

-- Pesquisar and Carregar: code and number exact, description by part.
CREATE OR REPLACE PROCEDURE pr_conta_Gerencial_seleciona(cd_conta_Gerencial INT, ds_conta_Gerencial VARCHAR(200), nr_conta_Gerencial INT)
BEGIN
  SELECT g.cd_conta_gerencial, g.nr_conta_gerencial, g.ds_conta_gerencial, g.cd_conta_gerencial_grupo, gr.ds_conta_gerencial_grupo,
    g.cd_conta_gerencial_tipo, t.ds_conta_gerencial_tipo, g.cd_conta_gerencial_subtipo, s.ds_conta_gerencial_subtipo,
    g.cd_conta_gerencial_natureza, n.ds_conta_gerencial_natureza, g.fg_ativo
  FROM tb_conta_gerencial g
  LEFT JOIN tb_conta_gerencial_grupo gr ON gr.cd_conta_gerencial_grupo = g.cd_conta_gerencial_grupo
  LEFT JOIN tb_conta_gerencial_tipo t ON t.cd_conta_gerencial_tipo = g.cd_conta_gerencial_tipo
  LEFT JOIN tb_conta_gerencial_subtipo s ON s.cd_conta_gerencial_subtipo = g.cd_conta_gerencial_subtipo
  LEFT JOIN tb_conta_gerencial_natureza n ON n.cd_conta_gerencial_natureza = g.cd_conta_gerencial_natureza
  WHERE (cd_conta_Gerencial IS NULL OR g.cd_conta_gerencial = cd_conta_Gerencial)
    AND (NULLIF(ds_conta_Gerencial, '') IS NULL OR g.ds_conta_gerencial LIKE CONCAT('%', ds_conta_Gerencial, '%'))
    AND (nr_conta_Gerencial IS NULL OR g.nr_conta_gerencial = nr_conta_Gerencial)
  ORDER BY g.nr_conta_gerencial;
END$$

-- p_fg_ativo: NULL every account, 1 active, 0 inactive; p_cd_centro_custo: the accounts associated with it.
CREATE OR REPLACE PROCEDURE pr_conta_Gerencial_seleciona_paginada(IN p_cd_conta_gerencial INT, IN p_ds_conta_gerencial VARCHAR(200),
  IN p_cd_grupo INT, IN p_cd_tipo INT, IN p_cd_subtipo INT, IN p_cd_natureza INT, IN p_fg_ativo INT, IN p_cd_centro_custo INT,
  IN p_pagecount INT, IN p_page INT, IN p_sortexpression VARCHAR(100))
BEGIN
  DECLARE v_tamanho INT DEFAULT IFNULL(NULLIF(p_pagecount, 0), 1000000);
  DECLARE v_inicio INT DEFAULT (GREATEST(IFNULL(p_page, 1), 1) - 1) * v_tamanho;
  DROP TEMPORARY TABLE IF EXISTS tmp_conta_gerencial;
  CREATE TEMPORARY TABLE tmp_conta_gerencial AS
    SELECT g.cd_conta_gerencial, g.nr_conta_gerencial, g.ds_conta_gerencial, g.cd_conta_gerencial_grupo, g.cd_conta_gerencial_tipo,
      g.cd_conta_gerencial_subtipo, g.cd_conta_gerencial_natureza, g.fg_ativo
    FROM tb_conta_gerencial g
    WHERE (p_cd_conta_gerencial IS NULL OR g.cd_conta_gerencial = p_cd_conta_gerencial)
      AND (NULLIF(p_ds_conta_gerencial, '') IS NULL OR g.ds_conta_gerencial LIKE CONCAT('%', p_ds_conta_gerencial, '%'))
      AND (p_cd_grupo IS NULL OR g.cd_conta_gerencial_grupo = p_cd_grupo)
      AND (p_cd_tipo IS NULL OR g.cd_conta_gerencial_tipo = p_cd_tipo)
      AND (p_cd_subtipo IS NULL OR g.cd_conta_gerencial_subtipo = p_cd_subtipo)
      AND (p_cd_natureza IS NULL OR g.cd_conta_gerencial_natureza = p_cd_natureza)
      AND (p_fg_ativo IS NULL OR g.fg_ativo = p_fg_ativo)
      AND (p_cd_centro_custo IS NULL OR EXISTS (SELECT 1 FROM tb_centro_custo_conta_gerencial a
           WHERE a.cd_centro_custo = p_cd_centro_custo AND a.cd_conta_gerencial = g.cd_conta_gerencial));
  SELECT * FROM tmp_conta_gerencial ORDER BY nr_conta_gerencial LIMIT v_inicio, v_tamanho;
  SELECT CAST(COUNT(*) AS SIGNED) AS nr_total FROM tmp_conta_gerencial;
END$$

-- RelatorioMatriz: the payable instalments due in the period summed by management account and cost centre, one
-- column a month. Tipo 1 counts the amounts paid (by payment date), any other the amounts due. p_ind_tipo_operacao:
-- 1 payables only, 2 receivables only, any other both; the receivable instalments (no management account, function,
-- nature or company: left out when one of those filters is given) count by p_ind_tipo_receber as tipo does.
-- ind_tipo_operacao tells the rows apart (1 payable, 2 receivable).
CREATE OR REPLACE PROCEDURE pr_relatorio_matriz(IN p_dt_inicial DATETIME, IN p_dt_final DATETIME, IN p_cd_centro_custo INT,
  IN p_cd_conta_contabil INT, IN p_cd_financeiro_funcao INT, IN p_cd_financeiro_natureza INT, IN p_cd_financeiro_empresa INT,
  IN p_ind_tipo INT, IN p_ind_tipo_operacao INT, IN p_ind_tipo_receber INT)
BEGIN
  SELECT 1 AS ind_tipo_operacao, cp.cd_conta_gerencial, g.nr_conta_gerencial, g.ds_conta_gerencial, cp.cd_centro_custo, cc.ds_centro_custo,
    DATE_FORMAT(IF(p_ind_tipo = 1, pa.dt_pagamento, pa.dt_parcela), '%Y-%m') AS ds_mes,
    SUM(IF(p_ind_tipo = 1, IFNULL(pa.vlr_pago, 0), IFNULL(pa.vlr_parcela, 0))) AS vlr_total
  FROM tb_conta_pagar cp JOIN tb_conta_pagar_parcela pa ON pa.cd_conta_pagar = cp.cd_conta_pagar
  LEFT JOIN tb_conta_gerencial g ON g.cd_conta_gerencial = cp.cd_conta_gerencial
  LEFT JOIN tb_centro_custo cc ON cc.cd_centro_custo = cp.cd_centro_custo
  WHERE IF(p_ind_tipo = 1, pa.dt_pagamento, pa.dt_parcela) BETWEEN IFNULL(p_dt_inicial, '1900-01-01') AND IFNULL(p_dt_final, '2999-12-31')
    AND (p_cd_centro_custo IS NULL OR cp.cd_centro_custo = p_cd_centro_custo)
    AND (p_cd_conta_contabil IS NULL OR cp.cd_conta_contabil = p_cd_conta_contabil)
    AND (p_cd_financeiro_funcao IS NULL OR cp.cd_financeiro_funcao = p_cd_financeiro_funcao)
    AND (p_cd_financeiro_natureza IS NULL OR cp.cd_financeiro_natureza = p_cd_financeiro_natureza)
    AND (p_cd_financeiro_empresa IS NULL OR cp.cd_financeiro_empresa = p_cd_financeiro_empresa)
    AND IFNULL(p_ind_tipo_operacao, 0) <> 2
  GROUP BY cp.cd_conta_gerencial, g.nr_conta_gerencial, g.ds_conta_gerencial, cp.cd_centro_custo, cc.ds_centro_custo, ds_mes
  UNION ALL
  SELECT 2, NULL, NULL, NULL, cr.cd_centro_custo, cc.ds_centro_custo,
    DATE_FORMAT(IF(p_ind_tipo_receber = 1, p.dt_recebimento, p.dt_parcela), '%Y-%m'),
    SUM(IF(p_ind_tipo_receber = 1, IFNULL(p.vlr_recebido, 0), IFNULL(p.vlr_parcela, 0)))
  FROM tb_conta_receber cr JOIN tb_conta_receber_parcela p ON p.cd_conta_receber = cr.cd_conta_receber
  LEFT JOIN tb_centro_custo cc ON cc.cd_centro_custo = cr.cd_centro_custo
  WHERE IF(p_ind_tipo_receber = 1, p.dt_recebimento, p.dt_parcela) BETWEEN IFNULL(p_dt_inicial, '1900-01-01') AND IFNULL(p_dt_final, '2999-12-31')
    AND (p_cd_centro_custo IS NULL OR cr.cd_centro_custo = p_cd_centro_custo)
    AND (p_cd_conta_contabil IS NULL OR cr.cd_conta_contabil = p_cd_conta_contabil)
    AND p_cd_financeiro_funcao IS NULL AND p_cd_financeiro_natureza IS NULL AND p_cd_financeiro_empresa IS NULL
    AND IFNULL(p_ind_tipo_operacao, 0) <> 1
  GROUP BY cr.cd_centro_custo, cc.ds_centro_custo, 7
  ORDER BY ind_tipo_operacao, nr_conta_gerencial, ds_centro_custo, ds_mes;
END$$

-- ===================================================================== financial lookups

-- clsTipoDocumento (named) and clsDominioBase(TipoDocumento) (positional: description, user) share these.
CREATE OR REPLACE PROCEDURE pr_tipo_documento_inclui(ds_descricao VARCHAR(100), cd_usuario_inclusao INT, nr_float_bancario INT,
  nr_cnpj_credenciadora VARCHAR(20), ds_bandeira_cartao VARCHAR(50), ind_tipo_documento_pagamento INT, nr_tipo_servico VARCHAR(10),
  nr_forma_lancamento VARCHAR(10), nr_finalidade_doc VARCHAR(10), nr_finalidade_ted VARCHAR(10), nr_finalidade_complementar VARCHAR(10),
  cd_camara_compensacao VARCHAR(10), cd_historico_credito VARCHAR(10), fg_considera_credito TINYINT(1), nr_codigo_tipo_pagamento_nf VARCHAR(10))
BEGIN
  INSERT INTO tb_tipo_documento (ds_tipo_documento, cd_usuario_inclusao, nr_float_bancario, nr_cnpj_credenciadora, ds_bandeira_cartao,
    ind_tipo_documento_pagamento, nr_tipo_servico, nr_forma_lancamento, nr_finalidade_doc, nr_finalidade_ted, nr_finalidade_complementar,
    cd_camara_compensacao, cd_historico_credito, fg_considera_credito, nr_codigo_tipo_pagamento_nf)
  VALUES (ds_descricao, cd_usuario_inclusao, nr_float_bancario, NULLIF(nr_cnpj_credenciadora, ''), NULLIF(ds_bandeira_cartao, ''),
    ind_tipo_documento_pagamento, NULLIF(nr_tipo_servico, ''), NULLIF(nr_forma_lancamento, ''), NULLIF(nr_finalidade_doc, ''),
    NULLIF(nr_finalidade_ted, ''), NULLIF(nr_finalidade_complementar, ''), NULLIF(cd_camara_compensacao, ''),
    NULLIF(cd_historico_credito, ''), IFNULL(fg_considera_credito, 0), NULLIF(nr_codigo_tipo_pagamento_nf, ''));
END$$

CREATE OR REPLACE PROCEDURE pr_tipo_documento_altera(cd_codigo INT, ds_descricao VARCHAR(100), cd_usuario_alteracao INT,
  nr_float_bancario INT, nr_cnpj_credenciadora VARCHAR(20), ds_bandeira_cartao VARCHAR(50), ind_tipo_documento_pagamento INT,
  nr_tipo_servico VARCHAR(10), nr_forma_lancamento VARCHAR(10), nr_finalidade_doc VARCHAR(10), nr_finalidade_ted VARCHAR(10),
  nr_finalidade_complementar VARCHAR(10), cd_camara_compensacao VARCHAR(10), cd_historico_credito VARCHAR(10),
  fg_considera_credito TINYINT(1), nr_codigo_tipo_pagamento_nf VARCHAR(10))
BEGIN
  UPDATE tb_tipo_documento t SET t.ds_tipo_documento = ds_descricao, t.nr_float_bancario = nr_float_bancario,
    t.nr_cnpj_credenciadora = NULLIF(nr_cnpj_credenciadora, ''), t.ds_bandeira_cartao = NULLIF(ds_bandeira_cartao, ''),
    t.ind_tipo_documento_pagamento = ind_tipo_documento_pagamento, t.nr_tipo_servico = NULLIF(nr_tipo_servico, ''),
    t.nr_forma_lancamento = NULLIF(nr_forma_lancamento, ''), t.nr_finalidade_doc = NULLIF(nr_finalidade_doc, ''),
    t.nr_finalidade_ted = NULLIF(nr_finalidade_ted, ''), t.nr_finalidade_complementar = NULLIF(nr_finalidade_complementar, ''),
    t.cd_camara_compensacao = NULLIF(cd_camara_compensacao, ''), t.cd_historico_credito = NULLIF(cd_historico_credito, ''),
    t.fg_considera_credito = IFNULL(fg_considera_credito, 0), t.nr_codigo_tipo_pagamento_nf = NULLIF(nr_codigo_tipo_pagamento_nf, '')
  WHERE t.cd_tipo_documento = cd_codigo;
END$$

CREATE OR REPLACE PROCEDURE pr_tipo_documento_exclui(IN p_codigo INT, IN p_cd_usuario INT)
BEGIN
  DELETE FROM tb_tipo_documento WHERE cd_tipo_documento = p_codigo;
END$$

-- Description matched by prefix.
CREATE OR REPLACE PROCEDURE pr_tipo_documento_seleciona(IN p_codigo INT, IN p_descricao VARCHAR(100))
BEGIN
  SELECT t.cd_tipo_documento, t.ds_tipo_documento, t.nr_float_bancario, t.nr_cnpj_credenciadora, t.ds_bandeira_cartao,
    t.ind_tipo_documento_pagamento, t.nr_tipo_servico, t.nr_forma_lancamento, t.nr_finalidade_doc, t.nr_finalidade_ted,
    t.nr_finalidade_complementar, t.cd_camara_compensacao, t.cd_historico_credito, t.fg_considera_credito, t.nr_codigo_tipo_pagamento_nf
  FROM tb_tipo_documento t
  WHERE (p_codigo IS NULL OR t.cd_tipo_documento = p_codigo)
    AND (NULLIF(p_descricao, '') IS NULL OR t.ds_tipo_documento LIKE CONCAT(p_descricao, '%'))
  ORDER BY t.ds_tipo_documento;
END$$

CREATE OR REPLACE PROCEDURE pr_tipo_documento_seleciona_paginada(IN p_codigo INT, IN p_descricao VARCHAR(100), IN p_page INT,
  IN p_pagecount INT, IN p_sortexpression VARCHAR(100))
BEGIN
  DECLARE v_tamanho INT DEFAULT IFNULL(NULLIF(p_pagecount, 0), 1000000);
  DECLARE v_inicio INT DEFAULT (GREATEST(IFNULL(p_page, 1), 1) - 1) * v_tamanho;
  SELECT t.cd_tipo_documento, t.ds_tipo_documento, t.nr_float_bancario, t.ind_tipo_documento_pagamento FROM tb_tipo_documento t
  WHERE (p_codigo IS NULL OR t.cd_tipo_documento = p_codigo)
    AND (NULLIF(p_descricao, '') IS NULL OR t.ds_tipo_documento LIKE CONCAT(p_descricao, '%'))
  ORDER BY t.ds_tipo_documento LIMIT v_inicio, v_tamanho;
  SELECT CAST(COUNT(*) AS SIGNED) AS nr_total FROM tb_tipo_documento t
  WHERE (p_codigo IS NULL OR t.cd_tipo_documento = p_codigo)
    AND (NULLIF(p_descricao, '') IS NULL OR t.ds_tipo_documento LIKE CONCAT(p_descricao, '%'));
END$$

-- clsDominioBase(FinanceiroFuncao / FinanceiroNatureza): description matched by prefix.
CREATE OR REPLACE PROCEDURE pr_financeiro_funcao_seleciona(IN p_codigo INT, IN p_descricao VARCHAR(100))
BEGIN
  SELECT f.cd_financeiro_funcao, f.ds_financeiro_funcao FROM tb_financeiro_funcao f
  WHERE (p_codigo IS NULL OR f.cd_financeiro_funcao = p_codigo)
    AND (NULLIF(p_descricao, '') IS NULL OR f.ds_financeiro_funcao LIKE CONCAT(p_descricao, '%'))
  ORDER BY f.ds_financeiro_funcao;
END$$

CREATE OR REPLACE PROCEDURE pr_financeiro_funcao_inclui(IN p_descricao VARCHAR(100), IN p_cd_usuario INT)
BEGIN
  INSERT INTO tb_financeiro_funcao (ds_financeiro_funcao, cd_usuario_inclusao) VALUES (p_descricao, p_cd_usuario);
END$$

CREATE OR REPLACE PROCEDURE pr_financeiro_natureza_seleciona(IN p_codigo INT, IN p_descricao VARCHAR(100))
BEGIN
  SELECT n.cd_financeiro_natureza, n.ds_financeiro_natureza FROM tb_financeiro_natureza n
  WHERE (p_codigo IS NULL OR n.cd_financeiro_natureza = p_codigo)
    AND (NULLIF(p_descricao, '') IS NULL OR n.ds_financeiro_natureza LIKE CONCAT(p_descricao, '%'))
  ORDER BY n.ds_financeiro_natureza;
END$$

CREATE OR REPLACE PROCEDURE pr_financeiro_natureza_inclui(IN p_descricao VARCHAR(100), IN p_cd_usuario INT)
BEGIN
  INSERT INTO tb_financeiro_natureza (ds_financeiro_natureza, cd_usuario_inclusao) VALUES (p_descricao, p_cd_usuario);
END$$

-- clsFinanceiroEmpresa.
CREATE OR REPLACE PROCEDURE pr_financeiro_empresa_inclui(ds_descricao VARCHAR(100), cd_usuario_inclusao INT, nr_cnpj VARCHAR(20))
BEGIN
  INSERT INTO tb_financeiro_empresa (ds_financeiro_empresa, cd_usuario_inclusao, nr_cnpj) VALUES (ds_descricao, cd_usuario_inclusao, NULLIF(nr_cnpj, ''));
END$$

CREATE OR REPLACE PROCEDURE pr_financeiro_empresa_altera(cd_codigo INT, ds_descricao VARCHAR(100), cd_usuario_alteracao INT, nr_cnpj VARCHAR(20))
BEGIN
  UPDATE tb_financeiro_empresa e SET e.ds_financeiro_empresa = ds_descricao, e.nr_cnpj = NULLIF(nr_cnpj, '')
  WHERE e.cd_financeiro_empresa = cd_codigo;
END$$

CREATE OR REPLACE PROCEDURE pr_financeiro_empresa_exclui(IN p_codigo INT, IN p_cd_usuario INT)
BEGIN
  DELETE FROM tb_financeiro_empresa WHERE cd_financeiro_empresa = p_codigo;
END$$

CREATE OR REPLACE PROCEDURE pr_financeiro_empresa_seleciona(IN p_codigo INT, IN p_descricao VARCHAR(100))
BEGIN
  SELECT e.cd_financeiro_empresa, e.ds_financeiro_empresa, e.nr_cnpj FROM tb_financeiro_empresa e
  WHERE (p_codigo IS NULL OR e.cd_financeiro_empresa = p_codigo)
    AND (NULLIF(p_descricao, '') IS NULL OR e.ds_financeiro_empresa LIKE CONCAT(p_descricao, '%'))
  ORDER BY e.ds_financeiro_empresa;
END$$

CREATE OR REPLACE PROCEDURE pr_financeiro_empresa_seleciona_paginada(IN p_codigo INT, IN p_descricao VARCHAR(100), IN p_page INT,
  IN p_pagecount INT, IN p_sortexpression VARCHAR(100))
BEGIN
  DECLARE v_tamanho INT DEFAULT IFNULL(NULLIF(p_pagecount, 0), 1000000);
  DECLARE v_inicio INT DEFAULT (GREATEST(IFNULL(p_page, 1), 1) - 1) * v_tamanho;
  SELECT e.cd_financeiro_empresa, e.ds_financeiro_empresa, e.nr_cnpj FROM tb_financeiro_empresa e
  WHERE (p_codigo IS NULL OR e.cd_financeiro_empresa = p_codigo)
    AND (NULLIF(p_descricao, '') IS NULL OR e.ds_financeiro_empresa LIKE CONCAT(p_descricao, '%'))
  ORDER BY e.ds_financeiro_empresa LIMIT v_inicio, v_tamanho;
  SELECT CAST(COUNT(*) AS SIGNED) AS nr_total FROM tb_financeiro_empresa e
  WHERE (p_codigo IS NULL OR e.cd_financeiro_empresa = p_codigo)
    AND (NULLIF(p_descricao, '') IS NULL OR e.ds_financeiro_empresa LIKE CONCAT(p_descricao, '%'));
END$$

-- clsEuroMedio: one rate a day.
CREATE OR REPLACE PROCEDURE pr_euro_inclui(dt_data DATETIME, vlr_euro_medio DOUBLE, cd_usuario_inclusao INT)
BEGIN
  INSERT INTO tb_euro_medio (dt_data, vlr_euro_medio, cd_usuario_inclusao) VALUES (DATE(dt_data), vlr_euro_medio, cd_usuario_inclusao);
END$$

CREATE OR REPLACE PROCEDURE pr_euro_altera(dt_data DATETIME, vlr_euro_medio DOUBLE, cd_usuario_alteracao INT)
BEGIN
  UPDATE tb_euro_medio e SET e.vlr_euro_medio = vlr_euro_medio, e.cd_usuario_alteracao = cd_usuario_alteracao
  WHERE e.dt_data = DATE(dt_data);
END$$

CREATE OR REPLACE PROCEDURE pr_euro_exclui(dt_data DATETIME, cd_usuario_alteracao INT)
BEGIN
  DELETE FROM tb_euro_medio WHERE tb_euro_medio.dt_data = DATE(dt_data);
END$$

-- Pesquisar: with ind_diario the rate of each day (of dt_data when given), otherwise the average of each month (of
-- dt_data's month when given). cd_fornecedor is sent by the supplier screens; the rate is the same for every supplier.
CREATE OR REPLACE PROCEDURE pr_euro_seleciona(dt_data DATETIME, ind_diario TINYINT(1), cd_fornecedor INT)
BEGIN
  IF IFNULL(ind_diario, 0) = 1 THEN
    SELECT e.dt_data, e.vlr_euro_medio FROM tb_euro_medio e
    WHERE dt_data IS NULL OR e.dt_data = DATE(dt_data) ORDER BY e.dt_data DESC;
  ELSE
    SELECT CAST(DATE_FORMAT(MIN(e.dt_data), '%Y-%m-01') AS DATETIME) AS dt_data, AVG(e.vlr_euro_medio) AS vlr_euro_medio
    FROM tb_euro_medio e
    WHERE dt_data IS NULL OR DATE_FORMAT(e.dt_data, '%Y%m') = DATE_FORMAT(dt_data, '%Y%m')
    GROUP BY DATE_FORMAT(e.dt_data, '%Y%m') ORDER BY dt_data DESC;
  END IF;
END$$

CREATE OR REPLACE PROCEDURE pr_euro_seleciona_paginada(IN p_dt_data DATETIME, IN p_page INT, IN p_pagecount INT, IN p_sortexpression VARCHAR(100))
BEGIN
  DECLARE v_tamanho INT DEFAULT IFNULL(NULLIF(p_pagecount, 0), 1000000);
  DECLARE v_inicio INT DEFAULT (GREATEST(IFNULL(p_page, 1), 1) - 1) * v_tamanho;
  SELECT e.dt_data, e.vlr_euro_medio FROM tb_euro_medio e WHERE p_dt_data IS NULL OR e.dt_data = DATE(p_dt_data)
  ORDER BY e.dt_data DESC LIMIT v_inicio, v_tamanho;
  SELECT CAST(COUNT(*) AS SIGNED) AS nr_total FROM tb_euro_medio e WHERE p_dt_data IS NULL OR e.dt_data = DATE(p_dt_data);
END$$

-- The names of clsEuroMedio's header comment (its constants' naming template, "pr_tablename_<acao>_X"): the same
-- operations as the class's own pr_euro_* procedures, on the same table.
CREATE OR REPLACE PROCEDURE pr_tablename_inclui_X(dt_data DATETIME, vlr_euro_medio DOUBLE, cd_usuario_inclusao INT)
BEGIN
  CALL pr_euro_inclui(dt_data, vlr_euro_medio, cd_usuario_inclusao);
END$$

CREATE OR REPLACE PROCEDURE pr_tablename_altera_X(dt_data DATETIME, vlr_euro_medio DOUBLE, cd_usuario_alteracao INT)
BEGIN
  CALL pr_euro_altera(dt_data, vlr_euro_medio, cd_usuario_alteracao);
END$$

CREATE OR REPLACE PROCEDURE pr_tablename_exclui_X(dt_data DATETIME, cd_usuario_alteracao INT)
BEGIN
  CALL pr_euro_exclui(dt_data, cd_usuario_alteracao);
END$$

CREATE OR REPLACE PROCEDURE pr_tablename_seleciona_X(dt_data DATETIME, ind_diario TINYINT(1), cd_fornecedor INT)
BEGIN
  CALL pr_euro_seleciona(dt_data, ind_diario, cd_fornecedor);
END$$

-- ===================================================================== receipt plans (clsPlanoRecebimento)

CREATE OR REPLACE PROCEDURE pr_plano_recebimento_grava(IN p_xml LONGTEXT, IN p_cd_usuario INT, INOUT p_cd INT)
BEGIN
  IF p_cd IS NULL THEN
    INSERT INTO tb_plano_recebimento (cd_usuario_inclusao) VALUES (p_cd_usuario);
    SET p_cd = LAST_INSERT_ID();
  END IF;
  CALL pr_xml_linha_grava(p_xml, '/xml/dados_plano_recebimento/dado_plano_recebimento', 'tb_plano_recebimento', 'cd_plano_recebimento', p_cd);
  CALL pr_xml_linhas_grava(p_xml, '/xml/dados_plano_recebimento/dado_plano_recebimento/juromultas/juromulta',
    'tb_plano_recebimento_juro_multa', 'cd_plano_recebimento', p_cd);
END$$

CREATE OR REPLACE PROCEDURE pr_plano_recebimento_inclui(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE v_cd INT DEFAULT NULL;
  CALL pr_plano_recebimento_grava(p_xml, p_cd_usuario, v_cd);
  SELECT v_cd AS cd_plano_recebimento;
END$$

CREATE OR REPLACE PROCEDURE pr_plano_recebimento_altera(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE v_cd INT DEFAULT fn_xml_valor(p_xml, '/xml/dados_plano_recebimento/dado_plano_recebimento/@cd_plano_recebimento');
  CALL pr_plano_recebimento_grava(p_xml, p_cd_usuario, v_cd);
END$$

CREATE OR REPLACE PROCEDURE pr_plano_recebimento_exclui(IN p_cd_plano_recebimento INT, IN p_cd_usuario INT)
BEGIN
  DELETE FROM tb_plano_recebimento_juro_multa WHERE cd_plano_recebimento = p_cd_plano_recebimento;
  DELETE FROM tb_plano_recebimento WHERE cd_plano_recebimento = p_cd_plano_recebimento;
END$$

-- Carregar: the plan (every plan when NULL) and, in Tables[1], its delay bands in order. No register of scopes
-- exists, so the scope has no description.
CREATE OR REPLACE PROCEDURE pr_plano_recebimento_seleciona(IN p_cd_plano_recebimento INT)
BEGIN
  SELECT p.*, CAST(NULL AS CHAR(100)) AS ds_abrangencia, t.ds_tipo_documento, c.ds_condicao_faturamento FROM tb_plano_recebimento p
  LEFT JOIN tb_tipo_documento t ON t.cd_tipo_documento = p.cd_tipo_documento
  LEFT JOIN tb_condicao_faturamento c ON c.cd_condicao_faturamento = p.cd_condicao_faturamento
  WHERE p_cd_plano_recebimento IS NULL OR p.cd_plano_recebimento = p_cd_plano_recebimento ORDER BY p.cd_plano_recebimento;
  SELECT j.cd_plano_recebimento, j.nr_ordem, j.nr_periodo_atraso_inicial, j.nr_periodo_atraso_final, j.nr_percentual_multa,
    j.nr_percentual_juro
  FROM tb_plano_recebimento_juro_multa j
  WHERE p_cd_plano_recebimento IS NULL OR j.cd_plano_recebimento = p_cd_plano_recebimento ORDER BY j.cd_plano_recebimento, j.nr_ordem;
END$$

CREATE OR REPLACE PROCEDURE pr_plano_recebimento_seleciona_paginada(IN p_nr_codigo_plano_recebimento VARCHAR(50),
  IN p_ds_plano_recebimento VARCHAR(200), IN p_cd_abrangencia INT, IN p_cd_tipo_documento INT, IN p_fg_ativo TINYINT(1),
  IN p_page INT, IN p_pagecount INT, IN p_sortexpression VARCHAR(100))
BEGIN
  DECLARE v_tamanho INT DEFAULT IFNULL(NULLIF(p_pagecount, 0), 1000000);
  DECLARE v_inicio INT DEFAULT (GREATEST(IFNULL(p_page, 1), 1) - 1) * v_tamanho;
  DROP TEMPORARY TABLE IF EXISTS tmp_plano_recebimento;
  CREATE TEMPORARY TABLE tmp_plano_recebimento AS
    SELECT p.cd_plano_recebimento, p.nr_codigo_plano_recebimento, p.ds_plano_recebimento, p.cd_abrangencia, p.cd_tipo_documento,
      t.ds_tipo_documento, p.fg_ativo
    FROM tb_plano_recebimento p LEFT JOIN tb_tipo_documento t ON t.cd_tipo_documento = p.cd_tipo_documento
    WHERE (NULLIF(p_nr_codigo_plano_recebimento, '') IS NULL OR p.nr_codigo_plano_recebimento = p_nr_codigo_plano_recebimento)
      AND (NULLIF(p_ds_plano_recebimento, '') IS NULL OR p.ds_plano_recebimento LIKE CONCAT('%', p_ds_plano_recebimento, '%'))
      AND (p_cd_abrangencia IS NULL OR p.cd_abrangencia = p_cd_abrangencia)
      AND (p_cd_tipo_documento IS NULL OR p.cd_tipo_documento = p_cd_tipo_documento)
      AND (p_fg_ativo IS NULL OR p.fg_ativo = p_fg_ativo);
  SELECT * FROM tmp_plano_recebimento ORDER BY ds_plano_recebimento LIMIT v_inicio, v_tamanho;
  SELECT CAST(COUNT(*) AS SIGNED) AS nr_total FROM tmp_plano_recebimento;
END$$

-- ===================================================================== cheques (clsCheque, clsLancamentoCheque)

CREATE OR REPLACE PROCEDURE pr_cheque_grava(IN p_xml LONGTEXT, IN p_cd_usuario INT, INOUT p_cd INT)
BEGIN
  IF p_cd IS NULL THEN
    INSERT INTO tb_cheque (cd_usuario_inclusao) VALUES (p_cd_usuario);
    SET p_cd = LAST_INSERT_ID();
  END IF;
  CALL pr_xml_linha_grava(p_xml, '/xml/dados_cheque/dado_cheque', 'tb_cheque', 'cd_cheque', p_cd);
END$$

CREATE OR REPLACE PROCEDURE pr_cheque_inclui(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE v_cd INT DEFAULT NULL;
  CALL pr_cheque_grava(p_xml, p_cd_usuario, v_cd);
  SELECT v_cd AS cd_cheque;
END$$

CREATE OR REPLACE PROCEDURE pr_cheque_altera(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE v_cd INT DEFAULT fn_xml_valor(p_xml, '/xml/dados_cheque/dado_cheque/@cd_cheque');
  CALL pr_cheque_grava(p_xml, p_cd_usuario, v_cd);
  SELECT v_cd AS cd_cheque;
END$$

CREATE OR REPLACE PROCEDURE pr_cheque_seleciona(IN p_cd_cheque INT)
BEGIN
  SELECT c.* FROM tb_cheque c WHERE c.cd_cheque = p_cd_cheque;
END$$

-- Desvincular: the cheque leaves the orders and payable instalments it was posted on.
CREATE OR REPLACE PROCEDURE pr_cheque_desvincula(IN p_cd_cheque INT, IN p_cd_usuario INT)
BEGIN
  DELETE FROM tb_pedido_venda_lancamento_cheque WHERE cd_cheque = p_cd_cheque;
  DELETE FROM tb_pedido_compra_lancamento_cheque WHERE cd_cheque = p_cd_cheque;
  UPDATE tb_conta_pagar_parcela SET cd_cheque = NULL WHERE cd_cheque = p_cd_cheque;
END$$

CREATE OR REPLACE PROCEDURE pr_cheque_exclui(IN p_cd_cheque INT, IN p_cd_usuario INT)
BEGIN
  CALL pr_cheque_desvincula(p_cd_cheque, p_cd_usuario);
  DELETE FROM tb_cheque WHERE cd_cheque = p_cd_cheque;
END$$

-- Pesquisar: cheque date in [de, ate]; days to clearing (from today to the cheque date) in [inicio, fim]; not yet
-- posted on an order or instalment with p_fg_nao_utilizados. Consolidated: one row a date with the sum.
CREATE OR REPLACE PROCEDURE pr_cheque_seleciona_paginada(IN p_cd_situacao_cheque INT, IN p_nr_cheque VARCHAR(30), IN p_dt_de DATETIME,
  IN p_dt_ate DATETIME, IN p_nr_dias_inicio INT, IN p_nr_dias_fim INT, IN p_ind_tipo_cheque INT, IN p_fg_consolidado TINYINT(1),
  IN p_fg_nao_utilizados TINYINT(1), IN p_pagecount INT, IN p_page INT, IN p_sortexpression VARCHAR(100))
BEGIN
  DECLARE v_tamanho INT DEFAULT IFNULL(NULLIF(p_pagecount, 0), 1000000);
  DECLARE v_inicio INT DEFAULT (GREATEST(IFNULL(p_page, 1), 1) - 1) * v_tamanho;
  DROP TEMPORARY TABLE IF EXISTS tmp_cheque;
  CREATE TEMPORARY TABLE tmp_cheque AS
    SELECT c.cd_cheque, c.nr_cheque, c.nr_banco, c.nr_agencia, c.nr_conta, c.ds_emitente, c.vlr_cheque, c.dt_cheque,
      c.cd_situacao_cheque, c.ind_tipo_cheque, c.ds_observacoes,
      (SELECT MIN(l.cd_pedido_venda) FROM tb_pedido_venda_lancamento_cheque l WHERE l.cd_cheque = c.cd_cheque) AS cd_pedido_venda
    FROM tb_cheque c
    WHERE (p_cd_situacao_cheque IS NULL OR c.cd_situacao_cheque = p_cd_situacao_cheque)
      AND (NULLIF(p_nr_cheque, '') IS NULL OR c.nr_cheque = p_nr_cheque)
      AND (p_dt_de IS NULL OR c.dt_cheque >= p_dt_de) AND (p_dt_ate IS NULL OR c.dt_cheque <= p_dt_ate)
      AND (p_nr_dias_inicio IS NULL OR DATEDIFF(c.dt_cheque, CURDATE()) >= p_nr_dias_inicio)
      AND (p_nr_dias_fim IS NULL OR DATEDIFF(c.dt_cheque, CURDATE()) <= p_nr_dias_fim)
      AND (p_ind_tipo_cheque IS NULL OR c.ind_tipo_cheque = p_ind_tipo_cheque)
      AND (IFNULL(p_fg_nao_utilizados, 0) = 0 OR (
           NOT EXISTS (SELECT 1 FROM tb_pedido_venda_lancamento_cheque l WHERE l.cd_cheque = c.cd_cheque)
           AND NOT EXISTS (SELECT 1 FROM tb_pedido_compra_lancamento_cheque l WHERE l.cd_cheque = c.cd_cheque)
           AND NOT EXISTS (SELECT 1 FROM tb_conta_pagar_parcela p WHERE p.cd_cheque = c.cd_cheque)));
  IF IFNULL(p_fg_consolidado, 0) = 1 THEN
    SELECT DATE(t.dt_cheque) AS dt_cheque, CAST(COUNT(*) AS SIGNED) AS nr_quantidade, SUM(t.vlr_cheque) AS vlr_cheque
    FROM tmp_cheque t GROUP BY DATE(t.dt_cheque) ORDER BY DATE(t.dt_cheque) LIMIT v_inicio, v_tamanho;
    SELECT CAST(COUNT(DISTINCT DATE(t.dt_cheque)) AS SIGNED) AS nr_total FROM tmp_cheque t;
  ELSE
    SELECT * FROM tmp_cheque ORDER BY dt_cheque, cd_cheque LIMIT v_inicio, v_tamanho;
    SELECT CAST(COUNT(*) AS SIGNED) AS nr_total FROM tmp_cheque;
  END IF;
END$$

-- The cheque row of one dados_lancamento_cheque element (p_item), new or the one p_cd names.
CREATE OR REPLACE PROCEDURE pr_xml_cheque_lancamento_grava(IN p_xml LONGTEXT, IN p_item VARCHAR(200), IN p_cd_usuario INT, INOUT p_cd_cheque INT)
BEGIN
  IF p_cd_cheque IS NULL THEN
    INSERT INTO tb_cheque (cd_usuario_inclusao) VALUES (p_cd_usuario);
    SET p_cd_cheque = LAST_INSERT_ID();
  END IF;
  UPDATE tb_cheque c SET c.nr_banco = fn_xml_valor(p_xml, CONCAT(p_item, '/@nr_banco')),
    c.nr_agencia = fn_xml_valor(p_xml, CONCAT(p_item, '/@nr_agencia')), c.nr_conta = fn_xml_valor(p_xml, CONCAT(p_item, '/@nr_conta')),
    c.nr_cheque = fn_xml_valor(p_xml, CONCAT(p_item, '/@nr_cheque')), c.dt_cheque = fn_xml_valor(p_xml, CONCAT(p_item, '/@dt_cheque')),
    c.vlr_cheque = fn_xml_valor(p_xml, CONCAT(p_item, '/@vlr_cheque')), c.ds_emitente = fn_xml_valor(p_xml, CONCAT(p_item, '/@ds_emitente')),
    c.nr_cpf = fn_xml_valor(p_xml, CONCAT(p_item, '/@nr_cpf')), c.nr_cnpj = fn_xml_valor(p_xml, CONCAT(p_item, '/@nr_cnpj')),
    c.cd_banco = IFNULL(fn_xml_valor(p_xml, CONCAT(p_item, '/@cd_banco')), c.cd_banco)
  WHERE c.cd_cheque = p_cd_cheque;
END$$

-- clsLancamentoCheque.Inserir(pedido, usuario): the cheques sent are the order's cheques (new ones are added, those
-- left out are removed) and the card payments sent replace the order's. Returns the order and the last posting.
CREATE OR REPLACE PROCEDURE pr_pedido_venda_lancamento_cheque(IN p_xml LONGTEXT, IN p_cd_pedido_venda INT, IN p_cd_usuario INT)
BEGIN
  DECLARE i INT DEFAULT 1;
  DECLARE n INT DEFAULT IFNULL(fn_xml_texto(p_xml, 'count(/xml/dados_lancamento_cheque)'), 0);
  DECLARE l VARCHAR(200);
  DECLARE v_lanc INT;
  DECLARE v_cheque INT;
  DECLARE v_mantidos VARCHAR(4000) DEFAULT '';
  WHILE i <= n DO
    SET l = CONCAT('/xml/dados_lancamento_cheque[', i, ']');
    SET v_lanc = NULLIF(fn_xml_valor(p_xml, CONCAT(l, '/@cd_pedido_venda_lancamento_cheque')), '-1');
    SET v_cheque = (SELECT x.cd_cheque FROM tb_pedido_venda_lancamento_cheque x
                    WHERE x.cd_pedido_venda_lancamento_cheque = v_lanc AND x.cd_pedido_venda = p_cd_pedido_venda);
    IF v_cheque IS NULL THEN SET v_lanc = NULL; END IF;
    CALL pr_xml_cheque_lancamento_grava(p_xml, l, p_cd_usuario, v_cheque);
    IF v_lanc IS NULL THEN
      INSERT INTO tb_pedido_venda_lancamento_cheque (cd_pedido_venda, cd_cheque, cd_usuario_inclusao) VALUES (p_cd_pedido_venda, v_cheque, p_cd_usuario);
      SET v_lanc = LAST_INSERT_ID();
    END IF;
    UPDATE tb_pedido_venda_lancamento_cheque x SET x.ds_documento_utilizado = fn_xml_valor(p_xml, CONCAT(l, '/@ds_documento_utilizado')),
      x.fg_antecipado = IFNULL(fn_xml_valor(p_xml, CONCAT(l, '/@fg_antecipado')), 0),
      x.fg_valor_lancado_excede_pedido = IFNULL(fn_xml_valor(p_xml, CONCAT(l, '/@fg_valor_lancado_excede_pedido')), 0),
      x.vlr_excedente_lancamento = fn_xml_valor(p_xml, CONCAT(l, '/@vlr_excedente_lancamento'))
    WHERE x.cd_pedido_venda_lancamento_cheque = v_lanc;
    SET v_mantidos = CONCAT(v_mantidos, ',', v_lanc);
    SET i = i + 1;
  END WHILE;
  DELETE FROM tb_pedido_venda_lancamento_cheque
  WHERE cd_pedido_venda = p_cd_pedido_venda AND FIND_IN_SET(cd_pedido_venda_lancamento_cheque, v_mantidos) = 0;
  SET n = IFNULL(fn_xml_texto(p_xml, 'count(/xml/dados_lancamento_cartao)'), 0);
  IF n > 0 OR IFNULL(fn_xml_valor(p_xml, '/xml/@fg_excluir_tudo_cartao'), 0) = 1 THEN
    DELETE FROM tb_pedido_venda_lancamento_cartao WHERE cd_pedido_venda = p_cd_pedido_venda;
  END IF;
  SET i = 1;
  WHILE i <= n DO
    SET l = CONCAT('/xml/dados_lancamento_cartao[', i, ']/@');
    INSERT INTO tb_pedido_venda_lancamento_cartao (cd_pedido_venda, nr_codigo_autorizacao, nr_tid, nr_nsu, cd_tipo_doc, cd_cond_fat,
      dt_pagamento, vlr_pago, cd_conta_receber)
    VALUES (p_cd_pedido_venda, fn_xml_valor(p_xml, CONCAT(l, 'nr_codigo_autorizacao')), fn_xml_valor(p_xml, CONCAT(l, 'nr_tid')),
      fn_xml_valor(p_xml, CONCAT(l, 'nr_nsu')), fn_xml_valor(p_xml, CONCAT(l, 'cd_tipo_doc')), fn_xml_valor(p_xml, CONCAT(l, 'cd_cond_fat')),
      fn_xml_valor(p_xml, CONCAT(l, 'dt_pagamento')), fn_xml_valor(p_xml, CONCAT(l, 'vlr_pago')),
      NULLIF(fn_xml_valor(p_xml, CONCAT(l, 'cd_conta_receber')), '-1'));
    SET i = i + 1;
  END WHILE;
  SELECT p_cd_pedido_venda AS cd_pedido_venda, v_lanc AS cd_pedido_venda_lancamento_cheque;
END$$

-- The cheques (Tables[0]) and card payments (Tables[1]) posted on a sales order.
CREATE OR REPLACE PROCEDURE pr_pedido_venda_lancamento_cheque_consulta(IN p_cd_pedido_venda INT)
BEGIN
  SELECT l.cd_pedido_venda_lancamento_cheque, l.cd_pedido_venda, l.cd_cheque, c.nr_banco, c.nr_agencia, c.nr_conta, c.nr_cheque,
    c.dt_cheque, c.vlr_cheque, c.ds_emitente, l.ds_documento_utilizado, l.fg_antecipado, c.nr_cpf, c.nr_cnpj
  FROM tb_pedido_venda_lancamento_cheque l JOIN tb_cheque c ON c.cd_cheque = l.cd_cheque
  WHERE l.cd_pedido_venda = p_cd_pedido_venda ORDER BY l.cd_pedido_venda_lancamento_cheque;
  SELECT k.cd_pedido_venda_lancamento_cartao AS cd_pedido_venda_lancamento_cheque, k.cd_pedido_venda, k.nr_codigo_autorizacao, k.nr_tid,
    k.nr_nsu, k.cd_tipo_doc, k.cd_cond_fat, k.dt_pagamento, k.vlr_pago, k.cd_conta_receber
  FROM tb_pedido_venda_lancamento_cartao k WHERE k.cd_pedido_venda = p_cd_pedido_venda ORDER BY k.cd_pedido_venda_lancamento_cartao;
END$$

-- The order's instalments cheques can be posted against, with what is already posted.
CREATE OR REPLACE PROCEDURE pr_pedido_venda_documentos_lancamento_cheque(IN p_cd_pedido_venda INT)
BEGIN
  SELECT p.cd_pedido_venda, p.cd_pedido_venda_condicao_faturamento_parcela, p.dt_vencimento, p.vlr_parcela,
    (SELECT SUM(c.vlr_cheque) FROM tb_pedido_venda_lancamento_cheque l JOIN tb_cheque c ON c.cd_cheque = l.cd_cheque
     WHERE l.cd_pedido_venda = p.cd_pedido_venda) AS vlr_lancado
  FROM tb_pedido_venda_condicao_faturamento_parcela p WHERE p.cd_pedido_venda = p_cd_pedido_venda ORDER BY p.dt_vencimento;
END$$

-- clsLancamentoCheque.Inserir(usuario) for a purchase order (dado_lancamento_cheque) with its cheques.
CREATE OR REPLACE PROCEDURE pr_pedido_compra_lancamento_cheque(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE i INT DEFAULT 1;
  DECLARE n INT DEFAULT IFNULL(fn_xml_texto(p_xml, 'count(/xml/dados_lancamento_cheque)'), 0);
  DECLARE l VARCHAR(200);
  DECLARE v_pedido INT DEFAULT fn_xml_valor(p_xml, '/xml/dado_lancamento_cheque/@cd_pedido_compra');
  DECLARE v_lanc INT;
  DECLARE v_cheque INT;
  DECLARE v_mantidos VARCHAR(4000) DEFAULT '';
  WHILE i <= n DO
    SET l = CONCAT('/xml/dados_lancamento_cheque[', i, ']');
    SET v_lanc = fn_xml_valor(p_xml, CONCAT(l, '/@cd_pedido_compra_lancamento_cheque'));
    SET v_cheque = (SELECT x.cd_cheque FROM tb_pedido_compra_lancamento_cheque x
                    WHERE x.cd_pedido_compra_lancamento_cheque = v_lanc AND x.cd_pedido_compra = v_pedido);
    IF v_cheque IS NULL THEN SET v_lanc = NULL; END IF;
    CALL pr_xml_cheque_lancamento_grava(p_xml, l, p_cd_usuario, v_cheque);
    IF v_lanc IS NULL THEN
      INSERT INTO tb_pedido_compra_lancamento_cheque (cd_pedido_compra, cd_cheque, cd_usuario_inclusao) VALUES (v_pedido, v_cheque, p_cd_usuario);
      SET v_lanc = LAST_INSERT_ID();
    END IF;
    UPDATE tb_pedido_compra_lancamento_cheque x
    SET x.ds_status_pedido_compra = fn_xml_valor(p_xml, '/xml/dado_lancamento_cheque/@ds_status_pedido_compra'),
      x.vlr_excedente_lancamento = fn_xml_valor(p_xml, '/xml/dado_lancamento_cheque/@vlr_excedente_lancamento'),
      x.cd_conta_contabil = fn_xml_valor(p_xml, '/xml/dado_lancamento_cheque/@cd_conta_contabil'),
      x.cd_centro_custo = fn_xml_valor(p_xml, '/xml/dado_lancamento_cheque/@cd_centro_custo'),
      x.cd_banco = fn_xml_valor(p_xml, '/xml/dado_lancamento_cheque/@cd_banco')
    WHERE x.cd_pedido_compra_lancamento_cheque = v_lanc;
    SET v_mantidos = CONCAT(v_mantidos, ',', v_lanc);
    SET i = i + 1;
  END WHILE;
  DELETE FROM tb_pedido_compra_lancamento_cheque
  WHERE cd_pedido_compra = v_pedido AND FIND_IN_SET(cd_pedido_compra_lancamento_cheque, v_mantidos) = 0;
  SELECT v_pedido AS cd_pedido_compra, v_lanc AS cd_pedido_compra_lancamento_cheque;
END$$

CREATE OR REPLACE PROCEDURE pr_pedido_compra_lancamento_cheque_consulta(IN p_cd_pedido_compra INT)
BEGIN
  SELECT l.cd_pedido_compra_lancamento_cheque, l.cd_pedido_compra, l.cd_cheque, c.nr_banco, c.nr_agencia, c.nr_conta, c.nr_cheque,
    c.dt_cheque, c.vlr_cheque, c.ds_emitente, c.nr_cpf, c.nr_cnpj, l.cd_banco, l.cd_conta_contabil, l.cd_centro_custo
  FROM tb_pedido_compra_lancamento_cheque l JOIN tb_cheque c ON c.cd_cheque = l.cd_cheque
  WHERE l.cd_pedido_compra = p_cd_pedido_compra ORDER BY l.cd_pedido_compra_lancamento_cheque;
END$$

-- The purchase order's payable instalments cheques can be posted against, with what is already posted on the order.
CREATE OR REPLACE PROCEDURE pr_pedido_compra_documentos_lancamento_cheque(IN p_cd_pedido_compra INT)
BEGIN
  SELECT cp.cd_pedido_compra, pa.cd_conta_pagar, pa.cd_conta_pagar_parcela, pa.nr_numero, pa.dt_parcela AS dt_vencimento, pa.vlr_parcela,
    (SELECT SUM(c.vlr_cheque) FROM tb_pedido_compra_lancamento_cheque l JOIN tb_cheque c ON c.cd_cheque = l.cd_cheque
     WHERE l.cd_pedido_compra = cp.cd_pedido_compra) AS vlr_lancado
  FROM tb_conta_pagar cp JOIN tb_conta_pagar_parcela pa ON pa.cd_conta_pagar = cp.cd_conta_pagar
  WHERE cp.cd_pedido_compra = p_cd_pedido_compra ORDER BY pa.dt_parcela, pa.cd_conta_pagar_parcela;
END$$

-- ===================================================================== expenses

-- clsDespesa: the visit expenses (tb_followup_despesa) of an executive's visits dated in the period (dd/mm/yyyy),
-- approved or not, in tmp_despesa. clsFollowUp sends -1 for an expense without litres or km: those are NULL here, so
-- only fuel (with litres) enters the fuel totals.
CREATE OR REPLACE PROCEDURE pr_despesa_monta(IN p_data_inicial VARCHAR(20), IN p_data_final VARCHAR(20), IN p_ind_aprovado TINYINT(1),
  IN p_cd_executivo_conta INT)
BEGIN
  DROP TEMPORARY TABLE IF EXISTS tmp_despesa;
  CREATE TEMPORARY TABLE tmp_despesa AS
    SELECT d.cd_despesa_followup, f.cd_followup, f.dt_agendado, f.cd_responsavel AS cd_executivo_conta, f.cd_cliente,
      c.ds_razao_social, d.cd_conta_contabil, d.ds_despesa, d.vlr_despesa, IF(d.nr_litros < 0, NULL, d.nr_litros) AS nr_litros,
      IF(d.nr_km < 0, NULL, d.nr_km) AS nr_km,
      a.dt_aprovacao, a.ds_dados_pagamento
    FROM tb_followup_despesa d JOIN tb_followup f ON f.cd_followup = d.cd_followup
    LEFT JOIN tb_cliente c ON c.cd_cliente = f.cd_cliente
    LEFT JOIN tb_despesa_aprovacao a ON a.cd_despesa_followup = d.cd_despesa_followup
    WHERE (NULLIF(p_data_inicial, '') IS NULL OR f.dt_agendado >= STR_TO_DATE(p_data_inicial, '%d/%m/%Y'))
      AND (NULLIF(p_data_final, '') IS NULL OR f.dt_agendado < STR_TO_DATE(p_data_final, '%d/%m/%Y') + INTERVAL 1 DAY)
      AND (p_cd_executivo_conta IS NULL OR f.cd_responsavel = p_cd_executivo_conta)
      AND (p_ind_aprovado IS NULL OR (a.cd_despesa_followup IS NOT NULL) = p_ind_aprovado);
END$$

-- The expenses; with p_ind_lista = 0, Tables[1] holds the fuel totals (value, litres, km, km per litre).
CREATE OR REPLACE PROCEDURE pr_despesa_seleciona(IN p_data_inicial VARCHAR(20), IN p_data_final VARCHAR(20), IN p_ind_aprovado TINYINT(1),
  IN p_cd_executivo_conta INT, IN p_ind_lista INT)
BEGIN
  CALL pr_despesa_monta(p_data_inicial, p_data_final, p_ind_aprovado, p_cd_executivo_conta);
  SELECT * FROM tmp_despesa ORDER BY dt_agendado, cd_despesa_followup;
  IF IFNULL(p_ind_lista, 1) = 0 THEN
    SELECT SUM(IF(t.nr_litros IS NULL, NULL, t.vlr_despesa)) AS valor, SUM(t.nr_litros) AS litros, SUM(t.nr_km) AS kms,
      SUM(t.nr_km) / NULLIF(SUM(t.nr_litros), 0) AS media
    FROM tmp_despesa t;
  END IF;
END$$

CREATE OR REPLACE PROCEDURE pr_despesa_seleciona_paginada(IN p_data_inicial VARCHAR(20), IN p_data_final VARCHAR(20),
  IN p_ind_aprovado TINYINT(1), IN p_cd_executivo_conta INT, IN p_ind_lista INT, IN p_page INT, IN p_pagecount INT,
  IN p_sortexpression VARCHAR(100))
BEGIN
  DECLARE v_tamanho INT DEFAULT IFNULL(NULLIF(p_pagecount, 0), 1000000);
  DECLARE v_inicio INT DEFAULT (GREATEST(IFNULL(p_page, 1), 1) - 1) * v_tamanho;
  CALL pr_despesa_monta(p_data_inicial, p_data_final, p_ind_aprovado, p_cd_executivo_conta);
  SELECT * FROM tmp_despesa ORDER BY dt_agendado, cd_despesa_followup LIMIT v_inicio, v_tamanho;
  SELECT CAST(COUNT(*) AS SIGNED) AS nr_total FROM tmp_despesa;
END$$

-- Aprova: every expense of the executive in the period not yet approved, with the payment details.
CREATE OR REPLACE PROCEDURE pr_despesa_aprova(IN p_data_inicial VARCHAR(20), IN p_data_final VARCHAR(20), IN p_cd_executivo_conta INT,
  IN p_dados_pagamento VARCHAR(1000), IN p_cd_usuario INT)
BEGIN
  CALL pr_despesa_monta(p_data_inicial, p_data_final, 0, p_cd_executivo_conta);
  INSERT INTO tb_despesa_aprovacao (cd_despesa_followup, ds_dados_pagamento, cd_usuario_aprovacao)
  SELECT t.cd_despesa_followup, p_dados_pagamento, p_cd_usuario FROM tmp_despesa t;
END$$

-- clsDespesaTecnico: the header (dado_despesa_tecnico), its day rows (dado_despesa) and daily allowances (dado_diarias).
CREATE OR REPLACE PROCEDURE pr_despesa_tecnico_grava(IN p_xml LONGTEXT, IN p_cd_usuario INT, INOUT p_cd INT)
BEGIN
  IF p_cd IS NULL THEN
    INSERT INTO tb_despesa_tecnico (cd_usuario_inclusao) VALUES (p_cd_usuario);
    SET p_cd = LAST_INSERT_ID();
  ELSE
    UPDATE tb_despesa_tecnico SET cd_usuario_alteracao = p_cd_usuario, dt_alteracao = NOW() WHERE cd_despesa_tecnico = p_cd;
  END IF;
  CALL pr_xml_linha_grava(p_xml, '/xml/dados_despesa_tecnico/dado_despesa_tecnico', 'tb_despesa_tecnico', 'cd_despesa_tecnico', p_cd);
  CALL pr_xml_linhas_grava(p_xml, '/xml/dados_despesa_tecnico/dados_despesas/dado_despesa', 'tb_despesa_tecnico_dia', 'cd_despesa_tecnico', p_cd);
  CALL pr_xml_linhas_grava(p_xml, '/xml/dados_despesa_tecnico/dados_diarias/dado_diarias', 'tb_despesa_tecnico_diaria', 'cd_despesa_tecnico', p_cd);
END$$

CREATE OR REPLACE PROCEDURE pr_despesa_tecnico_inclui(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE v_cd INT DEFAULT NULL;
  CALL pr_despesa_tecnico_grava(p_xml, p_cd_usuario, v_cd);
  SELECT v_cd AS cd_despesa_tecnico;
END$$

CREATE OR REPLACE PROCEDURE pr_despesa_tecnico_altera(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE v_cd INT DEFAULT fn_xml_valor(p_xml, '/xml/dados_despesa_tecnico/dado_despesa_tecnico/@cd_despesa_tecnico');
  CALL pr_despesa_tecnico_grava(p_xml, p_cd_usuario, v_cd);
  SELECT v_cd AS cd_despesa_tecnico;
END$$

CREATE OR REPLACE PROCEDURE pr_despesa_tecnico_exclui(IN p_cd_despesa_tecnico INT, IN p_cd_usuario INT)
BEGIN
  DELETE FROM tb_despesa_tecnico_dia WHERE cd_despesa_tecnico = p_cd_despesa_tecnico;
  DELETE FROM tb_despesa_tecnico_diaria WHERE cd_despesa_tecnico = p_cd_despesa_tecnico;
  DELETE FROM tb_despesa_tecnico WHERE cd_despesa_tecnico = p_cd_despesa_tecnico;
END$$

CREATE OR REPLACE PROCEDURE pr_despesa_tecnico_grava_codigo_orcamento(IN p_cd_despesa_tecnico INT, IN p_cd_orcamento INT, IN p_cd_usuario INT)
BEGIN
  UPDATE tb_despesa_tecnico SET cd_orcamento = p_cd_orcamento, cd_usuario_alteracao = p_cd_usuario, dt_alteracao = NOW()
  WHERE cd_despesa_tecnico = p_cd_despesa_tecnico;
END$$

-- The names clsDespesaTecnico keeps beside its others, in the form of the proposal's (clsProposta): the quantity of a
-- product served on the expense (added to what was served), and the expense's items with the purchase order each went
-- to (/xml/dados_despesa_tecnico_item_pedido_compra/dado_despesa_tecnico_item_pedido_compra, one row a product).
CREATE OR REPLACE PROCEDURE pr_despesa_tecnico_atualiza_quantidade_atendida(IN p_nr_quantidade DECIMAL(18,4),
  IN p_cd_despesa_tecnico INT, IN p_cd_produto INT, IN p_cd_usuario INT)
BEGIN
  IF NOT EXISTS (SELECT 1 FROM tb_despesa_tecnico_item i WHERE i.cd_despesa_tecnico = p_cd_despesa_tecnico AND i.cd_produto = p_cd_produto) THEN
    INSERT INTO tb_despesa_tecnico_item (cd_despesa_tecnico, cd_produto) VALUES (p_cd_despesa_tecnico, p_cd_produto);
  END IF;
  UPDATE tb_despesa_tecnico_item SET nr_quantidade_atendida = IFNULL(nr_quantidade_atendida, 0) + p_nr_quantidade
  WHERE cd_despesa_tecnico = p_cd_despesa_tecnico AND cd_produto = p_cd_produto;
END$$

CREATE OR REPLACE PROCEDURE pr_despesa_tecnico_altera_itens_pedido_compra(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE i INT DEFAULT 1;
  DECLARE n INT DEFAULT IFNULL(fn_xml_texto(p_xml, 'count(/xml/dados_despesa_tecnico_item_pedido_compra/dado_despesa_tecnico_item_pedido_compra)'), 0);
  DECLARE l VARCHAR(200);
  DECLARE v_despesa INT;
  DECLARE v_produto INT;
  WHILE i <= n DO
    SET l = CONCAT('/xml/dados_despesa_tecnico_item_pedido_compra/dado_despesa_tecnico_item_pedido_compra[', i, ']');
    SET v_despesa = fn_xml_valor(p_xml, CONCAT(l, '/@cd_despesa_tecnico'));
    SET v_produto = fn_xml_valor(p_xml, CONCAT(l, '/@cd_produto'));
    IF NOT EXISTS (SELECT 1 FROM tb_despesa_tecnico_item x WHERE x.cd_despesa_tecnico = v_despesa AND x.cd_produto <=> v_produto) THEN
      INSERT INTO tb_despesa_tecnico_item (cd_despesa_tecnico, cd_produto) VALUES (v_despesa, v_produto);
    END IF;
    UPDATE tb_despesa_tecnico_item x SET
      x.cd_pedido_compra = fn_xml_valor(p_xml, CONCAT(l, '/@cd_pedido_compra')),
      x.ds_produto = IFNULL(fn_xml_valor(p_xml, CONCAT(l, '/@ds_produto')), x.ds_produto),
      x.nr_codigo_produto = IFNULL(fn_xml_valor(p_xml, CONCAT(l, '/@nr_codigo_produto')), x.nr_codigo_produto),
      x.nr_quantidade = IFNULL(NULLIF(fn_xml_valor(p_xml, CONCAT(l, '/@nr_quantidade')), -1), x.nr_quantidade),
      x.nr_quantidade_atendida = IFNULL(NULLIF(fn_xml_valor(p_xml, CONCAT(l, '/@nr_quantidade_atendida')), -1), x.nr_quantidade_atendida),
      x.vlr_unitario = IFNULL(NULLIF(fn_xml_valor(p_xml, CONCAT(l, '/@vlr_unitario')), -1), x.vlr_unitario),
      x.vlr_total = IFNULL(NULLIF(fn_xml_valor(p_xml, CONCAT(l, '/@vlr_total')), -1), x.vlr_total),
      x.cd_usuario_alteracao = p_cd_usuario, x.dt_alteracao = NOW()
    WHERE x.cd_despesa_tecnico = v_despesa AND x.cd_produto <=> v_produto;
    SET i = i + 1;
  END WHILE;
END$$

-- Carregar: the header, the day rows under the grid's column names (times in minutes, as text for the class to
-- turn into hh:mm) and the daily allowances.
CREATE OR REPLACE PROCEDURE pr_despesa_tecnico_seleciona(IN p_cd_despesa_tecnico INT)
BEGIN
  SELECT d.* FROM tb_despesa_tecnico d WHERE d.cd_despesa_tecnico = p_cd_despesa_tecnico;
  SELECT x.ds_dia_semana AS DiaSemana, x.ds_data_formatada AS DataFormatada,
    CAST(x.ds_de1 AS CHAR) AS DE1, CAST(x.ds_para1 AS CHAR) AS PARA1, CAST(x.ds_de2 AS CHAR) AS DE2, CAST(x.ds_para2 AS CHAR) AS PARA2,
    CAST(x.ds_de3 AS CHAR) AS DE3, CAST(x.ds_para3 AS CHAR) AS PARA3, CAST(x.ds_de4 AS CHAR) AS DE4, CAST(x.ds_para4 AS CHAR) AS PARA4,
    CAST(x.ds_de5 AS CHAR) AS DE5, CAST(x.ds_para5 AS CHAR) AS PARA5, CAST(x.ds_de6 AS CHAR) AS DE6, CAST(x.ds_para6 AS CHAR) AS PARA6,
    CAST(x.ds_de7 AS CHAR) AS DE7, CAST(x.ds_para7 AS CHAR) AS PARA7, CAST(x.ds_de8 AS CHAR) AS DE8, CAST(x.ds_para8 AS CHAR) AS PARA8,
    CAST(x.ds_viagem AS CHAR) AS VIAGEM, CAST(x.ds_normal AS CHAR) AS NORMAL, CAST(x.ds_total AS CHAR) AS TOTAL,
    CAST(x.ds_horasadicionais AS CHAR) AS HORASADICIONAIS, x.ds_cliente AS CLIENTE, x.ds_numerodeserie AS NUMERODESERIE,
    x.ds_numerodaordemdeservico AS NUMERODAORDEMDESERVICO, x.ds_tipo AS TIPO, x.ds_localizacao AS LOCALIZACAO,
    x.ds_comentarios AS COMENTARIOS, x.ds_diarias AS `DIARIAS(USD)`, x.ds_hotel AS HOTEL, x.ds_voo AS VOO, x.ds_onibus AS ONIBUS,
    x.ds_taxi AS TAXI, x.ds_outros AS OUTROS, x.ds_kmrodado AS KMRODADO, x.ds_caminho AS CAMINHO, x.ds_variaveis AS VARIAVEIS
  FROM tb_despesa_tecnico_dia x WHERE x.cd_despesa_tecnico = p_cd_despesa_tecnico ORDER BY x.id_linha;
  SELECT y.cd_tipo_diaria, y.vlr_diaria FROM tb_despesa_tecnico_diaria y WHERE y.cd_despesa_tecnico = p_cd_despesa_tecnico ORDER BY y.id_linha;
END$$

CREATE OR REPLACE PROCEDURE pr_despesa_tecnico_seleciona_paginada(IN p_cd_cliente INT, IN p_cd_despesa_tecnico INT, IN p_ds_nome VARCHAR(200),
  IN p_pagecount INT, IN p_page INT, IN p_sortexpression VARCHAR(100))
BEGIN
  DECLARE v_tamanho INT DEFAULT IFNULL(NULLIF(p_pagecount, 0), 1000000);
  DECLARE v_inicio INT DEFAULT (GREATEST(IFNULL(p_page, 1), 1) - 1) * v_tamanho;
  SELECT d.cd_despesa_tecnico, d.nr_ordem, d.ds_nome, d.cd_cliente, c.ds_razao_social, d.ds_solicitante, d.ds_tipo, d.cd_orcamento
  FROM tb_despesa_tecnico d LEFT JOIN tb_cliente c ON c.cd_cliente = d.cd_cliente
  WHERE (p_cd_cliente IS NULL OR d.cd_cliente = p_cd_cliente) AND (p_cd_despesa_tecnico IS NULL OR d.cd_despesa_tecnico = p_cd_despesa_tecnico)
    AND (NULLIF(p_ds_nome, '') IS NULL OR d.ds_nome LIKE CONCAT('%', p_ds_nome, '%'))
  ORDER BY d.cd_despesa_tecnico DESC LIMIT v_inicio, v_tamanho;
  SELECT CAST(COUNT(*) AS SIGNED) AS nr_total FROM tb_despesa_tecnico d
  WHERE (p_cd_cliente IS NULL OR d.cd_cliente = p_cd_cliente) AND (p_cd_despesa_tecnico IS NULL OR d.cd_despesa_tecnico = p_cd_despesa_tecnico)
    AND (NULLIF(p_ds_nome, '') IS NULL OR d.ds_nome LIKE CONCAT('%', p_ds_nome, '%'));
END$$

-- clsPrevisaoDespesa: every account of the chart (of type p_tipo when given) with the budget of the year summed over
-- the cost centres (or of one cost centre). ds_nome starts with the account number; ind_tem_filho marks parents.
CREATE OR REPLACE PROCEDURE pr_previsao_despesa_seleciona(IN p_cd_conta_contabil INT, IN p_nr_ano INT, IN p_tipo INT, IN p_cd_centro_custo INT)
BEGIN
  SELECT c.cd_conta_contabil, c.cd_conta_contabil_pai, c.cd_tipo_conta_contabil, c.nr_conta_contabil,
    CONCAT(IFNULL(c.nr_conta_contabil, c.cd_tipo_conta_contabil), ' - ', c.ds_conta_contabil) AS ds_nome,
    CAST(EXISTS (SELECT 1 FROM tb_conta_contabil f WHERE f.cd_conta_contabil_pai = c.cd_conta_contabil) AS SIGNED) AS ind_tem_filho,
    p_nr_ano AS nr_ano,
    SUM(v.vlr_previsto_jan) AS vlr_previsto_jan, SUM(v.vlr_previsto_fev) AS vlr_previsto_fev, SUM(v.vlr_previsto_mar) AS vlr_previsto_mar,
    SUM(v.vlr_previsto_abr) AS vlr_previsto_abr, SUM(v.vlr_previsto_mai) AS vlr_previsto_mai, SUM(v.vlr_previsto_jun) AS vlr_previsto_jun,
    SUM(v.vlr_previsto_jul) AS vlr_previsto_jul, SUM(v.vlr_previsto_ago) AS vlr_previsto_ago, SUM(v.vlr_previsto_set) AS vlr_previsto_set,
    SUM(v.vlr_previsto_out) AS vlr_previsto_out, SUM(v.vlr_previsto_nov) AS vlr_previsto_nov, SUM(v.vlr_previsto_dez) AS vlr_previsto_dez
  FROM tb_conta_contabil c
  LEFT JOIN tb_previsao_despesa v ON v.cd_conta_contabil = c.cd_conta_contabil AND v.nr_ano = p_nr_ano
    AND (p_cd_centro_custo IS NULL OR v.cd_centro_custo = p_cd_centro_custo)
  WHERE (p_cd_conta_contabil IS NULL OR c.cd_conta_contabil = p_cd_conta_contabil)
    AND (p_tipo IS NULL OR c.cd_tipo_conta_contabil = p_tipo)
  GROUP BY c.cd_conta_contabil, c.cd_conta_contabil_pai, c.cd_tipo_conta_contabil, c.nr_conta_contabil, c.ds_conta_contabil
  ORDER BY c.nr_conta_contabil, c.cd_conta_contabil;
END$$

CREATE OR REPLACE PROCEDURE pr_previsao_despesa_seleciona_paginada(IN p_cd_conta_contabil INT, IN p_nr_ano INT, IN p_tipo INT,
  IN p_page INT, IN p_pagecount INT, IN p_sortexpression VARCHAR(100))
BEGIN
  DECLARE v_tamanho INT DEFAULT IFNULL(NULLIF(p_pagecount, 0), 1000000);
  DECLARE v_inicio INT DEFAULT (GREATEST(IFNULL(p_page, 1), 1) - 1) * v_tamanho;
  SELECT v.*, c.nr_conta_contabil, c.ds_conta_contabil, cc.ds_centro_custo
  FROM tb_previsao_despesa v JOIN tb_conta_contabil c ON c.cd_conta_contabil = v.cd_conta_contabil
  LEFT JOIN tb_centro_custo cc ON cc.cd_centro_custo = v.cd_centro_custo
  WHERE (p_cd_conta_contabil IS NULL OR v.cd_conta_contabil = p_cd_conta_contabil) AND (p_nr_ano IS NULL OR v.nr_ano = p_nr_ano)
    AND (p_tipo IS NULL OR c.cd_tipo_conta_contabil = p_tipo)
  ORDER BY c.nr_conta_contabil, cc.ds_centro_custo LIMIT v_inicio, v_tamanho;
  SELECT CAST(COUNT(*) AS SIGNED) AS nr_total FROM tb_previsao_despesa v JOIN tb_conta_contabil c ON c.cd_conta_contabil = v.cd_conta_contabil
  WHERE (p_cd_conta_contabil IS NULL OR v.cd_conta_contabil = p_cd_conta_contabil) AND (p_nr_ano IS NULL OR v.nr_ano = p_nr_ano)
    AND (p_tipo IS NULL OR c.cd_tipo_conta_contabil = p_tipo);
END$$

-- Grava: each dado_previsao updates the budget row of its account, year and cost centre, or adds it.
CREATE OR REPLACE PROCEDURE pr_previsao_despesa_grava(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE i INT DEFAULT 1;
  DECLARE n INT DEFAULT IFNULL(fn_xml_texto(IFNULL(p_xml, ''), 'count(/xml/dados_previsao_despesa/dado_previsao)'), 0);
  DECLARE l VARCHAR(200);
  DECLARE v_cd INT;
  WHILE i <= n DO
    SET l = CONCAT('/xml/dados_previsao_despesa/dado_previsao[', i, ']');
    SET v_cd = (SELECT MIN(v.cd_previsao_despesa) FROM tb_previsao_despesa v
                WHERE v.cd_conta_contabil = fn_xml_valor(p_xml, CONCAT(l, '/@cd_conta_contabil'))
                  AND v.nr_ano = fn_xml_valor(p_xml, CONCAT(l, '/@nr_ano'))
                  AND v.cd_centro_custo <=> fn_xml_valor(p_xml, CONCAT(l, '/@cd_centro_custo')));
    IF v_cd IS NULL THEN
      INSERT INTO tb_previsao_despesa (cd_conta_contabil, nr_ano) VALUES (fn_xml_valor(p_xml, CONCAT(l, '/@cd_conta_contabil')),
        fn_xml_valor(p_xml, CONCAT(l, '/@nr_ano')));
      SET v_cd = LAST_INSERT_ID();
    END IF;
    CALL pr_xml_linha_grava(p_xml, l, 'tb_previsao_despesa', 'cd_previsao_despesa', v_cd);
    UPDATE tb_previsao_despesa SET cd_usuario_alteracao = p_cd_usuario, dt_alteracao = NOW() WHERE cd_previsao_despesa = v_cd;
    SET i = i + 1;
  END WHILE;
END$$

-- Reajusta: the budget of the year (of one account when given) from month p_mes on, raised by p_percentual %.
CREATE OR REPLACE PROCEDURE pr_previsao_despesa_reajusta(IN p_nr_ano INT, IN p_percentual DECIMAL(18,4), IN p_cd_usuario INT,
  IN p_cd_conta_contabil INT, IN p_mes INT)
BEGIN
  DECLARE f DECIMAL(18,8) DEFAULT 1 + IFNULL(p_percentual, 0) / 100;
  DECLARE m INT DEFAULT IFNULL(p_mes, 1);
  UPDATE tb_previsao_despesa SET
    vlr_previsto_jan = IF(m <= 1, vlr_previsto_jan * f, vlr_previsto_jan), vlr_previsto_fev = IF(m <= 2, vlr_previsto_fev * f, vlr_previsto_fev),
    vlr_previsto_mar = IF(m <= 3, vlr_previsto_mar * f, vlr_previsto_mar), vlr_previsto_abr = IF(m <= 4, vlr_previsto_abr * f, vlr_previsto_abr),
    vlr_previsto_mai = IF(m <= 5, vlr_previsto_mai * f, vlr_previsto_mai), vlr_previsto_jun = IF(m <= 6, vlr_previsto_jun * f, vlr_previsto_jun),
    vlr_previsto_jul = IF(m <= 7, vlr_previsto_jul * f, vlr_previsto_jul), vlr_previsto_ago = IF(m <= 8, vlr_previsto_ago * f, vlr_previsto_ago),
    vlr_previsto_set = IF(m <= 9, vlr_previsto_set * f, vlr_previsto_set), vlr_previsto_out = IF(m <= 10, vlr_previsto_out * f, vlr_previsto_out),
    vlr_previsto_nov = IF(m <= 11, vlr_previsto_nov * f, vlr_previsto_nov), vlr_previsto_dez = IF(m <= 12, vlr_previsto_dez * f, vlr_previsto_dez),
    cd_usuario_alteracao = p_cd_usuario, dt_alteracao = NOW()
  WHERE nr_ano = p_nr_ano AND (p_cd_conta_contabil IS NULL OR cd_conta_contabil = p_cd_conta_contabil);
END$$

-- Copia: the budget of one year (accounts of type p_tipo when given) becomes the next one's, raised by p_reajuste %.
CREATE OR REPLACE PROCEDURE pr_previsao_despesa_copia(IN p_ano_origem INT, IN p_ano_destino INT, IN p_reajuste DECIMAL(18,4), IN p_tipo INT,
  IN p_cd_usuario INT)
BEGIN
  DECLARE f DECIMAL(18,8) DEFAULT 1 + IFNULL(p_reajuste, 0) / 100;
  DELETE v FROM tb_previsao_despesa v JOIN tb_conta_contabil c ON c.cd_conta_contabil = v.cd_conta_contabil
  WHERE v.nr_ano = p_ano_destino AND (p_tipo IS NULL OR c.cd_tipo_conta_contabil = p_tipo);
  INSERT INTO tb_previsao_despesa (cd_conta_contabil, nr_ano, cd_centro_custo, vlr_previsto_jan, vlr_previsto_fev, vlr_previsto_mar,
    vlr_previsto_abr, vlr_previsto_mai, vlr_previsto_jun, vlr_previsto_jul, vlr_previsto_ago, vlr_previsto_set, vlr_previsto_out,
    vlr_previsto_nov, vlr_previsto_dez, cd_usuario_alteracao, dt_alteracao)
  SELECT v.cd_conta_contabil, p_ano_destino, v.cd_centro_custo, v.vlr_previsto_jan * f, v.vlr_previsto_fev * f, v.vlr_previsto_mar * f,
    v.vlr_previsto_abr * f, v.vlr_previsto_mai * f, v.vlr_previsto_jun * f, v.vlr_previsto_jul * f, v.vlr_previsto_ago * f,
    v.vlr_previsto_set * f, v.vlr_previsto_out * f, v.vlr_previsto_nov * f, v.vlr_previsto_dez * f, p_cd_usuario, NOW()
  FROM tb_previsao_despesa v JOIN tb_conta_contabil c ON c.cd_conta_contabil = v.cd_conta_contabil
  WHERE v.nr_ano = p_ano_origem AND (p_tipo IS NULL OR c.cd_tipo_conta_contabil = p_tipo);
END$$

-- Atualiza: the budget of the year rolled up the chart of accounts: each parent account's row without cost centre
-- becomes the sum of its children's rows, repeated for the chart's six levels so the sums climb from the deepest.
CREATE OR REPLACE PROCEDURE pr_previsao_despesa_atualiza(IN p_nr_ano INT)
BEGIN
  DECLARE nivel INT DEFAULT 1;
  WHILE nivel <= 6 DO
    DROP TEMPORARY TABLE IF EXISTS tmp_previsao_pai;
    CREATE TEMPORARY TABLE tmp_previsao_pai AS
      SELECT c.cd_conta_contabil_pai AS cd_conta_contabil, SUM(v.vlr_previsto_jan) AS jan, SUM(v.vlr_previsto_fev) AS fev,
        SUM(v.vlr_previsto_mar) AS mar, SUM(v.vlr_previsto_abr) AS abr, SUM(v.vlr_previsto_mai) AS mai, SUM(v.vlr_previsto_jun) AS jun,
        SUM(v.vlr_previsto_jul) AS jul, SUM(v.vlr_previsto_ago) AS ago, SUM(v.vlr_previsto_set) AS st, SUM(v.vlr_previsto_out) AS ou,
        SUM(v.vlr_previsto_nov) AS nov, SUM(v.vlr_previsto_dez) AS dez
      FROM tb_previsao_despesa v JOIN tb_conta_contabil c ON c.cd_conta_contabil = v.cd_conta_contabil
      WHERE v.nr_ano = p_nr_ano AND c.cd_conta_contabil_pai IS NOT NULL
      GROUP BY c.cd_conta_contabil_pai;
    INSERT INTO tb_previsao_despesa (cd_conta_contabil, nr_ano)
    SELECT t.cd_conta_contabil, p_nr_ano FROM tmp_previsao_pai t
    WHERE NOT EXISTS (SELECT 1 FROM tb_previsao_despesa v WHERE v.cd_conta_contabil = t.cd_conta_contabil AND v.nr_ano = p_nr_ano
                      AND v.cd_centro_custo IS NULL);
    UPDATE tb_previsao_despesa v JOIN tmp_previsao_pai t ON t.cd_conta_contabil = v.cd_conta_contabil
    SET v.vlr_previsto_jan = t.jan, v.vlr_previsto_fev = t.fev, v.vlr_previsto_mar = t.mar, v.vlr_previsto_abr = t.abr,
      v.vlr_previsto_mai = t.mai, v.vlr_previsto_jun = t.jun, v.vlr_previsto_jul = t.jul, v.vlr_previsto_ago = t.ago,
      v.vlr_previsto_set = t.st, v.vlr_previsto_out = t.ou, v.vlr_previsto_nov = t.nov, v.vlr_previsto_dez = t.dez, v.dt_alteracao = NOW()
    WHERE v.nr_ano = p_nr_ano AND v.cd_centro_custo IS NULL;
    SET nivel = nivel + 1;
  END WHILE;
END$$

-- ===================================================================== accounting export

-- The accounting entries of the payable instalments paid in the year/month (or in [p_dt_de, p_dt_ate] when given;
-- p_fg_competencia dates them by the payable's expense date instead): one entry per ledger split of an instalment,
-- or per instalment when it has none; debit the expense account, credit the supplier's account. Tables[0] and [2]:
-- the text file lines; Tables[1]: the columns of the CSV file; Tables[3]: the same with the document number.
CREATE OR REPLACE PROCEDURE pr_exportacao_lancamentos_contabeis(IN p_nr_ano INT, IN p_nr_mes INT, IN p_cd_usuario INT,
  IN p_dt_de DATETIME, IN p_dt_ate DATETIME, IN p_fg_competencia TINYINT(1), IN p_dt_vencimento_de DATETIME,
  IN p_dt_vencimento_ate DATETIME, IN p_dt_inclusao_de DATETIME, IN p_dt_inclusao_ate DATETIME, IN p_dt_alteracao_de DATETIME,
  IN p_dt_alteracao_ate DATETIME)
BEGIN
  DECLARE v_de DATETIME DEFAULT IFNULL(p_dt_de, STR_TO_DATE(CONCAT(p_nr_ano, '-', p_nr_mes, '-01'), '%Y-%m-%d'));
  DECLARE v_ate DATETIME DEFAULT IFNULL(p_dt_ate + INTERVAL 1 DAY, STR_TO_DATE(CONCAT(p_nr_ano, '-', p_nr_mes, '-01'), '%Y-%m-%d') + INTERVAL 1 MONTH);
  DROP TEMPORARY TABLE IF EXISTS tmp_lancamento_contabil;
  CREATE TEMPORARY TABLE tmp_lancamento_contabil AS
    SELECT pa.cd_conta_pagar_parcela, cp.nr_documento, pa.dt_pagamento, cp.dt_despesa,
      IFNULL(pc.cd_conta_contabil, cp.cd_conta_contabil) AS cd_conta_debito, f.cd_conta_contabil AS cd_conta_credito,
      IF(pc.id_linha IS NULL, IFNULL(pa.vlr_pago, pa.vlr_parcela), pc.nr_valor_conta_contabil) AS vlr_valor,
      CONCAT('PAGTO ', IFNULL(cp.nr_documento, ''), ' ', IFNULL(f.ds_razao_social, '')) AS ds_complemento, cc.ds_centro_custo
    FROM tb_conta_pagar_parcela pa JOIN tb_conta_pagar cp ON cp.cd_conta_pagar = pa.cd_conta_pagar
    LEFT JOIN tb_conta_pagar_parcela_conta_contabil pc ON pc.cd_conta_pagar_parcela = pa.cd_conta_pagar_parcela
    LEFT JOIN tb_fornecedor f ON f.cd_fornecedor = cp.cd_fornecedor
    LEFT JOIN tb_centro_custo cc ON cc.cd_centro_custo = cp.cd_centro_custo
    WHERE pa.ind_recebido = 1
      AND IF(IFNULL(p_fg_competencia, 0) = 1, cp.dt_despesa, pa.dt_pagamento) >= v_de
      AND IF(IFNULL(p_fg_competencia, 0) = 1, cp.dt_despesa, pa.dt_pagamento) < v_ate
      AND (p_dt_vencimento_de IS NULL OR pa.dt_parcela >= p_dt_vencimento_de)
      AND (p_dt_vencimento_ate IS NULL OR pa.dt_parcela < p_dt_vencimento_ate + INTERVAL 1 DAY)
      AND (p_dt_inclusao_de IS NULL OR cp.dt_inclusao >= p_dt_inclusao_de)
      AND (p_dt_inclusao_ate IS NULL OR cp.dt_inclusao < p_dt_inclusao_ate + INTERVAL 1 DAY)
      AND (p_dt_alteracao_de IS NULL OR cp.dt_alteracao >= p_dt_alteracao_de)
      AND (p_dt_alteracao_ate IS NULL OR cp.dt_alteracao < p_dt_alteracao_ate + INTERVAL 1 DAY);
  DROP TEMPORARY TABLE IF EXISTS tmp_exportacao_contabil;
  CREATE TEMPORARY TABLE tmp_exportacao_contabil AS
    SELECT ROW_NUMBER() OVER (ORDER BY t.dt_pagamento, t.cd_conta_pagar_parcela, t.cd_conta_debito) AS nr_lancamento, t.nr_documento,
      DATE_FORMAT(t.dt_pagamento, '%d/%m/%Y') AS dt_recebimento_pagamento, d.nr_conta_reduzida AS nr_conta_reduzida_debito,
      c.nr_conta_reduzida AS nr_conta_reduzida_credito, t.vlr_valor, CAST(NULL AS SIGNED) AS nr_historico_padrao, t.ds_complemento,
      t.ds_centro_custo AS ds_conta_centro_de_custo_debito, CAST(NULL AS CHAR(200)) AS ds_conta_centro_de_custo_credito
    FROM tmp_lancamento_contabil t
    LEFT JOIN tb_conta_contabil d ON d.cd_conta_contabil = t.cd_conta_debito
    LEFT JOIN tb_conta_contabil c ON c.cd_conta_contabil = t.cd_conta_credito;
  SELECT CONCAT_WS(';', nr_lancamento, dt_recebimento_pagamento, IFNULL(nr_conta_reduzida_debito, ''), IFNULL(nr_conta_reduzida_credito, ''),
    REPLACE(FORMAT(vlr_valor, 2), ',', ''), ds_complemento) AS ds_linha
  FROM tmp_exportacao_contabil ORDER BY nr_lancamento;
  SELECT nr_lancamento, dt_recebimento_pagamento, nr_conta_reduzida_debito, nr_conta_reduzida_credito, vlr_valor, nr_historico_padrao,
    ds_complemento, ds_conta_centro_de_custo_debito, ds_conta_centro_de_custo_credito
  FROM tmp_exportacao_contabil ORDER BY nr_lancamento;
  SELECT CONCAT_WS(';', nr_lancamento, dt_recebimento_pagamento, IFNULL(nr_conta_reduzida_debito, ''), IFNULL(nr_conta_reduzida_credito, ''),
    REPLACE(FORMAT(vlr_valor, 2), ',', ''), ds_complemento) AS ds_linha
  FROM tmp_exportacao_contabil ORDER BY nr_lancamento;
  SELECT nr_documento, dt_recebimento_pagamento, nr_lancamento, nr_conta_reduzida_debito, nr_conta_reduzida_credito, vlr_valor,
    nr_historico_padrao, ds_complemento
  FROM tmp_exportacao_contabil ORDER BY nr_lancamento;
END$$

-- The GLANDATA form of the month's export (tipoRelatorio other than NORMAL): Tables[0] the file's header line (the
-- company's CNPJ and name and the month); Tables[1] the entries, in the first column as the file's lines and then in
-- the columns of the CSV file. Payable instalments paid in the month debit the expense account (each ledger split)
-- and credit the paying bank's account; receivable instalments received in it debit the receiving bank's account and
-- credit the receivable's ledger account. The lines are numbered in date order.
CREATE OR REPLACE PROCEDURE pr_exportacao_lancamentos_contabeis_glandata(IN p_nr_ano INT, IN p_nr_mes INT)
BEGIN
  DECLARE v_de DATETIME DEFAULT STR_TO_DATE(CONCAT(p_nr_ano, '-', p_nr_mes, '-01'), '%Y-%m-%d');
  DROP TEMPORARY TABLE IF EXISTS tmp_glandata;
  CREATE TEMPORARY TABLE tmp_glandata AS
    SELECT pa.dt_pagamento AS dt_lancamento, 1 AS ind_origem, pa.cd_conta_pagar_parcela AS cd_origem,
      IFNULL(pc.cd_conta_contabil, cp.cd_conta_contabil) AS cd_conta_debito, b.cd_conta_contabil AS cd_conta_credito,
      IF(pc.id_linha IS NULL, IFNULL(pa.vlr_pago, pa.vlr_parcela), pc.nr_valor_conta_contabil) AS vlr_valor,
      CONCAT('PAGTO ', IFNULL(cp.nr_documento, ''), ' ', IFNULL(f.ds_razao_social, '')) AS ds_complemento,
      cc.ds_centro_custo AS ds_centro_debito, CAST(NULL AS CHAR(200)) AS ds_centro_credito
    FROM tb_conta_pagar_parcela pa JOIN tb_conta_pagar cp ON cp.cd_conta_pagar = pa.cd_conta_pagar
    LEFT JOIN tb_conta_pagar_parcela_conta_contabil pc ON pc.cd_conta_pagar_parcela = pa.cd_conta_pagar_parcela
    LEFT JOIN tb_fornecedor f ON f.cd_fornecedor = cp.cd_fornecedor
    LEFT JOIN tb_banco b ON b.cd_banco = IFNULL(pa.cd_banco, cp.cd_banco)
    LEFT JOIN tb_centro_custo cc ON cc.cd_centro_custo = cp.cd_centro_custo
    WHERE pa.ind_recebido = 1 AND pa.dt_pagamento >= v_de AND pa.dt_pagamento < v_de + INTERVAL 1 MONTH
    UNION ALL
    SELECT p.dt_recebimento, 2, p.cd_conta_receber_parcela, b.cd_conta_contabil, cr.cd_conta_contabil, IFNULL(p.vlr_recebido, p.vlr_parcela),
      CONCAT('RECTO ', IFNULL(cr.nr_documento, ''), ' ', IFNULL(c.ds_razao_social, '')), NULL, cc.ds_centro_custo
    FROM tb_conta_receber_parcela p JOIN tb_conta_receber cr ON cr.cd_conta_receber = p.cd_conta_receber
    LEFT JOIN tb_cliente c ON c.cd_cliente = cr.cd_cliente
    LEFT JOIN tb_banco b ON b.cd_banco = IFNULL(p.cd_banco, cr.cd_banco)
    LEFT JOIN tb_centro_custo cc ON cc.cd_centro_custo = cr.cd_centro_custo
    WHERE p.ind_recebido = 1 AND p.dt_recebimento >= v_de AND p.dt_recebimento < v_de + INTERVAL 1 MONTH;
  DROP TEMPORARY TABLE IF EXISTS tmp_glandata_linha;
  CREATE TEMPORARY TABLE tmp_glandata_linha AS
    SELECT ROW_NUMBER() OVER (ORDER BY t.dt_lancamento, t.ind_origem, t.cd_origem, t.cd_conta_debito) AS nr_lancamento,
      DATE_FORMAT(t.dt_lancamento, '%d/%m/%Y') AS dt_recebimento_pagamento, d.nr_conta_reduzida AS nr_conta_reduzida_debito,
      c.nr_conta_reduzida AS nr_conta_reduzida_credito, CAST(t.vlr_valor AS DECIMAL(18,2)) AS vlr_valor, CAST(NULL AS SIGNED) AS nr_historico_padrao,
      t.ds_complemento, t.ds_centro_debito AS ds_conta_centro_de_custo_debito, t.ds_centro_credito AS ds_conta_centro_de_custo_credito
    FROM tmp_glandata t
    LEFT JOIN tb_conta_contabil d ON d.cd_conta_contabil = t.cd_conta_debito
    LEFT JOIN tb_conta_contabil c ON c.cd_conta_contabil = t.cd_conta_credito;
  SELECT CONCAT_WS(';', fn_cnab_numero(c.nr_cnpj, 14), c.ds_razao_social, DATE_FORMAT(v_de, '%m/%Y')) AS ds_linha
  FROM tb_configuracao c WHERE EXISTS (SELECT 1 FROM tmp_glandata_linha) ORDER BY c.cd_configuracao LIMIT 1;
  SELECT CONCAT_WS(';', nr_lancamento, dt_recebimento_pagamento, IFNULL(nr_conta_reduzida_debito, ''), IFNULL(nr_conta_reduzida_credito, ''),
    vlr_valor, IFNULL(nr_historico_padrao, ''), ds_complemento, IFNULL(ds_conta_centro_de_custo_debito, ''),
    IFNULL(ds_conta_centro_de_custo_credito, '')) AS ds_linha,
    nr_lancamento, dt_recebimento_pagamento, nr_conta_reduzida_debito, nr_conta_reduzida_credito, vlr_valor, nr_historico_padrao,
    ds_complemento, ds_conta_centro_de_custo_debito, ds_conta_centro_de_custo_credito
  FROM tmp_glandata_linha ORDER BY nr_lancamento;
END$$

-- ===================================================================== Payzen log

CREATE OR REPLACE PROCEDURE pr_log_payzen_inclui(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE v_cd INT;
  INSERT INTO tb_log_payzen (cd_usuario_inclusao) VALUES (p_cd_usuario);
  SET v_cd = LAST_INSERT_ID();
  CALL pr_xml_linha_grava(p_xml, '/xml/dados_log/dado_log', 'tb_log_payzen', 'cd_log', v_cd);
  SELECT v_cd AS cd_log;
END$$

CREATE OR REPLACE PROCEDURE pr_log_payzen_altera(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  CALL pr_xml_linha_grava(p_xml, '/xml/dados_log/dado_log', 'tb_log_payzen', 'cd_log', fn_xml_valor(p_xml, '/xml/dados_log/dado_log/@cd_log'));
END$$

CREATE OR REPLACE PROCEDURE pr_log_payzen_seleciona(IN p_cd_log INT)
BEGIN
  SELECT l.cd_log, l.ds_xml_resposta, l.ds_mensagem_erro, l.dt_inclusao FROM tb_log_payzen l WHERE l.cd_log = p_cd_log;
END$$

-- ===================================================================== cash advances, vouchers, Dotz, retentions

CREATE OR REPLACE PROCEDURE pr_numerario_grava(IN p_xml LONGTEXT, IN p_cd_usuario INT, INOUT p_cd INT)
BEGIN
  IF p_cd IS NULL THEN
    INSERT INTO tb_numerario (cd_usuario_inclusao) VALUES (p_cd_usuario);
    SET p_cd = LAST_INSERT_ID();
  END IF;
  CALL pr_xml_linha_grava(p_xml, '/xml/dados_numerario/dado_numerario', 'tb_numerario', 'cd_numerario', p_cd);
  CALL pr_xml_linhas_grava(p_xml, '/xml/dados_numerario/pedidos_venda/pedido_venda', 'tb_numerario_pedido_venda', 'cd_numerario', p_cd);
  CALL pr_xml_linhas_grava(p_xml, '/xml/dados_numerario/numerario_itens/itens', 'tb_numerario_item', 'cd_numerario', p_cd);
END$$

CREATE OR REPLACE PROCEDURE pr_numerario_inclui(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE v_cd INT DEFAULT NULL;
  CALL pr_numerario_grava(p_xml, p_cd_usuario, v_cd);
  SELECT v_cd AS cd_numerario;
END$$

CREATE OR REPLACE PROCEDURE pr_numerario_altera(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE v_cd INT DEFAULT fn_xml_valor(p_xml, '/xml/dados_numerario/dado_numerario/@cd_numerario');
  CALL pr_numerario_grava(p_xml, p_cd_usuario, v_cd);
END$$

CREATE OR REPLACE PROCEDURE pr_numerario_exclui(IN p_cd_numerario INT, IN p_cd_usuario INT)
BEGIN
  DELETE FROM tb_numerario_pedido_venda WHERE cd_numerario = p_cd_numerario;
  DELETE FROM tb_numerario_item WHERE cd_numerario = p_cd_numerario;
  DELETE FROM tb_numerario WHERE cd_numerario = p_cd_numerario;
END$$

-- Carregar: the advance with the payable raised for it, its sales orders (Tables[1]) and items (Tables[2]).
CREATE OR REPLACE PROCEDURE pr_numerario_seleciona(IN p_cd_numerario INT)
BEGIN
  SELECT n.*, (SELECT MIN(cp.cd_conta_pagar) FROM tb_conta_pagar cp WHERE cp.cd_numerario = n.cd_numerario) AS cd_conta_pagar
  FROM tb_numerario n WHERE n.cd_numerario = p_cd_numerario;
  SELECT p.cd_pedido_venda FROM tb_numerario_pedido_venda p WHERE p.cd_numerario = p_cd_numerario ORDER BY p.id_linha;
  SELECT i.ds_descricao, i.nr_total_metro_quadrado, i.vlr_preco_metro_quadrado, i.vlr_taxa_cambio, i.vlr_preco_metro_quadrao_cambio,
    i.vlr_total_nf, i.vlr_solicitado, i.nr_nota, i.vlr_final
  FROM tb_numerario_item i WHERE i.cd_numerario = p_cd_numerario ORDER BY i.id_linha;
END$$

CREATE OR REPLACE PROCEDURE pr_numerario_seleciona_paginada(IN p_nr_numerario VARCHAR(50), IN p_ds_numerario VARCHAR(500), IN p_page INT,
  IN p_pagecount INT, IN p_sortexpression VARCHAR(100))
BEGIN
  DECLARE v_tamanho INT DEFAULT IFNULL(NULLIF(p_pagecount, 0), 1000000);
  DECLARE v_inicio INT DEFAULT (GREATEST(IFNULL(p_page, 1), 1) - 1) * v_tamanho;
  SELECT n.cd_numerario, n.nr_numerario, n.ds_numerario, n.vlr_lancado, n.cd_fornecedor, f.ds_razao_social, n.dt_honorario, n.vlr_honorario
  FROM tb_numerario n LEFT JOIN tb_fornecedor f ON f.cd_fornecedor = n.cd_fornecedor
  WHERE (NULLIF(p_nr_numerario, '') IS NULL OR n.nr_numerario = p_nr_numerario)
    AND (NULLIF(p_ds_numerario, '') IS NULL OR n.ds_numerario LIKE CONCAT('%', p_ds_numerario, '%'))
  ORDER BY n.cd_numerario DESC LIMIT v_inicio, v_tamanho;
  SELECT CAST(COUNT(*) AS SIGNED) AS nr_total FROM tb_numerario n
  WHERE (NULLIF(p_nr_numerario, '') IS NULL OR n.nr_numerario = p_nr_numerario)
    AND (NULLIF(p_ds_numerario, '') IS NULL OR n.ds_numerario LIKE CONCAT('%', p_ds_numerario, '%'));
END$$

-- clsVoucher: one credit per dado_voucher.
CREATE OR REPLACE PROCEDURE pr_voucher_inclui(IN p_xml LONGTEXT)
BEGIN
  DECLARE i INT DEFAULT 1;
  DECLARE n INT DEFAULT IFNULL(fn_xml_texto(p_xml, 'count(/xml/dados_voucher/dado_voucher)'), 0);
  WHILE i <= n DO
    INSERT INTO tb_voucher (nr_cpf, vlr_credito)
    VALUES (fn_xml_valor(p_xml, CONCAT('/xml/dados_voucher/dado_voucher[', i, ']/@nr_cpf')),
            fn_xml_valor(p_xml, CONCAT('/xml/dados_voucher/dado_voucher[', i, ']/@vlr_credito')));
    SET i = i + 1;
  END WHILE;
END$$

CREATE OR REPLACE PROCEDURE pr_voucher_seleciona(IN p_nr_cpf VARCHAR(20), IN p_fg_utilizado TINYINT(1))
BEGIN
  SELECT v.cd_voucher, v.nr_cpf, v.vlr_credito, v.fg_utilizado, v.dt_inclusao FROM tb_voucher v
  WHERE (NULLIF(p_nr_cpf, '') IS NULL OR v.nr_cpf = p_nr_cpf) AND (p_fg_utilizado IS NULL OR v.fg_utilizado = p_fg_utilizado)
  ORDER BY v.cd_voucher;
END$$

-- clsDotz.Romaneio: the sales orders of the month with the customer's document and one Dotz point per real.
CREATE OR REPLACE PROCEDURE pr_romaneio_dotz(IN p_nr_ano INT, IN p_nr_mes INT)
BEGIN
  SELECT p.cd_pedido_venda, p.dt_inclusao, c.cd_cliente, c.ds_razao_social, IFNULL(c.nr_cpf, c.nr_cnpj) AS nr_documento,
    p.vlr_total, CAST(FLOOR(IFNULL(p.vlr_total, 0)) AS SIGNED) AS nr_pontos
  FROM tb_pedido_venda p LEFT JOIN tb_cliente c ON c.cd_cliente = p.cd_cliente
  WHERE YEAR(p.dt_inclusao) = p_nr_ano AND MONTH(p.dt_inclusao) = p_nr_mes
  ORDER BY p.dt_inclusao, p.cd_pedido_venda;
END$$

-- clsOrdemProducaoRetencao.Inserir: each Retencao element changes the retention it names or adds one.
CREATE OR REPLACE PROCEDURE pr_ordem_producao_retencao_incluir(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE i INT DEFAULT 1;
  DECLARE n INT DEFAULT IFNULL(fn_xml_texto(p_xml, 'count(/xml/dados_retencao/Retencao)'), 0);
  DECLARE v_cd INT;
  WHILE i <= n DO
    SET v_cd = (SELECT r.cd_retencao FROM tb_retencao r
                WHERE r.cd_retencao = fn_xml_valor(p_xml, CONCAT('/xml/dados_retencao/Retencao[', i, ']/@cd_retencao')));
    IF v_cd IS NULL THEN
      INSERT INTO tb_retencao (cd_usuario_inclusao) VALUES (p_cd_usuario);
      SET v_cd = LAST_INSERT_ID();
    END IF;
    CALL pr_xml_linha_grava(p_xml, CONCAT('/xml/dados_retencao/Retencao[', i, ']'), 'tb_retencao', 'cd_retencao', v_cd);
    SET i = i + 1;
  END WHILE;
END$$

CREATE OR REPLACE PROCEDURE pr_retencao_seleciona(cd_retencao INT)
BEGIN
  SELECT r.*, m.nr_codigo_materia_prima, m.ds_materia_prima FROM tb_retencao r
  LEFT JOIN tb_materia_prima m ON m.cd_materia_prima = r.cd_materia_prima
  WHERE r.cd_retencao = cd_retencao;
END$$

-- Alterar: each Retencao element (/xml/dados_retencao) changes the retention it names.
CREATE OR REPLACE PROCEDURE pr_retencao_altera(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE i INT DEFAULT 1;
  DECLARE n INT DEFAULT IFNULL(fn_xml_texto(p_xml, 'count(/xml/dados_retencao/Retencao)'), 0);
  WHILE i <= n DO
    CALL pr_xml_linha_grava(p_xml, CONCAT('/xml/dados_retencao/Retencao[', i, ']'), 'tb_retencao', 'cd_retencao',
      fn_xml_valor(p_xml, CONCAT('/xml/dados_retencao/Retencao[', i, ']/@cd_retencao')));
    SET i = i + 1;
  END WHILE;
END$$

CREATE OR REPLACE PROCEDURE pr_retencao_exclui(IN p_cd_retencao INT, IN p_cd_usuario INT)
BEGIN
  DELETE FROM tb_retencao WHERE cd_retencao = p_cd_retencao;
END$$

-- Search by raw-material code, purchase order and inclusion date; the lot, production order and invoice are those of
-- the stock movements of the retained raw material of the purchase order.
CREATE OR REPLACE PROCEDURE pr_retencao_seleciona_paginada(IN p_nr_codigo_materia_prima VARCHAR(50), IN p_nr_lote VARCHAR(50),
  IN p_cd_ordem_producao INT, IN p_cd_pedido_compra INT, IN p_page INT, IN p_pagecount INT, IN p_sortexpression VARCHAR(100),
  IN p_dt_entrada DATETIME, IN p_nr_nota_fiscal INT, IN p_dt_entrada_final DATETIME)
BEGIN
  DECLARE v_tamanho INT DEFAULT IFNULL(NULLIF(p_pagecount, 0), 1000000);
  DECLARE v_inicio INT DEFAULT (GREATEST(IFNULL(p_page, 1), 1) - 1) * v_tamanho;
  DROP TEMPORARY TABLE IF EXISTS tmp_retencao;
  CREATE TEMPORARY TABLE tmp_retencao AS
    SELECT r.cd_retencao, r.cd_materia_prima, m.nr_codigo_materia_prima, m.ds_materia_prima, r.cd_pedido_compra, r.nr_volume,
      r.nr_quantidade, r.ind_aprovado_retencao, r.fg_retencao, r.dt_inclusao
    FROM tb_retencao r LEFT JOIN tb_materia_prima m ON m.cd_materia_prima = r.cd_materia_prima
    WHERE (NULLIF(p_nr_codigo_materia_prima, '') IS NULL OR m.nr_codigo_materia_prima = p_nr_codigo_materia_prima)
      AND (p_cd_pedido_compra IS NULL OR r.cd_pedido_compra = p_cd_pedido_compra)
      AND (NULLIF(p_nr_lote, '') IS NULL AND p_cd_ordem_producao IS NULL AND p_nr_nota_fiscal IS NULL
           OR EXISTS (SELECT 1 FROM tb_estoque_movimentacao em WHERE em.cd_pedido_compra = r.cd_pedido_compra
                      AND (r.cd_materia_prima IS NULL OR em.cd_materia_prima = r.cd_materia_prima)
                      AND (NULLIF(p_nr_lote, '') IS NULL OR em.nr_lote = p_nr_lote)
                      AND (p_cd_ordem_producao IS NULL OR em.cd_ordem_producao = p_cd_ordem_producao)
                      AND (p_nr_nota_fiscal IS NULL OR em.ds_NF = CAST(p_nr_nota_fiscal AS CHAR))))
      AND (p_dt_entrada IS NULL OR r.dt_inclusao >= p_dt_entrada)
      AND (p_dt_entrada_final IS NULL OR r.dt_inclusao < p_dt_entrada_final + INTERVAL 1 DAY);
  SELECT * FROM tmp_retencao ORDER BY cd_retencao DESC LIMIT v_inicio, v_tamanho;
  SELECT CAST(COUNT(*) AS SIGNED) AS nr_total FROM tmp_retencao;
END$$

-- clsRetencao: a retention is the quantity a stock movement of a client's lot keeps aside (ds_quantidade_retida,
-- written by the quality analysis). Listed by client (and product, paged); deleting one clears that quantity.
CREATE OR REPLACE PROCEDURE pr_retencoes_seleciona(IN p_cd_cliente INT)
BEGIN
  CALL pr_retencoes_seleciona_paginada(p_cd_cliente, NULL, NULL, NULL, NULL);
END$$

CREATE OR REPLACE PROCEDURE pr_retencoes_seleciona_paginada(IN p_cd_cliente INT, IN p_cd_produto INT, IN p_page INT, IN p_pagecount INT,
  IN p_sortexpression VARCHAR(100))
BEGIN
  DECLARE v_tamanho INT DEFAULT IFNULL(NULLIF(p_pagecount, 0), 1000000);
  DECLARE v_inicio INT DEFAULT (GREATEST(IFNULL(p_page, 1), 1) - 1) * v_tamanho;
  DROP TEMPORARY TABLE IF EXISTS tmp_retencoes;
  CREATE TEMPORARY TABLE tmp_retencoes AS
    SELECT m.cd_estoque_movimentacao, m.dt_movimentacao, m.cd_cliente, c.ds_razao_social, m.cd_produto, p.nr_codigo_produto, p.ds_produto,
      m.cd_materia_prima, mp.nr_codigo_materia_prima, mp.ds_materia_prima, m.nr_lote, m.nr_quantidade, m.ds_quantidade_retida,
      m.dt_fabricacao, m.dt_validade
    FROM tb_estoque_movimentacao m LEFT JOIN tb_cliente c ON c.cd_cliente = m.cd_cliente
    LEFT JOIN tb_produto p ON p.cd_produto = m.cd_produto LEFT JOIN tb_materia_prima mp ON mp.cd_materia_prima = m.cd_materia_prima
    WHERE NULLIF(m.ds_quantidade_retida, '') IS NOT NULL AND (p_cd_cliente IS NULL OR m.cd_cliente = p_cd_cliente)
      AND (p_cd_produto IS NULL OR m.cd_produto = p_cd_produto);
  SELECT * FROM tmp_retencoes ORDER BY cd_estoque_movimentacao DESC LIMIT v_inicio, v_tamanho;
  SELECT CAST(COUNT(*) AS SIGNED) AS nr_total FROM tmp_retencoes;
END$$

CREATE OR REPLACE PROCEDURE pr_retencoes_exclui(IN p_xml LONGTEXT)
BEGIN
  DECLARE i INT DEFAULT 1;
  DECLARE n INT DEFAULT IFNULL(fn_xml_texto(p_xml, 'count(/xml/dados_retencao/dado_retencao)'), 0);
  WHILE i <= n DO
    UPDATE tb_estoque_movimentacao SET ds_quantidade_retida = NULL
    WHERE cd_estoque_movimentacao = fn_xml_valor(p_xml, CONCAT('/xml/dados_retencao/dado_retencao[', i, ']/@cd_estoque_movimentacao'));
    SET i = i + 1;
  END WHILE;
END$$

-- ===================================================================== payables (clsContaPagar)

-- The payable (dado_conta_pagar), its instalments (dado_conta_pagar_parcela, each with its ledger split) and its
-- cost-centre split. The instalments sent are the payable's: those left out are removed. An instalment's ledger
-- rows are the ones naming it or no instalment (Carregar hands every row to every instalment).
CREATE OR REPLACE PROCEDURE pr_conta_pagar_grava(IN p_xml LONGTEXT, IN p_cd_usuario INT, INOUT p_cd INT)
BEGIN
  DECLARE d VARCHAR(100) DEFAULT '/xml/dados_conta_pagar/dado_conta_pagar';
  DECLARE i INT DEFAULT 1;
  DECLARE j INT;
  DECLARE n INT DEFAULT IFNULL(fn_xml_texto(p_xml, 'count(/xml/dados_conta_pagar/dado_conta_pagar/dado_conta_pagar_parcela)'), 0);
  DECLARE m INT;
  DECLARE l VARCHAR(200);
  DECLARE c VARCHAR(300);
  DECLARE v_parcela INT;
  DECLARE v_mantidas VARCHAR(4000) DEFAULT '';
  IF p_cd IS NULL THEN
    INSERT INTO tb_conta_pagar (cd_usuario_inclusao) VALUES (p_cd_usuario);
    SET p_cd = LAST_INSERT_ID();
  ELSE
    UPDATE tb_conta_pagar SET cd_usuario_alteracao = p_cd_usuario, dt_alteracao = NOW() WHERE cd_conta_pagar = p_cd;
  END IF;
  CALL pr_xml_linha_grava(p_xml, d, 'tb_conta_pagar', 'cd_conta_pagar', p_cd);
  WHILE i <= n DO
    SET l = CONCAT(d, '/dado_conta_pagar_parcela[', i, ']');
    SET v_parcela = (SELECT pa.cd_conta_pagar_parcela FROM tb_conta_pagar_parcela pa
                     WHERE pa.cd_conta_pagar = p_cd AND pa.cd_conta_pagar_parcela = fn_xml_valor(p_xml, CONCAT(l, '/@cd_conta_pagar_parcela')));
    IF v_parcela IS NULL THEN
      INSERT INTO tb_conta_pagar_parcela (cd_conta_pagar) VALUES (p_cd);
      SET v_parcela = LAST_INSERT_ID();
    END IF;
    CALL pr_xml_linha_grava(p_xml, l, 'tb_conta_pagar_parcela', 'cd_conta_pagar_parcela', v_parcela);
    UPDATE tb_conta_pagar_parcela SET cd_conta_pagar = p_cd WHERE cd_conta_pagar_parcela = v_parcela;
    DELETE FROM tb_conta_pagar_parcela_conta_contabil WHERE cd_conta_pagar_parcela = v_parcela;
    SET m = IFNULL(fn_xml_texto(p_xml, CONCAT('count(', l, '/dado_conta_pagar_parcela_conta_contabil)')), 0);
    SET j = 1;
    WHILE j <= m DO
      SET c = CONCAT(l, '/dado_conta_pagar_parcela_conta_contabil[', j, ']/@');
      IF IFNULL(fn_xml_valor(p_xml, CONCAT(c, 'cd_conta_pagar_parcela')), v_parcela) = v_parcela
         OR fn_xml_valor(p_xml, CONCAT(l, '/@cd_conta_pagar_parcela')) IS NULL THEN
        INSERT INTO tb_conta_pagar_parcela_conta_contabil (cd_conta_pagar_parcela, cd_conta_contabil, nr_valor_conta_contabil, nr_parcela)
        VALUES (v_parcela, fn_xml_valor(p_xml, CONCAT(c, 'cd_conta_contabil')), fn_xml_valor(p_xml, CONCAT(c, 'nr_valor_conta_contabil')),
          fn_xml_valor(p_xml, CONCAT(c, 'nr_parcela')));
      END IF;
      SET j = j + 1;
    END WHILE;
    SET v_mantidas = CONCAT(v_mantidas, ',', v_parcela);
    SET i = i + 1;
  END WHILE;
  DELETE x FROM tb_conta_pagar_parcela_conta_contabil x JOIN tb_conta_pagar_parcela pa ON pa.cd_conta_pagar_parcela = x.cd_conta_pagar_parcela
  WHERE pa.cd_conta_pagar = p_cd AND FIND_IN_SET(pa.cd_conta_pagar_parcela, v_mantidas) = 0;
  DELETE FROM tb_conta_pagar_parcela WHERE cd_conta_pagar = p_cd AND FIND_IN_SET(cd_conta_pagar_parcela, v_mantidas) = 0;
  CALL pr_xml_linhas_grava(p_xml, CONCAT(d, '/dados_centro_custo/dados_centro_custo'), 'tb_conta_pagar_centro_custo', 'cd_conta_pagar', p_cd);
END$$

CREATE OR REPLACE PROCEDURE pr_conta_pagar_inclui(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE v_cd INT DEFAULT NULL;
  CALL pr_conta_pagar_grava(p_xml, p_cd_usuario, v_cd);
  SELECT v_cd AS cd_conta_pagar;
END$$

CREATE OR REPLACE PROCEDURE pr_conta_pagar_altera(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE v_cd INT DEFAULT fn_xml_valor(p_xml, '/xml/dados_conta_pagar/dado_conta_pagar/@cd_conta_pagar');
  CALL pr_conta_pagar_grava(p_xml, p_cd_usuario, v_cd);
END$$

-- InserirRateioEmpresas: the payable's split among the financial companies (branches). The XML names the payable on
-- its root element and one company a row: /xml/dados_conta_pagar_rateio_empresa/@cd_conta_pagar and
-- .../dado_conta_pagar_rateio_empresa (cd_financeiro_empresa, vlr_rateio, nr_perc_rateio); the rows sent replace the
-- payable's split.
CREATE OR REPLACE PROCEDURE pr_conta_pagar_inclui_rateio_empresas(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE v_cd INT DEFAULT fn_xml_valor(p_xml, '/xml/dados_conta_pagar_rateio_empresa/@cd_conta_pagar');
  CALL pr_xml_linhas_grava(p_xml, '/xml/dados_conta_pagar_rateio_empresa/dado_conta_pagar_rateio_empresa', 'tb_conta_pagar_rateio_empresa',
    'cd_conta_pagar', v_cd);
  UPDATE tb_conta_pagar_rateio_empresa SET cd_usuario_inclusao = p_cd_usuario WHERE cd_conta_pagar = v_cd;
END$$

-- Excluir: one instalment when its code is given (the payable goes with its last one), otherwise the payable.
CREATE OR REPLACE PROCEDURE pr_conta_pagar_exclui(IN p_cd_conta_pagar INT, IN p_cd_conta_pagar_parcela INT, IN p_cd_usuario INT)
BEGIN
  DELETE x FROM tb_conta_pagar_parcela_conta_contabil x JOIN tb_conta_pagar_parcela pa ON pa.cd_conta_pagar_parcela = x.cd_conta_pagar_parcela
  WHERE pa.cd_conta_pagar = p_cd_conta_pagar AND (p_cd_conta_pagar_parcela IS NULL OR pa.cd_conta_pagar_parcela = p_cd_conta_pagar_parcela);
  DELETE FROM tb_conta_pagar_parcela
  WHERE cd_conta_pagar = p_cd_conta_pagar AND (p_cd_conta_pagar_parcela IS NULL OR cd_conta_pagar_parcela = p_cd_conta_pagar_parcela);
  IF NOT EXISTS (SELECT 1 FROM tb_conta_pagar_parcela WHERE cd_conta_pagar = p_cd_conta_pagar) THEN
    DELETE FROM tb_conta_pagar_centro_custo WHERE cd_conta_pagar = p_cd_conta_pagar;
    DELETE FROM tb_conta_pagar WHERE cd_conta_pagar = p_cd_conta_pagar;
  END IF;
END$$

-- Pesquisar and Carregar: the payables matching the filters (Tables[0], with the names of what they point at), their
-- instalments (Tables[1]), the instalments' ledger split (Tables[2]) and the cost-centre split (Tables[3]). Tables[0]
-- carries the first document used (the Pipefy card) of the payable's instalments, which CarregaAnexoPipefy selects on.
-- p_fg_contas_pagas: 1 the payables with a paid instalment, 0 those with an open one.
CREATE OR REPLACE PROCEDURE pr_conta_pagar_seleciona(IN p_cd_fornecedor INT, IN p_cd_conta_contabil INT, IN p_dt_cadastro_de DATETIME,
  IN p_dt_cadastro_ate DATETIME, IN p_dt_vencimento_de DATETIME, IN p_dt_vencimento_ate DATETIME, IN p_fg_contas_pagas TINYINT(1),
  IN p_cd_conta_pagar INT, IN p_nr_documento VARCHAR(100), IN p_reservado VARCHAR(100), IN p_cd_nota_fiscal_lancamento INT)
BEGIN
  DROP TEMPORARY TABLE IF EXISTS tmp_conta_pagar;
  CREATE TEMPORARY TABLE tmp_conta_pagar AS
    SELECT cp.cd_conta_pagar FROM tb_conta_pagar cp
    WHERE (p_cd_conta_pagar IS NULL OR cp.cd_conta_pagar = p_cd_conta_pagar)
      AND (p_cd_fornecedor IS NULL OR cp.cd_fornecedor = p_cd_fornecedor)
      AND (p_cd_conta_contabil IS NULL OR cp.cd_conta_contabil = p_cd_conta_contabil)
      AND (p_dt_cadastro_de IS NULL OR cp.dt_inclusao >= p_dt_cadastro_de)
      AND (p_dt_cadastro_ate IS NULL OR cp.dt_inclusao < p_dt_cadastro_ate + INTERVAL 1 DAY)
      AND (NULLIF(p_nr_documento, '') IS NULL OR cp.nr_documento = p_nr_documento)
      AND (p_cd_nota_fiscal_lancamento IS NULL OR cp.cd_nota_fiscal_lancamento = p_cd_nota_fiscal_lancamento)
      AND (p_dt_vencimento_de IS NULL AND p_dt_vencimento_ate IS NULL AND p_fg_contas_pagas IS NULL
           OR EXISTS (SELECT 1 FROM tb_conta_pagar_parcela pa WHERE pa.cd_conta_pagar = cp.cd_conta_pagar
                      AND (p_dt_vencimento_de IS NULL OR pa.dt_parcela >= p_dt_vencimento_de)
                      AND (p_dt_vencimento_ate IS NULL OR pa.dt_parcela < p_dt_vencimento_ate + INTERVAL 1 DAY)
                      AND (p_fg_contas_pagas IS NULL OR pa.ind_recebido = p_fg_contas_pagas)));
  SELECT cp.*, f.ds_razao_social, IFNULL(f.nr_cnpj, f.nr_cpf) AS cnpjcpf, t.ds_razao_social AS ds_razao_social_transportadora,
    pe.ds_nome, g.ds_conta_gerencial, td.ds_tipo_documento, cc.ds_conta_contabil, ce.ds_centro_custo, b.ds_banco,
    ff.ds_financeiro_funcao, fn.ds_financeiro_natureza, fe.ds_financeiro_empresa,
    (SELECT pu.nr_documento_utilizado FROM tb_conta_pagar_parcela pu WHERE pu.cd_conta_pagar = cp.cd_conta_pagar
     AND IFNULL(pu.nr_documento_utilizado, '') <> '' ORDER BY pu.cd_conta_pagar_parcela LIMIT 1) AS nr_documento_utilizado
  FROM tmp_conta_pagar x JOIN tb_conta_pagar cp ON cp.cd_conta_pagar = x.cd_conta_pagar
  LEFT JOIN tb_fornecedor f ON f.cd_fornecedor = cp.cd_fornecedor
  LEFT JOIN tb_transportadora t ON t.cd_transportadora = cp.cd_transportadora
  LEFT JOIN tb_usuario u ON u.cd_usuario = cp.cd_usuario_responsavel LEFT JOIN tb_pessoa pe ON pe.cd_pessoa = u.cd_pessoa
  LEFT JOIN tb_conta_gerencial g ON g.cd_conta_gerencial = cp.cd_conta_gerencial
  LEFT JOIN tb_tipo_documento td ON td.cd_tipo_documento = cp.cd_tipo_documento
  LEFT JOIN tb_conta_contabil cc ON cc.cd_conta_contabil = cp.cd_conta_contabil
  LEFT JOIN tb_centro_custo ce ON ce.cd_centro_custo = cp.cd_centro_custo
  LEFT JOIN tb_banco b ON b.cd_banco = cp.cd_banco
  LEFT JOIN tb_financeiro_funcao ff ON ff.cd_financeiro_funcao = cp.cd_financeiro_funcao
  LEFT JOIN tb_financeiro_natureza fn ON fn.cd_financeiro_natureza = cp.cd_financeiro_natureza
  LEFT JOIN tb_financeiro_empresa fe ON fe.cd_financeiro_empresa = cp.cd_financeiro_empresa
  ORDER BY cp.cd_conta_pagar;
  SELECT pa.*, pa.cd_conciliacao_financeira_detalhe AS cd_conciliacao_extrato_detalhe, b.ds_banco, td.ds_tipo_documento
  FROM tmp_conta_pagar x JOIN tb_conta_pagar_parcela pa ON pa.cd_conta_pagar = x.cd_conta_pagar
  LEFT JOIN tb_banco b ON b.cd_banco = pa.cd_banco
  LEFT JOIN tb_tipo_documento td ON td.cd_tipo_documento = pa.cd_tipo_documento_parcela
  ORDER BY pa.cd_conta_pagar, pa.dt_parcela, pa.cd_conta_pagar_parcela;
  SELECT r.cd_conta_pagar_parcela, r.cd_conta_contabil, r.nr_valor_conta_contabil, r.nr_parcela
  FROM tmp_conta_pagar x JOIN tb_conta_pagar_parcela pa ON pa.cd_conta_pagar = x.cd_conta_pagar
  JOIN tb_conta_pagar_parcela_conta_contabil r ON r.cd_conta_pagar_parcela = pa.cd_conta_pagar_parcela ORDER BY r.id_linha;
  SELECT r.cd_conta_contabil, r.cd_centro_custo, ce.ds_centro_custo, r.nr_perc_rateio, r.vlr_rateio, r.ds_observacao_rateio
  FROM tmp_conta_pagar x JOIN tb_conta_pagar_centro_custo r ON r.cd_conta_pagar = x.cd_conta_pagar
  LEFT JOIN tb_centro_custo ce ON ce.cd_centro_custo = r.cd_centro_custo ORDER BY r.id_linha;
END$$

-- Paged search: one row an instalment, newest first (RetornaUltimoCodigo reads the first). p_fg_contas_pagas: 1 paid,
-- 0 open; p_ind_retorno names the key the screen works on (the instalment's is always returned). The branch is the
-- payable's financial company; p_fg_remessa_pagamento keeps the open instalments not in a payment remittance (or
-- released from it); the executive is the payable's responsible user; the logged user sees the payables of the banks
-- he may see (those listing no user and those listing him).
CREATE OR REPLACE PROCEDURE pr_conta_pagar_seleciona_paginada(IN p_cd_transportadora INT, IN p_cd_fornecedor INT,
  IN p_cd_conta_contabil INT, IN p_dt_cadastro_de DATETIME, IN p_dt_cadastro_ate DATETIME, IN p_dt_vencimento_de DATETIME,
  IN p_dt_vencimento_ate DATETIME, IN p_fg_contas_pagas TINYINT(1), IN p_nr_documento VARCHAR(100), IN p_vlr_parcela DECIMAL(18,4),
  IN p_cd_filial INT, IN p_nr_documento_utilizado VARCHAR(100), IN p_cd_pedido_compra VARCHAR(50), IN p_ds_nome_obra VARCHAR(200),
  IN p_page INT, IN p_pagecount INT, IN p_sortexpression VARCHAR(100), IN p_fg_restricao INT, IN p_nr_banco VARCHAR(10),
  IN p_nr_pedido_compra VARCHAR(50), IN p_ds_observacao VARCHAR(1000), IN p_cd_tipo_documento INT, IN p_fg_antecipado TINYINT(1),
  IN p_fg_remessa_pagamento TINYINT(1), IN p_cd_usuario_inclusao INT, IN p_fg_restrita_desconto_adicional TINYINT(1),
  IN p_nr_nota_fiscal INT, IN p_cd_usuario_logado INT, IN p_cd_executivo_conta INT, IN p_dt_despesa_de DATETIME,
  IN p_dt_despesa_ate DATETIME, IN p_ds_codigo_barras VARCHAR(100), IN p_ind_retorno INT)
BEGIN
  DECLARE v_tamanho INT DEFAULT IFNULL(NULLIF(p_pagecount, 0), 1000000);
  DECLARE v_inicio INT DEFAULT (GREATEST(IFNULL(p_page, 1), 1) - 1) * v_tamanho;
  DROP TEMPORARY TABLE IF EXISTS tmp_conta_pagar_parcela;
  CREATE TEMPORARY TABLE tmp_conta_pagar_parcela AS
    SELECT pa.cd_conta_pagar_parcela, cp.cd_conta_pagar, cp.nr_documento, cp.cd_fornecedor, f.ds_razao_social, pa.nr_numero, pa.dt_parcela,
      pa.vlr_parcela, pa.ind_recebido, pa.dt_pagamento, pa.vlr_pago, pa.ds_codigo_barras, cp.cd_conta_contabil, cp.ds_observacao,
      td.ds_tipo_documento, b.nr_banco, b.ds_banco
    FROM tb_conta_pagar_parcela pa JOIN tb_conta_pagar cp ON cp.cd_conta_pagar = pa.cd_conta_pagar
    LEFT JOIN tb_fornecedor f ON f.cd_fornecedor = cp.cd_fornecedor
    LEFT JOIN tb_tipo_documento td ON td.cd_tipo_documento = cp.cd_tipo_documento
    LEFT JOIN tb_banco b ON b.cd_banco = pa.cd_banco
    WHERE (p_cd_transportadora IS NULL OR cp.cd_transportadora = p_cd_transportadora)
      AND (p_cd_fornecedor IS NULL OR cp.cd_fornecedor = p_cd_fornecedor)
      AND (p_cd_conta_contabil IS NULL OR cp.cd_conta_contabil = p_cd_conta_contabil)
      AND (p_dt_cadastro_de IS NULL OR cp.dt_inclusao >= p_dt_cadastro_de)
      AND (p_dt_cadastro_ate IS NULL OR cp.dt_inclusao < p_dt_cadastro_ate + INTERVAL 1 DAY)
      AND (p_dt_vencimento_de IS NULL OR pa.dt_parcela >= p_dt_vencimento_de)
      AND (p_dt_vencimento_ate IS NULL OR pa.dt_parcela < p_dt_vencimento_ate + INTERVAL 1 DAY)
      AND (p_fg_contas_pagas IS NULL OR pa.ind_recebido = p_fg_contas_pagas)
      AND (NULLIF(p_nr_documento, '') IS NULL OR cp.nr_documento LIKE CONCAT('%', p_nr_documento, '%'))
      AND (p_vlr_parcela IS NULL OR pa.vlr_parcela = p_vlr_parcela)
      AND (p_cd_filial IS NULL OR cp.cd_financeiro_empresa = p_cd_filial)
      AND (IFNULL(p_fg_remessa_pagamento, 0) = 0 OR pa.ind_recebido = 0 AND NOT EXISTS (SELECT 1 FROM tb_remessa_pagamento_documento rd
           WHERE rd.cd_conta_pagar_parcela = pa.cd_conta_pagar_parcela AND rd.fg_liberado = 0))
      AND (p_cd_executivo_conta IS NULL OR cp.cd_usuario_responsavel = p_cd_executivo_conta)
      AND (p_cd_usuario_logado IS NULL OR IFNULL(pa.cd_banco, cp.cd_banco) IS NULL
           OR NOT EXISTS (SELECT 1 FROM tb_banco_usuario bu WHERE bu.cd_banco = IFNULL(pa.cd_banco, cp.cd_banco))
           OR EXISTS (SELECT 1 FROM tb_banco_usuario bu WHERE bu.cd_banco = IFNULL(pa.cd_banco, cp.cd_banco) AND bu.cd_usuario = p_cd_usuario_logado))
      AND (NULLIF(p_nr_documento_utilizado, '') IS NULL OR pa.nr_documento_utilizado = p_nr_documento_utilizado)
      AND (NULLIF(p_cd_pedido_compra, '') IS NULL OR cp.cd_pedido_compra = p_cd_pedido_compra)
      AND (NULLIF(p_ds_nome_obra, '') IS NULL OR cp.ds_nome_obra LIKE CONCAT('%', p_ds_nome_obra, '%'))
      AND (NULLIF(p_nr_banco, '') IS NULL OR b.nr_banco = p_nr_banco)
      AND (NULLIF(p_nr_pedido_compra, '') IS NULL OR cp.nr_pedido_compra = p_nr_pedido_compra)
      AND (NULLIF(p_ds_observacao, '') IS NULL OR cp.ds_observacao LIKE CONCAT('%', p_ds_observacao, '%'))
      AND (p_cd_tipo_documento IS NULL OR cp.cd_tipo_documento = p_cd_tipo_documento)
      AND (IFNULL(p_fg_antecipado, 0) = 0 OR cp.fg_antecipado = 1)
      AND (p_cd_usuario_inclusao IS NULL OR cp.cd_usuario_inclusao = p_cd_usuario_inclusao)
      AND (p_nr_nota_fiscal IS NULL OR cp.nr_nota_fiscal = p_nr_nota_fiscal)
      AND (p_dt_despesa_de IS NULL OR cp.dt_despesa >= p_dt_despesa_de)
      AND (p_dt_despesa_ate IS NULL OR cp.dt_despesa < p_dt_despesa_ate + INTERVAL 1 DAY)
      AND (NULLIF(p_ds_codigo_barras, '') IS NULL OR pa.ds_codigo_barras = p_ds_codigo_barras);
  SELECT * FROM tmp_conta_pagar_parcela ORDER BY cd_conta_pagar_parcela DESC LIMIT v_inicio, v_tamanho;
  SELECT CAST(COUNT(*) AS SIGNED) AS nr_total, SUM(vlr_parcela) AS vlr_total FROM tmp_conta_pagar_parcela;
END$$

-- ValidaInclusao: how many payables of the supplier already carry the document number.
CREATE OR REPLACE PROCEDURE pr_conta_pagar_valida_inclusao(IN p_cd_fornecedor INT, IN p_nr_documento VARCHAR(100))
BEGIN
  SELECT CAST(COUNT(*) AS SIGNED) AS RESULTADO FROM tb_conta_pagar cp
  WHERE cp.cd_fornecedor = p_cd_fornecedor AND cp.nr_documento = p_nr_documento;
END$$

-- FechamentoPendente: 1 while the date is after the last financial closing (of the bank, or of every bank).
CREATE OR REPLACE PROCEDURE pr_financeiro_liberacao_campo_ate_fechamento(IN p_dt_fechamento DATETIME, IN p_cd_banco INT)
BEGIN
  SELECT CAST(p_dt_fechamento > IFNULL(MAX(f.dt_fechamento), '1900-01-01') AS SIGNED) AS fg_liberado
  FROM tb_financeiro_fechamento f WHERE f.cd_banco IS NULL OR f.cd_banco <=> p_cd_banco;
END$$

-- The occurrences the bank returned for an instalment sent in a payment remittance.
CREATE OR REPLACE PROCEDURE pr_conta_pagar_seleciona_ocorrencia(IN p_cd_conta_pagar_parcela INT, IN p_nr_parcela VARCHAR(20))
BEGIN
  SELECT d.cd_remessa_pagamento, d.cd_conta_pagar_parcela, d.ds_ocorrencias FROM tb_remessa_pagamento_documento d
  WHERE d.cd_conta_pagar_parcela = p_cd_conta_pagar_parcela ORDER BY d.cd_remessa_pagamento;
END$$

-- VerificaCodigosDeBarras (p_ind_valor = 0): the instalments listed that have no bar code; VerificaValorCodigosDeBarras
-- (1): those whose bar code's amount (positions 10-19 of a bank slip's 44 digits, in cents) differs from the instalment's.
CREATE OR REPLACE PROCEDURE pr_conta_pagar_verifica_codigo_de_barras(IN p_xml LONGTEXT, IN p_ind_valor INT)
BEGIN
  DECLARE i INT DEFAULT 1;
  DECLARE n INT DEFAULT IFNULL(fn_xml_texto(p_xml, 'count(/xml/dados_conta_pagar/dado_conta_pagar_parcela)'), 0);
  DROP TEMPORARY TABLE IF EXISTS tmp_parcela_barras;
  CREATE TEMPORARY TABLE tmp_parcela_barras (cd_conta_pagar_parcela INT);
  WHILE i <= n DO
    INSERT INTO tmp_parcela_barras VALUES (fn_xml_valor(p_xml, CONCAT('/xml/dados_conta_pagar/dado_conta_pagar_parcela[', i, ']/@cd_conta_pagar_parcela')));
    SET i = i + 1;
  END WHILE;
  SELECT pa.cd_conta_pagar_parcela, pa.cd_conta_pagar, pa.nr_numero, pa.vlr_parcela, pa.ds_codigo_barras
  FROM tmp_parcela_barras x JOIN tb_conta_pagar_parcela pa ON pa.cd_conta_pagar_parcela = x.cd_conta_pagar_parcela
  WHERE IF(IFNULL(p_ind_valor, 0) = 0, IFNULL(pa.ds_codigo_barras, '') = '',
           IFNULL(pa.ds_codigo_barras, '') <> '' AND CAST(SUBSTRING(pa.ds_codigo_barras, 10, 10) AS UNSIGNED) <> ROUND(pa.vlr_parcela * 100));
END$$

-- AlteraContaPagarCheque: tipo 1 pays the instalment with a received cheque (the receivable instalment's), any other
-- tipo takes it off. Returns the rows changed.
CREATE OR REPLACE PROCEDURE pr_conta_pagar_altera_cheque(IN p_cd_conta_pagar_parcela INT, IN p_cd_conta_receber_parcela INT, IN p_ind_tipo INT)
BEGIN
  UPDATE tb_conta_pagar_parcela SET cd_conta_receber_parcela_cheque = IF(p_ind_tipo = 1, p_cd_conta_receber_parcela, NULL)
  WHERE cd_conta_pagar_parcela = p_cd_conta_pagar_parcela;
  SELECT ROW_COUNT() AS nr_alterados;
END$$

-- The supplier's payables not yet linked to a received-invoice entry.
CREATE OR REPLACE PROCEDURE pr_conta_pagar_seleciona_paginada_vinculo_nota_lancamento(IN p_cd_fornecedor INT, IN p_nr_documento VARCHAR(100),
  IN p_pagecount INT, IN p_page INT, IN p_sortexpression VARCHAR(100))
BEGIN
  DECLARE v_tamanho INT DEFAULT IFNULL(NULLIF(p_pagecount, 0), 1000000);
  DECLARE v_inicio INT DEFAULT (GREATEST(IFNULL(p_page, 1), 1) - 1) * v_tamanho;
  SELECT cp.cd_conta_pagar, cp.nr_documento, cp.cd_fornecedor, f.ds_razao_social, cp.vlr_total, cp.dt_emissao
  FROM tb_conta_pagar cp LEFT JOIN tb_fornecedor f ON f.cd_fornecedor = cp.cd_fornecedor
  WHERE cp.cd_nota_fiscal_lancamento IS NULL AND (p_cd_fornecedor IS NULL OR cp.cd_fornecedor = p_cd_fornecedor)
    AND (NULLIF(p_nr_documento, '') IS NULL OR cp.nr_documento LIKE CONCAT('%', p_nr_documento, '%'))
  ORDER BY cp.cd_conta_pagar DESC LIMIT v_inicio, v_tamanho;
  SELECT CAST(COUNT(*) AS SIGNED) AS nr_total FROM tb_conta_pagar cp
  WHERE cp.cd_nota_fiscal_lancamento IS NULL AND (p_cd_fornecedor IS NULL OR cp.cd_fornecedor = p_cd_fornecedor)
    AND (NULLIF(p_nr_documento, '') IS NULL OR cp.nr_documento LIKE CONCAT('%', p_nr_documento, '%'));
END$$

DELIMITER ;
