-- Company database procedures of Segmento.Bebida, Cosmetico, Distribuicao, Fragrancia, TratamentoTermico and the
-- Empresas classes (their billing, clsFaturamento, is in fiscal.sql): stock by sales order, the Distribuicao quality
-- analysis, the segments' and companies' products, raw materials, samples and price tables, the Cosmetico load
-- assembly, the company variants of project requests and developments, and the segments' reports. Tables:
-- tabelas.segmento2.sql.
-- A procedure that another area's class also names (Segmento.Tinta, the base clsEstoque) stands in that area's file.

DELIMITER $$

-- ===================================================================== stock

-- Segmento.Bebida.clsEstoque.PesquisarMovimentacao: the base movement search.
CREATE OR REPLACE PROCEDURE pr_movimentacao_consulta(IN p_cd_estoque INT, IN p_ind_movimentacao INT, IN p_dt_inicial DATETIME,
  IN p_dt_final DATETIME, IN p_nr_lote VARCHAR(50), IN p_cd_inventario INT)
BEGIN
  CALL pr_estoque_movimentacao_consulta(p_cd_estoque, p_ind_movimentacao, p_dt_inicial, p_dt_final, p_nr_lote, p_cd_inventario);
END$$

-- Segmento.Distribuicao.clsEstoque.PesquisarEstoquePedidoVenda: the same.
CREATE OR REPLACE PROCEDURE pr_segmento_distribuicao_estoque_consulta_pedido_venda(IN p_cd_pedido_venda INT)
BEGIN
  CALL pr_estoque_consulta_pedido_venda(p_cd_pedido_venda);
END$$

-- Segmento.Bebida.clsEstoque.PesquisarTodosProdutos: each product of the order with what its stock exits for the order
-- have already taken and what remains to go, beside the stock.
CREATE OR REPLACE PROCEDURE pr_estoque_consulta_pedido_venda_restante(IN p_cd_pedido_venda INT)
BEGIN
  SELECT x.*, CAST(GREATEST(x.nr_quantidade - x.nr_quantidade_movimentada, 0) AS DECIMAL(18,4)) AS nr_quantidade_restante
    FROM (SELECT i.cd_produto, p.nr_codigo_produto, p.ds_produto, CAST(SUM(i.nr_quantidade) AS DECIMAL(18,4)) AS nr_quantidade,
                 CAST((SELECT IFNULL(SUM(m.nr_quantidade), 0) FROM tb_estoque_movimentacao m
                        WHERE m.cd_pedido_venda = p_cd_pedido_venda AND m.cd_produto = i.cd_produto AND m.ind_movimentacao = 1)
                      AS DECIMAL(18,4)) AS nr_quantidade_movimentada,
                 CAST((SELECT IFNULL(SUM(e.nr_quantidade_atual), 0) FROM tb_estoque e WHERE e.cd_produto = i.cd_produto)
                      AS DECIMAL(18,4)) AS nr_quantidade_estoque
            FROM tb_pedido_venda_produto i LEFT JOIN tb_produto p ON p.cd_produto = i.cd_produto
           WHERE i.cd_pedido_venda = p_cd_pedido_venda
           GROUP BY i.cd_produto, p.nr_codigo_produto, p.ds_produto) x
   ORDER BY x.ds_produto;
END$$

-- ===================================================================== quality control
-- Segmento.Distribuicao.clsEstoqueQualidade (SqlParameter arrays: the parameters take their names). The document's
-- dado_estoque_movimentacao_qualidade element carries the dimensional, hardness and conductivity checks, its
-- dado_estoque_movimentacao element the analysis values, as the base analysis.

CREATE OR REPLACE PROCEDURE pr_segmento_Distribuicao_estoque_movimentacao_qualidade_inclui(IN xml_dados_estoque_movimentacao_qualidade LONGTEXT,
  IN cd_usuario_inclusao INT)
BEGIN
  CALL pr_estoque_movimentacao_qualidade_inclui(xml_dados_estoque_movimentacao_qualidade, cd_usuario_inclusao);
END$$

-- The movement's latest analysis and its analysis values take the document's (a movement not analysed yet gets its
-- first analysis).
CREATE OR REPLACE PROCEDURE pr_segmento_Distribuicao_estoque_movimentacao_qualidade_altera(IN xml_dados_estoque_movimentacao_qualidade LONGTEXT,
  IN cd_usuario_inclusao INT)
BEGIN
  DECLARE v_xml LONGTEXT DEFAULT xml_dados_estoque_movimentacao_qualidade;
  DECLARE v_cd_movimentacao INT DEFAULT fn_xml_valor(v_xml, '/xml/dados_estoque_movimentacao_qualidade/dado_estoque_movimentacao_qualidade/@cd_estoque_movimentacao');
  DECLARE v_cd INT DEFAULT (SELECT MAX(q.cd_estoque_movimentacao_qualidade) FROM tb_estoque_movimentacao_qualidade q
                             WHERE q.cd_estoque_movimentacao = v_cd_movimentacao);
  IF v_cd IS NULL THEN
    CALL pr_estoque_movimentacao_qualidade_inclui(v_xml, cd_usuario_inclusao);
  ELSE
    CALL pr_xml_linha_grava(v_xml, '/xml/dados_estoque_movimentacao_qualidade/dado_estoque_movimentacao_qualidade',
      'tb_estoque_movimentacao_qualidade', 'cd_estoque_movimentacao_qualidade', v_cd);
    CALL pr_xml_linha_grava(v_xml, '/xml/dados_estoque_movimentacao/dado_estoque_movimentacao', 'tb_estoque_movimentacao',
      'cd_estoque_movimentacao', v_cd_movimentacao);
  END IF;
END$$

-- pr_segmento_Distribuicao_estoque_movimentacao_qualidade_seleciona (a name over 64 characters: see SqlHelper.NomeProcedure)
-- Carregar: Table: the movement's latest analysis; Table1: its analysis values; Table2: what kind of item it moved.
CREATE OR REPLACE PROCEDURE pr_segmento_Distribuicao_estoque_movimentacao_qualidade_22b43fe6(IN cd_estoque_movimentacao INT)
BEGIN
  SELECT q.* FROM tb_estoque_movimentacao_qualidade q WHERE q.cd_estoque_movimentacao = cd_estoque_movimentacao
   ORDER BY q.cd_estoque_movimentacao_qualidade DESC LIMIT 1;
  SELECT m.cd_estoque_movimentacao, m.nr_analise_dureza_maxima, m.nr_analise_dureza_minima, m.nr_analise_dureza_resultado,
         m.nr_analise_condutividade_minima, m.nr_analise_condutividade_maxima, m.nr_analise_condutividade_resultado,
         m.ds_analise_dimensional_resultado
    FROM tb_estoque_movimentacao m WHERE m.cd_estoque_movimentacao = cd_estoque_movimentacao;
  SELECT IF(m.cd_materia_prima IS NOT NULL, 1, IF(m.cd_ingrediente IS NOT NULL, 2, 0)) AS ind_tipo_produto
    FROM tb_estoque_movimentacao m WHERE m.cd_estoque_movimentacao = cd_estoque_movimentacao;
END$$

-- ===================================================================== product categories

-- Segmento.Distribuicao.clsCategoriaProduto.Inserir (positional) and Alterar (by name): the base category's.
CREATE OR REPLACE PROCEDURE pr_segmento_Distribuicao_categoria_produto_inclui(ds_categoria_produto VARCHAR(100),
  vlr_markup_inicial DECIMAL(18,4), vlr_markup_minimo DECIMAL(18,4), nr_ordem INT, cd_usuario_inclusao INT,
  cd_categoria_mercado_livre VARCHAR(50), fg_intermediario TINYINT(1), ds_prefixo_lote VARCHAR(20))
BEGIN
  CALL pr_categoria_produto_inclui(ds_categoria_produto, vlr_markup_inicial, vlr_markup_minimo, nr_ordem, cd_usuario_inclusao,
    cd_categoria_mercado_livre, fg_intermediario, ds_prefixo_lote);
END$$

CREATE OR REPLACE PROCEDURE pr_segmento_Distribuicao_categoria_produto_altera(cd_categoria_produto INT, ds_categoria_produto VARCHAR(100),
  vlr_markup_inicial DECIMAL(18,4), vlr_markup_minimo DECIMAL(18,4), cd_usuario_alteracao INT, xml_comissao LONGTEXT,
  nr_ordem INT, cd_categoria_mercado_livre VARCHAR(50), cd_categoria_jetcommerce VARCHAR(50), fg_intermediario TINYINT(1),
  ds_prefixo_lote VARCHAR(20))
BEGIN
  CALL pr_categoria_produto_altera(cd_categoria_produto, ds_categoria_produto, vlr_markup_inicial, vlr_markup_minimo,
    cd_usuario_alteracao, xml_comissao, nr_ordem, cd_categoria_mercado_livre, cd_categoria_jetcommerce, fg_intermediario, ds_prefixo_lote);
END$$

-- ===================================================================== products

-- Segmento.Bebida.clsProduto.Pesquisar: code (start), name (part), cost (up to), status, page number, page size, sort,
-- ICMS origin, storage address, model, customer, search kind, collection, supplier, type.
-- The search kind picks the status: 1 active and inactive, 2 inactive only, otherwise the status sent.
-- The product keeps no model: that slot filters nothing. Table: the page; Table1: the total.
CREATE OR REPLACE PROCEDURE pr_segmento_bebida_produto_seleciona_paginada(IN p_nr_codigo_produto VARCHAR(50), IN p_ds_produto VARCHAR(200),
  IN p_vlr_custo DECIMAL(18,4), IN p_fg_ativo INT, IN p_page INT, IN p_pagesize INT, IN p_sort VARCHAR(100),
  IN p_cd_icms_origem_mercadoria INT, IN p_ds_enderecamento VARCHAR(100), IN p_modelo INT, IN p_cd_cliente INT, IN p_ind_pesquisa INT,
  IN p_cd_colecao INT, IN p_cd_fornecedor INT, IN p_ind_tipo INT)
BEGIN
  DECLARE v_tamanho INT DEFAULT IFNULL(NULLIF(p_pagesize, 0), 1000000);
  DECLARE v_inicio INT DEFAULT (GREATEST(IFNULL(p_page, 1), 1) - 1) * v_tamanho;
  DROP TEMPORARY TABLE IF EXISTS tmp_produto;
  CREATE TEMPORARY TABLE tmp_produto AS
  SELECT p.cd_produto FROM tb_produto p
   WHERE (p_nr_codigo_produto IS NULL OR p.nr_codigo_produto LIKE CONCAT(p_nr_codigo_produto, '%'))
     AND (p_ds_produto IS NULL OR p.ds_produto LIKE CONCAT('%', p_ds_produto, '%'))
     AND (p_vlr_custo IS NULL OR p_vlr_custo <= 0 OR p.vlr_custo_total <= p_vlr_custo)
     AND (CASE IFNULL(p_ind_pesquisa, 0) WHEN 1 THEN TRUE WHEN 2 THEN IFNULL(p.fg_ativo, 1) = 0
          ELSE p_fg_ativo IS NULL OR IFNULL(p.fg_ativo, 1) = p_fg_ativo END)
     AND (p_cd_icms_origem_mercadoria IS NULL OR p.cd_icms_origem_mercadoria = p_cd_icms_origem_mercadoria)
     AND (p_ds_enderecamento IS NULL OR p.ds_enderecamento LIKE CONCAT('%', p_ds_enderecamento, '%'))
     AND (p_cd_cliente IS NULL OR EXISTS (SELECT 1 FROM tb_cliente_produto cp WHERE cp.cd_produto = p.cd_produto AND cp.cd_cliente = p_cd_cliente))
     AND (p_cd_colecao IS NULL OR p.cd_colecao = p_cd_colecao)
     AND (p_cd_fornecedor IS NULL OR p.cd_fornecedor = p_cd_fornecedor
          OR EXISTS (SELECT 1 FROM tb_produto_fornecedor f WHERE f.cd_produto = p.cd_produto AND f.cd_fornecedor = p_cd_fornecedor))
     AND (p_ind_tipo IS NULL OR p.ind_tipo = p_ind_tipo);
  SELECT p.cd_produto, p.nr_codigo_produto, p.ds_produto, p.ds_atributo1, p.ds_codigo_barra, p.fg_ativo, p.ind_tipo, p.vlr_custo_total,
         p.vlr_preco_tabela, p.vlr_preco_venda, p.nr_estoque_minimo, p.cd_icms_origem_mercadoria, p.ds_enderecamento, p.cd_colecao,
         p.cd_fornecedor, (SELECT f.ds_nome_fantasia FROM tb_fornecedor f WHERE f.cd_fornecedor = p.cd_fornecedor) AS ds_nome_fantasia,
         CAST((SELECT IFNULL(SUM(e.nr_quantidade_atual), 0) FROM tb_estoque e WHERE e.cd_produto = p.cd_produto) AS DECIMAL(18,4)) AS nr_quantidade_estoque
    FROM tb_produto p JOIN tmp_produto t ON t.cd_produto = p.cd_produto
   ORDER BY p.ds_produto LIMIT v_inicio, v_tamanho;
  SELECT CAST(COUNT(*) AS INT) AS nr_total FROM tmp_produto;
END$$

-- Segmento.Bebida.clsProduto.PesquisarMultiplo: products by code (start), of a customer's list, page number, page
-- size, sort, account executive (the product's or the customer list's), active, type. Table: the page with the
-- customer's code of each; Table1: the total.
CREATE OR REPLACE PROCEDURE pr_segmento_bebida_produto_multiplo_seleciona_paginada(IN p_nr_codigo_produto VARCHAR(50), IN p_cd_cliente INT,
  IN p_page INT, IN p_pagesize INT, IN p_sort VARCHAR(100), IN p_cd_executivo_conta INT, IN p_fg_ativo INT, IN p_ind_tipo INT)
BEGIN
  DECLARE v_tamanho INT DEFAULT IFNULL(NULLIF(p_pagesize, 0), 1000000);
  DECLARE v_inicio INT DEFAULT (GREATEST(IFNULL(p_page, 1), 1) - 1) * v_tamanho;
  DROP TEMPORARY TABLE IF EXISTS tmp_produto;
  CREATE TEMPORARY TABLE tmp_produto AS
  SELECT p.cd_produto FROM tb_produto p
   WHERE (p_nr_codigo_produto IS NULL OR p.nr_codigo_produto LIKE CONCAT(p_nr_codigo_produto, '%'))
     AND (p_cd_cliente IS NULL OR EXISTS (SELECT 1 FROM tb_cliente_produto cp WHERE cp.cd_produto = p.cd_produto AND cp.cd_cliente = p_cd_cliente))
     AND (p_cd_executivo_conta IS NULL OR p.cd_executivo_conta = p_cd_executivo_conta
          OR EXISTS (SELECT 1 FROM tb_cliente_produto cp WHERE cp.cd_produto = p.cd_produto AND cp.cd_executivo_conta = p_cd_executivo_conta))
     AND (p_fg_ativo IS NULL OR IFNULL(p.fg_ativo, 1) = p_fg_ativo)
     AND (p_ind_tipo IS NULL OR p.ind_tipo = p_ind_tipo);
  SELECT p.cd_produto, p.nr_codigo_produto, p.ds_produto, p.ds_codigo_barra, p.fg_ativo, p.ind_tipo, p.vlr_preco_tabela, p.vlr_preco_venda,
         (SELECT MIN(cp.nr_codigo_produto_cliente) FROM tb_cliente_produto cp WHERE cp.cd_produto = p.cd_produto
             AND cp.cd_cliente = p_cd_cliente) AS nr_codigo_produto_cliente
    FROM tb_produto p JOIN tmp_produto t ON t.cd_produto = p.cd_produto
   ORDER BY p.nr_codigo_produto LIMIT v_inicio, v_tamanho;
  SELECT CAST(COUNT(*) AS INT) AS nr_total FROM tmp_produto;
