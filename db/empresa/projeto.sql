-- Company database procedures of project requests (clsSolicitacaoProjeto and its segment/company variants),
-- project development and formulas (clsDesenvolvimentoProjeto and the Formula/Ingrediente/Maquina classes),
-- formulation and costing (clsFormulacao, clsIngrediente(+Orcamento), clsMateriaPrimaOrcamento, clsCusteio).

-- Request header with the descriptions the request classes read beside its columns.
CREATE OR REPLACE VIEW vw_projeto_solicitacao AS SELECT s.*,
    CAST(s.cd_projeto_solicitacao AS CHAR) AS nr_codigo_projeto_solicitacao,
    pe.ds_nome AS ds_nome_executivo_conta, pe.ds_nome AS ds_razao_social_executivo_conta, ec.ds_email,
    CAST(NULL AS CHAR) AS ds_publico_alvo,
    (SELECT c.ds_razao_social FROM tb_cliente c WHERE c.cd_cliente = s.cd_cliente) AS ds_nome_cliente,
    (SELECT c.ds_razao_social FROM tb_cliente c WHERE c.cd_cliente = s.cd_cliente_terceirista) AS ds_nome_cliente_terceirista,
    (SELECT e.ds_endereco FROM tb_endereco e WHERE e.cd_endereco = s.cd_endereco) AS ds_endereco,
    (SELECT e.ds_endereco FROM tb_endereco e WHERE e.cd_endereco = s.cd_local_envio) AS ds_local_envio,
    (SELECT p.ds_nome FROM tb_pessoa p WHERE p.cd_pessoa = s.cd_pessoa) AS ds_pessoa,
    (SELECT cg.ds_cargo FROM tb_pessoa p JOIN tb_cargo cg ON cg.cd_cargo = IFNULL(s.cd_cargo, p.cd_cargo)
      WHERE p.cd_pessoa = s.cd_pessoa) AS ds_pessoa_cargo,
    (SELECT t.nr_telefone FROM tb_telefone t WHERE t.cd_telefone = s.cd_telefone) AS ds_telefone,
    (SELECT cf.ds_condicao_faturamento FROM tb_condicao_faturamento cf WHERE cf.cd_condicao_faturamento = s.cd_condicao_faturamento) AS ds_condicao_faturamento
  FROM tb_projeto_solicitacao s
  LEFT JOIN tb_executivo_conta ec ON ec.cd_executivo_conta = s.cd_executivo_conta
  LEFT JOIN tb_usuario u ON u.cd_usuario = s.cd_executivo_conta
  LEFT JOIN tb_pessoa pe ON pe.cd_pessoa = u.cd_pessoa;

-- Briefings with the columns both briefing classes read (vlr_laboratorio is read back as vlr_laboratorio_dolar).
CREATE OR REPLACE VIEW vw_projeto_solicitacao_briefing AS SELECT b.*,
    b.vlr_laboratorio AS vlr_laboratorio_dolar, b.ds_nome_projeto AS ds_projeto_solicitacao_briefing,
    CAST(NULL AS CHAR) AS ds_descricao_olfativa,
    (SELECT cp.ds_categoria_produto FROM tb_categoria_produto cp WHERE cp.cd_categoria_produto = b.cd_categoria_produto) AS ds_categoria_produto,
    (SELECT bm.ds_benchmark FROM tb_benchmark bm WHERE bm.cd_benchmark = b.cd_benchmark) AS ds_benchmark,
    CAST(NULL AS CHAR) AS ds_dominio_paleta_cor, CAST(NULL AS CHAR) AS ds_dominio_fator_brilho,
    (SELECT tp.ds_tipo_produto FROM tb_tipo_produto tp WHERE tp.cd_tipo_produto = b.cd_tipo_produto) AS ds_tipo_produto
  FROM tb_projeto_solicitacao_briefing b;

-- Development header with the request code and the product whose formula it is (tb_produto.cd_projeto_desenvolvimento).
CREATE OR REPLACE VIEW vw_projeto_desenvolvimento AS SELECT d.*,
    CAST(d.cd_projeto_solicitacao AS CHAR) AS nr_codigo_projeto_solicitacao,
    (SELECT cp.ds_categoria_produto FROM tb_categoria_produto cp WHERE cp.cd_categoria_produto = d.cd_categoria_produto) AS ds_categoria_produto,
    p.cd_produto, p.nr_codigo_produto, p.ds_produto, p.ds_codigo_barra, p.fg_ativo, p.vlr_custo_total, p.cd_ncm,
    p.cd_icms_origem_mercadoria, p.cd_unidade_medida, p.vlr_preco_custo, p.vlr_preco_venda, p.nr_estoque_minimo,
    p.fg_qualidade, p.ds_enderecamento, p.ds_observacao,
    -- the product columns Segmento.Autopeca reads (tabelas.segmento.sql adds them to tb_produto; no NCM text is kept)
    p.ds_descricao_produto_ingles, p.ds_descricao_produto_espanhol, p.vlr_preco_venda_tabela,
    p.nr_estoque_maximo, NULL AS ds_ncm, p.ds_arq_imagem, p.nr_peso_especifico, p.ds_cor,
    p.fg_estufar, p.nr_cavidades_peca, p.cd_tipo_de_producao, p.nr_peso_produto_bruto,
    p.nr_peso_produto, p.cd_cavidades_ativas, p.fg_existe_diretorio, p.fg_insumo_interno,
    p.nr_cubagem_altura, p.nr_cubagem_comprimento, p.nr_cubagem_largura, p.vlr_preco_venda_euro,
    p.vlr_preco_venda_dolar, p.ds_maquinas_producao
  FROM tb_projeto_desenvolvimento d
  LEFT JOIN tb_produto p ON p.cd_produto = (SELECT MIN(p2.cd_produto) FROM tb_produto p2 WHERE p2.cd_projeto_desenvolvimento = d.cd_projeto_desenvolvimento);

-- Formula ingredients with the raw-material columns the ingredient classes read (fg_embalagem as a number).
CREATE OR REPLACE VIEW vw_projeto_desenvolvimento_ingrediente AS SELECT i.*,
    mp.nr_codigo_materia_prima, mp.ds_materia_prima, CAST(NULL AS CHAR) AS ds_categoria_produto, mp.vlr_preco_venda,
    mp.ind_indexado, CAST(mp.fg_embalagem AS INT) AS fg_embalagem, mp.cd_icms_origem_mercadoria,
    CAST(NULL AS DECIMAL(18,4)) AS vlr_custo_total, CAST(NULL AS CHAR) AS ds_unidade_medida,
    (SELECT md.nr_codigo_materia_prima FROM tb_materia_prima md WHERE md.cd_materia_prima = i.cd_materia_prima_diluicao) AS nr_codigo_materia_prima_diluicao
  FROM tb_projeto_desenvolvimento_ingrediente i LEFT JOIN tb_materia_prima mp ON mp.cd_materia_prima = i.cd_materia_prima;

-- Formula machines with the machine name under the names the machine classes read.
CREATE OR REPLACE VIEW vw_projeto_desenvolvimento_maquina AS SELECT m.*,
    mq.ds_nome AS ds_maquina, mq.ds_nome, mq.ds_nome AS ds_maquina_completa,
    NULL AS cd_projeto_desenvolvimento_operacoes_formagem, NULL AS cd_projeto_desenvolvimento_operacoes_tapecaria
  FROM tb_projeto_desenvolvimento_maquina m
  LEFT JOIN tb_segmento_usinagem_maquina mq ON mq.cd_segmento_usinagem_maquina = m.cd_segmento_usinagem_maquina;

-- Formulation header with the names Carregar reads (sale and cost prices come back as vlr_final and vlr_desenv).
CREATE OR REPLACE VIEW vw_formulacao AS SELECT f.*, f.vlr_preco_venda AS vlr_final, f.vlr_preco_custo AS vlr_desenv,
    (SELECT c.ds_razao_social FROM tb_cliente c WHERE c.cd_cliente = f.cd_cliente) AS ds_cliente,
    (SELECT b.ds_nome_projeto FROM tb_projeto_solicitacao_briefing b WHERE b.cd_projeto_solicitacao_briefing = f.cd_projeto_solicitacao_briefing) AS ds_projeto,
    (SELECT cp.ds_categoria_produto FROM tb_categoria_produto cp WHERE cp.cd_categoria_produto = f.cd_categoria_produto) AS ds_categoria_produto,
    (SELECT bm.ds_benchmark FROM tb_benchmark bm WHERE bm.cd_benchmark = f.cd_benchmark) AS ds_benchmark
  FROM tb_formulacao f;

DELIMITER $$

-- ===================================================================== project requests

-- Writes the XML every request's GerarXml builds (/xml/dados_projeto_solicitacao/dado_projeto_solicitacao): the
-- header, competitors, briefings with their product types, the approval, and the Tinta technical specification
-- and Talbevex raw-material, mould and operation rows. Briefings keep their codes; those left out are deleted.
-- p_cd NULL inserts. The tracking element (dado_rastreamento) is not kept here.
CREATE OR REPLACE PROCEDURE pr_projeto_solicitacao_grava(IN p_xml LONGTEXT, IN p_cd_usuario INT, INOUT p_cd INT)
BEGIN
  DECLARE v_raiz VARCHAR(100) DEFAULT '/xml/dados_projeto_solicitacao/dado_projeto_solicitacao';
  DECLARE v_caminho VARCHAR(300);
  DECLARE v_cd_briefing INT;
  DECLARE v_mantidos TEXT DEFAULT '0';
  DECLARE i INT DEFAULT 1;
  DECLARE n INT DEFAULT fn_xml_texto(p_xml, CONCAT('count(', v_raiz, '/dado_projeto_solicitacao_briefing)'));
  IF p_cd IS NULL THEN
    INSERT INTO tb_projeto_solicitacao (cd_usuario_inclusao) VALUES (p_cd_usuario);
    SET p_cd = LAST_INSERT_ID();
  END IF;
  CALL pr_xml_linha_grava(p_xml, v_raiz, 'tb_projeto_solicitacao', 'cd_projeto_solicitacao', p_cd);
  CALL pr_xml_linha_grava(p_xml, CONCAT(v_raiz, '/dado_projeto_solicitacao_aprovacao'), 'tb_projeto_solicitacao', 'cd_projeto_solicitacao', p_cd);
  CALL pr_xml_linhas_grava(p_xml, CONCAT(v_raiz, '/dado_projeto_solicitacao_concorrente'), 'tb_projeto_solicitacao_concorrente', 'cd_projeto_solicitacao', p_cd);
  CALL pr_xml_linhas_grava(p_xml, CONCAT(v_raiz, '/dado_projeto_solicitacao_briefing_espec_tecnica'), 'tb_projeto_solicitacao_briefing_espec_tecnica', 'cd_projeto_solicitacao', p_cd);
  CALL pr_xml_linhas_grava(p_xml, CONCAT(v_raiz, '/dado_materia_prima'), 'tb_projeto_solicitacao_materia_prima', 'cd_projeto_solicitacao', p_cd);
  CALL pr_xml_linhas_grava(p_xml, CONCAT(v_raiz, '/dado_materia_prima_molde'), 'tb_projeto_solicitacao_materia_prima_molde', 'cd_projeto_solicitacao', p_cd);
  CALL pr_xml_linhas_grava(p_xml, CONCAT(v_raiz, '/dado_procedimento'), 'tb_projeto_solicitacao_procedimento', 'cd_projeto_solicitacao', p_cd);
  WHILE i <= n DO
    SET v_caminho = CONCAT(v_raiz, '/dado_projeto_solicitacao_briefing[', i, ']');
    SET v_cd_briefing = NULLIF(fn_xml_texto(p_xml, CONCAT(v_caminho, '/@cd_projeto_solicitacao_briefing')), '');
    IF v_cd_briefing IS NULL OR NOT EXISTS (SELECT 1 FROM tb_projeto_solicitacao_briefing b
        WHERE b.cd_projeto_solicitacao_briefing = v_cd_briefing AND b.cd_projeto_solicitacao = p_cd) THEN
      INSERT INTO tb_projeto_solicitacao_briefing (cd_projeto_solicitacao) VALUES (p_cd);
      SET v_cd_briefing = LAST_INSERT_ID();
    END IF;
    CALL pr_xml_linha_grava(p_xml, v_caminho, 'tb_projeto_solicitacao_briefing', 'cd_projeto_solicitacao_briefing', v_cd_briefing);
    UPDATE tb_projeto_solicitacao_briefing SET cd_projeto_solicitacao = p_cd WHERE cd_projeto_solicitacao_briefing = v_cd_briefing;
    CALL pr_xml_linhas_grava(p_xml, CONCAT(v_caminho, '/dado_projeto_solicitacao_briefing_tipo_produto'),
      'tb_projeto_solicitacao_briefing_tipo_produto', 'cd_projeto_solicitacao_briefing', v_cd_briefing);
    SET v_mantidos = CONCAT(v_mantidos, ',', v_cd_briefing);
    SET i = i + 1;
  END WHILE;
  DELETE t FROM tb_projeto_solicitacao_briefing_tipo_produto t JOIN tb_projeto_solicitacao_briefing b
      ON b.cd_projeto_solicitacao_briefing = t.cd_projeto_solicitacao_briefing
   WHERE b.cd_projeto_solicitacao = p_cd AND NOT FIND_IN_SET(b.cd_projeto_solicitacao_briefing, v_mantidos);
  DELETE FROM tb_projeto_solicitacao_briefing
   WHERE cd_projeto_solicitacao = p_cd AND NOT FIND_IN_SET(cd_projeto_solicitacao_briefing, v_mantidos);
