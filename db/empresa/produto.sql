DELIMITER $$

-- Copies the attributes of one XML element (p_caminho, e.g. '/xml/dados_produto/dado_produto') into the columns
-- of the same name of the row p_chave = p_codigo of p_tabela. Only the attributes present are written (the
-- classes leave unset values out); an empty attribute writes NULL.
CREATE OR REPLACE PROCEDURE pr_xml_linha_grava(IN p_xml LONGTEXT, IN p_caminho VARCHAR(300), IN p_tabela VARCHAR(64),
  IN p_chave VARCHAR(64), IN p_codigo VARCHAR(50))
BEGIN
  DECLARE v_sets LONGTEXT;
  SET @xml_linha = p_xml;
  SELECT GROUP_CONCAT(CONCAT('`', c.COLUMN_NAME, '` = IF(fn_xml_texto(@xml_linha, ''count(', p_caminho, '/@', c.COLUMN_NAME,
           ')'') > 0, NULLIF(fn_xml_texto(@xml_linha, ''', p_caminho, '/@', c.COLUMN_NAME, '''), ''''), `', c.COLUMN_NAME, '`)')
           SEPARATOR ', ') INTO v_sets
    FROM information_schema.COLUMNS c
   WHERE c.TABLE_SCHEMA = DATABASE() AND c.TABLE_NAME = p_tabela AND c.COLUMN_NAME <> p_chave;
  IF v_sets IS NOT NULL THEN
    SET @sql_linha = CONCAT('UPDATE `', p_tabela, '` SET ', v_sets, ' WHERE `', p_chave, '` = ', QUOTE(p_codigo));
    PREPARE s_linha FROM @sql_linha;
    EXECUTE s_linha;
    DEALLOCATE PREPARE s_linha;
  END IF;
END$$

-- Replaces the child rows of one parent (p_chave_pai = p_codigo_pai) with one row per element at p_caminho.
CREATE OR REPLACE PROCEDURE pr_xml_linhas_grava(IN p_xml LONGTEXT, IN p_caminho VARCHAR(300), IN p_tabela VARCHAR(64),
  IN p_chave_pai VARCHAR(64), IN p_codigo_pai INT)
BEGIN
  DECLARE i INT DEFAULT 1;
  DECLARE n INT DEFAULT IFNULL(fn_xml_texto(p_xml, CONCAT('count(', p_caminho, ')')), 0);
  SET @sql_linhas = CONCAT('DELETE FROM `', p_tabela, '` WHERE `', p_chave_pai, '` = ', p_codigo_pai);
  PREPARE s_linhas FROM @sql_linhas;
  EXECUTE s_linhas;
  DEALLOCATE PREPARE s_linhas;
  WHILE i <= n DO
    SET @sql_linhas = CONCAT('INSERT INTO `', p_tabela, '` (`', p_chave_pai, '`) VALUES (', p_codigo_pai, ')');
    PREPARE s_linhas FROM @sql_linhas;
    EXECUTE s_linhas;
    DEALLOCATE PREPARE s_linhas;
    CALL pr_xml_linha_grava(p_xml, CONCAT(p_caminho, '[', i, ']'), p_tabela, 'id_linha', LAST_INSERT_ID());
    SET i = i + 1;
  END WHILE;
END$$

-- ===================================================================== catalogue lookups

-- clsCor.Inserir
CREATE OR REPLACE PROCEDURE pr_cores_inclui(ds_descricao VARCHAR(100), cd_fornecedor INT, nr_codigo_cores VARCHAR(50), cd_usuario_inclusao INT)
BEGIN
  INSERT INTO tb_cores (ds_cores, cd_fornecedor, nr_codigo_cores, cd_usuario_inclusao, dt_inclusao)
  VALUES (ds_descricao, cd_fornecedor, nr_codigo_cores, cd_usuario_inclusao, NOW());
END$$

-- clsCor.Pesquisar: filters by code, part of the description and supplier when given.
CREATE OR REPLACE PROCEDURE pr_cores_seleciona(cd_codigo INT, ds_descricao VARCHAR(100), cd_fornecedor INT)
BEGIN
  SELECT c.cd_cores, c.ds_cores, c.cd_fornecedor, c.nr_codigo_cores
    FROM tb_cores c
   WHERE (cd_codigo IS NULL OR c.cd_cores = cd_codigo)
     AND (ds_descricao IS NULL OR c.ds_cores LIKE CONCAT('%', ds_descricao, '%'))
     AND (cd_fornecedor IS NULL OR c.cd_fornecedor = cd_fornecedor)
   ORDER BY c.ds_cores;
END$$

CREATE OR REPLACE PROCEDURE pr_cores_altera(cd_codigo INT, ds_descricao VARCHAR(100), cd_fornecedor INT, nr_codigo_cores VARCHAR(50), cd_usuario_alteracao INT)
BEGIN
  UPDATE tb_cores c SET c.ds_cores = ds_descricao, c.cd_fornecedor = cd_fornecedor, c.nr_codigo_cores = nr_codigo_cores,
         c.cd_usuario_alteracao = cd_usuario_alteracao, c.dt_alteracao = NOW()
   WHERE c.cd_cores = cd_codigo;
END$$

CREATE OR REPLACE PROCEDURE pr_cores_exclui(cd_codigo INT, cd_usuario_alteracao INT)
BEGIN
  DELETE FROM tb_cores WHERE tb_cores.cd_cores = cd_codigo;
END$$

-- clsAcabamento (parameters bound by name)
CREATE OR REPLACE PROCEDURE pr_acabamento_inclui(nr_codigo_acabamento VARCHAR(50), ds_acabamento VARCHAR(100), cd_fornecedor INT,
  cd_colecao INT, cd_usuario_inclusao INT)
BEGIN
  INSERT INTO tb_acabamento (nr_codigo_acabamento, ds_acabamento, cd_fornecedor, cd_colecao, cd_usuario_inclusao)
  VALUES (nr_codigo_acabamento, ds_acabamento, cd_fornecedor, cd_colecao, cd_usuario_inclusao);
END$$

CREATE OR REPLACE PROCEDURE pr_acabamento_altera(cd_acabamento INT, nr_codigo_acabamento VARCHAR(50), ds_acabamento VARCHAR(100),
  cd_fornecedor INT, cd_colecao INT, cd_usuario_alteracao INT)
BEGIN
  UPDATE tb_acabamento a SET a.nr_codigo_acabamento = nr_codigo_acabamento, a.ds_acabamento = ds_acabamento,
         a.cd_fornecedor = cd_fornecedor, a.cd_colecao = cd_colecao
   WHERE a.cd_acabamento = cd_acabamento;
END$$

CREATE OR REPLACE PROCEDURE pr_acabamento_exclui(cd_acabamento INT, cd_usuario_alteracao INT)
BEGIN
  DELETE FROM tb_acabamento WHERE tb_acabamento.cd_acabamento = cd_acabamento;
END$$

CREATE OR REPLACE PROCEDURE pr_acabamento_seleciona(cd_acabamento INT, nr_codigo_acabamento VARCHAR(50), ds_acabamento VARCHAR(100),
  cd_fornecedor INT, cd_colecao INT)
BEGIN
  SELECT a.cd_acabamento, a.nr_codigo_acabamento, a.ds_acabamento, a.cd_fornecedor, a.cd_colecao
    FROM tb_acabamento a
   WHERE (cd_acabamento IS NULL OR a.cd_acabamento = cd_acabamento)
     AND (nr_codigo_acabamento IS NULL OR a.nr_codigo_acabamento = nr_codigo_acabamento)
     AND (ds_acabamento IS NULL OR a.ds_acabamento LIKE CONCAT('%', ds_acabamento, '%'))
     AND (cd_fornecedor IS NULL OR a.cd_fornecedor = cd_fornecedor)
     AND (cd_colecao IS NULL OR a.cd_colecao = cd_colecao)
   ORDER BY a.ds_acabamento;
END$$

-- clsArtigo (parameters bound by name)
CREATE OR REPLACE PROCEDURE pr_artigo_inclui(nr_codigo_artigo VARCHAR(50), ds_artigo VARCHAR(100), cd_fornecedor INT,
  cd_colecao INT, cd_usuario_inclusao INT)
BEGIN
  INSERT INTO tb_artigo (nr_codigo_artigo, ds_artigo, cd_fornecedor, cd_colecao, cd_usuario_inclusao)
  VALUES (nr_codigo_artigo, ds_artigo, cd_fornecedor, cd_colecao, cd_usuario_inclusao);
END$$

CREATE OR REPLACE PROCEDURE pr_artigo_altera(cd_artigo INT, nr_codigo_artigo VARCHAR(50), ds_artigo VARCHAR(100),
  cd_fornecedor INT, cd_colecao INT, cd_usuario_alteracao INT)
BEGIN
  UPDATE tb_artigo a SET a.nr_codigo_artigo = nr_codigo_artigo, a.ds_artigo = ds_artigo,
         a.cd_fornecedor = cd_fornecedor, a.cd_colecao = cd_colecao
   WHERE a.cd_artigo = cd_artigo;
END$$

CREATE OR REPLACE PROCEDURE pr_artigo_exclui(cd_artigo INT, cd_usuario_alteracao INT)
BEGIN
  DELETE FROM tb_artigo WHERE tb_artigo.cd_artigo = cd_artigo;
END$$

CREATE OR REPLACE PROCEDURE pr_artigo_seleciona(cd_artigo INT, nr_codigo_artigo VARCHAR(50), ds_artigo VARCHAR(100),
  cd_fornecedor INT, cd_colecao INT)
BEGIN
  SELECT a.cd_artigo, a.nr_codigo_artigo, a.ds_artigo, a.cd_fornecedor, a.cd_colecao
    FROM tb_artigo a
   WHERE (cd_artigo IS NULL OR a.cd_artigo = cd_artigo)
     AND (nr_codigo_artigo IS NULL OR a.nr_codigo_artigo = nr_codigo_artigo)
     AND (ds_artigo IS NULL OR a.ds_artigo LIKE CONCAT('%', ds_artigo, '%'))
     AND (cd_fornecedor IS NULL OR a.cd_fornecedor = cd_fornecedor)
     AND (cd_colecao IS NULL OR a.cd_colecao = cd_colecao)
   ORDER BY a.ds_artigo;
END$$

-- clsDominioModelo (parameters bound by name)
CREATE OR REPLACE PROCEDURE pr_modelo_inclui(ds_numero_modelo VARCHAR(50), ds_descricao VARCHAR(100), cd_usuario_inclusao INT)
BEGIN
  INSERT INTO tb_modelo (ds_numero_modelo, ds_modelo, cd_usuario_inclusao) VALUES (ds_numero_modelo, ds_descricao, cd_usuario_inclusao);
END$$

CREATE OR REPLACE PROCEDURE pr_modelo_altera(cd_codigo INT, ds_numero_modelo VARCHAR(50), ds_descricao VARCHAR(100), cd_usuario_alteracao INT)
BEGIN
  UPDATE tb_modelo m SET m.ds_numero_modelo = ds_numero_modelo, m.ds_modelo = ds_descricao WHERE m.cd_modelo = cd_codigo;
END$$

CREATE OR REPLACE PROCEDURE pr_modelo_exclui(cd_codigo INT, cd_usuario_alteracao INT)
BEGIN
  DELETE FROM tb_modelo WHERE tb_modelo.cd_modelo = cd_codigo;
END$$

CREATE OR REPLACE PROCEDURE pr_modelo_seleciona(ds_numero_modelo VARCHAR(50), ds_descricao VARCHAR(100))
BEGIN
  SELECT m.cd_modelo, m.ds_numero_modelo, m.ds_modelo
    FROM tb_modelo m
   WHERE (ds_numero_modelo IS NULL OR m.ds_numero_modelo = ds_numero_modelo)
     AND (ds_descricao IS NULL OR m.ds_modelo LIKE CONCAT('%', ds_descricao, '%'))
   ORDER BY m.ds_modelo;
END$$

