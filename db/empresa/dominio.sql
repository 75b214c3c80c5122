-- Company database procedures of the domain registers of clsDominioBase(Tipodominio): for each table tb_X (code
-- cd_X, description ds_X) the six procedures it builds as "pr_" + X + suffix, where db/ lacked them:
--   _seleciona(codigo, descricao)                                 Pesquisar, Carregar (description by prefix)
--   _seleciona_paginada(codigo, descricao, page, pagecount, sort)  Pesquisar(page, size, sort): the page, then the total;
--                                                                  sort "cd_X" orders by code, else by description,
--                                                                  descending when it ends in DESC
--   _seleciona_nome_exato(codigo, descricao, exato, projeto)      PesquisarNomeUtilizadoExato: the rows other than
--                                                                  codigo that use the description (whole when exato,
--                                                                  else by prefix); the domain tables hold no project,
--                                                                  so cd_projeto_solicitacao matches every row
--   _inclui(descricao, usuario), _altera(codigo, descricao, usuario), _exclui(codigo, usuario)
-- The inventory domain (tb_inventario) is the e-commerce area's. Tables made for this file: tabelas.dominio.sql.
DELIMITER $$


-- clsDominioBase(Tipodominio) for tb_cargo (tabelas.sistema.sql; pr_cargo_seleciona in vendas.sql).
CREATE OR REPLACE PROCEDURE pr_cargo_seleciona_paginada(IN p_codigo INT, IN p_descricao VARCHAR(100), IN p_page INT,
  IN p_pagecount INT, IN p_sortexpression VARCHAR(100))
BEGIN
  DECLARE v_tamanho INT DEFAULT IFNULL(NULLIF(p_pagecount, 0), 1000000);
  DECLARE v_inicio INT DEFAULT (GREATEST(IFNULL(p_page, 1), 1) - 1) * v_tamanho;
  DECLARE v_codigo TINYINT(1) DEFAULT IFNULL(p_sortexpression LIKE 'cd%', 0);
  DECLARE v_desc TINYINT(1) DEFAULT IFNULL(TRIM(p_sortexpression) LIKE '% desc', 0);
  SELECT t.cd_cargo, t.ds_cargo FROM tb_cargo t
  WHERE (p_codigo IS NULL OR t.cd_cargo = p_codigo)
    AND (p_descricao IS NULL OR t.ds_cargo LIKE CONCAT(p_descricao, '%'))
  ORDER BY CASE WHEN v_codigo = 1 AND v_desc = 0 THEN t.cd_cargo END,
    CASE WHEN v_codigo = 1 AND v_desc = 1 THEN t.cd_cargo END DESC,
    CASE WHEN v_codigo = 0 AND v_desc = 0 THEN t.ds_cargo END,
    CASE WHEN v_codigo = 0 AND v_desc = 1 THEN t.ds_cargo END DESC
  LIMIT v_inicio, v_tamanho;
  SELECT CAST(COUNT(*) AS INT) AS nr_total FROM tb_cargo t
  WHERE (p_codigo IS NULL OR t.cd_cargo = p_codigo)
    AND (p_descricao IS NULL OR t.ds_cargo LIKE CONCAT(p_descricao, '%'));
END$$

CREATE OR REPLACE PROCEDURE pr_cargo_seleciona_nome_exato(IN p_codigo INT, IN p_descricao VARCHAR(100),
  IN p_fg_nome_exato TINYINT(1), IN p_cd_projeto_solicitacao INT)
BEGIN
  SELECT t.cd_cargo, t.ds_cargo FROM tb_cargo t
  WHERE (p_codigo IS NULL OR t.cd_cargo <> p_codigo)
    AND (p_descricao IS NULL OR IF(IFNULL(p_fg_nome_exato, 0) = 1, t.ds_cargo = p_descricao,
                                   t.ds_cargo LIKE CONCAT(p_descricao, '%')))
  ORDER BY t.ds_cargo;
END$$

CREATE OR REPLACE PROCEDURE pr_cargo_inclui(IN p_descricao VARCHAR(100), IN p_cd_usuario INT)
BEGIN
  INSERT INTO tb_cargo (ds_cargo) VALUES (p_descricao);
  SELECT LAST_INSERT_ID() AS cd_cargo;
END$$

CREATE OR REPLACE PROCEDURE pr_cargo_altera(IN p_codigo INT, IN p_descricao VARCHAR(100), IN p_cd_usuario INT)
BEGIN
  UPDATE tb_cargo SET ds_cargo = p_descricao WHERE cd_cargo = p_codigo;
END$$

CREATE OR REPLACE PROCEDURE pr_cargo_exclui(IN p_codigo INT, IN p_cd_usuario INT)
BEGIN
  DELETE FROM tb_cargo WHERE cd_cargo = p_codigo;
END$$


-- clsDominioBase(Tipodominio) for tb_condicao_faturamento (tabelas.comercial.sql; the others in comercial.sql).
CREATE OR REPLACE PROCEDURE pr_condicao_faturamento_seleciona_nome_exato(IN p_codigo INT, IN p_descricao VARCHAR(100),
  IN p_fg_nome_exato TINYINT(1), IN p_cd_projeto_solicitacao INT)
BEGIN
  SELECT t.cd_condicao_faturamento, t.ds_condicao_faturamento FROM tb_condicao_faturamento t
  WHERE (p_codigo IS NULL OR t.cd_condicao_faturamento <> p_codigo)
    AND (p_descricao IS NULL OR IF(IFNULL(p_fg_nome_exato, 0) = 1, t.ds_condicao_faturamento = p_descricao,
                                   t.ds_condicao_faturamento LIKE CONCAT(p_descricao, '%')))
  ORDER BY t.ds_condicao_faturamento;
END$$


-- clsDominioBase(Tipodominio) for tb_financeiro_funcao (tabelas.pagar.sql; _seleciona and _inclui in pagar.sql).
CREATE OR REPLACE PROCEDURE pr_financeiro_funcao_seleciona_paginada(IN p_codigo INT, IN p_descricao VARCHAR(100), IN p_page INT,
  IN p_pagecount INT, IN p_sortexpression VARCHAR(100))
