-- Company database procedures of pricing and commercial rules (COM6), quotes, proposals, offers, bids, contracts and
-- forecasts (COM7), service quotes and orders (COM8), purchasing (COM9), customer service (COM13), the time clock
-- (COM14) and the go-live run (COM15). XML from GerarXml is read with fn_xml_valor (comercial.sql).
DELIMITER $$

-- ---------------------------------------------------------------------------------------------------------------
-- clsCadBandeira
-- ---------------------------------------------------------------------------------------------------------------
CREATE OR REPLACE PROCEDURE pr_bandeira_inclui(IN p_ds_bandeira VARCHAR(100), IN p_cd_usuario INT)
BEGIN
  INSERT INTO tb_bandeira (ds_bandeira, cd_usuario_inclusao) VALUES (p_ds_bandeira, p_cd_usuario);
  SELECT LAST_INSERT_ID() AS cd_bandeira;
END$$

CREATE OR REPLACE PROCEDURE pr_bandeira_altera(IN p_cd_bandeira INT, IN p_ds_bandeira VARCHAR(100), IN p_cd_usuario INT)
BEGIN
  UPDATE tb_bandeira SET ds_bandeira = p_ds_bandeira WHERE cd_bandeira = p_cd_bandeira;
END$$

CREATE OR REPLACE PROCEDURE pr_bandeira_exclui(IN p_cd_bandeira INT, IN p_cd_usuario INT)
BEGIN
  DELETE FROM tb_bandeira WHERE cd_bandeira = p_cd_bandeira;
END$$

CREATE OR REPLACE PROCEDURE pr_bandeira_seleciona(IN p_cd_bandeira INT, IN p_ds_bandeira VARCHAR(100))
BEGIN
  SELECT b.cd_bandeira, b.ds_bandeira FROM tb_bandeira b
  WHERE (p_cd_bandeira IS NULL OR b.cd_bandeira = p_cd_bandeira)
    AND (p_ds_bandeira IS NULL OR b.ds_bandeira LIKE CONCAT('%', p_ds_bandeira, '%'))
  ORDER BY b.ds_bandeira;
END$$

CREATE OR REPLACE PROCEDURE pr_bandeira_seleciona_paginada(IN p_ds_bandeira VARCHAR(100), IN p_page INT, IN p_pagecount INT,
  IN p_sortexpression VARCHAR(100))
BEGIN
  DECLARE v_tamanho INT DEFAULT IFNULL(NULLIF(p_pagecount, 0), 1000000);
  DECLARE v_inicio INT DEFAULT (GREATEST(IFNULL(p_page, 1), 1) - 1) * v_tamanho;
  SELECT b.cd_bandeira, b.ds_bandeira FROM tb_bandeira b
  WHERE p_ds_bandeira IS NULL OR b.ds_bandeira LIKE CONCAT('%', p_ds_bandeira, '%')
  ORDER BY b.ds_bandeira LIMIT v_inicio, v_tamanho;
  SELECT CAST(COUNT(*) AS INT) AS nr_total FROM tb_bandeira b
  WHERE p_ds_bandeira IS NULL OR b.ds_bandeira LIKE CONCAT('%', p_ds_bandeira, '%');
END$$

-- ---------------------------------------------------------------------------------------------------------------
-- clsTabelaPreco: a table is picked by its keys (customer, region, customer type, promotion, banner, supplier);
-- keys not given are NULL in its rows. Category, sub-category, type and brand are not product columns here, so
-- those slots are not filters.
-- ---------------------------------------------------------------------------------------------------------------
CREATE OR REPLACE PROCEDURE pr_tabela_preco_seleciona(IN p_cd_cliente INT, IN p_cd_regiao INT, IN p_cd_tipo_cliente INT,
  IN p_cd_promocao INT, IN p_cd_bandeira INT, IN p_ds_produto VARCHAR(200), IN p_cd_categoria_produto INT,
  IN p_cd_benchmark INT, IN p_cd_tipo_produto INT, IN p_cd_marca INT, IN p_cd_fornecedor INT, IN p_cd_produto INT)
BEGIN
  SELECT p.cd_produto, p.nr_codigo_produto, p.ds_produto, p.vlr_preco_venda, t.vlr_preco, t.ds_observacao,
         t.vlr_preco_a_vista, t.vlr_preco_individual, t.vlr_preco_minimo, t.nr_perc_comissao
    FROM tb_produto p
    LEFT JOIN tb_tabela_preco t ON t.cd_produto = p.cd_produto AND t.cd_cliente <=> p_cd_cliente
     AND t.cd_regiao <=> p_cd_regiao AND t.cd_tipo_cliente <=> p_cd_tipo_cliente AND t.cd_promocao <=> p_cd_promocao
     AND t.cd_bandeira <=> p_cd_bandeira AND t.cd_fornecedor <=> p_cd_fornecedor
   WHERE IFNULL(p.fg_ativo, 1) = 1
     AND (p_cd_produto IS NULL OR p.cd_produto = p_cd_produto)
     AND (p_ds_produto IS NULL OR p.ds_produto LIKE CONCAT('%', p_ds_produto, '%'))
   ORDER BY p.ds_produto;
END$$

-- The rows sent replace the table's prices of their products; a row without a price leaves the product out.
CREATE OR REPLACE PROCEDURE pr_tabela_preco_atualiza(IN p_cd_cliente INT, IN p_cd_regiao INT, IN p_cd_tipo_cliente INT,
  IN p_cd_promocao INT, IN p_xml LONGTEXT, IN p_cd_usuario INT, IN p_cd_bandeira INT, IN p_nr_perc_comissao DECIMAL(18,4),
  IN p_cd_fornecedor INT)
BEGIN
  DECLARE i INT DEFAULT 1;
  DECLARE n INT DEFAULT ExtractValue(p_xml, 'count(/xml/tabela_preco/item)');
  DECLARE l VARCHAR(100);
  DECLARE v_cd_produto INT;
  WHILE i <= n DO
    SET l = CONCAT('/xml/tabela_preco/item[', i, ']/@');
    SET v_cd_produto = fn_xml_valor(p_xml, CONCAT(l, 'cd_produto'));
    DELETE FROM tb_tabela_preco WHERE cd_produto = v_cd_produto AND cd_cliente <=> p_cd_cliente AND cd_regiao <=> p_cd_regiao
      AND cd_tipo_cliente <=> p_cd_tipo_cliente AND cd_promocao <=> p_cd_promocao AND cd_bandeira <=> p_cd_bandeira
      AND cd_fornecedor <=> p_cd_fornecedor;
    IF fn_xml_valor(p_xml, CONCAT(l, 'vlr_preco')) IS NOT NULL THEN
      INSERT INTO tb_tabela_preco (cd_cliente, cd_regiao, cd_tipo_cliente, cd_promocao, cd_bandeira, cd_fornecedor, cd_produto,
        vlr_preco, ds_observacao, vlr_preco_a_vista, vlr_preco_individual, vlr_preco_minimo, nr_perc_comissao, cd_usuario_alteracao)
      VALUES (p_cd_cliente, p_cd_regiao, p_cd_tipo_cliente, p_cd_promocao, p_cd_bandeira, p_cd_fornecedor, v_cd_produto,
        fn_xml_valor(p_xml, CONCAT(l, 'vlr_preco')), fn_xml_valor(p_xml, CONCAT(l, 'ds_observacao')),
        fn_xml_valor(p_xml, CONCAT(l, 'vlr_preco_a_vista')), fn_xml_valor(p_xml, CONCAT(l, 'vlr_preco_individual')),
        fn_xml_valor(p_xml, CONCAT(l, 'vlr_preco_minimo')), p_nr_perc_comissao, p_cd_usuario);
    END IF;
    SET i = i + 1;
  END WHILE;
END$$