-- clsDominioBenchmark (parameters bound by name)
CREATE OR REPLACE PROCEDURE pr_benchmark_inclui(ds_descricao VARCHAR(100), cd_categoria_produto INT, cd_tipo_produto INT,
  cd_descricao_olfativa INT, cd_usuario_inclusao INT, nr_codigo_categoria_ml VARCHAR(50), ds_categoria_ml VARCHAR(200),
  cd_categoria_tray INT, ds_categoria_tray VARCHAR(200), cd_categoria_jetcommerce VARCHAR(50), ds_categoria_jetcommerce VARCHAR(200),
  cd_subcategoria_jetcommerce INT, nr_nivel_jetcommerce INT, cd_categoria_shopee INT, ds_categoria_shopee VARCHAR(200),
  ds_prefixo VARCHAR(20), cd_categoria_vtex INT, ds_categoria_vtex VARCHAR(200), cd_categoria_nuvem_shop INT,
  ds_categoria_nuvem_shop VARCHAR(200), cd_categoria_any_market INT, ds_categoria_any_market VARCHAR(200))
BEGIN
  INSERT INTO tb_benchmark (ds_benchmark, cd_categoria_produto, cd_tipo_produto, cd_descricao_olfativa, cd_usuario_inclusao,
    nr_codigo_categoria_ml, ds_categoria_ml, cd_categoria_tray, ds_categoria_tray, cd_categoria_jetcommerce, ds_categoria_jetcommerce,
    cd_subcategoria_jetcommerce, nr_nivel_jetcommerce, cd_categoria_shopee, ds_categoria_shopee, ds_prefixo, cd_categoria_vtex,
    ds_categoria_vtex, cd_categoria_nuvem_shop, ds_categoria_nuvem_shop, cd_categoria_any_market, ds_categoria_any_market)
  VALUES (ds_descricao, cd_categoria_produto, cd_tipo_produto, cd_descricao_olfativa, cd_usuario_inclusao,
    nr_codigo_categoria_ml, ds_categoria_ml, cd_categoria_tray, ds_categoria_tray, cd_categoria_jetcommerce, ds_categoria_jetcommerce,
    cd_subcategoria_jetcommerce, nr_nivel_jetcommerce, cd_categoria_shopee, ds_categoria_shopee, ds_prefixo, cd_categoria_vtex,
    ds_categoria_vtex, cd_categoria_nuvem_shop, ds_categoria_nuvem_shop, cd_categoria_any_market, ds_categoria_any_market);
END$$

CREATE OR REPLACE PROCEDURE pr_benchmark_altera(cd_codigo INT, ds_descricao VARCHAR(100), cd_categoria_produto INT, cd_tipo_produto INT,
  cd_descricao_olfativa INT, cd_usuario_alteracao INT, nr_codigo_categoria_ml VARCHAR(50), ds_categoria_ml VARCHAR(200),
  cd_categoria_tray INT, ds_categoria_tray VARCHAR(200), cd_categoria_jetcommerce VARCHAR(50), ds_categoria_jetcommerce VARCHAR(200),
  cd_subcategoria_jetcommerce INT, nr_nivel_jetcommerce INT, cd_categoria_shopee INT, ds_categoria_shopee VARCHAR(200),
  ds_prefixo VARCHAR(20), cd_categoria_vtex INT, ds_categoria_vtex VARCHAR(200), cd_categoria_nuvem_shop INT,
  ds_categoria_nuvem_shop VARCHAR(200), cd_categoria_any_market INT, ds_categoria_any_market VARCHAR(200))
BEGIN
  UPDATE tb_benchmark b SET b.ds_benchmark = ds_descricao, b.cd_categoria_produto = cd_categoria_produto,
    b.cd_tipo_produto = cd_tipo_produto, b.cd_descricao_olfativa = cd_descricao_olfativa,
    b.nr_codigo_categoria_ml = nr_codigo_categoria_ml, b.ds_categoria_ml = ds_categoria_ml, b.cd_categoria_tray = cd_categoria_tray,
    b.ds_categoria_tray = ds_categoria_tray, b.cd_categoria_jetcommerce = cd_categoria_jetcommerce,
    b.ds_categoria_jetcommerce = ds_categoria_jetcommerce, b.cd_subcategoria_jetcommerce = cd_subcategoria_jetcommerce,
    b.nr_nivel_jetcommerce = nr_nivel_jetcommerce, b.cd_categoria_shopee = cd_categoria_shopee,
    b.ds_categoria_shopee = ds_categoria_shopee, b.ds_prefixo = ds_prefixo, b.cd_categoria_vtex = cd_categoria_vtex,
    b.ds_categoria_vtex = ds_categoria_vtex, b.cd_categoria_nuvem_shop = cd_categoria_nuvem_shop,
    b.ds_categoria_nuvem_shop = ds_categoria_nuvem_shop, b.cd_categoria_any_market = cd_categoria_any_market,
    b.ds_categoria_any_market = ds_categoria_any_market
  WHERE b.cd_benchmark = cd_codigo;
END$$

CREATE OR REPLACE PROCEDURE pr_benchmark_exclui(cd_codigo INT, cd_usuario_alteracao INT)
BEGIN
  DELETE FROM tb_benchmark WHERE tb_benchmark.cd_benchmark = cd_codigo;
END$$

CREATE OR REPLACE PROCEDURE pr_benchmark_seleciona(cd_codigo INT, ds_descricao VARCHAR(100), cd_categoria_produto INT,
  cd_tipo_produto INT, cd_descricao_olfativa INT)
BEGIN
  SELECT b.*
    FROM tb_benchmark b
   WHERE (cd_codigo IS NULL OR b.cd_benchmark = cd_codigo)
     AND (ds_descricao IS NULL OR b.ds_benchmark LIKE CONCAT('%', ds_descricao, '%'))
     AND (cd_categoria_produto IS NULL OR b.cd_categoria_produto = cd_categoria_produto)
     AND (cd_tipo_produto IS NULL OR b.cd_tipo_produto = cd_tipo_produto)
     AND (cd_descricao_olfativa IS NULL OR b.cd_descricao_olfativa = cd_descricao_olfativa)
   ORDER BY b.ds_benchmark;
END$$

-- clsDominioBenchmark.Pesquisar (paged)
CREATE OR REPLACE PROCEDURE pr_benchmark_seleciona_paginada(ds_descricao VARCHAR(100), cd_categoria_produto INT,
  cd_descricao_olfativa INT, cd_tipo_produto INT, nr_tamanho_pagina INT, nr_pagina INT, ds_ordenacao VARCHAR(100))
BEGIN
  DECLARE v_tamanho INT DEFAULT IFNULL(nr_tamanho_pagina, 2147483647);
  DECLARE v_inicio INT DEFAULT (GREATEST(IFNULL(nr_pagina, 1), 1) - 1) * IFNULL(nr_tamanho_pagina, 0);
  SELECT b.*
    FROM tb_benchmark b
   WHERE (ds_descricao IS NULL OR b.ds_benchmark LIKE CONCAT('%', ds_descricao, '%'))
     AND (cd_categoria_produto IS NULL OR b.cd_categoria_produto = cd_categoria_produto)
     AND (cd_descricao_olfativa IS NULL OR b.cd_descricao_olfativa = cd_descricao_olfativa)
     AND (cd_tipo_produto IS NULL OR b.cd_tipo_produto = cd_tipo_produto)
   ORDER BY b.ds_benchmark
   LIMIT v_inicio, v_tamanho;
END$$

-- clsEmbalagem: xml/dados_embalagem/dado_embalagem
CREATE OR REPLACE PROCEDURE pr_embalagem_inclui(xml_dados_embalagem LONGTEXT, cd_usuario_inclusao INT)
BEGIN
  INSERT INTO tb_embalagem (cd_usuario_inclusao) VALUES (cd_usuario_inclusao);
  CALL pr_xml_linha_grava(xml_dados_embalagem, '/xml/dados_embalagem/dado_embalagem', 'tb_embalagem', 'cd_embalagem', LAST_INSERT_ID());
END$$

CREATE OR REPLACE PROCEDURE pr_embalagem_altera(xml_dados_embalagem LONGTEXT, cd_usuario_alteracao INT)
BEGIN
  CALL pr_xml_linha_grava(xml_dados_embalagem, '/xml/dados_embalagem/dado_embalagem', 'tb_embalagem', 'cd_embalagem',
    fn_xml_texto(xml_dados_embalagem, '/xml/dados_embalagem/dado_embalagem/@cd_embalagem'));
END$$

CREATE OR REPLACE PROCEDURE pr_embalagem_exclui(cd_embalagem INT, cd_usuario_alteracao INT)
BEGIN
  UPDATE tb_embalagem e SET e.fg_excluido = 1, e.cd_usuario_alteracao = cd_usuario_alteracao WHERE e.cd_embalagem = cd_embalagem;
END$$

CREATE OR REPLACE PROCEDURE pr_embalagem_seleciona(cd_embalagem INT)
BEGIN
  SELECT e.* FROM tb_embalagem e WHERE e.fg_excluido = 0 AND (cd_embalagem IS NULL OR e.cd_embalagem = cd_embalagem);
END$$

CREATE OR REPLACE PROCEDURE pr_embalagem_seleciona_paginada(ds_embalagem VARCHAR(100), nr_capacidade DECIMAL(18,4), PAGE INT,
  PAGECOUNT INT, SORTEXPRESSION VARCHAR(100))
BEGIN
  DECLARE v_tamanho INT DEFAULT IFNULL(NULLIF(PAGECOUNT, 0), 1000000);
  DECLARE v_inicio INT DEFAULT (GREATEST(IFNULL(PAGE, 1), 1) - 1) * v_tamanho;
  SELECT e.* FROM tb_embalagem e
   WHERE e.fg_excluido = 0 AND (ds_embalagem IS NULL OR e.ds_embalagem LIKE CONCAT('%', ds_embalagem, '%'))
     AND (nr_capacidade IS NULL OR e.nr_capacidade = nr_capacidade)
   ORDER BY e.ds_embalagem LIMIT v_inicio, v_tamanho;
  SELECT CAST(COUNT(*) AS INT) AS nr_total FROM tb_embalagem e
   WHERE e.fg_excluido = 0 AND (ds_embalagem IS NULL OR e.ds_embalagem LIKE CONCAT('%', ds_embalagem, '%'))
     AND (nr_capacidade IS NULL OR e.nr_capacidade = nr_capacidade);
END$$

-- ===================================================================== product categories

CREATE OR REPLACE PROCEDURE pr_categoria_produto_inclui(ds_categoria_produto VARCHAR(100), vlr_markup_inicial DECIMAL(18,4),
  vlr_markup_minimo DECIMAL(18,4), nr_ordem INT, cd_usuario_inclusao INT, cd_categoria_mercado_livre VARCHAR(50),
  fg_intermediario TINYINT(1), ds_prefixo_lote VARCHAR(20))
BEGIN
  INSERT INTO tb_categoria_produto (ds_categoria_produto, vlr_markup_inicial, vlr_markup_minimo, nr_ordem, cd_usuario_inclusao,
    cd_categoria_mercado_livre, fg_intermediario, ds_prefixo_lote)
  VALUES (ds_categoria_produto, vlr_markup_inicial, vlr_markup_minimo, nr_ordem, cd_usuario_inclusao,
    cd_categoria_mercado_livre, IFNULL(fg_intermediario, 0), ds_prefixo_lote);
  SELECT LAST_INSERT_ID() AS cd_categoria_produto;
END$$

-- clsCategoriaProduto.Alterar (by name); xml_comissao: xml/dados_comissao/dados_comissao rows.
CREATE OR REPLACE PROCEDURE pr_categoria_produto_altera(cd_categoria_produto INT, ds_categoria_produto VARCHAR(100),
  vlr_markup_inicial DECIMAL(18,4), vlr_markup_minimo DECIMAL(18,4), cd_usuario_alteracao INT, xml_comissao LONGTEXT,
  nr_ordem INT, cd_categoria_mercado_livre VARCHAR(50), cd_categoria_jetcommerce VARCHAR(50), fg_intermediario TINYINT(1),
  ds_prefixo_lote VARCHAR(20))
