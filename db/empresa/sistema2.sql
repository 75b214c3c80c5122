-- Company database procedures: the sales-force charts (clsGrafico), attachments (clsAnexo), the file repository
-- (clsRepositorioArquivo), dashboards (clsDashboard), questionnaires (clsPerguntaHistorico, clsResposta) and
-- project control per sales order (clsControleProjetoPedidoVenda). Procedures called with SqlParameter arrays
-- name their parameters as the code does (without '@'); positional ones use p_.
DELIMITER $$

-- clsGrafico.DadosForcaVendas, by EnumTipoRequisicao: 1 customers of a region per representative (nome, QTDE),
-- 2 customers per region (cd_regiao, ds_regiao, QTDE), 3 the visits to an executive's customers in the year by
-- result (resultado, QTDE). Customers count when registered by the end of p_ano.
CREATE OR REPLACE PROCEDURE pr_grafico_forca_vendas(IN p_ano INT, IN p_tipo INT, IN p_cd_regiao INT, IN p_cd_executivo_conta INT)
BEGIN
  IF p_tipo = 1 THEN
    SELECT r.cd_representante, COALESCE(r.ds_nome_fantasia, r.ds_razao_social) AS nome, CAST(COUNT(*) AS INT) AS QTDE
    FROM tb_cliente_representante cr
    JOIN tb_representante r ON r.cd_representante = cr.cd_representante
    JOIN tb_cliente c ON c.cd_cliente = cr.cd_cliente
    WHERE (p_cd_regiao IS NULL OR c.cd_regiao = p_cd_regiao) AND (p_ano IS NULL OR YEAR(c.dt_inclusao) <= p_ano)
    GROUP BY r.cd_representante, nome ORDER BY QTDE DESC, nome;
  ELSEIF p_tipo = 2 THEN
    SELECT g.cd_regiao, g.ds_regiao, CAST(COUNT(*) AS INT) AS QTDE
    FROM tb_cliente c JOIN tb_regiao g ON g.cd_regiao = c.cd_regiao
    WHERE (p_ano IS NULL OR YEAR(c.dt_inclusao) <= p_ano)
    GROUP BY g.cd_regiao, g.ds_regiao ORDER BY QTDE DESC, g.ds_regiao;
  ELSE
    SELECT COALESCE(t.ds_tipo_resultado_visita, 'Sem resultado') AS resultado, CAST(COUNT(*) AS INT) AS QTDE
    FROM tb_followup f
    JOIN tb_cliente_executivo_conta ce ON ce.cd_cliente = f.cd_cliente
    LEFT JOIN tb_tipo_resultado_visita t ON t.cd_tipo_resultado_visita = f.cd_tipo_resultado_visita
    WHERE (p_cd_executivo_conta IS NULL OR ce.cd_executivo_conta = p_cd_executivo_conta)
      AND (p_ano IS NULL OR YEAR(f.dt_agendado) = p_ano)
    GROUP BY resultado ORDER BY QTDE DESC, resultado;
  END IF;
END$$

-- clsAnexo.Inserir: <xml><anexo .../></xml>; returns the new code as cd_anexo_retorno.
CREATE OR REPLACE PROCEDURE pr_anexo_inclui(IN xml_anexo LONGTEXT, IN cd_usuario_inclusao INT)
BEGIN
  DECLARE d VARCHAR(20) DEFAULT '/xml/anexo/@';
  DECLARE v_cd INT;
  INSERT INTO tb_anexo (cd_tipo_anexo, ds_caminho_anexo, cd_conta_pagar, cd_produto, cd_fornecedor, cd_contrato,
    cd_followup, cd_cliente, cd_materia_prima, cd_montagem_carga, cd_pedido_compra, cd_pedido_venda, fg_imprime,
    dt_validade_documento, cd_transportadora, cd_segmento_usinagem_maquina, cd_estoque_movimentacao,
    cd_projeto_solicitacao, cd_requisicao_compra, cd_di, cd_metodo_analitico, cd_usuario_inclusao)
  VALUES (fn_xml_valor(xml_anexo, CONCAT(d, 'cd_tipo_anexo')), fn_xml_valor(xml_anexo, CONCAT(d, 'ds_caminho_anexo')),
    fn_xml_valor(xml_anexo, CONCAT(d, 'cd_conta_pagar')), fn_xml_valor(xml_anexo, CONCAT(d, 'cd_produto')),
    fn_xml_valor(xml_anexo, CONCAT(d, 'cd_fornecedor')), fn_xml_valor(xml_anexo, CONCAT(d, 'cd_contrato')),
    fn_xml_valor(xml_anexo, CONCAT(d, 'cd_followup')), fn_xml_valor(xml_anexo, CONCAT(d, 'cd_cliente')),
    fn_xml_valor(xml_anexo, CONCAT(d, 'cd_materia_prima')), fn_xml_valor(xml_anexo, CONCAT(d, 'cd_montagem_carga')),
    fn_xml_valor(xml_anexo, CONCAT(d, 'cd_pedido_compra')), fn_xml_valor(xml_anexo, CONCAT(d, 'cd_pedido_venda')),
    COALESCE(fn_xml_valor(xml_anexo, CONCAT(d, 'fg_imprime')), 0), fn_xml_valor(xml_anexo, CONCAT(d, 'dt_validade_documento')),
    fn_xml_valor(xml_anexo, CONCAT(d, 'cd_transportadora')), fn_xml_valor(xml_anexo, CONCAT(d, 'cd_segmento_usinagem_maquina')),
    fn_xml_valor(xml_anexo, CONCAT(d, 'cd_estoque_movimentacao')), fn_xml_valor(xml_anexo, CONCAT(d, 'cd_projeto_solicitacao')),
    fn_xml_valor(xml_anexo, CONCAT(d, 'cd_requisicao_compra')), fn_xml_valor(xml_anexo, CONCAT(d, 'cd_di')),
    fn_xml_valor(xml_anexo, CONCAT(d, 'cd_metodo_analitico')), cd_usuario_inclusao);
  SET v_cd = LAST_INSERT_ID();
  SELECT v_cd AS cd_anexo_retorno;