BEGIN
  DECLARE v_tamanho INT DEFAULT IFNULL(NULLIF(p_pagecount, 0), 1000000);
  DECLARE v_inicio INT DEFAULT (GREATEST(IFNULL(p_page, 1), 1) - 1) * v_tamanho;
  DECLARE v_codigo TINYINT(1) DEFAULT IFNULL(p_sortexpression LIKE 'cd%', 0);
  DECLARE v_desc TINYINT(1) DEFAULT IFNULL(TRIM(p_sortexpression) LIKE '% desc', 0);
  SELECT t.cd_financeiro_funcao, t.ds_financeiro_funcao FROM tb_financeiro_funcao t
  WHERE (p_codigo IS NULL OR t.cd_financeiro_funcao = p_codigo)
    AND (p_descricao IS NULL OR t.ds_financeiro_funcao LIKE CONCAT(p_descricao, '%'))
  ORDER BY CASE WHEN v_codigo = 1 AND v_desc = 0 THEN t.cd_financeiro_funcao END,
    CASE WHEN v_codigo = 1 AND v_desc = 1 THEN t.cd_financeiro_funcao END DESC,
    CASE WHEN v_codigo = 0 AND v_desc = 0 THEN t.ds_financeiro_funcao END,
    CASE WHEN v_codigo = 0 AND v_desc = 1 THEN t.ds_financeiro_funcao END DESC
  LIMIT v_inicio, v_tamanho;
  SELECT CAST(COUNT(*) AS INT) AS nr_total FROM tb_financeiro_funcao t
  WHERE (p_codigo IS NULL OR t.cd_financeiro_funcao = p_codigo)
    AND (p_descricao IS NULL OR t.ds_financeiro_funcao LIKE CONCAT(p_descricao, '%'));
END$$

CREATE OR REPLACE PROCEDURE pr_financeiro_funcao_seleciona_nome_exato(IN p_codigo INT, IN p_descricao VARCHAR(100),
  IN p_fg_nome_exato TINYINT(1), IN p_cd_projeto_solicitacao INT)
BEGIN
  SELECT t.cd_financeiro_funcao, t.ds_financeiro_funcao FROM tb_financeiro_funcao t
  WHERE (p_codigo IS NULL OR t.cd_financeiro_funcao <> p_codigo)
    AND (p_descricao IS NULL OR IF(IFNULL(p_fg_nome_exato, 0) = 1, t.ds_financeiro_funcao = p_descricao,
                                   t.ds_financeiro_funcao LIKE CONCAT(p_descricao, '%')))
  ORDER BY t.ds_financeiro_funcao;
END$$

CREATE OR REPLACE PROCEDURE pr_financeiro_funcao_altera(IN p_codigo INT, IN p_descricao VARCHAR(100), IN p_cd_usuario INT)
BEGIN
  UPDATE tb_financeiro_funcao SET ds_financeiro_funcao = p_descricao WHERE cd_financeiro_funcao = p_codigo;
END$$

CREATE OR REPLACE PROCEDURE pr_financeiro_funcao_exclui(IN p_codigo INT, IN p_cd_usuario INT)
BEGIN
  DELETE FROM tb_financeiro_funcao WHERE cd_financeiro_funcao = p_codigo;
END$$


-- clsDominioBase(Tipodominio) for tb_financeiro_natureza (tabelas.pagar.sql; _seleciona and _inclui in pagar.sql).
CREATE OR REPLACE PROCEDURE pr_financeiro_natureza_seleciona_paginada(IN p_codigo INT, IN p_descricao VARCHAR(100), IN p_page INT,
  IN p_pagecount INT, IN p_sortexpression VARCHAR(100))
BEGIN
  DECLARE v_tamanho INT DEFAULT IFNULL(NULLIF(p_pagecount, 0), 1000000);
  DECLARE v_inicio INT DEFAULT (GREATEST(IFNULL(p_page, 1), 1) - 1) * v_tamanho;
  DECLARE v_codigo TINYINT(1) DEFAULT IFNULL(p_sortexpression LIKE 'cd%', 0);
  DECLARE v_desc TINYINT(1) DEFAULT IFNULL(TRIM(p_sortexpression) LIKE '% desc', 0);
  SELECT t.cd_financeiro_natureza, t.ds_financeiro_natureza FROM tb_financeiro_natureza t
  WHERE (p_codigo IS NULL OR t.cd_financeiro_natureza = p_codigo)
    AND (p_descricao IS NULL OR t.ds_financeiro_natureza LIKE CONCAT(p_descricao, '%'))
  ORDER BY CASE WHEN v_codigo = 1 AND v_desc = 0 THEN t.cd_financeiro_natureza END,
    CASE WHEN v_codigo = 1 AND v_desc = 1 THEN t.cd_financeiro_natureza END DESC,
    CASE WHEN v_codigo = 0 AND v_desc = 0 THEN t.ds_financeiro_natureza END,
    CASE WHEN v_codigo = 0 AND v_desc = 1 THEN t.ds_financeiro_natureza END DESC
  LIMIT v_inicio, v_tamanho;
  SELECT CAST(COUNT(*) AS INT) AS nr_total FROM tb_financeiro_natureza t
  WHERE (p_codigo IS NULL OR t.cd_financeiro_natureza = p_codigo)
    AND (p_descricao IS NULL OR t.ds_financeiro_natureza LIKE CONCAT(p_descricao, '%'));
END$$

CREATE OR REPLACE PROCEDURE pr_financeiro_natureza_seleciona_nome_exato(IN p_codigo INT, IN p_descricao VARCHAR(100),
  IN p_fg_nome_exato TINYINT(1), IN p_cd_projeto_solicitacao INT)
BEGIN
  SELECT t.cd_financeiro_natureza, t.ds_financeiro_natureza FROM tb_financeiro_natureza t
  WHERE (p_codigo IS NULL OR t.cd_financeiro_natureza <> p_codigo)
    AND (p_descricao IS NULL OR IF(IFNULL(p_fg_nome_exato, 0) = 1, t.ds_financeiro_natureza = p_descricao,
                                   t.ds_financeiro_natureza LIKE CONCAT(p_descricao, '%')))
  ORDER BY t.ds_financeiro_natureza;
END$$

CREATE OR REPLACE PROCEDURE pr_financeiro_natureza_altera(IN p_codigo INT, IN p_descricao VARCHAR(100), IN p_cd_usuario INT)
BEGIN
  UPDATE tb_financeiro_natureza SET ds_financeiro_natureza = p_descricao WHERE cd_financeiro_natureza = p_codigo;
END$$

CREATE OR REPLACE PROCEDURE pr_financeiro_natureza_exclui(IN p_codigo INT, IN p_cd_usuario INT)
BEGIN
  DELETE FROM tb_financeiro_natureza WHERE cd_financeiro_natureza = p_codigo;
END$$


-- clsDominioBase(Tipodominio) for tb_icms_modalidade_base_calculo (tabelas.dominio.sql).
CREATE OR REPLACE PROCEDURE pr_icms_modalidade_base_calculo_seleciona(IN p_codigo INT, IN p_descricao VARCHAR(100))
BEGIN
  SELECT t.cd_icms_modalidade_base_calculo, t.ds_icms_modalidade_base_calculo FROM tb_icms_modalidade_base_calculo t
  WHERE (p_codigo IS NULL OR t.cd_icms_modalidade_base_calculo = p_codigo)
    AND (p_descricao IS NULL OR t.ds_icms_modalidade_base_calculo LIKE CONCAT(p_descricao, '%'))
  ORDER BY t.ds_icms_modalidade_base_calculo;