BEGIN
  UPDATE tb_categoria_produto c SET c.ds_categoria_produto = ds_categoria_produto, c.vlr_markup_inicial = vlr_markup_inicial,
    c.vlr_markup_minimo = vlr_markup_minimo, c.nr_ordem = nr_ordem, c.cd_categoria_mercado_livre = cd_categoria_mercado_livre,
    c.cd_categoria_jetcommerce = cd_categoria_jetcommerce, c.fg_intermediario = IFNULL(fg_intermediario, 0),
    c.ds_prefixo_lote = ds_prefixo_lote
  WHERE c.cd_categoria_produto = cd_categoria_produto;
  CALL pr_xml_linhas_grava(IFNULL(xml_comissao, ''), '/xml/dados_comissao/dados_comissao', 'tb_categoria_produto_comissao',
    'cd_categoria_produto', cd_categoria_produto);
END$$

CREATE OR REPLACE PROCEDURE pr_categoria_produto_exclui(cd_categoria_produto INT, cd_usuario_alteracao INT)
BEGIN
  DELETE FROM tb_categoria_produto_comissao WHERE tb_categoria_produto_comissao.cd_categoria_produto = cd_categoria_produto;
  DELETE FROM tb_categoria_produto WHERE tb_categoria_produto.cd_categoria_produto = cd_categoria_produto;
END$$

-- Carregar (code first, positional) and Pesquisar (by name): the categories, then the commission rows of the
-- categories found.
CREATE OR REPLACE PROCEDURE pr_categoria_produto_seleciona(cd_categoria_produto INT, ds_categoria_produto VARCHAR(100))
BEGIN
  SELECT c.cd_categoria_produto, c.ds_categoria_produto, c.vlr_markup_inicial, c.vlr_markup_minimo, c.nr_ordem,
         c.cd_categoria_mercado_livre, c.cd_categoria_jetcommerce, c.fg_intermediario, c.ds_prefixo_lote
    FROM tb_categoria_produto c
   WHERE (cd_categoria_produto IS NULL OR c.cd_categoria_produto = cd_categoria_produto)
     AND (ds_categoria_produto IS NULL OR c.ds_categoria_produto LIKE CONCAT('%', ds_categoria_produto, '%'))
   ORDER BY c.nr_ordem, c.ds_categoria_produto;
  SELECT m.cd_categoria_produto, m.vlr_faturamento, m.nr_perc_comissao
    FROM tb_categoria_produto_comissao m JOIN tb_categoria_produto c ON c.cd_categoria_produto = m.cd_categoria_produto
   WHERE (cd_categoria_produto IS NULL OR c.cd_categoria_produto = cd_categoria_produto)
     AND (ds_categoria_produto IS NULL OR c.ds_categoria_produto LIKE CONCAT('%', ds_categoria_produto, '%'))
   ORDER BY m.cd_categoria_produto, m.vlr_faturamento;
END$$

CREATE OR REPLACE PROCEDURE pr_categoria_produto_seleciona_paginada(ds_categoria_produto VARCHAR(100), p_pagesize INT,
  p_page INT, p_sort VARCHAR(100))
BEGIN
  DECLARE v_tamanho INT DEFAULT IFNULL(NULLIF(p_pagesize, 0), 1000000);
  DECLARE v_inicio INT DEFAULT (GREATEST(IFNULL(p_page, 1), 1) - 1) * v_tamanho;
  SELECT c.* FROM tb_categoria_produto c
   WHERE ds_categoria_produto IS NULL OR c.ds_categoria_produto LIKE CONCAT('%', ds_categoria_produto, '%')
   ORDER BY c.nr_ordem, c.ds_categoria_produto LIMIT v_inicio, v_tamanho;
  SELECT CAST(COUNT(*) AS INT) AS nr_total FROM tb_categoria_produto c
   WHERE ds_categoria_produto IS NULL OR c.ds_categoria_produto LIKE CONCAT('%', ds_categoria_produto, '%');
END$$

-- ===================================================================== products

-- Saves one product element (the base class writes xml/dados_produto/dado_produto, the Bebida one xml/dado_produto)
-- with its suppliers, packaging boxes, kit parts and customer rows. clsProduto writes its production machines
-- (MaquinasProducao) as cd_dominio_categoria_produto and reads them back as ds_maquinas_producao.
CREATE OR REPLACE PROCEDURE pr_produto_grava(IN p_xml LONGTEXT, IN p_caminho VARCHAR(100), IN p_cd_produto INT)
BEGIN
  CALL pr_xml_linha_grava(p_xml, p_caminho, 'tb_produto', 'cd_produto', p_cd_produto);
  UPDATE tb_produto SET ds_maquinas_producao = cd_dominio_categoria_produto
   WHERE cd_produto = p_cd_produto AND fn_xml_texto(p_xml, CONCAT('count(', p_caminho, '/@cd_dominio_categoria_produto)')) > 0;
  CALL pr_xml_linhas_grava(p_xml, CONCAT(p_caminho, '/fornecedor'), 'tb_produto_fornecedor', 'cd_produto', p_cd_produto);
  CALL pr_xml_linhas_grava(p_xml, CONCAT(p_caminho, '/caixa_embalagem'), 'tb_produto_embalagem', 'cd_produto', p_cd_produto);
  CALL pr_xml_linhas_grava(p_xml, CONCAT(p_caminho, '/dado_segmento_bebida_produto_kit'), 'tb_produto_kit', 'cd_produto', p_cd_produto);
  CALL pr_xml_linhas_grava(p_xml, CONCAT(p_caminho, '/dado_segmento_tinta_produto_cliente'), 'tb_produto_cliente', 'cd_produto', p_cd_produto);
END$$