-- The priced rows of one table with the name of its key. Region and customer-type tables also give the product's
-- own code (codigo_interno), as their CSV header names it.
CREATE OR REPLACE PROCEDURE pr_tabela_preco_gera_arquivo_seleciona(IN p_cd_cliente INT, IN p_cd_regiao INT,
  IN p_cd_tipo_cliente INT, IN p_cd_promocao INT, IN p_cd_bandeira INT, IN p_cd_fornecedor INT)
BEGIN
  DROP TEMPORARY TABLE IF EXISTS tmp_tabela_preco;
  CREATE TEMPORARY TABLE tmp_tabela_preco AS
  SELECT t.cd_cliente, c.ds_razao_social, t.cd_regiao, r.ds_regiao, t.cd_tipo_cliente, tc.ds_tipo_cliente, t.cd_promocao,
         pr.ds_promocao, t.cd_bandeira, b.ds_bandeira, t.cd_fornecedor, f.ds_razao_social AS ds_razao_social_fornecedor,
         t.cd_produto, p.nr_codigo_produto AS codigo_interno, p.ds_produto, t.vlr_preco, t.vlr_preco_a_vista,
         t.vlr_preco_individual, t.vlr_preco_minimo
    FROM tb_tabela_preco t JOIN tb_produto p ON p.cd_produto = t.cd_produto
    LEFT JOIN tb_cliente c ON c.cd_cliente = t.cd_cliente
    LEFT JOIN tb_regiao r ON r.cd_regiao = t.cd_regiao
    LEFT JOIN tb_tipo_cliente tc ON tc.cd_tipo_cliente = t.cd_tipo_cliente
    LEFT JOIN tb_promocao pr ON pr.cd_promocao = t.cd_promocao
    LEFT JOIN tb_bandeira b ON b.cd_bandeira = t.cd_bandeira
    LEFT JOIN tb_fornecedor f ON f.cd_fornecedor = t.cd_fornecedor
   WHERE t.cd_cliente <=> p_cd_cliente AND t.cd_regiao <=> p_cd_regiao AND t.cd_tipo_cliente <=> p_cd_tipo_cliente
     AND t.cd_promocao <=> p_cd_promocao AND t.cd_bandeira <=> p_cd_bandeira AND t.cd_fornecedor <=> p_cd_fornecedor
   ORDER BY p.ds_produto;
  IF p_cd_cliente IS NULL AND (p_cd_regiao IS NOT NULL OR p_cd_tipo_cliente IS NOT NULL) THEN
    SELECT * FROM tmp_tabela_preco;
  ELSE
    SELECT cd_cliente, IFNULL(ds_razao_social, ds_razao_social_fornecedor) AS ds_razao_social, cd_regiao, ds_regiao,
           cd_tipo_cliente, ds_tipo_cliente, cd_promocao, ds_promocao, cd_bandeira, ds_bandeira, cd_fornecedor, cd_produto,
           ds_produto, vlr_preco, vlr_preco_a_vista, vlr_preco_individual, vlr_preco_minimo
      FROM tmp_tabela_preco;
  END IF;
END$$