END$$

-- clsSolicitacaoProjeto.Inserir/InserirString (and every variant's _inclui): the new code.
CREATE OR REPLACE PROCEDURE pr_projeto_solicitacao_inclui(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE v_cd INT DEFAULT NULL;
  CALL pr_projeto_solicitacao_grava(p_xml, p_cd_usuario, v_cd);
  SELECT v_cd AS cd_projeto_solicitacao;
END$$

CREATE OR REPLACE PROCEDURE pr_projeto_solicitacao_altera(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE v_cd INT DEFAULT fn_xml_texto(p_xml, '/xml/dados_projeto_solicitacao/dado_projeto_solicitacao/@cd_projeto_solicitacao');
  CALL pr_projeto_solicitacao_grava(p_xml, p_cd_usuario, v_cd);
END$$

CREATE OR REPLACE PROCEDURE pr_segmento_tinta_projeto_solicitacao_inclui(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  CALL pr_projeto_solicitacao_inclui(p_xml, p_cd_usuario);
END$$

CREATE OR REPLACE PROCEDURE pr_segmento_tinta_projeto_solicitacao_altera(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  CALL pr_projeto_solicitacao_altera(p_xml, p_cd_usuario);
END$$

CREATE OR REPLACE PROCEDURE pr_empresa_talbevex_projeto_solicitacao_inclui(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  CALL pr_projeto_solicitacao_inclui(p_xml, p_cd_usuario);
END$$

CREATE OR REPLACE PROCEDURE pr_empresa_talbevex_projeto_solicitacao_altera(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  CALL pr_projeto_solicitacao_altera(p_xml, p_cd_usuario);
END$$

-- The requests that match the base search slots (customer, account executive, entry and submission days, request
-- type, model type, finished, sent for approval, approval decision, development list, code, project name) into
-- tmp_projeto_solicitacao. The development lists pass 1 in the development slot beside the Aprovado decision;
-- it filters nothing by itself.
CREATE OR REPLACE PROCEDURE pr_projeto_solicitacao_filtra(IN p_cd_cliente INT, IN p_cd_executivo_conta INT,
  IN p_dt_entrada DATETIME, IN p_dt_submissao DATETIME, IN p_ind_tipo_solicitacao INT, IN p_ind_tipo_modelo INT,
  IN p_fg_finalizado TINYINT(1), IN p_fg_envia_aprovacao TINYINT(1), IN p_ind_aprovacao_decisao INT,
  IN p_fg_desenvolvimento INT, IN p_cd_projeto_solicitacao VARCHAR(50), IN p_ds_nome_projeto VARCHAR(200))
BEGIN
  DROP TEMPORARY TABLE IF EXISTS tmp_projeto_solicitacao;
  CREATE TEMPORARY TABLE tmp_projeto_solicitacao AS
  SELECT s.cd_projeto_solicitacao FROM tb_projeto_solicitacao s
   WHERE (p_cd_cliente IS NULL OR s.cd_cliente = p_cd_cliente)
     AND (p_cd_executivo_conta IS NULL OR s.cd_executivo_conta = p_cd_executivo_conta)
     AND (p_dt_entrada IS NULL OR DATE(s.dt_entrada) = DATE(p_dt_entrada))
     AND (p_dt_submissao IS NULL OR DATE(s.dt_submissao) = DATE(p_dt_submissao))
     AND (p_ind_tipo_solicitacao IS NULL OR s.ind_tipo_solicitacao = p_ind_tipo_solicitacao)
     AND (p_ind_tipo_modelo IS NULL OR s.ind_tipo_modelo_projeto_solicitacao = p_ind_tipo_modelo)
     AND (p_fg_finalizado IS NULL OR s.fg_finalizado = p_fg_finalizado)
     AND (p_fg_envia_aprovacao IS NULL OR s.fg_envia_aprovacao = p_fg_envia_aprovacao)
     AND (p_ind_aprovacao_decisao IS NULL OR s.ind_aprovacao_decisao = p_ind_aprovacao_decisao)
     AND (NULLIF(p_cd_projeto_solicitacao, '') IS NULL OR s.cd_projeto_solicitacao = p_cd_projeto_solicitacao)
     AND (NULLIF(p_ds_nome_projeto, '') IS NULL OR EXISTS (SELECT 1 FROM tb_projeto_solicitacao_briefing b
          WHERE b.cd_projeto_solicitacao = s.cd_projeto_solicitacao AND b.ds_nome_projeto LIKE CONCAT('%', p_ds_nome_projeto, '%')));
END$$

-- clsSolicitacaoProjeto.Carregar/Pesquisar/PesquisarDesenvolvimento (eleven positional slots). Table: the requests;
-- Table1: competitors, Table2: briefings, Table3: their product types, Table4: the approval, of the request in the
-- code slot.
CREATE OR REPLACE PROCEDURE pr_projeto_solicitacao_seleciona(IN p_cd_cliente INT, IN p_cd_executivo_conta INT,
  IN p_dt_entrada DATETIME, IN p_dt_submissao DATETIME, IN p_ind_tipo_solicitacao INT, IN p_ind_tipo_modelo INT,
  IN p_fg_finalizado TINYINT(1), IN p_fg_envia_aprovacao TINYINT(1), IN p_ind_aprovacao_decisao INT,
  IN p_fg_desenvolvimento INT, IN p_cd_projeto_solicitacao VARCHAR(50))
BEGIN
  CALL pr_projeto_solicitacao_filtra(p_cd_cliente, p_cd_executivo_conta, p_dt_entrada, p_dt_submissao, p_ind_tipo_solicitacao,
    p_ind_tipo_modelo, p_fg_finalizado, p_fg_envia_aprovacao, p_ind_aprovacao_decisao, p_fg_desenvolvimento, p_cd_projeto_solicitacao, NULL);
  SELECT s.* FROM vw_projeto_solicitacao s JOIN tmp_projeto_solicitacao t ON t.cd_projeto_solicitacao = s.cd_projeto_solicitacao
   ORDER BY s.cd_projeto_solicitacao DESC;
  SELECT c.cd_concorrente, co.ds_razao_social, co.ds_nome_fantasia FROM tb_projeto_solicitacao_concorrente c
    LEFT JOIN tb_concorrente co ON co.cd_concorrente = c.cd_concorrente
   WHERE c.cd_projeto_solicitacao = p_cd_projeto_solicitacao ORDER BY c.id_linha;
  SELECT b.* FROM vw_projeto_solicitacao_briefing b WHERE b.cd_projeto_solicitacao = p_cd_projeto_solicitacao
   ORDER BY b.cd_projeto_solicitacao_briefing;
  SELECT t.cd_projeto_solicitacao_briefing, t.cd_tipo_produto, CAST(NULL AS CHAR) AS ds_tipo_produto
    FROM tb_projeto_solicitacao_briefing_tipo_produto t JOIN tb_projeto_solicitacao_briefing b
      ON b.cd_projeto_solicitacao_briefing = t.cd_projeto_solicitacao_briefing
   WHERE b.cd_projeto_solicitacao = p_cd_projeto_solicitacao;
  SELECT s.ind_aprovacao_decisao, s.ind_aprovacao_tipo, s.ds_aprovacao_motivo FROM tb_projeto_solicitacao s
   WHERE s.cd_projeto_solicitacao = p_cd_projeto_solicitacao
     AND (s.ind_aprovacao_decisao IS NOT NULL OR s.ind_aprovacao_tipo IS NOT NULL OR s.ds_aprovacao_motivo IS NOT NULL);
END$$

-- The paged searches: the base slots, then page number, page size, sort and project name (the order of most
-- overloads; the one with form and recipe codes puts them before the page). Table: the page; Table1: the total.
CREATE OR REPLACE PROCEDURE pr_projeto_solicitacao_seleciona_paginada(IN p_cd_cliente INT, IN p_cd_executivo_conta INT,
  IN p_dt_entrada DATETIME, IN p_dt_submissao DATETIME, IN p_ind_tipo_solicitacao INT, IN p_ind_tipo_modelo INT,
  IN p_fg_finalizado TINYINT(1), IN p_fg_envia_aprovacao TINYINT(1), IN p_ind_aprovacao_decisao INT,
  IN p_fg_desenvolvimento INT, IN p_cd_projeto_solicitacao VARCHAR(50), IN p_page INT, IN p_pagesize INT,
  IN p_sort VARCHAR(100), IN p_ds_nome_projeto VARCHAR(200), IN p_extra VARCHAR(100))
BEGIN
  DECLARE v_tamanho INT DEFAULT IFNULL(NULLIF(p_pagesize, 0), 1000000);
  DECLARE v_inicio INT DEFAULT (GREATEST(IFNULL(p_page, 1), 1) - 1) * v_tamanho;
  CALL pr_projeto_solicitacao_filtra(p_cd_cliente, p_cd_executivo_conta, p_dt_entrada, p_dt_submissao, p_ind_tipo_solicitacao,
    p_ind_tipo_modelo, p_fg_finalizado, p_fg_envia_aprovacao, p_ind_aprovacao_decisao, p_fg_desenvolvimento,
    p_cd_projeto_solicitacao, p_ds_nome_projeto);
  SELECT s.* FROM vw_projeto_solicitacao s JOIN tmp_projeto_solicitacao t ON t.cd_projeto_solicitacao = s.cd_projeto_solicitacao
   ORDER BY s.cd_projeto_solicitacao DESC LIMIT v_inicio, v_tamanho;
  SELECT CAST(COUNT(*) AS INT) AS nr_total FROM tmp_projeto_solicitacao;
END$$

CREATE OR REPLACE PROCEDURE pr_segmento_tinta_projeto_solicitacao_seleciona_paginada(IN p_cd_cliente INT, IN p_cd_executivo_conta INT,
  IN p_dt_entrada DATETIME, IN p_dt_submissao DATETIME, IN p_ind_tipo_solicitacao INT, IN p_ind_tipo_modelo INT,
  IN p_fg_finalizado TINYINT(1), IN p_fg_envia_aprovacao TINYINT(1), IN p_ind_aprovacao_decisao INT,
  IN p_fg_desenvolvimento INT, IN p_cd_projeto_solicitacao VARCHAR(50), IN p_page INT, IN p_pagesize INT,
  IN p_sort VARCHAR(100), IN p_ds_nome_projeto VARCHAR(200), IN p_extra VARCHAR(100))
BEGIN
  CALL pr_projeto_solicitacao_seleciona_paginada(p_cd_cliente, p_cd_executivo_conta, p_dt_entrada, p_dt_submissao,
    p_ind_tipo_solicitacao, p_ind_tipo_modelo, p_fg_finalizado, p_fg_envia_aprovacao, p_ind_aprovacao_decisao,
    p_fg_desenvolvimento, p_cd_projeto_solicitacao, p_page, p_pagesize, p_sort, p_ds_nome_projeto, p_extra);
END$$

-- Segmento.Tinta.clsSolicitacaoProjeto.Carregar: the request, competitors, briefings, approval and technical
-- specification values.
CREATE OR REPLACE PROCEDURE pr_segmento_tinta_projeto_solicitacao_seleciona(IN p_cd_projeto_solicitacao INT)
BEGIN
  SELECT s.* FROM vw_projeto_solicitacao s WHERE s.cd_projeto_solicitacao = p_cd_projeto_solicitacao;
  SELECT c.cd_concorrente, co.ds_razao_social, co.ds_nome_fantasia FROM tb_projeto_solicitacao_concorrente c
    LEFT JOIN tb_concorrente co ON co.cd_concorrente = c.cd_concorrente
   WHERE c.cd_projeto_solicitacao = p_cd_projeto_solicitacao ORDER BY c.id_linha;
  SELECT b.* FROM vw_projeto_solicitacao_briefing b WHERE b.cd_projeto_solicitacao = p_cd_projeto_solicitacao
   ORDER BY b.cd_projeto_solicitacao_briefing;
  SELECT s.ind_aprovacao_decisao, s.ind_aprovacao_tipo, s.ds_aprovacao_motivo FROM tb_projeto_solicitacao s
   WHERE s.cd_projeto_solicitacao = p_cd_projeto_solicitacao
     AND (s.ind_aprovacao_decisao IS NOT NULL OR s.ind_aprovacao_tipo IS NOT NULL OR s.ds_aprovacao_motivo IS NOT NULL);
  SELECT e.cd_projeto_solicitacao_briefing, e.cd_especificacao_tecnica, CAST(NULL AS CHAR) AS ds_especificacao_tecnica,
         e.ds_valor_padrao
    FROM tb_projeto_solicitacao_briefing_espec_tecnica e WHERE e.cd_projeto_solicitacao = p_cd_projeto_solicitacao
   ORDER BY e.id_linha;
END$$

-- Empresas.Talbevex.clsSolicitacaoProjeto.Carregar: the request, its raw materials, mould materials and operations.
CREATE OR REPLACE PROCEDURE pr_empresa_talbevex_projeto_solicitacao_seleciona(IN p_cd_projeto_solicitacao INT)
BEGIN
  SELECT s.* FROM vw_projeto_solicitacao s WHERE s.cd_projeto_solicitacao = p_cd_projeto_solicitacao;
  SELECT m.cd_projeto_solicitacao, m.cd_materia_prima, mp.nr_codigo_materia_prima, mp.ds_materia_prima, m.nr_quantidade,
         m.ds_observacoes, m.ds_tipo_material
    FROM tb_projeto_solicitacao_materia_prima m LEFT JOIN tb_materia_prima mp ON mp.cd_materia_prima = m.cd_materia_prima
   WHERE m.cd_projeto_solicitacao = p_cd_projeto_solicitacao ORDER BY m.id_linha;
  SELECT m.cd_projeto_solicitacao, m.cd_materia_prima, mp.nr_codigo_materia_prima, mp.ds_materia_prima, m.nr_quantidade,
         m.ds_observacoes, m.ds_tipo_material
    FROM tb_projeto_solicitacao_materia_prima_molde m LEFT JOIN tb_materia_prima mp ON mp.cd_materia_prima = m.cd_materia_prima
   WHERE m.cd_projeto_solicitacao = p_cd_projeto_solicitacao ORDER BY m.id_linha;
  SELECT o.cd_projeto_solicitacao, o.cd_segmento_usinagem_maquina, o.ds_caracteristicas, o.nr_quantidade_pecas
    FROM tb_projeto_solicitacao_procedimento o WHERE o.cd_projeto_solicitacao = p_cd_projeto_solicitacao ORDER BY o.id_linha;
END$$

-- Empresas.Talbevex paged search: code, customer, account executive, presentation (submission) day, sent for
-- approval, finished, page number, page size, sort, status. Table: the page; Table1: the total.
CREATE OR REPLACE PROCEDURE pr_empresa_talbevex_projeto_solicitacao_seleciona_paginada(IN p_cd_projeto_solicitacao INT,
  IN p_cd_cliente INT, IN p_cd_executivo_conta INT, IN p_dt_apresentacao DATETIME, IN p_fg_envia_aprovacao TINYINT(1),
  IN p_fg_finalizado TINYINT(1), IN p_page INT, IN p_pagesize INT, IN p_sort VARCHAR(100), IN p_ind_status INT)
BEGIN
  DECLARE v_tamanho INT DEFAULT IFNULL(NULLIF(p_pagesize, 0), 1000000);
  DECLARE v_inicio INT DEFAULT (GREATEST(IFNULL(p_page, 1), 1) - 1) * v_tamanho;
  CALL pr_projeto_solicitacao_filtra(p_cd_cliente, p_cd_executivo_conta, NULL, p_dt_apresentacao, NULL, NULL,
    p_fg_finalizado, p_fg_envia_aprovacao, NULL, NULL, p_cd_projeto_solicitacao, NULL);
  DELETE t FROM tmp_projeto_solicitacao t JOIN tb_projeto_solicitacao s ON s.cd_projeto_solicitacao = t.cd_projeto_solicitacao
   WHERE p_ind_status IS NOT NULL AND NOT (s.ind_status <=> p_ind_status);
  SELECT s.* FROM vw_projeto_solicitacao s JOIN tmp_projeto_solicitacao t ON t.cd_projeto_solicitacao = s.cd_projeto_solicitacao
   ORDER BY s.cd_projeto_solicitacao DESC LIMIT v_inicio, v_tamanho;
  SELECT CAST(COUNT(*) AS INT) AS nr_total FROM tmp_projeto_solicitacao;
END$$

-- Empresas.Talbevex.clsSolicitacaoProjeto.RetornaEstrutura: the structure of the development's request (the
-- request, its raw materials, mould materials and operations).
CREATE OR REPLACE PROCEDURE pr_empresa_talbevex_relatorio_projeto(IN p_cd_projeto_desenvolvimento INT)
BEGIN
  DECLARE v_cd INT DEFAULT (SELECT d.cd_projeto_solicitacao FROM tb_projeto_desenvolvimento d
                             WHERE d.cd_projeto_desenvolvimento = p_cd_projeto_desenvolvimento);
  CALL pr_empresa_talbevex_projeto_solicitacao_seleciona(v_cd);
END$$

-- ===================================================================== project development and formulas

-- Copies the formula (ingredients and machines) of a development into a new version.
CREATE OR REPLACE PROCEDURE pr_projeto_desenvolvimento_versao_grava(IN p_cd INT, IN p_cd_usuario INT)
BEGIN
  DECLARE v_versao INT DEFAULT (SELECT IFNULL(MAX(nr_versao), 0) + 1 FROM tb_projeto_desenvolvimento_versao
                                 WHERE cd_projeto_desenvolvimento = p_cd);
  INSERT INTO tb_projeto_desenvolvimento_versao (cd_projeto_desenvolvimento, nr_versao, cd_usuario_inclusao)
  VALUES (p_cd, v_versao, p_cd_usuario);
  DROP TEMPORARY TABLE IF EXISTS tmp_versao;
  CREATE TEMPORARY TABLE tmp_versao AS SELECT * FROM tb_projeto_desenvolvimento_ingrediente WHERE cd_projeto_desenvolvimento = p_cd;
  UPDATE tmp_versao SET id_linha = NULL;
  ALTER TABLE tmp_versao MODIFY id_linha INT NULL, ADD nr_versao INT NOT NULL DEFAULT 0 AFTER cd_projeto_desenvolvimento;
  UPDATE tmp_versao SET nr_versao = v_versao, id_linha = NULL;
  INSERT INTO tb_projeto_desenvolvimento_ingrediente_versao SELECT * FROM tmp_versao;
  DROP TEMPORARY TABLE tmp_versao;
  CREATE TEMPORARY TABLE tmp_versao AS SELECT * FROM tb_projeto_desenvolvimento_maquina WHERE cd_projeto_desenvolvimento = p_cd;
  ALTER TABLE tmp_versao MODIFY id_linha INT NULL, ADD nr_versao INT NOT NULL DEFAULT 0 AFTER cd_projeto_desenvolvimento;
  UPDATE tmp_versao SET nr_versao = v_versao, id_linha = NULL;
  INSERT INTO tb_projeto_desenvolvimento_maquina_versao SELECT * FROM tmp_versao;
  DROP TEMPORARY TABLE tmp_versao;
END$$

-- The quality items under the development element (dado_qualidade_item), kept with its latest version.
CREATE OR REPLACE PROCEDURE pr_projeto_desenvolvimento_qualidade_grava(IN p_xml LONGTEXT, IN p_raiz VARCHAR(100), IN p_cd INT)
BEGIN
  DECLARE i INT DEFAULT 1;
  DECLARE n INT DEFAULT IFNULL(fn_xml_texto(p_xml, CONCAT('count(', p_raiz, '//dado_qualidade_item)')), 0);
  DECLARE v_versao INT DEFAULT (SELECT MAX(nr_versao) FROM tb_projeto_desenvolvimento_versao WHERE cd_projeto_desenvolvimento = p_cd);
  WHILE i <= n DO
    INSERT INTO tb_projeto_desenvolvimento_qualidade_versao (cd_projeto_desenvolvimento, nr_versao) VALUES (p_cd, v_versao);
    CALL pr_xml_linha_grava(p_xml, CONCAT(p_raiz, '//dado_qualidade_item[', i, ']'), 'tb_projeto_desenvolvimento_qualidade_versao',
      'id_linha', LAST_INSERT_ID());
    SET i = i + 1;
  END WHILE;
END$$

-- Writes a development's XML: the header element at p_raiz, and the ingredient and machine elements found under it
-- (directly, or under its product element); then keeps the formula as a new version. p_cd NULL inserts.
CREATE OR REPLACE PROCEDURE pr_projeto_desenvolvimento_grava(IN p_xml LONGTEXT, IN p_raiz VARCHAR(100), IN p_cd_usuario INT, INOUT p_cd INT)
BEGIN
  IF p_cd IS NULL THEN
    INSERT INTO tb_projeto_desenvolvimento (cd_usuario_inclusao) VALUES (p_cd_usuario);
    SET p_cd = LAST_INSERT_ID();
  END IF;
  CALL pr_xml_linha_grava(p_xml, p_raiz, 'tb_projeto_desenvolvimento', 'cd_projeto_desenvolvimento', p_cd);
  CALL pr_xml_linhas_grava(p_xml, CONCAT(p_raiz, '//dado_projeto_desenvolvimento_ingrediente'), 'tb_projeto_desenvolvimento_ingrediente', 'cd_projeto_desenvolvimento', p_cd);
  CALL pr_xml_linhas_grava(p_xml, CONCAT(p_raiz, '//dado_projeto_desenvolvimento_maquina'), 'tb_projeto_desenvolvimento_maquina', 'cd_projeto_desenvolvimento', p_cd);
  CALL pr_projeto_desenvolvimento_versao_grava(p_cd, p_cd_usuario);
  CALL pr_projeto_desenvolvimento_qualidade_grava(p_xml, p_raiz, p_cd);
END$$

-- The _inclui procedures return the new code; the _altera ones the code they saved.
CREATE OR REPLACE PROCEDURE pr_segmento_usinagem_projeto_desenvolvimento_inclui(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE v_cd INT DEFAULT NULL;
  CALL pr_projeto_desenvolvimento_grava(p_xml, '/xml/dados_projeto_desenvolvimento/dado_projeto_desenvolvimento', p_cd_usuario, v_cd);
  SELECT v_cd AS cd_projeto_desenvolvimento;
END$$

CREATE OR REPLACE PROCEDURE pr_segmento_usinagem_projeto_desenvolvimento_altera(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE v_cd INT DEFAULT fn_xml_texto(p_xml, '/xml/dados_projeto_desenvolvimento/dado_projeto_desenvolvimento/@cd_projeto_desenvolvimento');
  CALL pr_projeto_desenvolvimento_grava(p_xml, '/xml/dados_projeto_desenvolvimento/dado_projeto_desenvolvimento', p_cd_usuario, v_cd);
  SELECT v_cd AS cd_projeto_desenvolvimento;
END$$

CREATE OR REPLACE PROCEDURE pr_segmento_autopeca_projeto_desenvolvimento_inclui(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE v_cd INT DEFAULT NULL;
  CALL pr_projeto_desenvolvimento_grava(p_xml, '/xml/dado_projeto_desenvolvimento', p_cd_usuario, v_cd);
  SELECT v_cd AS cd_projeto_desenvolvimento;
END$$

CREATE OR REPLACE PROCEDURE pr_segmento_autopeca_projeto_desenvolvimento_altera(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE v_cd INT DEFAULT fn_xml_texto(p_xml, '/xml/dado_projeto_desenvolvimento/@cd_projeto_desenvolvimento');
  CALL pr_projeto_desenvolvimento_grava(p_xml, '/xml/dado_projeto_desenvolvimento', p_cd_usuario, v_cd);
  SELECT v_cd AS cd_projeto_desenvolvimento;
END$$

-- Empresas.Talbevex.clsDesenvolvimentoProjeto.Inserir: the header with its costing and lists, as Alterar keeps them
-- (pr_empresa_talbevex_projeto_desenvolvimento_grava, segmento2.sql); the new code.
CREATE OR REPLACE PROCEDURE pr_empresa_talbevex_projeto_desenvolvimento_inclui(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE v_cd INT DEFAULT NULL;
  CALL pr_empresa_talbevex_projeto_desenvolvimento_grava(p_xml, p_cd_usuario, v_cd);
  SELECT v_cd AS cd_projeto_desenvolvimento;
END$$

-- The developments of a request and briefing, or the one development in the third slot (whatever the first two
-- hold: Segmento.Usinagem Carregar passes 2 there). Table: developments; Table1: their ingredients; Table2: their
-- machines; Table3: quality items (none kept for a development here).
CREATE OR REPLACE PROCEDURE pr_projeto_desenvolvimento_seleciona(IN p_cd_projeto_solicitacao INT,
  IN p_cd_projeto_solicitacao_briefing INT, IN p_cd_projeto_desenvolvimento INT)
BEGIN
  DROP TEMPORARY TABLE IF EXISTS tmp_projeto_desenvolvimento;
  CREATE TEMPORARY TABLE tmp_projeto_desenvolvimento AS
  SELECT d.cd_projeto_desenvolvimento FROM tb_projeto_desenvolvimento d
   WHERE (p_cd_projeto_desenvolvimento IS NOT NULL AND d.cd_projeto_desenvolvimento = p_cd_projeto_desenvolvimento)
      OR (p_cd_projeto_desenvolvimento IS NULL
          AND (p_cd_projeto_solicitacao IS NULL OR d.cd_projeto_solicitacao = p_cd_projeto_solicitacao)
          AND (p_cd_projeto_solicitacao_briefing IS NULL OR d.cd_projeto_solicitacao_briefing = p_cd_projeto_solicitacao_briefing));
  SELECT d.* FROM vw_projeto_desenvolvimento d JOIN tmp_projeto_desenvolvimento t ON t.cd_projeto_desenvolvimento = d.cd_projeto_desenvolvimento
   ORDER BY d.cd_projeto_desenvolvimento;
  SELECT i.* FROM vw_projeto_desenvolvimento_ingrediente i JOIN tmp_projeto_desenvolvimento t ON t.cd_projeto_desenvolvimento = i.cd_projeto_desenvolvimento
   ORDER BY i.id_linha;
  SELECT m.* FROM vw_projeto_desenvolvimento_maquina m JOIN tmp_projeto_desenvolvimento t ON t.cd_projeto_desenvolvimento = m.cd_projeto_desenvolvimento
   ORDER BY m.id_linha;
  SELECT CAST(NULL AS INT) AS cd_qualidade_item FROM DUAL WHERE FALSE;
END$$

CREATE OR REPLACE PROCEDURE pr_segmento_usinagem_projeto_desenvolvimento_seleciona(IN p_cd_projeto_solicitacao INT,
  IN p_cd_projeto_solicitacao_briefing INT, IN p_cd_projeto_desenvolvimento INT)
BEGIN
  CALL pr_projeto_desenvolvimento_seleciona(p_cd_projeto_solicitacao, p_cd_projeto_solicitacao_briefing, p_cd_projeto_desenvolvimento);
END$$

CREATE OR REPLACE PROCEDURE pr_segmento_autopeca_projeto_desenvolvimento_seleciona(IN p_cd_projeto_solicitacao INT,
  IN p_cd_projeto_solicitacao_briefing INT, IN p_cd_projeto_desenvolvimento INT)
BEGIN
  CALL pr_projeto_desenvolvimento_seleciona(p_cd_projeto_solicitacao, p_cd_projeto_solicitacao_briefing, p_cd_projeto_desenvolvimento);
END$$

-- The ingredients of a development (all, or the one raw material given), for each ingredient class.
CREATE OR REPLACE PROCEDURE pr_projeto_desenvolvimento_ingrediente_seleciona(IN p_cd_projeto_desenvolvimento INT, IN p_cd_materia_prima INT)
BEGIN
  SELECT i.* FROM vw_projeto_desenvolvimento_ingrediente i
   WHERE i.cd_projeto_desenvolvimento = p_cd_projeto_desenvolvimento
     AND (p_cd_materia_prima IS NULL OR i.cd_materia_prima = p_cd_materia_prima)
   ORDER BY i.id_linha;
END$$

-- pr_segmento_usinagem_projeto_desenvolvimento_ingrediente_seleciona (a name over 64 characters: see SqlHelper.NomeProcedure)
CREATE OR REPLACE PROCEDURE pr_segmento_usinagem_projeto_desenvolvimento_ingredient_56f0d551(IN p_cd_projeto_desenvolvimento INT, IN p_cd_materia_prima INT)
BEGIN
  CALL pr_projeto_desenvolvimento_ingrediente_seleciona(p_cd_projeto_desenvolvimento, p_cd_materia_prima);
END$$

-- pr_segmento_autopeca_projeto_desenvolvimento_ingrediente_seleciona (a name over 64 characters: see SqlHelper.NomeProcedure)
CREATE OR REPLACE PROCEDURE pr_segmento_autopeca_projeto_desenvolvimento_ingredient_aab7becd(IN p_cd_projeto_desenvolvimento INT, IN p_cd_materia_prima INT)
BEGIN
  CALL pr_projeto_desenvolvimento_ingrediente_seleciona(p_cd_projeto_desenvolvimento, p_cd_materia_prima);
END$$

-- The machines of a development (all, or the one machine given).
CREATE OR REPLACE PROCEDURE pr_segmento_usinagem_projeto_desenvolvimento_maquina_seleciona(IN p_cd_projeto_desenvolvimento INT, IN p_cd_maquina INT)
BEGIN
  SELECT m.* FROM vw_projeto_desenvolvimento_maquina m
   WHERE m.cd_projeto_desenvolvimento = p_cd_projeto_desenvolvimento
     AND (p_cd_maquina IS NULL OR m.cd_segmento_usinagem_maquina = p_cd_maquina)
   ORDER BY m.id_linha;
END$$

CREATE OR REPLACE PROCEDURE pr_segmento_tinta_projeto_desenvolvimento_maquina_seleciona(IN p_cd_projeto_desenvolvimento INT, IN p_cd_maquina INT)
BEGIN
  CALL pr_segmento_usinagem_projeto_desenvolvimento_maquina_seleciona(p_cd_projeto_desenvolvimento, p_cd_maquina);
END$$

-- clsDesenvolvimentoProjeto.PesquisarHistorico/PesquisarHistoricoMaquina: the versions of a development (or the one
-- given) with, in Table1, their ingredients or machines.
CREATE OR REPLACE PROCEDURE pr_projeto_desenvolvimento_versao_seleciona(IN p_cd_projeto_desenvolvimento INT, IN p_nr_versao INT)
BEGIN
  SELECT v.* FROM tb_projeto_desenvolvimento_versao v
   WHERE v.cd_projeto_desenvolvimento = p_cd_projeto_desenvolvimento AND (p_nr_versao IS NULL OR v.nr_versao = p_nr_versao)
   ORDER BY v.nr_versao;
  SELECT i.*, mp.nr_codigo_materia_prima, mp.ds_materia_prima FROM tb_projeto_desenvolvimento_ingrediente_versao i
    LEFT JOIN tb_materia_prima mp ON mp.cd_materia_prima = i.cd_materia_prima
   WHERE i.cd_projeto_desenvolvimento = p_cd_projeto_desenvolvimento AND (p_nr_versao IS NULL OR i.nr_versao = p_nr_versao)
   ORDER BY i.nr_versao, i.id_linha;
END$$

CREATE OR REPLACE PROCEDURE pr_projeto_desenvolvimento_maquina_versao_seleciona(IN p_cd_projeto_desenvolvimento INT, IN p_nr_versao INT)
BEGIN
  SELECT v.* FROM tb_projeto_desenvolvimento_versao v
   WHERE v.cd_projeto_desenvolvimento = p_cd_projeto_desenvolvimento AND (p_nr_versao IS NULL OR v.nr_versao = p_nr_versao)
   ORDER BY v.nr_versao;
  SELECT m.*, mq.ds_nome AS ds_maquina FROM tb_projeto_desenvolvimento_maquina_versao m
    LEFT JOIN tb_segmento_usinagem_maquina mq ON mq.cd_segmento_usinagem_maquina = m.cd_segmento_usinagem_maquina
   WHERE m.cd_projeto_desenvolvimento = p_cd_projeto_desenvolvimento AND (p_nr_versao IS NULL OR m.nr_versao = p_nr_versao)
   ORDER BY m.nr_versao, m.id_linha;
END$$

CREATE OR REPLACE PROCEDURE pr_projeto_desenvolvimento_versao_exclui(IN p_cd_projeto_desenvolvimento INT, IN p_nr_versao INT, IN p_cd_usuario INT)
BEGIN
  DELETE FROM tb_projeto_desenvolvimento_ingrediente_versao WHERE cd_projeto_desenvolvimento = p_cd_projeto_desenvolvimento AND nr_versao = p_nr_versao;
  DELETE FROM tb_projeto_desenvolvimento_maquina_versao WHERE cd_projeto_desenvolvimento = p_cd_projeto_desenvolvimento AND nr_versao = p_nr_versao;
  DELETE FROM tb_projeto_desenvolvimento_versao WHERE cd_projeto_desenvolvimento = p_cd_projeto_desenvolvimento AND nr_versao = p_nr_versao;
END$$

-- clsDesenvolvimentoProjeto.AtualizarPadraoAnvisa: the version given becomes the development's ANVISA standard.
-- pr_segmento_terceirista_projeto_desenvolvimento_altera_padrao_anvisa (a name over 64 characters: see SqlHelper.NomeProcedure)
CREATE OR REPLACE PROCEDURE pr_segmento_terceirista_projeto_desenvolvimento_altera__87f3d5eb(IN p_cd_projeto_desenvolvimento INT,
  IN p_nr_versao INT, IN p_cd_usuario INT)
BEGIN
  UPDATE tb_projeto_desenvolvimento_versao SET fg_padrao_anvisa = (nr_versao = p_nr_versao)
   WHERE cd_projeto_desenvolvimento = p_cd_projeto_desenvolvimento;
END$$

-- clsDesenvolvimentoProjeto.CopiaFormula: the destination product gets a copy of the origin product's development
-- (header, ingredients and machines) as its formula.
CREATE OR REPLACE PROCEDURE pr_projeto_desenvolvimento_copia_projeto(IN p_cd_produto_origem INT, IN p_cd_produto_destino INT, IN p_cd_usuario INT)
BEGIN
  DECLARE v_origem INT DEFAULT (SELECT cd_projeto_desenvolvimento FROM tb_produto WHERE cd_produto = p_cd_produto_origem);
  DECLARE v_novo INT;
  IF v_origem IS NULL THEN
    SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = 'O produto de origem nao tem formula.';
  END IF;
  DROP TEMPORARY TABLE IF EXISTS tmp_copia;
  CREATE TEMPORARY TABLE tmp_copia AS SELECT * FROM tb_projeto_desenvolvimento WHERE cd_projeto_desenvolvimento = v_origem;
  ALTER TABLE tmp_copia MODIFY cd_projeto_desenvolvimento INT NULL;
  UPDATE tmp_copia SET cd_projeto_desenvolvimento = NULL, cd_usuario_inclusao = p_cd_usuario, dt_inclusao = NOW();
  INSERT INTO tb_projeto_desenvolvimento SELECT * FROM tmp_copia;
  SET v_novo = LAST_INSERT_ID();
  DROP TEMPORARY TABLE tmp_copia;
  CREATE TEMPORARY TABLE tmp_copia AS SELECT * FROM tb_projeto_desenvolvimento_ingrediente WHERE cd_projeto_desenvolvimento = v_origem;
  ALTER TABLE tmp_copia MODIFY id_linha INT NULL;
  UPDATE tmp_copia SET id_linha = NULL, cd_projeto_desenvolvimento = v_novo;
  INSERT INTO tb_projeto_desenvolvimento_ingrediente SELECT * FROM tmp_copia;
  DROP TEMPORARY TABLE tmp_copia;
  CREATE TEMPORARY TABLE tmp_copia AS SELECT * FROM tb_projeto_desenvolvimento_maquina WHERE cd_projeto_desenvolvimento = v_origem;
  ALTER TABLE tmp_copia MODIFY id_linha INT NULL;
  UPDATE tmp_copia SET id_linha = NULL, cd_projeto_desenvolvimento = v_novo;
  INSERT INTO tb_projeto_desenvolvimento_maquina SELECT * FROM tmp_copia;
  DROP TEMPORARY TABLE tmp_copia;
  UPDATE tb_produto SET cd_projeto_desenvolvimento = v_novo WHERE cd_produto = p_cd_produto_destino;
  CALL pr_projeto_desenvolvimento_versao_grava(v_novo, p_cd_usuario);
END$$

-- clsDesenvolvimentoProjeto.TrocaMateriaPrima: in the formulas of the product given, or of the products whose codes
-- lie between the origin and destination product codes, the origin raw material is replaced by the destination one.
CREATE OR REPLACE PROCEDURE pr_projeto_desenvolvimento_troca_materia_prima(IN p_cd_produto INT, IN p_cd_materia_prima_origem INT,
  IN p_cd_materia_prima_destino INT, IN p_cd_produto_origem INT, IN p_cd_produto_destino INT, IN p_cd_usuario INT)
BEGIN
  UPDATE tb_projeto_desenvolvimento_ingrediente i
    JOIN tb_produto p ON p.cd_projeto_desenvolvimento = i.cd_projeto_desenvolvimento
     SET i.cd_materia_prima = p_cd_materia_prima_destino
   WHERE i.cd_materia_prima = p_cd_materia_prima_origem
     AND (p_cd_produto IS NULL OR p.cd_produto = p_cd_produto)
     AND (p_cd_produto_origem IS NULL OR p.cd_produto >= p_cd_produto_origem)
     AND (p_cd_produto_destino IS NULL OR p.cd_produto <= p_cd_produto_destino);
END$$

-- ===================================================================== formulation and costing

-- clsFormulacao: the header, its raw materials or ingredients and its olfactory descriptions (all siblings under
-- /xml/dados_formulacao). p_cd NULL inserts.
CREATE OR REPLACE PROCEDURE pr_ingrediente_formulacao_grava(IN p_xml LONGTEXT, IN p_cd_usuario INT, INOUT p_cd INT)
BEGIN
  IF p_cd IS NULL THEN
    INSERT INTO tb_formulacao (cd_usuario_inclusao) VALUES (p_cd_usuario);
    SET p_cd = LAST_INSERT_ID();
  END IF;
  CALL pr_xml_linha_grava(p_xml, '/xml/dados_formulacao/dado_formulacao', 'tb_formulacao', 'cd_formulacao', p_cd);
  CALL pr_xml_linhas_grava(p_xml, '/xml/dados_formulacao/dado_ingrediente', 'tb_formulacao_ingrediente', 'cd_formulacao', p_cd);
  CALL pr_xml_linhas_grava(p_xml, '/xml/dados_formulacao/Descricao', 'tb_formulacao_descricao_olfativa', 'cd_formulacao', p_cd);
END$$

CREATE OR REPLACE PROCEDURE pr_ingrediente_formulacao_inclui(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE v_cd INT DEFAULT NULL;
  CALL pr_ingrediente_formulacao_grava(p_xml, p_cd_usuario, v_cd);
  SELECT v_cd AS cd_formulacao;
END$$

CREATE OR REPLACE PROCEDURE pr_ingrediente_formulacao_altera(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE v_cd INT DEFAULT fn_xml_texto(p_xml, '/xml/dados_formulacao/dado_formulacao/@cd_formulacao');
  CALL pr_ingrediente_formulacao_grava(p_xml, p_cd_usuario, v_cd);
END$$

-- clsFormulacao.Pesquisar/Carregar (ten slots: code, formula code, description, project name, open projects only
-- (1: formulas of a briefing not finished), olfactory description, cost from, cost to, customer, finished).
-- Table: formulas; Table1: the raw materials and ingredients, Table2: the olfactory descriptions, of the formula
-- given by its code or formula code.
CREATE OR REPLACE PROCEDURE pr_ingrediente_formulacao_seleciona(IN p_cd_formulacao INT, IN p_nr_codigo_formula VARCHAR(50),
  IN p_ds_formula VARCHAR(200), IN p_ds_projeto VARCHAR(200), IN p_projeto_pendente INT, IN p_cd_descricao_olfativa INT,
  IN p_vlr_custo DECIMAL(18,4), IN p_vlr_custo_ate DECIMAL(18,4), IN p_cd_cliente INT, IN p_fg_finalizado INT)
BEGIN
  DECLARE v_cd INT DEFAULT IFNULL(p_cd_formulacao, (SELECT MIN(cd_formulacao) FROM tb_formulacao WHERE nr_codigo_formula = p_nr_codigo_formula));
  SELECT f.* FROM vw_formulacao f
   WHERE (p_cd_formulacao IS NULL OR f.cd_formulacao = p_cd_formulacao)
     AND (p_nr_codigo_formula IS NULL OR f.nr_codigo_formula = p_nr_codigo_formula)
     AND (p_ds_formula IS NULL OR f.ds_formula LIKE CONCAT('%', p_ds_formula, '%'))
     AND (p_ds_projeto IS NULL OR f.ds_projeto LIKE CONCAT('%', p_ds_projeto, '%'))
     AND (IFNULL(p_projeto_pendente, 0) = 0 OR (f.cd_projeto_solicitacao_briefing IS NOT NULL AND f.fg_finalizado = 0))
     AND (p_cd_descricao_olfativa IS NULL OR f.cd_descricao_olfativa = p_cd_descricao_olfativa)
     AND (p_vlr_custo IS NULL OR f.vlr_custo >= p_vlr_custo)
     AND (p_vlr_custo_ate IS NULL OR f.vlr_custo <= p_vlr_custo_ate)
     AND (p_cd_cliente IS NULL OR f.cd_cliente = p_cd_cliente)
     AND (p_fg_finalizado IS NULL OR f.fg_finalizado = p_fg_finalizado)
   ORDER BY f.cd_formulacao;
  SELECT i.cd_ingrediente, i.cd_materia_prima, i.nr_qtde_gramas, i.vlr_formula_perc, i.vlr_custo_total, i.cd_materia_prima_diluicao,
         i.nr_perc_diluicao, IFNULL(mp.nr_codigo_materia_prima, ig.nr_codigo_ingrediente) AS nr_codigo_materia_prima,
         IFNULL(mp.ds_materia_prima, ig.ds_ingrediente) AS ds_materia_prima
    FROM tb_formulacao_ingrediente i
    LEFT JOIN tb_materia_prima mp ON mp.cd_materia_prima = i.cd_materia_prima
    LEFT JOIN tb_ingrediente ig ON ig.cd_ingrediente = i.cd_ingrediente
   WHERE i.cd_formulacao = v_cd ORDER BY i.id_linha;
  SELECT d.cd_descricao_olfativa FROM tb_formulacao_descricao_olfativa d WHERE d.cd_formulacao = v_cd ORDER BY d.id_linha;
END$$

-- clsFormulacao.ExcluirIngrediente: the raw material leaves the formula.
CREATE OR REPLACE PROCEDURE pr_ingrediente_formulacao_exclui_materia_prima(IN p_cd_formulacao INT, IN p_cd_materia_prima INT)
BEGIN
  DELETE FROM tb_formulacao_ingrediente WHERE cd_formulacao = p_cd_formulacao AND cd_materia_prima = p_cd_materia_prima;
END$$

-- clsIngrediente.Inserir/Alterar: the ingredient and its suppliers.
CREATE OR REPLACE PROCEDURE pr_ingrediente_grava(IN p_xml LONGTEXT, IN p_cd_usuario INT, IN p_cd INT)
BEGIN
  CALL pr_xml_linha_grava(p_xml, '/xml/dados_ingrediente/dado_ingrediente', 'tb_ingrediente', 'cd_ingrediente', p_cd);
  CALL pr_xml_linhas_grava(p_xml, '/xml/dados_ingrediente/fornecedor', 'tb_ingrediente_fornecedor', 'cd_ingrediente', p_cd);
END$$

CREATE OR REPLACE PROCEDURE pr_ingrediente_inclui(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  INSERT INTO tb_ingrediente (cd_usuario_inclusao) VALUES (p_cd_usuario);
  CALL pr_ingrediente_grava(p_xml, p_cd_usuario, LAST_INSERT_ID());
END$$

CREATE OR REPLACE PROCEDURE pr_ingrediente_altera(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  CALL pr_ingrediente_grava(p_xml, p_cd_usuario, fn_xml_texto(p_xml, '/xml/dados_ingrediente/dado_ingrediente/@cd_ingrediente'));
END$$

-- clsIngrediente.Pesquisar/Carregar (code, ingredient code, description, nickname, olfactory description,
-- supplier, cost from, cost to). Table: ingredients; Table1: the suppliers of the ingredient in the code slot.
CREATE OR REPLACE PROCEDURE pr_ingrediente_seleciona(IN p_cd_ingrediente INT, IN p_nr_codigo_ingrediente VARCHAR(50),
  IN p_ds_ingrediente VARCHAR(200), IN p_ds_apelido VARCHAR(100), IN p_cd_descricao_olfativa INT, IN p_cd_fornecedor INT,
  IN p_vlr_custo DECIMAL(18,4), IN p_vlr_custo_ate DECIMAL(18,4))
BEGIN
  SELECT i.*, (SELECT f.ds_nome_fantasia FROM tb_fornecedor f WHERE f.cd_fornecedor = i.cd_fornecedor) AS ds_nome_fantasia,
         CAST(NULL AS CHAR) AS ds_descricao_olfativa
    FROM tb_ingrediente i
   WHERE (p_cd_ingrediente IS NULL OR i.cd_ingrediente = p_cd_ingrediente)
     AND (p_nr_codigo_ingrediente IS NULL OR i.nr_codigo_ingrediente = p_nr_codigo_ingrediente)
     AND (p_ds_ingrediente IS NULL OR i.ds_ingrediente LIKE CONCAT('%', p_ds_ingrediente, '%'))
     AND (p_ds_apelido IS NULL OR i.ds_apelido LIKE CONCAT('%', p_ds_apelido, '%'))
     AND (p_cd_descricao_olfativa IS NULL OR i.cd_descricao_olfativa = p_cd_descricao_olfativa)
     AND (p_cd_fornecedor IS NULL OR i.cd_fornecedor = p_cd_fornecedor
          OR EXISTS (SELECT 1 FROM tb_ingrediente_fornecedor x WHERE x.cd_ingrediente = i.cd_ingrediente AND x.cd_fornecedor = p_cd_fornecedor))
     AND (p_vlr_custo IS NULL OR i.vlr_custo >= p_vlr_custo)
     AND (p_vlr_custo_ate IS NULL OR i.vlr_custo <= p_vlr_custo_ate)
   ORDER BY i.ds_ingrediente;
  SELECT x.cd_fornecedor, f.ds_razao_social, f.ds_nome_fantasia FROM tb_ingrediente_fornecedor x
    LEFT JOIN tb_fornecedor f ON f.cd_fornecedor = x.cd_fornecedor
   WHERE x.cd_ingrediente = p_cd_ingrediente ORDER BY x.id_linha;
END$$

-- clsIngredienteOrcamento.Alterar: the supplier prices of the ingredient on the budget date replace those of that day.
CREATE OR REPLACE PROCEDURE pr_ingrediente_orcamento_altera(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE v_cd INT DEFAULT fn_xml_texto(p_xml, '/xml/dados_ingrediente_orcamento/@cd_ingrediente');
  DECLARE v_dt DATETIME DEFAULT DATE(fn_xml_texto(p_xml, '/xml/dados_ingrediente_orcamento/@dt_orcamento'));
  DECLARE i INT DEFAULT 1;
  DECLARE n INT DEFAULT fn_xml_texto(p_xml, 'count(/xml/dados_ingrediente_orcamento/dado_ingrediente_orcamento)');
  DECLARE v_caminho VARCHAR(200);
  DELETE FROM tb_ingrediente_orcamento WHERE cd_ingrediente = v_cd AND dt_orcamento = v_dt;
  WHILE i <= n DO
    SET v_caminho = CONCAT('/xml/dados_ingrediente_orcamento/dado_ingrediente_orcamento[', i, ']');
    INSERT INTO tb_ingrediente_orcamento (cd_ingrediente, dt_orcamento, cd_fornecedor, vlr_orcamento, ds_observacao, cd_usuario_inclusao)
    VALUES (v_cd, v_dt, NULLIF(fn_xml_texto(p_xml, CONCAT(v_caminho, '/@cd_fornecedor')), ''),
            NULLIF(fn_xml_texto(p_xml, CONCAT(v_caminho, '/@vlr_orcamento')), ''),
            NULLIF(fn_xml_texto(p_xml, CONCAT(v_caminho, '/@ds_observacao')), ''), p_cd_usuario);
    SET i = i + 1;
  END WHILE;
END$$

CREATE OR REPLACE PROCEDURE pr_ingrediente_orcamento_seleciona(IN p_cd_ingrediente INT, IN p_dt_orcamento DATETIME)
BEGIN
  SELECT o.cd_fornecedor, f.ds_razao_social, f.ds_nome_fantasia, o.vlr_orcamento, o.ds_observacao
    FROM tb_ingrediente_orcamento o LEFT JOIN tb_fornecedor f ON f.cd_fornecedor = o.cd_fornecedor
   WHERE o.cd_ingrediente = p_cd_ingrediente AND o.dt_orcamento = DATE(p_dt_orcamento) ORDER BY o.id_linha;
END$$

-- clsMateriaPrimaOrcamento.Alterar: the supplier prices of the raw material on the budget date replace those of that day.
CREATE OR REPLACE PROCEDURE pr_materia_prima_orcamento_altera(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE v_cd INT DEFAULT fn_xml_texto(p_xml, '/xml/dados_materia_prima_orcamento/@cd_materia_prima');
  DECLARE v_dt DATETIME DEFAULT DATE(fn_xml_texto(p_xml, '/xml/dados_materia_prima_orcamento/@dt_orcamento'));
  DECLARE i INT DEFAULT 1;
  DECLARE n INT DEFAULT fn_xml_texto(p_xml, 'count(/xml/dados_materia_prima_orcamento/dado_materia_prima_orcamento)');
  DECLARE v_caminho VARCHAR(200);
  DELETE FROM tb_materia_prima_orcamento WHERE cd_materia_prima = v_cd AND dt_orcamento = v_dt;
  WHILE i <= n DO
    SET v_caminho = CONCAT('/xml/dados_materia_prima_orcamento/dado_materia_prima_orcamento[', i, ']');
    INSERT INTO tb_materia_prima_orcamento (cd_materia_prima, dt_orcamento, cd_fornecedor, vlr_orcamento, ds_observacao, cd_usuario_inclusao)
    VALUES (v_cd, v_dt, NULLIF(fn_xml_texto(p_xml, CONCAT(v_caminho, '/@cd_fornecedor')), ''),
            NULLIF(fn_xml_texto(p_xml, CONCAT(v_caminho, '/@vlr_orcamento')), ''),
            NULLIF(fn_xml_texto(p_xml, CONCAT(v_caminho, '/@ds_observacao')), ''), p_cd_usuario);
    SET i = i + 1;
  END WHILE;
END$$

CREATE OR REPLACE PROCEDURE pr_materia_prima_orcamento_seleciona(IN p_cd_materia_prima INT, IN p_dt_orcamento DATETIME)
BEGIN
  SELECT o.cd_fornecedor, f.ds_razao_social, f.ds_nome_fantasia, o.vlr_orcamento, o.ds_observacao
    FROM tb_materia_prima_orcamento o LEFT JOIN tb_fornecedor f ON f.cd_fornecedor = o.cd_fornecedor
   WHERE o.cd_materia_prima = p_cd_materia_prima AND o.dt_orcamento = DATE(p_dt_orcamento) ORDER BY o.id_linha;
END$$

-- clsCusteio.Inserir/Alterar: one row per estimativa_custos element; a row with a known cd_estimativa_custo is
-- updated, any other inserted.
CREATE OR REPLACE PROCEDURE pr_custo_estimativa_grava(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE i INT DEFAULT 1;
  DECLARE n INT DEFAULT fn_xml_texto(p_xml, 'count(/xml/estimativa_custo/estimativa_custos)');
  DECLARE v_caminho VARCHAR(200);
  DECLARE v_cd INT;
  WHILE i <= n DO
    SET v_caminho = CONCAT('/xml/estimativa_custo/estimativa_custos[', i, ']');
    SET v_cd = NULLIF(fn_xml_texto(p_xml, CONCAT(v_caminho, '/@cd_estimativa_custo')), '');
    IF v_cd IS NULL OR NOT EXISTS (SELECT 1 FROM tb_estimativa_custo WHERE cd_estimativa_custo = v_cd) THEN
      INSERT INTO tb_estimativa_custo (cd_usuario_inclusao) VALUES (p_cd_usuario);
      SET v_cd = LAST_INSERT_ID();
    END IF;
    CALL pr_xml_linha_grava(p_xml, v_caminho, 'tb_estimativa_custo', 'cd_estimativa_custo', v_cd);
    SET i = i + 1;
  END WHILE;
END$$

CREATE OR REPLACE PROCEDURE pr_custo_estimativa_inclui(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  CALL pr_custo_estimativa_grava(p_xml, p_cd_usuario);
END$$

CREATE OR REPLACE PROCEDURE pr_custo_estimativa_altera(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  CALL pr_custo_estimativa_grava(p_xml, p_cd_usuario);
END$$

-- clsCusteio.CarregarCusteio (tender, page size, page number, sort): the tender's estimate rows with every column
-- GerarXmlCusteio writes, and under the names Carregar(DataRow) reads (vlr_frete, nr_perc_taxa_cartao,
-- vlr_final_indiretos, vlr_desconto). Table1: the total.
CREATE OR REPLACE PROCEDURE pr_custo_estimativa_seleciona_paginada(IN p_cd_licitacao INT, IN p_pagesize INT, IN p_page INT,
  IN p_sort VARCHAR(100))
BEGIN
  DECLARE v_tamanho INT DEFAULT IFNULL(NULLIF(p_pagesize, 0), 1000000);
  DECLARE v_inicio INT DEFAULT (GREATEST(IFNULL(p_page, 1), 1) - 1) * v_tamanho;
  SELECT e.*, e.vlr_frete_venda AS vlr_frete, e.vlr_perc_taxa_cartao AS nr_perc_taxa_cartao,
         e.vlr_lucro_liquido_unitario AS vlr_final_indiretos, e.vlr_perc_desconto AS vlr_desconto
    FROM tb_estimativa_custo e WHERE e.cd_licitacao <=> p_cd_licitacao
   ORDER BY e.nr_item, e.cd_estimativa_custo LIMIT v_inicio, v_tamanho;
  SELECT CAST(COUNT(*) AS INT) AS nr_total FROM tb_estimativa_custo e WHERE e.cd_licitacao <=> p_cd_licitacao;
END$$

-- clsCusteio.PesquisarIcmsDosProdutos: the product's ICMS (origin, rate, base reduction, ST).
CREATE OR REPLACE PROCEDURE pr_icms_produto_seleciona(IN p_cd_produto INT)
BEGIN
  SELECT p.cd_produto, p.nr_codigo_produto, p.ds_produto, p.cd_icms_origem_mercadoria, p.vlr_icms, p.vlr_aliquota,
         p.nr_perc_reducao_base_icms, p.vlr_icms_St
    FROM tb_produto p WHERE p.cd_produto = p_cd_produto;
END$$

-- ===================================================================== project requests: delete, development lists, briefings

-- clsSolicitacaoProjeto.Excluir: the request and everything kept under it.
CREATE OR REPLACE PROCEDURE pr_projeto_solicitacao_exclui(IN p_cd_projeto_solicitacao INT, IN p_cd_usuario INT)
BEGIN
  DELETE t FROM tb_projeto_solicitacao_briefing_tipo_produto t JOIN tb_projeto_solicitacao_briefing b
      ON b.cd_projeto_solicitacao_briefing = t.cd_projeto_solicitacao_briefing
   WHERE b.cd_projeto_solicitacao = p_cd_projeto_solicitacao;
  DELETE FROM tb_projeto_solicitacao_briefing WHERE cd_projeto_solicitacao = p_cd_projeto_solicitacao;
  DELETE FROM tb_projeto_solicitacao_briefing_espec_tecnica WHERE cd_projeto_solicitacao = p_cd_projeto_solicitacao;
  DELETE FROM tb_projeto_solicitacao_concorrente WHERE cd_projeto_solicitacao = p_cd_projeto_solicitacao;
  DELETE FROM tb_projeto_solicitacao_materia_prima WHERE cd_projeto_solicitacao = p_cd_projeto_solicitacao;
  DELETE FROM tb_projeto_solicitacao_materia_prima_molde WHERE cd_projeto_solicitacao = p_cd_projeto_solicitacao;
  DELETE FROM tb_projeto_solicitacao_procedimento WHERE cd_projeto_solicitacao = p_cd_projeto_solicitacao;
  DELETE FROM tb_projeto_solicitacao WHERE cd_projeto_solicitacao = p_cd_projeto_solicitacao;
END$$

-- clsSolicitacaoProjeto.PesquisarDesenvolvimento: the briefings of the requests in development, one row each with its
-- request and how many formulas it has. The overloads send 14, 15, 16 or 18 values: the ten base slots (the
-- development lists pass 4 as the decision and 1 in the development slot), the normal-priority flag, then
--   14 values: page number, page size, sort (no request code);
--   15/16 values: request code, page number, page size, sort, project name;
--   18 values: request code, formula code, development (recipe) code, page number, page size, sort, project name.
-- The tail slots are read by what they hold: page number and size are numbers, the sort is text.
-- Table: the page; Table1: the total.
CREATE OR REPLACE PROCEDURE pr_projeto_solicitacao_desenvolvimento_seleciona_paginada(IN p_cd_cliente INT, IN p_cd_executivo_conta INT,
  IN p_dt_entrada DATETIME, IN p_dt_submissao DATETIME, IN p_ind_tipo_solicitacao INT, IN p_ind_tipo_modelo INT,
  IN p_fg_finalizado TINYINT(1), IN p_fg_envia_aprovacao TINYINT(1), IN p_ind_aprovacao_decisao INT, IN p_fg_desenvolvimento INT,
  IN p_fg_prioridade_normal INT, IN p12 VARCHAR(200), IN p13 VARCHAR(200), IN p14 VARCHAR(200), IN p15 VARCHAR(200),
  IN p16 VARCHAR(200), IN p17 VARCHAR(200), IN p18 VARCHAR(200))
BEGIN
  DECLARE v_codigo, v_nome, v_sort VARCHAR(200);
  DECLARE v_formula, v_receita, v_pagina, v_tamanho_pagina INT;
  DECLARE v_tamanho, v_inicio INT;
  IF p15 REGEXP '^-?[0-9]+$' AND p16 REGEXP '^-?[0-9]+$' THEN
    SET v_codigo = p12, v_formula = p13, v_receita = p14, v_pagina = p15, v_tamanho_pagina = p16, v_sort = p17, v_nome = p18;
  ELSEIF p14 REGEXP '^-?[0-9]+$' THEN
    SET v_codigo = p12, v_pagina = p13, v_tamanho_pagina = p14, v_sort = p15, v_nome = p16;
  ELSE
    SET v_pagina = p12, v_tamanho_pagina = p13, v_sort = p14;
  END IF;
  SET v_tamanho = IFNULL(NULLIF(v_tamanho_pagina, 0), 1000000);
  SET v_inicio = (GREATEST(IFNULL(v_pagina, 1), 1) - 1) * v_tamanho;
  CALL pr_projeto_solicitacao_filtra(p_cd_cliente, p_cd_executivo_conta, p_dt_entrada, p_dt_submissao, p_ind_tipo_solicitacao,
    p_ind_tipo_modelo, p_fg_finalizado, p_fg_envia_aprovacao, p_ind_aprovacao_decisao, p_fg_desenvolvimento, v_codigo, NULL);
  DROP TEMPORARY TABLE IF EXISTS tmp_projeto_briefing;
  CREATE TEMPORARY TABLE tmp_projeto_briefing AS
  SELECT b.cd_projeto_solicitacao_briefing, b.cd_projeto_solicitacao FROM tb_projeto_solicitacao_briefing b
    JOIN tmp_projeto_solicitacao t ON t.cd_projeto_solicitacao = b.cd_projeto_solicitacao
    JOIN tb_projeto_solicitacao s ON s.cd_projeto_solicitacao = b.cd_projeto_solicitacao
   WHERE (p_fg_prioridade_normal IS NULL OR s.fg_prioridade_normal = p_fg_prioridade_normal)
     AND (NULLIF(v_nome, '') IS NULL OR b.ds_nome_projeto LIKE CONCAT('%', v_nome, '%'))
     AND (v_formula IS NULL OR EXISTS (SELECT 1 FROM tb_formulacao f WHERE f.cd_projeto_solicitacao_briefing = b.cd_projeto_solicitacao_briefing
                                          AND f.cd_formulacao = v_formula))
     AND (v_receita IS NULL OR EXISTS (SELECT 1 FROM tb_projeto_desenvolvimento d WHERE d.cd_projeto_solicitacao_briefing = b.cd_projeto_solicitacao_briefing
                                          AND d.cd_projeto_desenvolvimento = v_receita));
  SELECT s.*, b.cd_projeto_solicitacao_briefing, b.ds_nome_projeto, b.cd_categoria_produto, b.ds_categoria_produto, b.cd_benchmark,
         b.ds_benchmark, b.vlr_preco_final, b.nr_qtde_potencial,
         CAST((SELECT COUNT(*) FROM tb_projeto_desenvolvimento d WHERE d.cd_projeto_solicitacao_briefing = b.cd_projeto_solicitacao_briefing) AS INT)
           AS nr_desenvolvimentos
    FROM tmp_projeto_briefing t
    JOIN vw_projeto_solicitacao s ON s.cd_projeto_solicitacao = t.cd_projeto_solicitacao
    JOIN vw_projeto_solicitacao_briefing b ON b.cd_projeto_solicitacao_briefing = t.cd_projeto_solicitacao_briefing
   ORDER BY s.cd_projeto_solicitacao DESC, b.cd_projeto_solicitacao_briefing LIMIT v_inicio, v_tamanho;
  SELECT CAST(COUNT(*) AS INT) AS nr_total FROM tmp_projeto_briefing;
  DROP TEMPORARY TABLE tmp_projeto_briefing;
END$$

-- pr_segmento_tinta_projeto_solicitacao_desenvolvimento_seleciona_paginada (a name over 64 characters: see SqlHelper.NomeProcedure)
CREATE OR REPLACE PROCEDURE pr_segmento_tinta_projeto_solicitacao_desenvolvimento_s_9387fbc7(IN p_cd_cliente INT, IN p_cd_executivo_conta INT,
  IN p_dt_entrada DATETIME, IN p_dt_submissao DATETIME, IN p_ind_tipo_solicitacao INT, IN p_ind_tipo_modelo INT,
  IN p_fg_finalizado TINYINT(1), IN p_fg_envia_aprovacao TINYINT(1), IN p_ind_aprovacao_decisao INT, IN p_fg_desenvolvimento INT,
  IN p_fg_prioridade_normal INT, IN p12 VARCHAR(200), IN p13 VARCHAR(200), IN p14 VARCHAR(200), IN p15 VARCHAR(200),
  IN p16 VARCHAR(200), IN p17 VARCHAR(200), IN p18 VARCHAR(200))
BEGIN
  CALL pr_projeto_solicitacao_desenvolvimento_seleciona_paginada(p_cd_cliente, p_cd_executivo_conta, p_dt_entrada, p_dt_submissao,
    p_ind_tipo_solicitacao, p_ind_tipo_modelo, p_fg_finalizado, p_fg_envia_aprovacao, p_ind_aprovacao_decisao, p_fg_desenvolvimento,
    p_fg_prioridade_normal, p12, p13, p14, p15, p16, p17, p18);
END$$

-- pr_segmento_terceirista_projeto_solicitacao_desenvolvimento_seleciona_paginada (a name over 64 characters: see SqlHelper.NomeProcedure)
CREATE OR REPLACE PROCEDURE pr_segmento_terceirista_projeto_solicitacao_desenvolvim_50a4e9c4(IN p_cd_cliente INT, IN p_cd_executivo_conta INT,
  IN p_dt_entrada DATETIME, IN p_dt_submissao DATETIME, IN p_ind_tipo_solicitacao INT, IN p_ind_tipo_modelo INT,
  IN p_fg_finalizado TINYINT(1), IN p_fg_envia_aprovacao TINYINT(1), IN p_ind_aprovacao_decisao INT, IN p_fg_desenvolvimento INT,
  IN p_fg_prioridade_normal INT, IN p12 VARCHAR(200), IN p13 VARCHAR(200), IN p14 VARCHAR(200), IN p15 VARCHAR(200),
  IN p16 VARCHAR(200), IN p17 VARCHAR(200), IN p18 VARCHAR(200))
BEGIN
  CALL pr_projeto_solicitacao_desenvolvimento_seleciona_paginada(p_cd_cliente, p_cd_executivo_conta, p_dt_entrada, p_dt_submissao,
    p_ind_tipo_solicitacao, p_ind_tipo_modelo, p_fg_finalizado, p_fg_envia_aprovacao, p_ind_aprovacao_decisao, p_fg_desenvolvimento,
    p_fg_prioridade_normal, p12, p13, p14, p15, p16, p17, p18);
END$$

-- Segmento.Terceirista.clsSolicitacaoProjeto: the base request document (with the supplier columns), its load (the
-- request, competitors, briefings, approval) and its paged search (the base slots).
CREATE OR REPLACE PROCEDURE pr_segmento_terceirista_projeto_solicitacao_inclui(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  CALL pr_projeto_solicitacao_inclui(p_xml, p_cd_usuario);
END$$

CREATE OR REPLACE PROCEDURE pr_segmento_terceirista_projeto_solicitacao_altera(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  CALL pr_projeto_solicitacao_altera(p_xml, p_cd_usuario);
END$$

CREATE OR REPLACE PROCEDURE pr_segmento_terceirista_projeto_solicitacao_seleciona(IN p_cd_projeto_solicitacao INT)
BEGIN
  CALL pr_segmento_tinta_projeto_solicitacao_seleciona(p_cd_projeto_solicitacao);
END$$

CREATE OR REPLACE PROCEDURE pr_segmento_terceirista_projeto_solicitacao_seleciona_paginada(IN p_cd_cliente INT, IN p_cd_executivo_conta INT,
  IN p_dt_entrada DATETIME, IN p_dt_submissao DATETIME, IN p_ind_tipo_solicitacao INT, IN p_ind_tipo_modelo INT,
  IN p_fg_finalizado TINYINT(1), IN p_fg_envia_aprovacao TINYINT(1), IN p_ind_aprovacao_decisao INT,
  IN p_fg_desenvolvimento INT, IN p_cd_projeto_solicitacao VARCHAR(50), IN p_page INT, IN p_pagesize INT,
  IN p_sort VARCHAR(100), IN p_ds_nome_projeto VARCHAR(200), IN p_extra VARCHAR(100))
BEGIN
  CALL pr_projeto_solicitacao_seleciona_paginada(p_cd_cliente, p_cd_executivo_conta, p_dt_entrada, p_dt_submissao,
    p_ind_tipo_solicitacao, p_ind_tipo_modelo, p_fg_finalizado, p_fg_envia_aprovacao, p_ind_aprovacao_decisao,
    p_fg_desenvolvimento, p_cd_projeto_solicitacao, p_page, p_pagesize, p_sort, p_ds_nome_projeto, p_extra);
END$$

-- clsSolicitacaoProjetoBriefing.Carregar: the briefing, then its product types.
CREATE OR REPLACE PROCEDURE pr_projeto_solicitacao_briefing_seleciona(IN p_cd_projeto_solicitacao_briefing INT)
BEGIN
  SELECT b.* FROM vw_projeto_solicitacao_briefing b WHERE b.cd_projeto_solicitacao_briefing = p_cd_projeto_solicitacao_briefing;
  SELECT t.cd_projeto_solicitacao_briefing, t.cd_tipo_produto, tp.ds_tipo_produto
    FROM tb_projeto_solicitacao_briefing_tipo_produto t LEFT JOIN tb_tipo_produto tp ON tp.cd_tipo_produto = t.cd_tipo_produto
   WHERE t.cd_projeto_solicitacao_briefing = p_cd_projeto_solicitacao_briefing ORDER BY t.id_linha;
END$$

-- The Terceirista and Tinta briefings read the briefing row alone (with the product type's name).
CREATE OR REPLACE PROCEDURE pr_segmento_terceirista_projeto_solicitacao_briefing_seleciona(IN p_cd_projeto_solicitacao_briefing INT)
BEGIN
  SELECT b.* FROM vw_projeto_solicitacao_briefing b WHERE b.cd_projeto_solicitacao_briefing = p_cd_projeto_solicitacao_briefing;
END$$

CREATE OR REPLACE PROCEDURE pr_segmento_tinta_projeto_solicitacao_briefing_seleciona(IN p_cd_projeto_solicitacao_briefing INT)
BEGIN
  SELECT b.* FROM vw_projeto_solicitacao_briefing b WHERE b.cd_projeto_solicitacao_briefing = p_cd_projeto_solicitacao_briefing;
END$$

-- Segmento.Tinta.clsSolicitacaoProjetoBriefing.CarregarEspecTecnica: the technical specification values of the briefing.
CREATE OR REPLACE PROCEDURE pr_segmento_tinta_projeto_briefing_seleciona(IN p_cd_projeto_solicitacao_briefing INT)
BEGIN
  SELECT e.cd_projeto_solicitacao, e.cd_projeto_solicitacao_briefing, e.cd_especificacao_tecnica, et.ds_especificacao_tecnica,
         IFNULL(e.ds_valor_padrao, et.ds_valor_padrao) AS ds_valor_padrao, et.nr_ordem
    FROM tb_projeto_solicitacao_briefing_espec_tecnica e
    LEFT JOIN tb_especificacao_tecnica et ON et.cd_especificacao_tecnica = e.cd_especificacao_tecnica
   WHERE e.cd_projeto_solicitacao_briefing = p_cd_projeto_solicitacao_briefing ORDER BY et.nr_ordem, e.id_linha;
END$$

-- ===================================================================== Terceirista and Tinta formulas

-- Writes the formula document of Segmento.Terceirista and Segmento.Tinta clsDesenvolvimentoProjetoFormula
-- (xml/dado_projeto_desenvolvimento with its dado_produto): the header; the ingredients and machines when the document
-- holds any; the product it is the formula of; then keeps the formula as a new version. p_cd NULL inserts.
CREATE OR REPLACE PROCEDURE pr_projeto_desenvolvimento_formula_grava(IN p_xml LONGTEXT, IN p_cd_usuario INT, INOUT p_cd INT)
BEGIN
  DECLARE v_raiz VARCHAR(100) DEFAULT '/xml/dado_projeto_desenvolvimento';
  DECLARE v_cd_produto INT DEFAULT fn_xml_valor(p_xml, '/xml/dado_projeto_desenvolvimento/dado_produto/@cd_produto');
  IF p_cd IS NULL OR NOT EXISTS (SELECT 1 FROM tb_projeto_desenvolvimento WHERE cd_projeto_desenvolvimento = p_cd) THEN
    INSERT INTO tb_projeto_desenvolvimento (cd_usuario_inclusao) VALUES (p_cd_usuario);
    SET p_cd = LAST_INSERT_ID();
  END IF;
  CALL pr_xml_linha_grava(p_xml, v_raiz, 'tb_projeto_desenvolvimento', 'cd_projeto_desenvolvimento', p_cd);
  IF fn_xml_texto(p_xml, CONCAT('count(', v_raiz, '//dado_projeto_desenvolvimento_ingrediente)')) > 0 THEN
    CALL pr_xml_linhas_grava(p_xml, CONCAT(v_raiz, '//dado_projeto_desenvolvimento_ingrediente'), 'tb_projeto_desenvolvimento_ingrediente',
      'cd_projeto_desenvolvimento', p_cd);
  END IF;
  IF fn_xml_texto(p_xml, CONCAT('count(', v_raiz, '//dado_projeto_desenvolvimento_maquina)')) > 0 THEN
    CALL pr_xml_linhas_grava(p_xml, CONCAT(v_raiz, '//dado_projeto_desenvolvimento_maquina'), 'tb_projeto_desenvolvimento_maquina',
      'cd_projeto_desenvolvimento', p_cd);
  END IF;
  IF v_cd_produto IS NOT NULL THEN
    UPDATE tb_produto SET cd_projeto_desenvolvimento = p_cd WHERE cd_produto = v_cd_produto;
  END IF;
  CALL pr_projeto_desenvolvimento_versao_grava(p_cd, p_cd_usuario);
  CALL pr_projeto_desenvolvimento_qualidade_grava(p_xml, v_raiz, p_cd);
END$$

-- Inserir/Alterar read the code back as the first cell.
CREATE OR REPLACE PROCEDURE pr_segmento_cosmetico_projeto_desenvolvimento_inclui(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE v_cd INT DEFAULT NULL;
  CALL pr_projeto_desenvolvimento_formula_grava(p_xml, p_cd_usuario, v_cd);
  SELECT v_cd AS cd_projeto_desenvolvimento;
END$$

CREATE OR REPLACE PROCEDURE pr_segmento_cosmetico_projeto_desenvolvimento_altera(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE v_cd INT DEFAULT fn_xml_valor(p_xml, '/xml/dado_projeto_desenvolvimento/@cd_projeto_desenvolvimento');
  CALL pr_projeto_desenvolvimento_formula_grava(p_xml, p_cd_usuario, v_cd);
  SELECT v_cd AS cd_projeto_desenvolvimento;
END$$

CREATE OR REPLACE PROCEDURE pr_segmento_tinta_projeto_desenvolvimento_inclui(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  CALL pr_segmento_cosmetico_projeto_desenvolvimento_inclui(p_xml, p_cd_usuario);
END$$

CREATE OR REPLACE PROCEDURE pr_segmento_tinta_projeto_desenvolvimento_altera(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  CALL pr_segmento_cosmetico_projeto_desenvolvimento_altera(p_xml, p_cd_usuario);
END$$

-- The developments of a request and briefing (the first two slots), the one development given in the third slot, or
-- the one of the fourth slot, a development code or the code of the product it is the formula of (Terceirista
-- Carregar(string)). Table: developments (with the customer's trade name and the file under the names Carregar
-- reads); Table1: ingredients; Table2: machines; Table3: the quality items of their latest versions.
CREATE OR REPLACE PROCEDURE pr_segmento_cosmetico_projeto_desenvolvimento_seleciona(IN p_cd_projeto_solicitacao INT,
  IN p_cd_projeto_solicitacao_briefing INT, IN p_cd_projeto_desenvolvimento INT, IN p_codigo VARCHAR(50))
BEGIN
  DROP TEMPORARY TABLE IF EXISTS tmp_projeto_desenvolvimento;
  CREATE TEMPORARY TABLE tmp_projeto_desenvolvimento AS
  SELECT d.cd_projeto_desenvolvimento FROM tb_projeto_desenvolvimento d
   WHERE (p_cd_projeto_desenvolvimento IS NOT NULL AND d.cd_projeto_desenvolvimento = p_cd_projeto_desenvolvimento)
      OR (p_cd_projeto_desenvolvimento IS NULL AND p_codigo IS NOT NULL
          AND (CAST(d.cd_projeto_desenvolvimento AS CHAR) = p_codigo
               OR EXISTS (SELECT 1 FROM tb_produto p WHERE p.cd_projeto_desenvolvimento = d.cd_projeto_desenvolvimento
                             AND p.nr_codigo_produto = p_codigo)))
      OR (p_cd_projeto_desenvolvimento IS NULL AND p_codigo IS NULL
          AND (p_cd_projeto_solicitacao IS NULL OR d.cd_projeto_solicitacao = p_cd_projeto_solicitacao)
          AND (p_cd_projeto_solicitacao_briefing IS NULL OR d.cd_projeto_solicitacao_briefing = p_cd_projeto_solicitacao_briefing));
  SELECT d.*, c.ds_nome_fantasia, d.ds_nome_arquivo AS ds_caminho_arquivo
    FROM vw_projeto_desenvolvimento d JOIN tmp_projeto_desenvolvimento t ON t.cd_projeto_desenvolvimento = d.cd_projeto_desenvolvimento
    LEFT JOIN tb_cliente c ON c.cd_cliente = d.cd_cliente
   ORDER BY d.cd_projeto_desenvolvimento;
  SELECT i.* FROM vw_projeto_desenvolvimento_ingrediente i JOIN tmp_projeto_desenvolvimento t ON t.cd_projeto_desenvolvimento = i.cd_projeto_desenvolvimento
   ORDER BY i.nr_ordem, i.id_linha;
  SELECT m.* FROM vw_projeto_desenvolvimento_maquina m JOIN tmp_projeto_desenvolvimento t ON t.cd_projeto_desenvolvimento = m.cd_projeto_desenvolvimento
   ORDER BY m.nr_ordem, m.id_linha;
  SELECT q.* FROM tb_projeto_desenvolvimento_qualidade_versao q JOIN tmp_projeto_desenvolvimento t ON t.cd_projeto_desenvolvimento = q.cd_projeto_desenvolvimento
   WHERE q.nr_versao = (SELECT MAX(v.nr_versao) FROM tb_projeto_desenvolvimento_versao v WHERE v.cd_projeto_desenvolvimento = q.cd_projeto_desenvolvimento)
   ORDER BY q.nr_ordem, q.id_linha;
  DROP TEMPORARY TABLE tmp_projeto_desenvolvimento;
END$$

CREATE OR REPLACE PROCEDURE pr_segmento_tinta_projeto_desenvolvimento_seleciona(IN p_cd_projeto_solicitacao INT,
  IN p_cd_projeto_solicitacao_briefing INT, IN p_cd_projeto_desenvolvimento INT)
BEGIN
  CALL pr_segmento_cosmetico_projeto_desenvolvimento_seleciona(p_cd_projeto_solicitacao, p_cd_projeto_solicitacao_briefing,
    p_cd_projeto_desenvolvimento, NULL);
END$$

-- clsDesenvolvimentoProjetoFormula.Excluir: the development, its formula, machines and versions; its product keeps no formula.
CREATE OR REPLACE PROCEDURE pr_projeto_desenvolvimento_exclui(IN p_cd_projeto_desenvolvimento INT, IN p_cd_usuario INT)
BEGIN
  UPDATE tb_produto SET cd_projeto_desenvolvimento = NULL WHERE cd_projeto_desenvolvimento = p_cd_projeto_desenvolvimento;
  DELETE FROM tb_projeto_desenvolvimento_ingrediente WHERE cd_projeto_desenvolvimento = p_cd_projeto_desenvolvimento;
  DELETE FROM tb_projeto_desenvolvimento_maquina WHERE cd_projeto_desenvolvimento = p_cd_projeto_desenvolvimento;
  DELETE FROM tb_projeto_desenvolvimento_ingrediente_versao WHERE cd_projeto_desenvolvimento = p_cd_projeto_desenvolvimento;
  DELETE FROM tb_projeto_desenvolvimento_maquina_versao WHERE cd_projeto_desenvolvimento = p_cd_projeto_desenvolvimento;
  DELETE FROM tb_projeto_desenvolvimento_qualidade_versao WHERE cd_projeto_desenvolvimento = p_cd_projeto_desenvolvimento;
  DELETE FROM tb_projeto_desenvolvimento_versao WHERE cd_projeto_desenvolvimento = p_cd_projeto_desenvolvimento;
  DELETE FROM tb_projeto_desenvolvimento WHERE cd_projeto_desenvolvimento = p_cd_projeto_desenvolvimento;
END$$

-- Ingredients of a Terceirista formula: the base rows with the raw material's last entry and the development's ANVISA
-- flag (the version marked as the ANVISA standard).
-- pr_segmento_terceirista_projeto_desenvolvimento_ingrediente_seleciona (a name over 64 characters: see SqlHelper.NomeProcedure)
CREATE OR REPLACE PROCEDURE pr_segmento_terceirista_projeto_desenvolvimento_ingredi_3b027e92(IN p_cd_projeto_desenvolvimento INT,
  IN p_cd_materia_prima INT)
BEGIN
  SELECT i.*, mp.dt_ultima_entrada,
         EXISTS (SELECT 1 FROM tb_projeto_desenvolvimento_versao v WHERE v.cd_projeto_desenvolvimento = i.cd_projeto_desenvolvimento
                    AND v.fg_padrao_anvisa = 1) AS fg_padrao_anvisa
    FROM vw_projeto_desenvolvimento_ingrediente i LEFT JOIN tb_materia_prima mp ON mp.cd_materia_prima = i.cd_materia_prima
   WHERE i.cd_projeto_desenvolvimento = p_cd_projeto_desenvolvimento
     AND (p_cd_materia_prima IS NULL OR i.cd_materia_prima = p_cd_materia_prima)
   ORDER BY i.nr_ordem, i.id_linha;
END$$

CREATE OR REPLACE PROCEDURE pr_segmento_tinta_projeto_desenvolvimento_ingrediente_seleciona(IN p_cd_projeto_desenvolvimento INT,
  IN p_cd_materia_prima INT)
BEGIN
  CALL pr_projeto_desenvolvimento_ingrediente_seleciona(p_cd_projeto_desenvolvimento, p_cd_materia_prima);
END$$

-- Terceirista formula machines (the Tinta machine class with this procedure).
CREATE OR REPLACE PROCEDURE pr_segmento_cosmetico_projeto_desenvolvimento_maquina_seleciona(IN p_cd_projeto_desenvolvimento INT, IN p_cd_maquina INT)
BEGIN
  CALL pr_segmento_usinagem_projeto_desenvolvimento_maquina_seleciona(p_cd_projeto_desenvolvimento, p_cd_maquina);
END$$

-- clsDesenvolvimentoProjeto.PesquisarHistoricoQualidade: the versions of a development (or the one given) with, in
-- Table1, their quality items.
CREATE OR REPLACE PROCEDURE pr_projeto_desenvolvimento_qualidade_versao_seleciona(IN p_cd_projeto_desenvolvimento INT, IN p_nr_versao INT)
BEGIN
  SELECT v.* FROM tb_projeto_desenvolvimento_versao v
   WHERE v.cd_projeto_desenvolvimento = p_cd_projeto_desenvolvimento AND (p_nr_versao IS NULL OR v.nr_versao = p_nr_versao)
   ORDER BY v.nr_versao;
  SELECT q.* FROM tb_projeto_desenvolvimento_qualidade_versao q
   WHERE q.cd_projeto_desenvolvimento = p_cd_projeto_desenvolvimento AND (p_nr_versao IS NULL OR q.nr_versao = p_nr_versao)
   ORDER BY q.nr_versao, q.nr_ordem, q.id_linha;
END$$

-- ===================================================================== formulation and costing: deletes, paged searches

-- clsFormulacao.Excluir: the formula with its ingredients and olfactory descriptions.
CREATE OR REPLACE PROCEDURE pr_ingrediente_formulacao_exclui(IN p_cd_formulacao INT, IN p_cd_usuario INT)
BEGIN
  DELETE FROM tb_formulacao_ingrediente WHERE cd_formulacao = p_cd_formulacao;
  DELETE FROM tb_formulacao_descricao_olfativa WHERE cd_formulacao = p_cd_formulacao;
  DELETE FROM tb_formulacao WHERE cd_formulacao = p_cd_formulacao;
END$$

-- clsFormulacao paged search: formula code, description, request, briefing (project) name, open projects only,
-- olfactory description, cost from/to, customer, finished, page number, page size, sort, category, and the
-- subcategory of the product made from the formula. Table: the page; Table1: the total.
CREATE OR REPLACE PROCEDURE pr_ingrediente_formulacao_seleciona_paginada(IN p_nr_codigo_formula VARCHAR(50), IN p_ds_formula VARCHAR(200),
  IN p_cd_projeto_solicitacao INT, IN p_ds_projeto VARCHAR(200), IN p_projeto_pendente INT, IN p_cd_descricao_olfativa INT,
  IN p_vlr_custo DECIMAL(18,4), IN p_vlr_custo_ate DECIMAL(18,4), IN p_cd_cliente INT, IN p_fg_finalizado INT, IN p_page INT,
  IN p_pagesize INT, IN p_sort VARCHAR(100), IN p_cd_categoria_produto INT, IN p_cd_subcategoria INT)
BEGIN
  DECLARE v_tamanho INT DEFAULT IFNULL(NULLIF(p_pagesize, 0), 1000000);
  DECLARE v_inicio INT DEFAULT (GREATEST(IFNULL(p_page, 1), 1) - 1) * v_tamanho;
  DROP TEMPORARY TABLE IF EXISTS tmp_formulacao;
  CREATE TEMPORARY TABLE tmp_formulacao AS
  SELECT f.cd_formulacao FROM vw_formulacao f
    LEFT JOIN tb_projeto_solicitacao_briefing b ON b.cd_projeto_solicitacao_briefing = f.cd_projeto_solicitacao_briefing
   WHERE (p_nr_codigo_formula IS NULL OR f.nr_codigo_formula LIKE CONCAT(p_nr_codigo_formula, '%'))
     AND (p_ds_formula IS NULL OR f.ds_formula LIKE CONCAT('%', p_ds_formula, '%'))
     AND (p_cd_projeto_solicitacao IS NULL OR b.cd_projeto_solicitacao = p_cd_projeto_solicitacao)
     AND (p_ds_projeto IS NULL OR f.ds_projeto LIKE CONCAT('%', p_ds_projeto, '%'))
     AND (IFNULL(p_projeto_pendente, 0) = 0 OR (f.cd_projeto_solicitacao_briefing IS NOT NULL AND f.fg_finalizado = 0))
     AND (p_cd_descricao_olfativa IS NULL OR f.cd_descricao_olfativa = p_cd_descricao_olfativa
          OR EXISTS (SELECT 1 FROM tb_formulacao_descricao_olfativa d WHERE d.cd_formulacao = f.cd_formulacao
                        AND d.cd_descricao_olfativa = p_cd_descricao_olfativa))
     AND (p_vlr_custo IS NULL OR f.vlr_custo >= p_vlr_custo)
     AND (p_vlr_custo_ate IS NULL OR f.vlr_custo <= p_vlr_custo_ate)
     AND (p_cd_cliente IS NULL OR f.cd_cliente = p_cd_cliente)
     AND (p_fg_finalizado IS NULL OR f.fg_finalizado = p_fg_finalizado)
     AND (p_cd_categoria_produto IS NULL OR f.cd_categoria_produto = p_cd_categoria_produto)
     AND (p_cd_subcategoria IS NULL OR EXISTS (SELECT 1 FROM tb_produto p WHERE p.nr_codigo_produto = f.ds_codigo_produto_criado
                                                  AND p.cd_subcategoria = p_cd_subcategoria));
  SELECT f.* FROM vw_formulacao f JOIN tmp_formulacao t ON t.cd_formulacao = f.cd_formulacao
   ORDER BY f.cd_formulacao DESC LIMIT v_inicio, v_tamanho;
  SELECT CAST(COUNT(*) AS INT) AS nr_total FROM tmp_formulacao;
  DROP TEMPORARY TABLE tmp_formulacao;
END$$

-- clsIngrediente.Excluir: the ingredient and its suppliers (the formulas that used it keep their rows).
CREATE OR REPLACE PROCEDURE pr_ingrediente_exclui(IN p_cd_ingrediente INT, IN p_cd_usuario INT)
BEGIN
  DELETE FROM tb_ingrediente_fornecedor WHERE cd_ingrediente = p_cd_ingrediente;
  DELETE FROM tb_ingrediente WHERE cd_ingrediente = p_cd_ingrediente;
END$$

-- clsIngrediente paged search: code, description, nickname, olfactory description, supplier, cost from/to, storage
-- address, page number, page size, sort. Table: the page; Table1: the total.
CREATE OR REPLACE PROCEDURE pr_ingrediente_seleciona_paginada(IN p_nr_codigo_ingrediente VARCHAR(50), IN p_ds_ingrediente VARCHAR(200),
  IN p_ds_apelido VARCHAR(100), IN p_cd_descricao_olfativa INT, IN p_cd_fornecedor INT, IN p_vlr_custo DECIMAL(18,4),
  IN p_vlr_custo_ate DECIMAL(18,4), IN p_ds_endereco VARCHAR(100), IN p_page INT, IN p_pagesize INT, IN p_sort VARCHAR(100))
BEGIN
  DECLARE v_tamanho INT DEFAULT IFNULL(NULLIF(p_pagesize, 0), 1000000);
  DECLARE v_inicio INT DEFAULT (GREATEST(IFNULL(p_page, 1), 1) - 1) * v_tamanho;
  DROP TEMPORARY TABLE IF EXISTS tmp_ingrediente;
  CREATE TEMPORARY TABLE tmp_ingrediente AS
  SELECT i.cd_ingrediente FROM tb_ingrediente i
   WHERE (p_nr_codigo_ingrediente IS NULL OR i.nr_codigo_ingrediente LIKE CONCAT(p_nr_codigo_ingrediente, '%'))
     AND (p_ds_ingrediente IS NULL OR i.ds_ingrediente LIKE CONCAT('%', p_ds_ingrediente, '%'))
     AND (p_ds_apelido IS NULL OR i.ds_apelido LIKE CONCAT('%', p_ds_apelido, '%'))
     AND (p_cd_descricao_olfativa IS NULL OR i.cd_descricao_olfativa = p_cd_descricao_olfativa)
     AND (p_cd_fornecedor IS NULL OR i.cd_fornecedor = p_cd_fornecedor
          OR EXISTS (SELECT 1 FROM tb_ingrediente_fornecedor x WHERE x.cd_ingrediente = i.cd_ingrediente AND x.cd_fornecedor = p_cd_fornecedor))
     AND (p_vlr_custo IS NULL OR i.vlr_custo >= p_vlr_custo)
     AND (p_vlr_custo_ate IS NULL OR i.vlr_custo <= p_vlr_custo_ate)
     AND (p_ds_endereco IS NULL OR i.ds_endereco LIKE CONCAT('%', p_ds_endereco, '%'));
  SELECT i.*, (SELECT f.ds_nome_fantasia FROM tb_fornecedor f WHERE f.cd_fornecedor = i.cd_fornecedor) AS ds_nome_fantasia
    FROM tb_ingrediente i JOIN tmp_ingrediente t ON t.cd_ingrediente = i.cd_ingrediente
   ORDER BY i.ds_ingrediente LIMIT v_inicio, v_tamanho;
  SELECT CAST(COUNT(*) AS INT) AS nr_total FROM tmp_ingrediente;
  DROP TEMPORARY TABLE tmp_ingrediente;
END$$

-- clsCusteio.Excluir: the estimate row.
CREATE OR REPLACE PROCEDURE pr_custo_estimativa_exclui(IN p_cd_estimativa_custo INT, IN p_cd_usuario INT)
BEGIN
  DELETE FROM tb_estimativa_custo WHERE cd_estimativa_custo = p_cd_estimativa_custo;
END$$