-- clsProduto.Inserir: the new code in cd_produto. ReplicarProduto reads the first column as fields split by '|' and
-- takes the fourth as the new code.
CREATE OR REPLACE PROCEDURE pr_produto_inclui(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE v_cd INT;
  INSERT INTO tb_produto (cd_usuario_inclusao) VALUES (p_cd_usuario);
  SET v_cd = LAST_INSERT_ID();
  CALL pr_produto_grava(p_xml, '/xml/dados_produto/dado_produto', v_cd);
  SELECT CONCAT_WS('|', 'produto', 'cd_produto', v_cd, v_cd) AS ds_retorno, v_cd AS cd_produto;
END$$

CREATE OR REPLACE PROCEDURE pr_produto_altera(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  CALL pr_produto_grava(p_xml, '/xml/dados_produto/dado_produto', fn_xml_texto(p_xml, '/xml/dados_produto/dado_produto/@cd_produto'));
END$$

CREATE OR REPLACE PROCEDURE pr_produto_exclui(IN p_cd_produto INT, IN p_cd_usuario INT)
BEGIN
  DELETE FROM tb_produto_fornecedor WHERE cd_produto = p_cd_produto;
  DELETE FROM tb_produto_embalagem WHERE cd_produto = p_cd_produto;
  DELETE FROM tb_produto_kit WHERE cd_produto = p_cd_produto;
  DELETE FROM tb_produto_cliente WHERE cd_produto = p_cd_produto;
  DELETE FROM tb_produto WHERE cd_produto = p_cd_produto;
END$$

-- clsProduto.Carregar/Pesquisar (nine positional slots). Table: the products with the columns clsProduto reads
-- (descriptions of registers not kept here come back NULL); Table1: raw materials (none kept for a
-- product here); Table2: the customer list; Table3: suppliers; Table4: kit parts (ProdutoKitVarios). The
-- production-order slot is not a filter: production orders are other tables.
CREATE OR REPLACE PROCEDURE pr_produto_seleciona(IN p_nr_codigo_produto VARCHAR(50), IN p_ds_produto VARCHAR(200),
  IN p_vlr_custo DECIMAL(18,4), IN p_fg_ativo INT, IN p_cd_cliente INT, IN p_cd_produto INT, IN p_cd_ordem_producao INT,
  IN p_cd_executivo_conta INT, IN p_cd_fornecedor INT)
BEGIN
  SELECT p.*, p.ds_classificacao_fiscal AS ds_classificao_fiscal,
         c.ds_cores, pe.ds_nome AS ds_executivo_conta, CAST(NULL AS CHAR) AS ds_unidade_medida,
         CAST(NULL AS CHAR) AS ds_unidade_medida_exportacao,
         EXISTS (SELECT 1 FROM tb_produto_kit k WHERE k.cd_produto = p.cd_produto) AS fg_produto_kit,
         -- read by clsECommerce's "produto" listing: the e-commerce change date and origin (its weight, packaging
         -- quantity, term price, term markup and ST situation are tb_produto's own columns)
         p.dt_alteracao_ecommercer AS dt_alteracao, p.cd_icms_origem_mercadoria AS nr_origem
    FROM tb_produto p
    LEFT JOIN tb_cores c ON c.cd_cores = p.cd_cores
    LEFT JOIN tb_usuario u ON u.cd_usuario = p.cd_executivo_conta
    LEFT JOIN tb_pessoa pe ON pe.cd_pessoa = u.cd_pessoa
   WHERE (p_cd_produto IS NULL OR p.cd_produto = p_cd_produto)
     AND (p_nr_codigo_produto IS NULL OR p.nr_codigo_produto = p_nr_codigo_produto)
     AND (p_ds_produto IS NULL OR p.ds_produto LIKE CONCAT('%', p_ds_produto, '%'))
     AND (p_vlr_custo IS NULL OR p_vlr_custo < 0 OR p.vlr_preco_custo <= p_vlr_custo)
     AND (p_fg_ativo IS NULL OR IFNULL(p.fg_ativo, 1) = p_fg_ativo)
     AND (p_cd_cliente IS NULL OR EXISTS (SELECT 1 FROM tb_cliente_produto cp WHERE cp.cd_produto = p.cd_produto AND cp.cd_cliente = p_cd_cliente))
     AND (p_cd_executivo_conta IS NULL OR p.cd_executivo_conta = p_cd_executivo_conta)
     AND (p_cd_fornecedor IS NULL OR EXISTS (SELECT 1 FROM tb_produto_fornecedor f WHERE f.cd_produto = p.cd_produto AND f.cd_fornecedor = p_cd_fornecedor))
   ORDER BY p.ds_produto;
  SELECT CAST(NULL AS INT) AS cd_materia_prima FROM DUAL WHERE FALSE;
  SELECT cp.cd_cliente, cp.cd_produto, cp.vlr_comissao, cp.cd_executivo_conta, cp.nr_codigo_produto_cliente
    FROM tb_cliente_produto cp WHERE cp.cd_produto = p_cd_produto;
  SELECT f.cd_fornecedor, f.cd_icms_origem_mercadoria, f.cd_operacao_fiscal, f.cd_operacao_fiscal_outra_uf
    FROM tb_produto_fornecedor f WHERE f.cd_produto = p_cd_produto;
  SELECT k.cd_produto_kit, pk.nr_codigo_produto, pk.ds_produto, pk.vlr_preco_custo, pk.vlr_preco_venda, k.nr_perc_kit, k.fg_acessorio
    FROM tb_produto_kit k JOIN tb_produto pk ON pk.cd_produto = k.cd_produto_kit WHERE k.cd_produto = p_cd_produto;
END$$

-- clsProduto paged search: code, name, cost, active, page number, page size, sort, ICMS origin, storage address,
-- model, customer, type (the order of the base overloads). The base product has no model: that slot is not a filter.
CREATE OR REPLACE PROCEDURE pr_produto_seleciona_paginada(IN p_nr_codigo_produto VARCHAR(50), IN p_ds_produto VARCHAR(200),
  IN p_vlr_custo DECIMAL(18,4), IN p_fg_ativo INT, IN p_page INT, IN p_pagesize INT, IN p_sort VARCHAR(100),
  IN p_cd_icms_origem_mercadoria INT, IN p_ds_enderecamento VARCHAR(100), IN p_modelo INT, IN p_cd_cliente INT, IN p_ind_tipo INT)
BEGIN
  DECLARE v_tamanho INT DEFAULT IFNULL(NULLIF(p_pagesize, 0), 1000000);
  DECLARE v_inicio INT DEFAULT (GREATEST(IFNULL(p_page, 1), 1) - 1) * v_tamanho;
  DROP TEMPORARY TABLE IF EXISTS tmp_produto;
  CREATE TEMPORARY TABLE tmp_produto AS
  SELECT p.cd_produto FROM tb_produto p
   WHERE (p_nr_codigo_produto IS NULL OR p.nr_codigo_produto LIKE CONCAT(p_nr_codigo_produto, '%'))
     AND (p_ds_produto IS NULL OR p.ds_produto LIKE CONCAT('%', p_ds_produto, '%'))
     AND (p_vlr_custo IS NULL OR p_vlr_custo < 0 OR p.vlr_preco_custo <= p_vlr_custo)
     AND (p_fg_ativo IS NULL OR IFNULL(p.fg_ativo, 1) = p_fg_ativo)
     AND (p_cd_icms_origem_mercadoria IS NULL OR p.cd_icms_origem_mercadoria = p_cd_icms_origem_mercadoria)
     AND (p_ds_enderecamento IS NULL OR p.ds_enderecamento LIKE CONCAT('%', p_ds_enderecamento, '%'))
     AND (p_cd_cliente IS NULL OR EXISTS (SELECT 1 FROM tb_cliente_produto cp WHERE cp.cd_produto = p.cd_produto AND cp.cd_cliente = p_cd_cliente))
     AND (p_ind_tipo IS NULL OR p.ind_tipo = p_ind_tipo);
  SELECT p.cd_produto, p.nr_codigo_produto, p.ds_produto, p.ds_variante, p.ds_codigo_barra, p.fg_ativo, p.vlr_preco_custo,
         p.vlr_preco_venda, p.vlr_custo_total, p.cd_ncm, p.cd_icms_origem_mercadoria
    FROM tb_produto p JOIN tmp_produto t ON t.cd_produto = p.cd_produto
   ORDER BY p.ds_produto LIMIT v_inicio, v_tamanho;
  SELECT CAST(COUNT(*) AS INT) AS nr_total FROM tmp_produto;
END$$

-- Segmento.Bebida.clsProduto (xml/dado_produto).
CREATE OR REPLACE PROCEDURE pr_segmento_bebida_produto_inclui(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE v_cd INT;
  INSERT INTO tb_produto (cd_usuario_inclusao) VALUES (p_cd_usuario);
  SET v_cd = LAST_INSERT_ID();
  CALL pr_produto_grava(p_xml, '/xml/dado_produto', v_cd);
  SELECT v_cd AS cd_produto;
END$$

CREATE OR REPLACE PROCEDURE pr_segmento_bebida_produto_altera(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  CALL pr_produto_grava(p_xml, '/xml/dado_produto', fn_xml_texto(p_xml, '/xml/dado_produto/@cd_produto'));
END$$

-- Bebida Carregar: Table: the product; Table1: the product as its customers know it; Table2: kit parts;
-- Table3: suppliers; Table4: the customer list.
CREATE OR REPLACE PROCEDURE pr_segmento_bebida_produto_seleciona(IN p_cd_produto INT)
BEGIN
  SELECT p.*, CAST(NULL AS CHAR) AS ds_ncm, CAST(NULL AS CHAR) AS ds_icms_origem_mercadoria,
         CAST(NULL AS CHAR) AS ds_origem_mercadoria, CAST(NULL AS CHAR) AS ds_unidade_medida,
         CAST(NULL AS CHAR) AS ds_nome_fantasia, CAST(NULL AS CHAR) AS ds_codigo_operacao_fiscal,
         CAST(NULL AS CHAR) AS ds_departamento, CAST(NULL AS CHAR) AS ds_familia, CAST(NULL AS CHAR) AS ds_categoria,
         CAST(NULL AS CHAR) AS ds_subcategoria, p.dt_alteracao_ecommercer AS dt_alteracao_ecommerce
    FROM tb_produto p WHERE p.cd_produto = p_cd_produto;
  SELECT pc.cd_produto, pc.cd_cliente, pc.nr_cnpj_cpf, pc.nr_codigo_cliente, pc.ds_nome_fantasia, pc.ds_descricao,
         pc.ds_codigo_barras, pc.vlr_produto
    FROM tb_produto_cliente pc WHERE pc.cd_produto = p_cd_produto ORDER BY pc.id_linha;
  SELECT k.cd_produto_kit, pk.nr_codigo_produto, pk.ds_produto, pk.vlr_preco_venda, pk.vlr_custo_total, k.nr_perc_kit
    FROM tb_produto_kit k JOIN tb_produto pk ON pk.cd_produto = k.cd_produto_kit
   WHERE k.cd_produto = p_cd_produto ORDER BY k.id_linha;
  SELECT f.cd_fornecedor, f.cd_icms_origem_mercadoria, f.nr_codigo_fornecedor, f.cd_artigo, f.cd_nomenclatura, f.cd_cores,
         f.cd_acabamento
    FROM tb_produto_fornecedor f WHERE f.cd_produto = p_cd_produto ORDER BY f.id_linha;
  SELECT cp.cd_cliente, cp.cd_produto, cp.vlr_comissao, cp.cd_executivo_conta, cp.nr_codigo_produto_cliente
    FROM tb_cliente_produto cp WHERE cp.cd_produto = p_cd_produto;
END$$

-- clsClienteProduto.Atualiza: the customer's whole list (xml/cliente_produto_previsao rows).
CREATE OR REPLACE PROCEDURE pr_cliente_produto_atualiza(IN p_xml LONGTEXT, IN p_cd_cliente INT, IN p_cd_usuario INT)
BEGIN
  CALL pr_xml_linhas_grava(p_xml, '/xml/cliente_produto_previsao', 'tb_cliente_produto', 'cd_cliente', p_cd_cliente);
END$$

-- clsClienteProduto.Pesquisar/GerarCSV. The executive is a user (as in the customer's executives); no period names
-- exist in the code, so the period goes out as its number.
CREATE OR REPLACE PROCEDURE pr_cliente_produto_seleciona(IN p_cd_cliente INT)
BEGIN
  SELECT cp.cd_cliente, cp.cd_produto, p.nr_codigo_produto, p.ds_produto, cp.nr_quantidade, cp.ind_periodo,
         CAST(cp.ind_periodo AS CHAR) AS descricao_periodo, cp.vlr_comissao, cp.cd_executivo_conta, pe.ds_nome AS nome_executivo,
         cp.nr_codigo_produto_cliente
    FROM tb_cliente_produto cp
    LEFT JOIN tb_produto p ON p.cd_produto = cp.cd_produto
    LEFT JOIN tb_usuario u ON u.cd_usuario = cp.cd_executivo_conta
    LEFT JOIN tb_pessoa pe ON pe.cd_pessoa = u.cd_pessoa
   WHERE cp.cd_cliente = p_cd_cliente
   ORDER BY cp.id_linha;
END$$

-- ===================================================================== raw materials

-- Segmento.Terceirista.clsMateriaPrima: xml/dados_materia_prima with dado_materia_prima and its child rows.
CREATE OR REPLACE PROCEDURE pr_materia_prima_grava(IN p_xml LONGTEXT, IN p_cd INT)
BEGIN
  CALL pr_xml_linha_grava(p_xml, '/xml/dados_materia_prima/dado_materia_prima', 'tb_materia_prima', 'cd_materia_prima', p_cd);
  CALL pr_xml_linhas_grava(p_xml, '/xml/dados_materia_prima/Categoria', 'tb_materia_prima_categoria', 'cd_materia_prima', p_cd);
  CALL pr_xml_linhas_grava(p_xml, '/xml/dados_materia_prima/tipo', 'tb_materia_prima_tipo', 'cd_materia_prima', p_cd);
  CALL pr_xml_linhas_grava(p_xml, '/xml/dados_materia_prima/fornecedor', 'tb_materia_prima_fornecedor', 'cd_materia_prima', p_cd);
  CALL pr_xml_linhas_grava(p_xml, '/xml/dados_materia_prima/cliente', 'tb_materia_prima_cliente', 'cd_materia_prima', p_cd);
  CALL pr_xml_linhas_grava(p_xml, '/xml/dados_materia_prima/dado_materia_prima_formulacao', 'tb_materia_prima_formulacao',
    'cd_materia_prima_formula', p_cd);
  CALL pr_xml_linhas_grava(p_xml, '/xml/dados_materia_prima/categoria_abifra', 'tb_materia_prima_categoria_abifra', 'cd_materia_prima', p_cd);
END$$

CREATE OR REPLACE PROCEDURE pr_segmento_terceirista_materia_prima_inclui(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE v_cd INT;
  INSERT INTO tb_materia_prima (cd_usuario_inclusao) VALUES (p_cd_usuario);
  SET v_cd = LAST_INSERT_ID();
  CALL pr_materia_prima_grava(p_xml, v_cd);
  SELECT v_cd AS cd_materia_prima;
END$$

CREATE OR REPLACE PROCEDURE pr_segmento_terceirista_materia_prima_altera(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  CALL pr_materia_prima_grava(p_xml, fn_xml_texto(p_xml, '/xml/dados_materia_prima/dado_materia_prima/@cd_materia_prima'));
END$$

-- Carregar (code in the sixth slot) and Pesquisar (ten slots). Table: raw materials; Table1 categories; Table2
-- quality items (none kept here); Table3 product types; Table4 suppliers; Table5 composition; Table6 ABIFRA
-- categories; Table7 customers.
CREATE OR REPLACE PROCEDURE pr_segmento_terceirista_materia_prima_seleciona(IN p_ds_materia_prima VARCHAR(200),
  IN p_cd_categoria_produto INT, IN p_cd_tipo_produto INT, IN p_vlr_custo DECIMAL(18,4), IN p_cd_fornecedor INT,
  IN p_cd_materia_prima INT, IN p_vlr_custo_ate DECIMAL(18,4), IN p_fg_insumo_interno INT, IN p_fg_em_estoque INT,
  IN p_nr_codigo_materia_prima VARCHAR(50))
BEGIN
  SELECT m.*, m.cd_cores AS cd_cor, c.ds_cores, CAST(NULL AS CHAR) AS ds_descricao_olfativa, CAST(NULL AS CHAR) AS ds_tipo_produto,
         CAST(NULL AS CHAR) AS ds_unidade_medida
    FROM tb_materia_prima m
    LEFT JOIN tb_cores c ON c.cd_cores = m.cd_cores
   WHERE (p_cd_materia_prima IS NULL OR m.cd_materia_prima = p_cd_materia_prima)
     AND (p_ds_materia_prima IS NULL OR m.ds_materia_prima LIKE CONCAT('%', p_ds_materia_prima, '%'))
     AND (p_nr_codigo_materia_prima IS NULL OR m.nr_codigo_materia_prima = p_nr_codigo_materia_prima)
     AND (p_cd_categoria_produto IS NULL OR EXISTS (SELECT 1 FROM tb_materia_prima_categoria x
          WHERE x.cd_materia_prima = m.cd_materia_prima AND x.cd_categoria_produto = p_cd_categoria_produto))
     AND (p_cd_tipo_produto IS NULL OR EXISTS (SELECT 1 FROM tb_materia_prima_tipo x
          WHERE x.cd_materia_prima = m.cd_materia_prima AND x.cd_tipo_produto = p_cd_tipo_produto))
     AND (p_cd_fornecedor IS NULL OR EXISTS (SELECT 1 FROM tb_materia_prima_fornecedor x
          WHERE x.cd_materia_prima = m.cd_materia_prima AND x.cd_fornecedor = p_cd_fornecedor))
     AND (p_vlr_custo IS NULL OR m.vlr_custo >= p_vlr_custo)
     AND (p_vlr_custo_ate IS NULL OR m.vlr_custo <= p_vlr_custo_ate)
     AND (p_fg_insumo_interno IS NULL OR m.fg_insumo_interno = p_fg_insumo_interno)
   ORDER BY m.ds_materia_prima;
  SELECT x.cd_categoria_produto, c.ds_categoria_produto FROM tb_materia_prima_categoria x
    LEFT JOIN tb_categoria_produto c ON c.cd_categoria_produto = x.cd_categoria_produto
   WHERE x.cd_materia_prima = p_cd_materia_prima ORDER BY x.id_linha;
  SELECT CAST(NULL AS INT) AS cd_qualidade FROM DUAL WHERE FALSE;
  SELECT x.cd_tipo_produto FROM tb_materia_prima_tipo x WHERE x.cd_materia_prima = p_cd_materia_prima ORDER BY x.id_linha;
  SELECT x.cd_fornecedor, x.ds_observacao, x.dt_referencia, x.vlr_materia_prima, x.ds_descricao, x.cd_icms_origem_mercadoria,
         x.nr_lead_time, x.cd_unidade_medida, x.nr_fator_conversao, x.nr_lote_minimo
    FROM tb_materia_prima_fornecedor x WHERE x.cd_materia_prima = p_cd_materia_prima ORDER BY x.id_linha;
  SELECT x.cd_materia_prima, m.ds_materia_prima, x.vlr_formula_perc, x.vlr_custo_total, x.nr_ordem, x.ds_fase
    FROM tb_materia_prima_formulacao x LEFT JOIN tb_materia_prima m ON m.cd_materia_prima = x.cd_materia_prima
   WHERE x.cd_materia_prima_formula = p_cd_materia_prima ORDER BY x.nr_ordem;
  SELECT x.cd_categoria_abifra, a.ds_categoria_abifra, x.nr_percentual FROM tb_materia_prima_categoria_abifra x
    LEFT JOIN tb_categoria_abifra a ON a.cd_categoria_abifra = x.cd_categoria_abifra
   WHERE x.cd_materia_prima = p_cd_materia_prima ORDER BY x.id_linha;
  SELECT x.cd_cliente, x.ds_observacao, x.dt_referencia, x.vlr_materia_prima, x.ds_descricao, x.cd_icms_origem_mercadoria,
         x.nr_lead_time, x.nr_codigo_materia_prima_cliente, x.cd_unidade_medida, x.nr_fator_conversao
    FROM tb_materia_prima_cliente x WHERE x.cd_materia_prima = p_cd_materia_prima ORDER BY x.id_linha;
END$$

-- clsMateriaPrima Carregar (code in the sixth slot) and Pesquisar (ten slots; raw-material code in the tenth). Table:
-- raw materials; Table1 categories; Table2 product types; Table3 suppliers.
CREATE OR REPLACE PROCEDURE pr_materia_prima_seleciona(IN p_ds_materia_prima VARCHAR(200),
  IN p_cd_categoria_produto INT, IN p_cd_tipo_produto INT, IN p_vlr_custo DECIMAL(18,4), IN p_cd_fornecedor INT,
  IN p_cd_materia_prima INT, IN p_vlr_custo_ate DECIMAL(18,4), IN p_fg_insumo_interno INT, IN p_fg_em_estoque INT,
  IN p_nr_codigo_materia_prima VARCHAR(50))
BEGIN
  SELECT m.*, CAST(NULL AS CHAR) AS ds_tipo_produto, CAST(NULL AS CHAR) AS ds_unidade_medida
    FROM tb_materia_prima m
   WHERE (p_cd_materia_prima IS NULL OR m.cd_materia_prima = p_cd_materia_prima)
     AND (p_ds_materia_prima IS NULL OR m.ds_materia_prima LIKE CONCAT('%', p_ds_materia_prima, '%'))
     AND (p_nr_codigo_materia_prima IS NULL OR m.nr_codigo_materia_prima = p_nr_codigo_materia_prima)
     AND (p_cd_categoria_produto IS NULL OR EXISTS (SELECT 1 FROM tb_materia_prima_categoria x
          WHERE x.cd_materia_prima = m.cd_materia_prima AND x.cd_categoria_produto = p_cd_categoria_produto))
     AND (p_cd_tipo_produto IS NULL OR EXISTS (SELECT 1 FROM tb_materia_prima_tipo x
          WHERE x.cd_materia_prima = m.cd_materia_prima AND x.cd_tipo_produto = p_cd_tipo_produto))
     AND (p_cd_fornecedor IS NULL OR EXISTS (SELECT 1 FROM tb_materia_prima_fornecedor x
          WHERE x.cd_materia_prima = m.cd_materia_prima AND x.cd_fornecedor = p_cd_fornecedor))
     AND (p_vlr_custo IS NULL OR m.vlr_custo >= p_vlr_custo)
     AND (p_vlr_custo_ate IS NULL OR m.vlr_custo <= p_vlr_custo_ate)
     AND (p_fg_insumo_interno IS NULL OR m.fg_insumo_interno = p_fg_insumo_interno)
   ORDER BY m.ds_materia_prima;
  SELECT x.cd_categoria_produto, c.ds_categoria_produto FROM tb_materia_prima_categoria x
    LEFT JOIN tb_categoria_produto c ON c.cd_categoria_produto = x.cd_categoria_produto
   WHERE x.cd_materia_prima = p_cd_materia_prima ORDER BY x.id_linha;
  SELECT x.cd_tipo_produto FROM tb_materia_prima_tipo x WHERE x.cd_materia_prima = p_cd_materia_prima ORDER BY x.id_linha;
  SELECT x.cd_fornecedor, x.ds_observacao, x.dt_referencia, x.vlr_materia_prima, x.ds_descricao, x.cd_icms_origem_mercadoria,
         x.nr_lead_time, x.cd_unidade_medida, x.nr_fator_conversao, x.nr_lote_minimo
    FROM tb_materia_prima_fornecedor x WHERE x.cd_materia_prima = p_cd_materia_prima ORDER BY x.id_linha;
END$$

-- Segmento.Usinagem.clsMateriaPrima Carregar (the raw material of a Usinagem order line): the same ten slots and
-- tables.
CREATE OR REPLACE PROCEDURE pr_segmento_usinagem_materia_prima_seleciona(IN p_ds_materia_prima VARCHAR(200),
  IN p_cd_categoria_produto INT, IN p_cd_tipo_produto INT, IN p_vlr_custo DECIMAL(18,4), IN p_cd_fornecedor INT,
  IN p_cd_materia_prima INT, IN p_vlr_custo_ate DECIMAL(18,4), IN p_fg_insumo_interno INT, IN p_fg_em_estoque INT,
  IN p_nr_codigo_materia_prima VARCHAR(50))
BEGIN
  CALL pr_materia_prima_seleciona(p_ds_materia_prima, p_cd_categoria_produto, p_cd_tipo_produto, p_vlr_custo, p_cd_fornecedor,
    p_cd_materia_prima, p_vlr_custo_ate, p_fg_insumo_interno, p_fg_em_estoque, p_nr_codigo_materia_prima);
END$$

-- Paged search: code, description, category, type, cost from/to, internal input, supplier, in stock, page number,
-- page size, sort, olfactory type, situation, formulation, packaging, trade name.
CREATE OR REPLACE PROCEDURE pr_segmento_terceirista_materia_prima_seleciona_paginada(IN p_nr_codigo_materia_prima VARCHAR(50),
  IN p_ds_materia_prima VARCHAR(200), IN p_cd_categoria_produto INT, IN p_cd_tipo_produto INT, IN p_vlr_custo DECIMAL(18,4),
  IN p_vlr_custo_ate DECIMAL(18,4), IN p_fg_insumo_interno INT, IN p_cd_fornecedor INT, IN p_fg_em_estoque INT, IN p_page INT,
  IN p_pagesize INT, IN p_sort VARCHAR(100), IN p_ds_descricao_olfativa VARCHAR(100), IN p_cd_situacao INT, IN p_fg_formulacao INT,
  IN p_fg_embalagem INT, IN p_ds_nome_comercial_mp VARCHAR(200))
BEGIN
  DECLARE v_tamanho INT DEFAULT IFNULL(NULLIF(p_pagesize, 0), 1000000);
  DECLARE v_inicio INT DEFAULT (GREATEST(IFNULL(p_page, 1), 1) - 1) * v_tamanho;
  DROP TEMPORARY TABLE IF EXISTS tmp_materia_prima;
  CREATE TEMPORARY TABLE tmp_materia_prima AS
  SELECT m.cd_materia_prima FROM tb_materia_prima m
   WHERE (p_nr_codigo_materia_prima IS NULL OR m.nr_codigo_materia_prima LIKE CONCAT(p_nr_codigo_materia_prima, '%'))
     AND (p_ds_materia_prima IS NULL OR m.ds_materia_prima LIKE CONCAT('%', p_ds_materia_prima, '%'))
     AND (p_cd_categoria_produto IS NULL OR EXISTS (SELECT 1 FROM tb_materia_prima_categoria x
          WHERE x.cd_materia_prima = m.cd_materia_prima AND x.cd_categoria_produto = p_cd_categoria_produto))
     AND (p_cd_tipo_produto IS NULL OR EXISTS (SELECT 1 FROM tb_materia_prima_tipo x
          WHERE x.cd_materia_prima = m.cd_materia_prima AND x.cd_tipo_produto = p_cd_tipo_produto))
     AND (p_vlr_custo IS NULL OR m.vlr_custo >= p_vlr_custo)
     AND (p_vlr_custo_ate IS NULL OR m.vlr_custo <= p_vlr_custo_ate)
     AND (p_fg_insumo_interno IS NULL OR m.fg_insumo_interno = p_fg_insumo_interno)
     AND (p_cd_fornecedor IS NULL OR EXISTS (SELECT 1 FROM tb_materia_prima_fornecedor x
          WHERE x.cd_materia_prima = m.cd_materia_prima AND x.cd_fornecedor = p_cd_fornecedor))
     AND (p_cd_situacao IS NULL OR m.fg_ativo = p_cd_situacao)
     AND (p_fg_formulacao IS NULL OR p_fg_formulacao = 0 OR EXISTS (SELECT 1 FROM tb_materia_prima_formulacao x
          WHERE x.cd_materia_prima_formula = m.cd_materia_prima))
     AND (p_fg_embalagem IS NULL OR m.fg_embalagem = p_fg_embalagem)
     AND (p_ds_nome_comercial_mp IS NULL OR m.ds_nome_comercial_mp LIKE CONCAT('%', p_ds_nome_comercial_mp, '%'));
  SELECT m.cd_materia_prima, m.nr_codigo_materia_prima, m.ds_materia_prima, m.ds_nome_comercial_mp, m.vlr_custo,
         m.fg_insumo_interno, m.fg_ativo
    FROM tb_materia_prima m JOIN tmp_materia_prima t ON t.cd_materia_prima = m.cd_materia_prima
   ORDER BY m.ds_materia_prima LIMIT v_inicio, v_tamanho;
  SELECT CAST(COUNT(*) AS INT) AS nr_total FROM tmp_materia_prima;
END$$

-- clsCategoriaAbifra: xml/dados_categoria_abifra/dado_categoria_abifra with categorias_produto/categoria_produto rows.
-- InserirRetorno reads the new code under cd_produto.
CREATE OR REPLACE PROCEDURE pr_categoria_abifra_inclui(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE v_cd INT;
  INSERT INTO tb_categoria_abifra (cd_usuario_inclusao) VALUES (p_cd_usuario);
  SET v_cd = LAST_INSERT_ID();
  CALL pr_xml_linha_grava(p_xml, '/xml/dados_categoria_abifra/dado_categoria_abifra', 'tb_categoria_abifra', 'cd_categoria_abifra', v_cd);
  CALL pr_xml_linhas_grava(p_xml, '/xml/dados_categoria_abifra/dado_categoria_abifra/categorias_produto/categoria_produto',
    'tb_categoria_abifra_categoria_produto', 'cd_categoria_abifra', v_cd);
  SELECT v_cd AS cd_produto, v_cd AS cd_categoria_abifra;
END$$

CREATE OR REPLACE PROCEDURE pr_categoria_abifra_altera(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE v_cd INT DEFAULT fn_xml_texto(p_xml, '/xml/dados_categoria_abifra/dado_categoria_abifra/@cd_categoria_abifra');
  CALL pr_xml_linha_grava(p_xml, '/xml/dados_categoria_abifra/dado_categoria_abifra', 'tb_categoria_abifra', 'cd_categoria_abifra', v_cd);
  CALL pr_xml_linhas_grava(p_xml, '/xml/dados_categoria_abifra/dado_categoria_abifra/categorias_produto/categoria_produto',
    'tb_categoria_abifra_categoria_produto', 'cd_categoria_abifra', v_cd);
END$$

CREATE OR REPLACE PROCEDURE pr_categoria_abifra_exclui(IN p_cd_categoria_abifra INT, IN p_cd_usuario INT)
BEGIN
  DELETE FROM tb_categoria_abifra_categoria_produto WHERE cd_categoria_abifra = p_cd_categoria_abifra;
  DELETE FROM tb_categoria_abifra WHERE cd_categoria_abifra = p_cd_categoria_abifra;
END$$

CREATE OR REPLACE PROCEDURE pr_categoria_abifra_seleciona(IN p_cd_categoria_abifra INT)
BEGIN
  SELECT a.cd_categoria_abifra, a.ds_categoria_abifra FROM tb_categoria_abifra a WHERE a.cd_categoria_abifra = p_cd_categoria_abifra;
  SELECT x.cd_categoria_produto, c.ds_categoria_produto FROM tb_categoria_abifra_categoria_produto x
    LEFT JOIN tb_categoria_produto c ON c.cd_categoria_produto = x.cd_categoria_produto
   WHERE x.cd_categoria_abifra = p_cd_categoria_abifra ORDER BY x.id_linha;
END$$

CREATE OR REPLACE PROCEDURE pr_categoria_abifra_seleciona_paginada(IN p_ds_categoria_abifra VARCHAR(200), IN p_page INT,
  IN p_pagecount INT, IN p_sort VARCHAR(100))
BEGIN
  DECLARE v_tamanho INT DEFAULT IFNULL(NULLIF(p_pagecount, 0), 1000000);
  DECLARE v_inicio INT DEFAULT (GREATEST(IFNULL(p_page, 1), 1) - 1) * v_tamanho;
  SELECT a.cd_categoria_abifra, a.ds_categoria_abifra FROM tb_categoria_abifra a
   WHERE p_ds_categoria_abifra IS NULL OR a.ds_categoria_abifra LIKE CONCAT('%', p_ds_categoria_abifra, '%')
   ORDER BY a.ds_categoria_abifra LIMIT v_inicio, v_tamanho;
  SELECT CAST(COUNT(*) AS INT) AS nr_total FROM tb_categoria_abifra a
   WHERE p_ds_categoria_abifra IS NULL OR a.ds_categoria_abifra LIKE CONCAT('%', p_ds_categoria_abifra, '%');
END$$

-- Segmento.Tinta.clsAmostraMateriaPrima: xml/dados_amostra_materia_prima/dado_amostra_materia_prima; the sample's
-- code is its own text code.
CREATE OR REPLACE PROCEDURE pr_segmento_tinta_amostra_inclui(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE v_cd VARCHAR(50) DEFAULT fn_xml_texto(p_xml, '/xml/dados_amostra_materia_prima/dado_amostra_materia_prima/@cd_amostra_materia_prima');
  INSERT INTO tb_amostra_materia_prima (cd_amostra_materia_prima, cd_usuario_inclusao) VALUES (v_cd, p_cd_usuario);
  CALL pr_xml_linha_grava(p_xml, '/xml/dados_amostra_materia_prima/dado_amostra_materia_prima', 'tb_amostra_materia_prima',
    'cd_amostra_materia_prima', v_cd);
END$$

CREATE OR REPLACE PROCEDURE pr_segmento_tinta_amostra_altera(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  CALL pr_xml_linha_grava(p_xml, '/xml/dados_amostra_materia_prima/dado_amostra_materia_prima', 'tb_amostra_materia_prima',
    'cd_amostra_materia_prima',
    fn_xml_texto(p_xml, '/xml/dados_amostra_materia_prima/dado_amostra_materia_prima/@cd_amostra_materia_prima'));
END$$

CREATE OR REPLACE PROCEDURE pr_segmento_tinta_amostra_exclui(IN p_cd_amostra_materia_prima VARCHAR(50), IN p_cd_usuario INT)
BEGIN
  DELETE FROM tb_amostra_materia_prima WHERE cd_amostra_materia_prima = p_cd_amostra_materia_prima;
END$$

CREATE OR REPLACE PROCEDURE pr_segmento_tinta_amostra_seleciona(IN p_cd_amostra_materia_prima VARCHAR(50))
BEGIN
  SELECT a.*, c.ds_categoria_produto AS ds_dominio_categoria_produto, CAST(NULL AS CHAR) AS ds_dominio_funcao
    FROM tb_amostra_materia_prima a
    LEFT JOIN tb_categoria_produto c ON c.cd_categoria_produto = a.cd_dominio_categoria_produto
   WHERE a.cd_amostra_materia_prima = p_cd_amostra_materia_prima;
END$$

CREATE OR REPLACE PROCEDURE pr_segmento_tinta_amostra_seleciona_paginada(IN p_cd_amostra_materia_prima VARCHAR(50),
  IN p_ds_fornecedor VARCHAR(200), IN p_ds_nome_amostra VARCHAR(200), IN p_ds_padrao VARCHAR(200), IN p_ds_fabricante VARCHAR(200),
  IN p_cd_dominio_funcao INT, IN p_ind_situacao INT, IN p_page INT, IN p_pagesize INT, IN p_sort VARCHAR(100))
BEGIN
  DECLARE v_tamanho INT DEFAULT IFNULL(NULLIF(p_pagesize, 0), 1000000);
  DECLARE v_inicio INT DEFAULT (GREATEST(IFNULL(p_page, 1), 1) - 1) * v_tamanho;
  SELECT a.* FROM tb_amostra_materia_prima a
   WHERE (p_cd_amostra_materia_prima IS NULL OR a.cd_amostra_materia_prima LIKE CONCAT(p_cd_amostra_materia_prima, '%'))
     AND (p_ds_fornecedor IS NULL OR a.ds_fornecedor LIKE CONCAT('%', p_ds_fornecedor, '%'))
     AND (p_ds_nome_amostra IS NULL OR a.ds_nome_amostra LIKE CONCAT('%', p_ds_nome_amostra, '%'))
     AND (p_ds_padrao IS NULL OR a.ds_padrao LIKE CONCAT('%', p_ds_padrao, '%'))
     AND (p_ds_fabricante IS NULL OR a.ds_fabricante LIKE CONCAT('%', p_ds_fabricante, '%'))
     AND (p_cd_dominio_funcao IS NULL OR a.cd_dominio_funcao = p_cd_dominio_funcao)
     AND (p_ind_situacao IS NULL OR a.ind_situacao = p_ind_situacao)
   ORDER BY a.cd_amostra_materia_prima LIMIT v_inicio, v_tamanho;
END$$

-- ===================================================================== POS and promotion bands, activity groups

-- clsFaixaPOS.Inserir/Alterar (by name): the bands of one NCM, xml/dados_promocao/dados_faixa_linha rows.
CREATE OR REPLACE PROCEDURE pr_faixa_pos_inclui(cd_ncm INT, cd_usuario_alteracao INT, xml_faixas LONGTEXT)
BEGIN
  CALL pr_xml_linhas_grava(IFNULL(xml_faixas, ''), '/xml/dados_promocao/dados_faixa_linha', 'tb_faixa_pos', 'cd_ncm', cd_ncm);
  UPDATE tb_faixa_pos f SET f.cd_usuario_alteracao = cd_usuario_alteracao WHERE f.cd_ncm = cd_ncm;
END$$

CREATE OR REPLACE PROCEDURE pr_faixa_pos_altera(cd_ncm INT, cd_usuario_alteracao INT, xml_faixas LONGTEXT)
BEGIN
  CALL pr_faixa_pos_inclui(cd_ncm, cd_usuario_alteracao, xml_faixas);
END$$

CREATE OR REPLACE PROCEDURE pr_faixa_pos_exclui(cd_ncm INT)
BEGIN
  DELETE FROM tb_faixa_pos WHERE tb_faixa_pos.cd_ncm = cd_ncm;
END$$

-- clsFaixaPOS.Carregar: the bands of one NCM, with cd_ncm as the class writes them back.
CREATE OR REPLACE PROCEDURE pr_faixa_pos_seleciona(p_cd_ncm INT)
BEGIN
  SELECT f.cd_ncm, f.nr_fator, f.nr_perc_margem FROM tb_faixa_pos f WHERE f.cd_ncm = p_cd_ncm ORDER BY f.id_linha;
END$$

-- clsFaixaPOS.Pesquisar: the bands of one NCM, or of every NCM.
CREATE OR REPLACE PROCEDURE pr_faixa_pos_seleciona_paginada(p_cd_ncm INT, p_page INT, p_pagecount INT, p_sortexpression VARCHAR(100))
BEGIN
  DECLARE v_tamanho INT DEFAULT IFNULL(NULLIF(p_pagecount, 0), 1000000);
  DECLARE v_inicio INT DEFAULT (GREATEST(IFNULL(p_page, 1), 1) - 1) * v_tamanho;
  SELECT f.cd_ncm, f.nr_fator, f.nr_perc_margem FROM tb_faixa_pos f
   WHERE (p_cd_ncm IS NULL OR f.cd_ncm = p_cd_ncm) ORDER BY f.cd_ncm, f.id_linha LIMIT v_inicio, v_tamanho;
  SELECT CAST(COUNT(*) AS INT) AS nr_total FROM tb_faixa_pos f WHERE (p_cd_ncm IS NULL OR f.cd_ncm = p_cd_ncm);
END$$

-- clsFaixaPromocao.Inserir/Alterar (by name): the bands of one benchmark, xml/dados_promocao/dados_promocao_linha rows.
CREATE OR REPLACE PROCEDURE pr_faixa_promocao_inclui(cd_benchmark INT, cd_usuario_alteracao INT, xml_faixa_promocao LONGTEXT)
BEGIN
  CALL pr_xml_linhas_grava(IFNULL(xml_faixa_promocao, ''), '/xml/dados_promocao/dados_promocao_linha', 'tb_faixa_promocao',
    'cd_benchmark', cd_benchmark);
  UPDATE tb_faixa_promocao f SET f.cd_usuario_alteracao = cd_usuario_alteracao WHERE f.cd_benchmark = cd_benchmark;
END$$

CREATE OR REPLACE PROCEDURE pr_faixa_promocao_altera(cd_benchmark INT, cd_usuario_alteracao INT, xml_faixa_promocao LONGTEXT)
BEGIN
  CALL pr_faixa_promocao_inclui(cd_benchmark, cd_usuario_alteracao, xml_faixa_promocao);
END$$

CREATE OR REPLACE PROCEDURE pr_faixa_promocao_exclui(cd_benchmark INT)
BEGIN
  DELETE FROM tb_faixa_promocao WHERE tb_faixa_promocao.cd_benchmark = cd_benchmark;
END$$

-- clsFaixaPromocao.Carregar: the bands of one benchmark, with cd_benchmark as the class writes them back.
CREATE OR REPLACE PROCEDURE pr_faixa_promocao_seleciona(p_cd_benchmark INT)
BEGIN
  SELECT f.cd_benchmark, f.ind_faixa_inicial, f.ind_faixa_final, f.nr_perc_promocao_a_vista, f.nr_perc_promocao_a_prazo
    FROM tb_faixa_promocao f WHERE f.cd_benchmark = p_cd_benchmark ORDER BY f.ind_faixa_inicial;
END$$

CREATE OR REPLACE PROCEDURE pr_faixa_promocao_seleciona_paginada(p_cd_benchmark INT, p_page INT, p_pagecount INT,
  p_sortexpression VARCHAR(100))
BEGIN
  DECLARE v_tamanho INT DEFAULT IFNULL(NULLIF(p_pagecount, 0), 1000000);
  DECLARE v_inicio INT DEFAULT (GREATEST(IFNULL(p_page, 1), 1) - 1) * v_tamanho;
  SELECT f.cd_benchmark, f.ind_faixa_inicial, f.ind_faixa_final, f.nr_perc_promocao_a_vista, f.nr_perc_promocao_a_prazo
    FROM tb_faixa_promocao f WHERE (p_cd_benchmark IS NULL OR f.cd_benchmark = p_cd_benchmark)
   ORDER BY f.cd_benchmark, f.ind_faixa_inicial LIMIT v_inicio, v_tamanho;
  SELECT CAST(COUNT(*) AS INT) AS nr_total FROM tb_faixa_promocao f WHERE (p_cd_benchmark IS NULL OR f.cd_benchmark = p_cd_benchmark);
END$$

-- clsGrupoAtividade: xml/dados_grupo/dado_grupo with its dado_atividade rows; returns the group's code.
CREATE OR REPLACE PROCEDURE pr_grupo_atividade_inclui(p_xml LONGTEXT, p_cd_usuario INT)
BEGIN
  DECLARE v_codigo INT;
  INSERT INTO tb_grupo_atividade (cd_usuario_inclusao) VALUES (p_cd_usuario);
  SET v_codigo = LAST_INSERT_ID();
  CALL pr_xml_linha_grava(p_xml, '/xml/dados_grupo/dado_grupo', 'tb_grupo_atividade', 'cd_grupo_atividade', v_codigo);
  CALL pr_xml_linhas_grava(p_xml, '/xml/dados_grupo/dado_grupo/dado_atividade', 'tb_grupo_atividade_atividade',
    'cd_grupo_atividade', v_codigo);
  SELECT v_codigo AS cd_grupo_atividade;
END$$

CREATE OR REPLACE PROCEDURE pr_grupo_atividade_altera(p_xml LONGTEXT, p_cd_usuario INT)
BEGIN
  DECLARE v_codigo INT DEFAULT fn_xml_texto(p_xml, '/xml/dados_grupo/dado_grupo/@cd_grupo_atividade');
  CALL pr_xml_linha_grava(p_xml, '/xml/dados_grupo/dado_grupo', 'tb_grupo_atividade', 'cd_grupo_atividade', v_codigo);
  UPDATE tb_grupo_atividade g SET g.cd_usuario_alteracao = p_cd_usuario WHERE g.cd_grupo_atividade = v_codigo;
  CALL pr_xml_linhas_grava(p_xml, '/xml/dados_grupo/dado_grupo/dado_atividade', 'tb_grupo_atividade_atividade',
    'cd_grupo_atividade', v_codigo);
END$$

CREATE OR REPLACE PROCEDURE pr_grupo_atividade_exclui(p_cd_grupo_atividade INT, p_cd_usuario INT)
BEGIN
  DELETE FROM tb_grupo_atividade_atividade WHERE cd_grupo_atividade = p_cd_grupo_atividade;
  DELETE FROM tb_grupo_atividade WHERE cd_grupo_atividade = p_cd_grupo_atividade;
END$$

-- clsGrupoAtividade.Carregar: the group by code or by number, then its activities in order.
CREATE OR REPLACE PROCEDURE pr_grupo_atividade_seleciona(p_cd_grupo_atividade INT, p_nr_grupo_atividade VARCHAR(50))
BEGIN
  SELECT g.cd_grupo_atividade, g.nr_grupo_atividade, g.ds_grupo_atividade FROM tb_grupo_atividade g
   WHERE (p_cd_grupo_atividade IS NULL OR g.cd_grupo_atividade = p_cd_grupo_atividade)
     AND (p_nr_grupo_atividade IS NULL OR g.nr_grupo_atividade = p_nr_grupo_atividade);
  SELECT a.cd_segmento_usinagem_maquina, a.nr_ordem FROM tb_grupo_atividade_atividade a
   WHERE a.cd_grupo_atividade = p_cd_grupo_atividade ORDER BY a.nr_ordem;
END$$

CREATE OR REPLACE PROCEDURE pr_grupo_atividade_seleciona_paginada(p_nr_grupo_atividade VARCHAR(50), p_ds_grupo_atividade VARCHAR(200),
  p_page INT, p_pagecount INT, p_sortexpression VARCHAR(100))
BEGIN
  DECLARE v_tamanho INT DEFAULT IFNULL(NULLIF(p_pagecount, 0), 1000000);
  DECLARE v_inicio INT DEFAULT (GREATEST(IFNULL(p_page, 1), 1) - 1) * v_tamanho;
  SELECT g.cd_grupo_atividade, g.nr_grupo_atividade, g.ds_grupo_atividade FROM tb_grupo_atividade g
   WHERE (p_nr_grupo_atividade IS NULL OR g.nr_grupo_atividade LIKE CONCAT(p_nr_grupo_atividade, '%'))
     AND (p_ds_grupo_atividade IS NULL OR g.ds_grupo_atividade LIKE CONCAT('%', p_ds_grupo_atividade, '%'))
   ORDER BY g.nr_grupo_atividade LIMIT v_inicio, v_tamanho;
  SELECT CAST(COUNT(*) AS INT) AS nr_total FROM tb_grupo_atividade g
   WHERE (p_nr_grupo_atividade IS NULL OR g.nr_grupo_atividade LIKE CONCAT(p_nr_grupo_atividade, '%'))
     AND (p_ds_grupo_atividade IS NULL OR g.ds_grupo_atividade LIKE CONCAT('%', p_ds_grupo_atividade, '%'));
END$$

-- clsCategoriaProduto.Pesquisar(bool): the categories for a selection; the caller sends no user to filter by, so
-- all come back.
CREATE OR REPLACE PROCEDURE pr_categoria_produto_executivo_seleciona(IN p_bit_filtra_executivo TINYINT(1))
BEGIN
  SELECT c.cd_categoria_produto, c.ds_categoria_produto, c.nr_ordem FROM tb_categoria_produto c ORDER BY c.nr_ordem, c.ds_categoria_produto;
END$$

-- clsCategoriaProduto.Selecionar (by name): the categories a sales order offers, by code and description (by part):
-- those the configuration selects when it shows only the selected ones, else all; fg_selecionada marks the selected.
CREATE OR REPLACE PROCEDURE pr_configuracao_sistema_categoria_seleciona(IN cd_categoria_produto INT, IN ds_categoria_produto VARCHAR(100))
BEGIN
  SELECT c.cd_categoria_produto, c.ds_categoria_produto, c.vlr_markup_inicial, c.vlr_markup_minimo, c.nr_ordem, c.ds_prefixo_lote,
         (s.cd_categoria_produto IS NOT NULL) AS fg_selecionada
    FROM tb_categoria_produto c LEFT JOIN tb_configuracao_categoria_venda s ON s.cd_categoria_produto = c.cd_categoria_produto
   WHERE (cd_categoria_produto IS NULL OR c.cd_categoria_produto = cd_categoria_produto)
     AND (ds_categoria_produto IS NULL OR c.ds_categoria_produto LIKE CONCAT('%', ds_categoria_produto, '%'))
     AND (s.cd_categoria_produto IS NOT NULL OR NOT EXISTS (SELECT 1 FROM tb_configuracao g WHERE g.fg_aparecer_apenas_categorias_selecionadas_pv = 1))
   ORDER BY c.nr_ordem, c.ds_categoria_produto;
END$$

-- clsClienteProdutoDescAdicional: a customer's additional discounts (xml/cliente_produto_desconto_adicional rows;
-- each product sent gets its percentage), one removed, and the customer's list.
CREATE OR REPLACE PROCEDURE pr_cliente_produto_desconto_adicional_atualiza(IN p_cd_cliente INT, IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE i INT DEFAULT 1;
  DECLARE l VARCHAR(200);
  WHILE i <= fn_xml_texto(p_xml, 'count(/xml/cliente_produto_desconto_adicional)') DO
    SET l = CONCAT('/xml/cliente_produto_desconto_adicional[', i, ']/@');
    INSERT INTO tb_cliente_produto_desconto_adicional (cd_cliente, cd_produto, nr_perc_desconto_adicional, cd_usuario_alteracao)
    VALUES (p_cd_cliente, fn_xml_valor(p_xml, CONCAT(l, 'cd_produto')), fn_xml_valor(p_xml, CONCAT(l, 'nr_perc_desconto_adicional')), p_cd_usuario)
    ON DUPLICATE KEY UPDATE nr_perc_desconto_adicional = VALUES(nr_perc_desconto_adicional), cd_usuario_alteracao = VALUES(cd_usuario_alteracao),
      dt_alteracao = NOW();
    SET i = i + 1;
  END WHILE;
END$$

CREATE OR REPLACE PROCEDURE pr_cliente_produto_desconto_adicional_exclui(IN p_cd_cliente INT, IN p_cd_produto INT)
BEGIN
  DELETE FROM tb_cliente_produto_desconto_adicional WHERE cd_cliente = p_cd_cliente AND cd_produto = p_cd_produto;
END$$

CREATE OR REPLACE PROCEDURE pr_cliente_produto_desconto_adicional_seleciona(IN p_cd_cliente INT)
BEGIN
  SELECT d.cd_cliente, d.cd_produto, p.nr_codigo_produto, p.ds_produto, d.nr_perc_desconto_adicional
    FROM tb_cliente_produto_desconto_adicional d JOIN tb_produto p ON p.cd_produto = d.cd_produto
   WHERE p_cd_cliente IS NULL OR d.cd_cliente = p_cd_cliente ORDER BY d.cd_cliente, p.nr_codigo_produto;
END$$

-- clsProduto.PesquisarCodigoProduto: the product of a code.
CREATE OR REPLACE PROCEDURE pr_produto_seleciona_codigo(IN p_nr_codigo_produto VARCHAR(50))
BEGIN
  SELECT p.cd_produto, p.nr_codigo_produto, p.ds_produto FROM tb_produto p WHERE p.nr_codigo_produto = p_nr_codigo_produto ORDER BY p.cd_produto;
END$$

-- clsProduto.AlterarImagem: the ten image paths of the product (dado_produto).
CREATE OR REPLACE PROCEDURE pr_produto_altera_imagens(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  UPDATE tb_produto p SET p.ds_caminho_arquivo = fn_xml_valor(p_xml, '/dado_produto/@ds_caminho_arquivo'),
         p.ds_caminho_arquivo2 = fn_xml_valor(p_xml, '/dado_produto/@ds_caminho_arquivo2'),
         p.ds_caminho_arquivo3 = fn_xml_valor(p_xml, '/dado_produto/@ds_caminho_arquivo3'),
         p.ds_caminho_arquivo4 = fn_xml_valor(p_xml, '/dado_produto/@ds_caminho_arquivo4'),
         p.ds_caminho_arquivo5 = fn_xml_valor(p_xml, '/dado_produto/@ds_caminho_arquivo5'),
         p.ds_caminho_arquivo6 = fn_xml_valor(p_xml, '/dado_produto/@ds_caminho_arquivo6'),
         p.ds_caminho_arquivo7 = fn_xml_valor(p_xml, '/dado_produto/@ds_caminho_arquivo7'),
         p.ds_caminho_arquivo8 = fn_xml_valor(p_xml, '/dado_produto/@ds_caminho_arquivo8'),
         p.ds_caminho_arquivo9 = fn_xml_valor(p_xml, '/dado_produto/@ds_caminho_arquivo9'),
         p.ds_caminho_arquivo10 = fn_xml_valor(p_xml, '/dado_produto/@ds_caminho_arquivo10')
   WHERE p.cd_produto = fn_xml_valor(p_xml, '/dado_produto/@cd_produto');
END$$

-- clsProduto.CarregaProdutoEmbalagem: the product's packaging.
CREATE OR REPLACE PROCEDURE pr_produto_embalagem_seleciona(IN p_cd_produto INT)
BEGIN
  SELECT pe.cd_produto, pe.cd_embalagem, e.ds_embalagem, e.nr_capacidade, e.nr_cubagem_comprimento, e.nr_cubagem_largura, e.nr_cubagem_altura
    FROM tb_produto_embalagem pe JOIN tb_embalagem e ON e.cd_embalagem = pe.cd_embalagem
   WHERE pe.cd_produto = p_cd_produto ORDER BY pe.id_linha;
END$$

-- clsProduto.CarregaProdutoAcessorio: the kit parts marked as accessories.
CREATE OR REPLACE PROCEDURE pr_produto_acessorio_seleciona(IN p_cd_produto INT)
BEGIN
  SELECT k.cd_produto, k.cd_produto_kit, pk.nr_codigo_produto, pk.ds_produto, pk.vlr_preco_venda, k.nr_perc_kit
    FROM tb_produto_kit k JOIN tb_produto pk ON pk.cd_produto = k.cd_produto_kit
   WHERE k.cd_produto = p_cd_produto AND k.fg_acessorio = 1 ORDER BY k.id_linha;
END$$

-- clsProduto.PesquisarProdutoFornecedor: the products of a code (all when none) that a supplier (any when none)
-- supplies, with its code and price for them.
CREATE OR REPLACE PROCEDURE pr_produto_seleciona_fornecedor(IN p_nr_codigo_produto VARCHAR(50), IN p_cd_fornecedor INT)
BEGIN
  SELECT p.cd_produto, p.nr_codigo_produto, p.ds_produto, pf.cd_fornecedor, f.ds_razao_social, pf.nr_codigo_fornecedor,
         pf.nr_codigo_produto_fornecedor, pf.vlr_produto, pf.vlr_custo_fornecedor, pf.cd_icms_origem_mercadoria
    FROM tb_produto p JOIN tb_produto_fornecedor pf ON pf.cd_produto = p.cd_produto LEFT JOIN tb_fornecedor f ON f.cd_fornecedor = pf.cd_fornecedor
   WHERE (p_nr_codigo_produto IS NULL OR p.nr_codigo_produto = p_nr_codigo_produto) AND (p_cd_fornecedor IS NULL OR pf.cd_fornecedor = p_cd_fornecedor)
   ORDER BY p.nr_codigo_produto, f.ds_razao_social;
END$$

-- clsProduto.PesquisaPrecoProduto (the price look-up a web service answers): the product's price in the customer
-- type's table, or its sale price when that table has none.
CREATE OR REPLACE PROCEDURE pr_produto_servico_webservice_consulta_preco(IN p_cd_produto INT, IN p_cd_tipo_cliente INT)
BEGIN
  SELECT p.cd_produto, p.nr_codigo_produto, p.ds_produto, p_cd_tipo_cliente AS cd_tipo_cliente,
         IFNULL(t.vlr_preco, p.vlr_preco_venda) AS vlr_preco, t.vlr_preco_a_vista, IFNULL(t.vlr_preco_minimo, p.vlr_preco_minimo) AS vlr_preco_minimo
    FROM tb_produto p LEFT JOIN tb_tabela_preco t ON t.cd_produto = p.cd_produto AND t.cd_tipo_cliente = p_cd_tipo_cliente AND t.cd_cliente IS NULL
      AND t.cd_regiao IS NULL AND t.cd_promocao IS NULL AND t.cd_bandeira IS NULL AND t.cd_fornecedor IS NULL
   WHERE p.cd_produto = p_cd_produto;
END$$

-- clsProduto.PesquisarProdutoCarteira: a product's portfolio. Table: the sales-order items still to serve (orders not
-- billed); Table1: the purchase-order items still to receive; Table2: its stock by inventory.
CREATE OR REPLACE PROCEDURE pr_produto_carteira_seleciona(IN p_cd_produto INT)
BEGIN
  SELECT pv.cd_pedido_venda, pv.dt_inclusao, pv.dt_entrega, pv.cd_cliente, c.ds_razao_social, i.nr_quantidade,
         IFNULL(i.nr_quantidade_atendida, 0) AS nr_quantidade_atendida, i.nr_quantidade - IFNULL(i.nr_quantidade_atendida, 0) AS nr_quantidade_saldo,
         i.vlr_unitario
    FROM tb_pedido_venda_produto i JOIN tb_pedido_venda pv ON pv.cd_pedido_venda = i.cd_pedido_venda LEFT JOIN tb_cliente c ON c.cd_cliente = pv.cd_cliente
   WHERE i.cd_produto = p_cd_produto AND IFNULL(pv.ind_status_pedido_venda, 0) <> 3 AND i.nr_quantidade > IFNULL(i.nr_quantidade_atendida, 0)
   ORDER BY pv.dt_entrega, pv.cd_pedido_venda;
  SELECT pc.cd_pedido_compra, pc.nr_pedido_compra, pc.dt_pedido_compra, i.dt_previsao_entrega, pc.cd_fornecedor, f.ds_razao_social, i.nr_quantidade,
         i.nr_quantidade_recebida, i.nr_quantidade - i.nr_quantidade_recebida AS nr_quantidade_saldo
    FROM tb_pedido_compra_produto i JOIN tb_pedido_compra pc ON pc.cd_pedido_compra = i.cd_pedido_compra
    LEFT JOIN tb_fornecedor f ON f.cd_fornecedor = pc.cd_fornecedor
   WHERE i.cd_produto = p_cd_produto AND pc.dt_cancelamento IS NULL AND i.nr_quantidade > i.nr_quantidade_recebida
   ORDER BY i.dt_previsao_entrega, pc.cd_pedido_compra;
  SELECT e.cd_estoque, e.cd_inventario, e.nr_quantidade_atual FROM tb_estoque e WHERE e.cd_produto = p_cd_produto ORDER BY e.cd_inventario;
END$$

-- clsProduto.ProdutoMRP: Table: the product's needs (stock, open sales demand, open purchase and production orders,
-- minimum stock; the net requirement); Table1: the raw materials of its formula with what that requirement takes of
-- each and their stock.
CREATE OR REPLACE PROCEDURE pr_seleciona_MRP_produto(IN p_nr_codigo_produto VARCHAR(50))
BEGIN
  DROP TEMPORARY TABLE IF EXISTS tmp_mrp_produto;
  CREATE TEMPORARY TABLE tmp_mrp_produto AS
  SELECT p.cd_produto, p.nr_codigo_produto, p.ds_produto, p.cd_projeto_desenvolvimento, IFNULL(p.nr_estoque_minimo, 0) AS nr_estoque_minimo,
         (SELECT IFNULL(SUM(e.nr_quantidade_atual), 0) FROM tb_estoque e WHERE e.cd_produto = p.cd_produto) AS nr_estoque,
         (SELECT IFNULL(SUM(i.nr_quantidade - IFNULL(i.nr_quantidade_atendida, 0)), 0) FROM tb_pedido_venda_produto i
            JOIN tb_pedido_venda pv ON pv.cd_pedido_venda = i.cd_pedido_venda
           WHERE i.cd_produto = p.cd_produto AND IFNULL(pv.ind_status_pedido_venda, 0) <> 3) AS nr_quantidade_pedido_venda,
         (SELECT IFNULL(SUM(i.nr_quantidade - i.nr_quantidade_recebida), 0) FROM tb_pedido_compra_produto i
            JOIN tb_pedido_compra pc ON pc.cd_pedido_compra = i.cd_pedido_compra
           WHERE i.cd_produto = p.cd_produto AND pc.dt_cancelamento IS NULL AND i.nr_quantidade > i.nr_quantidade_recebida) AS nr_quantidade_pedido_compra,
         (SELECT IFNULL(SUM(GREATEST(i.nr_quantidade - IFNULL(i.nr_quantidade_produzida, 0), 0)), 0) FROM tb_ordem_producao_item i
           WHERE i.cd_produto = p.cd_produto) AS nr_quantidade_ordem_producao
    FROM tb_produto p WHERE p.nr_codigo_produto = p_nr_codigo_produto;
  SELECT m.*, GREATEST(m.nr_quantidade_pedido_venda + m.nr_estoque_minimo - m.nr_estoque - m.nr_quantidade_pedido_compra
           - m.nr_quantidade_ordem_producao, 0) AS nr_necessidade
    FROM tmp_mrp_produto m ORDER BY m.cd_produto;
  SELECT m.cd_produto, i.cd_materia_prima, mp.nr_codigo_materia_prima, mp.ds_materia_prima, i.nr_perc_materia_prima,
         CAST(GREATEST(m.nr_quantidade_pedido_venda + m.nr_estoque_minimo - m.nr_estoque - m.nr_quantidade_pedido_compra
           - m.nr_quantidade_ordem_producao, 0) * i.nr_perc_materia_prima / 100 AS DECIMAL(18,4)) AS nr_necessidade_materia_prima,
         (SELECT IFNULL(SUM(e.nr_quantidade_atual), 0) FROM tb_estoque e WHERE e.cd_materia_prima = i.cd_materia_prima) AS nr_estoque_materia_prima
    FROM tmp_mrp_produto m JOIN tb_projeto_desenvolvimento_ingrediente i ON i.cd_projeto_desenvolvimento = m.cd_projeto_desenvolvimento
    LEFT JOIN tb_materia_prima mp ON mp.cd_materia_prima = i.cd_materia_prima
   WHERE i.cd_materia_prima IS NOT NULL ORDER BY m.cd_produto, i.nr_ordem, i.id_linha;
END$$

-- clsProduto.ProdutoImporta (Fragrancia): products with their formulas (xml/dados_produto/dados_produto_formulacao
-- rows: product code and name, the item's code (a raw material), its kind, its share, the diluent's code and share).
-- A product not registered is added; each product's formula is replaced by the rows sent. Returns how many products
-- were imported.
CREATE OR REPLACE PROCEDURE pr_segmento_fragrancia_importa_produto(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE i INT DEFAULT 1;
  DECLARE n INT DEFAULT 0;
  DECLARE l VARCHAR(200);
  DECLARE v_codigo VARCHAR(50);
  DECLARE v_produto INT;
  DECLARE v_projeto INT;
  DROP TEMPORARY TABLE IF EXISTS tmp_importa_produto;
  CREATE TEMPORARY TABLE tmp_importa_produto (nr_codigo_produto VARCHAR(50) PRIMARY KEY);
  WHILE i <= fn_xml_texto(p_xml, 'count(/xml/dados_produto/dados_produto_formulacao)') DO
    SET l = CONCAT('/xml/dados_produto/dados_produto_formulacao[', i, ']/@');
    SET v_codigo = fn_xml_valor(p_xml, CONCAT(l, 'nr_codigo_produto'));
    IF v_codigo IS NOT NULL THEN
      SET v_produto = (SELECT MIN(p.cd_produto) FROM tb_produto p WHERE p.nr_codigo_produto = v_codigo);
      IF v_produto IS NULL THEN
        INSERT INTO tb_produto (nr_codigo_produto, ds_produto, fg_ativo, cd_usuario_inclusao)
        VALUES (v_codigo, fn_xml_valor(p_xml, CONCAT(l, 'ds_produto')), 1, p_cd_usuario);
        SET v_produto = LAST_INSERT_ID();
      END IF;
      SET v_projeto = (SELECT p.cd_projeto_desenvolvimento FROM tb_produto p WHERE p.cd_produto = v_produto);
      IF v_projeto IS NULL THEN
        INSERT INTO tb_projeto_desenvolvimento (ds_nome_projeto, cd_usuario_inclusao) VALUES (v_codigo, p_cd_usuario);
        SET v_projeto = LAST_INSERT_ID();
        UPDATE tb_produto SET cd_projeto_desenvolvimento = v_projeto WHERE cd_produto = v_produto;
      END IF;
      IF NOT EXISTS (SELECT 1 FROM tmp_importa_produto t WHERE t.nr_codigo_produto = v_codigo) THEN
        INSERT INTO tmp_importa_produto VALUES (v_codigo);
        DELETE FROM tb_projeto_desenvolvimento_ingrediente WHERE cd_projeto_desenvolvimento = v_projeto;
        SET n = n + 1;
      END IF;
      INSERT INTO tb_projeto_desenvolvimento_ingrediente (cd_projeto_desenvolvimento, cd_materia_prima, nr_ordem, ind_tipo, nr_perc_materia_prima,
        cd_materia_prima_diluicao, nr_perc_diluicao)
      SELECT v_projeto, (SELECT MIN(mp.cd_materia_prima) FROM tb_materia_prima mp
               WHERE mp.nr_codigo_materia_prima = fn_xml_valor(p_xml, CONCAT(l, 'nr_codigo_item_formulacao'))),
             (SELECT COUNT(*) + 1 FROM tb_projeto_desenvolvimento_ingrediente x WHERE x.cd_projeto_desenvolvimento = v_projeto),
             fn_xml_valor(p_xml, CONCAT(l, 'ind_tipo_composicao')), fn_xml_valor(p_xml, CONCAT(l, 'nr_perc_formulacao')),
             (SELECT MIN(mp.cd_materia_prima) FROM tb_materia_prima mp WHERE mp.nr_codigo_materia_prima = fn_xml_valor(p_xml, CONCAT(l, 'ds_diluicao'))),
             fn_xml_valor(p_xml, CONCAT(l, 'nr_perc_diluicao'));
    END IF;
    SET i = i + 1;
  END WHILE;
  SELECT n AS nr_quantidade;
END$$

DELIMITER ;
