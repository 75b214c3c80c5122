-- Company database procedures of Segmento.Autopeca and Segmento.Usinagem (their billing, clsFaturamento, is in
-- fiscal.sql): quality analysis of stock movements, raw materials and products, project requests and developments,
-- production order items with their structure, processes, operations and outsourcing, product budgets, purchase
-- receipts, and the Usinagem reports. Tables: tabelas.segmento.sql.

DELIMITER $$

-- ===================================================================== project development

-- Segmento.Usinagem.clsDesenvolvimentoProjetoFormula.Excluir
CREATE OR REPLACE PROCEDURE pr_segmento_usinagem_projeto_desenvolvimento_exclui(IN p_cd_projeto_desenvolvimento INT, IN p_cd_usuario INT)
BEGIN
  CALL pr_projeto_desenvolvimento_exclui(p_cd_projeto_desenvolvimento, p_cd_usuario);
END$$

-- ===================================================================== quality control
-- Procedures called with SqlParameter arrays take the parameters' own names.

-- The quality items of one owner (a raw material, a product or a movement's analysis) with the machine's name.
CREATE OR REPLACE PROCEDURE pr_segmento_autopeca_qualidade_item_seleciona(IN p_cd_materia_prima INT, IN p_cd_produto INT,
  IN p_cd_estoque_movimentacao_qualidade INT)
BEGIN
  SELECT q.*, mq.ds_nome AS ds_maquina FROM tb_segmento_autopeca_qualidade_item q
    LEFT JOIN tb_segmento_usinagem_maquina mq ON mq.cd_segmento_usinagem_maquina = q.cd_segmento_usinagem_maquina
   WHERE (p_cd_materia_prima IS NOT NULL AND q.cd_materia_prima = p_cd_materia_prima)
      OR (p_cd_produto IS NOT NULL AND q.cd_produto = p_cd_produto)
      OR (p_cd_estoque_movimentacao_qualidade IS NOT NULL AND q.cd_estoque_movimentacao_qualidade = p_cd_estoque_movimentacao_qualidade)
   ORDER BY q.nr_ordem, q.id_linha;
END$$

-- Segmento.Autopeca.clsEstoqueQualidade.Inserir (xml/dado_estoque_movimentacao_qualidade with dado_qualidade_item
-- rows): a new analysis of the movement with its items. With geraEstoque the movement's quantity is released to
-- stock unless the analysis rejected it (ind_aprovado 3).
CREATE OR REPLACE PROCEDURE pr_segmento_tinta_estoque_movimentacao_qualidade_inclui(IN xml_dados_estoque_movimentacao_qualidade LONGTEXT,
  IN cd_usuario_inclusao INT, IN geraEstoque TINYINT(1))
BEGIN
  DECLARE v_xml LONGTEXT DEFAULT xml_dados_estoque_movimentacao_qualidade;
  DECLARE v_raiz VARCHAR(60) DEFAULT '/xml/dado_estoque_movimentacao_qualidade';
  DECLARE v_cd_movimentacao INT DEFAULT fn_xml_valor(v_xml, '/xml/dado_estoque_movimentacao_qualidade/@cd_estoque_movimentacao');
  DECLARE v_cd INT;
  INSERT INTO tb_estoque_movimentacao_qualidade (cd_estoque_movimentacao, cd_usuario_inclusao) VALUES (v_cd_movimentacao, cd_usuario_inclusao);
  SET v_cd = LAST_INSERT_ID();
  CALL pr_xml_linha_grava(v_xml, v_raiz, 'tb_estoque_movimentacao_qualidade', 'cd_estoque_movimentacao_qualidade', v_cd);
  CALL pr_xml_linhas_grava(v_xml, CONCAT(v_raiz, '/dado_qualidade_item'), 'tb_segmento_autopeca_qualidade_item',
    'cd_estoque_movimentacao_qualidade', v_cd);
  IF IFNULL(geraEstoque, 0) = 1 THEN
    UPDATE tb_estoque_movimentacao m JOIN tb_estoque_movimentacao_qualidade q ON q.cd_estoque_movimentacao_qualidade = v_cd
       SET m.ind_movimentacao_quantidade_liberada_qualidade = 1
     WHERE m.cd_estoque_movimentacao = v_cd_movimentacao AND NOT (q.ind_aprovado <=> 3);
  END IF;
END$$

-- The same document changes the movement's latest analysis and replaces its items (a movement not analysed yet gets
-- its first analysis).
CREATE OR REPLACE PROCEDURE pr_segmento_tinta_estoque_movimentacao_qualidade_altera(IN xml_dados_estoque_movimentacao_qualidade LONGTEXT,
  IN cd_usuario_inclusao INT, IN geraEstoque TINYINT(1))
BEGIN
  DECLARE v_xml LONGTEXT DEFAULT xml_dados_estoque_movimentacao_qualidade;
  DECLARE v_raiz VARCHAR(60) DEFAULT '/xml/dado_estoque_movimentacao_qualidade';
  DECLARE v_cd_movimentacao INT DEFAULT fn_xml_valor(v_xml, '/xml/dado_estoque_movimentacao_qualidade/@cd_estoque_movimentacao');
  DECLARE v_cd INT DEFAULT (SELECT MAX(cd_estoque_movimentacao_qualidade) FROM tb_estoque_movimentacao_qualidade
                             WHERE cd_estoque_movimentacao = v_cd_movimentacao);
  IF v_cd IS NULL THEN
    CALL pr_segmento_tinta_estoque_movimentacao_qualidade_inclui(v_xml, cd_usuario_inclusao, geraEstoque);
  ELSE
    CALL pr_xml_linha_grava(v_xml, v_raiz, 'tb_estoque_movimentacao_qualidade', 'cd_estoque_movimentacao_qualidade', v_cd);
    CALL pr_xml_linhas_grava(v_xml, CONCAT(v_raiz, '/dado_qualidade_item'), 'tb_segmento_autopeca_qualidade_item',
      'cd_estoque_movimentacao_qualidade', v_cd);
    IF IFNULL(geraEstoque, 0) = 1 THEN
      UPDATE tb_estoque_movimentacao m JOIN tb_estoque_movimentacao_qualidade q ON q.cd_estoque_movimentacao_qualidade = v_cd
         SET m.ind_movimentacao_quantidade_liberada_qualidade = 1
       WHERE m.cd_estoque_movimentacao = v_cd_movimentacao AND NOT (q.ind_aprovado <=> 3);
    END IF;
  END IF;
END$$

-- Segmento.Autopeca.clsEstoqueQualidade.Carregar: Table: the movement's latest analysis; Table1: its items.
CREATE OR REPLACE PROCEDURE pr_segmento_tinta_estoque_movimentacao_qualidade_seleciona(IN cd_estoque_movimentacao INT)
BEGIN
  DECLARE v_cd INT DEFAULT (SELECT MAX(q.cd_estoque_movimentacao_qualidade) FROM tb_estoque_movimentacao_qualidade q
                             WHERE q.cd_estoque_movimentacao = cd_estoque_movimentacao);
  SELECT q.* FROM tb_estoque_movimentacao_qualidade q WHERE q.cd_estoque_movimentacao_qualidade = v_cd;
  CALL pr_segmento_autopeca_qualidade_item_seleciona(NULL, NULL, IFNULL(v_cd, 0));
END$$

-- Segmento.Autopeca.clsEstoqueQualidade.Pesquisar (the eleven-value overload; the nine-value one sends the page in
-- the invoice slot): entries to analyse by product or raw-material code, entry type (1 raw material), lot, analysed
-- or not, purchase or sales order, production order, invoice, waiting for engineering. Table: the page; Table1: the
-- total.
-- pr_segmento_tinta_estoque_movimentacao_qualidade_seleciona_paginada (a name over 64 characters: see SqlHelper.NomeProcedure)
CREATE OR REPLACE PROCEDURE pr_segmento_tinta_estoque_movimentacao_qualidade_seleci_274e8a41(IN p_nr_codigo VARCHAR(50),
  IN p_ind_tipo_entrada INT, IN p_nr_lote VARCHAR(50), IN p_fg_aferido TINYINT(1), IN p_cd_pedido INT, IN p_cd_ordem_producao INT,
  IN p_nr_nota_fiscal INT, IN p_fg_aguardando_engenharia INT, IN p_nr_pagina INT, IN p_nr_tamanho_pagina INT, IN p_ds_ordenacao VARCHAR(100))
BEGIN
  DECLARE v_tamanho INT DEFAULT IFNULL(NULLIF(p_nr_tamanho_pagina, 0), 1000000);
  DECLARE v_inicio INT DEFAULT (GREATEST(IFNULL(p_nr_pagina, 1), 1) - 1) * v_tamanho;
  DROP TEMPORARY TABLE IF EXISTS tmp_qualidade;
  CREATE TEMPORARY TABLE tmp_qualidade AS
  SELECT m.cd_estoque_movimentacao, m.dt_movimentacao, m.cd_produto, m.cd_materia_prima,
         COALESCE(p.nr_codigo_produto, mp.nr_codigo_materia_prima) AS nr_codigo, COALESCE(p.ds_produto, mp.ds_materia_prima) AS ds_descricao,
         m.nr_lote, m.nr_quantidade, m.ds_NF, m.cd_pedido_compra, m.cd_pedido_venda, m.cd_ordem_producao,
         m.ind_movimentacao_quantidade_liberada_qualidade, q.ind_aprovado, q.fg_finalizado, q.fg_aguardando_engenharia,
         q.dt_inclusao AS dt_qualidade
    FROM tb_estoque_movimentacao m
    LEFT JOIN tb_produto p ON p.cd_produto = m.cd_produto
    LEFT JOIN tb_materia_prima mp ON mp.cd_materia_prima = m.cd_materia_prima
    LEFT JOIN tb_estoque_movimentacao_qualidade q ON q.cd_estoque_movimentacao_qualidade =
         (SELECT MAX(x.cd_estoque_movimentacao_qualidade) FROM tb_estoque_movimentacao_qualidade x WHERE x.cd_estoque_movimentacao = m.cd_estoque_movimentacao)
   WHERE m.ind_movimentacao = 0
     AND (p_nr_codigo IS NULL OR p.nr_codigo_produto = p_nr_codigo OR mp.nr_codigo_materia_prima = p_nr_codigo)
     AND (p_ind_tipo_entrada IS NULL OR (p_ind_tipo_entrada = 1) = (m.cd_materia_prima IS NOT NULL))
     AND (p_nr_lote IS NULL OR m.nr_lote = p_nr_lote)
     AND (p_fg_aferido IS NULL OR p_fg_aferido = (q.cd_estoque_movimentacao_qualidade IS NOT NULL))
     AND (p_cd_pedido IS NULL OR m.cd_pedido_compra = p_cd_pedido OR m.cd_pedido_venda = p_cd_pedido)
     AND (p_cd_ordem_producao IS NULL OR m.cd_ordem_producao = p_cd_ordem_producao)
     AND (p_nr_nota_fiscal IS NULL OR m.ds_NF = CAST(p_nr_nota_fiscal AS CHAR))
     AND (p_fg_aguardando_engenharia IS NULL OR IFNULL(q.fg_aguardando_engenharia, 0) = p_fg_aguardando_engenharia);
  SELECT * FROM tmp_qualidade ORDER BY cd_estoque_movimentacao DESC LIMIT v_inicio, v_tamanho;
  SELECT CAST(COUNT(*) AS INT) AS nr_total FROM tmp_qualidade;
END$$

-- Segmento.Usinagem.clsEstoqueQualidade.Inserir: the dimensional, hardness and conductivity checks
-- (dados_estoque_movimentacao_qualidade) and the movement's analysis values (dados_estoque_movimentacao); the
-- movement's quantity is released to stock.
CREATE OR REPLACE PROCEDURE pr_segmento_usinagem_estoque_movimentacao_qualidade_inclui(IN xml_dados_estoque_movimentacao_qualidade LONGTEXT,
  IN cd_usuario_inclusao INT)
BEGIN
  CALL pr_estoque_movimentacao_qualidade_inclui(xml_dados_estoque_movimentacao_qualidade, cd_usuario_inclusao);
END$$

-- The same document changes the movement's latest analysis and its analysis values.
CREATE OR REPLACE PROCEDURE pr_segmento_usinagem_estoque_movimentacao_qualidade_altera(IN xml_dados_estoque_movimentacao_qualidade LONGTEXT,
  IN cd_usuario_inclusao INT)
BEGIN
  DECLARE v_xml LONGTEXT DEFAULT xml_dados_estoque_movimentacao_qualidade;
  DECLARE v_cd_movimentacao INT DEFAULT fn_xml_valor(v_xml,
    '/xml/dados_estoque_movimentacao_qualidade/dado_estoque_movimentacao_qualidade/@cd_estoque_movimentacao');
  DECLARE v_cd INT DEFAULT (SELECT MAX(cd_estoque_movimentacao_qualidade) FROM tb_estoque_movimentacao_qualidade
                             WHERE cd_estoque_movimentacao = v_cd_movimentacao);
  IF v_cd IS NULL THEN
    CALL pr_estoque_movimentacao_qualidade_inclui(v_xml, cd_usuario_inclusao);
  ELSE
    CALL pr_xml_linha_grava(v_xml, '/xml/dados_estoque_movimentacao_qualidade/dado_estoque_movimentacao_qualidade',
      'tb_estoque_movimentacao_qualidade', 'cd_estoque_movimentacao_qualidade', v_cd);
    CALL pr_xml_linha_grava(v_xml, '/xml/dados_estoque_movimentacao/dado_estoque_movimentacao', 'tb_estoque_movimentacao',
      'cd_estoque_movimentacao', v_cd_movimentacao);
  END IF;
END$$

-- Segmento.Usinagem.clsEstoqueQualidade.Carregar: Table: the latest analysis; Table1: the movement's analysis values;
-- Table2: what kind of item it is.
CREATE OR REPLACE PROCEDURE pr_segmento_usinagem_estoque_movimentacao_qualidade_seleciona(IN cd_estoque_movimentacao INT)
BEGIN
  SELECT q.* FROM tb_estoque_movimentacao_qualidade q WHERE q.cd_estoque_movimentacao = cd_estoque_movimentacao
   ORDER BY q.cd_estoque_movimentacao_qualidade DESC LIMIT 1;
  SELECT m.cd_estoque_movimentacao, m.nr_analise_dureza_maxima, m.nr_analise_dureza_minima, m.nr_analise_dureza_resultado,
         m.nr_analise_condutividade_minima, m.nr_analise_condutividade_maxima, m.nr_analise_condutividade_resultado,
         m.ds_analise_dimensional_resultado, m.nr_lote
    FROM tb_estoque_movimentacao m WHERE m.cd_estoque_movimentacao = cd_estoque_movimentacao;
  SELECT IF(m.cd_materia_prima IS NOT NULL, 1, IF(m.cd_ingrediente IS NOT NULL, 2, 0)) AS ind_tipo_produto
    FROM tb_estoque_movimentacao m WHERE m.cd_estoque_movimentacao = cd_estoque_movimentacao;
END$$

-- ===================================================================== raw materials

-- Segmento.Autopeca.clsMateriaPrima: xml/dado_materia_prima with its quality items, incompatible raw materials,
-- suppliers, customers and supplier files (each list replaced by the one sent).
CREATE OR REPLACE PROCEDURE pr_segmento_autopeca_materia_prima_grava(IN p_xml LONGTEXT, IN p_cd INT)
BEGIN
  DECLARE v_raiz VARCHAR(30) DEFAULT '/xml/dado_materia_prima';
  CALL pr_xml_linha_grava(p_xml, v_raiz, 'tb_materia_prima', 'cd_materia_prima', p_cd);
  CALL pr_xml_linhas_grava(p_xml, CONCAT(v_raiz, '/dado_qualidade_item'), 'tb_segmento_autopeca_qualidade_item', 'cd_materia_prima', p_cd);
  CALL pr_xml_linhas_grava(p_xml, CONCAT(v_raiz, '/dado_materia_prima_incompativel'), 'tb_materia_prima_incompativel',
    'cd_materia_prima_origem', p_cd);
  CALL pr_xml_linhas_grava(p_xml, CONCAT(v_raiz, '/fornecedor'), 'tb_materia_prima_fornecedor', 'cd_materia_prima', p_cd);
  CALL pr_xml_linhas_grava(p_xml, CONCAT(v_raiz, '/cliente'), 'tb_materia_prima_cliente', 'cd_materia_prima', p_cd);
  CALL pr_xml_linhas_grava(p_xml, CONCAT(v_raiz, '/arq_fornecedor'), 'tb_materia_prima_arquivo_fornecedor', 'cd_materia_prima', p_cd);
END$$