END$$

-- clsAnexo.Selecionar / Pesquisar* / Carregar: every code given filters.
CREATE OR REPLACE PROCEDURE pr_anexo_seleciona(IN cd_anexo INT, IN cd_tipo_anexo INT, IN cd_conta_pagar INT,
  IN cd_produto INT, IN cd_fornecedor INT, IN cd_contrato INT, IN cd_followup INT, IN cd_cliente INT,
  IN cd_materia_prima INT, IN cd_montagem_carga INT, IN cd_pedido_compra INT, IN cd_pedido_venda INT,
  IN cd_transportadora INT, IN cd_segmento_usinagem_maquina INT, IN cd_estoque_movimentacao INT,
  IN cd_projeto_solicitacao INT, IN cd_requisicao_compra INT, IN cd_di INT, IN cd_metodo_analitico INT)
BEGIN
  SELECT a.*, t.ds_tipo_anexo FROM tb_anexo a LEFT JOIN tb_tipo_anexo t ON t.cd_tipo_anexo = a.cd_tipo_anexo
  WHERE (cd_anexo IS NULL OR a.cd_anexo = cd_anexo) AND (cd_tipo_anexo IS NULL OR a.cd_tipo_anexo = cd_tipo_anexo)
    AND (cd_conta_pagar IS NULL OR a.cd_conta_pagar = cd_conta_pagar) AND (cd_produto IS NULL OR a.cd_produto = cd_produto)
    AND (cd_fornecedor IS NULL OR a.cd_fornecedor = cd_fornecedor) AND (cd_contrato IS NULL OR a.cd_contrato = cd_contrato)
    AND (cd_followup IS NULL OR a.cd_followup = cd_followup) AND (cd_cliente IS NULL OR a.cd_cliente = cd_cliente)
    AND (cd_materia_prima IS NULL OR a.cd_materia_prima = cd_materia_prima)
    AND (cd_montagem_carga IS NULL OR a.cd_montagem_carga = cd_montagem_carga)
    AND (cd_pedido_compra IS NULL OR a.cd_pedido_compra = cd_pedido_compra)
    AND (cd_pedido_venda IS NULL OR a.cd_pedido_venda = cd_pedido_venda)
    AND (cd_transportadora IS NULL OR a.cd_transportadora = cd_transportadora)
    AND (cd_segmento_usinagem_maquina IS NULL OR a.cd_segmento_usinagem_maquina = cd_segmento_usinagem_maquina)
    AND (cd_estoque_movimentacao IS NULL OR a.cd_estoque_movimentacao = cd_estoque_movimentacao)
    AND (cd_projeto_solicitacao IS NULL OR a.cd_projeto_solicitacao = cd_projeto_solicitacao)
    AND (cd_requisicao_compra IS NULL OR a.cd_requisicao_compra = cd_requisicao_compra)
    AND (cd_di IS NULL OR a.cd_di = cd_di) AND (cd_metodo_analitico IS NULL OR a.cd_metodo_analitico = cd_metodo_analitico)
  ORDER BY a.cd_anexo;
END$$