-- ---------------------------------------------------------------------------------------------------------------
-- clsModeloComercial (xml/dados_modelo_comercial/dado_modelo_comercial, point exceptions in excecoes/*)
-- ---------------------------------------------------------------------------------------------------------------
CREATE OR REPLACE PROCEDURE pr_modelo_comercial_grava(IN p_xml LONGTEXT, INOUT p_cd INT)
BEGIN
  DECLARE d VARCHAR(80) DEFAULT '/xml/dados_modelo_comercial/dado_modelo_comercial/@';
  DECLARE l VARCHAR(200);
  DECLARE i INT DEFAULT 1;
  DECLARE n INT DEFAULT ExtractValue(p_xml, 'count(/xml/dados_modelo_comercial/dado_modelo_comercial/excecoes/excecao)');
  IF p_cd IS NULL THEN
    INSERT INTO tb_modelo_comercial (ds_modelo_comercial) VALUES (NULL);
    SET p_cd = LAST_INSERT_ID();
  END IF;
  UPDATE tb_modelo_comercial m SET
    m.nr_codigo_modelo_comercial = fn_xml_valor(p_xml, CONCAT(d, 'nr_codigo_modelo_comercial')),
    m.ds_modelo_comercial = fn_xml_valor(p_xml, CONCAT(d, 'ds_modelo_comercial')),
    m.cd_tipo_cliente = fn_xml_valor(p_xml, CONCAT(d, 'cd_tipo_cliente')),
    m.nr_percentual_desconto = fn_xml_valor(p_xml, CONCAT(d, 'nr_percentual_desconto')),
    m.fg_inclui_produto_padrao_primeira_venda = IFNULL(fn_xml_valor(p_xml, CONCAT(d, 'fg_inclui_produto_padrao_primeira_venda')), 0),
    m.cd_produto_padrao_primeira_venda = fn_xml_valor(p_xml, CONCAT(d, 'cd_produto_padrao_primeira_venda')),
    m.nr_quantidade_maxima_pedido_venda_por_dia = fn_xml_valor(p_xml, CONCAT(d, 'nr_quantidade_maxima_pedido_venda_por_dia')),
    m.nr_quantidade_minima_pontos_por_dia = fn_xml_valor(p_xml, CONCAT(d, 'nr_quantidade_minima_pontos_por_dia')),
    m.nr_quantidade_maxima_pontos_por_dia = fn_xml_valor(p_xml, CONCAT(d, 'nr_quantidade_maxima_pontos_por_dia')),
    m.fg_ativo = IFNULL(fn_xml_valor(p_xml, CONCAT(d, 'fg_ativo')), 0),
    m.nr_quantidade_maxima_produtos_pedido = fn_xml_valor(p_xml, CONCAT(d, 'nr_quantidade_maxima_produtos_pedido')),
    m.nr_quantidade_minimo_produtos_pedido = fn_xml_valor(p_xml, CONCAT(d, 'nr_quantidade_minimo_produtos_pedido'))
  WHERE m.cd_modelo_comercial = p_cd;
  DELETE FROM tb_modelo_comercial_excecao_pontuacao WHERE cd_modelo_comercial = p_cd;
  WHILE i <= n DO
    SET l = CONCAT('/xml/dados_modelo_comercial/dado_modelo_comercial/excecoes[', i, ']/excecao/@');
    INSERT INTO tb_modelo_comercial_excecao_pontuacao (cd_modelo_comercial, cd_abrangencia, nr_codigo_abrangencia, ds_abrangencia,
      nr_quantidade_minima_pontos_por_dia, nr_quantidade_maxima_pontos_por_dia)
    VALUES (p_cd, fn_xml_valor(p_xml, CONCAT(l, 'cd_abrangencia')), fn_xml_valor(p_xml, CONCAT(l, 'nr_codigo_abrangencia')),
      fn_xml_valor(p_xml, CONCAT(l, 'ds_abrangencia')), fn_xml_valor(p_xml, CONCAT(l, 'nr_quantidade_minima_pontos_por_dia')),
      fn_xml_valor(p_xml, CONCAT(l, 'nr_quantidade_maxima_pontos_por_dia')));
    SET i = i + 1;
  END WHILE;
END$$

CREATE OR REPLACE PROCEDURE pr_modelo_comercial_inclui(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE v_cd INT DEFAULT NULL;
  CALL pr_modelo_comercial_grava(p_xml, v_cd);
  SELECT v_cd AS cd_modelo_comercial;
END$$

CREATE OR REPLACE PROCEDURE pr_modelo_comercial_altera(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE v_cd INT DEFAULT fn_xml_valor(p_xml, '/xml/dados_modelo_comercial/dado_modelo_comercial/@cd_modelo_comercial');
  CALL pr_modelo_comercial_grava(p_xml, v_cd);
END$$

CREATE OR REPLACE PROCEDURE pr_modelo_comercial_exclui(IN p_cd_modelo_comercial INT, IN p_cd_usuario INT)
BEGIN
  DELETE FROM tb_modelo_comercial_excecao_pontuacao WHERE cd_modelo_comercial = p_cd_modelo_comercial;
  DELETE FROM tb_modelo_comercial WHERE cd_modelo_comercial = p_cd_modelo_comercial;
END$$

-- Table: the model (every model without a code), with the orders its customer type placed; Table1: its exceptions.
CREATE OR REPLACE PROCEDURE pr_modelo_comercial_seleciona(IN p_cd_modelo_comercial INT)
BEGIN
  SELECT m.*, tc.ds_tipo_cliente,
         (SELECT CAST(COUNT(*) AS INT) FROM tb_pedido_venda pv WHERE pv.cd_tipo_cliente_modelo_comercial = m.cd_tipo_cliente) AS nr_quantidade_total_pedido_gerado,
         (SELECT CAST(COUNT(*) AS INT) FROM tb_pedido_venda pv WHERE pv.cd_tipo_cliente_modelo_comercial = m.cd_tipo_cliente
             AND DATE(pv.dt_inclusao) = CURDATE()) AS nr_quantidade_total_pedido_gerado_dia,
         (SELECT CAST(COUNT(*) AS INT) FROM tb_pedido_venda pv WHERE pv.cd_tipo_cliente_modelo_comercial = m.cd_tipo_cliente
             AND pv.dt_inclusao >= DATE_FORMAT(CURDATE(), '%Y-%m-01')) AS nr_quantidade_total_pedido_gerado_mes,
         (SELECT MIN(pv.cd_pedido_venda) FROM tb_pedido_venda pv WHERE pv.cd_tipo_cliente_modelo_comercial = m.cd_tipo_cliente) AS cd_primeiro_pedido_venda
    FROM tb_modelo_comercial m LEFT JOIN tb_tipo_cliente tc ON tc.cd_tipo_cliente = m.cd_tipo_cliente
   WHERE p_cd_modelo_comercial IS NULL OR m.cd_modelo_comercial = p_cd_modelo_comercial
   ORDER BY m.ds_modelo_comercial;
  SELECT e.cd_modelo_comercial, e.cd_abrangencia, e.nr_codigo_abrangencia, e.ds_abrangencia, e.nr_quantidade_minima_pontos_por_dia,
         e.nr_quantidade_maxima_pontos_por_dia
    FROM tb_modelo_comercial_excecao_pontuacao e WHERE e.cd_modelo_comercial = p_cd_modelo_comercial ORDER BY e.id_linha;
END$$

CREATE OR REPLACE PROCEDURE pr_modelo_comercial_seleciona_paginada(IN p_nr_codigo_modelo_comercial VARCHAR(50),
  IN p_ds_modelo_comercial VARCHAR(200), IN p_cd_tipo_cliente INT, IN p_fg_ativo TINYINT(1), IN p_pagesize INT, IN p_page INT,
  IN p_sortexpression VARCHAR(100))
BEGIN
  DECLARE v_tamanho INT DEFAULT IFNULL(NULLIF(p_pagesize, 0), 1000000);
  DECLARE v_inicio INT DEFAULT (GREATEST(IFNULL(p_page, 1), 1) - 1) * v_tamanho;
  DROP TEMPORARY TABLE IF EXISTS tmp_modelo_comercial;
  CREATE TEMPORARY TABLE tmp_modelo_comercial AS
  SELECT m.cd_modelo_comercial, m.nr_codigo_modelo_comercial, m.ds_modelo_comercial, m.cd_tipo_cliente, tc.ds_tipo_cliente,
         m.nr_percentual_desconto, m.fg_ativo
    FROM tb_modelo_comercial m LEFT JOIN tb_tipo_cliente tc ON tc.cd_tipo_cliente = m.cd_tipo_cliente
   WHERE (p_nr_codigo_modelo_comercial IS NULL OR m.nr_codigo_modelo_comercial = p_nr_codigo_modelo_comercial)
     AND (p_ds_modelo_comercial IS NULL OR m.ds_modelo_comercial LIKE CONCAT('%', p_ds_modelo_comercial, '%'))
     AND (p_cd_tipo_cliente IS NULL OR m.cd_tipo_cliente = p_cd_tipo_cliente)
     AND (p_fg_ativo IS NULL OR m.fg_ativo = p_fg_ativo);
  SELECT * FROM tmp_modelo_comercial ORDER BY ds_modelo_comercial LIMIT v_inicio, v_tamanho;
  SELECT CAST(COUNT(*) AS INT) AS nr_total FROM tmp_modelo_comercial;
END$$

-- ---------------------------------------------------------------------------------------------------------------
-- clsPoliticaEntrega (xml/dados_politica_entrega/dado_politica_entrega with regioes/regiao,
-- modelos_comerciais/modelo_comercial and fretes/frete)
-- ---------------------------------------------------------------------------------------------------------------
CREATE OR REPLACE PROCEDURE pr_politica_entrega_grava(IN p_xml LONGTEXT, INOUT p_cd INT)
BEGIN
  DECLARE d VARCHAR(80) DEFAULT '/xml/dados_politica_entrega/dado_politica_entrega';
  DECLARE l VARCHAR(200);
  DECLARE i INT DEFAULT 1;
  IF p_cd IS NULL THEN
    INSERT INTO tb_politica_entrega (ds_politica_entrega) VALUES (NULL);
    SET p_cd = LAST_INSERT_ID();
  END IF;
  UPDATE tb_politica_entrega p SET
    p.nr_codigo_politica_entrega = fn_xml_valor(p_xml, CONCAT(d, '/@nr_codigo_politica_entrega')),
    p.ds_politica_entrega = fn_xml_valor(p_xml, CONCAT(d, '/@ds_politica_entrega')),
    p.cd_transportadora = fn_xml_valor(p_xml, CONCAT(d, '/@cd_transportadora')),
    p.fg_frete = IFNULL(fn_xml_valor(p_xml, CONCAT(d, '/@fg_frete')), 0),
    p.nr_quantidade_dia_prazo_entrega = fn_xml_valor(p_xml, CONCAT(d, '/@nr_quantidade_dia_prazo_entrega')),
    p.fg_ativo = IFNULL(fn_xml_valor(p_xml, CONCAT(d, '/@fg_ativo')), 0),
    p.ind_tipo = fn_xml_valor(p_xml, CONCAT(d, '/@ind_tipo'))
  WHERE p.cd_politica_entrega = p_cd;
  DELETE FROM tb_politica_entrega_regiao WHERE cd_politica_entrega = p_cd;
  DELETE FROM tb_politica_entrega_modelo_comercial WHERE cd_politica_entrega = p_cd;
  DELETE FROM tb_politica_entrega_frete WHERE cd_politica_entrega = p_cd;
  WHILE i <= ExtractValue(p_xml, CONCAT('count(', d, '/regioes/regiao)')) DO
    INSERT INTO tb_politica_entrega_regiao (cd_politica_entrega, cd_regiao)
    VALUES (p_cd, fn_xml_valor(p_xml, CONCAT(d, '/regioes/regiao[', i, ']/@cd_regiao')));
    SET i = i + 1;
  END WHILE;
  SET i = 1;
  WHILE i <= ExtractValue(p_xml, CONCAT('count(', d, '/modelos_comerciais/modelo_comercial)')) DO
    INSERT INTO tb_politica_entrega_modelo_comercial (cd_politica_entrega, cd_modelo_comercial)
    VALUES (p_cd, fn_xml_valor(p_xml, CONCAT(d, '/modelos_comerciais/modelo_comercial[', i, ']/@cd_modelo_comercial')));
    SET i = i + 1;
  END WHILE;
  SET i = 1;
  WHILE i <= ExtractValue(p_xml, CONCAT('count(', d, '/fretes/frete)')) DO
    SET l = CONCAT(d, '/fretes/frete[', i, ']/@');
    INSERT INTO tb_politica_entrega_frete (cd_politica_entrega, nr_ordem, vlr_faixa_inicial, vlr_faixa_final, vlr_frete,
      vlr_faixa_inicial_qtde, vlr_faixa_final_qtde, vlr_frete_qtde)
    VALUES (p_cd, fn_xml_valor(p_xml, CONCAT(l, 'nr_ordem')), fn_xml_valor(p_xml, CONCAT(l, 'vlr_faixa_inicial')),
      fn_xml_valor(p_xml, CONCAT(l, 'vlr_faixa_final')), fn_xml_valor(p_xml, CONCAT(l, 'vlr_frete')),
      fn_xml_valor(p_xml, CONCAT(l, 'vlr_faixa_inicial_qtde')), fn_xml_valor(p_xml, CONCAT(l, 'vlr_faixa_final_qtde')),
      fn_xml_valor(p_xml, CONCAT(l, 'vlr_frete_qtde')));
    SET i = i + 1;
  END WHILE;
END$$

CREATE OR REPLACE PROCEDURE pr_politica_entrega_inclui(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE v_cd INT DEFAULT NULL;
  CALL pr_politica_entrega_grava(p_xml, v_cd);
  SELECT v_cd AS cd_politica_entrega;
END$$

CREATE OR REPLACE PROCEDURE pr_politica_entrega_altera(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE v_cd INT DEFAULT fn_xml_valor(p_xml, '/xml/dados_politica_entrega/dado_politica_entrega/@cd_politica_entrega');
  CALL pr_politica_entrega_grava(p_xml, v_cd);
END$$

CREATE OR REPLACE PROCEDURE pr_politica_entrega_exclui(IN p_cd_politica_entrega INT, IN p_cd_usuario INT)
BEGIN
  DELETE FROM tb_politica_entrega_regiao WHERE cd_politica_entrega = p_cd_politica_entrega;
  DELETE FROM tb_politica_entrega_modelo_comercial WHERE cd_politica_entrega = p_cd_politica_entrega;
  DELETE FROM tb_politica_entrega_frete WHERE cd_politica_entrega = p_cd_politica_entrega;
  DELETE FROM tb_politica_entrega WHERE cd_politica_entrega = p_cd_politica_entrega;
END$$

-- Table: the policy; Table1: regions; Table2: commercial models; Table3: freight bands.
CREATE OR REPLACE PROCEDURE pr_politica_entrega_seleciona(IN p_cd_politica_entrega INT)
BEGIN
  SELECT p.* FROM tb_politica_entrega p WHERE p.cd_politica_entrega = p_cd_politica_entrega;
  SELECT r.cd_regiao, dr.ds_regiao FROM tb_politica_entrega_regiao r LEFT JOIN tb_regiao dr ON dr.cd_regiao = r.cd_regiao
   WHERE r.cd_politica_entrega = p_cd_politica_entrega ORDER BY r.id_linha;
  SELECT m.cd_modelo_comercial FROM tb_politica_entrega_modelo_comercial m
   WHERE m.cd_politica_entrega = p_cd_politica_entrega ORDER BY m.id_linha;
  SELECT f.nr_ordem, f.vlr_faixa_inicial, f.vlr_faixa_final, f.vlr_frete, f.vlr_faixa_inicial_qtde, f.vlr_faixa_final_qtde,
         f.vlr_frete_qtde
    FROM tb_politica_entrega_frete f WHERE f.cd_politica_entrega = p_cd_politica_entrega ORDER BY f.nr_ordem, f.id_linha;
END$$

CREATE OR REPLACE PROCEDURE pr_politica_entrega_seleciona_paginada(IN p_nr_codigo_politica_entrega VARCHAR(50),
  IN p_ds_politica_entrega VARCHAR(200), IN p_cd_transportadora INT, IN p_cd_modelo_comercial INT, IN p_fg_ativo TINYINT(1),
  IN p_page INT, IN p_pagecount INT, IN p_sortexpression VARCHAR(100))
BEGIN
  DECLARE v_tamanho INT DEFAULT IFNULL(NULLIF(p_pagecount, 0), 1000000);
  DECLARE v_inicio INT DEFAULT (GREATEST(IFNULL(p_page, 1), 1) - 1) * v_tamanho;
  DROP TEMPORARY TABLE IF EXISTS tmp_politica_entrega;
  CREATE TEMPORARY TABLE tmp_politica_entrega AS
  SELECT p.cd_politica_entrega, p.nr_codigo_politica_entrega, p.ds_politica_entrega, p.cd_transportadora,
         t.ds_razao_social AS ds_transportadora, p.fg_frete, p.nr_quantidade_dia_prazo_entrega, p.fg_ativo, p.ind_tipo
    FROM tb_politica_entrega p LEFT JOIN tb_transportadora t ON t.cd_transportadora = p.cd_transportadora
   WHERE (p_nr_codigo_politica_entrega IS NULL OR p.nr_codigo_politica_entrega = p_nr_codigo_politica_entrega)
     AND (p_ds_politica_entrega IS NULL OR p.ds_politica_entrega LIKE CONCAT('%', p_ds_politica_entrega, '%'))
     AND (p_cd_transportadora IS NULL OR p.cd_transportadora = p_cd_transportadora)
     AND (p_cd_modelo_comercial IS NULL OR EXISTS (SELECT 1 FROM tb_politica_entrega_modelo_comercial m
            WHERE m.cd_politica_entrega = p.cd_politica_entrega AND m.cd_modelo_comercial = p_cd_modelo_comercial))
     AND (p_fg_ativo IS NULL OR p.fg_ativo = p_fg_ativo);
  SELECT * FROM tmp_politica_entrega ORDER BY ds_politica_entrega LIMIT v_inicio, v_tamanho;
  SELECT CAST(COUNT(*) AS INT) AS nr_total FROM tmp_politica_entrega;
END$$

-- ---------------------------------------------------------------------------------------------------------------
-- clsPromocao (xml/dados_promocao/dado_promocao with promocao_campanha, promocao_valor_reais, premio_categorias,
-- premio_produtos, requisito_categorias, requisito_produtos)
-- ---------------------------------------------------------------------------------------------------------------
CREATE OR REPLACE PROCEDURE pr_promocao_grava_itens(IN p_xml LONGTEXT, IN p_cd INT, IN p_lista VARCHAR(30), IN p_fg_premio INT)
BEGIN
  DECLARE i INT DEFAULT 1;
  DECLARE l VARCHAR(200);
  WHILE i <= ExtractValue(p_xml, CONCAT('count(/xml/dados_promocao/dado_promocao/', p_lista, '/*)')) DO
    SET l = CONCAT('/xml/dados_promocao/dado_promocao/', p_lista, '/*[', i, ']/@');
    INSERT INTO tb_promocao_item (cd_promocao, fg_premio, nr_ordem, cd_produto, cd_categoria, cd_subcategoria, nr_quantidade,
      ds_operador, fg_tipo_premio, nr_percentual_desconto)
    VALUES (p_cd, p_fg_premio, fn_xml_valor(p_xml, CONCAT(l, 'nr_ordem')), fn_xml_valor(p_xml, CONCAT(l, 'cd_produto')),
      fn_xml_valor(p_xml, CONCAT(l, 'cd_categoria')), fn_xml_valor(p_xml, CONCAT(l, 'cd_subcategoria')),
      fn_xml_valor(p_xml, CONCAT(l, 'nr_quantidade')), fn_xml_valor(p_xml, CONCAT(l, 'ds_operador')),
      IFNULL(fn_xml_valor(p_xml, CONCAT(l, 'fg_tipo_premio')), 0), fn_xml_valor(p_xml, CONCAT(l, 'nr_percentual_desconto')));
    SET i = i + 1;
  END WHILE;
END$$

CREATE OR REPLACE PROCEDURE pr_promocao_grava(IN p_xml LONGTEXT, INOUT p_cd INT)
BEGIN
  DECLARE d VARCHAR(60) DEFAULT '/xml/dados_promocao/dado_promocao';
  DECLARE l VARCHAR(200);
  DECLARE i INT DEFAULT 1;
  IF p_cd IS NULL THEN
    INSERT INTO tb_promocao (ds_promocao) VALUES (NULL);
    SET p_cd = LAST_INSERT_ID();
  END IF;
  UPDATE tb_promocao p SET
    p.nr_codigo_promocao = fn_xml_valor(p_xml, CONCAT(d, '/@nr_codigo_promocao')),
    p.ds_promocao = fn_xml_valor(p_xml, CONCAT(d, '/@ds_promocao')),
    p.ds_detalhe_promocao = fn_xml_valor(p_xml, CONCAT(d, '/@ds_detalhe_promocao')),
    p.cd_abrangencia = fn_xml_valor(p_xml, CONCAT(d, '/@cd_abrangencia')),
    p.fg_excecao_ciclo_venda = IFNULL(fn_xml_valor(p_xml, CONCAT(d, '/@fg_excecao_ciclo_venda')), 0),
    p.nr_pedido_venda_inicial = fn_xml_valor(p_xml, CONCAT(d, '/@nr_pedido_venda_inicial')),
    p.nr_quantidade_ciclo = fn_xml_valor(p_xml, CONCAT(d, '/@nr_quantidade_ciclo')),
    p.ds_operador_requisito = fn_xml_valor(p_xml, CONCAT(d, '/@ds_operador_requisito')),
    p.ds_operador_premio = fn_xml_valor(p_xml, CONCAT(d, '/@ds_operador_premio')),
    p.fg_ativo = IFNULL(fn_xml_valor(p_xml, CONCAT(d, '/@fg_ativo')), 0),
    p.nr_tolerancia = fn_xml_valor(p_xml, CONCAT(d, '/@nr_tolerancia')),
    p.fg_promocao_acumulativa = IFNULL(fn_xml_valor(p_xml, CONCAT(d, '/@fg_promocao_acumulativa')), 0),
    p.nr_quantidade_inicio = fn_xml_valor(p_xml, CONCAT(d, '/@nr_quantidade_inicio')),
    p.nr_quantidade_fim = fn_xml_valor(p_xml, CONCAT(d, '/@nr_quantidade_fim')),
    p.ind_tipo_promocao = fn_xml_valor(p_xml, CONCAT(d, '/@ind_tipo_promocao')),
    p.nr_quantidade_campanha = fn_xml_valor(p_xml, CONCAT(d, '/@nr_quantidade_campanha')),
    p.nr_quantidade_leva = fn_xml_valor(p_xml, CONCAT(d, '/@nr_quantidade_leva')),
    p.nr_desconto_campanha = fn_xml_valor(p_xml, CONCAT(d, '/@nr_desconto_campanha'))
  WHERE p.cd_promocao = p_cd;
  DELETE FROM tb_promocao_item WHERE cd_promocao = p_cd;
  DELETE FROM tb_promocao_campanha WHERE cd_promocao = p_cd;
  DELETE FROM tb_promocao_valor_reais WHERE cd_promocao = p_cd;
  CALL pr_promocao_grava_itens(p_xml, p_cd, 'requisito_produtos', 0);
  CALL pr_promocao_grava_itens(p_xml, p_cd, 'requisito_categorias', 0);
  CALL pr_promocao_grava_itens(p_xml, p_cd, 'premio_produtos', 1);
  CALL pr_promocao_grava_itens(p_xml, p_cd, 'premio_categorias', 1);
  WHILE i <= ExtractValue(p_xml, CONCAT('count(', d, '/promocao_campanha/promocao_campanha_itens)')) DO
    SET l = CONCAT(d, '/promocao_campanha/promocao_campanha_itens[', i, ']/@');
    INSERT INTO tb_promocao_campanha (cd_promocao, nr_quantidade_campanha, nr_quantidade_leva, nr_desconto_campanha)
    VALUES (p_cd, fn_xml_valor(p_xml, CONCAT(l, 'nr_quantidade_campanha')), fn_xml_valor(p_xml, CONCAT(l, 'nr_quantidade_leva')),
      fn_xml_valor(p_xml, CONCAT(l, 'nr_desconto_campanha')));
    SET i = i + 1;
  END WHILE;
  SET i = 1;
  WHILE i <= ExtractValue(p_xml, CONCAT('count(', d, '/promocao_valor_reais/promocao_valor_reais_itens)')) DO
    SET l = CONCAT(d, '/promocao_valor_reais/promocao_valor_reais_itens[', i, ']/@');
    INSERT INTO tb_promocao_valor_reais (cd_promocao, vlr_valor_reais, vlr_valor_reais_ate, nr_desconto)
    VALUES (p_cd, fn_xml_valor(p_xml, CONCAT(l, 'vlr_valor_reais')), fn_xml_valor(p_xml, CONCAT(l, 'vlr_valor_reais_ate')),
      fn_xml_valor(p_xml, CONCAT(l, 'nr_desconto')));
    SET i = i + 1;
  END WHILE;
END$$

CREATE OR REPLACE PROCEDURE pr_promocao_inclui(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE v_cd INT DEFAULT NULL;
  CALL pr_promocao_grava(p_xml, v_cd);
  SELECT v_cd AS cd_promocao;
END$$

CREATE OR REPLACE PROCEDURE pr_promocao_altera(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE v_cd INT DEFAULT fn_xml_valor(p_xml, '/xml/dados_promocao/dado_promocao/@cd_promocao');
  CALL pr_promocao_grava(p_xml, v_cd);
END$$

CREATE OR REPLACE PROCEDURE pr_promocao_exclui(IN p_cd_promocao INT, IN p_cd_usuario INT)
BEGIN
  DELETE FROM tb_promocao_item WHERE cd_promocao = p_cd_promocao;
  DELETE FROM tb_promocao_campanha WHERE cd_promocao = p_cd_promocao;
  DELETE FROM tb_promocao_valor_reais WHERE cd_promocao = p_cd_promocao;
  DELETE FROM tb_promocao WHERE cd_promocao = p_cd_promocao;
END$$

-- Table: the promotion; Table1: product requirements; Table2: category requirements; Table3: product prizes;
-- Table4: category prizes; Table5: campaign rows; Table6: value ranges.
CREATE OR REPLACE PROCEDURE pr_promocao_seleciona(IN p_cd_promocao INT)
BEGIN
  SELECT p.* FROM tb_promocao p WHERE p.cd_promocao = p_cd_promocao;
  SELECT i.nr_ordem, i.cd_produto, i.nr_quantidade, i.ds_operador, pr.ds_produto, pr.nr_codigo_produto
    FROM tb_promocao_item i JOIN tb_produto pr ON pr.cd_produto = i.cd_produto
   WHERE i.cd_promocao = p_cd_promocao AND i.fg_premio = 0 ORDER BY i.nr_ordem, i.id_linha;
  SELECT i.nr_ordem, i.cd_categoria, c.ds_categoria_produto, i.cd_subcategoria, b.ds_benchmark, i.nr_quantidade, i.ds_operador
    FROM tb_promocao_item i LEFT JOIN tb_categoria_produto c ON c.cd_categoria_produto = i.cd_categoria
    LEFT JOIN tb_benchmark b ON b.cd_benchmark = i.cd_subcategoria
   WHERE i.cd_promocao = p_cd_promocao AND i.fg_premio = 0 AND i.cd_produto IS NULL ORDER BY i.nr_ordem, i.id_linha;
  SELECT i.nr_ordem, i.cd_produto, pr.nr_codigo_produto, pr.ds_produto, i.nr_quantidade, i.ds_operador, i.fg_tipo_premio,
         i.nr_percentual_desconto
    FROM tb_promocao_item i JOIN tb_produto pr ON pr.cd_produto = i.cd_produto
   WHERE i.cd_promocao = p_cd_promocao AND i.fg_premio = 1 ORDER BY i.nr_ordem, i.id_linha;
  SELECT i.nr_ordem, i.cd_categoria, c.ds_categoria_produto, i.cd_subcategoria, b.ds_benchmark, i.nr_quantidade, i.ds_operador,
         i.nr_percentual_desconto
    FROM tb_promocao_item i LEFT JOIN tb_categoria_produto c ON c.cd_categoria_produto = i.cd_categoria
    LEFT JOIN tb_benchmark b ON b.cd_benchmark = i.cd_subcategoria
   WHERE i.cd_promocao = p_cd_promocao AND i.fg_premio = 1 AND i.cd_produto IS NULL ORDER BY i.nr_ordem, i.id_linha;
  SELECT c.nr_quantidade_campanha, c.nr_quantidade_leva, c.nr_desconto_campanha
    FROM tb_promocao_campanha c WHERE c.cd_promocao = p_cd_promocao ORDER BY c.id_linha;
  SELECT v.vlr_valor_reais, v.vlr_valor_reais_ate, v.nr_desconto
    FROM tb_promocao_valor_reais v WHERE v.cd_promocao = p_cd_promocao ORDER BY v.id_linha;
END$$

-- Prize type: 1 = by product, 2 = by category.
CREATE OR REPLACE PROCEDURE pr_promocao_seleciona_paginada(IN p_nr_codigo_promocao VARCHAR(50), IN p_ds_promocao VARCHAR(200),
  IN p_cd_abrangencia INT, IN p_ind_tipo_premio INT, IN p_fg_ativo TINYINT(1), IN p_page INT, IN p_pagecount INT,
  IN p_sortexpression VARCHAR(100))
BEGIN
  DECLARE v_tamanho INT DEFAULT IFNULL(NULLIF(p_pagecount, 0), 1000000);
  DECLARE v_inicio INT DEFAULT (GREATEST(IFNULL(p_page, 1), 1) - 1) * v_tamanho;
  DROP TEMPORARY TABLE IF EXISTS tmp_promocao;
  CREATE TEMPORARY TABLE tmp_promocao AS
  SELECT p.cd_promocao, p.nr_codigo_promocao, p.ds_promocao, p.cd_abrangencia, p.fg_ativo, p.ind_tipo_promocao
    FROM tb_promocao p
   WHERE (p_nr_codigo_promocao IS NULL OR p.nr_codigo_promocao = p_nr_codigo_promocao)
     AND (p_ds_promocao IS NULL OR p.ds_promocao LIKE CONCAT('%', p_ds_promocao, '%'))
     AND (p_cd_abrangencia IS NULL OR p.cd_abrangencia = p_cd_abrangencia)
     AND (p_ind_tipo_premio IS NULL OR EXISTS (SELECT 1 FROM tb_promocao_item i WHERE i.cd_promocao = p.cd_promocao
            AND i.fg_premio = 1 AND (i.cd_produto IS NOT NULL) = (p_ind_tipo_premio = 1)))
     AND (p_fg_ativo IS NULL OR p.fg_ativo = p_fg_ativo);
  SELECT * FROM tmp_promocao ORDER BY ds_promocao LIMIT v_inicio, v_tamanho;
  SELECT CAST(COUNT(*) AS INT) AS nr_total FROM tmp_promocao;
END$$

-- The active promotions an order earns (xml/dados_pedido_venda/dado_pedido_venda with dado_pedido_venda_produto
-- items: nr_quantidade, cd_produto, cd_categoria_produto). A requirement is met when the order holds at least its
-- quantity of its product (or of its category and sub-category); the promotion needs all of them, or one when its
-- requirement operator is "OU". Table: the promotions; Table1: their product prizes; Table2: their category prizes.
CREATE OR REPLACE PROCEDURE pr_pedido_venda_consulta_promocao(IN p_xml LONGTEXT)
BEGIN
  DECLARE i INT DEFAULT 1;
  DECLARE l VARCHAR(200);
  DROP TEMPORARY TABLE IF EXISTS tmp_promocao_item_pedido;
  CREATE TEMPORARY TABLE tmp_promocao_item_pedido (cd_produto INT, cd_categoria_produto INT, nr_quantidade DECIMAL(18,4));
  WHILE i <= ExtractValue(p_xml, 'count(/xml/dados_pedido_venda/dado_pedido_venda/dado_pedido_venda_produto)') DO
    SET l = CONCAT('/xml/dados_pedido_venda/dado_pedido_venda/dado_pedido_venda_produto[', i, ']/@');
    INSERT INTO tmp_promocao_item_pedido VALUES (fn_xml_valor(p_xml, CONCAT(l, 'cd_produto')),
      fn_xml_valor(p_xml, CONCAT(l, 'cd_categoria_produto')), IFNULL(fn_xml_valor(p_xml, CONCAT(l, 'nr_quantidade')), 0));
    SET i = i + 1;
  END WHILE;
  DROP TEMPORARY TABLE IF EXISTS tmp_promocao_disponivel;
  CREATE TEMPORARY TABLE tmp_promocao_disponivel AS
  SELECT p.cd_promocao, p.nr_codigo_promocao, p.ds_promocao, p.ds_detalhe_promocao, p.ds_operador_premio, p.fg_promocao_acumulativa
    FROM tb_promocao p
    JOIN tb_promocao_item r ON r.cd_promocao = p.cd_promocao AND r.fg_premio = 0
   WHERE p.fg_ativo = 1
   GROUP BY p.cd_promocao, p.nr_codigo_promocao, p.ds_promocao, p.ds_detalhe_promocao, p.ds_operador_premio,
            p.fg_promocao_acumulativa, p.ds_operador_requisito
  HAVING SUM(IFNULL(r.nr_quantidade, 0) <= (SELECT IFNULL(SUM(t.nr_quantidade), 0) FROM tmp_promocao_item_pedido t
                WHERE (r.cd_produto IS NOT NULL AND t.cd_produto = r.cd_produto)
                   OR (r.cd_produto IS NULL AND t.cd_categoria_produto = r.cd_categoria)))
         >= IF(UPPER(IFNULL(p.ds_operador_requisito, 'E')) = 'OU', 1, COUNT(*));
  SELECT * FROM tmp_promocao_disponivel ORDER BY cd_promocao;
  SELECT i.cd_promocao, i.nr_ordem, i.cd_produto, pr.nr_codigo_produto, pr.ds_produto, i.nr_quantidade, i.ds_operador,
         i.fg_tipo_premio, i.nr_percentual_desconto
    FROM tb_promocao_item i JOIN tmp_promocao_disponivel d ON d.cd_promocao = i.cd_promocao
    JOIN tb_produto pr ON pr.cd_produto = i.cd_produto
   WHERE i.fg_premio = 1 ORDER BY i.cd_promocao, i.nr_ordem;
  SELECT i.cd_promocao, i.nr_ordem, i.cd_categoria, i.cd_subcategoria, i.nr_quantidade, i.ds_operador, i.nr_percentual_desconto
    FROM tb_promocao_item i JOIN tmp_promocao_disponivel d ON d.cd_promocao = i.cd_promocao
   WHERE i.fg_premio = 1 AND i.cd_produto IS NULL ORDER BY i.cd_promocao, i.nr_ordem;
END$$

-- ---------------------------------------------------------------------------------------------------------------
-- clsCampanha (xml/dados_campanha/dado_campanha with dado_campanha_produto items)
-- ---------------------------------------------------------------------------------------------------------------
CREATE OR REPLACE PROCEDURE pr_campanha_grava(IN p_xml LONGTEXT, INOUT p_cd INT)
BEGIN
  DECLARE d VARCHAR(60) DEFAULT '/xml/dados_campanha/dado_campanha';
  DECLARE i INT DEFAULT 1;
  IF p_cd IS NULL THEN
    INSERT INTO tb_campanha (ds_campanha) VALUES (NULL);
    SET p_cd = LAST_INSERT_ID();
  END IF;
  UPDATE tb_campanha c SET c.ds_campanha = fn_xml_valor(p_xml, CONCAT(d, '/@ds_campanha')),
    c.dt_inicio = fn_xml_valor(p_xml, CONCAT(d, '/@dt_inicio')), c.dt_fim = fn_xml_valor(p_xml, CONCAT(d, '/@dt_fim'))
  WHERE c.cd_campanha = p_cd;
  DELETE FROM tb_campanha_produto WHERE cd_campanha = p_cd;
  WHILE i <= ExtractValue(p_xml, CONCAT('count(', d, '/dado_campanha_produto)')) DO
    INSERT INTO tb_campanha_produto (cd_campanha, cd_produto)
    VALUES (p_cd, fn_xml_valor(p_xml, CONCAT(d, '/dado_campanha_produto[', i, ']/@cd_produto')));
    SET i = i + 1;
  END WHILE;
END$$

CREATE OR REPLACE PROCEDURE pr_campanha_inclui(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE v_cd INT DEFAULT NULL;
  CALL pr_campanha_grava(p_xml, v_cd);
  SELECT v_cd AS cd_campanha;
END$$

CREATE OR REPLACE PROCEDURE pr_campanha_altera(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE v_cd INT DEFAULT fn_xml_valor(p_xml, '/xml/dados_campanha/dado_campanha/@cd_campanha');
  CALL pr_campanha_grava(p_xml, v_cd);
END$$

CREATE OR REPLACE PROCEDURE pr_campanha_exclui(IN p_cd_campanha INT, IN p_cd_usuario INT)
BEGIN
  DELETE FROM tb_campanha_produto WHERE cd_campanha = p_cd_campanha;
  DELETE FROM tb_campanha WHERE cd_campanha = p_cd_campanha;
END$$

CREATE OR REPLACE PROCEDURE pr_campanha_seleciona(IN p_cd_campanha INT)
BEGIN
  SELECT c.cd_campanha, c.ds_campanha, c.dt_inicio, c.dt_fim FROM tb_campanha c WHERE c.cd_campanha = p_cd_campanha;
  SELECT cp.cd_campanha, cp.cd_produto, p.nr_codigo_produto, p.ds_produto
    FROM tb_campanha_produto cp JOIN tb_produto p ON p.cd_produto = cp.cd_produto
   WHERE cp.cd_campanha = p_cd_campanha ORDER BY cp.id_linha;
END$$

CREATE OR REPLACE PROCEDURE pr_campanha_seleciona_paginada(IN p_cd_campanha INT, IN p_ds_campanha VARCHAR(200), IN p_page INT,
  IN p_pagecount INT)
BEGIN
  DECLARE v_tamanho INT DEFAULT IFNULL(NULLIF(p_pagecount, 0), 1000000);
  DECLARE v_inicio INT DEFAULT (GREATEST(IFNULL(p_page, 1), 1) - 1) * v_tamanho;
  SELECT c.cd_campanha, c.ds_campanha, c.dt_inicio, c.dt_fim FROM tb_campanha c
   WHERE (p_cd_campanha IS NULL OR c.cd_campanha = p_cd_campanha)
     AND (p_ds_campanha IS NULL OR c.ds_campanha LIKE CONCAT('%', p_ds_campanha, '%'))
   ORDER BY c.ds_campanha LIMIT v_inicio, v_tamanho;
END$$

-- ---------------------------------------------------------------------------------------------------------------
-- clsProgramaMilha (xml/dados_programa_milha/dado_programa_milha with pontos/ponto bands)
-- ---------------------------------------------------------------------------------------------------------------
CREATE OR REPLACE PROCEDURE pr_programa_milha_grava(IN p_xml LONGTEXT, INOUT p_cd INT)
BEGIN
  DECLARE d VARCHAR(70) DEFAULT '/xml/dados_programa_milha/dado_programa_milha';
  DECLARE l VARCHAR(200);
  DECLARE i INT DEFAULT 1;
  IF p_cd IS NULL THEN
    INSERT INTO tb_programa_milha (ds_programa_milha) VALUES (NULL);
    SET p_cd = LAST_INSERT_ID();
  END IF;
  UPDATE tb_programa_milha p SET
    p.nr_codigo_programa_milha = fn_xml_valor(p_xml, CONCAT(d, '/@nr_codigo_programa_milha')),
    p.ds_programa_milha = fn_xml_valor(p_xml, CONCAT(d, '/@ds_programa_milha')),
    p.ind_tipo_programa = fn_xml_valor(p_xml, CONCAT(d, '/@ind_tipo_programa')),
    p.ds_tipo_programa = fn_xml_valor(p_xml, CONCAT(d, '/@ds_tipo_programa')),
    p.cd_tipo_cliente = fn_xml_valor(p_xml, CONCAT(d, '/@cd_tipo_cliente')),
    p.fg_concessao_ponto = IFNULL(fn_xml_valor(p_xml, CONCAT(d, '/@fg_concessao_ponto')), 0),
    p.cd_abrangencia = fn_xml_valor(p_xml, CONCAT(d, '/@cd_abrangencia')),
    p.fg_ativo = IFNULL(fn_xml_valor(p_xml, CONCAT(d, '/@fg_ativo')), 0),
    p.vlr_divide_total_pedido = fn_xml_valor(p_xml, CONCAT(d, '/@vlr_divide_total_pedido'))
  WHERE p.cd_programa_milha = p_cd;
  DELETE FROM tb_programa_milha_ponto WHERE cd_programa_milha = p_cd;
  WHILE i <= ExtractValue(p_xml, CONCAT('count(', d, '/pontos/ponto)')) DO
    SET l = CONCAT(d, '/pontos/ponto[', i, ']/@');
    INSERT INTO tb_programa_milha_ponto (cd_programa_milha, nr_quantidade_pedido_faixa_inicial, nr_quantidade_pedido_faixa_final,
      vlr_pedido_venda_faixa_inicial, vlr_pedido_venda_faixa_final, nr_quantidade_ponto)
    VALUES (p_cd, fn_xml_valor(p_xml, CONCAT(l, 'nr_quantidade_pedido_faixa_inicial')),
      fn_xml_valor(p_xml, CONCAT(l, 'nr_quantidade_pedido_faixa_final')), fn_xml_valor(p_xml, CONCAT(l, 'vlr_pedido_venda_faixa_inicial')),
      fn_xml_valor(p_xml, CONCAT(l, 'vlr_pedido_venda_faixa_final')), fn_xml_valor(p_xml, CONCAT(l, 'nr_quantidade_ponto')));
    SET i = i + 1;
  END WHILE;
END$$

CREATE OR REPLACE PROCEDURE pr_programa_milha_inclui(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE v_cd INT DEFAULT NULL;
  CALL pr_programa_milha_grava(p_xml, v_cd);
  SELECT v_cd AS cd_programa_milha;
END$$

CREATE OR REPLACE PROCEDURE pr_programa_milha_altera(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE v_cd INT DEFAULT fn_xml_valor(p_xml, '/xml/dados_programa_milha/dado_programa_milha/@cd_programa_milha');
  CALL pr_programa_milha_grava(p_xml, v_cd);
END$$

CREATE OR REPLACE PROCEDURE pr_programa_milha_exclui(IN p_cd_programa_milha INT, IN p_cd_usuario INT)
BEGIN
  DELETE FROM tb_programa_milha_ponto WHERE cd_programa_milha = p_cd_programa_milha;
  DELETE FROM tb_programa_milha WHERE cd_programa_milha = p_cd_programa_milha;
END$$

CREATE OR REPLACE PROCEDURE pr_programa_milha_seleciona(IN p_cd_programa_milha INT)
BEGIN
  SELECT p.*, tc.ds_tipo_cliente FROM tb_programa_milha p LEFT JOIN tb_tipo_cliente tc ON tc.cd_tipo_cliente = p.cd_tipo_cliente
   WHERE p.cd_programa_milha = p_cd_programa_milha;
  SELECT pt.* FROM tb_programa_milha_ponto pt WHERE pt.cd_programa_milha = p_cd_programa_milha ORDER BY pt.cd_programa_milha_ponto;
END$$

CREATE OR REPLACE PROCEDURE pr_programa_milha_seleciona_paginada(IN p_nr_codigo_programa_milha VARCHAR(50),
  IN p_ds_programa_milha VARCHAR(200), IN p_ind_tipo_programa INT, IN p_cd_tipo_cliente INT, IN p_fg_ativo TINYINT(1),
  IN p_page INT, IN p_pagecount INT, IN p_sortexpression VARCHAR(100))
BEGIN
  DECLARE v_tamanho INT DEFAULT IFNULL(NULLIF(p_pagecount, 0), 1000000);
  DECLARE v_inicio INT DEFAULT (GREATEST(IFNULL(p_page, 1), 1) - 1) * v_tamanho;
  DROP TEMPORARY TABLE IF EXISTS tmp_programa_milha;
  CREATE TEMPORARY TABLE tmp_programa_milha AS
  SELECT p.cd_programa_milha, p.nr_codigo_programa_milha, p.ds_programa_milha, p.ind_tipo_programa, p.ds_tipo_programa,
         p.cd_tipo_cliente, tc.ds_tipo_cliente, p.fg_ativo
    FROM tb_programa_milha p LEFT JOIN tb_tipo_cliente tc ON tc.cd_tipo_cliente = p.cd_tipo_cliente
   WHERE (p_nr_codigo_programa_milha IS NULL OR p.nr_codigo_programa_milha = p_nr_codigo_programa_milha)
     AND (p_ds_programa_milha IS NULL OR p.ds_programa_milha LIKE CONCAT('%', p_ds_programa_milha, '%'))
     AND (p_ind_tipo_programa IS NULL OR p.ind_tipo_programa = p_ind_tipo_programa)
     AND (p_cd_tipo_cliente IS NULL OR p.cd_tipo_cliente = p_cd_tipo_cliente)
     AND (p_fg_ativo IS NULL OR p.fg_ativo = p_fg_ativo);
  SELECT * FROM tmp_programa_milha ORDER BY ds_programa_milha LIMIT v_inicio, v_tamanho;
  SELECT CAST(COUNT(*) AS INT) AS nr_total FROM tmp_programa_milha;
END$$

-- The points a customer can redeem: each order of the customer (not cancelled) earns, in every active programme of
-- the customer's type (or of every type), the points of the band its value falls in, or, when the programme divides
-- the order total, the whole quotient.
CREATE OR REPLACE PROCEDURE pr_programa_milha_resgate_seleciona(IN p_cd_cliente INT)
BEGIN
  SELECT pm.cd_programa_milha, pm.ds_programa_milha, pv.cd_pedido_venda, pv.dt_inclusao, pv.vlr_total,
         CAST(IF(IFNULL(pm.vlr_divide_total_pedido, 0) > 0, FLOOR(IFNULL(pv.vlr_total, 0) / pm.vlr_divide_total_pedido),
            (SELECT IFNULL(MAX(pt.nr_quantidade_ponto), 0) FROM tb_programa_milha_ponto pt WHERE pt.cd_programa_milha = pm.cd_programa_milha
               AND IFNULL(pv.vlr_total, 0) BETWEEN IFNULL(pt.vlr_pedido_venda_faixa_inicial, 0)
                   AND IFNULL(pt.vlr_pedido_venda_faixa_final, 999999999999))) AS INT) AS nr_quantidade_ponto
    FROM tb_pedido_venda pv JOIN tb_cliente c ON c.cd_cliente = pv.cd_cliente
    JOIN tb_programa_milha pm ON pm.fg_ativo = 1 AND (pm.cd_tipo_cliente IS NULL OR pm.cd_tipo_cliente = c.cd_tipo_cliente)
   WHERE pv.cd_cliente = p_cd_cliente
   ORDER BY pv.cd_pedido_venda, pm.cd_programa_milha;
END$$

-- ---------------------------------------------------------------------------------------------------------------
-- Segmento.Terceirista.clsProduto.Carregar (the promotion lookup of an order, the go-live product templates): the
-- five tables of pr_produto_seleciona, then Table5: the segment's columns (registers no job keeps come back NULL;
-- net and gross weight stand for quantity and package weight) and Table6: the ingredients of the product's formula.
-- ---------------------------------------------------------------------------------------------------------------
CREATE OR REPLACE PROCEDURE pr_segmento_terceirista_produto_seleciona(IN p_nr_codigo_produto VARCHAR(50),
  IN p_ds_produto VARCHAR(200), IN p_vlr_custo DECIMAL(18,4), IN p_fg_ativo INT, IN p_cd_cliente INT, IN p_cd_produto INT,
  IN p_cd_ordem_producao INT, IN p_cd_executivo_conta INT, IN p_cd_fornecedor INT)
BEGIN
  CALL pr_produto_seleciona(p_nr_codigo_produto, p_ds_produto, p_vlr_custo, p_fg_ativo, p_cd_cliente, p_cd_produto,
    p_cd_ordem_producao, p_cd_executivo_conta, p_cd_fornecedor);
  SELECT CAST(NULL AS INT) AS cd_categoria_produto, CAST(NULL AS CHAR) AS ds_categoria_produto, p.cd_subcategoria,
         CAST(NULL AS INT) AS cd_tipo_produto, p.nr_estoque_minimo, CAST(NULL AS DECIMAL(18,4)) AS nr_indice_cobertura_estoque,
         CAST(NULL AS DECIMAL(18,4)) AS nr_indice_perda, p.nr_peso_liquido AS nr_quantidade, p.nr_peso_bruto AS nr_peso_embalagem,
         p.vlr_preco_venda, NULL AS fg_fase_producao, NULL AS fg_fase_controle_qualidade_processo,
         NULL AS fg_fase_liberacao_producao, NULL AS fg_fase_conferencia_embalagem, NULL AS fg_fase_envase
    FROM tb_produto p WHERE p.cd_produto = p_cd_produto;
  SELECT i.cd_projeto_desenvolvimento, i.cd_materia_prima, i.nr_ordem, mp.nr_codigo_materia_prima, i.vlr_formula,
         mp.vlr_preco_venda, i.nr_perc_materia_prima, i.ds_fase, CAST(mp.fg_embalagem AS INT) AS fg_embalagem, mp.ind_indexado,
         mp.ds_materia_prima, i.ind_tipo, mp.vlr_custo AS vlr_custo_total, i.nr_quantidade_perda
    FROM tb_produto p JOIN tb_projeto_desenvolvimento_ingrediente i ON i.cd_projeto_desenvolvimento = p.cd_projeto_desenvolvimento
    LEFT JOIN tb_materia_prima mp ON mp.cd_materia_prima = i.cd_materia_prima
   WHERE p.cd_produto = p_cd_produto ORDER BY i.nr_ordem, i.id_linha;
END$$

DELIMITER ;