END$$

CREATE OR REPLACE PROCEDURE pr_icms_modalidade_base_calculo_seleciona_paginada(IN p_codigo INT, IN p_descricao VARCHAR(100), IN p_page INT,
  IN p_pagecount INT, IN p_sortexpression VARCHAR(100))
BEGIN
  DECLARE v_tamanho INT DEFAULT IFNULL(NULLIF(p_pagecount, 0), 1000000);
  DECLARE v_inicio INT DEFAULT (GREATEST(IFNULL(p_page, 1), 1) - 1) * v_tamanho;
  DECLARE v_codigo TINYINT(1) DEFAULT IFNULL(p_sortexpression LIKE 'cd%', 0);
  DECLARE v_desc TINYINT(1) DEFAULT IFNULL(TRIM(p_sortexpression) LIKE '% desc', 0);
  SELECT t.cd_icms_modalidade_base_calculo, t.ds_icms_modalidade_base_calculo FROM tb_icms_modalidade_base_calculo t
  WHERE (p_codigo IS NULL OR t.cd_icms_modalidade_base_calculo = p_codigo)
    AND (p_descricao IS NULL OR t.ds_icms_modalidade_base_calculo LIKE CONCAT(p_descricao, '%'))
  ORDER BY CASE WHEN v_codigo = 1 AND v_desc = 0 THEN t.cd_icms_modalidade_base_calculo END,
    CASE WHEN v_codigo = 1 AND v_desc = 1 THEN t.cd_icms_modalidade_base_calculo END DESC,
    CASE WHEN v_codigo = 0 AND v_desc = 0 THEN t.ds_icms_modalidade_base_calculo END,
    CASE WHEN v_codigo = 0 AND v_desc = 1 THEN t.ds_icms_modalidade_base_calculo END DESC
  LIMIT v_inicio, v_tamanho;
  SELECT CAST(COUNT(*) AS INT) AS nr_total FROM tb_icms_modalidade_base_calculo t
  WHERE (p_codigo IS NULL OR t.cd_icms_modalidade_base_calculo = p_codigo)
    AND (p_descricao IS NULL OR t.ds_icms_modalidade_base_calculo LIKE CONCAT(p_descricao, '%'));
END$$

CREATE OR REPLACE PROCEDURE pr_icms_modalidade_base_calculo_seleciona_nome_exato(IN p_codigo INT, IN p_descricao VARCHAR(100),
  IN p_fg_nome_exato TINYINT(1), IN p_cd_projeto_solicitacao INT)
BEGIN
  SELECT t.cd_icms_modalidade_base_calculo, t.ds_icms_modalidade_base_calculo FROM tb_icms_modalidade_base_calculo t
  WHERE (p_codigo IS NULL OR t.cd_icms_modalidade_base_calculo <> p_codigo)
    AND (p_descricao IS NULL OR IF(IFNULL(p_fg_nome_exato, 0) = 1, t.ds_icms_modalidade_base_calculo = p_descricao,
                                   t.ds_icms_modalidade_base_calculo LIKE CONCAT(p_descricao, '%')))
  ORDER BY t.ds_icms_modalidade_base_calculo;
END$$