END$$

-- Segmento.Bebida.clsProduto.PesquisarProdutoFornecedor: the products of a supplier (and collection), or the
-- suppliers of a product, with the supplier's code of each.
CREATE OR REPLACE PROCEDURE pr_seguimento_bebida_produto_fornecedor_seleciona(IN p_cd_produto INT, IN p_cd_fornecedor INT, IN p_cd_colecao INT)
BEGIN
  SELECT p.cd_produto, p.nr_codigo_produto, p.ds_produto, p.cd_colecao, f.cd_fornecedor, fo.ds_razao_social, fo.ds_nome_fantasia,
         f.nr_codigo_fornecedor, f.cd_icms_origem_mercadoria, f.vlr_produto
    FROM tb_produto p
    JOIN tb_produto_fornecedor f ON f.cd_produto = p.cd_produto
    LEFT JOIN tb_fornecedor fo ON fo.cd_fornecedor = f.cd_fornecedor
   WHERE (p_cd_produto IS NULL OR p.cd_produto = p_cd_produto)
     AND (p_cd_fornecedor IS NULL OR f.cd_fornecedor = p_cd_fornecedor)
     AND (p_cd_colecao IS NULL OR p.cd_colecao = p_cd_colecao)
   ORDER BY p.ds_produto, f.id_linha;
END$$

-- Segmento.Bebida.clsProduto.Pesquisar(produto, média de, até): the strategic backlog of the product (or of every
-- active product): stock, minimum, what sales orders not yet billed (status 3) still ask for, and the average monthly
-- exit in the period (the last three months when none is given).
CREATE OR REPLACE PROCEDURE pr_segmento_bebida_backlog_estrategico_produto_seleciona(IN p_cd_produto INT, IN p_dt_inicial DATETIME,
  IN p_dt_final DATETIME)
BEGIN
  DECLARE v_meses DECIMAL(18,4) DEFAULT GREATEST(TIMESTAMPDIFF(MONTH, IFNULL(p_dt_inicial, NOW() - INTERVAL 3 MONTH),
                                                                       IFNULL(p_dt_final, NOW()) + INTERVAL 1 DAY), 1);
  SELECT p.cd_produto, p.nr_codigo_produto, p.ds_produto, p.nr_estoque_minimo,
         CAST((SELECT IFNULL(SUM(e.nr_quantidade_atual), 0) FROM tb_estoque e WHERE e.cd_produto = p.cd_produto) AS DECIMAL(18,4)) AS nr_quantidade_estoque,
         CAST((SELECT IFNULL(SUM(i.nr_quantidade - IFNULL(i.nr_quantidade_atendida, 0)), 0) FROM tb_pedido_venda_produto i
                 JOIN tb_pedido_venda pv ON pv.cd_pedido_venda = i.cd_pedido_venda
                WHERE i.cd_produto = p.cd_produto AND IFNULL(pv.ind_status_pedido_venda, 1) <> 3) AS DECIMAL(18,4)) AS nr_quantidade_backlog,
         CAST((SELECT IFNULL(SUM(m.nr_quantidade), 0) FROM tb_estoque_movimentacao m
                WHERE m.cd_produto = p.cd_produto AND m.ind_movimentacao = 1
                  AND m.dt_movimentacao >= IFNULL(p_dt_inicial, NOW() - INTERVAL 3 MONTH)
                  AND m.dt_movimentacao < IFNULL(p_dt_final, NOW()) + INTERVAL 1 DAY) / v_meses AS DECIMAL(18,4)) AS nr_media_mensal
    FROM tb_produto p
   WHERE (p_cd_produto IS NOT NULL AND p.cd_produto = p_cd_produto) OR (p_cd_produto IS NULL AND IFNULL(p.fg_ativo, 1) = 1)
   ORDER BY p.ds_produto;
END$$

-- Segmento.Bebida.clsProduto.Carregar(RPS) (the service invoice print): the service of the billing whose code the RPS
-- number is, as Carregar's first table reads a product (its first service line, else its first line).
CREATE OR REPLACE PROCEDURE pr_segmento_bebida_descricao_codigo_servico_seleciona(IN p_cd_faturamento INT)
BEGIN
  DECLARE v_cd_produto INT DEFAULT (SELECT l.cd_produto FROM tb_faturamento_linha l JOIN tb_produto p ON p.cd_produto = l.cd_produto
                                     WHERE l.cd_faturamento = p_cd_faturamento
                                     ORDER BY (p.cd_servico IS NULL AND p.ds_servico IS NULL), l.cd_faturamento_linha LIMIT 1);
  SELECT p.*, n.ds_ncm, CAST(NULL AS CHAR) AS ds_icms_origem_mercadoria, CAST(NULL AS CHAR) AS ds_origem_mercadoria,
         u.ds_unidade_medida, CAST(NULL AS CHAR) AS ds_nome_fantasia, o.ds_codigo_operacao_fiscal,
         CAST(NULL AS CHAR) AS ds_departamento, CAST(NULL AS CHAR) AS ds_familia, CAST(NULL AS CHAR) AS ds_categoria,
         CAST(NULL AS CHAR) AS ds_subcategoria, p.dt_alteracao_ecommercer AS dt_alteracao_ecommerce
    FROM tb_produto p
    LEFT JOIN tb_ncm n ON n.cd_ncm = p.cd_ncm
    LEFT JOIN tb_unidade_medida u ON u.cd_unidade_medida = p.cd_unidade_medida
    LEFT JOIN tb_operacao_fiscal o ON o.cd_operacao_fiscal = p.cd_operacao_fiscal
   WHERE p.cd_produto = v_cd_produto;
END$$

