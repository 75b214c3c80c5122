-- Company database procedures of pricing and commercial rules, quotes, proposals, offers, bids, contracts,
-- service quotes and orders, purchasing, customer service, the time clock
-- and the go-live run. XML from GerarXml is read with fn_xml_valor (comercial.sql).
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
  DECLARE n INT DEFAULT fn_xml_texto(p_xml, 'count(/xml/tabela_preco/item)');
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
  DECLARE n INT DEFAULT fn_xml_texto(p_xml, 'count(/xml/dados_modelo_comercial/dado_modelo_comercial/excecoes/excecao)');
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
  WHILE i <= fn_xml_texto(p_xml, CONCAT('count(', d, '/regioes/regiao)')) DO
    INSERT INTO tb_politica_entrega_regiao (cd_politica_entrega, cd_regiao)
    VALUES (p_cd, fn_xml_valor(p_xml, CONCAT(d, '/regioes/regiao[', i, ']/@cd_regiao')));
    SET i = i + 1;
  END WHILE;
  SET i = 1;
  WHILE i <= fn_xml_texto(p_xml, CONCAT('count(', d, '/modelos_comerciais/modelo_comercial)')) DO
    INSERT INTO tb_politica_entrega_modelo_comercial (cd_politica_entrega, cd_modelo_comercial)
    VALUES (p_cd, fn_xml_valor(p_xml, CONCAT(d, '/modelos_comerciais/modelo_comercial[', i, ']/@cd_modelo_comercial')));
    SET i = i + 1;
  END WHILE;
  SET i = 1;
  WHILE i <= fn_xml_texto(p_xml, CONCAT('count(', d, '/fretes/frete)')) DO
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
  WHILE i <= fn_xml_texto(p_xml, CONCAT('count(/xml/dados_promocao/dado_promocao/', p_lista, '/*)')) DO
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
  WHILE i <= fn_xml_texto(p_xml, CONCAT('count(', d, '/promocao_campanha/promocao_campanha_itens)')) DO
    SET l = CONCAT(d, '/promocao_campanha/promocao_campanha_itens[', i, ']/@');
    INSERT INTO tb_promocao_campanha (cd_promocao, nr_quantidade_campanha, nr_quantidade_leva, nr_desconto_campanha)
    VALUES (p_cd, fn_xml_valor(p_xml, CONCAT(l, 'nr_quantidade_campanha')), fn_xml_valor(p_xml, CONCAT(l, 'nr_quantidade_leva')),
      fn_xml_valor(p_xml, CONCAT(l, 'nr_desconto_campanha')));
    SET i = i + 1;
  END WHILE;
  SET i = 1;
  WHILE i <= fn_xml_texto(p_xml, CONCAT('count(', d, '/promocao_valor_reais/promocao_valor_reais_itens)')) DO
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
  WHILE i <= fn_xml_texto(p_xml, 'count(/xml/dados_pedido_venda/dado_pedido_venda/dado_pedido_venda_produto)') DO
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
  WHILE i <= fn_xml_texto(p_xml, CONCAT('count(', d, '/dado_campanha_produto)')) DO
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
  WHILE i <= fn_xml_texto(p_xml, CONCAT('count(', d, '/pontos/ponto)')) DO
    SET l = CONCAT(d, '/pontos/ponto[', i, ']/@');
    INSERT INTO tb_programa_milha_ponto (cd_programa_milha, nr_quantidade_pedido_faixa_inicial, nr_quantidade_pedido_faixa_final,
      vlr_pedido_venda_faixa_inicial, vlr_pedido_venda_faixa_final, nr_quantidade_ponto)
    VALUES (p_cd, fn_xml_valor(p_xml, CONCAT(l, 'nr_quantidade_pedido_faixa_inicial')),
      fn_xml_valor(p_xml, CONCAT(l, 'nr_quantidade_pedido_faixa_final')), fn_xml_valor(p_xml, CONCAT(l, 'vlr_pedido_venda_faixa_inicial')),
      fn_xml_valor(p_xml, CONCAT(l, 'vlr_pedido_venda_faixa_final')), fn_xml_valor(p_xml, CONCAT(l, 'nr_quantidade_ponto')));
    SET i = i + 1;
  END WHILE;
END$$