-- Inserir: the new code in cd_materia_prima.
CREATE OR REPLACE PROCEDURE pr_segmento_autopeca_materia_prima_inclui(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE v_cd INT;
  INSERT INTO tb_materia_prima (cd_usuario_inclusao) VALUES (p_cd_usuario);
  SET v_cd = LAST_INSERT_ID();
  CALL pr_segmento_autopeca_materia_prima_grava(p_xml, v_cd);
  SELECT v_cd AS cd_materia_prima;
END$$

CREATE OR REPLACE PROCEDURE pr_segmento_autopeca_materia_prima_altera(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  CALL pr_segmento_autopeca_materia_prima_grava(p_xml, fn_xml_valor(p_xml, '/xml/dado_materia_prima/@cd_materia_prima'));
END$$

-- Carregar/Pesquisar(code): Table: the raw material with its descriptions; Table1: its suppliers with their files
-- (the class keeps it as both lists); Table2: quality items; Table3: incompatible raw materials; Table4: customers.
-- Categories, palettes, departments, families and uses are domain codes kept by no table here: their names come
-- back empty.
CREATE OR REPLACE PROCEDURE pr_segmento_autopeca_materia_prima_seleciona(IN p_cd_materia_prima INT)
BEGIN
  SELECT m.*, n.ds_ncm, u.ds_unidade_medida, CAST(NULL AS CHAR) AS ds_dominio_categoria, CAST(NULL AS CHAR) AS ds_dominio_paleta_cor,
         CAST(NULL AS CHAR) AS ds_departamento, CAST(NULL AS CHAR) AS ds_familia, CAST(NULL AS CHAR) AS ds_tipo_uso
    FROM tb_materia_prima m
    LEFT JOIN tb_ncm n ON n.cd_ncm = m.cd_ncm
    LEFT JOIN tb_unidade_medida u ON u.cd_unidade_medida = m.cd_unidade_medida
   WHERE m.cd_materia_prima = p_cd_materia_prima;
  SELECT x.cd_fornecedor, f.ds_razao_social, x.ds_observacao, x.dt_referencia, x.vlr_materia_prima, x.ds_descricao,
         x.cd_icms_origem_mercadoria, x.nr_frequencia_skip_lote, x.nr_frequencia_skip_lote_utilizado, x.nr_lead_time,
         a.ds_session_id_fispq, a.ds_arq_fispq, a.ds_session_id_ficha, a.ds_arq_ficha
    FROM tb_materia_prima_fornecedor x
    LEFT JOIN tb_fornecedor f ON f.cd_fornecedor = x.cd_fornecedor
    LEFT JOIN tb_materia_prima_arquivo_fornecedor a ON a.id_linha = (SELECT MAX(a2.id_linha) FROM tb_materia_prima_arquivo_fornecedor a2
              WHERE a2.cd_materia_prima = x.cd_materia_prima AND a2.cd_fornecedor = x.cd_fornecedor)
   WHERE x.cd_materia_prima = p_cd_materia_prima ORDER BY x.id_linha;
  CALL pr_segmento_autopeca_qualidade_item_seleciona(IFNULL(p_cd_materia_prima, 0), NULL, NULL);
  SELECT i.cd_materia_prima, mp.ds_materia_prima, mp.nr_codigo_materia_prima, i.cd_tp_compatibilidade
    FROM tb_materia_prima_incompativel i LEFT JOIN tb_materia_prima mp ON mp.cd_materia_prima = i.cd_materia_prima
   WHERE i.cd_materia_prima_origem = p_cd_materia_prima ORDER BY i.id_linha;
  SELECT x.cd_cliente, c.ds_razao_social, x.nr_codigo_materia_prima_cliente, x.ds_observacao, x.dt_referencia, x.vlr_materia_prima,
         x.ds_descricao, x.cd_icms_origem_mercadoria, x.nr_lead_time
    FROM tb_materia_prima_cliente x LEFT JOIN tb_cliente c ON c.cd_cliente = x.cd_cliente
   WHERE x.cd_materia_prima = p_cd_materia_prima ORDER BY x.id_linha;
END$$

-- Pesquisar (twenty-three slots): code (start), description (part), line (category) and function (type), cost from
-- and to, internal input, supplier, in stock, packaging (each of these three: 1 yes, 2 no, else any), status (active
-- flag), domain category, a raw material the results must be compatible with, page number, page size, sort,
-- inventory (of the stock check), family, type, category, use, department, search kind (1: exact code). Table: the
-- page; Table1: the total.
CREATE OR REPLACE PROCEDURE pr_segmento_autopeca_materia_prima_seleciona_paginada(IN p_nr_codigo_materia_prima VARCHAR(50),
  IN p_ds_materia_prima VARCHAR(200), IN p_cd_linha INT, IN p_cd_funcao INT, IN p_vlr_custo DECIMAL(18,4), IN p_vlr_custo_ate DECIMAL(18,4),
  IN p_fg_insumo_interno INT, IN p_cd_fornecedor INT, IN p_fg_em_estoque INT, IN p_fg_embalagem INT, IN p_fg_ativo INT,
  IN p_cd_dominio_categoria INT, IN p_cd_materia_prima_compativel INT, IN p_page INT, IN p_pagesize INT, IN p_sort VARCHAR(100),
  IN p_cd_inventario INT, IN p_cd_familia INT, IN p_cd_tipo_produto INT, IN p_cd_categoria INT, IN p_cd_tipo_uso INT,
  IN p_cd_departamento INT, IN p_ind_pesquisa INT)
BEGIN
  DECLARE v_tamanho INT DEFAULT IFNULL(NULLIF(p_pagesize, 0), 1000000);
  DECLARE v_inicio INT DEFAULT (GREATEST(IFNULL(p_page, 1), 1) - 1) * v_tamanho;
  DROP TEMPORARY TABLE IF EXISTS tmp_materia_prima;
  CREATE TEMPORARY TABLE tmp_materia_prima AS
  SELECT m.cd_materia_prima, (SELECT IFNULL(SUM(e.nr_quantidade_atual), 0) FROM tb_estoque e WHERE e.cd_materia_prima = m.cd_materia_prima
            AND (p_cd_inventario IS NULL OR e.cd_inventario = p_cd_inventario)) AS nr_quantidade_estoque
    FROM tb_materia_prima m
   WHERE (p_nr_codigo_materia_prima IS NULL OR (IFNULL(p_ind_pesquisa, 0) = 1 AND m.nr_codigo_materia_prima = p_nr_codigo_materia_prima)
          OR (IFNULL(p_ind_pesquisa, 0) <> 1 AND m.nr_codigo_materia_prima LIKE CONCAT(p_nr_codigo_materia_prima, '%')))
     AND (p_ds_materia_prima IS NULL OR m.ds_materia_prima LIKE CONCAT('%', p_ds_materia_prima, '%'))
     AND (p_cd_linha IS NULL OR EXISTS (SELECT 1 FROM tb_materia_prima_categoria x
          WHERE x.cd_materia_prima = m.cd_materia_prima AND x.cd_categoria_produto = p_cd_linha))
     AND (p_cd_funcao IS NULL OR EXISTS (SELECT 1 FROM tb_materia_prima_tipo x
          WHERE x.cd_materia_prima = m.cd_materia_prima AND x.cd_tipo_produto = p_cd_funcao))
     AND (p_vlr_custo IS NULL OR m.vlr_custo >= p_vlr_custo)
     AND (p_vlr_custo_ate IS NULL OR m.vlr_custo <= p_vlr_custo_ate)
     AND (IFNULL(p_fg_insumo_interno, 0) NOT IN (1, 2) OR m.fg_insumo_interno = (p_fg_insumo_interno = 1))
     AND (p_cd_fornecedor IS NULL OR EXISTS (SELECT 1 FROM tb_materia_prima_fornecedor x
          WHERE x.cd_materia_prima = m.cd_materia_prima AND x.cd_fornecedor = p_cd_fornecedor))
     AND (IFNULL(p_fg_embalagem, 0) NOT IN (1, 2) OR m.fg_embalagem = (p_fg_embalagem = 1))
     AND (p_fg_ativo IS NULL OR m.fg_ativo = p_fg_ativo)
     AND (p_cd_dominio_categoria IS NULL OR m.cd_dominio_categoria = p_cd_dominio_categoria)
     AND (p_cd_materia_prima_compativel IS NULL OR NOT EXISTS (SELECT 1 FROM tb_materia_prima_incompativel i
          WHERE (i.cd_materia_prima_origem = p_cd_materia_prima_compativel AND i.cd_materia_prima = m.cd_materia_prima)
             OR (i.cd_materia_prima_origem = m.cd_materia_prima AND i.cd_materia_prima = p_cd_materia_prima_compativel)))
     AND (p_cd_familia IS NULL OR m.cd_familia = p_cd_familia)
     AND (p_cd_tipo_produto IS NULL OR m.cd_tipo_produto = p_cd_tipo_produto)
     AND (p_cd_categoria IS NULL OR m.cd_dominio_categoria = p_cd_categoria)
     AND (p_cd_tipo_uso IS NULL OR m.cd_tipo_uso = p_cd_tipo_uso)
     AND (p_cd_departamento IS NULL OR m.cd_departamento = p_cd_departamento);
  DELETE FROM tmp_materia_prima WHERE (p_fg_em_estoque = 1 AND nr_quantidade_estoque <= 0) OR (p_fg_em_estoque = 2 AND nr_quantidade_estoque > 0);
  SELECT m.cd_materia_prima, m.nr_codigo_materia_prima, m.ds_materia_prima, m.vlr_custo, m.vlr_preco_venda, m.fg_insumo_interno,
         m.fg_embalagem, m.fg_ativo, m.fg_controle_qualidade, u.ds_unidade_medida, t.nr_quantidade_estoque
    FROM tb_materia_prima m JOIN tmp_materia_prima t ON t.cd_materia_prima = m.cd_materia_prima
    LEFT JOIN tb_unidade_medida u ON u.cd_unidade_medida = m.cd_unidade_medida
   ORDER BY m.ds_materia_prima LIMIT v_inicio, v_tamanho;
  SELECT CAST(COUNT(*) AS INT) AS nr_total FROM tmp_materia_prima;
END$$

-- Supplier files of a raw material (Segmento.Autopeca and Segmento.Tinta clsMateriaPrima) or of a product
-- (Segmento.Autopeca.clsProduto): the supplier's (or every supplier's) files of the item whose code is given.
CREATE OR REPLACE PROCEDURE pr_materia_prima_arquivo_fornecedor_seleciona(IN p_cd_fornecedor INT, IN p_cd_materia_prima INT)
BEGIN
  SELECT a.id_linha, a.cd_materia_prima, a.cd_produto, a.cd_fornecedor, f.ds_razao_social, a.ds_session_id_fispq, a.ds_arq_fispq,
         a.ds_session_id_ficha, a.ds_arq_ficha
    FROM tb_materia_prima_arquivo_fornecedor a LEFT JOIN tb_fornecedor f ON f.cd_fornecedor = a.cd_fornecedor
   WHERE (a.cd_materia_prima = p_cd_materia_prima OR a.cd_produto = p_cd_materia_prima)
     AND (p_cd_fornecedor IS NULL OR a.cd_fornecedor = p_cd_fornecedor)
   ORDER BY a.id_linha;
END$$

-- Removes one file (type 1 the safety data sheet, 2 the technical sheet, none both) of the item's supplier; a
-- supplier left with no file loses its row. The item is a raw material or (Segmento.Autopeca.clsProduto.Excluir) a
-- product, as in pr_materia_prima_arquivo_fornecedor_seleciona: pr_arquivo_fornecedor_exclui.
CREATE OR REPLACE PROCEDURE pr_materia_prima_arquivo_fornecedor_exclui(IN p_cd_fornecedor INT, IN p_cd_materia_prima INT, IN p_cd_tipo_arquivo INT)
BEGIN
  CALL pr_arquivo_fornecedor_exclui(p_cd_fornecedor, p_cd_materia_prima, p_cd_materia_prima, p_cd_tipo_arquivo);
END$$

CREATE OR REPLACE PROCEDURE pr_arquivo_fornecedor_exclui(IN p_cd_fornecedor INT, IN p_cd_materia_prima INT, IN p_cd_produto INT,
  IN p_cd_tipo_arquivo INT)
BEGIN
  UPDATE tb_materia_prima_arquivo_fornecedor a
     SET a.ds_arq_fispq = IF(IFNULL(p_cd_tipo_arquivo, 1) = 1, NULL, a.ds_arq_fispq),
         a.ds_session_id_fispq = IF(IFNULL(p_cd_tipo_arquivo, 1) = 1, NULL, a.ds_session_id_fispq),
         a.ds_arq_ficha = IF(IFNULL(p_cd_tipo_arquivo, 2) = 2, NULL, a.ds_arq_ficha),
         a.ds_session_id_ficha = IF(IFNULL(p_cd_tipo_arquivo, 2) = 2, NULL, a.ds_session_id_ficha)
   WHERE (a.cd_materia_prima = p_cd_materia_prima OR a.cd_produto = p_cd_produto)
     AND (p_cd_fornecedor IS NULL OR a.cd_fornecedor = p_cd_fornecedor);
  DELETE FROM tb_materia_prima_arquivo_fornecedor
   WHERE (cd_materia_prima = p_cd_materia_prima OR cd_produto = p_cd_produto)
     AND (p_cd_fornecedor IS NULL OR cd_fornecedor = p_cd_fornecedor)
     AND IFNULL(ds_arq_fispq, '') = '' AND IFNULL(ds_arq_ficha, '') = '';
END$$

-- Segmento.Autopeca.clsMateriaPrima.PesquisaSequenciaCodigoMateriaPrima: the next free code of a prefix (the
-- prefix followed by the next number after the largest one in use, as wide as the numbers in use, at least three
-- digits).
CREATE OR REPLACE PROCEDURE pr_empresa_mirivan_materia_prima_sequencia_seleciona(IN p_ds_codigo VARCHAR(50))
BEGIN
  DECLARE v_prefixo VARCHAR(50) DEFAULT IFNULL(p_ds_codigo, '');
  DECLARE v_maior BIGINT DEFAULT 0;
  DECLARE v_largura INT DEFAULT 3;
  SELECT IFNULL(MAX(CAST(SUBSTRING(m.nr_codigo_materia_prima, CHAR_LENGTH(v_prefixo) + 1) AS UNSIGNED)), 0),
         GREATEST(IFNULL(MAX(CHAR_LENGTH(m.nr_codigo_materia_prima) - CHAR_LENGTH(v_prefixo)), 0), 3)
    INTO v_maior, v_largura
    FROM tb_materia_prima m
   WHERE m.nr_codigo_materia_prima LIKE CONCAT(v_prefixo, '%')
     AND SUBSTRING(m.nr_codigo_materia_prima, CHAR_LENGTH(v_prefixo) + 1) REGEXP '^[0-9]+$';
  SELECT CONCAT(v_prefixo, LPAD(v_maior + 1, GREATEST(v_largura, CHAR_LENGTH(v_maior + 1)), '0')) AS ds_codigo_retorno;
END$$

-- Segmento.Autopeca.clsMateriaPrima.SalvarCsvMateriaPrimaComFornecedor: one line of the supplier's price file
-- (xml/dado_materia_prima: the supplier's code of the raw material, its price, with a decimal comma or point) sets
-- that supplier's price and reference date of the raw materials it names.
CREATE OR REPLACE PROCEDURE pr_carga_materia_prima_fornecedor(IN p_xml LONGTEXT, IN p_cd_usuario INT, IN p_cd_fornecedor INT)
BEGIN
  DECLARE v_codigo VARCHAR(200) DEFAULT TRIM(fn_xml_valor(p_xml, '/xml/dado_materia_prima/@ds_descricao'));
  DECLARE v_valor VARCHAR(50) DEFAULT TRIM(fn_xml_valor(p_xml, '/xml/dado_materia_prima/@vlr_materia_prima'));
  IF INSTR(v_valor, ',') > 0 THEN
    SET v_valor = REPLACE(REPLACE(v_valor, '.', ''), ',', '.');
  END IF;
  UPDATE tb_materia_prima_fornecedor x
     SET x.vlr_materia_prima = CAST(v_valor AS DECIMAL(18,4)), x.dt_referencia = NOW()
   WHERE x.cd_fornecedor = p_cd_fornecedor AND v_codigo IS NOT NULL AND v_valor REGEXP '^-?[0-9]+(\\.[0-9]+)?$'
     AND (x.nr_codigo_materia_prima_fornecedor = v_codigo OR x.ds_descricao = v_codigo);
END$$

-- Segmento.Usinagem.clsMateriaPrima: xml/dados_materia_prima (dado_materia_prima with the hardness, conductivity,
-- diameter and weight per metre, and the category, type and supplier rows). Inserir reads the new code.
CREATE OR REPLACE PROCEDURE pr_segmento_usinagem_materia_prima_inclui(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE v_cd INT;
  INSERT INTO tb_materia_prima (cd_usuario_inclusao) VALUES (p_cd_usuario);
  SET v_cd = LAST_INSERT_ID();
  CALL pr_materia_prima_grava(p_xml, v_cd);
  SELECT v_cd AS cd_materia_prima;
END$$

CREATE OR REPLACE PROCEDURE pr_segmento_usinagem_materia_prima_altera(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  CALL pr_materia_prima_grava(p_xml, fn_xml_valor(p_xml, '/xml/dados_materia_prima/dado_materia_prima/@cd_materia_prima'));
END$$

-- The base class's paged searches on a Usinagem raw material (seventeen slots, as the other segments' searches).
CREATE OR REPLACE PROCEDURE pr_segmento_usinagem_materia_prima_seleciona_paginada(IN p_nr_codigo_materia_prima VARCHAR(50),
  IN p_ds_materia_prima VARCHAR(200), IN p_cd_categoria_produto INT, IN p_cd_tipo_produto INT, IN p_vlr_custo DECIMAL(18,4),
  IN p_vlr_custo_ate DECIMAL(18,4), IN p_fg_insumo_interno INT, IN p_cd_fornecedor INT, IN p_fg_em_estoque INT, IN p_page INT,
  IN p_pagesize INT, IN p_sort VARCHAR(100), IN p_ds_descricao_olfativa VARCHAR(100), IN p_cd_situacao INT, IN p_fg_formulacao INT,
  IN p_fg_embalagem INT, IN p_ds_nome_comercial_mp VARCHAR(200))
BEGIN
  CALL pr_segmento_terceirista_materia_prima_seleciona_paginada(p_nr_codigo_materia_prima, p_ds_materia_prima, p_cd_categoria_produto,
    p_cd_tipo_produto, p_vlr_custo, p_vlr_custo_ate, p_fg_insumo_interno, p_cd_fornecedor, p_fg_em_estoque, p_page, p_pagesize, p_sort,
    p_ds_descricao_olfativa, p_cd_situacao, p_fg_formulacao, p_fg_embalagem, p_ds_nome_comercial_mp);
END$$

-- ===================================================================== products

-- Segmento.Autopeca.clsProduto: xml/dado_produto with its customer names, kit parts, suppliers, supplier files,
-- quality items, technical specifications and logistics boxes (each list replaced by the one sent); the formula
-- machines and ingredients it carries replace those of the product's development. The service classification is
-- kept as sent (text) beside its number.
CREATE OR REPLACE PROCEDURE pr_segmento_autopeca_produto_grava(IN p_xml LONGTEXT, IN p_cd INT)
BEGIN
  DECLARE v_raiz VARCHAR(30) DEFAULT '/xml/dado_produto';
  DECLARE v_cd_desenvolvimento INT;
  CALL pr_xml_linha_grava(p_xml, v_raiz, 'tb_produto', 'cd_produto', p_cd);
  UPDATE tb_produto SET cd_classificacao_servico_string = fn_xml_valor(p_xml, '/xml/dado_produto/@cd_classificacao_servico')
   WHERE cd_produto = p_cd AND fn_xml_texto(p_xml, 'count(/xml/dado_produto/@cd_classificacao_servico)') > 0;
  CALL pr_xml_linhas_grava(p_xml, CONCAT(v_raiz, '/dado_segmento_tinta_produto_cliente'), 'tb_produto_cliente', 'cd_produto', p_cd);
  CALL pr_xml_linhas_grava(p_xml, CONCAT(v_raiz, '/dado_segmento_autopeca_produto_kit'), 'tb_produto_kit', 'cd_produto', p_cd);
  CALL pr_xml_linhas_grava(p_xml, CONCAT(v_raiz, '/fornecedor'), 'tb_produto_fornecedor', 'cd_produto', p_cd);
  CALL pr_xml_linhas_grava(p_xml, CONCAT(v_raiz, '/arq_fornecedor'), 'tb_materia_prima_arquivo_fornecedor', 'cd_produto', p_cd);
  CALL pr_xml_linhas_grava(p_xml, CONCAT(v_raiz, '/dado_qualidade_item'), 'tb_segmento_autopeca_qualidade_item', 'cd_produto', p_cd);
  CALL pr_xml_linhas_grava(p_xml, CONCAT(v_raiz, '/dados_especificacao_tecnica'), 'tb_produto_especificacao_tecnica', 'cd_produto', p_cd);
  CALL pr_xml_linhas_grava(p_xml, CONCAT(v_raiz, '/caixa_embalagem'), 'tb_produto_embalagem', 'cd_produto', p_cd);
  SELECT cd_projeto_desenvolvimento INTO v_cd_desenvolvimento FROM tb_produto WHERE cd_produto = p_cd;
  IF v_cd_desenvolvimento IS NOT NULL AND fn_xml_texto(p_xml, CONCAT('count(', v_raiz, '/dado_projeto_desenvolvimento_maquina)')) > 0 THEN
    CALL pr_xml_linhas_grava(p_xml, CONCAT(v_raiz, '/dado_projeto_desenvolvimento_maquina'), 'tb_projeto_desenvolvimento_maquina',
      'cd_projeto_desenvolvimento', v_cd_desenvolvimento);
  END IF;
  IF v_cd_desenvolvimento IS NOT NULL AND fn_xml_texto(p_xml, CONCAT('count(', v_raiz, '/dado_projeto_desenvolvimento_ingrediente)')) > 0 THEN
    CALL pr_xml_linhas_grava(p_xml, CONCAT(v_raiz, '/dado_projeto_desenvolvimento_ingrediente'), 'tb_projeto_desenvolvimento_ingrediente',
      'cd_projeto_desenvolvimento', v_cd_desenvolvimento);
  END IF;
END$$

-- Inserir: the new code in cd_produto.
CREATE OR REPLACE PROCEDURE pr_segmento_autopeca_produto_inclui(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE v_cd INT;
  INSERT INTO tb_produto (cd_usuario_inclusao) VALUES (p_cd_usuario);
  SET v_cd = LAST_INSERT_ID();
  CALL pr_segmento_autopeca_produto_grava(p_xml, v_cd);
  SELECT v_cd AS cd_produto;
END$$

CREATE OR REPLACE PROCEDURE pr_segmento_autopeca_produto_altera(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  CALL pr_segmento_autopeca_produto_grava(p_xml, fn_xml_valor(p_xml, '/xml/dado_produto/@cd_produto'));
END$$

-- The base class's Excluir: the product and its rows. (Segmento.Autopeca.clsProduto.Excluir(supplier, product, file
-- type) removes a supplier file through pr_materia_prima_arquivo_fornecedor_exclui.)
CREATE OR REPLACE PROCEDURE pr_segmento_autopeca_produto_exclui(IN p_cd_produto INT, IN p_cd_usuario INT)
BEGIN
  CALL pr_produto_exclui(p_cd_produto, p_cd_usuario);
END$$

-- Segmento.Autopeca.clsProduto.Carregar: Table: the product (with its descriptions, development and request, typed
-- as the class reads them; tb_produto keeps the domain category and production limit as text and the service codes
-- as numbers); Table1: its names at customers; Table2: its development's ingredients; Table3: its development's
-- machines; Table4: quality items; Table5: kit parts; Table6: technical specifications; Table7: suppliers with their
-- files; Table8: the customers' product lists it is in.
CREATE OR REPLACE PROCEDURE pr_segmento_autopeca_produto_seleciona(IN p_cd_produto INT)
BEGIN
  DECLARE v_cd_desenvolvimento INT;
  DROP TEMPORARY TABLE IF EXISTS tmp_segmento_produto;
  CREATE TEMPORARY TABLE tmp_segmento_produto AS
  SELECT p.*, n.ds_ncm, u.ds_unidade_medida, tp.ds_tipo_produto, CAST(NULL AS CHAR(100)) AS ds_dominio_categoria_produto,
         CAST(NULL AS CHAR(100)) AS ds_tipo_producao, d.dt_inclusao AS dt_desenvolvimento, d.cd_projeto_solicitacao,
         d.cd_projeto_solicitacao_briefing, CAST(d.cd_projeto_solicitacao AS CHAR(20)) AS nr_codigo_projeto_solicitacao,
         cc.ds_conta_contabil
    FROM tb_produto p
    LEFT JOIN tb_ncm n ON n.cd_ncm = p.cd_ncm
    LEFT JOIN tb_unidade_medida u ON u.cd_unidade_medida = p.cd_unidade_medida
    LEFT JOIN tb_tipo_produto tp ON tp.cd_tipo_produto = p.cd_tipo_produto
    LEFT JOIN tb_projeto_desenvolvimento d ON d.cd_projeto_desenvolvimento = p.cd_projeto_desenvolvimento
    LEFT JOIN tb_conta_contabil cc ON cc.cd_conta_contabil = p.cd_conta_contabil
   WHERE p.cd_produto = p_cd_produto;
  UPDATE tmp_segmento_produto SET cd_dominio_categoria_produto = NULL WHERE NOT cd_dominio_categoria_produto REGEXP '^[0-9]+$';
  UPDATE tmp_segmento_produto SET nr_quantidade_maxima_producao = NULL WHERE NOT nr_quantidade_maxima_producao REGEXP '^[0-9]+$';
  ALTER TABLE tmp_segmento_produto MODIFY cd_dominio_categoria_produto INT NULL, MODIFY nr_quantidade_maxima_producao INT NULL,
    MODIFY cd_servico VARCHAR(50) NULL, MODIFY cd_classificacao_servico VARCHAR(50) NULL,
    ADD fg_produto_kit TINYINT(1) NOT NULL DEFAULT 0, ADD tipo_produto TINYINT(1) NOT NULL DEFAULT 0;
  UPDATE tmp_segmento_produto t
     SET t.cd_classificacao_servico = IFNULL(t.cd_classificacao_servico_string, t.cd_classificacao_servico),
         t.fg_produto_kit = EXISTS (SELECT 1 FROM tb_produto_kit k WHERE k.cd_produto = t.cd_produto),
         t.tipo_produto = EXISTS (SELECT 1 FROM tb_produto_kit k WHERE k.cd_produto = t.cd_produto);
  SELECT * FROM tmp_segmento_produto;
  SELECT cd_projeto_desenvolvimento INTO v_cd_desenvolvimento FROM tb_produto WHERE cd_produto = p_cd_produto;
  SELECT pc.cd_produto, pc.cd_cliente, pc.nr_cnpj_cpf, pc.nr_codigo_cliente, pc.ds_nome_fantasia, pc.ds_descricao, pc.vlr_produto,
         pc.ds_codigo_barras
    FROM tb_produto_cliente pc WHERE pc.cd_produto = p_cd_produto ORDER BY pc.id_linha;
  SELECT i.* FROM vw_projeto_desenvolvimento_ingrediente i WHERE i.cd_projeto_desenvolvimento = v_cd_desenvolvimento ORDER BY i.id_linha;
  SELECT m.* FROM vw_projeto_desenvolvimento_maquina m WHERE m.cd_projeto_desenvolvimento = v_cd_desenvolvimento ORDER BY m.id_linha;
  CALL pr_segmento_autopeca_qualidade_item_seleciona(NULL, IFNULL(p_cd_produto, 0), NULL);
  SELECT k.cd_produto_kit, pk.nr_codigo_produto, pk.ds_produto, pk.vlr_preco_custo, pk.vlr_preco_venda, k.nr_perc_kit, k.fg_acessorio
    FROM tb_produto_kit k JOIN tb_produto pk ON pk.cd_produto = k.cd_produto_kit WHERE k.cd_produto = p_cd_produto ORDER BY k.id_linha;
  SELECT e.cd_especificacao_tecnica, et.ds_especificacao_tecnica, e.cd_sub_especificacao_tecnica, s.ds_sub_especificacao_tecnica,
         s.ds_sub_valor_padrao
    FROM tb_produto_especificacao_tecnica e
    LEFT JOIN tb_especificacao_tecnica et ON et.cd_especificacao_tecnica = e.cd_especificacao_tecnica
    LEFT JOIN tb_sub_especificacao_tecnica s ON s.cd_sub_especificacao_tecnica = e.cd_sub_especificacao_tecnica
   WHERE e.cd_produto = p_cd_produto ORDER BY e.id_linha;
  SELECT x.cd_fornecedor, f.ds_razao_social, x.ds_observacao, x.dt_referencia, x.vlr_produto, x.ds_descricao, x.cd_icms_origem_mercadoria,
         x.nr_lead_time, a.ds_session_id_fispq, a.ds_arq_fispq, a.ds_session_id_ficha, a.ds_arq_ficha
    FROM tb_produto_fornecedor x
    LEFT JOIN tb_fornecedor f ON f.cd_fornecedor = x.cd_fornecedor
    LEFT JOIN tb_materia_prima_arquivo_fornecedor a ON a.id_linha = (SELECT MAX(a2.id_linha) FROM tb_materia_prima_arquivo_fornecedor a2
              WHERE a2.cd_produto = x.cd_produto AND a2.cd_fornecedor = x.cd_fornecedor)
   WHERE x.cd_produto = p_cd_produto ORDER BY x.id_linha;
  SELECT cp.cd_cliente, cp.cd_produto, cp.vlr_comissao, cp.cd_executivo_conta, cp.nr_codigo_produto_cliente
    FROM tb_cliente_produto cp WHERE cp.cd_produto = p_cd_produto ORDER BY cp.id_linha;
  DROP TEMPORARY TABLE tmp_segmento_produto;
END$$

-- Segmento.Autopeca.clsProduto.SelecionaImagemProduto: the product's image and file.
CREATE OR REPLACE PROCEDURE pr_segmento_autopeca_produto_seleciona_imagem(IN p_cd_produto INT)
BEGIN
  SELECT p.cd_produto, p.nr_codigo_produto, p.ds_produto, p.ds_arq_imagem, p.ds_caminho_arquivo
    FROM tb_produto p WHERE p.cd_produto = p_cd_produto;
END$$

-- Segmento.Autopeca.clsProduto.Pesquisar (by name): code (start), customer's code, name (part), total cost up to,
-- customer, active, type, technical specification and its value, page number, page size, sort, domain category,
-- inventory (of the stock shown), kit (1 only kits). Table: the page; Table1: the total.
CREATE OR REPLACE PROCEDURE pr_segmento_autopeca_produto_seleciona_paginada(IN nr_codigo_produto VARCHAR(50),
  IN nr_codigo_produto_cliente VARCHAR(50), IN ds_produto VARCHAR(200), IN vlr_custo_total DECIMAL(18,4), IN cd_cliente INT,
  IN fg_ativo INT, IN ind_tipo INT, IN ds_especificacao_tecnica VARCHAR(200), IN ds_valor_padrao VARCHAR(200), IN page INT,
  IN pagecount INT, IN sortexpression VARCHAR(100), IN cd_dominio_categoria_produto INT, IN cd_inventario INT, IN fg_produto_kit INT)
BEGIN
  DECLARE v_tamanho INT DEFAULT IFNULL(NULLIF(pagecount, 0), 1000000);
  DECLARE v_inicio INT DEFAULT (GREATEST(IFNULL(page, 1), 1) - 1) * v_tamanho;
  DROP TEMPORARY TABLE IF EXISTS tmp_segmento_produto;
  CREATE TEMPORARY TABLE tmp_segmento_produto AS
  SELECT p.cd_produto FROM tb_produto p
   WHERE (nr_codigo_produto IS NULL OR p.nr_codigo_produto LIKE CONCAT(nr_codigo_produto, '%'))
     AND (nr_codigo_produto_cliente IS NULL OR EXISTS (SELECT 1 FROM tb_produto_cliente pc WHERE pc.cd_produto = p.cd_produto
            AND pc.nr_codigo_cliente = nr_codigo_produto_cliente)
          OR EXISTS (SELECT 1 FROM tb_cliente_produto cp WHERE cp.cd_produto = p.cd_produto AND cp.nr_codigo_produto_cliente = nr_codigo_produto_cliente))
     AND (ds_produto IS NULL OR p.ds_produto LIKE CONCAT('%', ds_produto, '%'))
     AND (vlr_custo_total IS NULL OR p.vlr_custo_total <= vlr_custo_total)
     AND (cd_cliente IS NULL OR EXISTS (SELECT 1 FROM tb_produto_cliente pc WHERE pc.cd_produto = p.cd_produto AND pc.cd_cliente = cd_cliente)
          OR EXISTS (SELECT 1 FROM tb_cliente_produto cp WHERE cp.cd_produto = p.cd_produto AND cp.cd_cliente = cd_cliente))
     AND (fg_ativo IS NULL OR p.fg_ativo = fg_ativo)
     AND (ind_tipo IS NULL OR p.ind_tipo = ind_tipo)
     AND (ds_especificacao_tecnica IS NULL OR EXISTS (SELECT 1 FROM tb_produto_especificacao_tecnica e
            JOIN tb_especificacao_tecnica et ON et.cd_especificacao_tecnica = e.cd_especificacao_tecnica
            LEFT JOIN tb_sub_especificacao_tecnica s ON s.cd_sub_especificacao_tecnica = e.cd_sub_especificacao_tecnica
           WHERE e.cd_produto = p.cd_produto AND et.ds_especificacao_tecnica LIKE CONCAT('%', ds_especificacao_tecnica, '%')
             AND (ds_valor_padrao IS NULL OR s.ds_sub_valor_padrao = ds_valor_padrao)))
     AND (cd_dominio_categoria_produto IS NULL OR p.cd_dominio_categoria_produto = CAST(cd_dominio_categoria_produto AS CHAR))
     AND (IFNULL(fg_produto_kit, 0) <> 1 OR EXISTS (SELECT 1 FROM tb_produto_kit k WHERE k.cd_produto = p.cd_produto));
  SELECT p.cd_produto, p.nr_codigo_produto, p.ds_produto, p.ds_codigo_barra, p.fg_ativo, p.vlr_preco_custo, p.vlr_preco_venda,
         p.vlr_custo_total, p.cd_ncm, p.cd_unidade_medida, p.ind_tipo, p.ds_arq_imagem,
         (SELECT IFNULL(SUM(e.nr_quantidade_atual), 0) FROM tb_estoque e WHERE e.cd_produto = p.cd_produto
            AND (cd_inventario IS NULL OR e.cd_inventario = cd_inventario)) AS nr_quantidade_estoque
    FROM tb_produto p JOIN tmp_segmento_produto t ON t.cd_produto = p.cd_produto
   ORDER BY p.ds_produto LIMIT v_inicio, v_tamanho;
  SELECT CAST(COUNT(*) AS INT) AS nr_total FROM tmp_segmento_produto;
  DROP TEMPORARY TABLE tmp_segmento_produto;
END$$

-- Segmento.Autopeca.clsProduto.PesquisarMultiplo: products by one code (its start) or a list of codes (separated by
-- commas, semicolons, spaces or lines), customer, account executive, active, type and kit (1 only kits), after page
-- number, page size and sort. Table: the page; Table1: the total.
CREATE OR REPLACE PROCEDURE pr_segmento_cosmetico_produto_multiplo_seleciona_paginada(IN p_nr_codigo_produto VARCHAR(4000),
  IN p_cd_cliente INT, IN p_page INT, IN p_pagesize INT, IN p_sort VARCHAR(100), IN p_cd_executivo_conta INT, IN p_fg_ativo INT,
  IN p_ind_tipo INT, IN p_fg_produto_kit INT)
BEGIN
  DECLARE v_tamanho INT DEFAULT IFNULL(NULLIF(p_pagesize, 0), 1000000);
  DECLARE v_inicio INT DEFAULT (GREATEST(IFNULL(p_page, 1), 1) - 1) * v_tamanho;
  DECLARE v_lista VARCHAR(4000) DEFAULT REGEXP_REPLACE(TRIM(IFNULL(p_nr_codigo_produto, '')), '[[:space:];,]+', ',');
  DROP TEMPORARY TABLE IF EXISTS tmp_segmento_produto;
  CREATE TEMPORARY TABLE tmp_segmento_produto AS
  SELECT p.cd_produto FROM tb_produto p
   WHERE (v_lista = '' OR (INSTR(v_lista, ',') = 0 AND p.nr_codigo_produto LIKE CONCAT(v_lista, '%'))
          OR (INSTR(v_lista, ',') > 0 AND FIND_IN_SET(p.nr_codigo_produto, v_lista) > 0))
     AND (p_cd_cliente IS NULL OR EXISTS (SELECT 1 FROM tb_produto_cliente pc WHERE pc.cd_produto = p.cd_produto AND pc.cd_cliente = p_cd_cliente)
          OR EXISTS (SELECT 1 FROM tb_cliente_produto cp WHERE cp.cd_produto = p.cd_produto AND cp.cd_cliente = p_cd_cliente))
     AND (p_cd_executivo_conta IS NULL OR p.cd_executivo_conta = p_cd_executivo_conta
          OR EXISTS (SELECT 1 FROM tb_cliente_produto cp WHERE cp.cd_produto = p.cd_produto AND cp.cd_executivo_conta = p_cd_executivo_conta))
     AND (p_fg_ativo IS NULL OR p.fg_ativo = p_fg_ativo)
     AND (p_ind_tipo IS NULL OR p.ind_tipo = p_ind_tipo)
     AND (IFNULL(p_fg_produto_kit, 0) <> 1 OR EXISTS (SELECT 1 FROM tb_produto_kit k WHERE k.cd_produto = p.cd_produto));
  SELECT p.cd_produto, p.nr_codigo_produto, p.ds_produto, p.ds_codigo_barra, p.fg_ativo, p.vlr_preco_custo, p.vlr_preco_venda,
         p.vlr_custo_total, p.ind_tipo
    FROM tb_produto p JOIN tmp_segmento_produto t ON t.cd_produto = p.cd_produto
   ORDER BY p.nr_codigo_produto LIMIT v_inicio, v_tamanho;
  SELECT CAST(COUNT(*) AS INT) AS nr_total FROM tmp_segmento_produto;
  DROP TEMPORARY TABLE tmp_segmento_produto;
END$$

-- Segmento.Autopeca.clsProduto.PesquisarCaixas: the packaging boxes.
CREATE OR REPLACE PROCEDURE pr_segmento_terceirista_tipo_caixa_seleciona()
BEGIN
  SELECT e.cd_embalagem, e.ds_embalagem, e.nr_capacidade, e.nr_cubagem_comprimento, e.nr_cubagem_largura, e.nr_cubagem_altura
    FROM tb_embalagem e WHERE e.fg_excluido = 0 ORDER BY e.ds_embalagem;
END$$

-- PesquisarCaixasProduto: the product's logistics boxes.
CREATE OR REPLACE PROCEDURE pr_segmento_terceirista_tipo_caixa_produto_seleciona(IN p_cd_produto INT)
BEGIN
  SELECT pe.cd_produto, pe.cd_embalagem, e.ds_embalagem, e.nr_capacidade, pe.nr_digito_logistica, pe.ds_codigo_barra_caixa
    FROM tb_produto_embalagem pe LEFT JOIN tb_embalagem e ON e.cd_embalagem = pe.cd_embalagem
   WHERE pe.cd_produto = p_cd_produto ORDER BY pe.id_linha;
END$$

-- Segmento.Autopeca.clsProdutoOrcamento.Incluir: a new version of the product's budget (xml/orcamento: dados with
-- the header, itens/item and obras/obra).
CREATE OR REPLACE PROCEDURE pr_segmento_autopecas_produto_orcamento_incluir(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE v_cd INT;
  DECLARE v_cd_produto INT DEFAULT fn_xml_valor(p_xml, '/xml/orcamento/dados/@cd_produto');
  INSERT INTO tb_segmento_autopeca_produto_orcamento (cd_produto, cd_versao, cd_usuario_orcamentista)
  SELECT v_cd_produto, IFNULL(MAX(o.cd_versao), 0) + 1, p_cd_usuario FROM tb_segmento_autopeca_produto_orcamento o
   WHERE o.cd_produto <=> v_cd_produto;
  SET v_cd = LAST_INSERT_ID();
  CALL pr_xml_linha_grava(p_xml, '/xml/orcamento/dados', 'tb_segmento_autopeca_produto_orcamento', 'cd_produto_orcamento', v_cd);
  CALL pr_xml_linhas_grava(p_xml, '/xml/orcamento/itens/item', 'tb_segmento_autopeca_produto_orcamento_item', 'cd_produto_orcamento', v_cd);
  CALL pr_xml_linhas_grava(p_xml, '/xml/orcamento/obras/obra', 'tb_segmento_autopeca_produto_orcamento_mao_obra', 'cd_produto_orcamento', v_cd);
END$$

-- The product's budget versions (all, or the latest): Table: the headers; Table1: their items; Table2: their labour.
CREATE OR REPLACE PROCEDURE pr_segmento_autopeca_produto_orcamento_lista(IN p_cd_produto INT, IN p_fg_todas INT)
BEGIN
  DROP TEMPORARY TABLE IF EXISTS tmp_produto_orcamento;
  CREATE TEMPORARY TABLE tmp_produto_orcamento AS
  SELECT o.cd_produto_orcamento FROM tb_segmento_autopeca_produto_orcamento o
   WHERE o.cd_produto = p_cd_produto
     AND (p_fg_todas = 1 OR o.cd_versao = (SELECT MAX(x.cd_versao) FROM tb_segmento_autopeca_produto_orcamento x WHERE x.cd_produto = p_cd_produto));
  SELECT o.* FROM tb_segmento_autopeca_produto_orcamento o JOIN tmp_produto_orcamento t ON t.cd_produto_orcamento = o.cd_produto_orcamento
   ORDER BY o.cd_versao DESC;
  SELECT i.* FROM tb_segmento_autopeca_produto_orcamento_item i JOIN tmp_produto_orcamento t ON t.cd_produto_orcamento = i.cd_produto_orcamento
   ORDER BY i.cd_produto_orcamento DESC, i.id_linha;
  SELECT m.* FROM tb_segmento_autopeca_produto_orcamento_mao_obra m JOIN tmp_produto_orcamento t ON t.cd_produto_orcamento = m.cd_produto_orcamento
   ORDER BY m.cd_produto_orcamento DESC, m.id_linha;
  DROP TEMPORARY TABLE tmp_produto_orcamento;
END$$

-- Carregar: the product's latest budget.
CREATE OR REPLACE PROCEDURE pr_segmento_autopecas_produto_orcamento_seleciona(IN p_cd_produto INT)
BEGIN
  CALL pr_segmento_autopeca_produto_orcamento_lista(p_cd_produto, 0);
END$$

-- CarregarTodos: every version of the product's budget, the latest first.
CREATE OR REPLACE PROCEDURE pr_segmento_autopecas_produto_orcamento_seleciona_todos(IN p_cd_produto INT)
BEGIN
  CALL pr_segmento_autopeca_produto_orcamento_lista(p_cd_produto, 1);
END$$

-- Segmento.Usinagem.clsProduto: xml/dado_produto with its customer rows (dado_segmento_usinagem_produto_cliente).
CREATE OR REPLACE PROCEDURE pr_segmento_usinagem_produto_grava(IN p_xml LONGTEXT, IN p_cd INT)
BEGIN
  CALL pr_xml_linha_grava(p_xml, '/xml/dado_produto', 'tb_produto', 'cd_produto', p_cd);
  CALL pr_xml_linhas_grava(p_xml, '/xml/dado_produto/dado_segmento_usinagem_produto_cliente', 'tb_produto_cliente', 'cd_produto', p_cd);
END$$

-- Inserir: the new code in cd_produto.
CREATE OR REPLACE PROCEDURE pr_segmento_usinagem_produto_inclui(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE v_cd INT;
  INSERT INTO tb_produto (cd_usuario_inclusao) VALUES (p_cd_usuario);
  SET v_cd = LAST_INSERT_ID();
  CALL pr_segmento_usinagem_produto_grava(p_xml, v_cd);
  SELECT v_cd AS cd_produto;
END$$

CREATE OR REPLACE PROCEDURE pr_segmento_usinagem_produto_altera(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  CALL pr_segmento_usinagem_produto_grava(p_xml, fn_xml_valor(p_xml, '/xml/dado_produto/@cd_produto'));
END$$

-- The base class's Excluir: the product and its rows.
CREATE OR REPLACE PROCEDURE pr_segmento_usinagem_produto_exclui(IN p_cd_produto INT, IN p_cd_usuario INT)
BEGIN
  CALL pr_produto_exclui(p_cd_produto, p_cd_usuario);
END$$

-- Segmento.Usinagem.clsProduto.Carregar: Table: the product with its development's request; Table1: its customers;
-- Table2: its development's raw materials; Table3: its development's machines.
CREATE OR REPLACE PROCEDURE pr_segmento_usinagem_produto_seleciona(IN p_cd_produto INT)
BEGIN
  DECLARE v_cd_desenvolvimento INT;
  SELECT p.*, p.ds_classificacao_fiscal AS ds_classificao_fiscal, d.cd_projeto_solicitacao, d.cd_projeto_solicitacao_briefing,
         CAST(d.cd_projeto_solicitacao AS CHAR(20)) AS nr_codigo_projeto_solicitacao
    FROM tb_produto p LEFT JOIN tb_projeto_desenvolvimento d ON d.cd_projeto_desenvolvimento = p.cd_projeto_desenvolvimento
   WHERE p.cd_produto = p_cd_produto;
  SELECT cd_projeto_desenvolvimento INTO v_cd_desenvolvimento FROM tb_produto WHERE cd_produto = p_cd_produto;
  SELECT pc.cd_produto, pc.cd_cliente, c.ds_razao_social, pc.fg_contrato_fornecimento, pc.nr_codigo_cliente,
         IFNULL(pc.ds_nome_fantasia, c.ds_nome_fantasia) AS ds_nome_fantasia
    FROM tb_produto_cliente pc LEFT JOIN tb_cliente c ON c.cd_cliente = pc.cd_cliente
   WHERE pc.cd_produto = p_cd_produto ORDER BY pc.id_linha;
  SELECT i.* FROM vw_projeto_desenvolvimento_ingrediente i WHERE i.cd_projeto_desenvolvimento = v_cd_desenvolvimento ORDER BY i.id_linha;
  SELECT m.* FROM vw_projeto_desenvolvimento_maquina m WHERE m.cd_projeto_desenvolvimento = v_cd_desenvolvimento ORDER BY m.id_linha;
END$$

-- Segmento.Usinagem.clsProduto.Pesquisar: code (start), customer's code, name (part), total cost up to, customer,
-- active, page number, page size, sort. Table: the page (the columns the class's DataRow constructor reads);
-- Table1: the total.
CREATE OR REPLACE PROCEDURE pr_segmento_usinagem_produto_seleciona_paginada(IN p_nr_codigo_produto VARCHAR(50),
  IN p_nr_codigo_produto_cliente VARCHAR(50), IN p_ds_produto VARCHAR(200), IN p_vlr_custo DECIMAL(18,4), IN p_cd_cliente INT,
  IN p_fg_ativo INT, IN p_page INT, IN p_pagesize INT, IN p_sort VARCHAR(100))
BEGIN
  DECLARE v_tamanho INT DEFAULT IFNULL(NULLIF(p_pagesize, 0), 1000000);
  DECLARE v_inicio INT DEFAULT (GREATEST(IFNULL(p_page, 1), 1) - 1) * v_tamanho;
  DROP TEMPORARY TABLE IF EXISTS tmp_segmento_produto;
  CREATE TEMPORARY TABLE tmp_segmento_produto AS
  SELECT p.cd_produto FROM tb_produto p
   WHERE (p_nr_codigo_produto IS NULL OR p.nr_codigo_produto LIKE CONCAT(p_nr_codigo_produto, '%'))
     AND (p_nr_codigo_produto_cliente IS NULL OR EXISTS (SELECT 1 FROM tb_produto_cliente pc WHERE pc.cd_produto = p.cd_produto
            AND pc.nr_codigo_cliente = p_nr_codigo_produto_cliente))
     AND (p_ds_produto IS NULL OR p.ds_produto LIKE CONCAT('%', p_ds_produto, '%'))
     AND (p_vlr_custo IS NULL OR p.vlr_custo_total <= p_vlr_custo)
     AND (p_cd_cliente IS NULL OR EXISTS (SELECT 1 FROM tb_produto_cliente pc WHERE pc.cd_produto = p.cd_produto AND pc.cd_cliente = p_cd_cliente))
     AND (p_fg_ativo IS NULL OR p.fg_ativo = p_fg_ativo);
  SELECT p.cd_produto, p.nr_codigo_produto, p.ds_produto, p.ds_codigo_barra, p.fg_ativo, p.vlr_custo_total,
         p.ds_classificacao_fiscal AS ds_classificao_fiscal, p.nr_ipi, p.cd_situacao_tributaria, p.ind_tipo, p.nr_estoque_minimo,
         p.cd_executivo_conta, CAST(d.cd_projeto_solicitacao AS CHAR(20)) AS nr_codigo_projeto_solicitacao, p.ds_caminho_arquivo
    FROM tb_produto p JOIN tmp_segmento_produto t ON t.cd_produto = p.cd_produto
    LEFT JOIN tb_projeto_desenvolvimento d ON d.cd_projeto_desenvolvimento = p.cd_projeto_desenvolvimento
   ORDER BY p.ds_produto LIMIT v_inicio, v_tamanho;
  SELECT CAST(COUNT(*) AS INT) AS nr_total FROM tmp_segmento_produto;
  DROP TEMPORARY TABLE tmp_segmento_produto;
END$$

-- Segmento.Usinagem.clsCategoriaProduto: the base category's insert and change.
CREATE OR REPLACE PROCEDURE pr_segmento_usinagem_categoria_produto_inclui(ds_categoria_produto VARCHAR(100), vlr_markup_inicial DECIMAL(18,4),
  vlr_markup_minimo DECIMAL(18,4), nr_ordem INT, cd_usuario_inclusao INT, cd_categoria_mercado_livre VARCHAR(50),
  fg_intermediario TINYINT(1), ds_prefixo_lote VARCHAR(20))
BEGIN
  CALL pr_categoria_produto_inclui(ds_categoria_produto, vlr_markup_inicial, vlr_markup_minimo, nr_ordem, cd_usuario_inclusao,
    cd_categoria_mercado_livre, fg_intermediario, ds_prefixo_lote);
END$$

CREATE OR REPLACE PROCEDURE pr_segmento_usinagem_categoria_produto_altera(cd_categoria_produto INT, ds_categoria_produto VARCHAR(100),
  vlr_markup_inicial DECIMAL(18,4), vlr_markup_minimo DECIMAL(18,4), cd_usuario_alteracao INT, xml_comissao LONGTEXT,
  nr_ordem INT, cd_categoria_mercado_livre VARCHAR(50), cd_categoria_jetcommerce VARCHAR(50), fg_intermediario TINYINT(1),
  ds_prefixo_lote VARCHAR(20))
BEGIN
  CALL pr_categoria_produto_altera(cd_categoria_produto, ds_categoria_produto, vlr_markup_inicial, vlr_markup_minimo,
    cd_usuario_alteracao, xml_comissao, nr_ordem, cd_categoria_mercado_livre, cd_categoria_jetcommerce, fg_intermediario, ds_prefixo_lote);
END$$

-- ===================================================================== project requests

-- Segmento.Autopeca and Segmento.Usinagem clsSolicitacaoProjeto.Inserir/Alterar: the request document every request
-- class writes (xml/dados_projeto_solicitacao/dado_projeto_solicitacao); the segments' briefing columns are kept
-- by tb_projeto_solicitacao_briefing.
CREATE OR REPLACE PROCEDURE pr_segmento_autopeca_projeto_solicitacao_inclui(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  CALL pr_projeto_solicitacao_inclui(p_xml, p_cd_usuario);
END$$

CREATE OR REPLACE PROCEDURE pr_segmento_autopeca_projeto_solicitacao_altera(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  CALL pr_projeto_solicitacao_altera(p_xml, p_cd_usuario);
END$$

CREATE OR REPLACE PROCEDURE pr_segmento_usinagem_projeto_solicitacao_inclui(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  CALL pr_projeto_solicitacao_inclui(p_xml, p_cd_usuario);
END$$

CREATE OR REPLACE PROCEDURE pr_segmento_usinagem_projeto_solicitacao_altera(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  CALL pr_projeto_solicitacao_altera(p_xml, p_cd_usuario);
END$$

-- Carregar: Table: the request; Table1: competitors; Table2: briefings; Table3: the approval; Table4: the technical
-- specification values of its briefings (as Segmento.Tinta's).
CREATE OR REPLACE PROCEDURE pr_segmento_autopeca_projeto_solicitacao_seleciona(IN p_cd_projeto_solicitacao INT)
BEGIN
  CALL pr_segmento_tinta_projeto_solicitacao_seleciona(p_cd_projeto_solicitacao);
END$$

CREATE OR REPLACE PROCEDURE pr_segmento_usinagem_projeto_solicitacao_seleciona(IN p_cd_projeto_solicitacao INT)
BEGIN
  CALL pr_segmento_tinta_projeto_solicitacao_seleciona(p_cd_projeto_solicitacao);
END$$

-- The base class's paged searches (the slots of pr_projeto_solicitacao_seleciona_paginada).
CREATE OR REPLACE PROCEDURE pr_segmento_autopeca_projeto_solicitacao_seleciona_paginada(IN p_cd_cliente INT, IN p_cd_executivo_conta INT,
  IN p_dt_entrada DATETIME, IN p_dt_submissao DATETIME, IN p_ind_tipo_solicitacao INT, IN p_ind_tipo_modelo INT,
  IN p_fg_finalizado TINYINT(1), IN p_fg_envia_aprovacao TINYINT(1), IN p_ind_aprovacao_decisao INT,
  IN p_fg_desenvolvimento INT, IN p_cd_projeto_solicitacao VARCHAR(50), IN p_page INT, IN p_pagesize INT,
  IN p_sort VARCHAR(100), IN p_ds_nome_projeto VARCHAR(200), IN p_extra VARCHAR(100))
BEGIN
  CALL pr_projeto_solicitacao_seleciona_paginada(p_cd_cliente, p_cd_executivo_conta, p_dt_entrada, p_dt_submissao,
    p_ind_tipo_solicitacao, p_ind_tipo_modelo, p_fg_finalizado, p_fg_envia_aprovacao, p_ind_aprovacao_decisao,
    p_fg_desenvolvimento, p_cd_projeto_solicitacao, p_page, p_pagesize, p_sort, p_ds_nome_projeto, p_extra);
END$$

CREATE OR REPLACE PROCEDURE pr_segmento_usinagem_projeto_solicitacao_seleciona_paginada(IN p_cd_cliente INT, IN p_cd_executivo_conta INT,
  IN p_dt_entrada DATETIME, IN p_dt_submissao DATETIME, IN p_ind_tipo_solicitacao INT, IN p_ind_tipo_modelo INT,
  IN p_fg_finalizado TINYINT(1), IN p_fg_envia_aprovacao TINYINT(1), IN p_ind_aprovacao_decisao INT,
  IN p_fg_desenvolvimento INT, IN p_cd_projeto_solicitacao VARCHAR(50), IN p_page INT, IN p_pagesize INT,
  IN p_sort VARCHAR(100), IN p_ds_nome_projeto VARCHAR(200), IN p_extra VARCHAR(100))
BEGIN
  CALL pr_projeto_solicitacao_seleciona_paginada(p_cd_cliente, p_cd_executivo_conta, p_dt_entrada, p_dt_submissao,
    p_ind_tipo_solicitacao, p_ind_tipo_modelo, p_fg_finalizado, p_fg_envia_aprovacao, p_ind_aprovacao_decisao,
    p_fg_desenvolvimento, p_cd_projeto_solicitacao, p_page, p_pagesize, p_sort, p_ds_nome_projeto, p_extra);
END$$

-- The base class's PesquisarDesenvolvimento: the requests in development (the longest overload's eighteen slots:
-- the base filters, then normal priority, code, form and recipe codes (kept by no table here: not filters), page
-- number, page size, sort and project name). Table: the page; Table1: the total.
CREATE OR REPLACE PROCEDURE pr_segmento_solicitacao_desenvolvimento_pagina(IN p_cd_cliente INT, IN p_cd_executivo_conta INT,
  IN p_dt_entrada DATETIME, IN p_dt_submissao DATETIME, IN p_ind_tipo_solicitacao INT, IN p_ind_tipo_modelo INT,
  IN p_fg_finalizado TINYINT(1), IN p_fg_envia_aprovacao TINYINT(1), IN p_ind_aprovacao_decisao INT, IN p_fg_desenvolvimento INT,
  IN p_fg_prioridade_normal INT, IN p_cd_projeto_solicitacao VARCHAR(50), IN p_cd_formulario INT, IN p_cd_receita INT,
  IN p_page INT, IN p_pagesize INT, IN p_sort VARCHAR(100), IN p_ds_nome_projeto VARCHAR(200))
BEGIN
  DECLARE v_tamanho INT DEFAULT IFNULL(NULLIF(p_pagesize, 0), 1000000);
  DECLARE v_inicio INT DEFAULT (GREATEST(IFNULL(p_page, 1), 1) - 1) * v_tamanho;
  CALL pr_projeto_solicitacao_filtra(p_cd_cliente, p_cd_executivo_conta, p_dt_entrada, p_dt_submissao, p_ind_tipo_solicitacao,
    p_ind_tipo_modelo, p_fg_finalizado, p_fg_envia_aprovacao, p_ind_aprovacao_decisao, p_fg_desenvolvimento,
    p_cd_projeto_solicitacao, p_ds_nome_projeto);
  DELETE t FROM tmp_projeto_solicitacao t JOIN tb_projeto_solicitacao s ON s.cd_projeto_solicitacao = t.cd_projeto_solicitacao
   WHERE p_fg_prioridade_normal IS NOT NULL AND s.fg_prioridade_normal <> p_fg_prioridade_normal;
  SELECT s.* FROM vw_projeto_solicitacao s JOIN tmp_projeto_solicitacao t ON t.cd_projeto_solicitacao = s.cd_projeto_solicitacao
   ORDER BY s.cd_projeto_solicitacao DESC LIMIT v_inicio, v_tamanho;
  SELECT CAST(COUNT(*) AS INT) AS nr_total FROM tmp_projeto_solicitacao;
END$$

-- pr_segmento_autopeca_projeto_solicitacao_desenvolvimento_seleciona_paginada (a name over 64 characters: see SqlHelper.NomeProcedure)
CREATE OR REPLACE PROCEDURE pr_segmento_autopeca_projeto_solicitacao_desenvolviment_13a4acb6(IN p_cd_cliente INT, IN p_cd_executivo_conta INT,
  IN p_dt_entrada DATETIME, IN p_dt_submissao DATETIME, IN p_ind_tipo_solicitacao INT, IN p_ind_tipo_modelo INT,
  IN p_fg_finalizado TINYINT(1), IN p_fg_envia_aprovacao TINYINT(1), IN p_ind_aprovacao_decisao INT, IN p_fg_desenvolvimento INT,
  IN p_fg_prioridade_normal INT, IN p_cd_projeto_solicitacao VARCHAR(50), IN p_cd_formulario INT, IN p_cd_receita INT,
  IN p_page INT, IN p_pagesize INT, IN p_sort VARCHAR(100), IN p_ds_nome_projeto VARCHAR(200))
BEGIN
  CALL pr_segmento_solicitacao_desenvolvimento_pagina(p_cd_cliente, p_cd_executivo_conta, p_dt_entrada, p_dt_submissao,
    p_ind_tipo_solicitacao, p_ind_tipo_modelo, p_fg_finalizado, p_fg_envia_aprovacao, p_ind_aprovacao_decisao, p_fg_desenvolvimento,
    p_fg_prioridade_normal, p_cd_projeto_solicitacao, p_cd_formulario, p_cd_receita, p_page, p_pagesize, p_sort, p_ds_nome_projeto);
END$$

-- pr_segmento_usinagem_projeto_solicitacao_desenvolvimento_seleciona_paginada (a name over 64 characters: see SqlHelper.NomeProcedure)
CREATE OR REPLACE PROCEDURE pr_segmento_usinagem_projeto_solicitacao_desenvolviment_ce55e35a(IN p_cd_cliente INT, IN p_cd_executivo_conta INT,
  IN p_dt_entrada DATETIME, IN p_dt_submissao DATETIME, IN p_ind_tipo_solicitacao INT, IN p_ind_tipo_modelo INT,
  IN p_fg_finalizado TINYINT(1), IN p_fg_envia_aprovacao TINYINT(1), IN p_ind_aprovacao_decisao INT, IN p_fg_desenvolvimento INT,
  IN p_fg_prioridade_normal INT, IN p_cd_projeto_solicitacao VARCHAR(50), IN p_cd_formulario INT, IN p_cd_receita INT,
  IN p_page INT, IN p_pagesize INT, IN p_sort VARCHAR(100), IN p_ds_nome_projeto VARCHAR(200))
BEGIN
  CALL pr_segmento_solicitacao_desenvolvimento_pagina(p_cd_cliente, p_cd_executivo_conta, p_dt_entrada, p_dt_submissao,
    p_ind_tipo_solicitacao, p_ind_tipo_modelo, p_fg_finalizado, p_fg_envia_aprovacao, p_ind_aprovacao_decisao, p_fg_desenvolvimento,
    p_fg_prioridade_normal, p_cd_projeto_solicitacao, p_cd_formulario, p_cd_receita, p_page, p_pagesize, p_sort, p_ds_nome_projeto);
END$$

-- Segmento.Autopeca and Segmento.Usinagem clsSolicitacaoProjetoBriefing.Carregar: the briefing.
CREATE OR REPLACE PROCEDURE pr_segmento_autopeca_projeto_solicitacao_briefing_seleciona(IN p_cd_projeto_solicitacao_briefing INT)
BEGIN
  SELECT b.* FROM vw_projeto_solicitacao_briefing b WHERE b.cd_projeto_solicitacao_briefing = p_cd_projeto_solicitacao_briefing;
END$$

CREATE OR REPLACE PROCEDURE pr_segmento_usinagem_projeto_solicitacao_briefing_seleciona(IN p_cd_projeto_solicitacao_briefing INT)
BEGIN
  SELECT b.* FROM vw_projeto_solicitacao_briefing b WHERE b.cd_projeto_solicitacao_briefing = p_cd_projeto_solicitacao_briefing;
END$$

-- Segmento.Autopeca.clsSolicitacaoProjetoBriefing.CarregarEspecTecnica: the briefing's technical specification values.
CREATE OR REPLACE PROCEDURE pr_segmento_autopeca_projeto_briefing_seleciona(IN p_cd_projeto_solicitacao_briefing INT)
BEGIN
  SELECT e.cd_projeto_solicitacao_briefing, e.cd_especificacao_tecnica, et.ds_especificacao_tecnica, e.ds_valor_padrao
    FROM tb_projeto_solicitacao_briefing_espec_tecnica e
    LEFT JOIN tb_especificacao_tecnica et ON et.cd_especificacao_tecnica = e.cd_especificacao_tecnica
   WHERE e.cd_projeto_solicitacao_briefing = p_cd_projeto_solicitacao_briefing ORDER BY e.id_linha;
END$$

-- Segmento.Usinagem.clsRelatorios.EmiteOrcamento: the request's follow-up letter: Table: the request with the user
-- who issues it; Table1: its briefings with their developments (the selected ones when situation is 1, the others
-- when 0, all when none) and the developments' products and prices.
CREATE OR REPLACE PROCEDURE pr_segmento_usinagem_relatorio_carta_acompanhamento_seleciona(IN p_cd_projeto_solicitacao INT,
  IN p_cd_usuario INT, IN p_ind_situacao INT)
BEGIN
  SELECT s.*, pe.ds_nome AS ds_nome_usuario, u.ds_email AS ds_email_usuario
    FROM vw_projeto_solicitacao s
    LEFT JOIN tb_usuario u ON u.cd_usuario = p_cd_usuario LEFT JOIN tb_pessoa pe ON pe.cd_pessoa = u.cd_pessoa
   WHERE s.cd_projeto_solicitacao = p_cd_projeto_solicitacao;
  SELECT b.cd_projeto_solicitacao_briefing, b.ds_nome_projeto, b.nr_quantidade, b.nr_dureza, b.nr_condutividade, b.ds_notas,
         d.cd_projeto_desenvolvimento, d.fg_selecionado, d.ds_dimensional, d.nr_dureza AS nr_dureza_desenvolvimento,
         d.nr_condutividade AS nr_condutividade_desenvolvimento, d.vlr_custo_materia_prima, d.vlr_custo_maquina, d.vlr_mao_obra,
         d.nr_perc_markup, d.vlr_preco_final, p.cd_produto, p.nr_codigo_produto, p.ds_produto
    FROM tb_projeto_solicitacao_briefing b
    LEFT JOIN tb_projeto_desenvolvimento d ON d.cd_projeto_solicitacao_briefing = b.cd_projeto_solicitacao_briefing
    LEFT JOIN tb_produto p ON p.cd_produto = (SELECT MIN(p2.cd_produto) FROM tb_produto p2 WHERE p2.cd_projeto_desenvolvimento = d.cd_projeto_desenvolvimento)
   WHERE b.cd_projeto_solicitacao = p_cd_projeto_solicitacao
     AND (p_ind_situacao IS NULL OR d.fg_selecionado = p_ind_situacao)
   ORDER BY b.cd_projeto_solicitacao_briefing, d.cd_projeto_desenvolvimento;
END$$

-- ===================================================================== production orders

-- Segmento.Autopeca.clsOrdemProducao.Pesquisar (the sixteen-value overload; the fourteen-value one sends the page
-- in the structure slot): customer, account executive, order code, incomplete only, order (not a filter), product
-- code, sales order, quote, drawing, the customer's purchase order, segment type, structure (1 finished for every
-- item, 0 not), released to planning only, page number, page size, sort. Table: the orders; Table1: the total.
CREATE OR REPLACE PROCEDURE pr_segmento_autopeca_ordem_producao_seleciona_paginada(IN p_cd_cliente INT, IN p_cd_executivo_conta INT,
  IN p_cd_ordem_producao_pesq VARCHAR(20), IN p_fg_incompleta TINYINT(1), IN p_cd_ordem_producao INT, IN p_nr_codigo_produto VARCHAR(50),
  IN p_cd_pedido_venda INT, IN p_cd_orcamento INT, IN p_cd_desenho VARCHAR(50), IN p_nr_ordem_compra VARCHAR(200), IN p_cd_tipo_segmento INT,
  IN p_ind_status_estrutura INT, IN p_fg_liberado_pcp TINYINT(1), IN p_nr_pagina INT, IN p_nr_tamanho_pagina INT, IN p_ds_ordenacao VARCHAR(100))
BEGIN
  DECLARE v_tamanho INT DEFAULT IFNULL(NULLIF(p_nr_tamanho_pagina, 0), 1000000);
  DECLARE v_inicio INT DEFAULT (GREATEST(IFNULL(p_nr_pagina, 1), 1) - 1) * v_tamanho;
  DROP TEMPORARY TABLE IF EXISTS tmp_ordem_producao;
  CREATE TEMPORARY TABLE tmp_ordem_producao AS
  SELECT v.cd_ordem_producao FROM vw_ordem_producao v LEFT JOIN tb_pedido_venda pv ON pv.cd_pedido_venda = v.cd_pedido_venda
   WHERE v.fg_cancelado = 0
     AND (NULLIF(p_cd_ordem_producao_pesq, '') IS NULL OR v.cd_ordem_producao = p_cd_ordem_producao_pesq)
     AND (p_cd_cliente IS NULL OR v.cd_cliente = p_cd_cliente)
     AND (p_cd_executivo_conta IS NULL OR v.cd_executivo_conta = p_cd_executivo_conta)
     AND (IFNULL(p_fg_incompleta, 0) = 0 OR v.nr_itens_abertos > 0)
     AND (p_nr_codigo_produto IS NULL OR EXISTS (SELECT 1 FROM tb_ordem_producao_item i JOIN tb_produto p ON p.cd_produto = i.cd_produto
          WHERE i.cd_ordem_producao = v.cd_ordem_producao AND p.nr_codigo_produto = p_nr_codigo_produto))
     AND (p_cd_pedido_venda IS NULL OR v.cd_pedido_venda = p_cd_pedido_venda)
     AND (p_cd_orcamento IS NULL OR pv.cd_orcamento = p_cd_orcamento)
     AND (p_cd_desenho IS NULL OR EXISTS (SELECT 1 FROM tb_ordem_producao_item_estrutura e
          WHERE e.cd_ordem_producao = v.cd_ordem_producao AND e.cd_desenho = p_cd_desenho))
     AND (p_nr_ordem_compra IS NULL OR pv.nr_ordem_compra = p_nr_ordem_compra)
     AND (p_cd_tipo_segmento IS NULL OR pv.cd_tipo_segmento = p_cd_tipo_segmento)
     AND (p_ind_status_estrutura IS NULL
          OR (p_ind_status_estrutura = 1 AND NOT EXISTS (SELECT 1 FROM tb_ordem_producao_item i WHERE i.cd_ordem_producao = v.cd_ordem_producao
                AND i.fg_finaliza_estrutura = 0))
          OR (p_ind_status_estrutura <> 1 AND EXISTS (SELECT 1 FROM tb_ordem_producao_item i WHERE i.cd_ordem_producao = v.cd_ordem_producao
                AND i.fg_finaliza_estrutura = 0)))
     AND (IFNULL(p_fg_liberado_pcp, 0) = 0 OR EXISTS (SELECT 1 FROM tb_ordem_producao_item i WHERE i.cd_ordem_producao = v.cd_ordem_producao
          AND i.fg_libera_pcp = 1));
  SELECT v.*, pv.cd_orcamento, pv.cd_tipo_segmento, pv.nr_ordem_compra
    FROM vw_ordem_producao v JOIN tmp_ordem_producao t ON t.cd_ordem_producao = v.cd_ordem_producao
    LEFT JOIN tb_pedido_venda pv ON pv.cd_pedido_venda = v.cd_pedido_venda
   ORDER BY v.cd_ordem_producao DESC LIMIT v_inicio, v_tamanho;
  SELECT CAST(COUNT(*) AS INT) AS nr_total FROM tmp_ordem_producao;
  DROP TEMPORARY TABLE tmp_ordem_producao;
END$$

-- Segmento.Autopeca.clsOrdemProducaoApontamento.Carregar: Table: the item with its order, sales order, quote,
-- segment and product; Table1: the production recorded on it.
CREATE OR REPLACE PROCEDURE pr_ordem_producao_item_apontamento_seleciona(IN p_cd_ordem_producao_item INT)
BEGIN
  SELECT i.cd_ordem_producao, i.cd_ordem_producao_item, IFNULL(i.cd_pedido_venda, op.cd_pedido_venda) AS cd_pedido_venda, pv.cd_orcamento,
         i.cd_produto, pv.cd_tipo_segmento, p.nr_codigo_produto, p.ds_produto, i.nr_quantidade, i.nr_quantidade_produzida, i.fg_finalizado
    FROM tb_ordem_producao_item i
    JOIN tb_ordem_producao op ON op.cd_ordem_producao = i.cd_ordem_producao
    LEFT JOIN tb_pedido_venda pv ON pv.cd_pedido_venda = IFNULL(i.cd_pedido_venda, op.cd_pedido_venda)
    LEFT JOIN tb_produto p ON p.cd_produto = i.cd_produto
   WHERE i.cd_ordem_producao_item = p_cd_ordem_producao_item;
  SELECT a.id_linha, a.cd_ordem_producao_item, a.nr_quantidade_entrada, a.nr_quantidade_produzida, a.cd_usuario_inclusao,
         pe.ds_nome AS ds_nome_usuario, a.dt_inclusao
    FROM tb_ordem_producao_item_apontamento a
    LEFT JOIN tb_usuario u ON u.cd_usuario = a.cd_usuario_inclusao LEFT JOIN tb_pessoa pe ON pe.cd_pessoa = u.cd_pessoa
   WHERE a.cd_ordem_producao_item = p_cd_ordem_producao_item ORDER BY a.id_linha;
END$$

-- Alterar (xml/dados_op): the quantity entered now adds to the item's produced quantity and is recorded; without
-- one, the produced quantity sent replaces the item's.
CREATE OR REPLACE PROCEDURE pr_ordem_producao_item_apontamento_altera(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE v_cd INT DEFAULT fn_xml_valor(p_xml, '/xml/dados_op/@cd_ordem_producao_item');
  DECLARE v_entrada DECIMAL(18,4) DEFAULT fn_xml_valor(p_xml, '/xml/dados_op/@nr_quantidade_entrada');
  DECLARE v_produzida DECIMAL(18,4) DEFAULT fn_xml_valor(p_xml, '/xml/dados_op/@nr_quantidade_produzida');
  IF v_entrada IS NOT NULL THEN
    UPDATE tb_ordem_producao_item SET nr_quantidade_produzida = IFNULL(nr_quantidade_produzida, 0) + v_entrada
     WHERE cd_ordem_producao_item = v_cd;
    INSERT INTO tb_ordem_producao_item_apontamento (cd_ordem_producao_item, nr_quantidade_entrada, nr_quantidade_produzida, cd_usuario_inclusao)
    SELECT v_cd, v_entrada, nr_quantidade_produzida, p_cd_usuario FROM tb_ordem_producao_item WHERE cd_ordem_producao_item = v_cd;
  ELSEIF v_produzida IS NOT NULL THEN
    UPDATE tb_ordem_producao_item SET nr_quantidade_produzida = v_produzida WHERE cd_ordem_producao_item = v_cd;
  END IF;
END$$

-- Adds the processes of an activity group (tb_grupo_atividade by its number, its machines in order) to a position
-- that has none.
CREATE OR REPLACE PROCEDURE pr_ordem_producao_item_estrutura_grupo_atividade(IN p_cd_estrutura INT, IN p_cd_usuario INT)
BEGIN
  INSERT INTO tb_ordem_producao_item_estrutura_procedimento (cd_ordem_producao_item_estrutura, nr_ordem, cd_segmento_usinagem_maquina,
    cd_usuario_inclusao)
  SELECT e.cd_ordem_producao_item_estrutura, a.nr_ordem, a.cd_segmento_usinagem_maquina, p_cd_usuario
    FROM tb_ordem_producao_item_estrutura e
    JOIN tb_grupo_atividade g ON g.nr_grupo_atividade = e.nr_codigo_grupo_atividade
    JOIN tb_grupo_atividade_atividade a ON a.cd_grupo_atividade = g.cd_grupo_atividade
   WHERE e.cd_ordem_producao_item_estrutura = p_cd_estrutura AND e.fg_nao_contem_procedimento = 0
     AND NOT EXISTS (SELECT 1 FROM tb_ordem_producao_item_estrutura_procedimento x WHERE x.cd_ordem_producao_item_estrutura = p_cd_estrutura)
   ORDER BY a.nr_ordem, a.id_linha;
END$$

-- Segmento.Autopeca.clsOrdemProducaoItemEstrutura/clsOrdemProducaoItemOperacao Inserir and Alterar (xml/dados_estrutura):
-- the item's release flags and its positions (dado_item: a position keeps its code; those left out are deleted with
-- their processes); a new position of an activity group gets the group's processes. Returns (retorno) the number
-- of positions the item has.
CREATE OR REPLACE PROCEDURE pr_ordem_producao_item_estrutura_grava(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE v_raiz VARCHAR(30) DEFAULT '/xml/dados_estrutura';
  DECLARE v_cd_op INT DEFAULT fn_xml_valor(p_xml, '/xml/dados_estrutura/@cd_ordem_producao');
  DECLARE v_cd_item INT DEFAULT fn_xml_valor(p_xml, '/xml/dados_estrutura/@cd_ordem_producao_item');
  DECLARE i INT DEFAULT 1;
  DECLARE n INT DEFAULT fn_xml_texto(p_xml, 'count(/xml/dados_estrutura/dado_item)');
  DECLARE v_caminho VARCHAR(100);
  DECLARE v_cd INT;
  DECLARE v_mantidos TEXT DEFAULT '0';
  IF v_cd_op IS NULL THEN
    SELECT cd_ordem_producao INTO v_cd_op FROM tb_ordem_producao_item WHERE cd_ordem_producao_item = v_cd_item;
  END IF;
  UPDATE tb_ordem_producao_item
     SET fg_libera_compras = IFNULL(fn_xml_valor(p_xml, '/xml/dados_estrutura/@fg_libera_compras'), fg_libera_compras),
         fg_libera_geracao_ordem_entrada = IFNULL(fn_xml_valor(p_xml, '/xml/dados_estrutura/@fg_libera_geracao_ordem_entrada'), fg_libera_geracao_ordem_entrada),
         fg_finaliza_estrutura = IFNULL(fn_xml_valor(p_xml, '/xml/dados_estrutura/@fg_finaliza_estrutura'), fg_finaliza_estrutura),
         fg_libera_pcp = IFNULL(fn_xml_valor(p_xml, '/xml/dados_estrutura/@fg_libera_pcp'), fg_libera_pcp)
   WHERE cd_ordem_producao_item = v_cd_item;
  WHILE i <= n DO
    SET v_caminho = CONCAT(v_raiz, '/dado_item[', i, ']');
    SET v_cd = fn_xml_valor(p_xml, CONCAT(v_caminho, '/@cd_ordem_producao_item_estrutura'));
    IF v_cd IS NULL OR NOT EXISTS (SELECT 1 FROM tb_ordem_producao_item_estrutura WHERE cd_ordem_producao_item_estrutura = v_cd) THEN
      INSERT INTO tb_ordem_producao_item_estrutura (cd_ordem_producao, cd_ordem_producao_item, cd_usuario_inclusao)
      VALUES (v_cd_op, v_cd_item, p_cd_usuario);
      SET v_cd = LAST_INSERT_ID();
    END IF;
    CALL pr_xml_linha_grava(p_xml, v_caminho, 'tb_ordem_producao_item_estrutura', 'cd_ordem_producao_item_estrutura', v_cd);
    UPDATE tb_ordem_producao_item_estrutura SET cd_ordem_producao = v_cd_op, cd_ordem_producao_item = v_cd_item
     WHERE cd_ordem_producao_item_estrutura = v_cd;
    CALL pr_ordem_producao_item_estrutura_grupo_atividade(v_cd, p_cd_usuario);
    SET v_mantidos = CONCAT(v_mantidos, ',', v_cd);
    SET i = i + 1;
  END WHILE;
  DELETE p FROM tb_ordem_producao_item_estrutura_procedimento p JOIN tb_ordem_producao_item_estrutura e
      ON e.cd_ordem_producao_item_estrutura = p.cd_ordem_producao_item_estrutura
   WHERE e.cd_ordem_producao_item = v_cd_item AND NOT FIND_IN_SET(e.cd_ordem_producao_item_estrutura, v_mantidos);
  DELETE FROM tb_ordem_producao_item_estrutura
   WHERE cd_ordem_producao_item = v_cd_item AND NOT FIND_IN_SET(cd_ordem_producao_item_estrutura, v_mantidos);
END$$

CREATE OR REPLACE PROCEDURE pr_ordem_producao_item_estrutura_inclui(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  CALL pr_ordem_producao_item_estrutura_grava(p_xml, p_cd_usuario);
END$$

CREATE OR REPLACE PROCEDURE pr_ordem_producao_item_estrutura_altera(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  CALL pr_ordem_producao_item_estrutura_grava(p_xml, p_cd_usuario);
  SELECT CAST(COUNT(*) AS INT) AS retorno FROM tb_ordem_producao_item_estrutura
   WHERE cd_ordem_producao_item = fn_xml_valor(p_xml, '/xml/dados_estrutura/@cd_ordem_producao_item');
END$$

-- Carregar (order, item): the positions of the item (or of the whole order), under the names DtItens carries back to
-- GerarXml, with the code and name of what each is made of and whether it has processes.
CREATE OR REPLACE PROCEDURE pr_ordem_producao_item_estrutura_seleciona(IN p_cd_ordem_producao INT, IN p_cd_ordem_producao_item INT)
BEGIN
  SELECT e.cd_ordem_producao_item_estrutura, e.cd_ordem_producao, e.cd_ordem_producao_item, e.fg_liberado_ordem_entrada,
         e.fg_liberado_compras, e.fg_liberado_pcp, e.nr_posicao_ordem_producao AS nr_posicao, e.ds_posicao_ordem_producao AS ds_posicao,
         e.cd_desenho, e.cd_materia_prima_posicao AS cd_materia_prima, e.cd_produto_posicao AS cd_produto, e.ds_especificacao,
         e.nr_espessura, e.nr_largura, e.nr_comprimento, e.nr_diametro, e.nr_diametro_interno, e.nr_dimensao_total, e.ds_tratamento,
         e.nr_quantidade_posicao AS nr_quantidade, e.cd_pedido_compra, e.cd_requisicao, e.fg_nao_contem_procedimento, e.fg_ja_liberado,
         e.nr_codigo_grupo_atividade, e.ind_perfil_material, e.fg_finalizado_procedimento,
         COALESCE(mp.nr_codigo_materia_prima, p.nr_codigo_produto) AS nr_codigo_item, COALESCE(mp.ds_materia_prima, p.ds_produto) AS ds_item,
         CAST((SELECT COUNT(*) FROM tb_ordem_producao_item_estrutura_procedimento x
                WHERE x.cd_ordem_producao_item_estrutura = e.cd_ordem_producao_item_estrutura) AS INT) AS nr_procedimentos
    FROM tb_ordem_producao_item_estrutura e
    LEFT JOIN tb_materia_prima mp ON mp.cd_materia_prima = e.cd_materia_prima_posicao
    LEFT JOIN tb_produto p ON p.cd_produto = e.cd_produto_posicao
   WHERE (p_cd_ordem_producao IS NULL OR e.cd_ordem_producao = p_cd_ordem_producao)
     AND (p_cd_ordem_producao_item IS NULL OR e.cd_ordem_producao_item = p_cd_ordem_producao_item)
     AND (p_cd_ordem_producao IS NOT NULL OR p_cd_ordem_producao_item IS NOT NULL)
   ORDER BY e.nr_posicao_ordem_producao, e.cd_ordem_producao_item_estrutura;
END$$

-- VerificaExistenciaPosicao: the order's positions with that number (none when it is free).
CREATE OR REPLACE PROCEDURE pr_verifica_existencia_posicao_ordem_producao(IN p_cd_ordem_producao INT, IN p_nr_posicao VARCHAR(50))
BEGIN
  SELECT e.cd_ordem_producao_item_estrutura, e.cd_ordem_producao, e.cd_ordem_producao_item, e.nr_posicao_ordem_producao,
         e.ds_posicao_ordem_producao
    FROM tb_ordem_producao_item_estrutura e
   WHERE e.cd_ordem_producao = p_cd_ordem_producao AND e.nr_posicao_ordem_producao = p_nr_posicao;
END$$

-- The processes of some positions with their machine and status.
CREATE OR REPLACE PROCEDURE pr_ordem_producao_item_estrutura_procedimento_lista(IN p_cd_estrutura INT)
BEGIN
  SELECT x.cd_ordem_producao_item_estrutura_procedimento, x.cd_ordem_producao_item_estrutura, x.nr_ordem, x.cd_segmento_usinagem_maquina,
         mq.ds_nome AS ds_maquina, x.nr_tempo, x.ind_tipo_operacao, x.fg_finalizado_operacao, x.fg_retrabalho, x.ds_motivo_retrabalho,
         e.cd_ordem_producao, e.nr_posicao_ordem_producao, e.ds_posicao_ordem_producao,
         EXISTS (SELECT 1 FROM tb_ordem_producao_terceirizacao_item ti JOIN tb_ordem_producao_terceirizacao t
                   ON t.cd_ordem_producao_terceirizacao = ti.cd_ordem_producao_terceirizacao
                  WHERE ti.cd_ordem_producao_item_estrutura_procedimento = x.cd_ordem_producao_item_estrutura_procedimento
                    AND t.fg_excluido = 0) AS fg_terceirizado
    FROM tb_ordem_producao_item_estrutura_procedimento x
    JOIN tb_ordem_producao_item_estrutura e ON e.cd_ordem_producao_item_estrutura = x.cd_ordem_producao_item_estrutura
    LEFT JOIN tb_segmento_usinagem_maquina mq ON mq.cd_segmento_usinagem_maquina = x.cd_segmento_usinagem_maquina
   WHERE x.cd_ordem_producao_item_estrutura = p_cd_estrutura
   ORDER BY x.nr_ordem, x.cd_ordem_producao_item_estrutura_procedimento;
END$$

-- Segmento.Autopeca.clsOrdemProducaoItemOperacao.CarregarOperacao: the position read on the shop floor, by its
-- bar code (the position's code, or the order and position number joined by '-' or nothing) or by order and
-- position number. Table: the position; Table1: its processes.
CREATE OR REPLACE PROCEDURE pr_ordem_producao_item_mod_fabrica_seleciona(IN p_ds_codigo_barras VARCHAR(100), IN p_cd_ordem_producao INT,
  IN p_nr_posicao VARCHAR(50))
BEGIN
  DECLARE v_cd INT;
  SELECT MIN(e.cd_ordem_producao_item_estrutura) INTO v_cd FROM tb_ordem_producao_item_estrutura e
   WHERE (p_ds_codigo_barras IS NOT NULL AND (CAST(e.cd_ordem_producao_item_estrutura AS CHAR) = TRIM(p_ds_codigo_barras)
            OR CONCAT(e.cd_ordem_producao, '-', e.nr_posicao_ordem_producao) = TRIM(p_ds_codigo_barras)
            OR CONCAT(e.cd_ordem_producao, e.nr_posicao_ordem_producao) = TRIM(p_ds_codigo_barras)))
      OR (p_ds_codigo_barras IS NULL AND e.cd_ordem_producao = p_cd_ordem_producao AND e.nr_posicao_ordem_producao = p_nr_posicao);
  SELECT e.cd_ordem_producao_item_estrutura, e.cd_ordem_producao, e.cd_ordem_producao_item, e.nr_posicao_ordem_producao,
         e.ds_posicao_ordem_producao, e.nr_quantidade_posicao AS nr_quantidade
    FROM tb_ordem_producao_item_estrutura e WHERE e.cd_ordem_producao_item_estrutura = v_cd;
  CALL pr_ordem_producao_item_estrutura_procedimento_lista(IFNULL(v_cd, 0));
END$$

-- Segmento.Autopeca.clsOrdemProducaoItemEstruturaProcesso Inserir/Alterar (xml/dados_atividades): the processes of
-- the position (its code, or the order's position number): each dado_atividade keeps its code, those left out are
-- deleted; the positions chosen in dado_atividade_posicao get the same processes in place of theirs.
CREATE OR REPLACE PROCEDURE pr_ordem_producao_item_estrutura_procedimento_grava(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE v_raiz VARCHAR(30) DEFAULT '/xml/dados_atividades';
  DECLARE v_cd_estrutura INT DEFAULT fn_xml_valor(p_xml, '/xml/dados_atividades/@cd_ordem_producao_item_estrutura');
  DECLARE v_cd_op INT DEFAULT fn_xml_valor(p_xml, '/xml/dados_atividades/@cd_ordem_producao');
  DECLARE v_posicao VARCHAR(50) DEFAULT fn_xml_valor(p_xml, '/xml/dados_atividades/@nr_posicao_ordem_producao');
  DECLARE i INT DEFAULT 1;
  DECLARE n INT DEFAULT fn_xml_texto(p_xml, 'count(/xml/dados_atividades/dado_atividade)');
  DECLARE v_caminho VARCHAR(100);
  DECLARE v_cd, v_outra INT;
  DECLARE v_mantidos TEXT DEFAULT '0';
  IF v_cd_estrutura IS NULL THEN
    SELECT MIN(cd_ordem_producao_item_estrutura) INTO v_cd_estrutura FROM tb_ordem_producao_item_estrutura
     WHERE cd_ordem_producao = v_cd_op AND nr_posicao_ordem_producao = v_posicao;
  END IF;
  UPDATE tb_ordem_producao_item_estrutura
     SET fg_finalizado_procedimento = IFNULL(fn_xml_valor(p_xml, '/xml/dados_atividades/@fg_finalizado_procedimento'), fg_finalizado_procedimento)
   WHERE cd_ordem_producao_item_estrutura = v_cd_estrutura;
  WHILE i <= n DO
    SET v_caminho = CONCAT(v_raiz, '/dado_atividade[', i, ']');
    SET v_cd = fn_xml_valor(p_xml, CONCAT(v_caminho, '/@cd_ordem_producao_item_estrutura_procedimento'));
    IF v_cd IS NULL OR NOT EXISTS (SELECT 1 FROM tb_ordem_producao_item_estrutura_procedimento WHERE cd_ordem_producao_item_estrutura_procedimento = v_cd
                                     AND cd_ordem_producao_item_estrutura = v_cd_estrutura) THEN
      INSERT INTO tb_ordem_producao_item_estrutura_procedimento (cd_ordem_producao_item_estrutura, cd_usuario_inclusao)
      VALUES (v_cd_estrutura, p_cd_usuario);
      SET v_cd = LAST_INSERT_ID();
    END IF;
    CALL pr_xml_linha_grava(p_xml, v_caminho, 'tb_ordem_producao_item_estrutura_procedimento', 'cd_ordem_producao_item_estrutura_procedimento', v_cd);
    UPDATE tb_ordem_producao_item_estrutura_procedimento
       SET cd_ordem_producao_item_estrutura = v_cd_estrutura,
           ind_tipo_operacao = IFNULL(fn_xml_valor(p_xml, '/xml/dados_atividades/@ind_tipo_operacao'), ind_tipo_operacao)
     WHERE cd_ordem_producao_item_estrutura_procedimento = v_cd;
    SET v_mantidos = CONCAT(v_mantidos, ',', v_cd);
    SET i = i + 1;
  END WHILE;
  DELETE FROM tb_ordem_producao_item_estrutura_procedimento
   WHERE cd_ordem_producao_item_estrutura = v_cd_estrutura AND NOT FIND_IN_SET(cd_ordem_producao_item_estrutura_procedimento, v_mantidos);
  SET i = 1;
  SET n = fn_xml_texto(p_xml, 'count(/xml/dados_atividades/dado_atividade_posicao)');
  WHILE i <= n DO
    SET v_outra = fn_xml_valor(p_xml, CONCAT(v_raiz, '/dado_atividade_posicao[', i, ']/@cd_ordem_producao_item_estrutura'));
    IF v_outra IS NOT NULL AND v_outra <> v_cd_estrutura THEN
      DELETE FROM tb_ordem_producao_item_estrutura_procedimento WHERE cd_ordem_producao_item_estrutura = v_outra;
      INSERT INTO tb_ordem_producao_item_estrutura_procedimento (cd_ordem_producao_item_estrutura, nr_ordem, cd_segmento_usinagem_maquina,
        nr_tempo, ind_tipo_operacao, cd_usuario_inclusao)
      SELECT v_outra, nr_ordem, cd_segmento_usinagem_maquina, nr_tempo, ind_tipo_operacao, p_cd_usuario
        FROM tb_ordem_producao_item_estrutura_procedimento WHERE cd_ordem_producao_item_estrutura = v_cd_estrutura
       ORDER BY nr_ordem, cd_ordem_producao_item_estrutura_procedimento;
    END IF;
    SET i = i + 1;
  END WHILE;
END$$

CREATE OR REPLACE PROCEDURE pr_ordem_producao_item_estrutura_procedimento_inclui(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  CALL pr_ordem_producao_item_estrutura_procedimento_grava(p_xml, p_cd_usuario);
END$$

CREATE OR REPLACE PROCEDURE pr_ordem_producao_item_estrutura_procedimento_altera(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  CALL pr_ordem_producao_item_estrutura_procedimento_grava(p_xml, p_cd_usuario);
END$$

-- InserirUmaAtividade: the process again (rework), after the position's last one, with its reason.
CREATE OR REPLACE PROCEDURE pr_ordem_producao_item_estrutura_procedimento_unica_inclui(IN p_cd_procedimento INT, IN p_cd_usuario INT,
  IN p_ds_motivo VARCHAR(1000))
BEGIN
  INSERT INTO tb_ordem_producao_item_estrutura_procedimento (cd_ordem_producao_item_estrutura, nr_ordem, cd_segmento_usinagem_maquina,
    nr_tempo, ind_tipo_operacao, fg_retrabalho, ds_motivo_retrabalho, cd_usuario_inclusao)
  SELECT x.cd_ordem_producao_item_estrutura,
         (SELECT IFNULL(MAX(y.nr_ordem), 0) + 1 FROM tb_ordem_producao_item_estrutura_procedimento y
           WHERE y.cd_ordem_producao_item_estrutura = x.cd_ordem_producao_item_estrutura),
         x.cd_segmento_usinagem_maquina, x.nr_tempo, x.ind_tipo_operacao, 1, p_ds_motivo, p_cd_usuario
    FROM tb_ordem_producao_item_estrutura_procedimento x WHERE x.cd_ordem_producao_item_estrutura_procedimento = p_cd_procedimento;
END$$

-- Carregar (order, item, position): Table: the position with what it is made of; Table1: its processes.
CREATE OR REPLACE PROCEDURE pr_ordem_producao_item_estrutura_procedimento_seleciona(IN p_cd_ordem_producao INT,
  IN p_cd_ordem_producao_item INT, IN p_cd_ordem_producao_item_estrutura INT)
BEGIN
  SELECT e.cd_ordem_producao_item_estrutura, e.cd_ordem_producao, e.cd_ordem_producao_item,
         IFNULL(i.cd_pedido_venda, op.cd_pedido_venda) AS cd_pedido_venda, e.nr_posicao_ordem_producao, e.ds_posicao_ordem_producao,
         COALESCE(mp.nr_codigo_materia_prima, p.nr_codigo_produto) AS nr_codigo_item, COALESCE(mp.ds_materia_prima, p.ds_produto) AS ds_item,
         e.nr_quantidade_posicao AS nr_quantidade, e.nr_dimensao_total AS nr_dimensao, e.ds_especificacao, e.ds_tratamento,
         e.fg_finalizado_procedimento
    FROM tb_ordem_producao_item_estrutura e
    LEFT JOIN tb_ordem_producao_item i ON i.cd_ordem_producao_item = e.cd_ordem_producao_item
    LEFT JOIN tb_ordem_producao op ON op.cd_ordem_producao = e.cd_ordem_producao
    LEFT JOIN tb_materia_prima mp ON mp.cd_materia_prima = e.cd_materia_prima_posicao
    LEFT JOIN tb_produto p ON p.cd_produto = e.cd_produto_posicao
   WHERE e.cd_ordem_producao_item_estrutura = p_cd_ordem_producao_item_estrutura
     AND (p_cd_ordem_producao IS NULL OR e.cd_ordem_producao = p_cd_ordem_producao)
     AND (p_cd_ordem_producao_item IS NULL OR e.cd_ordem_producao_item = p_cd_ordem_producao_item);
  CALL pr_ordem_producao_item_estrutura_procedimento_lista(IFNULL(p_cd_ordem_producao_item_estrutura, 0));
END$$

-- The positions of an item (or of an order), none chosen yet (fg_selecionado), with the number of their processes.
CREATE OR REPLACE PROCEDURE pr_ordem_producao_item_posicao_lista(IN p_cd_ordem_producao INT, IN p_cd_ordem_producao_item INT)
BEGIN
  DROP TEMPORARY TABLE IF EXISTS tmp_posicao;
  CREATE TEMPORARY TABLE tmp_posicao (fg_selecionado TINYINT(1) NOT NULL DEFAULT 0, cd_ordem_producao_item_estrutura INT,
    cd_ordem_producao_item INT, nr_posicao_ordem_producao VARCHAR(50), ds_posicao_ordem_producao VARCHAR(200),
    nr_quantidade DECIMAL(18,4), nr_procedimentos INT);
  INSERT INTO tmp_posicao (cd_ordem_producao_item_estrutura, cd_ordem_producao_item, nr_posicao_ordem_producao, ds_posicao_ordem_producao,
    nr_quantidade, nr_procedimentos)
  SELECT e.cd_ordem_producao_item_estrutura, e.cd_ordem_producao_item, e.nr_posicao_ordem_producao, e.ds_posicao_ordem_producao,
         e.nr_quantidade_posicao, (SELECT COUNT(*) FROM tb_ordem_producao_item_estrutura_procedimento x
                                    WHERE x.cd_ordem_producao_item_estrutura = e.cd_ordem_producao_item_estrutura)
    FROM tb_ordem_producao_item_estrutura e
   WHERE (p_cd_ordem_producao IS NULL OR e.cd_ordem_producao = p_cd_ordem_producao)
     AND (p_cd_ordem_producao_item IS NULL OR e.cd_ordem_producao_item = p_cd_ordem_producao_item)
     AND (p_cd_ordem_producao IS NOT NULL OR p_cd_ordem_producao_item IS NOT NULL)
   ORDER BY e.nr_posicao_ordem_producao, e.cd_ordem_producao_item_estrutura;
  SELECT * FROM tmp_posicao;
  DROP TEMPORARY TABLE tmp_posicao;
END$$

-- CarregaPosicao (order, item): Table: the order and its sales order; Table1: the positions of the item (or the
-- order).
CREATE OR REPLACE PROCEDURE pr_ordem_producao_item_posicao_seleciona(IN p_cd_ordem_producao INT, IN p_cd_ordem_producao_item INT)
BEGIN
  SELECT op.cd_ordem_producao, op.cd_pedido_venda FROM tb_ordem_producao op
   WHERE op.cd_ordem_producao = IFNULL(p_cd_ordem_producao,
           (SELECT i.cd_ordem_producao FROM tb_ordem_producao_item i WHERE i.cd_ordem_producao_item = p_cd_ordem_producao_item));
  CALL pr_ordem_producao_item_posicao_lista(p_cd_ordem_producao, p_cd_ordem_producao_item);
END$$

-- Segmento.Autopeca.clsOrdemProducaoItemOperacao.CarregarOperacaoAtividade: the process (its code, or the order's
-- position and machine) with, in Table1, the operations recorded on it (of the operator and kind given) and, in
-- Table2, its interruptions.
CREATE OR REPLACE PROCEDURE pr_ordem_producao_item_estrutura_procedimento_operacao_seleciona(IN p_cd_ordem_producao INT,
  IN p_nr_posicao VARCHAR(50), IN p_cd_segmento_usinagem_maquina INT, IN p_cd_usuario_operador INT, IN p_cd_procedimento INT,
  IN p_ind_tipo_operacao INT)
BEGIN
  DECLARE v_cd INT DEFAULT p_cd_procedimento;
  IF v_cd IS NULL THEN
    SELECT MIN(x.cd_ordem_producao_item_estrutura_procedimento) INTO v_cd
      FROM tb_ordem_producao_item_estrutura_procedimento x
      JOIN tb_ordem_producao_item_estrutura e ON e.cd_ordem_producao_item_estrutura = x.cd_ordem_producao_item_estrutura
     WHERE e.cd_ordem_producao = p_cd_ordem_producao AND e.nr_posicao_ordem_producao = p_nr_posicao
       AND x.cd_segmento_usinagem_maquina = p_cd_segmento_usinagem_maquina AND x.fg_finalizado_operacao = 0;
  END IF;
  SELECT e.cd_ordem_producao, x.cd_ordem_producao_item_estrutura_procedimento, e.nr_posicao_ordem_producao, e.ds_posicao_ordem_producao,
         e.nr_quantidade_posicao AS nr_quantidade, mq.ds_nome AS ds_maquina, x.fg_finalizado_operacao, x.fg_retrabalho, x.ds_motivo_retrabalho
    FROM tb_ordem_producao_item_estrutura_procedimento x
    JOIN tb_ordem_producao_item_estrutura e ON e.cd_ordem_producao_item_estrutura = x.cd_ordem_producao_item_estrutura
    LEFT JOIN tb_segmento_usinagem_maquina mq ON mq.cd_segmento_usinagem_maquina = x.cd_segmento_usinagem_maquina
   WHERE x.cd_ordem_producao_item_estrutura_procedimento = v_cd;
  SELECT o.cd_ordem_producao, o.cd_ordem_producao_item_estrutura_procedimento_operacao, o.cd_ordem_producao_item_estrutura_procedimento,
         o.cd_usuario, pe.ds_nome AS ds_nome_usuario, o.dt_inicio, o.dt_fim, o.ind_tipo_operacao
    FROM tb_ordem_producao_item_estrutura_procedimento_operacao o
    LEFT JOIN tb_usuario u ON u.cd_usuario = o.cd_usuario LEFT JOIN tb_pessoa pe ON pe.cd_pessoa = u.cd_pessoa
   WHERE o.cd_ordem_producao_item_estrutura_procedimento = v_cd AND o.fg_interrupcao = 0
     AND (p_cd_usuario_operador IS NULL OR o.cd_usuario = p_cd_usuario_operador)
     AND (p_ind_tipo_operacao IS NULL OR o.ind_tipo_operacao = p_ind_tipo_operacao)
   ORDER BY o.dt_inicio, o.cd_ordem_producao_item_estrutura_procedimento_operacao;
  SELECT o.cd_ordem_producao_item_estrutura_procedimento_operacao, o.cd_tipo_ocorrencia, o.cd_usuario, o.dt_inicio, o.dt_fim
    FROM tb_ordem_producao_item_estrutura_procedimento_operacao o
   WHERE o.cd_ordem_producao_item_estrutura_procedimento = v_cd AND o.fg_interrupcao = 1
   ORDER BY o.dt_inicio;
END$$

-- GravaOperacoes (xml/dados_operacao, the user, the kind of operation): each dado_item operation keeps its code (a
-- new one is added); the process takes the finished, rework and reason values sent; an interruption is recorded
-- with its occurrence type, by the user, from now.
CREATE OR REPLACE PROCEDURE pr_ordem_producao_item_estrutura_procedimento_operacao_grava(IN p_xml LONGTEXT, IN p_cd_usuario INT,
  IN p_ind_tipo_operacao INT)
BEGIN
  DECLARE v_raiz VARCHAR(30) DEFAULT '/xml/dados_operacao';
  DECLARE v_cd_procedimento INT DEFAULT fn_xml_valor(p_xml, '/xml/dados_operacao/@cd_ordem_producao_item_estrutura_procedimento');
  DECLARE v_cd_op INT DEFAULT fn_xml_valor(p_xml, '/xml/dados_operacao/@cd_ordem_producao');
  DECLARE i INT DEFAULT 1;
  DECLARE n INT DEFAULT fn_xml_texto(p_xml, 'count(/xml/dados_operacao/dado_item)');
  DECLARE v_caminho VARCHAR(100);
  DECLARE v_cd INT;
  WHILE i <= n DO
    SET v_caminho = CONCAT(v_raiz, '/dado_item[', i, ']');
    SET v_cd = fn_xml_valor(p_xml, CONCAT(v_caminho, '/@cd_ordem_producao_item_estrutura_procedimento_operacao'));
    IF v_cd IS NULL OR NOT EXISTS (SELECT 1 FROM tb_ordem_producao_item_estrutura_procedimento_operacao
                                    WHERE cd_ordem_producao_item_estrutura_procedimento_operacao = v_cd) THEN
      INSERT INTO tb_ordem_producao_item_estrutura_procedimento_operacao (cd_ordem_producao_item_estrutura_procedimento, cd_ordem_producao,
        cd_usuario, ind_tipo_operacao)
      VALUES (v_cd_procedimento, v_cd_op, p_cd_usuario, p_ind_tipo_operacao);
      SET v_cd = LAST_INSERT_ID();
    END IF;
    CALL pr_xml_linha_grava(p_xml, v_caminho, 'tb_ordem_producao_item_estrutura_procedimento_operacao',
      'cd_ordem_producao_item_estrutura_procedimento_operacao', v_cd);
    UPDATE tb_ordem_producao_item_estrutura_procedimento_operacao
       SET cd_ordem_producao_item_estrutura_procedimento = IFNULL(v_cd_procedimento, cd_ordem_producao_item_estrutura_procedimento),
           ind_tipo_operacao = IFNULL(ind_tipo_operacao, p_ind_tipo_operacao)
     WHERE cd_ordem_producao_item_estrutura_procedimento_operacao = v_cd;
    SET i = i + 1;
  END WHILE;
  CALL pr_xml_linha_grava(p_xml, v_raiz, 'tb_ordem_producao_item_estrutura_procedimento', 'cd_ordem_producao_item_estrutura_procedimento',
    v_cd_procedimento);
  IF fn_xml_valor(p_xml, '/xml/dados_operacao/@fg_interrupcao') = '1' THEN
    INSERT INTO tb_ordem_producao_item_estrutura_procedimento_operacao (cd_ordem_producao_item_estrutura_procedimento, cd_ordem_producao,
      cd_usuario, dt_inicio, ind_tipo_operacao, fg_interrupcao, cd_tipo_ocorrencia)
    VALUES (v_cd_procedimento, v_cd_op, p_cd_usuario, NOW(), p_ind_tipo_operacao, 1, fn_xml_valor(p_xml, '/xml/dados_operacao/@cd_tipo_ocorrencia'));
  END IF;
END$$

-- ConsultaTerceirizacoes: the outsourcings a process was sent in, with their supplier.
CREATE OR REPLACE PROCEDURE pr_ordem_producao_item_mod_fabrica_terceirizacao_seleciona(IN p_cd_procedimento INT)
BEGIN
  SELECT t.cd_ordem_producao_terceirizacao, t.cd_ordem_producao, t.cd_fornecedor, f.ds_razao_social AS ds_razao_fornecedor,
         t.cd_ordem_saida, t.nr_nota_fiscal, t.dt_envio, ti.cd_ordem_producao_terceirizacao_item, ti.nr_quantidade_posicao,
         ti.dt_previsao_retorno
    FROM tb_ordem_producao_terceirizacao_item ti
    JOIN tb_ordem_producao_terceirizacao t ON t.cd_ordem_producao_terceirizacao = ti.cd_ordem_producao_terceirizacao
    LEFT JOIN tb_fornecedor f ON f.cd_fornecedor = t.cd_fornecedor
   WHERE ti.cd_ordem_producao_item_estrutura_procedimento = p_cd_procedimento AND t.fg_excluido = 0
   ORDER BY t.cd_ordem_producao_terceirizacao;
END$$

-- Segmento.Autopeca.clsOrdemProducaoTerceirizacao.PesquisarEstrutura: the order's positions, none chosen yet
-- (fg_selecionado).
CREATE OR REPLACE PROCEDURE pr_ordem_producao_item_estrutura_terceirizacao_seleciona(IN p_cd_ordem_producao INT)
BEGIN
  CALL pr_ordem_producao_item_posicao_lista(IFNULL(p_cd_ordem_producao, 0), NULL);
END$$

-- pr_ordem_producao_item_estrutura_procedimento_terceirizacao_seleciona (a name over 64 characters: see SqlHelper.NomeProcedure)
-- PesquisarAtividades (the chosen positions as xml/dados_estrutura/dado_item, the order, the kind of search, the
-- outsourcing): Table: the outsourcing (one row, empty but for the order when none is given); Table1: the processes
-- of the chosen positions (of the outsourcing's positions when none is chosen), chosen (fg_selecionado) when they
-- are in this outsourcing; kind 1 leaves out processes already sent in another one.
CREATE OR REPLACE PROCEDURE pr_ordem_producao_item_estrutura_procedimento_terceiriz_7fea533d(IN p_xml LONGTEXT, IN p_cd_ordem_producao INT,
  IN p_ind_tipo_consulta INT, IN p_cd_terceirizacao INT)
BEGIN
  DECLARE i INT DEFAULT 1;
  DECLARE n INT DEFAULT IFNULL(fn_xml_texto(IFNULL(p_xml, ''), 'count(/xml/dados_estrutura/dado_item)'), 0);
  DROP TEMPORARY TABLE IF EXISTS tmp_terceirizacao_posicao;
  CREATE TEMPORARY TABLE tmp_terceirizacao_posicao (cd_ordem_producao_item_estrutura INT);
  WHILE i <= n DO
    IF fn_xml_valor(p_xml, CONCAT('/xml/dados_estrutura/dado_item[', i, ']/@fg_selecionado')) IN ('1', 'True', 'true') THEN
      INSERT INTO tmp_terceirizacao_posicao VALUES (fn_xml_valor(p_xml, CONCAT('/xml/dados_estrutura/dado_item[', i, ']/@cd_ordem_producao_item_estrutura')));
    END IF;
    SET i = i + 1;
  END WHILE;
  IF NOT EXISTS (SELECT 1 FROM tmp_terceirizacao_posicao) THEN
    INSERT INTO tmp_terceirizacao_posicao
    SELECT DISTINCT x.cd_ordem_producao_item_estrutura FROM tb_ordem_producao_terceirizacao_item ti
      JOIN tb_ordem_producao_item_estrutura_procedimento x
        ON x.cd_ordem_producao_item_estrutura_procedimento = ti.cd_ordem_producao_item_estrutura_procedimento
     WHERE ti.cd_ordem_producao_terceirizacao = p_cd_terceirizacao;
  END IF;
  SELECT IFNULL(t.cd_ordem_producao, p_cd_ordem_producao) AS cd_ordem_producao, t.cd_ordem_saida,
         t.cd_ordem_producao_terceirizacao AS cd_terceirizacao, t.cd_fornecedor, t.nr_nota_fiscal, t.dt_emissao, t.dt_envio,
         t.fg_gera_ordem_saida, t.ds_obs, f.ds_razao_social AS ds_razao_fornecedor, t.fg_gera_os_sem_nota
    FROM (SELECT 1 AS x) um
    LEFT JOIN tb_ordem_producao_terceirizacao t ON t.cd_ordem_producao_terceirizacao = p_cd_terceirizacao
    LEFT JOIN tb_fornecedor f ON f.cd_fornecedor = t.cd_fornecedor;
  DROP TEMPORARY TABLE IF EXISTS tmp_terceirizacao_procedimento;
  CREATE TEMPORARY TABLE tmp_terceirizacao_procedimento (fg_selecionado TINYINT(1) NOT NULL DEFAULT 0, nr_quantidade_posicao DECIMAL(18,4),
    dt_previsao_retorno DATETIME, cd_ordem_producao_item_estrutura_procedimento INT, cd_ordem_producao_terceirizacao_item INT,
    cd_produto INT, cd_materia_prima INT, cd_ordem_producao_item_estrutura INT, nr_posicao_ordem_producao VARCHAR(50),
    ds_posicao_ordem_producao VARCHAR(200), nr_ordem INT, cd_segmento_usinagem_maquina INT, ds_maquina VARCHAR(100));
  INSERT INTO tmp_terceirizacao_procedimento
  SELECT ti.cd_ordem_producao_terceirizacao_item IS NOT NULL, IFNULL(ti.nr_quantidade_posicao, e.nr_quantidade_posicao), ti.dt_previsao_retorno,
         x.cd_ordem_producao_item_estrutura_procedimento, ti.cd_ordem_producao_terceirizacao_item,
         IFNULL(ti.cd_produto, e.cd_produto_posicao), IFNULL(ti.cd_materia_prima, e.cd_materia_prima_posicao),
         e.cd_ordem_producao_item_estrutura, e.nr_posicao_ordem_producao, e.ds_posicao_ordem_producao, x.nr_ordem,
         x.cd_segmento_usinagem_maquina, mq.ds_nome
    FROM tb_ordem_producao_item_estrutura_procedimento x
    JOIN tmp_terceirizacao_posicao tp ON tp.cd_ordem_producao_item_estrutura = x.cd_ordem_producao_item_estrutura
    JOIN tb_ordem_producao_item_estrutura e ON e.cd_ordem_producao_item_estrutura = x.cd_ordem_producao_item_estrutura
    LEFT JOIN tb_segmento_usinagem_maquina mq ON mq.cd_segmento_usinagem_maquina = x.cd_segmento_usinagem_maquina
    LEFT JOIN tb_ordem_producao_terceirizacao_item ti ON ti.cd_ordem_producao_item_estrutura_procedimento = x.cd_ordem_producao_item_estrutura_procedimento
         AND ti.cd_ordem_producao_terceirizacao = p_cd_terceirizacao
   WHERE (p_cd_ordem_producao IS NULL OR e.cd_ordem_producao = p_cd_ordem_producao)
     AND (IFNULL(p_ind_tipo_consulta, 0) <> 1 OR NOT EXISTS (SELECT 1 FROM tb_ordem_producao_terceirizacao_item o
          JOIN tb_ordem_producao_terceirizacao ot ON ot.cd_ordem_producao_terceirizacao = o.cd_ordem_producao_terceirizacao
          WHERE o.cd_ordem_producao_item_estrutura_procedimento = x.cd_ordem_producao_item_estrutura_procedimento AND ot.fg_excluido = 0
            AND NOT (ot.cd_ordem_producao_terceirizacao <=> p_cd_terceirizacao)))
   ORDER BY e.nr_posicao_ordem_producao, x.nr_ordem;
  SELECT * FROM tmp_terceirizacao_procedimento;
  DROP TEMPORARY TABLE tmp_terceirizacao_procedimento;
  DROP TEMPORARY TABLE tmp_terceirizacao_posicao;
END$$

-- Writes an outsourcing (xml/dados_terceirizacao: the header and the chosen dado_item processes); with
-- fg_gera_ordem_saida and no exit order yet, the exit order is made: a purchase order to the supplier with the
-- products and raw materials of the processes sent, for the production order.
CREATE OR REPLACE PROCEDURE pr_ordem_producao_terceirizacao_grava(IN p_xml LONGTEXT, IN p_cd_usuario INT, INOUT p_cd INT)
BEGIN
  DECLARE v_raiz VARCHAR(40) DEFAULT '/xml/dados_terceirizacao';
  DECLARE i INT DEFAULT 1;
  DECLARE n INT DEFAULT fn_xml_texto(p_xml, 'count(/xml/dados_terceirizacao/dado_item)');
  DECLARE v_caminho VARCHAR(100);
  DECLARE v_pc INT;
  IF p_cd IS NULL THEN
    INSERT INTO tb_ordem_producao_terceirizacao (cd_usuario_inclusao) VALUES (p_cd_usuario);
    SET p_cd = LAST_INSERT_ID();
  ELSE
    UPDATE tb_ordem_producao_terceirizacao SET cd_usuario_alteracao = p_cd_usuario, dt_alteracao = NOW()
     WHERE cd_ordem_producao_terceirizacao = p_cd;
  END IF;
  CALL pr_xml_linha_grava(p_xml, v_raiz, 'tb_ordem_producao_terceirizacao', 'cd_ordem_producao_terceirizacao', p_cd);
  DELETE FROM tb_ordem_producao_terceirizacao_item WHERE cd_ordem_producao_terceirizacao = p_cd;
  WHILE i <= n DO
    SET v_caminho = CONCAT(v_raiz, '/dado_item[', i, ']');
    IF fn_xml_valor(p_xml, CONCAT(v_caminho, '/@fg_selecionado')) IN ('1', 'True', 'true') THEN
      INSERT INTO tb_ordem_producao_terceirizacao_item (cd_ordem_producao_terceirizacao) VALUES (p_cd);
      CALL pr_xml_linha_grava(p_xml, v_caminho, 'tb_ordem_producao_terceirizacao_item', 'cd_ordem_producao_terceirizacao_item', LAST_INSERT_ID());
      UPDATE tb_ordem_producao_terceirizacao_item SET cd_ordem_producao_terceirizacao = p_cd
       WHERE cd_ordem_producao_terceirizacao_item = LAST_INSERT_ID();
    END IF;
    SET i = i + 1;
  END WHILE;
  IF EXISTS (SELECT 1 FROM tb_ordem_producao_terceirizacao WHERE cd_ordem_producao_terceirizacao = p_cd AND fg_gera_ordem_saida = 1
              AND cd_ordem_saida IS NULL) THEN
    INSERT INTO tb_pedido_compra (cd_fornecedor, dt_pedido_compra, cd_usuario_responsavel, ds_observacoes_comerciais, cd_usuario_inclusao)
    SELECT t.cd_fornecedor, IFNULL(t.dt_envio, NOW()), p_cd_usuario, t.ds_obs, p_cd_usuario
      FROM tb_ordem_producao_terceirizacao t WHERE t.cd_ordem_producao_terceirizacao = p_cd;
    SET v_pc = LAST_INSERT_ID();
    INSERT INTO tb_pedido_compra_produto (cd_pedido_compra, cd_produto, nr_quantidade, dt_previsao_entrega, cd_ordem_producao,
      nr_posicao_ordem_producao, fg_envia_material)
    SELECT v_pc, ti.cd_produto, ti.nr_quantidade_posicao, ti.dt_previsao_retorno, e.cd_ordem_producao, e.nr_posicao_ordem_producao, 1
      FROM tb_ordem_producao_terceirizacao_item ti
      JOIN tb_ordem_producao_item_estrutura_procedimento x ON x.cd_ordem_producao_item_estrutura_procedimento = ti.cd_ordem_producao_item_estrutura_procedimento
      JOIN tb_ordem_producao_item_estrutura e ON e.cd_ordem_producao_item_estrutura = x.cd_ordem_producao_item_estrutura
     WHERE ti.cd_ordem_producao_terceirizacao = p_cd AND ti.cd_produto IS NOT NULL;
    INSERT INTO tb_pedido_compra_materia_prima (cd_pedido_compra, cd_materia_prima, nr_quantidade, dt_previsao_entrega, cd_ordem_producao,
      nr_posicao_ordem_producao, fg_envia_material)
    SELECT v_pc, ti.cd_materia_prima, ti.nr_quantidade_posicao, ti.dt_previsao_retorno, e.cd_ordem_producao, e.nr_posicao_ordem_producao, 1
      FROM tb_ordem_producao_terceirizacao_item ti
      JOIN tb_ordem_producao_item_estrutura_procedimento x ON x.cd_ordem_producao_item_estrutura_procedimento = ti.cd_ordem_producao_item_estrutura_procedimento
      JOIN tb_ordem_producao_item_estrutura e ON e.cd_ordem_producao_item_estrutura = x.cd_ordem_producao_item_estrutura
     WHERE ti.cd_ordem_producao_terceirizacao = p_cd AND ti.cd_produto IS NULL AND ti.cd_materia_prima IS NOT NULL;
    UPDATE tb_ordem_producao_terceirizacao SET cd_ordem_saida = v_pc WHERE cd_ordem_producao_terceirizacao = p_cd;
  END IF;
END$$

-- Inserir: the new outsourcing's code.
CREATE OR REPLACE PROCEDURE pr_ordem_producao_terceirizacao_inclui(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE v_cd INT DEFAULT NULL;
  CALL pr_ordem_producao_terceirizacao_grava(p_xml, p_cd_usuario, v_cd);
  SELECT v_cd AS cd_ordem_producao_terceirizacao;
END$$

-- Alterar: the outsourcing's exit order (0 when it has none).
CREATE OR REPLACE PROCEDURE pr_ordem_producao_terceirizacao_altera(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE v_cd INT DEFAULT fn_xml_valor(p_xml, '/xml/dados_terceirizacao/@cd_terceirizacao');
  CALL pr_ordem_producao_terceirizacao_grava(p_xml, p_cd_usuario, v_cd);
  SELECT CAST(IFNULL(cd_ordem_saida, 0) AS INT) AS cd_ordem_saida FROM tb_ordem_producao_terceirizacao WHERE cd_ordem_producao_terceirizacao = v_cd;
END$$

-- Exclui (the user, then the outsourcing): flags it deleted.
CREATE OR REPLACE PROCEDURE pr_ordem_producao_terceirizacao_exclui(IN p_cd_usuario INT, IN p_cd_terceirizacao INT)
BEGIN
  UPDATE tb_ordem_producao_terceirizacao SET fg_excluido = 1, cd_usuario_alteracao = p_cd_usuario, dt_alteracao = NOW()
   WHERE cd_ordem_producao_terceirizacao = p_cd_terceirizacao;
END$$

-- PesquisarPaginada: outsourcing, production order, exit order, sending date from and to, with an exit order only,
-- with an invoice only. Table: the outsourcings; Table1: the total.
CREATE OR REPLACE PROCEDURE pr_ordem_producao_terceirizacao_seleciona_paginada(IN p_cd_terceirizacao INT, IN p_cd_ordem_producao INT,
  IN p_cd_ordem_saida INT, IN p_dt_inicio DATETIME, IN p_dt_final DATETIME, IN p_fg_gerado_ordem_saida TINYINT(1), IN p_fg_lancado_nf TINYINT(1))
BEGIN
  DROP TEMPORARY TABLE IF EXISTS tmp_terceirizacao;
  CREATE TEMPORARY TABLE tmp_terceirizacao AS
  SELECT t.cd_ordem_producao_terceirizacao, t.cd_ordem_producao_terceirizacao AS cd_terceirizacao, t.cd_ordem_producao, t.cd_fornecedor,
         f.ds_razao_social AS ds_razao_fornecedor, t.cd_ordem_saida, t.nr_nota_fiscal, t.dt_emissao, t.dt_envio, t.fg_gera_ordem_saida,
         t.fg_gera_os_sem_nota, t.ds_obs, t.dt_inclusao
    FROM tb_ordem_producao_terceirizacao t LEFT JOIN tb_fornecedor f ON f.cd_fornecedor = t.cd_fornecedor
   WHERE t.fg_excluido = 0
     AND (p_cd_terceirizacao IS NULL OR t.cd_ordem_producao_terceirizacao = p_cd_terceirizacao)
     AND (p_cd_ordem_producao IS NULL OR t.cd_ordem_producao = p_cd_ordem_producao)
     AND (p_cd_ordem_saida IS NULL OR t.cd_ordem_saida = p_cd_ordem_saida)
     AND (p_dt_inicio IS NULL OR t.dt_envio >= p_dt_inicio)
     AND (p_dt_final IS NULL OR t.dt_envio < p_dt_final + INTERVAL 1 DAY)
     AND (IFNULL(p_fg_gerado_ordem_saida, 0) = 0 OR t.cd_ordem_saida IS NOT NULL)
     AND (IFNULL(p_fg_lancado_nf, 0) = 0 OR t.nr_nota_fiscal IS NOT NULL);
  SELECT * FROM tmp_terceirizacao ORDER BY cd_ordem_producao_terceirizacao DESC;
  SELECT CAST(COUNT(*) AS INT) AS nr_total FROM tmp_terceirizacao;
  DROP TEMPORARY TABLE tmp_terceirizacao;
END$$

-- Segmento.Usinagem.clsOrdemProducaoItem: one item (xml/dados_ordem_producao_item/dado_ordem_producao_item) with its
-- raw materials and its volumes (volumes/volume: number, weight, tare), each list replaced by the one sent.
CREATE OR REPLACE PROCEDURE pr_segmento_usinagem_ordem_producao_item_grava(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE v_item VARCHAR(80) DEFAULT '/xml/dados_ordem_producao_item/dado_ordem_producao_item';
  DECLARE v_cd INT;
  DECLARE i INT DEFAULT 1;
  DECLARE n INT DEFAULT fn_xml_texto(p_xml, 'count(/xml/dados_ordem_producao_item/dado_ordem_producao_item/volumes/volume)');
  CALL pr_ordem_producao_item_grava(p_xml, v_item, fn_xml_valor(p_xml, CONCAT(v_item, '/@cd_ordem_producao')), p_cd_usuario, v_cd);
  DELETE FROM tb_ordem_producao_item_volume WHERE cd_ordem_producao_item = v_cd;
  WHILE i <= n DO
    INSERT INTO tb_ordem_producao_item_volume (cd_ordem_producao_item, nr_volume, nr_peso, nr_tara)
    VALUES (v_cd, fn_xml_valor(p_xml, CONCAT(v_item, '/volumes/volume[', i, ']/@cd_ordem_producao_item_volume')),
            fn_xml_valor(p_xml, CONCAT(v_item, '/volumes/volume[', i, ']/@nr_peso')),
            fn_xml_valor(p_xml, CONCAT(v_item, '/volumes/volume[', i, ']/@nr_tara')));
    SET i = i + 1;
  END WHILE;
END$$

CREATE OR REPLACE PROCEDURE pr_segmento_usinagem_ordem_producao_item_inclui(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  CALL pr_segmento_usinagem_ordem_producao_item_grava(p_xml, p_cd_usuario);
END$$

CREATE OR REPLACE PROCEDURE pr_segmento_usinagem_ordem_producao_item_altera(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  CALL pr_segmento_usinagem_ordem_producao_item_grava(p_xml, p_cd_usuario);
END$$

-- The item with its raw materials, volumes and machining procedures.
CREATE OR REPLACE PROCEDURE pr_segmento_usinagem_ordem_producao_item_exclui(IN p_cd_ordem_producao_item INT, IN p_cd_usuario INT)
BEGIN
  DELETE FROM tb_ordem_producao_item_materia_prima WHERE cd_ordem_producao_item = p_cd_ordem_producao_item;
  DELETE FROM tb_ordem_producao_item_volume WHERE cd_ordem_producao_item = p_cd_ordem_producao_item;
  DELETE FROM tb_segmento_usinagem_ordem_producao_item_procedimento WHERE cd_ordem_producao_item = p_cd_ordem_producao_item;
  DELETE FROM tb_ordem_producao_item WHERE cd_ordem_producao_item = p_cd_ordem_producao_item;
END$$

-- Carregar (order, sales order, product, item): the item given, or the order's item of that sales order and product.
-- Table: the item; Table1: its order; Table2: its raw materials (quantity in kg); Table3: its volumes ("Volume n");
-- Table4: its machining procedures.
CREATE OR REPLACE PROCEDURE pr_segmento_usinagem_ordem_producao_item_seleciona(IN p_cd_ordem_producao INT, IN p_cd_pedido_venda INT,
  IN p_cd_produto INT, IN p_cd_ordem_producao_item INT)
BEGIN
  DECLARE v_cd INT DEFAULT p_cd_ordem_producao_item;
  IF v_cd IS NULL THEN
    SELECT MIN(i.cd_ordem_producao_item) INTO v_cd FROM tb_ordem_producao_item i JOIN tb_ordem_producao op ON op.cd_ordem_producao = i.cd_ordem_producao
     WHERE i.cd_ordem_producao = p_cd_ordem_producao AND (p_cd_produto IS NULL OR i.cd_produto = p_cd_produto)
       AND (p_cd_pedido_venda IS NULL OR IFNULL(i.cd_pedido_venda, op.cd_pedido_venda) = p_cd_pedido_venda);
  END IF;
  SELECT i.cd_ordem_producao_item, i.cd_ordem_producao, i.cd_pedido_venda, i.cd_produto, p.ind_tipo, i.nr_lote, i.nr_quantidade_bombonas,
         i.ds_observacao, i.nr_quantidade, i.nr_quantidade_produzida, p.nr_codigo_produto, p.ds_produto
    FROM tb_ordem_producao_item i LEFT JOIN tb_produto p ON p.cd_produto = i.cd_produto
   WHERE i.cd_ordem_producao_item = v_cd;
  SELECT v.* FROM vw_ordem_producao v JOIN tb_ordem_producao_item i ON i.cd_ordem_producao = v.cd_ordem_producao
   WHERE i.cd_ordem_producao_item = v_cd;
  SELECT m.id_linha, m.cd_materia_prima, mp.nr_codigo_materia_prima, mp.ds_materia_prima, m.nr_quantidade AS nr_quantidade_kg, m.nr_lote
    FROM tb_ordem_producao_item_materia_prima m LEFT JOIN tb_materia_prima mp ON mp.cd_materia_prima = m.cd_materia_prima
   WHERE m.cd_ordem_producao_item = v_cd ORDER BY m.id_linha;
  SELECT CONCAT('Volume ', v.nr_volume) AS nr_volume, v.nr_peso, v.nr_tara
    FROM tb_ordem_producao_item_volume v WHERE v.cd_ordem_producao_item = v_cd ORDER BY v.nr_volume, v.id_linha;
  SELECT x.*, mq.ds_nome AS ds_maquina FROM tb_segmento_usinagem_ordem_producao_item_procedimento x
    LEFT JOIN tb_segmento_usinagem_maquina mq ON mq.cd_segmento_usinagem_maquina = x.cd_maquina
   WHERE x.cd_ordem_producao_item = v_cd ORDER BY x.nr_ordem, x.id_linha;
END$$

-- RetornaEtiqueta (item, volume): the label of the item's volume (all its volumes when none is given).
CREATE OR REPLACE PROCEDURE pr_segmento_usinagem_relatorio_produto_etiqueta(IN p_cd_ordem_producao_item INT, IN p_nr_volume INT)
BEGIN
  SELECT i.cd_ordem_producao, i.cd_ordem_producao_item, p.nr_codigo_produto, p.ds_produto, i.nr_lote, i.dt_fabricacao, i.dt_validade,
         v.nr_volume, CAST((SELECT COUNT(*) FROM tb_ordem_producao_item_volume c WHERE c.cd_ordem_producao_item = i.cd_ordem_producao_item) AS INT)
           AS nr_total_volumes,
         v.nr_peso, v.nr_tara, v.nr_peso - IFNULL(v.nr_tara, 0) AS nr_peso_liquido, IFNULL(i.cd_pedido_venda, op.cd_pedido_venda) AS cd_pedido_venda,
         c.ds_razao_social AS ds_razao_social_cliente, pv.nr_ordem_compra
    FROM tb_ordem_producao_item i
    JOIN tb_ordem_producao op ON op.cd_ordem_producao = i.cd_ordem_producao
    LEFT JOIN tb_produto p ON p.cd_produto = i.cd_produto
    LEFT JOIN tb_ordem_producao_item_volume v ON v.cd_ordem_producao_item = i.cd_ordem_producao_item
    LEFT JOIN tb_pedido_venda pv ON pv.cd_pedido_venda = IFNULL(i.cd_pedido_venda, op.cd_pedido_venda)
    LEFT JOIN tb_cliente c ON c.cd_cliente = pv.cd_cliente
   WHERE i.cd_ordem_producao_item = p_cd_ordem_producao_item AND (p_nr_volume IS NULL OR v.nr_volume = p_nr_volume)
   ORDER BY v.nr_volume;
END$$

-- ===================================================================== stock and purchase receipts

-- Segmento.Usinagem.clsEstoque.PesquisarEstoquePedidoVenda: each product of the sales order with the quantity
-- ordered, delivered, in stock and still missing.
CREATE OR REPLACE PROCEDURE pr_segmento_usinagem_estoque_consulta_pedido_venda(IN p_cd_pedido_venda INT)
BEGIN
  SELECT x.cd_pedido_venda, x.cd_pedido_venda_produto, x.cd_produto, p.nr_codigo_produto, p.ds_produto, x.nr_quantidade,
         x.nr_quantidade_atendida, x.nr_lote, s.nr_quantidade_estoque,
         GREATEST(IFNULL(x.nr_quantidade, 0) - IFNULL(x.nr_quantidade_atendida, 0) - s.nr_quantidade_estoque, 0) AS nr_quantidade_falta
    FROM tb_pedido_venda_produto x
    LEFT JOIN tb_produto p ON p.cd_produto = x.cd_produto
    JOIN (SELECT y.cd_pedido_venda_produto, (SELECT IFNULL(SUM(e.nr_quantidade_atual), 0) FROM tb_estoque e WHERE e.cd_produto = y.cd_produto)
            AS nr_quantidade_estoque FROM tb_pedido_venda_produto y WHERE y.cd_pedido_venda = p_cd_pedido_venda) s
      ON s.cd_pedido_venda_produto = x.cd_pedido_venda_produto
   WHERE x.cd_pedido_venda = p_cd_pedido_venda ORDER BY x.cd_pedido_venda_produto;
END$$

-- Segmento.Usinagem.clsPedidoCompra receipt: the order to receive (the base class's CarregarMovimentoEstoquePedidoCompra)
-- and the receipt itself (ReceberPedidoCompra), as the base order's.
CREATE OR REPLACE PROCEDURE pr_segmento_usinagem_estoque_movimentacao_pedido_compra_consulta(IN p_cd_pedido_compra INT, IN p_dt_previsao DATETIME)
BEGIN
  CALL pr_estoque_movimentacao_pedido_compra_consulta(p_cd_pedido_compra, p_dt_previsao);
END$$

CREATE OR REPLACE PROCEDURE pr_segmento_usinagem_estoque_movimentacao_pedido_compra(IN p_xml LONGTEXT, IN p_ds_pagamento VARCHAR(500),
  IN p_cd_usuario INT, IN p_ds_segmento VARCHAR(50), IN p_ds_pagamento_adicional VARCHAR(500))
BEGIN
  CALL pr_estoque_movimentacao_pedido_compra(p_xml, p_ds_pagamento, p_cd_usuario, p_ds_segmento, p_ds_pagamento_adicional);
END$$

-- The base class's PesquisaraReceber (twelve slots; the six-value Pesquisar fills the first six): order, supplier,
-- situation (0 open, 1 partly received, 2 received; none: the ones still to receive), approved, order date from
-- and to, customer, order number, production order (of its items), checked (kept by no column here: not a filter),
-- invoice (of its receipts), reference.
CREATE OR REPLACE PROCEDURE pr_segmento_usinagem_pedido_compra_seleciona_recebimento(IN p_cd_pedido_compra INT, IN p_cd_fornecedor INT,
  IN p_ind_situacao INT, IN p_fg_aprovado INT, IN p_dt_inicial DATETIME, IN p_dt_final DATETIME, IN p_cd_cliente INT,
  IN p_nr_pedido_compra VARCHAR(100), IN p_cd_ordem_producao INT, IN p_fg_pedido_conferido TINYINT(1), IN p_cd_nota_fiscal INT,
  IN p_nr_referencia VARCHAR(100))
BEGIN
  SELECT pc.cd_pedido_compra, pc.nr_pedido_compra, pc.cd_fornecedor, f.ds_razao_social, pc.dt_pedido_compra, pc.dt_previsao_entrega,
         pc.vlr_total, pc.fg_aprovado, pc.ind_situacao, pc.cd_pedido_venda, pc.cd_cliente, pc.nr_referencia
    FROM tb_pedido_compra pc LEFT JOIN tb_fornecedor f ON f.cd_fornecedor = pc.cd_fornecedor
   WHERE (p_cd_pedido_compra IS NULL OR pc.cd_pedido_compra = p_cd_pedido_compra)
     AND (p_cd_fornecedor IS NULL OR pc.cd_fornecedor = p_cd_fornecedor)
     AND ((p_ind_situacao IS NULL AND pc.ind_situacao <> 2) OR pc.ind_situacao = p_ind_situacao)
     AND (p_fg_aprovado IS NULL OR pc.fg_aprovado = p_fg_aprovado)
     AND (p_dt_inicial IS NULL OR pc.dt_pedido_compra >= p_dt_inicial)
     AND (p_dt_final IS NULL OR pc.dt_pedido_compra < p_dt_final + INTERVAL 1 DAY)
     AND (p_cd_cliente IS NULL OR pc.cd_cliente = p_cd_cliente)
     AND (p_nr_pedido_compra IS NULL OR pc.nr_pedido_compra = p_nr_pedido_compra)
     AND (p_cd_ordem_producao IS NULL OR EXISTS (SELECT 1 FROM tb_pedido_compra_produto i WHERE i.cd_pedido_compra = pc.cd_pedido_compra
            AND i.cd_ordem_producao = p_cd_ordem_producao)
          OR EXISTS (SELECT 1 FROM tb_pedido_compra_materia_prima i WHERE i.cd_pedido_compra = pc.cd_pedido_compra
            AND i.cd_ordem_producao = p_cd_ordem_producao))
     AND (p_cd_nota_fiscal IS NULL OR pc.cd_faturamento = p_cd_nota_fiscal OR EXISTS (SELECT 1 FROM tb_estoque_movimentacao m
          WHERE m.cd_pedido_compra = pc.cd_pedido_compra AND m.ds_NF = CAST(p_cd_nota_fiscal AS CHAR)))
     AND (p_nr_referencia IS NULL OR pc.nr_referencia = p_nr_referencia)
   ORDER BY pc.cd_pedido_compra DESC;
END$$

-- ===================================================================== Segmento.Usinagem reports

-- PesquisarProdutoProducaoDetalhe (production order, product): Table: the order's items (of the product); Table1:
-- their raw materials; Table2: their machining procedures; Table3: their volumes.
CREATE OR REPLACE PROCEDURE pr_segmento_usinagem_relatorio_produto_producao_detalhe(IN p_cd_ordem_producao INT, IN p_cd_produto INT)
BEGIN
  DROP TEMPORARY TABLE IF EXISTS tmp_producao_item;
  CREATE TEMPORARY TABLE tmp_producao_item AS
  SELECT i.cd_ordem_producao_item FROM tb_ordem_producao_item i
   WHERE i.cd_ordem_producao = p_cd_ordem_producao AND (p_cd_produto IS NULL OR i.cd_produto = p_cd_produto);
  SELECT i.cd_ordem_producao, i.cd_ordem_producao_item, i.cd_produto, p.nr_codigo_produto, p.ds_produto, i.nr_lote, i.nr_quantidade,
         i.nr_quantidade_produzida, i.nr_quantidade_refugada, i.dt_fabricacao, i.dt_validade, i.fg_finalizado, i.ds_observacao,
         op.cd_pedido_venda, c.ds_razao_social AS ds_razao_social_cliente, op.dt_pedido, op.dt_saida
    FROM tb_ordem_producao_item i JOIN tmp_producao_item t ON t.cd_ordem_producao_item = i.cd_ordem_producao_item
    JOIN tb_ordem_producao op ON op.cd_ordem_producao = i.cd_ordem_producao
    LEFT JOIN tb_produto p ON p.cd_produto = i.cd_produto
    LEFT JOIN tb_pedido_venda pv ON pv.cd_pedido_venda = op.cd_pedido_venda LEFT JOIN tb_cliente c ON c.cd_cliente = pv.cd_cliente
   ORDER BY i.cd_ordem_producao_item;
  SELECT m.cd_ordem_producao_item, m.cd_materia_prima, mp.nr_codigo_materia_prima, mp.ds_materia_prima, m.nr_quantidade, m.nr_lote
    FROM tb_ordem_producao_item_materia_prima m JOIN tmp_producao_item t ON t.cd_ordem_producao_item = m.cd_ordem_producao_item
    LEFT JOIN tb_materia_prima mp ON mp.cd_materia_prima = m.cd_materia_prima ORDER BY m.cd_ordem_producao_item, m.id_linha;
  SELECT x.*, mq.ds_nome AS ds_maquina FROM tb_segmento_usinagem_ordem_producao_item_procedimento x
    JOIN tmp_producao_item t ON t.cd_ordem_producao_item = x.cd_ordem_producao_item
    LEFT JOIN tb_segmento_usinagem_maquina mq ON mq.cd_segmento_usinagem_maquina = x.cd_maquina ORDER BY x.cd_ordem_producao_item, x.nr_ordem;
  SELECT v.cd_ordem_producao_item, v.nr_volume, v.nr_peso, v.nr_tara FROM tb_ordem_producao_item_volume v
    JOIN tmp_producao_item t ON t.cd_ordem_producao_item = v.cd_ordem_producao_item ORDER BY v.cd_ordem_producao_item, v.nr_volume;
  DROP TEMPORARY TABLE tmp_producao_item;
END$$

-- EmitePedidoCompra (the customer's purchase order as the sales order, the user who prints it): Table: the sales
-- order with its customer; Table1: its products; Table2: the user.
CREATE OR REPLACE PROCEDURE pr_segmento_usinagem_relatorio_pedido_compra_detalhe(IN p_cd_pedido_venda INT, IN p_cd_usuario INT)
BEGIN
  SELECT pv.cd_pedido_venda, pv.nr_ordem_compra, pv.dt_entrega, pv.cd_cliente, c.ds_razao_social, c.ds_nome_fantasia, c.nr_cnpj,
         pv.cd_executivo_conta, pe.ds_nome AS ds_nome_executivo_conta, pv.cd_condicao_faturamento, cf.ds_condicao_faturamento
    FROM tb_pedido_venda pv
    LEFT JOIN tb_cliente c ON c.cd_cliente = pv.cd_cliente
    LEFT JOIN tb_usuario u ON u.cd_usuario = pv.cd_executivo_conta LEFT JOIN tb_pessoa pe ON pe.cd_pessoa = u.cd_pessoa
    LEFT JOIN tb_condicao_faturamento cf ON cf.cd_condicao_faturamento = pv.cd_condicao_faturamento
   WHERE pv.cd_pedido_venda = p_cd_pedido_venda;
  SELECT x.cd_pedido_venda_produto, x.cd_produto, p.nr_codigo_produto, p.ds_produto, x.nr_quantidade, x.vlr_unitario, x.vlr_produto,
         x.nr_ipi, x.nr_icms, x.nr_lote
    FROM tb_pedido_venda_produto x LEFT JOIN tb_produto p ON p.cd_produto = x.cd_produto
   WHERE x.cd_pedido_venda = p_cd_pedido_venda ORDER BY x.cd_pedido_venda_produto;
  SELECT u.cd_usuario, pe.ds_nome, u.ds_email FROM tb_usuario u LEFT JOIN tb_pessoa pe ON pe.cd_pessoa = u.cd_pessoa
   WHERE u.cd_usuario = p_cd_usuario;
END$$

-- PesquisarEstoqueAtual: the balance of each raw material (filter 1) or product (2), or both, with the average unit
-- value of its entries: raw material, product, supplier, type, average value from and to, in stock (1 yes, 2 no),
-- internal input (1 yes, 2 no), samples (1 only items with sample movements, 2 only without).
CREATE OR REPLACE PROCEDURE pr_segmento_usinagem_relatorio_estoque_atual(IN p_ind_filtro INT, IN p_cd_materia_prima INT, IN p_cd_produto INT,
  IN p_cd_fornecedor INT, IN p_cd_tipo_produto INT, IN p_vlr_unitario_medio DECIMAL(18,4), IN p_vlr_unitario_medio_ate DECIMAL(18,4),
  IN p_fg_estoque INT, IN p_fg_insumo_interno INT, IN p_fg_amostra INT)
BEGIN
  DROP TEMPORARY TABLE IF EXISTS tmp_estoque_atual;
  CREATE TEMPORARY TABLE tmp_estoque_atual AS
  SELECT 1 AS ind_tipo, m.cd_materia_prima, CAST(NULL AS INT) AS cd_produto, m.nr_codigo_materia_prima AS nr_codigo,
         m.ds_materia_prima AS ds_descricao, m.fg_insumo_interno,
         (SELECT IFNULL(SUM(e.nr_quantidade_atual), 0) FROM tb_estoque e WHERE e.cd_materia_prima = m.cd_materia_prima) AS nr_quantidade_atual,
         (SELECT AVG(x.vlr_valor_unitario) FROM tb_estoque_movimentacao x WHERE x.cd_materia_prima = m.cd_materia_prima
            AND x.ind_movimentacao = 0 AND x.vlr_valor_unitario IS NOT NULL) AS vlr_unitario_medio,
         EXISTS (SELECT 1 FROM tb_estoque_movimentacao x WHERE x.cd_materia_prima = m.cd_materia_prima AND x.fg_amostra = 1) AS fg_amostra
    FROM tb_materia_prima m
   WHERE IFNULL(p_ind_filtro, 0) <> 2 AND (p_cd_produto IS NULL OR IFNULL(p_ind_filtro, 0) = 1)
     AND (p_cd_materia_prima IS NULL OR m.cd_materia_prima = p_cd_materia_prima)
     AND (p_cd_fornecedor IS NULL OR EXISTS (SELECT 1 FROM tb_materia_prima_fornecedor f WHERE f.cd_materia_prima = m.cd_materia_prima
            AND f.cd_fornecedor = p_cd_fornecedor))
     AND (p_cd_tipo_produto IS NULL OR EXISTS (SELECT 1 FROM tb_materia_prima_tipo t WHERE t.cd_materia_prima = m.cd_materia_prima
            AND t.cd_tipo_produto = p_cd_tipo_produto))
  UNION ALL
  SELECT 2, NULL, p.cd_produto, p.nr_codigo_produto, p.ds_produto, p.fg_insumo_interno,
         (SELECT IFNULL(SUM(e.nr_quantidade_atual), 0) FROM tb_estoque e WHERE e.cd_produto = p.cd_produto),
         (SELECT AVG(x.vlr_valor_unitario) FROM tb_estoque_movimentacao x WHERE x.cd_produto = p.cd_produto
            AND x.ind_movimentacao = 0 AND x.vlr_valor_unitario IS NOT NULL),
         EXISTS (SELECT 1 FROM tb_estoque_movimentacao x WHERE x.cd_produto = p.cd_produto AND x.fg_amostra = 1)
    FROM tb_produto p
   WHERE IFNULL(p_ind_filtro, 0) <> 1 AND (p_cd_materia_prima IS NULL OR IFNULL(p_ind_filtro, 0) = 2)
     AND (p_cd_produto IS NULL OR p.cd_produto = p_cd_produto)
     AND (p_cd_fornecedor IS NULL OR EXISTS (SELECT 1 FROM tb_produto_fornecedor f WHERE f.cd_produto = p.cd_produto
            AND f.cd_fornecedor = p_cd_fornecedor))
     AND (p_cd_tipo_produto IS NULL OR p.cd_tipo_produto = p_cd_tipo_produto);
  SELECT t.*, CAST(t.nr_quantidade_atual * IFNULL(t.vlr_unitario_medio, 0) AS DECIMAL(18,4)) AS vlr_total
    FROM tmp_estoque_atual t
   WHERE (p_vlr_unitario_medio IS NULL OR t.vlr_unitario_medio >= p_vlr_unitario_medio)
     AND (p_vlr_unitario_medio_ate IS NULL OR t.vlr_unitario_medio <= p_vlr_unitario_medio_ate)
     AND (IFNULL(p_fg_estoque, 0) NOT IN (1, 2) OR (t.nr_quantidade_atual > 0) = (p_fg_estoque = 1))
     AND (IFNULL(p_fg_insumo_interno, 0) NOT IN (1, 2) OR t.fg_insumo_interno = (p_fg_insumo_interno = 1))
     AND (IFNULL(p_fg_amostra, 0) NOT IN (1, 2) OR t.fg_amostra = (p_fg_amostra = 1))
   ORDER BY t.ind_tipo, t.ds_descricao;
  DROP TEMPORARY TABLE tmp_estoque_atual;
END$$

-- PesquisarControleQualidade: the analysed entries (kind 1 raw materials received, 0 products) with their latest
-- analysis and analysis values: kind, lot, purchase order, supplier, sales order, production order, customer,
-- product or raw-material code, analysis date from and to, entry (production or receipt) date from and to.
CREATE OR REPLACE PROCEDURE pr_segmento_usinagem_relatorio_controle_qualidade(IN p_ind_tipo INT, IN p_nr_lote VARCHAR(50),
  IN p_cd_pedido_compra INT, IN p_cd_fornecedor INT, IN p_cd_pedido_venda INT, IN p_cd_ordem_producao INT, IN p_cd_cliente INT,
  IN p_nr_codigo VARCHAR(50), IN p_dt_inicial_qualidade DATETIME, IN p_dt_final_qualidade DATETIME, IN p_dt_inicial_entrada DATETIME,
  IN p_dt_final_entrada DATETIME)
BEGIN
  SELECT m.cd_estoque_movimentacao, m.dt_movimentacao, m.cd_produto, m.cd_materia_prima,
         COALESCE(p.nr_codigo_produto, mp.nr_codigo_materia_prima) AS nr_codigo, COALESCE(p.ds_produto, mp.ds_materia_prima) AS ds_descricao,
         m.nr_lote, m.nr_quantidade, m.ds_NF, m.cd_pedido_compra, pc.cd_fornecedor, f.ds_razao_social AS ds_razao_social_fornecedor,
         m.cd_pedido_venda, pv.cd_cliente, c.ds_razao_social AS ds_razao_social_cliente, m.cd_ordem_producao,
         q.cd_estoque_movimentacao_qualidade, q.dt_inclusao AS dt_qualidade, q.ind_dimensional_qualidade, q.ind_dureza_qualidade,
         q.ind_condutividade_qualidade, q.ds_observacoes, m.nr_analise_dureza_minima, m.nr_analise_dureza_maxima, m.nr_analise_dureza_resultado,
         m.nr_analise_condutividade_minima, m.nr_analise_condutividade_maxima, m.nr_analise_condutividade_resultado,
         m.ds_analise_dimensional_resultado
    FROM tb_estoque_movimentacao m
    JOIN tb_estoque_movimentacao_qualidade q ON q.cd_estoque_movimentacao_qualidade =
         (SELECT MAX(x.cd_estoque_movimentacao_qualidade) FROM tb_estoque_movimentacao_qualidade x WHERE x.cd_estoque_movimentacao = m.cd_estoque_movimentacao)
    LEFT JOIN tb_produto p ON p.cd_produto = m.cd_produto
    LEFT JOIN tb_materia_prima mp ON mp.cd_materia_prima = m.cd_materia_prima
    LEFT JOIN tb_pedido_compra pc ON pc.cd_pedido_compra = m.cd_pedido_compra LEFT JOIN tb_fornecedor f ON f.cd_fornecedor = pc.cd_fornecedor
    LEFT JOIN tb_pedido_venda pv ON pv.cd_pedido_venda = m.cd_pedido_venda LEFT JOIN tb_cliente c ON c.cd_cliente = pv.cd_cliente
   WHERE (p_ind_tipo IS NULL OR (p_ind_tipo = 1) = (m.cd_materia_prima IS NOT NULL))
     AND (p_nr_lote IS NULL OR m.nr_lote = p_nr_lote)
     AND (p_cd_pedido_compra IS NULL OR m.cd_pedido_compra = p_cd_pedido_compra)
     AND (p_cd_fornecedor IS NULL OR pc.cd_fornecedor = p_cd_fornecedor)
     AND (p_cd_pedido_venda IS NULL OR m.cd_pedido_venda = p_cd_pedido_venda)
     AND (p_cd_ordem_producao IS NULL OR m.cd_ordem_producao = p_cd_ordem_producao)
     AND (p_cd_cliente IS NULL OR pv.cd_cliente = p_cd_cliente)
     AND (p_nr_codigo IS NULL OR p.nr_codigo_produto = p_nr_codigo OR mp.nr_codigo_materia_prima = p_nr_codigo)
     AND (p_dt_inicial_qualidade IS NULL OR q.dt_inclusao >= p_dt_inicial_qualidade)
     AND (p_dt_final_qualidade IS NULL OR q.dt_inclusao < p_dt_final_qualidade + INTERVAL 1 DAY)
     AND (p_dt_inicial_entrada IS NULL OR m.dt_movimentacao >= p_dt_inicial_entrada)
     AND (p_dt_final_entrada IS NULL OR m.dt_movimentacao < p_dt_final_entrada + INTERVAL 1 DAY)
   ORDER BY m.cd_estoque_movimentacao DESC;
END$$

DELIMITER ;