-- Segmento.Distribuicao.clsProduto (xml/dado_produto with its suppliers): Inserir returns the new code.
CREATE OR REPLACE PROCEDURE pr_segmento_distribuicao_produto_inclui(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE v_cd INT;
  INSERT INTO tb_produto (cd_usuario_inclusao) VALUES (p_cd_usuario);
  SET v_cd = LAST_INSERT_ID();
  CALL pr_produto_grava(p_xml, '/xml/dado_produto', v_cd);
  SELECT v_cd AS cd_produto;
END$$

CREATE OR REPLACE PROCEDURE pr_segmento_distribuicao_produto_altera(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  CALL pr_produto_grava(p_xml, '/xml/dado_produto', fn_xml_valor(p_xml, '/xml/dado_produto/@cd_produto'));
END$$

-- Carregar/Pesquisar(code): Table: the product with its fiscal operations' codes; Table1: its suppliers.
CREATE OR REPLACE PROCEDURE pr_segmento_distribuicao_produto_seleciona(IN p_cd_produto INT)
BEGIN
  SELECT p.*, p.ds_classificacao_fiscal AS ds_classificao_fiscal, o.ds_codigo_operacao_fiscal,
         o2.ds_codigo_operacao_fiscal AS ds_codigo_operacao_fiscal_outra_uf
    FROM tb_produto p
    LEFT JOIN tb_operacao_fiscal o ON o.cd_operacao_fiscal = p.cd_operacao_fiscal
    LEFT JOIN tb_operacao_fiscal o2 ON o2.cd_operacao_fiscal = p.cd_operacao_fiscal_outra_uf
   WHERE p.cd_produto = p_cd_produto;
  SELECT f.cd_fornecedor, fo.ds_razao_social, f.cd_icms_origem_mercadoria
    FROM tb_produto_fornecedor f LEFT JOIN tb_fornecedor fo ON fo.cd_fornecedor = f.cd_fornecedor
   WHERE f.cd_produto = p_cd_produto ORDER BY f.id_linha;
END$$

-- Pesquisar: product code, group, brand, active (1/0), bar code, page number, page size, sort, code (start), kits
-- only (1), customer type (products priced in its table). Table: the page; Table1: the total.
CREATE OR REPLACE PROCEDURE pr_segmento_distribuicao_produto_seleciona_paginada(IN p_cd_produto INT, IN p_cd_produto_grupo INT,
  IN p_cd_produto_marca INT, IN p_fg_ativo INT, IN p_ds_codigo_barra VARCHAR(50), IN p_page INT, IN p_pagesize INT,
  IN p_sort VARCHAR(100), IN p_nr_codigo_produto VARCHAR(50), IN p_fg_produto_kit INT, IN p_cd_tipo_cliente INT)
BEGIN
  DECLARE v_tamanho INT DEFAULT IFNULL(NULLIF(p_pagesize, 0), 1000000);
  DECLARE v_inicio INT DEFAULT (GREATEST(IFNULL(p_page, 1), 1) - 1) * v_tamanho;
  DROP TEMPORARY TABLE IF EXISTS tmp_produto;
  CREATE TEMPORARY TABLE tmp_produto AS
  SELECT p.cd_produto FROM tb_produto p
   WHERE (p_cd_produto IS NULL OR p.cd_produto = p_cd_produto)
     AND (p_cd_produto_grupo IS NULL OR p.cd_produto_grupo = p_cd_produto_grupo)
     AND (p_cd_produto_marca IS NULL OR p.cd_produto_marca = p_cd_produto_marca)
     AND (p_fg_ativo IS NULL OR IFNULL(p.fg_ativo, 1) = p_fg_ativo)
     AND (p_ds_codigo_barra IS NULL OR p.ds_codigo_barra = p_ds_codigo_barra)
     AND (p_nr_codigo_produto IS NULL OR p.nr_codigo_produto LIKE CONCAT(p_nr_codigo_produto, '%'))
     AND (IFNULL(p_fg_produto_kit, 0) = 0 OR EXISTS (SELECT 1 FROM tb_produto_kit k WHERE k.cd_produto = p.cd_produto))
     AND (p_cd_tipo_cliente IS NULL OR EXISTS (SELECT 1 FROM tb_tabela_preco tp WHERE tp.cd_produto = p.cd_produto
          AND tp.cd_tipo_cliente = p_cd_tipo_cliente));
  SELECT p.cd_produto, p.nr_codigo_produto, p.ds_produto, p.ds_codigo_barra, p.fg_ativo, p.ind_tipo, p.cd_produto_grupo, p.cd_produto_marca,
         p.vlr_custo_total, p.nr_perc_markup, p.vlr_preco_venda, p.vlr_preco_venda_prazo, p.nr_estoque_minimo,
         CAST((SELECT IFNULL(SUM(e.nr_quantidade_atual), 0) FROM tb_estoque e WHERE e.cd_produto = p.cd_produto) AS DECIMAL(18,4)) AS nr_quantidade_estoque
    FROM tb_produto p JOIN tmp_produto t ON t.cd_produto = p.cd_produto
   ORDER BY p.ds_produto LIMIT v_inicio, v_tamanho;
  SELECT CAST(COUNT(*) AS INT) AS nr_total FROM tmp_produto;
END$$

-- Segmento.TratamentoTermico.clsProduto (xml/dado_produto with its suppliers): Inserir returns the new code.
CREATE OR REPLACE PROCEDURE pr_segmento_tratamentotermico_produto_inclui(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE v_cd INT;
  INSERT INTO tb_produto (cd_usuario_inclusao) VALUES (p_cd_usuario);
  SET v_cd = LAST_INSERT_ID();
  CALL pr_produto_grava(p_xml, '/xml/dado_produto', v_cd);
  SELECT v_cd AS cd_produto;
END$$

CREATE OR REPLACE PROCEDURE pr_segmento_tratamentotermico_produto_altera(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  CALL pr_produto_grava(p_xml, '/xml/dado_produto', fn_xml_valor(p_xml, '/xml/dado_produto/@cd_produto'));
END$$

-- Carregar: Table: the part with its unit, customer and fiscal operations; Table1: its prices in the customers'
-- price tables; Table2: its suppliers.
CREATE OR REPLACE PROCEDURE pr_segmento_tratamentotermico_produto_seleciona(IN p_cd_produto INT)
BEGIN
  SELECT p.*, u.ds_unidade_medida, c.ds_razao_social, o.ds_codigo_operacao_fiscal,
         o2.ds_codigo_operacao_fiscal AS ds_codigo_operacao_fiscal_devolucao
    FROM tb_produto p
    LEFT JOIN tb_unidade_medida u ON u.cd_unidade_medida = p.cd_unidade_medida
    LEFT JOIN tb_cliente c ON c.cd_cliente = p.cd_cliente
    LEFT JOIN tb_operacao_fiscal o ON o.cd_operacao_fiscal = p.cd_operacao_fiscal
    LEFT JOIN tb_operacao_fiscal o2 ON o2.cd_operacao_fiscal = p.cd_operacao_fiscal_devolucao
   WHERE p.cd_produto = p_cd_produto;
  SELECT t.id_linha, t.cd_cliente, c.ds_razao_social, t.cd_tipo_cliente, t.cd_produto, t.vlr_preco, t.vlr_preco_minimo, t.ds_observacao,
         t.dt_alteracao
    FROM tb_tabela_preco t LEFT JOIN tb_cliente c ON c.cd_cliente = t.cd_cliente
   WHERE t.cd_produto = p_cd_produto ORDER BY t.id_linha;
  SELECT f.cd_fornecedor, fo.ds_razao_social, f.cd_icms_origem_mercadoria
    FROM tb_produto_fornecedor f LEFT JOIN tb_fornecedor fo ON fo.cd_fornecedor = f.cd_fornecedor
   WHERE f.cd_produto = p_cd_produto ORDER BY f.id_linha;
END$$

-- The base class's paged search (the slots of pr_produto_seleciona_paginada; the customer is the part's owner or a
-- customer of its list). Table: the page; Table1: the total.
CREATE OR REPLACE PROCEDURE pr_segmento_tratamentotermico_produto_seleciona_paginada(IN p_nr_codigo_produto VARCHAR(50),
  IN p_ds_produto VARCHAR(200), IN p_vlr_custo DECIMAL(18,4), IN p_fg_ativo INT, IN p_page INT, IN p_pagesize INT, IN p_sort VARCHAR(100),
  IN p_cd_icms_origem_mercadoria INT, IN p_ds_enderecamento VARCHAR(100), IN p_modelo INT, IN p_cd_cliente INT, IN p_ind_tipo INT)
BEGIN
  DECLARE v_tamanho INT DEFAULT IFNULL(NULLIF(p_pagesize, 0), 1000000);
  DECLARE v_inicio INT DEFAULT (GREATEST(IFNULL(p_page, 1), 1) - 1) * v_tamanho;
  DROP TEMPORARY TABLE IF EXISTS tmp_produto;
  CREATE TEMPORARY TABLE tmp_produto AS
  SELECT p.cd_produto FROM tb_produto p
   WHERE (p_nr_codigo_produto IS NULL OR p.nr_codigo_produto LIKE CONCAT(p_nr_codigo_produto, '%'))
     AND (p_ds_produto IS NULL OR p.ds_produto LIKE CONCAT('%', p_ds_produto, '%'))
     AND (p_vlr_custo IS NULL OR p_vlr_custo <= 0 OR p.vlr_preco_custo <= p_vlr_custo)
     AND (p_fg_ativo IS NULL OR IFNULL(p.fg_ativo, 1) = p_fg_ativo)
     AND (p_cd_icms_origem_mercadoria IS NULL OR p.cd_icms_origem_mercadoria = p_cd_icms_origem_mercadoria)
     AND (p_ds_enderecamento IS NULL OR p.ds_enderecamento LIKE CONCAT('%', p_ds_enderecamento, '%'))
     AND (p_cd_cliente IS NULL OR p.cd_cliente = p_cd_cliente
          OR EXISTS (SELECT 1 FROM tb_cliente_produto cp WHERE cp.cd_produto = p.cd_produto AND cp.cd_cliente = p_cd_cliente))
     AND (p_ind_tipo IS NULL OR p.ind_tipo = p_ind_tipo);
  SELECT p.cd_produto, p.nr_codigo_produto, p.ds_produto, p.ds_codigo_barra, p.fg_ativo, p.cd_cliente, c.ds_razao_social,
         p.cd_processo, p.nr_peso_unitario, p.nr_preco_peca, p.nr_preco_peso, p.vlr_preco_venda
    FROM tb_produto p JOIN tmp_produto t ON t.cd_produto = p.cd_produto
    LEFT JOIN tb_cliente c ON c.cd_cliente = p.cd_cliente
   ORDER BY p.ds_produto LIMIT v_inicio, v_tamanho;
  SELECT CAST(COUNT(*) AS INT) AS nr_total FROM tmp_produto;
END$$

-- Empresas.Garmefen.clsProduto (xml/dados_produto/dado_produto with its kit parts, dado_produto_kit, and suppliers):
-- the ST operations it writes as cd_operacao_fiscal_st* are the product's cd_operacao_fiscal_padrao_st* columns.
CREATE OR REPLACE PROCEDURE pr_empresa_garmefen_produto_grava(IN p_xml LONGTEXT, IN p_cd INT)
BEGIN
  DECLARE v_raiz VARCHAR(40) DEFAULT '/xml/dados_produto/dado_produto';
  CALL pr_produto_grava(p_xml, v_raiz, p_cd);
  CALL pr_xml_linhas_grava(p_xml, CONCAT(v_raiz, '/dado_produto_kit'), 'tb_produto_kit', 'cd_produto', p_cd);
  UPDATE tb_produto SET
    cd_operacao_fiscal_padrao_st = fn_xml_valor(p_xml, CONCAT(v_raiz, '/@cd_operacao_fiscal_st')),
    cd_operacao_fiscal_padrao_st_outra_uf = fn_xml_valor(p_xml, CONCAT(v_raiz, '/@cd_operacao_fiscal_st_outra_uf')),
    cd_operacao_fiscal_padrao_contribuinte_outra_uf = fn_xml_valor(p_xml, CONCAT(v_raiz, '/@cd_operacao_fiscal_contribuinte_outra_uf'))
   WHERE cd_produto = p_cd;
END$$

-- Inserir returns the new code.
CREATE OR REPLACE PROCEDURE pr_empresa_garmefen_produto_inclui(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE v_cd INT;
  INSERT INTO tb_produto (cd_usuario_inclusao) VALUES (p_cd_usuario);
  SET v_cd = LAST_INSERT_ID();
  CALL pr_empresa_garmefen_produto_grava(p_xml, v_cd);
  SELECT v_cd AS cd_produto;
END$$

CREATE OR REPLACE PROCEDURE pr_empresa_garmefen_produto_altera(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  CALL pr_empresa_garmefen_produto_grava(p_xml, fn_xml_valor(p_xml, '/xml/dados_produto/dado_produto/@cd_produto'));
END$$

-- Carregar: Table: the product with its descriptions (colour, category, type as benchmark, ICMS origin, fiscal
-- operations, last sale and average ticket); Table1: kit parts; Table2: suppliers; Table3: the customer list.
CREATE OR REPLACE PROCEDURE pr_empresa_garmefen_produto_seleciona(IN p_cd_produto INT)
BEGIN
  SELECT p.*, c.ds_cores, cp.ds_categoria_produto, p.cd_tipo_produto AS cd_benchmark, tp.ds_tipo_produto AS ds_benchmark,
         CAST(NULL AS CHAR) AS ds_icms_origem_mercadoria, u.ds_unidade_medida, CAST(d.cd_projeto_solicitacao AS CHAR) AS nr_codigo_projeto_solicitacao,
         d.cd_projeto_solicitacao, d.cd_projeto_solicitacao_briefing,
         o.ds_codigo_operacao_fiscal, o2.ds_codigo_operacao_fiscal AS ds_codigo_operacao_fiscal_outra_uf,
         o3.ds_codigo_operacao_fiscal AS ds_operacao_fiscal_st, o4.ds_codigo_operacao_fiscal AS ds_operacao_fiscal_st_outra_uf,
         o5.ds_codigo_operacao_fiscal AS ds_operacao_fiscal_contribuinte_outra_uf,
         (SELECT i.vlr_unitario FROM tb_pedido_venda_produto i WHERE i.cd_produto = p.cd_produto
           ORDER BY i.cd_pedido_venda_produto DESC LIMIT 1) AS vlr_ultima_venda,
         (SELECT CAST(AVG(i.vlr_produto) AS DECIMAL(18,4)) FROM tb_pedido_venda_produto i WHERE i.cd_produto = p.cd_produto) AS vlr_ticket_medio
    FROM tb_produto p
    LEFT JOIN tb_cores c ON c.cd_cores = p.cd_cores
    LEFT JOIN tb_categoria_produto cp ON cp.cd_categoria_produto = p.cd_categoria_produto
    LEFT JOIN tb_tipo_produto tp ON tp.cd_tipo_produto = p.cd_tipo_produto
    LEFT JOIN tb_unidade_medida u ON u.cd_unidade_medida = p.cd_unidade_medida
    LEFT JOIN tb_projeto_desenvolvimento d ON d.cd_projeto_desenvolvimento = p.cd_projeto_desenvolvimento
    LEFT JOIN tb_operacao_fiscal o ON o.cd_operacao_fiscal = p.cd_operacao_fiscal
    LEFT JOIN tb_operacao_fiscal o2 ON o2.cd_operacao_fiscal = p.cd_operacao_fiscal_outra_uf
    LEFT JOIN tb_operacao_fiscal o3 ON o3.cd_operacao_fiscal = p.cd_operacao_fiscal_padrao_st
    LEFT JOIN tb_operacao_fiscal o4 ON o4.cd_operacao_fiscal = p.cd_operacao_fiscal_padrao_st_outra_uf
    LEFT JOIN tb_operacao_fiscal o5 ON o5.cd_operacao_fiscal = p.cd_operacao_fiscal_padrao_contribuinte_outra_uf
   WHERE p.cd_produto = p_cd_produto;
  SELECT k.cd_produto_kit, pk.nr_codigo_produto, pk.ds_produto, k.nr_perc_kit
    FROM tb_produto_kit k JOIN tb_produto pk ON pk.cd_produto = k.cd_produto_kit
   WHERE k.cd_produto = p_cd_produto ORDER BY k.id_linha;
  SELECT f.cd_fornecedor, fo.ds_razao_social, f.cd_icms_origem_mercadoria
    FROM tb_produto_fornecedor f LEFT JOIN tb_fornecedor fo ON fo.cd_fornecedor = f.cd_fornecedor
   WHERE f.cd_produto = p_cd_produto ORDER BY f.id_linha;
  SELECT cp.cd_cliente, cp.cd_produto, cp.vlr_comissao, cp.cd_executivo_conta, cp.nr_codigo_produto_cliente
    FROM tb_cliente_produto cp WHERE cp.cd_produto = p_cd_produto ORDER BY cp.id_linha;
END$$

-- Empresas.Solvatec.clsProduto.Pesquisar: code (start), customer's code (the class sends it empty), name (part), cost
-- (up to), customer, active (1/0), type, page size, page number, sort (page size before page number, as sent).
-- Table: the page; Table1: the total.
CREATE OR REPLACE PROCEDURE pr_empresa_solvatec_produto_seleciona_paginada(IN p_nr_codigo_produto VARCHAR(50),
  IN p_nr_codigo_produto_cliente VARCHAR(50), IN p_ds_produto VARCHAR(200), IN p_vlr_custo DECIMAL(18,4), IN p_cd_cliente INT,
  IN p_fg_ativo INT, IN p_ind_tipo INT, IN p_pagesize INT, IN p_page INT, IN p_sort VARCHAR(100))
BEGIN
  DECLARE v_tamanho INT DEFAULT IFNULL(NULLIF(p_pagesize, 0), 1000000);
  DECLARE v_inicio INT DEFAULT (GREATEST(IFNULL(p_page, 1), 1) - 1) * v_tamanho;
  DROP TEMPORARY TABLE IF EXISTS tmp_produto;
  CREATE TEMPORARY TABLE tmp_produto AS
  SELECT p.cd_produto FROM tb_produto p
   WHERE (p_nr_codigo_produto IS NULL OR p.nr_codigo_produto LIKE CONCAT(p_nr_codigo_produto, '%'))
     AND (p_nr_codigo_produto_cliente IS NULL OR EXISTS (SELECT 1 FROM tb_cliente_produto cp WHERE cp.cd_produto = p.cd_produto
          AND cp.nr_codigo_produto_cliente = p_nr_codigo_produto_cliente))
     AND (p_ds_produto IS NULL OR p.ds_produto LIKE CONCAT('%', p_ds_produto, '%'))
     AND (p_vlr_custo IS NULL OR p_vlr_custo <= 0 OR p.vlr_custo_total <= p_vlr_custo)
     AND (p_cd_cliente IS NULL OR EXISTS (SELECT 1 FROM tb_cliente_produto cp WHERE cp.cd_produto = p.cd_produto AND cp.cd_cliente = p_cd_cliente))
     AND (p_fg_ativo IS NULL OR IFNULL(p.fg_ativo, 1) = p_fg_ativo)
     AND (p_ind_tipo IS NULL OR p.ind_tipo = p_ind_tipo);
  SELECT p.cd_produto, p.nr_codigo_produto, p.ds_produto, p.ds_codigo_barra, p.fg_ativo, p.ind_tipo, p.vlr_custo_total, p.vlr_preco_venda
    FROM tb_produto p JOIN tmp_produto t ON t.cd_produto = p.cd_produto
   ORDER BY p.ds_produto LIMIT v_inicio, v_tamanho;
  SELECT CAST(COUNT(*) AS INT) AS nr_total FROM tmp_produto;
END$$

-- Segmento.Fragrancia.clsProdutoCliente: the customer's product list (xml/cliente_produto_previsao rows), as
-- clsClienteProduto's.
CREATE OR REPLACE PROCEDURE pr_segmento_fragrancia_cliente_produto_atualiza(IN p_xml LONGTEXT, IN p_cd_cliente INT, IN p_cd_usuario INT)
BEGIN
  CALL pr_cliente_produto_atualiza(p_xml, p_cd_cliente, p_cd_usuario);
END$$

CREATE OR REPLACE PROCEDURE pr_segmento_fragrancia_cliente_produto_seleciona(IN p_cd_cliente INT)
BEGIN
  CALL pr_cliente_produto_seleciona(p_cd_cliente);
END$$

-- ===================================================================== raw materials and samples

-- Segmento.TratamentoTermico.clsMateriaPrima (the Segmento.Tinta raw material, xml/dado_materia_prima): the Tinta
-- procedures (producao.sql), which keep its quality items, incompatible raw materials, suppliers and their files.
CREATE OR REPLACE PROCEDURE pr_segmento_tratamentotermico_materia_prima_inclui(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  CALL pr_segmento_tinta_materia_prima_inclui(p_xml, p_cd_usuario);
END$$

CREATE OR REPLACE PROCEDURE pr_segmento_tratamentotermico_materia_prima_altera(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  CALL pr_segmento_tinta_materia_prima_altera(p_xml, p_cd_usuario);
END$$

CREATE OR REPLACE PROCEDURE pr_segmento_tratamentotermico_materia_prima_seleciona(IN p_cd_materia_prima INT)
BEGIN
  CALL pr_segmento_tinta_materia_prima_seleciona(p_cd_materia_prima);
END$$

-- Pesquisar: code (start), description (part), line (category) and function (type), cost from and to, internal
-- input, supplier, in stock, packaging (these three: 1 yes, 0 or 2 no), status (active flag), page number, page
-- size, sort. Table: the page; Table1: the total.
CREATE OR REPLACE PROCEDURE pr_segmento_tratamentotermico_materia_prima_seleciona_paginada(IN p_nr_codigo_materia_prima VARCHAR(50),
  IN p_ds_materia_prima VARCHAR(200), IN p_cd_linha INT, IN p_cd_funcao INT, IN p_vlr_custo DECIMAL(18,4), IN p_vlr_custo_ate DECIMAL(18,4),
  IN p_fg_insumo_interno INT, IN p_cd_fornecedor INT, IN p_fg_em_estoque INT, IN p_fg_embalagem INT, IN p_fg_ativo INT,
  IN p_page INT, IN p_pagesize INT, IN p_sort VARCHAR(100))
BEGIN
  DECLARE v_tamanho INT DEFAULT IFNULL(NULLIF(p_pagesize, 0), 1000000);
  DECLARE v_inicio INT DEFAULT (GREATEST(IFNULL(p_page, 1), 1) - 1) * v_tamanho;
  DROP TEMPORARY TABLE IF EXISTS tmp_materia_prima;
  CREATE TEMPORARY TABLE tmp_materia_prima AS
  SELECT m.cd_materia_prima, (SELECT IFNULL(SUM(e.nr_quantidade_atual), 0) FROM tb_estoque e
                               WHERE e.cd_materia_prima = m.cd_materia_prima) AS nr_quantidade_estoque
    FROM tb_materia_prima m
   WHERE (p_nr_codigo_materia_prima IS NULL OR m.nr_codigo_materia_prima LIKE CONCAT(p_nr_codigo_materia_prima, '%'))
     AND (p_ds_materia_prima IS NULL OR m.ds_materia_prima LIKE CONCAT('%', p_ds_materia_prima, '%'))
     AND (p_cd_linha IS NULL OR m.cd_dominio_linha = p_cd_linha)
     AND (p_cd_funcao IS NULL OR m.cd_dominio_funcao = p_cd_funcao)
     AND (p_vlr_custo IS NULL OR m.vlr_custo >= p_vlr_custo)
     AND (p_vlr_custo_ate IS NULL OR m.vlr_custo <= p_vlr_custo_ate)
     AND (p_fg_insumo_interno IS NULL OR m.fg_insumo_interno = (p_fg_insumo_interno = 1))
     AND (p_cd_fornecedor IS NULL OR EXISTS (SELECT 1 FROM tb_materia_prima_fornecedor x
          WHERE x.cd_materia_prima = m.cd_materia_prima AND x.cd_fornecedor = p_cd_fornecedor))
     AND (p_fg_embalagem IS NULL OR m.fg_embalagem = (p_fg_embalagem = 1))
     AND (p_fg_ativo IS NULL OR m.fg_ativo = p_fg_ativo);
  DELETE FROM tmp_materia_prima WHERE (p_fg_em_estoque = 1 AND nr_quantidade_estoque <= 0) OR (p_fg_em_estoque IN (0, 2) AND nr_quantidade_estoque > 0);
  SELECT m.cd_materia_prima, m.nr_codigo_materia_prima, m.ds_materia_prima, m.vlr_custo, m.vlr_preco_venda, m.fg_insumo_interno,
         m.fg_embalagem, m.fg_ativo, u.ds_unidade_medida, CAST(t.nr_quantidade_estoque AS DECIMAL(18,4)) AS nr_quantidade_estoque
    FROM tb_materia_prima m JOIN tmp_materia_prima t ON t.cd_materia_prima = m.cd_materia_prima
    LEFT JOIN tb_unidade_medida u ON u.cd_unidade_medida = m.cd_unidade_medida
   ORDER BY m.ds_materia_prima LIMIT v_inicio, v_tamanho;
  SELECT CAST(COUNT(*) AS INT) AS nr_total FROM tmp_materia_prima;
END$$

-- Empresas.Solvatec.clsAmostraMateriaPrima (xml/dados_amostra_materia_prima/dado_amostra_materia_prima): a raw
-- material sample, coded by number (a new one takes the next number).
CREATE OR REPLACE PROCEDURE pr_amostra_inclui(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE v_raiz VARCHAR(60) DEFAULT '/xml/dados_amostra_materia_prima/dado_amostra_materia_prima';
  DECLARE v_cd VARCHAR(50) DEFAULT IFNULL(fn_xml_valor(p_xml, CONCAT(v_raiz, '/@cd_amostra_materia_prima')),
    (SELECT IFNULL(MAX(CAST(a.cd_amostra_materia_prima AS UNSIGNED)), 0) + 1 FROM tb_amostra_materia_prima a
      WHERE a.cd_amostra_materia_prima REGEXP '^[0-9]+$'));
  INSERT INTO tb_amostra_materia_prima (cd_amostra_materia_prima, cd_usuario_inclusao) VALUES (v_cd, p_cd_usuario);
  CALL pr_xml_linha_grava(p_xml, v_raiz, 'tb_amostra_materia_prima', 'cd_amostra_materia_prima', v_cd);
END$$

CREATE OR REPLACE PROCEDURE pr_amostra_altera(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  CALL pr_xml_linha_grava(p_xml, '/xml/dados_amostra_materia_prima/dado_amostra_materia_prima', 'tb_amostra_materia_prima',
    'cd_amostra_materia_prima', fn_xml_valor(p_xml, '/xml/dados_amostra_materia_prima/dado_amostra_materia_prima/@cd_amostra_materia_prima'));
END$$

CREATE OR REPLACE PROCEDURE pr_amostra_exclui(IN p_cd_amostra_materia_prima INT, IN p_cd_usuario INT)
BEGIN
  DELETE FROM tb_amostra_materia_prima WHERE cd_amostra_materia_prima = CAST(p_cd_amostra_materia_prima AS CHAR);
END$$

-- Carregar: the sample (its code as a number) with its category's name; the family is kept by no table here.
CREATE OR REPLACE PROCEDURE pr_amostra_seleciona(IN p_cd_amostra_materia_prima INT)
BEGIN
  SELECT CAST(a.cd_amostra_materia_prima AS INT) AS cd_amostra_materia_prima, a.ds_fornecedor, a.ds_nome_amostra, a.ds_laudo, a.nr_lote,
         a.dt_fabricacao, a.dt_entrada, a.dt_saida, a.ds_padrao, a.cd_dominio_categoria_produto,
         c.ds_categoria_produto AS ds_dominio_categoria_produto, a.ds_fabricante, a.ds_observacao, a.ind_situacao, a.cd_dominio_familia,
         CAST(NULL AS CHAR) AS ds_dominio_familia
    FROM tb_amostra_materia_prima a
    LEFT JOIN tb_categoria_produto c ON c.cd_categoria_produto = a.cd_dominio_categoria_produto
   WHERE a.cd_amostra_materia_prima = CAST(p_cd_amostra_materia_prima AS CHAR);
END$$

-- Pesquisar: code, supplier, name, pattern, manufacturer (parts), family, situation, page number, page size, sort.
-- Table: the page; Table1: the total.
CREATE OR REPLACE PROCEDURE pr_amostra_seleciona_paginada(IN p_cd_amostra_materia_prima INT, IN p_ds_fornecedor VARCHAR(200),
  IN p_ds_nome_amostra VARCHAR(200), IN p_ds_padrao VARCHAR(200), IN p_ds_fabricante VARCHAR(200), IN p_cd_dominio_familia INT,
  IN p_ind_situacao INT, IN p_page INT, IN p_pagesize INT, IN p_sort VARCHAR(100))
BEGIN
  DECLARE v_tamanho INT DEFAULT IFNULL(NULLIF(p_pagesize, 0), 1000000);
  DECLARE v_inicio INT DEFAULT (GREATEST(IFNULL(p_page, 1), 1) - 1) * v_tamanho;
  DROP TEMPORARY TABLE IF EXISTS tmp_amostra;
  CREATE TEMPORARY TABLE tmp_amostra AS
  SELECT a.cd_amostra_materia_prima FROM tb_amostra_materia_prima a
   WHERE (p_cd_amostra_materia_prima IS NULL OR a.cd_amostra_materia_prima = CAST(p_cd_amostra_materia_prima AS CHAR))
     AND (p_ds_fornecedor IS NULL OR a.ds_fornecedor LIKE CONCAT('%', p_ds_fornecedor, '%'))
     AND (p_ds_nome_amostra IS NULL OR a.ds_nome_amostra LIKE CONCAT('%', p_ds_nome_amostra, '%'))
     AND (p_ds_padrao IS NULL OR a.ds_padrao LIKE CONCAT('%', p_ds_padrao, '%'))
     AND (p_ds_fabricante IS NULL OR a.ds_fabricante LIKE CONCAT('%', p_ds_fabricante, '%'))
     AND (p_cd_dominio_familia IS NULL OR a.cd_dominio_familia = p_cd_dominio_familia)
     AND (p_ind_situacao IS NULL OR a.ind_situacao = p_ind_situacao);
  SELECT CAST(a.cd_amostra_materia_prima AS INT) AS cd_amostra_materia_prima, a.ds_fornecedor, a.ds_nome_amostra, a.ds_laudo, a.nr_lote,
         a.dt_fabricacao, a.dt_entrada, a.dt_saida, a.ds_padrao, a.ds_fabricante, a.ind_situacao, a.cd_dominio_familia
    FROM tb_amostra_materia_prima a JOIN tmp_amostra t ON t.cd_amostra_materia_prima = a.cd_amostra_materia_prima
   ORDER BY a.ds_nome_amostra, a.cd_amostra_materia_prima LIMIT v_inicio, v_tamanho;
  SELECT CAST(COUNT(*) AS INT) AS nr_total FROM tmp_amostra;
END$$

-- ===================================================================== sales orders and load assembly

-- Segmento.Bebida and Segmento.Tinta clsPedidoVendaProduto.PesquisarDadosFaturamento: the order's items with what its
-- billings have already billed of each product and what remains.
CREATE OR REPLACE PROCEDURE pr_segmento_bebida_pedido_venda_seleciona_faturamento(IN p_cd_pedido_venda INT)
BEGIN
  SELECT i.cd_pedido_venda_produto, i.cd_pedido_venda, i.cd_produto, p.nr_codigo_produto, p.ds_produto, i.nr_quantidade, i.vlr_unitario,
         i.vlr_produto, i.nr_ipi, i.nr_icms, i.nr_lote, x.nr_quantidade_faturada,
         CAST(GREATEST(i.nr_quantidade - x.nr_quantidade_faturada, 0) AS DECIMAL(18,4)) AS nr_quantidade_faturar
    FROM tb_pedido_venda_produto i
    LEFT JOIN tb_produto p ON p.cd_produto = i.cd_produto
    JOIN (SELECT i2.cd_pedido_venda_produto,
                 CAST((SELECT IFNULL(SUM(l.nr_quantidade), 0) FROM tb_faturamento_pedido_venda fp
                         JOIN tb_faturamento f ON f.cd_faturamento = fp.cd_faturamento AND IFNULL(f.fg_cancelado, 0) = 0
                         JOIN tb_faturamento_linha l ON l.cd_faturamento = f.cd_faturamento AND l.cd_produto = i2.cd_produto
                        WHERE fp.cd_pedido_venda = i2.cd_pedido_venda) AS DECIMAL(18,4)) AS nr_quantidade_faturada
            FROM tb_pedido_venda_produto i2 WHERE i2.cd_pedido_venda = p_cd_pedido_venda) x
      ON x.cd_pedido_venda_produto = i.cd_pedido_venda_produto
   ORDER BY i.cd_pedido_venda_produto;
END$$

-- Segmento.Cosmetico.clsMontagemCarga.ExcluirPedidoVenda: takes the order out of the load.
CREATE OR REPLACE PROCEDURE pr_montagem_carga_pedido_venda_exclui(IN p_cd_montagem_carga INT, IN p_cd_pedido_venda INT, IN p_cd_usuario INT)
BEGIN
  DELETE FROM tb_montagem_carga_pedido_venda WHERE cd_montagem_carga = p_cd_montagem_carga AND cd_pedido_venda = p_cd_pedido_venda;
END$$

-- PesquisarPedidoVenda: the loads the order is in.
CREATE OR REPLACE PROCEDURE pr_montagem_carga_pedido_venda_seleciona(IN p_cd_pedido_venda INT)
BEGIN
  SELECT mp.cd_montagem_carga, mp.cd_pedido_venda, m.dt_inclusao, m.dt_entrega, m.ds_motorista, m.ds_placa, m.cd_transportadora,
         m.ind_situacao, mp.nr_sequencia, mp.fg_entregue, mp.fg_reentrega
    FROM tb_montagem_carga_pedido_venda mp JOIN tb_montagem_carga m ON m.cd_montagem_carga = mp.cd_montagem_carga
   WHERE mp.cd_pedido_venda = p_cd_pedido_venda
   ORDER BY mp.cd_montagem_carga;
END$$

-- PesquisarAgrupado: the loads (the one given, or those holding a customer's or an order's orders), each with its
-- order count, value and weight; Table1: their orders.
CREATE OR REPLACE PROCEDURE pr_montagem_carga_seleciona_agrupado(IN p_cd_montagem_carga INT, IN p_cd_cliente INT, IN p_cd_pedido_venda INT)
BEGIN
  DROP TEMPORARY TABLE IF EXISTS tmp_montagem_carga;
  CREATE TEMPORARY TABLE tmp_montagem_carga AS
  SELECT m.cd_montagem_carga FROM tb_montagem_carga m
   WHERE (p_cd_montagem_carga IS NULL OR m.cd_montagem_carga = p_cd_montagem_carga)
     AND (p_cd_cliente IS NULL OR EXISTS (SELECT 1 FROM tb_montagem_carga_pedido_venda x JOIN tb_pedido_venda pv ON pv.cd_pedido_venda = x.cd_pedido_venda
          WHERE x.cd_montagem_carga = m.cd_montagem_carga AND pv.cd_cliente = p_cd_cliente))
     AND (p_cd_pedido_venda IS NULL OR EXISTS (SELECT 1 FROM tb_montagem_carga_pedido_venda x
          WHERE x.cd_montagem_carga = m.cd_montagem_carga AND x.cd_pedido_venda = p_cd_pedido_venda));
  SELECT m.cd_montagem_carga, m.dt_inclusao, m.dt_entrega, m.ds_motorista, m.ds_placa, m.ind_situacao,
         CAST(COUNT(mp.cd_pedido_venda) AS INT) AS nr_pedidos, CAST(IFNULL(SUM(pv.vlr_total), 0) AS DECIMAL(18,4)) AS vlr_total,
         CAST(IFNULL(SUM(mp.nr_peso_bruto), 0) AS DECIMAL(18,4)) AS nr_peso_bruto
    FROM tb_montagem_carga m JOIN tmp_montagem_carga t ON t.cd_montagem_carga = m.cd_montagem_carga
    LEFT JOIN tb_montagem_carga_pedido_venda mp ON mp.cd_montagem_carga = m.cd_montagem_carga
    LEFT JOIN tb_pedido_venda pv ON pv.cd_pedido_venda = mp.cd_pedido_venda
   GROUP BY m.cd_montagem_carga, m.dt_inclusao, m.dt_entrega, m.ds_motorista, m.ds_placa, m.ind_situacao
   ORDER BY m.cd_montagem_carga DESC;
  SELECT mp.cd_montagem_carga, mp.cd_pedido_venda, pv.cd_cliente, c.ds_razao_social AS ds_razao_social_cliente, pv.vlr_total, mp.nr_peso_bruto
    FROM tb_montagem_carga_pedido_venda mp JOIN tmp_montagem_carga t ON t.cd_montagem_carga = mp.cd_montagem_carga
    LEFT JOIN tb_pedido_venda pv ON pv.cd_pedido_venda = mp.cd_pedido_venda
    LEFT JOIN tb_cliente c ON c.cd_cliente = pv.cd_cliente
   ORDER BY mp.cd_montagem_carga DESC, mp.nr_sequencia, mp.cd_pedido_venda;
END$$

-- PesquisarPedidos: the orders of a billing (the invoice's code) or the order given, with their customer, value and
-- the load each is in.
CREATE OR REPLACE PROCEDURE pr_montagem_carga_seleciona_pedidos(IN p_cd_faturamento INT, IN p_cd_pedido_venda INT)
BEGIN
  SELECT pv.cd_pedido_venda, pv.cd_cliente, c.ds_razao_social AS ds_razao_social_cliente, pv.dt_entrega, pv.vlr_total, pv.nr_peso_bruto_pedido,
         (SELECT MAX(mp.cd_montagem_carga) FROM tb_montagem_carga_pedido_venda mp WHERE mp.cd_pedido_venda = pv.cd_pedido_venda) AS cd_montagem_carga
    FROM tb_pedido_venda pv
    LEFT JOIN tb_cliente c ON c.cd_cliente = pv.cd_cliente
   WHERE (p_cd_faturamento IS NULL OR pv.cd_pedido_venda IN (SELECT fp.cd_pedido_venda FROM tb_faturamento_pedido_venda fp
          WHERE fp.cd_faturamento = p_cd_faturamento))
     AND (p_cd_pedido_venda IS NULL OR pv.cd_pedido_venda = p_cd_pedido_venda)
     AND (p_cd_faturamento IS NOT NULL OR p_cd_pedido_venda IS NOT NULL)
   ORDER BY pv.cd_pedido_venda;
END$$

-- ===================================================================== project requests

-- Empresas.GalraRix and Empresas.Solvatec clsSolicitacaoProjeto.Inserir/Alterar: the request document every request
-- class writes (xml/dados_projeto_solicitacao/dado_projeto_solicitacao); the companies' columns are kept by
-- tb_projeto_solicitacao and its briefings.
CREATE OR REPLACE PROCEDURE pr_empresa_galrarix_projeto_solicitacao_inclui(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  CALL pr_projeto_solicitacao_inclui(p_xml, p_cd_usuario);
END$$

CREATE OR REPLACE PROCEDURE pr_empresa_galrarix_projeto_solicitacao_altera(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  CALL pr_projeto_solicitacao_altera(p_xml, p_cd_usuario);
END$$

CREATE OR REPLACE PROCEDURE pr_empresa_solvatec_projeto_solicitacao_inclui(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  CALL pr_projeto_solicitacao_inclui(p_xml, p_cd_usuario);
END$$

CREATE OR REPLACE PROCEDURE pr_empresa_solvatec_projeto_solicitacao_altera(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  CALL pr_projeto_solicitacao_altera(p_xml, p_cd_usuario);
END$$

-- Empresas.GalraRix Carregar: Table: the request; Table1: competitors; Table2: briefings; Table3: the approval;
-- Table4: the technical specification values of its briefings (as Segmento.Tinta's).
CREATE OR REPLACE PROCEDURE pr_empresa_galrarix_projeto_solicitacao_seleciona(IN p_cd_projeto_solicitacao INT)
BEGIN
  CALL pr_segmento_tinta_projeto_solicitacao_seleciona(p_cd_projeto_solicitacao);
END$$

-- Empresas.Solvatec Carregar: the same tables; its briefings (Table2) with the product code each became and the code
-- of its development's product.
CREATE OR REPLACE PROCEDURE pr_empresa_solvatec_projeto_solicitacao_seleciona(IN p_cd_projeto_solicitacao INT)
BEGIN
  SELECT s.* FROM vw_projeto_solicitacao s WHERE s.cd_projeto_solicitacao = p_cd_projeto_solicitacao;
  SELECT c.cd_concorrente, co.ds_razao_social, co.ds_nome_fantasia FROM tb_projeto_solicitacao_concorrente c
    LEFT JOIN tb_concorrente co ON co.cd_concorrente = c.cd_concorrente
   WHERE c.cd_projeto_solicitacao = p_cd_projeto_solicitacao ORDER BY c.id_linha;
  SELECT b.*, (SELECT p.nr_codigo_produto FROM tb_projeto_desenvolvimento d JOIN tb_produto p ON p.cd_projeto_desenvolvimento = d.cd_projeto_desenvolvimento
                WHERE d.cd_projeto_solicitacao_briefing = b.cd_projeto_solicitacao_briefing
                ORDER BY d.fg_selecionado DESC, d.cd_projeto_desenvolvimento LIMIT 1) AS nr_codigo_produto_desenvolvimento
    FROM vw_projeto_solicitacao_briefing b WHERE b.cd_projeto_solicitacao = p_cd_projeto_solicitacao
   ORDER BY b.cd_projeto_solicitacao_briefing;
  SELECT s.ind_aprovacao_decisao, s.ind_aprovacao_tipo, s.ds_aprovacao_motivo FROM tb_projeto_solicitacao s
   WHERE s.cd_projeto_solicitacao = p_cd_projeto_solicitacao
     AND (s.ind_aprovacao_decisao IS NOT NULL OR s.ind_aprovacao_tipo IS NOT NULL OR s.ds_aprovacao_motivo IS NOT NULL);
END$$

-- The base class's paged searches (the slots of pr_projeto_solicitacao_seleciona_paginada).
CREATE OR REPLACE PROCEDURE pr_empresa_galrarix_projeto_solicitacao_seleciona_paginada(IN p_cd_cliente INT, IN p_cd_executivo_conta INT,
  IN p_dt_entrada DATETIME, IN p_dt_submissao DATETIME, IN p_ind_tipo_solicitacao INT, IN p_ind_tipo_modelo INT,
  IN p_fg_finalizado TINYINT(1), IN p_fg_envia_aprovacao TINYINT(1), IN p_ind_aprovacao_decisao INT,
  IN p_fg_desenvolvimento INT, IN p_cd_projeto_solicitacao VARCHAR(50), IN p_page INT, IN p_pagesize INT,
  IN p_sort VARCHAR(100), IN p_ds_nome_projeto VARCHAR(200), IN p_extra VARCHAR(100))
BEGIN
  CALL pr_projeto_solicitacao_seleciona_paginada(p_cd_cliente, p_cd_executivo_conta, p_dt_entrada, p_dt_submissao,
    p_ind_tipo_solicitacao, p_ind_tipo_modelo, p_fg_finalizado, p_fg_envia_aprovacao, p_ind_aprovacao_decisao,
    p_fg_desenvolvimento, p_cd_projeto_solicitacao, p_page, p_pagesize, p_sort, p_ds_nome_projeto, p_extra);
END$$

CREATE OR REPLACE PROCEDURE pr_empresa_solvatec_projeto_solicitacao_seleciona_paginada(IN p_cd_cliente INT, IN p_cd_executivo_conta INT,
  IN p_dt_entrada DATETIME, IN p_dt_submissao DATETIME, IN p_ind_tipo_solicitacao INT, IN p_ind_tipo_modelo INT,
  IN p_fg_finalizado TINYINT(1), IN p_fg_envia_aprovacao TINYINT(1), IN p_ind_aprovacao_decisao INT,
  IN p_fg_desenvolvimento INT, IN p_cd_projeto_solicitacao VARCHAR(50), IN p_page INT, IN p_pagesize INT,
  IN p_sort VARCHAR(100), IN p_ds_nome_projeto VARCHAR(200), IN p_extra VARCHAR(100))
BEGIN
  CALL pr_projeto_solicitacao_seleciona_paginada(p_cd_cliente, p_cd_executivo_conta, p_dt_entrada, p_dt_submissao,
    p_ind_tipo_solicitacao, p_ind_tipo_modelo, p_fg_finalizado, p_fg_envia_aprovacao, p_ind_aprovacao_decisao,
    p_fg_desenvolvimento, p_cd_projeto_solicitacao, p_page, p_pagesize, p_sort, p_ds_nome_projeto, p_extra);
END$$

-- The base class's PesquisarDesenvolvimento: the requests in development (its longest call's fifteen slots: the base
-- filters, then normal priority, code, page number, page size and sort). Table: the page; Table1: the total.
CREATE OR REPLACE PROCEDURE pr_empresa_solicitacao_desenvolvimento_pagina(IN p_cd_cliente INT, IN p_cd_executivo_conta INT,
  IN p_dt_entrada DATETIME, IN p_dt_submissao DATETIME, IN p_ind_tipo_solicitacao INT, IN p_ind_tipo_modelo INT,
  IN p_fg_finalizado TINYINT(1), IN p_fg_envia_aprovacao TINYINT(1), IN p_ind_aprovacao_decisao INT, IN p_fg_desenvolvimento INT,
  IN p_fg_prioridade_normal TINYINT(1), IN p_cd_projeto_solicitacao VARCHAR(50), IN p_page INT, IN p_pagesize INT, IN p_sort VARCHAR(100))
BEGIN
  DECLARE v_tamanho INT DEFAULT IFNULL(NULLIF(p_pagesize, 0), 1000000);
  DECLARE v_inicio INT DEFAULT (GREATEST(IFNULL(p_page, 1), 1) - 1) * v_tamanho;
  CALL pr_projeto_solicitacao_filtra(p_cd_cliente, p_cd_executivo_conta, p_dt_entrada, p_dt_submissao, p_ind_tipo_solicitacao,
    p_ind_tipo_modelo, p_fg_finalizado, p_fg_envia_aprovacao, p_ind_aprovacao_decisao, p_fg_desenvolvimento, p_cd_projeto_solicitacao, NULL);
  DELETE t FROM tmp_projeto_solicitacao t JOIN tb_projeto_solicitacao s ON s.cd_projeto_solicitacao = t.cd_projeto_solicitacao
   WHERE p_fg_prioridade_normal IS NOT NULL AND NOT (s.fg_prioridade_normal <=> p_fg_prioridade_normal);
  SELECT s.* FROM vw_projeto_solicitacao s JOIN tmp_projeto_solicitacao t ON t.cd_projeto_solicitacao = s.cd_projeto_solicitacao
   ORDER BY s.cd_projeto_solicitacao DESC LIMIT v_inicio, v_tamanho;
  SELECT CAST(COUNT(*) AS INT) AS nr_total FROM tmp_projeto_solicitacao;
END$$

-- pr_empresa_galrarix_projeto_solicitacao_desenvolvimento_seleciona_paginada (a name over 64 characters: see SqlHelper.NomeProcedure)
CREATE OR REPLACE PROCEDURE pr_empresa_galrarix_projeto_solicitacao_desenvolvimento_8387a450(IN p_cd_cliente INT, IN p_cd_executivo_conta INT,
  IN p_dt_entrada DATETIME, IN p_dt_submissao DATETIME, IN p_ind_tipo_solicitacao INT, IN p_ind_tipo_modelo INT,
  IN p_fg_finalizado TINYINT(1), IN p_fg_envia_aprovacao TINYINT(1), IN p_ind_aprovacao_decisao INT, IN p_fg_desenvolvimento INT,
  IN p_fg_prioridade_normal TINYINT(1), IN p_cd_projeto_solicitacao VARCHAR(50), IN p_page INT, IN p_pagesize INT, IN p_sort VARCHAR(100))
BEGIN
  CALL pr_empresa_solicitacao_desenvolvimento_pagina(p_cd_cliente, p_cd_executivo_conta, p_dt_entrada, p_dt_submissao,
    p_ind_tipo_solicitacao, p_ind_tipo_modelo, p_fg_finalizado, p_fg_envia_aprovacao, p_ind_aprovacao_decisao, p_fg_desenvolvimento,
    p_fg_prioridade_normal, p_cd_projeto_solicitacao, p_page, p_pagesize, p_sort);
END$$

-- pr_empresa_solvatec_projeto_solicitacao_desenvolvimento_seleciona_paginada (a name over 64 characters: see SqlHelper.NomeProcedure)
CREATE OR REPLACE PROCEDURE pr_empresa_solvatec_projeto_solicitacao_desenvolvimento_68b8d1ac(IN p_cd_cliente INT, IN p_cd_executivo_conta INT,
  IN p_dt_entrada DATETIME, IN p_dt_submissao DATETIME, IN p_ind_tipo_solicitacao INT, IN p_ind_tipo_modelo INT,
  IN p_fg_finalizado TINYINT(1), IN p_fg_envia_aprovacao TINYINT(1), IN p_ind_aprovacao_decisao INT, IN p_fg_desenvolvimento INT,
  IN p_fg_prioridade_normal TINYINT(1), IN p_cd_projeto_solicitacao VARCHAR(50), IN p_page INT, IN p_pagesize INT, IN p_sort VARCHAR(100))
BEGIN
  CALL pr_empresa_solicitacao_desenvolvimento_pagina(p_cd_cliente, p_cd_executivo_conta, p_dt_entrada, p_dt_submissao,
    p_ind_tipo_solicitacao, p_ind_tipo_modelo, p_fg_finalizado, p_fg_envia_aprovacao, p_ind_aprovacao_decisao, p_fg_desenvolvimento,
    p_fg_prioridade_normal, p_cd_projeto_solicitacao, p_page, p_pagesize, p_sort);
END$$

-- Empresas.Solvatec.clsSolicitacaoProjetoBriefing.Carregar(briefing, product code): the briefing given, or the one
-- whose product (its own code or its development's product code) is the code given.
CREATE OR REPLACE PROCEDURE pr_empresa_solvatec_projeto_solicitacao_briefing_seleciona(IN p_cd_projeto_solicitacao_briefing INT,
  IN p_nr_codigo_produto VARCHAR(50))
BEGIN
  SELECT x.* FROM (
    SELECT b.*, (SELECT p.nr_codigo_produto FROM tb_projeto_desenvolvimento d JOIN tb_produto p ON p.cd_projeto_desenvolvimento = d.cd_projeto_desenvolvimento
                  WHERE d.cd_projeto_solicitacao_briefing = b.cd_projeto_solicitacao_briefing
                  ORDER BY d.fg_selecionado DESC, d.cd_projeto_desenvolvimento LIMIT 1) AS nr_codigo_produto_desenvolvimento
      FROM vw_projeto_solicitacao_briefing b
     WHERE p_cd_projeto_solicitacao_briefing IS NULL OR b.cd_projeto_solicitacao_briefing = p_cd_projeto_solicitacao_briefing) x
   WHERE p_nr_codigo_produto IS NULL OR x.nr_codigo_produto = p_nr_codigo_produto OR x.nr_codigo_produto_desenvolvimento = p_nr_codigo_produto
   ORDER BY x.cd_projeto_solicitacao_briefing;
END$$

-- AtualizaBriefing: the product code the briefing became.
CREATE OR REPLACE PROCEDURE pr_empresa_solvatec_projeto_solicitacao_briefing_atualiza(IN p_cd_projeto_solicitacao_briefing INT,
  IN p_nr_codigo_produto VARCHAR(50))
BEGIN
  UPDATE tb_projeto_solicitacao_briefing SET nr_codigo_produto = p_nr_codigo_produto
   WHERE cd_projeto_solicitacao_briefing = p_cd_projeto_solicitacao_briefing;
END$$

-- ===================================================================== project development and formulas

-- Empresas.Solvatec (the Segmento.Tinta classes with the company's names): the Tinta procedures (projeto.sql).
CREATE OR REPLACE PROCEDURE pr_empresa_solvatec_projeto_desenvolvimento_inclui(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  CALL pr_segmento_tinta_projeto_desenvolvimento_inclui(p_xml, p_cd_usuario);
END$$

CREATE OR REPLACE PROCEDURE pr_empresa_solvatec_projeto_desenvolvimento_altera(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  CALL pr_segmento_tinta_projeto_desenvolvimento_altera(p_xml, p_cd_usuario);
END$$

CREATE OR REPLACE PROCEDURE pr_empresa_solvatec_projeto_desenvolvimento_seleciona(IN p_cd_projeto_solicitacao INT,
  IN p_cd_projeto_solicitacao_briefing INT, IN p_cd_projeto_desenvolvimento INT)
BEGIN
  CALL pr_segmento_tinta_projeto_desenvolvimento_seleciona(p_cd_projeto_solicitacao, p_cd_projeto_solicitacao_briefing, p_cd_projeto_desenvolvimento);
END$$

-- pr_empresa_solvatec_projeto_desenvolvimento_ingrediente_seleciona (a name over 64 characters: see SqlHelper.NomeProcedure)
CREATE OR REPLACE PROCEDURE pr_empresa_solvatec_projeto_desenvolvimento_ingrediente_fb334827(IN p_cd_projeto_desenvolvimento INT,
  IN p_cd_materia_prima INT)
BEGIN
  CALL pr_segmento_tinta_projeto_desenvolvimento_ingrediente_seleciona(p_cd_projeto_desenvolvimento, p_cd_materia_prima);
END$$

-- Empresas.Talbevex.clsDesenvolvimentoProjeto (xml/dado_projeto_desenvolvimento): the development's header, its
-- costing in tb_empresa_talbevex_projeto_desenvolvimento and its lists (each replaced by the one sent).
CREATE OR REPLACE PROCEDURE pr_empresa_talbevex_projeto_desenvolvimento_grava(IN p_xml LONGTEXT, IN p_cd_usuario INT, INOUT p_cd INT)
BEGIN
  DECLARE v_raiz VARCHAR(40) DEFAULT '/xml/dado_projeto_desenvolvimento';
  DECLARE v_lista VARCHAR(30);
  DECLARE v_listas VARCHAR(300) DEFAULT 'materiais_modelagem,materiais_formagem,materiais_tapecaria,materiais_finalizacao,materiais_embalagem,operacoes_tapecaria,operacoes_formagem,dado_qualidade_item';
  DECLARE i, n, k, v_linha INT;
  CALL pr_projeto_desenvolvimento_grava(p_xml, v_raiz, p_cd_usuario, p_cd);
  INSERT IGNORE INTO tb_empresa_talbevex_projeto_desenvolvimento (cd_projeto_desenvolvimento) VALUES (p_cd);
  CALL pr_xml_linha_grava(p_xml, v_raiz, 'tb_empresa_talbevex_projeto_desenvolvimento', 'cd_projeto_desenvolvimento', p_cd);
  DELETE FROM tb_empresa_talbevex_projeto_desenvolvimento_item WHERE cd_projeto_desenvolvimento = p_cd;
  SET k = 1;
  WHILE k <= 8 DO
    SET v_lista = SUBSTRING_INDEX(SUBSTRING_INDEX(v_listas, ',', k), ',', -1);
    SET n = IFNULL(fn_xml_valor(p_xml, CONCAT('count(', v_raiz, '/', v_lista, ')')), 0);
    SET i = 1;
    WHILE i <= n DO
      INSERT INTO tb_empresa_talbevex_projeto_desenvolvimento_item (cd_projeto_desenvolvimento, ds_lista) VALUES (p_cd, v_lista);
      SET v_linha = LAST_INSERT_ID();
      CALL pr_xml_linha_grava(p_xml, CONCAT(v_raiz, '/', v_lista, '[', i, ']'), 'tb_empresa_talbevex_projeto_desenvolvimento_item',
        'id_linha', v_linha);
      UPDATE tb_empresa_talbevex_projeto_desenvolvimento_item SET cd_projeto_desenvolvimento = p_cd WHERE id_linha = v_linha;
      SET i = i + 1;
    END WHILE;
    SET k = k + 1;
  END WHILE;
END$$

-- Alterar: the development whose code the document carries.
CREATE OR REPLACE PROCEDURE pr_empresa_talbevex_projeto_desenvolvimento_altera(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE v_cd INT DEFAULT fn_xml_valor(p_xml, '/xml/dado_projeto_desenvolvimento/@cd_projeto_desenvolvimento');
  CALL pr_empresa_talbevex_projeto_desenvolvimento_grava(p_xml, p_cd_usuario, v_cd);
END$$

-- Carregar(request, development): the development given (or the request's first): Table: the header with its costing;
-- Table1-Table5: modelling, forming, upholstery, finishing and packaging materials; Table6-Table7: upholstery and
-- forming operations; Table8: quality items.
CREATE OR REPLACE PROCEDURE pr_empresa_talbevex_projeto_desenvolvimento_seleciona(IN p_cd_projeto_solicitacao INT,
  IN p_cd_projeto_desenvolvimento INT)
BEGIN
  DECLARE v_cd INT DEFAULT IFNULL(p_cd_projeto_desenvolvimento, (SELECT MIN(d.cd_projeto_desenvolvimento) FROM tb_projeto_desenvolvimento d
                                                                  WHERE d.cd_projeto_solicitacao = p_cd_projeto_solicitacao));
  SELECT d.cd_projeto_desenvolvimento, d.cd_projeto_solicitacao, d.fg_finalizado, d.fg_selecionado, d.nr_molde, t.nr_codigo_produto_cliente,
         t.vlr_final_unitario, t.vlr_custo_desenvolvimento, t.vlr_custo_molde, t.vlr_custo_formagem_material, t.vlr_custo_formagem_mo,
         t.vlr_custo_finalizacao, t.vlr_custo_tapecaria, t.vlr_custo_acabamento_mo, t.vlr_custo_total, t.vlr_overhead, t.vlr_margem,
         t.vlr_impostos, t.vlr_adicional_comercial, t.nr_desenvolvimento_qtde_prevista, t.nr_desenvolvimento_qtde_horas,
         t.nr_desenvolvimento_qtde_viagens, t.vlr_desenvolvimento_viagem, t.vlr_desenvolvimento_custo, t.nr_modelagem_qtde_mo,
         t.cd_formagem_maquina_eva, t.nr_formagem_qtde_pecas_forma, t.nr_formagem_qtde_hora_eva, t.nr_formagem_qtde_hora_producao,
         t.nr_embalagem_quantidade_itens, t.nr_embalagem_quantidade_embalagem, t.vlr_custo_frete, t.vlr_embalagem_finalizacao_unitario,
         t.ds_observacoes, t.ds_produto, t.cd_ncm, t.cd_icms_origem_mercadoria, t.cd_unidade_medida, t.nr_codigo_produto, t.produto_existente,
         t.cd_cliente, t.fg_molde_amortizado, t.ds_observacao_embalagem, t.cd_tapecaria_maquina, t.nr_tapecaria_qtde_hora,
         t.nr_tapecaria_custo_costura, t.ind_status, t.fg_atender_especificacao, t.fg_disponibilidade_maquina, t.fg_equipamentos_adequados,
         t.fg_requisitos_estatutarios, t.fg_requisitos_necessarios
    FROM tb_projeto_desenvolvimento d
    LEFT JOIN tb_empresa_talbevex_projeto_desenvolvimento t ON t.cd_projeto_desenvolvimento = d.cd_projeto_desenvolvimento
   WHERE d.cd_projeto_desenvolvimento = v_cd;
  SELECT i.cd_projeto_desenvolvimento, i.cd_materia_prima, mp.nr_codigo_materia_prima, mp.ds_materia_prima, IFNULL(i.nr_quantidade, 0) AS nr_quantidade,
         IFNULL(i.vlr_total, 0) AS vlr_total
    FROM tb_empresa_talbevex_projeto_desenvolvimento_item i LEFT JOIN tb_materia_prima mp ON mp.cd_materia_prima = i.cd_materia_prima
   WHERE i.cd_projeto_desenvolvimento = v_cd AND i.ds_lista = 'materiais_modelagem' ORDER BY i.id_linha;
  SELECT i.cd_projeto_desenvolvimento, i.cd_materia_prima, mp.nr_codigo_materia_prima, mp.ds_materia_prima, IFNULL(i.nr_comprimento, 0) AS nr_comprimento,
         IFNULL(i.nr_largura, 0) AS nr_largura, IFNULL(i.nr_espessura, 0) AS nr_espessura, i.fg_cola, IFNULL(i.vlr_cola, 0) AS vlr_cola,
         IFNULL(i.nr_peso, 0) AS nr_peso, IFNULL(i.vlr_total, 0) AS vlr_total
    FROM tb_empresa_talbevex_projeto_desenvolvimento_item i LEFT JOIN tb_materia_prima mp ON mp.cd_materia_prima = i.cd_materia_prima
   WHERE i.cd_projeto_desenvolvimento = v_cd AND i.ds_lista = 'materiais_formagem' ORDER BY i.id_linha;
  SELECT i.cd_projeto_desenvolvimento, i.cd_materia_prima, mp.nr_codigo_materia_prima, mp.ds_materia_prima, IFNULL(i.nr_quantidade, 0) AS nr_quantidade,
         IFNULL(i.vlr_total, 0) AS vlr_total
    FROM tb_empresa_talbevex_projeto_desenvolvimento_item i LEFT JOIN tb_materia_prima mp ON mp.cd_materia_prima = i.cd_materia_prima
   WHERE i.cd_projeto_desenvolvimento = v_cd AND i.ds_lista = 'materiais_tapecaria' ORDER BY i.id_linha;
  SELECT i.cd_projeto_desenvolvimento, i.cd_materia_prima, mp.nr_codigo_materia_prima, mp.ds_materia_prima, IFNULL(i.nr_quantidade, 0) AS nr_quantidade,
         IFNULL(i.vlr_total, 0) AS vlr_total
    FROM tb_empresa_talbevex_projeto_desenvolvimento_item i LEFT JOIN tb_materia_prima mp ON mp.cd_materia_prima = i.cd_materia_prima
   WHERE i.cd_projeto_desenvolvimento = v_cd AND i.ds_lista = 'materiais_finalizacao' ORDER BY i.id_linha;
  SELECT i.cd_projeto_desenvolvimento, i.cd_materia_prima, mp.nr_codigo_materia_prima, mp.ds_materia_prima, IFNULL(i.nr_quantidade, 0) AS nr_quantidade,
         IFNULL(i.vlr_total, 0) AS vlr_total, i.fg_plano
    FROM tb_empresa_talbevex_projeto_desenvolvimento_item i LEFT JOIN tb_materia_prima mp ON mp.cd_materia_prima = i.cd_materia_prima
   WHERE i.cd_projeto_desenvolvimento = v_cd AND i.ds_lista = 'materiais_embalagem' ORDER BY i.id_linha;
  SELECT i.cd_projeto_desenvolvimento, i.cd_segmento_usinagem_maquina, mq.ds_nome AS ds_maquina, IFNULL(i.nr_quantidade, 0) AS nr_quantidade,
         IFNULL(i.vlr_total, 0) AS vlr_total, i.ds_caracteristicas_criticas
    FROM tb_empresa_talbevex_projeto_desenvolvimento_item i
    LEFT JOIN tb_segmento_usinagem_maquina mq ON mq.cd_segmento_usinagem_maquina = i.cd_segmento_usinagem_maquina
   WHERE i.cd_projeto_desenvolvimento = v_cd AND i.ds_lista = 'operacoes_tapecaria' ORDER BY i.id_linha;
  SELECT i.cd_projeto_desenvolvimento, i.cd_segmento_usinagem_maquina, mq.ds_nome AS ds_maquina, IFNULL(i.nr_quantidade, 0) AS nr_quantidade,
         IFNULL(i.vlr_total, 0) AS vlr_total, i.ds_caracteristicas_criticas
    FROM tb_empresa_talbevex_projeto_desenvolvimento_item i
    LEFT JOIN tb_segmento_usinagem_maquina mq ON mq.cd_segmento_usinagem_maquina = i.cd_segmento_usinagem_maquina
   WHERE i.cd_projeto_desenvolvimento = v_cd AND i.ds_lista = 'operacoes_formagem' ORDER BY i.id_linha;
  SELECT i.cd_projeto_desenvolvimento, i.cd_qualidade, IFNULL(i.nr_ordem, 0) AS nr_ordem, i.ds_caracteristica, i.ds_metodo, i.ds_especificacao,
         i.ds_caracteristica_utilizada, i.ds_especificacao_utilizada, i.ds_resultado
    FROM tb_empresa_talbevex_projeto_desenvolvimento_item i
   WHERE i.cd_projeto_desenvolvimento = v_cd AND i.ds_lista = 'dado_qualidade_item' ORDER BY i.nr_ordem, i.id_linha;
END$$

-- ===================================================================== price tables

-- Empresas.QuasaZa.clsTabelaPreco: the customer's price table (the base price table's rows of the customer).
CREATE OR REPLACE PROCEDURE pr_empresa_QuasaZa_tabela_preco_seleciona(IN p_cd_cliente INT)
BEGIN
  CALL pr_tabela_preco_seleciona(p_cd_cliente, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL);
END$$

-- Atualiza(customer, xml/tabela_preco/item rows, user): a row without a price takes the product out of the table.
CREATE OR REPLACE PROCEDURE pr_empresa_QuasaZa_tabela_atualiza(IN p_cd_cliente INT, IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  CALL pr_tabela_preco_atualiza(p_cd_cliente, NULL, NULL, NULL, p_xml, p_cd_usuario, NULL, NULL, NULL);
END$$

-- Empresas.Solvatec.clsTabelaPreco.Carregar(customer, current): the customer's table with how each price is made up;
-- with current 0, every active product beside it (those not in the table with empty values).
CREATE OR REPLACE PROCEDURE pr_empresa_solvatec_tabela_preco_seleciona(IN p_cd_cliente INT, IN p_fg_atual INT)
BEGIN
  SELECT p.cd_produto, p.nr_codigo_produto, IFNULL(t.ds_produto, p.ds_produto) AS ds_produto, t.vlr_perda, t.vlr_embalagem, t.vlr_fator,
         t.vlr_encargos, t.vlr_dolar, t.vlr_icms, t.vlr_pc, t.vlr_preco_atual, t.vlr_preco_anterior, t.ds_observacao, t.dt_alteracao
    FROM tb_produto p
    LEFT JOIN tb_empresa_solvatec_tabela_preco t ON t.cd_produto = p.cd_produto AND t.cd_cliente <=> p_cd_cliente
   WHERE (IFNULL(p_fg_atual, 1) = 1 AND t.id_linha IS NOT NULL) OR (p_fg_atual = 0 AND (t.id_linha IS NOT NULL OR IFNULL(p.fg_ativo, 1) = 1))
   ORDER BY p.ds_produto;
END$$

-- Atualiza(customer, xml/tabela_preco/item rows, user): each product's row takes the one sent; a changed current price
-- keeps the former one as the previous price.
CREATE OR REPLACE PROCEDURE pr_empresa_solvatec_tabela_atualiza(IN p_cd_cliente INT, IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE i INT DEFAULT 1;
  DECLARE n INT DEFAULT IFNULL(fn_xml_valor(p_xml, 'count(/xml/tabela_preco/item)'), 0);
  DECLARE v_item VARCHAR(60);
  DECLARE v_cd INT;
  DECLARE v_anterior DECIMAL(18,4);
  WHILE i <= n DO
    SET v_item = CONCAT('/xml/tabela_preco/item[', i, ']');
    SET v_cd = (SELECT t.id_linha FROM tb_empresa_solvatec_tabela_preco t
                 WHERE t.cd_produto = fn_xml_valor(p_xml, CONCAT(v_item, '/@cd_produto')) AND t.cd_cliente <=> p_cd_cliente LIMIT 1);
    IF v_cd IS NULL THEN
      INSERT INTO tb_empresa_solvatec_tabela_preco (cd_cliente, cd_produto) VALUES (p_cd_cliente, fn_xml_valor(p_xml, CONCAT(v_item, '/@cd_produto')));
      SET v_cd = LAST_INSERT_ID();
    END IF;
    SET v_anterior = (SELECT t.vlr_preco_atual FROM tb_empresa_solvatec_tabela_preco t WHERE t.id_linha = v_cd);
    CALL pr_xml_linha_grava(p_xml, v_item, 'tb_empresa_solvatec_tabela_preco', 'id_linha', v_cd);
    UPDATE tb_empresa_solvatec_tabela_preco t
       SET t.vlr_preco_anterior = IF(fn_xml_valor(p_xml, CONCAT(v_item, '/@vlr_preco_anterior')) IS NULL AND NOT (t.vlr_preco_atual <=> v_anterior),
                                     v_anterior, t.vlr_preco_anterior),
           t.cd_cliente = p_cd_cliente, t.cd_usuario_alteracao = p_cd_usuario, t.dt_alteracao = NOW()
     WHERE t.id_linha = v_cd;
    SET i = i + 1;
  END WHILE;
END$$

-- ===================================================================== report data

-- A sales order for print: Table: the order with its customer, address, executive and billing condition; Table1: its
-- items; Table2: the user printing it.
CREATE OR REPLACE PROCEDURE pr_segmento2_relatorio_pedido_venda(IN p_cd_pedido_venda INT, IN p_cd_usuario INT)
BEGIN
  SELECT pv.cd_pedido_venda, pv.dt_inclusao, pv.nr_ordem_compra, pv.dt_entrega, pv.cd_orcamento, pv.cd_cliente, c.ds_razao_social, c.ds_nome_fantasia,
         c.nr_cnpj, c.nr_inscricao_estadual, e.ds_endereco, e.nr_numero, e.ds_complemento, e.ds_bairro, e.ds_cidade, e.ds_uf, e.nr_cep,
         pv.cd_executivo_conta, pe.ds_nome AS ds_nome_executivo_conta, pv.cd_condicao_faturamento, cf.ds_condicao_faturamento,
         pv.ind_frete, pv.vlr_frete, pv.vlr_total, pv.ds_obs_comerciais
    FROM tb_pedido_venda pv
    LEFT JOIN tb_cliente c ON c.cd_cliente = pv.cd_cliente
    LEFT JOIN tb_endereco e ON e.cd_endereco = IFNULL(pv.cd_endereco_entrega, pv.cd_endereco_cliente)
    LEFT JOIN tb_usuario u ON u.cd_usuario = pv.cd_executivo_conta LEFT JOIN tb_pessoa pe ON pe.cd_pessoa = u.cd_pessoa
    LEFT JOIN tb_condicao_faturamento cf ON cf.cd_condicao_faturamento = pv.cd_condicao_faturamento
   WHERE pv.cd_pedido_venda = p_cd_pedido_venda;
  SELECT i.cd_pedido_venda_produto, i.cd_produto, p.nr_codigo_produto, p.ds_produto, p.ds_codigo_barra, i.nr_quantidade, i.vlr_unitario,
         i.vlr_produto, i.nr_perc_desconto, i.nr_ipi, i.nr_icms, i.nr_lote
    FROM tb_pedido_venda_produto i LEFT JOIN tb_produto p ON p.cd_produto = i.cd_produto
   WHERE i.cd_pedido_venda = p_cd_pedido_venda ORDER BY i.cd_pedido_venda_produto;
  SELECT u.cd_usuario, pe.ds_nome, u.ds_email FROM tb_usuario u LEFT JOIN tb_pessoa pe ON pe.cd_pessoa = u.cd_pessoa
   WHERE u.cd_usuario = p_cd_usuario;
END$$

-- A quote for print, in the same three tables (Table1 its products).
CREATE OR REPLACE PROCEDURE pr_segmento2_relatorio_orcamento(IN p_cd_orcamento INT, IN p_cd_usuario INT)
BEGIN
  SELECT o.cd_orcamento, o.dt_inclusao, o.nr_versao, o.nr_orcamento, o.dt_entrega, o.ds_prazo_enrega, o.nr_validade, o.cd_cliente,
         c.ds_razao_social, c.ds_nome_fantasia, c.nr_cnpj, e.ds_endereco, e.nr_numero, e.ds_bairro, e.ds_cidade, e.ds_uf, e.nr_cep,
         o.cd_executivo_conta, pe.ds_nome AS ds_nome_executivo_conta, o.cd_condicao_faturamento, cf.ds_condicao_faturamento, o.ind_frete,
         o.vlr_total, o.ds_obs_comerciais, o.ds_observacoes
    FROM tb_orcamento o
    LEFT JOIN tb_cliente c ON c.cd_cliente = o.cd_cliente
    LEFT JOIN tb_endereco e ON e.cd_endereco = o.cd_endereco_cliente
    LEFT JOIN tb_usuario u ON u.cd_usuario = o.cd_executivo_conta LEFT JOIN tb_pessoa pe ON pe.cd_pessoa = u.cd_pessoa
    LEFT JOIN tb_condicao_faturamento cf ON cf.cd_condicao_faturamento = o.cd_condicao_faturamento
   WHERE o.cd_orcamento = p_cd_orcamento;
  SELECT i.id_linha, i.cd_produto, p.nr_codigo_produto, p.ds_produto, i.nr_quantidade, i.vlr_unitario, i.vlr_produto, i.nr_perc_desconto,
         i.nr_ipi, i.dt_previsao_entrega, i.fg_aprovado, i.ds_descricao_adicional
    FROM tb_orcamento_produto i LEFT JOIN tb_produto p ON p.cd_produto = i.cd_produto
   WHERE i.cd_orcamento = p_cd_orcamento ORDER BY IFNULL(i.nr_sequencia_digitacao, i.id_linha), i.id_linha;
  SELECT u.cd_usuario, pe.ds_nome, u.ds_email FROM tb_usuario u LEFT JOIN tb_pessoa pe ON pe.cd_pessoa = u.cd_pessoa
   WHERE u.cd_usuario = p_cd_usuario;
END$$

-- Segmento.Bebida.clsRelatorios.EmitePedidoVenda.
CREATE OR REPLACE PROCEDURE pr_segmento_bebida_relatorio_pedido_Venda_detalhe(IN p_cd_pedido_venda INT, IN p_cd_usuario INT)
BEGIN
  CALL pr_segmento2_relatorio_pedido_venda(p_cd_pedido_venda, p_cd_usuario);
END$$

-- Segmento.Bebida and Segmento.Tinta clsRelatorios.EmitePedidoCompra(Bebida): the sales order as the customer's
-- purchase order.
CREATE OR REPLACE PROCEDURE pr_segmento_bebida_relatorio_pedido_compra_detalhe(IN p_cd_pedido_venda INT, IN p_cd_usuario INT)
BEGIN
  CALL pr_segmento2_relatorio_pedido_venda(p_cd_pedido_venda, p_cd_usuario);
END$$

-- Segmento.Distribuicao.clsRelatorios.EmitePedidoCompra: the same.
CREATE OR REPLACE PROCEDURE pr_segmento_Distribuicao_relatorio_pedido_compra_detalhe(IN p_cd_pedido_venda INT, IN p_cd_usuario INT)
BEGIN
  CALL pr_segmento2_relatorio_pedido_venda(p_cd_pedido_venda, p_cd_usuario);
END$$

-- Segmento.Bebida.clsRelatorios.EmiteOrcamento and EmitePedidoOrcamentoCotacao (the quote as a price quotation).
CREATE OR REPLACE PROCEDURE pr_segmento_bebida_relatorio_orcamento_detalhe(IN p_cd_orcamento INT, IN p_cd_usuario INT)
BEGIN
  CALL pr_segmento2_relatorio_orcamento(p_cd_orcamento, p_cd_usuario);
END$$

CREATE OR REPLACE PROCEDURE pr_relatorio_pedido_orcamento_cotacao_detalhe(IN p_cd_orcamento INT, IN p_cd_usuario INT)
BEGIN
  CALL pr_segmento2_relatorio_orcamento(p_cd_orcamento, p_cd_usuario);
END$$

-- EmitePedidoOrcamento: the quote as an order form: its three tables, then (Table3) the sales orders made from it.
CREATE OR REPLACE PROCEDURE pr_segmento_bebida_relatorio_pedido_orcamento_detalhe(IN p_cd_orcamento INT, IN p_cd_usuario INT)
BEGIN
  CALL pr_segmento2_relatorio_orcamento(p_cd_orcamento, p_cd_usuario);
  SELECT pv.cd_pedido_venda, pv.dt_inclusao, pv.dt_entrega, pv.ind_status_pedido_venda, pv.vlr_total
    FROM tb_pedido_venda pv WHERE pv.cd_orcamento = p_cd_orcamento ORDER BY pv.cd_pedido_venda;
END$$

-- Segmento.Bebida.clsRelatorios.PesquisarRelatorioExpedicao: the sales orders to ship (order, customer, entry day
-- from and to, printed flag, product), page size, page number and sort (as sent), with their items' quantities and
-- what their exits have shipped. Table: the page; Table1: the total.
CREATE OR REPLACE PROCEDURE pr_relatorio_expedicao_seleciona_paginada(IN p_cd_pedido_venda INT, IN p_cd_cliente INT, IN p_dt_inicial DATETIME,
  IN p_dt_final DATETIME, IN p_fg_impresso TINYINT(1), IN p_cd_produto INT, IN p_pagesize INT, IN p_page INT, IN p_sort VARCHAR(100))
BEGIN
  DECLARE v_tamanho INT DEFAULT IFNULL(NULLIF(p_pagesize, 0), 1000000);
  DECLARE v_inicio INT DEFAULT (GREATEST(IFNULL(p_page, 1), 1) - 1) * v_tamanho;
  DROP TEMPORARY TABLE IF EXISTS tmp_expedicao;
  CREATE TEMPORARY TABLE tmp_expedicao AS
  SELECT pv.cd_pedido_venda FROM tb_pedido_venda pv
   WHERE (p_cd_pedido_venda IS NULL OR pv.cd_pedido_venda = p_cd_pedido_venda)
     AND (p_cd_cliente IS NULL OR pv.cd_cliente = p_cd_cliente)
     AND (p_dt_inicial IS NULL OR pv.dt_inclusao >= p_dt_inicial)
     AND (p_dt_final IS NULL OR pv.dt_inclusao < p_dt_final + INTERVAL 1 DAY)
     AND (p_fg_impresso IS NULL OR IFNULL(pv.fg_impresso, 0) = p_fg_impresso)
     AND (p_cd_produto IS NULL OR EXISTS (SELECT 1 FROM tb_pedido_venda_produto i WHERE i.cd_pedido_venda = pv.cd_pedido_venda
          AND i.cd_produto = p_cd_produto));
  SELECT pv.cd_pedido_venda, pv.dt_inclusao, pv.dt_entrega, pv.cd_cliente, c.ds_razao_social, pv.fg_impresso, pv.vlr_total,
         CAST((SELECT IFNULL(SUM(i.nr_quantidade), 0) FROM tb_pedido_venda_produto i WHERE i.cd_pedido_venda = pv.cd_pedido_venda) AS DECIMAL(18,4)) AS nr_quantidade,
         CAST((SELECT IFNULL(SUM(m.nr_quantidade), 0) FROM tb_estoque_movimentacao m WHERE m.cd_pedido_venda = pv.cd_pedido_venda
                 AND m.ind_movimentacao = 1) AS DECIMAL(18,4)) AS nr_quantidade_expedida
    FROM tb_pedido_venda pv JOIN tmp_expedicao t ON t.cd_pedido_venda = pv.cd_pedido_venda
    LEFT JOIN tb_cliente c ON c.cd_cliente = pv.cd_cliente
   ORDER BY pv.cd_pedido_venda DESC LIMIT v_inicio, v_tamanho;
  SELECT CAST(COUNT(*) AS INT) AS nr_total FROM tmp_expedicao;
END$$

-- Segmento.Cosmetico.clsRelatorios.PesquisarCompraMateriaPrima: the raw materials bought (purchase orders' raw-material lines):
-- product type, olfactory description and product category (of the raw material), situation (1 received, 0 open),
-- supplier, purchase day from and to, expected delivery day from and to, raw material code, product code (the
-- class's own eleven values).
CREATE OR REPLACE PROCEDURE pr_relatorio_compra_materia_prima_seleciona(IN p_cd_tipo_produto INT, IN p_cd_descricao_olfativa INT,
  IN p_cd_categoria_produto INT, IN p_fg_situacao TINYINT(1), IN p_cd_fornecedor INT, IN p_dt_compra_inicial DATETIME,
  IN p_dt_compra_final DATETIME, IN p_dt_previsao_inicial DATETIME, IN p_dt_previsao_final DATETIME,
  IN p_nr_codigo_materia_prima VARCHAR(50), IN p_nr_codigo_produto VARCHAR(50))
BEGIN
  SELECT pc.cd_pedido_compra, pc.dt_pedido_compra, pc.cd_fornecedor, f.ds_razao_social AS ds_fornecedor, i.cd_materia_prima,
         mp.nr_codigo_materia_prima, mp.ds_materia_prima, i.nr_quantidade, i.nr_quantidade_recebida, i.vlr_materia_prima_dolar AS vlr_unitario,
         IFNULL(i.dt_previsao_entrega, pc.dt_previsao_entrega) AS dt_previsao_entrega, pc.dt_recebimento
    FROM tb_pedido_compra pc
    JOIN tb_pedido_compra_materia_prima i ON i.cd_pedido_compra = pc.cd_pedido_compra
    JOIN tb_materia_prima mp ON mp.cd_materia_prima = i.cd_materia_prima
    LEFT JOIN tb_fornecedor f ON f.cd_fornecedor = pc.cd_fornecedor
   WHERE (p_cd_tipo_produto IS NULL OR EXISTS (SELECT 1 FROM tb_materia_prima_tipo x WHERE x.cd_materia_prima = mp.cd_materia_prima
          AND x.cd_tipo_produto = p_cd_tipo_produto))
     AND (p_cd_descricao_olfativa IS NULL OR mp.cd_descricao_olfativa = p_cd_descricao_olfativa)
     AND (p_cd_categoria_produto IS NULL OR EXISTS (SELECT 1 FROM tb_materia_prima_categoria x WHERE x.cd_materia_prima = mp.cd_materia_prima
          AND x.cd_categoria_produto = p_cd_categoria_produto))
     AND (p_fg_situacao IS NULL OR (i.nr_quantidade_recebida >= i.nr_quantidade) = p_fg_situacao)
     AND (p_cd_fornecedor IS NULL OR pc.cd_fornecedor = p_cd_fornecedor)
     AND (p_dt_compra_inicial IS NULL OR pc.dt_pedido_compra >= p_dt_compra_inicial)
     AND (p_dt_compra_final IS NULL OR pc.dt_pedido_compra < p_dt_compra_final + INTERVAL 1 DAY)
     AND (p_dt_previsao_inicial IS NULL OR IFNULL(i.dt_previsao_entrega, pc.dt_previsao_entrega) >= p_dt_previsao_inicial)
     AND (p_dt_previsao_final IS NULL OR IFNULL(i.dt_previsao_entrega, pc.dt_previsao_entrega) < p_dt_previsao_final + INTERVAL 1 DAY)
     AND (p_nr_codigo_materia_prima IS NULL OR mp.nr_codigo_materia_prima = p_nr_codigo_materia_prima)
     AND (p_nr_codigo_produto IS NULL OR EXISTS (SELECT 1 FROM tb_produto p JOIN tb_projeto_desenvolvimento_ingrediente di
          ON di.cd_projeto_desenvolvimento = p.cd_projeto_desenvolvimento
          WHERE p.nr_codigo_produto = p_nr_codigo_produto AND di.cd_materia_prima = mp.cd_materia_prima))
   ORDER BY pc.dt_pedido_compra, pc.cd_pedido_compra, i.id_linha;
END$$

-- Segmento.Cosmetico.clsRelatorios.PesquisarFolhaEntrega: the order's delivery sheet: Table: the order with its
-- customer, delivery address and carrier; Table1: its items.
CREATE OR REPLACE PROCEDURE pr_relatorio_folha_entrega(IN p_cd_pedido_venda INT)
BEGIN
  SELECT pv.cd_pedido_venda, pv.dt_inclusao, pv.dt_entrega, pv.nr_ordem_compra, pv.cd_cliente, c.ds_razao_social, c.ds_nome_fantasia, c.nr_cnpj,
         e.ds_endereco, e.nr_numero, e.ds_complemento, e.ds_bairro, e.ds_cidade, e.ds_uf, e.nr_cep, pv.cd_transportadora,
         t.ds_razao_social AS ds_razao_social_transportadora, pv.nr_peso_bruto_pedido, pv.vlr_total, pv.ds_instrucoes_embarque
    FROM tb_pedido_venda pv
    LEFT JOIN tb_cliente c ON c.cd_cliente = pv.cd_cliente
    LEFT JOIN tb_endereco e ON e.cd_endereco = IFNULL(pv.cd_endereco_entrega, pv.cd_endereco_cliente)
    LEFT JOIN tb_transportadora t ON t.cd_transportadora = pv.cd_transportadora
   WHERE pv.cd_pedido_venda = p_cd_pedido_venda;
  SELECT i.cd_pedido_venda_produto, i.cd_produto, p.nr_codigo_produto, p.ds_produto, i.nr_quantidade, i.nr_lote, i.nr_peso
    FROM tb_pedido_venda_produto i LEFT JOIN tb_produto p ON p.cd_produto = i.cd_produto
   WHERE i.cd_pedido_venda = p_cd_pedido_venda ORDER BY i.cd_pedido_venda_produto;
END$$

-- pr_segmento_Distribuicao_relatorio_carta_acompanhamento_seleciona (a name over 64 characters: see SqlHelper.NomeProcedure)
-- Segmento.Distribuicao.clsRelatorios.EmiteOrcamento: the request's follow-up letter: Table: the request with the user
-- who issues it; Table1: its briefings with their developments' products and prices.
CREATE OR REPLACE PROCEDURE pr_segmento_Distribuicao_relatorio_carta_acompanhamento_45a7cefc(IN p_cd_projeto_solicitacao INT,
  IN p_cd_usuario INT)
BEGIN
  SELECT s.*, pe.ds_nome AS ds_nome_usuario, u.ds_email AS ds_email_usuario
    FROM vw_projeto_solicitacao s
    LEFT JOIN tb_usuario u ON u.cd_usuario = p_cd_usuario LEFT JOIN tb_pessoa pe ON pe.cd_pessoa = u.cd_pessoa
   WHERE s.cd_projeto_solicitacao = p_cd_projeto_solicitacao;
  SELECT b.cd_projeto_solicitacao_briefing, b.ds_nome_projeto, b.nr_quantidade, b.ds_notas, d.cd_projeto_desenvolvimento, d.fg_selecionado,
         d.vlr_preco_final, p.cd_produto, p.nr_codigo_produto, p.ds_produto, p.vlr_preco_venda
    FROM tb_projeto_solicitacao_briefing b
    LEFT JOIN tb_projeto_desenvolvimento d ON d.cd_projeto_solicitacao_briefing = b.cd_projeto_solicitacao_briefing
    LEFT JOIN tb_produto p ON p.cd_projeto_desenvolvimento = d.cd_projeto_desenvolvimento
   WHERE b.cd_projeto_solicitacao = p_cd_projeto_solicitacao
   ORDER BY b.cd_projeto_solicitacao_briefing, d.cd_projeto_desenvolvimento;
END$$

-- PesquisarProdutoProducaoDetalhe: the production order's items of the product (all, when none is given) and, in
-- Table1, the raw materials each took.
CREATE OR REPLACE PROCEDURE pr_segmento_Distribuicao_relatorio_produto_producao_detalhe(IN p_cd_ordem_producao INT, IN p_cd_produto INT)
BEGIN
  SELECT i.cd_ordem_producao, i.cd_ordem_producao_item, op.dt_pedido, op.cd_pedido_venda, i.cd_produto, p.nr_codigo_produto, p.ds_produto,
         i.nr_lote, i.nr_quantidade, i.nr_quantidade_produzida, i.dt_fabricacao, i.dt_validade, i.fg_finalizado
    FROM tb_ordem_producao_item i
    JOIN tb_ordem_producao op ON op.cd_ordem_producao = i.cd_ordem_producao
    LEFT JOIN tb_produto p ON p.cd_produto = i.cd_produto
   WHERE i.cd_ordem_producao = p_cd_ordem_producao AND (p_cd_produto IS NULL OR i.cd_produto = p_cd_produto)
   ORDER BY i.cd_ordem_producao_item;
  SELECT x.cd_ordem_producao_item, x.cd_materia_prima, mp.nr_codigo_materia_prima, mp.ds_materia_prima, x.nr_quantidade,
         x.nr_perc_materia_prima, x.nr_lote
    FROM tb_ordem_producao_item_materia_prima x
    JOIN tb_ordem_producao_item i ON i.cd_ordem_producao_item = x.cd_ordem_producao_item
    LEFT JOIN tb_materia_prima mp ON mp.cd_materia_prima = x.cd_materia_prima
   WHERE i.cd_ordem_producao = p_cd_ordem_producao AND (p_cd_produto IS NULL OR i.cd_produto = p_cd_produto)
   ORDER BY x.cd_ordem_producao_item, x.id_linha;
END$$

-- PesquisarEstoqueAtual: the balance of each raw material (filter 1) or product (2), or both, with the average unit
-- value of its entries: raw material, product, supplier, type, average value from and to, in stock (1 yes, 2 no),
-- product group and brand, e-commerce stock only (1).
CREATE OR REPLACE PROCEDURE pr_segmento_Distribuicao_relatorio_estoque_atual(IN p_ind_filtro INT, IN p_cd_materia_prima INT,
  IN p_cd_produto INT, IN p_cd_fornecedor INT, IN p_cd_tipo_produto INT, IN p_vlr_unitario_medio DECIMAL(18,4),
  IN p_vlr_unitario_medio_ate DECIMAL(18,4), IN p_fg_estoque INT, IN p_cd_produto_grupo INT, IN p_cd_produto_marca INT,
  IN p_fg_ecommerce INT)
BEGIN
  SELECT x.* FROM (
    SELECT 1 AS ind_tipo, m.cd_materia_prima, CAST(NULL AS INT) AS cd_produto, m.nr_codigo_materia_prima AS nr_codigo,
           m.ds_materia_prima AS ds_descricao, CAST(NULL AS INT) AS cd_produto_grupo, CAST(NULL AS INT) AS cd_produto_marca,
           CAST((SELECT IFNULL(SUM(IF(e.ind_movimentacao = 1, -1, 1) * e.nr_quantidade), 0) FROM tb_estoque_movimentacao e
                  WHERE e.cd_materia_prima = m.cd_materia_prima AND (IFNULL(p_fg_ecommerce, 0) = 0 OR e.fg_ecommerce = 1)) AS DECIMAL(18,4)) AS nr_quantidade_atual,
           CAST((SELECT AVG(e.vlr_valor_unitario) FROM tb_estoque_movimentacao e WHERE e.cd_materia_prima = m.cd_materia_prima
                  AND e.ind_movimentacao = 0 AND e.vlr_valor_unitario IS NOT NULL) AS DECIMAL(18,4)) AS vlr_unitario_medio
      FROM tb_materia_prima m
     WHERE IFNULL(p_ind_filtro, 1) = 1 AND p_cd_produto IS NULL AND p_cd_produto_grupo IS NULL AND p_cd_produto_marca IS NULL
       AND (p_cd_materia_prima IS NULL OR m.cd_materia_prima = p_cd_materia_prima)
       AND (p_cd_fornecedor IS NULL OR EXISTS (SELECT 1 FROM tb_materia_prima_fornecedor f WHERE f.cd_materia_prima = m.cd_materia_prima
            AND f.cd_fornecedor = p_cd_fornecedor))
       AND (p_cd_tipo_produto IS NULL OR EXISTS (SELECT 1 FROM tb_materia_prima_tipo t WHERE t.cd_materia_prima = m.cd_materia_prima
            AND t.cd_tipo_produto = p_cd_tipo_produto))
    UNION ALL
    SELECT 2, NULL, p.cd_produto, p.nr_codigo_produto, p.ds_produto, p.cd_produto_grupo, p.cd_produto_marca,
           CAST((SELECT IFNULL(SUM(IF(e.ind_movimentacao = 1, -1, 1) * e.nr_quantidade), 0) FROM tb_estoque_movimentacao e
                  WHERE e.cd_produto = p.cd_produto AND (IFNULL(p_fg_ecommerce, 0) = 0 OR e.fg_ecommerce = 1)) AS DECIMAL(18,4)),
           CAST((SELECT AVG(e.vlr_valor_unitario) FROM tb_estoque_movimentacao e WHERE e.cd_produto = p.cd_produto
                  AND e.ind_movimentacao = 0 AND e.vlr_valor_unitario IS NOT NULL) AS DECIMAL(18,4))
      FROM tb_produto p
     WHERE IFNULL(p_ind_filtro, 2) = 2 AND p_cd_materia_prima IS NULL AND p_cd_tipo_produto IS NULL
       AND (p_cd_produto IS NULL OR p.cd_produto = p_cd_produto)
       AND (p_cd_fornecedor IS NULL OR EXISTS (SELECT 1 FROM tb_produto_fornecedor f WHERE f.cd_produto = p.cd_produto
            AND f.cd_fornecedor = p_cd_fornecedor))
       AND (p_cd_produto_grupo IS NULL OR p.cd_produto_grupo = p_cd_produto_grupo)
       AND (p_cd_produto_marca IS NULL OR p.cd_produto_marca = p_cd_produto_marca)) x
   WHERE (p_vlr_unitario_medio IS NULL OR x.vlr_unitario_medio >= p_vlr_unitario_medio)
     AND (p_vlr_unitario_medio_ate IS NULL OR x.vlr_unitario_medio <= p_vlr_unitario_medio_ate)
     AND (IFNULL(p_fg_estoque, 0) NOT IN (1, 2) OR (x.nr_quantidade_atual > 0) = (p_fg_estoque = 1))
   ORDER BY x.ind_tipo, x.ds_descricao;
END$$

-- PesquisarControleQualidade: the analyses of the movements (type 0 products, 1 raw materials), lot, purchase order,
-- supplier, sales order, production order, customer, code, analysis day and manufacture day from and to, with the
-- dimensional, hardness and conductivity checks and values.
CREATE OR REPLACE PROCEDURE pr_segmento_Distribuicao_relatorio_controle_qualidade(IN p_ind_tipo INT, IN p_nr_lote VARCHAR(50),
  IN p_cd_pedido_compra INT, IN p_cd_fornecedor INT, IN p_cd_pedido_venda INT, IN p_cd_ordem_producao INT, IN p_cd_cliente INT,
  IN p_nr_codigo VARCHAR(50), IN p_dt_inicial_qualidade DATETIME, IN p_dt_final_qualidade DATETIME, IN p_dt_inicial_producao DATETIME,
  IN p_dt_final_producao DATETIME)
BEGIN
  SELECT q.cd_estoque_movimentacao_qualidade, q.dt_inclusao AS dt_qualidade, q.ind_dimensional_qualidade, q.ind_dureza_qualidade,
         q.ind_condutividade_qualidade, q.ds_observacoes, m.cd_estoque_movimentacao, m.dt_movimentacao, m.nr_lote, m.nr_quantidade,
         m.nr_analise_dureza_minima, m.nr_analise_dureza_maxima, m.nr_analise_dureza_resultado, m.nr_analise_condutividade_minima,
         m.nr_analise_condutividade_maxima, m.nr_analise_condutividade_resultado, m.ds_analise_dimensional_resultado,
         COALESCE(p.nr_codigo_produto, mp.nr_codigo_materia_prima) AS nr_codigo, COALESCE(p.ds_produto, mp.ds_materia_prima) AS ds_descricao
    FROM tb_estoque_movimentacao_qualidade q
    JOIN tb_estoque_movimentacao m ON m.cd_estoque_movimentacao = q.cd_estoque_movimentacao
    LEFT JOIN tb_produto p ON p.cd_produto = m.cd_produto
    LEFT JOIN tb_materia_prima mp ON mp.cd_materia_prima = m.cd_materia_prima
   WHERE (p_ind_tipo IS NULL OR (p_ind_tipo = 1) = (m.cd_materia_prima IS NOT NULL))
     AND (p_nr_lote IS NULL OR m.nr_lote = p_nr_lote)
     AND (p_cd_pedido_compra IS NULL OR m.cd_pedido_compra = p_cd_pedido_compra)
     AND (p_cd_fornecedor IS NULL OR m.cd_fornecedor = p_cd_fornecedor)
     AND (p_cd_pedido_venda IS NULL OR m.cd_pedido_venda = p_cd_pedido_venda)
     AND (p_cd_ordem_producao IS NULL OR m.cd_ordem_producao = p_cd_ordem_producao)
     AND (p_cd_cliente IS NULL OR m.cd_cliente = p_cd_cliente)
     AND (p_nr_codigo IS NULL OR p.nr_codigo_produto = p_nr_codigo OR mp.nr_codigo_materia_prima = p_nr_codigo)
     AND (p_dt_inicial_qualidade IS NULL OR q.dt_inclusao >= p_dt_inicial_qualidade)
     AND (p_dt_final_qualidade IS NULL OR q.dt_inclusao < p_dt_final_qualidade + INTERVAL 1 DAY)
     AND (p_dt_inicial_producao IS NULL OR m.dt_fabricacao >= p_dt_inicial_producao)
     AND (p_dt_final_producao IS NULL OR m.dt_fabricacao < p_dt_final_producao + INTERVAL 1 DAY)
   ORDER BY q.cd_estoque_movimentacao_qualidade;
END$$

DELIMITER ;