-- InserirRetorno reads the new code as cd_produto.
CREATE OR REPLACE PROCEDURE pr_programa_milha_inclui(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE v_cd INT DEFAULT NULL;
  CALL pr_programa_milha_grava(p_xml, v_cd);
  SELECT v_cd AS cd_programa_milha, v_cd AS cd_produto;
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
  SELECT p.*, tc.ds_tipo_cliente, CAST(NULL AS CHAR(100)) AS ds_abrangencia
    FROM tb_programa_milha p LEFT JOIN tb_tipo_cliente tc ON tc.cd_tipo_cliente = p.cd_tipo_cliente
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
-- five tables of pr_produto_seleciona, then Table5: the segment's columns (registers not kept here come back NULL;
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
         NULL AS fg_fase_liberacao_producao, NULL AS fg_fase_conferencia_embalagem, NULL AS fg_fase_envase,
         p.cd_operacao_fiscal_padrao_nao_contribuinte_outra_uf, p.nr_cubagem_altura, p.nr_cubagem_largura, p.nr_cubagem_comprimento
    FROM tb_produto p WHERE p.cd_produto = p_cd_produto;
  SELECT i.cd_projeto_desenvolvimento, i.cd_materia_prima, i.nr_ordem, mp.nr_codigo_materia_prima, i.vlr_formula,
         mp.vlr_preco_venda, i.nr_perc_materia_prima, i.ds_fase, CAST(mp.fg_embalagem AS INT) AS fg_embalagem, mp.ind_indexado,
         mp.ds_materia_prima, i.ind_tipo, mp.vlr_custo AS vlr_custo_total, i.nr_quantidade_perda
    FROM tb_produto p JOIN tb_projeto_desenvolvimento_ingrediente i ON i.cd_projeto_desenvolvimento = p.cd_projeto_desenvolvimento
    LEFT JOIN tb_materia_prima mp ON mp.cd_materia_prima = i.cd_materia_prima
   WHERE p.cd_produto = p_cd_produto ORDER BY i.nr_ordem, i.id_linha;
END$$

-- ---------------------------------------------------------------------------------------------------------------
-- clsOrcamento (xml/dados_orcamento/dado_orcamento with dado_orcamento_produto (its product in dado_produto),
-- dado_orcamento_evento and dado_orcamento_condicao_faturamento children; each list replaced by the one sent)
-- ---------------------------------------------------------------------------------------------------------------
CREATE OR REPLACE PROCEDURE pr_orcamento_grava(IN p_xml LONGTEXT, INOUT p_cd INT)
BEGIN
  DECLARE d VARCHAR(60) DEFAULT '/xml/dados_orcamento/dado_orcamento/@';
  DECLARE l VARCHAR(200);
  DECLARE i INT DEFAULT 1;
  IF p_cd IS NULL THEN
    INSERT INTO tb_orcamento (cd_cliente) VALUES (NULL);
    SET p_cd = LAST_INSERT_ID();
  END IF;
  UPDATE tb_orcamento t SET
    t.cd_cliente = fn_xml_valor(p_xml, CONCAT(d, 'cd_cliente')),
    t.cd_executivo_conta = fn_xml_valor(p_xml, CONCAT(d, 'cd_executivo_conta')),
    t.cd_condicao_faturamento = fn_xml_valor(p_xml, CONCAT(d, 'cd_condicao_faturamento')),
    t.ds_obs_comerciais = fn_xml_valor(p_xml, CONCAT(d, 'ds_obs_comerciais')),
    t.nr_versao = fn_xml_valor(p_xml, CONCAT(d, 'nr_versao')),
    t.ind_status_orcamento = fn_xml_valor(p_xml, CONCAT(d, 'ind_status_orcamento')),
    t.nr_versao_atual = fn_xml_valor(p_xml, CONCAT(d, 'nr_versao_atual')),
    t.vlr_total = fn_xml_valor(p_xml, CONCAT(d, 'vlr_total')),
    t.cd_endereco_cliente = fn_xml_valor(p_xml, CONCAT(d, 'cd_endereco_cliente')),
    t.dt_entrega = fn_xml_valor(p_xml, CONCAT(d, 'dt_entrega')),
    t.cd_pessoa = fn_xml_valor(p_xml, CONCAT(d, 'cd_pessoa')),
    t.cd_telefone = fn_xml_valor(p_xml, CONCAT(d, 'cd_telefone')),
    t.ds_prazo_enrega = fn_xml_valor(p_xml, CONCAT(d, 'ds_prazo_enrega')),
    t.cd_tipo_documento = fn_xml_valor(p_xml, CONCAT(d, 'cd_tipo_documento')),
    t.ds_arquivo = fn_xml_valor(p_xml, CONCAT(d, 'ds_arquivo')),
    t.cd_tipo_servico = fn_xml_valor(p_xml, CONCAT(d, 'cd_tipo_servico')),
    t.ds_briefing = fn_xml_valor(p_xml, CONCAT(d, 'ds_briefing')),
    t.ds_obra = fn_xml_valor(p_xml, CONCAT(d, 'ds_obra')),
    t.ds_endereco_obra = fn_xml_valor(p_xml, CONCAT(d, 'ds_endereco_obra')),
    t.nr_lucratividade_minima = fn_xml_valor(p_xml, CONCAT(d, 'nr_lucratividade_minima')),
    t.nr_orcamento = fn_xml_valor(p_xml, CONCAT(d, 'nr_orcamento')),
    t.ind_frete = IFNULL(fn_xml_valor(p_xml, CONCAT(d, 'ind_frete')), 0),
    t.cd_tipo_segmento = fn_xml_valor(p_xml, CONCAT(d, 'cd_tipo_segmento')),
    t.nr_ordem_compra = fn_xml_valor(p_xml, CONCAT(d, 'nr_ordem_compra')),
    t.cd_fornecedor = fn_xml_valor(p_xml, CONCAT(d, 'cd_fornecedor')),
    t.cd_proposta_fornecedor = fn_xml_valor(p_xml, CONCAT(d, 'cd_proposta_fornecedor')),
    t.ds_previsao_entrega = fn_xml_valor(p_xml, CONCAT(d, 'ds_previsao_entrega')),
    t.ind_tipo_previsao = fn_xml_valor(p_xml, CONCAT(d, 'ind_tipo_previsao')),
    t.ind_todos_itens_ordem_servico = fn_xml_valor(p_xml, CONCAT(d, 'ind_todos_itens_ordem_servico')),
    t.ind_incoterms = fn_xml_valor(p_xml, CONCAT(d, 'ind_incoterms')),
    t.nr_quantidade_container = fn_xml_valor(p_xml, CONCAT(d, 'nr_quantidade_container')),
    t.nr_peso_limite = fn_xml_valor(p_xml, CONCAT(d, 'nr_peso_limite')),
    t.ind_indexado = fn_xml_valor(p_xml, CONCAT(d, 'ind_indexado')),
    t.vlr_preco_acordado = fn_xml_valor(p_xml, CONCAT(d, 'vlr_preco_acordado')),
    t.ds_observacoes = fn_xml_valor(p_xml, CONCAT(d, 'ds_observacoes')),
    t.ds_obs_pedido = fn_xml_valor(p_xml, CONCAT(d, 'ds_obs_pedido')),
    t.ds_assunto_orcamento = fn_xml_valor(p_xml, CONCAT(d, 'ds_assunto_orcamento')),
    t.ds_orcamentista = fn_xml_valor(p_xml, CONCAT(d, 'ds_orcamentista')),
    t.ds_porto_destino = fn_xml_valor(p_xml, CONCAT(d, 'ds_porto_destino')),
    t.ds_porto_saida = fn_xml_valor(p_xml, CONCAT(d, 'ds_porto_saida')),
    t.ds_termo_pagamento = fn_xml_valor(p_xml, CONCAT(d, 'ds_termo_pagamento')),
    t.fg_teleatendimento = IFNULL(fn_xml_valor(p_xml, CONCAT(d, 'fg_teleatendimento')), 0),
    t.ind_tipo_dolar = fn_xml_valor(p_xml, CONCAT(d, 'ind_tipo_dolar')),
    t.vlr_dolar = fn_xml_valor(p_xml, CONCAT(d, 'vlr_dolar')),
    t.ind_tipo_orcamento = fn_xml_valor(p_xml, CONCAT(d, 'ind_tipo_orcamento')),
    t.nr_entrega = fn_xml_valor(p_xml, CONCAT(d, 'nr_entrega')),
    t.nr_validade = fn_xml_valor(p_xml, CONCAT(d, 'nr_validade')),
    t.cd_obra = fn_xml_valor(p_xml, CONCAT(d, 'cd_obra')),
    t.cd_versao = fn_xml_valor(p_xml, CONCAT(d, 'cd_versao')),
    t.vlr_total_icms = fn_xml_valor(p_xml, CONCAT(d, 'vlr_total_icms')),
    t.vlr_total_icms_st = fn_xml_valor(p_xml, CONCAT(d, 'vlr_total_icms_st')),
    t.vlr_total_ipi = fn_xml_valor(p_xml, CONCAT(d, 'vlr_total_ipi'))
    , t.fg_gera_versao = fn_xml_valor(p_xml, CONCAT(d, 'fg_gera_versao')),
    t.cd_orcamento_observacao = fn_xml_valor(p_xml, CONCAT(d, 'orcamento_observacao'))
  WHERE t.cd_orcamento = p_cd;
  DELETE FROM tb_orcamento_produto WHERE cd_orcamento = p_cd;
  DELETE FROM tb_orcamento_evento WHERE cd_orcamento = p_cd;
  DELETE FROM tb_orcamento_condicao_faturamento WHERE cd_orcamento = p_cd;
  WHILE i <= fn_xml_texto(p_xml, 'count(/xml/dados_orcamento/dado_orcamento/dado_orcamento_produto)') DO
    SET l = CONCAT('/xml/dados_orcamento/dado_orcamento/dado_orcamento_produto[', i, ']/@');
    INSERT INTO tb_orcamento_produto (cd_orcamento, cd_produto,
      vlr_produto, vlr_unitario, nr_quantidade, vlr_adicional, vlr_custo, nr_perc_margem, dt_previsao_entrega, nr_aliquota_ipi, nr_aliquota_pis, nr_aliquota_cofins, fg_aprovado, nr_codigo_fornecedor, cd_artigo, cd_nomenclatura, cd_cores, cd_acabamento, nr_codigo_desenho, nr_perc_desconto, vlr_icms, vlr_icms_st, vlr_ipi, vlr_pis, vlr_cofins, nr_aliquota_icms, nr_aliquota_icms_st, ds_tag, ds_descricao_adicional, vlr_previsao_ipi, vlr_previsao_pis, vlr_previsao_cofins, nr_previsao_aliquota_icms, nr_ipi, nr_pis, nr_cofins, cd_icms_origem_mercadoria_produto, cd_marca_produto, cd_pais_produto, nr_sequencia_digitacao)
    VALUES (p_cd, fn_xml_valor(p_xml, CONCAT('/xml/dados_orcamento/dado_orcamento/dado_orcamento_produto[', i, ']/dado_produto/@cd_produto')),
      fn_xml_valor(p_xml, CONCAT(l, 'vlr_produto')),
      fn_xml_valor(p_xml, CONCAT(l, 'vlr_unitario')),
      fn_xml_valor(p_xml, CONCAT(l, 'nr_quantidade')),
      fn_xml_valor(p_xml, CONCAT(l, 'vlr_adicional')),
      fn_xml_valor(p_xml, CONCAT(l, 'vlr_custo')),
      fn_xml_valor(p_xml, CONCAT(l, 'nr_perc_margem')),
      fn_xml_valor(p_xml, CONCAT(l, 'dt_previsao_entrega')),
      fn_xml_valor(p_xml, CONCAT(l, 'nr_aliquota_ipi')),
      fn_xml_valor(p_xml, CONCAT(l, 'nr_aliquota_pis')),
      fn_xml_valor(p_xml, CONCAT(l, 'nr_aliquota_cofins')),
      IFNULL(fn_xml_valor(p_xml, CONCAT(l, 'fg_aprovado')), 0),
      fn_xml_valor(p_xml, CONCAT(l, 'nr_codigo_fornecedor')),
      fn_xml_valor(p_xml, CONCAT(l, 'cd_artigo')),
      fn_xml_valor(p_xml, CONCAT(l, 'cd_nomenclatura')),
      fn_xml_valor(p_xml, CONCAT(l, 'cd_cores')),
      fn_xml_valor(p_xml, CONCAT(l, 'cd_acabamento')),
      fn_xml_valor(p_xml, CONCAT(l, 'nr_codigo_desenho')),
      fn_xml_valor(p_xml, CONCAT(l, 'nr_perc_desconto')),
      fn_xml_valor(p_xml, CONCAT(l, 'vlr_icms')),
      fn_xml_valor(p_xml, CONCAT(l, 'vlr_icms_st')),
      fn_xml_valor(p_xml, CONCAT(l, 'vlr_ipi')),
      fn_xml_valor(p_xml, CONCAT(l, 'vlr_pis')),
      fn_xml_valor(p_xml, CONCAT(l, 'vlr_cofins')),
      fn_xml_valor(p_xml, CONCAT(l, 'nr_aliquota_icms')),
      fn_xml_valor(p_xml, CONCAT(l, 'nr_aliquota_icms_st')),
      fn_xml_valor(p_xml, CONCAT(l, 'ds_tag')),
      fn_xml_valor(p_xml, CONCAT(l, 'ds_descricao_adicional')),
      fn_xml_valor(p_xml, CONCAT(l, 'vlr_previsao_ipi')),
      fn_xml_valor(p_xml, CONCAT(l, 'vlr_previsao_pis')),
      fn_xml_valor(p_xml, CONCAT(l, 'vlr_previsao_cofins')),
      fn_xml_valor(p_xml, CONCAT(l, 'nr_previsao_aliquota_icms')),
      fn_xml_valor(p_xml, CONCAT(l, 'nr_ipi')),
      fn_xml_valor(p_xml, CONCAT(l, 'nr_pis')),
      fn_xml_valor(p_xml, CONCAT(l, 'nr_cofins')),
      fn_xml_valor(p_xml, CONCAT(l, 'cd_icms_origem_mercadoria_produto')),
      fn_xml_valor(p_xml, CONCAT(l, 'cd_marca_produto')),
      fn_xml_valor(p_xml, CONCAT(l, 'cd_pais_produto')),
      fn_xml_valor(p_xml, CONCAT(l, 'nr_sequencia_digitacao')));
    SET i = i + 1;
  END WHILE;
  SET i = 1;
  WHILE i <= fn_xml_texto(p_xml, 'count(/xml/dados_orcamento/dado_orcamento/dado_orcamento_evento)') DO
    SET l = CONCAT('/xml/dados_orcamento/dado_orcamento/dado_orcamento_evento[', i, ']/@');
    INSERT INTO tb_orcamento_evento (cd_orcamento, nr_percentual, nr_valor, ds_evento)
    VALUES (p_cd, fn_xml_valor(p_xml, CONCAT(l, 'nr_percentual')), fn_xml_valor(p_xml, CONCAT(l, 'nr_valor')),
      fn_xml_valor(p_xml, CONCAT(l, 'ds_evento')));
    SET i = i + 1;
  END WHILE;
  SET i = 1;
  WHILE i <= fn_xml_texto(p_xml, 'count(/xml/dados_orcamento/dado_orcamento/dado_orcamento_condicao_faturamento)') DO
    SET l = CONCAT('/xml/dados_orcamento/dado_orcamento/dado_orcamento_condicao_faturamento[', i, ']/@');
    INSERT INTO tb_orcamento_condicao_faturamento (cd_orcamento, cd_condicao_faturamento, cd_tipo_documento, vlr_condicao_faturamento)
    VALUES (p_cd, fn_xml_valor(p_xml, CONCAT(l, 'cd_condicao_faturamento')), fn_xml_valor(p_xml, CONCAT(l, 'cd_tipo_documento')),
      fn_xml_valor(p_xml, CONCAT(l, 'vlr_condicao_faturamento')));
    SET i = i + 1;
  END WHILE;
END$$

CREATE OR REPLACE PROCEDURE pr_orcamento_inclui(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE v_cd INT DEFAULT NULL;
  CALL pr_orcamento_grava(p_xml, v_cd);
  UPDATE tb_orcamento SET cd_usuario_inclusao = p_cd_usuario WHERE cd_orcamento = v_cd;
  SELECT v_cd AS cd_orcamento;
END$$

-- A change that asks for a version (fg_gera_versao 1) first keeps the quote as it stood (pr_orcamento_versao_grava).
CREATE OR REPLACE PROCEDURE pr_orcamento_altera(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE v_cd INT DEFAULT fn_xml_valor(p_xml, '/xml/dados_orcamento/dado_orcamento/@cd_orcamento');
  IF fn_xml_valor(p_xml, '/xml/dados_orcamento/dado_orcamento/@fg_gera_versao') = 1 THEN
    CALL pr_orcamento_versao_grava(v_cd, p_cd_usuario);
  END IF;
  CALL pr_orcamento_grava(p_xml, v_cd);
  SELECT v_cd AS cd_orcamento;
END$$

CREATE OR REPLACE PROCEDURE pr_orcamento_exclui(IN p_cd_orcamento INT, IN p_cd_usuario INT)
BEGIN
  DELETE FROM tb_orcamento_produto WHERE cd_orcamento = p_cd_orcamento;
  DELETE FROM tb_orcamento_evento WHERE cd_orcamento = p_cd_orcamento;
  DELETE FROM tb_orcamento_condicao_faturamento WHERE cd_orcamento = p_cd_orcamento;
  DELETE FROM tb_orcamento WHERE cd_orcamento = p_cd_orcamento;
END$$

-- Table: the quote with the names of its customer, executive, billing condition, document type, supplier and
-- contact; Table1: its products; Table2: its events; Table3: its billing conditions.
CREATE OR REPLACE PROCEDURE pr_orcamento_seleciona(IN p_cd_orcamento INT)
BEGIN
  SELECT o.*, o.cd_orcamento_observacao AS cd_observacao, c.ds_razao_social AS ds_razao_social_cliente,
         c.ds_nome_fantasia AS ds_nome_fantasia_cliente, pe.ds_nome AS ds_nome_executivo_conta, cf.ds_condicao_faturamento,
         CAST(NULL AS CHAR) AS ds_tipo_documento, f.ds_nome_fantasia AS ds_nome_fantasia_fornecedor, pc.ds_nome
    FROM tb_orcamento o
    LEFT JOIN tb_cliente c ON c.cd_cliente = o.cd_cliente
    LEFT JOIN tb_usuario u ON u.cd_usuario = o.cd_executivo_conta
    LEFT JOIN tb_pessoa pe ON pe.cd_pessoa = u.cd_pessoa
    LEFT JOIN tb_condicao_faturamento cf ON cf.cd_condicao_faturamento = o.cd_condicao_faturamento
    LEFT JOIN tb_fornecedor f ON f.cd_fornecedor = o.cd_fornecedor
    LEFT JOIN tb_pessoa pc ON pc.cd_pessoa = o.cd_pessoa
   WHERE o.cd_orcamento = p_cd_orcamento;
  SELECT op.*, p.ds_produto, CAST(NULL AS INT) AS cd_pedido_venda, CAST(NULL AS INT) AS cd_ordem_producao,
         CAST(NULL AS CHAR) AS nr_ordem_compra, CAST(NULL AS CHAR) AS ds_artigo, CAST(NULL AS CHAR) AS ds_nomenclatura,
         CAST(NULL AS CHAR) AS ds_cores, CAST(NULL AS CHAR) AS ds_acabamento
    FROM tb_orcamento_produto op LEFT JOIN tb_produto p ON p.cd_produto = op.cd_produto
   WHERE op.cd_orcamento = p_cd_orcamento ORDER BY op.id_linha;
  SELECT e.cd_orcamento_condicao_recebimento, e.nr_percentual, e.nr_valor, e.ds_evento
    FROM tb_orcamento_evento e WHERE e.cd_orcamento = p_cd_orcamento ORDER BY e.cd_orcamento_condicao_recebimento;
  SELECT c.cd_orcamento, c.cd_condicao_faturamento, c.cd_tipo_documento, c.vlr_condicao_faturamento
    FROM tb_orcamento_condicao_faturamento c WHERE c.cd_orcamento = p_cd_orcamento ORDER BY c.id_linha;
END$$

-- The long search (nineteen slots): a sales order or a service order finds the quote it came from; the category is
-- that of one of the quote's products.
CREATE OR REPLACE PROCEDURE pr_orcamento_seleciona_paginada(IN p_cd_cliente INT, IN p_cd_executivo_conta INT,
  IN p_ind_status_orcamento INT, IN p_cd_orcamento INT, IN p_nr_orcamento VARCHAR(100), IN p_cd_pedido_venda INT,
  IN p_cd_tipo_segmento INT, IN p_cd_ordem_servico INT, IN p_nr_ordem_compra VARCHAR(100), IN p_page INT, IN p_pagesize INT,
  IN p_sortexpression VARCHAR(100), IN p_cd_fornecedor INT, IN p_cd_proposta_fornecedor VARCHAR(100), IN p_dt_inicial DATETIME,
  IN p_dt_final DATETIME, IN p_fg_teleatendimento TINYINT(1), IN p_cd_categoria INT, IN p_cd_produto INT)
BEGIN
  DECLARE v_tamanho INT DEFAULT IFNULL(NULLIF(p_pagesize, 0), 1000000);
  DECLARE v_inicio INT DEFAULT (GREATEST(IFNULL(p_page, 1), 1) - 1) * v_tamanho;
  DROP TEMPORARY TABLE IF EXISTS tmp_orcamento;
  CREATE TEMPORARY TABLE tmp_orcamento AS
  SELECT o.cd_orcamento, o.nr_orcamento, o.cd_cliente, c.ds_razao_social AS ds_razao_social_cliente, o.cd_executivo_conta,
         o.ind_status_orcamento, o.vlr_total, o.dt_entrega, o.dt_inclusao, o.cd_fornecedor, o.nr_ordem_compra
    FROM tb_orcamento o LEFT JOIN tb_cliente c ON c.cd_cliente = o.cd_cliente
   WHERE (p_cd_cliente IS NULL OR o.cd_cliente = p_cd_cliente)
     AND (p_cd_executivo_conta IS NULL OR o.cd_executivo_conta = p_cd_executivo_conta)
     AND (p_ind_status_orcamento IS NULL OR o.ind_status_orcamento = p_ind_status_orcamento)
     AND (p_cd_orcamento IS NULL OR o.cd_orcamento = p_cd_orcamento)
     AND (p_nr_orcamento IS NULL OR o.nr_orcamento = p_nr_orcamento)
     AND (p_cd_pedido_venda IS NULL OR EXISTS (SELECT 1 FROM tb_pedido_venda pv WHERE pv.cd_orcamento = o.cd_orcamento
            AND pv.cd_pedido_venda = p_cd_pedido_venda))
     AND (p_cd_tipo_segmento IS NULL OR o.cd_tipo_segmento = p_cd_tipo_segmento)
     AND (p_cd_ordem_servico IS NULL OR EXISTS (SELECT 1 FROM tb_ordem_servico os WHERE os.cd_orcamento = o.cd_orcamento
            AND os.cd_ordem_servico = p_cd_ordem_servico))
     AND (p_nr_ordem_compra IS NULL OR o.nr_ordem_compra = p_nr_ordem_compra)
     AND (p_cd_fornecedor IS NULL OR o.cd_fornecedor = p_cd_fornecedor)
     AND (p_cd_proposta_fornecedor IS NULL OR o.cd_proposta_fornecedor = p_cd_proposta_fornecedor)
     AND (p_dt_inicial IS NULL OR o.dt_inclusao >= p_dt_inicial)
     AND (p_dt_final IS NULL OR o.dt_inclusao < p_dt_final + INTERVAL 1 DAY)
     AND (p_fg_teleatendimento IS NULL OR p_fg_teleatendimento = 0 OR o.fg_teleatendimento = 1)
     AND (p_cd_categoria IS NULL OR EXISTS (SELECT 1 FROM tb_orcamento_produto op JOIN tb_produto p ON p.cd_produto = op.cd_produto
            WHERE op.cd_orcamento = o.cd_orcamento AND p.cd_categoria = p_cd_categoria))
     AND (p_cd_produto IS NULL OR EXISTS (SELECT 1 FROM tb_orcamento_produto op WHERE op.cd_orcamento = o.cd_orcamento
            AND op.cd_produto = p_cd_produto));
  SELECT * FROM tmp_orcamento ORDER BY cd_orcamento DESC LIMIT v_inicio, v_tamanho;
  SELECT CAST(COUNT(*) AS INT) AS nr_total FROM tmp_orcamento;
END$$

-- ---------------------------------------------------------------------------------------------------------------
-- clsProposta (xml/dados_proposta: dado_proposta, dados_proposta_item/dado_proposta_item,
-- dados_proposta_item_valores/dado_proposta_item_valores, dados_proposta_pagamento/dado_proposta_pagamento)
-- ---------------------------------------------------------------------------------------------------------------
CREATE OR REPLACE PROCEDURE pr_proposta_grava(IN p_xml LONGTEXT, INOUT p_cd INT)
BEGIN
  DECLARE d VARCHAR(60) DEFAULT '/xml/dados_proposta/dado_proposta/@';
  DECLARE l VARCHAR(200);
  DECLARE i INT DEFAULT 1;
  IF p_cd IS NULL THEN
    INSERT INTO tb_proposta (ds_proposta) VALUES (NULL);
    SET p_cd = LAST_INSERT_ID();
  END IF;
  UPDATE tb_proposta t SET
    t.ds_proposta = fn_xml_valor(p_xml, CONCAT(d, 'ds_proposta')),
    t.ind_situacao_proposta = fn_xml_valor(p_xml, CONCAT(d, 'ind_situacao_proposta')),
    t.dt_proposta = fn_xml_valor(p_xml, CONCAT(d, 'dt_proposta')),
    t.cd_produto = fn_xml_valor(p_xml, CONCAT(d, 'cd_produto')),
    t.cd_cliente = fn_xml_valor(p_xml, CONCAT(d, 'cd_cliente')),
    t.nr_potencia_instalada = fn_xml_valor(p_xml, CONCAT(d, 'nr_potencia_instalada')),
    t.nr_cotacao_dolar_indicativo = fn_xml_valor(p_xml, CONCAT(d, 'nr_cotacao_dolar_indicativo')),
    t.fg_tipo_moeda = IFNULL(fn_xml_valor(p_xml, CONCAT(d, 'fg_tipo_moeda')), 0),
    t.fg_tipo_proposta = IFNULL(fn_xml_valor(p_xml, CONCAT(d, 'fg_tipo_proposta')), 0),
    t.fg_gerou_conta_receber = IFNULL(fn_xml_valor(p_xml, CONCAT(d, 'fg_gerou_conta_receber')), 0),
    t.nr_revisao = fn_xml_valor(p_xml, CONCAT(d, 'nr_revisao')),
    t.vlr_investimento_total_importacao_brl = fn_xml_valor(p_xml, CONCAT(d, 'vlr_investimento_total_importacao_brl')),
    t.vlr_investimento_total_nacional_brl = fn_xml_valor(p_xml, CONCAT(d, 'vlr_investimento_total_nacional_brl')),
    t.vlr_total_gerador_solar_brl = fn_xml_valor(p_xml, CONCAT(d, 'vlr_total_gerador_solar_brl')),
    t.vlr_total_brl_wp = fn_xml_valor(p_xml, CONCAT(d, 'vlr_total_brl_wp')),
    t.nr_nota_fiscal = fn_xml_valor(p_xml, CONCAT(d, 'nr_nota_fiscal')),
    t.cd_pedido_venda = fn_xml_valor(p_xml, CONCAT(d, 'cd_pedido_venda')),
    t.cd_executivo_conta = fn_xml_valor(p_xml, CONCAT(d, 'cd_executivo_conta'))
  WHERE t.cd_proposta_comercial = p_cd;
  DELETE FROM tb_proposta_item WHERE cd_proposta_comercial = p_cd;
  DELETE FROM tb_proposta_item_valores WHERE cd_proposta_comercial = p_cd;
  DELETE FROM tb_proposta_pagamento WHERE cd_proposta_comercial = p_cd;
  WHILE i <= fn_xml_texto(p_xml, 'count(/xml/dados_proposta/dados_proposta_item/dado_proposta_item)') DO
    SET l = CONCAT('/xml/dados_proposta/dados_proposta_item/dado_proposta_item[', i, ']/@');
    INSERT INTO tb_proposta_item (cd_proposta_comercial,
      cd_produto, cd_dominio_categoria_produto, ds_dominio_categoria_produto, nr_codigo_produto, ds_produto, ds_tipo, ds_informacoes_complementares, nr_quantidade, nr_quantidade_atendida, ds_moeda, vlr_unitario, vlr_total, fg_explode, fg_estrutura, fg_vinculo_pedido_compra)
    VALUES (p_cd,
      fn_xml_valor(p_xml, CONCAT(l, 'cd_produto')),
      fn_xml_valor(p_xml, CONCAT(l, 'cd_dominio_categoria_produto')),
      fn_xml_valor(p_xml, CONCAT(l, 'ds_dominio_categoria_produto')),
      fn_xml_valor(p_xml, CONCAT(l, 'nr_codigo_produto')),
      fn_xml_valor(p_xml, CONCAT(l, 'ds_produto')),
      fn_xml_valor(p_xml, CONCAT(l, 'ds_tipo')),
      fn_xml_valor(p_xml, CONCAT(l, 'ds_informacoes_complementares')),
      fn_xml_valor(p_xml, CONCAT(l, 'nr_quantidade')),
      fn_xml_valor(p_xml, CONCAT(l, 'nr_quantidade_atendida')),
      fn_xml_valor(p_xml, CONCAT(l, 'ds_moeda')),
      fn_xml_valor(p_xml, CONCAT(l, 'vlr_unitario')),
      fn_xml_valor(p_xml, CONCAT(l, 'vlr_total')),
      IFNULL(fn_xml_valor(p_xml, CONCAT(l, 'fg_explode')), 0),
      IFNULL(fn_xml_valor(p_xml, CONCAT(l, 'fg_estrutura')), 0),
      IFNULL(fn_xml_valor(p_xml, CONCAT(l, 'fg_vinculo_pedido_compra')), 0));
    SET i = i + 1;
  END WHILE;
  SET i = 1;
  WHILE i <= fn_xml_texto(p_xml, 'count(/xml/dados_proposta/dados_proposta_item_valores/dado_proposta_item_valores)') DO
    SET l = CONCAT('/xml/dados_proposta/dados_proposta_item_valores/dado_proposta_item_valores[', i, ']/@');
    INSERT INTO tb_proposta_item_valores (cd_proposta_comercial, cd_dominio_categoria_produto, ds_dominio_categoria_produto, vlr_total, ds_moeda)
    VALUES (p_cd, fn_xml_valor(p_xml, CONCAT(l, 'cd_dominio_categoria_produto')), fn_xml_valor(p_xml, CONCAT(l, 'ds_dominio_categoria_produto')),
      fn_xml_valor(p_xml, CONCAT(l, 'vlr_total')), fn_xml_valor(p_xml, CONCAT(l, 'ds_moeda')));
    SET i = i + 1;
  END WHILE;
  SET i = 1;
  WHILE i <= fn_xml_texto(p_xml, 'count(/xml/dados_proposta/dados_proposta_pagamento/dado_proposta_pagamento)') DO
    SET l = CONCAT('/xml/dados_proposta/dados_proposta_pagamento/dado_proposta_pagamento[', i, ']/@');
    INSERT INTO tb_proposta_pagamento (cd_proposta_comercial,
      cd_dominio_categoria_produto, ds_dominio_categoria_produto, cd_tipo_evento, ds_tipo_evento, nr_com_hedge, nr_sem_hedge, vlr_sem_hedge, vlr_com_hedge, ds_prazo, dt_previsao_pagamento, fg_realizado, ds_moeda)
    VALUES (p_cd,
      fn_xml_valor(p_xml, CONCAT(l, 'cd_dominio_categoria_produto')),
      fn_xml_valor(p_xml, CONCAT(l, 'ds_dominio_categoria_produto')),
      fn_xml_valor(p_xml, CONCAT(l, 'cd_tipo_evento')),
      fn_xml_valor(p_xml, CONCAT(l, 'ds_tipo_evento')),
      fn_xml_valor(p_xml, CONCAT(l, 'nr_com_hedge')),
      fn_xml_valor(p_xml, CONCAT(l, 'nr_sem_hedge')),
      fn_xml_valor(p_xml, CONCAT(l, 'vlr_sem_hedge')),
      fn_xml_valor(p_xml, CONCAT(l, 'vlr_com_hedge')),
      fn_xml_valor(p_xml, CONCAT(l, 'ds_prazo')),
      fn_xml_valor(p_xml, CONCAT(l, 'dt_previsao_pagamento')),
      IFNULL(fn_xml_valor(p_xml, CONCAT(l, 'fg_realizado')), 0),
      fn_xml_valor(p_xml, CONCAT(l, 'ds_moeda')));
    SET i = i + 1;
  END WHILE;
END$$

CREATE OR REPLACE PROCEDURE pr_proposta_inclui(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE v_cd INT DEFAULT NULL;
  CALL pr_proposta_grava(p_xml, v_cd);
  UPDATE tb_proposta SET cd_usuario_inclusao = p_cd_usuario WHERE cd_proposta_comercial = v_cd;
  SELECT v_cd AS cd_proposta_comercial;
END$$

CREATE OR REPLACE PROCEDURE pr_proposta_altera(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE v_cd INT DEFAULT fn_xml_valor(p_xml, '/xml/dados_proposta/dado_proposta/@cd_proposta_comercial');
  CALL pr_proposta_grava(p_xml, v_cd);
  SELECT v_cd AS cd_proposta_comercial;
END$$

CREATE OR REPLACE PROCEDURE pr_proposta_exclui(IN p_cd_proposta_comercial INT, IN p_cd_usuario INT)
BEGIN
  DELETE FROM tb_proposta_item WHERE cd_proposta_comercial = p_cd_proposta_comercial;
  DELETE FROM tb_proposta_item_valores WHERE cd_proposta_comercial = p_cd_proposta_comercial;
  DELETE FROM tb_proposta_pagamento WHERE cd_proposta_comercial = p_cd_proposta_comercial;
  DELETE FROM tb_proposta WHERE cd_proposta_comercial = p_cd_proposta_comercial;
END$$

-- The quantity of a proposal's product served so far (by the orders made from it).
CREATE OR REPLACE PROCEDURE pr_proposta_atualiza_quantidade_atendida(IN p_nr_quantidade DECIMAL(18,4),
  IN p_cd_proposta_comercial INT, IN p_cd_produto INT, IN p_cd_usuario INT)
BEGIN
  UPDATE tb_proposta_item SET nr_quantidade_atendida = IFNULL(nr_quantidade_atendida, 0) + p_nr_quantidade
   WHERE cd_proposta_comercial = p_cd_proposta_comercial AND cd_produto = p_cd_produto;
END$$

-- Table: the proposal; Table1: its items; Table2: values by category; Table3: payments; Table4: structure items
-- (none kept here: one "vazio" column); Table5: totals by currency; Table6: the items' final products; Table7: the
-- items with the purchase order each one went to.
CREATE OR REPLACE PROCEDURE pr_proposta_seleciona(IN p_cd_proposta_comercial INT)
BEGIN
  SELECT p.* FROM tb_proposta p WHERE p.cd_proposta_comercial = p_cd_proposta_comercial;
  SELECT i.* FROM tb_proposta_item i WHERE i.cd_proposta_comercial = p_cd_proposta_comercial ORDER BY i.cd_produto_proposta;
  SELECT v.cd_dominio_categoria_produto, v.ds_dominio_categoria_produto, v.vlr_total, v.ds_moeda
    FROM tb_proposta_item_valores v WHERE v.cd_proposta_comercial = p_cd_proposta_comercial ORDER BY v.id_linha;
  SELECT g.* FROM tb_proposta_pagamento g WHERE g.cd_proposta_comercial = p_cd_proposta_comercial ORDER BY g.cd_proposta_pagamento;
  SELECT 1 AS vazio FROM DUAL WHERE FALSE;
  SELECT i.ds_moeda, SUM(i.vlr_total) AS vlr_total FROM tb_proposta_item i
   WHERE i.cd_proposta_comercial = p_cd_proposta_comercial GROUP BY i.ds_moeda;
  SELECT i.cd_produto, i.nr_codigo_produto, i.ds_produto, i.nr_quantidade FROM tb_proposta_item i
   WHERE i.cd_proposta_comercial = p_cd_proposta_comercial AND i.fg_estrutura = 0 ORDER BY i.cd_produto_proposta;
  SELECT i.cd_pedido_compra, i.cd_proposta_comercial, i.cd_produto, i.cd_produto_proposta, i.ds_produto, i.nr_codigo_produto,
         i.nr_quantidade, i.nr_quantidade_atendida, i.vlr_unitario, i.vlr_total
    FROM tb_proposta_item i WHERE i.cd_proposta_comercial = p_cd_proposta_comercial ORDER BY i.cd_produto_proposta;
END$$

CREATE OR REPLACE PROCEDURE pr_proposta_seleciona_paginada(IN p_cd_cliente INT, IN p_ind_situacao_proposta INT,
  IN p_ds_proposta VARCHAR(500), IN p_cd_proposta_comercial INT, IN p_cd_executivo_conta INT, IN p_pagesize INT, IN p_page INT,
  IN p_sortexpression VARCHAR(100))
BEGIN
  DECLARE v_tamanho INT DEFAULT IFNULL(NULLIF(p_pagesize, 0), 1000000);
  DECLARE v_inicio INT DEFAULT (GREATEST(IFNULL(p_page, 1), 1) - 1) * v_tamanho;
  DROP TEMPORARY TABLE IF EXISTS tmp_proposta;
  CREATE TEMPORARY TABLE tmp_proposta AS
  SELECT p.cd_proposta_comercial, p.ds_proposta, p.ind_situacao_proposta, p.dt_proposta, p.cd_cliente,
         c.ds_razao_social, p.cd_executivo_conta, p.nr_revisao
    FROM tb_proposta p LEFT JOIN tb_cliente c ON c.cd_cliente = p.cd_cliente
   WHERE (p_cd_cliente IS NULL OR p.cd_cliente = p_cd_cliente)
     AND (p_ind_situacao_proposta IS NULL OR p.ind_situacao_proposta = p_ind_situacao_proposta)
     AND (p_ds_proposta IS NULL OR p.ds_proposta LIKE CONCAT('%', p_ds_proposta, '%'))
     AND (p_cd_proposta_comercial IS NULL OR p.cd_proposta_comercial = p_cd_proposta_comercial)
     AND (p_cd_executivo_conta IS NULL OR p.cd_executivo_conta = p_cd_executivo_conta);
  SELECT * FROM tmp_proposta ORDER BY cd_proposta_comercial DESC LIMIT v_inicio, v_tamanho;
  SELECT CAST(COUNT(*) AS INT) AS nr_total FROM tmp_proposta;
END$$

-- ---------------------------------------------------------------------------------------------------------------
-- clsOferta (xml/dados_oferta/dado_oferta with dado_oferta_produto children, each with its dado_oferta_publicacao
-- children; the product list is replaced by the one sent). Parameters as the code names them.
-- ---------------------------------------------------------------------------------------------------------------
CREATE OR REPLACE PROCEDURE pr_oferta_grava(IN p_xml LONGTEXT, INOUT p_cd INT)
BEGIN
  DECLARE d VARCHAR(60) DEFAULT '/xml/dados_oferta/dado_oferta/@';
  DECLARE l VARCHAR(200);
  DECLARE i INT DEFAULT 1;
  DECLARE j INT;
  IF p_cd IS NULL THEN
    INSERT INTO tb_oferta (ds_oferta) VALUES (NULL);
    SET p_cd = LAST_INSERT_ID();
  END IF;
  UPDATE tb_oferta t SET
    t.ds_oferta = fn_xml_valor(p_xml, CONCAT(d, 'ds_oferta')),
    t.cd_OOC = fn_xml_valor(p_xml, CONCAT(d, 'cd_OOC')),
    t.cd_canal_varejo = fn_xml_valor(p_xml, CONCAT(d, 'cd_canal_varejo')),
    t.cd_executivo_OOC = fn_xml_valor(p_xml, CONCAT(d, 'cd_executivo_OOC')),
    t.cd_OOF = fn_xml_valor(p_xml, CONCAT(d, 'cd_OOF')),
    t.cd_fabricante = fn_xml_valor(p_xml, CONCAT(d, 'cd_fabricante')),
    t.cd_executivo_conta_OOF = fn_xml_valor(p_xml, CONCAT(d, 'cd_executivo_conta_OOF')),
    t.dt_validade_oferta = fn_xml_valor(p_xml, CONCAT(d, 'dt_validade_oferta')),
    t.nr_estoque_disponivel = fn_xml_valor(p_xml, CONCAT(d, 'nr_estoque_disponivel')),
    t.vlr_oferta_unidade_OOC = fn_xml_valor(p_xml, CONCAT(d, 'vlr_oferta_unidade_OOC')),
    t.ds_condicoes_pagamento_contratante_OOC = fn_xml_valor(p_xml, CONCAT(d, 'ds_condicoes_pagamento_contratante_OOC')),
    t.ds_prazo_entrega_OOC = fn_xml_valor(p_xml, CONCAT(d, 'ds_prazo_entrega_OOC')),
    t.cd_condicao_faturamento_OOC = fn_xml_valor(p_xml, CONCAT(d, 'cd_condicao_faturamento_OOC')),
    t.nr_dia_vencimento_OOC = fn_xml_valor(p_xml, CONCAT(d, 'nr_dia_vencimento_OOC')),
    t.ind_parcela_fixa_OOC = IFNULL(fn_xml_valor(p_xml, CONCAT(d, 'ind_parcela_fixa_OOC')), 0),
    t.vlr_parcela_fixa_OOC = fn_xml_valor(p_xml, CONCAT(d, 'vlr_parcela_fixa_OOC')),
    t.ind_comissao_OOC = IFNULL(fn_xml_valor(p_xml, CONCAT(d, 'ind_comissao_OOC')), 0),
    t.vlr_comissao_OOC = fn_xml_valor(p_xml, CONCAT(d, 'vlr_comissao_OOC')),
    t.dt_faturamento_OOC = fn_xml_valor(p_xml, CONCAT(d, 'dt_faturamento_OOC')),
    t.ds_observacoes_OOC = fn_xml_valor(p_xml, CONCAT(d, 'ds_observacoes_OOC')),
    t.vlr_unitario_praticado_mercado_OOF = fn_xml_valor(p_xml, CONCAT(d, 'vlr_unitario_praticado_mercado_OOF')),
    t.vlr_oferta_unidade_OOF = fn_xml_valor(p_xml, CONCAT(d, 'vlr_oferta_unidade_OOF')),
    t.vlr_unitario_venda_canal_varejo_OOF = fn_xml_valor(p_xml, CONCAT(d, 'vlr_unitario_venda_canal_varejo_OOF')),
    t.cd_condicao_faturamento_OOF = fn_xml_valor(p_xml, CONCAT(d, 'cd_condicao_faturamento_OOF')),
    t.nr_dia_vencimento_OOF = fn_xml_valor(p_xml, CONCAT(d, 'nr_dia_vencimento_OOF')),
    t.ind_parcela_fixa_OOF = IFNULL(fn_xml_valor(p_xml, CONCAT(d, 'ind_parcela_fixa_OOF')), 0),
    t.vlr_parcela_fixa_OOF = fn_xml_valor(p_xml, CONCAT(d, 'vlr_parcela_fixa_OOF')),
    t.ind_comissao_OOF = IFNULL(fn_xml_valor(p_xml, CONCAT(d, 'ind_comissao_OOF')), 0),
    t.vlr_comissao_OOF = fn_xml_valor(p_xml, CONCAT(d, 'vlr_comissao_OOF')),
    t.ind_comissao_varejo_OOF = IFNULL(fn_xml_valor(p_xml, CONCAT(d, 'ind_comissao_varejo_OOF')), 0),
    t.vlr_comissao_varejo_OOF = fn_xml_valor(p_xml, CONCAT(d, 'vlr_comissao_varejo_OOF')),
    t.dt_faturamento_OOF = fn_xml_valor(p_xml, CONCAT(d, 'dt_faturamento_OOF')),
    t.ds_observacoes_OOF = fn_xml_valor(p_xml, CONCAT(d, 'ds_observacoes_OOF')),
    t.ds_condicoes_adicionais = fn_xml_valor(p_xml, CONCAT(d, 'ds_condicoes_adicionais')),
    t.ind_status = fn_xml_valor(p_xml, CONCAT(d, 'ind_status'))
    , t.nr_codigo_oferta = IFNULL(fn_xml_valor(p_xml, CONCAT(d, 'nr_codigo_oferta')), t.nr_codigo_oferta),
    t.cd_site = IFNULL(fn_xml_valor(p_xml, CONCAT(d, 'cd_site')), t.cd_site),
    t.dt_entrega_real = IFNULL(fn_xml_valor(p_xml, CONCAT(d, 'dt_entrega_real')), t.dt_entrega_real),
    t.nr_quantidade_real = IFNULL(fn_xml_valor(p_xml, CONCAT(d, 'nr_quantidade_real')), t.nr_quantidade_real),
    t.nr_perc_comissao_canal = IFNULL(fn_xml_valor(p_xml, CONCAT(d, 'nr_perc_comissao_canal')), t.nr_perc_comissao_canal),
    t.nr_perc_comissao_fabricante = IFNULL(fn_xml_valor(p_xml, CONCAT(d, 'nr_perc_comissao_fabricante')), t.nr_perc_comissao_fabricante)
  WHERE t.cd_oferta = p_cd;
  DELETE FROM tb_oferta_produto WHERE cd_oferta = p_cd;
  DELETE FROM tb_oferta_publicacao WHERE cd_oferta = p_cd;
  WHILE i <= fn_xml_texto(p_xml, 'count(/xml/dados_oferta/dado_oferta/dado_oferta_produto)') DO
    SET l = CONCAT('/xml/dados_oferta/dado_oferta/dado_oferta_produto[', i, ']');
    INSERT INTO tb_oferta_produto (cd_oferta, nr_codigo_produto, ds_oferta_produto, nr_quantidade)
    VALUES (p_cd, fn_xml_valor(p_xml, CONCAT(l, '/@nr_codigo_produto')), fn_xml_valor(p_xml, CONCAT(l, '/@ds_oferta_produto')),
      fn_xml_valor(p_xml, CONCAT(l, '/@nr_quantidade')));
    SET j = 1;
    WHILE j <= fn_xml_texto(p_xml, CONCAT('count(', l, '/dado_oferta_publicacao)')) DO
      INSERT INTO tb_oferta_publicacao (cd_oferta, nr_codigo_produto, dt_publicacao_prev, nr_quantidade_prev, dt_publicacao_real, nr_quantidade_real)
      VALUES (p_cd, fn_xml_valor(p_xml, CONCAT(l, '/dado_oferta_publicacao[', j, ']/@nr_codigo_produto')),
        fn_xml_valor(p_xml, CONCAT(l, '/dado_oferta_publicacao[', j, ']/@dt_publicacao_prev')),
        fn_xml_valor(p_xml, CONCAT(l, '/dado_oferta_publicacao[', j, ']/@nr_quantidade_prev')),
        fn_xml_valor(p_xml, CONCAT(l, '/dado_oferta_publicacao[', j, ']/@dt_publicacao_real')),
        fn_xml_valor(p_xml, CONCAT(l, '/dado_oferta_publicacao[', j, ']/@nr_quantidade_real')));
      SET j = j + 1;
    END WHILE;
    SET i = i + 1;
  END WHILE;
END$$

CREATE OR REPLACE PROCEDURE pr_oferta_inclui(IN xml_dados_oferta LONGTEXT, IN cd_usuario_inclusao INT)
BEGIN
  DECLARE v_cd INT DEFAULT NULL;
  CALL pr_oferta_grava(xml_dados_oferta, v_cd);
  UPDATE tb_oferta t SET t.cd_usuario_inclusao = cd_usuario_inclusao WHERE t.cd_oferta = v_cd;
  SELECT v_cd AS cd_oferta;
END$$

CREATE OR REPLACE PROCEDURE pr_oferta_altera(IN xml_dados_oferta LONGTEXT, IN cd_usuario_alteracao INT)
BEGIN
  DECLARE v_cd INT DEFAULT fn_xml_valor(xml_dados_oferta, '/xml/dados_oferta/dado_oferta/@cd_oferta');
  CALL pr_oferta_grava(xml_dados_oferta, v_cd);
END$$

CREATE OR REPLACE PROCEDURE pr_oferta_exclui(IN cd_oferta INT, IN cd_usuario_alteracao INT)
BEGIN
  DELETE FROM tb_oferta_publicacao WHERE tb_oferta_publicacao.cd_oferta = cd_oferta;
  DELETE FROM tb_oferta_produto WHERE tb_oferta_produto.cd_oferta = cd_oferta;
  DELETE FROM tb_oferta WHERE tb_oferta.cd_oferta = cd_oferta;
END$$

-- Table: the offer with its channel's and maker's names; Table1: its products (with the registered product of that
-- code); Table2: their publications; Table3: the technical features (no register of them is kept here).
CREATE OR REPLACE PROCEDURE pr_oferta_seleciona(IN p_cd_oferta INT)
BEGIN
  SELECT o.*, cv.ds_nome_fantasia AS ds_nome_fantasia_cv, fb.ds_nome_fantasia AS ds_nome_fantasia_f
    FROM tb_oferta o LEFT JOIN tb_cliente cv ON cv.cd_cliente = o.cd_canal_varejo
    LEFT JOIN tb_cliente fb ON fb.cd_cliente = o.cd_fabricante
   WHERE o.cd_oferta = p_cd_oferta;
  SELECT op.cd_oferta_produto, op.cd_oferta, op.nr_codigo_produto, op.ds_oferta_produto, op.nr_quantidade,
         (SELECT MIN(p.cd_produto) FROM tb_produto p WHERE p.nr_codigo_produto = op.nr_codigo_produto) AS cd_produto
    FROM tb_oferta_produto op WHERE op.cd_oferta = p_cd_oferta ORDER BY op.cd_oferta_produto;
  SELECT pu.cd_oferta_publicacao, pu.cd_oferta, pu.nr_codigo_produto, pu.dt_publicacao_prev, pu.nr_quantidade_prev,
         pu.dt_publicacao_real, pu.nr_quantidade_real
    FROM tb_oferta_publicacao pu WHERE pu.cd_oferta = p_cd_oferta ORDER BY pu.cd_oferta_publicacao;
  SELECT CAST(NULL AS CHAR) AS ds_especificacao_tecnica, CAST(NULL AS CHAR) AS ds_valor_padrao FROM DUAL WHERE FALSE;
END$$

CREATE OR REPLACE PROCEDURE pr_oferta_seleciona_paginada(IN cd_OOC INT, IN cd_canal_varejo INT, IN cd_executivo_canal INT,
  IN cd_OOF INT, IN cd_fabricante INT, IN cd_executivo_fabricante INT, IN cd_produto INT, IN dt_publicacao DATETIME, IN PAGE INT,
  IN PAGECOUNT INT, IN SORTEXPRESSION VARCHAR(100))
BEGIN
  DECLARE v_tamanho INT DEFAULT IFNULL(NULLIF(PAGECOUNT, 0), 1000000);
  DECLARE v_inicio INT DEFAULT (GREATEST(IFNULL(PAGE, 1), 1) - 1) * v_tamanho;
  SELECT o.cd_oferta, o.ds_oferta, o.nr_codigo_oferta, o.cd_canal_varejo, o.cd_fabricante, o.dt_validade_oferta, o.ind_status
    FROM tb_oferta o
   WHERE (cd_OOC IS NULL OR o.cd_OOC = cd_OOC) AND (cd_canal_varejo IS NULL OR o.cd_canal_varejo = cd_canal_varejo)
     AND (cd_executivo_canal IS NULL OR o.cd_executivo_OOC = cd_executivo_canal) AND (cd_OOF IS NULL OR o.cd_OOF = cd_OOF)
     AND (cd_fabricante IS NULL OR o.cd_fabricante = cd_fabricante)
     AND (cd_executivo_fabricante IS NULL OR o.cd_executivo_conta_OOF = cd_executivo_fabricante)
     AND (cd_produto IS NULL OR EXISTS (SELECT 1 FROM tb_oferta_produto op JOIN tb_produto p ON p.nr_codigo_produto = op.nr_codigo_produto
            WHERE op.cd_oferta = o.cd_oferta AND p.cd_produto = cd_produto))
     AND (dt_publicacao IS NULL OR EXISTS (SELECT 1 FROM tb_oferta_publicacao pu WHERE pu.cd_oferta = o.cd_oferta
            AND DATE(pu.dt_publicacao_prev) = DATE(dt_publicacao)))
   ORDER BY o.cd_oferta DESC LIMIT v_inicio, v_tamanho;
END$$

-- The offers for approval: filters as sent, status 1 (Analise) when none is asked for.
CREATE OR REPLACE PROCEDURE pr_seleciona_paginada_oferta_aprova(IN p_cd_cliente INT, IN p_cd_OOC INT, IN p_cd_OOF INT,
  IN p_cd_canal_varejo INT, IN p_cd_fabricante INT, IN p_cd_produto INT, IN p_cd_executivo_OOC VARCHAR(100),
  IN p_cd_executivo_OOF VARCHAR(100), IN p_dt_inclusao DATETIME, IN p_ind_status INT, IN p_page INT, IN p_pagesize INT,
  IN p_sortexpression VARCHAR(100))
BEGIN
  DECLARE v_tamanho INT DEFAULT IFNULL(NULLIF(p_pagesize, 0), 1000000);
  DECLARE v_inicio INT DEFAULT (GREATEST(IFNULL(p_page, 1), 1) - 1) * v_tamanho;
  DROP TEMPORARY TABLE IF EXISTS tmp_oferta_aprova;
  CREATE TEMPORARY TABLE tmp_oferta_aprova AS
  SELECT o.cd_oferta, o.ds_oferta, o.nr_codigo_oferta, o.cd_canal_varejo, cv.ds_nome_fantasia AS ds_nome_fantasia_cv,
         o.cd_fabricante, fb.ds_nome_fantasia AS ds_nome_fantasia_f, o.dt_validade_oferta, o.dt_inclusao, o.ind_status
    FROM tb_oferta o LEFT JOIN tb_cliente cv ON cv.cd_cliente = o.cd_canal_varejo
    LEFT JOIN tb_cliente fb ON fb.cd_cliente = o.cd_fabricante
   WHERE (p_cd_cliente IS NULL OR p_cd_cliente IN (o.cd_canal_varejo, o.cd_fabricante))
     AND (p_cd_OOC IS NULL OR o.cd_OOC = p_cd_OOC) AND (p_cd_OOF IS NULL OR o.cd_OOF = p_cd_OOF)
     AND (p_cd_canal_varejo IS NULL OR o.cd_canal_varejo = p_cd_canal_varejo)
     AND (p_cd_fabricante IS NULL OR o.cd_fabricante = p_cd_fabricante)
     AND (p_cd_produto IS NULL OR EXISTS (SELECT 1 FROM tb_oferta_produto op JOIN tb_produto p ON p.nr_codigo_produto = op.nr_codigo_produto
            WHERE op.cd_oferta = o.cd_oferta AND p.cd_produto = p_cd_produto))
     AND (p_cd_executivo_OOC IS NULL OR o.cd_executivo_OOC = p_cd_executivo_OOC)
     AND (p_cd_executivo_OOF IS NULL OR o.cd_executivo_conta_OOF = p_cd_executivo_OOF)
     AND (p_dt_inclusao IS NULL OR DATE(o.dt_inclusao) = DATE(p_dt_inclusao))
     AND IFNULL(o.ind_status, 1) = IFNULL(NULLIF(p_ind_status, 0), 1);
  SELECT * FROM tmp_oferta_aprova ORDER BY cd_oferta DESC LIMIT v_inicio, v_tamanho;
  SELECT CAST(COUNT(*) AS INT) AS nr_total FROM tmp_oferta_aprova;
END$$

-- ---------------------------------------------------------------------------------------------------------------
-- clsLicitacao (xml/licitacao)
-- ---------------------------------------------------------------------------------------------------------------
CREATE OR REPLACE PROCEDURE pr_licitacao_grava(IN p_xml LONGTEXT, IN p_cd INT)
BEGIN
  IF p_cd IS NULL THEN
    INSERT INTO tb_licitacao (nr_licitacao) VALUES (NULL);
    SET p_cd = LAST_INSERT_ID();
  END IF;
  UPDATE tb_licitacao t SET t.nr_licitacao = fn_xml_valor(p_xml, '/xml/licitacao/@nr_licitacao'),
    t.cd_cliente = fn_xml_valor(p_xml, '/xml/licitacao/@cd_cliente'), t.cd_fornecedor = fn_xml_valor(p_xml, '/xml/licitacao/@cd_fornecedor'),
    t.dt_licitacao = fn_xml_valor(p_xml, '/xml/licitacao/@dt_licitacao'), t.ind_status = fn_xml_valor(p_xml, '/xml/licitacao/@ind_status')
  WHERE t.cd_licitacao = p_cd;
END$$

CREATE OR REPLACE PROCEDURE pr_licitacao_inclui(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  CALL pr_licitacao_grava(p_xml, NULL);
END$$

CREATE OR REPLACE PROCEDURE pr_licitacao_altera(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  CALL pr_licitacao_grava(p_xml, fn_xml_valor(p_xml, '/xml/licitacao/@cd_licitacao'));
END$$

CREATE OR REPLACE PROCEDURE pr_licitacao_exclui(IN p_cd_licitacao INT, IN p_cd_usuario INT)
BEGIN
  DELETE FROM tb_licitacao WHERE cd_licitacao = p_cd_licitacao;
END$$

-- The bid with the name of its customer (or, when none, of its supplier).
CREATE OR REPLACE PROCEDURE pr_licitacao_seleciona(IN p_cd_licitacao INT)
BEGIN
  SELECT l.*, IFNULL(c.ds_razao_social, f.ds_razao_social) AS ds_razao_social
    FROM tb_licitacao l LEFT JOIN tb_cliente c ON c.cd_cliente = l.cd_cliente
    LEFT JOIN tb_fornecedor f ON f.cd_fornecedor = l.cd_fornecedor
   WHERE l.cd_licitacao = p_cd_licitacao;
END$$

-- p_ds_razao_social matches the customer's or supplier's name.
CREATE OR REPLACE PROCEDURE pr_licitacao_seleciona_paginada(IN p_nr_licitacao INT, IN p_cd_cliente INT, IN p_cd_fornecedor INT,
  IN p_dt_licitacao DATETIME, IN p_ds_razao_social VARCHAR(200), IN p_ind_status INT, IN p_pagesize INT, IN p_page INT,
  IN p_sortexpression VARCHAR(100))
BEGIN
  DECLARE v_tamanho INT DEFAULT IFNULL(NULLIF(p_pagesize, 0), 1000000);
  DECLARE v_inicio INT DEFAULT (GREATEST(IFNULL(p_page, 1), 1) - 1) * v_tamanho;
  DROP TEMPORARY TABLE IF EXISTS tmp_licitacao;
  CREATE TEMPORARY TABLE tmp_licitacao AS
  SELECT l.cd_licitacao, l.nr_licitacao, l.cd_cliente, l.cd_fornecedor, IFNULL(c.ds_razao_social, f.ds_razao_social) AS ds_razao_social,
         l.dt_licitacao, l.ind_status
    FROM tb_licitacao l LEFT JOIN tb_cliente c ON c.cd_cliente = l.cd_cliente
    LEFT JOIN tb_fornecedor f ON f.cd_fornecedor = l.cd_fornecedor
   WHERE (p_nr_licitacao IS NULL OR l.nr_licitacao = p_nr_licitacao) AND (p_cd_cliente IS NULL OR l.cd_cliente = p_cd_cliente)
     AND (p_cd_fornecedor IS NULL OR l.cd_fornecedor = p_cd_fornecedor)
     AND (p_dt_licitacao IS NULL OR DATE(l.dt_licitacao) = DATE(p_dt_licitacao))
     AND (p_ds_razao_social IS NULL OR IFNULL(c.ds_razao_social, f.ds_razao_social) LIKE CONCAT('%', p_ds_razao_social, '%'))
     AND (p_ind_status IS NULL OR l.ind_status = p_ind_status);
  SELECT * FROM tmp_licitacao ORDER BY cd_licitacao DESC LIMIT v_inicio, v_tamanho;
  SELECT CAST(COUNT(*) AS INT) AS nr_total FROM tmp_licitacao;
END$$

-- ---------------------------------------------------------------------------------------------------------------
-- clsCadContrato (xml/dados_contrato/dado_contrato with dado_produto children). Parameters as the code names them.
-- ---------------------------------------------------------------------------------------------------------------
CREATE OR REPLACE PROCEDURE pr_contrato_grava(IN p_xml LONGTEXT, IN p_cd INT)
BEGIN
  DECLARE d VARCHAR(60) DEFAULT '/xml/dados_contrato/dado_contrato';
  DECLARE i INT DEFAULT 1;
  IF p_cd IS NULL THEN
    INSERT INTO tb_contrato (nr_contrato) VALUES (NULL);
    SET p_cd = LAST_INSERT_ID();
  END IF;
  UPDATE tb_contrato t SET t.nr_contrato = fn_xml_valor(p_xml, CONCAT(d, '/@nr_contrato')),
    t.cd_cliente = fn_xml_valor(p_xml, CONCAT(d, '/@cd_cliente')), t.dt_inicio = fn_xml_valor(p_xml, CONCAT(d, '/@dt_inicio')),
    t.dt_vencimento = fn_xml_valor(p_xml, CONCAT(d, '/@dt_vencimento')),
    t.cd_condicao_faturamento = fn_xml_valor(p_xml, CONCAT(d, '/@cd_condicao_faturamento')),
    t.cd_forma_pagamento = fn_xml_valor(p_xml, CONCAT(d, '/@cd_forma_pagamento')),
    t.fg_allow_vencimento = IFNULL(fn_xml_valor(p_xml, CONCAT(d, '/@fg_allow_vencimento')), 0),
    t.ds_observacao = fn_xml_valor(p_xml, CONCAT(d, '/@ds_observacao'))
  WHERE t.cd_contrato = p_cd;
  DELETE FROM tb_contrato_produto WHERE cd_contrato = p_cd;
  WHILE i <= fn_xml_texto(p_xml, CONCAT('count(', d, '/dado_produto)')) DO
    INSERT INTO tb_contrato_produto (cd_contrato, cd_produto, vlr_produto, nr_quantidade)
    VALUES (p_cd, fn_xml_valor(p_xml, CONCAT(d, '/dado_produto[', i, ']/@cd_produto')),
      fn_xml_valor(p_xml, CONCAT(d, '/dado_produto[', i, ']/@vlr_produto')), fn_xml_valor(p_xml, CONCAT(d, '/dado_produto[', i, ']/@nr_quantidade')));
    SET i = i + 1;
  END WHILE;
END$$

CREATE OR REPLACE PROCEDURE pr_contrato_inclui(IN xml_dados_contrato LONGTEXT, IN cd_usuario_inclusao INT)
BEGIN
  CALL pr_contrato_grava(xml_dados_contrato, NULL);
END$$

CREATE OR REPLACE PROCEDURE pr_contrato_altera(IN xml_dados_contrato LONGTEXT, IN cd_usuario_alteracao INT)
BEGIN
  CALL pr_contrato_grava(xml_dados_contrato, fn_xml_valor(xml_dados_contrato, '/xml/dados_contrato/dado_contrato/@cd_contrato'));
END$$

CREATE OR REPLACE PROCEDURE pr_contrato_exclui(IN cd_contrato INT, IN cd_usuario_alteracao INT)
BEGIN
  DELETE FROM tb_contrato_produto WHERE tb_contrato_produto.cd_contrato = cd_contrato;
  DELETE FROM tb_contrato WHERE tb_contrato.cd_contrato = cd_contrato;
END$$

CREATE OR REPLACE PROCEDURE pr_contrato_seleciona(IN p_cd_contrato INT)
BEGIN
  SELECT c.*, cf.ds_condicao_faturamento, CAST(NULL AS CHAR) AS ds_tipo_documento
    FROM tb_contrato c LEFT JOIN tb_condicao_faturamento cf ON cf.cd_condicao_faturamento = c.cd_condicao_faturamento
   WHERE c.cd_contrato = p_cd_contrato;
  SELECT p.nr_codigo_produto, cp.cd_produto, p.ds_produto, cp.vlr_produto, cp.nr_quantidade
    FROM tb_contrato_produto cp LEFT JOIN tb_produto p ON p.cd_produto = cp.cd_produto
   WHERE cp.cd_contrato = p_cd_contrato ORDER BY cp.id_linha;
END$$

-- "vencido" keeps only the contracts already past their due date.
CREATE OR REPLACE PROCEDURE pr_contrato_seleciona_paginada(IN nr_contrato VARCHAR(50), IN cd_cliente INT, IN dt_inicio DATETIME,
  IN dt_vencimento DATETIME, IN vencido TINYINT(1), IN cd_produto INT, IN cd_contrato INT, IN page INT, IN pagecount INT,
  IN sortexpression VARCHAR(100))
BEGIN
  DECLARE v_tamanho INT DEFAULT IFNULL(NULLIF(pagecount, 0), 1000000);
  DECLARE v_inicio INT DEFAULT (GREATEST(IFNULL(page, 1), 1) - 1) * v_tamanho;
  DROP TEMPORARY TABLE IF EXISTS tmp_contrato;
  CREATE TEMPORARY TABLE tmp_contrato AS
  SELECT c.cd_contrato, c.nr_contrato, c.cd_cliente, cl.ds_razao_social, c.dt_inicio, c.dt_vencimento
    FROM tb_contrato c LEFT JOIN tb_cliente cl ON cl.cd_cliente = c.cd_cliente
   WHERE (nr_contrato IS NULL OR c.nr_contrato = nr_contrato) AND (cd_cliente IS NULL OR c.cd_cliente = cd_cliente)
     AND (dt_inicio IS NULL OR c.dt_inicio >= dt_inicio) AND (dt_vencimento IS NULL OR c.dt_vencimento <= dt_vencimento)
     AND (IFNULL(vencido, 0) = 0 OR c.dt_vencimento < NOW()) AND (cd_contrato IS NULL OR c.cd_contrato = cd_contrato)
     AND (cd_produto IS NULL OR EXISTS (SELECT 1 FROM tb_contrato_produto cp WHERE cp.cd_contrato = c.cd_contrato AND cp.cd_produto = cd_produto));
  SELECT * FROM tmp_contrato ORDER BY cd_contrato DESC LIMIT v_inicio, v_tamanho;
  SELECT CAST(COUNT(*) AS INT) AS nr_total FROM tmp_contrato;
END$$

-- ---------------------------------------------------------------------------------------------------------------
-- Service quotes and orders: items carry their product in a dado_produto child. Replaces the items of one parent
-- with one row per element at p_caminho (attributes by column name, as pr_xml_linhas_grava) and its product code.
-- ---------------------------------------------------------------------------------------------------------------
CREATE OR REPLACE PROCEDURE pr_xml_itens_produto_grava(IN p_xml LONGTEXT, IN p_caminho VARCHAR(300), IN p_tabela VARCHAR(64),
  IN p_chave_pai VARCHAR(64), IN p_codigo_pai INT)
BEGIN
  DECLARE i INT DEFAULT 1;
  DECLARE n INT DEFAULT IFNULL(fn_xml_texto(p_xml, CONCAT('count(', p_caminho, ')')), 0);
  DECLARE v_id INT;
  SET @sql_itens = CONCAT('DELETE FROM `', p_tabela, '` WHERE `', p_chave_pai, '` = ', p_codigo_pai);
  PREPARE s_itens FROM @sql_itens;
  EXECUTE s_itens;
  DEALLOCATE PREPARE s_itens;
  WHILE i <= n DO
    SET @sql_itens = CONCAT('INSERT INTO `', p_tabela, '` (`', p_chave_pai, '`, cd_produto) VALUES (', p_codigo_pai, ', ',
      IFNULL(fn_xml_valor(p_xml, CONCAT(p_caminho, '[', i, ']/dado_produto/@cd_produto')) + 0, 'NULL'), ')');
    PREPARE s_itens FROM @sql_itens;
    EXECUTE s_itens;
    DEALLOCATE PREPARE s_itens;
    SET v_id = LAST_INSERT_ID();
    CALL pr_xml_linha_grava(p_xml, CONCAT(p_caminho, '[', i, ']'), p_tabela, 'id_linha', v_id);
    SET i = i + 1;
  END WHILE;
END$$

-- clsOrcamentoServico (xml/dados_orcamento/dado_orcamento with dado_orcamento_produto items); a code of 0 or none
-- adds a quote. The item's cd_orcamento attribute is not its quote: the items are linked by cd_orcamento_servico.
CREATE OR REPLACE PROCEDURE pr_orcamento_servico_grava(IN p_xml LONGTEXT, IN p_cd_usuario INT, INOUT p_cd INT)
BEGIN
  IF IFNULL(p_cd, 0) = 0 THEN
    INSERT INTO tb_orcamento_servico (cd_usuario_inclusao) VALUES (p_cd_usuario);
    SET p_cd = LAST_INSERT_ID();
  END IF;
  CALL pr_xml_linha_grava(p_xml, '/xml/dados_orcamento/dado_orcamento', 'tb_orcamento_servico', 'cd_orcamento_servico', p_cd);
  CALL pr_xml_itens_produto_grava(p_xml, '/xml/dados_orcamento/dado_orcamento/dado_orcamento_produto', 'tb_orcamento_servico_produto',
    'cd_orcamento_servico', p_cd);
END$$

CREATE OR REPLACE PROCEDURE pr_orcamento_servico_inclui(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE v_cd INT DEFAULT NULL;
  CALL pr_orcamento_servico_grava(p_xml, p_cd_usuario, v_cd);
  SELECT v_cd AS cd_orcamento_servico;
END$$

CREATE OR REPLACE PROCEDURE pr_orcamento_servico_altera(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE v_cd INT DEFAULT fn_xml_valor(p_xml, '/xml/dados_orcamento/dado_orcamento/@cd_orcamento_servico');
  CALL pr_orcamento_servico_grava(p_xml, p_cd_usuario, v_cd);
  SELECT v_cd AS cd_orcamento_servico;
END$$

CREATE OR REPLACE PROCEDURE pr_orcamento_servico_exclui(IN p_cd_orcamento_servico INT, IN p_cd_usuario INT)
BEGIN
  DELETE FROM tb_orcamento_servico_produto WHERE cd_orcamento_servico = p_cd_orcamento_servico;
  DELETE FROM tb_orcamento_servico WHERE cd_orcamento_servico = p_cd_orcamento_servico;
END$$

-- Table: the quote with its customers' and billing condition's names; Table1: its items.
CREATE OR REPLACE PROCEDURE pr_orcamento_servico_seleciona(IN p_cd_orcamento_servico INT)
BEGIN
  SELECT o.*, o.cd_endereco AS cd_endereco_cliente, c.ds_razao_social AS ds_razao_social_cliente,
         c.ds_nome_fantasia AS ds_nome_fantasia_cliente, s.ds_razao_social AS ds_razao_social_cliente_solicitante,
         cf.ds_condicao_faturamento, CAST(NULL AS CHAR) AS ds_tipo_documento
    FROM tb_orcamento_servico o LEFT JOIN tb_cliente c ON c.cd_cliente = o.cd_cliente
    LEFT JOIN tb_cliente s ON s.cd_cliente = o.cd_cliente_solicitante
    LEFT JOIN tb_condicao_faturamento cf ON cf.cd_condicao_faturamento = o.cd_condicao_faturamento
   WHERE o.cd_orcamento_servico = p_cd_orcamento_servico;
  SELECT p.* FROM tb_orcamento_servico_produto p WHERE p.cd_orcamento_servico = p_cd_orcamento_servico ORDER BY p.id_linha;
END$$

CREATE OR REPLACE PROCEDURE pr_orcamento_servico_seleciona_paginada(IN p_cd_cliente INT, IN p_ind_situacao INT,
  IN p_cd_orcamento_servico INT, IN p_pagesize INT, IN p_page INT, IN p_sortexpression VARCHAR(100), IN p_dt_de DATETIME,
  IN p_dt_ate DATETIME)
BEGIN
  DECLARE v_tamanho INT DEFAULT IFNULL(NULLIF(p_pagesize, 0), 1000000);
  DECLARE v_inicio INT DEFAULT (GREATEST(IFNULL(p_page, 1), 1) - 1) * v_tamanho;
  DROP TEMPORARY TABLE IF EXISTS tmp_orcamento_servico;
  CREATE TEMPORARY TABLE tmp_orcamento_servico AS
  SELECT o.cd_orcamento_servico, o.cd_cliente, c.ds_razao_social AS ds_razao_social_cliente, o.ind_situacao, o.ind_fase,
         o.vlr_total, o.dt_solicitacao, o.dt_inclusao
    FROM tb_orcamento_servico o LEFT JOIN tb_cliente c ON c.cd_cliente = o.cd_cliente
   WHERE (p_cd_cliente IS NULL OR o.cd_cliente = p_cd_cliente) AND (p_ind_situacao IS NULL OR o.ind_situacao = p_ind_situacao)
     AND (p_cd_orcamento_servico IS NULL OR o.cd_orcamento_servico = p_cd_orcamento_servico)
     AND (p_dt_de IS NULL OR o.dt_inclusao >= p_dt_de) AND (p_dt_ate IS NULL OR o.dt_inclusao < p_dt_ate + INTERVAL 1 DAY);
  SELECT * FROM tmp_orcamento_servico ORDER BY cd_orcamento_servico DESC LIMIT v_inicio, v_tamanho;
  SELECT CAST(COUNT(*) AS INT) AS nr_total FROM tmp_orcamento_servico;
END$$

-- ---------------------------------------------------------------------------------------------------------------
-- clsOrdemServico (xml/dados_ordem_servico/dado_ordem_servico: the order's attributes, dado_ordem_servico_produto
-- items, the phase elements, the inspectors of the access phase and the maintenance parts)
-- ---------------------------------------------------------------------------------------------------------------
CREATE OR REPLACE PROCEDURE pr_ordem_servico_grava(IN p_xml LONGTEXT, IN p_cd_usuario INT, INOUT p_cd INT)
BEGIN
  DECLARE d VARCHAR(60) DEFAULT '/xml/dados_ordem_servico/dado_ordem_servico';
  DECLARE v_fase VARCHAR(20);
  DECLARE i INT DEFAULT 1;
  IF IFNULL(p_cd, 0) = 0 THEN
    INSERT INTO tb_ordem_servico (cd_usuario_inclusao) VALUES (p_cd_usuario);
    SET p_cd = LAST_INSERT_ID();
  END IF;
  CALL pr_xml_linha_grava(p_xml, d, 'tb_ordem_servico', 'cd_ordem_servico', p_cd);
  CALL pr_xml_itens_produto_grava(p_xml, CONCAT(d, '/dado_ordem_servico_produto'), 'tb_ordem_servico_produto', 'cd_ordem_servico', p_cd);
  DELETE FROM tb_ordem_servico_fase WHERE cd_ordem_servico = p_cd;
  WHILE i <= 6 DO
    SET v_fase = ELT(i, 'local_site', 'acesso', 'vistoria', 'laudo', 'projeto', 'status_entrega');
    IF fn_xml_texto(p_xml, CONCAT('count(', d, '/dado_ordem_servico_', v_fase, ')')) > 0 THEN
      INSERT INTO tb_ordem_servico_fase (cd_ordem_servico, ds_fase) VALUES (p_cd, v_fase);
      CALL pr_xml_linha_grava(p_xml, CONCAT(d, '/dado_ordem_servico_', v_fase), 'tb_ordem_servico_fase', 'id_linha', LAST_INSERT_ID());
    END IF;
    SET i = i + 1;
  END WHILE;
  CALL pr_xml_linhas_grava(p_xml, CONCAT(d, '/dado_ordem_servico_acesso_vistoriador/vistoriador'), 'tb_ordem_servico_vistoriador',
    'cd_ordem_servico', p_cd);
  CALL pr_xml_linhas_grava(p_xml, CONCAT(d, '/dados_pecas_manutencao/dado_pecas_manutencao'), 'tb_ordem_servico_peca', 'cd_ordem_servico', p_cd);
END$$

-- Returns the order's code and, second, the code of the quote it came from.
CREATE OR REPLACE PROCEDURE pr_ordem_servico_inclui(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE v_cd INT DEFAULT NULL;
  CALL pr_ordem_servico_grava(p_xml, p_cd_usuario, v_cd);
  SELECT v_cd AS cd_ordem_servico, cd_orcamento FROM tb_ordem_servico WHERE cd_ordem_servico = v_cd;
END$$

CREATE OR REPLACE PROCEDURE pr_ordem_servico_altera(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE v_cd INT DEFAULT fn_xml_valor(p_xml, '/xml/dados_ordem_servico/dado_ordem_servico/@cd_ordem_servico');
  CALL pr_ordem_servico_grava(p_xml, p_cd_usuario, v_cd);
  SELECT v_cd AS cd_ordem_servico, CAST(NULL AS INT) AS cd_ordem_servico_nova;
END$$

CREATE OR REPLACE PROCEDURE pr_ordem_servico_exclui(IN p_cd_ordem_servico INT, IN p_cd_usuario INT)
BEGIN
  DELETE FROM tb_ordem_servico_produto WHERE cd_ordem_servico = p_cd_ordem_servico;
  DELETE FROM tb_ordem_servico_fase WHERE cd_ordem_servico = p_cd_ordem_servico;
  DELETE FROM tb_ordem_servico_vistoriador WHERE cd_ordem_servico = p_cd_ordem_servico;
  DELETE FROM tb_ordem_servico_peca WHERE cd_ordem_servico = p_cd_ordem_servico;
  DELETE FROM tb_ordem_servico WHERE cd_ordem_servico = p_cd_ordem_servico;
END$$

-- Table: the order; Table1: its items; Tables 2 to 8: local/site, access, the access inspectors, inspection, report,
-- project and delivery status (each phase's situation under its own name); Table9: maintenance parts.
CREATE OR REPLACE PROCEDURE pr_ordem_servico_seleciona(IN p_cd_ordem_servico INT)
BEGIN
  SELECT o.*, o.cd_solicitante AS cd_cliente_solicitante FROM tb_ordem_servico o WHERE o.cd_ordem_servico = p_cd_ordem_servico;
  SELECT p.* FROM tb_ordem_servico_produto p WHERE p.cd_ordem_servico = p_cd_ordem_servico ORDER BY p.id_linha;
  SELECT f.cd_situacao, f.nr_coordenada AS nr_coordenada_x, f.nr_coordenada_y, f.cd_endereco
    FROM tb_ordem_servico_fase f WHERE f.cd_ordem_servico = p_cd_ordem_servico AND f.ds_fase = 'local_site';
  SELECT f.cd_situacao, f.dt_solicitacao AS dt_solicitacao_acesso, f.dt_periodo_acesso_de, f.dt_periodo_acesso_ate, f.dt_finalizacao
    FROM tb_ordem_servico_fase f WHERE f.cd_ordem_servico = p_cd_ordem_servico AND f.ds_fase = 'acesso';
  SELECT v.cd_vistoriador AS cd_fornecedor, fo.ds_razao_social
    FROM tb_ordem_servico_vistoriador v LEFT JOIN tb_fornecedor fo ON fo.cd_fornecedor = v.cd_vistoriador
   WHERE v.cd_ordem_servico = p_cd_ordem_servico ORDER BY v.id_linha;
  SELECT f.*, f.cd_situacao AS cd_situacao_vistoria, f.ds_po_vistoriador AS ds_po_vistoriado
    FROM tb_ordem_servico_fase f WHERE f.cd_ordem_servico = p_cd_ordem_servico AND f.ds_fase = 'vistoria';
  SELECT f.*, f.cd_situacao AS cd_situacao_laudo
    FROM tb_ordem_servico_fase f WHERE f.cd_ordem_servico = p_cd_ordem_servico AND f.ds_fase = 'laudo';
  SELECT f.*, f.cd_situacao AS cd_situacao_projeto
    FROM tb_ordem_servico_fase f WHERE f.cd_ordem_servico = p_cd_ordem_servico AND f.ds_fase = 'projeto';
  SELECT f.*, f.cd_situacao AS cd_situacao_status_entrega
    FROM tb_ordem_servico_fase f WHERE f.cd_ordem_servico = p_cd_ordem_servico AND f.ds_fase = 'status_entrega';
  SELECT p.* FROM tb_ordem_servico_peca p WHERE p.cd_ordem_servico = p_cd_ordem_servico ORDER BY p.id_linha;
END$$

-- The search. An issued RPS is a number given by pr_ordem_servico_atualiza_dados_nf; the order's service invoice is
-- the one issued for its RPS (tb_faturamento.nr_rps).
CREATE OR REPLACE PROCEDURE pr_ordem_servico_seleciona_paginada(IN p_cd_cliente INT, IN p_ind_situacao INT, IN p_cd_ordem_servico INT,
  IN p_cd_orcamento INT, IN p_pagesize INT, IN p_page INT, IN p_sortexpression VARCHAR(100), IN p_dt_de DATETIME, IN p_dt_ate DATETIME,
  IN p_cd_tipo INT, IN p_cd_solicitante INT, IN p_ind_fase INT, IN p_cd_fornecedor INT, IN p_nr_rps INT, IN p_nr_nota_fiscal INT,
  IN p_fg_rps_emitido TINYINT(1), IN p_fg_nota_emitida TINYINT(1))
BEGIN
  DECLARE v_tamanho INT DEFAULT IFNULL(NULLIF(p_pagesize, 0), 1000000);
  DECLARE v_inicio INT DEFAULT (GREATEST(IFNULL(p_page, 1), 1) - 1) * v_tamanho;
  DROP TEMPORARY TABLE IF EXISTS tmp_ordem_servico;
  CREATE TEMPORARY TABLE tmp_ordem_servico AS
  SELECT o.cd_ordem_servico, o.cd_orcamento, o.cd_cliente, c.ds_razao_social AS ds_razao_social_cliente, o.ind_situacao, o.ind_fase,
         o.cd_tipo, o.dt_solicitacao, o.dt_inclusao, o.nr_rps, o.fg_gera_nfs
    FROM tb_ordem_servico o LEFT JOIN tb_cliente c ON c.cd_cliente = o.cd_cliente
   WHERE (p_cd_cliente IS NULL OR o.cd_cliente = p_cd_cliente) AND (p_ind_situacao IS NULL OR o.ind_situacao = p_ind_situacao)
     AND (p_cd_ordem_servico IS NULL OR o.cd_ordem_servico = p_cd_ordem_servico) AND (p_cd_orcamento IS NULL OR o.cd_orcamento = p_cd_orcamento)
     AND (p_dt_de IS NULL OR o.dt_inclusao >= p_dt_de) AND (p_dt_ate IS NULL OR o.dt_inclusao < p_dt_ate + INTERVAL 1 DAY)
     AND (p_cd_tipo IS NULL OR o.cd_tipo = p_cd_tipo) AND (p_cd_solicitante IS NULL OR o.cd_solicitante = p_cd_solicitante)
     AND (p_ind_fase IS NULL OR o.ind_fase = p_ind_fase)
     AND (p_cd_fornecedor IS NULL OR EXISTS (SELECT 1 FROM tb_ordem_servico_fase f WHERE f.cd_ordem_servico = o.cd_ordem_servico
            AND p_cd_fornecedor IN (f.cd_vistoriador, f.cd_calculista, f.cd_projetista)))
     AND (p_nr_rps IS NULL OR o.nr_rps = p_nr_rps) AND (IFNULL(p_fg_rps_emitido, 0) = 0 OR o.nr_rps IS NOT NULL)
     AND (p_nr_nota_fiscal IS NULL OR EXISTS (SELECT 1 FROM tb_faturamento f WHERE f.nr_rps = o.nr_rps AND f.nr_nota_fiscal = p_nr_nota_fiscal))
     AND (IFNULL(p_fg_nota_emitida, 0) = 0 OR EXISTS (SELECT 1 FROM tb_faturamento f WHERE f.nr_rps = o.nr_rps AND f.nr_nota_fiscal IS NOT NULL));
  SELECT * FROM tmp_ordem_servico ORDER BY cd_ordem_servico DESC LIMIT v_inicio, v_tamanho;
  SELECT CAST(COUNT(*) AS INT) AS nr_total FROM tmp_ordem_servico;
END$$

-- A purchase order for the supplier of one phase of the service order (3 inspection: its inspector, 4 report: its
-- calculist, 5 project: its designer, as in eFases), with the order's items; the phase is marked as having its PO.
-- Returns the purchase order's code.
CREATE OR REPLACE PROCEDURE pr_purchase_order_inclui(IN p_xml LONGTEXT, IN p_ind_tipo INT, IN p_cd_usuario INT)
BEGIN
  DECLARE d VARCHAR(60) DEFAULT '/xml/dados_ordem_servico/dado_ordem_servico';
  DECLARE v_cd_ordem_servico INT DEFAULT fn_xml_valor(p_xml, CONCAT(d, '/@cd_ordem_servico'));
  DECLARE v_cd_fornecedor INT DEFAULT fn_xml_valor(p_xml, CONCAT(d, ELT(p_ind_tipo - 2, '/dado_ordem_servico_vistoria/@cd_vistoriador',
    '/dado_ordem_servico_laudo/@cd_calculista', '/dado_ordem_servico_projeto/@cd_projetista')));
  DECLARE v_cd INT;
  INSERT INTO tb_pedido_compra (cd_fornecedor, dt_pedido_compra, ind_tipo, ds_observacoes_comerciais, cd_usuario_responsavel, cd_usuario_inclusao)
  VALUES (v_cd_fornecedor, NOW(), p_ind_tipo, CONCAT('Ordem de serviço ', v_cd_ordem_servico), p_cd_usuario, p_cd_usuario);
  SET v_cd = LAST_INSERT_ID();
  UPDATE tb_pedido_compra SET nr_pedido_compra = v_cd, vlr_total = (SELECT SUM(IFNULL(p.vlr_produto, p.nr_quantidade * p.vlr_unitario))
    FROM tb_ordem_servico_produto p WHERE p.cd_ordem_servico = v_cd_ordem_servico) WHERE cd_pedido_compra = v_cd;
  INSERT INTO tb_pedido_compra_produto (cd_pedido_compra, cd_produto, nr_quantidade, vlr_produto_dolar, dt_previsao_entrega)
  SELECT v_cd, p.cd_produto, p.nr_quantidade, p.vlr_unitario, p.dt_prazo_entrega
    FROM tb_ordem_servico_produto p WHERE p.cd_ordem_servico = v_cd_ordem_servico ORDER BY p.id_linha;
  UPDATE tb_ordem_servico SET fg_po_gerada_vistoria = fg_po_gerada_vistoria OR p_ind_tipo = 3,
    fg_po_gerada_laudo = fg_po_gerada_laudo OR p_ind_tipo = 4, fg_po_gerada_projeto = fg_po_gerada_projeto OR p_ind_tipo = 5
   WHERE cd_ordem_servico = v_cd_ordem_servico;
  SELECT v_cd AS cd_pedido_compra;
END$$

-- The order's invoice data: whether it issues a service invoice (NFS-e) and, when it does, the next RPS number.
CREATE OR REPLACE PROCEDURE pr_ordem_servico_atualiza_dados_nf(IN p_cd_ordem_servico INT, IN p_fg_gera_nfs TINYINT(1))
BEGIN
  UPDATE tb_ordem_servico SET fg_gera_nfs = p_fg_gera_nfs, dt_dados_nf = NOW(),
    nr_rps = IF(p_fg_gera_nfs = 1, IFNULL(nr_rps, (SELECT IFNULL(MAX(o.nr_rps), 0) + 1 FROM (SELECT nr_rps FROM tb_ordem_servico) o)), nr_rps)
   WHERE cd_ordem_servico = p_cd_ordem_servico;
END$$

-- ---------------------------------------------------------------------------------------------------------------
-- clsRequisicaoCompra (xml/dados_requisicao/dado_requisicao with dado_requisicao_materia_prima / _produto items,
-- dado_requisicao_fornecedor quotes and dado_requisicao_item_fornecedor item prices). Returns "retorno": the code.
-- ---------------------------------------------------------------------------------------------------------------
CREATE OR REPLACE PROCEDURE pr_requisicao_compra_grava(IN p_xml LONGTEXT, IN p_cd_usuario INT, INOUT p_cd INT)
BEGIN
  DECLARE d VARCHAR(60) DEFAULT '/xml/dados_requisicao/dado_requisicao';
  DECLARE i INT DEFAULT 1;
  IF IFNULL(p_cd, 0) = 0 THEN
    INSERT INTO tb_requisicao_compra (cd_usuario_inclusao) VALUES (p_cd_usuario);
    SET p_cd = LAST_INSERT_ID();
  END IF;
  CALL pr_xml_linha_grava(p_xml, d, 'tb_requisicao_compra', 'cd_requisicao_compra', p_cd);
  CALL pr_xml_linhas_grava(p_xml, CONCAT(d, '/dado_requisicao_materia_prima'), 'tb_requisicao_compra_item', 'cd_requisicao_compra', p_cd);
  WHILE i <= fn_xml_texto(p_xml, CONCAT('count(', d, '/dado_requisicao_produto)')) DO
    INSERT INTO tb_requisicao_compra_item (cd_requisicao_compra) VALUES (p_cd);
    CALL pr_xml_linha_grava(p_xml, CONCAT(d, '/dado_requisicao_produto[', i, ']'), 'tb_requisicao_compra_item', 'id_linha', LAST_INSERT_ID());
    SET i = i + 1;
  END WHILE;
  CALL pr_xml_linhas_grava(p_xml, CONCAT(d, '/dado_requisicao_fornecedor'), 'tb_requisicao_compra_fornecedor', 'cd_requisicao_compra', p_cd);
  CALL pr_xml_linhas_grava(p_xml, CONCAT(d, '/dado_requisicao_item_fornecedor'), 'tb_requisicao_compra_item_fornecedor', 'cd_requisicao_compra', p_cd);
END$$

CREATE OR REPLACE PROCEDURE pr_requisicao_compra_inclui(IN p_xml LONGTEXT, IN p_cd_usuario INT, IN p_ind_tipo INT)
BEGIN
  DECLARE v_cd INT DEFAULT NULL;
  CALL pr_requisicao_compra_grava(p_xml, p_cd_usuario, v_cd);
  UPDATE tb_requisicao_compra SET ind_tipo = p_ind_tipo WHERE cd_requisicao_compra = v_cd;
  SELECT v_cd AS retorno;
END$$

-- p_empresa_destino: the company a purchase order of this requisition goes to (kept by the requisition's rows).
CREATE OR REPLACE PROCEDURE pr_requisicao_compra_altera(IN p_xml LONGTEXT, IN p_cd_usuario INT, IN p_empresa_destino VARCHAR(100))
BEGIN
  DECLARE v_cd INT DEFAULT fn_xml_valor(p_xml, '/xml/dados_requisicao/dado_requisicao/@cd_requisicao_compra');
  CALL pr_requisicao_compra_grava(p_xml, p_cd_usuario, v_cd);
  SELECT v_cd AS retorno;
END$$

CREATE OR REPLACE PROCEDURE pr_requisicao_compra_exclui(IN p_cd_requisicao_compra INT, IN p_cd_usuario INT)
BEGIN
  DELETE FROM tb_requisicao_compra_item WHERE cd_requisicao_compra = p_cd_requisicao_compra;
  DELETE FROM tb_requisicao_compra_fornecedor WHERE cd_requisicao_compra = p_cd_requisicao_compra;
  DELETE FROM tb_requisicao_compra_item_fornecedor WHERE cd_requisicao_compra = p_cd_requisicao_compra;
  DELETE FROM tb_requisicao_compra WHERE cd_requisicao_compra = p_cd_requisicao_compra;
END$$

-- Table: the requisition; Table1: all its items (the item's code in cd_materia_prima, its kind in ind_tipo: 1 raw
-- material, 2 product), as GerarXml writes them back; Table2: the products; Table3: supplier quotes; Table4: item
-- prices by supplier (the item's code likewise in cd_materia_prima).
CREATE OR REPLACE PROCEDURE pr_requisicao_compra_seleciona(IN p_cd_requisicao_compra INT)
BEGIN
  SELECT r.*, CAST(NULL AS CHAR) AS ds_centro_custo, pa.ds_nome AS ds_usuario_autorizacao, pi.ds_nome AS ds_usuario_inclusao
    FROM tb_requisicao_compra r
    LEFT JOIN tb_usuario ua ON ua.cd_usuario = r.cd_usuario_autorizacao LEFT JOIN tb_pessoa pa ON pa.cd_pessoa = ua.cd_pessoa
    LEFT JOIN tb_usuario ui ON ui.cd_usuario = r.cd_usuario_inclusao LEFT JOIN tb_pessoa pi ON pi.cd_pessoa = ui.cd_pessoa
   WHERE r.cd_requisicao_compra = p_cd_requisicao_compra;
  SELECT i.id_linha AS cd_requisicao_compra_materia_prima, IFNULL(i.cd_materia_prima, i.cd_produto) AS cd_materia_prima,
         IFNULL(mp.nr_codigo_materia_prima, p.nr_codigo_produto) AS nr_codigo, IFNULL(mp.ds_materia_prima, p.ds_produto) AS ds_descricao,
         i.nr_quantidade, i.dt_solicitacao, i.ind_tipo, i.cd_ordem_producao_item_estrutura, i.vlr_preco_unitario_compra, i.vlr_desejado,
         i.ds_cliente, i.cd_ordem_producao, i.cd_mrp_item, i.ind_situacao
    FROM tb_requisicao_compra_item i LEFT JOIN tb_materia_prima mp ON mp.cd_materia_prima = i.cd_materia_prima
    LEFT JOIN tb_produto p ON p.cd_produto = i.cd_produto
   WHERE i.cd_requisicao_compra = p_cd_requisicao_compra ORDER BY i.id_linha;
  SELECT i.id_linha AS cd_requisicao_compra_produto, i.cd_produto, p.nr_codigo_produto, p.ds_produto, i.nr_quantidade, i.dt_solicitacao,
         i.ind_situacao
    FROM tb_requisicao_compra_item i JOIN tb_produto p ON p.cd_produto = i.cd_produto
   WHERE i.cd_requisicao_compra = p_cd_requisicao_compra ORDER BY i.id_linha;
  SELECT f.id_linha AS cd_requisicao_compra_fornecedor, f.*, fo.ds_razao_social
    FROM tb_requisicao_compra_fornecedor f LEFT JOIN tb_fornecedor fo ON fo.cd_fornecedor = f.cd_fornecedor
   WHERE f.cd_requisicao_compra = p_cd_requisicao_compra ORDER BY f.id_linha;
  SELECT f.cd_requisicao_compra, IFNULL(f.cd_materia_prima, f.cd_produto) AS cd_materia_prima, f.cd_fornecedor, f.vlr_icms, f.nr_perc_icms,
         f.vlr_ipi, f.nr_perc_ipi, f.nr_quantidade, f.vlr_preco_previsto, f.ind_tipo, f.cd_operacao_fiscal, f.ind_situacao, f.vlr_total,
         f.vlr_preco_orcado, f.vlr_difal, f.vlr_icms_st, f.vlr_inss_patronal
    FROM tb_requisicao_compra_item_fornecedor f WHERE f.cd_requisicao_compra = p_cd_requisicao_compra ORDER BY f.id_linha;
END$$

-- Department, family and use type are not kept for a requisition here: those slots are not filters.
CREATE OR REPLACE PROCEDURE pr_requisicao_compra_seleciona_paginada(IN p_cd_requisicao_compra INT, IN p_cd_usuario_responsavel INT,
  IN p_cd_materia_prima INT, IN p_cd_produto INT, IN p_fg_status INT, IN p_fg_aprovado INT, IN p_page INT, IN p_pagesize INT,
  IN p_sortexpression VARCHAR(100), IN p_cd_departamento INT, IN p_cd_familia INT, IN p_cd_tipo_uso INT, IN p_ind_prioridade INT,
  IN p_cd_fornecedor INT)
BEGIN
  DECLARE v_tamanho INT DEFAULT IFNULL(NULLIF(p_pagesize, 0), 1000000);
  DECLARE v_inicio INT DEFAULT (GREATEST(IFNULL(p_page, 1), 1) - 1) * v_tamanho;
  DROP TEMPORARY TABLE IF EXISTS tmp_requisicao_compra;
  CREATE TEMPORARY TABLE tmp_requisicao_compra AS
  SELECT r.cd_requisicao_compra, r.fg_status, r.fg_aprovado, r.ind_prioridade, r.ds_observacao, r.cd_usuario_inclusao, r.dt_inclusao
    FROM tb_requisicao_compra r
   WHERE (p_cd_requisicao_compra IS NULL OR r.cd_requisicao_compra = p_cd_requisicao_compra)
     AND (p_cd_usuario_responsavel IS NULL OR r.cd_usuario_inclusao = p_cd_usuario_responsavel)
     AND (p_cd_materia_prima IS NULL OR EXISTS (SELECT 1 FROM tb_requisicao_compra_item i WHERE i.cd_requisicao_compra = r.cd_requisicao_compra
            AND i.cd_materia_prima = p_cd_materia_prima))
     AND (p_cd_produto IS NULL OR EXISTS (SELECT 1 FROM tb_requisicao_compra_item i WHERE i.cd_requisicao_compra = r.cd_requisicao_compra
            AND i.cd_produto = p_cd_produto))
     AND (p_fg_status IS NULL OR r.fg_status = p_fg_status) AND (p_fg_aprovado IS NULL OR r.fg_aprovado = p_fg_aprovado)
     AND (p_ind_prioridade IS NULL OR r.ind_prioridade = p_ind_prioridade)
     AND (p_cd_fornecedor IS NULL OR EXISTS (SELECT 1 FROM tb_requisicao_compra_fornecedor f WHERE f.cd_requisicao_compra = r.cd_requisicao_compra
            AND f.cd_fornecedor = p_cd_fornecedor));
  SELECT * FROM tmp_requisicao_compra ORDER BY cd_requisicao_compra DESC LIMIT v_inicio, v_tamanho;
  SELECT CAST(COUNT(*) AS INT) AS nr_total FROM tmp_requisicao_compra;
END$$

-- ---------------------------------------------------------------------------------------------------------------
-- clsPedidoCompra (xml/dados_pedido_compra: dado_pedido_compra, then materia_prima and produto items). The items are
-- replaced by the ones sent; their requisition links and attachments are not kept here.
-- ---------------------------------------------------------------------------------------------------------------
CREATE OR REPLACE PROCEDURE pr_pedido_compra_grava(IN p_xml LONGTEXT, IN p_cd_usuario INT, INOUT p_cd INT)
BEGIN
  IF IFNULL(p_cd, 0) = 0 THEN
    INSERT INTO tb_pedido_compra (cd_usuario_inclusao, dt_pedido_compra) VALUES (p_cd_usuario, NOW());
    SET p_cd = LAST_INSERT_ID();
    UPDATE tb_pedido_compra SET nr_pedido_compra = p_cd WHERE cd_pedido_compra = p_cd;
  END IF;
  CALL pr_xml_linha_grava(p_xml, '/xml/dados_pedido_compra/dado_pedido_compra', 'tb_pedido_compra', 'cd_pedido_compra', p_cd);
  CALL pr_xml_linhas_grava(p_xml, '/xml/dados_pedido_compra/materia_prima', 'tb_pedido_compra_materia_prima', 'cd_pedido_compra', p_cd);
  CALL pr_xml_linhas_grava(p_xml, '/xml/dados_pedido_compra/produto', 'tb_pedido_compra_produto', 'cd_pedido_compra', p_cd);
END$$

CREATE OR REPLACE PROCEDURE pr_pedido_compra_inclui(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE v_cd INT DEFAULT NULL;
  CALL pr_pedido_compra_grava(p_xml, p_cd_usuario, v_cd);
  SELECT v_cd AS cd_pedido_compra;
END$$

CREATE OR REPLACE PROCEDURE pr_pedido_compra_altera(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE v_cd INT DEFAULT fn_xml_valor(p_xml, '/xml/dados_pedido_compra/dado_pedido_compra/@cd_pedido_compra');
  CALL pr_pedido_compra_grava(p_xml, p_cd_usuario, v_cd);
END$$

-- Only an order with nothing received can be deleted or cancelled; "retorno" 1 when it was, 0 when refused.
CREATE OR REPLACE PROCEDURE pr_pedido_compra_exclui(IN p_cd_pedido_compra INT, IN p_cd_usuario INT)
BEGIN
  DECLARE v_ok INT DEFAULT (SELECT COUNT(*) FROM tb_pedido_compra WHERE cd_pedido_compra = p_cd_pedido_compra AND ind_situacao = 0);
  IF v_ok > 0 THEN
    DELETE FROM tb_pedido_compra_produto WHERE cd_pedido_compra = p_cd_pedido_compra;
    DELETE FROM tb_pedido_compra_materia_prima WHERE cd_pedido_compra = p_cd_pedido_compra;
    DELETE FROM tb_pedido_compra WHERE cd_pedido_compra = p_cd_pedido_compra;
  END IF;
  SELECT CAST(v_ok AS INT) AS retorno;
END$$

CREATE OR REPLACE PROCEDURE pr_pedido_compra_cancela(IN p_cd_pedido_compra INT, IN p_cd_usuario INT, IN p_ds_justificativa VARCHAR(1000))
BEGIN
  UPDATE tb_pedido_compra SET ind_situacao = 3, ds_justificativa = p_ds_justificativa, cd_usuario_cancelamento = p_cd_usuario,
         dt_cancelamento = NOW()
   WHERE cd_pedido_compra = p_cd_pedido_compra AND ind_situacao = 0;
  SELECT CAST(ROW_COUNT() AS INT) AS retorno;
END$$

-- The order header with the names Carregar reads.
CREATE OR REPLACE PROCEDURE pr_pedido_compra_cabecalho(IN p_cd_pedido_compra INT)
BEGIN
  SELECT pc.*, f.ds_razao_social, pr.ds_nome, cf.ds_condicao_faturamento, t.ds_razao_social AS razao_social_transportadora,
         CAST(NULL AS CHAR) AS ds_conta_contabil, c.ds_razao_social AS ds_razao_social_cliente, pcn.ds_nome AS ds_nome_cancelamento,
         pr.ds_nome AS ds_nome_responsavel, f.ds_razao_social AS ds_nome_fornecedor, t.ds_razao_social AS ds_transportadora,
         CAST(NULL AS DECIMAL(18,4)) AS vlr_pago_antecipado, CAST(NULL AS INT) AS cd_conta_pagar_antecipado
    FROM tb_pedido_compra pc
    LEFT JOIN tb_fornecedor f ON f.cd_fornecedor = pc.cd_fornecedor
    LEFT JOIN tb_usuario u ON u.cd_usuario = pc.cd_usuario_responsavel LEFT JOIN tb_pessoa pr ON pr.cd_pessoa = u.cd_pessoa
    LEFT JOIN tb_usuario uc ON uc.cd_usuario = pc.cd_usuario_cancelamento LEFT JOIN tb_pessoa pcn ON pcn.cd_pessoa = uc.cd_pessoa
    LEFT JOIN tb_condicao_faturamento cf ON cf.cd_condicao_faturamento = pc.cd_condicao_faturamento
    LEFT JOIN tb_transportadora t ON t.cd_transportadora = pc.cd_transportadora
    LEFT JOIN tb_cliente c ON c.cd_cliente = pc.cd_cliente
   WHERE pc.cd_pedido_compra = p_cd_pedido_compra;
END$$

-- Table: the order; Table1: raw materials; Table2: products (each item's code as cd_pedido_compra_materia_prima /
-- cd_pedido_compra_produto, and the columns GerarXml writes back); Table3: the invoice of its exit order (none is
-- issued here: one empty row). Without an order code, Table is the orders found by supplier, situation, approval and
-- period.
CREATE OR REPLACE PROCEDURE pr_pedido_compra_seleciona(IN p_cd_pedido_compra INT, IN p_cd_fornecedor INT, IN p_ind_situacao INT,
  IN p_fg_aprovado INT, IN p_dt_inicial DATETIME, IN p_dt_final DATETIME)
BEGIN
  IF p_cd_pedido_compra IS NULL THEN
    SELECT pc.cd_pedido_compra, pc.nr_pedido_compra, pc.cd_fornecedor, f.ds_razao_social, pc.dt_pedido_compra, pc.vlr_total,
           pc.fg_aprovado, pc.ind_situacao
      FROM tb_pedido_compra pc LEFT JOIN tb_fornecedor f ON f.cd_fornecedor = pc.cd_fornecedor
     WHERE (p_cd_fornecedor IS NULL OR pc.cd_fornecedor = p_cd_fornecedor) AND (p_ind_situacao IS NULL OR pc.ind_situacao = p_ind_situacao)
       AND (p_fg_aprovado IS NULL OR pc.fg_aprovado = p_fg_aprovado) AND (p_dt_inicial IS NULL OR pc.dt_pedido_compra >= p_dt_inicial)
       AND (p_dt_final IS NULL OR pc.dt_pedido_compra < p_dt_final + INTERVAL 1 DAY)
     ORDER BY pc.cd_pedido_compra DESC;
  ELSE
    CALL pr_pedido_compra_cabecalho(p_cd_pedido_compra);
    SELECT i.*, i.id_linha AS cd_pedido_compra_materia_prima, mp.nr_codigo_materia_prima, mp.ds_materia_prima,
           CAST(NULL AS CHAR) AS cd_requisicao_compra
      FROM tb_pedido_compra_materia_prima i LEFT JOIN tb_materia_prima mp ON mp.cd_materia_prima = i.cd_materia_prima
     WHERE i.cd_pedido_compra = p_cd_pedido_compra ORDER BY i.id_linha;
    SELECT i.*, i.id_linha AS cd_pedido_compra_produto, p.nr_codigo_produto, p.ds_produto, CAST(NULL AS CHAR) AS cd_requisicao_compra
      FROM tb_pedido_compra_produto i LEFT JOIN tb_produto p ON p.cd_produto = i.cd_produto
     WHERE i.cd_pedido_compra = p_cd_pedido_compra ORDER BY i.id_linha;
    SELECT CAST(NULL AS CHAR) AS nr_nota_fiscal;
  END IF;
END$$

-- The paged search (nineteen slots). Categories, certificates, production orders, director approval, proposals,
-- invoices and references are not kept for an order here: those slots are not filters.
CREATE OR REPLACE PROCEDURE pr_pedido_compra_seleciona_paginada(IN p_cd_pedido_compra VARCHAR(50), IN p_cd_fornecedor INT,
  IN p_cd_cliente INT, IN p_ind_situacao INT, IN p_fg_aprovado INT, IN p_ind_tipo INT, IN p_nr_pedido_compra VARCHAR(100),
  IN p_cd_categoria INT, IN p_page INT, IN p_pagesize INT, IN p_sortexpression VARCHAR(100), IN p_fg_certificado INT,
  IN p_cd_ordem_producao INT, IN p_cd_produto INT, IN p_cd_materia_prima INT, IN p_fg_aprovado_diretoria INT, IN p_cd_proposta INT,
  IN p_nr_nota_fiscal VARCHAR(50), IN p_nr_referencia VARCHAR(100))
BEGIN
  DECLARE v_tamanho INT DEFAULT IFNULL(NULLIF(p_pagesize, 0), 1000000);
  DECLARE v_inicio INT DEFAULT (GREATEST(IFNULL(p_page, 1), 1) - 1) * v_tamanho;
  DROP TEMPORARY TABLE IF EXISTS tmp_pedido_compra;
  CREATE TEMPORARY TABLE tmp_pedido_compra AS
  SELECT pc.cd_pedido_compra, pc.nr_pedido_compra, pc.cd_fornecedor, f.ds_razao_social, pc.dt_pedido_compra, pc.vlr_total,
         pc.fg_aprovado, pc.ind_situacao, pc.ind_tipo
    FROM tb_pedido_compra pc LEFT JOIN tb_fornecedor f ON f.cd_fornecedor = pc.cd_fornecedor
   WHERE (p_cd_pedido_compra IS NULL OR pc.cd_pedido_compra = p_cd_pedido_compra)
     AND (p_cd_fornecedor IS NULL OR pc.cd_fornecedor = p_cd_fornecedor) AND (p_cd_cliente IS NULL OR pc.cd_cliente = p_cd_cliente)
     AND (p_ind_situacao IS NULL OR pc.ind_situacao = p_ind_situacao) AND (p_fg_aprovado IS NULL OR pc.fg_aprovado = p_fg_aprovado)
     AND (p_ind_tipo IS NULL OR pc.ind_tipo = p_ind_tipo) AND (p_nr_pedido_compra IS NULL OR pc.nr_pedido_compra = p_nr_pedido_compra)
     AND (p_cd_produto IS NULL OR EXISTS (SELECT 1 FROM tb_pedido_compra_produto i WHERE i.cd_pedido_compra = pc.cd_pedido_compra
            AND i.cd_produto = p_cd_produto))
     AND (p_cd_materia_prima IS NULL OR EXISTS (SELECT 1 FROM tb_pedido_compra_materia_prima i WHERE i.cd_pedido_compra = pc.cd_pedido_compra
            AND i.cd_materia_prima = p_cd_materia_prima));
  SELECT * FROM tmp_pedido_compra ORDER BY cd_pedido_compra DESC LIMIT v_inicio, v_tamanho;
  SELECT CAST(COUNT(*) AS INT) AS nr_total FROM tmp_pedido_compra;
END$$

-- The order to receive: Table: its header; Table1: the approved items still to receive (kind 1 raw material, 2
-- product; quantity left), the order's inclusion date on each.
CREATE OR REPLACE PROCEDURE pr_estoque_movimentacao_pedido_compra_consulta(IN p_cd_pedido_compra INT, IN p_dt_previsao DATETIME)
BEGIN
  CALL pr_pedido_compra_cabecalho(p_cd_pedido_compra);
  SELECT 1 AS ind_tipo_item, i.id_linha AS cd_pedido_compra_materia_prima, CAST(NULL AS INT) AS cd_pedido_compra_produto,
         i.cd_materia_prima, CAST(NULL AS INT) AS cd_produto, mp.nr_codigo_materia_prima AS nr_codigo, mp.ds_materia_prima AS ds_descricao,
         i.nr_quantidade, i.nr_quantidade - i.nr_quantidade_recebida AS nr_quantidade_receber, i.vlr_materia_prima_dolar AS vlr_unitario,
         i.dt_previsao_entrega, pc.dt_inclusao
    FROM tb_pedido_compra_materia_prima i JOIN tb_pedido_compra pc ON pc.cd_pedido_compra = i.cd_pedido_compra
    LEFT JOIN tb_materia_prima mp ON mp.cd_materia_prima = i.cd_materia_prima
   WHERE i.cd_pedido_compra = p_cd_pedido_compra AND i.nr_quantidade > i.nr_quantidade_recebida
     AND (p_dt_previsao IS NULL OR DATE(i.dt_previsao_entrega) <= DATE(p_dt_previsao))
  UNION ALL
  SELECT 2, NULL, i.id_linha, NULL, i.cd_produto, p.nr_codigo_produto, p.ds_produto, i.nr_quantidade,
         i.nr_quantidade - i.nr_quantidade_recebida, i.vlr_produto_dolar, i.dt_previsao_entrega, pc.dt_inclusao
    FROM tb_pedido_compra_produto i JOIN tb_pedido_compra pc ON pc.cd_pedido_compra = i.cd_pedido_compra
    LEFT JOIN tb_produto p ON p.cd_produto = i.cd_produto
   WHERE i.cd_pedido_compra = p_cd_pedido_compra AND i.nr_quantidade > i.nr_quantidade_recebida
     AND (p_dt_previsao IS NULL OR DATE(i.dt_previsao_entrega) <= DATE(p_dt_previsao));
END$$

-- The receipt (xml/dados_pedido_compra: dado_pedido_compra with the receipt's data, then dado_estoque_movimentacao
-- entries): the entries go into stock (pr_estoque_movimenta_xml) for this order, the items count what they received
-- and the order becomes received (2) or partly received (1).
CREATE OR REPLACE PROCEDURE pr_estoque_movimentacao_pedido_compra(IN p_xml LONGTEXT, IN p_ds_pagamento VARCHAR(500), IN p_cd_usuario INT,
  IN p_ds_segmento VARCHAR(50), IN p_ds_pagamento_adicional VARCHAR(500))
BEGIN
  DECLARE v_cd INT DEFAULT fn_xml_valor(p_xml, '/xml/dados_pedido_compra/dado_pedido_compra/@cd_pedido_compra');
  DECLARE v_ultimo INT DEFAULT (SELECT IFNULL(MAX(cd_estoque_movimentacao), 0) FROM tb_estoque_movimentacao);
  CALL pr_xml_linha_grava(p_xml, '/xml/dados_pedido_compra/dado_pedido_compra', 'tb_pedido_compra', 'cd_pedido_compra', v_cd);
  CALL pr_estoque_movimenta_xml(p_xml, '/xml/dados_pedido_compra/dado_estoque_movimentacao', p_cd_usuario);
  UPDATE tb_estoque_movimentacao SET cd_pedido_compra = v_cd
   WHERE cd_estoque_movimentacao > v_ultimo AND cd_pedido_compra IS NULL;
  CALL pr_pedido_compra_recebido_atualiza(v_cd);
  UPDATE tb_pedido_compra SET ds_pagamento = CONCAT_WS(' ', p_ds_pagamento, p_ds_pagamento_adicional), fg_movimentacao_executada = 1,
         dt_recebimento = IFNULL(dt_recebimento, NOW())
   WHERE cd_pedido_compra = v_cd;
END$$

-- The received quantity of each item of an order (its stock entries less its exits) and the order's situation.
CREATE OR REPLACE PROCEDURE pr_pedido_compra_recebido_atualiza(IN p_cd_pedido_compra INT)
BEGIN
  UPDATE tb_pedido_compra_produto i SET i.nr_quantidade_recebida = (SELECT IFNULL(SUM(IF(m.ind_movimentacao = 1, -1, 1) * m.nr_quantidade), 0)
    FROM tb_estoque_movimentacao m WHERE m.cd_pedido_compra = p_cd_pedido_compra AND m.cd_pedido_compra_produto = i.id_linha)
   WHERE i.cd_pedido_compra = p_cd_pedido_compra;
  UPDATE tb_pedido_compra_materia_prima i SET i.nr_quantidade_recebida = (SELECT IFNULL(SUM(IF(m.ind_movimentacao = 1, -1, 1) * m.nr_quantidade), 0)
    FROM tb_estoque_movimentacao m WHERE m.cd_pedido_compra = p_cd_pedido_compra AND m.cd_pedido_compra_materia_prima = i.id_linha)
   WHERE i.cd_pedido_compra = p_cd_pedido_compra;
  UPDATE tb_pedido_compra pc SET pc.ind_situacao = CASE
      WHEN NOT EXISTS (SELECT 1 FROM tb_pedido_compra_produto i WHERE i.cd_pedido_compra = pc.cd_pedido_compra AND i.nr_quantidade_recebida > 0)
       AND NOT EXISTS (SELECT 1 FROM tb_pedido_compra_materia_prima i WHERE i.cd_pedido_compra = pc.cd_pedido_compra AND i.nr_quantidade_recebida > 0) THEN 0
      WHEN EXISTS (SELECT 1 FROM tb_pedido_compra_produto i WHERE i.cd_pedido_compra = pc.cd_pedido_compra AND i.nr_quantidade_recebida < i.nr_quantidade)
        OR EXISTS (SELECT 1 FROM tb_pedido_compra_materia_prima i WHERE i.cd_pedido_compra = pc.cd_pedido_compra AND i.nr_quantidade_recebida < i.nr_quantidade) THEN 1
      ELSE 2 END
   WHERE pc.cd_pedido_compra = p_cd_pedido_compra;
END$$

-- The received items of an order for a reversal: Table: the order; Table1: raw materials; Table2: products (each as
-- cd_materia_prima and cd_pedido_compra_materia_prima, as GerarXmlEstorna reads them).
CREATE OR REPLACE PROCEDURE pr_pedido_compra_estorno_seleciona(IN p_cd_pedido_compra INT, IN p_nr_pedido_compra VARCHAR(100))
BEGIN
  SELECT pc.cd_pedido_compra, pc.nr_pedido_compra, pc.ind_situacao FROM tb_pedido_compra pc
   WHERE pc.cd_pedido_compra = p_cd_pedido_compra OR (p_cd_pedido_compra IS NULL AND pc.nr_pedido_compra = p_nr_pedido_compra);
  SELECT i.cd_materia_prima, i.id_linha AS cd_pedido_compra_materia_prima, i.nr_quantidade_recebida
    FROM tb_pedido_compra_materia_prima i WHERE i.cd_pedido_compra = p_cd_pedido_compra AND i.nr_quantidade_recebida > 0;
  SELECT i.cd_produto AS cd_materia_prima, i.id_linha AS cd_pedido_compra_materia_prima, i.nr_quantidade_recebida
    FROM tb_pedido_compra_produto i WHERE i.cd_pedido_compra = p_cd_pedido_compra AND i.nr_quantidade_recebida > 0;
END$$

-- Reverses the receipt of the items sent (xml/dados_pedido_compra with materia_prima / produto): for each of them, an
-- exit of what is still in stock from this order, in the inventory it went to; the order is counted again.
CREATE OR REPLACE PROCEDURE pr_pedido_compra_estorno(IN p_xml LONGTEXT, IN p_cd_pedido_compra INT, IN p_nr_pedido_compra VARCHAR(100),
  IN p_nr_nota_fiscal VARCHAR(50), IN p_cd_usuario INT, IN p_ds_segmento VARCHAR(50), IN p_ind_tipo INT)
BEGIN
  DECLARE i INT DEFAULT 1;
  DECLARE n INT;
  DROP TEMPORARY TABLE IF EXISTS tmp_estorno_item;
  CREATE TEMPORARY TABLE tmp_estorno_item (cd_pedido_compra_produto INT, cd_pedido_compra_materia_prima INT);
  WHILE i <= fn_xml_texto(p_xml, 'count(/xml/dados_pedido_compra/produto)') DO
    INSERT INTO tmp_estorno_item VALUES (fn_xml_valor(p_xml, CONCAT('/xml/dados_pedido_compra/produto[', i, ']/@cd_pedido_compra_produto')), NULL);
    SET i = i + 1;
  END WHILE;
  SET i = 1;
  WHILE i <= fn_xml_texto(p_xml, 'count(/xml/dados_pedido_compra/materia_prima)') DO
    INSERT INTO tmp_estorno_item VALUES (NULL, fn_xml_valor(p_xml, CONCAT('/xml/dados_pedido_compra/materia_prima[', i, ']/@cd_pedido_compra_materia_prima')));
    SET i = i + 1;
  END WHILE;
  DROP TEMPORARY TABLE IF EXISTS tmp_estorno_saida;
  CREATE TEMPORARY TABLE tmp_estorno_saida (id INT AUTO_INCREMENT PRIMARY KEY, cd_produto INT, cd_materia_prima INT, cd_inventario INT,
    cd_pedido_compra_produto INT, cd_pedido_compra_materia_prima INT, nr_quantidade DECIMAL(18,4));
  INSERT INTO tmp_estorno_saida (cd_produto, cd_materia_prima, cd_inventario, cd_pedido_compra_produto, cd_pedido_compra_materia_prima, nr_quantidade)
  SELECT m.cd_produto, m.cd_materia_prima, COALESCE(m.cd_inventario, m.cd_inventario_destino), m.cd_pedido_compra_produto,
         m.cd_pedido_compra_materia_prima, SUM(IF(m.ind_movimentacao = 1, -1, 1) * m.nr_quantidade)
    FROM tb_estoque_movimentacao m JOIN tmp_estorno_item t ON t.cd_pedido_compra_produto = m.cd_pedido_compra_produto
      OR t.cd_pedido_compra_materia_prima = m.cd_pedido_compra_materia_prima
   WHERE m.cd_pedido_compra = p_cd_pedido_compra
   GROUP BY m.cd_produto, m.cd_materia_prima, COALESCE(m.cd_inventario, m.cd_inventario_destino), m.cd_pedido_compra_produto,
            m.cd_pedido_compra_materia_prima
  HAVING SUM(IF(m.ind_movimentacao = 1, -1, 1) * m.nr_quantidade) > 0;
  SET i = 1;
  SET n = (SELECT COUNT(*) FROM tmp_estorno_saida);
  WHILE i <= n DO
    INSERT INTO tb_estoque_movimentacao (cd_produto, cd_materia_prima, cd_inventario, cd_pedido_compra, cd_pedido_compra_produto,
      cd_pedido_compra_materia_prima, ind_movimentacao, nr_quantidade, ds_NF, ds_observacoes, cd_usuario_inclusao)
    SELECT s.cd_produto, s.cd_materia_prima, s.cd_inventario, p_cd_pedido_compra, s.cd_pedido_compra_produto, s.cd_pedido_compra_materia_prima,
           1, s.nr_quantidade, p_nr_nota_fiscal, CONCAT('Estorno do pedido de compra ', IFNULL(p_nr_pedido_compra, p_cd_pedido_compra)), p_cd_usuario
      FROM tmp_estorno_saida s WHERE s.id = i;
    CALL pr_estoque_saldo_atualiza(LAST_INSERT_ID());
    SET i = i + 1;
  END WHILE;
  CALL pr_pedido_compra_recebido_atualiza(p_cd_pedido_compra);
  UPDATE tb_pedido_compra SET fg_movimentacao_executada = (ind_situacao > 0) WHERE cd_pedido_compra = p_cd_pedido_compra;
END$$

-- Received orders whose cost apportionment among inventories is not confirmed yet.
CREATE OR REPLACE PROCEDURE pr_pedido_compra_rateio_seleciona()
BEGIN
  SELECT pc.cd_pedido_compra, pc.nr_pedido_compra, pc.cd_fornecedor, f.ds_razao_social, pc.dt_recebimento, pc.vlr_total
    FROM tb_pedido_compra pc LEFT JOIN tb_fornecedor f ON f.cd_fornecedor = pc.cd_fornecedor
   WHERE pc.ind_situacao IN (1, 2) AND pc.fg_rateio_confirmado = 0 ORDER BY pc.cd_pedido_compra;
END$$

-- The received items of an order (kind 1 raw material, 2 product; the item in cd_item) in the inventory they went to.
CREATE OR REPLACE PROCEDURE pr_pedido_compra_rateio_itens_seleciona(IN p_cd_pedido_compra INT)
BEGIN
  SELECT IF(m.cd_produto IS NULL, 1, 2) AS ind_tipo_item, IFNULL(m.cd_produto, m.cd_materia_prima) AS cd_item,
         IFNULL(p.ds_produto, mp.ds_materia_prima) AS ds_item, COALESCE(m.cd_inventario, m.cd_inventario_destino) AS cd_inventario,
         SUM(IF(m.ind_movimentacao = 1, -1, 1) * m.nr_quantidade) AS nr_quantidade, MAX(m.vlr_valor_unitario) AS vlr_valor_unitario
    FROM tb_estoque_movimentacao m LEFT JOIN tb_produto p ON p.cd_produto = m.cd_produto
    LEFT JOIN tb_materia_prima mp ON mp.cd_materia_prima = m.cd_materia_prima
   WHERE m.cd_pedido_compra = p_cd_pedido_compra
   GROUP BY m.cd_produto, m.cd_materia_prima, p.ds_produto, mp.ds_materia_prima, COALESCE(m.cd_inventario, m.cd_inventario_destino)
  HAVING SUM(IF(m.ind_movimentacao = 1, -1, 1) * m.nr_quantidade) > 0;
END$$

-- Confirms the apportionment sent (xml/dados_rateio/dado_rateio) for the order.
CREATE OR REPLACE PROCEDURE pr_pedido_compra_rateio_confirma(IN p_cd_pedido_compra INT, IN p_xml LONGTEXT, IN p_cd_usuario INT,
  IN p_ds_segmento VARCHAR(50))
BEGIN
  CALL pr_xml_linhas_grava(p_xml, '/xml/dados_rateio/dado_rateio', 'tb_pedido_compra_rateio', 'cd_pedido_compra', p_cd_pedido_compra);
  UPDATE tb_pedido_compra_rateio SET cd_usuario_inclusao = p_cd_usuario WHERE cd_pedido_compra = p_cd_pedido_compra;
  UPDATE tb_pedido_compra SET fg_rateio_confirmado = 1 WHERE cd_pedido_compra = p_cd_pedido_compra;
END$$

-- ---------------------------------------------------------------------------------------------------------------
-- Segmento.Usinagem.clsPedidoCompra: the same order (its products may send material to the supplier).
-- ---------------------------------------------------------------------------------------------------------------
CREATE OR REPLACE PROCEDURE pr_segmento_usinagem_pedido_compra_inclui(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  CALL pr_pedido_compra_inclui(p_xml, p_cd_usuario);
END$$

CREATE OR REPLACE PROCEDURE pr_segmento_usinagem_pedido_compra_altera(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  CALL pr_pedido_compra_altera(p_xml, p_cd_usuario);
END$$

CREATE OR REPLACE PROCEDURE pr_segmento_usinagem_pedido_compra_seleciona(IN p_cd_pedido_compra INT)
BEGIN
  CALL pr_pedido_compra_seleciona(p_cd_pedido_compra, NULL, NULL, NULL, NULL, NULL);
END$$

CREATE OR REPLACE PROCEDURE pr_segmento_usinagem_pedido_compra_seleciona_paginada(IN p_cd_pedido_compra VARCHAR(50), IN p_cd_fornecedor INT,
  IN p_ind_situacao INT, IN p_fg_aprovado INT, IN p_page INT, IN p_pagesize INT, IN p_sortexpression VARCHAR(100))
BEGIN
  CALL pr_pedido_compra_seleciona_paginada(p_cd_pedido_compra, p_cd_fornecedor, NULL, p_ind_situacao, p_fg_aprovado, NULL, NULL, NULL,
    p_page, p_pagesize, p_sortexpression, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL);
END$$

-- ---------------------------------------------------------------------------------------------------------------
-- clsProdutoOrcamento: the supplier quotes of a product on a date (xml/dados_produto_orcamento with
-- dado_produto_orcamento rows), replaced by the ones sent.
-- ---------------------------------------------------------------------------------------------------------------
CREATE OR REPLACE PROCEDURE pr_produto_orcamento_altera(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE v_cd_produto INT DEFAULT fn_xml_valor(p_xml, '/xml/dados_produto_orcamento/@cd_produto');
  DECLARE v_dt DATETIME DEFAULT fn_xml_valor(p_xml, '/xml/dados_produto_orcamento/@dt_orcamento');
  DECLARE i INT DEFAULT 1;
  DELETE FROM tb_produto_orcamento WHERE cd_produto = v_cd_produto AND dt_orcamento <=> v_dt;
  WHILE i <= fn_xml_texto(p_xml, 'count(/xml/dados_produto_orcamento/dado_produto_orcamento)') DO
    INSERT INTO tb_produto_orcamento (cd_produto, dt_orcamento, cd_usuario_inclusao) VALUES (v_cd_produto, v_dt, p_cd_usuario);
    CALL pr_xml_linha_grava(p_xml, CONCAT('/xml/dados_produto_orcamento/dado_produto_orcamento[', i, ']'), 'tb_produto_orcamento', 'id_linha',
      LAST_INSERT_ID());
    SET i = i + 1;
  END WHILE;
END$$

CREATE OR REPLACE PROCEDURE pr_produto_orcamento_seleciona(IN p_cd_produto INT, IN p_dt_orcamento DATETIME)
BEGIN
  SELECT o.cd_fornecedor, f.ds_razao_social, o.vlr_orcamento, o.ds_observacao
    FROM tb_produto_orcamento o LEFT JOIN tb_fornecedor f ON f.cd_fornecedor = o.cd_fornecedor
   WHERE o.cd_produto = p_cd_produto AND o.dt_orcamento <=> p_dt_orcamento ORDER BY o.id_linha;
END$$


-- ---------------------------------------------------------------------------------------------------------------
-- clsSAC (xml/dados_solicitacao/dado_solicitacao with dados_produto/dado_produto). Each change is kept in the
-- ticket's history.
-- ---------------------------------------------------------------------------------------------------------------
CREATE OR REPLACE PROCEDURE pr_sac_solicitacao_grava(IN p_xml LONGTEXT, IN p_cd_usuario INT, INOUT p_cd INT)
BEGIN
  DECLARE d VARCHAR(60) DEFAULT '/xml/dados_solicitacao/dado_solicitacao';
  IF IFNULL(p_cd, 0) = 0 THEN
    INSERT INTO tb_sac_solicitacao (cd_usuario_inclusao) VALUES (p_cd_usuario);
    SET p_cd = LAST_INSERT_ID();
  ELSE
    UPDATE tb_sac_solicitacao SET cd_usuario_alteracao = p_cd_usuario, dt_alteracao = NOW() WHERE nr_sac_protocolo = p_cd;
  END IF;
  CALL pr_xml_linha_grava(p_xml, d, 'tb_sac_solicitacao', 'nr_sac_protocolo', p_cd);
  UPDATE tb_sac_solicitacao SET cd_usuario_inclusao = IFNULL(cd_usuario_inclusao, p_cd_usuario) WHERE nr_sac_protocolo = p_cd;
  CALL pr_xml_linhas_grava(p_xml, CONCAT(d, '/dados_produto/dado_produto'), 'tb_sac_solicitacao_produto', 'nr_sac_protocolo', p_cd);
  INSERT INTO tb_sac_solicitacao_historico (nr_sac_protocolo, cd_usuario_inclusao, ds_mensagem, cd_situacao)
  SELECT p_cd, p_cd_usuario, IFNULL(s.ds_orientacao_cliente, s.ds_relato_cliente), s.cd_situacao FROM tb_sac_solicitacao s
   WHERE s.nr_sac_protocolo = p_cd;
END$$

CREATE OR REPLACE PROCEDURE pr_sac_solicitacao_inclui(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE v_cd INT DEFAULT NULL;
  CALL pr_sac_solicitacao_grava(p_xml, p_cd_usuario, v_cd);
  SELECT v_cd AS cd_sac_solicitacao;
END$$

CREATE OR REPLACE PROCEDURE pr_sac_solicitacao_altera(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE v_cd INT DEFAULT fn_xml_valor(p_xml, '/xml/dados_solicitacao/dado_solicitacao/@nr_sac_protocolo');
  CALL pr_sac_solicitacao_grava(p_xml, p_cd_usuario, v_cd);
END$$

-- Table: the ticket; Table1: its customer; Table2: its history; Table3: its products.
CREATE OR REPLACE PROCEDURE pr_sac_solicitacao_seleciona(IN p_nr_sac_protocolo INT)
BEGIN
  SELECT s.* FROM tb_sac_solicitacao s WHERE s.nr_sac_protocolo = p_nr_sac_protocolo;
  SELECT c.cd_cliente, c.ds_razao_social, c.ds_nome_fantasia, c.nr_cnpj
    FROM tb_sac_solicitacao s JOIN tb_cliente c ON c.cd_cliente = s.cd_cliente WHERE s.nr_sac_protocolo = p_nr_sac_protocolo;
  SELECT h.*, p.ds_nome AS ds_usuario FROM tb_sac_solicitacao_historico h
    LEFT JOIN tb_usuario u ON u.cd_usuario = h.cd_usuario_inclusao LEFT JOIN tb_pessoa p ON p.cd_pessoa = u.cd_pessoa
   WHERE h.nr_sac_protocolo = p_nr_sac_protocolo ORDER BY h.cd_sac_solicitacao_historico;
  SELECT sp.cd_produto, sp.nr_codigo_produto, sp.ds_produto, sp.nr_lote, sp.dt_fabricacao
    FROM tb_sac_solicitacao_produto sp WHERE sp.nr_sac_protocolo = p_nr_sac_protocolo ORDER BY sp.id_linha;
END$$

-- The search (sixteen slots). p_ds_regiao matches the customer's region.
CREATE OR REPLACE PROCEDURE pr_sac_solicitacao_seleciona_paginada(IN p_dt_de DATETIME, IN p_dt_ate DATETIME, IN p_cd_sac_motivo_contato INT,
  IN p_cd_sac_motivo_anvisa INT, IN p_cd_cliente INT, IN p_nr_codigo_produto VARCHAR(50), IN p_nr_sac_protocolo INT, IN p_nr_lote VARCHAR(50),
  IN p_ds_regiao VARCHAR(100), IN p_cd_situacao INT, IN p_cd_resultado_analise INT, IN p_ds_email VARCHAR(200), IN p_ds_telefone VARCHAR(50),
  IN p_page INT, IN p_pagesize INT, IN p_sortexpression VARCHAR(100))
BEGIN
  DECLARE v_tamanho INT DEFAULT IFNULL(NULLIF(p_pagesize, 0), 1000000);
  DECLARE v_inicio INT DEFAULT (GREATEST(IFNULL(p_page, 1), 1) - 1) * v_tamanho;
  DROP TEMPORARY TABLE IF EXISTS tmp_sac;
  CREATE TEMPORARY TABLE tmp_sac AS
  SELECT s.nr_sac_protocolo, s.dt_contato, s.cd_cliente, c.ds_razao_social, s.nr_codigo_produto, s.nr_lote, s.cd_situacao,
         s.cd_resultado_analise, s.ds_email_cliente, s.nr_telefone, s.dt_inclusao
    FROM tb_sac_solicitacao s LEFT JOIN tb_cliente c ON c.cd_cliente = s.cd_cliente LEFT JOIN tb_regiao r ON r.cd_regiao = c.cd_regiao
   WHERE s.fg_excluido = 0
     AND (p_dt_de IS NULL OR s.dt_contato >= p_dt_de) AND (p_dt_ate IS NULL OR s.dt_contato < p_dt_ate + INTERVAL 1 DAY)
     AND (p_cd_sac_motivo_contato IS NULL OR s.cd_sac_motivo_contato = p_cd_sac_motivo_contato)
     AND (p_cd_sac_motivo_anvisa IS NULL OR s.cd_sac_motivo_anvisa = p_cd_sac_motivo_anvisa)
     AND (p_cd_cliente IS NULL OR s.cd_cliente = p_cd_cliente) AND (p_nr_codigo_produto IS NULL OR s.nr_codigo_produto = p_nr_codigo_produto)
     AND (p_nr_sac_protocolo IS NULL OR s.nr_sac_protocolo = p_nr_sac_protocolo) AND (p_nr_lote IS NULL OR s.nr_lote = p_nr_lote)
     AND (p_ds_regiao IS NULL OR r.ds_regiao LIKE CONCAT('%', p_ds_regiao, '%')) AND (p_cd_situacao IS NULL OR s.cd_situacao = p_cd_situacao)
     AND (p_cd_resultado_analise IS NULL OR s.cd_resultado_analise = p_cd_resultado_analise)
     AND (p_ds_email IS NULL OR s.ds_email_cliente LIKE CONCAT('%', p_ds_email, '%'))
     AND (p_ds_telefone IS NULL OR s.nr_telefone LIKE CONCAT('%', p_ds_telefone, '%'));
  SELECT * FROM tmp_sac ORDER BY nr_sac_protocolo DESC LIMIT v_inicio, v_tamanho;
  SELECT CAST(COUNT(*) AS INT) AS nr_total FROM tmp_sac;
END$$

CREATE OR REPLACE PROCEDURE pr_sac_solicitacao_historico_seleciona_paginada(IN p_nr_sac_protocolo INT, IN p_page INT, IN p_pagesize INT,
  IN p_sortexpression VARCHAR(100))
BEGIN
  DECLARE v_tamanho INT DEFAULT IFNULL(NULLIF(p_pagesize, 0), 1000000);
  DECLARE v_inicio INT DEFAULT (GREATEST(IFNULL(p_page, 1), 1) - 1) * v_tamanho;
  SELECT h.* FROM tb_sac_solicitacao_historico h WHERE h.nr_sac_protocolo = p_nr_sac_protocolo
   ORDER BY h.cd_sac_solicitacao_historico LIMIT v_inicio, v_tamanho;
  SELECT CAST(COUNT(*) AS INT) AS nr_total FROM tb_sac_solicitacao_historico h WHERE h.nr_sac_protocolo = p_nr_sac_protocolo;
END$$

-- A customer's message on a ticket (written by the outside intake into the company's database).
CREATE OR REPLACE PROCEDURE pr_sac_solicitacao_historico_inclui(IN p_cd_usuario_inclusao INT, IN p_nr_sac_protocolo INT,
  IN p_ds_mensagem TEXT, IN p_cd_situacao INT, IN p_ds_resultado_analise VARCHAR(500), IN p_ds_email_cliente VARCHAR(200),
  IN p_ds_caminho_arquivo VARCHAR(500))
BEGIN
  INSERT INTO tb_sac_solicitacao_historico (nr_sac_protocolo, cd_usuario_inclusao, ds_mensagem, cd_situacao, ds_resultado_analise,
    ds_email_cliente, ds_caminho_arquivo)
  VALUES (p_nr_sac_protocolo, p_cd_usuario_inclusao, p_ds_mensagem, p_cd_situacao, p_ds_resultado_analise, p_ds_email_cliente, p_ds_caminho_arquivo);
  UPDATE tb_sac_solicitacao SET cd_situacao = IFNULL(p_cd_situacao, cd_situacao) WHERE nr_sac_protocolo = p_nr_sac_protocolo;
END$$

CREATE OR REPLACE PROCEDURE pr_sac_log_inclui(IN p_nm_empresa VARCHAR(200), IN p_cd_empresa INT, IN p_dt_retorno DATETIME,
  IN p_dt_retorno_erp DATETIME, IN p_ind_status INT, IN p_nr_protocolo_site INT, IN p_nr_protocolo_erp INT, IN p_cd_sac_motivo_contato INT,
  IN p_ds_mensagem TEXT, IN p_cd_usuario_inclusao INT)
BEGIN
  INSERT INTO tb_sac_log (nm_empresa, cd_empresa, dt_retorno, dt_retorno_erp, ind_status, nr_protocolo_site, nr_protocolo_erp,
    cd_sac_motivo_contato, ds_mensagem, cd_usuario_inclusao)
  VALUES (p_nm_empresa, p_cd_empresa, p_dt_retorno, p_dt_retorno_erp, p_ind_status, p_nr_protocolo_site, p_nr_protocolo_erp,
    p_cd_sac_motivo_contato, p_ds_mensagem, p_cd_usuario_inclusao);
END$$

-- ---------------------------------------------------------------------------------------------------------------
-- cls0800: repair contacts (the search's parameters as the code names them).
-- ---------------------------------------------------------------------------------------------------------------
CREATE OR REPLACE PROCEDURE pr_0800_inclui(IN p_cd_cliente INT, IN p_dt_compra DATETIME, IN p_ds_local_compra VARCHAR(200),
  IN p_cd_produto INT, IN p_dt_contato DATETIME, IN p_ds_observacao TEXT, IN p_cd_dominio_situacao_conserto INT,
  IN p_nr_valor_pago DECIMAL(18,4), IN p_ds_referente_a VARCHAR(200), IN p_dt_pagamento DATETIME, IN p_nr_codigo_postagem VARCHAR(50),
  IN p_ds_nome VARCHAR(200), IN p_ds_situacao_OS VARCHAR(100), IN p_dt_entrada DATETIME, IN p_dt_saida DATETIME, IN p_cd_usuario INT)
BEGIN
  INSERT INTO tb_0800 (cd_cliente, dt_compra, ds_local_compra, cd_produto, dt_contato, ds_observacao, cd_dominio_situacao_conserto,
    nr_valor_pago, ds_referente_a, dt_pagamento, nr_codigo_postagem, ds_nome, ds_situacao_OS, dt_entrada, dt_saida, cd_usuario_inclusao)
  VALUES (p_cd_cliente, p_dt_compra, p_ds_local_compra, p_cd_produto, p_dt_contato, p_ds_observacao, p_cd_dominio_situacao_conserto,
    p_nr_valor_pago, p_ds_referente_a, p_dt_pagamento, p_nr_codigo_postagem, p_ds_nome, p_ds_situacao_OS, p_dt_entrada, p_dt_saida, p_cd_usuario);
  SELECT LAST_INSERT_ID() AS cd_codigo;
END$$

-- The contacts found, with the customer's name, city and state and the days left of the 30-day repair term.
CREATE OR REPLACE PROCEDURE pr_0800_seleciona(IN cd_codigo INT, IN dt_entrada_de DATETIME, IN dt_entrada_ate DATETIME, IN cd_cliente INT,
  IN nr_protocolo INT, IN cd_0800_OS INT, IN cd_dominio_situacao_conserto INT, IN cd_UF VARCHAR(2), IN ds_cidade VARCHAR(100))
BEGIN
  SELECT t.*, c.ds_razao_social, e.ds_cidade, e.ds_uf, p.ds_produto,
         CAST(30 - DATEDIFF(NOW(), IFNULL(t.dt_entrada, t.dt_contato)) AS INT) AS nr_dias_prazo_restante
    FROM tb_0800 t LEFT JOIN tb_cliente c ON c.cd_cliente = t.cd_cliente LEFT JOIN tb_produto p ON p.cd_produto = t.cd_produto
    LEFT JOIN tb_endereco e ON e.cd_endereco = (SELECT MIN(ce.cd_endereco) FROM tb_endereco ce WHERE ce.ds_dono = 'cliente' AND ce.cd_dono = t.cd_cliente)
   WHERE (cd_codigo IS NULL OR t.cd_codigo = cd_codigo) AND (nr_protocolo IS NULL OR t.cd_codigo = nr_protocolo)
     AND (dt_entrada_de IS NULL OR t.dt_entrada >= dt_entrada_de) AND (dt_entrada_ate IS NULL OR t.dt_entrada < dt_entrada_ate + INTERVAL 1 DAY)
     AND (cd_cliente IS NULL OR t.cd_cliente = cd_cliente) AND (cd_0800_OS IS NULL OR t.cd_codigo_os = cd_0800_OS)
     AND (cd_dominio_situacao_conserto IS NULL OR t.cd_dominio_situacao_conserto = cd_dominio_situacao_conserto)
     AND (cd_UF IS NULL OR e.ds_uf = cd_UF) AND (ds_cidade IS NULL OR e.ds_cidade LIKE CONCAT('%', ds_cidade, '%'))
   ORDER BY t.cd_codigo DESC;
END$$

-- ---------------------------------------------------------------------------------------------------------------
-- clsTipoColetor: where each field sits in a line of a clock collector's file (parameters as the code names them).
-- ---------------------------------------------------------------------------------------------------------------
CREATE OR REPLACE PROCEDURE pr_tipo_coletor_inclui(IN ds_descricao VARCHAR(100), IN ds_matricula_inicio VARCHAR(10),
  IN ds_matricula_tamanho VARCHAR(10), IN ds_dia_inicio VARCHAR(10), IN ds_dia_tamanho VARCHAR(10), IN ds_mes_inicio VARCHAR(10),
  IN ds_mes_tamanho VARCHAR(10), IN ds_ano_inicio VARCHAR(10), IN ds_ano_tamanho VARCHAR(10), IN ds_hora_inicio VARCHAR(10),
  IN ds_hora_tamanho VARCHAR(10), IN ds_minuto_inicio VARCHAR(10), IN ds_minuto_tamanho VARCHAR(10), IN ds_funcao_inicio VARCHAR(10),
  IN ds_funcao_tamanho VARCHAR(10), IN cd_usuario_inclusao INT)
BEGIN
  INSERT INTO tb_tipo_coletor (ds_tipo_coletor, ds_matricula_inicio, ds_matricula_tamanho, ds_dia_inicio, ds_dia_tamanho, ds_mes_inicio,
    ds_mes_tamanho, ds_ano_inicio, ds_ano_tamanho, ds_hora_inicio, ds_hora_tamanho, ds_minuto_inicio, ds_minuto_tamanho, ds_funcao_inicio,
    ds_funcao_tamanho, cd_usuario_inclusao)
  VALUES (ds_descricao, ds_matricula_inicio, ds_matricula_tamanho, ds_dia_inicio, ds_dia_tamanho, ds_mes_inicio, ds_mes_tamanho,
    ds_ano_inicio, ds_ano_tamanho, ds_hora_inicio, ds_hora_tamanho, ds_minuto_inicio, ds_minuto_tamanho, ds_funcao_inicio,
    ds_funcao_tamanho, cd_usuario_inclusao);
END$$

CREATE OR REPLACE PROCEDURE pr_tipo_coletor_seleciona(IN cd_codigo INT, IN ds_descricao VARCHAR(100))
BEGIN
  SELECT t.* FROM tb_tipo_coletor t
   WHERE (cd_codigo IS NULL OR t.cd_tipo_coletor = cd_codigo) AND (ds_descricao IS NULL OR t.ds_tipo_coletor LIKE CONCAT('%', ds_descricao, '%'))
   ORDER BY t.ds_tipo_coletor;
END$$

-- ---------------------------------------------------------------------------------------------------------------
-- clsPonto (parameters as the code names them). A month (dt_mes_ponto) is the month number of the punches' dates.
-- ---------------------------------------------------------------------------------------------------------------
-- The punches of a clock file (xml/dados_ponto/dados_ponto_quebra: dt_ponto yyyyMMdd, nr_hora HH:mm, ds_matricula;
-- empty elements are the file's filler lines) become each employee's days, the punches of a day in time order.
CREATE OR REPLACE PROCEDURE pr_upload_inclui(IN xml_dados_ponto LONGTEXT, IN ds_arquivo VARCHAR(500), IN cd_usuario_inclusao INT)
BEGIN
  DECLARE i INT DEFAULT 1;
  DECLARE n INT DEFAULT fn_xml_texto(xml_dados_ponto, 'count(/xml/dados_ponto/dados_ponto_quebra)');
  DECLARE l VARCHAR(100);
  DECLARE v_upload INT;
  INSERT INTO tb_ponto_upload (ds_arquivo, cd_usuario_inclusao) VALUES (ds_arquivo, cd_usuario_inclusao);
  SET v_upload = LAST_INSERT_ID();
  DROP TEMPORARY TABLE IF EXISTS tmp_ponto;
  CREATE TEMPORARY TABLE tmp_ponto (ds_matricula VARCHAR(50), dt_ponto DATE, nr_hora VARCHAR(5));
  WHILE i <= n DO
    SET l = CONCAT('/xml/dados_ponto/dados_ponto_quebra[', i, ']/@');
    IF fn_xml_valor(xml_dados_ponto, CONCAT(l, 'ds_matricula')) IS NOT NULL THEN
      INSERT INTO tmp_ponto VALUES (TRIM(fn_xml_valor(xml_dados_ponto, CONCAT(l, 'ds_matricula'))),
        STR_TO_DATE(fn_xml_valor(xml_dados_ponto, CONCAT(l, 'dt_ponto')), '%Y%m%d'), fn_xml_valor(xml_dados_ponto, CONCAT(l, 'nr_hora')));
    END IF;
    SET i = i + 1;
  END WHILE;
  INSERT IGNORE INTO tb_funcionario (ds_matricula, ds_nome) SELECT DISTINCT t.ds_matricula, t.ds_matricula FROM tmp_ponto t;
  INSERT INTO tb_ponto_dia (cd_funcionario, dt_ponto, cd_ponto_upload, ds_hora_carregada_1, ds_hora_carregada_2, ds_hora_carregada_3,
    ds_hora_carregada_4, ds_hora_1, ds_hora_2, ds_hora_3, ds_hora_4)
  SELECT f.cd_funcionario, t.dt_ponto, v_upload, h1, h2, h3, h4, h1, h2, h3, h4
    FROM (SELECT ds_matricula, dt_ponto, SUBSTRING_INDEX(GROUP_CONCAT(nr_hora ORDER BY nr_hora), ',', 1) AS h1,
                 IF(COUNT(*) > 1, SUBSTRING_INDEX(SUBSTRING_INDEX(GROUP_CONCAT(nr_hora ORDER BY nr_hora), ',', 2), ',', -1), NULL) AS h2,
                 IF(COUNT(*) > 2, SUBSTRING_INDEX(SUBSTRING_INDEX(GROUP_CONCAT(nr_hora ORDER BY nr_hora), ',', 3), ',', -1), NULL) AS h3,
                 IF(COUNT(*) > 3, SUBSTRING_INDEX(SUBSTRING_INDEX(GROUP_CONCAT(nr_hora ORDER BY nr_hora), ',', 4), ',', -1), NULL) AS h4
            FROM tmp_ponto GROUP BY ds_matricula, dt_ponto) t
    JOIN tb_funcionario f ON f.ds_matricula = t.ds_matricula
  ON DUPLICATE KEY UPDATE cd_ponto_upload = VALUES(cd_ponto_upload), ds_hora_carregada_1 = VALUES(ds_hora_carregada_1),
    ds_hora_carregada_2 = VALUES(ds_hora_carregada_2), ds_hora_carregada_3 = VALUES(ds_hora_carregada_3),
    ds_hora_carregada_4 = VALUES(ds_hora_carregada_4), ds_hora_1 = VALUES(ds_hora_1), ds_hora_2 = VALUES(ds_hora_2),
    ds_hora_3 = VALUES(ds_hora_3), ds_hora_4 = VALUES(ds_hora_4);
END$$

-- A day is pending while its punches are odd in number (an entry without its exit) and its pending state was not
-- released.
CREATE OR REPLACE PROCEDURE pr_ponto_carregado_seleciona(IN cd_funcionario INT, IN dt_mes_ponto INT)
BEGIN
  SELECT d.cd_ponto_dia, d.cd_funcionario, f.ds_matricula, f.ds_nome, d.dt_ponto, d.ds_hora_carregada_1, d.ds_hora_carregada_2,
         d.ds_hora_carregada_3, d.ds_hora_carregada_4, d.fg_liberado,
         (MOD((d.ds_hora_carregada_1 IS NOT NULL) + (d.ds_hora_carregada_2 IS NOT NULL) + (d.ds_hora_carregada_3 IS NOT NULL)
            + (d.ds_hora_carregada_4 IS NOT NULL), 2) = 1 AND d.fg_liberado = 0) AS fg_pendente
    FROM tb_ponto_dia d JOIN tb_funcionario f ON f.cd_funcionario = d.cd_funcionario
   WHERE (cd_funcionario IS NULL OR d.cd_funcionario = cd_funcionario) AND (dt_mes_ponto IS NULL OR MONTH(d.dt_ponto) = dt_mes_ponto)
   ORDER BY f.ds_nome, d.dt_ponto;
END$$

CREATE OR REPLACE PROCEDURE pr_ponto_pendencia_libera(IN cd_funcionario INT, IN dt_mes_ponto INT, IN cd_usuario_alteracao INT)
BEGIN
  UPDATE tb_ponto_dia d SET d.fg_liberado = 1
   WHERE d.cd_funcionario = cd_funcionario AND (dt_mes_ponto IS NULL OR MONTH(d.dt_ponto) = dt_mes_ponto);
END$$

-- The employees whose loaded days still wait for treatment.
CREATE OR REPLACE PROCEDURE pr_ponto_funcionario_tratar_seleciona(IN ds_matricula VARCHAR(50), IN ds_nome VARCHAR(200))
BEGIN
  SELECT f.cd_funcionario, f.ds_matricula, f.ds_nome, CAST(COUNT(*) AS INT) AS nr_dias
    FROM tb_funcionario f JOIN tb_ponto_dia d ON d.cd_funcionario = f.cd_funcionario AND d.fg_ponto_tratado = 0 AND d.fg_finalizado = 0
   WHERE (ds_matricula IS NULL OR f.ds_matricula = ds_matricula) AND (ds_nome IS NULL OR f.ds_nome LIKE CONCAT('%', ds_nome, '%'))
   GROUP BY f.cd_funcionario, f.ds_matricula, f.ds_nome ORDER BY f.ds_nome;
END$$

-- An employee's days of a month, treated or not as asked, with the hours worked (first pair plus second pair).
CREATE OR REPLACE PROCEDURE pr_ponto_tratado_seleciona(IN cd_funcionario INT, IN dt_mes_ponto INT, IN fg_ponto_tratado TINYINT(1))
BEGIN
  SELECT d.*, f.ds_matricula, f.ds_nome,
         CAST((IFNULL(TIME_TO_SEC(d.ds_hora_2) - TIME_TO_SEC(d.ds_hora_1), 0) + IFNULL(TIME_TO_SEC(d.ds_hora_4) - TIME_TO_SEC(d.ds_hora_3), 0)) / 60 AS INT)
           AS nr_minutos_trabalhados
    FROM tb_ponto_dia d JOIN tb_funcionario f ON f.cd_funcionario = d.cd_funcionario
   WHERE d.cd_funcionario = cd_funcionario AND (dt_mes_ponto IS NULL OR MONTH(d.dt_ponto) = dt_mes_ponto)
     AND (fg_ponto_tratado IS NULL OR d.fg_ponto_tratado = fg_ponto_tratado)
   ORDER BY d.dt_ponto;
END$$

-- Treats an employee's day: its punches become the current hours sent (the previous ones are kept in the history
-- with the punch codes and allowance sent).
CREATE OR REPLACE PROCEDURE pr_ponto_tratamento_inclui(IN cd_ponto_tratado_array TEXT, IN ds_hora_atual_1 VARCHAR(5),
  IN ds_hora_atual_2 VARCHAR(5), IN ds_hora_atual_3 VARCHAR(5), IN ds_hora_atual_4 VARCHAR(5), IN ds_hora_anterior_1 VARCHAR(5),
  IN ds_hora_anterior_2 VARCHAR(5), IN ds_hora_anterior_3 VARCHAR(5), IN ds_hora_anterior_4 VARCHAR(5), IN cd_tipo_abono_array TEXT,
  IN cd_usuario INT, IN cd_funcionario INT, IN dt_ponto DATETIME)
BEGIN
  DECLARE v_dia INT;
  SELECT d.cd_ponto_dia INTO v_dia FROM tb_ponto_dia d WHERE d.cd_funcionario = cd_funcionario AND d.dt_ponto = DATE(dt_ponto);
  IF v_dia IS NULL THEN
    INSERT INTO tb_ponto_dia (cd_funcionario, dt_ponto) VALUES (cd_funcionario, DATE(dt_ponto));
    SET v_dia = LAST_INSERT_ID();
  END IF;
  INSERT INTO tb_ponto_tratamento (cd_ponto_dia, ds_ponto_tratado, ds_hora_anterior, ds_hora_atual, ds_tipo_abono, cd_usuario)
  VALUES (v_dia, cd_ponto_tratado_array, CONCAT_WS(' ', ds_hora_anterior_1, ds_hora_anterior_2, ds_hora_anterior_3, ds_hora_anterior_4),
    CONCAT_WS(' ', ds_hora_atual_1, ds_hora_atual_2, ds_hora_atual_3, ds_hora_atual_4), cd_tipo_abono_array, cd_usuario);
  UPDATE tb_ponto_dia d SET d.ds_hora_1 = ds_hora_atual_1, d.ds_hora_2 = ds_hora_atual_2, d.ds_hora_3 = ds_hora_atual_3,
         d.ds_hora_4 = ds_hora_atual_4, d.ds_tipo_abono = cd_tipo_abono_array, d.fg_ponto_tratado = 1
   WHERE d.cd_ponto_dia = v_dia;
END$$

CREATE OR REPLACE PROCEDURE pr_ponto_horas_extras_contabiliza(IN cd_funcionario INT, IN dt_ponto DATETIME, IN nr_horas INT, IN cd_usuario INT)
BEGIN
  UPDATE tb_ponto_dia d SET d.nr_horas_extras = nr_horas WHERE d.cd_funcionario = cd_funcionario AND d.dt_ponto = DATE(dt_ponto);
END$$

-- Closes an employee's month: its days are final.
CREATE OR REPLACE PROCEDURE pr_ponto_tratamento_finaliza(IN cd_funcionario INT, IN nr_mes_ponto INT, IN nr_ano_ponto INT, IN cd_usuario INT)
BEGIN
  UPDATE tb_ponto_dia d SET d.fg_finalizado = 1
   WHERE d.cd_funcionario = cd_funcionario AND MONTH(d.dt_ponto) = nr_mes_ponto AND YEAR(d.dt_ponto) = nr_ano_ponto;
END$$

-- ---------------------------------------------------------------------------------------------------------------
-- clsImplantacao.AtivaProducao: the company leaves NF-e homologation; its invoices go on from the last number issued
-- before; the test invoices (issued, and received when asked) are wiped.
-- ---------------------------------------------------------------------------------------------------------------
CREATE OR REPLACE PROCEDURE pr_admin_ativa_producao(IN p_cd_empresa_admin INT, IN p_nr_ultima_nf INT, IN p_fg_exclui_nfs TINYINT(1),
  IN p_fg_exclui_nfs_entrada TINYINT(1))
BEGIN
  IF p_fg_exclui_nfs = 1 THEN
    DELETE FROM tb_faturamento_linha;
    DELETE FROM tb_faturamento_parcela;
    DELETE FROM tb_faturamento_pedido_venda;
    DELETE FROM tb_nota_fiscal_eletronica;
    DELETE FROM tb_faturamento;
  END IF;
  IF p_fg_exclui_nfs_entrada = 1 THEN
    DELETE FROM tb_nota_fiscal_lancamento;
  END IF;
  UPDATE tb_configuracao SET fg_homologacao = 0, nr_inicial_nota_fiscal = IFNULL(p_nr_ultima_nf, 0) + 1;
END$$

-- clsDominioBase(Tipodominio.Cargo): the contacts' job titles, read by the customer template (description by prefix).
CREATE OR REPLACE PROCEDURE pr_cargo_seleciona(IN p_codigo INT, IN p_descricao VARCHAR(100))
BEGIN
  SELECT c.cd_cargo, c.ds_cargo FROM tb_cargo c
   WHERE (p_codigo IS NULL OR c.cd_cargo = p_codigo) AND (p_descricao IS NULL OR c.ds_cargo LIKE CONCAT(p_descricao, '%'))
   ORDER BY c.ds_cargo;
END$$

-- clsDominioBase(Tipodominio.UnidadeMedida) (description by prefix) and the store listing of the units of measure
-- (clsECommerce TipoConsulta "unidade_medida", no values: all of them).
CREATE OR REPLACE PROCEDURE pr_unidade_medida_seleciona(IN p_cd_unidade_medida INT, IN p_ds_unidade_medida VARCHAR(50))
BEGIN
  SELECT u.cd_unidade_medida, u.ds_unidade_medida FROM tb_unidade_medida u
  WHERE (p_cd_unidade_medida IS NULL OR u.cd_unidade_medida = p_cd_unidade_medida)
    AND (p_ds_unidade_medida IS NULL OR u.ds_unidade_medida LIKE CONCAT(p_ds_unidade_medida, '%'))
  ORDER BY u.ds_unidade_medida;
END$$

-- clsDominioBase(Tipodominio.TipoProduto): the product types (description by prefix).
CREATE OR REPLACE PROCEDURE pr_tipo_produto_seleciona(IN p_codigo INT, IN p_descricao VARCHAR(100))
BEGIN
  SELECT t.cd_tipo_produto, t.ds_tipo_produto FROM tb_tipo_produto t
   WHERE (p_codigo IS NULL OR t.cd_tipo_produto = p_codigo) AND (p_descricao IS NULL OR t.ds_tipo_produto LIKE CONCAT(p_descricao, '%'))
   ORDER BY t.ds_tipo_produto;
END$$

-- ---------------------------------------------------------------------------------------------------------------
-- cls0800.Alterar / Excluir (parameters as the code names them).
-- ---------------------------------------------------------------------------------------------------------------
CREATE OR REPLACE PROCEDURE pr_0800_altera(IN cd_codigo INT, IN cd_cliente INT, IN dt_compra DATETIME, IN ds_local_compra VARCHAR(200),
  IN cd_produto INT, IN dt_contato DATETIME, IN ds_observacao TEXT, IN cd_dominio_situacao_conserto INT, IN nr_valor_pago DECIMAL(18,4),
  IN ds_referente_a VARCHAR(200), IN dt_pagamento DATETIME, IN nr_codigo_postagem VARCHAR(50), IN cd_codigo_os INT, IN ds_nome VARCHAR(200),
  IN ds_situacao_OS VARCHAR(100), IN dt_entrada DATETIME, IN dt_saida DATETIME, IN cd_usuario_alteracao INT)
BEGIN
  UPDATE tb_0800 t SET t.cd_cliente = cd_cliente, t.dt_compra = dt_compra, t.ds_local_compra = ds_local_compra, t.cd_produto = cd_produto,
         t.dt_contato = dt_contato, t.ds_observacao = ds_observacao, t.cd_dominio_situacao_conserto = cd_dominio_situacao_conserto,
         t.nr_valor_pago = nr_valor_pago, t.ds_referente_a = ds_referente_a, t.dt_pagamento = dt_pagamento,
         t.nr_codigo_postagem = nr_codigo_postagem, t.cd_codigo_os = cd_codigo_os, t.ds_nome = ds_nome, t.ds_situacao_OS = ds_situacao_OS,
         t.dt_entrada = dt_entrada, t.dt_saida = dt_saida, t.cd_usuario_alteracao = cd_usuario_alteracao
   WHERE t.cd_codigo = cd_codigo;
END$$

CREATE OR REPLACE PROCEDURE pr_0800_exclui(IN cd_codigo INT, IN cd_usuario_alteracao INT)
BEGIN
  DELETE FROM tb_0800 WHERE tb_0800.cd_codigo = cd_codigo;
END$$

-- ---------------------------------------------------------------------------------------------------------------
-- clsSAC: the rest of the tickets' calls.
-- ---------------------------------------------------------------------------------------------------------------
-- ReenviaEmail: the history message is stamped as sent now.
CREATE OR REPLACE PROCEDURE pr_sac_atualiza_data_envio_email(IN p_cd_sac_solicitacao_historico INT)
BEGIN
  UPDATE tb_sac_solicitacao_historico SET dt_envio_email = NOW() WHERE cd_sac_solicitacao_historico = p_cd_sac_solicitacao_historico;
END$$

-- InserirLogEmails: an e-mail the intake could not tie to a ticket (from, to, subject, body).
CREATE OR REPLACE PROCEDURE pr_sac_email_nao_identificado_inclui(IN p_ds_de VARCHAR(500), IN p_ds_para VARCHAR(500),
  IN p_ds_assunto VARCHAR(1000), IN p_ds_mensagem LONGTEXT)
BEGIN
  INSERT INTO tb_sac_email_nao_identificado (ds_de, ds_para, ds_assunto, ds_mensagem) VALUES (p_ds_de, p_ds_para, p_ds_assunto, p_ds_mensagem);
END$$

-- PesquisarListaProdutos: the products a customer can name on the site (the active ones).
CREATE OR REPLACE PROCEDURE pr_sac_lista_produto_seleciona()
BEGIN
  SELECT p.cd_produto, p.nr_codigo_produto, p.ds_produto FROM tb_produto p WHERE IFNULL(p.fg_ativo, 1) = 1 ORDER BY p.ds_produto;
END$$

-- PesquisaLojasCidade: the stores (customer addresses) of one customer, or those in a city (by part).
CREATE OR REPLACE PROCEDURE pr_sac_lojas_seleciona(IN p_cd_cliente INT, IN p_ds_cidade VARCHAR(100))
BEGIN
  SELECT c.cd_cliente, c.ds_razao_social, c.ds_nome_fantasia, e.cd_endereco, e.ds_endereco, e.nr_numero, e.ds_complemento, e.ds_bairro,
         e.nr_cep, e.ds_cidade, e.ds_uf
    FROM tb_cliente c JOIN tb_endereco e ON e.ds_dono = 'cliente' AND e.cd_dono = c.cd_cliente
   WHERE c.fg_ativo = 1 AND (p_cd_cliente IS NULL OR c.cd_cliente = p_cd_cliente)
     AND (p_ds_cidade IS NULL OR e.ds_cidade LIKE CONCAT('%', p_ds_cidade, '%'))
   ORDER BY e.ds_uf, e.ds_cidade, c.ds_nome_fantasia, e.cd_endereco;
END$$

-- Inserir(stringConexao, xml, xmlOriginal): a ticket sent by the site (the class's xml/dados_solicitacao form; with
-- a protocol, that ticket is changed) is recorded under the company's default SAC user; the message as the site
-- received it is kept in the SAC log. Returns the status (1 recorded) and the protocol.
CREATE OR REPLACE PROCEDURE pr_sac_retorna_status_gravacao(IN p_xml LONGTEXT, IN p_xml_original LONGTEXT)
BEGIN
  DECLARE v_cd INT DEFAULT fn_xml_valor(p_xml, '/xml/dados_solicitacao/dado_solicitacao/@nr_sac_protocolo');
  DECLARE v_usuario INT DEFAULT (SELECT MAX(cd_usuario_padrao_sac) FROM tb_configuracao);
  IF v_cd IS NOT NULL AND NOT EXISTS (SELECT 1 FROM tb_sac_solicitacao WHERE nr_sac_protocolo = v_cd) THEN
    SET v_cd = NULL;
  END IF;
  CALL pr_sac_solicitacao_grava(p_xml, v_usuario, v_cd);
  INSERT INTO tb_sac_log (dt_retorno_erp, ind_status, nr_protocolo_erp, cd_sac_motivo_contato, ds_mensagem, cd_usuario_inclusao)
  SELECT NOW(), 1, v_cd, s.cd_sac_motivo_contato, p_xml_original, v_usuario FROM tb_sac_solicitacao s WHERE s.nr_sac_protocolo = v_cd;
  SELECT CAST(1 AS INT) AS ind_status, v_cd AS nr_sac_protocolo, 'Solicitação gravada' AS ds_mensagem;
END$$

-- Excluir: the ticket is flagged deleted.
CREATE OR REPLACE PROCEDURE pr_sac_solicitacao_exclui(IN p_nr_sac_protocolo INT, IN p_cd_usuario INT)
BEGIN
  UPDATE tb_sac_solicitacao SET fg_excluido = 1, cd_usuario_alteracao = p_cd_usuario, dt_alteracao = NOW()
   WHERE nr_sac_protocolo = p_nr_sac_protocolo;
END$$

-- PesquisarTecnico: the tickets of a technician (the user they are given to), contacted in the period.
CREATE OR REPLACE PROCEDURE pr_sac_solicitacao_seleciona_tecnico(IN p_cd_usuario INT, IN p_dt_de DATETIME, IN p_dt_ate DATETIME)
BEGIN
  SELECT s.nr_sac_protocolo, s.dt_contato, s.dt_hora_atendimento, s.cd_cliente, c.ds_razao_social, s.nr_codigo_produto, s.nr_lote,
         s.cd_situacao, s.cd_resultado_analise, s.ds_relato_cliente, s.ds_situacao_encontrada, s.ds_orientacao_tecnica
    FROM tb_sac_solicitacao s LEFT JOIN tb_cliente c ON c.cd_cliente = s.cd_cliente
   WHERE s.fg_excluido = 0 AND (p_cd_usuario IS NULL OR s.cd_usuario = p_cd_usuario)
     AND (p_dt_de IS NULL OR s.dt_contato >= p_dt_de) AND (p_dt_ate IS NULL OR s.dt_contato < p_dt_ate + INTERVAL 1 DAY)
   ORDER BY s.dt_contato, s.nr_sac_protocolo;
END$$

-- PesquisarUsuarioPadrao: the user a ticket mailed in by the customer itself is opened under (the configuration's
-- default SAC user, with its name and e-mail as configured or, when not configured, as registered).
CREATE OR REPLACE PROCEDURE pr_sac_usuario_padrao_seleciona()
BEGIN
  SELECT c.cd_usuario_padrao_sac AS cd_usuario, IFNULL(c.ds_usuario_padrao_sac, p.ds_nome) AS ds_nome,
         IFNULL(c.ds_email_padrao_sac, u.ds_email) AS ds_email, c.ds_titulo_email_padrao_sac
    FROM tb_configuracao c LEFT JOIN tb_usuario u ON u.cd_usuario = c.cd_usuario_padrao_sac LEFT JOIN tb_pessoa p ON p.cd_pessoa = u.cd_pessoa
   WHERE c.cd_usuario_padrao_sac IS NOT NULL;
END$$

-- ---------------------------------------------------------------------------------------------------------------
-- clsTipoColetor.Alterar / Excluir (parameters as the code names them) and the paged search.
-- ---------------------------------------------------------------------------------------------------------------
CREATE OR REPLACE PROCEDURE pr_tipo_coletor_altera(IN cd_codigo INT, IN ds_descricao VARCHAR(100), IN ds_matricula_inicio VARCHAR(10),
  IN ds_matricula_tamanho VARCHAR(10), IN ds_dia_inicio VARCHAR(10), IN ds_dia_tamanho VARCHAR(10), IN ds_mes_inicio VARCHAR(10),
  IN ds_mes_tamanho VARCHAR(10), IN ds_ano_inicio VARCHAR(10), IN ds_ano_tamanho VARCHAR(10), IN ds_hora_inicio VARCHAR(10),
  IN ds_hora_tamanho VARCHAR(10), IN ds_minuto_inicio VARCHAR(10), IN ds_minuto_tamanho VARCHAR(10), IN ds_funcao_inicio VARCHAR(10),
  IN ds_funcao_tamanho VARCHAR(10), IN cd_usuario_alteracao INT)
BEGIN
  UPDATE tb_tipo_coletor t SET t.ds_tipo_coletor = ds_descricao, t.ds_matricula_inicio = ds_matricula_inicio,
         t.ds_matricula_tamanho = ds_matricula_tamanho, t.ds_dia_inicio = ds_dia_inicio, t.ds_dia_tamanho = ds_dia_tamanho,
         t.ds_mes_inicio = ds_mes_inicio, t.ds_mes_tamanho = ds_mes_tamanho, t.ds_ano_inicio = ds_ano_inicio, t.ds_ano_tamanho = ds_ano_tamanho,
         t.ds_hora_inicio = ds_hora_inicio, t.ds_hora_tamanho = ds_hora_tamanho, t.ds_minuto_inicio = ds_minuto_inicio,
         t.ds_minuto_tamanho = ds_minuto_tamanho, t.ds_funcao_inicio = ds_funcao_inicio, t.ds_funcao_tamanho = ds_funcao_tamanho
   WHERE t.cd_tipo_coletor = cd_codigo;
END$$

CREATE OR REPLACE PROCEDURE pr_tipo_coletor_exclui(IN cd_codigo INT, IN cd_usuario_alteracao INT)
BEGIN
  DELETE FROM tb_tipo_coletor WHERE tb_tipo_coletor.cd_tipo_coletor = cd_codigo;
END$$

CREATE OR REPLACE PROCEDURE pr_tipo_coletor_seleciona_paginada(IN p_ds_descricao VARCHAR(100), IN p_page INT, IN p_pagesize INT,
  IN p_sortexpression VARCHAR(100))
BEGIN
  DECLARE v_tamanho INT DEFAULT IFNULL(NULLIF(p_pagesize, 0), 1000000);
  DECLARE v_inicio INT DEFAULT (GREATEST(IFNULL(p_page, 1), 1) - 1) * v_tamanho;
  SELECT t.* FROM tb_tipo_coletor t WHERE (p_ds_descricao IS NULL OR t.ds_tipo_coletor LIKE CONCAT('%', p_ds_descricao, '%'))
   ORDER BY t.ds_tipo_coletor, t.cd_tipo_coletor LIMIT v_inicio, v_tamanho;
  SELECT CAST(COUNT(*) AS INT) AS nr_total FROM tb_tipo_coletor t
   WHERE (p_ds_descricao IS NULL OR t.ds_tipo_coletor LIKE CONCAT('%', p_ds_descricao, '%'));
END$$

-- ---------------------------------------------------------------------------------------------------------------
-- clsPonto: the paged searches (employee / registration and name, month, page number, page size, sort) and one
-- day's detail (Table: the day; Table1: its treatments).
-- ---------------------------------------------------------------------------------------------------------------
CREATE OR REPLACE PROCEDURE pr_ponto_carregado_seleciona_paginada(IN p_cd_funcionario INT, IN p_dt_mes_ponto INT, IN p_page INT,
  IN p_pagesize INT, IN p_sortexpression VARCHAR(100))
BEGIN
  DECLARE v_tamanho INT DEFAULT IFNULL(NULLIF(p_pagesize, 0), 1000000);
  DECLARE v_inicio INT DEFAULT (GREATEST(IFNULL(p_page, 1), 1) - 1) * v_tamanho;
  DROP TEMPORARY TABLE IF EXISTS tmp_ponto_carregado;
  CREATE TEMPORARY TABLE tmp_ponto_carregado AS
  SELECT d.cd_ponto_dia, d.cd_funcionario, f.ds_matricula, f.ds_nome, d.dt_ponto, d.ds_hora_carregada_1, d.ds_hora_carregada_2,
         d.ds_hora_carregada_3, d.ds_hora_carregada_4, d.fg_liberado,
         (MOD((d.ds_hora_carregada_1 IS NOT NULL) + (d.ds_hora_carregada_2 IS NOT NULL) + (d.ds_hora_carregada_3 IS NOT NULL)
            + (d.ds_hora_carregada_4 IS NOT NULL), 2) = 1 AND d.fg_liberado = 0) AS fg_pendente
    FROM tb_ponto_dia d JOIN tb_funcionario f ON f.cd_funcionario = d.cd_funcionario
   WHERE (p_cd_funcionario IS NULL OR d.cd_funcionario = p_cd_funcionario) AND (p_dt_mes_ponto IS NULL OR MONTH(d.dt_ponto) = p_dt_mes_ponto);
  SELECT * FROM tmp_ponto_carregado ORDER BY ds_nome, dt_ponto LIMIT v_inicio, v_tamanho;
  SELECT CAST(COUNT(*) AS INT) AS nr_total FROM tmp_ponto_carregado;
END$$

CREATE OR REPLACE PROCEDURE pr_ponto_funcionario_tratar_seleciona_paginada(IN p_ds_matricula VARCHAR(50), IN p_ds_nome VARCHAR(200),
  IN p_page INT, IN p_pagesize INT, IN p_sortexpression VARCHAR(100))
BEGIN
  DECLARE v_tamanho INT DEFAULT IFNULL(NULLIF(p_pagesize, 0), 1000000);
  DECLARE v_inicio INT DEFAULT (GREATEST(IFNULL(p_page, 1), 1) - 1) * v_tamanho;
  DROP TEMPORARY TABLE IF EXISTS tmp_ponto_tratar;
  CREATE TEMPORARY TABLE tmp_ponto_tratar AS
  SELECT f.cd_funcionario, f.ds_matricula, f.ds_nome, CAST(COUNT(*) AS INT) AS nr_dias
    FROM tb_funcionario f JOIN tb_ponto_dia d ON d.cd_funcionario = f.cd_funcionario AND d.fg_ponto_tratado = 0 AND d.fg_finalizado = 0
   WHERE (p_ds_matricula IS NULL OR f.ds_matricula = p_ds_matricula) AND (p_ds_nome IS NULL OR f.ds_nome LIKE CONCAT('%', p_ds_nome, '%'))
   GROUP BY f.cd_funcionario, f.ds_matricula, f.ds_nome;
  SELECT * FROM tmp_ponto_tratar ORDER BY ds_nome, cd_funcionario LIMIT v_inicio, v_tamanho;
  SELECT CAST(COUNT(*) AS INT) AS nr_total FROM tmp_ponto_tratar;
END$$

-- PesquisarPontoFuncionarioDetalhe: an employee's day (or days of the month, treated or not as asked).
CREATE OR REPLACE PROCEDURE pr_ponto_tratado_seleciona_detalhe(IN cd_funcionario INT, IN dt_mes_ponto INT, IN fg_ponto_tratado TINYINT(1),
  IN dt_ponto_especifico DATETIME)
BEGIN
  SELECT d.*, f.ds_matricula, f.ds_nome,
         CAST((IFNULL(TIME_TO_SEC(d.ds_hora_2) - TIME_TO_SEC(d.ds_hora_1), 0) + IFNULL(TIME_TO_SEC(d.ds_hora_4) - TIME_TO_SEC(d.ds_hora_3), 0)) / 60 AS INT)
           AS nr_minutos_trabalhados
    FROM tb_ponto_dia d JOIN tb_funcionario f ON f.cd_funcionario = d.cd_funcionario
   WHERE d.cd_funcionario = cd_funcionario AND (dt_mes_ponto IS NULL OR MONTH(d.dt_ponto) = dt_mes_ponto)
     AND (fg_ponto_tratado IS NULL OR d.fg_ponto_tratado = fg_ponto_tratado)
     AND (dt_ponto_especifico IS NULL OR d.dt_ponto = DATE(dt_ponto_especifico))
   ORDER BY d.dt_ponto;
  SELECT t.* FROM tb_ponto_tratamento t JOIN tb_ponto_dia d ON d.cd_ponto_dia = t.cd_ponto_dia
   WHERE d.cd_funcionario = cd_funcionario AND (dt_mes_ponto IS NULL OR MONTH(d.dt_ponto) = dt_mes_ponto)
     AND (dt_ponto_especifico IS NULL OR d.dt_ponto = DATE(dt_ponto_especifico))
   ORDER BY t.cd_ponto_tratamento;
END$$

-- PesquisarPontoCarregadoDetalhe: an employee's loaded day (or days of the month); fg_ponto_liberado 0 leaves out
-- the days whose pending state was released, 1 (as the class sends) keeps them.
CREATE OR REPLACE PROCEDURE pr_ponto_carregado_seleciona_detalhe(IN cd_funcionario INT, IN dt_mes_ponto INT, IN fg_ponto_liberado TINYINT(1),
  IN dt_ponto_especifico DATETIME)
BEGIN
  SELECT d.cd_ponto_dia, d.cd_funcionario, f.ds_matricula, f.ds_nome, d.dt_ponto, d.cd_ponto_upload, u.ds_arquivo, d.ds_hora_carregada_1,
         d.ds_hora_carregada_2, d.ds_hora_carregada_3, d.ds_hora_carregada_4, d.fg_liberado,
         (MOD((d.ds_hora_carregada_1 IS NOT NULL) + (d.ds_hora_carregada_2 IS NOT NULL) + (d.ds_hora_carregada_3 IS NOT NULL)
            + (d.ds_hora_carregada_4 IS NOT NULL), 2) = 1 AND d.fg_liberado = 0) AS fg_pendente
    FROM tb_ponto_dia d JOIN tb_funcionario f ON f.cd_funcionario = d.cd_funcionario
    LEFT JOIN tb_ponto_upload u ON u.cd_ponto_upload = d.cd_ponto_upload
   WHERE d.cd_funcionario = cd_funcionario AND (dt_mes_ponto IS NULL OR MONTH(d.dt_ponto) = dt_mes_ponto)
     AND (IFNULL(fg_ponto_liberado, 1) = 1 OR d.fg_liberado = 0)
     AND (dt_ponto_especifico IS NULL OR d.dt_ponto = DATE(dt_ponto_especifico))
   ORDER BY d.dt_ponto;
  SELECT t.* FROM tb_ponto_tratamento t JOIN tb_ponto_dia d ON d.cd_ponto_dia = t.cd_ponto_dia
   WHERE d.cd_funcionario = cd_funcionario AND (dt_mes_ponto IS NULL OR MONTH(d.dt_ponto) = dt_mes_ponto)
     AND (dt_ponto_especifico IS NULL OR d.dt_ponto = DATE(dt_ponto_especifico))
   ORDER BY t.cd_ponto_tratamento;
END$$

-- ---------------------------------------------------------------------------------------------------------------
-- clsImplantacao.Excluir: before going live, the test data of each area whose flag is set are wiped (run on the
-- company's connection, as AtivaProducao's). pr_implantacao_limpa empties the tables of a comma list that exist.
-- ---------------------------------------------------------------------------------------------------------------
CREATE OR REPLACE PROCEDURE pr_implantacao_limpa(IN p_tabelas TEXT)
BEGIN
  DECLARE v_tabela VARCHAR(64);
  DECLARE v_resto TEXT DEFAULT p_tabelas;
  WHILE v_resto IS NOT NULL AND v_resto <> '' DO
    SET v_tabela = TRIM(SUBSTRING_INDEX(v_resto, ',', 1));
    SET v_resto = IF(LOCATE(',', v_resto) > 0, SUBSTRING(v_resto, LOCATE(',', v_resto) + 1), NULL);
    IF EXISTS (SELECT 1 FROM information_schema.TABLES t WHERE t.TABLE_SCHEMA = DATABASE() AND t.TABLE_NAME = v_tabela) THEN
      SET @sql_implantacao = CONCAT('DELETE FROM `', v_tabela, '`');
      PREPARE s_implantacao FROM @sql_implantacao;
      EXECUTE s_implantacao;
      DEALLOCATE PREPARE s_implantacao;
    END IF;
  END WHILE;
END$$

-- The addresses of one kind of owner, with the people at them and their phones.
CREATE OR REPLACE PROCEDURE pr_implantacao_limpa_enderecos(IN p_ds_dono VARCHAR(30))
BEGIN
  DELETE t FROM tb_telefone t JOIN tb_pessoa p ON p.cd_pessoa = t.cd_pessoa JOIN tb_endereco e ON e.cd_endereco = p.cd_endereco
   WHERE e.ds_dono = p_ds_dono;
  DELETE p FROM tb_pessoa p JOIN tb_endereco e ON e.cd_endereco = p.cd_endereco WHERE e.ds_dono = p_ds_dono;
  DELETE FROM tb_endereco WHERE ds_dono = p_ds_dono;
END$$

CREATE OR REPLACE PROCEDURE pr_admin_implantacao_exclusao(IN p_fg_estoque TINYINT(1), IN p_fg_pedido_compra TINYINT(1),
  IN p_fg_pedido_venda TINYINT(1), IN p_fg_faturamento TINYINT(1), IN p_fg_produto TINYINT(1), IN p_fg_conta_receber TINYINT(1),
  IN p_fg_conta_pagar TINYINT(1), IN p_fg_orcamento TINYINT(1), IN p_fg_cfop TINYINT(1), IN p_fg_ncm TINYINT(1), IN p_fg_qualidade TINYINT(1),
  IN p_fg_projeto TINYINT(1), IN p_fg_cliente TINYINT(1), IN p_fg_fornecedor TINYINT(1), IN p_fg_transportadora TINYINT(1),
  IN p_fg_executivo_conta TINYINT(1), IN p_fg_representante TINYINT(1), IN p_fg_materia_prima TINYINT(1), IN p_fg_maquina TINYINT(1),
  IN p_fg_pedido_devolucao TINYINT(1), IN p_fg_plano_contas TINYINT(1))
BEGIN
  IF p_fg_estoque = 1 THEN
    CALL pr_implantacao_limpa('tb_estoque,tb_estoque_movimentacao,tb_estoque_movimentacao_qualidade,tb_transferencia,tb_wms_lancamento');
  END IF;
  IF p_fg_pedido_compra = 1 THEN
    CALL pr_implantacao_limpa(CONCAT('tb_pedido_compra,tb_pedido_compra_produto,tb_pedido_compra_materia_prima,tb_pedido_compra_rateio,',
      'tb_pedido_compra_conferencia,tb_pedido_compra_backlog,tb_pedido_compra_lancamento_cheque,tb_backlog_estrategico,tb_requisicao_compra,',
      'tb_requisicao_compra_item,tb_requisicao_compra_fornecedor,tb_requisicao_compra_item_fornecedor'));
  END IF;
  IF p_fg_pedido_venda = 1 THEN
    CALL pr_implantacao_limpa(CONCAT('tb_pedido_venda,tb_pedido_venda_produto,tb_pedido_venda_condicao_faturamento,',
      'tb_pedido_venda_condicao_faturamento_parcela,tb_pedido_venda_materia_prima,tb_pedido_venda_caixa,tb_pedido_venda_lancamento_cheque,',
      'tb_pedido_venda_lancamento_cartao,tb_montagem_carga,tb_montagem_carga_pedido_venda,tb_montagem_carga_retorno,tb_cad_instrucoes_embarque,',
      'tb_packing_list_embarque,tb_packing_list_embarque_pedido_venda,tb_controle_projeto_pedido_venda,tb_coleta'));
  END IF;
  IF p_fg_faturamento = 1 THEN
    CALL pr_implantacao_limpa(CONCAT('tb_faturamento,tb_faturamento_linha,tb_faturamento_parcela,tb_faturamento_pedido_venda,',
      'tb_nota_fiscal_eletronica,tb_nota_fiscal_eletronica_lote,tb_carta_correcao_eletronica,tb_nota_fiscal_lancamento'));
  END IF;
  IF p_fg_produto = 1 THEN
    CALL pr_implantacao_limpa(CONCAT('tb_produto,tb_produto_fornecedor,tb_produto_embalagem,tb_produto_kit,tb_produto_cliente,',
      'tb_cliente_produto,tb_cliente_produto_desconto_adicional,tb_tabela_preco,tb_produto_orcamento,tb_ncm_produto'));
  END IF;
  IF p_fg_conta_receber = 1 THEN
    CALL pr_implantacao_limpa('tb_conta_receber,tb_conta_receber_parcela,tb_conta_receber_parcela_alteracao');
  END IF;
  IF p_fg_conta_pagar = 1 THEN
    CALL pr_implantacao_limpa('tb_conta_pagar,tb_conta_pagar_parcela,tb_conta_pagar_parcela_conta_contabil,tb_conta_pagar_centro_custo');
  END IF;
  IF p_fg_orcamento = 1 THEN
    CALL pr_implantacao_limpa(CONCAT('tb_orcamento,tb_orcamento_produto,tb_orcamento_evento,tb_orcamento_condicao_faturamento,',
      'tb_orcamento_historico,tb_orcamento_produto_historico,tb_orcamento_evento_historico,tb_orcamento_condicao_faturamento_historico,',
      'tb_orcamento_servico,tb_orcamento_servico_produto'));
  END IF;
  IF p_fg_cfop = 1 THEN
    CALL pr_implantacao_limpa(CONCAT('tb_operacao_fiscal,tb_operacao_fiscal_excessao_icms,tb_operacao_fiscal_excessao_ipi,',
      'tb_operacao_fiscal_excessao_pis,tb_operacao_fiscal_excessao_cofins,tb_operacao_fiscal_excecao_produto,',
      'tb_operacao_fiscal_excecao_pis_cofins_produto'));
  END IF;
  IF p_fg_ncm = 1 THEN
    CALL pr_implantacao_limpa('tb_ncm,tb_ncm_icms,tb_ncm_cnae,tb_ncm_cliente,tb_ncm_produto,tb_ncm_origem_mercadoria');
  END IF;
  IF p_fg_qualidade = 1 THEN
    CALL pr_implantacao_limpa('tb_qualidade,tb_estoque_movimentacao_qualidade,tb_revalidacao');
  END IF;
  IF p_fg_projeto = 1 THEN
    CALL pr_implantacao_limpa(CONCAT('tb_projeto_solicitacao,tb_projeto_solicitacao_concorrente,tb_projeto_solicitacao_briefing,',
      'tb_projeto_solicitacao_briefing_tipo_produto,tb_projeto_solicitacao_briefing_espec_tecnica,tb_projeto_solicitacao_materia_prima,',
      'tb_projeto_solicitacao_materia_prima_molde,tb_projeto_solicitacao_procedimento,tb_projeto_desenvolvimento,',
      'tb_projeto_desenvolvimento_ingrediente,tb_projeto_desenvolvimento_maquina,tb_projeto_desenvolvimento_versao,',
      'tb_projeto_desenvolvimento_ingrediente_versao,tb_projeto_desenvolvimento_maquina_versao'));
  END IF;
  IF p_fg_cliente = 1 THEN
    CALL pr_implantacao_limpa_enderecos('cliente');
    CALL pr_implantacao_limpa(CONCAT('tb_cliente,tb_cliente_executivo_conta,tb_cliente_representante,tb_cliente_fornecedor,',
      'tb_rota_vendas_cliente,tb_cliente_produto,tb_cliente_produto_desconto_adicional,tb_ncm_cliente'));
  END IF;
  IF p_fg_fornecedor = 1 THEN
    CALL pr_implantacao_limpa_enderecos('fornecedor');
    CALL pr_implantacao_limpa('tb_fornecedor,tb_fornecedor_ncm,tb_produto_fornecedor,tb_materia_prima_fornecedor,tb_cliente_fornecedor');
  END IF;
  IF p_fg_transportadora = 1 THEN
    CALL pr_implantacao_limpa_enderecos('transportadora');
    CALL pr_implantacao_limpa(CONCAT('tb_transportadora,tb_transportadora_frete,tb_transportadora_placa,tb_transportadora_motorista,',
      'tb_transportadora_ncm'));
  END IF;
  IF p_fg_executivo_conta = 1 THEN
    CALL pr_implantacao_limpa('tb_executivo_conta,tb_cliente_executivo_conta');
    DELETE FROM tb_vendedor_regiao WHERE ds_dono = 'executivo';
    DELETE FROM tb_vendedor_fornecedor WHERE ds_dono = 'executivo';
    DELETE FROM tb_vendedor_categoria_produto WHERE ds_dono = 'executivo';
    DELETE FROM tb_vendedor_tabela_preco WHERE ds_dono = 'executivo';
    DELETE FROM tb_vendedor_faixa_valores WHERE ds_dono = 'executivo';
  END IF;
  IF p_fg_representante = 1 THEN
    CALL pr_implantacao_limpa_enderecos('representante');
    CALL pr_implantacao_limpa('tb_representante,tb_cliente_representante');
    DELETE FROM tb_vendedor_regiao WHERE ds_dono = 'representante';
    DELETE FROM tb_vendedor_fornecedor WHERE ds_dono = 'representante';
    DELETE FROM tb_vendedor_categoria_produto WHERE ds_dono = 'representante';
    DELETE FROM tb_vendedor_tabela_preco WHERE ds_dono = 'representante';
    DELETE FROM tb_vendedor_faixa_valores WHERE ds_dono = 'representante';
  END IF;
  IF p_fg_materia_prima = 1 THEN
    CALL pr_implantacao_limpa(CONCAT('tb_materia_prima,tb_materia_prima_categoria,tb_materia_prima_tipo,tb_materia_prima_fornecedor,',
      'tb_materia_prima_cliente,tb_materia_prima_formulacao,tb_materia_prima_categoria_abifra,tb_materia_prima_orcamento'));
  END IF;
  IF p_fg_maquina = 1 THEN
    CALL pr_implantacao_limpa(CONCAT('tb_segmento_usinagem_maquina,tb_segmento_usinagem_maquina_manutencao_item,',
      'tb_segmento_usinagem_maquina_manutencao_item_historico'));
  END IF;
  IF p_fg_pedido_devolucao = 1 THEN
    CALL pr_implantacao_limpa('tb_pedido_devolucao,tb_pedido_devolucao_produto,tb_pedido_devolucao_status,tb_pedido_devolucao_item_motivo');
  END IF;
  IF p_fg_plano_contas = 1 THEN
    CALL pr_implantacao_limpa('tb_conta_contabil,tb_conta_contabil_centro_custo');
  END IF;
END$$

-- clsImplantacao.IncluirFuncionalidades: the features given (one code, or codes separated by commas) are released to
-- the Administrador profile, the one the go-live run works with.
CREATE OR REPLACE PROCEDURE pr_funcionalidade_libera(IN p_cd_funcionalidade VARCHAR(4000))
BEGIN
  INSERT IGNORE INTO tb_perfil_funcionalidade (cd_perfil, cd_funcionalidade)
  SELECT p.cd_perfil, f.cd_funcionalidade FROM tb_perfil p JOIN tb_funcionalidade f
   WHERE p.ds_perfil = 'Administrador' AND FIND_IN_SET(f.cd_funcionalidade, REPLACE(p_cd_funcionalidade, ' ', '')) > 0;
END$$

-- ---------------------------------------------------------------------------------------------------------------
-- clsOrcamento: the versions of a quote (kept by pr_orcamento_altera when the change asks for one), the order
-- backlog, and the standard notes (clsOrcamentoObservacao: xml/observacao/dados).
-- ---------------------------------------------------------------------------------------------------------------
-- The quote as it stands, with its lists, becomes its next version.
CREATE OR REPLACE PROCEDURE pr_orcamento_versao_grava(IN p_cd_orcamento INT, IN p_cd_usuario INT)
BEGIN
  DECLARE v_versao INT DEFAULT (SELECT IFNULL(MAX(h.cd_versao_historico), 0) + 1 FROM tb_orcamento_historico h
    WHERE h.cd_orcamento = p_cd_orcamento);
  INSERT INTO tb_orcamento_historico SELECT o.*, v_versao, NOW(), p_cd_usuario FROM tb_orcamento o WHERE o.cd_orcamento = p_cd_orcamento;
  INSERT INTO tb_orcamento_produto_historico SELECT op.*, v_versao FROM tb_orcamento_produto op WHERE op.cd_orcamento = p_cd_orcamento;
  INSERT INTO tb_orcamento_evento_historico SELECT e.*, v_versao FROM tb_orcamento_evento e WHERE e.cd_orcamento = p_cd_orcamento;
  INSERT INTO tb_orcamento_condicao_faturamento_historico SELECT c.*, v_versao FROM tb_orcamento_condicao_faturamento c
   WHERE c.cd_orcamento = p_cd_orcamento;
END$$

-- Carregar(codigo, versao): one version of the quote (the latest when none is given), in pr_orcamento_seleciona's
-- four tables.
CREATE OR REPLACE PROCEDURE pr_orcamento_historico_seleciona(IN p_cd_orcamento INT, IN p_cd_versao INT)
BEGIN
  DECLARE v_versao INT DEFAULT IFNULL(p_cd_versao, (SELECT MAX(h.cd_versao_historico) FROM tb_orcamento_historico h
    WHERE h.cd_orcamento = p_cd_orcamento));
  SELECT o.*, o.cd_orcamento_observacao AS cd_observacao, c.ds_razao_social AS ds_razao_social_cliente,
         c.ds_nome_fantasia AS ds_nome_fantasia_cliente, pe.ds_nome AS ds_nome_executivo_conta, cf.ds_condicao_faturamento,
         CAST(NULL AS CHAR) AS ds_tipo_documento, f.ds_nome_fantasia AS ds_nome_fantasia_fornecedor, pc.ds_nome
    FROM tb_orcamento_historico o
    LEFT JOIN tb_cliente c ON c.cd_cliente = o.cd_cliente
    LEFT JOIN tb_usuario u ON u.cd_usuario = o.cd_executivo_conta
    LEFT JOIN tb_pessoa pe ON pe.cd_pessoa = u.cd_pessoa
    LEFT JOIN tb_condicao_faturamento cf ON cf.cd_condicao_faturamento = o.cd_condicao_faturamento
    LEFT JOIN tb_fornecedor f ON f.cd_fornecedor = o.cd_fornecedor
    LEFT JOIN tb_pessoa pc ON pc.cd_pessoa = o.cd_pessoa
   WHERE o.cd_orcamento = p_cd_orcamento AND o.cd_versao_historico = v_versao;
  SELECT op.*, p.ds_produto, CAST(NULL AS INT) AS cd_pedido_venda, CAST(NULL AS INT) AS cd_ordem_producao,
         CAST(NULL AS CHAR) AS nr_ordem_compra, CAST(NULL AS CHAR) AS ds_artigo, CAST(NULL AS CHAR) AS ds_nomenclatura,
         CAST(NULL AS CHAR) AS ds_cores, CAST(NULL AS CHAR) AS ds_acabamento
    FROM tb_orcamento_produto_historico op LEFT JOIN tb_produto p ON p.cd_produto = op.cd_produto
   WHERE op.cd_orcamento = p_cd_orcamento AND op.cd_versao_historico = v_versao ORDER BY op.id_linha;
  SELECT e.cd_orcamento_condicao_recebimento, e.nr_percentual, e.nr_valor, e.ds_evento
    FROM tb_orcamento_evento_historico e WHERE e.cd_orcamento = p_cd_orcamento AND e.cd_versao_historico = v_versao
   ORDER BY e.cd_orcamento_condicao_recebimento;
  SELECT c.cd_orcamento, c.cd_condicao_faturamento, c.cd_tipo_documento, c.vlr_condicao_faturamento
    FROM tb_orcamento_condicao_faturamento_historico c WHERE c.cd_orcamento = p_cd_orcamento AND c.cd_versao_historico = v_versao
   ORDER BY c.id_linha;
END$$

-- HistoricoSeleciona: the versions of a quote (the version number in cd_versao), newest first; Tables[1]: the total.
CREATE OR REPLACE PROCEDURE pr_orcamento_historico_seleciona_paginada(IN p_cd_orcamento INT, IN p_page INT, IN p_pagesize INT,
  IN p_sortexpression VARCHAR(100))
BEGIN
  DECLARE v_tamanho INT DEFAULT IFNULL(NULLIF(p_pagesize, 0), 1000000);
  DECLARE v_inicio INT DEFAULT (GREATEST(IFNULL(p_page, 1), 1) - 1) * v_tamanho;
  SELECT h.cd_orcamento, h.cd_versao_historico AS cd_versao, h.nr_versao, h.nr_orcamento, h.dt_versao, h.cd_usuario_versao,
         p.ds_nome AS ds_usuario_versao, h.ind_status_orcamento, h.vlr_total
    FROM tb_orcamento_historico h LEFT JOIN tb_usuario u ON u.cd_usuario = h.cd_usuario_versao LEFT JOIN tb_pessoa p ON p.cd_pessoa = u.cd_pessoa
   WHERE h.cd_orcamento = p_cd_orcamento ORDER BY h.cd_versao_historico DESC LIMIT v_inicio, v_tamanho;
  SELECT CAST(COUNT(*) AS INT) AS nr_total FROM tb_orcamento_historico h WHERE h.cd_orcamento = p_cd_orcamento;
END$$

-- PesquisarPedidosCarteira: the order backlog, the sales-order items still to serve (orders not billed), of a
-- customer and of a supplier (the order's, or one supplying the product).
CREATE OR REPLACE PROCEDURE pr_consulta_pedidos_carteira(IN p_cd_cliente INT, IN p_cd_fornecedor INT)
BEGIN
  SELECT pv.cd_pedido_venda, pv.dt_inclusao, pv.cd_cliente, c.ds_razao_social, pv.nr_ordem_compra, pv.dt_entrega, pv.ind_status_pedido_venda,
         i.cd_pedido_venda_produto, i.cd_produto, p.nr_codigo_produto, p.ds_produto, i.nr_quantidade,
         IFNULL(i.nr_quantidade_atendida, 0) AS nr_quantidade_atendida, i.nr_quantidade - IFNULL(i.nr_quantidade_atendida, 0) AS nr_quantidade_saldo,
         i.vlr_unitario, (i.nr_quantidade - IFNULL(i.nr_quantidade_atendida, 0)) * i.vlr_unitario AS vlr_saldo
    FROM tb_pedido_venda pv JOIN tb_pedido_venda_produto i ON i.cd_pedido_venda = pv.cd_pedido_venda
    LEFT JOIN tb_produto p ON p.cd_produto = i.cd_produto LEFT JOIN tb_cliente c ON c.cd_cliente = pv.cd_cliente
   WHERE IFNULL(pv.ind_status_pedido_venda, 0) <> 3 AND i.nr_quantidade > IFNULL(i.nr_quantidade_atendida, 0)
     AND (p_cd_cliente IS NULL OR pv.cd_cliente = p_cd_cliente)
     AND (p_cd_fornecedor IS NULL OR pv.cd_fornecedor = p_cd_fornecedor OR p.cd_fornecedor = p_cd_fornecedor
          OR EXISTS (SELECT 1 FROM tb_produto_fornecedor pf WHERE pf.cd_produto = i.cd_produto AND pf.cd_fornecedor = p_cd_fornecedor))
   ORDER BY pv.dt_entrega, pv.cd_pedido_venda, i.cd_pedido_venda_produto;
END$$

CREATE OR REPLACE PROCEDURE pr_orcamento_observacao_incluir(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  INSERT INTO tb_orcamento_observacao (ds_observacao, cd_usuario_inclusao)
  VALUES (fn_xml_valor(p_xml, '/xml/observacao/dados/@ds_observacao'), p_cd_usuario);
  SELECT LAST_INSERT_ID() AS cd_orcamento_observacao;
END$$

CREATE OR REPLACE PROCEDURE pr_orcamento_observacao_altera(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  UPDATE tb_orcamento_observacao SET ds_observacao = fn_xml_valor(p_xml, '/xml/observacao/dados/@ds_observacao'), cd_usuario_alteracao = p_cd_usuario
   WHERE cd_orcamento_observacao = fn_xml_valor(p_xml, '/xml/observacao/dados/@cd_orcamento_observacao');
END$$

CREATE OR REPLACE PROCEDURE pr_orcamento_observacao_excluir(IN p_cd_orcamento_observacao INT)
BEGIN
  UPDATE tb_orcamento_observacao SET fg_excluido = 1 WHERE cd_orcamento_observacao = p_cd_orcamento_observacao;
END$$

-- One note by code (even a deleted one, whose flag Carregar reads), or every note not deleted.
CREATE OR REPLACE PROCEDURE pr_orcamento_observacao_seleciona(IN p_cd_orcamento_observacao INT)
BEGIN
  SELECT o.cd_orcamento_observacao, o.ds_observacao, o.dt_data_inclusao, o.fg_excluido, o.cd_usuario_inclusao, o.cd_usuario_alteracao
    FROM tb_orcamento_observacao o
   WHERE (p_cd_orcamento_observacao IS NULL AND o.fg_excluido = 0) OR o.cd_orcamento_observacao = p_cd_orcamento_observacao
   ORDER BY o.cd_orcamento_observacao;
END$$

-- Pesquisar(codigo, sort, page number, page size): the notes not deleted; Tables[1]: the total.
CREATE OR REPLACE PROCEDURE pr_orcamento_observacao_paginada(IN p_cd_orcamento_observacao INT, IN p_sortexpression VARCHAR(100),
  IN p_page INT, IN p_pagesize INT)
BEGIN
  DECLARE v_tamanho INT DEFAULT IFNULL(NULLIF(p_pagesize, 0), 1000000);
  DECLARE v_inicio INT DEFAULT (GREATEST(IFNULL(p_page, 1), 1) - 1) * v_tamanho;
  SELECT o.cd_orcamento_observacao, o.ds_observacao, o.dt_data_inclusao, o.fg_excluido, o.cd_usuario_inclusao
    FROM tb_orcamento_observacao o
   WHERE o.fg_excluido = 0 AND (p_cd_orcamento_observacao IS NULL OR o.cd_orcamento_observacao = p_cd_orcamento_observacao)
   ORDER BY o.cd_orcamento_observacao DESC LIMIT v_inicio, v_tamanho;
  SELECT CAST(COUNT(*) AS INT) AS nr_total FROM tb_orcamento_observacao o
   WHERE o.fg_excluido = 0 AND (p_cd_orcamento_observacao IS NULL OR o.cd_orcamento_observacao = p_cd_orcamento_observacao);
END$$

-- ---------------------------------------------------------------------------------------------------------------
-- clsProposta.AlterarItensPedidoCompra (xml/dados_proposta_item_pedido_compra/dado_proposta_item_pedido_compra): each
-- proposal item sent is tied to its purchase order, with its served quantity when sent (-1 is "not given").
-- clsPropostaPagamento.Excluir: one payment of a proposal.
-- ---------------------------------------------------------------------------------------------------------------
CREATE OR REPLACE PROCEDURE pr_proposta_altera_itens_pedido_compra(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE i INT DEFAULT 1;
  DECLARE l VARCHAR(200);
  WHILE i <= fn_xml_texto(p_xml, 'count(/xml/dados_proposta_item_pedido_compra/dado_proposta_item_pedido_compra)') DO
    SET l = CONCAT('/xml/dados_proposta_item_pedido_compra/dado_proposta_item_pedido_compra[', i, ']/@');
    UPDATE tb_proposta_item t SET t.cd_pedido_compra = fn_xml_valor(p_xml, CONCAT(l, 'cd_pedido_compra')),
           t.fg_vinculo_pedido_compra = fn_xml_valor(p_xml, CONCAT(l, 'cd_pedido_compra')) IS NOT NULL,
           t.nr_quantidade_atendida = IF(fn_xml_valor(p_xml, CONCAT(l, 'nr_quantidade_atendida')) >= 0,
             fn_xml_valor(p_xml, CONCAT(l, 'nr_quantidade_atendida')), t.nr_quantidade_atendida)
     WHERE t.cd_produto_proposta = fn_xml_valor(p_xml, CONCAT(l, 'cd_produto_proposta'))
        OR (fn_xml_valor(p_xml, CONCAT(l, 'cd_produto_proposta')) IS NULL
            AND t.cd_proposta_comercial = fn_xml_valor(p_xml, CONCAT(l, 'cd_proposta_comercial'))
            AND t.cd_produto = fn_xml_valor(p_xml, CONCAT(l, 'cd_produto')));
    SET i = i + 1;
  END WHILE;
END$$

CREATE OR REPLACE PROCEDURE pr_proposta_pagamento_exclui(IN p_cd_proposta_pagamento INT, IN p_cd_usuario INT)
BEGIN
  DELETE FROM tb_proposta_pagamento WHERE cd_proposta_pagamento = p_cd_proposta_pagamento;
END$$

-- ---------------------------------------------------------------------------------------------------------------
-- clsPedidoCompra: receiving extras (orders to receive, entry invoices, blind check, storage addresses), the
-- EDI and export links to sales orders, attachments and the strategic backlog.
-- ---------------------------------------------------------------------------------------------------------------
-- PesquisaraReceber (twelve slots: order, supplier, situation, approval, period, customer, order number, production
-- order, checked, invoice, reference): the orders not cancelled still to receive (situation 0 or 1 unless one is
-- asked for). The checked flag set keeps only orders whose blind check was done; unset (false) filters nothing.
CREATE OR REPLACE PROCEDURE pr_pedido_compra_seleciona_recebimento(IN p_cd_pedido_compra INT, IN p_cd_fornecedor INT, IN p_ind_situacao INT,
  IN p_fg_aprovado INT, IN p_dt_inicial DATETIME, IN p_dt_final DATETIME, IN p_cd_cliente INT, IN p_nr_pedido_compra VARCHAR(100),
  IN p_cd_ordem_producao INT, IN p_fg_conferido TINYINT(1), IN p_cd_faturamento INT, IN p_nr_referencia VARCHAR(100))
BEGIN
  SELECT pc.cd_pedido_compra, pc.nr_pedido_compra, pc.cd_fornecedor, f.ds_razao_social, pc.cd_cliente, c.ds_razao_social AS ds_razao_social_cliente,
         pc.dt_pedido_compra, pc.dt_previsao_entrega, pc.vlr_total, pc.fg_aprovado, pc.ind_situacao, pc.fg_conferido, pc.nr_referencia,
         pc.cd_faturamento
    FROM tb_pedido_compra pc LEFT JOIN tb_fornecedor f ON f.cd_fornecedor = pc.cd_fornecedor LEFT JOIN tb_cliente c ON c.cd_cliente = pc.cd_cliente
   WHERE pc.dt_cancelamento IS NULL
     AND (p_ind_situacao IS NULL AND pc.ind_situacao < 2 OR pc.ind_situacao = p_ind_situacao)
     AND (p_cd_pedido_compra IS NULL OR pc.cd_pedido_compra = p_cd_pedido_compra)
     AND (p_cd_fornecedor IS NULL OR pc.cd_fornecedor = p_cd_fornecedor) AND (p_fg_aprovado IS NULL OR pc.fg_aprovado = p_fg_aprovado)
     AND (p_dt_inicial IS NULL OR pc.dt_pedido_compra >= p_dt_inicial) AND (p_dt_final IS NULL OR pc.dt_pedido_compra < p_dt_final + INTERVAL 1 DAY)
     AND (p_cd_cliente IS NULL OR pc.cd_cliente = p_cd_cliente) AND (p_nr_pedido_compra IS NULL OR pc.nr_pedido_compra = p_nr_pedido_compra)
     AND (p_cd_ordem_producao IS NULL OR EXISTS (SELECT 1 FROM tb_pedido_compra_produto i WHERE i.cd_pedido_compra = pc.cd_pedido_compra
            AND i.cd_ordem_producao = p_cd_ordem_producao) OR EXISTS (SELECT 1 FROM tb_pedido_compra_materia_prima i
            WHERE i.cd_pedido_compra = pc.cd_pedido_compra AND i.cd_ordem_producao = p_cd_ordem_producao))
     AND (IFNULL(p_fg_conferido, 0) = 0 OR pc.fg_conferido = 1)
     AND (p_cd_faturamento IS NULL OR pc.cd_faturamento = p_cd_faturamento) AND (p_nr_referencia IS NULL OR pc.nr_referencia = p_nr_referencia)
   ORDER BY pc.dt_previsao_entrega, pc.cd_pedido_compra;
END$$

-- Pesquisar(chave, ...): the entry invoices (ind_movimentacao 0) by key, supplier, customer and code, paged
-- (key, page number, page size, sort, supplier, customer, invoice); Tables[1]: the total.
CREATE OR REPLACE PROCEDURE pr_pedido_compra_consulta_nota_entrada_paginada(IN p_nr_chave VARCHAR(60), IN p_page INT, IN p_pagesize INT,
  IN p_sortexpression VARCHAR(100), IN p_cd_fornecedor INT, IN p_cd_cliente INT, IN p_cd_faturamento INT)
BEGIN
  DECLARE v_tamanho INT DEFAULT IFNULL(NULLIF(p_pagesize, 0), 1000000);
  DECLARE v_inicio INT DEFAULT (GREATEST(IFNULL(p_page, 1), 1) - 1) * v_tamanho;
  DROP TEMPORARY TABLE IF EXISTS tmp_nota_entrada;
  CREATE TEMPORARY TABLE tmp_nota_entrada AS
  SELECT f.cd_faturamento, f.nr_nota_fiscal, f.nr_serie, f.nr_chave, f.dt_emissao, f.dt_saida_entrada, f.cd_fornecedor,
         fo.ds_razao_social AS ds_razao_social_fornecedor, f.cd_cliente, c.ds_razao_social AS ds_razao_social_cliente, f.cd_condicao_faturamento
    FROM tb_faturamento f LEFT JOIN tb_fornecedor fo ON fo.cd_fornecedor = f.cd_fornecedor LEFT JOIN tb_cliente c ON c.cd_cliente = f.cd_cliente
   WHERE f.ind_movimentacao = 0 AND (p_nr_chave IS NULL OR f.nr_chave = p_nr_chave)
     AND (p_cd_fornecedor IS NULL OR f.cd_fornecedor = p_cd_fornecedor) AND (p_cd_cliente IS NULL OR f.cd_cliente = p_cd_cliente)
     AND (p_cd_faturamento IS NULL OR f.cd_faturamento = p_cd_faturamento);
  SELECT * FROM tmp_nota_entrada ORDER BY cd_faturamento DESC LIMIT v_inicio, v_tamanho;
  SELECT CAST(COUNT(*) AS INT) AS nr_total FROM tmp_nota_entrada;
END$$

-- PesquisarCondicaoFaturamentoNota: an invoice's billing condition with its instalments.
CREATE OR REPLACE PROCEDURE pr_pedido_compra_consulta_nota_condicao_faturamento(IN p_cd_faturamento INT)
BEGIN
  SELECT f.cd_faturamento, f.nr_nota_fiscal, f.cd_condicao_faturamento, cf.ds_condicao_faturamento, p.cd_faturamento_parcela, p.dt_parcela,
         p.vlr_parcela
    FROM tb_faturamento f LEFT JOIN tb_condicao_faturamento cf ON cf.cd_condicao_faturamento = f.cd_condicao_faturamento
    LEFT JOIN tb_faturamento_parcela p ON p.cd_faturamento = f.cd_faturamento
   WHERE f.cd_faturamento = p_cd_faturamento ORDER BY p.dt_parcela, p.cd_faturamento_parcela;
END$$

-- Pesquisar(nota, chave, pedido): Table: the lines of the entry invoice of that number or key; Table1: the order's
-- items still to receive (kind 1 raw material, 2 product), to be matched with them.
CREATE OR REPLACE PROCEDURE pr_pedido_compra_consulta_nota_itens(IN p_nr_nota_fiscal VARCHAR(50), IN p_nr_chave VARCHAR(60), IN p_cd_pedido_compra INT)
BEGIN
  SELECT l.cd_faturamento_linha, l.cd_faturamento, f.nr_nota_fiscal, f.nr_chave, l.cd_produto, l.cd_materia_prima, l.nr_codigo_item,
         l.ds_descricao_item, l.ds_unidade, l.nr_quantidade, l.vlr_unitario, l.vlr_total, l.nr_perc_icms, l.nr_perc_ipi
    FROM tb_faturamento f JOIN tb_faturamento_linha l ON l.cd_faturamento = f.cd_faturamento
   WHERE f.ind_movimentacao = 0 AND (p_nr_nota_fiscal IS NOT NULL OR p_nr_chave IS NOT NULL)
     AND (p_nr_nota_fiscal IS NULL OR f.nr_nota_fiscal = p_nr_nota_fiscal) AND (p_nr_chave IS NULL OR f.nr_chave = p_nr_chave)
   ORDER BY l.cd_faturamento, l.cd_faturamento_linha;
  SELECT 1 AS ind_tipo, i.id_linha AS cd_item, i.cd_materia_prima AS cd_codigo, mp.nr_codigo_materia_prima AS nr_codigo,
         mp.ds_materia_prima AS ds_descricao, i.nr_quantidade, i.nr_quantidade_recebida, i.vlr_materia_prima_dolar AS vlr_unitario
    FROM tb_pedido_compra_materia_prima i LEFT JOIN tb_materia_prima mp ON mp.cd_materia_prima = i.cd_materia_prima
   WHERE i.cd_pedido_compra = p_cd_pedido_compra AND i.nr_quantidade > i.nr_quantidade_recebida
  UNION ALL
  SELECT 2, i.id_linha, i.cd_produto, p.nr_codigo_produto, p.ds_produto, i.nr_quantidade, i.nr_quantidade_recebida, i.vlr_produto_dolar
    FROM tb_pedido_compra_produto i LEFT JOIN tb_produto p ON p.cd_produto = i.cd_produto
   WHERE i.cd_pedido_compra = p_cd_pedido_compra AND i.nr_quantidade > i.nr_quantidade_recebida;
END$$

-- CarregaDadosNotaFiscalVinculada: Table: the invoice of that key; Table1: the purchase orders tied to it.
CREATE OR REPLACE PROCEDURE pr_pedido_compra_nota_fiscal_vincualda_seleciona(IN p_nr_chave VARCHAR(60))
BEGIN
  SELECT f.cd_faturamento, f.nr_nota_fiscal, f.nr_serie, f.nr_chave, f.dt_emissao, f.cd_fornecedor, fo.ds_razao_social, f.ind_movimentacao
    FROM tb_faturamento f LEFT JOIN tb_fornecedor fo ON fo.cd_fornecedor = f.cd_fornecedor WHERE f.nr_chave = p_nr_chave;
  SELECT pc.cd_pedido_compra, pc.nr_pedido_compra, pc.cd_fornecedor, pc.dt_pedido_compra, pc.vlr_total, pc.ind_situacao
    FROM tb_pedido_compra pc JOIN tb_faturamento f ON f.cd_faturamento = pc.cd_faturamento
   WHERE f.nr_chave = p_nr_chave ORDER BY pc.cd_pedido_compra;
END$$

-- CarregarPedidoVenda (EDI): the items of the company's sales order(s) (cd_empresa_admin) not yet tied to another
-- purchase order, for a purchase order from the supplier (the product's supplier when one is given).
CREATE OR REPLACE PROCEDURE pr_pedido_compra_carrega_edi(IN p_cd_empresa_admin INT, IN p_cd_pedido_venda INT, IN p_cd_fornecedor INT,
  IN p_cd_pedido_compra INT)
BEGIN
  SELECT pv.cd_pedido_venda, pv.cd_empresa_admin, pv.cd_cliente, i.cd_pedido_venda_produto, i.cd_produto, p.nr_codigo_produto, p.ds_produto,
         i.nr_quantidade, i.vlr_unitario, i.cd_pedido_compra_edi
    FROM tb_pedido_venda pv JOIN tb_pedido_venda_produto i ON i.cd_pedido_venda = pv.cd_pedido_venda
    LEFT JOIN tb_produto p ON p.cd_produto = i.cd_produto
   WHERE (p_cd_empresa_admin IS NULL OR pv.cd_empresa_admin = p_cd_empresa_admin)
     AND (p_cd_pedido_venda IS NULL OR pv.cd_pedido_venda = p_cd_pedido_venda)
     AND (p_cd_fornecedor IS NULL OR p.cd_fornecedor = p_cd_fornecedor
          OR EXISTS (SELECT 1 FROM tb_produto_fornecedor pf WHERE pf.cd_produto = i.cd_produto AND pf.cd_fornecedor = p_cd_fornecedor))
     AND (i.cd_pedido_compra_edi IS NULL OR i.cd_pedido_compra_edi = p_cd_pedido_compra)
   ORDER BY pv.cd_pedido_venda, i.cd_pedido_venda_produto;
END$$

-- CarregarPedidoCompraOrdemEntradaSaida (EDI): the items of the purchase orders of a supplier (or, with the customer
-- flag, of a customer) that carry an entry/exit order, or of the one order given.
CREATE OR REPLACE PROCEDURE pr_pedido_compra_carrega_ordem_entrada_saida_edi(IN p_cd_empresa_admin INT, IN p_cd_pedido_compra INT,
  IN p_cd_fornecedor_cliente INT, IN p_fg_cliente TINYINT(1))
BEGIN
  SELECT pc.cd_pedido_compra, pc.nr_pedido_compra, pc.cd_fornecedor, pc.cd_cliente, pc.cd_pedido_compra_ordem_saida_entrada_edi,
         i.id_linha AS cd_pedido_compra_produto, i.cd_produto, p.nr_codigo_produto, p.ds_produto, i.nr_quantidade, i.vlr_produto_dolar,
         i.cd_pedido_venda_edi
    FROM tb_pedido_compra pc JOIN tb_pedido_compra_produto i ON i.cd_pedido_compra = pc.cd_pedido_compra
    LEFT JOIN tb_produto p ON p.cd_produto = i.cd_produto
   WHERE (p_cd_pedido_compra IS NULL AND pc.cd_pedido_compra_ordem_saida_entrada_edi IS NOT NULL OR pc.cd_pedido_compra = p_cd_pedido_compra)
     AND (p_cd_fornecedor_cliente IS NULL OR IF(IFNULL(p_fg_cliente, 0) = 1, pc.cd_cliente, pc.cd_fornecedor) = p_cd_fornecedor_cliente)
     AND (p_cd_empresa_admin IS NULL OR pc.cd_pedido_venda IS NULL
          OR EXISTS (SELECT 1 FROM tb_pedido_venda pv WHERE pv.cd_pedido_venda = pc.cd_pedido_venda AND pv.cd_empresa_admin = p_cd_empresa_admin))
   ORDER BY pc.cd_pedido_compra, i.id_linha;
END$$

-- CarregarPedidoVendaExportacao: the export sales order's items, for the purchase order made from it.
CREATE OR REPLACE PROCEDURE pr_pedido_compra_carrega_pedido_venda_exportacao(IN p_cd_pedido_venda INT)
BEGIN
  SELECT pv.cd_pedido_venda, pv.cd_cliente, c.ds_razao_social, pv.ind_incoterms, pv.dt_entrega, i.cd_pedido_venda_produto, i.cd_produto,
         p.nr_codigo_produto, p.ds_produto, i.nr_quantidade, i.vlr_unitario, p.cd_fornecedor,
         (SELECT MAX(pc.cd_pedido_compra) FROM tb_pedido_compra pc WHERE pc.cd_pedido_venda_exportacao = pv.cd_pedido_venda) AS cd_pedido_compra
    FROM tb_pedido_venda pv JOIN tb_pedido_venda_produto i ON i.cd_pedido_venda = pv.cd_pedido_venda
    LEFT JOIN tb_produto p ON p.cd_produto = i.cd_produto LEFT JOIN tb_cliente c ON c.cd_cliente = pv.cd_cliente
   WHERE pv.cd_pedido_venda = p_cd_pedido_venda ORDER BY i.cd_pedido_venda_produto;
END$$

-- ConsultarPedidosVendaVinculados (EDI): the sales orders each purchase-order item is tied to.
CREATE OR REPLACE PROCEDURE pr_consulta_vinculacao_pedido_venda_edi(IN p_cd_empresa_admin INT, IN p_cd_pedido_compra INT,
  IN p_cd_pedido_venda INT)
BEGIN
  SELECT i.cd_pedido_compra, i.id_linha AS cd_pedido_compra_produto, i.cd_produto, p.nr_codigo_produto, p.ds_produto, i.nr_quantidade,
         i.cd_pedido_venda_edi AS cd_pedido_venda, pv.cd_empresa_admin, pv.cd_cliente, pv.dt_inclusao AS dt_pedido_venda
    FROM tb_pedido_compra_produto i JOIN tb_pedido_venda pv ON pv.cd_pedido_venda = i.cd_pedido_venda_edi
    LEFT JOIN tb_produto p ON p.cd_produto = i.cd_produto
   WHERE (p_cd_empresa_admin IS NULL OR pv.cd_empresa_admin = p_cd_empresa_admin)
     AND (p_cd_pedido_compra IS NULL OR i.cd_pedido_compra = p_cd_pedido_compra)
     AND (p_cd_pedido_venda IS NULL OR i.cd_pedido_venda_edi = p_cd_pedido_venda)
   ORDER BY i.cd_pedido_compra, i.id_linha;
END$$

-- CarregaItensPedidoCompraPrimario: the items of the primary orders listed (dados_pedido_compra_primario/@cd_pedido_compra
-- elements, as GerarXml writes them): Table: raw materials; Table1: products.
CREATE OR REPLACE PROCEDURE pr_pedido_compra_primario_seleciona(IN p_xml LONGTEXT)
BEGIN
  DECLARE i INT DEFAULT 1;
  DROP TEMPORARY TABLE IF EXISTS tmp_pedido_primario;
  CREATE TEMPORARY TABLE tmp_pedido_primario (cd_pedido_compra INT);
  WHILE i <= fn_xml_texto(p_xml, 'count(//dados_pedido_compra_primario)') DO
    INSERT INTO tmp_pedido_primario VALUES (fn_xml_valor(p_xml, CONCAT('//dados_pedido_compra_primario[', i, ']/@cd_pedido_compra')));
    SET i = i + 1;
  END WHILE;
  SELECT i.*, i.id_linha AS cd_pedido_compra_materia_prima, mp.nr_codigo_materia_prima, mp.ds_materia_prima,
         i.nr_quantidade - i.nr_quantidade_recebida AS nr_quantidade_saldo
    FROM tb_pedido_compra_materia_prima i JOIN tmp_pedido_primario t ON t.cd_pedido_compra = i.cd_pedido_compra
    LEFT JOIN tb_materia_prima mp ON mp.cd_materia_prima = i.cd_materia_prima ORDER BY i.cd_pedido_compra, i.id_linha;
  SELECT i.*, i.id_linha AS cd_pedido_compra_produto, p.nr_codigo_produto, p.ds_produto, i.nr_quantidade - i.nr_quantidade_recebida AS nr_quantidade_saldo
    FROM tb_pedido_compra_produto i JOIN tmp_pedido_primario t ON t.cd_pedido_compra = i.cd_pedido_compra
    LEFT JOIN tb_produto p ON p.cd_produto = i.cd_produto ORDER BY i.cd_pedido_compra, i.id_linha;
END$$

-- ConferePedidoCompra: the blind check of a receipt (xml/dados_conferencia/dado_conferencia: what was counted of each
-- item, replacing the order's previous check) and the arrival data (xml/dados_conferencia_recebimento/dado_conferencia:
-- times, driver, plate, vehicle, carrier); the order is marked checked.
CREATE OR REPLACE PROCEDURE pr_pedido_compra_conferencia_cega_altera(IN p_xml LONGTEXT, IN p_cd_usuario INT, IN p_xml_recebimento LONGTEXT)
BEGIN
  DECLARE i INT DEFAULT 1;
  DECLARE l VARCHAR(200);
  DECLARE v_cd INT DEFAULT fn_xml_valor(p_xml, '/xml/dados_conferencia/dado_conferencia[1]/@cd_pedido_compra');
  IF v_cd IS NOT NULL THEN
    CALL pr_xml_linhas_grava(p_xml, '/xml/dados_conferencia/dado_conferencia', 'tb_pedido_compra_conferencia', 'cd_pedido_compra', v_cd);
    UPDATE tb_pedido_compra_conferencia SET cd_usuario_inclusao = p_cd_usuario WHERE cd_pedido_compra = v_cd;
    UPDATE tb_pedido_compra SET fg_conferido = 1 WHERE cd_pedido_compra = v_cd;
  END IF;
  WHILE i <= IFNULL(fn_xml_texto(p_xml_recebimento, 'count(/xml/dados_conferencia_recebimento/dado_conferencia)'), 0) DO
    SET l = CONCAT('/xml/dados_conferencia_recebimento/dado_conferencia[', i, ']/@');
    UPDATE tb_pedido_compra pc SET pc.dt_horario_chegada = fn_xml_valor(p_xml_recebimento, CONCAT(l, 'dt_horario_chegada')),
           pc.dt_horario_saida = fn_xml_valor(p_xml_recebimento, CONCAT(l, 'dt_horario_saida')),
           pc.ds_nome_motorista = fn_xml_valor(p_xml_recebimento, CONCAT(l, 'ds_nome_motorista')),
           pc.ds_placa = fn_xml_valor(p_xml_recebimento, CONCAT(l, 'ds_placa')),
           pc.ds_veiculo = fn_xml_valor(p_xml_recebimento, CONCAT(l, 'ds_veiculo')),
           pc.cd_transportadora = IFNULL(fn_xml_valor(p_xml_recebimento, CONCAT(l, 'cd_transportadora')), pc.cd_transportadora), pc.fg_conferido = 1
     WHERE pc.cd_pedido_compra = fn_xml_valor(p_xml_recebimento, CONCAT(l, 'cd_pedido_compra'));
    SET i = i + 1;
  END WHILE;
END$$

-- AtualizaItem: the order's item of that product or raw material is closed at what it received, and the order's
-- situation counted again.
CREATE OR REPLACE PROCEDURE pr_pedido_compra_atualiza_item(IN p_cd_pedido_compra INT, IN p_cd_produto INT, IN p_cd_materia_prima INT,
  IN p_cd_usuario INT)
BEGIN
  CALL pr_pedido_compra_recebido_atualiza(p_cd_pedido_compra);
  UPDATE tb_pedido_compra_produto SET nr_quantidade = nr_quantidade_recebida, nr_situacao = 1
   WHERE cd_pedido_compra = p_cd_pedido_compra AND p_cd_produto IS NOT NULL AND cd_produto = p_cd_produto;
  UPDATE tb_pedido_compra_materia_prima SET nr_quantidade = nr_quantidade_recebida, nr_situacao = 1
   WHERE cd_pedido_compra = p_cd_pedido_compra AND p_cd_materia_prima IS NOT NULL AND cd_materia_prima = p_cd_materia_prima;
  CALL pr_pedido_compra_recebido_atualiza(p_cd_pedido_compra);
END$$

-- CarregarColetor: the stock entries of the order (of that invoice when one is given), with where each was put.
CREATE OR REPLACE PROCEDURE pr_estoque_movimentacao_pedido_compra_enderecamento(IN p_cd_pedido_compra INT, IN p_ds_nf VARCHAR(50))
BEGIN
  SELECT m.cd_estoque_movimentacao, m.cd_pedido_compra, m.cd_produto, m.cd_materia_prima,
         IFNULL(p.nr_codigo_produto, mp.nr_codigo_materia_prima) AS nr_codigo, IFNULL(p.ds_produto, mp.ds_materia_prima) AS ds_descricao,
         m.nr_quantidade, m.nr_lote, m.dt_validade, m.ds_NF, m.cd_inventario, m.ds_local, m.cd_wms_endereco, m.dt_movimentacao
    FROM tb_estoque_movimentacao m LEFT JOIN tb_produto p ON p.cd_produto = m.cd_produto
    LEFT JOIN tb_materia_prima mp ON mp.cd_materia_prima = m.cd_materia_prima
   WHERE m.cd_pedido_compra = p_cd_pedido_compra AND m.ind_movimentacao = 0 AND (p_ds_nf IS NULL OR m.ds_NF = p_ds_nf)
   ORDER BY m.cd_estoque_movimentacao;
END$$

-- AtualizaLocalEstoque: where each stock movement sent was put (xml/dados_estoque_movimentacao/dado_estoque_movimentacao
-- with cd_estoque_movimentacao, ds_local and cd_wms_endereco, as the stock classes write movements).
CREATE OR REPLACE PROCEDURE pr_estoque_movimentacao_enderecamento(IN p_xml LONGTEXT)
BEGIN
  DECLARE i INT DEFAULT 1;
  DECLARE l VARCHAR(200);
  WHILE i <= fn_xml_texto(p_xml, 'count(/xml/dados_estoque_movimentacao/dado_estoque_movimentacao)') DO
    SET l = CONCAT('/xml/dados_estoque_movimentacao/dado_estoque_movimentacao[', i, ']/@');
    UPDATE tb_estoque_movimentacao m SET m.ds_local = fn_xml_valor(p_xml, CONCAT(l, 'ds_local')),
           m.cd_wms_endereco = fn_xml_valor(p_xml, CONCAT(l, 'cd_wms_endereco'))
     WHERE m.cd_estoque_movimentacao = fn_xml_valor(p_xml, CONCAT(l, 'cd_estoque_movimentacao'));
    SET i = i + 1;
  END WHILE;
END$$

-- AlterarImagem: the order's attachments (xml/codigos_anexos/codigo_anexo: a new one without cd_anexo, a kept one
-- with its path; xml/codigos_anexos_excluidos/codigo_anexo: removed).
CREATE OR REPLACE PROCEDURE pr_segmento_terceirista_pedido_compra_altera_anexos(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE i INT DEFAULT 1;
  DECLARE l VARCHAR(200);
  WHILE i <= fn_xml_texto(p_xml, 'count(/xml/codigos_anexos_excluidos/codigo_anexo)') DO
    DELETE FROM tb_anexo WHERE cd_anexo = fn_xml_valor(p_xml, CONCAT('/xml/codigos_anexos_excluidos/codigo_anexo[', i, ']/@cd_anexo'));
    SET i = i + 1;
  END WHILE;
  SET i = 1;
  WHILE i <= fn_xml_texto(p_xml, 'count(/xml/codigos_anexos/codigo_anexo)') DO
    SET l = CONCAT('/xml/codigos_anexos/codigo_anexo[', i, ']/@');
    IF IFNULL(fn_xml_valor(p_xml, CONCAT(l, 'cd_anexo')), 0) = 0 THEN
      INSERT INTO tb_anexo (ds_caminho_anexo, cd_pedido_compra, cd_usuario_inclusao)
      VALUES (fn_xml_valor(p_xml, CONCAT(l, 'ds_caminho_arquivo')), fn_xml_valor(p_xml, CONCAT(l, 'cd_pedido_compra')), p_cd_usuario);
    ELSE
      UPDATE tb_anexo SET ds_caminho_anexo = fn_xml_valor(p_xml, CONCAT(l, 'ds_caminho_arquivo'))
       WHERE cd_anexo = fn_xml_valor(p_xml, CONCAT(l, 'cd_anexo'));
    END IF;
    SET i = i + 1;
  END WHILE;
END$$

-- CarregarAnexos: an order's attachments, the stored relative path under the image address and the physical folder.
CREATE OR REPLACE PROCEDURE pr_segmento_terceirista_pedido_compra_seleciona_anexos(IN p_cd_pedido_compra INT, IN p_ds_caminho_imagem VARCHAR(500),
  IN p_ds_caminho_fisico VARCHAR(500))
BEGIN
  SELECT a.cd_anexo, a.cd_pedido_compra, CONCAT(IFNULL(p_ds_caminho_imagem, ''), a.ds_caminho_anexo) AS ds_caminho_arquivo,
         CONCAT(IFNULL(p_ds_caminho_fisico, ''), a.ds_caminho_anexo) AS ds_caminho_fisico, a.ds_caminho_anexo, a.dt_inclusao
    FROM tb_anexo a WHERE a.cd_pedido_compra = p_cd_pedido_compra ORDER BY a.cd_anexo;
END$$

-- The strategic backlog. pr_atualiza_backlog_estrategico_item works out, for a supplier's product (or all its
-- products), the stock here, what is in transit (open purchase orders from it), the open sales backlog, the average
-- monthly sales in the window (less the days outside it that are excluded) and the months of reserve.
CREATE OR REPLACE PROCEDURE pr_atualiza_backlog_estrategico_item(IN p_cd_fornecedor INT, IN p_cd_produto INT, IN p_cd_usuario INT,
  IN p_dt_inicio_media DATETIME, IN p_dt_final_media DATETIME, IN p_dt_inicio_fora_janela DATETIME, IN p_dt_final_fora_janela DATETIME)
BEGIN
  DECLARE v_ini DATETIME DEFAULT IFNULL(p_dt_inicio_media, CURDATE() - INTERVAL 6 MONTH);
  DECLARE v_fim DATETIME DEFAULT IFNULL(p_dt_final_media, CURDATE());
  DECLARE v_dias INT DEFAULT GREATEST(DATEDIFF(v_fim, v_ini) + 1
    - IF(p_dt_inicio_fora_janela IS NULL OR p_dt_final_fora_janela IS NULL, 0,
         GREATEST(DATEDIFF(LEAST(p_dt_final_fora_janela, v_fim), GREATEST(p_dt_inicio_fora_janela, v_ini)) + 1, 0)), 1);
  INSERT IGNORE INTO tb_backlog_estrategico (cd_fornecedor, cd_produto)
  SELECT IFNULL(p_cd_fornecedor, p.cd_fornecedor), p.cd_produto FROM tb_produto p
   WHERE (p_cd_produto IS NULL OR p.cd_produto = p_cd_produto)
     AND (p_cd_fornecedor IS NULL OR p.cd_fornecedor = p_cd_fornecedor
          OR EXISTS (SELECT 1 FROM tb_produto_fornecedor pf WHERE pf.cd_produto = p.cd_produto AND pf.cd_fornecedor = p_cd_fornecedor));
  UPDATE tb_backlog_estrategico b SET
    b.nr_quantidade_local = (SELECT IFNULL(SUM(e.nr_quantidade_atual), 0) FROM tb_estoque e WHERE e.cd_produto = b.cd_produto),
    b.nr_quantidade_transito = (SELECT IFNULL(SUM(i.nr_quantidade - i.nr_quantidade_recebida), 0) FROM tb_pedido_compra_produto i
      JOIN tb_pedido_compra pc ON pc.cd_pedido_compra = i.cd_pedido_compra
      WHERE i.cd_produto = b.cd_produto AND pc.dt_cancelamento IS NULL AND pc.ind_situacao < 2 AND pc.cd_fornecedor <=> b.cd_fornecedor),
    b.nr_quantidade_pedido = (SELECT IFNULL(SUM(i.nr_quantidade - IFNULL(i.nr_quantidade_atendida, 0)), 0) FROM tb_pedido_venda_produto i
      JOIN tb_pedido_venda pv ON pv.cd_pedido_venda = i.cd_pedido_venda WHERE i.cd_produto = b.cd_produto AND IFNULL(pv.ind_status_pedido_venda, 0) <> 3),
    b.nr_quantidade_media_venda_mensal = (SELECT IFNULL(SUM(i.nr_quantidade), 0) * 30 / v_dias FROM tb_pedido_venda_produto i
      JOIN tb_pedido_venda pv ON pv.cd_pedido_venda = i.cd_pedido_venda
      WHERE i.cd_produto = b.cd_produto AND pv.dt_inclusao >= v_ini AND pv.dt_inclusao < v_fim + INTERVAL 1 DAY
        AND NOT (p_dt_inicio_fora_janela IS NOT NULL AND p_dt_final_fora_janela IS NOT NULL
                 AND pv.dt_inclusao >= p_dt_inicio_fora_janela AND pv.dt_inclusao < p_dt_final_fora_janela + INTERVAL 1 DAY)),
    b.dt_inicio_media = v_ini, b.dt_final_media = v_fim, b.dt_inicio_fora_janela = p_dt_inicio_fora_janela,
    b.dt_final_fora_janela = p_dt_final_fora_janela, b.dt_ultima_analise = NOW(), b.cd_usuario_alteracao = p_cd_usuario, b.dt_alteracao = NOW()
   WHERE (p_cd_produto IS NULL OR b.cd_produto = p_cd_produto) AND (p_cd_fornecedor IS NULL OR b.cd_fornecedor = p_cd_fornecedor);
  UPDATE tb_backlog_estrategico b SET b.nr_meses_reserva = IF(b.nr_quantidade_media_venda_mensal > 0,
      (b.nr_quantidade_local + IFNULL(b.nr_quantidade_import, 0) + IFNULL(b.nr_quantidade_fob, 0) + b.nr_quantidade_transito
       - b.nr_quantidade_pedido) / b.nr_quantidade_media_venda_mensal, NULL)
   WHERE (p_cd_produto IS NULL OR b.cd_produto = p_cd_produto) AND (p_cd_fornecedor IS NULL OR b.cd_fornecedor = p_cd_fornecedor);
END$$

-- The rows of xml/dados_backlog_estrategico/backlog_estrategico (GerarXmlBackLogEstrategico) saved as sent.
CREATE OR REPLACE PROCEDURE pr_backlog_estrategico_altera(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE i INT DEFAULT 1;
  DECLARE l VARCHAR(200);
  DECLARE v_cd INT;
  WHILE i <= fn_xml_texto(p_xml, 'count(/xml/dados_backlog_estrategico/backlog_estrategico)') DO
    SET l = CONCAT('/xml/dados_backlog_estrategico/backlog_estrategico[', i, ']');
    INSERT IGNORE INTO tb_backlog_estrategico (cd_fornecedor, cd_produto)
    VALUES (fn_xml_valor(p_xml, CONCAT(l, '/@cd_fornecedor')), fn_xml_valor(p_xml, CONCAT(l, '/@cd_produto')));
    SET v_cd = (SELECT b.cd_backlog_estrategico FROM tb_backlog_estrategico b
      WHERE b.cd_fornecedor <=> fn_xml_valor(p_xml, CONCAT(l, '/@cd_fornecedor')) AND b.cd_produto = fn_xml_valor(p_xml, CONCAT(l, '/@cd_produto'))
      LIMIT 1);
    CALL pr_xml_linha_grava(p_xml, l, 'tb_backlog_estrategico', 'cd_backlog_estrategico', v_cd);
    UPDATE tb_backlog_estrategico SET cd_usuario_alteracao = p_cd_usuario, dt_alteracao = NOW() WHERE cd_backlog_estrategico = v_cd;
    SET i = i + 1;
  END WHILE;
END$$

-- AtualizaBackLogEstrategico: the rows sent are saved, then worked out again over their windows.
CREATE OR REPLACE PROCEDURE pr_atualiza_backlog_estrategico(IN p_cd_usuario INT, IN p_xml LONGTEXT)
BEGIN
  DECLARE i INT DEFAULT 1;
  DECLARE l VARCHAR(200);
  CALL pr_backlog_estrategico_altera(p_xml, p_cd_usuario);
  WHILE i <= fn_xml_texto(p_xml, 'count(/xml/dados_backlog_estrategico/backlog_estrategico)') DO
    SET l = CONCAT('/xml/dados_backlog_estrategico/backlog_estrategico[', i, ']/@');
    CALL pr_atualiza_backlog_estrategico_item(fn_xml_valor(p_xml, CONCAT(l, 'cd_fornecedor')), fn_xml_valor(p_xml, CONCAT(l, 'cd_produto')),
      p_cd_usuario, fn_xml_valor(p_xml, CONCAT(l, 'dt_inicio_media')), fn_xml_valor(p_xml, CONCAT(l, 'dt_final_media')),
      fn_xml_valor(p_xml, CONCAT(l, 'dt_inicio_fora_janela')), fn_xml_valor(p_xml, CONCAT(l, 'dt_final_fora_janela')));
    SET i = i + 1;
  END WHILE;
END$$

-- InserirBacklog: the backlog of the products sent by code (xml/dados_backlog_estrategico/backlog_estrategico with
-- nr_codigo_produto, nr_pedido, vlr_media, nr_quantidade_meses_reserva), under each product's supplier. Returns how
-- many rows were recorded.
CREATE OR REPLACE PROCEDURE pr_backlog_estrategico_inclui(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE i INT DEFAULT 1;
  DECLARE n INT DEFAULT 0;
  DECLARE l VARCHAR(200);
  DECLARE v_produto INT;
  WHILE i <= fn_xml_texto(p_xml, 'count(/xml/dados_backlog_estrategico/backlog_estrategico)') DO
    SET l = CONCAT('/xml/dados_backlog_estrategico/backlog_estrategico[', i, ']/@');
    SET v_produto = (SELECT MIN(p.cd_produto) FROM tb_produto p WHERE p.nr_codigo_produto = fn_xml_valor(p_xml, CONCAT(l, 'nr_codigo_produto')));
    IF v_produto IS NOT NULL THEN
      INSERT INTO tb_backlog_estrategico (cd_fornecedor, cd_produto, nr_pedido, nr_quantidade_media_venda_mensal, nr_meses_reserva,
        cd_usuario_alteracao, dt_alteracao)
      SELECT p.cd_fornecedor, p.cd_produto, fn_xml_valor(p_xml, CONCAT(l, 'nr_pedido')), fn_xml_valor(p_xml, CONCAT(l, 'vlr_media')),
             fn_xml_valor(p_xml, CONCAT(l, 'nr_quantidade_meses_reserva')), p_cd_usuario, NOW()
        FROM tb_produto p WHERE p.cd_produto = v_produto
      ON DUPLICATE KEY UPDATE nr_pedido = VALUES(nr_pedido), nr_quantidade_media_venda_mensal = VALUES(nr_quantidade_media_venda_mensal),
        nr_meses_reserva = VALUES(nr_meses_reserva), cd_usuario_alteracao = VALUES(cd_usuario_alteracao), dt_alteracao = VALUES(dt_alteracao);
      SET n = n + 1;
    END IF;
    SET i = i + 1;
  END WHILE;
  SELECT n AS nr_quantidade;
END$$

-- PesquisarBacklogEstrategico: a supplier's (or a product's) backlog rows whose months of reserve are within the
-- months asked for, with the quantity to order to reach them.
CREATE OR REPLACE PROCEDURE pr_pedido_backlog_estrategico_seleciona(IN p_cd_fornecedor INT, IN p_cd_produto INT, IN p_nr_meses_reserva INT)
BEGIN
  SELECT b.*, p.nr_codigo_produto, p.ds_produto, f.ds_razao_social,
         GREATEST(IFNULL(p_nr_meses_reserva, 0) * IFNULL(b.nr_quantidade_media_venda_mensal, 0) - (IFNULL(b.nr_quantidade_local, 0)
           + IFNULL(b.nr_quantidade_import, 0) + IFNULL(b.nr_quantidade_fob, 0) + IFNULL(b.nr_quantidade_transito, 0)
           - IFNULL(b.nr_quantidade_pedido, 0)), 0) AS nr_quantidade_sugerida
    FROM tb_backlog_estrategico b JOIN tb_produto p ON p.cd_produto = b.cd_produto LEFT JOIN tb_fornecedor f ON f.cd_fornecedor = b.cd_fornecedor
   WHERE (p_cd_fornecedor IS NULL OR b.cd_fornecedor = p_cd_fornecedor) AND (p_cd_produto IS NULL OR b.cd_produto = p_cd_produto)
     AND (p_nr_meses_reserva IS NULL OR b.nr_meses_reserva IS NULL OR b.nr_meses_reserva <= p_nr_meses_reserva)
   ORDER BY b.nr_meses_reserva, p.ds_produto;
END$$

-- ---------------------------------------------------------------------------------------------------------------
-- clsRequisicaoCompra: the items raised by production orders (their structure positions), the requisitions
-- available for a purchase order, and an item's last purchase prices.
-- ---------------------------------------------------------------------------------------------------------------
-- PesquisarPosicoesOrdemServico: items tied to a production order, by requisition, sales order (the production
-- order's), production order, inclusion period, requisition status, department (the requisition's cost centre) and
-- material kind (1 raw material, 2 product).
CREATE OR REPLACE PROCEDURE pr_requisicao_compra_ordem_servico_seleciona(IN p_cd_requisicao_compra INT, IN p_cd_pedido_venda INT,
  IN p_cd_ordem_producao INT, IN p_dt_inicio DATETIME, IN p_dt_fim DATETIME, IN p_fg_status INT, IN p_cd_departamento INT, IN p_ind_tipo INT)
BEGIN
  SELECT r.cd_requisicao_compra, r.fg_status, r.fg_aprovado, r.cd_centro_custo, r.dt_inclusao, i.id_linha AS cd_requisicao_compra_materia_prima,
         i.ind_tipo, IFNULL(i.cd_materia_prima, i.cd_produto) AS cd_materia_prima, IFNULL(mp.nr_codigo_materia_prima, p.nr_codigo_produto) AS nr_codigo,
         IFNULL(mp.ds_materia_prima, p.ds_produto) AS ds_descricao, i.nr_quantidade, i.dt_solicitacao, i.cd_ordem_producao,
         i.cd_ordem_producao_item_estrutura, i.ind_situacao, op.cd_pedido_venda
    FROM tb_requisicao_compra r JOIN tb_requisicao_compra_item i ON i.cd_requisicao_compra = r.cd_requisicao_compra
    LEFT JOIN tb_ordem_producao op ON op.cd_ordem_producao = i.cd_ordem_producao
    LEFT JOIN tb_materia_prima mp ON mp.cd_materia_prima = i.cd_materia_prima LEFT JOIN tb_produto p ON p.cd_produto = i.cd_produto
   WHERE (i.cd_ordem_producao IS NOT NULL OR i.cd_ordem_producao_item_estrutura IS NOT NULL)
     AND (p_cd_requisicao_compra IS NULL OR r.cd_requisicao_compra = p_cd_requisicao_compra)
     AND (p_cd_pedido_venda IS NULL OR op.cd_pedido_venda = p_cd_pedido_venda)
     AND (p_cd_ordem_producao IS NULL OR i.cd_ordem_producao = p_cd_ordem_producao)
     AND (p_dt_inicio IS NULL OR r.dt_inclusao >= p_dt_inicio) AND (p_dt_fim IS NULL OR r.dt_inclusao < p_dt_fim + INTERVAL 1 DAY)
     AND (p_fg_status IS NULL OR r.fg_status = p_fg_status) AND (p_cd_departamento IS NULL OR r.cd_centro_custo = p_cd_departamento)
     AND (p_ind_tipo IS NULL OR i.ind_tipo = p_ind_tipo)
   ORDER BY r.cd_requisicao_compra, i.id_linha;
END$$

-- ExcluiPosicaoOrdemServico: the requisition items of one structure position go.
CREATE OR REPLACE PROCEDURE pr_requisicao_compra_ordem_servico_exclui(IN p_cd_ordem_producao_item_estrutura INT)
BEGIN
  DELETE FROM tb_requisicao_compra_item WHERE cd_ordem_producao_item_estrutura = p_cd_ordem_producao_item_estrutura;
END$$

-- PesquisarRequisicoesDisponiveis: the pending items (situation 0) of approved requisitions, quoted by the supplier
-- when one is given.
CREATE OR REPLACE PROCEDURE pr_requisicao_pedido_compra_seleciona(IN p_cd_fornecedor INT)
BEGIN
  SELECT r.cd_requisicao_compra, r.ind_prioridade, r.ds_observacao, r.dt_inclusao, i.id_linha AS cd_requisicao_compra_materia_prima, i.ind_tipo,
         IFNULL(i.cd_materia_prima, i.cd_produto) AS cd_materia_prima, IFNULL(mp.nr_codigo_materia_prima, p.nr_codigo_produto) AS nr_codigo,
         IFNULL(mp.ds_materia_prima, p.ds_produto) AS ds_descricao, i.nr_quantidade, i.dt_solicitacao,
         (SELECT MIN(f.vlr_preco_previsto) FROM tb_requisicao_compra_item_fornecedor f WHERE f.cd_requisicao_compra = r.cd_requisicao_compra
            AND f.cd_fornecedor <=> p_cd_fornecedor AND (f.cd_materia_prima <=> i.cd_materia_prima AND f.cd_produto <=> i.cd_produto))
           AS vlr_preco_previsto
    FROM tb_requisicao_compra r JOIN tb_requisicao_compra_item i ON i.cd_requisicao_compra = r.cd_requisicao_compra
    LEFT JOIN tb_materia_prima mp ON mp.cd_materia_prima = i.cd_materia_prima LEFT JOIN tb_produto p ON p.cd_produto = i.cd_produto
   WHERE r.fg_aprovado = 1 AND IFNULL(i.ind_situacao, 0) = 0
     AND (p_cd_fornecedor IS NULL OR EXISTS (SELECT 1 FROM tb_requisicao_compra_fornecedor f WHERE f.cd_requisicao_compra = r.cd_requisicao_compra
            AND f.cd_fornecedor = p_cd_fornecedor) OR EXISTS (SELECT 1 FROM tb_requisicao_compra_item_fornecedor f
            WHERE f.cd_requisicao_compra = r.cd_requisicao_compra AND f.cd_fornecedor = p_cd_fornecedor))
   ORDER BY r.ind_prioridade DESC, r.cd_requisicao_compra, i.id_linha;
END$$

-- RetornaUltimoPrecoItem / RetornaUltimosPrecosItem: what an item (kind 1 raw material, 2 product) cost in the
-- purchase orders not cancelled, newest first: the last one (p_fg_lista 0) or all of them (1).
CREATE OR REPLACE PROCEDURE pr_requisicao_pedido_compra_retorna_ultimo_preco(IN p_codigo INT, IN p_ind_tipo INT, IN p_fg_lista INT)
BEGIN
  DECLARE v_limite INT DEFAULT IF(IFNULL(p_fg_lista, 0) = 1, 1000000, 1);
  SELECT t.* FROM (
    SELECT pc.cd_pedido_compra, pc.nr_pedido_compra, pc.dt_pedido_compra, pc.cd_fornecedor, f.ds_razao_social, i.nr_quantidade,
           i.vlr_materia_prima_dolar AS vlr_ultimo_preco
      FROM tb_pedido_compra_materia_prima i JOIN tb_pedido_compra pc ON pc.cd_pedido_compra = i.cd_pedido_compra
      LEFT JOIN tb_fornecedor f ON f.cd_fornecedor = pc.cd_fornecedor
     WHERE IFNULL(p_ind_tipo, 1) = 1 AND i.cd_materia_prima = p_codigo AND pc.dt_cancelamento IS NULL
    UNION ALL
    SELECT pc.cd_pedido_compra, pc.nr_pedido_compra, pc.dt_pedido_compra, pc.cd_fornecedor, f.ds_razao_social, i.nr_quantidade,
           i.vlr_produto_dolar
      FROM tb_pedido_compra_produto i JOIN tb_pedido_compra pc ON pc.cd_pedido_compra = i.cd_pedido_compra
      LEFT JOIN tb_fornecedor f ON f.cd_fornecedor = pc.cd_fornecedor
     WHERE p_ind_tipo = 2 AND i.cd_produto = p_codigo AND pc.dt_cancelamento IS NULL) t
   ORDER BY t.dt_pedido_compra DESC, t.cd_pedido_compra DESC LIMIT v_limite;
END$$

-- ---------------------------------------------------------------------------------------------------------------
-- clsTabelaPreco: a price table named by its customer type (cd_preco, as executives and representatives carry it),
-- the price adjustment of a customer type's table, and the tables as the app reads them.
-- ---------------------------------------------------------------------------------------------------------------
-- pr_tabela_preco_atualiza_produto is named by the class beside pr_tabela_preco_atualiza (AtualizarProduto calls
-- the latter): the same change under this name.
CREATE OR REPLACE PROCEDURE pr_tabela_preco_atualiza_produto(IN p_cd_cliente INT, IN p_cd_regiao INT, IN p_cd_tipo_cliente INT,
  IN p_cd_promocao INT, IN p_xml LONGTEXT, IN p_cd_usuario INT, IN p_cd_bandeira INT, IN p_nr_perc_comissao DECIMAL(18,4), IN p_cd_fornecedor INT)
BEGIN
  CALL pr_tabela_preco_atualiza(p_cd_cliente, p_cd_regiao, p_cd_tipo_cliente, p_cd_promocao, p_xml, p_cd_usuario, p_cd_bandeira,
    p_nr_perc_comissao, p_cd_fornecedor);
END$$

-- AtualizarPrecos: the prices sent (GerarXml's rows) become the customer type's prices; each product's previous
-- price there and the date are kept as its last increase.
CREATE OR REPLACE PROCEDURE pr_tabela_reajuste_preco(IN p_cd_tipo_cliente INT, IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE i INT DEFAULT 1;
  DECLARE l VARCHAR(200);
  DECLARE v_produto INT;
  DECLARE v_preco DECIMAL(18,4);
  WHILE i <= fn_xml_texto(p_xml, 'count(/xml/tabela_preco/item)') DO
    SET l = CONCAT('/xml/tabela_preco/item[', i, ']/@');
    SET v_produto = fn_xml_valor(p_xml, CONCAT(l, 'cd_produto'));
    SET v_preco = fn_xml_valor(p_xml, CONCAT(l, 'vlr_preco'));
    IF v_produto IS NOT NULL AND v_preco IS NOT NULL THEN
      UPDATE tb_produto p SET p.vlr_ultimo_preco = (SELECT MAX(t.vlr_preco) FROM tb_tabela_preco t WHERE t.cd_produto = v_produto
             AND t.cd_tipo_cliente = p_cd_tipo_cliente AND t.cd_cliente IS NULL AND t.cd_regiao IS NULL AND t.cd_promocao IS NULL
             AND t.cd_bandeira IS NULL AND t.cd_fornecedor IS NULL), p.dt_ultimo_aumento = NOW()
       WHERE p.cd_produto = v_produto;
      DELETE FROM tb_tabela_preco WHERE cd_produto = v_produto AND cd_tipo_cliente = p_cd_tipo_cliente AND cd_cliente IS NULL
         AND cd_regiao IS NULL AND cd_promocao IS NULL AND cd_bandeira IS NULL AND cd_fornecedor IS NULL;
      INSERT INTO tb_tabela_preco (cd_tipo_cliente, cd_produto, vlr_preco, ds_observacao, vlr_preco_a_vista, vlr_preco_individual, vlr_preco_minimo,
        cd_usuario_alteracao)
      VALUES (p_cd_tipo_cliente, v_produto, v_preco, fn_xml_valor(p_xml, CONCAT(l, 'ds_observacao')), fn_xml_valor(p_xml, CONCAT(l, 'vlr_preco_a_vista')),
        fn_xml_valor(p_xml, CONCAT(l, 'vlr_preco_individual')), fn_xml_valor(p_xml, CONCAT(l, 'vlr_preco_minimo')), p_cd_usuario);
    END IF;
    SET i = i + 1;
  END WHILE;
END$$

-- ConsultarApp: the customer types' tables with their products and prices.
CREATE OR REPLACE PROCEDURE pr_tabelas_preco_seleciona_app()
BEGIN
  SELECT t.cd_tipo_cliente AS cd_preco, tc.ds_tipo_cliente AS nome_tabela, t.cd_produto, p.nr_codigo_produto, p.ds_produto, t.vlr_preco,
         t.vlr_preco_a_vista, t.vlr_preco_minimo, t.dt_alteracao
    FROM tb_tabela_preco t JOIN tb_tipo_cliente tc ON tc.cd_tipo_cliente = t.cd_tipo_cliente JOIN tb_produto p ON p.cd_produto = t.cd_produto
   WHERE t.cd_cliente IS NULL AND t.cd_regiao IS NULL AND t.cd_promocao IS NULL AND t.cd_bandeira IS NULL AND t.cd_fornecedor IS NULL
   ORDER BY tc.ds_tipo_cliente, p.ds_produto;
END$$

-- Gerarcsv(cd_preco, ...): the table's products with its name, price, note and the product's IPI (rate and value
-- on the price).
CREATE OR REPLACE PROCEDURE pr_dominio_tabela_preco_gera_arquivo_seleciona(IN p_cd_preco INT)
BEGIN
  SELECT tc.ds_tipo_cliente AS nome_tabela, p.nr_codigo_produto AS codigo_produto, p.ds_produto, t.vlr_preco, t.ds_observacao,
         IFNULL(p.nr_aliquota_ipi, p.nr_ipi) AS nr_perc_ipi, CAST(t.vlr_preco * IFNULL(p.nr_aliquota_ipi, p.nr_ipi) / 100 AS DECIMAL(18,4)) AS vlr_ipi
    FROM tb_tabela_preco t JOIN tb_tipo_cliente tc ON tc.cd_tipo_cliente = t.cd_tipo_cliente JOIN tb_produto p ON p.cd_produto = t.cd_produto
   WHERE t.cd_tipo_cliente = p_cd_preco AND t.cd_cliente IS NULL AND t.cd_regiao IS NULL AND t.cd_promocao IS NULL AND t.cd_bandeira IS NULL
     AND t.cd_fornecedor IS NULL
   ORDER BY p.ds_produto;
END$$

-- PesquisarTabela: the tables an executive carries (all when none is given), one of them, and one product's price in
-- them.
CREATE OR REPLACE PROCEDURE pr_dominio_tabela_preco_seleciona_executivo(IN p_cd_executivo_conta INT, IN p_cd_preco INT, IN p_cd_produto INT)
BEGIN
  SELECT t.cd_tipo_cliente AS cd_preco, tc.ds_tipo_cliente AS nome_tabela, t.cd_produto, p.nr_codigo_produto, p.ds_produto, t.vlr_preco,
         t.vlr_preco_a_vista, t.vlr_preco_individual, t.vlr_preco_minimo, t.ds_observacao
    FROM tb_tabela_preco t JOIN tb_tipo_cliente tc ON tc.cd_tipo_cliente = t.cd_tipo_cliente JOIN tb_produto p ON p.cd_produto = t.cd_produto
   WHERE t.cd_cliente IS NULL AND t.cd_regiao IS NULL AND t.cd_promocao IS NULL AND t.cd_bandeira IS NULL AND t.cd_fornecedor IS NULL
     AND (p_cd_executivo_conta IS NULL OR EXISTS (SELECT 1 FROM tb_vendedor_tabela_preco v WHERE v.ds_dono = 'executivo'
            AND v.cd_dono = p_cd_executivo_conta AND v.cd_preco = t.cd_tipo_cliente))
     AND (p_cd_preco IS NULL OR t.cd_tipo_cliente = p_cd_preco) AND (p_cd_produto IS NULL OR t.cd_produto = p_cd_produto)
   ORDER BY tc.ds_tipo_cliente, p.ds_produto;
END$$

-- ---------------------------------------------------------------------------------------------------------------
-- clsForecast: the raw-material demand of the forecasts (each forecast line of a product whose formula holds the raw
-- material, at its share of the formula). tipoForecast is the forecast's business: 1 new business, 0 current.
-- ---------------------------------------------------------------------------------------------------------------
CREATE OR REPLACE PROCEDURE pr_forecast_materia_prima_filtra(IN p_cd_materia_prima INT, IN p_cd_fornecedor INT, IN p_ind_tipo_forecast INT,
  IN p_cd_produto INT, IN p_cd_cliente INT, IN p_cd_categoria_produto INT)
BEGIN
  DROP TEMPORARY TABLE IF EXISTS tmp_forecast_materia_prima;
  CREATE TEMPORARY TABLE tmp_forecast_materia_prima AS
  SELECT f.cd_forecast, f.dt_forecast, f.fg_novo_negocio, f.cd_cliente, c.ds_razao_social, fp.cd_produto, p.nr_codigo_produto, p.ds_produto,
         fp.nr_quantidade, fp.dt_previsao_faturamento, i.cd_materia_prima, mp.nr_codigo_materia_prima, mp.ds_materia_prima,
         i.nr_perc_materia_prima, CAST(fp.nr_quantidade * i.nr_perc_materia_prima / 100 AS DECIMAL(18,4)) AS nr_quantidade_materia_prima
    FROM tb_forecast f JOIN tb_forecast_produto fp ON fp.cd_forecast = f.cd_forecast
    JOIN tb_produto p ON p.cd_produto = fp.cd_produto
    JOIN tb_projeto_desenvolvimento_ingrediente i ON i.cd_projeto_desenvolvimento = p.cd_projeto_desenvolvimento AND i.cd_materia_prima IS NOT NULL
    LEFT JOIN tb_materia_prima mp ON mp.cd_materia_prima = i.cd_materia_prima LEFT JOIN tb_cliente c ON c.cd_cliente = f.cd_cliente
   WHERE f.fg_excluido = 0 AND (p_cd_materia_prima IS NULL OR i.cd_materia_prima = p_cd_materia_prima)
     AND (p_cd_fornecedor IS NULL OR EXISTS (SELECT 1 FROM tb_materia_prima_fornecedor mf WHERE mf.cd_materia_prima = i.cd_materia_prima
            AND mf.cd_fornecedor = p_cd_fornecedor))
     AND (p_ind_tipo_forecast IS NULL OR f.fg_novo_negocio = p_ind_tipo_forecast)
     AND (p_cd_produto IS NULL OR fp.cd_produto = p_cd_produto) AND (p_cd_cliente IS NULL OR f.cd_cliente = p_cd_cliente)
     AND (p_cd_categoria_produto IS NULL OR p.cd_categoria = p_cd_categoria_produto);
END$$

-- Pesquisar(materia prima): its demand line by line.
CREATE OR REPLACE PROCEDURE pr_forecast_consulta(IN p_cd_materia_prima INT)
BEGIN
  CALL pr_forecast_materia_prima_filtra(p_cd_materia_prima, NULL, NULL, NULL, NULL, NULL);
  SELECT * FROM tmp_forecast_materia_prima ORDER BY dt_previsao_faturamento, cd_forecast, cd_produto;
END$$

-- Pesquisar(raw material, supplier, forecast kind, product, customer, category, page number, page size, sort); Tables[1]:
-- the total.
CREATE OR REPLACE PROCEDURE pr_forecast_consulta_paginada(IN p_cd_materia_prima INT, IN p_cd_fornecedor INT, IN p_ind_tipo_forecast INT,
  IN p_cd_produto INT, IN p_cd_cliente INT, IN p_cd_categoria_produto INT, IN p_page INT, IN p_pagesize INT, IN p_sortexpression VARCHAR(100))
BEGIN
  DECLARE v_tamanho INT DEFAULT IFNULL(NULLIF(p_pagesize, 0), 1000000);
  DECLARE v_inicio INT DEFAULT (GREATEST(IFNULL(p_page, 1), 1) - 1) * v_tamanho;
  CALL pr_forecast_materia_prima_filtra(p_cd_materia_prima, p_cd_fornecedor, p_ind_tipo_forecast, p_cd_produto, p_cd_cliente,
    p_cd_categoria_produto);
  SELECT * FROM tmp_forecast_materia_prima ORDER BY dt_previsao_faturamento, cd_forecast, cd_produto LIMIT v_inicio, v_tamanho;
  SELECT CAST(COUNT(*) AS INT) AS nr_total FROM tmp_forecast_materia_prima;
END$$

DELIMITER ;