-- clsRepositorioArquivo.Inserir: the header keys of dados_arquivos on every dado_arquivo row.
CREATE OR REPLACE PROCEDURE pr_repositorio_arquivos_inclui(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE h VARCHAR(30) DEFAULT '/xml/dados_arquivos/@';
  DECLARE l VARCHAR(60);
  DECLARE i INT DEFAULT 1;
  DECLARE n INT DEFAULT fn_xml_texto(p_xml, 'count(/xml/dados_arquivos/dado_arquivo)');
  WHILE i <= n DO
    SET l = CONCAT('/xml/dados_arquivos/dado_arquivo[', i, ']/@');
    INSERT INTO tb_repositorio_arquivos (cd_ordem_producao, nr_posicao_ordem_producao, ds_posicao_ordem_producao,
      ds_arquivo, ds_filename, fg_anexa_arquivos_email, cd_produto, cd_pedido_compra_materia_prima,
      cd_pedido_compra_produto, cd_materia_prima, cd_requisicao_compra, cd_fornecedor, cd_orcamento, cd_usuario_inclusao)
    VALUES (fn_xml_valor(p_xml, CONCAT(h, 'cd_ordem_producao')), fn_xml_valor(p_xml, CONCAT(l, 'nr_posicao_ordem_producao')),
      fn_xml_valor(p_xml, CONCAT(l, 'ds_posicao_ordem_producao')), fn_xml_valor(p_xml, CONCAT(l, 'ds_arquivo')),
      fn_xml_valor(p_xml, CONCAT(l, 'ds_filename')), COALESCE(fn_xml_valor(p_xml, CONCAT(l, 'fg_anexa_arquivos_email')), 0),
      fn_xml_valor(p_xml, CONCAT(h, 'cd_produto')), fn_xml_valor(p_xml, CONCAT(h, 'cd_pedido_compra_materia_prima')),
      fn_xml_valor(p_xml, CONCAT(h, 'cd_pedido_compra_produto')), fn_xml_valor(p_xml, CONCAT(h, 'cd_materia_prima')),
      fn_xml_valor(p_xml, CONCAT(h, 'cd_requisicao_compra')), fn_xml_valor(p_xml, CONCAT(h, 'cd_fornecedor')),
      fn_xml_valor(p_xml, CONCAT(h, 'cd_orcamento')), p_cd_usuario);
    SET i = i + 1;
  END WHILE;
END$$

-- clsRepositorioArquivo.Carregar: the files (table 0) and the header of the first one found (table 1).
CREATE OR REPLACE PROCEDURE pr_repositorio_arquivos_seleciona(IN p_cd_ordem_producao INT, IN p_nr_posicao_ordem_producao INT,
  IN p_cd_produto INT, IN p_cd_pedido_compra_materia_prima INT, IN p_cd_pedido_compra_produto INT,
  IN p_cd_materia_prima INT, IN p_cd_requisicao_compra INT, IN p_cd_fornecedor INT, IN p_cd_orcamento INT)
BEGIN
  DROP TEMPORARY TABLE IF EXISTS tmp_repositorio;
  CREATE TEMPORARY TABLE tmp_repositorio AS
  SELECT r.* FROM tb_repositorio_arquivos r
  WHERE (p_cd_ordem_producao IS NULL OR r.cd_ordem_producao = p_cd_ordem_producao)
    AND (p_nr_posicao_ordem_producao IS NULL OR r.nr_posicao_ordem_producao = p_nr_posicao_ordem_producao)
    AND (p_cd_produto IS NULL OR r.cd_produto = p_cd_produto)
    AND (p_cd_pedido_compra_materia_prima IS NULL OR r.cd_pedido_compra_materia_prima = p_cd_pedido_compra_materia_prima)
    AND (p_cd_pedido_compra_produto IS NULL OR r.cd_pedido_compra_produto = p_cd_pedido_compra_produto)
    AND (p_cd_materia_prima IS NULL OR r.cd_materia_prima = p_cd_materia_prima)
    AND (p_cd_requisicao_compra IS NULL OR r.cd_requisicao_compra = p_cd_requisicao_compra)
    AND (p_cd_fornecedor IS NULL OR r.cd_fornecedor = p_cd_fornecedor)
    AND (p_cd_orcamento IS NULL OR r.cd_orcamento = p_cd_orcamento);
  SELECT * FROM tmp_repositorio ORDER BY cd_repositorio_arquivos;
  SELECT p.nr_codigo_produto, p.ds_produto,
    COALESCE(r.cd_pedido_compra_materia_prima, r.cd_pedido_compra_produto) AS cd_pedido_compra,
    r.cd_fornecedor, f.ds_nome_fantasia, r.cd_orcamento
  FROM tmp_repositorio r
  LEFT JOIN tb_produto p ON p.cd_produto = r.cd_produto
  LEFT JOIN tb_fornecedor f ON f.cd_fornecedor = r.cd_fornecedor
  ORDER BY r.cd_repositorio_arquivos LIMIT 1;
  DROP TEMPORARY TABLE tmp_repositorio;
END$$

-- clsDashboard.Inserir: the dashboard with its features (<xml><funcionalidades><funcionalidade cd_funcionalidade/>).
CREATE OR REPLACE PROCEDURE pr_dashboard_inclui(IN ds_dashboard VARCHAR(200), IN xml_dashboards LONGTEXT, IN cd_usuario_inclusao INT)
BEGIN
  DECLARE v_cd INT;
  DECLARE i INT DEFAULT 1;
  DECLARE n INT DEFAULT fn_xml_texto(xml_dashboards, 'count(/xml/funcionalidades/funcionalidade)');
  INSERT INTO tb_dashboard (ds_dashboard, cd_usuario_inclusao) VALUES (ds_dashboard, cd_usuario_inclusao);
  SET v_cd = LAST_INSERT_ID();
  WHILE i <= n DO
    INSERT IGNORE INTO tb_dashboard_funcionalidade (cd_dashboard, cd_funcionalidade)
    VALUES (v_cd, fn_xml_texto(xml_dashboards, CONCAT('/xml/funcionalidades/funcionalidade[', i, ']/@cd_funcionalidade')));
    SET i = i + 1;
  END WHILE;
END$$

-- clsDashboard.Alterar: the description and the users who see it (<xml><usuarios><usuario cd_usuario/>), replaced.
CREATE OR REPLACE PROCEDURE pr_dashboard_altera(IN cd_dashboard INT, IN ds_dashboard VARCHAR(200), IN xml_usuarios LONGTEXT,
  IN cd_usuario_alteracao INT)
BEGIN
  DECLARE i INT DEFAULT 1;
  DECLARE n INT DEFAULT fn_xml_texto(xml_usuarios, 'count(/xml/usuarios/usuario)');
  UPDATE tb_dashboard d SET d.ds_dashboard = COALESCE(ds_dashboard, d.ds_dashboard), d.cd_usuario_alteracao = cd_usuario_alteracao
  WHERE d.cd_dashboard = cd_dashboard;
  DELETE FROM tb_dashboard_usuario WHERE tb_dashboard_usuario.cd_dashboard = cd_dashboard;
  WHILE i <= n DO
    INSERT IGNORE INTO tb_dashboard_usuario (cd_dashboard, cd_usuario)
    VALUES (cd_dashboard, fn_xml_texto(xml_usuarios, CONCAT('/xml/usuarios/usuario[', i, ']/@cd_usuario')));
    SET i = i + 1;
  END WHILE;
END$$

CREATE OR REPLACE PROCEDURE pr_dashboard_exclui(IN cd_dashboard INT, IN cd_usuario_alteracao INT)
BEGIN
  DELETE FROM tb_dashboard_funcionalidade WHERE tb_dashboard_funcionalidade.cd_dashboard = cd_dashboard;
  DELETE FROM tb_dashboard_usuario WHERE tb_dashboard_usuario.cd_dashboard = cd_dashboard;
  DELETE FROM tb_dashboard WHERE tb_dashboard.cd_dashboard = cd_dashboard;
END$$

-- clsDashboard.Selecionar: the dashboards (description by prefix), then their features, then their users.
CREATE OR REPLACE PROCEDURE pr_dashboard_seleciona(IN cd_dashboard INT, IN ds_dashboard VARCHAR(200))
BEGIN
  DROP TEMPORARY TABLE IF EXISTS tmp_dashboard;
  CREATE TEMPORARY TABLE tmp_dashboard AS
  SELECT d.cd_dashboard, d.ds_dashboard FROM tb_dashboard d
  WHERE (cd_dashboard IS NULL OR d.cd_dashboard = cd_dashboard)
    AND (ds_dashboard IS NULL OR d.ds_dashboard LIKE CONCAT(ds_dashboard, '%'));
  SELECT * FROM tmp_dashboard ORDER BY ds_dashboard;
  SELECT df.cd_dashboard, df.cd_funcionalidade, f.ds_funcionalidade FROM tmp_dashboard t
  JOIN tb_dashboard_funcionalidade df ON df.cd_dashboard = t.cd_dashboard
  LEFT JOIN tb_funcionalidade f ON f.cd_funcionalidade = df.cd_funcionalidade ORDER BY df.cd_dashboard, df.cd_funcionalidade;
  SELECT du.cd_dashboard, du.cd_usuario FROM tmp_dashboard t
  JOIN tb_dashboard_usuario du ON du.cd_dashboard = t.cd_dashboard ORDER BY du.cd_dashboard, du.cd_usuario;
  DROP TEMPORARY TABLE tmp_dashboard;
END$$

-- clsPerguntaHistorico.Inserir: a new question (no cd_pergunta) or a new version of one (no cd_versao: the next).
CREATE OR REPLACE PROCEDURE pr_pergunta_historico_inclui(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE d VARCHAR(70) DEFAULT '/xml/dados_pergunta_historico/dado_pergunta_historico/@';
  DECLARE v_pergunta INT DEFAULT fn_xml_valor(p_xml, CONCAT(d, 'cd_pergunta'));
  DECLARE v_cd INT;
  IF v_pergunta IS NULL THEN
    SELECT COALESCE(MAX(cd_pergunta), 0) + 1 INTO v_pergunta FROM tb_pergunta_historico;
  END IF;
  INSERT INTO tb_pergunta_historico (cd_pergunta, cd_versao, fg_ativo, ind_tipo_resposta, ds_pergunta_historico,
    cd_categoria, ds_observacao, cd_usuario_inclusao)
  SELECT v_pergunta, COALESCE(fn_xml_valor(p_xml, CONCAT(d, 'cd_versao')), MAX(h.cd_versao) + 1, 1),
    COALESCE(fn_xml_valor(p_xml, CONCAT(d, 'fg_ativo')), 1), fn_xml_valor(p_xml, CONCAT(d, 'ind_tipo_resposta')),
    fn_xml_valor(p_xml, CONCAT(d, 'ds_pergunta_historico')), fn_xml_valor(p_xml, CONCAT(d, 'cd_categoria')),
    fn_xml_valor(p_xml, CONCAT(d, 'ds_observacao')), p_cd_usuario
  FROM (SELECT 1) x LEFT JOIN tb_pergunta_historico h ON h.cd_pergunta = v_pergunta;
  SET v_cd = LAST_INSERT_ID();
  SELECT v_cd AS cd_pergunta_historico;
END$$

-- clsPerguntaHistorico.Pesquisar: text by part; for the app (p_fg_aplicativo) only the active versions.
CREATE OR REPLACE PROCEDURE pr_pergunta_historico_seleciona_paginada(IN p_cd_pergunta INT, IN p_cd_categoria INT,
  IN p_ind_tipo_resposta INT, IN p_ds_pergunta_historico VARCHAR(2000), IN p_fg_aplicativo TINYINT(1), IN p_page INT,
  IN p_pagecount INT)
BEGIN
  DECLARE v_tamanho INT DEFAULT IFNULL(NULLIF(p_pagecount, 0), 1000000);
  DECLARE v_inicio INT DEFAULT (GREATEST(IFNULL(p_page, 1), 1) - 1) * v_tamanho;
  SELECT h.cd_pergunta_historico, h.cd_pergunta, h.cd_versao, h.fg_ativo, h.ind_tipo_resposta, h.ds_pergunta_historico,
    h.cd_categoria, h.ds_observacao
  FROM tb_pergunta_historico h
  WHERE (p_cd_pergunta IS NULL OR h.cd_pergunta = p_cd_pergunta) AND (p_cd_categoria IS NULL OR h.cd_categoria = p_cd_categoria)
    AND (p_ind_tipo_resposta IS NULL OR h.ind_tipo_resposta = p_ind_tipo_resposta)
    AND (p_ds_pergunta_historico IS NULL OR h.ds_pergunta_historico LIKE CONCAT('%', p_ds_pergunta_historico, '%'))
    AND (IFNULL(p_fg_aplicativo, 0) = 0 OR h.fg_ativo = 1)
  ORDER BY h.cd_pergunta, h.cd_versao LIMIT v_inicio, v_tamanho;
END$$

-- clsResposta.Inserir
CREATE OR REPLACE PROCEDURE pr_resposta_inclui(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE d VARCHAR(40) DEFAULT '/xml/dados_resposta/dado_resposta/@';
  DECLARE v_cd INT;
  INSERT INTO tb_resposta (cd_cliente, cd_pergunta, cd_versao_pergunta, ds_resposta, cd_usuario_inclusao)
  VALUES (fn_xml_valor(p_xml, CONCAT(d, 'cd_cliente')), fn_xml_valor(p_xml, CONCAT(d, 'cd_pergunta')),
    fn_xml_valor(p_xml, CONCAT(d, 'cd_versao_pergunta')), fn_xml_valor(p_xml, CONCAT(d, 'ds_resposta')), p_cd_usuario);
  SET v_cd = LAST_INSERT_ID();
  SELECT v_cd AS cd_resposta;
END$$

-- clsResposta.Pesquisar: the answers with the text of the question version they answer.
CREATE OR REPLACE PROCEDURE pr_resposta_seleciona_paginada(IN p_cd_resposta INT, IN p_cd_cliente INT, IN p_cd_pergunta INT,
  IN p_ds_resposta VARCHAR(2000), IN p_page INT, IN p_pagecount INT)
BEGIN
  DECLARE v_tamanho INT DEFAULT IFNULL(NULLIF(p_pagecount, 0), 1000000);
  DECLARE v_inicio INT DEFAULT (GREATEST(IFNULL(p_page, 1), 1) - 1) * v_tamanho;
  SELECT r.cd_resposta, r.cd_cliente, c.ds_razao_social, r.cd_pergunta, r.cd_versao_pergunta, h.ds_pergunta_historico,
    r.ds_resposta
  FROM tb_resposta r
  LEFT JOIN tb_cliente c ON c.cd_cliente = r.cd_cliente
  LEFT JOIN tb_pergunta_historico h ON h.cd_pergunta = r.cd_pergunta AND h.cd_versao = r.cd_versao_pergunta
  WHERE (p_cd_resposta IS NULL OR r.cd_resposta = p_cd_resposta) AND (p_cd_cliente IS NULL OR r.cd_cliente = p_cd_cliente)
    AND (p_cd_pergunta IS NULL OR r.cd_pergunta = p_cd_pergunta)
    AND (p_ds_resposta IS NULL OR r.ds_resposta LIKE CONCAT('%', p_ds_resposta, '%'))
  ORDER BY r.cd_resposta LIMIT v_inicio, v_tamanho;
END$$

-- clsControleProjetoPedidoVenda.Inserir: <xml><dado_controle_projeto_pedido_venda .../></xml>.
CREATE OR REPLACE PROCEDURE pr_controle_projeto_pedido_venda_inclui(IN xml_dados_controle_projeto LONGTEXT, IN cd_usuario_inclusao INT)
BEGIN
  DECLARE d VARCHAR(50) DEFAULT '/xml/dado_controle_projeto_pedido_venda/@';
  DECLARE x LONGTEXT DEFAULT xml_dados_controle_projeto;
  DECLARE v_cd INT;
  INSERT INTO tb_controle_projeto_pedido_venda (cd_pedido_venda, cd_cliente, nr_projeto, ind_status_projeto,
    cd_usuario_projetista, dt_previsao_entrega_projeto, dt_fechamento_projeto, ds_observacao_projeto, cd_produto,
    nr_ordem_projeto, cd_usuario_inclusao)
  VALUES (fn_xml_valor(x, CONCAT(d, 'cd_pedido_venda')), fn_xml_valor(x, CONCAT(d, 'cd_cliente')),
    fn_xml_valor(x, CONCAT(d, 'nr_projeto')), fn_xml_valor(x, CONCAT(d, 'ind_status_projeto')),
    fn_xml_valor(x, CONCAT(d, 'cd_usuario_projetista')), fn_xml_valor(x, CONCAT(d, 'dt_previsao_entrega_projeto')),
    fn_xml_valor(x, CONCAT(d, 'dt_fechamento_projeto')), fn_xml_valor(x, CONCAT(d, 'ds_observacao_projeto')),
    fn_xml_valor(x, CONCAT(d, 'cd_produto')), fn_xml_valor(x, CONCAT(d, 'nr_ordem_projeto')), cd_usuario_inclusao);
  SET v_cd = LAST_INSERT_ID();
  SELECT v_cd AS cd_controle_projeto;
END$$

CREATE OR REPLACE PROCEDURE pr_controle_projeto_pedido_venda_seleciona(IN cd_pedido_venda INT, IN cd_produto INT)
BEGIN
  SELECT c.* FROM tb_controle_projeto_pedido_venda c
  WHERE (cd_pedido_venda IS NULL OR c.cd_pedido_venda = cd_pedido_venda) AND (cd_produto IS NULL OR c.cd_produto = cd_produto)
  ORDER BY c.nr_ordem_projeto, c.cd_controle_projeto;
END$$

-- clsAlertaEmail.ConsultaEstoqueMinimo: 1 the products, 2 the raw materials whose stock (tb_estoque)
-- is below their minimum.
CREATE OR REPLACE PROCEDURE pr_relatorio_alerta_estoque_minimo(IN p_tipo INT)
BEGIN
  IF p_tipo = 1 THEN
    SELECT p.cd_produto AS codigo, p.nr_codigo_produto AS nr_codigo, p.ds_produto AS ds_descricao,
      p.nr_estoque_minimo, CAST(COALESCE(SUM(e.nr_quantidade_atual), 0) AS DECIMAL(18,4)) AS nr_estoque_atual
    FROM tb_produto p LEFT JOIN tb_estoque e ON e.cd_produto = p.cd_produto
    WHERE p.nr_estoque_minimo > 0
    GROUP BY p.cd_produto, p.nr_codigo_produto, p.ds_produto, p.nr_estoque_minimo
    HAVING nr_estoque_atual < p.nr_estoque_minimo ORDER BY p.ds_produto;
  ELSE
    SELECT m.cd_materia_prima AS codigo, m.nr_codigo_materia_prima AS nr_codigo, m.ds_materia_prima AS ds_descricao,
      m.nr_quantidade_minima_estoque AS nr_estoque_minimo, CAST(COALESCE(SUM(e.nr_quantidade_atual), 0) AS DECIMAL(18,4)) AS nr_estoque_atual
    FROM tb_materia_prima m LEFT JOIN tb_estoque e ON e.cd_materia_prima = m.cd_materia_prima
    WHERE m.nr_quantidade_minima_estoque > 0
    GROUP BY m.cd_materia_prima, m.nr_codigo_materia_prima, m.ds_materia_prima, m.nr_quantidade_minima_estoque
    HAVING nr_estoque_atual < m.nr_quantidade_minima_estoque ORDER BY m.ds_materia_prima;
  END IF;
END$$

-- clsAnexo.Alterar: the whole record (<xml><anexo cd_anexo=".." .../></xml>, as Inserir sends it) in place.
CREATE OR REPLACE PROCEDURE pr_anexo_altera(IN xml_anexo LONGTEXT, IN cd_usuario_alteracao INT)
BEGIN
  DECLARE d VARCHAR(20) DEFAULT '/xml/anexo/@';
  UPDATE tb_anexo a SET
    a.cd_tipo_anexo = fn_xml_valor(xml_anexo, CONCAT(d, 'cd_tipo_anexo')),
    a.ds_caminho_anexo = fn_xml_valor(xml_anexo, CONCAT(d, 'ds_caminho_anexo')),
    a.cd_conta_pagar = fn_xml_valor(xml_anexo, CONCAT(d, 'cd_conta_pagar')),
    a.cd_produto = fn_xml_valor(xml_anexo, CONCAT(d, 'cd_produto')),
    a.cd_fornecedor = fn_xml_valor(xml_anexo, CONCAT(d, 'cd_fornecedor')),
    a.cd_contrato = fn_xml_valor(xml_anexo, CONCAT(d, 'cd_contrato')),
    a.cd_followup = fn_xml_valor(xml_anexo, CONCAT(d, 'cd_followup')),
    a.cd_cliente = fn_xml_valor(xml_anexo, CONCAT(d, 'cd_cliente')),
    a.cd_materia_prima = fn_xml_valor(xml_anexo, CONCAT(d, 'cd_materia_prima')),
    a.cd_montagem_carga = fn_xml_valor(xml_anexo, CONCAT(d, 'cd_montagem_carga')),
    a.cd_pedido_compra = fn_xml_valor(xml_anexo, CONCAT(d, 'cd_pedido_compra')),
    a.cd_pedido_venda = fn_xml_valor(xml_anexo, CONCAT(d, 'cd_pedido_venda')),
    a.fg_imprime = COALESCE(fn_xml_valor(xml_anexo, CONCAT(d, 'fg_imprime')), 0),
    a.dt_validade_documento = fn_xml_valor(xml_anexo, CONCAT(d, 'dt_validade_documento')),
    a.cd_transportadora = fn_xml_valor(xml_anexo, CONCAT(d, 'cd_transportadora')),
    a.cd_segmento_usinagem_maquina = fn_xml_valor(xml_anexo, CONCAT(d, 'cd_segmento_usinagem_maquina')),
    a.cd_estoque_movimentacao = fn_xml_valor(xml_anexo, CONCAT(d, 'cd_estoque_movimentacao')),
    a.cd_projeto_solicitacao = fn_xml_valor(xml_anexo, CONCAT(d, 'cd_projeto_solicitacao')),
    a.cd_requisicao_compra = fn_xml_valor(xml_anexo, CONCAT(d, 'cd_requisicao_compra')),
    a.cd_di = fn_xml_valor(xml_anexo, CONCAT(d, 'cd_di')),
    a.cd_metodo_analitico = fn_xml_valor(xml_anexo, CONCAT(d, 'cd_metodo_analitico'))
  WHERE a.cd_anexo = fn_xml_valor(xml_anexo, CONCAT(d, 'cd_anexo'));
END$$

-- clsAnexo.Excluir
CREATE OR REPLACE PROCEDURE pr_anexo_exclui(IN cd_anexo INT, IN cd_usuario_alteracao INT)
BEGIN
  DELETE FROM tb_anexo WHERE tb_anexo.cd_anexo = cd_anexo;
END$$

-- clsRepositorioArquivo.Alterar(user[, existeDiretorio]): the dado_arquivo rows with cd_repositorio_arquivos are
-- changed, the others added under the header keys. The header's files not listed are removed, unless the folder
-- already exists (p_fg_existe_diretorio): then the files it holds stay listed.
CREATE OR REPLACE PROCEDURE pr_repositorio_arquivos_altera(IN p_xml LONGTEXT, IN p_cd_usuario INT, IN p_fg_existe_diretorio TINYINT(1))
BEGIN
  DECLARE h VARCHAR(30) DEFAULT '/xml/dados_arquivos/@';
  DECLARE l VARCHAR(60);
  DECLARE i INT DEFAULT 1;
  DECLARE n INT DEFAULT fn_xml_texto(p_xml, 'count(/xml/dados_arquivos/dado_arquivo)');
  DECLARE v_cd INT;
  DECLARE v_lista TEXT DEFAULT '';
  WHILE i <= n DO
    SET l = CONCAT('/xml/dados_arquivos/dado_arquivo[', i, ']/@');
    SET v_cd = fn_xml_valor(p_xml, CONCAT(l, 'cd_repositorio_arquivos'));
    IF v_cd IS NULL THEN
      INSERT INTO tb_repositorio_arquivos (cd_usuario_inclusao) VALUES (p_cd_usuario);
      SET v_cd = LAST_INSERT_ID();
    END IF;
    UPDATE tb_repositorio_arquivos r SET
      r.cd_ordem_producao = fn_xml_valor(p_xml, CONCAT(h, 'cd_ordem_producao')),
      r.nr_posicao_ordem_producao = fn_xml_valor(p_xml, CONCAT(l, 'nr_posicao_ordem_producao')),
      r.ds_posicao_ordem_producao = fn_xml_valor(p_xml, CONCAT(l, 'ds_posicao_ordem_producao')),
      r.ds_arquivo = fn_xml_valor(p_xml, CONCAT(l, 'ds_arquivo')),
      r.ds_filename = fn_xml_valor(p_xml, CONCAT(l, 'ds_filename')),
      r.fg_anexa_arquivos_email = COALESCE(fn_xml_valor(p_xml, CONCAT(l, 'fg_anexa_arquivos_email')), 0),
      r.cd_produto = fn_xml_valor(p_xml, CONCAT(h, 'cd_produto')),
      r.cd_pedido_compra_materia_prima = fn_xml_valor(p_xml, CONCAT(h, 'cd_pedido_compra_materia_prima')),
      r.cd_pedido_compra_produto = fn_xml_valor(p_xml, CONCAT(h, 'cd_pedido_compra_produto')),
      r.cd_materia_prima = fn_xml_valor(p_xml, CONCAT(h, 'cd_materia_prima')),
      r.cd_requisicao_compra = fn_xml_valor(p_xml, CONCAT(h, 'cd_requisicao_compra')),
      r.cd_fornecedor = fn_xml_valor(p_xml, CONCAT(h, 'cd_fornecedor')),
      r.cd_orcamento = fn_xml_valor(p_xml, CONCAT(h, 'cd_orcamento'))
    WHERE r.cd_repositorio_arquivos = v_cd;
    SET v_lista = CONCAT(v_lista, ',', v_cd);
    SET i = i + 1;
  END WHILE;
  IF IFNULL(p_fg_existe_diretorio, 0) = 0 THEN
    DELETE FROM tb_repositorio_arquivos
    WHERE cd_ordem_producao <=> fn_xml_valor(p_xml, CONCAT(h, 'cd_ordem_producao'))
      AND cd_produto <=> fn_xml_valor(p_xml, CONCAT(h, 'cd_produto'))
      AND cd_pedido_compra_materia_prima <=> fn_xml_valor(p_xml, CONCAT(h, 'cd_pedido_compra_materia_prima'))
      AND cd_pedido_compra_produto <=> fn_xml_valor(p_xml, CONCAT(h, 'cd_pedido_compra_produto'))
      AND cd_materia_prima <=> fn_xml_valor(p_xml, CONCAT(h, 'cd_materia_prima'))
      AND cd_requisicao_compra <=> fn_xml_valor(p_xml, CONCAT(h, 'cd_requisicao_compra'))
      AND cd_fornecedor <=> fn_xml_valor(p_xml, CONCAT(h, 'cd_fornecedor'))
      AND cd_orcamento <=> fn_xml_valor(p_xml, CONCAT(h, 'cd_orcamento'))
      AND FIND_IN_SET(cd_repositorio_arquivos, v_lista) = 0;
  END IF;
END$$

-- clsPerguntaHistorico.Carregar: one version; for the app (p_fg_aplicativo) only an active one. Questions have no
-- category register in this code, so ds_categoria comes back empty.
CREATE OR REPLACE PROCEDURE pr_pergunta_historico_seleciona(IN p_cd_pergunta_historico INT, IN p_fg_aplicativo TINYINT(1))
BEGIN
  SELECT h.cd_pergunta_historico, h.cd_pergunta, h.cd_versao, h.fg_ativo, h.ind_tipo_resposta, h.ds_pergunta_historico,
    h.cd_categoria, CAST(NULL AS CHAR(100)) AS ds_categoria, h.ds_observacao
  FROM tb_pergunta_historico h
  WHERE h.cd_pergunta_historico = p_cd_pergunta_historico AND (IFNULL(p_fg_aplicativo, 0) = 0 OR h.fg_ativo = 1);
END$$

-- clsPerguntaHistorico.Alterar: the version of cd_pergunta_historico in place.
CREATE OR REPLACE PROCEDURE pr_pergunta_historico_altera(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE d VARCHAR(70) DEFAULT '/xml/dados_pergunta_historico/dado_pergunta_historico/@';
  UPDATE tb_pergunta_historico h SET
    h.fg_ativo = COALESCE(fn_xml_valor(p_xml, CONCAT(d, 'fg_ativo')), h.fg_ativo),
    h.ind_tipo_resposta = fn_xml_valor(p_xml, CONCAT(d, 'ind_tipo_resposta')),
    h.ds_pergunta_historico = fn_xml_valor(p_xml, CONCAT(d, 'ds_pergunta_historico')),
    h.cd_categoria = fn_xml_valor(p_xml, CONCAT(d, 'cd_categoria')),
    h.ds_observacao = fn_xml_valor(p_xml, CONCAT(d, 'ds_observacao'))
  WHERE h.cd_pergunta_historico = fn_xml_valor(p_xml, CONCAT(d, 'cd_pergunta_historico'));
END$$

-- clsPerguntaHistorico.Excluir
CREATE OR REPLACE PROCEDURE pr_pergunta_historico_exclui(IN p_cd_pergunta_historico INT, IN p_cd_usuario INT)
BEGIN
  DELETE FROM tb_pergunta_historico WHERE cd_pergunta_historico = p_cd_pergunta_historico;
END$$

-- clsResposta.Carregar
CREATE OR REPLACE PROCEDURE pr_resposta_seleciona(IN p_cd_resposta INT)
BEGIN
  SELECT r.cd_resposta, r.cd_cliente, r.cd_pergunta, r.cd_versao_pergunta, r.ds_resposta
  FROM tb_resposta r WHERE r.cd_resposta = p_cd_resposta;
END$$

-- clsResposta.Alterar: the answer of cd_resposta in place.
CREATE OR REPLACE PROCEDURE pr_resposta_altera(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE d VARCHAR(40) DEFAULT '/xml/dados_resposta/dado_resposta/@';
  UPDATE tb_resposta r SET
    r.cd_cliente = fn_xml_valor(p_xml, CONCAT(d, 'cd_cliente')),
    r.cd_pergunta = fn_xml_valor(p_xml, CONCAT(d, 'cd_pergunta')),
    r.cd_versao_pergunta = fn_xml_valor(p_xml, CONCAT(d, 'cd_versao_pergunta')),
    r.ds_resposta = fn_xml_valor(p_xml, CONCAT(d, 'ds_resposta'))
  WHERE r.cd_resposta = fn_xml_valor(p_xml, CONCAT(d, 'cd_resposta'));
END$$

-- clsResposta.Excluir
CREATE OR REPLACE PROCEDURE pr_resposta_exclui(IN p_cd_resposta INT, IN p_cd_usuario INT)
BEGIN
  DELETE FROM tb_resposta WHERE cd_resposta = p_cd_resposta;
END$$

-- clsControleProjetoPedidoVenda.Alterar: the project control of the order's product (cd_pedido_venda, cd_produto of
-- the XML) in place.
CREATE OR REPLACE PROCEDURE pr_controle_projeto_pedido_venda_altera(IN xml_dados_controle_projeto LONGTEXT, IN cd_usuario_alteracao INT)
BEGIN
  DECLARE d VARCHAR(50) DEFAULT '/xml/dado_controle_projeto_pedido_venda/@';
  DECLARE x LONGTEXT DEFAULT xml_dados_controle_projeto;
  UPDATE tb_controle_projeto_pedido_venda c SET
    c.cd_cliente = fn_xml_valor(x, CONCAT(d, 'cd_cliente')),
    c.nr_projeto = fn_xml_valor(x, CONCAT(d, 'nr_projeto')),
    c.ind_status_projeto = fn_xml_valor(x, CONCAT(d, 'ind_status_projeto')),
    c.cd_usuario_projetista = fn_xml_valor(x, CONCAT(d, 'cd_usuario_projetista')),
    c.dt_previsao_entrega_projeto = fn_xml_valor(x, CONCAT(d, 'dt_previsao_entrega_projeto')),
    c.dt_fechamento_projeto = fn_xml_valor(x, CONCAT(d, 'dt_fechamento_projeto')),
    c.ds_observacao_projeto = fn_xml_valor(x, CONCAT(d, 'ds_observacao_projeto')),
    c.nr_ordem_projeto = fn_xml_valor(x, CONCAT(d, 'nr_ordem_projeto'))
  WHERE c.cd_pedido_venda = fn_xml_valor(x, CONCAT(d, 'cd_pedido_venda')) AND c.cd_produto <=> fn_xml_valor(x, CONCAT(d, 'cd_produto'));
END$$

-- clsControleProjetoPedidoVenda (c_pr_seleciona_paginada): the order's and product's project controls by page, then
-- the total.
CREATE OR REPLACE PROCEDURE pr_controle_projeto_pedido_venda_seleciona_paginada(IN cd_pedido_venda INT, IN cd_produto INT,
  IN p_page INT, IN p_pagecount INT, IN p_sortexpression VARCHAR(100))
BEGIN
  DECLARE v_tamanho INT DEFAULT IFNULL(NULLIF(p_pagecount, 0), 1000000);
  DECLARE v_inicio INT DEFAULT (GREATEST(IFNULL(p_page, 1), 1) - 1) * v_tamanho;
  SELECT c.* FROM tb_controle_projeto_pedido_venda c
  WHERE (cd_pedido_venda IS NULL OR c.cd_pedido_venda = cd_pedido_venda) AND (cd_produto IS NULL OR c.cd_produto = cd_produto)
  ORDER BY c.cd_pedido_venda, c.nr_ordem_projeto, c.cd_controle_projeto LIMIT v_inicio, v_tamanho;
  SELECT CAST(COUNT(*) AS INT) AS nr_total FROM tb_controle_projeto_pedido_venda c
  WHERE (cd_pedido_venda IS NULL OR c.cd_pedido_venda = cd_pedido_venda) AND (cd_produto IS NULL OR c.cd_produto = cd_produto);
END$$

-- clsAlertaEmail.PesquisaProdutosSemEstrutura: the active products whose development project lists no raw material.
CREATE OR REPLACE PROCEDURE pr_produto_falta_estrutura_seleciona()
BEGIN
  SELECT p.cd_produto, p.nr_codigo_produto, p.ds_produto, p.cd_projeto_desenvolvimento FROM tb_produto p
  WHERE IFNULL(p.fg_ativo, 1) = 1
    AND NOT EXISTS (SELECT 1 FROM tb_projeto_desenvolvimento_ingrediente i
                    WHERE i.cd_projeto_desenvolvimento = p.cd_projeto_desenvolvimento AND i.cd_materia_prima IS NOT NULL)
  ORDER BY p.nr_codigo_produto;
END$$

-- clsAlertaEmail.PesquisaPedidosProximosDeExclusao: the sales orders still in analysis (status 1 or none) left
-- unchanged for 25 days or more, which a 30-day clean-up of stale orders would take within five days, with the
-- customer and the account executive's e-mail.
CREATE OR REPLACE PROCEDURE pr_pedidos_proximos_exclusao()
BEGIN
  SELECT pv.cd_pedido_venda, pv.dt_inclusao, pv.dt_alteracao, pv.cd_cliente, c.ds_razao_social, pv.cd_executivo_conta,
         e.ds_email, CAST(DATEDIFF(CURDATE(), COALESCE(pv.dt_alteracao, pv.dt_inclusao)) AS INT) AS nr_dias_sem_alteracao
  FROM tb_pedido_venda pv
  LEFT JOIN tb_cliente c ON c.cd_cliente = pv.cd_cliente
  LEFT JOIN tb_executivo_conta e ON e.cd_executivo_conta = pv.cd_executivo_conta
  WHERE IFNULL(pv.ind_status_pedido_venda, 1) = 1
    AND COALESCE(pv.dt_alteracao, pv.dt_inclusao) < CURDATE() - INTERVAL 24 DAY
  ORDER BY pv.cd_executivo_conta, pv.cd_pedido_venda;
END$$

-- clsAlertaEmail.PesquisaEmailVisitaExecutivoConta: today's visits not yet made (tb_followup) with the e-mail of the
-- user responsible for each.
CREATE OR REPLACE PROCEDURE pr_relatorio_listar_email_executivo_conta()
BEGIN
  SELECT f.cd_followup, f.dt_agendado, f.ds_descricao, f.cd_cliente, c.ds_razao_social, f.cd_responsavel,
         p.ds_nome, u.ds_email
  FROM tb_followup f
  JOIN tb_usuario u ON u.cd_usuario = f.cd_responsavel
  LEFT JOIN tb_pessoa p ON p.cd_pessoa = u.cd_pessoa
  LEFT JOIN tb_cliente c ON c.cd_cliente = f.cd_cliente
  WHERE f.dt_agendado >= CURDATE() AND f.dt_agendado < CURDATE() + INTERVAL 1 DAY AND f.fg_visitou = 0
  ORDER BY u.ds_email, f.dt_agendado;
END$$

-- clsAlertaEmail.RetornaPermissaoFuncionalidade: 1 when a profile of the company holds the feature, else 0.
CREATE OR REPLACE PROCEDURE pr_verifica_funcionalidade(IN p_cd_funcionalidade INT)
BEGIN
  SELECT CAST(EXISTS (SELECT 1 FROM tb_perfil_funcionalidade pf WHERE pf.cd_funcionalidade = p_cd_funcionalidade) AS INT) AS fg_permite;
END$$

DELIMITER ;