-- The code is the next after the highest (the table's codes are given, not counted).
CREATE OR REPLACE PROCEDURE pr_icms_modalidade_base_calculo_inclui(IN p_descricao VARCHAR(100), IN p_cd_usuario INT)
BEGIN
  DECLARE v_cd INT;
  SELECT COALESCE(MAX(t.cd_icms_modalidade_base_calculo) + 1, 1) INTO v_cd FROM tb_icms_modalidade_base_calculo t;
  INSERT INTO tb_icms_modalidade_base_calculo (cd_icms_modalidade_base_calculo, ds_icms_modalidade_base_calculo, cd_usuario_inclusao) VALUES (v_cd, p_descricao, p_cd_usuario);
  SELECT v_cd AS cd_icms_modalidade_base_calculo;
END$$

CREATE OR REPLACE PROCEDURE pr_icms_modalidade_base_calculo_altera(IN p_codigo INT, IN p_descricao VARCHAR(100), IN p_cd_usuario INT)
BEGIN
  UPDATE tb_icms_modalidade_base_calculo SET ds_icms_modalidade_base_calculo = p_descricao WHERE cd_icms_modalidade_base_calculo = p_codigo;
END$$

CREATE OR REPLACE PROCEDURE pr_icms_modalidade_base_calculo_exclui(IN p_codigo INT, IN p_cd_usuario INT)
BEGIN
  DELETE FROM tb_icms_modalidade_base_calculo WHERE cd_icms_modalidade_base_calculo = p_codigo;
END$$


-- clsDominioBase(Tipodominio) for tb_icms_modalidade_base_calculo_substituicao (tabelas.dominio.sql).
CREATE OR REPLACE PROCEDURE pr_icms_modalidade_base_calculo_substituicao_seleciona(IN p_codigo INT, IN p_descricao VARCHAR(100))
BEGIN
  SELECT t.cd_icms_modalidade_base_calculo_substituicao, t.ds_icms_modalidade_base_calculo_substituicao FROM tb_icms_modalidade_base_calculo_substituicao t
  WHERE (p_codigo IS NULL OR t.cd_icms_modalidade_base_calculo_substituicao = p_codigo)
    AND (p_descricao IS NULL OR t.ds_icms_modalidade_base_calculo_substituicao LIKE CONCAT(p_descricao, '%'))
  ORDER BY t.ds_icms_modalidade_base_calculo_substituicao;
END$$

CREATE OR REPLACE PROCEDURE pr_icms_modalidade_base_calculo_substituicao_seleciona_paginada(IN p_codigo INT, IN p_descricao VARCHAR(100), IN p_page INT,
  IN p_pagecount INT, IN p_sortexpression VARCHAR(100))
BEGIN
  DECLARE v_tamanho INT DEFAULT IFNULL(NULLIF(p_pagecount, 0), 1000000);
  DECLARE v_inicio INT DEFAULT (GREATEST(IFNULL(p_page, 1), 1) - 1) * v_tamanho;
  DECLARE v_codigo TINYINT(1) DEFAULT IFNULL(p_sortexpression LIKE 'cd%', 0);
  DECLARE v_desc TINYINT(1) DEFAULT IFNULL(TRIM(p_sortexpression) LIKE '% desc', 0);
  SELECT t.cd_icms_modalidade_base_calculo_substituicao, t.ds_icms_modalidade_base_calculo_substituicao FROM tb_icms_modalidade_base_calculo_substituicao t
  WHERE (p_codigo IS NULL OR t.cd_icms_modalidade_base_calculo_substituicao = p_codigo)
    AND (p_descricao IS NULL OR t.ds_icms_modalidade_base_calculo_substituicao LIKE CONCAT(p_descricao, '%'))
  ORDER BY CASE WHEN v_codigo = 1 AND v_desc = 0 THEN t.cd_icms_modalidade_base_calculo_substituicao END,
    CASE WHEN v_codigo = 1 AND v_desc = 1 THEN t.cd_icms_modalidade_base_calculo_substituicao END DESC,
    CASE WHEN v_codigo = 0 AND v_desc = 0 THEN t.ds_icms_modalidade_base_calculo_substituicao END,
    CASE WHEN v_codigo = 0 AND v_desc = 1 THEN t.ds_icms_modalidade_base_calculo_substituicao END DESC
  LIMIT v_inicio, v_tamanho;
  SELECT CAST(COUNT(*) AS INT) AS nr_total FROM tb_icms_modalidade_base_calculo_substituicao t
  WHERE (p_codigo IS NULL OR t.cd_icms_modalidade_base_calculo_substituicao = p_codigo)
    AND (p_descricao IS NULL OR t.ds_icms_modalidade_base_calculo_substituicao LIKE CONCAT(p_descricao, '%'));
END$$

-- pr_icms_modalidade_base_calculo_substituicao_seleciona_nome_exato (SqlHelper's name for it: over 64 characters).
CREATE OR REPLACE PROCEDURE pr_icms_modalidade_base_calculo_substituicao_seleciona__15cdfc7f(IN p_codigo INT, IN p_descricao VARCHAR(100),
  IN p_fg_nome_exato TINYINT(1), IN p_cd_projeto_solicitacao INT)
BEGIN
  SELECT t.cd_icms_modalidade_base_calculo_substituicao, t.ds_icms_modalidade_base_calculo_substituicao FROM tb_icms_modalidade_base_calculo_substituicao t
  WHERE (p_codigo IS NULL OR t.cd_icms_modalidade_base_calculo_substituicao <> p_codigo)
    AND (p_descricao IS NULL OR IF(IFNULL(p_fg_nome_exato, 0) = 1, t.ds_icms_modalidade_base_calculo_substituicao = p_descricao,
                                   t.ds_icms_modalidade_base_calculo_substituicao LIKE CONCAT(p_descricao, '%')))
  ORDER BY t.ds_icms_modalidade_base_calculo_substituicao;
END$$

-- The code is the next after the highest (the table's codes are given, not counted).
CREATE OR REPLACE PROCEDURE pr_icms_modalidade_base_calculo_substituicao_inclui(IN p_descricao VARCHAR(100), IN p_cd_usuario INT)
BEGIN
  DECLARE v_cd INT;
  SELECT COALESCE(MAX(t.cd_icms_modalidade_base_calculo_substituicao) + 1, 1) INTO v_cd FROM tb_icms_modalidade_base_calculo_substituicao t;
  INSERT INTO tb_icms_modalidade_base_calculo_substituicao (cd_icms_modalidade_base_calculo_substituicao, ds_icms_modalidade_base_calculo_substituicao, cd_usuario_inclusao) VALUES (v_cd, p_descricao, p_cd_usuario);
  SELECT v_cd AS cd_icms_modalidade_base_calculo_substituicao;
END$$

CREATE OR REPLACE PROCEDURE pr_icms_modalidade_base_calculo_substituicao_altera(IN p_codigo INT, IN p_descricao VARCHAR(100), IN p_cd_usuario INT)
BEGIN
  UPDATE tb_icms_modalidade_base_calculo_substituicao SET ds_icms_modalidade_base_calculo_substituicao = p_descricao WHERE cd_icms_modalidade_base_calculo_substituicao = p_codigo;
END$$

CREATE OR REPLACE PROCEDURE pr_icms_modalidade_base_calculo_substituicao_exclui(IN p_codigo INT, IN p_cd_usuario INT)
BEGIN
  DELETE FROM tb_icms_modalidade_base_calculo_substituicao WHERE cd_icms_modalidade_base_calculo_substituicao = p_codigo;
END$$


-- clsDominioBase(Tipodominio) for tb_regiao (tabelas.comercial.sql; the others in comercial.sql).
CREATE OR REPLACE PROCEDURE pr_regiao_seleciona_nome_exato(IN p_codigo INT, IN p_descricao VARCHAR(100),
  IN p_fg_nome_exato TINYINT(1), IN p_cd_projeto_solicitacao INT)
BEGIN
  SELECT t.cd_regiao, t.ds_regiao FROM tb_regiao t
  WHERE (p_codigo IS NULL OR t.cd_regiao <> p_codigo)
    AND (p_descricao IS NULL OR IF(IFNULL(p_fg_nome_exato, 0) = 1, t.ds_regiao = p_descricao,
                                   t.ds_regiao LIKE CONCAT(p_descricao, '%')))
  ORDER BY t.ds_regiao;
END$$


-- clsDominioBase(Tipodominio) for tb_tipo_anexo (tabelas.sistema2.sql).
CREATE OR REPLACE PROCEDURE pr_tipo_anexo_seleciona(IN p_codigo INT, IN p_descricao VARCHAR(100))
BEGIN
  SELECT t.cd_tipo_anexo, t.ds_tipo_anexo FROM tb_tipo_anexo t
  WHERE (p_codigo IS NULL OR t.cd_tipo_anexo = p_codigo)
    AND (p_descricao IS NULL OR t.ds_tipo_anexo LIKE CONCAT(p_descricao, '%'))
  ORDER BY t.ds_tipo_anexo;
END$$

CREATE OR REPLACE PROCEDURE pr_tipo_anexo_seleciona_paginada(IN p_codigo INT, IN p_descricao VARCHAR(100), IN p_page INT,
  IN p_pagecount INT, IN p_sortexpression VARCHAR(100))
BEGIN
  DECLARE v_tamanho INT DEFAULT IFNULL(NULLIF(p_pagecount, 0), 1000000);
  DECLARE v_inicio INT DEFAULT (GREATEST(IFNULL(p_page, 1), 1) - 1) * v_tamanho;
  DECLARE v_codigo TINYINT(1) DEFAULT IFNULL(p_sortexpression LIKE 'cd%', 0);
  DECLARE v_desc TINYINT(1) DEFAULT IFNULL(TRIM(p_sortexpression) LIKE '% desc', 0);
  SELECT t.cd_tipo_anexo, t.ds_tipo_anexo FROM tb_tipo_anexo t
  WHERE (p_codigo IS NULL OR t.cd_tipo_anexo = p_codigo)
    AND (p_descricao IS NULL OR t.ds_tipo_anexo LIKE CONCAT(p_descricao, '%'))
  ORDER BY CASE WHEN v_codigo = 1 AND v_desc = 0 THEN t.cd_tipo_anexo END,
    CASE WHEN v_codigo = 1 AND v_desc = 1 THEN t.cd_tipo_anexo END DESC,
    CASE WHEN v_codigo = 0 AND v_desc = 0 THEN t.ds_tipo_anexo END,
    CASE WHEN v_codigo = 0 AND v_desc = 1 THEN t.ds_tipo_anexo END DESC
  LIMIT v_inicio, v_tamanho;
  SELECT CAST(COUNT(*) AS INT) AS nr_total FROM tb_tipo_anexo t
  WHERE (p_codigo IS NULL OR t.cd_tipo_anexo = p_codigo)
    AND (p_descricao IS NULL OR t.ds_tipo_anexo LIKE CONCAT(p_descricao, '%'));
END$$

CREATE OR REPLACE PROCEDURE pr_tipo_anexo_seleciona_nome_exato(IN p_codigo INT, IN p_descricao VARCHAR(100),
  IN p_fg_nome_exato TINYINT(1), IN p_cd_projeto_solicitacao INT)
BEGIN
  SELECT t.cd_tipo_anexo, t.ds_tipo_anexo FROM tb_tipo_anexo t
  WHERE (p_codigo IS NULL OR t.cd_tipo_anexo <> p_codigo)
    AND (p_descricao IS NULL OR IF(IFNULL(p_fg_nome_exato, 0) = 1, t.ds_tipo_anexo = p_descricao,
                                   t.ds_tipo_anexo LIKE CONCAT(p_descricao, '%')))
  ORDER BY t.ds_tipo_anexo;
END$$

CREATE OR REPLACE PROCEDURE pr_tipo_anexo_inclui(IN p_descricao VARCHAR(100), IN p_cd_usuario INT)
BEGIN
  INSERT INTO tb_tipo_anexo (ds_tipo_anexo) VALUES (p_descricao);
  SELECT LAST_INSERT_ID() AS cd_tipo_anexo;
END$$

CREATE OR REPLACE PROCEDURE pr_tipo_anexo_altera(IN p_codigo INT, IN p_descricao VARCHAR(100), IN p_cd_usuario INT)
BEGIN
  UPDATE tb_tipo_anexo SET ds_tipo_anexo = p_descricao WHERE cd_tipo_anexo = p_codigo;
END$$

CREATE OR REPLACE PROCEDURE pr_tipo_anexo_exclui(IN p_codigo INT, IN p_cd_usuario INT)
BEGIN
  DELETE FROM tb_tipo_anexo WHERE cd_tipo_anexo = p_codigo;
END$$


-- clsDominioBase(Tipodominio) for tb_tipo_cliente (tabelas.comercial.sql; the others in comercial.sql).
CREATE OR REPLACE PROCEDURE pr_tipo_cliente_seleciona_nome_exato(IN p_codigo INT, IN p_descricao VARCHAR(100),
  IN p_fg_nome_exato TINYINT(1), IN p_cd_projeto_solicitacao INT)
BEGIN
  SELECT t.cd_tipo_cliente, t.ds_tipo_cliente FROM tb_tipo_cliente t
  WHERE (p_codigo IS NULL OR t.cd_tipo_cliente <> p_codigo)
    AND (p_descricao IS NULL OR IF(IFNULL(p_fg_nome_exato, 0) = 1, t.ds_tipo_cliente = p_descricao,
                                   t.ds_tipo_cliente LIKE CONCAT(p_descricao, '%')))
  ORDER BY t.ds_tipo_cliente;
END$$


-- clsDominioBase(Tipodominio) for tb_tipo_documento (tabelas.pagar.sql; the others in pagar.sql).
CREATE OR REPLACE PROCEDURE pr_tipo_documento_seleciona_nome_exato(IN p_codigo INT, IN p_descricao VARCHAR(100),
  IN p_fg_nome_exato TINYINT(1), IN p_cd_projeto_solicitacao INT)
BEGIN
  SELECT t.cd_tipo_documento, t.ds_tipo_documento FROM tb_tipo_documento t
  WHERE (p_codigo IS NULL OR t.cd_tipo_documento <> p_codigo)
    AND (p_descricao IS NULL OR IF(IFNULL(p_fg_nome_exato, 0) = 1, t.ds_tipo_documento = p_descricao,
                                   t.ds_tipo_documento LIKE CONCAT(p_descricao, '%')))
  ORDER BY t.ds_tipo_documento;
END$$


-- clsDominioBase(Tipodominio) for tb_tipo_endereco (tabelas.sistema.sql).
CREATE OR REPLACE PROCEDURE pr_tipo_endereco_seleciona(IN p_codigo INT, IN p_descricao VARCHAR(50))
BEGIN
  SELECT t.cd_tipo_endereco, t.ds_tipo_endereco FROM tb_tipo_endereco t
  WHERE (p_codigo IS NULL OR t.cd_tipo_endereco = p_codigo)
    AND (p_descricao IS NULL OR t.ds_tipo_endereco LIKE CONCAT(p_descricao, '%'))
  ORDER BY t.ds_tipo_endereco;
END$$

CREATE OR REPLACE PROCEDURE pr_tipo_endereco_seleciona_paginada(IN p_codigo INT, IN p_descricao VARCHAR(50), IN p_page INT,
  IN p_pagecount INT, IN p_sortexpression VARCHAR(100))
BEGIN
  DECLARE v_tamanho INT DEFAULT IFNULL(NULLIF(p_pagecount, 0), 1000000);
  DECLARE v_inicio INT DEFAULT (GREATEST(IFNULL(p_page, 1), 1) - 1) * v_tamanho;
  DECLARE v_codigo TINYINT(1) DEFAULT IFNULL(p_sortexpression LIKE 'cd%', 0);
  DECLARE v_desc TINYINT(1) DEFAULT IFNULL(TRIM(p_sortexpression) LIKE '% desc', 0);
  SELECT t.cd_tipo_endereco, t.ds_tipo_endereco FROM tb_tipo_endereco t
  WHERE (p_codigo IS NULL OR t.cd_tipo_endereco = p_codigo)
    AND (p_descricao IS NULL OR t.ds_tipo_endereco LIKE CONCAT(p_descricao, '%'))
  ORDER BY CASE WHEN v_codigo = 1 AND v_desc = 0 THEN t.cd_tipo_endereco END,
    CASE WHEN v_codigo = 1 AND v_desc = 1 THEN t.cd_tipo_endereco END DESC,
    CASE WHEN v_codigo = 0 AND v_desc = 0 THEN t.ds_tipo_endereco END,
    CASE WHEN v_codigo = 0 AND v_desc = 1 THEN t.ds_tipo_endereco END DESC
  LIMIT v_inicio, v_tamanho;
  SELECT CAST(COUNT(*) AS INT) AS nr_total FROM tb_tipo_endereco t
  WHERE (p_codigo IS NULL OR t.cd_tipo_endereco = p_codigo)
    AND (p_descricao IS NULL OR t.ds_tipo_endereco LIKE CONCAT(p_descricao, '%'));
END$$

CREATE OR REPLACE PROCEDURE pr_tipo_endereco_seleciona_nome_exato(IN p_codigo INT, IN p_descricao VARCHAR(50),
  IN p_fg_nome_exato TINYINT(1), IN p_cd_projeto_solicitacao INT)
BEGIN
  SELECT t.cd_tipo_endereco, t.ds_tipo_endereco FROM tb_tipo_endereco t
  WHERE (p_codigo IS NULL OR t.cd_tipo_endereco <> p_codigo)
    AND (p_descricao IS NULL OR IF(IFNULL(p_fg_nome_exato, 0) = 1, t.ds_tipo_endereco = p_descricao,
                                   t.ds_tipo_endereco LIKE CONCAT(p_descricao, '%')))
  ORDER BY t.ds_tipo_endereco;
END$$

-- The code is the next after the highest (the table's codes are given, not counted).
CREATE OR REPLACE PROCEDURE pr_tipo_endereco_inclui(IN p_descricao VARCHAR(50), IN p_cd_usuario INT)
BEGIN
  DECLARE v_cd INT;
  SELECT COALESCE(MAX(t.cd_tipo_endereco) + 1, 1) INTO v_cd FROM tb_tipo_endereco t;
  INSERT INTO tb_tipo_endereco (cd_tipo_endereco, ds_tipo_endereco) VALUES (v_cd, p_descricao);
  SELECT v_cd AS cd_tipo_endereco;
END$$

CREATE OR REPLACE PROCEDURE pr_tipo_endereco_altera(IN p_codigo INT, IN p_descricao VARCHAR(50), IN p_cd_usuario INT)
BEGIN
  UPDATE tb_tipo_endereco SET ds_tipo_endereco = p_descricao WHERE cd_tipo_endereco = p_codigo;
END$$

CREATE OR REPLACE PROCEDURE pr_tipo_endereco_exclui(IN p_codigo INT, IN p_cd_usuario INT)
BEGIN
  DELETE FROM tb_tipo_endereco WHERE cd_tipo_endereco = p_codigo;
END$$


-- clsDominioBase(Tipodominio) for tb_tipo_produto (tabelas.vendas.sql; pr_tipo_produto_seleciona in vendas.sql).
CREATE OR REPLACE PROCEDURE pr_tipo_produto_seleciona_paginada(IN p_codigo INT, IN p_descricao VARCHAR(100), IN p_page INT,
  IN p_pagecount INT, IN p_sortexpression VARCHAR(100))
BEGIN
  DECLARE v_tamanho INT DEFAULT IFNULL(NULLIF(p_pagecount, 0), 1000000);
  DECLARE v_inicio INT DEFAULT (GREATEST(IFNULL(p_page, 1), 1) - 1) * v_tamanho;
  DECLARE v_codigo TINYINT(1) DEFAULT IFNULL(p_sortexpression LIKE 'cd%', 0);
  DECLARE v_desc TINYINT(1) DEFAULT IFNULL(TRIM(p_sortexpression) LIKE '% desc', 0);
  SELECT t.cd_tipo_produto, t.ds_tipo_produto FROM tb_tipo_produto t
  WHERE (p_codigo IS NULL OR t.cd_tipo_produto = p_codigo)
    AND (p_descricao IS NULL OR t.ds_tipo_produto LIKE CONCAT(p_descricao, '%'))
  ORDER BY CASE WHEN v_codigo = 1 AND v_desc = 0 THEN t.cd_tipo_produto END,
    CASE WHEN v_codigo = 1 AND v_desc = 1 THEN t.cd_tipo_produto END DESC,
    CASE WHEN v_codigo = 0 AND v_desc = 0 THEN t.ds_tipo_produto END,
    CASE WHEN v_codigo = 0 AND v_desc = 1 THEN t.ds_tipo_produto END DESC
  LIMIT v_inicio, v_tamanho;
  SELECT CAST(COUNT(*) AS INT) AS nr_total FROM tb_tipo_produto t
  WHERE (p_codigo IS NULL OR t.cd_tipo_produto = p_codigo)
    AND (p_descricao IS NULL OR t.ds_tipo_produto LIKE CONCAT(p_descricao, '%'));
END$$

CREATE OR REPLACE PROCEDURE pr_tipo_produto_seleciona_nome_exato(IN p_codigo INT, IN p_descricao VARCHAR(100),
  IN p_fg_nome_exato TINYINT(1), IN p_cd_projeto_solicitacao INT)
BEGIN
  SELECT t.cd_tipo_produto, t.ds_tipo_produto FROM tb_tipo_produto t
  WHERE (p_codigo IS NULL OR t.cd_tipo_produto <> p_codigo)
    AND (p_descricao IS NULL OR IF(IFNULL(p_fg_nome_exato, 0) = 1, t.ds_tipo_produto = p_descricao,
                                   t.ds_tipo_produto LIKE CONCAT(p_descricao, '%')))
  ORDER BY t.ds_tipo_produto;
END$$

CREATE OR REPLACE PROCEDURE pr_tipo_produto_inclui(IN p_descricao VARCHAR(100), IN p_cd_usuario INT)
BEGIN
  INSERT INTO tb_tipo_produto (ds_tipo_produto) VALUES (p_descricao);
  SELECT LAST_INSERT_ID() AS cd_tipo_produto;
END$$

CREATE OR REPLACE PROCEDURE pr_tipo_produto_altera(IN p_codigo INT, IN p_descricao VARCHAR(100), IN p_cd_usuario INT)
BEGIN
  UPDATE tb_tipo_produto SET ds_tipo_produto = p_descricao WHERE cd_tipo_produto = p_codigo;
END$$

CREATE OR REPLACE PROCEDURE pr_tipo_produto_exclui(IN p_codigo INT, IN p_cd_usuario INT)
BEGIN
  DELETE FROM tb_tipo_produto WHERE cd_tipo_produto = p_codigo;
END$$


-- clsDominioBase(Tipodominio) for tb_tipo_telefone (tabelas.sistema.sql).
CREATE OR REPLACE PROCEDURE pr_tipo_telefone_seleciona(IN p_codigo INT, IN p_descricao VARCHAR(50))
BEGIN
  SELECT t.cd_tipo_telefone, t.ds_tipo_telefone FROM tb_tipo_telefone t
  WHERE (p_codigo IS NULL OR t.cd_tipo_telefone = p_codigo)
    AND (p_descricao IS NULL OR t.ds_tipo_telefone LIKE CONCAT(p_descricao, '%'))
  ORDER BY t.ds_tipo_telefone;
END$$

CREATE OR REPLACE PROCEDURE pr_tipo_telefone_seleciona_paginada(IN p_codigo INT, IN p_descricao VARCHAR(50), IN p_page INT,
  IN p_pagecount INT, IN p_sortexpression VARCHAR(100))
BEGIN
  DECLARE v_tamanho INT DEFAULT IFNULL(NULLIF(p_pagecount, 0), 1000000);
  DECLARE v_inicio INT DEFAULT (GREATEST(IFNULL(p_page, 1), 1) - 1) * v_tamanho;
  DECLARE v_codigo TINYINT(1) DEFAULT IFNULL(p_sortexpression LIKE 'cd%', 0);
  DECLARE v_desc TINYINT(1) DEFAULT IFNULL(TRIM(p_sortexpression) LIKE '% desc', 0);
  SELECT t.cd_tipo_telefone, t.ds_tipo_telefone FROM tb_tipo_telefone t
  WHERE (p_codigo IS NULL OR t.cd_tipo_telefone = p_codigo)
    AND (p_descricao IS NULL OR t.ds_tipo_telefone LIKE CONCAT(p_descricao, '%'))
  ORDER BY CASE WHEN v_codigo = 1 AND v_desc = 0 THEN t.cd_tipo_telefone END,
    CASE WHEN v_codigo = 1 AND v_desc = 1 THEN t.cd_tipo_telefone END DESC,
    CASE WHEN v_codigo = 0 AND v_desc = 0 THEN t.ds_tipo_telefone END,
    CASE WHEN v_codigo = 0 AND v_desc = 1 THEN t.ds_tipo_telefone END DESC
  LIMIT v_inicio, v_tamanho;
  SELECT CAST(COUNT(*) AS INT) AS nr_total FROM tb_tipo_telefone t
  WHERE (p_codigo IS NULL OR t.cd_tipo_telefone = p_codigo)
    AND (p_descricao IS NULL OR t.ds_tipo_telefone LIKE CONCAT(p_descricao, '%'));
END$$

CREATE OR REPLACE PROCEDURE pr_tipo_telefone_seleciona_nome_exato(IN p_codigo INT, IN p_descricao VARCHAR(50),
  IN p_fg_nome_exato TINYINT(1), IN p_cd_projeto_solicitacao INT)
BEGIN
  SELECT t.cd_tipo_telefone, t.ds_tipo_telefone FROM tb_tipo_telefone t
  WHERE (p_codigo IS NULL OR t.cd_tipo_telefone <> p_codigo)
    AND (p_descricao IS NULL OR IF(IFNULL(p_fg_nome_exato, 0) = 1, t.ds_tipo_telefone = p_descricao,
                                   t.ds_tipo_telefone LIKE CONCAT(p_descricao, '%')))
  ORDER BY t.ds_tipo_telefone;
END$$

-- The code is the next after the highest (the table's codes are given, not counted).
CREATE OR REPLACE PROCEDURE pr_tipo_telefone_inclui(IN p_descricao VARCHAR(50), IN p_cd_usuario INT)
BEGIN
  DECLARE v_cd INT;
  SELECT COALESCE(MAX(t.cd_tipo_telefone) + 1, 1) INTO v_cd FROM tb_tipo_telefone t;
  INSERT INTO tb_tipo_telefone (cd_tipo_telefone, ds_tipo_telefone) VALUES (v_cd, p_descricao);
  SELECT v_cd AS cd_tipo_telefone;
END$$

CREATE OR REPLACE PROCEDURE pr_tipo_telefone_altera(IN p_codigo INT, IN p_descricao VARCHAR(50), IN p_cd_usuario INT)
BEGIN
  UPDATE tb_tipo_telefone SET ds_tipo_telefone = p_descricao WHERE cd_tipo_telefone = p_codigo;
END$$

CREATE OR REPLACE PROCEDURE pr_tipo_telefone_exclui(IN p_codigo INT, IN p_cd_usuario INT)
BEGIN
  DELETE FROM tb_tipo_telefone WHERE cd_tipo_telefone = p_codigo;
END$$


-- clsDominioBase(Tipodominio) for tb_unidade_medida (tabelas.vendas.sql; pr_unidade_medida_seleciona in vendas.sql).
CREATE OR REPLACE PROCEDURE pr_unidade_medida_seleciona_paginada(IN p_codigo INT, IN p_descricao VARCHAR(50), IN p_page INT,
  IN p_pagecount INT, IN p_sortexpression VARCHAR(100))
BEGIN
  DECLARE v_tamanho INT DEFAULT IFNULL(NULLIF(p_pagecount, 0), 1000000);
  DECLARE v_inicio INT DEFAULT (GREATEST(IFNULL(p_page, 1), 1) - 1) * v_tamanho;
  DECLARE v_codigo TINYINT(1) DEFAULT IFNULL(p_sortexpression LIKE 'cd%', 0);
  DECLARE v_desc TINYINT(1) DEFAULT IFNULL(TRIM(p_sortexpression) LIKE '% desc', 0);
  SELECT t.cd_unidade_medida, t.ds_unidade_medida FROM tb_unidade_medida t
  WHERE (p_codigo IS NULL OR t.cd_unidade_medida = p_codigo)
    AND (p_descricao IS NULL OR t.ds_unidade_medida LIKE CONCAT(p_descricao, '%'))
  ORDER BY CASE WHEN v_codigo = 1 AND v_desc = 0 THEN t.cd_unidade_medida END,
    CASE WHEN v_codigo = 1 AND v_desc = 1 THEN t.cd_unidade_medida END DESC,
    CASE WHEN v_codigo = 0 AND v_desc = 0 THEN t.ds_unidade_medida END,
    CASE WHEN v_codigo = 0 AND v_desc = 1 THEN t.ds_unidade_medida END DESC
  LIMIT v_inicio, v_tamanho;
  SELECT CAST(COUNT(*) AS INT) AS nr_total FROM tb_unidade_medida t
  WHERE (p_codigo IS NULL OR t.cd_unidade_medida = p_codigo)
    AND (p_descricao IS NULL OR t.ds_unidade_medida LIKE CONCAT(p_descricao, '%'));
END$$

CREATE OR REPLACE PROCEDURE pr_unidade_medida_seleciona_nome_exato(IN p_codigo INT, IN p_descricao VARCHAR(50),
  IN p_fg_nome_exato TINYINT(1), IN p_cd_projeto_solicitacao INT)
BEGIN
  SELECT t.cd_unidade_medida, t.ds_unidade_medida FROM tb_unidade_medida t
  WHERE (p_codigo IS NULL OR t.cd_unidade_medida <> p_codigo)
    AND (p_descricao IS NULL OR IF(IFNULL(p_fg_nome_exato, 0) = 1, t.ds_unidade_medida = p_descricao,
                                   t.ds_unidade_medida LIKE CONCAT(p_descricao, '%')))
  ORDER BY t.ds_unidade_medida;
END$$

CREATE OR REPLACE PROCEDURE pr_unidade_medida_inclui(IN p_descricao VARCHAR(50), IN p_cd_usuario INT)
BEGIN
  INSERT INTO tb_unidade_medida (ds_unidade_medida) VALUES (p_descricao);
  SELECT LAST_INSERT_ID() AS cd_unidade_medida;
END$$

CREATE OR REPLACE PROCEDURE pr_unidade_medida_altera(IN p_codigo INT, IN p_descricao VARCHAR(50), IN p_cd_usuario INT)
BEGIN
  UPDATE tb_unidade_medida SET ds_unidade_medida = p_descricao WHERE cd_unidade_medida = p_codigo;
END$$

CREATE OR REPLACE PROCEDURE pr_unidade_medida_exclui(IN p_codigo INT, IN p_cd_usuario INT)
BEGIN
  DELETE FROM tb_unidade_medida WHERE cd_unidade_medida = p_codigo;
END$$

-- clsDominioBase(Tipodominio.UF) for tb_uf (tabelas.dominio.sql). The number that clsDominioBase's Codigo carries is
-- the state's nr_codigo_ibge; a description filters by the two-letter code (clsNotaFiscalEletronica sets Descricao
-- to "SP" and reads the first row: that state comes first) or by the name's start.
CREATE OR REPLACE PROCEDURE pr_uf_seleciona(IN p_codigo INT, IN p_descricao VARCHAR(50))
BEGIN
  SELECT t.cd_uf, t.nr_codigo_ibge, t.ds_uf, t.ds_web_service_consulta, t.ds_web_service_consulta_cadastro FROM tb_uf t
  WHERE (p_codigo IS NULL OR t.nr_codigo_ibge = p_codigo)
    AND (p_descricao IS NULL OR t.cd_uf = p_descricao OR t.ds_uf LIKE CONCAT(p_descricao, '%'))
  ORDER BY t.cd_uf = IFNULL(p_descricao, '') DESC, t.cd_uf;
END$$

CREATE OR REPLACE PROCEDURE pr_uf_seleciona_paginada(IN p_codigo INT, IN p_descricao VARCHAR(50), IN p_page INT,
  IN p_pagecount INT, IN p_sortexpression VARCHAR(100))
BEGIN
  DECLARE v_tamanho INT DEFAULT IFNULL(NULLIF(p_pagecount, 0), 1000000);
  DECLARE v_inicio INT DEFAULT (GREATEST(IFNULL(p_page, 1), 1) - 1) * v_tamanho;
  DECLARE v_codigo TINYINT(1) DEFAULT IFNULL(p_sortexpression LIKE 'cd%', 0);
  DECLARE v_desc TINYINT(1) DEFAULT IFNULL(TRIM(p_sortexpression) LIKE '% desc', 0);
  SELECT t.cd_uf, t.nr_codigo_ibge, t.ds_uf, t.ds_web_service_consulta, t.ds_web_service_consulta_cadastro FROM tb_uf t
  WHERE (p_codigo IS NULL OR t.nr_codigo_ibge = p_codigo)
    AND (p_descricao IS NULL OR t.cd_uf = p_descricao OR t.ds_uf LIKE CONCAT(p_descricao, '%'))
  ORDER BY CASE WHEN v_codigo = 1 AND v_desc = 0 THEN t.cd_uf END,
    CASE WHEN v_codigo = 1 AND v_desc = 1 THEN t.cd_uf END DESC,
    CASE WHEN v_codigo = 0 AND v_desc = 0 THEN t.ds_uf END,
    CASE WHEN v_codigo = 0 AND v_desc = 1 THEN t.ds_uf END DESC
  LIMIT v_inicio, v_tamanho;
  SELECT CAST(COUNT(*) AS INT) AS nr_total FROM tb_uf t
  WHERE (p_codigo IS NULL OR t.nr_codigo_ibge = p_codigo)
    AND (p_descricao IS NULL OR t.cd_uf = p_descricao OR t.ds_uf LIKE CONCAT(p_descricao, '%'));
END$$

CREATE OR REPLACE PROCEDURE pr_uf_seleciona_nome_exato(IN p_codigo INT, IN p_descricao VARCHAR(50),
  IN p_fg_nome_exato TINYINT(1), IN p_cd_projeto_solicitacao INT)
BEGIN
  SELECT t.cd_uf, t.nr_codigo_ibge, t.ds_uf FROM tb_uf t
  WHERE (p_codigo IS NULL OR t.nr_codigo_ibge <> p_codigo)
    AND (p_descricao IS NULL OR t.cd_uf = p_descricao
         OR IF(IFNULL(p_fg_nome_exato, 0) = 1, t.ds_uf = p_descricao, t.ds_uf LIKE CONCAT(p_descricao, '%')))
  ORDER BY t.ds_uf;
END$$

-- A state added by its name alone takes the name's first two letters as its two-letter code.
CREATE OR REPLACE PROCEDURE pr_uf_inclui(IN p_descricao VARCHAR(50), IN p_cd_usuario INT)
BEGIN
  INSERT INTO tb_uf (cd_uf, ds_uf, cd_usuario_inclusao) VALUES (UPPER(LEFT(p_descricao, 2)), p_descricao, p_cd_usuario);
  SELECT LAST_INSERT_ID() AS nr_codigo_ibge;
END$$

CREATE OR REPLACE PROCEDURE pr_uf_altera(IN p_codigo INT, IN p_descricao VARCHAR(50), IN p_cd_usuario INT)
BEGIN
  UPDATE tb_uf SET ds_uf = p_descricao WHERE nr_codigo_ibge = p_codigo;
END$$

CREATE OR REPLACE PROCEDURE pr_uf_exclui(IN p_codigo INT, IN p_cd_usuario INT)
BEGIN
  DELETE FROM tb_uf WHERE nr_codigo_ibge = p_codigo;
END$$

-- clsDominioBase.PesquisarEmpresaIntercompanyDestino: the group's other companies (tb_empresa_grupo), this one being
-- the company of the settings (tb_configuracao_2.cd_empresa_admin).
CREATE OR REPLACE PROCEDURE pr_empresa_intercompany_destino_seleciona()
BEGIN
  SELECT g.nm_empresa AS ds_empresa, g.cd_empresa_admin FROM tb_empresa_grupo g
  WHERE g.cd_empresa_admin <> IFNULL((SELECT c.cd_empresa_admin FROM tb_configuracao_2 c WHERE c.cd_configuracao_2 = 1), -1)
  ORDER BY g.nm_empresa;
END$$
DELIMITER ;
